/*
 * Pages for signed-in users. Each action checks Session["user"], which AccountController.Login
 * sets, and sends anonymous callers to Home/Index. Comment builds a Comment row from form fields
 * and the session profile, then saves it through its own DbEntities context.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.Mvc;
using Term_Project.Models;

namespace Term_Project.Controllers
{
    public class ClientController : Controller
    {
        // GET: Client
        public ActionResult Index()
        {
            if (Session["user"] != null)
               return View();
            return RedirectToAction("Index","Home");
        }

        public ActionResult Search(string k)
        {
            
            return View();
        }

        public ActionResult Comment()
        {
            DbEntities db = new DbEntities();
            
            UserProfile user = (UserProfile)Session["user"];
            if (user == null)
                return RedirectToAction("Index", "Home");
            string comment = Request["comment1"];
            string title = Request["title"];
            // Keeps only the text before the first dot, so a title of "Song.mp3" is looked up as
            // "Song".
            string[] values = title.Split('.');
            title = values[0];
            // Stored titles are compared with trailing spaces removed. When no song matches,
            // nothing is saved and the user is sent to Song/Explore.
            Song song = db.Songs.FirstOrDefault(m => m.Title.TrimEnd().Equals(title));
            if (song == null)
                return RedirectToAction("Explore", "Song");

            Comment comment1 = new Comment();
            comment1.SongTitle = title;
            comment1.SongId = song.Id;
            comment1.UserId = user.UserId;
            comment1.Comment1 = comment;

            db.Comments.Add(comment1);
            db.SaveChanges();
            return RedirectToAction("Explore", "Song");
        }

        public ActionResult Favourites()
        {
            if (Session["user"] != null)
            {
                UserProfile user = (UserProfile)Session["user"];

                // Favourites come from the navigation property of the profile object that was
                // stored in the session at login.
                IEnumerable<Favourite> fav = user.Favourites;
                return View(fav);
            }
            return RedirectToAction("Index", "Home");
        }

        public ActionResult Songs()
        {
            if (Session["user"] != null)
            {
                return View();
            }

            return RedirectToAction("Index", "Home");
        }

        public ActionResult AddSong()
        {
            if (Session["user"] != null)
            {
                return View();
            }

            return RedirectToAction("Index", "Home");
        }
    }
}
