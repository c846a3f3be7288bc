/*
 * Lets a faculty user schedule an exam for the subject held in session, and start or stop exams
 * already scheduled for it. Page_Load checks login and role, keeps the session subject id in a
 * field, and on first load fills the subject name and the exam grid. Server validators require a
 * future start, an expiry at least a day after the start, a non-zero duration and a question count
 * within the subject's question bank. The set handler then refuses if an exam is already set for
 * the subject, and otherwise inserts a row through a hashtable of table name, columns and values.
 * The grid's row command flips an exam's active flag and allows only one running exam per subject.
 */
using System;
using System.Collections;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Globalization;
using System.Web.Mail;

public partial class Faculty_set_exam : System.Web.UI.Page
{
    private Bussineslayer bl = new Bussineslayer();
    protected void Page_Load(object sender, EventArgs e)
    {
        string login_user_type = Login_As.login_user_type;

        // This runs on every request, postbacks included, because fillgrid and the row command
        // read this field and ASP.NET runs Page_Load before control event handlers.
        session_subject_id = Convert.ToInt32(Session["subject_id"]);

        /* Check Logined in by any login or not */
        if (!(bl.logged_in(Convert.ToInt32(Session["user_id"]))))
        {
            Response.Redirect("../login.aspx");
        }
        /* Owner of page login check */
        if (login_user_type != "Faculty")
        {
            if (login_user_type == "Student")
            {
                Response.Redirect("../Default.aspx");
            }
            else if (login_user_type == "Administrator")
            {
                Response.Redirect("../Administrator/Default.aspx");
            }
            else
            {
                Response.Redirect("../Default.aspx");
            }
        }
        /* Owner of page login check */

        /* This load function run at first time. */
        if (!IsPostBack)
        {
            int subject_id = Convert.ToInt32(Session["subject_id"]);
            TextBox_subject.Text = bl.get_subject_name_by_id(subject_id);

            fillgrid();
        }
        /* This load function run at first time. */
    }

    private int session_subject_id;

    public void fillgrid()
    {
        // A null table means no exam is set for the subject, so both working panels are hidden and
        // only the not-set panel is shown. Otherwise the grid binds to the rows.
        DataTable dt = bl.get_set_real_exam_detail(session_subject_id);



        if (dt == null)
        {
            Panel_set_exam.Visible = false;
            Panel_update_exam.Visible = false;
            Panel_exam_not_set.Visible = true;
        }
        else
        {
            GridView_set_exam_detail.DataSource = dt;
            GridView_set_exam_detail.DataBind();
        }


    }

