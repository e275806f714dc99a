/*
 * Employer job management: listing, adding, editing and deleting rows in the jobs table, plus
 * logout. Apart from jobs and logout, each action first checks the loggedin session flag and
 * redirects to the home page when it is missing or false. Edits load the tracked row by Id, copy
 * the posted fields onto it and save, so the change goes through the same context the row came
 * from.
 */
using System;
using System.Linq;
using System.Web;
using System.Collections.Generic;
using Term_project.Models;
using System.Web.Mvc;
namespace Term_project.Controllers
{
    public class JobsController : Controller
    {
        
        Database1Entities db = new Database1Entities();
        public ActionResult jobs()
        {

          
            return View();
        }
        
        public ActionResult show()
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

        public ActionResult update()
        {
            if (Session["loggedin"] != null)
            {
                if ((bool)Session["loggedin"] == true)
                {
                    return View();
                }
                else
                {
                    return RedirectToAction("Index", "Home");
                }

            }
            else
            {
                return RedirectToAction("Index", "Home");
            }
        }
        public ActionResult Addjob(job j)
        {
            // The session check comes before validation, so a signed-out post redirects home even
            // when its data is invalid.
            if (Session["loggedin"] == null || (bool)Session["loggedin"] == false)
                return RedirectToAction("Index", "Home");
            if (!ModelState.IsValid)
            {
                return View("jobs");
            }


            db.jobs.Add(j);
            db.SaveChanges();
            return RedirectToAction("jobs");
        }
        public ActionResult logout()
        {
            if (Session["loggedin"] != null)
            {
                if ((bool)Session["loggedin"] == true)
                {
                    Session["loggedin"] = false;
                }
                // Removing the key makes later session checks see null and redirect home.
                Session.Remove("loggedin");
            }
            return RedirectToAction("Index", "Home");
        }
     
        public ActionResult updatejob(job j)
        {
            if (Session["loggedin"] == null || (bool)Session["loggedin"] == false)
                return RedirectToAction("Index", "Home");
            if (!ModelState.IsValid)
            {
                return View("update");
            }
            // First throws InvalidOperationException if no job has the posted Id.
            var existing = db.jobs.First(x => x.Id == j.Id);
            // Only these five fields are copied, and the rest of the stored row keeps its values.
            existing.title = j.title;
            existing.description = j.description;
            existing.salary = j.salary;
            existing.education = j.education;
            existing.experience = j.experience;
            db.SaveChanges();
            return RedirectToAction("update");
        }
        public ActionResult deletejob(job j)
        {
            if (Session["loggedin"] == null || (bool)Session["loggedin"] == false)
                return RedirectToAction("Index", "Home");
            // As in updatejob, only the Id of the posted job is used to find the row.
            var r = db.jobs.First(x => x.Id == j.Id);
            db.jobs.Remove(r);
            db.SaveChanges();
            return RedirectToAction("jobs");
        }

    }
}
