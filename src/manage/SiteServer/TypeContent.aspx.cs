/*
 * Admin page that fetches content titles or node names for a parent Fid from SiteContent or
 * SiteNode, as text holding an XML fragment. It parses that fragment into a DataTable and binds it
 * to a repeater with first, previous, next and last links and a page dropdown. Fid and type come
 * from the query string and are kept in hidden fields, so the links, the dropdown redirect and the
 * item handlers can reuse them. Chosen item IDs, from the posted Item field or a repeater command
 * argument, go with the node ID to SiteProgram.AccessProgramIDS.
 */
using System;
using System.Data;
using System.Web.UI.WebControls;
using EvreTix.BLL;
using EvreTix.Common;
using EvreTix.SiteServer;
using EvreTix.Model;

public partial class manage_SiteServer_TypeContent : System.Web.UI.Page
{
    protected Label LabelTxt;
    protected HiddenField HiddenNodeID;
    protected HiddenField HiddenType;
    protected Repeater gvCard;
    protected Label Allnum;
    protected Label Toppage;
    protected Label Nextpage;
    protected Label Downpage;
    protected Label Endpage;
    protected Label Nowpage;
    protected Label PageSize;
    protected Label pagess;
    protected DropDownList DropDownList1;

    SiteContent scon = new SiteContent();
    SiteNode sn = new SiteNode();
    B_Node bll = new B_Node();
    B_UnionInfo bui = new B_UnionInfo();
    SiteModel sm = new SiteModel();
    B_Model bm = new B_Model();
    SiteProgram sp = new SiteProgram();
    protected void Page_Load(object sender, EventArgs e)
    {
        function.AccessRulo();
        B_Admin badmin = new B_Admin();
        badmin.CheckIsLogin();
        // Defaults to page 1; a CurrentPage value that is not numeric makes Convert.ToInt32 throw.
        int CurrentPage = 1;
        if (Request.QueryString["CurrentPage"] != null)
        {
            CurrentPage = System.Convert.ToInt32(Request.QueryString["CurrentPage"]);
        }

        string txt = "";
        // The list is fetched and bound only on the first request; postbacks do not reload it.
        if (Page.IsPostBack == false)
        {
            String fid = string.IsNullOrEmpty(Request.QueryString["Fid"]) ? "0" : Request.QueryString["Fid"];
            // A missing or empty Fid becomes "0", and then nothing is fetched or bound.
            if (fid!="0")
            {
                string type = string.IsNullOrEmpty(Request.QueryString["type"]) ? "0" : Request.QueryString["type"];
                // Types 3 and 4, and any unlisted value, leave txt empty, so dataT finds no <xml>
                // and returns at once.
                switch (type)
                {
                    case "3":
                        break;
                    case "4":
                        break;
                    case "1":
                        LabelTxt.Text = "信息标题";
                        txt = scon.AccessPleaseContent(0, DataConverter.CLng(fid), CurrentPage);
                        break;
                    case "2":
                        LabelTxt.Text = "节点名称";
                        txt = sn.AccessPleaseNode(0, DataConverter.CLng(fid), CurrentPage);
                        break;
                }
                // Kept for Bind's links, the dropdown redirect and both item handlers.
                HiddenNodeID.Value = fid;
                HiddenType.Value = type;

                dataT(txt);
            }

        }
    }

    /// <summary>
    /// 数据填充
    /// </summary>
    /// <param name="str"></param>
    public void dataT(string str)
    {
        // Keeps the text from the first <xml> through the end of the last </xml>, where 6 is that
        // tag's length; for "ab<xml>..</xml>z", start is 2 and the cut drops "ab" and "z".
        int start = str.IndexOf("<xml>");
        if (start < 0) return;
        str = str.Substring(start, str.LastIndexOf("</xml>") + 6 - start);
        Response.Write(str);


        DataTable dt = new DataTable();

        dt.Columns.Add(new DataColumn("MainID", typeof(string)));
        dt.Columns.Add(new DataColumn("Name", typeof(string)));

        System.Xml.XmlDocument xd = new System.Xml.XmlDocument();
        xd.LoadXml(str);
        System.Xml.XmlNode root = xd.SelectSingleNode("//xml");

        // Title children become rows, with the GID attribute as MainID and the text as Name.
        // rowcount, pagecount and pageszie set the paging numbers through CLng, and any other
        // element is ignored.
        if (root.HasChildNodes)
        {
            int rowcount = 0;
            int pagecount = 0;
            int currentpage = 0;

            foreach (System.Xml.XmlNode node in root)
            {
                switch (node.Name)
                {
                    case "Title":
                        DataRow dr = dt.NewRow();
                        System.Xml.XmlElement xe = (System.Xml.XmlElement)node;
                        dr["MainID"] = xe.GetAttribute("GID");
                        dr["Name"] = node.InnerText;
                        dt.Rows.Add(dr);
                        break;
                    case "rowcount":
                        rowcount = DataConverter.CLng(node.InnerText);
                        break;
                    case "pagecount":
                        pagecount = DataConverter.CLng(node.InnerText);
                        break;
                    case "pageszie":
                        currentpage = DataConverter.CLng(node.InnerText);
                        break;
                    default:
                        break;
                }
            }
            // Bind runs only when the root has children, so an empty <xml/> leaves the repeater
            // unbound.
            Bind(dt, rowcount, pagecount, currentpage);
        }
    }

