/*
 * Reads, inserts and updates a sub-site's account row in SitePas.
 */
using System;
using EvreTix.Common;
using EvreTix.Model;

namespace EvreTix.BLL
{
    /// <summary>子站帐号与加密方式，S_ID 同子站</summary>
    public class B_SitePas
    {
        public M_SitePas GetSelect(int id)
        {
            return SqlHelper.GetModel<M_SitePas>("SELECT * FROM SitePas WHERE S_ID=@0", id);
        }
        public int GetInsert(M_SitePas model)
        {
            // With withKey true the caller's S_ID is inserted, so the row takes the sub-site's
            // existing ID rather than a new one; the return value is that rowid.
            return SqlHelper.Insert("SitePas", "S_ID", model, true);
        }
        public bool GetUpdate(M_SitePas model)
        {
            return SqlHelper.Update("SitePas", "S_ID", model);
        }
    }
}
