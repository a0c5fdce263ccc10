<%@ Page Language="C#" AutoEventWireup="true" Inherits="adminpanel.yoneticipaneli.kapakresimmodul" %>
<!DOCTYPE html>
<html>
<head><meta charset="utf-8" /><title>Kapak Resimleri</title></head>
<body>
<form id="form1" runat="server">
<p><a href="admindefault.aspx">Yönetim Paneli</a> <asp:Button ID="Button1" runat="server" Text="Çıkış" OnClick="Button1_Click" /></p>
<h1>Kapak Resimleri</h1>
<p>Menü: <asp:DropDownList ID="DropDownList1" runat="server" AutoPostBack="true" AppendDataBoundItems="true" OnSelectedIndexChanged="DropDownList1_SelectedIndexChanged">
  <asp:ListItem Value="0">Seçiniz</asp:ListItem>
</asp:DropDownList>
<asp:Label ID="Label2" runat="server" /> <asp:Label ID="Label3" runat="server" /> <asp:Label ID="Label4" runat="server" /></p>
<p><asp:Button ID="Button3" runat="server" Text="Yeni Kapak Ekle" OnClick="Button3_Click" /></p>
<asp:Label ID="Label1" runat="server" />
<table>
<asp:Repeater ID="rptUrunler" runat="server"><ItemTemplate>
  <tr><td><img src='../projefoto/<%# Eval("resyol") %>' width="100" alt="" /></td><td><%# Eval("ad") %></td>
  <td><a href='kapaksil.aspx?urunNo=<%# Eval("id") %>&amp;urunNo2=<%# Eval("resyol") %>&amp;urunNo3=<%# Eval("menuid") %>&amp;jeton=<%# Session["jeton"] %>'>Sil</a></td></tr>
</ItemTemplate></asp:Repeater>
</table>
</form>
</body>
</html>
