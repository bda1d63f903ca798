using System.Net;
using System.Text;
using System.Text.RegularExpressions;

namespace EvreTix.Tests;

/// <summary>Main station pages: sub-sites, licences, programs and pulling from a sub-site.</summary>
[Collection("instances")]
public class MainStationTests(InstancesFixture fx)
{
    string Page(string name) => fx.MainUrl + "/manage/SiteServer/" + name;

    static string Decode(string base64) => Encoding.UTF8.GetString(Convert.FromBase64String(base64));

    [Fact]
    public async Task SubSitesAreAddedEditedAndListed()
    {
        var c = await WebForm.Login(fx.MainUrl);
        Assert.Equal(0, await Sites.AddSite(fx, c, "密码不符站", "127.0.0.1:1", "a", "b"));
        int id = await Sites.AddSite(fx, c, "编辑站", "127.0.0.1:1", "pw", "pw");
        Assert.True(id > 0);

        var url = Page("AddSiteinfo.aspx?SID=" + id);
        var html = await WebForm.Get(c, url);
        Assert.Contains("value=\"编辑站\"", html);
        await WebForm.PostBack(c, url, html, new Dictionary<string, string> { ["txtTel"] = "13900000000" }, "Button1");

        var list = await WebForm.Get(c, Page("SitesManage.aspx"));
        Assert.Contains("13900000000", list);
        foreach (var link in new[] { "AddSiteinfo.aspx?SID=", "GetSite.aspx?ID=", "SiteNode.aspx?SID=", "SiteGet.aspx?SID=" })
            Assert.Contains(link + id + "\"", list);
    }

    [Fact]
    public async Task LicenceOfEachEncryptionTypeCarriesTheSiteID()
    {
        int sub = await Sites.SubSite(fx);
        var c = await WebForm.Login(fx.MainUrl);
        var sc = await WebForm.Login(fx.SubUrl);
        int id = await Sites.AddSite(fx, c, "授权站", "127.0.0.1:1", "pw", "pw");
        int fid = Sites.Program(fx, "授权站方案", 1, id.ToString(), "1");
        var licence = await Sites.Licence(fx, c, sub);
        try
        {
            foreach (var type in new[] { "0", "1", "2", "3" })
            {
                var url = Page("AddSiteinfo.aspx?SID=" + id);
                var html = await WebForm.PostBack(c, url, await WebForm.Get(c, url), new Dictionary<string, string> { ["Encrypttype"] = type }, eventTarget: "Encrypttype");
                Assert.Equal(type is "2" or "3", html.Contains("id=\"EncryptKey\""));
                if (type is "2" or "3")
                    html = await WebForm.PostBack(c, url, html, new Dictionary<string, string> { ["CheckBoxList1$1"] = "2" }, eventTarget: "CheckBoxList1$1");
                await WebForm.PostBack(c, url, html, null, "Button1");

                var site = await Sites.Licence(fx, c, id);
                var parts = Decode(site).Split('|', 2);
                Assert.Equal(id.ToString(), parts[0]);
                switch (type)
                {
                    case "0": Assert.Equal("授权站号|pw", parts[1]); break;
                    case "1": Assert.Equal("授权站号|pw", Decode(parts[1])); break;
                    default: Assert.NotEmpty(Convert.FromBase64String(parts[1])); break;
                }
                fx.SetSetting(fx.SubDir, "SiteOption/SiteLicense", site);
                Assert.Contains("授权站方案", await WebForm.Get(sc, fx.SubUrl + "/manage/SiteServer/ChildPros.aspx"));
            }
        }
        finally { fx.SetSetting(fx.SubDir, "SiteOption/SiteLicense", licence); }
    }

