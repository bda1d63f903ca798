/*
 * Reads and writes SiteChild rows for sub-sites, keyed by S_ID, and lists them all or with a query
 * built from caller fragments.
 */
using System;
using System.Data;
using EvreTix.Common;
using EvreTix.Model;

namespace EvreTix.BLL
{
    /// <summary>子站信息</summary>
    public class B_SiteChild
    {
        public M_SiteChild GetSelect(int id)
        {
            return SqlHelper.GetModel<M_SiteChild>("SELECT * FROM SiteChild WHERE S_ID=@0", id);
        }
        public int GetInsert(M_SiteChild model)
        {
            // Returns the new S_ID, which the database generates; the model's S_ID is not
            // inserted.
            return SqlHelper.Insert("SiteChild", "S_ID", model);
        }
        public bool GetUpdate(M_SiteChild model)
        {
            return SqlHelper.Update("SiteChild", "S_ID", model);
        }
        public DataTable Select_All()
        {
            return SqlHelper.ExecuteTable("SELECT * FROM SiteChild ORDER BY S_ID");
        }
        /// <summary>条件、字段、排序均为SQL片段</summary>
        public DataTable Select_Where(string where, string fields, string order)
        {
            // A null or empty order leaves out ORDER BY; where and fields go into the text as
            // given.
            return SqlHelper.ExecuteTable("SELECT " + fields + " FROM SiteChild WHERE " + where + (string.IsNullOrEmpty(order) ? "" : " ORDER BY " + order));
        }
    }
}
