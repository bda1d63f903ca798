using System.Text.RegularExpressions;

namespace EvreTix.Tests;

/// <summary>Sub-site pages: taking programs from the main station and applying them.</summary>
[Collection("instances")]
public class SubSiteTests(InstancesFixture fx)
{
    /// <summary>
    /// Every page under test lives in the sub site's manage/SiteServer folder.
    /// </summary>
    string Page(string name) => fx.SubUrl + "/manage/SiteServer/" + name;

    /// <summary>
    /// Returns the newest delivery for a program, so a later take of the same program is the one
    /// checked.
    /// </summary>
    string Received(int fid) => fx.Sql(fx.SubDir, $"SELECT Xcontent FROM SiteInfoXMl WHERE FID={fid} ORDER BY ID DESC LIMIT 1");

    /// <summary>The postback target of the row command in the repeater row that shows text.</summary>
    static string RowCommand(string html, string text) =>
        Regex.Match(html, Regex.Escape(text) + @".*?__doPostBack\(&#39;([^&]+)&#39;", RegexOptions.Singleline).Groups[1].Value;

    /// <summary>
    /// Only open programs whose site list holds this site may appear, and both the checked-box take
    /// and the row command must deliver.
    /// </summary>
    [Fact]
    public async Task ChildProsListsOpenProgramsForThisSiteAndTakesThem()
    {
        int sid = await Sites.SubSite(fx);
        // The site list puts another id before this one, so the listing must find the site inside
        // a comma list, not by equality.
        int open = Sites.Program(fx, "子站可领方案", 1, "5," + sid, "1,2");
        // Closed, so the listing must leave it out.
        Sites.Program(fx, "关闭的方案", 1, sid.ToString(), "1", isOpen: 0);
        Sites.Program(fx, "别站的方案", 1, "99", "1");
        // Taken through its own row command rather than Button1.
        int single = Sites.Program(fx, "单个领取方案", 1, sid.ToString(), "3");
        var c = await WebForm.Login(fx.SubUrl);
        var html = await WebForm.Get(c, Page("ChildPros.aspx"));
        Assert.Contains("子站可领方案", html);
        // The query separator appears as &amp; because it sits inside an HTML attribute.
        Assert.Contains($"TypeContent.aspx?Fid={open}&amp;type=1", html);
        Assert.DoesNotContain("关闭的方案", html);
        Assert.DoesNotContain("别站的方案", html);

        await WebForm.PostBack(c, Page("ChildPros.aspx"), html, [new("Item", open.ToString())], "Button1");
        Assert.Matches("<Title>子站可领方案</Title>.*第一条新闻.*第二条新闻", Received(open));
        // Two send rows are expected for this program and site, both marked successful.
        Assert.Equal("1,1", fx.Sql(fx.MainDir, $"SELECT group_concat(Success) FROM SendList WHERE PID={open} AND SID={sid}"));

        // This reuses the first GET's form state, and the row command is found from the row that
        // shows the program's name.
        await WebForm.PostBack(c, Page("ChildPros.aspx"), html, null, eventTarget: RowCommand(html, "单个领取方案"));
        Assert.Contains("国内新闻", Received(single));
    }

