<%@ Page Language="C#" AutoEventWireup="true" Inherits="adminpanel.detayresimsil" %>
<!DOCTYPE html>
<html>
<head><meta charset="utf-8" /><title>Detay Resmi Sil</title>
<script>function AdreseGit(adres) { alert('Resim Silindi.'); location.href = adres; }</script>
</head>
<body>
<form id="form1" runat="server">
<asp:Literal ID="ltrmesaj" runat="server" />
<p><a href="admindefault.aspx">Yönetim Paneli</a></p>
<asp:Label ID="Label1" runat="server" />
</form>
</body>
</html>
