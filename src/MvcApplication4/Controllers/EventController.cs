/*
 * Serves the Events page by returning its view with no model.
 */
using System.Web;
using System.Web.Mvc;

namespace MvcApplication4.Controllers
{
    public class EventController : Controller
    {
        public ActionResult Events()
        {
            return View();
        }

    }
}
