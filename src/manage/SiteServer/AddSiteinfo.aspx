<%@ Page Language="C#" Inherits="ASP.manage_SiteServer_AddSiteinfo" %>
<!DOCTYPE html>
<html>
<head id="Head1" runat="server">
    <meta charset="utf-8" />
    <title>子站信息</title>
</head>
<body>
    <form id="form1" runat="server">
    <h3><%= stype %>子站</h3>
    <table border="1" cellspacing="0" cellpadding="4">
        <tr><td>站点帐号：</td><td><asp:TextBox ID="txtSiteNum" runat="server" />
            <asp:RequiredFieldValidator ID="RequiredFieldValidator3" runat="server" ControlToValidate="txtSiteNum" ErrorMessage="请填写站点帐号" Text="*" /></td></tr>
        <tr id="PubIPOneOrMores" runat="server"><td>密码：</td><td><asp:TextBox ID="txtPwd1" runat="server" />
            <asp:RequiredFieldValidator ID="RequiredFieldValidator4" runat="server" ControlToValidate="txtPwd1" ErrorMessage="请填写密码" Text="*" /></td></tr>
        <tr id="DivPuberrmsg" runat="server"><td>确认密码：</td><td><asp:TextBox ID="txtPwd2" runat="server" />
            <asp:CompareValidator ID="CompareValidator1" runat="server" ControlToValidate="txtPwd2" ControlToCompare="txtPwd1" ErrorMessage="两次输入的密码不一致" Text="*" /></td></tr>
        <tr id="PubNames" runat="server"><td>站点名称：</td><td><asp:TextBox ID="txtSiteName" runat="server" /></td></tr>
        <tr><td>站点地址（IP:端口）：</td><td><asp:TextBox ID="txtIP" runat="server" />
            <asp:RequiredFieldValidator ID="RequiredFieldValidator5" runat="server" ControlToValidate="txtIP" ErrorMessage="请填写站点地址" Text="*" /></td></tr>
        <tr id="PubClasss" runat="server"><td>联系人：</td><td><asp:TextBox ID="txtName" runat="server" /></td></tr>
        <tr id="PubTypes" runat="server"><td>联系电话：</td><td><asp:TextBox ID="txtTel" runat="server" /></td></tr>
        <tr><td>联系地址：</td><td><asp:TextBox ID="txtAdd" runat="server" /></td></tr>
        <tr><td>加密方式：</td><td><asp:DropDownList ID="Encrypttype" runat="server" AutoPostBack="true" OnSelectedIndexChanged="Encrypttype_SelectedIndexChanged">
                <asp:ListItem Value="0" Text="不加密" /><asp:ListItem Value="1" Text="Base64加密" /><asp:ListItem Value="2" Text="DES加密" /><asp:ListItem Value="3" Text="RSA加密" />
            </asp:DropDownList> <asp:Label ID="Label2" runat="server" /></td></tr>
        <tr id="Encrypt" runat="server" visible="false"><td>密钥：</td><td><asp:TextBox ID="EncryptKey" runat="server" />
            <asp:CheckBoxList ID="CheckBoxList1" runat="server" AutoPostBack="true" RepeatDirection="Horizontal" RepeatLayout="Flow" OnSelectedIndexChanged="CheckBoxList1_SelectedIndexChanged">
                <asp:ListItem Value="1" Text="时间" /><asp:ListItem Value="2" Text="随机数" />
            </asp:CheckBoxList></td></tr>
        <tr><td>到期时间：</td><td><asp:TextBox ID="txtEndTime" runat="server" />
            <asp:RequiredFieldValidator ID="RequiredFieldValidator6" runat="server" ControlToValidate="txtEndTime" ErrorMessage="请填写到期时间" Text="*" /></td></tr>
        <tr id="Tr1" runat="server"><td>状态：</td><td><asp:RadioButtonList ID="RadioButtonList1" runat="server" RepeatDirection="Horizontal" RepeatLayout="Flow">
                <asp:ListItem Value="1" Text="开启" Selected="True" /><asp:ListItem Value="0" Text="关闭" />
            </asp:RadioButtonList></td></tr>
        <tr><td></td><td><asp:Button ID="Button1" runat="server" Text="保存" OnClick="Button1_Click" /> <a href="SitesManage.aspx">返回</a></td></tr>
    </table>
    <asp:ValidationSummary ID="ValidationSummary1" runat="server" />
    <asp:HiddenField ID="HiddenID" runat="server" />
    </form>
</body>
</html>
