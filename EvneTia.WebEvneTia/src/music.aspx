<%@ Page language="c#" AutoEventWireup="false" Inherits="EvneTia.WebEvneTia.Music" %>
<html>
<head><meta http-equiv="Content-Type" content="text/html; charset=utf-8"><title><%=SongName%> - <%=Singer%></title></head>
<body>
<h3><%=Singer%> - <%=SongName%></h3>
<script type="text/javascript">var url="";var src="<%=MusicPath%>";</script>
<audio id="player" controls autoplay></audio>
<script type="text/javascript">document.getElementById("player").src=src;</script>
<p><a href="SongWords.aspx?Id=<%=strID%>">歌词</a> | <a href="MusicDownLoads.aspx?Id=<%=strID%>">下载</a> | <a href="User/UserMusicBox.aspx?Id=<%=strID%>">加入音乐盒</a> | <a href="Default.aspx">首页</a></p>
<div><%=SongWord%></div>
</body>
</html>
