<%@ Page Language="C#" Inherits="manage_SiteServer_GetF" %>
<!DOCTYPE html>
<html>
<head id="Head1" runat="server">
    <meta charset="utf-8" />
    <title>已接收的信息</title>
</head>
<body>
    <form id="form1" runat="server">
    <h3>已接收的信息</h3>
    <table border="1" cellspacing="0" cellpadding="4">
        <tr><th>方案ID</th><th>类型</th><th>信息数</th><th>最后接收</th><th>操作</th></tr>
        <asp:Repeater ID="gvCard" runat="server">
            <ItemTemplate>
        <tr><td><%# Eval("FID") %></td><td><%# Eval("Type").ToString() == "2" ? "节点" : "内容" %></td><td><%# Eval("Num") %></td><td><%# Eval("addTime") %></td>
            <td><a href="GetFgo.aspx?FID=<%# Eval("FID") %>">查看</a></td></tr>
            </ItemTemplate>
        </asp:Repeater>
    </table>
    </form>
</body>
</html>
