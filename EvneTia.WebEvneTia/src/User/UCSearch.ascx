<%@ Control Language="c#" AutoEventWireup="false" Inherits="EvneTia.WebEvneTia.User.UCSearch" %>
<div>
  <asp:Label id="lblMessage" runat="server" />
  <asp:HyperLink id="HyperLink1" runat="server" NavigateUrl="UserMusicBox.aspx">我的音乐盒</asp:HyperLink>
  <asp:HyperLink id="HyperLink2" runat="server" NavigateUrl="UserMusicSpecial.aspx">我的收藏专辑</asp:HyperLink>
  <a href="UpUser.aspx">修改资料</a>
  <a href="UpPassword.aspx">修改密码</a>
  <asp:HyperLink id="hlkLogin" runat="server" NavigateUrl="../logout.aspx">退出</asp:HyperLink>
  <a href="../Default.aspx">首页</a>
</div>
<div>
  <asp:TextBox id="txtSearch" runat="server" />
  <asp:DropDownList id="ddlSearch" runat="server">
    <asp:ListItem Value="1">歌曲</asp:ListItem>
    <asp:ListItem Value="2">专辑</asp:ListItem>
    <asp:ListItem Value="3">歌手</asp:ListItem>
  </asp:DropDownList>
  <asp:ImageButton id="ibtnSearch" runat="server" AlternateText="搜索" CausesValidation="false" />
</div>
