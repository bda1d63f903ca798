/*
 * Lists B_SiteInfoXMl rows for the FID in the query string, 20 per page, in a Repeater. The markup
 * calls the public helpers to format each row: the title taken from the row's XML, a type label, a
 * received state and a short date.
 */
using System;
using System.Data;
using System.Web.UI.WebControls;
using System.Xml;
using EvreTix.BLL;
using EvreTix.Common;
using EvreTix.SiteServer;

namespace ASP {
public partial class manage_SiteServer_GetFgo : System.Web.UI.Page
{
    B_SiteInfoXMl bsx = new B_SiteInfoXMl();
   SiteContent sc= new SiteContent();
    protected B_ModelField bfield = new B_ModelField();   
    protected B_Content bll = new B_Content();
    B_UnionInfo bu = new B_UnionInfo();
    protected B_Sensitivity sll = new B_Sensitivity();
    protected void Page_Load(object sender, EventArgs e)
    {
        function.AccessRulo();
        B_Admin badmin = new B_Admin();
        badmin.CheckIsLogin();
        if (!IsPostBack)
        {
            int fid= Request.QueryString["FID"] == null ? 0 : DataConverter.CLng(Request.QueryString["FID"]);
            if (fid == 0)
            {
                function.WriteErrMsg("缺少参数");
            }
            // Binds only on the first load and only when rows exist; with no rows the pager labels
            // keep their markup values.
            DataTable dw = bsx.SelectFID(fid);
            if (dw.Rows.Count > 0)
            {
                Bind(dw);

            }
        }
    }
    /// <summary>
    /// Parses the value as XML and returns the text of the first Title element found anywhere in
    /// it; text that is not XML throws in LoadXml.
    /// </summary>
    public string getTit(object ss)
    {
        XmlDocument xml = new XmlDocument();
        xml.LoadXml(ss.ToString());
        XmlNode ir = xml.SelectSingleNode("//Title");
        return ir.InnerText;
    }
    public string getType(object ss)
    { 
        // Numeric codes 1 to 4 get labels; every other value, including values CLng turns to 0,
        // gets the fallback.
        switch(DataConverter.CLng(ss))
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
    public string getXISGO(object ss)
    {
        // Only the exact text "1" counts as received.
        if (ss.ToString() == "1")
        {
            return "已接收";
        }
        else {
            return "未接收";
        }
    }
    public string GetYime(object ss)
    {
        return DataConverter.CDate(ss).ToShortDateString();
    }
    void Bind(DataTable tab)
    {
       
        int CurrentPage;    //当前页
        // The posted DropDownList1 value wins over the query string; Convert.ToInt32 gives 0 for
        // null and throws on non-numeric text, and 0 or less becomes page 1.
        if (Request.Form["DropDownList1"] != null)
        {
            CurrentPage = Convert.ToInt32(Request.Form["DropDownList1"]);
        }
        else
        {
            CurrentPage = Convert.ToInt32(Request.QueryString["CurrentPage"]);
        }
        if (CurrentPage <= 0)
            CurrentPage = 1;

        PagedDataSource objPds = new PagedDataSource();
        objPds.DataSource = tab.DefaultView;
        objPds.AllowPaging = true;
        objPds.PageSize = 20;//每页20条记录数
        // Example: with 45 rows, page 3 uses index 2 and shows rows 41 to 45, and PageCount is 3.
        objPds.CurrentPageIndex = CurrentPage - 1;    //当前页索引

        this.gvCard.DataSource = objPds;
        this.gvCard.DataBind();
        Allnum.Text = tab.DefaultView.Count.ToString();


        int CountPage = objPds.PageCount;   //总页数 
        int MovPrevious = CurrentPage - 1;  //上一页
        int MovNext = CurrentPage + 1; //下一页
        //设置前一页和后一页按纽是否可用
        if (CountPage <= CurrentPage)
        {
            MovNext = CountPage;
            Downpage.Enabled = false;
        }
        else
        {
            Downpage.Enabled = true;
        }
        if (MovPrevious <= 0)
        {
            MovPrevious = 0;
            Nextpage.Enabled = false;
        }
        else
        {
            Nextpage.Enabled = true;
        }

        // The links use "Currentpage", which the case-insensitive QueryString lookup above reads
        // as CurrentPage; the first-page link passes 0, which becomes 1.
        Toppage.Text = "<a href=?Currentpage=0>首页</a>";
        Nextpage.Text = "<a href=?Currentpage=" + MovPrevious + ">上一页</a>";
        Downpage.Text = "<a href=?Currentpage=" + MovNext + ">下一页</a>";
        Endpage.Text = "<a href=?Currentpage=" + CountPage + ">尾页</a>";
        Nowpage.Text = CurrentPage.ToString();  //当前页
        PageSize.Text = CountPage.ToString();   //总页数
        pagess.Text = objPds.PageSize.ToString();   //记录条数

        //绑定页码下拉列表框（DropDownList1）
        if (!Page.IsPostBack)
        {
            // Fills the page selector with 1 to CountPage.
            for (int i = 1; i <= CountPage; i++)
            {
                DropDownList1.Items.Add(i.ToString());
            }
        }
    }

    protected void Button3_Click1(object sender, EventArgs e)
    {
        string strIDs = Request.Form["Item"];
        // "Item" arrives as comma-separated ids, so "4,,9" yields 4 and 9, and a missing value
        // yields nothing.
        string[] arrStr = (strIDs ?? "").Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
        if (arrStr.Length > 0)
        {
            for (int i = 0; i < arrStr.Length; i++)
            {
                bsx.GetSelect(DataConverter.CLng(arrStr[i]));
            }
        }

    }
}
}
