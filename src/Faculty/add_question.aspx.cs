/*
 * Manages the question bank for the subject in Session["subject_id"]. It offers a paged grid of
 * that subject's questions, one shared form for adding or editing a question, and deletion of
 * checked rows. HiddenField_save_type carries the form's mode across postbacks: the add button
 * sets it to "insert" and the grid's edit command sets it to "update", and btn_save_Click branches
 * on it. Before saving, the page's custom validators ask the business layer whether the four
 * options are distinct and whether the answer matches an option. For inserts only, they also ask
 * whether the question text is new. Inserts and updates reach the business layer as hashtables of
 * SQL fragments.
 */
using System;
using System.Collections;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

public partial class Faculty_add_question : System.Web.UI.Page
{
    Bussineslayer bl = new Bussineslayer();
    /// <summary>
    /// Refreshed from the session on every request, so fillgrid always uses the current subject.
    /// </summary>
    int session_subject_id;
    protected void Page_Load(object sender, EventArgs e)
    {
        string user_login_status = Login_As.login_user_type;

        // This runs before the login checks; a missing subject converts to 0.
        session_subject_id = Convert.ToInt32(Session["subject_id"]);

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

        if(!IsPostBack){
            // The grid is bound only on first load, so paging, deletes and saves rebind it
            // themselves.
            fillgrid();
        }        
    }

    /************Fill grid**************/
    public void fillgrid() {
        GridView_edit_question.DataSource = bl.getquestiondetail(session_subject_id);
        GridView_edit_question.DataBind();
    }

    /*************************Grid view change event**************************/
    protected void GridView_edit_question_PageIndexChanging(object sender, GridViewPageEventArgs e)
    {
        // The grid is bound by hand, so it must be rebound after the page index changes.
        GridView_edit_question.PageIndex = e.NewPageIndex;
        fillgrid();
    }
    /*********************************delete question*********************************/
    protected void Button_delete_Click(object sender, EventArgs e)
    {
        int record_checked = 0;
        // As on the materials page, a flag records whether any box was ticked, and each checked
        // row is deleted separately by its question_id key.
        foreach (GridViewRow row in GridView_edit_question.Rows)
        {
            CheckBox chk = (CheckBox)row.FindControl("CheckBox_delete_question");

            if (chk.Checked == true)
            {
                record_checked = 1;
                string question_id = GridView_edit_question.DataKeys[row.RowIndex].Values["question_id"].ToString();
                DeleteData(question_id);

            }
        }
        if (record_checked == 0)
        {
            label_success.Text = "Please select a row.";
            label_success.ForeColor = System.Drawing.Color.Red;
            label_success.Font.Bold = true;
        }

        else
        {
            label_success.Text = "Deleted Successfully.";
            label_success.ForeColor = System.Drawing.Color.Green;
            label_success.Font.Bold = true;
            fillgrid();
        }
    }
    /********delete***********/
    public void DeleteData(string question_id)
    {
        Hashtable question_detail = new Hashtable();
        // For question 15 the condition is question_id=15.
        string CONDITION = "question_id=" + question_id;

        question_detail.Add("TABLENAME", "questions");
        question_detail.Add("CONDITION", CONDITION);
        bl.delete(question_detail);
    }
    /***********Grid view row command********/
    protected void GridView_edit_question_RowCommand(object sender, GridViewCommandEventArgs e)
    {
        // Only the edit_question command is handled; any other grid command does nothing here.
        if (e.CommandName == "edit_question")
        {

            // CommandArgument is used as an index into DataKeys, which holds only the rows of the
            // current page.
            int index = Convert.ToInt32(e.CommandArgument.ToString());

            string question_id = GridView_edit_question.DataKeys[index].Values["question_id"].ToString();

            // The Question fields are strings, so they copy straight into the text boxes.
            Question question = bl.getquestiondetailbyid_variable(question_id);

            HiddenField_question_id.Value = question.question_id;
            TextBox_question_id.Text = question.question_id;
            TextBox_fk_subject_id.Text = question.fk_subject_id;
            TextBox_question.Text = question.question;
            TextBox_optionA.Text = question.optionA;
            TextBox_optionB.Text = question.optionB;
            TextBox_optionC.Text = question.optionC;
            TextBox_optionD.Text = question.optionD;
            TextBox_correct_answer.Text = question.correct_answer;
            // The stored question type must match a radio list value or setting SelectedValue
            // fails.
            RadioButtonList_question_type.SelectedValue = question.question_type;
            TextBox_marks.Text = question.marks;
            Panel_add_new_question.Visible = false;
            Panel_edit_new_question.Visible = true;

            // Marks the form as an edit, so btn_save_Click takes the update branch and the
            // unique-question validator ignores its result.
            HiddenField_save_type.Value = "update";



        }
    }

