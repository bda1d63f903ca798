/*
 * Shows a child site's node tree as a TreeView whose entries carry checkboxes named Item.
 * Page_Load fetches the tree as XML for the SID in the query string, on every request including
 * postbacks. The first Node element becomes the root, and treeNode adds its nested Node elements
 * recursively. If the reply holds no <xml>, the page writes a notice with the child site's phone
 * number instead.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Xml;
using EvreTix.BLL;
using EvreTix.SiteServer;
using EvreTix.Common;
using EvreTix.Model;

public partial class manage_SiteServer_SiteNode : System.Web.UI.Page
{
    protected HtmlHead Head1;
    protected TreeView tvNav;
    protected HtmlTableRow tr2;
    protected HtmlForm form1;
   
    SiteNode    sn = new SiteNode();
    B_Model bm = new B_Model();
    protected void Page_Load(object sender, EventArgs e)
    {
        function.AccessRulo();
        B_Admin badmin = new B_Admin();
        badmin.CheckIsLogin();

        string xml = sn.AccessNode(DataConverter.CLng(Request.QueryString["SID"].ToString()));
        if (xml.IndexOf("<xml>") > -1)
        {
            // Keeps the text from the first <xml> to the end of the last </xml>; the 6 is the
            // length of "</xml>".
            xml = xml.Substring(xml.IndexOf("<xml>"), xml.LastIndexOf("</xml>") + 6 - xml.IndexOf("<xml>"));
            XmlDocument xd = new XmlDocument();
            xd.XmlResolver = null;
            xd.LoadXml(xml);
            TreeNode tn = new TreeNode();
            tvNav.Attributes.Add("onclick", "postBackByObject()");
            // //Node matches in document order, so the outermost Node becomes the root.
            XmlNode xn= xd.SelectSingleNode("//Node");
            if (xn.HasChildNodes)
            {
                XmlNodeList xnList = xn.ChildNodes;
                foreach (XmlNode xnItem in xnList)
                {
                    switch (xnItem.Name)
                    {
                        case "NodeID":
                            break;
                        case "NodeName":
                            tn.Text = HttpUtility.HtmlEncode(xnItem.InnerText);
                            break;
                        case "Node":
                            treeNode(tn.ChildNodes, xnItem);
                            break;
                    }

                }
            }
            tvNav.Nodes.Add(tn);
            tvNav.ExpandDepth = 1;
            // Clicking the root only expands it and does not post back as a selection.
            tn.SelectAction = TreeNodeSelectAction.Expand;
        }
        else
        {
            B_SiteChild  bsc=new B_SiteChild();
           M_SiteChild ScM= bsc.GetSelect(DataConverter.CLng(Request.QueryString["SID"].ToString()));
           Response.Write("<br />&nbsp<strong style=\"color: Red\">子站未能成功提交网站节点！请与站长联系！联系电话：" + HttpUtility.HtmlEncode(ScM.tel) + "</strong>");
        }
    }
    /// <summary>
    /// Builds one child node from an XML Node element and adds it to Nds only if the element has
    /// children. Nested Node elements are added under the new node before it is attached, which
    /// gives the same depth as the XML.
    /// </summary>
    public void treeNode(TreeNodeCollection Nds, XmlNode xn)
    {
        TreeNode nodc = new TreeNode();
        if (xn.HasChildNodes)
        {
            string NodeID = "";
            string NodeName = "";
            string disabled = "";
            XmlNodeList xnList = xn.ChildNodes;
            foreach (XmlNode xx in xnList)
            {
                switch (xx.Name)
                {
                    case "NodeID":
                        NodeID = xx.InnerText;
                        break;
                    case "NodeName":
                        NodeName = xx.InnerText;
                        break;
                    case "ContentModel":
                        // Nodes whose ContentModel is "false" get a disabled checkbox, so they
                        // cannot be submitted as Item values.
                        if (xx.InnerText == "false")
                            disabled="disabled=\"disabled\"  ";
                        break;
                    case "Node":
                        treeNode(nodc.ChildNodes, xx);
                        break;

                }
            }//End for each
            // The id and the name are HTML-encoded because the node text is rendered as markup,
            // while the node's Value keeps the raw id.
            string encodedNodeID = HttpUtility.HtmlEncode(NodeID);
            string ss = "<input name=\"Item\" id=\"Item_" + encodedNodeID + "\" type=\"checkbox\"  " + disabled + " value=\"" + encodedNodeID + "\"><img src=\"/Images/TreeLineImages/plus.gif\" border=\"0\" />";
                ss = ss + "<span>" + HttpUtility.HtmlEncode(NodeName) + "</span>";
                nodc.Value = NodeID;
                nodc.Text = ss;
                Nds.Add(nodc);
        }      

    }
}
