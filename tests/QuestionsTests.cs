/*
 * Tests the faculty questions page: adding questions, the checks on options, answer and duplicate
 * text, editing a question from its grid row, and deleting checked rows. The defaults of
 * add_question give four different options, A to D, with answer B. A call is therefore valid
 * unless one argument breaks a single rule.
 */
using Xunit;

public class QuestionsTests
{
    /******add a question through the questions page; type 1 is a real exam question, 0 a practice one******/
    public static string add_question(Browser browser, string question, string answer = "B", string optionA = "A", string type = "1")
    {
        browser.get("Faculty/add_question.aspx");
        browser.post(("Button_add_new_question", "Add new question"));
        return browser.post(("TextBox_question", question), ("TextBox_optionA", optionA), ("TextBox_optionB", "B"), ("TextBox_optionC", "C"),
            ("TextBox_optionD", "D"), ("TextBox_correct_answer", answer), ("RadioButtonList_question_type", type), ("TextBox_marks", "2"), ("btn_save", "Save"));
    }

    [Fact]
    public void questions_are_added_and_listed()
    {
        var browser = Browser.signed_in();
        Assert.Contains("Question add successfully!", add_question(browser, "What does TCP stand for?"));
        string html = add_question(browser, "Which layer routes packets?");
        Assert.Contains("<td>What does TCP stand for?</td><td>B</td>", html);
        Assert.Contains("<td>Which layer routes packets?</td><td>B</td>", html);
    }

    [Fact]
    public void equal_options_answer_not_an_option_and_stored_text_are_refused()
    {
        var browser = Browser.signed_in();
        add_question(browser, "What is a hub?");
        // Setting optionA to "B" makes it equal optionB, so only the different-options rule is
        // broken.
        Assert.Contains("All four options must be different.", add_question(browser, "What is a bridge?", optionA: "B"));
        // "E" is none of A, B, C and D.
        Assert.Contains("The correct answer must be one of the four options.", add_question(browser, "What is a switch?", answer: "E"));
        Assert.Contains("This question is already stored.", add_question(browser, "What is a hub?"));
        // browser.html is only the last response, the refusal of the duplicate text.
        Assert.DoesNotContain("Question add successfully!", browser.html);
    }

    [Fact]
    public void edit_loads_a_question_and_save_stores_the_change()
    {
        var browser = Browser.signed_in();
        add_question(browser, "What is ARP?");
        // post_row_command replays the row's __doPostBack link, which loads the question into the
        // form for editing.
        Assert.Contains("value=\"What is ARP?\"", browser.post_row_command("What is ARP?"));
        // The save changes the text, makes C the answer, sets type 0 (practice) and gives 5 marks,
        // so each later assertion checks one changed field.
        string html = browser.post(("TextBox_question", "What does ARP resolve?"), ("TextBox_optionA", "A"), ("TextBox_optionB", "B"),
            ("TextBox_optionC", "C"), ("TextBox_optionD", "D"), ("TextBox_correct_answer", "C"), ("RadioButtonList_question_type", "0"),
            ("TextBox_marks", "5"), ("btn_save", "Save"));
        Assert.Contains("Update successfully", html);
        Assert.Contains("<td>What does ARP resolve?</td><td>C</td>", html);
        Assert.DoesNotContain("What is ARP?", html);
        html = browser.post_row_command("What does ARP resolve?");
        Assert.Contains("value=\"5\"", html);
        // Reopening the question shows the stored type as the checked radio button with value 0.
        Assert.Contains("value=\"0\" checked=\"checked\"", html);
    }

    [Fact]
    public void checked_question_is_deleted_and_none_checked_is_refused()
    {
        var browser = Browser.signed_in();
        add_question(browser, "Old question?");
        add_question(browser, "New question?");
        string html = browser.post((browser.row_control("Old question?", "CheckBox_delete_question"), "on"), ("Button_delete", "Delete"));
        Assert.Contains("Deleted Successfully.", html);
        Assert.DoesNotContain("Old question?", html);
        Assert.Contains("New question?", html);
        Assert.Contains("Please select a row.", browser.post(("Button_delete", "Delete")));
    }
}
