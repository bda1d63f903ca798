<%@ Page Language="C#" Inherits="manage_SiteServer_SiteNode" %>
<!DOCTYPE html>
<html>
<head id="Head1" runat="server">
    <meta charset="utf-8" />
    <title>子站节点</title>
    <script type="text/javascript">
        function postBackByObject() {
        }
    </script>
</head>
<body>
    <form id="form1" runat="server">
    <h3>子站节点</h3>
    <table><tr id="tr2" runat="server"><td><asp:TreeView ID="tvNav" runat="server" /></td></tr></table>
    </form>
</body>
</html>
