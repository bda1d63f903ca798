<%@ Page Language="C#" Inherits="manage_SiteServer_ServerGuid" %>
<!DOCTYPE html>
<html>
<head id="Head1" runat="server">
    <meta charset="utf-8" />
    <title>服务器向导</title>
</head>
<body>
    <form id="form1" runat="server">
    <h3>服务器向导</h3>
    <p>主站向子站分发节点、模型与内容：先<a href="AddSiteinfo.aspx">添加子站</a>，再<a href="AddF.aspx?type=1">添加方案</a>。</p>
    </form>
</body>
</html>
