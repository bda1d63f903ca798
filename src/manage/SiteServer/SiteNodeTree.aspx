<%@ Page Language="C#" Inherits="manage_SiteServer_SiteNodeTree" %>
<!DOCTYPE html>
<html>
<head id="Head1" runat="server">
    <meta charset="utf-8" />
    <title>选择节点</title>
    <script type="text/javascript">
        function SetNodeSelect(item, nodeid) {
            if (window.opener && window.opener.document.getElementById('hfNode')) {
                window.opener.document.getElementById('hfNode').value = nodeid;
            }
            window.close();
        }
    </script>
</head>
<body>
    <form id="form1" runat="server">
    <h3>选择节点</h3>
    <asp:TreeView ID="tvNav" runat="server" />
    </form>
</body>
</html>
