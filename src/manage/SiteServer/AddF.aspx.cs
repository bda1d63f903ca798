/*
 * Adds or edits one distribution record, an M_Program saved through B_Program, and can queue its
 * sends at once. Page_Load reads the "type" and "Gids" query values into fields on every request,
 * so Button1_Click sees them only while the URL still carries them. On the first edit load it
 * fills the controls from the stored record, then calls the SelectedIndexChanged handlers
 * directly, because only those handlers set which rows are visible. Button2 and Button3 move sites
 * between ListBox1 and ListBox2, and on save the values left in ListBox2 become the comma-joined
 * SID.
 */
using System;
using System.Data;

using System.Web;
using System.Web.UI.WebControls;
using EvreTix.BLL;
using EvreTix.Common;
using EvreTix.Components;
using EvreTix.Model;
using EvreTix.SiteServer;

namespace ASP {
public partial class manage_SiteServer_AddF : System.Web.UI.Page
{
    B_Program bp = new B_Program();
    B_SiteChild bs = new B_SiteChild();
    /// <summary>
    /// Filled from the query string on every request, postbacks included, because fields do not
    /// survive between requests.
    /// </summary>
    string type = "";
    string gid = "";
    /// <summary>
    /// Heading text read by the markup; Page_Load sets it from "type" and replaces it in edit mode.
    /// </summary>
    protected string strtype = "";
    protected void Page_Load(object sender, EventArgs e)
    {
        function.AccessRulo();
        B_Admin badmin = new B_Admin();
        badmin.CheckIsLogin();
        string menu=Request.QueryString["menu"];
       
        if (Request.QueryString["type"] != null)
        {
            type =Request.QueryString["type"];
            // Any "type" other than 1 to 4 leaves strtype empty and the sendType row as the markup
            // set it.
            switch (type)
            {
                case "1":
                    strtype="添加内容";
                    sendType.Visible = true;
                    break;
                case "2":
                    strtype = "添加节点";
                    sendType.Visible = false;
                    break;
                case "3":
                    strtype = "添加标签";
                    sendType.Visible = false;
                    break;
                case "4":
                    strtype = "添加模型";
                    sendType.Visible = false;
                    break;
            }
        }
        if (Request.QueryString["Gids"] != null)
        {
            gid = Request.QueryString["Gids"];
        }
        if (!IsPostBack)
        {
            showDr();
            // The default name is the current time; edit mode overwrites it with the stored name.
            tx_typename.Text = DateTime.Now.ToString();
            if (menu == "edit")
            {
                int id = DataConverter.CLng(Request.QueryString["fid"]);
             // The hidden FID keeps the record id across the postback, so Button1_Click can reload
             // the same record.
             FID.Value = id.ToString();
                EvreTix.Model.M_Program mp = bp.GetSelect(id);
                tx_typename.Text = mp.Fname;
                if (SiteConfig.SiteOption.ServerType == "Server")
                {
                    if (mp.sendType == 0)
                    {
                        RadioButtonList2.SelectedValue = "0";
                        // Splits SID on commas, drops empty entries and rejoins each piece after
                        // DataConverter.CLng, so a value like "3,,7," becomes "3,7" before it goes
                        // into the SQL filters below.
                        string sids = string.Join(",", Array.ConvertAll(mp.SID.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries), s => DataConverter.CLng(s).ToString()));
                        // Rebinding replaces the full site list that showDr bound, so each site
                        // ends up in only one box: unchosen sites in ListBox1, chosen ones in
                        // ListBox2.
                        DataTable dt2 = bs.Select_Where(" S_ID not in (" + sids + ")", " * ", "");
                        ListBox1.DataSource = dt2;
                        ListBox1.DataTextField = "SiteName";
                        ListBox1.DataValueField = "S_ID";
                        ListBox1.DataBind();
                        DataTable dt3 = bs.Select_Where(" S_ID in (" + sids + ")", " * ", "");
                        ListBox2.DataSource = dt3;
                        ListBox2.DataTextField = "SiteName";
                        ListBox2.DataValueField = "S_ID";
                        ListBox2.DataBind();
                    }
                    else
                    {
                        RadioButtonList2.SelectedValue = "1";
                        ddlSiteList.SelectedValue = mp.SID;
                        hfNode.Value = mp.SiteNode;
                    }
                    // Called with null arguments only to switch the site1/site2 rows to match the
                    // loaded mode; the handler ignores its arguments.
                    RadioButtonList2_SelectedIndexChanged(null, null);
                }
                else
                {
                    ListBox1.Items.Add(new ListItem("主站", "0"));
                }
                RadioButtonList4.SelectedValue = mp.orderid.ToString();
                RadioButtonList1.SelectedValue = mp.IsOpen.ToString();
                // Maps the stored isGO back to the radios: 1 is immediate; 2 and 5 are timed and
                // restore txtTime; 3 selects the second option of RadioButtonList3. Any other
                // value leaves the defaults.
                switch (mp.isGO)
                {
                    case 1:
                        RadioButtonList3.SelectedValue = "1";
                        RadioButtonList3_SelectedIndexChanged(null, null);
                        RadioButtonList5.SelectedValue = "1";
                        break;
                    case 2:
                        RadioButtonList3.SelectedValue = "1";
                        RadioButtonList3_SelectedIndexChanged(null, null);
                        RadioButtonList5.SelectedValue = "2";
                        RadioButtonList5_SelectedIndexChanged(null, null);
                        txtTime.Text = mp.endTime.ToString();
                        break;
                    case 3:
                        RadioButtonList3.SelectedValue = "2";
                        RadioButtonList3_SelectedIndexChanged(null, null);
                        break;
                    case 5 :
                        RadioButtonList3.SelectedValue = "1";
                        RadioButtonList3_SelectedIndexChanged(null, null);
                        RadioButtonList5.SelectedValue = "2";
                        RadioButtonList5_SelectedIndexChanged(null, null);
                        txtTime.Text = mp.endTime.ToString();
                        break;
                }
                strtype = "修改";
            }
        }
    }
    protected void Button1_Click(object sender, EventArgs e)
    {
        // Add and edit both fill the object loaded here by FID; whether it is inserted or updated
        // is decided later by the "menu" query value.
        EvreTix.Model.M_Program mp = bp.GetSelect(DataConverter.CLng(FID.Value));
        EvreTix.BLL.B_SendList Bsl = new EvreTix.BLL.B_SendList();
        EvreTix.SiteServer.SendList sl = new EvreTix.SiteServer.SendList();
        bool rsb = false;
        mp.Fname = tx_typename.Text;
        string str = "";
        if (RadioButtonList2.SelectedValue == "0")
        {
            mp.sendType = 0;
            // Joins the ListBox2 values, then trims the trailing comma: items 3 and 7 give "3,7,",
            // then "3,7". An empty list stores "".
            for (int i = 0; i < ListBox2.Items.Count; i++)
            {
                str = str + ListBox2.Items[i].Value + ",";
            }
            if (str.EndsWith(","))
            {
                str = str.Substring(0, str.Length - 1);
            }
            mp.SID = str;
        }
        else
        {
            // Single-site mode stores one site id from the drop-down and the node held in hfNode.
            mp.sendType = 1;
            mp.SID = ddlSiteList.SelectedValue;
            mp.SiteNode = hfNode.Value;
        }
        mp.IsOpen = DataConverter.CLng(RadioButtonList1.SelectedValue);
		
		// Type is set only when the URL carries "type", so an edit without it keeps the stored
		// Type.
		if (Request.QueryString["type"] != null)
		{
		mp.Type = DataConverter.CLng(type);
		}
		
        // Derives isGO: first options of lists 3 and 5 give 1 with endTime now; list 3 first with
        // list 5 otherwise gives 2 with txtTime parsed; anything else gives 3. Saving never
        // produces the 5 that Page_Load accepts.
        if (RadioButtonList3.SelectedValue == "1")
        {
            if (RadioButtonList5.SelectedValue == "1")
            {
                mp.isGO = 1;
                mp.endTime = DateTime.Now;
            }
            else
            {
                mp.isGO = 2;
                mp.endTime = DataConverter.CDate(txtTime.Text);
            }
        }
        else
        {
            mp.isGO = 3;
            mp.endTime = DateTime.Now;
        }
		
        if (Request.QueryString["Gids"] != null)
        {
            mp.ArticleS = gid;
        }
        mp.orderid = DataConverter.CLng(RadioButtonList4.SelectedValue);
        if (Request.QueryString["menu"] != null && Request.QueryString["menu"] == "edit")
        {
			#region 如果是定时则更改
            // On edit, every isGO except 1 deletes this record's B_SendList rows with Success=0
            // before the update.
            switch (mp.isGO)
            {
                case 1:
                    break;
                default:
                    Bsl.Delete_Where(" PID=" + mp.F_ID + " and  Success=0 ");
                    break;
            }
#endregion
            rsb = bp.GetUpdate(mp);
            if (rsb)
            {
                Response.Write("<script language=javascript>alert('更新成功!');</script>");
            }
            else
            {
                Response.Write("<script language=javascript>alert('更新失败!');</script>");
            }
        }
		else
		{
        mp.addTime = DateTime.Now;
		// The returned id goes back into F_ID so that GetNInsert below queues sends against the
		// new row; a value of 0 or less counts as failure.
		mp.F_ID = bp.GetInsert(mp);
		
            if (mp.F_ID > 0)
            {
                rsb = true; Response.Write("<script language=javascript>alert('添加成功!');</script>");
            }
            else
            {
                rsb = false; Response.Write("<script language=javascript>alert('添加失败!');</script>");
            }
        }
		
	
        // Only an immediate record (isGO 1) that saved successfully queues its sends at once,
        // using the article ids, site ids, order and record id.
        if (mp.isGO == 1 && rsb)
        {
            
			Bsl.GetNInsert(mp.ArticleS,1,mp.orderid,mp.SID,mp.F_ID,5);
        }
		
        // Written after the alert script, so the browser shows the alert and then navigates to
        // FManage.aspx.
        Response.Write("<script language=javascript>location.href='FManage.aspx';</script>");
    }
	//显示站点列表
    public void showDr()
    {
        // In Server mode the same table of all sites feeds both the multi-select box and the
        // single-site drop-down.
        if (SiteConfig.SiteOption.ServerType == "Server")
        {
            DataTable dw = bs.Select_All();
            ListBox1.DataSource = dw;
            ListBox1.DataTextField = "SiteName";
            ListBox1.DataValueField = "S_ID";
            ListBox1.DataBind();
           
            ddlSiteList.DataSource = dw;
           
            ddlSiteList.DataBind();
        }
        else
        {
            ListBox1.Items.Add(new ListItem("主站", "0"));
        }
    }
    protected void Button2_Click(object sender, EventArgs e)
    {
        // Indexes are put at the front of the list, so removal runs from highest to lowest and
        // earlier indexes stay valid: selecting 1 and 3 gives [3,1], so 3 is removed before 1.
        System.Collections.ArrayList indexs = new System.Collections.ArrayList();
        for (int i = 0; i < ListBox1.Items.Count; i++)
        {
            if (ListBox1.Items[i].Selected)
            {
                ListBox2.Items.Add(new ListItem(ListBox1.Items[i].Text, ListBox1.Items[i].Value));
                indexs.Insert(0, i);
            }
        }
        for (int i = 0; i < indexs.Count; i++)
        {
            ListBox1.Items.RemoveAt(DataConverter.CLng(indexs[i]));
        }
    }
    protected void Button3_Click(object sender, EventArgs e)
    {
        // Same scheme as Button2_Click, in the opposite direction.
        System.Collections.ArrayList indexs = new System.Collections.ArrayList();
        for (int i = 0; i < ListBox2.Items.Count; i++)
        {
            if (ListBox2.Items[i].Selected)
            {
                ListBox1.Items.Add(new ListItem(ListBox2.Items[i].Text, ListBox2.Items[i].Value));
                indexs.Insert(0, i);
            }
        }
        for (int i = 0; i < indexs.Count; i++)
        {
            ListBox2.Items.RemoveAt(DataConverter.CLng(indexs[i]));
        }
    }
    protected void RadioButtonList2_SelectedIndexChanged(object sender, EventArgs e)
    {
        // The first option shows the multi-site row site1; any other option shows the single-site
        // row site2.
        if (RadioButtonList2.SelectedIndex == 0)
        {
            site2.Visible = false;
            site1.Visible = true;
        }
        else
        {
            site2.Visible = true;
            site1.Visible = false;
        }
    }
    protected void RadioButtonList3_SelectedIndexChanged(object sender, EventArgs e)
    {
        // Value "1" shows the trsubs row, where the mode in RadioButtonList5 is chosen.
        if (RadioButtonList3.SelectedValue == "1")
        {
            trsubs.Visible = true;
        }
        else
        {
            trsubs.Visible = false;
        }
    }
    protected void RadioButtonList5_SelectedIndexChanged(object sender, EventArgs e)
    {
        // Only value "2" shows the time box that Button1_Click parses for isGO 2.
        if (RadioButtonList5.SelectedValue == "2")
        {
            txtTime.Visible = true;
        }
        else
        {
            txtTime.Visible = false;
        }
    }
}
}
