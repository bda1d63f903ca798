<%@ Page Language="C#" Inherits="manage_SiteServer_GetFNode" %>
<!DOCTYPE html>
<html>
<head id="Head1" runat="server">
    <meta charset="utf-8" />
    <title>应用节点</title>
</head>
<body>
    <form id="form1" runat="server">
    <h3>收到的节点</h3>
    <table border="1" cellspacing="0" cellpadding="4">
        <tr><th>ID</th><th>节点名称</th><th>模型</th><th>本站</th></tr>
        <asp:Repeater ID="gvCard" runat="server">
            <ItemTemplate>
        <tr><td><%# Eval("NodeID") %></td><td><%# Server.HtmlEncode(Eval("NodeName").ToString()) %></td><td><%# Server.HtmlEncode(GetModelInfo(Eval("ModelInfo"))) %></td><td><%# GetNode(Eval("NodeID")) %></td></tr>
            </ItemTemplate>
        </asp:Repeater>
    </table>
    <p>共 <asp:Label ID="Allnum" runat="server" /> 条
    <asp:Label ID="Toppage" runat="server" /> <asp:Label ID="Nextpage" runat="server" /> <asp:Label ID="Downpage" runat="server" /> <asp:Label ID="Endpage" runat="server" />
    页次：<asp:Label ID="Nowpage" runat="server" />/<asp:Label ID="PageSize" runat="server" />页 <asp:Label ID="pagess" runat="server" />条/页
    转到第<asp:DropDownList ID="DropDownList1" runat="server" AutoPostBack="true" />页</p>
    <p><asp:Button ID="Button3" runat="server" Text="同步到本站" OnClick="Button3_Click1" /> <a href="GetF.aspx">返回</a></p>
    <asp:HiddenField ID="HiddenXID" runat="server" />
    </form>
</body>
</html>
