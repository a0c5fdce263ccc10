<%@ Page Language="C#" AutoEventWireup="true" Inherits="adminpanel._default" %>
<!DOCTYPE html>
<html>
<head><meta charset="utf-8" /><title>Ana Sayfa</title></head>
<body>
<div id="slider">
  <asp:Repeater ID="rptslider" runat="server"><ItemTemplate><img src='projefoto/<%# Eval("resyol") %>' alt="" /></ItemTemplate></asp:Repeater>
</div>
<ul id="menu1"><asp:Repeater ID="menux1" runat="server"><ItemTemplate><li><img src='projefoto/<%# Eval("resyol") %>' alt="" /> <%# Eval("ad") %></li></ItemTemplate></asp:Repeater></ul>
<ul id="menu2"><asp:Repeater ID="menux2" runat="server"><ItemTemplate><li><img src='projefoto/<%# Eval("resyol") %>' alt="" /> <%# Eval("ad") %></li></ItemTemplate></asp:Repeater></ul>
<ul id="menu3"><asp:Repeater ID="menux3" runat="server"><ItemTemplate><li><img src='projefoto/<%# Eval("resyol") %>' alt="" /> <%# Eval("ad") %></li></ItemTemplate></asp:Repeater></ul>
<h2>Hakkımızda</h2>
<ul id="hakkimizda"><asp:Repeater ID="listex" runat="server"><ItemTemplate><li><img src='projefoto/<%# Eval("resyol") %>' alt="" /> <%# Eval("ad") %></li></ItemTemplate></asp:Repeater></ul>
</body>
</html>
