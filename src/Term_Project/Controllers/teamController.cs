/*
 * Serves the about-us page as a plain view, with no model and no session check.
 */
using System.Web;
using System.Web.Mvc;

namespace term_project.Controllers
{
    public class teamController : Controller
    {
        public ActionResult aboutUs()
        {
            return View();
        }
	}
}
