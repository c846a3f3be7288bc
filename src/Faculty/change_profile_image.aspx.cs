/*
 * Lets a logged-in faculty user view and replace their profile picture. Page_Load turns away
 * anyone who is not logged in or not logged in as Faculty, then looks up the stored image path for
 * the session's user id and shows it. The upload handler checks the extension and size, writes the
 * file under a name built from the user id, records the relative path through the business layer,
 * and reports the outcome in a single label.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.IO;

public partial class Faculty_change_profile_image : System.Web.UI.Page
{
    /// <summary>
    /// Every database read and write on this page goes through this business-layer instance.
    /// </summary>
    private Bussineslayer bl = new Bussineslayer();
    protected void Page_Load(object sender, EventArgs e)
    {
        
        // Each Response.Redirect below ends the request, so a redirected visitor never reaches the
        // image lookup at the end of this method.
        string login_user_type = Login_As.login_user_type;

        /* Check Logined in by any login or not */
        if (!(bl.logged_in(Convert.ToInt32(Session["user_id"]))))
        {
            Response.Redirect("../login.aspx");
        }
        /* Owner of page login check */
        if (login_user_type != "Faculty")
        {
            if (login_user_type == "Student")
            {
                Response.Redirect("../Default.aspx");
            }
            else if (login_user_type == "Administrator")
            {
                Response.Redirect("../Administrator/Default.aspx");
            }
            else
            {
                Response.Redirect("../Default.aspx");
            }
        }
        /* Owner of page login check */

        int user_id = Convert.ToInt32(Session["user_id"]);
        string user_type = "faculty";
        string profile_image = bl.get_profile_image(user_id, user_type);

        // The stored path is relative to the site root, so "../" is added because this page sits
        // one folder down in Faculty.
        Image_profile_image.ImageUrl = "../" + profile_image;


    }
    protected void btn_back_Click(object sender, EventArgs e)
    {
        Response.Redirect("../Faculty/settings.aspx");
    }
    protected void btn_change_profile_image_Click(object sender, EventArgs e)
    {
        if (FileUpload_profile_image.HasFile)
        {
            string[] allowed_exts = { ".jpg", ".jpeg", ".png" };

            // Lower-casing lets ".JPG" or ".Png" match the lower-case list below.
            string file_ext = Path.GetExtension(this.FileUpload_profile_image.FileName).ToLower();

            if (allowed_exts.Contains(file_ext))
            {
                int file_size = FileUpload_profile_image.PostedFile.ContentLength;

                // 5242880 bytes is 5 × 1024 × 1024, the 5MB named in the message, and a larger
                // upload stops here before anything is written.
                if (file_size > 5242880)
                {
                    Label_file_upload.Text = "You can upload only 5MB file.";
                    Label_file_upload.ForeColor = System.Drawing.Color.Red;
                    Label_file_upload.Font.Bold = true;
                    return;
                }

                int user_id = Convert.ToInt32(Session["user_id"]);
                // The file is named after the user id, so user 42 uploading photo.PNG gets
                // images/faculty_profile_images/42.png, and a later upload with the same extension
                // takes the same name.
                string profile_image_path = "images/faculty_profile_images/" + user_id + file_ext;

                // Clears any earlier file with exactly this name before saving, and File.Delete
                // does nothing when no such file exists.
                File.Delete(Server.MapPath("~/images/faculty_profile_images/") + user_id + file_ext);

                FileUpload_profile_image.SaveAs(Server.MapPath("~/images/faculty_profile_images/") + user_id + file_ext);




                string user_type = "faculty";

                // The path is recorded only after the file is saved, so the shown image changes
                // only when this returns true.
                bool profile_image = bl.chage_profile_image(profile_image_path, user_id, user_type);
                if (profile_image)
                {
                    Label_file_upload.Text = "Your profile image changed successfully.";
                    Label_file_upload.ForeColor = System.Drawing.Color.Green;
                    Label_file_upload.Font.Bold = true;
                    Image_profile_image.ImageUrl = "../" + profile_image_path;
                }
                else
                {
                    Label_file_upload.Text = "System down your profile image not changed successfully.";
                    Label_file_upload.ForeColor = System.Drawing.Color.Red;
                    Label_file_upload.Font.Bold = true;
                }


            }//if (allowed_exts.Contains(file_ext))
            else
            {
                string str_allowed_ext = null;
                foreach (string f_ext in allowed_exts)
                {
                    str_allowed_ext = str_allowed_ext + f_ext + ", ";
                }
                // Drops the trailing ", " left by the loop, so ".jpg, .jpeg, .png, " becomes
                // ".jpg, .jpeg, .png" and the message always follows the array.
                str_allowed_ext = str_allowed_ext.Substring(0, str_allowed_ext.Length - 2);

                Label_file_upload.Text = "Please select a valid file. File allowed only " + str_allowed_ext;
                Label_file_upload.ForeColor = System.Drawing.Color.Red;
                Label_file_upload.Font.Bold = true;
            }
        }//if (FileUpload.HasFile)
        else
        {
            Label_file_upload.Text = "Please select a file.";
            Label_file_upload.ForeColor = System.Drawing.Color.Red;
            Label_file_upload.Font.Bold = true;
        }
    }
}
