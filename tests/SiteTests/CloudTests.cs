/*
 * Drives the cloud-storage screens through Browser sessions on the shared Site. It covers sign-up,
 * upload, listing, search, download, deletion to trash, keeping each user's files apart, the
 * File/Save upload, and pages that only need to render. Names from Site.Unique keep the tests
 * apart in the one shared database.
 */
using System.Net;
using Xunit;

[Collection("site")]
public class CloudTests
{
    readonly Site site;
    public CloudTests(Site site) { this.site = site; }

    /// <summary>
    /// A sign-up counts as done when the post ends on a /MainCloud page; the returned browser keeps
    /// that session.
    /// </summary>
    Browser SignUp(string email)
    {
        var browser = site.NewBrowser();
        browser.Post("/User/Save", "Fname", "Ann", "Lname", "Lee", "Em", email, "Pass", "12", "ConPass", "12");
        Assert.EndsWith("/MainCloud", browser.Location.AbsolutePath);
        return browser;
    }

    [Fact]
    public void UploadListSearchDownloadAndDeleteToTrash()
    {
        var browser = SignUp(Site.Unique("ann") + "@x.org");
        string one = Site.Unique("one"), two = Site.Unique("two");
        // Both files go in one multipart post, and the page it ends on is the file list that later
        // gives the ids.
        string page = browser.Upload("/MainCloud/Save", one + ".txt", "first text", two + ".txt", "second text");
        Assert.Contains(one, page);
        Assert.Contains(two, page);
        Assert.Contains(one, browser.Get("/MainCloud/Index"));
        Assert.Contains(two, browser.Get("/MainCloud/Recent"));

        string search = browser.Get("/MainCloud/SearchFiles?search=" + one);
        Assert.Contains(one, search);
        Assert.DoesNotContain(two, search);
        // A search with no match renders no table row; with no search term, every file is listed.
        Assert.DoesNotContain("<tr>", browser.Get("/MainCloud/SearchFiles?search=nothing" + one));
        Assert.Contains(two, browser.Get("/MainCloud/SearchFiles"));

        string id = Site.IdIn(page, two, "Download");
        Assert.Equal("second text", browser.Get("/MainCloud/Download/" + id));
        browser.Get("/MainCloud/DeleteFile/" + id);
        Assert.DoesNotContain(two, browser.Get("/MainCloud/Index"));
        Assert.Contains(two, browser.Get("/MainCloud/Trash"));
        // After deletion the download gives 500, read with Status because Get asserts success.
        Assert.Equal(HttpStatusCode.InternalServerError, browser.Status("/MainCloud/Download/" + id));
    }

    [Fact]
    public void EachUserSeesOnlyTheirOwnFiles()
    {
        string email = Site.Unique("first") + "@x.org";
        var first = SignUp(email);
        string name = Site.Unique("mine");
        string page = first.Upload("/MainCloud/Save", name + ".txt", "text");
        // The first upload goes to trash and the same name is uploaded again, so the name sits in
        // both the list and the trash for the checks that follow.
        first.Get("/MainCloud/DeleteFile/" + Site.IdIn(page, name, "DeleteFile"));
        first.Upload("/MainCloud/Save", name + ".txt", "text");

        var other = site.NewBrowser();
        // An email that is already taken is refused and sent back to /User/SignUp, and that
        // session sees none of the owner's files.
        other.Post("/User/Save", "Fname", "Bob", "Lname", "Lee", "Em", email, "Pass", "34", "ConPass", "34");
        Assert.EndsWith("/User/SignUp", other.Location.AbsolutePath);
        Assert.DoesNotContain(name, other.Get("/MainCloud/Index"));

        var second = SignUp(Site.Unique("second") + "@x.org");
        Assert.DoesNotContain(name, second.Get("/MainCloud/Index"));
        Assert.DoesNotContain(name, second.Get("/MainCloud/SearchFiles?search=" + name));
        Assert.DoesNotContain(name, second.Get("/MainCloud/Trash"));
    }

    [Fact]
    public void FileSaveStoresTheUploadInTheCalletroFolder()
    {
        var browser = site.NewBrowser();
        Assert.Contains("action=\"/File/Save\"", browser.Get("/File/Index"));
        string text = Site.Unique("upload");
        browser.Upload("/File/Save", "any.txt", text);
        // Whatever the uploaded file is named, its text is expected in
        // Files/calletro/calletro.txt.
        Assert.Equal(text, File.ReadAllText(Path.Combine(Site.Dir, "Files/calletro/calletro.txt")));
    }

    [Fact]
    public void ScreensRender()
    {
        var browser = site.NewBrowser();
        string signUp = browser.Get("/User/SignUp");
        Assert.Contains("action=\"/User/Save\"", signUp);
        Assert.Contains("name=\"ConPass\"", signUp);
        foreach (string url in new[] { "/User/ReSet", "/RemoveUser/RemoveUser", "/MainCloud/Sharing", "/MainCloud/Starred" })
            Assert.Contains("<h2>", browser.Get(url));
    }
}
