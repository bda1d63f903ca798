<%@ Page Language="C#" Inherits="manage_SiteServer_Synchronization" %>
<!DOCTYPE html>
<html>
<head id="Head1" runat="server">
    <meta charset="utf-8" />
    <title>同步设置</title>
</head>
<body>
    <form id="form1" runat="server">
    <h3>同步设置</h3>
    </form>
</body>
</html>
