<%@ Page Language="C#" Inherits="manage_SiteServer_consumeNum" %>
<!DOCTYPE html>
<html>
<head id="Head1" runat="server">
    <meta charset="utf-8" />
    <title>消费记录</title>
</head>
<body>
    <form id="form1" runat="server">
    <h3>消费记录</h3>
    </form>
</body>
</html>
