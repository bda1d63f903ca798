<%@ Page Language="C#" Inherits="manage_SiteServer_ClinetGuid" %>
<!DOCTYPE html>
<html>
<head id="Head1" runat="server">
    <meta charset="utf-8" />
    <title>客户端向导</title>
</head>
<body>
    <form id="form1" runat="server">
    <h3>客户端向导</h3>
    <p>子站从主站领取方案：<a href="ChildPros.aspx">可领取的方案</a> | <a href="FGuide.aspx">导入等待中的方案</a> | <a href="GetF.aspx">已接收的信息</a></p>
    </form>
</body>
</html>
