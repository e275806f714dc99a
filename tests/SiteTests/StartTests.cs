/*
 * xUnit tests share one Site fixture through the "site" collection, fetch pages through a browser
 * it creates, and check the returned HTML for expected markup.
 */
using Xunit;

[Collection("site")]
public class StartTests
{
    readonly Site site;
    public StartTests(Site site) { this.site = site; }

    [Fact]
    public void HomeIndexShowsTheLoginForm()
    {
        string page = site.NewBrowser().Get("/");
        Assert.Contains("action=\"/Home/loginconfirm\"", page);
        Assert.Contains("name=\"Password\"", page);
    }

    [Fact]
    public void ScreensRenderAndAdminIsMadeThroughNinject()
    {
        var browser = site.NewBrowser();
        Assert.Contains("About us", browser.Get("/team/aboutUs"));
        Assert.Contains("About the cloud", browser.Get("/AboutCloud/Index"));
        // Passes only if the admin page's HTML includes the user-requests path.
        Assert.Contains("/admin/user_requests", browser.Get("/admin/admin"));
    }
}
