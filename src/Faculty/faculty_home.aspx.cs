/*
 * Faculty landing page whose code only guards access: a session user that fails bl.logged_in goes
 * to the login page, and any role other than Faculty is redirected, Administrator to its own home
 * page and everyone else to the site default page.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

public partial class Faculty_faculty_home : System.Web.UI.Page
{
    Bussineslayer bl = new Bussineslayer();
    protected void Page_Load(object sender, EventArgs e)
    {
        string user_login_status = Login_As.login_user_type;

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
    }
}
