<%@ Page Language="C#" Inherits="manage_SiteServer_SubPermissions" %>
<!DOCTYPE html>
<html>
<head id="Head1" runat="server">
    <meta charset="utf-8" />
    <title>子站权限</title>
</head>
<body>
    <form id="form1" runat="server">
    <h3>子站权限</h3>
    </form>
</body>
</html>
