/*
 * Checks the entered name and password with FormsAuthentication.Authenticate and, on success,
 * issues a non-persistent forms cookie.
 */
using System;
using System.Web.Security;
using System.Web.UI.WebControls;

/// <summary>管理员登录，帐号在 web.config 的 forms/credentials 中</summary>
public partial class manage_Login : System.Web.UI.Page
{
    protected TextBox txtUser;
    protected TextBox txtPassword;
    protected Label lblMsg;

    protected void btnLogin_Click(object sender, EventArgs e)
    {
        if (FormsAuthentication.Authenticate(txtUser.Text.Trim(), txtPassword.Text))
        {
            // Without ReturnUrl the user goes to the server management page. Response.Redirect
            // ends the response, so RedirectFromLoginPage below runs only when ReturnUrl is set.
            if (string.IsNullOrEmpty(Request.QueryString["ReturnUrl"]))
            {
                FormsAuthentication.SetAuthCookie(txtUser.Text.Trim(), false);
                Response.Redirect("SiteServer/ServerManage.aspx");
            }
            FormsAuthentication.RedirectFromLoginPage(txtUser.Text.Trim(), false);
        }
        else
        {
            lblMsg.Text = "用户名或密码错误";
        }
    }
}
