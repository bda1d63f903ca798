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
}
