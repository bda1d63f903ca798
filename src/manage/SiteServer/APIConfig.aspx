<%@ Page Language="C#" Inherits="manage_SiteServer_APIConfig" %>
<!DOCTYPE html>
<html>
<head id="Head1" runat="server">
    <meta charset="utf-8" />
    <title>接口配置</title>
</head>
<body>
    <form id="form1" runat="server">
    <h3>接口配置</h3>
    <p>本站名称：<asp:Label ID="Label1" runat="server" /></p>
    <p>接口地址：/API/SiteServer.ashx（<asp:Label ID="Label2" runat="server" />）</p>
    </form>
</body>
</html>
