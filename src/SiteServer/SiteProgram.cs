/*
 * Moves programs from the main site to child sites. ProgramList pages the open programs assigned
 * to a site. ProgramIDS queues claimed items in B_SendList and then calls Getinfo. Getinfo groups
 * the waiting rows per program, builds node or content XML and posts it to the child's 9.Setinfo
 * route, marking each delivered program. The Access methods are the child side and send to site 0.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Security;
using System.Text;
using EvreTix.BLL;
using EvreTix.Common;
using EvreTix.Model;

namespace EvreTix.SiteServer
{
    /// <summary>方案的交换</summary>
    public class SiteProgram
    {
        B_Program bp = new B_Program();
        B_SendList bsl = new B_SendList();

        /// <summary>本站开启的、含站点 sid 的方案，每页15条，末尾加 True</summary>
        public string ProgramList(int sid, int page)
        {
            DataTable dt = bp.Select_All();
            DataTable list = dt.Clone();
            foreach (DataRow dr in dt.Rows)
            {
                // SID is a comma list compared as whole strings: SID 2,15 matches sid 2 or 15 but
                // not 5.
                if (DataConverter.CLng(dr["IsOpen"]) == 1 && Array.IndexOf(dr["SID"].ToString().Split(','), sid.ToString()) >= 0)
                    list.ImportRow(dr);
            }
            return SiteHelper.PageXml(list, page, dr => "<Program><F_ID>" + dr["F_ID"] + "</F_ID><Fname>" + SecurityElement.Escape(dr["Fname"].ToString()) + "</Fname><Type>" + dr["Type"] + "</Type></Program>") + "True";
        }

        /// <summary>子站取主站为本站开启的方案</summary>
        public string AccessProgram(int sid, int page)
        {
            return SiteHelper.Send(0, "InfoClass=4&Method=List&SID=" + sid + "&page=" + page, "");
        }

        /// <summary>子站领取：type 0 为整个方案 fids，1 为方案 fids 中的项 ids</summary>
        public string AccessProgramIDS(string ids, string fids, int type, int sid)
        {
            return SiteHelper.Send(0, "InfoClass=4&Method=IDS&IDS=" + ids + "&FIDS=" + fids + "&Type=" + type + "&SID=" + sid, "");
        }

        /// <summary>主站：把领取的项排给站点 sid 并立即发送</summary>
        public bool ProgramIDS(string ids, string fids, int type, int sid)
        {
            foreach (string fid in fids.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries))
            {
                M_Program mp = bp.GetSelect(DataConverter.CLng(fid));
                if (mp.F_ID > 0)
                    bsl.GetNInsert(type == 0 ? mp.ArticleS : ids, 1, mp.orderid, sid.ToString(), mp.F_ID, mp.isGO);
            }
            // The result is Getinfo's, so it is true only when some waiting program was delivered.
            return Getinfo(sid);
        }

        /// <summary>主站：把站点 sid 等待中的各方案发送过去，送达的标为已送达；送达了任何一项时为 true</summary>
        public bool Getinfo(int sid)
        {
            DataTable dt = bsl.SelectWait(sid);
            Dictionary<int, List<string>> programs = new Dictionary<int, List<string>>();
            foreach (DataRow dr in dt.Rows)
            {
                int pid = DataConverter.CLng(dr["PID"]);
                if (!programs.ContainsKey(pid))
                    programs[pid] = new List<string>();
                // Rows are grouped by PID and duplicate GIDs are dropped in first-seen order: rows
                // (4,10),(4,10),(4,11) give one send with 10,11.
                if (!programs[pid].Contains(dr["GID"].ToString()))
                    programs[pid].Add(dr["GID"].ToString());
            }
            bool delivered = false;
            foreach (KeyValuePair<int, List<string>> p in programs)
            {
                M_Program mp = bp.GetSelect(p.Key);
                string gids = string.Join(",", p.Value.ToArray());
                StringBuilder sb = new StringBuilder("<xml><Title>" + SecurityElement.Escape(mp.Fname) + "</Title>");
                // Type 2 programs carry node XML for each GID; all other types carry content items
                // for the joined GIDs.
                if (mp.Type == 2)
                {
                    SiteNode sn = new SiteNode();
                    foreach (string gid in p.Value)
                        sb.Append(sn.NodeXml(DataConverter.CLng(gid)));
                }
                else
                {
                    sb.Append(new SiteContent().ContentItems(gids));
                }
                sb.Append("</xml>");
                // Only a reply of exactly True marks that program as sent for the site.
                if (SiteHelper.Send(sid, "InfoClass=9&Method=Setinfo&FID=" + p.Key + "&Type=" + mp.Type + "&XISGO=" + mp.isGO, sb.ToString()) == "True")
                {
                    bsl.SetSuccess(sid, p.Key);
                    delivered = true;
                }
            }
            return delivered;
        }
    }
}
