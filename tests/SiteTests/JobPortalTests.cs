/*
 * Checks the job-portal screens: registration whose type picks the landing page, the
 * duplicate-name check, and an employer adding, updating and deleting jobs. It also covers
 * visitors being sent home, the saved resume file, and the plain pages with their upload.
 */
using System.Net;
using Xunit;

[Collection("site")]
public class JobPortalTests
{
    readonly Site site;
    public JobPortalTests(Site site) { this.site = site; }

    /// <summary>
    /// Registers with the unique name as both name and username and with password 'pw', then logs
    /// in; the returned browser ends on the landing page for that type.
    /// </summary>
    Browser LogIn(string type, out string name)
    {
        name = Site.Unique(type);
        var browser = site.NewBrowser();
        Assert.Contains("action=\"/Register/Addregister\"", browser.Get("/Register/contact"));
        browser.Post("/Register/Addregister", "name", name, "username", name, "password", "pw", "type", type);
        browser.Post("/Home/loginconfirm", "username", name, "Password", "pw");
        return browser;
    }

    [Fact]
    public void EachTypeLandsOnItsOwnPage()
    {
        string name;
        Assert.EndsWith("/jobs/jobs", LogIn("employer", out name).Location.AbsolutePath);
        // The check ignores case: the name in upper case is still taken and is answered as a JSON
        // string, while a free name gives true.
        Assert.Equal("\"Sorry, this name already exists\"", site.NewBrowser().Get("/Register/CheckForDuplication?usname=" + name.ToUpper()));
        Assert.Equal("true", site.NewBrowser().Get("/Register/CheckForDuplication?usname=" + Site.Unique("free")));

        var seeker = LogIn("jobseeker", out name);
        Assert.EndsWith("/resume/services", seeker.Location.AbsolutePath);
        // A wrong password shows the not-found message, and empty fields give the login form back.
        Assert.Contains("USer does not exist", seeker.Post("/Home/loginconfirm", "username", name, "Password", "wrong"));
        Assert.Contains("action=\"/Home/loginconfirm\"", seeker.Post("/Home/loginconfirm", "username", "", "Password", ""));
    }

    [Fact]
    public void EmployerAddsUpdatesAndDeletesJobs()
    {
        string name;
        var browser = LogIn("employer", out name);
        string title = Site.Unique("job"), other = Site.Unique("job");
        browser.Post("/jobs/Addjob", "title", title, "description", "code", "salary", "100", "education", "BS", "experience", "2");
        browser.Post("/jobs/Addjob", "title", other, "description", "run", "salary", "90", "education", "BS", "experience", "1");
        // The deletejob link in the first job's row gives the id used for both update and delete.
        string id = Site.IdIn(browser.Get("/jobs/show"), title, "deletejob");

        Assert.Contains("name=\"Id\"", browser.Get("/jobs/update"));
        browser.Post("/jobs/updatejob", "Id", id, "title", title + "x", "description", "new code", "salary", "120", "education", "MS", "experience", "3");
        // The updated row must show every field as adjacent cells, in form order.
        Assert.Contains("<td>" + title + "x</td><td>new code</td><td>120</td><td>MS</td><td>3</td>", browser.Get("/jobs/show"));

        var visitor = site.NewBrowser();
        // A visitor is sent home on delete, and a job the visitor posts never reaches the
        // employer's list.
        visitor.Get("/jobs/deletejob/" + id);
        Assert.Equal("/", visitor.Location.AbsolutePath);
        visitor.Post("/jobs/Addjob", "title", title + "v", "description", "v", "salary", "1", "education", "v", "experience", "1");
        Assert.DoesNotContain(title + "v", browser.Get("/jobs/show"));
        browser.Get("/jobs/deletejob/" + id);
        string jobs = browser.Get("/jobs/show");
        Assert.DoesNotContain(title, jobs);
        Assert.Contains(other, jobs);

        // After logout, the job list redirects to the root.
        browser.Get("/jobs/logout");
        browser.Get("/jobs/show");
        Assert.Equal("/", browser.Location.AbsolutePath);
    }

    [Fact]
    public void VisitorIsSentHome()
    {
        var browser = site.NewBrowser();
        // A browser with no session is sent to the root from each of these pages.
        foreach (string url in new[] { "/jobs/show", "/jobs/update", "/resume/services", "/resume/showjs" })
        {
            browser.Get(url);
            Assert.Equal("/", browser.Location.AbsolutePath);
        }
    }

    [Fact]
    public void ResumeFileHoldsItsFields()
    {
        string name;
        var browser = LogIn("jobseeker", out name);
        Assert.Contains("name=\"awards1\"", browser.Get("/resume/services"));
        Assert.Contains("<h2>Jobs</h2>", browser.Get("/resume/showjs"));
        // The file is named from fname and lname with a space between them, for example
        // jobseeker1a2b3c4d Doe.docx.
        browser.Post("/resume/Addresume", "fname", name, "lname", "Doe", "email", "s@x.org", "education", "Uni", "ecompany", "Acme", "skills", "welding", "ref", "Bob");
        Assert.Equal("/", browser.Location.AbsolutePath);
        // With the Word stub the .docx holds plain text, so ReadAllText can find each field.
        string resume = File.ReadAllText(Path.Combine(Site.Dir, "Files", name + " Doe.docx"));
        foreach (string field in new[] { name + " Doe", "s@x.org", "Uni", "Acme", "welding", "Bob" })
            Assert.Contains(field, resume);
    }

    [Fact]
    public void ScreensAndUploadRender()
    {
        var browser = site.NewBrowser();
        foreach (string url in new[] { "/Home/contact", "/Home/events", "/Home/MSG", "/Home/services", "/Home/About", "/Event/Events" })
            Assert.Contains("<h2>", browser.Get(url));
        string name = Site.Unique("upload") + ".txt";
        // An upload through /Home/Save ends on the login form.
        Assert.Contains("action=\"/Home/loginconfirm\"", browser.Upload("/Home/Save", name, "text"));
        Assert.True(File.Exists(Path.Combine(Site.Dir, "Files", name)));
        // The uploaded file is on disk, yet /Files answers 403 for it.
        Assert.Equal(HttpStatusCode.Forbidden, browser.Status("/Files/" + name));
    }
}
