/*
 * Exercises the hunting site: sign-up that waits for approval, the admin's request and user
 * screens, adding and deleting animals and birds, the category lists and contact messages. Most
 * tests take an admin session from Admin. Admin-only actions are first tried from a plain visitor,
 * which must end on sign-in or leave the rows as they were.
 */
using Xunit;

[Collection("site")]
public class HuntingTests
{
    readonly Site site;
    public HuntingTests(Site site) { this.site = site; }

    // The admin signs up as "admin" and is approved by hand.
    Browser Admin()
    {
        var browser = site.NewBrowser();
        string password = Site.Unique("pw");
        browser.Post("/user/signUp_save", "uname", "admin", "password", password);
        // Several tests sign up as 'admin', so the unique password picks out this sign-up's row
        // for the update, and signing in needs that password too.
        Site.Sql("update users set status = 'Authenticated' where password = '" + password + "'");
        browser.Post("/user/signIn_check", "uname", "admin", "password", password);
        Assert.EndsWith("/admin/admin", browser.Location.AbsolutePath);
        return browser;
    }

    [Fact]
    public void NewUserSignsInOnlyOnceApproved()
    {
        var browser = site.NewBrowser();
        var admin = Admin();
        Assert.Contains("action=\"/user/signUp_save\"", browser.Get("/user/signUp"));
        string name = Site.Unique("hunter");
        browser.Post("/user/signUp_save", "uname", name, "password", "pw");

        // Before approval, sign-in returns to /user/signIn, and that page then shows 'Sign in
        // failed'.
        browser.Post("/user/signIn_check", "uname", name, "password", "pw");
        Assert.EndsWith("/user/signIn", browser.Location.AbsolutePath);
        Assert.Contains("Sign in failed", browser.Get("/user/signIn"));

        // IdIn takes the approve link's id from the request row that holds the new name.
        string id = Site.IdIn(admin.Get("/admin/user_requests"), name, "approve_user_request");
        // The applicant's own session is sent to sign-in instead; approval comes from the admin's
        // call that follows, after which the request leaves new_user_requests.
        browser.Get("/admin/approve_user_request/" + id);
        Assert.EndsWith("/user/signIn", browser.Location.AbsolutePath);
        admin.Get("/admin/approve_user_request/" + id);
        Assert.DoesNotContain(name, admin.Get("/admin/new_user_requests"));
        // After approval a wrong password still fails, and the right one lands on the site root.
        browser.Post("/user/signIn_check", "uname", name, "password", "wrong");
        Assert.EndsWith("/user/signIn", browser.Location.AbsolutePath);
        browser.Post("/user/signIn_check", "uname", name, "password", "pw");
        Assert.Equal("/", browser.Location.AbsolutePath);
        browser.Get("/user/signOut");

        // delete_user1 lists approved users with cancle_user_request1 links; following one removes
        // the user from delete_user.
        string users = admin.Get("/admin/delete_user1");
        admin.Get("/admin/cancle_user_request1/" + Site.IdIn(users, name, "cancle_user_request1"));
        Assert.DoesNotContain(name, admin.Get("/admin/delete_user"));
    }

    [Fact]
    public void AdminSignsInToTheAdminPage()
    {
        Admin();
    }

    [Fact]
    public void CancelledRequestIsGone()
    {
        var browser = Admin();
        string name = Site.Unique("hunter");
        site.NewBrowser().Post("/user/signUp_save", "uname", name, "password", "pw");
        // Cancelling a pending request removes the name from both the request list and the user
        // list.
        browser.Get("/admin/cancle_user_request/" + Site.IdIn(browser.Get("/admin/new_user_requests"), name, "cancle_user_request"));
        Assert.DoesNotContain(name, browser.Get("/admin/new_user_requests"));
        Assert.DoesNotContain(name, browser.Get("/admin/delete_user"));
    }

