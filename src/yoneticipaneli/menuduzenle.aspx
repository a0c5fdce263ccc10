<%@ Page Language="C#" AutoEventWireup="true" Inherits="adminpanel.yoneticipaneli.menuduzenle" %>
<!DOCTYPE html>
<html>
<head><meta charset="utf-8" /><title>Menü Düzenle</title></head>
<body>
<form id="form1" runat="server">
<p><a href="admindefault.aspx">Yönetim Paneli</a> <asp:Button ID="Button1" runat="server" Text="Çıkış" OnClick="Button1_Click" /></p>
<h1>Menü Düzenle</h1>
<p>Kategori: <asp:DropDownList ID="DropDownList1" runat="server" AutoPostBack="true" OnSelectedIndexChanged="DropDownList1_SelectedIndexChanged">
  <asp:ListItem>Seçiniz</asp:ListItem>
  <asp:ListItem>Projeler</asp:ListItem>
  <asp:ListItem>Hizmetler</asp:ListItem>
  <asp:ListItem>Ürünler</asp:ListItem>
  <asp:ListItem>Hakkımızda</asp:ListItem>
</asp:DropDownList> <asp:Label ID="Label2" runat="server" Text="0" /></p>
<p>No: <asp:TextBox ID="TextBox3" runat="server" ReadOnly="true" /></p>
<p>Menü Adı: <asp:TextBox ID="TextBox1" runat="server" /></p>
<p>Sıra: <asp:TextBox ID="TextBox2" runat="server" /></p>
<p>İngilizce Kategori Adı: <asp:TextBox ID="TextBox5" runat="server" /></p>
<p>İngilizce Menü Adı: <asp:TextBox ID="TextBox6" runat="server" /></p>
<p>Resim: <asp:TextBox ID="TextBox4" runat="server" ReadOnly="true" /><br />
<asp:Image ID="Image1" runat="server" Width="200" /><br />
<asp:FileUpload ID="FileUpload1" runat="server" /></p>
<p><asp:Button ID="Button3" runat="server" Text="Kaydet" OnClick="Button3_Click" /></p>
<asp:Label ID="Label1" runat="server" />
</form>
</body>
</html>