    [Fact]
    public async Task AddFSavesAProgramAndQueuesImmediateItems()
    {
        int sid = await Sites.SubSite(fx);
        var c = await WebForm.Login(fx.MainUrl);
        var url = Page("AddF.aspx?type=1&Gids=1,2");
        var html = await WebForm.Get(c, url);
        html = await WebForm.PostBack(c, url, html, new Dictionary<string, string> { ["ListBox1"] = sid.ToString() }, "Button2");
        Assert.Matches("ListBox2[^<]*>\\s*<option value=\"" + sid + "\"", html);
        html = await WebForm.PostBack(c, url, html, new Dictionary<string, string> { ["ListBox2"] = sid.ToString() }, "Button3");
        Assert.DoesNotMatch("ListBox2[^<]*>\\s*<option", html);
        html = await WebForm.PostBack(c, url, html, new Dictionary<string, string> { ["ListBox1"] = sid.ToString() }, "Button2");

        html = await WebForm.PostBack(c, url, html, new Dictionary<string, string> { ["RadioButtonList2"] = "1" }, eventTarget: "RadioButtonList2$1");
        Assert.Contains("ddlSiteList", html);
        Assert.Contains("SetNodeSelect('Item_1','1')", WebUtility.HtmlDecode(await WebForm.Get(c, Page("SiteNodeTree.aspx?SID=" + sid))));
        Assert.DoesNotContain("id=\"ListBox1\"", html);
        html = await WebForm.PostBack(c, url, html, new Dictionary<string, string> { ["RadioButtonList2"] = "0" }, eventTarget: "RadioButtonList2$0");
        Assert.DoesNotContain("RadioButtonList5", html);
        html = await WebForm.PostBack(c, url, html, new Dictionary<string, string> { ["RadioButtonList3"] = "1" }, eventTarget: "RadioButtonList3$0");
        Assert.Contains("RadioButtonList5", html);
        html = await WebForm.PostBack(c, url, html, new Dictionary<string, string> { ["RadioButtonList5"] = "2" }, eventTarget: "RadioButtonList5$1");
        Assert.Contains("id=\"txtTime\"", html);

        html = await WebForm.PostBack(c, url, html, new Dictionary<string, string> { ["tx_typename"] = "立即方案", ["RadioButtonList5"] = "1" }, "Button1");
        Assert.Contains("添加成功", html);
        var fid = fx.Sql(fx.MainDir, "SELECT F_ID FROM Program WHERE Fname='立即方案'");
        Assert.Equal($"1|{sid}|1|1,2", fx.Sql(fx.MainDir, $"SELECT Type, SID, isGO, ArticleS FROM Program WHERE F_ID={fid}"));
        Assert.Equal($"1|{sid}|0\n2|{sid}|0", fx.Sql(fx.MainDir, $"SELECT GID, SID, Success FROM SendList WHERE PID={fid} ORDER BY GID"));

        var edit = Page($"AddF.aspx?menu=edit&fid={fid}&type=1");
        html = await WebForm.Get(c, edit);
        Assert.Contains("value=\"立即方案\"", html);
        await WebForm.PostBack(c, edit, html, new Dictionary<string, string> { ["tx_typename"] = "改名方案", ["RadioButtonList3"] = "2" }, "Button1");
        Assert.Equal("改名方案|3", fx.Sql(fx.MainDir, $"SELECT Fname, isGO FROM Program WHERE F_ID={fid}"));
        Assert.Equal("0", fx.Sql(fx.MainDir, $"SELECT COUNT(*) FROM SendList WHERE PID={fid} AND Success=0"));
    }

    [Fact]
    public async Task FManageListsQueuesAndDeletesPrograms()
    {
        int sid = await Sites.SubSite(fx);
        var c = await WebForm.Login(fx.MainUrl);
        int keep = Sites.Program(fx, "列表方案", 2, sid.ToString(), "1,2");
        int gone = Sites.Program(fx, "删除方案", 1, sid.ToString(), "1");
        var html = await WebForm.Get(c, Page("FManage.aspx"));
        Assert.Matches("列表方案.*?节点.*?开启.*?子站一.*?子站手动获取", Sites.Text(html));

        var none = await WebForm.PostBack(c, Page("FManage.aspx"), html, null, "Button3");
        Assert.Contains("请选择您要删除的数据", none);
        await WebForm.PostBack(c, Page("FManage.aspx"), html, [new("Item", keep.ToString())], "Button1");
        Assert.Equal("1,2", fx.Sql(fx.MainDir, $"SELECT group_concat(GID) FROM SendList WHERE PID={keep} AND SID={sid} AND Success=0"));

        await WebForm.Get(c, Page("FManage.aspx?menu=del&fid=" + gone));
        Assert.Equal("0", fx.Sql(fx.MainDir, $"SELECT COUNT(*) FROM Program WHERE F_ID={gone}"));
        await WebForm.PostBack(c, Page("FManage.aspx"), html, [new("Item", keep.ToString())], "Button3");
        Assert.Equal("0", fx.Sql(fx.MainDir, $"SELECT COUNT(*) FROM Program WHERE F_ID={keep}"));
    }

