using System;
using System.Web;
using System.Web.Mvc;

namespace term_project.Controllers
{
    public class HomeController : Controller
    {
        public ActionResult Index()
        {
            return View();
        }
	}
}
