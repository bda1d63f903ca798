using System;
using System.Web.UI.WebControls;
using EvreTix.BLL;
using EvreTix.SiteServer;

namespace ASP {
public partial class manage_SiteServer_LogSearch : System.Web.UI.Page
{

    /// <summary>
    /// Runs the access rule and the admin login check on every load and does nothing else in code.
    /// </summary>
    protected void Page_Load(object sender, EventArgs e)
    {
        EvreTix.Common.function.AccessRulo();
        B_Admin badmin = new B_Admin();
        badmin.CheckIsLogin();
    }
    
}
}
