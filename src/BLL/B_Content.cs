/*
 * Adds content rows under a node and model, and lists one node's content, highest GeneralID first.
 */
using System;
using System.Data;
using EvreTix.Common;

namespace EvreTix.BLL
{
    /// <summary>内容（其余在 CMS 主程序中）</summary>
    public class B_Content
    {
        public int Add(int nodeID, int modelID, string title)
        {
            // The insert and last_insert_rowid run as one batch on the same connection, so the
            // scalar is the new row's rowid, which CLng turns into int.
            return DataConverter.CLng(SqlHelper.ExecuteScalar("INSERT INTO Content (NodeID,ModelID,Title) VALUES (@0,@1,@2); SELECT last_insert_rowid();", nodeID, modelID, title));
        }
        public DataTable GetNodeContents(int nodeID)
        {
            return SqlHelper.ExecuteTable("SELECT * FROM Content WHERE NodeID=@0 ORDER BY GeneralID DESC", nodeID);
        }
    }
}
