<%@ Page language="c#" AutoEventWireup="false" Inherits="EvneTia.WebEvneTia.Manage.Tordenix_ManageSpecial_Batch" %>
<html>
<head><meta http-equiv="Content-Type" content="text/html; charset=utf-8"><title>批量添加歌曲</title></head>
<body>
<form id="Form1" method="post" runat="server">
<p><a href="Tordenix_ManageSpecial.aspx">专辑管理</a></p>
<p>公用地址 <asp:TextBox id="txtUrl" runat="server" Columns="50" /></p>
<p>歌曲名称 <asp:TextBox id="txtMusicName" runat="server" /></p>
<p>文件名称 <asp:TextBox id="txtFileName" runat="server" /></p>
<p><asp:Button id="btnTj" runat="server" Text="添加到列表" /></p>
<p><asp:ListBox id="lbMusic" runat="server" Rows="10" Width="400" /></p>
<p><asp:Button id="btnClear" runat="server" Text="清空列表" /> <asp:Button id="btnOk" runat="server" Text="添加到专辑" /></p>
</form>
</body>
</html>
