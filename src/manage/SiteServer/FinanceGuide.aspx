<%@ Page Language="C#" Inherits="manage_SiteServer_FinanceGuide" %>
<!DOCTYPE html>
<html>
<head id="Head1" runat="server">
    <meta charset="utf-8" />
    <title>财务向导</title>
</head>
<body>
    <form id="form1" runat="server">
    <h3>财务向导</h3>
    </form>
</body>
</html>
