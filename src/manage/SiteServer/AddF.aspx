<%@ Page Language="C#" Inherits="ASP.manage_SiteServer_AddF" %>
<!DOCTYPE html>
<html>
<head id="Head1" runat="server">
    <meta charset="utf-8" />
    <title>方案</title>
</head>
<body>
    <form id="form1" runat="server">
    <h3><%= strtype %>方案</h3>
    <table border="1" cellspacing="0" cellpadding="4">
        <tr><td>方案名称：</td><td><asp:TextBox ID="tx_typename" runat="server" Width="300" /></td></tr>
        <tr id="sendType" runat="server"><td>发送方式：</td><td><asp:RadioButtonList ID="RadioButtonList2" runat="server" AutoPostBack="true" RepeatDirection="Horizontal" RepeatLayout="Flow" OnSelectedIndexChanged="RadioButtonList2_SelectedIndexChanged">
                <asp:ListItem Value="0" Text="发送到多个站点" Selected="True" /><asp:ListItem Value="1" Text="发送到一个站点的节点" />
            </asp:RadioButtonList></td></tr>
        <tr id="site1" runat="server"><td>站点：</td><td>
            <table><tr><td>全部站点<br /><asp:ListBox ID="ListBox1" runat="server" SelectionMode="Multiple" Rows="6" Width="160" /></td>
                <td><asp:Button ID="Button2" runat="server" Text="&gt;&gt;" OnClick="Button2_Click" /><br /><asp:Button ID="Button3" runat="server" Text="&lt;&lt;" OnClick="Button3_Click" /></td>
                <td>发送站点<br /><asp:ListBox ID="ListBox2" runat="server" SelectionMode="Multiple" Rows="6" Width="160" /></td></tr></table></td></tr>
        <tr id="site2" runat="server" visible="false"><td>站点与节点：</td><td><asp:DropDownList ID="ddlSiteList" runat="server" DataTextField="SiteName" DataValueField="S_ID" />
            <a href="javascript:void(0)" onclick="window.open('SiteNodeTree.aspx?SID=' + document.getElementById('ddlSiteList').value, 'nodeTree', 'width=400,height=500,scrollbars=yes')">选择节点</a>
            <asp:HiddenField ID="hfNode" runat="server" /></td></tr>
        <tr><td>状态：</td><td><asp:RadioButtonList ID="RadioButtonList1" runat="server" RepeatDirection="Horizontal" RepeatLayout="Flow">
                <asp:ListItem Value="1" Text="开启" Selected="True" /><asp:ListItem Value="0" Text="关闭" />
            </asp:RadioButtonList></td></tr>
        <tr><td>优先级：</td><td><asp:RadioButtonList ID="RadioButtonList4" runat="server" RepeatDirection="Horizontal" RepeatLayout="Flow">
                <asp:ListItem Value="0" Text="普通" Selected="True" /><asp:ListItem Value="1" Text="优先" />
            </asp:RadioButtonList></td></tr>
        <tr><td>获取方式：</td><td><asp:RadioButtonList ID="RadioButtonList3" runat="server" AutoPostBack="true" RepeatDirection="Horizontal" RepeatLayout="Flow" OnSelectedIndexChanged="RadioButtonList3_SelectedIndexChanged">
                <asp:ListItem Value="1" Text="子站强制获取" /><asp:ListItem Value="2" Text="子站手动获取" Selected="True" />
            </asp:RadioButtonList></td></tr>
        <tr id="trsubs" runat="server" visible="false"><td>获取时间：</td><td><asp:RadioButtonList ID="RadioButtonList5" runat="server" AutoPostBack="true" RepeatDirection="Horizontal" RepeatLayout="Flow" OnSelectedIndexChanged="RadioButtonList5_SelectedIndexChanged">
                <asp:ListItem Value="1" Text="立即" Selected="True" /><asp:ListItem Value="2" Text="定时" />
            </asp:RadioButtonList> <asp:TextBox ID="txtTime" runat="server" Visible="false" /></td></tr>
        <tr><td></td><td><asp:Button ID="Button1" runat="server" Text="保存" OnClick="Button1_Click" /> <a href="FManage.aspx">返回</a></td></tr>
    </table>
    <asp:HiddenField ID="FID" runat="server" />
    </form>
</body>
</html>
