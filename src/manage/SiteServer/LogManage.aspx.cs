/*
 * On load the page calls function.AccessRulo, then B_Admin.CheckIsLogin, and performs no further
 * server work.
 */
using System;
using EvreTix.SiteServer;
using EvreTix.BLL;

public partial class manage_SiteServer_LogManage : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        EvreTix.Common.function.AccessRulo();
        B_Admin badmin = new B_Admin();
        badmin.CheckIsLogin();

    }
}
