using System;
using System.Web;
using System.Web.Mvc;
using Term_Project.Models;
namespace Term_Project.Controllers
{
    public class UserController : Controller
    {
        UserEntities obj = new UserEntities();
        public ActionResult SignUp()
        {
            return View();
        }
        public ActionResult Save(SignUp o)
        {
            Session["uname"] = o.Em;
            obj.SignUps.Add(o);
             obj.SaveChanges();
            return RedirectToAction("Index", "MainCloud");
        }

        public ActionResult ReSet()
        {
            return View();
        }
    }
}
