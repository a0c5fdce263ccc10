<%@ Page Language="C#" AutoEventWireup="true" Inherits="adminpanel.yoneticipaneli.admindefault" %>
<!DOCTYPE html>
<html>
<head><meta charset="utf-8" /><title>Yönetim Paneli</title></head>
<body>
<form id="form1" runat="server">
<p><a href="admindefault.aspx">Yönetim Paneli</a> <asp:Button ID="Button1" runat="server" Text="Çıkış" OnClick="Button1_Click" /></p>
<h1>Yönetim Paneli</h1>
<ul>
  <li><a href="kullanicimodul.aspx">Kullanıcılar</a></li>
  <li><a href="menumodul.aspx">Menüler</a></li>
  <li><a href="kapakresimmodul.aspx">Kapak Resimleri</a></li>
  <li><a href="detaymodul.aspx">Detaylar</a></li>
</ul>
</form>
</body>
</html>
