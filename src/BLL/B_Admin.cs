/*
 * Sends any request that is not authenticated to the manage login page before the page can go on.
 */
using System;
using System.Web;
using System.Web.Security;

namespace EvreTix.BLL
{
    /// <summary>管理员登录（Forms验证，帐号在 web.config）</summary>
    public class B_Admin
    {
        public void CheckIsLogin()
        {
            HttpContext context = HttpContext.Current;
            if (!context.Request.IsAuthenticated)
            {
                // ReturnUrl carries the encoded raw URL so login can come back here; true ends the
                // response, so nothing after this call runs.
                context.Response.Redirect(VirtualPathUtility.ToAbsolute("~/manage/Login.aspx") + "?ReturnUrl=" + HttpUtility.UrlEncode(context.Request.RawUrl), true);
            }
        }
    }
}
