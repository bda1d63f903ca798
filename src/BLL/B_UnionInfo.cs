/*
 * Records which sub-site ID belongs to a main-site ID, for each kind and site, in UnionInfo, and
 * looks mappings up from either side.
 */
using System;
using System.Data;
using EvreTix.Common;
using EvreTix.Model;

namespace EvreTix.BLL
{
    /// <summary>主站与子站ID对应：ISTYPE 1节点 2内容 3模型 99选定节点</summary>
    public class B_UnionInfo
    {
        public int GetInsert(M_UnionInfo model)
        {
            return SqlHelper.Insert("UnionInfo", "U_ID", model);
        }
        /// <summary>条件为SQL片段</summary>
        public bool Delete_Where(string where)
        {
            return SqlHelper.ExecuteSql("DELETE FROM UnionInfo WHERE " + where) > 0;
        }
        /// <summary>该站点尚未记录此 MainID 的对应时为 true</summary>
        public bool isExistMainID(int mainID, int childID, int type, int sid)
        {
            // Counts matches by MainID, ISTYPE and SID; true means no mapping yet, so the caller
            // can insert the pair.
            return Convert.ToInt32(SqlHelper.ExecuteScalar("SELECT COUNT(*) FROM UnionInfo WHERE MainID=@0 AND ISTYPE=@1 AND SID=@2", mainID, type, sid)) == 0;
        }
        public M_UnionInfo GetChildID(int childID, int type, int sid)
        {
            // Newest first, so when a child ID was mapped more than once the latest mapping wins;
            // no match gives an empty model with U_ID 0.
            return SqlHelper.GetModel<M_UnionInfo>("SELECT * FROM UnionInfo WHERE ChildID=@0 AND ISTYPE=@1 AND SID=@2 ORDER BY U_ID DESC", childID, type, sid);
        }
        public DataTable FSelectAll(int type1, int type2)
        {
            // Rows of either of the two kinds, newest first.
            return SqlHelper.ExecuteTable("SELECT * FROM UnionInfo WHERE ISTYPE=@0 OR ISTYPE=@1 ORDER BY U_ID DESC", type1, type2);
        }
    }
}
