/*
 * Reads and writes Node rows, keyed by NodeID, for a tree linked through ParentID.
 * GetNodeListContain walks that tree with a recursive query, and GetNodeListByID picks nodes from
 * a comma list inside SQL.
 */
using System;
using System.Data;
using EvreTix.Common;
using EvreTix.Model;

namespace EvreTix.BLL
{
    /// <summary>节点</summary>
    public class B_Node
    {
        public M_Node GetNodeXML(int id)
        {
            return SqlHelper.GetModel<M_Node>("SELECT * FROM Node WHERE NodeID=@0", id);
        }
        public int AddNode(M_Node model)
        {
            return SqlHelper.Insert("Node", "NodeID", model);
        }
        public bool UpdateNode(M_Node model)
        {
            return SqlHelper.Update("Node", "NodeID", model);
        }
        /// <summary>parentID 之下的全部节点</summary>
        public DataTable GetNodeListContain(int parentID)
        {
            // The recursive query starts at the direct children of parentID and keeps adding
            // children of rows already found; UNION drops repeats. parentID itself is not in the
            // result.
            return SqlHelper.ExecuteTable("WITH RECURSIVE t(id) AS (SELECT NodeID FROM Node WHERE ParentID=@0 UNION SELECT n.NodeID FROM Node n JOIN t ON n.ParentID=t.id) SELECT * FROM Node WHERE NodeID IN t ORDER BY Depth, OrderID, NodeID", parentID);
        }
        /// <summary>ids 如 "1,3" 的节点，前两列为 NodeID、NodeName</summary>
        public DataTable GetNodeListByID(string ids)
        {
            // Wraps both the list and each NodeID in commas, so "1,3" becomes ",1,3," and matches
            // ",1," but not ",13,".
            return SqlHelper.ExecuteTable("SELECT NodeID, NodeName, ParentID, ContentModel FROM Node WHERE ','||@0||',' LIKE '%,'||NodeID||',%' ORDER BY NodeID", ids);
        }
    }
}
