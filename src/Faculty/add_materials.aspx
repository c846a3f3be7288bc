<%@ Page Language="C#" AutoEventWireup="true" CodeFile="add_materials.aspx.cs" Inherits="Faculty_add_materials" %>
<!DOCTYPE html>
<html>
<head runat="server"><title>Materials</title></head>
<body>
<form id="form1" runat="server">
    <h2>Study materials</h2>
    <asp:Panel ID="Panel_materials" runat="server">
        <asp:GridView ID="GridView_materials" runat="server" AutoGenerateColumns="false" DataKeyNames="ID"
            AllowPaging="true" PageSize="10" OnPageIndexChanging="GridView_materials_PageIndexChanging" EmptyDataText="No materials yet.">
            <Columns>
                <asp:TemplateField HeaderText="Delete">
                    <ItemTemplate><asp:CheckBox ID="CheckBox_delete_material" runat="server" /></ItemTemplate>
                </asp:TemplateField>
                <asp:BoundField DataField="material_title" HeaderText="Title" />
                <asp:HyperLinkField DataNavigateUrlFields="filepath" DataNavigateUrlFormatString="../{0}" Text="Open" HeaderText="File" />
            </Columns>
        </asp:GridView>
        <asp:Label ID="label_success" runat="server" />
        <p>
            <asp:Button ID="Button_add_new_materials" runat="server" Text="Add new material" OnClick="Button_add_new_materials_Click" />
            <asp:Button ID="Button_delete" runat="server" Text="Delete" OnClick="Button_delete_Click" />
            <asp:Button ID="Button_back" runat="server" Text="Back" OnClick="Button_back_Click" />
        </p>
    </asp:Panel>
    <asp:Panel ID="Panel_add_materials" runat="server" Visible="false">
        <p>Title: <asp:TextBox ID="TextBox_material_title" runat="server" /></p>
        <p>File (.pdf, .doc, .docx, .ppt, .pptx, .xls, .xlsx): <asp:FileUpload ID="FileUpload_add_materials" runat="server" /></p>
        <asp:Button ID="btn_change" runat="server" Text="Upload" OnClick="btn_change_Click" />
        <asp:Button ID="btn_back" runat="server" Text="Back" OnClick="btn_back_Click" />
        <asp:Label ID="Label_file_upload" runat="server" />
    </asp:Panel>
</form>
</body>
</html>
