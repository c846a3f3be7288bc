using System.Web;

/******type of the signed-in user: Faculty, Student or Administrator, kept in the user's own session******/
public class Login_As
{
    /// <summary>
    /// Session state is per user. It is null before sign-in, and the pages then send that user to
    /// Default.aspx.
    /// </summary>
    public static string login_user_type
    {
        get { return (string)HttpContext.Current.Session["login_user_type"]; }
        set { HttpContext.Current.Session["login_user_type"] = value; }
    }
}
