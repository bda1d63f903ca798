/*
 * Manages the content-push plans stored through B_Program. The first load can delete one plan
 * named in the query string, then binds all plans to a repeater with a 20-row pager. The page also
 * offers a batch delete and a push action that sends each checked plan's ArticleS list to SendList
 * according to the plan's type. The repeater uses the public get* helpers to turn stored codes
 * into labels. SafeIds reduces a comma list to integers before it is placed in an IN clause.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using EvreTix.BLL;
using EvreTix.Common;
using EvreTix.Model;
using EvreTix.SiteServer;

public partial class manage_SiteServer_FManage : System.Web.UI.Page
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
    protected Button Button3;
    protected Button Button1;
    protected HtmlForm form1;

    B_Program bs = new B_Program();  
    SiteContent sc = new SiteContent();
    SiteNode    sn = new SiteNode();
    SendList sl = new SendList();
    B_SiteChild bsc = new B_SiteChild();
    protected void Page_Load(object sender, EventArgs e)
    {
        function.AccessRulo();
        B_Admin badmin = new B_Admin();
        badmin.CheckIsLogin();

        if (!IsPostBack)
        {
           string str = Request.QueryString["menu"];
           // A delete requested with menu=del runs before binding, so the list shown already
           // leaves out that plan; a missing fid becomes 0.
           if (str == "del")
           {
               int fid = Request.QueryString["fid"] == null ? 0 : DataConverter.CLng(Request.QueryString["fid"]);
               bs.GetDelete(fid);
           }

            DataTable dt =bs.Select_All();
           Bind(dt);
        }
    }
    public string getType(object ss)
    {
        // Codes 1 to 4 each map to a plan type label, and any other value gets the unrecognized
        // label.
        switch (DataConverter.CLng(ss))
        {
            case 1:
                return "内容";
            case 2:
                return "节点";
            case 3:
                return "标签";
            case 4:
                return "模型";
            default:
                return "未识别";
        }
    }
    void Bind(DataTable dt)
    {
        int currentpage;
        // A posted page choice from the drop-down list wins over the query string. Convert.ToInt32
        // of a missing value gives 0, which the check below turns into page 1.
        if (Request.Form["DropDownList1"] != null)
        {
            currentpage = System.Convert.ToInt32(Request.Form["DropDownList1"]);
        }
        else
        {
            currentpage = System.Convert.ToInt32(Request.QueryString["CurrentPage"]);
        }
        if (currentpage <= 0)
        {
            currentpage = 1;
        }
        PagedDataSource ps = new PagedDataSource();
        ps.DataSource = dt.DefaultView;
        ps.AllowPaging = true;
        ps.PageSize = 20;
        // PagedDataSource counts pages from zero, so the 1-based page number is reduced by one.
        // For example, 45 rows at 20 per page give 3 pages, and page 3 shows rows 41 to 45.
        ps.CurrentPageIndex = currentpage - 1;
        gvCard.DataSource = ps;
        gvCard.DataBind();
        Allnum.Text = dt.DefaultView.Count.ToString();
        int pagecount = ps.PageCount;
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
            // The first-page and previous links can point to page 0, which Bind turns into page 1
            // through the clamp above.
            Previouspage = 0;
            Nextpage.Enabled = false;
        }
        else
        {
            Nextpage.Enabled = true;
        }
        Toppage.Text = "<a href=?Currentpage=0>首页</a>";
        Nextpage.Text = "<a href=?Currentpage=" + Previouspage + ">上一页</a>";
        Downpage.Text = "<a href=?Currentpage=" + nextPageNum + ">下一页</a>";
        Endpage.Text = "<a href=?Currentpage=" + pagecount + ">尾页</a>";
        Nowpage.Text = currentpage.ToString();
        PageSize.Text = pagecount.ToString();
        pagess.Text = ps.PageSize.ToString();
        // The page list is filled only on the first load, and view state keeps it on postbacks.
        if (!this.Page.IsPostBack)
        {
            for(int j = 1; j <= pagecount; j++)
            {
                DropDownList1.Items.Add(j.ToString());
            }
        }
    }

    /// <summary>
    /// Keeps only the tokens that parse as integers and rewrites them in canonical form. For
    /// example, "3, x,12" becomes "3,12", and an empty or null value gives "".
    /// </summary>
    private static string SafeIds(object ids)
    {
        List<string> list = new List<string>();
        foreach (string id in Convert.ToString(ids).Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries))
        {
            int n;
            if (int.TryParse(id.Trim(), out n))
            {
                list.Add(n.ToString());
            }
        }
        return string.Join(",", list.ToArray());
    }

    protected void Button3_Click1(object sender, EventArgs e)
    {
        string ss = SafeIds(Request.Form["Item"]);
        if (!string.IsNullOrEmpty(ss))
        {
            // Only integer ids reach the SQL condition, and a list that ends up empty takes the
            // failure branch below.
            if (bs.Delete_Where(" F_ID in (" + ss + ") "))
            {
                Response.Write("<script language=javascript>alert('批量删除成功!');location.href='FManage.aspx';</script>");
            }
            else
            {
                Response.Write("<script language=javascript>alert('批量删除失败!请选择您要删除的数据');location.href='FManage.aspx';</script>");
            }
        }
        else
        {
            Response.Write("<script language=javascript>alert('批量删除失败!请选择您要删除的数据');location.href='FManage.aspx';</script>");
        }
    }

    public string getState(object ss)
    {
        if (ss.ToString()=="1")//开启
        {
            return "开启";
        }
        else {
            return "关闭";  
        }
    }

    protected void Button1_Click(object sender, EventArgs e)
    {
        string ss = Request.Form["Item"];
        if (string.IsNullOrEmpty(ss))
        {
            return;
        }
        string[] Fids = ss.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
        if (Fids.Length > 0)
        {
            for (int i = 0; i < Fids.Length; i++)
            {
                M_Program Model = bs.GetSelect(DataConverter.CLng(Fids[i]));
                // Only type 1 plans go through SetList and type 2 plans through SetNList; other
                // types are skipped without a message.
                switch (Model.Type)
                { 
                    case 1://内容方案
                        sl.SetList(Model.ArticleS, 1, Model.orderid, Model.SID, Model.F_ID);
                        break;
                    case 2://节点方案
                        sl.SetNList(Model.ArticleS, 1, Model.orderid, Model.SID, Model.F_ID);
                        break;
                }
            }
        }
    }

    public string getSite(object sid)
    {
        string str = "";
        // Site names are joined with "、", the trailing separator is removed, and anything over 20
        // characters is cut to 17 plus "...", which is 20 characters.
        DataTable dt = bsc.Select_Where(" S_ID in (" + SafeIds(sid) + ")", " SiteName ", "");

        for (int i = 0; i < dt.Rows.Count; i++)
        {
            str += dt.Rows[i]["SiteName"].ToString() + "、";
        }
        if (str.EndsWith("、"))
        {//去除最后的,
            str = str.Substring(0, str.Length - 1);
        }
        if (str.Length>20)
        {
            str = str.Substring(0,17)+"...";
        }
        return str;
    }

    /// <summary>
    /// 判读提交方式，并显示相应内容
    /// </summary>
    /// <param name="str">获取方式</param>
    /// <returns>显示信息</returns>
    public string getSend(string str,string time)
    {
       string ss="";
       // Codes 2 and 5 give the same timed label with the time shown, and any code not listed
       // gives an empty string.
       switch(str)
           {
                case "1":
              ss = "<font color=\"red\">子站强制立即获取</font>";
                break;
                case "2":
                    ss = "<font color=\"blue\">子站强制定时获取<br />【"+time+"】</font>";
                break;
                case "3":
              ss = "<font color=\"green\">子站手动获取</font>";
                break;
                case "5":
                            ss = "<font color=\"blue\">子站强制定时获取<br />【" + time + "】</font>";
                break;
            }
       return ss;
    }
}
