<%@ Page Language="C#" Inherits="manage_SiteServer_AgentTopup" %>
<!DOCTYPE html>
<html>
<head id="Head1" runat="server">
    <meta charset="utf-8" />
    <title>代理充值</title>
</head>
<body>
    <form id="form1" runat="server">
    <h3>代理充值</h3>
    </form>
</body>
</html>
