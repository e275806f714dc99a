/*
 * Returns the default RemoveUser view; it reads no input and changes no data.
 */
using System.Web;
using System.Web.Mvc;

namespace Term_Project.Controllers
{
    public class RemoveUserController : Controller
    {
        // GET: RemoveUser
        public ActionResult RemoveUser()
        {
            return View();
        }
    }
}
