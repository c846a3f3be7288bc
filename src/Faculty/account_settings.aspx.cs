/*
 * Lets a logged-in faculty member view and edit their own first name, last name, email and
 * qualification. Page_Load first asks the business layer whether the session user is logged in,
 * then redirects anyone whose role is not Faculty. On the first request it fills the form from
 * that user's faculty row. On update, the custom validator rejects an email the business layer
 * reports as taken. Button_update_Click then builds a SET clause and a user_id condition for
 * bl.update, and reloads the form when the result is 1.
 */
using System;
using System.Collections;
using System.Data;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

public partial class Faculty_account_settings : System.Web.UI.Page
{
    Bussineslayer bl = new Bussineslayer();
    protected void Page_Load(object sender, EventArgs e)
    {
        string user_login_status = Login_As.login_user_type;

        // Convert.ToInt32 turns a missing session value into 0, so a visitor with no session is
        // checked as user 0. Response.Redirect ends the response by default, so nothing after it
        // runs.
        if (bl.logged_in(Convert.ToInt32(Session["user_id"])) == false)
        {/*---------------Invalid Login User----------------*/
            Response.Redirect("../login.aspx");
        }

        // Any role other than Faculty is sent away: Administrator goes to its own home page, while
        // Student and any other value go to the site default page.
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
        if (!IsPostBack)
        {
            // The form is filled only on the first request, so on a postback the values the user
            // typed are kept instead of being overwritten from the database.
            fill_account_seeting_page();
        }
    }

    /******fill account seeting page******/
    public void fill_account_seeting_page()
    {
        int user_id = Convert.ToInt32(Session["user_id"]);
        // Rows[0] assumes the query returns a row for this user. The stored qualification must
        // match a drop-down item for SelectedValue to accept it.
        DataTable fill_faculty_account_settings = bl.fill_account_settings_faculty(user_id);
        TextBox_first_name.Text = fill_faculty_account_settings.Rows[0]["first_name"].ToString();
        TextBox_last_name.Text = fill_faculty_account_settings.Rows[0]["last_name"].ToString();
        TextBox_email.Text = fill_faculty_account_settings.Rows[0]["email"].ToString();
        dropdownlist_qualification.SelectedValue = fill_faculty_account_settings.Rows[0]["qualification"].ToString();
    }
    /******check unique email******/
    protected void customvalid_unique_email_ServerValidate(object source, ServerValidateEventArgs args)
    {
        string email = TextBox_email.Text;
        int user_id = Convert.ToInt32(Session["user_id"]);
        string table_name = "faculty";
        // A true result fails validation, which stops Button_update_Click at its Page.IsValid
        // check.
        bool check_email = bl.check_unique_email_account_settings(email, user_id, table_name);
        if (check_email)
        {
            args.IsValid = false;
        }
    }

    /******update faculty******/
    protected void Button_update_Click(object sender, EventArgs e)
    {
        if (Page.IsValid)
        {
            int user_id = Convert.ToInt32(Session["user_id"]);
            // Each single quote is doubled so the text fits inside the single-quoted literals of
            // the SET clause, e.g. O'Neil becomes O''Neil.
            string first_name = TextBox_first_name.Text.Replace("'", "''");
            string last_name = TextBox_last_name.Text.Replace("'", "''");
            string email = TextBox_email.Text.Replace("'", "''");
            // This saves the item's display text, while loading sets SelectedValue, so text and
            // value must agree for the saved qualification to be reselected.
            string qualification = dropdownlist_qualification.SelectedItem.ToString().Replace("'", "''");

            Hashtable faculty_detail = new Hashtable();
            // For user 7 this gives first_name = 'Ann', last_name = '...', and so on, with the
            // condition user_id=7.
            string UPDATE_VALUE = "first_name = '" + first_name + "', last_name = '" + last_name + "', email = '" + email + "', qualification = '" + qualification + "'";
            string CONDITION = "user_id=" + user_id;

            faculty_detail.Add("TABLENAME", "faculty");
            faculty_detail.Add("UPDATEVALUE", UPDATE_VALUE);
            faculty_detail.Add("CONDITION", CONDITION);
            int status = bl.update(faculty_detail);
            // Only a status of exactly 1 counts as success; any other value shows the failure
            // message and leaves the form as typed.
            if (status == 1)
            {

                Label_successfull_update_account.Text = "Your data changed successfully.";
                Label_successfull_update_account.ForeColor = System.Drawing.Color.Green;
                Label_successfull_update_account.Font.Bold = true;
                fill_account_seeting_page();
            }

            else
            {
                Label_successfull_update_account.Text = "System down your data not changed successfully.";
                Label_successfull_update_account.ForeColor = System.Drawing.Color.Red;
                Label_successfull_update_account.Font.Bold = true;
            }
        }
    }

    protected void Button_back_Click(object sender, EventArgs e)
    {
        Response.Redirect("../Faculty/settings.aspx");
    }
}
