<%@ Page language="c#" AutoEventWireup="false" Inherits="EvneTia.WebEvneTia.Manage.Tordenix_AddNClass" %>
<html>
<head><meta http-equiv="Content-Type" content="text/html; charset=utf-8"><title>EvneTia 管理</title></head>
<body>
<form id="Form1" method="post" runat="server">
<h3>歌手管理</h3>
<p><a href="Tordenix_AddSClass.aspx">返回类别</a></p>
<asp:DataList id="DataList1" runat="server">
  <ItemTemplate><h4><asp:Label id="Label1" runat="server" Text='<%# DataBinder.Eval(Container.DataItem,"Abcd") %>' /></h4>
    <asp:DataList id="DataList2" runat="server" RepeatColumns="4" OnItemCommand="dl_ItemCommand">
      <ItemTemplate><asp:Label id="NClassId" runat="server" Text='<%# DataBinder.Eval(Container.DataItem,"NClassId") %>' />
        <%# DataBinder.Eval(Container.DataItem,"NClass") %>
        <asp:LinkButton id="lkbTj" runat="server" CommandName="Tj" Text='<%# DataBinder.Eval(Container.DataItem,"IsGood") %>' />
        <a href='Tordenix_AddSpecial.aspx?NClassId=<%# DataBinder.Eval(Container.DataItem,"NClassId") %>'>添加专辑</a>
        <a href='Tordenix_ManageSpecial.aspx?NClassId=<%# DataBinder.Eval(Container.DataItem,"NClassId") %>'>专辑</a></ItemTemplate>
    </asp:DataList>
  </ItemTemplate>
</asp:DataList>
</form>
</body>
</html>
