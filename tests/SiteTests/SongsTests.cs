/*
 * Covers the songs site: registration and login, password errors, the admin's song and user
 * management, admin-only pages, and the client pages with favourites and comments. Posts to these
 * forms carry the anti-forgery token that PostWithToken copies from the form page. Admin registers
 * 'admin' only while the name check says the name is free, so tests sharing the database can run
 * in any order.
 */
using System.Net;
using Xunit;

[Collection("site")]
public class SongsTests
{
    readonly Site site;
    public SongsTests(Site site) { this.site = site; }

    string Register(Browser browser, string name, string password, string again)
    {
        // Returns the page the post ends on, so a failed registration can be inspected.
        return browser.PostWithToken("/Account/Register", "/Account/Register", "UserName", name, "Password", password, "VerifiedPassword", again);
    }

    Browser Login(string name, string password)
    {
        var browser = site.NewBrowser();
        browser.PostWithToken("/Account/Login", "/Account/Login", "UserName", name, "Password", password);
        return browser;
    }

    Browser Admin()
    {
        var browser = site.NewBrowser();
        // CheckUserName answers 'true' while no account has the name.
        if (browser.Get("/Account/CheckUserName?UserName=admin") == "true")
            Register(browser, "admin", "admine", "admine");
        browser = Login("admin", "admine");
        // The admin lands on /Admin, while other users land on /Client.
        Assert.EndsWith("/Admin", browser.Location.AbsolutePath);
        return browser;
    }

    Browser NewUser(out string name)
    {
        name = Site.Unique("user");
        Register(site.NewBrowser(), name, "pw", "pw");
        return Login(name, "pw");
    }

    [Fact]
    public void RegisterLoginAndLogout()
    {
        var browser = site.NewBrowser();
        string name = Site.Unique("user");
        Assert.Equal("true", browser.Get("/Account/CheckUserName?UserName=" + name));
        Register(browser, name, "pw", "pw");
        // Registration ends on the login page, and the name is reported taken from then on.
        Assert.EndsWith("/Account/Login", browser.Location.AbsolutePath);
        Assert.Equal("false", browser.Get("/Account/CheckUserName?UserName=" + name));

        browser = Login(name, "pw");
        Assert.EndsWith("/Client", browser.Location.AbsolutePath);
        browser.Get("/Account/Logout");
        browser.Get("/Client/Index");
        // After logout, the client page sends the browser to the root.
        Assert.Equal("/", browser.Location.AbsolutePath);
    }

    [Fact]
    public void MismatchedOrWrongPasswordsGiveThePasswordView()
    {
        string name = Site.Unique("user");
        var browser = site.NewBrowser();
        // Passwords that differ give the Password view and create no account, since the name stays
        // free.
        Assert.Contains("<h2>Password</h2>", Register(browser, name, "pw", "other"));
        Assert.Equal("true", browser.Get("/Account/CheckUserName?UserName=" + name));

        Register(browser, name, "pw", "pw");
        // Login compares passwords with case: 'PW' for 'pw' gives the Password view, as does
        // 'ADMINE' for the admin.
        Assert.Contains("<h2>Password</h2>", site.NewBrowser().PostWithToken("/Account/Login", "/Account/Login", "UserName", name, "Password", "PW"));
        Admin();
        Assert.Contains("<h2>Password</h2>", site.NewBrowser().PostWithToken("/Account/Login", "/Account/Login", "UserName", "admin", "Password", "ADMINE"));
    }

