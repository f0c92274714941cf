<%@ Page language="c#" AutoEventWireup="false" Inherits="EvneTia.WebEvneTia.User.UserMusicBox" %>
<%@ Register TagPrefix="uc1" TagName="UCSearch" Src="UCSearch.ascx" %>
<html>
<head><meta http-equiv="Content-Type" content="text/html; charset=utf-8"><title>我的音乐盒</title>
<script type="text/javascript">
function PlayTicked(){var ids="";var b=document.getElementsByTagName("input");
for(var i=0;i<b.length;i++)if(b[i].type=="checkbox"&&b[i].checked)ids+=","+b[i].getAttribute("mid");
if(ids=="")alert("请至少选择一首歌曲！");else window.open("../Musiclist.aspx?MusicPls="+ids);return false;}
</script></head>
<body>
<form id="Form1" method="post" runat="server">
<uc1:UCSearch id="UCSearch1" runat="server" />
<h3><%= strUserName %> 的音乐盒</h3>
<asp:DataList id="DataList1" runat="server" RepeatColumns="2">
  <ItemTemplate><input type="checkbox" id="ckb" runat="server" value='<%# DataBinder.Eval(Container.DataItem,"Id") %>' mid='<%# DataBinder.Eval(Container.DataItem,"MusicId") %>'>
  <a href='../music.aspx?MusicFile=<%# DataBinder.Eval(Container.DataItem,"MusicId") %>' target="_blank"><%# DataBinder.Eval(Container.DataItem,"MusicName") %></a>
  - <a href='../SingerMusicList.aspx?NClassId=<%# DataBinder.Eval(Container.DataItem,"NClassId") %>'><%# DataBinder.Eval(Container.DataItem,"NClassName") %></a></ItemTemplate>
</asp:DataList>
<asp:Button id="Button1" runat="server" Text="播放选中歌曲" OnClientClick="return PlayTicked();" />
<asp:Button id="btnDel" runat="server" Text="删除选中歌曲" />
</form>
</body>
</html>
