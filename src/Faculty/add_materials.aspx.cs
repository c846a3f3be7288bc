/*
 * Lists the study materials a faculty member has uploaded and lets them add or delete files. After
 * the same login and Faculty role checks as the other faculty pages, the grid is bound from
 * bl.get_materials for the session user. Adding a file checks its extension, saves it under
 * ~/materials with a timestamp name, and records its relative path with the session subject.
 * Deleting walks the grid's checked rows and removes each one by its ID key. Two panels, the list
 * and the add form, are toggled so that only one shows at a time.
 */
using System;
using System.Collections;
using System.IO;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

public partial class Faculty_add_materials : System.Web.UI.Page
{
    Bussineslayer bl = new Bussineslayer();
    /// <summary>
    /// Set from Session["subject_id"] only while adding a material; being a page field, it is not
    /// kept between requests.
    /// </summary>
    int subject_id;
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
        if (!IsPostBack)
        {
            // The grid is bound only on first load; later binds follow an insert, a delete or a
            // page change.
            fill_grid();
        }
    }
    /******fill grid******/
    public void fill_grid()
    {
        int user_id = Convert.ToInt32(Session["user_id"]);
        GridView_materials.DataSource = bl.get_materials(user_id);
        GridView_materials.DataBind();
    }
    /******add new material******/
    protected void btn_change_Click(object sender, EventArgs e)
    {
        if (FileUpload_add_materials.HasFile)
        {
            string[] acceptedFileTypes = new string[] { ".pdf", ".doc", ".docx", ".ppt", ".pptx", ".xls", ".xlsx" };
            // The extension is lower-cased so that .PDF and .pdf both match the list.
            string checkfiletype = Path.GetExtension(FileUpload_add_materials.FileName).ToLower();

            if (acceptedFileTypes.Contains(checkfiletype))
            {
                // With format ddMMyyyyhhmmssffff, 5 March 2024 at 3:15:07.1234 pm gives
                // 050320240315071234; hh is a 12-hour clock with no AM/PM marker.
                var uniqueid = DateTime.Now.ToString("ddMMyyyyhhmmssffff");
                // The database gets this path relative to the site root, while SaveAs below writes
                // to the mapped physical folder under the same file name.
                string filepath = "materials/" + uniqueid + checkfiletype;

                string material_title = TextBox_material_title.Text;
                // The file is written to disk before the record is inserted.
                FileUpload_add_materials.SaveAs(Server.MapPath("~/materials/") + uniqueid + checkfiletype);
                int user_id = Convert.ToInt32(Session["user_id"]);
                subject_id = Convert.ToInt32(Session["subject_id"]);
                bool insert_material = bl.insert_materials_link(user_id, subject_id, material_title, filepath);
                // On success an alert script is written into the response, the title box is
                // cleared, the grid is rebound and the list panel is shown again.
                if (insert_material)
                {
                    Response.Write("<script type='text/javascript'>alert('Material add successfully!');</script>");
                    refresh_add_new_materials();
                    fill_grid();
                    Panel_add_materials.Visible = false;
                    Panel_materials.Visible = true;
                }
                else
                {
                    Label_file_upload.Text = "System down material not add successfully.";
                    Label_file_upload.ForeColor = System.Drawing.Color.Red;
                    Label_file_upload.Font.Bold = true;
                }
            }
            else
            {
                // This builds the list for the error message. Starting from null, the loop yields
                // ".pdf, .doc, ... .xlsx, " and Substring then drops the final comma and space.
                string print_file_not_alowed = null;
                foreach (string file_not_allowed in acceptedFileTypes)
                {
                    print_file_not_alowed = print_file_not_alowed + file_not_allowed + ", ";
                }
                print_file_not_alowed = print_file_not_alowed.Substring(0, print_file_not_alowed.Length - 2);
                Label_file_upload.Text = "Please select a valid file. File allowed only " + print_file_not_alowed;
                Label_file_upload.ForeColor = System.Drawing.Color.Red;
                Label_file_upload.Font.Bold = true;
            }
        }
        else
        {
            Label_file_upload.Text = "Please select a file.";
            Label_file_upload.ForeColor = System.Drawing.Color.Red;
            Label_file_upload.Font.Bold = true;
        }
    }

    /// <summary>
    /// Returns to the list panel without saving anything.
    /// </summary>
    protected void btn_back_Click(object sender, EventArgs e)
    {
        Panel_add_materials.Visible = false;
        Panel_materials.Visible = true;
    }

    protected void Button_back_Click(object sender, EventArgs e)
    {
        Response.Redirect("../Faculty/settings.aspx");
    }

    protected void Button_add_new_materials_Click(object sender, EventArgs e)
    {
        Panel_materials.Visible = false;
        Panel_add_materials.Visible = true;
    }
    /******refresh add new material******/
    public void refresh_add_new_materials() {
        TextBox_material_title.Text = null;
    }

    protected void Button_delete_Click(object sender, EventArgs e)
    {
        // Stays 0 when no row's box is ticked, which selects the "Please select a row." message.
        int record_checked = 0;
        foreach (GridViewRow row in GridView_materials.Rows)
        {
            // Each grid row is expected to hold a CheckBox_delete_material control.
            CheckBox chk = (CheckBox)row.FindControl("CheckBox_delete_material");

            if (chk.Checked == true)
            {
                record_checked = 1;
                // This reads the ID key, so the grid's DataKeyNames must include ID; only rows on
                // the current page are visited.
                string id = GridView_materials.DataKeys[row.RowIndex].Values["ID"].ToString();

                // Each checked row is deleted on its own and no result is read, so the success
                // message depends only on at least one box being ticked.
                DeleteData(id);

            }
        }
        if (record_checked == 0)
        {
            label_success.Text = "Please select a row.";
            label_success.ForeColor = System.Drawing.Color.Red;
            label_success.Font.Bold = true;
        }

        else
        {
            label_success.Text = "Deleted Successfully.";
            label_success.ForeColor = System.Drawing.Color.Green;
            label_success.Font.Bold = true;
            fill_grid();
        }
    }
    /********delete***********/
    public void DeleteData(string id)
    {
        Hashtable material_detail = new Hashtable();
        // For id 42 the condition is ID=42.
        string CONDITION = "ID=" + id;

        material_detail.Add("TABLENAME", "subject_materials");
        material_detail.Add("CONDITION", CONDITION);
        bl.delete(material_detail);
    }

    protected void GridView_materials_PageIndexChanging(object sender, GridViewPageEventArgs e)
    {
        // The grid is bound by hand, so it must be rebound after the page index changes.
        GridView_materials.PageIndex = e.NewPageIndex;
        fill_grid();
    }
}
