/*
 * Stores Program rows, keyed by F_ID, and lists them highest F_ID first, either all of them or
 * those of one Type. GetInsert, GetUpdate and GetDelete write to the table. SelectArice turns a
 * comma list of content IDs into the matching Content rows.
 */
using System;
using System.Data;
using EvreTix.Common;
using EvreTix.Model;

namespace EvreTix.BLL
{
    /// <summary>方案</summary>
    public class B_Program
    {
        public M_Program GetSelect(int id)
        {
            return SqlHelper.GetModel<M_Program>("SELECT * FROM Program WHERE F_ID=@0", id);
        }
        public int GetInsert(M_Program model)
        {
            // Returns the new F_ID; the model's F_ID is not inserted.
            return SqlHelper.Insert("Program", "F_ID", model);
        }
        public bool GetUpdate(M_Program model)
        {
            return SqlHelper.Update("Program", "F_ID", model);
        }
        public bool GetDelete(int id)
        {
            // True only when a row with that F_ID existed.
            return SqlHelper.ExecuteSql("DELETE FROM Program WHERE F_ID=@0", id) > 0;
        }
        /// <summary>条件为SQL片段</summary>
        public bool Delete_Where(string where)
        {
            return SqlHelper.ExecuteSql("DELETE FROM Program WHERE " + where) > 0;
        }
        public DataTable Select_All()
        {
            return SqlHelper.ExecuteTable("SELECT * FROM Program ORDER BY F_ID DESC");
        }
        public DataTable SelectAllType(int type)
        {
            return SqlHelper.ExecuteTable("SELECT * FROM Program WHERE Type=@0 ORDER BY F_ID DESC", type);
        }
        /// <summary>方案中的内容（GeneralID、Title…），ids 如 "5,7"</summary>
        public DataTable SelectArice(string ids)
        {
            // Uses the same comma wrapping as the node lookup: ",5,7," matches GeneralID 5 and 7
            // but not 57.
            return SqlHelper.ExecuteTable("SELECT * FROM Content WHERE ','||@0||',' LIKE '%,'||GeneralID||',%' ORDER BY GeneralID", ids);
        }
    }
}
