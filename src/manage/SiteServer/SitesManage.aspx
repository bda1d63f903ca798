<%@ Page Language="C#" Inherits="manage_SiteServer_SitesManage" %>
<!DOCTYPE html>
<html>
<head id="Head1" runat="server">
    <meta charset="utf-8" />
    <title>子站管理</title>
</head>
<body>
    <form id="form1" runat="server">
    <h3>子站管理</h3>
    <p><a href="AddSiteinfo.aspx">添加子站</a></p>
    <table border="1" cellspacing="0" cellpadding="4">
        <tr><th>ID</th><th>站点名称</th><th>帐号</th><th>联系人</th><th>电话</th><th>状态</th><th>操作</th></tr>
        <asp:Repeater ID="gvCard" runat="server">
            <ItemTemplate>
        <tr><td><%# Eval("S_ID") %></td><td><%# Server.HtmlEncode(Eval("SiteName").ToString()) %></td><td><%# Server.HtmlEncode(Eval("SiteNum").ToString()) %></td>
            <td><%# Server.HtmlEncode(Eval("Pname").ToString()) %></td><td><%# Server.HtmlEncode(Eval("tel").ToString()) %></td><td><%# Eval("states").ToString() == "1" ? "开启" : "关闭" %></td>
            <td><a href="AddSiteinfo.aspx?SID=<%# Eval("S_ID") %>">修改</a> | <a href="GetSite.aspx?ID=<%# Eval("S_ID") %>">授权码</a> | <a href="SiteNode.aspx?SID=<%# Eval("S_ID") %>">子站节点</a> | <a href="SiteGet.aspx?SID=<%# Eval("S_ID") %>">获取子站内容</a></td></tr>
            </ItemTemplate>
        </asp:Repeater>
    </table>
    </form>
</body>
</html>
