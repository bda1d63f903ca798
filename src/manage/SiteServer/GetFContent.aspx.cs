/*
 * Lists the rows from B_UnionInfo.FSelectAll(1,2) in the gvCard repeater, twenty rows per page,
 * with a text pager. Page_Load runs AccessRulo and the login check before it fetches anything. It
 * then passes the whole table to Bind, which chooses the page, slices it in memory and fills in
 * the pager links and counts.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using EvreTix.BLL;
using EvreTix.Model;

public partial class manage_SiteServer_GetFContent : System.Web.UI.Page
{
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

    EvreTix.BLL.B_UnionInfo bu = new B_UnionInfo();
    protected void Page_Load(object sender, EventArgs e)
    {
        EvreTix.Common.function.AccessRulo();
        B_Admin badmin = new B_Admin();
        badmin.CheckIsLogin();
        DataTable dt = bu.FSelectAll(1,2);
        Bind(dt);
    }
    private void Bind(DataTable dt)
    {
        int currentpage;
        // A posted DropDownList1 value takes precedence over the query string. A missing
        // CurrentPage reads as 0, because Convert.ToInt32 of null is 0, and any value below 1
        // falls back to page 1.
        if (Request.Form["DropDownList1"] != null)
        {
            currentpage = Convert.ToInt32(Request.Form["DropDownList1"]);
        }
        else
        {
            currentpage = Convert.ToInt32(Request.QueryString["CurrentPage"]);
        }
        if (currentpage <= 0)
        {
            currentpage = 1;
        }
        // PagedDataSource slices the full table in memory. For example, 45 rows at PageSize 20
        // give PageCount 3, and page 2 shows rows 21 to 40.
        PagedDataSource objPage = new PagedDataSource();
        objPage.DataSource = dt.DefaultView;
        objPage.AllowPaging = true;
        objPage.PageSize =20;
        objPage.CurrentPageIndex = currentpage - 1;
        gvCard.DataSource = objPage;
        gvCard.DataBind();
        Allnum.Text = dt.DefaultView.Count.ToString();

        //分页导航
        int pagest = objPage.PageCount;
        int nextpst = currentpage - 1;//跳到上一页
        int downpst = currentpage + 1;//跳到下一页
        // On the last page the next link points at that page and is disabled. On page 1 the
        // previous link carries 0, which reads as page 1 on the next request because query keys
        // match regardless of case.
        if (pagest <= currentpage)
        {
            downpst = pagest;
            Downpage.Enabled = false;
        }
        else
        {
            Downpage.Enabled = true;
        }
        if (nextpst <= 0)
        {
            nextpst = 0;
            Nextpage.Enabled = false;
        }
        else
        { Nextpage.Enabled = true; }

        Toppage.Text = "<a href=?Currentpage=0>首页</a>";
        Nextpage.Text = "<a href=?Currentpage=" + nextpst + ">上一页</a>";
        Downpage.Text = "<a href=?Currentpage=" + downpst + ">下一页</a>";
        Endpage.Text = "<a href=?Currentpage=" + pagest + ">尾页</a>";
        Nowpage.Text = currentpage.ToString();
        PageSize.Text = pagest.ToString();
        pagess.Text = objPage.PageSize.ToString();

        if (!this.Page.IsPostBack)
        {
            for (int i = 1; i <= pagest; i++)
            {
                DropDownList1.Items.Add(i.ToString());
            }
        }
    }
    protected void Button3_Click1(object sender, EventArgs e)
    {
    }
}
