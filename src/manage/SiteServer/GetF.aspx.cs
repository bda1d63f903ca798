/*
 * Lists received program information grouped by FID in a Repeater, after function.AccessRulo and
 * B_Admin.CheckIsLogin have run on each load.
 */
using System;
using System.Web.UI.WebControls;
using EvreTix.BLL;
using EvreTix.Common;

/// <summary>收到的方案信息，按方案列出</summary>
public partial class manage_SiteServer_GetF : System.Web.UI.Page
{
    protected Repeater gvCard;

    protected void Page_Load(object sender, EventArgs e)
    {
        function.AccessRulo();
        B_Admin badmin = new B_Admin();
        badmin.CheckIsLogin();
        gvCard.DataSource = new B_SiteInfoXMl().SelectGroupFID();
        gvCard.DataBind();
    }
}
