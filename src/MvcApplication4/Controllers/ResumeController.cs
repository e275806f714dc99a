/*
 * Resume pages for signed-in users: the services and job-list actions render only when the session
 * flag loggedin is true, and otherwise send the visitor to the home page. Addresume gathers the
 * posted resume fields into plain strings, hands them to CreateDocument, then redirects home.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.Mvc;
using Term_project.Models;
using Word = Microsoft.Office.Interop.Word;
namespace MvcApplication4.Controllers
{
    public partial class ResumeController : Controller
    {
        Database1Entities db = new Database1Entities();
        
        public ActionResult services()
        {
            // The null check must come first, because casting a missing session value to bool
            // would throw.
            if (Session["loggedin"] != null && (bool)Session["loggedin"] == true)
            {
                return View();
            }
            else
            {
                return RedirectToAction("Index", "Home");
            }
        }

        public ActionResult showjs()
        {
            if (Session["loggedin"] != null && (bool)Session["loggedin"] == true)
            {
                return View(db.jobs.ToList());
            }
            else
            {
                return RedirectToAction("Index", "Home");
            }
        }
        public ActionResult Addresume()
        {
            string name = Request["fname"] + " " + Request["lname"];
            string objective = Request["objective"];
            string email = Request["email"];
            string phone = Request["phone"];
            string address = Request["address"];
           
            // There are exactly three education slots, and each reads its own suffixed form
            // fields.
            string[] educations = new string[3];


            // Each entry reads start-end, a tab, the education, then the course on an indented
            // second line; with start 2010 and end 2014 it begins "2010-2014\t". Missing fields
            // come through as null and concatenate as empty text.
            educations[0] = Request["e_start_date"]+'-'+Request["e_end_date"]+"\t" + Request["education"] + "\n\t\t" +  Request["e_course"];
            educations[1] = Request["e_start_date1"] + '-' + Request["e_end_date1"] + "\t" + Request["education1"] + "\n\t\t" + Request["e_course1"];
            educations[2] = Request["e_start_date2"] + '-' + Request["e_end_date2"] + "\t" + Request["education2"] + "\n\t\t" + Request["e_course2"];


            // A single job entry, formatted like "Jan 2015-Mar 2018\t" followed by the company and
            // a newline.
            string experiece = Request["esmonth"]+" "+Request["esyear"]+'-'+Request["emonth"]+" "+Request["eyear"]+"\t" + Request["ecompany"]+"\n" ; 
            string responsibilities = Request["eresp"];
            string job = Request["ejob"];
            string skills = Request["skills"];
                string expertise = Request["expertise"];
                string awards = Request["awards1"];
                string reference = Request["ref"];

            CreateDocument(name,address,phone,email,objective,educations,experiece,job,responsibilities,skills,expertise,awards,reference);
            return RedirectToAction("Index", "Home");
        }
    }
}
