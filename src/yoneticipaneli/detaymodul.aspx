<%@ Page Language="C#" AutoEventWireup="true" Inherits="adminpanel.yoneticipaneli.detaymodul" %>
<!DOCTYPE html>
<html>
<head><meta charset="utf-8" /><title>Detaylar</title></head>
<body>
<form id="form1" runat="server">
<p><a href="admindefault.aspx">Yönetim Paneli</a> <asp:Button ID="Button1" runat="server" Text="Çıkış" OnClick="Button1_Click" /></p>
<h1>Detaylar</h1>
<p>Menü: <asp:DropDownList ID="DropDownList1" runat="server" AutoPostBack="true" AppendDataBoundItems="true" OnSelectedIndexChanged="DropDownList1_SelectedIndexChanged">
  <asp:ListItem Value="0">Seçiniz</asp:ListItem>
</asp:DropDownList>
Kapak: <asp:DropDownList ID="DropDownList2" runat="server" AutoPostBack="true" OnSelectedIndexChanged="DropDownList2_SelectedIndexChanged" /></p>
<p><asp:Label ID="Label6" runat="server" /></p>
<p><asp:Label ID="Label2" runat="server" /> <asp:Label ID="Label5" runat="server" Text="0" /> <asp:Label ID="Label7" runat="server" />
<asp:Label ID="Label8" runat="server" /> <asp:Label ID="Label9" runat="server" /> <asp:Label ID="Label3" runat="server" />
<asp:Label ID="Label11" runat="server" /> <asp:Label ID="Label4" runat="server" /></p>
<h2>Metinsel Bilgi</h2>
<p>Türkçe:<br /><asp:TextBox ID="TextBox2" runat="server" TextMode="MultiLine" Rows="6" Columns="60" /></p>
<p>İngilizce:<br /><asp:TextBox ID="TextBox4" runat="server" TextMode="MultiLine" Rows="6" Columns="60" /></p>
<p><asp:Button ID="Button4" runat="server" Text="Bilgiyi Kaydet" OnClick="Button4_Click" /></p>
<h2>Resimler</h2>
<p><asp:FileUpload ID="FileUpload1" runat="server" multiple="multiple" /></p>
<p>Açıklama: <asp:TextBox ID="TextBox1" runat="server" /> İngilizce: <asp:TextBox ID="TextBox3" runat="server" /></p>
<p><asp:Button ID="Button3" runat="server" Text="Resim Ekle" OnClick="Button3_Click" /></p>
<asp:Label ID="Label1" runat="server" />
<table>
<asp:Repeater ID="rptUrunler" runat="server" OnItemCommand="rptUrunler_ItemCommand"><ItemTemplate>
  <tr><td><img src='../projeresim/<%# Eval("resyol") %>' width="100" alt="" /></td><td><%# Eval("bilgi") %></td><td><%# Eval("engbilgi") %></td>
  <td><asp:LinkButton ID="LinkButton1" runat="server" CommandName="Delete" CommandArgument='<%# Eval("resyol") + "," + Eval("sayac") %>' Text="Sil" /></td>
  <td><a href='detayresimduzenle.aspx?urunNo=<%# Eval("sayac") %>'>Düzenle</a></td>
  <td><a href='detayresimsil.aspx?urunNo=<%# Eval("resyol") %>&amp;jeton=<%# Session["jeton"] %>'>Kaldır</a></td></tr>
</ItemTemplate></asp:Repeater>
</table>
</form>
</body>
</html>
