<%@ Page language="c#" AutoEventWireup="false" Inherits="EvneTia.WebEvneTia.Manage.Tordenix_ManageSpecial_Amend" %>
<html>
<head><meta http-equiv="Content-Type" content="text/html; charset=utf-8"><title>修改专辑</title></head>
<body>
<form id="Form1" method="post" runat="server">
<h3>修改专辑</h3>
<p>大类：<asp:DropDownList id="ddlClass" runat="server" AutoPostBack="true" />
小类：<asp:DropDownList id="ddlSClass" runat="server" AutoPostBack="true" />
歌手：<asp:DropDownList id="ddlNClass" runat="server" /></p>
<p>专辑名：<asp:TextBox id="txtName" runat="server" />
<asp:RequiredFieldValidator id="RequiredFieldValidator1" runat="server" ControlToValidate="txtName" ErrorMessage="请填写专辑名" /></p>
<p>语种：<asp:DropDownList id="ddlYY" runat="server"><asp:ListItem>国语</asp:ListItem><asp:ListItem>粤语</asp:ListItem><asp:ListItem>闽南语</asp:ListItem><asp:ListItem>英语</asp:ListItem><asp:ListItem>日语</asp:ListItem><asp:ListItem>韩语</asp:ListItem><asp:ListItem>其他</asp:ListItem></asp:DropDownList></p>
<p>公司：<asp:TextBox id="txtGongSi" runat="server" /></p>
<p>发行时间：<asp:TextBox id="txtTimes" runat="server" /></p>
<p>图片：<asp:TextBox id="txtPic" runat="server" /></p>
<p>简介：<asp:TextBox id="txtIntro" runat="server" TextMode="MultiLine" Rows="6" Columns="60" /></p>
<p><asp:Button id="btnOk" runat="server" Text="修改" />
<asp:Button id="btnClear" runat="server" Text="重置" CausesValidation="false" OnClientClick="this.form.reset();return false;" /></p>
<p><a href="Tordenix_ManageSpecial.aspx">专辑管理</a></p>
</form>
</body>
</html>
