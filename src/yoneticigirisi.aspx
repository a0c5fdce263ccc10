<%@ Page Language="C#" AutoEventWireup="true" Inherits="adminpanel.yoneticigirisi" %>
<!DOCTYPE html>
<html>
<head runat="server"><meta charset="utf-8" /><title>Yönetici Girişi</title></head>
<body>
<form id="form1" runat="server">
  <h1>Yönetici Girişi</h1>
  <p>Kullanıcı Adı: <asp:TextBox ID="kadi" runat="server" /></p>
  <p>Şifre: <asp:TextBox ID="sifre" runat="server" TextMode="Password" /></p>
  <p><asp:CheckBox ID="ckbHatirla" runat="server" Text="Beni Hatırla" /></p>
  <p><asp:Button ID="Button1" runat="server" Text="Giriş" OnClick="Button1_Click" /></p>
  <asp:Label ID="Label1" runat="server" />
</form>
</body>
</html>
