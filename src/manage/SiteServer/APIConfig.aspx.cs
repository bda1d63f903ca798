/*
 * Runs AccessRulo and the B_Admin login check first, then shows the configured site name in both
 * labels; nothing else on the page is loaded.
 */
using System;
using EvreTix.Components;
using EvreTix.BLL;

public partial class manage_SiteServer_APIConfig : System.Web.UI.Page
{
    protected System.Web.UI.WebControls.Label Label1;
    protected System.Web.UI.WebControls.Label Label2;

    protected void Page_Load(object sender, EventArgs e)
    {
        EvreTix.Common.function.AccessRulo();
        B_Admin badmin = new B_Admin();
        badmin.CheckIsLogin();
        Label1.Text = SiteConfig.SiteInfo.SiteName;
        Label2.Text = SiteConfig.SiteInfo.SiteName;

    }
}
