<%@ Page Language="C#" AutoEventWireup="true" CodeFile="faculty_home.aspx.cs" Inherits="Faculty_faculty_home" %>
<!DOCTYPE html>
<html>
<head runat="server"><title>Faculty home</title></head>
<body>
    <h2>Faculty home</h2>
    <ul>
        <li><a href="add_question.aspx">Questions</a></li>
        <li><a href="set_exam.aspx">Set exam</a></li>
        <li><a href="settings.aspx">Settings</a></li>
    </ul>
</body>
</html>