    [Fact]
    public async Task TypeContentListsProgramItemsAndTakesChecked()
    {
        int sid = await Sites.SubSite(fx);
        // Adds 14 contents and joins their ids, so the program below has 3 + 14 = 17 items; with
        // 15 per page, page 2 shows 2.
        var ids = fx.Sql(fx.MainDir, "WITH RECURSIVE c(x) AS (SELECT 1 UNION ALL SELECT x+1 FROM c WHERE x<14) INSERT INTO Content (NodeID,ModelID,Title) SELECT 2,1,'条目'||x FROM c; SELECT group_concat(GeneralID) FROM Content WHERE Title LIKE '条目%';");
        int fid = Sites.Program(fx, "条目方案", 1, sid.ToString(), "1,2,3," + ids);
        // A type 2 program lists nodes, here 1 and 2, which show as 新闻 and 国内.
        int nodes = Sites.Program(fx, "条目节点方案", 2, sid.ToString(), "1,2");
        var c = await WebForm.Login(fx.SubUrl);
        var url = Page($"TypeContent.aspx?Fid={fid}&type=1");
        var html = await WebForm.Get(c, url);
        Assert.Matches("信息标题.*第一条新闻.*第二条新闻.*国内新闻", Sites.Text(html));
        // Changing the page drop-down redirects to a Currentpage URL, and the client follows it,
        // so the final request URI is checked.
        using (var r = await WebForm.PostBackResponse(c, url, html, new Dictionary<string, string> { ["DropDownList1"] = "2" }, eventTarget: "DropDownList1"))
        {
            Assert.Equal($"/manage/SiteServer/TypeContent.aspx?Currentpage=2&Fid={fid}&type=1", r.RequestMessage.RequestUri.PathAndQuery);
            Assert.Equal(2, Regex.Matches(await r.Content.ReadAsStringAsync(), "name=\"Item\"").Count);
        }

        // Only item 2 is posted, so item 1 must not be delivered.
        await WebForm.PostBack(c, url, html, [new("Item", "2")], "Button1");
        var got = Received(fid);
        Assert.Contains("第二条新闻", got);
        Assert.DoesNotContain("第一条新闻", got);
        Assert.Matches("节点名称.*新闻.*国内", Sites.Text(await WebForm.Get(c, Page($"TypeContent.aspx?Fid={nodes}&type=2"))));
        Assert.Contains("name=\"HiddenType\" value=\"3\"", await WebForm.Get(c, Page($"TypeContent.aspx?Fid={fid}&type=3")));
    }

    [Fact]
    public async Task FGuideImportsWhatIsWaitingOnce()
    {
        int sid = await Sites.SubSite(fx);
        var c = await WebForm.Login(fx.SubUrl);
        var html = await WebForm.Get(c, Page("FGuide.aspx"));
        // The first click clears whatever already waits for the site, so the checks below see only
        // the rows added next.
        await WebForm.PostBack(c, Page("FGuide.aspx"), html, null, eventTarget: "LinkButton1");
        int fid = Sites.Program(fx, "排定方案", 2, sid.ToString(), "1");
        // Two waiting rows for the same program must lead to one delivery and both rows marked
        // done.
        fx.Sql(fx.MainDir, $"INSERT INTO SendList (PID,GID,SID,Type,Success,addTime) VALUES ({fid},1,{sid},1,0,datetime('now')),({fid},1,{sid},1,0,datetime('now'))");

        Assert.Contains("导入成功", await WebForm.PostBack(c, Page("FGuide.aspx"), html, null, eventTarget: "LinkButton1"));
        Assert.Single(Regex.Matches(Received(fid), "<NodeName>新闻</NodeName>"));
        Assert.Equal("1,1", fx.Sql(fx.MainDir, $"SELECT group_concat(Success) FROM SendList WHERE PID={fid}"));
        // With nothing left waiting, a second click imports nothing and adds no second row.
        Assert.Contains("导入完成", await WebForm.PostBack(c, Page("FGuide.aspx"), html, null, eventTarget: "LinkButton1"));
        Assert.Equal("1", fx.Sql(fx.SubDir, $"SELECT COUNT(*) FROM SiteInfoXMl WHERE FID={fid}"));
    }