    [Fact]
    public async Task FManageContentListsAndRemovesItems()
    {
        await Sites.SubSite(fx);
        var c = await WebForm.Login(fx.MainUrl);
        int contents = Sites.Program(fx, "内容项方案", 1, "", "1,2,3");
        int nodes = Sites.Program(fx, "节点项方案", 2, "", "1,2");
        Assert.Matches("新闻.*国内", Sites.Text(await WebForm.Get(c, Page("FManageContent.aspx?fid=" + nodes))));

        var url = Page("FManageContent.aspx?fid=" + contents);
        var html = await WebForm.Get(c, url);
        Assert.Matches("第一条新闻.*第二条新闻.*国内新闻", Sites.Text(html));
        Assert.Contains("国内新闻", await WebForm.Get(c, Page("FManageContent.aspx" + Regex.Match(html, "href=([^>]*)>尾页").Groups[1].Value)));
        Assert.Contains("国内新闻", await WebForm.PostBack(c, url, html, null, "Button3"));
        await WebForm.Get(c, url + "&menu=del&GID=2");
        Assert.Equal("1,3", fx.Sql(fx.MainDir, $"SELECT ArticleS FROM Program WHERE F_ID={contents}"));
        html = await WebForm.PostBack(c, url, html, [new("Item", "1")], "Button3");
        Assert.Equal("3", fx.Sql(fx.MainDir, $"SELECT ArticleS FROM Program WHERE F_ID={contents}"));
        Assert.DoesNotContain("第一条新闻", html);
    }

    [Fact]
    public async Task AddFInfoAddsContentsToChosenProgramsOnce()
    {
        await Sites.SubSite(fx);
        var c = await WebForm.Login(fx.MainUrl);
        int fid = Sites.Program(fx, "合并方案", 1, "", "1,2");
        var url = Page("AddFInfo.aspx?Gids=2,3&nodeid=1");
        var html = await WebForm.Get(c, url);
        Assert.Contains("请选择方案", await WebForm.PostBack(c, url, html, null, "Button1"));
        html = await WebForm.PostBack(c, url, html, new Dictionary<string, string> { ["ListBox1"] = fid.ToString() }, "Button2");
        Assert.Contains("提交成功", await WebForm.PostBack(c, url, html, null, "Button1"));
        Assert.Equal("1,2,3", fx.Sql(fx.MainDir, $"SELECT ArticleS FROM Program WHERE F_ID={fid}"));
    }

    [Fact]
    public async Task SiteNodeShowsTheSubSiteTreeOrItsPhone()
    {
        int sid = await Sites.SubSite(fx);
        var c = await WebForm.Login(fx.MainUrl);
        var html = await WebForm.Get(c, Page("SiteNode.aspx?SID=" + sid));
        Assert.Matches("id=\"Item_1\" type=\"checkbox\"\\s+value", html);
        Assert.Contains("id=\"Item_3\" type=\"checkbox\"  disabled=\"disabled\"", html);
        Assert.Contains("子站新闻", html);

        int down = await Sites.AddSite(fx, c, "停机站", "127.0.0.1:1", "pw", "pw");
        Assert.Contains("联系电话：010-8888", await WebForm.Get(c, Page("SiteNode.aspx?SID=" + down)));
        fx.Sql(fx.MainDir, $"UPDATE SiteChild SET tel='<b>010</b>' WHERE S_ID={down}");
        Assert.Contains("联系电话：&lt;b&gt;010", await WebForm.Get(c, Page("SiteNode.aspx?SID=" + down)));
    }