    protected void Button_add_new_question_Click(object sender, EventArgs e)
    {
        Panel_add_new_question.Visible = false;
        Panel_edit_new_question.Visible = true;

        HiddenField_save_type.Value = "insert";
        // Shows one more than the latest id, e.g. latest 41 shows 42. The insert leaves
        // question_id out of its column list, so this number is only displayed.
        TextBox_question_id.Text = (bl.getlatestid("questions") + 1).ToString();
        // Unlike the Convert call in Page_Load, ToString here needs a subject in the session.
        TextBox_fk_subject_id.Text = Session["subject_id"].ToString();
        TextBox_question.Text = null;
        TextBox_optionA.Text = null;
        TextBox_optionB.Text = null;
        TextBox_optionC.Text = null;
        TextBox_optionD.Text = null;
        TextBox_correct_answer.Text = null;
        TextBox_marks.Text = null;
    }
    /******back button******/
    protected void btn_back_Click(object sender, EventArgs e)
    {
        Panel_add_new_question.Visible = true;
        Panel_edit_new_question.Visible = false;
    }
    /******save button******/
    protected void btn_save_Click(object sender, EventArgs e)
    {
        // The mode set by the add button or the edit command decides between insert and update;
        // any other value saves nothing.
        if (HiddenField_save_type.Value == "insert")
        {
            if (Page.IsValid)
            {
                string fk_subject_id = TextBox_fk_subject_id.Text.Replace("'", "''");
                string question = TextBox_question.Text.Replace("'", "''");
                string optionA = TextBox_optionA.Text.Replace("'", "''");
                string optionB = TextBox_optionB.Text.Replace("'", "''");
                string optionC = TextBox_optionC.Text.Replace("'", "''");
                string optionD = TextBox_optionD.Text.Replace("'", "''");
                string correct_answer = TextBox_correct_answer.Text.Replace("'", "''");
                // The question type goes into the SQL unquoted, so the radio list values must be
                // bare SQL values such as numbers.
                string question_type = RadioButtonList_question_type.SelectedValue;
                string marks = TextBox_marks.Text.Replace("'", "''");

                Hashtable question_insert = new Hashtable();
                question_insert.Add("TABLENAME", "questions");
                question_insert.Add("COLUMN_NAME", "fk_subject_id, question, optionA, optionB, optionC, optionD, correct_answer, question_type, marks");
                // The values must follow the COLUMN_NAME order, e.g. '3', 'What is 2+2?', '3',
                // '4', '5', '6', '4', 1, '2'.
                question_insert.Add("COLUMN_VALUES", "'" + fk_subject_id + "', '" + question + "', '" + optionA + "', '" + optionB + "', '" + optionC + "', '" + optionD + "', '" + correct_answer + "', " + question_type + ", '" + marks + "'");
                // Here only -1 counts as failure, whereas the account settings update needs
                // exactly 1 to succeed.
                int question_status = bl.registration(question_insert);
                if (question_status == -1)
                {/*---------------System Down*/
                    lbl_question_add_successfully.Text = "System down subject not add successfully.";
                    lbl_question_add_successfully.ForeColor = System.Drawing.Color.Red;
                    lbl_question_add_successfully.Font.Bold = true;
                }
                else
                {
                    Response.Write("<script type='text/javascript'>alert('Question add successfully!');</script>");
                    // The form is cleared before the grid is rebound and the list panel shown, so
                    // a later add starts empty.
                    refresh_add_new_question();
                    fillgrid();
                    Panel_add_new_question.Visible = true;
                    Panel_edit_new_question.Visible = false;
                }


            }
        }

        else if (HiddenField_save_type.Value == "update")
        {
            if (Page.IsValid)
            {
                string question_id = TextBox_question_id.Text.Replace("'", "''");
                string fk_subject_id = TextBox_fk_subject_id.Text.Replace("'", "''");
                string question = TextBox_question.Text.Replace("'", "''");
                string optionA = TextBox_optionA.Text.Replace("'", "''");
                string optionB = TextBox_optionB.Text.Replace("'", "''");
                string optionC = TextBox_optionC.Text.Replace("'", "''");
                string optionD = TextBox_optionD.Text.Replace("'", "''");
                string correct_answer = TextBox_correct_answer.Text.Replace("'", "''");
                string question_type = RadioButtonList_question_type.SelectedValue;
                string marks = TextBox_marks.Text.Replace("'", "''");
                Hashtable edit_questions = new Hashtable();
                string UPDATE_VALUE = "fk_subject_id='" + fk_subject_id + "', question='" + question + "', optionA='" + optionA + "', optionB='" + optionB + "', optionC='" + optionC + "', optionD='" + optionD + "', correct_answer='" + correct_answer + "', question_type=" + question_type + ", marks='" + marks + "'";
                // Unlike the delete condition, the id is quoted here, e.g. question_id='15'.
                string CONDITION = "question_id='" + question_id + "'";
                edit_questions.Add("TABLENAME", "questions");
                edit_questions.Add("UPDATEVALUE", UPDATE_VALUE);
                edit_questions.Add("CONDITION", CONDITION);

                int status = bl.update(edit_questions);

                // Either way the alert is written, the grid is rebound and the form closes.
                if (status == -1)
                {/*---------------System Down*/
                    Response.Write("<script type='text/javascript'>alert('Update not successfully');</script>");
                }
                else
                {
                    Response.Write("<script type='text/javascript'>alert('Update successfully');</script>");
                }
                fillgrid();
                Panel_add_new_question.Visible = true;
                Panel_edit_new_question.Visible = false;

            }
        }
    }
    /********refresh add new question form********/
    public void refresh_add_new_question()
    {
        // A fresh next id is fetched because the insert just used one; the subject id and marks
        // boxes are left as they were.
        TextBox_question_id.Text = (bl.getlatestid("questions") + 1).ToString();
        TextBox_question.Text = null;
        TextBox_optionA.Text = null;
        TextBox_optionB.Text = null;
        TextBox_optionC.Text = null;
        TextBox_optionD.Text = null;
        TextBox_correct_answer.Text = null;
    }
    /******check all option different******/
    protected void CustomValidator_all_option_different_ServerValidate(object source, ServerValidateEventArgs args)
    {
        string optionA = TextBox_optionA.Text;
        string optionB = TextBox_optionB.Text;
        string optionC = TextBox_optionC.Text;
        string optionD = TextBox_optionD.Text;
       
        // Validation fails whenever the business layer returns true; it compares the raw typed
        // text.
        bool check_question = bl.check_all_option_different(optionA, optionB, optionC, optionD);
        if (check_question)
        {
            args.IsValid = false;
        }
    }
    /******check correct answer match anyone of the four option******/
    protected void CustomValidator_correct_answer_match_with_four_option_ServerValidate(object source, ServerValidateEventArgs args)
    {
        string optionA = TextBox_optionA.Text;
        string optionB = TextBox_optionB.Text;
        string optionC = TextBox_optionC.Text;
        string optionD = TextBox_optionD.Text;
        string correct_answer = TextBox_correct_answer.Text;

        // Validation again fails on a true result, with the answer compared against all four raw
        // option texts.
        bool check_question = bl.check_correct_answer_match_with_all_four_option(optionA, optionB, optionC, optionD, correct_answer);
        if (check_question)
        {
            args.IsValid = false;
        }
    }

    /******check unique question******/
    protected void CustomValidator_unique_question_ServerValidate(object source, ServerValidateEventArgs args)
    {
        string question = TextBox_question.Text;

        // The check runs in both modes but only counts for inserts, so an edited question that
        // keeps its text does not clash with itself.
        bool check_question = bl.check_unique_question(question);

        if (HiddenField_save_type.Value == "insert")
        {
            if (check_question)
            {
                args.IsValid = false;
            }
        }
    }

}
