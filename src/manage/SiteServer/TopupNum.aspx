<%@ Page Language="C#" Inherits="manage_SiteServer_TopupNum" %>
<!DOCTYPE html>
<html>
<head id="Head1" runat="server">
    <meta charset="utf-8" />
    <title>充值记录</title>
</head>
<body>
    <form id="form1" runat="server">
    <h3>充值记录</h3>
    </form>
</body>
</html>
