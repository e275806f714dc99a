/*
 * Front-door actions: the home page, login, a few static pages, and file upload. loginconfirm
 * looks up the submitted username and password in the logins table, and the stored type decides
 * the route. A jobseeker goes to the resume services page and an employer to the jobs page, each
 * after the loggedin and username session values are set.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.Mvc;
using Term_project.Models;
using System.IO;

namespace Term_Project.Controllers
{
    public partial class HomeController : Controller
    {
        Database1Entities db = new Database1Entities();
        public ActionResult Index()
        {
            ViewData["isHideButton"] = true;
            return View();
        }
        [HttpPost]
        public ActionResult loginconfirm(login obj)
        {
            if (!ModelState.IsValid)
            {
                return View("Index");
            }
            string name = Request["username"];
            string pass = Request["Password"];
            string type = Request["type"];
            login user = new login();
            // The empty default means a failed lookup falls through to the not-found branch below.
            user.type = ""; 
            // First throws InvalidOperationException when no row matches, and the catch keeps the
            // empty type.
            try {user.type = db.logins.Where(u => u.username == name && u.password == pass).Select(u => u.type).First();}
            catch (InvalidOperationException e) { }
            
            // Trim lets a stored type padded with trailing spaces still match.
            if (user.type.Trim().Equals("jobseeker"))
            { 
                Session.Add("loggedin", true); 
                Session.Add("username", name);
                return RedirectToAction("services", "resume"); 
            }
            else if(user.type.Trim().Equals("employer"))
            {
                Session.Add("loggedin", true);
                Session.Add("username", name);
                return RedirectToAction("jobs", "jobs");
            }
            else
            {
                ViewBag.Msg = "USer does not exist";
                return View("MSG");
            }
        }
        
        public ActionResult contact()
{
            return View();
        }

        public ActionResult events()
        {
            return View();
        }
        public ActionResult MSG()
        { return View(); }
        
        public ActionResult services()
        {
            return View();
        }
        [HttpPost]
        public ActionResult Save()
        {
            // Every uploaded file is saved. GetFileName keeps only the name part, so a client path
            // like C:\docs\cv.pdf is stored as ~/Files/cv.pdf.
            for (int i = 0; i < Request.Files.Count; i++)
            {
                HttpPostedFileBase file = Request.Files[i]; //Uploaded file
                    file.SaveAs(Server.MapPath("~/Files/" + Path.GetFileName(file.FileName)));
                
            }
            return View("index");
        }

    }
}
