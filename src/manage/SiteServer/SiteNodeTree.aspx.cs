/*
 * Builds a TreeView from the XML string that SiteNode.AccessNode returns for the SID in the query.
 * The first Node element becomes the root, labelled with its NodeName. treeNode walks the nested
 * Node elements recursively and turns each into a child tree node that renders a checkbox carrying
 * its NodeID.
 */
using System;
using EvreTix.Common;
using EvreTix.BLL;
using EvreTix.SiteServer;

public partial class manage_SiteServer_SiteNodeTree : System.Web.UI.Page
{
    protected System.Web.UI.WebControls.TreeView tvNav;

    SiteNode sn = new SiteNode();
    B_Node bll = new B_Node();
    protected void Page_Load(object sender, EventArgs e)
    {
        EvreTix.Common.function.AccessRulo();
        B_Admin badmin = new B_Admin();
        badmin.CheckIsLogin();
        System.Text.StringBuilder sb = new System.Text.StringBuilder();
        sb.Append(sn.AccessNode(DataConverter.CLng(Request.QueryString["SID"])));
        System.Xml.XmlDocument xs = new System.Xml.XmlDocument();
        xs.LoadXml(sb.ToString());
        System.Web.UI.WebControls.TreeNode tn = new System.Web.UI.WebControls.TreeNode();
        // //Node selects the first Node element in document order. Its inner XML is also written
        // straight into the response.
        System.Xml.XmlNode xn = xs.SelectSingleNode("//Node");
        Response.Write(xn.InnerXml);
        if (xn.HasChildNodes)
        {
            System.Xml.XmlNodeList xnl = xn.ChildNodes;
            foreach (System.Xml.XmlNode node in xnl)
            {
                switch (node.Name)
                {
                    // The root shows only its encoded name; its NodeID is ignored.
                    case "NodeID":
                        break;
                    case "NodeName":
                        tn.Text = System.Web.HttpUtility.HtmlEncode(node.InnerText);
                        break;
                    case "Node":
                        treeNode(tn.ChildNodes, node);
                        break;
                    default:
                        break;
                }
            }
        }

        // The tree opens one level deep, and clicking the root expands it instead of selecting it.
        tvNav.Nodes.Add(tn);
        tvNav.ExpandDepth = 1;
        tn.SelectAction = System.Web.UI.WebControls.TreeNodeSelectAction.Expand;
    }

    /// <summary>
    /// Adds one tree node per XML Node element to Nds, recursing into nested Node elements first.
    /// The label is built after the loop, so NodeID and NodeName may come before or after the
    /// nested children. An element with no child nodes is not added at all.
    /// </summary>
    public void treeNode(System.Web.UI.WebControls.TreeNodeCollection Nds, System.Xml.XmlNode xn)
    {
        System.Web.UI.WebControls.TreeNode tn = new System.Web.UI.WebControls.TreeNode();
        if (xn.HasChildNodes)
        {
            string nodeid = "";
            string nodename = "";
            System.Xml.XmlNodeList xnl = xn.ChildNodes;
            foreach (System.Xml.XmlNode node in xnl)
            {
                switch (node.Name)
                {
                    case "NodeID":
                        nodeid = node.InnerText;
                        break;
                    case "NodeName":
                        nodename = node.InnerText;
                        break;
                    case "Node":
                        treeNode(tn.ChildNodes, node);
                        break;
                    default:
                        break;
                }
            }
            {
                // The checkbox's name is Item and its id suffix and value are both the NodeID, so
                // checked boxes post together under Item. Only the name text is HTML-encoded.
                string s = "<input name=\"Item\" id=\"Item_" + nodeid + "\" type=\"checkbox\" onclick=\"SetNodeSelect('Item_" + nodeid + "','" + nodeid + "')\"  value=\"" + nodeid + "\"><img src=\"/Images/TreeLineImages/plus.gif\" border=\"0\" />";
                s = s + "<span>" + System.Web.HttpUtility.HtmlEncode(nodename) + "</span>";
                tn.Text = s;
                Nds.Add(tn);
            }
        }
    }
}
