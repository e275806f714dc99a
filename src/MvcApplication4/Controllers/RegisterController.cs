/*
 * Handles sign-up: shows the contact form, stores a posted registration together with a matching
 * login record, and answers name-availability checks as JSON. One context instance per controller
 * serves both the writes and the lookups.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.Mvc;
using Term_project.Models;
namespace MvcApplication4.Controllers
{
    public class RegisterController : Controller
    {
        Database1Entities db = new Database1Entities();

        public ActionResult contact()
        {
            return View();
        }
        [HttpPost]
        public ActionResult Addregister(Term_project.Models.Register r)
        {
            // Invalid input re-renders the contact form so its validation messages show.
            if (!ModelState.IsValid)
            {
                return View("contact");
            }
            db.Registers.Add(r);
            login l = new login();
            l.username = r.username;
            l.password = r.password;
            l.type = r.type;
            db.logins.Add(l);
            // One SaveChanges call commits the registration and its login together.
            db.SaveChanges();
            return RedirectToAction("contact");
        }
        public JsonResult CheckForDuplication(string usname)
        {
            // The match ignores case, so "Ann" and "ann" count as the same name.
            var regs = db.Registers.Where(p => p.name.ToLower() == usname.ToLower()).FirstOrDefault();
            if (regs != null)
            {
                return Json("Sorry, this name already exists", JsonRequestBehavior.AllowGet);
            }
            else
            {
                return Json(true, JsonRequestBehavior.AllowGet);
            }
        }

    }
}
