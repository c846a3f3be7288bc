/******type of the signed-in user: Faculty, Student or Administrator******/
public class Login_As
{
    public static string login_user_type;
}
