<%@ Page Language="C#" Inherits="manage_SiteServer_FManage" %>
<!DOCTYPE html>
<html>
<head id="Head1" runat="server">
    <meta charset="utf-8" />
    <title>方案管理</title>
</head>
<body>
    <form id="form1" runat="server">
    <h3>方案管理</h3>
    <p><a href="AddF.aspx?type=1">添加内容方案</a> | <a href="AddF.aspx?type=2">添加节点方案</a></p>
    <table border="1" cellspacing="0" cellpadding="4">
        <tr><th><asp:CheckBox ID="Checkall" runat="server" onclick="for (var i = 0, c = document.getElementsByName('Item'); i < c.length; i++) c[i].checked = this.checked;" /></th>
            <th>ID</th><th>方案名称</th><th>类型</th><th>状态</th><th>站点</th><th>获取方式</th><th>操作</th></tr>
        <asp:Repeater ID="gvCard" runat="server">
            <ItemTemplate>
        <tr><td><input type="checkbox" name="Item" value="<%# Eval("F_ID") %>" /></td><td><%# Eval("F_ID") %></td>
            <td><a href="FManageContent.aspx?fid=<%# Eval("F_ID") %>"><%# Server.HtmlEncode(Eval("Fname").ToString()) %></a></td>
            <td><%# getType(Eval("Type")) %></td><td><%# getState(Eval("IsOpen")) %></td><td><%# Server.HtmlEncode(getSite(Eval("SID"))) %></td>
            <td><%# getSend(Eval("isGO").ToString(), Eval("endTime").ToString()) %></td>
            <td><a href="AddF.aspx?menu=edit&amp;fid=<%# Eval("F_ID") %>&amp;type=<%# Eval("Type") %>">修改</a> | <a href="FManage.aspx?menu=del&amp;fid=<%# Eval("F_ID") %>" onclick="return confirm('确定删除此方案吗？');">删除</a></td></tr>
            </ItemTemplate>
        </asp:Repeater>
    </table>
    <p>共 <asp:Label ID="Allnum" runat="server" /> 条
    <asp:Label ID="Toppage" runat="server" /> <asp:Label ID="Nextpage" runat="server" /> <asp:Label ID="Downpage" runat="server" /> <asp:Label ID="Endpage" runat="server" />
    页次：<asp:Label ID="Nowpage" runat="server" />/<asp:Label ID="PageSize" runat="server" />页 <asp:Label ID="pagess" runat="server" />条/页
    转到第<asp:DropDownList ID="DropDownList1" runat="server" AutoPostBack="true" />页</p>
    <p><asp:Button ID="Button1" runat="server" Text="发送所选方案" OnClick="Button1_Click" /> <asp:Button ID="Button3" runat="server" Text="删除所选方案" OnClick="Button3_Click1" OnClientClick="return confirm('确定删除所选方案吗？');" /></p>
    </form>
</body>
</html>
