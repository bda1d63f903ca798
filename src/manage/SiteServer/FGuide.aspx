<%@ Page Language="C#" Inherits="ASP.manage_SiteServer_FGuide" %>
<!DOCTYPE html>
<html>
<head id="Head1" runat="server">
    <meta charset="utf-8" />
    <title>导入方案</title>
</head>
<body>
    <form id="formGuide" runat="server">
    <h3>导入主站为本站排定的方案</h3>
    <p><asp:LinkButton ID="LinkButton1" runat="server" Text="导入" OnClick="LinkButton1_Click" /></p>
    </form>
</body>
</html>
