<%@ Page language="c#" AutoEventWireup="false" Inherits="EvneTia.WebEvneTia.Manage.Tordenix_ManageMusic_Amend" %>
<html>
<head><meta http-equiv="Content-Type" content="text/html; charset=utf-8"><title>修改歌曲</title></head>
<body>
<form id="Form1" method="post" runat="server">
<h3>修改歌曲</h3>
<p>大类：<asp:DropDownList id="ddlClass" runat="server" AutoPostBack="true" />
小类：<asp:DropDownList id="ddlSClass" runat="server" AutoPostBack="true" />
歌手：<asp:DropDownList id="ddlNClass" runat="server" />
专辑：<asp:DropDownList id="ddlSpecial" runat="server" /></p>
<p>歌名：<asp:TextBox id="txtName" runat="server" /></p>
<p>地址：<asp:TextBox id="txtUrl" runat="server" Columns="60" /></p>
<p>歌词：<asp:TextBox id="txtWords" runat="server" TextMode="MultiLine" Rows="10" Columns="60" /></p>
<p><asp:Button id="btnOk" runat="server" Text="修改" />
<asp:Button id="btnClera" runat="server" Text="重置" OnClientClick="this.form.reset();return false;" /></p>
<p><a href="Tordenix_ManageMusic.aspx">歌曲管理</a></p>
</form>
</body>
</html>
