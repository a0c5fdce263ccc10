<%@ Page Language="C#" AutoEventWireup="true" Inherits="adminpanel.yoneticipaneli.kullanicimodul" %>
<!DOCTYPE html>
<html>
<head><meta charset="utf-8" /><title>Kullanıcılar</title></head>
<body>
<form id="form1" runat="server">
<p><a href="admindefault.aspx">Yönetim Paneli</a> <asp:Button ID="Button1" runat="server" Text="Çıkış" OnClick="Button1_Click" /></p>
<h1>Kullanıcılar</h1>
<p><asp:Button ID="Button3" runat="server" Text="Yeni Kullanıcı" OnClick="Button2_Click" /></p>
<table>
<asp:Repeater ID="rptUrunler" runat="server"><ItemTemplate>
  <tr><td><%# Eval("k_adi") %></td>
  <td><a href='kullaniciduzenle.aspx?urunNo=<%# Eval("k_id") %>'>Düzenle</a></td>
  <td><a href='kullanicisil.aspx?urunNo=<%# Eval("k_id") %>&amp;jeton=<%# Session["jeton"] %>'>Sil</a></td></tr>
</ItemTemplate></asp:Repeater>
</table>
</form>
</body>
</html>
