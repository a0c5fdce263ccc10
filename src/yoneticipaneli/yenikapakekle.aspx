<%@ Page Language="C#" AutoEventWireup="true" Inherits="adminpanel.yoneticipaneli.yenikapakekle" %>
<!DOCTYPE html>
<html>
<head><meta charset="utf-8" /><title>Yeni Kapak Ekle</title></head>
<body>
<form id="form1" runat="server">
<p><a href="admindefault.aspx">Yönetim Paneli</a> <asp:Button ID="Button1" runat="server" Text="Çıkış" OnClick="Button1_Click" /></p>
<h1>Yeni Kapak Ekle</h1>
<p>Menü: <asp:DropDownList ID="DropDownList1" runat="server" AppendDataBoundItems="true">
  <asp:ListItem Value="0">Seçiniz</asp:ListItem>
</asp:DropDownList></p>
<p>Ad: <asp:TextBox ID="TextBox1" runat="server" /></p>
<p>İngilizce Ad: <asp:TextBox ID="TextBox2" runat="server" /></p>
<p>Sıra: <asp:TextBox ID="TextBox3" runat="server" /></p>
<p>Resim: <asp:FileUpload ID="FileUpload1" runat="server" /></p>
<p><asp:Button ID="Button3" runat="server" Text="Kaydet" OnClick="Button3_Click" /> <a href="kapakresimmodul.aspx">Geri</a></p>
<asp:Label ID="Label1" runat="server" />
</form>
</body>
</html>
