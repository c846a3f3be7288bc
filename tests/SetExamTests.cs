/*
 * Tests setting a timed exam for a subject. The number of real questions caps the question count,
 * and only one exam of a subject may be active at a time. Stopping an exam lets another be set,
 * and the start, expiry and duration are checked. set_exam loads the page and posts every field
 * together with the set button.
 */
using System;
using System.Globalization;
using Xunit;

// Faculty 2's subject: the questions page adds its real and practice questions here, and no other test does.
public class SetExamTests
{
    static string date(DateTime time)
    {
        // Uses a twelve-hour clock with AM/PM in the invariant culture, so 14:07:09 is written
        // "02:07:09 PM". The exam list is compared against this same text.
        return time.ToString("dd-MM-yyyy hh:mm:ss tt", CultureInfo.InvariantCulture);
    }

    /// <summary>
    /// Computed once, a year ahead, so every exam starts in the future and each use formats the
    /// same moment.
    /// </summary>
    static readonly DateTime start = DateTime.Now.AddYears(1);

    static string set_exam(Browser browser, string title, DateTime exam_start, DateTime expire, string hours, string minutes, string questions)
    {
        browser.get("Faculty/set_exam.aspx");
        return browser.post(("TextBox_exam_title", title), ("TextBox_exam_date_time", date(exam_start)), ("TextBox_exam_expire_date_time", date(expire)),
            ("DropDownList_hours", hours), ("DropDownList_minute", minutes), ("DropDownList_second", "00"), ("TextBox_total_question", questions),
            ("Button_set_exam", "Set exam"));
    }

    [Fact]
    public void exam_is_set_listed_stopped_and_then_another_set()
    {
        var browser = Browser.signed_in("ravi.kumar@example.com", "password2");
        QuestionsTests.add_question(browser, "What is a primary key?");
        QuestionsTests.add_question(browser, "What is a foreign key?");
        QuestionsTests.add_question(browser, "Practice: what is a row?", type: "0");
        // Two real questions and one practice question were added, so three questions are too many
        // and two fit.
        Assert.Contains("The subject has fewer real exam questions than that.", set_exam(browser, "Mid term", start, start.AddDays(1), "01", "30", "3"));

        string html = set_exam(browser, "Mid term", start, start.AddDays(1), "01", "30", "2");
        Assert.Contains("Exam set Successfully!", html);
        Assert.Contains("<input type=\"text\" name=\"TextBox_exam_title\"", html);
        Assert.DoesNotContain("selected=\"selected\" value=\"30\"", html);
        // Mid term is still active, so a second exam for the subject is refused.
        Assert.Contains("Exam alreay set for this subject.", set_exam(browser, "Second term", start, start.AddDays(2), "01", "00", "1"));

        browser.post(("btn_update_exam", "Update exam"));
        // The list row shows the duration as hours:minutes:seconds, built from the chosen
        // dropdowns.
        Assert.Contains("<td>Mid term</td><td>" + date(start) + "</td><td>" + date(start.AddDays(1)) + "</td><td>01:30:00</td><td>2</td>", browser.html);
        Assert.Contains("value=\"Stop\"", browser.html);
        // Stopping Mid term turns its button to Start and frees the subject for Second term.
        Assert.Contains("value=\"Start\"", browser.post((browser.row_control("Mid term", "btn_block_unblock"), "Stop")));
        Assert.Contains("Exam set Successfully!", set_exam(browser, "Second term", start, start.AddDays(2), "01", "00", "1"));
        browser.post(("btn_update_exam", "Update exam"));
        // Restarting Mid term is refused while Second term is active, so only one Stop button
        // remains.
        Assert.Contains("Exam alreay set for this subject.", browser.post((browser.row_control("Mid term", "btn_block_unblock"), "Start")));
        Assert.Single(System.Text.RegularExpressions.Regex.Matches(browser.html, "value=\"Stop\""));
        browser.post(("btn_back", "Back"));
        browser.post(("Button_back", "Back"));
        Assert.EndsWith("/Faculty/faculty_home.aspx", browser.url.AbsolutePath);
    }

    [Fact]
    public void past_start_short_expiry_and_no_time_are_refused()
    {
        var browser = Browser.signed_in("ravi.kumar@example.com", "password2");
        Assert.Contains("The exam must start in the future.", set_exam(browser, "Late", DateTime.Now.AddDays(-1), start, "01", "00", "0"));
        // An expiry 23 hours after the start falls short of the required full day.
        Assert.Contains("The exam must expire at least one day after it starts.", set_exam(browser, "Short", start, start.AddHours(23), "01", "00", "0"));
        Assert.Contains("The exam time cannot be 00:00:00.", set_exam(browser, "No time", start, start.AddDays(1), "00", "00", "0"));
        Assert.DoesNotContain("Exam set Successfully!", browser.html);
    }
}
