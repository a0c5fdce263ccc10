<%@ Page Language="C#" AutoEventWireup="true" Inherits="adminpanel.yoneticipaneli.kullaniciduzenle" %>
<!DOCTYPE html>
<html>
<head><meta charset="utf-8" /><title>Kullanıcı Düzenle</title></head>
<body>
<form id="form1" runat="server">
<p><a href="admindefault.aspx">Yönetim Paneli</a> <asp:Button ID="Button1" runat="server" Text="Çıkış" OnClick="Button1_Click" /></p>
<h1>Kullanıcı Düzenle</h1>
<p>No: <asp:TextBox ID="TextBox3" runat="server" ReadOnly="true" /></p>
<p>Kullanıcı Adı: <asp:TextBox ID="TextBox1" runat="server" /></p>
<p>Şifre: <asp:TextBox ID="TextBox2" runat="server" /></p>
<p><asp:Button ID="Button3" runat="server" Text="Kaydet" OnClick="Button3_Click" />
<asp:Button ID="Button2" runat="server" Text="Geri" OnClick="Button2_Click" /></p>
<asp:Label ID="Label1" runat="server" />
</form>
</body>
</html>
