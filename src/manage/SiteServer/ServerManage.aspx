<%@ Page Language="C#" Inherits="manage_SiteServer_ServerManage" %>
<!DOCTYPE html>
<html>
<head id="Head1" runat="server">
    <meta charset="utf-8" />
    <title>服务器管理</title>
</head>
<body>
    <form id="form1" runat="server">
    <h3>服务器管理</h3>
    <p><a href="SitesManage.aspx">子站管理</a> | <a href="AddSiteinfo.aspx">添加子站</a> | <a href="FManage.aspx">方案管理</a> | <a href="AddF.aspx?type=1">添加内容方案</a> | <a href="AddF.aspx?type=2">添加节点方案</a></p>
    </form>
</body>
</html>
