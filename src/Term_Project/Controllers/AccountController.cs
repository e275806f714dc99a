/*
 * Handles sign-up, sign-in and sign-out against the UserProfiles table, using one DbEntities
 * context per controller instance. Login decides between an admin and a user account. It stores
 * the matched profile and its name in Session["user"] and Session["name"], then redirects to the
 * Admin or Client area. Those controllers read the same keys to gate their actions, and Logout
 * clears them.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.Mvc;
using Term_Project.Models;

namespace Term_Project.Controllers
{
    public class AccountController : Controller
    {
        DbEntities db = new DbEntities();
        public JsonResult CheckUserName()
        {
            string userName = Request["UserName"];

            // First throws when no profile has exactly this name, so the catch returns true; a
            // match skips the catch and returns false. For example, a name that already exists
            // yields false.
            try
            {
                var us = db.UserProfiles.First(m => m.UserName.Equals(userName));
            }
            catch (Exception)
            {
                return Json(true, JsonRequestBehavior.AllowGet);
            }
            return Json(false, JsonRequestBehavior.AllowGet);
        }
        public ActionResult Register()
        {
            return View();
        }

        //
        // GET: /Account/Login

        public ActionResult Login()
        {
            return View();
        }

        //
        // POST: /Account/Login

        [AllowAnonymous]
        [ValidateAntiForgeryToken]
        [HttpPost]
        public ActionResult Login(UserProfile user)
        {
            // The login counts as admin only when the typed name is "admin" in any letter case,
            // and a stored profile named admin (ignoring trailing spaces) has exactly this
            // password.
            if (user.UserName.ToLower() == "admin" && db.UserProfiles.Any(m => m.UserName.ToLower().TrimEnd().Equals("admin") && m.Password.TrimEnd().Equals(user.Password)))
                user.Type = "admin";
            else
                user.Type = "user";

            if (ModelState.IsValid)
            {
                if (user.Type.ToLower().Equals("admin"))
                {
                    // An existing session user is left in place; the admin profile is loaded only
                    // when the session holds none.
                    if (Session["user"] == null)
                    {
                        Session["user"] = db.UserProfiles.First(m => m.UserName.ToLower().TrimEnd().Equals("admin"));
                        UserProfile user_ = (UserProfile)Session["user"];
                        Session["name"] = user_.UserName.TrimEnd();
                    }

                    return RedirectToAction("Index", "Admin");
                }
            
                var Users = from n in db.UserProfiles select n;

                // Loads every profile and compares them in memory. The name match ignores case,
                // the password match is case-sensitive, and trailing spaces on stored values are
                // ignored.
                foreach (UserProfile u in Users)
                {
                    if (u.UserName.ToLower().TrimEnd().Equals(user.UserName.ToLower()) && u.Password.TrimEnd().Equals(user.Password))
                    {
                        if (Session["user"] == null)
                        {
                            Session["user"] = u;
                            Session["name"] = u.UserName;
                        }
                        return RedirectToAction("Index", "Client");
                    }
                }
                return View("Password");
            }

            return View("Password");
        }

        public ActionResult Logout()
        {
            Session["user"] = null;
            Session["name"] = null;
            return RedirectToAction("Login", "Account");
        }

        //
        // POST: /Account/Register
        [ValidateAntiForgeryToken]
        [HttpPost]
        public ActionResult Register(UserProfile user)
        {
            // New accounts are always plain users. If the confirmation does not match, the
            // Password view is rendered and nothing is saved.
            user.Type = "user";
            if (ModelState.IsValid)
            {
                if (user.Password == user.VerifiedPassword)
                {
                    db.UserProfiles.Add(user);
                    db.SaveChanges();

                    return RedirectToAction("Login");
                }
                else
                {
                    return View("Password");
                }
            }
            // If we got this far, something failed, redisplay form
            return View(user);
        }
    }
}
