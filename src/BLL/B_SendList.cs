/*
 * Queues deliveries. GetNInsert writes one waiting row per site and item, SelectWait reads a
 * site's waiting rows in program order, and SetSuccess marks a program's rows for a site as
 * delivered, so the next SelectWait leaves them out.
 */
using System;
using System.Data;
using EvreTix.Common;

namespace EvreTix.BLL
{
    /// <summary>待发送列表：每个站点每项一行，Success 0等待 1已送达</summary>
    public class B_SendList
    {
        /// <summary>条件为SQL片段</summary>
        public bool Delete_Where(string where)
        {
            return SqlHelper.ExecuteSql("DELETE FROM SendList WHERE " + where) > 0;
        }
        /// <summary>gids、sids 为逗号分隔的项与站点</summary>
        public void GetNInsert(string gids, int type, int orderid, string sids, int pid, int sendType)
        {
            // The outer loop runs over sites and the inner one over items: sids "2,4" and gids
            // "5,7" give four rows, (2,5), (2,7), (4,5) and (4,7). Empty entries and null lists
            // are skipped, so "5,,7" gives two items.
            foreach (string sid in (sids ?? "").Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries))
            {
                foreach (string gid in (gids ?? "").Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries))
                {
                    // Each row is its own statement; ids that are not numbers are stored as 0
                    // through CLng.
                    SqlHelper.ExecuteSql("INSERT INTO SendList (PID,GID,SID,Type,orderid,SendType,Success,addTime) VALUES (@0,@1,@2,@3,@4,@5,0,@6)",
                        pid, DataConverter.CLng(gid), DataConverter.CLng(sid), type, orderid, sendType, DateTime.Now);
                }
            }
        }
        /// <summary>站点等待发送的行</summary>
        public DataTable SelectWait(int sid)
        {
            return SqlHelper.ExecuteTable("SELECT * FROM SendList WHERE SID=@0 AND Success=0 ORDER BY PID, orderid, ID", sid);
        }
        public void SetSuccess(int sid, int pid)
        {
            // Only rows still waiting are touched, so a second call for the same site and program
            // changes nothing.
            SqlHelper.ExecuteSql("UPDATE SendList SET Success=1 WHERE SID=@0 AND PID=@1 AND Success=0", sid, pid);
        }
    }
}
