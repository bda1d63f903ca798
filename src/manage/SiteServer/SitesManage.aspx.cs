/*
 * Lists all child sites from B_SiteChild in a Repeater, after function.AccessRulo and
 * B_Admin.CheckIsLogin have run on each load.
 */
using System;
using System.Web.UI.WebControls;
using EvreTix.BLL;
using EvreTix.Common;

/// <summary>子站列表</summary>
public partial class manage_SiteServer_SitesManage : System.Web.UI.Page
{
    protected Repeater gvCard;

    protected void Page_Load(object sender, EventArgs e)
    {
        function.AccessRulo();
        B_Admin badmin = new B_Admin();
        badmin.CheckIsLogin();
        gvCard.DataSource = new B_SiteChild().Select_All();
        gvCard.DataBind();
    }
}
