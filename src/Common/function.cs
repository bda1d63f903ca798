/*
 * Page output helpers: an error page that stops the response, and script alerts with or without a
 * redirect. AccessRulo is an empty hook, so calling it changes nothing.
 */
using System;
using System.Web;

namespace EvreTix.Common
{
    /// <summary>页面公用方法</summary>
    public class function
    {
        /// <summary>各页先调用的权限规则入口；本项目除管理员登录（B_Admin.CheckIsLogin）外没有别的规则</summary>
        public static void AccessRulo()
        {
        }

        /// <summary>显示错误页并结束输出</summary>
        public static void WriteErrMsg(string msg)
        {
            HttpResponse response = HttpContext.Current.Response;
            response.Clear();
            // Clear drops whatever is already buffered, so the error page is the whole output; msg
            // is HTML-encoded so it shows as text.
            response.Write("<html><head><meta charset=\"utf-8\" /><title>错误信息</title></head><body><h3>错误信息</h3><p>" + HttpUtility.HtmlEncode(msg) + "</p><a href=\"javascript:history.back()\">返回</a></body></html>");
            // End stops the page, so code after the call does not run.
            response.End();
        }

        /// <summary>弹出提示</summary>
        public static void JsAlert(string msg)
        {
            // Writes at the current point of the page and does not end it; JavaScriptStringEncode
            // keeps quotes and line breaks in msg from closing the string.
            HttpContext.Current.Response.Write("<script type=\"text/javascript\">alert('" + HttpUtility.JavaScriptStringEncode(msg) + "');</script>");
        }

        /// <summary>弹出提示后转到 url，结束输出</summary>
        public static void JsAlert(string msg, string url)
        {
            HttpResponse response = HttpContext.Current.Response;
            // url is encoded the same way as msg; the browser navigates once the alert is
            // dismissed.
            response.Write("<script type=\"text/javascript\">alert('" + HttpUtility.JavaScriptStringEncode(msg) + "');location.href='" + HttpUtility.JavaScriptStringEncode(url) + "';</script>");
            response.End();
        }
    }
}
