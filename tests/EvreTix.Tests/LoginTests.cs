using System.Net;

namespace EvreTix.Tests;

/// <summary>Forms login of the management pages.</summary>
[Collection("instances")]
public class LoginTests(InstancesFixture fx)
{
    [Fact]
    public async Task ManagePagesNeedLogin()
    {
        const string page = "/manage/SiteServer/ServerManage.aspx";
        using (var raw = WebForm.Client(redirect: false))
        using (var r = await raw.GetAsync(fx.MainUrl + page))
        {
            Assert.Equal(HttpStatusCode.Found, r.StatusCode);
            Assert.Contains("Login.aspx", r.Headers.Location?.ToString());
        }

        using var c = WebForm.Client();
        var login = fx.MainUrl + "/manage/Login.aspx?ReturnUrl=" + Uri.EscapeDataString(page);
        var html = await WebForm.Get(c, login);
        html = await WebForm.PostBack(c, login, html,
            new Dictionary<string, string> { ["txtUser"] = "admin", ["txtPassword"] = "wrong" }, "btnLogin");
        Assert.Contains("用户名或密码错误", html);
        Assert.Contains("btnLogin", html);

        using var ok = await WebForm.PostBackResponse(c, login, html,
            new Dictionary<string, string> { ["txtUser"] = "admin", ["txtPassword"] = "admin888" }, "btnLogin");
        Assert.Equal(page, ok.RequestMessage.RequestUri.AbsolutePath);
        Assert.Contains("服务器管理", await ok.Content.ReadAsStringAsync());
    }

    [Fact]
    public async Task PlainPagesShowTheirTitlesAndAPIConfigTheSiteName()
    {
        using var c = await WebForm.Login(fx.MainUrl);
        var titles = new Dictionary<string, string>
        {
            ["ServerManage"] = "服务器管理", ["ServerGuid"] = "服务器向导", ["AuditSiteinfo"] = "审核子站信息", ["SitePermissions"] = "站点权限",
            ["DefaultPermissions"] = "默认权限", ["SubPermissions"] = "子站权限", ["Financemanage"] = "财务管理", ["FinanceGuide"] = "财务向导",
            ["TopupNum"] = "充值记录", ["consumeNum"] = "消费记录", ["AgentTopup"] = "代理充值", ["TypeConfig"] = "类型配置", ["LogManage"] = "日志管理",
            ["LogSearch"] = "日志搜索", ["Synchronization"] = "同步设置", ["PayOnline"] = "在线支付", ["ClinetGuid"] = "客户端向导",
            ["Clinetmanage"] = "客户端管理", ["APIConfig"] = "接口配置"
        };
        foreach (var (page, title) in titles)
            Assert.Contains("<h3>" + title + "</h3>", await WebForm.Get(c, fx.MainUrl + "/manage/SiteServer/" + page + ".aspx"));
        Assert.Contains("<span id=\"Label1\">主站</span>", await WebForm.Get(c, fx.MainUrl + "/manage/SiteServer/APIConfig.aspx"));
    }
}
