<%@ Page Language="C#" AutoEventWireup="true" Inherits="adminpanel.yoneticipaneli.menumodul" %>
<!DOCTYPE html>
<html>
<head><meta charset="utf-8" /><title>Menüler</title></head>
<body>
<form id="form1" runat="server">
<p><a href="admindefault.aspx">Yönetim Paneli</a> <asp:Button ID="Button1" runat="server" Text="Çıkış" OnClick="Button1_Click" /></p>
<h1>Menüler</h1>
<p>Kategori: <asp:DropDownList ID="DropDownList1" runat="server" AutoPostBack="true" OnSelectedIndexChanged="DropDownList1_SelectedIndexChanged">
  <asp:ListItem>Seçiniz</asp:ListItem>
  <asp:ListItem>Projeler</asp:ListItem>
  <asp:ListItem>Hizmetler</asp:ListItem>
  <asp:ListItem>Ürünler</asp:ListItem>
  <asp:ListItem>Hakkımızda</asp:ListItem>
</asp:DropDownList> <asp:Label ID="Label2" runat="server" Text="0" /></p>
<p>Menü Adı: <asp:TextBox ID="TextBox1" runat="server" /></p>
<p>Sıra: <asp:TextBox ID="TextBox2" runat="server" /></p>
<p>İngilizce Menü Adı: <asp:TextBox ID="TextBox3" runat="server" /></p>
<p>İngilizce Kategori Adı: <asp:TextBox ID="TextBox4" runat="server" /></p>
<p>Resim: <asp:FileUpload ID="FileUpload1" runat="server" /></p>
<p><asp:Button ID="Button3" runat="server" Text="Kaydet" OnClick="Button3_Click" /></p>
<asp:Label ID="Label1" runat="server" />
<table>
<asp:Repeater ID="rptUrunler" runat="server"><ItemTemplate>
  <tr><td><img src='../projefoto/<%# Eval("yol") %>' width="100" alt="" /></td><td><%# Eval("mad") %></td><td><%# Eval("sira") %></td>
  <td><a href='menuduzenle.aspx?urunNo2=<%# Eval("menuid") %>'>Düzenle</a></td>
  <td><a href='menusil.aspx?urunNo=<%# Eval("menuid") %>&amp;urunNo2=<%# Eval("yol") %>&amp;jeton=<%# Session["jeton"] %>'>Sil</a></td></tr>
</ItemTemplate></asp:Repeater>
</table>
</form>
</body>
</html>
