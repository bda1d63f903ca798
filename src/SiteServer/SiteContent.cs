using System;
using System.Data;
using System.Security;
using System.Text;
using System.Xml;
using EvreTix.BLL;
using EvreTix.Common;
using EvreTix.Model;

namespace EvreTix.SiteServer
{
    /// <summary>内容的交换</summary>
    public class SiteContent
    {
        B_Program bp = new B_Program();
        B_UnionInfo bu = new B_UnionInfo();

        /// <summary>本站方案中的内容列表</summary>
        public string ProgramContents(int fid, int page)
        {
            return SiteHelper.TitleList(bp.SelectArice(bp.GetSelect(fid).ArticleS), "GeneralID", "Title", page);
        }

        /// <summary>子站取主站方案中的内容列表</summary>
        public string AccessPleaseContent(int sid, int fid, int page)
        {
            // The raw reply from site sid is returned unparsed.
            return SiteHelper.Send(sid, "InfoClass=2&Method=Program&FID=" + fid + "&page=" + page, "");
        }

        /// <summary>本站内容 gids 的 &lt;Content&gt; 各项</summary>
        public string ContentItems(string gids)
        {
            StringBuilder sb = new StringBuilder();
            foreach (DataRow dr in bp.SelectArice(gids).Rows)
            {
                // Only Title is escaped so &, < and quotes in it cannot break the XML; the id
                // columns are written as they are.
                sb.Append("<Content><GeneralID>" + dr["GeneralID"] + "</GeneralID><NodeID>" + dr["NodeID"] + "</NodeID><ModelID>" + dr["ModelID"]
                    + "</ModelID><Title>" + SecurityElement.Escape(dr["Title"].ToString()) + "</Title></Content>");
            }
            return sb.ToString();
        }

        /// <summary>主站取子站的内容 gids 加入本站：节点按对应类型99、否则1，模型按类型3，记录对应（类型2）</summary>
        public int MainPleaseContent(int sid, string gids)
        {
            string xml = SiteHelper.Send(sid, "InfoClass=2&Method=Content&GIDs=" + gids, "");
            // A reply without "<xml>" imports nothing and returns 0. Text before the marker is cut
            // off before parsing.
            if (xml.IndexOf("<xml>") < 0)
                return 0;
            XmlDocument xd = new XmlDocument();
            xd.LoadXml(xml.Substring(xml.IndexOf("<xml>")));
            int count = 0;
            foreach (XmlNode item in xd.SelectNodes("/xml/Content"))
            {
                int childID = DataConverter.CLng(item["GeneralID"].InnerText);
                // A content already mapped (type 2) for this site is skipped, so pulling the same
                // gids twice adds nothing.
                if (bu.GetChildID(childID, 2, sid).U_ID > 0)
                    continue;
                int childNode = DataConverter.CLng(item["NodeID"].InnerText);
                // A type 99 node mapping takes precedence over type 1. An item with neither
                // mapping is skipped and not counted.
                M_UnionInfo node = bu.GetChildID(childNode, 99, sid);
                if (node.U_ID == 0)
                    node = bu.GetChildID(childNode, 1, sid);
                if (node.U_ID == 0)
                    continue;
                M_UnionInfo model = bu.GetChildID(DataConverter.CLng(item["ModelID"].InnerText), 3, sid);
                M_UnionInfo mui = new M_UnionInfo();
                // The child's model id is mapped through type 3 when a mapping exists; otherwise
                // the child's ModelID is used unchanged.
                mui.MainID = new B_Content().Add(node.MainID, model.U_ID > 0 ? model.MainID : DataConverter.CLng(item["ModelID"].InnerText), item["Title"].InnerText);
                mui.ChildID = childID;
                mui.ISTYPE = 2;
                mui.SID = sid;
                mui.addtime = DateTime.Now;
                bu.GetInsert(mui);
                count++;
            }
            return count;
        }
    }
}
