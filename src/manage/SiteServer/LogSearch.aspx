<%@ Page Language="C#" Inherits="ASP.manage_SiteServer_LogSearch" %>
<!DOCTYPE html>
<html>
<head id="Head1" runat="server">
    <meta charset="utf-8" />
    <title>日志搜索</title>
</head>
<body>
    <form id="form1" runat="server">
    <h3>日志搜索</h3>
    <p>关键字：<asp:TextBox ID="TextBox1" runat="server" /> 开始日期：<asp:TextBox ID="TextBox2" runat="server" /> 结束日期：<asp:TextBox ID="TextBox3" runat="server" />
    <asp:Button ID="search" runat="server" Text="搜索" /></p>
    </form>
</body>
</html>
