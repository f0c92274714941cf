<%@ Page language="c#" AutoEventWireup="false" Inherits="EvneTia.WebEvneTia.SongWords" %>
<html>
<head><meta http-equiv="Content-Type" content="text/html; charset=utf-8"><title>歌词</title></head>
<body>
<asp:Label id="lblSongWords" runat="server" />
<p><a href="Default.aspx">首页</a></p>
</body>
</html>
