using System.Text.RegularExpressions;

namespace EvreTix.Tests;

/// <summary>Sample data (as the README adds it with sqlite3) and the sub-site registered on the main station.</summary>
public static class Sites
{
    const string MainSeed = @"INSERT INTO Model (ModelID,ModelName,TableName,ItemName,ItemUnit) VALUES (1,'文章模型','C_Article','文章','篇');
INSERT INTO ModelField (ModelID,FieldName,FieldAlias,FieldType) VALUES (1,'Content','正文','TextType'),(1,'Author','作者','TextType');
INSERT INTO Node (NodeID,NodeName,ParentID,Depth,ContentModel,NodeDir) VALUES (1,'新闻',0,1,'1','news'),(2,'国内',1,2,'1','china');
INSERT INTO Content (NodeID,ModelID,Title) VALUES (1,1,'第一条新闻'),(1,1,'第二条新闻'),(2,1,'国内新闻');";

    const string SubSeed = @"INSERT INTO Model (ModelID,ModelName,TableName,ItemName,ItemUnit) VALUES (1,'文章模型','C_Article','文章','篇'),(7,'产品模型','C_Product','产品','件');
INSERT INTO ModelField (ModelID,FieldName,FieldAlias,FieldType) VALUES (1,'Content','正文','TextType'),(7,'Price','价格','MoneyType');
INSERT INTO Node (NodeID,NodeName,ParentID,Depth,ContentModel,NodeDir) VALUES (1,'子站新闻',0,1,'1','snews'),(2,'产品',0,1,'7','product'),(3,'空节点',2,2,'','empty');
WITH RECURSIVE c(x) AS (SELECT 1 UNION ALL SELECT x+1 FROM c WHERE x<20) INSERT INTO Content (NodeID,ModelID,Title) SELECT 1,1,'子站新闻'||x FROM c;
INSERT INTO Content (NodeID,ModelID,Title) VALUES (2,7,'产品一');";

    static readonly SemaphoreSlim gate = new(1, 1);
    static int subSiteID;

    /// <summary>Seeds both instances once, adds the sub-site on the main station and gives the sub-site its licence.</summary>
    public static async Task<int> SubSite(InstancesFixture fx)
    {
        await gate.WaitAsync();
        try
        {
            if (subSiteID > 0) return subSiteID;
            fx.Sql(fx.MainDir, MainSeed);
            fx.Sql(fx.SubDir, SubSeed);
            var c = await WebForm.Login(fx.MainUrl);
            subSiteID = await AddSite(fx, c, "子站一", new Uri(fx.SubUrl).Authority, "p1", "p1");
            fx.SetSetting(fx.SubDir, "SiteOption/SiteLicense", await Licence(fx, c, subSiteID));
            return subSiteID;
        }
        finally { gate.Release(); }
    }

    /// <summary>Adds a sub-site through AddSiteinfo.aspx; returns its id, 0 when nothing was saved.</summary>
    public static async Task<int> AddSite(InstancesFixture fx, HttpClient c, string name, string ip, string pwd1, string pwd2)
    {
        var url = fx.MainUrl + "/manage/SiteServer/AddSiteinfo.aspx";
        await WebForm.PostBack(c, url, await WebForm.Get(c, url), new Dictionary<string, string>
        {
            ["txtSiteNum"] = name + "号", ["txtPwd1"] = pwd1, ["txtPwd2"] = pwd2, ["txtSiteName"] = name, ["txtIP"] = ip,
            ["txtName"] = "张三", ["txtTel"] = "010-8888", ["txtAdd"] = "北京", ["txtEndTime"] = "2030-01-01"
        }, "Button1");
        return int.Parse("0" + fx.Sql(fx.MainDir, $"SELECT S_ID FROM SiteChild WHERE SiteName='{name}'"));
    }

    public static async Task<string> Licence(InstancesFixture fx, HttpClient c, int sid) =>
        Regex.Match(await WebForm.Get(c, fx.MainUrl + "/manage/SiteServer/GetSite.aspx?ID=" + sid), @"<textarea id=""Licence""[^>]*>([^<]*)<").Groups[1].Value;

    /// <summary>A program on the main station, written as AddF.aspx writes it.</summary>
    public static int Program(InstancesFixture fx, string name, int type, string sids, string items, int isOpen = 1) =>
        int.Parse(fx.Sql(fx.MainDir, $"INSERT INTO Program (Fname,Type,sendType,SID,IsOpen,isGO,orderid,ArticleS,addTime,endTime) VALUES ('{name}',{type},0,'{sids}',{isOpen},3,0,'{items}',datetime('now'),datetime('now')); SELECT last_insert_rowid();"));

    /// <summary>Page text without tags.</summary>
    public static string Text(string html) => Regex.Replace(Regex.Replace(html, "<[^>]+>", " "), @"\s+", " ");
}
