<%@ Page Language="C#" Inherits="manage_SiteServer_LogManage" %>
<!DOCTYPE html>
<html>
<head id="Head1" runat="server">
    <meta charset="utf-8" />
    <title>日志管理</title>
</head>
<body>
    <form id="form1" runat="server">
    <h3>日志管理</h3>
    </form>
</body>
</html>
