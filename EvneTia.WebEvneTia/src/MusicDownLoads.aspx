<%@ Page language="c#" AutoEventWireup="false" Inherits="EvneTia.WebEvneTia.MusicDownLoads" %>
<html>
<head><meta http-equiv="Content-Type" content="text/html; charset=utf-8"><title>下载 <%=strName%></title></head>
<body>
<p>歌手：<%=strNClass%><br>歌曲：<%=strName%><br><a href="<%=strURL%>">下载</a></p>
<p><a href="Default.aspx">首页</a></p>
</body>
</html>
