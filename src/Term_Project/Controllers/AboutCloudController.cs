/*
 * Returns the default Index view for the about page, with no model.
 */
using System.Web;
using System.Web.Mvc;

namespace Term_Project.Controllers
{
    public class AboutCloudController : Controller
    {
        // GET: AboutCloud
        public ActionResult Index()
        {
            return View();
        }
    }
}
