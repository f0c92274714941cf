<%@ Page language="c#" AutoEventWireup="false" Inherits="EvneTia.WebEvneTia.model.SpecialInfo" %>
<html>
<head><meta http-equiv="Content-Type" content="text/html; charset=utf-8"><title><%=strName%> - <%=strNClass%></title>
<script type="text/javascript" src="/playticked.js"></script></head>
<body>
<iframe src="../USearch.aspx" width="100%" height="80" frameborder="0"></iframe>
<p><a href="../index.htm">首页</a> | <a href="../music/Newzj.htm">最新专辑</a> | <a href="../music/indexwo2.htm">推荐专辑</a></p>
<h3><%=strNClass%> - <%=strName%></h3>
<asp:DataList id="MyDL" runat="server">
  <ItemTemplate><img src='../hits.aspx?SpecialFile=<%# DataBinder.Eval(Container.DataItem,"SpecialId") %>' width="0" height="0" alt="">
  <img src='<%# DataBinder.Eval(Container.DataItem,"pic") %>' alt=""><br>
  专辑：<%# DataBinder.Eval(Container.DataItem,"name") %><br>
  歌手：<a href='../s/<%# DataBinder.Eval(Container.DataItem,"NClassId") %>.htm'><%# DataBinder.Eval(Container.DataItem,"NClass") %></a>
  (<a href='../special/msp_<%# DataBinder.Eval(Container.DataItem,"NClassId") %>.htm'>全部专辑</a>)<br>
  语言：<%# DataBinder.Eval(Container.DataItem,"Yuyan") %><br>
  公司：<%# DataBinder.Eval(Container.DataItem,"Gongsi") %><br>
  发行：<%# DataBinder.Eval(Container.DataItem,"Times") %><br>
  简介：<%# DataBinder.Eval(Container.DataItem,"intro") %></ItemTemplate>
</asp:DataList>
<asp:DataGrid id="MyDG" runat="server" AutoGenerateColumns="false">
  <Columns>
    <asp:TemplateColumn><ItemTemplate><input type="checkbox" name="MusicId" value='<%# DataBinder.Eval(Container.DataItem,"id") %>'></ItemTemplate></asp:TemplateColumn>
    <asp:TemplateColumn HeaderText="歌曲"><ItemTemplate><a href='../m/<%# DataBinder.Eval(Container.DataItem,"id") %>.htm' target="_blank"><%# DataBinder.Eval(Container.DataItem,"MusicName") %></a></ItemTemplate></asp:TemplateColumn>
    <asp:BoundColumn DataField="NClassName" HeaderText="歌手" />
    <asp:BoundColumn DataField="Hits" HeaderText="人气" />
  </Columns>
</asp:DataGrid>
<input type="button" value="播放选中歌曲" onclick="return PlayTicked();">
</body>
</html>
