<%@ Page Language="C#" Inherits="manage_SiteServer_TypeContent" %>
<!DOCTYPE html>
<html>
<head id="Head1" runat="server">
    <meta charset="utf-8" />
    <title>方案中的项</title>
</head>
<body>
    <form id="form1" runat="server">
    <h3>方案中的项</h3>
    <table border="1" cellspacing="0" cellpadding="4">
        <tr><th></th><th>ID</th><th><asp:Label ID="LabelTxt" runat="server" /></th><th>操作</th></tr>
        <asp:Repeater ID="gvCard" runat="server" OnItemCommand="gvCard_ItemCommand1">
            <ItemTemplate>
        <tr><td><input type="checkbox" name="Item" value="<%# Eval("MainID") %>" /></td><td><%# Eval("MainID") %></td><td><%# Server.HtmlEncode(Eval("Name").ToString()) %></td>
            <td><asp:LinkButton ID="LinkButton1" runat="server" CommandName="ution" CommandArgument='<%# Eval("MainID") %>' Text="领取" /></td></tr>
            </ItemTemplate>
        </asp:Repeater>
    </table>
    <p>共 <asp:Label ID="Allnum" runat="server" /> 条
    <asp:Label ID="Toppage" runat="server" /> <asp:Label ID="Nextpage" runat="server" /> <asp:Label ID="Downpage" runat="server" /> <asp:Label ID="Endpage" runat="server" />
    页次：<asp:Label ID="Nowpage" runat="server" />/<asp:Label ID="PageSize" runat="server" />页 <asp:Label ID="pagess" runat="server" />条/页
    转到第<asp:DropDownList ID="DropDownList1" runat="server" AutoPostBack="true" OnSelectedIndexChanged="DropDownList1_SelectedIndexChanged" />页</p>
    <p><asp:Button ID="Button1" runat="server" Text="领取所选" OnClick="Button1_Click" /> <a href="ChildPros.aspx">返回</a></p>
    <asp:HiddenField ID="HiddenNodeID" runat="server" />
    <asp:HiddenField ID="HiddenType" runat="server" />
    </form>
</body>
</html>
