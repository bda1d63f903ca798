/*
 * Stores received program messages in SiteInfoXMl. It reads them back one by ID, all rows for one
 * FID newest first, or as a summary for each FID and Type.
 */
using System;
using System.Data;
using EvreTix.Common;
using EvreTix.Model;

namespace EvreTix.BLL
{
    /// <summary>收到的方案信息</summary>
    public class B_SiteInfoXMl
    {
        public M_SiteInfoXMl GetSelect(int id)
        {
            return SqlHelper.GetModel<M_SiteInfoXMl>("SELECT * FROM SiteInfoXMl WHERE ID=@0", id);
        }
        public int GetInsert(M_SiteInfoXMl model)
        {
            return SqlHelper.Insert("SiteInfoXMl", "ID", model);
        }
        public DataTable SelectFID(int fid)
        {
            return SqlHelper.ExecuteTable("SELECT * FROM SiteInfoXMl WHERE FID=@0 ORDER BY ID DESC", fid);
        }
        /// <summary>按方案分组：FID、条数、最后接收时间</summary>
        public DataTable SelectGroupFID()
        {
            // Groups by Type as well as FID, so a program received with two Type values gives two
            // summary rows.
            return SqlHelper.ExecuteTable("SELECT FID, Type, COUNT(*) AS Num, MAX(addTime) AS addTime FROM SiteInfoXMl GROUP BY FID, Type ORDER BY FID DESC");
        }
    }
}
