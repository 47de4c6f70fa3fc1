<%@ Page Language="C#" %>
<%-- A plain sign-in stand-in: no password check and no user store. It sets the session values that
     the menu page reads and goes there. --%>
<script runat="server">
void SignIn(object sender, EventArgs e)
{
	Session["LogeedUser"] = txtUser.Text;
	Session["sessionCompany"] = txtCompany.Text;
	Session["sessionLocation"] = txtLocation.Text;
	Session["sessionAccyear"] = txtAccYear.Text;
	Response.Redirect("_Default.aspx");
}
</script>
<!DOCTYPE html>
<html>
<head><title>Sign in</title></head>
<body>
<form id="form1" runat="server">
User <asp:TextBox ID="txtUser" runat="server" /> Company <asp:TextBox ID="txtCompany" runat="server" />
Location <asp:TextBox ID="txtLocation" runat="server" /> Year <asp:TextBox ID="txtAccYear" runat="server" />
<asp:Button ID="btnSignIn" runat="server" Text="Sign in" OnClick="SignIn" />
</form>
</body>
</html>
