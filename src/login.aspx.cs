/*
 * Signs a faculty member in: the email and the MD5 hash of the typed password select the faculty
 * row, and one match stores its ids in the session and opens the faculty home page.
 */
using System;
using System.Data;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

public partial class login : System.Web.UI.Page
{
    Bussineslayer bl = new Bussineslayer();

    /******faculty login******/
    protected void Button_login_Click(object sender, EventArgs e)
    {
        string password = System.Web.Security.FormsAuthentication.HashPasswordForStoringInConfigFile(TextBox_password.Text, "MD5");
        DataTable faculty = bl.faculty_login(TextBox_email.Text, password);
        // Null means the database could not be read, and no match or several matches also fall to
        // the error message.
        if (faculty != null && faculty.Rows.Count == 1)
        {
            Session["user_id"] = faculty.Rows[0]["user_id"];
            Session["subject_id"] = faculty.Rows[0]["fk_subject_id"];
            Login_As.login_user_type = "Faculty";
            Response.Redirect("Faculty/faculty_home.aspx");
        }
        else
        {
            Label_login.Text = "Wrong email or password.";
            Label_login.ForeColor = System.Drawing.Color.Red;
            Label_login.Font.Bold = true;
        }
    }
}
