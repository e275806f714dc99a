/*
 * Admin-area actions for managing user profiles and songs through IAdminRepository, which Ninject
 * injects along with the Iuser service. Every action first checks the session that
 * AccountController.Login set: Session["user"] must be non-null and Session["name"] must equal
 * "admin" exactly. Otherwise the caller is redirected to Account/Login. Read actions pass
 * repository results to views. POST actions require an anti-forgery token, call the matching
 * repository method, and return to the Index view or action.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.Mvc;
using Term_Project.Models;

namespace Term_Project.Controllers
{
    public partial class AdminController : Controller
    {
        IAdminRepository repo;

        /// <summary>
        /// Both arguments come from the bindings in NinjectWebCommon.RegisterServices; obj1 is kept
        /// in the obj member.
        /// </summary>
        public AdminController(IAdminRepository obj, term_project.Models.Iuser obj1)
        {
            repo = obj;
            this.obj = obj1;
        }
        // GET: Admin
        public ActionResult Index()
        {
            if (Session["user"] != null)
            {
                // Every action repeats this access rule: a signed-in session whose stored name is
                // exactly "admin", compared case-sensitively.
                if(Session["name"].ToString() == "admin")
                    return View();
            }

            return RedirectToAction("Login", "Account");
        }

        public ActionResult AllUsers()
        {
            if (Session["user"] != null )
            {
                if (Session["name"].ToString() == "admin")
                {
                    List<UserProfile> users = repo.AllUsers();
                    return View(users);
                }
            }

            return RedirectToAction("Login", "Account");
        }

        public ActionResult EditUserProfile(int id)
        {
            if (Session["user"] != null )
            {
                if (Session["name"].ToString() == "admin")
                {
                    UserProfile user = repo.EditUserProfile(id);
                    return View(user);
                }
            }

            return RedirectToAction("Login", "Account");
        }

        /// <summary>
        /// POST actions carry anti-forgery validation, so the posting form must render a matching
        /// token.
        /// </summary>
        [ValidateAntiForgeryToken]
        [HttpPost]
        public ActionResult Edit(UserProfile V)
        {
            if (Session["user"] != null )
            {
                if (Session["name"].ToString() == "admin")
                {
                    // repo.Edit returns the refreshed user list, which is rendered with the Index
                    // view instead of a redirect.
                    List<UserProfile> users = repo.Edit(V);
                    return View("Index", users);
                }
            }

            return RedirectToAction("Login", "Account");
        }

        [ValidateAntiForgeryToken]
        [HttpPost]
        public ActionResult DeleteUserProfile(int id)
        {
            if (Session["user"] != null )
            {
                if (Session["name"].ToString() == "admin")
                {
                    // After deleting, the action redirects to Index, so a browser refresh does not
                    // repeat the POST.
                    repo.DeleteUserProfile(id);
                    return RedirectToAction("Index");
                }
            }
            return RedirectToAction("Login", "Account");
        }

        public ActionResult AddSong()
        {
            if (Session["user"] != null)
            {
                if (Session["name"].ToString() == "admin")
                    return View();
            }
            return RedirectToAction("Login", "Account");
        }
        [ValidateAntiForgeryToken]
        [HttpPost]
        public ActionResult AddS(Song s)
        {
            if (Session["user"] != null)
            {
                if (Session["name"].ToString() == "admin")
                {
                    repo.AddS(s);
                    // After saving, the Index view is rendered directly, with no redirect and no
                    // model.
                    return View("Index");
                }
                // A session that is signed in but not as admin is also sent to Account/Login.
                return RedirectToAction("Login", "Account");
            }
            return RedirectToAction("Login", "Account");
        }

        public ActionResult EditSong(int id)
        {
            if (Session["user"] != null)
            {
                if (Session["name"].ToString() == "admin")
                {
                    // EditSong loads the song by id for the edit form; EditS posts the changed
                    // song back to the repository.
                    Song s = repo.EditSong(id);
                    return View(s);
                }
                return RedirectToAction("Login", "Account");
            }

            return RedirectToAction("Login", "Account");
        }

        [ValidateAntiForgeryToken]
        [HttpPost]
        public ActionResult EditS(Song s)
        {
            if (Session["user"] != null)
            {
                if (Session["name"].ToString() == "admin")
                {
                    repo.EditS(s);
                    return View("Index");
                }
                return RedirectToAction("Login", "Account");
            }
            return RedirectToAction("Login", "Account");
        }

        [ValidateAntiForgeryToken]
        [HttpPost]
        public ActionResult DeleteSong(int id)
        {
            if (Session["user"] != null )
            {
                if (Session["name"].ToString() == "admin")
                {
                    repo.DeleteSong(id);
                    return RedirectToAction("Index");
                }
                return RedirectToAction("Login", "Account");
            }
            return RedirectToAction("Login", "Account");
        }

        public ActionResult ViewAll()
        {
            if (Session["user"] != null)
            {
                if (Session["name"].ToString() == "admin")
                {
                    List<Song> songs = repo.ViewAll();
                    return View(songs);
                }
            }

            return RedirectToAction("Login", "Account");
        }


    }
}
