<%@ Page Language="C#" Inherits="manage_SiteServer_GetFContent" %>
<!DOCTYPE html>
<html>
<head id="Head1" runat="server">
    <meta charset="utf-8" />
    <title>对应关系</title>
</head>
<body>
    <form id="form1" runat="server">
    <h3>节点与内容的对应关系</h3>
    <table border="1" cellspacing="0" cellpadding="4">
        <tr><th>ID</th><th>主站ID</th><th>本站ID</th><th>类型</th><th>站点</th><th>时间</th></tr>
        <asp:Repeater ID="gvCard" runat="server">
            <ItemTemplate>
        <tr><td><%# Eval("U_ID") %></td><td><%# Eval("MainID") %></td><td><%# Eval("ChildID") %></td><td><%# Eval("ISTYPE").ToString() == "1" ? "节点" : "内容" %></td><td><%# Eval("SID") %></td><td><%# Eval("addtime") %></td></tr>
            </ItemTemplate>
        </asp:Repeater>
    </table>
    <p>共 <asp:Label ID="Allnum" runat="server" /> 条
    <asp:Label ID="Toppage" runat="server" /> <asp:Label ID="Nextpage" runat="server" /> <asp:Label ID="Downpage" runat="server" /> <asp:Label ID="Endpage" runat="server" />
    页次：<asp:Label ID="Nowpage" runat="server" />/<asp:Label ID="PageSize" runat="server" />页 <asp:Label ID="pagess" runat="server" />条/页
    转到第<asp:DropDownList ID="DropDownList1" runat="server" AutoPostBack="true" />页</p>
    </form>
</body>
</html>
