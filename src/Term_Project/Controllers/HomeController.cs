/*
 * This part of the Home controller serves the About page view.
 */
using System;
using System.Web;
using System.Web.Mvc;
using Term_Project.Models;

namespace Term_Project.Controllers
{
    public partial class HomeController : Controller
    {

        public ActionResult About()
        {
            return View();
        }
    }
}