    /// <summary>
    /// Worked case: currentpage 3 of pagecount 5 gives previous 2 and next 4. On page 5, next stays
    /// 5 and Downpage is disabled. On page 1, previous is clamped to 1 and Nextpage is disabled.
    /// </summary>
    private void Bind(DataTable dd, int rowcount, int pagecount, int currentpage)
    {
        gvCard.DataSource = dd;
        gvCard.DataBind();
        Allnum.Text = rowcount.ToString();
        int Previouspage = currentpage - 1;
        int nextPageNum = currentpage + 1;

        if (pagecount <= currentpage)
        {
            nextPageNum = pagecount;
            Downpage.Enabled = false;
        }
        else
        {
            Downpage.Enabled = true;
        }
        if (Previouspage <= 0)
        {
            Previouspage = 1;
            Nextpage.Enabled = false;
        }
        else
        {
            Nextpage.Enabled = true;
        }
        //首页 
        string fidParam = System.Web.HttpUtility.UrlEncode(HiddenNodeID.Value);
        string typeParam = System.Web.HttpUtility.UrlEncode(HiddenType.Value);
        Toppage.Text = "<a href=?Currentpage=1" + "&Fid=" + fidParam + "&type=" + typeParam + ">首页</a>";
        //上页 
        Nextpage.Text = "<a href=?Currentpage=" + Previouspage + "&Fid=" + fidParam + "&type=" + typeParam + ">上一页</a>";
        //下页 
        Downpage.Text = "<a href=?Currentpage=" + nextPageNum + "&Fid=" + fidParam + "&type=" + typeParam + ">下一页</a>";
        //尾页 
        Endpage.Text = "<a href=?Currentpage=" + pagecount + "&Fid=" + fidParam + "&type=" + typeParam + ">尾页</a>";
        Nowpage.Text = currentpage.ToString();
        PageSize.Text = pagecount.ToString();
        pagess.Text = SiteHelper.PageSize.ToString();
        // Items persist in view state, so they are added only once; adding them on postbacks would
        // duplicate the list.
        if (!Page.IsPostBack)
        {
            for (int i = 1; i <= pagecount; i++)
            {
                DropDownList1.Items.Add(i.ToString());
            }
        }
    }
    protected void DropDownList1_SelectedIndexChanged(object sender, EventArgs e)
    {
        // Reloads the page at the selected number, carrying the stored Fid and type.
        Response.Redirect("TypeContent.aspx?Currentpage=" + DropDownList1.SelectedValue + "&Fid=" + HiddenNodeID.Value + "&type=" + HiddenType.Value);
    }
    protected void Button1_Click(object sender, EventArgs e)
    {
        // When several Item inputs are checked, ASP.NET joins their values with commas. The string
        // is passed on with the node ID, 1 and the ID that SiteUser.GetID returns for the site
        // license.
        string ck = Request.Form["Item"];

        if (!string.IsNullOrEmpty(ck))
        {
            sp.AccessProgramIDS(ck, HiddenNodeID.Value, 1, DataConverter.CLng(new SiteUser().GetID(EvreTix.Components.SiteConfig.SiteOption.SiteLicense)));
        }
    }

    protected void Button2_Click(object sender, EventArgs e)
    {
    }
    protected void gvCard_ItemCommand1(object source, RepeaterCommandEventArgs e)
    {
        // Only the "ution" command acts; it passes one item's argument the same way Button1_Click
        // passes the checked items.
        if (e.CommandName == "ution")
        {
            string ck = e.CommandArgument.ToString();
            sp.AccessProgramIDS(ck, HiddenNodeID.Value, 1, DataConverter.CLng(new SiteUser().GetID(EvreTix.Components.SiteConfig.SiteOption.SiteLicense)));
        }
    }
}
