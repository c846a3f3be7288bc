using System;
using System.Collections;
using System.Configuration;
using System.Data;
using Mono.Data.Sqlite;

/******data layer: every page's SQL on the site's database******/
public class Bussineslayer
{
    /// <summary>
    /// Read once per instance, and every page makes its own instance, so each request picks up the
    /// "exam" connection string.
    /// </summary>
    string connection_string = ConfigurationManager.ConnectionStrings["exam"].ConnectionString;

    /******run a query: its rows, or null when the database cannot be read******/
    private DataTable get_data(string query)
    {
        try
        {
            // The connection is never opened here because Fill opens a closed connection itself
            // and closes it again afterwards.
            using (SqliteConnection con = new SqliteConnection(connection_string))
            using (SqliteDataAdapter da = new SqliteDataAdapter(query, con))
            {
                DataTable dt = new DataTable();
                da.Fill(dt);
                return dt;
            }
        }
        catch (SqliteException)
        {
            // Only SqliteException becomes null, and other exceptions reach the caller. Callers
            // that read Rows straight away throw on this null, while fillgrid and the login page
            // test for it.
            return null;
        }
    }

    /******run a command: the rows it changed, or -1 on failure******/
    private int execute(string command)
    {
        try
        {
            using (SqliteConnection con = new SqliteConnection(connection_string))
            using (SqliteCommand cmd = new SqliteCommand(command, con))
            {
                // ExecuteNonQuery, unlike Fill, needs the connection opened first.
                con.Open();
                return cmd.ExecuteNonQuery();
            }
        }
        catch (SqliteException)
        {
            // Callers test for -1 or require exactly 1, so any failure reads as "not changed".
            return -1;
        }
    }

    /******logged in******/
    public bool logged_in(int user_id)
    {
        // A missing session value converts to 0, so a user who has not signed in counts as logged
        // out.
        return user_id > 0;
    }

    /******insert a row******/
    public int registration(Hashtable detail)
    {
        // The table's values are pasted in as they stand, so the caller must quote text values and
        // double their single quotes itself, as set_exam does for the title.
        return execute("INSERT INTO " + detail["TABLENAME"] + " (" + detail["COLUMN_NAME"] + ") VALUES (" + detail["COLUMN_VALUES"] + ")");
    }

    /******update rows******/
    public int update(Hashtable detail)
    {
        return execute("UPDATE " + detail["TABLENAME"] + " SET " + detail["UPDATEVALUE"] + " WHERE " + detail["CONDITION"]);
    }

    /******delete rows******/
    public int delete(Hashtable detail)
    {
        return execute("DELETE FROM " + detail["TABLENAME"] + " WHERE " + detail["CONDITION"]);
    }

    /******faculty login: the faculty row of that email and password hash******/
    public DataTable faculty_login(string email, string password)
    {
        // Doubling single quotes keeps the email inside its SQL literal. The password arrives as
        // the login page's MD5 hex hash, which holds no quote.
        return get_data("SELECT * FROM faculty WHERE email='" + email.Replace("'", "''") + "' AND password='" + password + "'");
    }

    /******fill account settings faculty: the faculty row******/
    public DataTable fill_account_settings_faculty(int user_id)
    {
        return get_data("SELECT * FROM faculty WHERE user_id=" + user_id);
    }

    /******check unique email: true when another row of the table holds the email******/
    public bool check_unique_email_account_settings(string email, int user_id, string table_name)
    {
        // True means the email is taken. The user's own row is left out, so saving an unchanged
        // email is allowed.
        return get_data("SELECT user_id FROM " + table_name + " WHERE email='" + email.Replace("'", "''") + "' AND user_id<>" + user_id).Rows.Count > 0;
    }

    /******check current password: true when the stored hash matches******/
    public bool check_current_password(string password, int user_id, string table_name)
    {
        // Exactly one matching row is required, and any other count is false.
        return get_data("SELECT user_id FROM " + table_name + " WHERE password='" + password + "' AND user_id=" + user_id).Rows.Count == 1;
    }

    /******change password******/
    public bool change_password(string password, int user_id, string table_name)
    {
        // True only when exactly one row changed, so an unknown user_id gives false.
        return execute("UPDATE " + table_name + " SET password='" + password + "' WHERE user_id=" + user_id) == 1;
    }

    /******get profile image: the stored path******/
    public string get_profile_image(int user_id, string user_type)
    {
        // Rows[0] throws when no row has this user_id.
        return get_data("SELECT profile_image FROM " + user_type + " WHERE user_id=" + user_id).Rows[0]["profile_image"].ToString();
    }

