/*
 * After the login check, asks the remote server API to import data: it builds a URL from
 * ServerApiUrl with InfoClass=9, Method=Getinfo and the SID that SiteUser derives from the site
 * license, posts a fixed empty XML body, and shows one of two alerts.
 */
using System;
using EvreTix.BLL;
using EvreTix.Common;
using EvreTix.Components;
using EvreTix.SiteServer;

namespace ASP {
public partial class manage_SiteServer_FGuide : System.Web.UI.Page
{
    B_Program bp = new B_Program();
    SiteUser su = new SiteUser();
    protected void Page_Load(object sender, EventArgs e)
    {
        function.AccessRulo();
        B_Admin badmin = new B_Admin();
        badmin.CheckIsLogin();
    }
    protected void LinkButton1_Click(object sender, EventArgs e)
    {
        function.AccessRulo();
        B_Admin badmin = new B_Admin();
        badmin.CheckIsLogin();
        string rsstr="false";
        SiteHelper helper = new SiteHelper();
        string SID = su.GetID(SiteConfig.SiteOption.SiteLicense);
        rsstr = helper.Sendinfo(SiteConfig.SiteOption.ServerApiUrl + "?InfoClass=9&Method=Getinfo&SID=" + SID, "<sss></sss>");
        // Only the exact reply "True" chooses the first alert.
        if (rsstr == "True")
        {
            function.JsAlert("导入成功");
        }
        else
        {
            function.JsAlert("导入完成");
        }         
    }
}
}
