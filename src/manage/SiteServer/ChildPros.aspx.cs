/*
 * Lists the plans that a remote service offers to this child site, page by page, and lets the
 * admin request them. Page_Load asks SiteProgram for one page of plans, using the site id derived
 * from the site license, and passes the reply to dataT. dataT parses the reply's XML into a
 * DataTable and paging numbers, which Bind puts into the repeater and pager labels. The request
 * buttons send the chosen plan ids back through AccessProgramIDS under the same site id.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Xml;
using System.Data;
using System.Web.Security;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls.WebParts;
using EvreTix.Common;
using EvreTix.SiteServer;
using EvreTix.BLL;
using EvreTix.Model;

public partial class manage_SiteServer_ChildPros : System.Web.UI.Page
{
    protected HtmlHead Head1;
    protected CheckBox Checkall;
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
    protected HiddenField HiddenNodeID;
    protected HiddenField HiddenType;
    protected Button Button1;
    protected Panel Panel1;
    protected HtmlForm form1;

    SiteContent scon = new SiteContent();
    SiteNode    sn = new SiteNode();
    B_Node bll = new B_Node();
    B_UnionInfo bui = new B_UnionInfo();
    SiteModel sm = new SiteModel();
    B_Model bm = new B_Model();
    SiteProgram sp = new SiteProgram();
    SiteUser sus = new SiteUser();
    protected void Page_Load(object sender, EventArgs e)
    {
        function.AccessRulo();
        B_Admin badmin = new B_Admin();
        badmin.CheckIsLogin();
        int CurrentPage = 1;//定义当前页

        // The page number comes only from the query string and defaults to 1.
        if (Request.QueryString["CurrentPage"] != null)
        {
            CurrentPage = Convert.ToInt32(Request.QueryString["CurrentPage"]);
        }
        string str = "";
        if (!IsPostBack)
        {
            str = sp.AccessProgram(DataConverter.CLng(sus.GetID(EvreTix.Components.SiteConfig.SiteOption.SiteLicense)), CurrentPage);
         // A reply of 20 characters or fewer is treated as carrying no data, and the page is not
         // bound. Longer replies are cut just before their last "True" so that only the payload
         // reaches dataT.
         if (!string.IsNullOrEmpty(str)&& str.Length>20)
         {
             dataT(str.Substring(0,str.LastIndexOf("True")));
         }
        }
    }
    public void dataT(string str)
    {                       
            // Keeps the text from the first <xml> to the end of the last </xml>; the 6 is the
            // length of "</xml>".
            str = str.Substring(str.IndexOf("<xml>"), str.LastIndexOf("</xml>")+6-str.IndexOf("<xml>"));

        DataTable dt = new DataTable();
        dt.Columns.Add(new DataColumn("MainID", typeof(string)));
        dt.Columns.Add(new DataColumn("Name", typeof(string)));
        dt.Columns.Add(new DataColumn("Type", typeof(string)));
        XmlDocument xd = new XmlDocument();
        // With no resolver, the parser does not fetch external entities or DTDs named in the
        // reply.
        xd.XmlResolver = null;
        xd.LoadXml(str);
        XmlNodeList mXnl = xd.SelectNodes("//xml");
        // When no xml element is found, nothing is bound and the pager keeps its markup defaults.
        if (mXnl.Count>0)
        {
            int pagecount = 0;//总页数
            int currentpage = 0;//当前页
            int rowcount = 0;//总条数
            foreach (XmlNode CT in mXnl)
                {
                    if (CT.HasChildNodes)
                    {
                        XmlNodeList xnList = CT.ChildNodes;
                        foreach (XmlNode xn in xnList)
                        {
                            switch(xn.Name)
                            {
                                case "rowcount":
                                    rowcount=DataConverter.CLng(xn.FirstChild.InnerText);
                                    break ;
                                case "pagecount":
                                    pagecount=DataConverter.CLng(xn.FirstChild.InnerText);
                                    break;
                                // The value of the "pageszie" element is used as the current page
                                // number.
                                case "pageszie":
                                    currentpage = DataConverter.CLng(xn.FirstChild.InnerText);
                                    break;
                                case"Program":
                                    if (CT.HasChildNodes)
                                    {
                                        // One row is created for each Program element. Columns
                                        // with no matching child keep DBNull, and unknown children
                                        // are ignored.
                                        DataRow dr = dt.NewRow();
                                        XmlNodeList xnList2 = xn.ChildNodes;
                                        foreach (XmlNode xn2 in xnList2)
                                        {
                                            switch(xn2.Name )
                                            {
                                                case "F_ID":
                                                    dr[0] = xn2.FirstChild.InnerText;
                                                    break;
                                                case "Fname":
                                                    dr[1]=xn2.FirstChild.InnerText;
                                                    break;
                                                case "Type":
                                                    dr[2]=xn2.FirstChild.InnerText;
                                                    break;
                                            }
                                        }
                                        dt.Rows.Add(dr);
                                    }
                                    break;
                            }
                        }
                    }
                }
            // Paging values from the last xml element read win if the reply holds more than one.
            Bind(dt,rowcount,pagecount,currentpage);
        }
        
    }
    void Bind(DataTable dd,int rowcount,int pagecount,int currentpage)
    {
        gvCard.DataSource=dd;
        gvCard.DataBind();
        Allnum.Text = rowcount.ToString();
        // For example, current page 1 of 4 gives previous page 1, with that link disabled, and
        // next page 2. On page 4 of 4, the next link also points to page 4 and is disabled.
        int Previouspage = currentpage - 1;
        int nextPageNum = currentpage + 1;
        if (pagecount <= currentpage)//总页数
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
            // Nextpage holds the link to the previous page, and Downpage holds the link to the
            // next page.
            Nextpage.Enabled = false;
        }
        else
        {
            Nextpage.Enabled = true;
        }
        Toppage.Text = "<a href=?Currentpage=1>首页</a>";
        Nextpage.Text = "<a href=?Currentpage=" + Previouspage.ToString() + ">上一页</a>";
        Downpage.Text = "<a href=?Currentpage=" + nextPageNum.ToString() + ">下一页</a>";
        Endpage.Text = "<a href=?Currentpage=" + pagecount + ">尾页</a>";
        Nowpage.Text = currentpage.ToString();
        PageSize.Text = pagecount.ToString();
        // The page size shown comes from SiteHelper, not from the reply.
        pagess.Text = SiteHelper.PageSize.ToString();
        if (!this.Page.IsPostBack)
        {
            // The page list is filled only on the first load, and view state keeps it on
            // postbacks, which stops duplicate entries.
            for (int j = 1; j <= pagecount; j++)
            {
                DropDownList1.Items.Add(j.ToString());
            }
        }
    }

    protected void DropDownList1_SelectedIndexChanged(object sender, EventArgs e)
    {
        // A new selection reloads the page through the query string, because Page_Load reads the
        // page number only from there.
        Response.Redirect("ChildPros.aspx?Currentpage=" + DropDownList1.SelectedValue);
    }

    protected void Button1_Click(object sender, EventArgs e)
    {
        // Item carries the values of every checked box, joined by commas, and is passed on as one
        // raw string.
        string ss = Request.Form["Item"];
        if (!string.IsNullOrEmpty(ss))
        {
            SiteUser su = new SiteUser();
            string sid = su.GetID(EvreTix.Components.SiteConfig.SiteOption.SiteLicense);
            sp.AccessProgramIDS("0", ss, 0, DataConverter.CLng(sid));
        }
    }

    protected void Button2_Click(object sender, EventArgs e)
    {
       
    }
    protected void gvCard_ItemCommand(object source, RepeaterCommandEventArgs e)
    {
        // A single plan is requested through the same call as the batch button, with its id taken
        // from the command argument.
        if (e.CommandName == "ution")
        {
            string ss = e.CommandArgument.ToString();
            sp.AccessProgramIDS("0", ss, 0, DataConverter.CLng(sus.GetID(EvreTix.Components.SiteConfig.SiteOption.SiteLicense)));
        }
    }
}
