using Xunit;

[Collection("site")]
public class HuntingTests
{
    readonly Site site;
    public HuntingTests(Site site) { this.site = site; }

    [Fact]
    public void NewUserSignsInOnlyOnceApproved()
    {
        var browser = site.NewBrowser();
        Assert.Contains("action=\"/user/signUp_save\"", browser.Get("/user/signUp"));
        string name = Site.Unique("hunter");
        browser.Post("/user/signUp_save", "uname", name, "password", "pw");

        browser.Post("/user/signIn_check", "uname", name, "password", "pw");
        Assert.EndsWith("/user/signIn", browser.Location.AbsolutePath);
        Assert.Contains("Sign in failed", browser.Get("/user/signIn"));

        string requests = browser.Get("/admin/user_requests");
        browser.Get("/admin/approve_user_request/" + Site.IdIn(requests, name, "approve_user_request"));
        Assert.DoesNotContain(name, browser.Get("/admin/new_user_requests"));
        browser.Post("/user/signIn_check", "uname", name, "password", "wrong");
        Assert.EndsWith("/user/signIn", browser.Location.AbsolutePath);
        browser.Post("/user/signIn_check", "uname", name, "password", "pw");
        Assert.Equal("/", browser.Location.AbsolutePath);
        browser.Get("/user/signOut");

        string users = browser.Get("/admin/delete_user1");
        browser.Get("/admin/cancle_user_request1/" + Site.IdIn(users, name, "cancle_user_request1"));
        Assert.DoesNotContain(name, browser.Get("/admin/delete_user"));
    }

    [Fact]
    public void AdminSignsInToTheAdminPage()
    {
        var browser = site.NewBrowser();
        string password = Site.Unique("pw");
        browser.Post("/user/signUp_save", "uname", "admin", "password", password);
        browser.Get("/admin/approve_user_request/" + Site.Sql("select Id from users where password = '" + password + "'"));
        browser.Post("/user/signIn_check", "uname", "admin", "password", password);
        Assert.EndsWith("/admin/admin", browser.Location.AbsolutePath);
    }

    [Fact]
    public void CancelledRequestIsGone()
    {
        var browser = site.NewBrowser();
        string name = Site.Unique("hunter");
        browser.Post("/user/signUp_save", "uname", name, "password", "pw");
        browser.Get("/admin/cancle_user_request/" + Site.IdIn(browser.Get("/admin/new_user_requests"), name, "cancle_user_request"));
        Assert.DoesNotContain(name, browser.Get("/admin/new_user_requests"));
        Assert.DoesNotContain(name, browser.Get("/admin/delete_user"));
    }

    [Fact]
    public void AnimalsAndBirdsAreAddedListedAndDeleted()
    {
        var browser = site.NewBrowser();
        string animal = Site.Unique("deer"), bird = Site.Unique("duck");
        Assert.Contains("action=\"/catagories/add_animal\"", browser.Get("/catagories/add_animal1"));
        browser.Post("/catagories/add_animal", "name", animal, "place", "forest", "weapon", "bow", "hanimal", "dog", "weather", "dry");
        Assert.Contains(animal, browser.Get("/catagories/animal"));
        Assert.Contains("action=\"/catagories/add_bird1\"", browser.Get("/catagories/add_bird"));
        browser.Post("/catagories/add_bird1", "name", bird, "place", "lake", "weapon", "gun", "weather", "wet");
        Assert.Contains(bird, browser.Get("/catagories/bird"));

        browser.Get("/catagories/deleteAnimals/" + Site.IdIn(browser.Get("/catagories/danimal"), animal, "deleteAnimals"));
        Assert.DoesNotContain(animal, browser.Get("/catagories/canimals"));
        browser.Get("/catagories/deleteBirds/" + Site.IdIn(browser.Get("/catagories/dbird"), bird, "deleteBirds"));
        Assert.DoesNotContain(bird, browser.Get("/catagories/cbirds"));
    }

    [Fact]
    public void CategoryListsShowTheirRows()
    {
        string name = Site.Unique("row");
        Site.Sql("insert into weapons (name) values ('" + name + "'); insert into hanimals (name) values ('" + name + "');"
            + " insert into places (name) values ('" + name + "'); insert into weathers (name) values ('" + name + "');");
        var browser = site.NewBrowser();
        Assert.Contains("/catagories/weather", browser.Get("/catagories/catagories"));
        foreach (string list in new[] { "weapon", "hanimal", "place", "weather" })
        {
            Assert.Contains(name, browser.Get("/catagories/" + list));
            Assert.EndsWith("/catagories/c" + list + "s", browser.Location.AbsolutePath);
        }
    }

    [Fact]
    public void MessagesGoFromNewToSeenToDeleted()
    {
        var browser = site.NewBrowser();
        string text = Site.Unique("hello");
        browser.Post("/contact/save_message", "name", "Ann", "email", "ann@x.org", "message", text);
        Assert.Contains("Your message was sent", browser.Get("/contact/contactUs"));

        browser.Get("/contact/seen/" + Site.IdIn(browser.Get("/contact/new_messages1"), text, "seen"));
        Assert.DoesNotContain(text, browser.Get("/contact/new_messages"));
        string seen = browser.Get("/contact/delete_messages1");
        Assert.Contains(text, seen);
        browser.Get("/contact/delete/" + Site.IdIn(seen, text, "delete"));
        Assert.DoesNotContain(text, browser.Get("/contact/delete_messages_view"));
    }
}