    protected void CustomValidator_exam_date_time_ServerValidate(object source, ServerValidateEventArgs args)
    {
        string exam_date_time = TextBox_exam_date_time.Text;

       DateTime today = DateTime.Now;


        DateTimeFormatInfo dateinfo = new DateTimeFormatInfo();
        // Reads the text as dd-MM-yyyy hh:mm:ss with a 12-hour clock and an AM/PM marker, and text
        // that cannot be parsed makes Convert.ToDateTime throw.
        dateinfo.ShortDatePattern = "dd-MM-yyyy hh':'mm':'ss tt";
        dateinfo.DateSeparator = "-";
        DateTime exam_date_time_in_date_time = Convert.ToDateTime(exam_date_time, dateinfo);

        // Compared with the server clock, only a strictly earlier time fails and a time equal to
        // now passes.
        if (exam_date_time_in_date_time < today)
        {
            args.IsValid = false;
        }

    }
    protected void Button_set_exam_Click(object sender, EventArgs e)
    {
        if (IsValid)
        {
            // A timestamp down to ten-thousandths of a second with a 12-hour hh, used only as
            // input to the hash below.
            string link_id = DateTime.Now.ToString("ddMMyyyyhhmmssffff");
            // Single quotes are doubled because the title is placed inside a quoted value in the
            // COLUMN_VALUES string below.
            string exam_title = TextBox_exam_title.Text.Replace("'", "''");
            string subject_id = Convert.ToInt32(Session["subject_id"]).ToString();
            string exam_date_time = TextBox_exam_date_time.Text;
            int exam_total_question = Convert.ToInt32(TextBox_total_question.Text);

            string exam_expire_date_time = TextBox_exam_expire_date_time.Text;

            /* Hours Min and second */
            string Hours = DropDownList_hours.SelectedValue;
            string Minute = DropDownList_minute.SelectedValue;
            string Second = DropDownList_second.SelectedValue;
            /* Hours Min and second */

            string exam_total_time = Hours + ":" + Minute + ":" + Second;


            // MD5 through HashPasswordForStoringInConfigFile yields a 32-character hex string,
            // which is stored as the exam's link_id.
            string encoded_link_id = FormsAuthentication.HashPasswordForStoringInConfigFile(link_id, "MD5");

            

            

            /* Check only this subject have set or not */
            bool check_real_exam_alreay_set_or_not = bl.check_real_exam_alreay_set_or_not(session_subject_id);

            // When the business layer reports an exam already set for this subject, the insert is
            // skipped and the message points the user to Update Exam.
            if (check_real_exam_alreay_set_or_not)
            {
                lbl_question_add_successfully.Text = "Exam alreay set for this subject. At a time only one exam can Start for this subject. Please Stop all exam in Update Exam.";
                lbl_question_add_successfully.ForeColor = System.Drawing.Color.Red;
                lbl_question_add_successfully.Font.Bold = true;
                return;
            }
            /* Check only this subject have set or not */

            Hashtable htable_set_exam = new Hashtable();
            htable_set_exam.Add("TABLENAME", "set_real_exam");
            htable_set_exam.Add("COLUMN_NAME", "fk_subject_id, exam_title, exam_date_time, exam_expire_date_time, exam_total_time, exam_total_question, link_id");
            // Values follow COLUMN_NAME in the same order, and each is quoted except
            // exam_total_question, which is an int.
            htable_set_exam.Add("COLUMN_VALUES", "'" + subject_id + "', '" + exam_title + "', '" + exam_date_time + "', '" + exam_expire_date_time + "', '" + exam_total_time + "', " + exam_total_question + ", '" + encoded_link_id + "'");
            int ret = bl.registration(htable_set_exam);
                       

            // Only -1 from registration is treated as failure, and any other value counts as
            // success.
            if (ret == -1)
            {
                lbl_question_add_successfully.Text = "System down exam not set successfully.";
                lbl_question_add_successfully.ForeColor = System.Drawing.Color.Red;
                lbl_question_add_successfully.Font.Bold = true;
                return;
            }
            Response.Write("<script type='text/javascript'>alert('Exam set Successfully!');</script>");
            // The form is cleared only after a successful insert, so on failure the entered values
            // stay in place.
            refresh_set_exam_question();
        }
    }

    public void refresh_set_exam_question()
    {
        TextBox_exam_title.Text = "";
        TextBox_exam_date_time.Text = "";
        TextBox_exam_expire_date_time.Text = "";
        TextBox_total_question.Text = "";

        // Resetting all three lists to "00" means CustomValidator_valid_time rejects the next
        // submit until a duration is picked again.
        DropDownList_hours.SelectedValue = "00";
        DropDownList_minute.SelectedValue = "00";
        DropDownList_second.SelectedValue = "00";
    }

    protected void CustomValidator_valid_time_ServerValidate(object source, ServerValidateEventArgs args)
    {
        // Only the all-zero combination fails, so a single non-zero part such as 00:00:30 is a
        // valid duration.
        if (DropDownList_hours.SelectedValue == "00" && DropDownList_minute.SelectedValue == "00" && DropDownList_second.SelectedValue == "00")
        {
            args.IsValid = false;
        }
    }
    protected void Button_back_Click(object sender, EventArgs e)
    {
        Response.Redirect("../Faculty/faculty_home.aspx");
    }

    /* Valdiation for checking exam expire date time is not valid or not */
    protected void CustomValidator_exam_expire_date_time_ServerValidate(object source, ServerValidateEventArgs args)
    {
        string exam_expire_date_time = TextBox_exam_expire_date_time.Text;

        string exam_date_time = TextBox_exam_date_time.Text;


        DateTimeFormatInfo dateinfo = new DateTimeFormatInfo();
        dateinfo.ShortDatePattern = "dd-MM-yyyy hh':'mm':'ss tt";
        dateinfo.DateSeparator = "-";
        DateTime exam_expire_date_time_in_date_time = Convert.ToDateTime(exam_expire_date_time, dateinfo);
        DateTime exam_date_time_in_date_time = Convert.ToDateTime(exam_date_time, dateinfo);

        DateTime exam_date_time_in_date_time_after_1_day = exam_date_time_in_date_time.AddDays(1);

        // Expiry must be at least one full day after the start. A start at 09:00 AM needs an
        // expiry at 09:00 AM the next day or later, so 08:59 AM the next day fails.
        if (exam_expire_date_time_in_date_time < exam_date_time_in_date_time_after_1_day)
        {
            args.IsValid = false;
        }

    }
    protected void btn_update_exam_Click(object sender, EventArgs e)
    {
        Panel_set_exam.Visible = false;
        Panel_update_exam.Visible = true;
        // The grid is rebound each time this panel opens, so flag changes made since the first
        // load appear.
        fillgrid();
    }
    protected void btn_back_Click(object sender, EventArgs e)
    {


        Panel_set_exam.Visible = true;
        Panel_update_exam.Visible = false;

    }