    [Fact]
    public async Task ProgramListIsPagedAndMarkedTrue()
    {
        await Sites.SubSite(fx);
        // 16 programs for site 77 at 15 per page give pagecount 2: 15 on page 1 and 1 on page 2.
        for (int i = 1; i <= 16; i++) Sites.Program(fx, "分页方案" + i, 1, "77", "1");
        using var c = new HttpClient();
        // The API is called without a login.
        var api = fx.MainUrl + "/API/SiteServer.ashx?InfoClass=4&Method=List&SID=77&page=";
        var first = await c.GetStringAsync(api + "1");
        Assert.StartsWith("<xml><Program><F_ID>", first);
        Assert.Equal(15, Regex.Matches(first, "<Program>").Count);
        // The element name pageszie is matched as the response spells it, and True follows the
        // closing xml tag.
        Assert.EndsWith("<rowcount>16</rowcount><pagecount>2</pagecount><pageszie>1</pageszie></xml>True", first);
        Assert.Single(Regex.Matches(await c.GetStringAsync(api + "2"), "<Program>"));
    }

    [Fact]
    public async Task ReceivedInfosAreListedByProgram()
    {
        int sid = await Sites.SubSite(fx);
        int fid = Sites.Program(fx, "接收节点方案", 2, sid.ToString(), "1");
        // Pushing the program by FIDS stores a SiteInfoXMl row on the sub site, and the API
        // answers with a bare True.
        using (var api = new HttpClient())
            Assert.Equal("True", await api.GetStringAsync(fx.MainUrl + $"/API/SiteServer.ashx?InfoClass=4&Method=IDS&IDS=0&FIDS={fid}&Type=0&SID={sid}"));
        var xid = fx.Sql(fx.SubDir, $"SELECT ID FROM SiteInfoXMl WHERE FID={fid}");
        var c = await WebForm.Login(fx.SubUrl);
        Assert.Contains($"GetFgo.aspx?FID={fid}\"", await WebForm.Get(c, Page("GetF.aspx")));
        var html = await WebForm.Get(c, Page("GetFgo.aspx?FID=" + fid));
        // Row text is id, program name, type, status and today's date in MM/dd/yyyy.
        Assert.Matches($"{xid} 接收节点方案 节点 未接收 {DateTime.Now.Month:00}/{DateTime.Now.Day:00}/{DateTime.Now.Year}", Sites.Text(html));
        Assert.Contains($"GetFNode.aspx?xID={xid}\"", html);
        Assert.Contains("缺少参数", await WebForm.Get(c, Page("GetFgo.aspx")));
    }

