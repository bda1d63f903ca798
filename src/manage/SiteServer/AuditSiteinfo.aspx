<%@ Page Language="C#" Inherits="manage_SiteServer_AuditSiteinfo" %>
<!DOCTYPE html>
<html>
<head id="Head1" runat="server">
    <meta charset="utf-8" />
    <title>审核子站信息</title>
</head>
<body>
    <form id="form1" runat="server">
    <h3>审核子站信息</h3>
    </form>
</body>
</html>
