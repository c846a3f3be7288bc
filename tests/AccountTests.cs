/*
 * Drives the faculty account pages through Browser against the running site: changing name, email
 * and qualification, changing the password, and uploading a profile image. Each helper first loads
 * its page so that Browser.post sends that page's hidden fields back to its URL. It then posts the
 * fields with the page's button name, so the button's click runs. Tests that change the shared
 * database put the original values back at the end, so other tests can still sign in.
 */
using System.Linq;
using System.Text;
using Xunit;

public class AccountTests
{
    static string update_account(Browser browser, string first_name, string last_name, string email, string qualification)
    {
        browser.get("Faculty/account_settings.aspx");
        return browser.post(("TextBox_first_name", first_name), ("TextBox_last_name", last_name), ("TextBox_email", email),
            ("dropdownlist_qualification", qualification), ("Button_update", "Update"));
    }

    [Fact]
    public void account_change_is_saved_and_shown_again_and_a_used_email_refused()
    {
        var browser = Browser.signed_in("ravi.kumar@example.com", "password2");
        Assert.Contains("Your data changed successfully.", update_account(browser, "Ravindra", "Kumaran", "ravi.k@example.com", "M.Sc"));
        string html = browser.get("Faculty/account_settings.aspx");
        Assert.Contains("value=\"Ravindra\"", html);
        Assert.Contains("value=\"Kumaran\"", html);
        Assert.Contains("value=\"ravi.k@example.com\"", html);
        Assert.Contains("selected=\"selected\" value=\"M.Sc\"", html);

        // The second update uses the email of the account that Browser.signed_in uses by default,
        // which another row already holds, so it must be refused and nothing saved.
        html = update_account(browser, "Ravi", "Kumar", "asha.mehta@example.com", "Ph.D");
        Assert.Contains("This email is already used by another account.", html);
        Assert.DoesNotContain("Your data changed successfully.", html);
        // Restores this account's own name, email and qualification, because other tests sign in
        // with this email.
        Assert.Contains("Your data changed successfully.", update_account(browser, "Ravi", "Kumar", "ravi.kumar@example.com", "Ph.D"));
    }

    static string change_password(Browser browser, string current, string new_password, string confirm)
    {
        browser.get("Faculty/change_password.aspx");
        return browser.post(("TextBox_current_password", current), ("TextBox_new_password", new_password),
            ("TextBox_confirm_new_password", confirm), ("btn_change", "Change"));
    }

    [Fact]
    public void password_change_is_checked_and_the_new_one_signs_in()
    {
        var browser = Browser.signed_in("ravi.kumar@example.com", "password2");
        Assert.Contains("The current password is wrong.", change_password(browser, "wrong1", "secret7", "secret7"));
        // "short" has five characters, one under the minimum of six.
        Assert.Contains("The new password must have at least 6 characters.", change_password(browser, "password2", "short", "short"));
        Assert.Contains("The new passwords do not match.", change_password(browser, "password2", "secret7", "secret8"));
        // browser.html holds only the last response, so this checks the mismatch attempt.
        Assert.DoesNotContain("Your password changed successfully!", browser.html);

        Assert.Contains("Your password changed successfully!", change_password(browser, "password2", "secret7", "secret7"));
        // A new Browser has no cookies, so this is a fresh sign-in with the old password, which
        // must now fail.
        Assert.Contains("Wrong email or password.", new Browser().sign_in("ravi.kumar@example.com", "password2"));
        var again = Browser.signed_in("ravi.kumar@example.com", "secret7");
        Assert.EndsWith("/Faculty/faculty_home.aspx", again.url.AbsolutePath);
        // Sets the password back so that other tests can still sign in with the original one.
        Assert.Contains("Your password changed successfully!", change_password(again, "secret7", "password2", "password2"));
    }

    static string upload_image(Browser browser, string file_name, byte[] content)
    {
        browser.get("Faculty/change_profile_image.aspx");
        // The (name, bytes) tuple makes Browser.post send the form as multipart with a file part.
        return browser.post(("FileUpload_profile_image", (file_name, content)), ("btn_change_profile_image", "Change"));
    }

    [Fact]
    public void png_becomes_the_profile_image()
    {
        var browser = Browser.signed_in();
        Assert.Contains("Your profile image changed successfully.", upload_image(browser, "me.png", Encoding.ASCII.GetBytes("a png image")));
        Assert.Contains("src=\"../images/faculty_profile_images/1.png\"", browser.get("Faculty/change_profile_image.aspx"));
        Assert.Equal("a png image", browser.get("images/faculty_profile_images/1.png"));
    }

    [Fact]
    public void profile_image_of_wrong_type_none_or_over_5_mb_is_refused()
    {
        var browser = Browser.signed_in();
        Assert.Contains("Please select a valid file. File allowed only .jpg, .jpeg, .png", upload_image(browser, "me.gif", new byte[] { 1 }));
        browser.get("Faculty/change_profile_image.aspx");
        Assert.Contains("Please select a file.", browser.post(("btn_change_profile_image", "Change")));
        // 5242881 is 5 × 1024 × 1024 + 1, one byte over the 5 MB limit.
        Assert.Contains("You can upload only 5MB file.", upload_image(browser, "big.jpg", Enumerable.Repeat((byte)1, 5242881).ToArray()));
    }
}
