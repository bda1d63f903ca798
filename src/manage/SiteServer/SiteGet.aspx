<%@ Page Language="C#" Inherits="manage_SiteServer_SiteGet" ValidateRequest="false" %>
<!DOCTYPE html>
<html>
<head id="Head1" runat="server">
    <meta charset="utf-8" />
    <title>获取子站内容</title>
</head>
<body>
    <form id="form1" runat="server">
    <h3>获取子站内容</h3>
    <table width="100%"><tr><td valign="top" width="240">
        <asp:TreeView ID="tvNav" runat="server" OnSelectedNodeChanged="tvNav_SelectedNodeChanged" OnTreeNodeCheckChanged="tvNav_TreeNodeCheckChanged" />
    </td><td valign="top">
        <p><asp:LinkButton ID="LinkNode" runat="server" OnClick="LinkNode_Click" /> <asp:PlaceHolder ID="cco" runat="server" /></p>
        <table border="1" cellspacing="0" cellpadding="4">
            <tr><th></th><th>ID</th><th>标题</th></tr>
            <asp:Repeater ID="gvCard" runat="server" OnItemCommand="gvCard_ItemCommand">
                <ItemTemplate>
            <tr><td><input type="checkbox" name="Item" value="<%# Eval("MainID") %>" /></td><td><%# Eval("MainID") %></td><td><%# Server.HtmlEncode(Eval("Name").ToString()) %></td></tr>
                </ItemTemplate>
            </asp:Repeater>
        </table>
    <p>共 <asp:Label ID="Allnum" runat="server" /> 条
    <asp:Label ID="Toppage" runat="server" /> <asp:Label ID="Nextpage" runat="server" /> <asp:Label ID="Downpage" runat="server" /> <asp:Label ID="Endpage" runat="server" />
    页次：<asp:Label ID="Nowpage" runat="server" />/<asp:Label ID="PageSize" runat="server" />页 <asp:Label ID="pagess" runat="server" />条/页
    转到第<asp:DropDownList ID="DropDownList1" runat="server" AutoPostBack="true" OnSelectedIndexChanged="DropDownList1_SelectedIndexChanged" />页</p>
        <p>保存到：<asp:DropDownList ID="DropDownList2" runat="server" /> <asp:Button ID="Button1" runat="server" Text="保存所选内容" OnClick="Button1_Click" /></p>
    </td></tr></table>
    <asp:HiddenField ID="HiddenNodeOK" runat="server" />
    <asp:HiddenField ID="HiddenModelOk" runat="server" />
    <asp:HiddenField ID="HiddenIsMain" runat="server" />
    <asp:HiddenField ID="HiddenNodeID" runat="server" />
    <asp:HiddenField ID="HiddenNewModel" runat="server" />
    <asp:HiddenField ID="HiddenM" runat="server" />
    <asp:HiddenField ID="HiddenC" runat="server" />
    </form>
</body>
</html>
