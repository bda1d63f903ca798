<%@ Page Language="C#" Inherits="manage_SiteServer_FManageContent" %>
<!DOCTYPE html>
<html>
<head id="Head1" runat="server">
    <meta charset="utf-8" />
    <title>方案内容</title>
</head>
<body>
    <form id="form1" runat="server">
    <h3>方案内容：<%= Server.HtmlEncode(HiddenFName.Value) %></h3>
    <table border="1" cellspacing="0" cellpadding="4">
        <tr><th></th><th>ID</th><th>标题</th><th>操作</th></tr>
        <asp:Repeater ID="gvCard" runat="server">
            <ItemTemplate>
        <tr><td><input type="checkbox" name="Item" value="<%# Eval("GeneralID") %>" /></td><td><%# Eval("GeneralID") %></td><td><%# Server.HtmlEncode(Eval("Title").ToString()) %></td>
            <td><a href="FManageContent.aspx?fid=<%= HiddenFID.Value %>&amp;menu=del&amp;GID=<%# Eval("GeneralID") %>">移出</a></td></tr>
            </ItemTemplate>
        </asp:Repeater>
    </table>
    <p>共 <asp:Label ID="Allnum" runat="server" /> 条
    <asp:Label ID="Toppage" runat="server" /> <asp:Label ID="Nextpage" runat="server" /> <asp:Label ID="Downpage" runat="server" /> <asp:Label ID="Endpage" runat="server" />
    页次：<asp:Label ID="Nowpage" runat="server" />/<asp:Label ID="PageSize" runat="server" />页 <asp:Label ID="pagess" runat="server" />条/页
    转到第<asp:DropDownList ID="DropDownList1" runat="server" AutoPostBack="true" />页</p>
    <p><asp:Button ID="Button3" runat="server" Text="移出所选" OnClick="Button3_Click1" /> <a href="FManage.aspx">返回</a></p>
    <asp:HiddenField ID="HiddenFID" runat="server" />
    <asp:HiddenField ID="HiddenFName" runat="server" />
    </form>
</body>
</html>
