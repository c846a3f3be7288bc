<%@ Page Language="C#" AutoEventWireup="true" CodeFile="account_settings.aspx.cs" Inherits="Faculty_account_settings" %>
<!DOCTYPE html>
<html>
<head runat="server"><title>Account settings</title></head>
<body>
<form id="form1" runat="server">
    <h2>Account settings</h2>
    <p>First name: <asp:TextBox ID="TextBox_first_name" runat="server" /></p>
    <p>Last name: <asp:TextBox ID="TextBox_last_name" runat="server" /></p>
    <p>Email: <asp:TextBox ID="TextBox_email" runat="server" />
        <asp:CustomValidator ID="customvalid_unique_email" runat="server" ControlToValidate="TextBox_email"
            OnServerValidate="customvalid_unique_email_ServerValidate" ForeColor="Red"
            ErrorMessage="This email is already used by another account." /></p>
    <p>Qualification:
        <asp:DropDownList ID="dropdownlist_qualification" runat="server">
            <asp:ListItem>B.Tech</asp:ListItem>
            <asp:ListItem>M.Tech</asp:ListItem>
            <asp:ListItem>MCA</asp:ListItem>
            <asp:ListItem>M.Sc</asp:ListItem>
            <asp:ListItem>Ph.D</asp:ListItem>
        </asp:DropDownList></p>
    <asp:Button ID="Button_update" runat="server" Text="Update" OnClick="Button_update_Click" />
    <asp:Button ID="Button_back" runat="server" Text="Back" OnClick="Button_back_Click" CausesValidation="false" />
    <asp:Label ID="Label_successfull_update_account" runat="server" />
</form>
</body>
</html>
