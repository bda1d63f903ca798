/*
 * Lists, twenty per page, the entries whose IDs a program record keeps as a comma-separated
 * ArticleS string, and lets an administrator drop IDs from that string. Page_Load reads fid from
 * the query and stores it in HiddenFID. It can remove one GID, then picks a lookup by the record's
 * Type and hands the resulting table to Bind. Bind does the paging and builds navigation links
 * that carry fid back. Button3_Click1 reloads the record from HiddenFID, removes every checked ID
 * and rebinds.
 */
using System;
using System.Web.UI.WebControls;
using EvreTix.Model;
using EvreTix.BLL;
using EvreTix.Common;
using System.Data;

public partial class manage_SiteServer_FManageContent : System.Web.UI.Page
{
    protected HiddenField HiddenFID;
    protected HiddenField HiddenFName;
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

    B_Program bs = new B_Program();
    protected void Page_Load(object sender, EventArgs e)
    {
        EvreTix.Common.function.AccessRulo();
        B_Admin badmin = new B_Admin();
        badmin.CheckIsLogin();
        // A missing or empty fid becomes 0, which is rejected just below.
        int fid = string.IsNullOrEmpty(Request.QueryString["fid"]) ? 0 : DataConverter.CLng(Request.QueryString["fid"]);
        if (fid == 0)
            function.WriteErrMsg("非法操作");
        // Kept in a hidden field so the pager links and Button3_Click1 can reach the same record
        // on later requests.
        HiddenFID.Value = fid.ToString();
        M_Program p = bs.GetSelect(fid);
        string menu = Request.QueryString["menu"];
        if (menu == "del")
        {
            //删除指定内容 gid
            string gid = Request.QueryString["GID"];
            // Rebuilds the list without any entry equal to GID. For example, ArticleS "3,5,7" with
            // GID 5 gives "3,7". ispower turns false on any match, so the record is saved only
            // when something was actually removed.
            string[] parr = p.ArticleS.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
            string psar = "";
            bool ispower = true;
            for (int i = 0; i < parr.Length; i++)
            {
                if (parr[i] != gid)
                {
                    if (psar == "")
                    {
                        psar = parr[i];
                    }
                    else
                    {
                        psar = psar + "," + parr[i];
                    }
                }
                else
                {
                    ispower = false;
                }
            }
            if (ispower == false)
            {
                p.ArticleS = psar;
                bs.GetUpdate(p);
            }
        }
        HiddenFName.Value = p.Fname;
        DataTable dt = new DataTable();

        // Types 1 and 2 resolve the ID list through different lookups. Types 3, 4 and any other
        // value leave dt as an empty table, so the page lists zero entries.
        switch (p.Type)
        {
            case 1:
                dt = bs.SelectArice(p.ArticleS);
                break;
            case 2:
                B_Node bm = new B_Node();
                dt = bm.GetNodeListByID(p.ArticleS);
                // Renames the first two columns so the repeater finds GeneralID and Title
                // whichever lookup produced the table.
                dt.Columns[0].ColumnName = "GeneralID";
                dt.Columns[1].ColumnName = "Title";
                break;
            case 3:
                break;
            case 4:
                break;
        }

        Bind(dt);
    }

    private void Bind(System.Data.DataTable dt)
    {
        int CurrentPages;
        // A posted DropDownList1 value takes precedence over the CurrentPage query value. ASP.NET
        // query keys ignore case, so the pager links' Currentpage is read here too, and a missing
        // value converts to 0.
        if (Request.Form["DropDownList1"] != null)
        {
            CurrentPages = System.Convert.ToInt32(Request.Form["DropDownList1"]);
        }
        else
        {
            CurrentPages = System.Convert.ToInt32(Request.QueryString["CurrentPage"]);
        }
        // Page numbers are 1-based. Zero or a negative value, as sent by the first-page link,
        // means page 1.
        if (CurrentPages <= 0) { CurrentPages = 1; }
        PagedDataSource pg = new PagedDataSource();
        pg.DataSource = dt.DefaultView;
        //允许使用分页
        pg.AllowPaging = true;
        //每页显示20条记录 
        pg.PageSize = 20;
        //设置当前页 
        pg.CurrentPageIndex = CurrentPages - 1;

        gvCard.DataSource = pg;
        gvCard.DataBind();
        Allnum.Text = dt.DefaultView.Count.ToString();
        // For example, 45 rows give PageCount 3. On page 3, nextPageNum stays 3 and the next link
        // is disabled; on page 1, Previouspage is 0 and the previous link is disabled.
        int PageCount = pg.PageCount;
        int Previouspage = CurrentPages - 1;
        int nextPageNum = CurrentPages + 1;

        if (PageCount <= CurrentPages)
        {
            nextPageNum = PageCount;
            Downpage.Enabled = false;
        }
        else
        {
            Downpage.Enabled = true;
        }
        // Nextpage holds the previous-page link and Downpage holds the next-page link, as the
        // texts below show.
        if (Previouspage <= 0)
        {
            Previouspage = 0;
            Nextpage.Enabled = false;
        }
        else
        {
            Nextpage.Enabled = true;
        }
        //首页 
        Toppage.Text = "<a href=?Currentpage=0&fid=" + HiddenFID.Value + ">首页</a>";
        //上页 
        Nextpage.Text = "<a href=?Currentpage=" + Previouspage + "&fid=" + HiddenFID.Value + ">上一页</a>";
        //下页 
        Downpage.Text = "<a href=?Currentpage=" + nextPageNum + "&fid=" + HiddenFID.Value + ">下一页</a>";
        //尾页 
        Endpage.Text = "<a href=?Currentpage=" + PageCount + "&fid=" + HiddenFID.Value + ">尾页</a>";
        Nowpage.Text = CurrentPages.ToString();
        PageSize.Text = PageCount.ToString();
        pagess.Text = pg.PageSize.ToString();
        // Page numbers go into the dropdown only on the first request, so postbacks don't append
        // them again.
        if (!Page.IsPostBack)
        {
            for (int i = 1; i <= PageCount; i++)
            {
                DropDownList1.Items.Add(i.ToString());
            }
        }

    }

    protected void Button3_Click1(object sender, EventArgs e)
    {
        // Item holds the comma-joined values of the checked boxes. With none checked, every stored
        // ID is kept.
        string ck = Request.Form["Item"] ?? "";
        M_Program p = bs.GetSelect(DataConverter.CLng(HiddenFID.Value));
        string[] qian = p.ArticleS.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
        string[] hou = ck.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
        bool con = true;
        string s = "";
        // Keeps each stored ID that matches no checked ID; con marks a match and is reset before
        // the next ID. For example, ArticleS "3,5,7" with Item "5,7" leaves "3".
        for (int i = 0; i < qian.Length; i++)
        {
            for (int j = 0; j < hou.Length; j++)
            {
                if (qian[i] == hou[j])
                {
                    con = false;
                }
            }
            if (con == true)
            {
                if (s == "")
                {
                    s = qian[i];
                }
                else
                {
                    s = s + "," + qian[i];
                }
            }
            else
            {
                con = true;
            }
        }
        // The record is saved even when nothing was removed, then the shortened list is looked up
        // through SelectArice and rebound.
        p.ArticleS = s;
        bs.GetUpdate(p);
        DataTable dt = bs.SelectArice(p.ArticleS);
        Bind(dt);

    }
}
