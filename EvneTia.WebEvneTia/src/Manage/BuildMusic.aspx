<%@ Page language="c#" AutoEventWireup="false" Inherits="EvneTia.WebEvneTia.Manage.BuildMusic" %>
<html>
<head><meta http-equiv="Content-Type" content="text/html; charset=utf-8"><title>生成静态页</title></head>
<body>
<form id="Form1" method="post" runat="server">
<p><asp:LinkButton id="LinkButton1" runat="server">生成歌曲页</asp:LinkButton> (m/)</p>
<p><asp:LinkButton id="LinkButton2" runat="server">生成专辑页</asp:LinkButton> (musiclist/)</p>
<p><asp:LinkButton id="LinkButton3" runat="server">生成歌手分类页</asp:LinkButton> (music/)</p>
<p><asp:LinkButton id="LinkButton4" runat="server">生成歌手歌曲页</asp:LinkButton> (s/)</p>
<p><asp:LinkButton id="LinkButton5" runat="server">生成歌手专辑页</asp:LinkButton> (special/)</p>
<p><asp:LinkButton id="LinkButton6" runat="server">生成最新专辑页</asp:LinkButton> (music/Newzj.htm)</p>
<p><asp:LinkButton id="LinkButton7" runat="server">生成推荐专辑页</asp:LinkButton> (music/indexwo2.htm)</p>
<p><asp:LinkButton id="LinkButton8" runat="server">生成首页</asp:LinkButton> (index.htm)</p>
<p><a href="../index.htm" target="_blank">查看静态首页</a></p>
</form>
</body>
</html>
