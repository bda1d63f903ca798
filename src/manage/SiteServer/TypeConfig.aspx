<%@ Page Language="C#" Inherits="manage_SiteServer_TypeConfig" %>
<!DOCTYPE html>
<html>
<head id="Head1" runat="server">
    <meta charset="utf-8" />
    <title>类型配置</title>
</head>
<body>
    <form id="form1" runat="server">
    <h3>类型配置</h3>
    </form>
</body>
</html>
