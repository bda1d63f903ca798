<%@ Page Language="C#" Inherits="ASP.manage_SiteServer_GetFgo" %>
<!DOCTYPE html>
<html>
<head id="Head1" runat="server">
    <meta charset="utf-8" />
    <title>方案信息</title>
</head>
<body>
    <form id="form1" runat="server">
    <h3>方案信息</h3>
    <table border="1" cellspacing="0" cellpadding="4">
        <tr><th><asp:CheckBox ID="Checkall" runat="server" onclick="for (var i = 0, c = document.getElementsByName('Item'); i < c.length; i++) c[i].checked = this.checked;" /></th><th>ID</th><th>标题</th><th>类型</th><th>接收</th><th>日期</th><th>操作</th></tr>
        <asp:Repeater ID="gvCard" runat="server">
            <ItemTemplate>
        <tr><td><input type="checkbox" name="Item" value="<%# Eval("ID") %>" /></td><td><%# Eval("ID") %></td><td><%# Server.HtmlEncode(getTit(Eval("Xcontent"))) %></td>
            <td><%# getType(Eval("Type")) %></td><td><%# getXISGO(Eval("XISGO")) %></td><td><%# GetYime(Eval("addTime")) %></td>
            <td><%# Eval("Type").ToString() == "2" ? "<a href=\"GetFNode.aspx?xID=" + Eval("ID") + "\">应用节点</a>" : "" %></td></tr>
            </ItemTemplate>
        </asp:Repeater>
    </table>
    <p>共 <asp:Label ID="Allnum" runat="server" /> 条
    <asp:Label ID="Toppage" runat="server" /> <asp:Label ID="Nextpage" runat="server" /> <asp:Label ID="Downpage" runat="server" /> <asp:Label ID="Endpage" runat="server" />
    页次：<asp:Label ID="Nowpage" runat="server" />/<asp:Label ID="PageSize" runat="server" />页 <asp:Label ID="pagess" runat="server" />条/页
    转到第<asp:DropDownList ID="DropDownList1" runat="server" AutoPostBack="true" />页</p>
    <p><asp:Button ID="Button3" runat="server" Text="处理所选" OnClick="Button3_Click1" /> <a href="GetF.aspx">返回</a></p>
    </form>
</body>
</html>
