/*
 * Lets a logged-in faculty member change their password. Both the current and the new password are
 * hashed with MD5 through FormsAuthentication before they reach the business layer, so stored
 * values are read and written in that hashed form. Two server validators require the current
 * password to match and the new one to be at least six characters long. Only when the page is
 * valid does btn_change_Click store the new hash and clear the form.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

public partial class Faculty_change_password : System.Web.UI.Page
{
    Bussineslayer bl = new Bussineslayer();
    protected void Page_Load(object sender, EventArgs e)
    {
        string user_login_status = Login_As.login_user_type;

        if (bl.logged_in(Convert.ToInt32(Session["user_id"])) == false)
        {/*---------------Invalid Login User----------------*/
            Response.Redirect("../login.aspx");
        }

        if (user_login_status != "Faculty")
        {//if user is not faculty
            if (user_login_status == "Student")
            {
                Response.Redirect("../Default.aspx");
            }

            else if (user_login_status == "Administrator")
            {
                Response.Redirect("../Administrator/Default.aspx");
            }
            else
            {
                Response.Redirect("../Default.aspx");
            }
        }
    }


    /******check current password******/
    protected void CustomValidator_current_password_match_ServerValidate(object source, ServerValidateEventArgs args)
    {
        // The typed password is hashed the same way as on save, so it can be compared with the
        // stored value in the faculty table.
        string password = System.Web.Security.FormsAuthentication.HashPasswordForStoringInConfigFile(TextBox_current_password.Text, "MD5");
        int user_id = Convert.ToInt32(Session["user_id"]);
        string table_name = "faculty";
        bool check_password = bl.check_current_password(password, user_id, table_name);
        // A false result means the current password did not match, which blocks the change.
        if (!check_password)
        {
            args.IsValid = false;
        }
    }
    /******new password length check******/
    protected void CustomValidator_password_length_ServerValidate(object source, ServerValidateEventArgs args)
    {
        // This checks the raw text before hashing: six characters pass and five fail.
        if (TextBox_new_password.Text.Length < 6)
        {
            args.IsValid = false;
        }
    }
    /******back button******/
    protected void btn_back_Click(object sender, EventArgs e)
    {
        Response.Redirect("../Faculty/settings.aspx");
    }
    /******change password******/
    protected void btn_change_Click(object sender, EventArgs e)
    {
        if (Page.IsValid)
        {
            string password = System.Web.Security.FormsAuthentication.HashPasswordForStoringInConfigFile(TextBox_new_password.Text, "MD5");
            int user_id = Convert.ToInt32(Session["user_id"]);
            string table_name = "faculty";
            bool change_password = bl.change_password(password, user_id, table_name);
            // On success the boxes are cleared; on failure they keep their input so the user can
            // retry.
            if (change_password)
            {
                Label_successfull_change_password.Text = "Your password changed successfully!";
                Label_successfull_change_password.ForeColor = System.Drawing.Color.Green;
                Label_successfull_change_password.Font.Bold = true;
                refresh_change_password();
            }
            else
            {
                Label_successfull_change_password.Text = "System down you password not changed successfully.";
                Label_successfull_change_password.ForeColor = System.Drawing.Color.Red;
                Label_successfull_change_password.Font.Bold = true;
            }

        }
    }
    /******refresh change password form******/
    public void refresh_change_password()
    {
        TextBox_current_password.Text = null;
        TextBox_new_password.Text = null;
        TextBox_confirm_new_password.Text = null;
    }
}
