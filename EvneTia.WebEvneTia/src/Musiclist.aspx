<%@ Page language="c#" AutoEventWireup="false" Inherits="EvneTia.WebEvneTia.Musiclist" %>
<html>
<head><meta http-equiv="Content-Type" content="text/html; charset=utf-8"><title>播放列表</title></head>
<body>
<ol id="songs"></ol>
<audio id="player" controls autoplay></audio>
<p>本页地址：<a href="<%=strurl%>"><%=strurl%></a> | <a href="Default.aspx">首页</a></p>
<script type="text/javascript">
var songs=[],cur=0,player=document.getElementById("player");
function Insertsong(s){var f=s.split("|");songs.push(f);var li=document.createElement("li");
li.innerHTML='<a href="music.aspx?MusicFile='+f[4]+'" target="_blank">'+f[1]+'</a> - '+f[2];document.getElementById("songs").appendChild(li);}
function PlayNext(){if(cur<songs.length)player.src=songs[cur++][0];}
<%=play%>
player.onended=PlayNext;PlayNext();
</script>
</body>
</html>
