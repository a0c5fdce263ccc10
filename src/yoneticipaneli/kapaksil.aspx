<%@ Page Language="C#" AutoEventWireup="true" Inherits="adminpanel.kapaksil" %>
<!DOCTYPE html>
<html>
<head><meta charset="utf-8" /><title>Kapak Sil</title></head>
<body>
<form id="form1" runat="server">
<asp:Literal ID="ltrmesaj" runat="server" />
<asp:Label ID="Label1" runat="server" /> <asp:Label ID="Label2" runat="server" /> <asp:Label ID="Label3" runat="server" /> <asp:Label ID="Label4" runat="server" />
</form>
</body>
</html>
