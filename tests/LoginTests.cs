/*
 * Checks the sign-in page: a wrong password is refused, the default account lands on the faculty
 * home page with a link to settings, and a faculty page opened without signing in ends on the
 * login page.
 */
using Xunit;

public class LoginTests
{
    [Fact]
    public void wrong_password_is_refused()
    {
        string html = new Browser().sign_in("asha.mehta@example.com", "wrong");
        Assert.Contains("Wrong email or password.", html);
    }

    [Fact]
    public void seed_sign_in_opens_faculty_home()
    {
        var browser = new Browser();
        Assert.Contains("settings.aspx", browser.sign_in("asha.mehta@example.com", "password1"));
        Assert.EndsWith("/Faculty/faculty_home.aspx", browser.url.AbsolutePath);
        Assert.Contains("change_password.aspx", browser.get("Faculty/settings.aspx"));
    }

    [Fact]
    public void faculty_page_without_sign_in_goes_to_login()
    {
        var browser = new Browser();
        browser.get("Faculty/settings.aspx");
        Assert.EndsWith("/login.aspx", browser.url.AbsolutePath);
    }
}
