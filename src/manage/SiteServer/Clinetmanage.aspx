<%@ Page Language="C#" Inherits="manage_SiteServer_Clinetmanage" %>
<!DOCTYPE html>
<html>
<head id="Head1" runat="server">
    <meta charset="utf-8" />
    <title>客户端管理</title>
</head>
<body>
    <form id="form1" runat="server">
    <h3>客户端管理</h3>
    <p><a href="ChildPros.aspx">可领取的方案</a> | <a href="GetF.aspx">已接收的信息</a> | <a href="GetFContent.aspx">对应关系</a></p>
    </form>
</body>
</html>
