/*
 * Attaches a list of ids, taken from the Gids query value, to plans that an admin picks. Page_Load
 * checks access and login, keeps the ids in tx_gids and the node id in a hidden field, and fills
 * ListBox1 with plans. Button2 and Button3 move selected plans between the two list boxes. Button1
 * merges the ids into the ArticleS list of every plan left in ListBox2, saves each plan and
 * returns to the content list of that node.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Collections.Generic;
using EvreTix.BLL;
using System.Data;
using System.Text;
using EvreTix.Common;
using EvreTix.Model;

public partial class manage_SiteServer_AddFInfo : System.Web.UI.Page
{
    protected HtmlHead Head1;
    protected Label Label2;
    protected Label Label1;
    protected TextBox tx_gids;
    protected ListBox ListBox1;
    protected Button Button3;
    protected Button Button2;
    protected ListBox ListBox2;
    protected Button Button1;
    protected HiddenField FID;
    protected HiddenField Hiddennodeid;
    protected HtmlForm form1;

    B_Program bs = new B_Program();
    protected void Page_Load(object sender, EventArgs e)
    {
        function.AccessRulo();
        B_Admin badmin = new B_Admin();
        badmin.CheckIsLogin();
        if (!IsPostBack)
        {
            // A missing or empty Gids or nodeid becomes "0", and a Gids of "0" leads to the error
            // message below.
            string gids = string.IsNullOrEmpty(Request.QueryString["Gids"]) ? "0" : Request.QueryString["Gids"];
            string nodeid = string.IsNullOrEmpty(Request.QueryString["nodeid"]) ? "0" : Request.QueryString["nodeid"];
            Hiddennodeid.Value = nodeid;
            if (gids == "0")
            {
                function.WriteErrMsg("非法操作");
            }
            tx_gids.Text = gids;
            // Each item's value is the plan's F_ID, which Button1 later uses to load and save that
            // plan.
            DataTable dt = bs.SelectAllType(1);
            ListBox1.DataSource = dt;//右边栏数据源
            ListBox1.DataTextField = "Fname";//显示数据源的一列数据
            ListBox1.DataValueField = "F_ID";//附加在文本字段上的数据库的一列数据
            ListBox1.DataBind();
        }
    }
    protected void Button1_Click(object sender, EventArgs e)
    {
        if (ListBox2.Items.Count > 0)
        {
            for (int i = 0; i < ListBox2.Items.Count; i++)
            {
                // Each plan is read fresh by id, so edits made elsewhere since the page loaded are
                // kept.
                int fid=DataConverter.CLng(ListBox2.Items[i].Value);
                M_Program Model = bs.GetSelect(fid);
                if (string.IsNullOrEmpty(Model.ArticleS))
                {
                    Model.ArticleS = tx_gids.Text;
                }
                else
                {
                    // The merge keeps each existing id that is not in the new list, in its old
                    // order, and then appends the new list. For example, ArticleS "3,5,7" and Gids
                    // "5,9" give "3,7" and then "3,7,5,9". If either list splits into no entries,
                    // ArticleS is left unchanged.
                    string[] str = Model.ArticleS.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
                    string[] stf = tx_gids.Text.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
                        StringBuilder sb=new StringBuilder();
                        if (str.Length > 0 && stf.Length > 0)
                        {
                           // Add is set back to true after each match, so a match drops only that
                           // one existing id.
                           Boolean  Add=true;
                            for (int j = 0; j < str.Length; j++)
                            {
                                for (int k = 0; k < stf.Length; k++)
                                {
                                    if (str[j] == stf[k])
                                    {
                                        Add = false;
                                    }
                                }
                                if (Add)
                                {
                                    if (sb.ToString() == "")
                                    {
                            sb.Append(str[j]);
                                    }
                                    else{
                                        sb.Append("," + str[j]);
                                    }
                                }
                                else
                                {
                                    Add = true;
                                }
                            }
                            // The comma is added only when some old ids were kept, so a full
                            // overlap leaves just the new list.
                            Model.ArticleS= sb.ToString()  + (sb.ToString()==""?"":",")+tx_gids.Text;
                        }
                    
                }
                // Every plan in ListBox2 is saved, even when its ArticleS did not change.
                bs.GetUpdate(Model);
            }
            function.JsAlert("提交成功","../Content/ContentManage.aspx?NodeID="+Hiddennodeid.Value);
        }
        else
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("<script language=\"javascript\" type=\"text/javascript\">");
            sb.Append("alert(\"请选择方案\");");
            sb.Append("</script>");
            this.Page.ClientScript.RegisterStartupScript(this.GetType(), "ShowErr", sb.ToString());
        }
    }
    protected void Button2_Click(object sender, EventArgs e)
    {
        List<int> DelC = new List<int>();
        for (int i = 0; i < ListBox1.Items.Count; i++)
        {
            if (ListBox1.Items[i].Selected)
            {
                ListBox2.Items.Add(new ListItem(ListBox1.Items[i].Text, ListBox1.Items[i].Value));
                // Each index goes to the front of the list, so removal runs from highest to lowest
                // and never shifts an index still waiting to be removed. For example, items
                // selected at 1 and 3 are removed as 3 and then 1.
                DelC.Insert(0, i);
            }

        }//end for
        //可确实删除ListItem
        for (int j = 0; j < DelC.Count; j++)
        {
            ListBox1.Items.RemoveAt(DelC[j]);
        }
    }
    protected void Button3_Click(object sender, EventArgs e)
    {
        List<int> DelC = new List<int>();
        for (int i = 0; i < ListBox2.Items.Count; i++)
        {
            if (ListBox2.Items[i].Selected)
            {
                ListBox1.Items.Add(new ListItem(ListBox2.Items[i].Text, ListBox2.Items[i].Value));
                // Same front insertion as in Button2_Click, so the removal loop below goes from
                // the highest index down.
                DelC.Insert(0, i);
            }

        }//end for
        //可确实删除ListItem
        for (int j = 0; j < DelC.Count; j++)
        {
            ListBox2.Items.RemoveAt(DelC[j]);
        }
    }
}
