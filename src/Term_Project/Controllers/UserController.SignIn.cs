/*
 * Handles sign-in, sign-out and sign-up through the injected Iuser store. A successful
 * signIn_check writes the username into Session["signIn_check"], which is the key the other
 * controllers compare with "admin" to gate admin actions. signOut clears the whole session, which
 * drops that key.
 */
using System;
using System.Web;
using System.Web.Mvc;
using term_project.Models;

namespace Term_Project.Controllers
{
    public partial class UserController : Controller
    {
        private Iuser obj;
        public UserController(Iuser obj1)
        {
            obj = obj1;
        }
        public ActionResult signIn()
        {
            return View();
        }
        public ActionResult signOut()
        {
            Session.Clear();
            return RedirectToAction("Index", "Home");
        }

        [HttpPost]
        public ActionResult signUp_save(user u)
        {
            // Saved with whatever status the form bound. A null status is what places the account
            // in the admin's pending list.
            obj.save(u);
            return RedirectToAction("Index", "Home");
        }
        [HttpPost]
        public ActionResult signIn_check(user u)
        {
            if (!obj.check(u))
            {
                Session["a"] = "abc";
                return RedirectToAction("signIn", "user");
            }
            else
            {
                // Set only after check passes, which in userClass also requires the account's
                // status to be "Authenticated". A user named "admin" is sent to the admin page.
                Session["signIn_check"] = u.uname;
                if(u.uname=="admin")
                    return RedirectToAction("admin","admin");
                return RedirectToAction("Index", "Home");
            }
        }
	}
}
