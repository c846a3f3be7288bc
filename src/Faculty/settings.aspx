<%@ Page Language="C#" AutoEventWireup="true" CodeFile="settings.aspx.cs" Inherits="Faculty_settings" %>
<!DOCTYPE html>
<html>
<head runat="server"><title>Settings</title></head>
<body>
    <h2>Settings</h2>
    <ul>
        <li><a href="account_settings.aspx">Account settings</a></li>
        <li><a href="change_password.aspx">Change password</a></li>
        <li><a href="change_profile_image.aspx">Change profile image</a></li>
        <li><a href="add_materials.aspx">Materials</a></li>
        <li><a href="faculty_home.aspx">Home</a></li>
    </ul>
</body>
</html>
