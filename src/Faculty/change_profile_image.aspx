<%@ Page Language="C#" AutoEventWireup="true" CodeFile="change_profile_image.aspx.cs" Inherits="Faculty_change_profile_image" %>
<!DOCTYPE html>
<html>
<head runat="server"><title>Change profile image</title></head>
<body>
<form id="form1" runat="server">
    <h2>Change profile image</h2>
    <p><asp:Image ID="Image_profile_image" runat="server" AlternateText="Profile image" Width="150" /></p>
    <p>New image (.jpg, .jpeg or .png, at most 5 MB): <asp:FileUpload ID="FileUpload_profile_image" runat="server" /></p>
    <asp:Button ID="btn_change_profile_image" runat="server" Text="Change" OnClick="btn_change_profile_image_Click" />
    <asp:Button ID="btn_back" runat="server" Text="Back" OnClick="btn_back_Click" />
    <asp:Label ID="Label_file_upload" runat="server" />
</form>
</body>
</html>
