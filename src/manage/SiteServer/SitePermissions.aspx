<%@ Page Language="C#" Inherits="manage_SiteServer_SitePermissions" %>
<!DOCTYPE html>
<html>
<head id="Head1" runat="server">
    <meta charset="utf-8" />
    <title>站点权限</title>
</head>
<body>
    <form id="form1" runat="server">
    <h3>站点权限</h3>
    </form>
</body>
</html>
