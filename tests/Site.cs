using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Net.Http;
using System.Text.RegularExpressions;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// A browser's part against the running site (SITE_URL): it gets a page and posts its form back.
class Site
{
    /// <summary>
    /// Without SITE_URL, the site on local port 8080 is used.
    /// </summary>
    readonly HttpClient client = new HttpClient { BaseAddress = new Uri(Environment.GetEnvironmentVariable("SITE_URL") ?? "http://127.0.0.1:8080") };
    string path;

    public string Html { get; private set; }

    public void Get(string path)
    {
        this.path = path;
        Html = client.GetStringAsync(path).Result;
    }

    // Posts the form as a browser does: its hidden and text fields and ticked boxes, with the changes given.
    public void PostBack(Dictionary<string, string> changes)
    {
        var fields = new Dictionary<string, string>();
        // Only input tags are collected, so select and textarea fields are not sent.
        foreach (Match input in Regex.Matches(Html, "<input [^>]*>"))
        {
            string tag = input.Value, name = Attr(tag, "name"), type = Attr(tag, "type");
            // A browser sends no disabled field, no unticked box and only the clicked submit,
            // which the caller adds through changes.
            if (tag.Contains("disabled=") || (type == "checkbox" && !tag.Contains("checked=")) || type == "submit")
                continue;
            // A ticked box with no value attribute sends "on".
            fields[name] = Attr(tag, "value") ?? "on";
        }
        foreach (var change in changes)
            fields[change.Key] = change.Value;
        var response = client.PostAsync(path, new FormUrlEncodedContent(fields)).Result;
        // A non-success status throws here, so a server error fails the test.
        Html = response.EnsureSuccessStatusCode().Content.ReadAsStringAsync().Result;
    }

    // The page from the element with this id up to the first closing tag given after it.
    public string Part(string id, string closing)
    {
        int start = Html.IndexOf("id=\"" + id + "\"");
        Assert.True(start >= 0, id + " is not on the page");
        // If the closing tag is not after the id, IndexOf gives -1 and Substring throws.
        return Html.Substring(start, Html.IndexOf(closing, start) - start);
    }

    static string Attr(string tag, string name)
    {
        // Only double-quoted attributes after a space match; values are decoded as they are
        // HTML-encoded in the page.
        Match m = Regex.Match(tag, " " + name + "=\"([^\"]*)\"");
        return m.Success ? System.Net.WebUtility.HtmlDecode(m.Groups[1].Value) : null;
    }

    // Runs SQL on the site's database, as the site's own user.
    public static void Sql(string sql)
    {
        // ON_ERROR_STOP makes psql exit nonzero on the first failing statement, which the assert
        // below then catches.
        var psql = new ProcessStartInfo("psql", new[] { "-h", "127.0.0.1", "-U", "erp", "-d", "erp", "-q", "-v", "ON_ERROR_STOP=1", "-c", sql });
        psql.Environment["PGPASSWORD"] = "erp";
        using var process = Process.Start(psql);
        process.WaitForExit();
        Assert.Equal(0, process.ExitCode);
    }
}
