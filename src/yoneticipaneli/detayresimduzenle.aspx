<%@ Page Language="C#" AutoEventWireup="true" Inherits="adminpanel.yoneticipaneli.detayresimduzenle" %>
<!DOCTYPE html>
<html>
<head><meta charset="utf-8" /><title>Detay Resmi Düzenle</title></head>
<body>
<form id="form1" runat="server">
<p><a href="admindefault.aspx">Yönetim Paneli</a> <asp:Button ID="Button1" runat="server" Text="Çıkış" OnClick="Button1_Click" /></p>
<h1>Detay Resmi Düzenle</h1>
<p><asp:Label ID="Label2" runat="server" /> <asp:Label ID="Label3" runat="server" /> <asp:Label ID="Label5" runat="server" /></p>
<p><asp:Image ID="Image1" runat="server" Width="300" /></p>
<p>Yeni Resim: <asp:FileUpload ID="FileUpload1" runat="server" /></p>
<p>Açıklama: <asp:TextBox ID="TextBox1" runat="server" /></p>
<p>İngilizce: <asp:TextBox ID="TextBox2" runat="server" /></p>
<p><asp:Button ID="Button3" runat="server" Text="Kaydet" OnClick="Button3_Click" /> <a href="detaymodul.aspx">Geri</a></p>
<asp:Label ID="Label1" runat="server" />
</form>
</body>
</html>
