/*
 * Runs the access-rule check and then the admin login check on each load; the code-behind does
 * nothing else for this page.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using EvreTix.BLL;
using EvreTix.Common;

public partial class manage_SiteServer_TypeConfig : System.Web.UI.Page {
    protected void Page_Load(object sender, EventArgs e)
    {
        function.AccessRulo();//==验证权限==
        B_Admin badmin = new B_Admin();
        badmin.CheckIsLogin();
    }
}
