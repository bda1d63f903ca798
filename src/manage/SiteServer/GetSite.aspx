<%@ Page Language="C#" Inherits="manage_SiteServer_GetSite" %>
<!DOCTYPE html>
<html>
<head id="Head1" runat="server">
    <meta charset="utf-8" />
    <title>子站授权码</title>
</head>
<body>
    <form id="form1" runat="server">
    <h3>子站授权码</h3>
    <table border="1" cellspacing="0" cellpadding="4">
        <tr><td>站点名称：</td><td><%= Server.HtmlEncode(SiteName) %></td></tr>
        <tr><td>站点帐号：</td><td id="SiteNum"><%= Server.HtmlEncode(SiteNum) %></td></tr>
        <tr><td>站点地址：</td><td><%= Server.HtmlEncode(SiteIP) %></td></tr>
        <tr><td>联系人：</td><td><%= Server.HtmlEncode(Name) %></td></tr>
        <tr><td>联系电话：</td><td><%= Server.HtmlEncode(Tel) %></td></tr>
        <tr><td>联系地址：</td><td><%= Server.HtmlEncode(add) %></td></tr>
        <tr id="Tr1" runat="server" visible="false"><td>加密方式：</td><td><%= Encrypttype %></td></tr>
        <tr id="Encrypt" runat="server" visible="false"><td>密钥：</td><td><%= Server.HtmlEncode(EncryptKey) %></td></tr>
        <tr><td>到期时间：</td><td><%= endtime %></td></tr>
        <tr><td>状态：</td><td><%= SiteState %></td></tr>
        <tr><td>授权码：</td><td><textarea id="Licence" rows="4" cols="80" readonly="readonly"><%= Licence %></textarea></td></tr>
    </table>
    <p><a href="SitesManage.aspx">返回</a></p>
    </form>
</body>
</html>
