<%@ Page Language="C#" Inherits="manage_SiteServer_AddFInfo" %>
<!DOCTYPE html>
<html>
<head id="Head1" runat="server">
    <meta charset="utf-8" />
    <title>加入方案</title>
</head>
<body>
    <form id="form1" runat="server">
    <h3>把内容加入方案</h3>
    <p><asp:Label ID="Label1" runat="server" Text="内容ID：" /><asp:TextBox ID="tx_gids" runat="server" /> <asp:Label ID="Label2" runat="server" /></p>
    <table><tr><td>内容方案<br /><asp:ListBox ID="ListBox1" runat="server" SelectionMode="Multiple" Rows="6" Width="160" /></td>
        <td><asp:Button ID="Button2" runat="server" Text="&gt;&gt;" OnClick="Button2_Click" /><br /><asp:Button ID="Button3" runat="server" Text="&lt;&lt;" OnClick="Button3_Click" /></td>
        <td>加入的方案<br /><asp:ListBox ID="ListBox2" runat="server" SelectionMode="Multiple" Rows="6" Width="160" /></td></tr></table>
    <p><asp:Button ID="Button1" runat="server" Text="提交" OnClick="Button1_Click" /></p>
    <asp:HiddenField ID="FID" runat="server" />
    <asp:HiddenField ID="Hiddennodeid" runat="server" />
    </form>
</body>
</html>
