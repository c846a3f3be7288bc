/******one row of the questions table******/
public class Question
{
    /// <summary>
    /// Every column is kept as text, because getquestiondetailbyid_variable fills each field with
    /// the column's ToString() value.
    /// </summary>
    public string question_id;
    public string fk_subject_id;
    public string question;
    public string optionA;
    public string optionB;
    public string optionC;
    public string optionD;
    public string correct_answer;
    public string question_type;
    public string marks;
}
