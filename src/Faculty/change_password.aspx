<%@ Page Language="C#" AutoEventWireup="true" CodeFile="change_password.aspx.cs" Inherits="Faculty_change_password" %>
<!DOCTYPE html>
<html>
<head runat="server"><title>Change password</title></head>
<body>
<form id="form1" runat="server">
    <h2>Change password</h2>
    <p>Current password: <asp:TextBox ID="TextBox_current_password" runat="server" TextMode="Password" />
        <asp:CustomValidator ID="CustomValidator_current_password_match" runat="server" ControlToValidate="TextBox_current_password"
            ValidateEmptyText="true" OnServerValidate="CustomValidator_current_password_match_ServerValidate" ForeColor="Red"
            ErrorMessage="The current password is wrong." /></p>
    <p>New password: <asp:TextBox ID="TextBox_new_password" runat="server" TextMode="Password" />
        <asp:CustomValidator ID="CustomValidator_password_length" runat="server" ControlToValidate="TextBox_new_password"
            ValidateEmptyText="true" OnServerValidate="CustomValidator_password_length_ServerValidate" ForeColor="Red"
            ErrorMessage="The new password must have at least 6 characters." /></p>
    <p>Confirm new password: <asp:TextBox ID="TextBox_confirm_new_password" runat="server" TextMode="Password" />
        <asp:CompareValidator ID="CompareValidator_confirm_new_password" runat="server" ControlToValidate="TextBox_confirm_new_password"
            ControlToCompare="TextBox_new_password" ForeColor="Red" ErrorMessage="The new passwords do not match." /></p>
    <asp:Button ID="btn_change" runat="server" Text="Change" OnClick="btn_change_Click" />
    <asp:Button ID="btn_back" runat="server" Text="Back" OnClick="btn_back_Click" CausesValidation="false" />
    <asp:Label ID="Label_successfull_change_password" runat="server" />
</form>
</body>
</html>
