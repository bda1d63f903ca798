/*
 * Page load calls function.AccessRulo and then B_Admin.CheckIsLogin, and the code-behind does
 * nothing else.
 */
using System;
using EvreTix.BLL;

public partial class manage_SiteServer_SubPermissions : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        EvreTix.Common.function.AccessRulo();
        B_Admin badmin = new B_Admin();
        badmin.CheckIsLogin();
    }
}