    [Fact]
    public void AnimalsAndBirdsAreAddedListedAndDeleted()
    {
        var browser = Admin();
        var visitor = site.NewBrowser();
        string animal = Site.Unique("deer"), bird = Site.Unique("duck");
        // A visitor's posts end on sign-in; the counts further on show they added no row.
        visitor.Post("/catagories/add_animal", "name", animal);
        visitor.Post("/catagories/add_bird1", "name", bird);
        Assert.EndsWith("/user/signIn", visitor.Location.AbsolutePath);
        Assert.Contains("action=\"/catagories/add_animal\"", browser.Get("/catagories/add_animal1"));
        // The animal form also posts place, weapon, hanimal and weather; the bird form has no
        // hanimal.
        browser.Post("/catagories/add_animal", "name", animal, "place", "forest", "weapon", "bow", "hanimal", "dog", "weather", "dry");
        Assert.Contains(animal, browser.Get("/catagories/animal"));
        Assert.Contains("action=\"/catagories/add_bird1\"", browser.Get("/catagories/add_bird"));
        browser.Post("/catagories/add_bird1", "name", bird, "place", "lake", "weapon", "gun", "weather", "wet");
        Assert.Contains(bird, browser.Get("/catagories/bird"));

        // sqlite3 prints each count on its own line, so the two statements give 1, a newline and
        // 1, which becomes '1|1'.
        Assert.Equal("1|1", Site.Sql("select count(*) from animals where name = '" + animal + "'; select count(*) from Birds where name = '" + bird + "'").Replace("\n", "|"));
        string animalId = Site.IdIn(browser.Get("/catagories/danimal"), animal, "deleteAnimals"), birdId = Site.IdIn(browser.Get("/catagories/dbird"), bird, "deleteBirds");
        // A visitor's deletes change nothing: both names still show in the public lists.
        visitor.Get("/catagories/deleteAnimals/" + animalId);
        visitor.Get("/catagories/deleteBirds/" + birdId);
        Assert.Contains(animal, visitor.Get("/catagories/canimals"));
        Assert.Contains(bird, visitor.Get("/catagories/cbirds"));
        browser.Get("/catagories/deleteAnimals/" + animalId);
        Assert.DoesNotContain(animal, browser.Get("/catagories/canimals"));
        browser.Get("/catagories/deleteBirds/" + birdId);
        Assert.DoesNotContain(bird, browser.Get("/catagories/cbirds"));
    }

    [Fact]
    public void CategoryListsShowTheirRows()
    {
        string name = Site.Unique("row");
        // Rows go straight into the four tables by SQL, and then each list page must show them.
        Site.Sql("insert into weapons (name) values ('" + name + "'); insert into hanimals (name) values ('" + name + "');"
            + " insert into places (name) values ('" + name + "'); insert into weathers (name) values ('" + name + "');");
        var browser = site.NewBrowser();
        Assert.Contains("/catagories/weather", browser.Get("/catagories/catagories"));
        foreach (string list in new[] { "weapon", "hanimal", "place", "weather" })
        {
            Assert.Contains(name, browser.Get("/catagories/" + list));
            // Each list ends on a c-prefixed plural URL; for example, /catagories/weapon ends on
            // /catagories/cweapons.
            Assert.EndsWith("/catagories/c" + list + "s", browser.Location.AbsolutePath);
        }
    }

    [Fact]
    public void MessagesGoFromNewToSeenToDeleted()
    {
        var visitor = site.NewBrowser();
        string text = Site.Unique("hello");
        // Anyone may send a message, and the contact page then shows a sent notice.
        visitor.Post("/contact/save_message", "name", "Ann", "email", "ann@x.org", "message", text);
        Assert.Contains("Your message was sent", visitor.Get("/contact/contactUs"));
        // The admin's message list sends a visitor to sign-in.
        visitor.Get("/contact/new_messages1");
        Assert.EndsWith("/user/signIn", visitor.Location.AbsolutePath);

        var browser = Admin();

        // Marking a message seen takes it off new_messages and puts it on delete_messages1.
        browser.Get("/contact/seen/" + Site.IdIn(browser.Get("/contact/new_messages1"), text, "seen"));
        Assert.DoesNotContain(text, browser.Get("/contact/new_messages"));
        string seen = browser.Get("/contact/delete_messages1");
        Assert.Contains(text, seen);
        // A visitor's delete leaves the message in place; the admin's delete removes it from
        // delete_messages_view.
        visitor.Get("/contact/delete/" + Site.IdIn(seen, text, "delete"));
        Assert.Contains(text, browser.Get("/contact/delete_messages_view"));
        browser.Get("/contact/delete/" + Site.IdIn(seen, text, "delete"));
        Assert.DoesNotContain(text, browser.Get("/contact/delete_messages_view"));
    }
}
