using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text.RegularExpressions;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace WRLJOB.Tests;

/// <summary>The running site (run.sh up) on a fresh database holding the schema and the named files of tests/data.</summary>
public abstract class Site : IDisposable
{
    public static readonly string Root = FindRoot();
    public static readonly Uri Address = new("http://127.0.0.1:" + (Environment.GetEnvironmentVariable("SITE_PORT") ?? "8080") + "/");

    protected Site(params string[] dataFiles) => Run("up " + string.Join(" ", dataFiles.Select(f => "tests/data/" + f)));

    public void Dispose() => Run("stop");

    static void Run(string arguments)
    {
        using var process = Process.Start(new ProcessStartInfo("bash", "run.sh " + arguments) { WorkingDirectory = Root });
        process.WaitForExit();
        Assert.Equal(0, process.ExitCode);
    }

    static string FindRoot()
    {
        var dir = new DirectoryInfo(AppContext.BaseDirectory);
        while (!File.Exists(Path.Combine(dir.FullName, "run.sh")))
            dir = dir.Parent;
        return dir.FullName;
    }
}

public sealed class AccountsSite : Site { public AccountsSite() : base("accounts.sql") { } }
public sealed class JobsSite : Site { public JobsSite() : base("accounts.sql", "jobs.sql") { } }
public sealed class QuestionsSite : Site { public QuestionsSite() : base("accounts.sql", "questions.sql") { } }

/// <summary>A browser's view of the site: cookies, the last page, and post-backs with its hidden fields.</summary>
public sealed class Browser
{
    readonly HttpClient http = new(new HttpClientHandler { CookieContainer = new CookieContainer() }) { BaseAddress = Site.Address };

    public string Url { get; private set; }
    public string Html { get; private set; }

    /// <summary>The page's text without tags, as a reader sees it.</summary>
    public string Text => Regex.Replace(WebUtility.HtmlDecode(Regex.Replace(Html, "<[^>]+>", " ")), @"\s+", " ");

    public string Message => Label("lbl_msg");

    /// <summary>The text of the label with this id.</summary>
    public string Label(string id) => WebUtility.HtmlDecode(Regex.Match(Html, "<span id=\"" + id + "\"[^>]*>([^<]*)</span>").Groups[1].Value);

    public Browser Get(string page) => Send(new HttpRequestMessage(HttpMethod.Get, page));

    public Browser SignIn(string user, string password)
    {
        Get("Home.aspx");
        return Post(new() { ["txt_user_id"] = user, ["txt_password"] = password, ["btn_sign_in"] = "Sign In" });
    }

    /// <summary>What a click on a link or a grid button does: __doPostBack(target, argument).</summary>
    public Browser PostBack(string target, string argument = "", Dictionary<string, string> fields = null)
    {
        fields ??= new();
        fields["__EVENTTARGET"] = target;
        fields["__EVENTARGUMENT"] = argument;
        return Post(fields);
    }

    public Browser Post(Dictionary<string, string> fields) =>
        Send(new HttpRequestMessage(HttpMethod.Post, Url) { Content = new FormUrlEncodedContent(Form(fields)) });

    /// <summary>Submits the question form as multipart, the file input sent empty where no file is chosen.</summary>
    public Browser PostWithFile(Dictionary<string, string> fields, string fileName = "", byte[] file = null)
    {
        var content = new MultipartFormDataContent();
        foreach (var (name, value) in Form(fields))
            content.Add(new ByteArrayContent(System.Text.Encoding.UTF8.GetBytes(value)), name);
        var upload = new ByteArrayContent(file ?? []);
        upload.Headers.ContentDisposition = new ContentDispositionHeaderValue("form-data") { Name = "\"FileUpload_ques_image\"", FileName = "\"" + fileName + "\"" };
        upload.Headers.ContentType = new MediaTypeHeaderValue("application/octet-stream");
        content.Add(upload);
        return Send(new HttpRequestMessage(HttpMethod.Post, Url) { Content = content });
    }

    /// <summary>Whether this grid shows a row with this job id.</summary>
    public bool Lists(string grid, int jobId) => Rows(grid).Any(row => row.Contains(">" + jobId + "<"));

    /// <summary>The post-back argument of the grid button (such as "select") in the row that shows this job id.</summary>
    public string RowCommand(string grid, string command, int jobId) =>
        Regex.Match(Rows(grid).First(row => row.Contains(">" + jobId + "<")), command + @"\$\d+").Value;

    IEnumerable<string> Rows(string grid) =>
        Regex.Matches(Regex.Match(Html, "<table[^>]*id=\"" + grid + "\".*?</table>", RegexOptions.Singleline).Value, "<tr.*?</tr>", RegexOptions.Singleline)
            .Select(m => m.Value);

    public byte[] Download(string url) => http.GetByteArrayAsync(url).Result;

    /// <summary>The page's hidden fields, with these fields set.</summary>
    Dictionary<string, string> Form(Dictionary<string, string> fields)
    {
        var form = Regex.Matches(Html, "<input type=\"hidden\" name=\"([^\"]+)\" id=\"[^\"]*\" value=\"([^\"]*)\"")
            .ToDictionary(m => m.Groups[1].Value, m => WebUtility.HtmlDecode(m.Groups[2].Value));
        foreach (var (name, value) in fields)
            form[name] = value;
        return form;
    }

    Browser Send(HttpRequestMessage request)
    {
        using var response = http.Send(request);
        Url = response.RequestMessage.RequestUri.ToString();
        Html = response.Content.ReadAsStringAsync().Result;
        Assert.True(response.IsSuccessStatusCode, Text);
        return this;
    }
}