    /******change profile image******/
    public bool chage_profile_image(string profile_image_path, int user_id, string user_type)
    {
        return execute("UPDATE " + user_type + " SET profile_image='" + profile_image_path.Replace("'", "''") + "' WHERE user_id=" + user_id) == 1;
    }

    /******get materials: the faculty member's rows of subject_materials******/
    public DataTable get_materials(int user_id)
    {
        return get_data("SELECT * FROM subject_materials WHERE fk_user_id=" + user_id);
    }

    /******insert materials link******/
    public bool insert_materials_link(int user_id, int subject_id, string material_title, string filepath)
    {
        return execute("INSERT INTO subject_materials (fk_user_id, fk_subject_id, material_title, filepath) VALUES (" + user_id + ", " + subject_id + ", '" + material_title.Replace("'", "''") + "', '" + filepath + "')") == 1;
    }

    /******get question detail: the subject's questions******/
    public DataTable getquestiondetail(int subject_id)
    {
        return get_data("SELECT * FROM questions WHERE fk_subject_id=" + subject_id);
    }

    /******get question detail by id******/
    public Question getquestiondetailbyid_variable(string question_id)
    {
        // Converting the id first means only a number reaches the SQL. Non-numeric text throws
        // FormatException, and an unknown id makes Rows[0] throw.
        DataRow row = get_data("SELECT * FROM questions WHERE question_id=" + Convert.ToInt32(question_id)).Rows[0];
        Question question = new Question();
        question.question_id = row["question_id"].ToString();
        question.fk_subject_id = row["fk_subject_id"].ToString();
        question.question = row["question"].ToString();
        question.optionA = row["optionA"].ToString();
        question.optionB = row["optionB"].ToString();
        question.optionC = row["optionC"].ToString();
        question.optionD = row["optionD"].ToString();
        question.correct_answer = row["correct_answer"].ToString();
        question.question_type = row["question_type"].ToString();
        question.marks = row["marks"].ToString();
        return question;
    }

    /******get latest id: the last id the table has given, 0 when none******/
    public int getlatestid(string table_name)
    {
        // sqlite_sequence holds a row only for an AUTOINCREMENT table that has given out an id.
        // Deleting rows does not lower seq, so after ids 1 to 5 are inserted and 5 is deleted,
        // this still returns 5.
        DataTable dt = get_data("SELECT seq FROM sqlite_sequence WHERE name='" + table_name + "'");
        return dt.Rows.Count == 0 ? 0 : Convert.ToInt32(dt.Rows[0]["seq"]);
    }

    /******check all option different: true when two options are the same******/
    public bool check_all_option_different(string optionA, string optionB, string optionC, string optionD)
    {
        // Checks all six pairs of the four options. The == comparison is ordinal and
        // case-sensitive, so "A" and "a" count as different.
        return optionA == optionB || optionA == optionC || optionA == optionD || optionB == optionC || optionB == optionD || optionC == optionD;
    }

    /******check correct answer: true when it is none of the four options******/
    public bool check_correct_answer_match_with_all_four_option(string optionA, string optionB, string optionC, string optionD, string correct_answer)
    {
        // The answer must equal one option exactly, with case and spaces counting.
        return correct_answer != optionA && correct_answer != optionB && correct_answer != optionC && correct_answer != optionD;
    }

    /******check unique question: true when the text is already stored******/
    public bool check_unique_question(string question)
    {
        return get_data("SELECT question_id FROM questions WHERE question='" + question.Replace("'", "''") + "'").Rows.Count > 0;
    }

    /******get subject name by id******/
    public string get_subject_name_by_id(int subject_id)
    {
        return get_data("SELECT subject_name FROM subject WHERE subject_id=" + subject_id).Rows[0]["subject_name"].ToString();
    }

    /******get set real exam detail: the subject's exams, null when the database cannot be read******/
    public DataTable get_set_real_exam_detail(int subject_id)
    {
        return get_data("SELECT * FROM set_real_exam WHERE fk_subject_id=" + subject_id);
    }

    /******check real exam already set: true when an exam of the subject is active******/
    public bool check_real_exam_alreay_set_or_not(int subject_id)
    {
        // Only exams with active=1 count, so stopped exams of the subject do not block a new one.
        return get_data("SELECT id FROM set_real_exam WHERE active=1 AND fk_subject_id=" + subject_id).Rows.Count > 0;
    }

    /******get total real question in subject******/
    public int get_total_real_question_in_subject(int subject_id)
    {
        // COUNT(*) always returns one row, which is 0 when the subject has no such question.
        return Convert.ToInt32(get_data("SELECT COUNT(*) FROM questions WHERE question_type=1 AND fk_subject_id=" + subject_id).Rows[0][0]);
    }
}
