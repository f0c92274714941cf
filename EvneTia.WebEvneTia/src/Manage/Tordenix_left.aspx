<%@ Page language="c#" AutoEventWireup="false" Inherits="EvneTia.WebEvneTia.Manage.Tordenix_left" %>
<html>
<head><meta http-equiv="Content-Type" content="text/html; charset=utf-8"><title>EvneTia 管理</title></head>
<body>
<p><a href="Tordenix_ManageAdmin.aspx" target="main">管理员管理</a></p>
<p><a href="Tordenix_ManageUsers.aspx" target="main">会员管理</a></p>
<p><a href="Tordenix_EditClass.aspx" target="main">大类管理</a></p>
<p><a href="Tordenix_EditSClass.aspx" target="main">类别管理</a></p>
<p><a href="Tordenix_EditNClass.aspx" target="main">添加歌手</a></p>
<p><a href="Tordenix_AddSClass.aspx" target="main">歌手管理</a></p>
<p><a href="Tordenix_ManageSpecial.aspx" target="main">专辑管理</a></p>
<p><a href="Tordenix_ManageMusic.aspx" target="main">歌曲管理</a></p>
<p><a href="Tordenix_MyManageSpecial.aspx" target="main">会员专辑管理</a></p>
<p><a href="BuildMusic.aspx" target="main">生成静态页</a></p>
</body>
</html>
