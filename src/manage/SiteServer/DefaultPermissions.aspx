<%@ Page Language="C#" Inherits="manage_SiteServer_DefaultPermissions" %>
<!DOCTYPE html>
<html>
<head id="Head1" runat="server">
    <meta charset="utf-8" />
    <title>默认权限</title>
</head>
<body>
    <form id="form1" runat="server">
    <h3>默认权限</h3>
    </form>
</body>
</html>