    protected void GridView_set_exam_detail_PageIndexChanging(object sender, GridViewPageEventArgs e)
    {
        // The new page index must be set before fillgrid rebinds, because the grid is rebound from
        // freshly fetched data.
        GridView_set_exam_detail.PageIndex = e.NewPageIndex;
        fillgrid();
    }
    
    protected void GridView_set_exam_detail_RowCommand(object sender, GridViewCommandEventArgs e)
    {
        //Determine the RowIndex of the Row whose Button was clicked.
       
        if (e.CommandName == "block_unblock")
        {
            
            // CommandArgument is read as the row index that selects this row's DataKeys.
            int rowIndex = Convert.ToInt32(e.CommandArgument.ToString());

            string Id = GridView_set_exam_detail.DataKeys[rowIndex].Values["id"].ToString();
            string active = GridView_set_exam_detail.DataKeys[rowIndex].Values["active"].ToString();

            // Flips the flag so that 1 becomes 0 and 0 becomes 1, and any other value passes
            // through unchanged.
            if (active == "1")
            {
                active = "0";
            }
            else if (active == "0")
            {
                active = "1";
            }

            /* At a time only one exam can Start for this subject */
            if (active == "1" && bl.check_real_exam_alreay_set_or_not(session_subject_id))
            {
                label_success.Text = "Exam alreay set for this subject. At a time only one exam can Start for this subject. Please Stop the other exam first.";
                label_success.ForeColor = System.Drawing.Color.Red;
                label_success.Font.Bold = true;
                return;
            }

            Hashtable htable_block_unblock = new Hashtable();
            // UPDATEVALUE and CONDITION are "column=value" fragments such as active=0 and id=7,
            // applied to set_real_exam.
            string str_active = "active=" + active;
            string str_id = "id=" + Id;
            htable_block_unblock.Add("TABLENAME", "set_real_exam");
            htable_block_unblock.Add("UPDATEVALUE", str_active);
            htable_block_unblock.Add("CONDITION", str_id);
            int ret = bl.update(htable_block_unblock);
            // Only a return of exactly 1 counts as success, and it rebinds the grid so the row's
            // button caption flips.
            if (ret == 1)
            {
                label_success.Text = "Stop Successfully";
                label_success.ForeColor = System.Drawing.Color.Green;
                label_success.Font.Bold = true;
                fillgrid();
            }
            else
            {
                label_success.Text = "Stop Unsuccessful";
                label_success.ForeColor = System.Drawing.Color.Red;
                label_success.Font.Bold = true;

            }
        }
    }
    protected void GridView_set_exam_detail_RowDataBound(object sender, GridViewRowEventArgs e)
    {
        if (e.Row.RowType == DataControlRowType.DataRow)
        {
            Button btn_block_unblock = (Button)e.Row.FindControl("btn_block_unblock");

            string active = GridView_set_exam_detail.DataKeys[e.Row.RowIndex].Values["active"].ToString();

            // The caption follows the row's active key, matching the toggle in the row command: 1
            // shows Stop and 0 shows Start.
            if (active == "1")
            {
                btn_block_unblock.Text = "Stop";
            }
            else if (active == "0")
            {
                btn_block_unblock.Text = "Start";
            }
        }
    }
    protected void CustomValidator_total_question_ServerValidate(object source, ServerValidateEventArgs args)
    {
        int subject_id = Convert.ToInt32(Session["subject_id"]);
        int total_real_question_in_this_subject = bl.get_total_real_question_in_subject(subject_id);

        int total_question = Convert.ToInt32(TextBox_total_question.Text);

        // The requested count may equal the subject's question total but not exceed it, so a
        // subject with 20 questions allows up to 20.
        if (total_question > total_real_question_in_this_subject)
        {
            args.IsValid = false;
        }

    }

}
