/*
 * Hands every song in the database, read through a new context, to the Explore view.
 */
using System.Linq;
using System.Web.Mvc;
using Term_Project.Models;

namespace Term_Project.Controllers
{
    public class SongController : Controller
    {
        public ActionResult Explore()
        {
            DbEntities db = new DbEntities();
            return View(db.Songs.ToList());
        }
    }
}
