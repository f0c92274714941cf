<%@ Page language="c#" AutoEventWireup="false" Inherits="EvneTia.WebEvneTia.Manage.Tordenix_welcome" %>
<html>
<head><meta http-equiv="Content-Type" content="text/html; charset=utf-8"><title>EvneTia 管理</title></head>
<body>
<h3>欢迎使用 EvneTia 管理</h3>
<p>请从左边的菜单选择要做的事。</p>
</body>
</html>
