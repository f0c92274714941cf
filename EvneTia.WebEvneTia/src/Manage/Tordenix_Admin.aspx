<%@ Page language="c#" AutoEventWireup="false" Inherits="EvneTia.WebEvneTia.Manage.Tordenix_Admin" %>
<html>
<head><meta http-equiv="Content-Type" content="text/html; charset=utf-8"><title>EvneTia 管理</title></head>
<frameset rows="60,*,30">
  <frame name="top" src="Tordenix_Admin_Top.aspx" scrolling="no">
  <frameset cols="180,*">
    <frame name="left" src="Tordenix_left.aspx">
    <frame name="main" src="Tordenix_welcome.aspx">
  </frameset>
  <frame name="bottom" src="bottom.aspx" scrolling="no">
</frameset>
</html>
