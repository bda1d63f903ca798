/*
 * Checks the access rules and then the admin login on every load; this code-behind holds no other
 * logic.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

public partial class manage_SiteServer_AgentTopup : System.Web.UI.Page {
    protected void Page_Load(object sender, EventArgs e)
    {
        EvreTix.Common.function.AccessRulo();//==验证权限==
        EvreTix.BLL.B_Admin bll = new EvreTix.BLL.B_Admin();
        bll.CheckIsLogin();
    }
}