    [Fact]
    public async Task GetFNodeUpdatesExistingNodesAndAddsNewOnes()
    {
        int sid = await Sites.SubSite(fx);
        // On the main site, node 50 is bound to model 5 with field 60, and node 70 has no model.
        fx.Sql(fx.MainDir, @"INSERT INTO Model (ModelID,ModelName,TableName) VALUES (5,'专题模型','C_Special');
INSERT INTO ModelField (FieldID,ModelID,FieldName,FieldAlias,FieldType) VALUES (60,5,'Topic','主题','TextType');
INSERT INTO Node (NodeID,NodeName,ParentID,Depth,ContentModel,NodeDir) VALUES (50,'专题',0,1,'5','special'),(70,'专栏',0,1,'','column');");
        // The sub site already has node 70 under another name, and a model whose field also uses
        // FieldID 60.
        fx.Sql(fx.SubDir, @"INSERT INTO Node (NodeID,NodeName,ParentID,Depth,NodeDir) VALUES (70,'旧专栏',0,1,'old');
INSERT INTO Model (ModelID,ModelName,TableName) VALUES (6,'活动模型','C_Event'); INSERT INTO ModelField (FieldID,ModelID,FieldName,FieldType) VALUES (60,6,'Day','TextType');");
        int fid = Sites.Program(fx, "同步节点方案", 2, sid.ToString(), "50,70");
        using (var api = new HttpClient())
            await api.GetStringAsync(fx.MainUrl + $"/API/SiteServer.ashx?InfoClass=4&Method=IDS&IDS=0&FIDS={fid}&Type=0&SID={sid}");
        var xid = fx.Sql(fx.SubDir, $"SELECT ID FROM SiteInfoXMl WHERE FID={fid}");
        var c = await WebForm.Login(fx.SubUrl);
        var url = Page("GetFNode.aspx?xID=" + xid);
        var html = await WebForm.Get(c, url);
        Assert.Matches("50 专题 1.专题模型 添加新节点 70 专栏 未绑定模型 旧专栏", Sites.Text(html));
        // The captured last-page href is appended to the page name, so it has to begin with the
        // query part.
        Assert.Contains("专题模型", await WebForm.Get(c, Page("GetFNode.aspx" + Regex.Match(html, "href=([^>]*)>尾页").Groups[1].Value)));

        Assert.Contains("同步成功", await WebForm.PostBack(c, url, html, null, "Button3"));
        // An existing node keeps its id and takes the main site's name and folder.
        Assert.Equal("专栏|column", fx.Sql(fx.SubDir, "SELECT NodeName, NodeDir FROM Node WHERE NodeID=70"));
        // The copied model gets its own id on the sub site, so it is looked up by table name.
        var model = fx.Sql(fx.SubDir, "SELECT ModelID FROM Model WHERE TableName='C_Special'");
        Assert.Equal("Topic", fx.Sql(fx.SubDir, $"SELECT group_concat(FieldName) FROM ModelField WHERE ModelID={model}"));
        var node = fx.Sql(fx.SubDir, "SELECT NodeID FROM Node WHERE NodeName='专题'");
        Assert.Equal(model, fx.Sql(fx.SubDir, $"SELECT ContentModel FROM Node WHERE NodeID={node}"));
        // Node 50 maps with ISTYPE 1 and model 5 with ISTYPE 3; columns join with | and rows with
        // a newline.
        Assert.Equal($"50|{node}|1|0\n5|{model}|3|0", fx.Sql(fx.SubDir, $"SELECT MainID, ChildID, ISTYPE, SID FROM UnionInfo WHERE MainID IN (50, 5) ORDER BY ISTYPE"));

        // A second sync from a fresh page must not duplicate fields or take over the sub site's
        // own field 60.
        Assert.Contains("同步成功", await WebForm.PostBack(c, url, await WebForm.Get(c, url), null, "Button3"));
        Assert.Equal("6|Day", fx.Sql(fx.SubDir, "SELECT ModelID, FieldName FROM ModelField WHERE FieldID=60"));
        Assert.Equal("Topic", fx.Sql(fx.SubDir, $"SELECT group_concat(FieldName) FROM ModelField WHERE ModelID={model}"));
    }

    [Fact]
    public async Task GetFContentListsNodeAndContentUnions()
    {
        await Sites.SubSite(fx);
        // Adds 21 content unions and one model union, id 999.
        fx.Sql(fx.SubDir, "WITH RECURSIVE c(x) AS (SELECT 1 UNION ALL SELECT x+1 FROM c WHERE x<21) INSERT INTO UnionInfo (MainID,ChildID,ISTYPE,SID,addtime) SELECT 900+x,x,2,0,datetime('now') FROM c; INSERT INTO UnionInfo (MainID,ChildID,ISTYPE,SID) VALUES (999,1,3,0);");
        // The total is read back rather than fixed at 21, since the shared instances may already
        // hold node or content unions.
        var count = fx.Sql(fx.SubDir, "SELECT COUNT(*) FROM UnionInfo WHERE ISTYPE IN (1,2)");
        var c = await WebForm.Login(fx.SubUrl);
        var html = await WebForm.Get(c, Page("GetFContent.aspx"));
        Assert.Contains($"共 <span id=\"Allnum\">{count}</span>", html);
        // Only 20 rows fit on the first page.
        Assert.Equal(20, Regex.Matches(html, "<tr><td>").Count);
        // Model unions (ISTYPE 3) are not listed.
        Assert.DoesNotContain("<td>999</td>", html);
    }
}
