/*
 * Tests the faculty materials page: adding files with a title, listing and downloading the stored
 * files, refusing wrong or missing files, and deleting checked rows. Each add first clicks the
 * add-new button to show the upload form, then posts the title, the file and the upload button.
 */
using System.Text;
using System.Text.RegularExpressions;
using Xunit;

public class MaterialsTests
{
    static string add_material(Browser browser, string title, string file_name)
    {
        browser.get("Faculty/add_materials.aspx");
        browser.post(("Button_add_new_materials", "Add new material"));
        return browser.post(("TextBox_material_title", title), ("FileUpload_add_materials", (file_name, Encoding.ASCII.GetBytes(title))), ("btn_change", "Upload"));
    }

    [Fact]
    public void materials_are_added_listed_and_stored()
    {
        var browser = Browser.signed_in();
        Assert.Contains("Material add successfully!", add_material(browser, "Routing notes", "routing.pdf"));
        string html = add_material(browser, "Switching slides", "switching.docx");
        Assert.Contains("Routing notes", html);
        Assert.Contains("Switching slides", html);
        // The list's link is relative to the Faculty folder, so the capture drops "../" to fetch
        // it from the site root. The file's bytes were its title, so the download must equal that
        // title.
        string link = Regex.Match(html, "<td>Switching slides</td><td><a href=\"../(materials/[0-9]+\\.docx)\"").Groups[1].Value;
        Assert.Equal("Switching slides", browser.get(link));
    }

    [Fact]
    public void material_of_wrong_type_or_none_is_refused()
    {
        var browser = Browser.signed_in();
        Assert.Contains("Please select a valid file. File allowed only .pdf, .doc, .docx, .ppt, .pptx, .xls, .xlsx", add_material(browser, "Script", "run.exe"));
        Assert.Contains("Please select a file.", browser.post(("TextBox_material_title", "Nothing"), ("btn_change", "Upload")));
    }

    [Fact]
    public void checked_material_is_deleted_and_none_checked_is_refused()
    {
        var browser = Browser.signed_in();
        add_material(browser, "Old quiz", "old.pdf");
        add_material(browser, "New quiz", "new.pdf");
        // row_control finds the checkbox name in the row holding "Old quiz", and "on" is the value
        // a browser sends for a checked box.
        string html = browser.post((browser.row_control("Old quiz", "CheckBox_delete_material"), "on"), ("Button_delete", "Delete"));
        Assert.Contains("Deleted Successfully.", html);
        Assert.DoesNotContain("Old quiz", html);
        Assert.Contains("New quiz", html);
        Assert.Contains("Please select a row.", browser.post(("Button_delete", "Delete")));
    }
}