    [Fact]
    public void AdminManagesSongsAndUsers()
    {
        var admin = Admin();
        string title = Site.Unique("song"), retitled = Site.Unique("song");
        Assert.Contains("action=\"/Admin/AddS\"", admin.Get("/Admin/AddSong"));
        admin.PostWithToken("/Admin/AddSong", "/Admin/AddS", "Title", title);
        // The song's id comes from its EditSong link on the ViewAll page.
        string id = Site.IdIn(admin.Get("/Admin/ViewAll"), title, "EditSong");
        Assert.Contains(title, admin.Get("/Admin/EditSong/" + id));
        admin.PostWithToken("/Admin/EditSong/" + id, "/Admin/EditS", "Id", id, "Title", retitled);
        string songs = admin.Get("/Admin/ViewAll");
        Assert.Contains(retitled, songs);
        Assert.DoesNotContain(title, songs);
        // A GET to DeleteSong gives 404 and deletes nothing; the POST with a token that follows
        // does delete the song.
        Assert.Equal(HttpStatusCode.NotFound, admin.Status("/Admin/DeleteSong/" + id));
        Assert.Contains(retitled, admin.Get("/Admin/ViewAll"));
        admin.PostWithToken("/Admin/ViewAll", "/Admin/DeleteSong/" + id);
        Assert.DoesNotContain(retitled, admin.Get("/Admin/ViewAll"));

        string name;
        NewUser(out name);
        string userId = Site.IdIn(admin.Get("/Admin/AllUsers"), name, "EditUserProfile");
        Assert.Contains(name, admin.Get("/Admin/EditUserProfile/" + userId));
        // Edit answers with the user list, which must show the new name.
        Assert.Contains(name + "x", admin.PostWithToken("/Admin/EditUserProfile/" + userId, "/Admin/Edit", "UserId", userId, "UserName", name + "x", "Password", "pw", "Type", "user"));
        admin.PostWithToken("/Admin/AllUsers", "/Admin/DeleteUserProfile/" + userId);
        Assert.DoesNotContain(name, admin.Get("/Admin/AllUsers"));
    }

    [Fact]
    public void OnlyTheAdminSessionOpensAdminPages()
    {
        string name;
        var user = NewUser(out name);
        foreach (string url in new[] { "/Admin/Index", "/Admin/AllUsers", "/Admin/ViewAll", "/Admin/AddSong" })
        {
            user.Get(url);
            // A logged-in non-admin is sent to the login page from each admin page.
            Assert.EndsWith("/Account/Login", user.Location.AbsolutePath);
        }
    }

    [Fact]
    public void ClientPagesFavouritesAndComments()
    {
        string title = Site.Unique("song");
        Admin().PostWithToken("/Admin/AddSong", "/Admin/AddS", "Title", title);
        // The song and user ids are read from the database so that the favourite can be inserted
        // by SQL.
        string songId = Site.Sql("select Id from Songs where Title = '" + title + "'");
        string name;
        var user = NewUser(out name);
        string userId = Site.Sql("select UserId from UserProfiles where UserName = '" + name + "'");
        Site.Sql("insert into Favourites (UserId, SongId) values (" + userId + ", " + songId + ")");

        Assert.Contains(name, user.Get("/Client/Index"));
        foreach (string url in new[] { "/Client/Songs", "/Client/AddSong", "/Client/Search" })
            Assert.Contains("<h2>", user.Get(url));
        // Favourites shows the favourite song by its id in a table cell.
        Assert.Contains("<td>" + songId + "</td>", user.Get("/Client/Favourites"));

        Assert.Contains(title, user.Get("/Song/Explore"));
        user.Post("/Client/Comment", "title", title, "comment1", "great song");
        Assert.EndsWith("/Song/Explore", user.Location.AbsolutePath);
        // A title with no song still ends on Explore.
        user.Post("/Client/Comment", "title", Site.Unique("nosong"), "comment1", "lost");
        Assert.EndsWith("/Song/Explore", user.Location.AbsolutePath);
        site.NewBrowser().Post("/Client/Comment", "title", title, "comment1", "anonymous");
        // Exactly one row is expected for this title, so the comment posted with no session is not
        // stored.
        Assert.Equal(songId + "|" + userId + "|great song", Site.Sql("select SongId, UserId, Comment1 from Comments where SongTitle = '" + title + "'"));
    }
}
