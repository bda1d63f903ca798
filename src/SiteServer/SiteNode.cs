/*
 * Exchanges channel nodes between sites as XML. Tree and TreeChildren serialise this site's whole
 * node table as nested Node elements. AccessNode fetches that tree from a child site and marks
 * each node against local union records and models. NodeXml packs one node with its existing
 * models. InsertNode reads that XML, maps the parent and model IDs to local ones through union
 * types 1 and 3, adds the node and records the new pair as type 1.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Security;
using System.Text;
using System.Xml;
using EvreTix.BLL;
using EvreTix.Common;
using EvreTix.Components;
using EvreTix.Model;

namespace EvreTix.SiteServer
{
    /// <summary>节点的交换</summary>
    public class SiteNode
    {
        B_Node bn = new B_Node();
        B_Model bm = new B_Model();
        B_UnionInfo bu = new B_UnionInfo();

        /// <summary>本站节点树：根节点 NodeID 0、NodeName 为站点名</summary>
        public string Tree()
        {
            DataTable dt = bn.GetNodeListContain(0);
            // The root is synthetic, with NodeID 0 and the escaped site name, and it receives the
            // rows whose ParentID is 0.
            StringBuilder sb = new StringBuilder("<xml><Node><NodeID>0</NodeID><NodeName>" + SecurityElement.Escape(SiteConfig.SiteInfo.SiteName) + "</NodeName>");
            TreeChildren(sb, dt, 0);
            return sb.Append("</Node></xml>").ToString();
        }

        private void TreeChildren(StringBuilder sb, DataTable dt, int parentID)
        {
            // Recurses once per node, taking children from the same DataTable in OrderID then
            // NodeID order, so each child is nested inside its parent's Node element before the
            // closing tag is written.
            foreach (DataRow dr in dt.Select("ParentID=" + parentID, "OrderID, NodeID"))
            {
                string model = dr["ContentModel"].ToString();
                // An empty ContentModel is sent as the text false.
                sb.Append("<Node><NodeID>" + dr["NodeID"] + "</NodeID><NodeName>" + SecurityElement.Escape(dr["NodeName"].ToString()) + "</NodeName><Depth>" + dr["Depth"] + "</Depth><ParentID>" + parentID
                    + "</ParentID><ContentModel>" + (string.IsNullOrEmpty(model) ? "false" : model) + "</ContentModel>");
                TreeChildren(sb, dt, DataConverter.CLng(dr["NodeID"]));
                sb.Append("</Node>");
            }
        }

        /// <summary>主站取子站节点树，并标出 IsMain、IsModel、IsNewModel</summary>
        public string AccessNode(int sid)
        {
            string xml = SiteHelper.Send(sid, "InfoClass=1&Method=Tree", "");
            // A reply without <xml> is returned unchanged; otherwise anything before <xml> is cut
            // off before parsing.
            if (xml.IndexOf("<xml>") < 0)
            {
                return xml;
            }
            XmlDocument xd = new XmlDocument();
            xd.LoadXml(xml.Substring(xml.IndexOf("<xml>")));
            // The path selects every Node below the root at any depth, so the synthetic root
            // itself gets no marks.
            foreach (XmlElement node in xd.SelectNodes("/xml/Node//Node"))
            {
                string isModel = "", isNewModel = "";
                foreach (string id in node["ContentModel"].InnerText.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries))
                {
                    if (DataConverter.CLng(id) == 0)
                        continue;
                    // IDs are checked against local models: with ContentModel 3,7 and only local
                    // model 3, IsModel is 3 and IsNewModel is 7. IDs that convert to 0 are
                    // skipped.
                    if (bm.GetModelInfo(DataConverter.CLng(id)).ModelID > 0)
                        isModel += (isModel == "" ? "" : ",") + id;
                    else
                        isNewModel += (isNewModel == "" ? "" : ",") + id;
                }
                // IsMain is 1 when a type 1 union record exists for this node's ID and site sid.
                AddElement(node, "IsMain", bu.GetChildID(DataConverter.CLng(node["NodeID"].InnerText), 1, sid).U_ID > 0 ? "1" : "0");
                AddElement(node, "IsModel", isModel);
                AddElement(node, "IsNewModel", isNewModel);
            }
            return xd.OuterXml;
        }

        private static void AddElement(XmlElement node, string name, string text)
        {
            XmlElement e = node.OwnerDocument.CreateElement(name);
            e.InnerText = text;
            // New elements go before the first child Node, or at the end when there is none, so
            // they stay ahead of nested nodes.
            node.InsertBefore(e, node["Node"]);
        }

        /// <summary>本站节点的内容列表</summary>
        public string NodeContents(int nodeID, int page)
        {
            return SiteHelper.TitleList(new B_Content().GetNodeContents(nodeID), "GeneralID", "Title", page);
        }

        /// <summary>主站取子站节点的内容列表</summary>
        public string MainPleaseNode(int sid, int nodeID, int page)
        {
            return SiteHelper.Send(sid, "InfoClass=1&Method=Contents&NodeID=" + nodeID + "&page=" + page, "");
        }

        /// <summary>本站方案中的节点列表</summary>
        public string ProgramNodes(int fid, int page)
        {
            return SiteHelper.TitleList(bn.GetNodeListByID(new B_Program().GetSelect(fid).ArticleS), "NodeID", "NodeName", page);
        }

        /// <summary>子站取主站方案中的节点列表</summary>
        public string AccessPleaseNode(int sid, int fid, int page)
        {
            return SiteHelper.Send(sid, "InfoClass=1&Method=Program&FID=" + fid + "&page=" + page, "");
        }

        /// <summary>本站节点及其模型、字段的XML</summary>
        public string NodeXml(int nodeID)
        {
            M_Node node = bn.GetNodeXML(nodeID);
            // Only IDs whose model exists locally (ModelID above 0) are attached to ModelInfo.
            foreach (string id in node.ContentModel.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries))
            {
                M_ModelInfo model = bm.GetModelInfo(DataConverter.CLng(id));
                if (model.ModelID > 0)
                    node.ModelInfo.Add(model);
            }
            return SiteHelper.ToXml(node);
        }

        /// <summary>主站取子站一个节点的全部信息</summary>
        public string ALLNodeInfo(int sid, int nodeID)
        {
            return SiteHelper.Send(sid, "InfoClass=1&Method=Info&NodeID=" + nodeID, "");
        }

        /// <summary>将子站的节点加入本站，并记录对应（类型1）</summary>
        public bool InsertNode(string xml, int sid)
        {
            M_Node node = SiteHelper.FromXml<M_Node>(xml);
            int childID = node.NodeID;
            // The child's parent ID is replaced by the local ID recorded for it in a type 1 union.
            node.ParentID = bu.GetChildID(node.ParentID, 1, sid).MainID;
            string models = "";
            foreach (string id in node.ContentModel.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries))
            {
                M_UnionInfo model = bu.GetChildID(DataConverter.CLng(id), 3, sid);
                // Mapped model IDs are swapped for local ones and the others are kept: 3,7 with 3
                // mapped to 12 becomes 12,7.
                models += (models == "" ? "" : ",") + (model.U_ID > 0 ? model.MainID.ToString() : id);
            }
            node.ContentModel = models;
            int nodeID = bn.AddNode(node);
            M_UnionInfo mui = new M_UnionInfo();
            mui.MainID = nodeID;
            mui.ChildID = childID;
            mui.ISTYPE = 1;
            mui.SID = sid;
            mui.addtime = DateTime.Now;
            // True only when both the node add and the union insert report success.
            return nodeID > 0 && bu.GetInsert(mui) > 0;
        }

        /// <summary>读出收到信息中的各 &lt;Node&gt;</summary>
        public List<M_Node> oneNode(string xml)
        {
            List<M_Node> list = new List<M_Node>();
            XmlDocument xd = new XmlDocument();
            xd.LoadXml(xml);
            // Only Node elements directly under the root are read, not nested ones.
            foreach (XmlNode node in xd.SelectNodes("/xml/Node"))
            {
                list.Add(SiteHelper.FromXml<M_Node>(node.OuterXml));
            }
            return list;
        }
    }
}
