<%@ Page Language="C#" Inherits="manage_SiteServer_PayOnline" %>
<!DOCTYPE html>
<html>
<head id="Head1" runat="server">
    <meta charset="utf-8" />
    <title>在线支付</title>
</head>
<body>
    <form id="form1" runat="server">
    <h3>在线支付</h3>
    </form>
</body>
</html>
