using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Text.RegularExpressions;
using Xunit;

// The tests talk to the started site (SITE_URL, default http://127.0.0.1:8080/) one at a time: they share its database.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/******a browser for the tests: keeps the site's cookies and posts a page back as a browser does******/
public class Browser
{
    /// <summary>
    /// SITE_URL overrides the default address.
    /// </summary>
    static readonly Uri site = new Uri(Environment.GetEnvironmentVariable("SITE_URL") ?? "http://127.0.0.1:8080/");
    /// <summary>
    /// The cookie container holds the session cookie, so each Browser is its own signed-in session.
    /// </summary>
    readonly HttpClient client = new HttpClient(new HttpClientHandler { CookieContainer = new CookieContainer() });

    public Uri url;
    public string html;

    public string get(string path)
    {
        return answer(client.GetAsync(new Uri(site, path)).Result);
    }

    /******post the last page back: its hidden fields, then the given ones (a button's name among them); a file is (name, bytes), sent as multipart******/
    public string post(params (string name, object value)[] fields)
    {
        var all = new Dictionary<string, object>();
        // Copies view state and the other hidden fields of the last page. Fields given by the
        // caller then override them.
        foreach (Match input in Regex.Matches(html, "<input[^>]*type=\"hidden\"[^>]*>"))
        {
            all[attribute(input.Value, "name")] = WebUtility.HtmlDecode(attribute(input.Value, "value"));
        }
        foreach (var field in fields)
        {
            all[field.name] = field.value;
        }
        HttpContent content;
        // A single file makes the whole form multipart.
        if (all.Values.Any(value => value is ValueTuple<string, byte[]>))
        {
            var multipart = new MultipartFormDataContent();
            foreach (var field in all)
            {
                if (field.Value is ValueTuple<string, byte[]> file)
                    multipart.Add(new ByteArrayContent(file.Item2), field.Key, file.Item1);
                else
                    multipart.Add(new StringContent(field.Value.ToString()), field.Key);
            }
            content = multipart;
        }
        else
        {
            content = new FormUrlEncodedContent(all.Select(field => new KeyValuePair<string, string>(field.Key, field.Value.ToString())));
        }
        // Posts to the last response's address, which after redirects is the final page.
        return answer(client.PostAsync(url, content).Result);
    }

    public string sign_in(string email, string password)
    {
        get("login.aspx");
        return post(("TextBox_email", email), ("TextBox_password", password), ("Button_login", "Login"));
    }

    public static Browser signed_in(string email = "asha.mehta@example.com", string password = "password1")
    {
        var browser = new Browser();
        browser.sign_in(email, password);
        return browser;
    }

    /******the name of a control in the grid row that holds a text******/
    public string row_control(string text, string control)
    {
        return Regex.Match(row(text), "name=\"([^\"]*" + control + ")\"").Groups[1].Value;
    }

    /******post back as the __doPostBack button of the grid row that holds a text does******/
    public string post_row_command(string text)
    {
        // In the rendered markup the quotes inside __doPostBack are HTML-encoded as &#39;.
        Match call = Regex.Match(row(text), "__doPostBack\\(&#39;(.*?)&#39;,&#39;(.*?)&#39;\\)");
        return post(("__EVENTTARGET", call.Groups[1].Value), ("__EVENTARGUMENT", call.Groups[2].Value));
    }

    string row(string text)
    {
        // Singleline lets "." span newlines inside a row. First throws when no row holds the text.
        return Regex.Matches(html, "<tr.*?</tr>", RegexOptions.Singleline).First(tr => tr.Value.Contains(text)).Value;
    }

    string answer(HttpResponseMessage response)
    {
        // After redirects this is the address of the final page.
        url = response.RequestMessage.RequestUri;
        html = response.Content.ReadAsStringAsync().Result;
        Assert.True(response.IsSuccessStatusCode, html);
        return html;
    }

    static string attribute(string tag, string name)
    {
        // The leading space keeps the match from landing on an attribute that merely ends with the
        // name.
        return Regex.Match(tag, " " + name + "=\"([^\"]*)\"").Groups[1].Value;
    }
}
