<%@ Page Language="C#" Inherits="manage_SiteServer_ChildPros" %>
<!DOCTYPE html>
<html>
<head id="Head1" runat="server">
    <meta charset="utf-8" />
    <title>可领取的方案</title>
</head>
<body>
    <form id="form1" runat="server">
    <h3>主站为本站开启的方案</h3>
    <asp:Panel ID="Panel1" runat="server">
    <table border="1" cellspacing="0" cellpadding="4">
        <tr><th><asp:CheckBox ID="Checkall" runat="server" onclick="for (var i = 0, c = document.getElementsByName('Item'); i < c.length; i++) c[i].checked = this.checked;" /></th><th>ID</th><th>方案名称</th><th>类型</th><th>操作</th></tr>
        <asp:Repeater ID="gvCard" runat="server" OnItemCommand="gvCard_ItemCommand">
            <ItemTemplate>
        <tr><td><input type="checkbox" name="Item" value="<%# Eval("MainID") %>" /></td><td><%# Eval("MainID") %></td>
            <td><a href="TypeContent.aspx?Fid=<%# Eval("MainID") %>&amp;type=<%# Eval("Type") %>"><%# Server.HtmlEncode(Eval("Name").ToString()) %></a></td>
            <td><%# Eval("Type").ToString() == "2" ? "节点" : "内容" %></td>
            <td><asp:LinkButton ID="LinkButton1" runat="server" CommandName="ution" CommandArgument='<%# Eval("MainID") %>' Text="领取" /></td></tr>
            </ItemTemplate>
        </asp:Repeater>
    </table>
    </asp:Panel>
    <p>共 <asp:Label ID="Allnum" runat="server" /> 条
    <asp:Label ID="Toppage" runat="server" /> <asp:Label ID="Nextpage" runat="server" /> <asp:Label ID="Downpage" runat="server" /> <asp:Label ID="Endpage" runat="server" />
    页次：<asp:Label ID="Nowpage" runat="server" />/<asp:Label ID="PageSize" runat="server" />页 <asp:Label ID="pagess" runat="server" />条/页
    转到第<asp:DropDownList ID="DropDownList1" runat="server" AutoPostBack="true" OnSelectedIndexChanged="DropDownList1_SelectedIndexChanged" />页</p>
    <p><asp:Button ID="Button1" runat="server" Text="领取所选方案" OnClick="Button1_Click" /></p>
    <asp:HiddenField ID="HiddenNodeID" runat="server" />
    <asp:HiddenField ID="HiddenType" runat="server" />
    </form>
</body>
</html>
