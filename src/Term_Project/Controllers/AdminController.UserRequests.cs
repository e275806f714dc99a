/*
 * Admin pages for handling sign-up requests and existing accounts through the Iuser store in obj.
 * Each data action first checks that Session["signIn_check"] equals "admin" and otherwise
 * redirects to user/signIn. Pending requests are the users with a null status in userClass.
 * Approving or cancelling a request redirects back to new_user_requests, so the list reloads
 * without that user. delete_user lists the authenticated accounts, and removing one from there
 * sends the admin back to that list.
 */
using System.Web;
using System.Web.Mvc;
using term_project.Models;

namespace Term_Project.Controllers
{
    public partial class AdminController : Controller
    {
        private Iuser obj;
        /// <summary>
        /// Renders the admin landing page without the session check that the data actions perform.
        /// </summary>
        public ActionResult admin()
        {
            return View();
        }
        public ActionResult user_requests()
        {
            // Only forwards, so the admin check still runs when new_user_requests handles the
            // request.
            return RedirectToAction("new_user_requests","admin");
        }
        public ActionResult new_user_requests()
        {
            if ((string)Session["signIn_check"] != "admin")
                return RedirectToAction("signIn", "user");
            return View(obj.new_requests());
        }
        public ActionResult approve_user_request(int id)
        {
            if ((string)Session["signIn_check"] != "admin")
                return RedirectToAction("signIn", "user");
            obj.approve_user_request(id);
            return RedirectToAction("new_user_requests", "admin");
        }
        public ActionResult cancle_user_request(int id)
        {
            if ((string)Session["signIn_check"] != "admin")
                return RedirectToAction("signIn", "user");
            obj.cancle_user_request(id);
            return RedirectToAction("new_user_requests", "admin");
        }
        public ActionResult delete_user1()
        {
            return RedirectToAction("delete_user", "admin");
        }
        public ActionResult delete_user()
        {
            if ((string)Session["signIn_check"] != "admin")
                return RedirectToAction("signIn", "user");
            return View(obj.delete_user());
        }
        /// <summary>
        /// Does the same removal as cancle_user_request. Only the redirect differs: it returns to
        /// the authenticated-user list instead of the pending one.
        /// </summary>
        public ActionResult cancle_user_request1(int id)
        {
            if ((string)Session["signIn_check"] != "admin")
                return RedirectToAction("signIn", "user");
            obj.cancle_user_request(id);
            return RedirectToAction("delete_user", "admin");
        }
	}
}
