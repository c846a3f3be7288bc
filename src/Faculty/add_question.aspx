<%@ Page Language="C#" AutoEventWireup="true" CodeFile="add_question.aspx.cs" Inherits="Faculty_add_question" %>
<!DOCTYPE html>
<html>
<head runat="server"><title>Questions</title></head>
<body>
<form id="form1" runat="server">
    <h2>Questions</h2>
    <p><a href="faculty_home.aspx">Home</a></p>
    <asp:Panel ID="Panel_add_new_question" runat="server">
        <asp:GridView ID="GridView_edit_question" runat="server" AutoGenerateColumns="false" DataKeyNames="question_id"
            AllowPaging="true" PageSize="10" OnPageIndexChanging="GridView_edit_question_PageIndexChanging"
            OnRowCommand="GridView_edit_question_RowCommand" EmptyDataText="No questions yet.">
            <Columns>
                <asp:TemplateField HeaderText="Delete">
                    <ItemTemplate><asp:CheckBox ID="CheckBox_delete_question" runat="server" /></ItemTemplate>
                </asp:TemplateField>
                <asp:BoundField DataField="question" HeaderText="Question" />
                <asp:BoundField DataField="correct_answer" HeaderText="Answer" />
                <asp:ButtonField CommandName="edit_question" ButtonType="Button" Text="Edit" />
            </Columns>
        </asp:GridView>
        <asp:Label ID="label_success" runat="server" />
        <p>
            <asp:Button ID="Button_add_new_question" runat="server" Text="Add new question" OnClick="Button_add_new_question_Click" />
            <asp:Button ID="Button_delete" runat="server" Text="Delete" OnClick="Button_delete_Click" />
        </p>
    </asp:Panel>
    <asp:Panel ID="Panel_edit_new_question" runat="server" Visible="false">
        <asp:HiddenField ID="HiddenField_save_type" runat="server" />
        <asp:HiddenField ID="HiddenField_question_id" runat="server" />
        <p>Question id: <asp:TextBox ID="TextBox_question_id" runat="server" ReadOnly="true" />
            Subject id: <asp:TextBox ID="TextBox_fk_subject_id" runat="server" ReadOnly="true" /></p>
        <p>Question: <asp:TextBox ID="TextBox_question" runat="server" Width="400" />
            <asp:CustomValidator ID="CustomValidator_unique_question" runat="server" OnServerValidate="CustomValidator_unique_question_ServerValidate"
                ForeColor="Red" ErrorMessage="This question is already stored." /></p>
        <p>Option A: <asp:TextBox ID="TextBox_optionA" runat="server" /></p>
        <p>Option B: <asp:TextBox ID="TextBox_optionB" runat="server" /></p>
        <p>Option C: <asp:TextBox ID="TextBox_optionC" runat="server" /></p>
        <p>Option D: <asp:TextBox ID="TextBox_optionD" runat="server" />
            <asp:CustomValidator ID="CustomValidator_all_option_different" runat="server" OnServerValidate="CustomValidator_all_option_different_ServerValidate"
                ForeColor="Red" ErrorMessage="All four options must be different." /></p>
        <p>Correct answer: <asp:TextBox ID="TextBox_correct_answer" runat="server" />
            <asp:CustomValidator ID="CustomValidator_correct_answer_match_with_four_option" runat="server"
                OnServerValidate="CustomValidator_correct_answer_match_with_four_option_ServerValidate"
                ForeColor="Red" ErrorMessage="The correct answer must be one of the four options." /></p>
        <p>Type:
            <asp:RadioButtonList ID="RadioButtonList_question_type" runat="server" RepeatLayout="Flow" RepeatDirection="Horizontal">
                <asp:ListItem Value="1" Selected="True">Real exam</asp:ListItem>
                <asp:ListItem Value="0">Practice</asp:ListItem>
            </asp:RadioButtonList></p>
        <p>Marks: <asp:TextBox ID="TextBox_marks" runat="server" /></p>
        <asp:Button ID="btn_save" runat="server" Text="Save" OnClick="btn_save_Click" />
        <asp:Button ID="btn_back" runat="server" Text="Back" OnClick="btn_back_Click" CausesValidation="false" />
        <asp:Label ID="lbl_question_add_successfully" runat="server" />
    </asp:Panel>
</form>
</body>
</html>
