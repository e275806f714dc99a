using System.Diagnostics;
using System.Net;
using System.Net.Sockets;
using System.Text.RegularExpressions;
using Xunit;

// Starts the site with the README's start command on a free loopback port, once for all tests.
public class Site : IDisposable
{
    public static readonly string Root = Path.GetFullPath(Path.Combine(AppContext.BaseDirectory, "../../../../.."));
    public static readonly string Dir = Path.Combine(Root, "src/Term_Project");
    readonly Process process;
    public readonly string Url;

    public Site()
    {
        var listener = new TcpListener(IPAddress.Loopback, 0);
        listener.Start();
        int port = ((IPEndPoint)listener.LocalEndpoint).Port;
        listener.Stop();
        Url = "http://127.0.0.1:" + port;
        var start = new ProcessStartInfo("bash", Path.Combine(Root, "start.sh"));
        start.Environment["PORT"] = port.ToString();
        process = Process.Start(start);
        using var client = new HttpClient();
        for (int i = 0; i < 120; i++)
        {
            try { if (client.GetAsync(Url + "/team/aboutUs").Result.IsSuccessStatusCode) return; }
            catch (AggregateException) { }
            Thread.Sleep(1000);
        }
        throw new Exception("the site did not start");
    }

    public void Dispose() { process.Kill(true); }

    public Browser NewBrowser() { return new Browser(Url); }

    public static string Unique(string name) { return name + Guid.NewGuid().ToString("N").Substring(0, 8); }

    // Runs SQL on the site's database, as a person would put rows in by hand.
    public static string Sql(string sql)
    {
        var start = new ProcessStartInfo("sqlite3") { RedirectStandardOutput = true };
        start.ArgumentList.Add(Path.Combine(Dir, "App_Data/site.db"));
        start.ArgumentList.Add(sql);
        var sqlite = Process.Start(start);
        string output = sqlite.StandardOutput.ReadToEnd();
        sqlite.WaitForExit();
        return output.Trim();
    }

    // The id in the link to action in the table row that holds text.
    public static string IdIn(string page, string text, string action)
    {
        string row = Regex.Match(page, "<tr>[^\n]*" + Regex.Escape(text) + "[^\n]*</tr>").Value;
        return Regex.Match(row, "/" + action + "/(\\d+)\"").Groups[1].Value;
    }
}

// One visitor: keeps its own session cookie and follows redirects.
public class Browser
{
    readonly HttpClient client;
    public Uri Location;

    public Browser(string url)
    {
        client = new HttpClient(new HttpClientHandler { CookieContainer = new CookieContainer() }) { BaseAddress = new Uri(url), Timeout = TimeSpan.FromMinutes(3) };
    }

    public string Get(string url) { return Read(client.GetAsync(url).Result); }

    public string Post(string url, params string[] fields)
    {
        var form = new List<KeyValuePair<string, string>>();
        for (int i = 0; i < fields.Length; i += 2)
            form.Add(new KeyValuePair<string, string>(fields[i], fields[i + 1]));
        return Read(client.PostAsync(url, new FormUrlEncodedContent(form)).Result);
    }

    public HttpStatusCode Status(string url) { return client.GetAsync(url).Result.StatusCode; }

    // Posts files, given as name and text pairs, in one multipart form.
    public string Upload(string url, params string[] files)
    {
        var content = new MultipartFormDataContent();
        for (int i = 0; i < files.Length; i += 2)
            content.Add(new StringContent(files[i + 1]), "file" + i, files[i]);
        return Read(client.PostAsync(url, content).Result);
    }

    // Posts a form with the anti-forgery token of the page that holds it.
    public string PostWithToken(string page, string url, params string[] fields)
    {
        string token = Regex.Match(Get(page), "name=\"__RequestVerificationToken\" type=\"hidden\" value=\"([^\"]*)\"").Groups[1].Value;
        return Post(url, fields.Concat(new[] { "__RequestVerificationToken", token }).ToArray());
    }

    string Read(HttpResponseMessage response)
    {
        Location = response.RequestMessage.RequestUri;
        string body = response.Content.ReadAsStringAsync().Result;
        Assert.True(response.IsSuccessStatusCode, (int)response.StatusCode + " " + Location + "\n" + body);
        return body;
    }
}

[CollectionDefinition("site")]
public class SiteCollection : ICollectionFixture<Site> { }