    [Fact]
    public async Task SiteGetPullsNodesModelsAndContents()
    {
        int sid = await Sites.SubSite(fx);
        fx.Sql(fx.SubDir, "INSERT INTO Node (NodeID,NodeName,ParentID,Depth,ContentModel,NodeDir) VALUES (4,'<i>斜</i>',0,1,'','it'); INSERT INTO Model (ModelID,ModelName,TableName) VALUES (88,'颜色模型','C_Color'); INSERT INTO ModelField (ModelID,FieldName,FieldType) VALUES (88,'Color','TextType');");
        fx.Sql(fx.MainDir, $"INSERT INTO UnionInfo (MainID,ChildID,ISTYPE,SID) VALUES (1,88,3,{sid})");
        var c = await WebForm.Login(fx.MainUrl);
        var tree = await WebForm.Get(c, Page("SiteGet.aspx?SID=" + sid));
        Assert.Contains("color:red\">子站新闻", tree);
        Assert.Contains("color:red\">&lt;i&gt;斜", tree);

        var node1 = Page("SiteGet.aspx?nodeid=1&IsMain=0&IsModel=1&IsNewModel=");
        var html = await WebForm.Get(c, node1);
        Assert.Equal(15, Regex.Matches(html, "name=\"Item\"").Count);
        Assert.Contains("共 <span id=\"Allnum\">20</span>", html);
        Assert.Contains(">获取此节点<", html);
        Assert.Contains("value=\"更新模型\"", html);
        Assert.Contains("获取成功", await WebForm.PostBack(c, node1, html, null, eventTarget: "LinkNode"));
        var here = fx.Sql(fx.MainDir, "SELECT NodeID FROM Node WHERE NodeName='子站新闻'");
        Assert.Equal($"{here}|1|1|{sid}", fx.Sql(fx.MainDir, "SELECT MainID, ChildID, ISTYPE, SID FROM UnionInfo WHERE ISTYPE=1 AND ChildID=1"));
        int second = await Sites.AddSite(fx, c, "子站二", new Uri(fx.SubUrl).Authority, "p2", "p2");
        Assert.Contains("color:red\">子站新闻", await WebForm.Get(c, Page("SiteGet.aspx?SID=" + second)));
        Assert.DoesNotContain("color:red\">子站新闻", await WebForm.Get(c, Page("SiteGet.aspx?SID=" + sid)));

        var both = node1.Replace("IsMain=0", "IsMain=1").Replace("IsNewModel=", "IsNewModel=88");
        html = await WebForm.Get(c, both);
        var next = await WebForm.Get(c, Page("SiteGet.aspx" + Regex.Match(html, "href=([^>]*)>下一页").Groups[1].Value));
        Assert.Equal(2, Regex.Matches(next, "value=\"更新模型\"").Count);
        Assert.DoesNotContain(">获取此节点<", next);
        Assert.Contains("修改成功", await WebForm.PostBack(c, both, html, null, "ctl02"));
        Assert.Equal("Content", fx.Sql(fx.MainDir, "SELECT group_concat(FieldName) FROM ModelField WHERE ModelID=1"));
        html = await WebForm.Get(c, node1.Replace("IsMain=0", "IsMain=1"));
        Assert.DoesNotContain("更新模型", html);
        await WebForm.PostBack(c, node1, html, [new("Item", "20"), new("Item", "19")], "Button1");
        Assert.Equal("子站新闻19,子站新闻20", fx.Sql(fx.MainDir, $"SELECT group_concat(Title) FROM (SELECT Title FROM Content WHERE NodeID={here} ORDER BY Title)"));

        var unfetched = Page("SiteGet.aspx?nodeid=2&IsMain=1&IsModel=&IsNewModel=");
        await WebForm.PostBack(c, unfetched, await WebForm.Get(c, unfetched), [new("Item", "21")], "Button1");
        Assert.Equal("0", fx.Sql(fx.MainDir, "SELECT COUNT(*) FROM Content WHERE Title='产品一'"));
        var node2 = Page("SiteGet.aspx?nodeid=2&IsMain=0&IsModel=&IsNewModel=7");
        html = await WebForm.Get(c, node2);
        Assert.Contains("添加成功", await WebForm.PostBack(c, node2, html, null, "ctl02"));
        var model = fx.Sql(fx.MainDir, "SELECT ModelID FROM Model WHERE TableName='C_Product'");
        Assert.Equal("Price", fx.Sql(fx.MainDir, $"SELECT group_concat(FieldName) FROM ModelField WHERE ModelID={model}"));
        html = await WebForm.Get(c, node2);
        await WebForm.PostBack(c, node2, html, new Dictionary<string, string> { ["DropDownList2"] = "1", ["Item"] = "21" }, "Button1");
        Assert.Equal($"1|{model}", fx.Sql(fx.MainDir, "SELECT NodeID, ModelID FROM Content WHERE Title='产品一'"));
        Assert.Equal("1," + model, fx.Sql(fx.MainDir, "SELECT ContentModel FROM Node WHERE NodeID=1"));
        await WebForm.PostBack(c, node2, await WebForm.Get(c, node2), null, eventTarget: "LinkNode");
        Assert.Equal(model, fx.Sql(fx.MainDir, "SELECT ContentModel FROM Node WHERE NodeName='产品'"));
        int down = await Sites.AddSite(fx, c, "无应答站", "127.0.0.1:1", "pw", "pw");
        Assert.Contains("id=\"DropDownList2\"", await WebForm.Get(c, Page("SiteGet.aspx?SID=" + down)));
    }

    [Fact]
    public async Task TitleListsClampThePageNumber()
    {
        await Sites.SubSite(fx);
        using var c = new HttpClient();
        var api = fx.SubUrl + "/API/SiteServer.ashx?InfoClass=1&Method=Contents&NodeID=1&page=";
        var first = await c.GetStringAsync(api + "0");
        Assert.Equal(15, Regex.Matches(first, "<Title GID=").Count);
        Assert.EndsWith("<rowcount>20</rowcount><pagecount>2</pagecount><pageszie>1</pageszie></xml>", first);
        var last = await c.GetStringAsync(api + "9");
        Assert.Equal(5, Regex.Matches(last, "<Title GID=").Count);
        Assert.EndsWith("<pageszie>2</pageszie></xml>", last);
    }
}
