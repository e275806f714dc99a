/*
 * Save stores the posted SignUp row, puts its Em in the session as "uname" for MainCloud, and then
 * redirects there.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.Mvc;
using Term_Project.Models;
namespace Term_Project.Controllers
{
    public partial class UserController : Controller
    {
        UserEntities ue = new UserEntities();
        public ActionResult SignUp()
        {
            return View();
        }
        public ActionResult Save(SignUp o)
        {
            // Returns to the form only when Em exists with a different Pass; a matching pair adds
            // another row.
            if (ue.SignUps.Any(x => x.Em == o.Em && x.Pass != o.Pass))
                return RedirectToAction("SignUp");
            Session["uname"] = o.Em;
            ue.SignUps.Add(o);
             ue.SaveChanges();
            return RedirectToAction("Index", "MainCloud");
        }

        public ActionResult ReSet()
        {
            return View();
        }
    }
}
