<%@ Page Language="C#" AutoEventWireup="true" Inherits="adminpanel.yoneticipaneli.menusil" %>
<!DOCTYPE html>
<html>
<head><meta charset="utf-8" /><title>Menü Sil</title>
<script>
function AdreseGit(adres) { alert('Menü Silindi.'); location.href = adres; }
function AdreseGit2(adres) { alert('Bu menüye ait kapak resimleri var, menü silinmedi.'); location.href = adres; }
</script>
</head>
<body>
<form id="form1" runat="server">
<asp:Literal ID="ltrmesaj" runat="server" />
<p><a href="admindefault.aspx">Yönetim Paneli</a></p>
<asp:Label ID="Label1" runat="server" /> <asp:Label ID="Label2" runat="server" /> <asp:Label ID="Label3" runat="server" />
</form>
</body>
</html>
