/*
 * Handles the contact form and the admin's message inbox through Icontact. Anyone can post a
 * message. The admin views unread messages, which have a null status. Marking a message seen moves
 * it to the list of "Seen" messages, and the admin deletes messages from there. Each admin action
 * checks that Session["signIn_check"] is "admin" first and redirects to user/signIn otherwise.
 */
using System.Web;
using System.Web.Mvc;
using term_project.Models;

namespace term_project.Controllers
{
    public class contactController : Controller
    {
        private Icontact obj;
        public contactController(Icontact obj1)
        {
            obj = obj1;
        }
        public ActionResult contactUs()
        {
            return View();
        }

        [HttpPost]
        public ActionResult save_message(contact_message c)
        {
            Session["c"] = "abc";
            obj.save(c);
            return RedirectToAction("contactUs", "contact");
        }

        public ActionResult new_messages1()
        {
            return RedirectToAction("new_messages", "contact");
        }
        public ActionResult new_messages()
        {
            if ((string)Session["signIn_check"] != "admin")
                return RedirectToAction("signIn", "user");
            return View(obj.new_message());
        }

        public ActionResult seen(int id)
        {
            if ((string)Session["signIn_check"] != "admin")
                return RedirectToAction("signIn", "user");
            // After seen runs, the message no longer matches new_message's null-status filter, so
            // the redirected list shows it gone.
            obj.seen(id);
            return RedirectToAction("new_messages", "contact");
        }

        public ActionResult delete_messages1()
        {
            return RedirectToAction("delete_messages_view", "contact");
        }
        public ActionResult delete_messages_view()
        {
            if ((string)Session["signIn_check"] != "admin")
                return RedirectToAction("signIn", "user");
            return View(obj.delete_message());
        }
        /// <summary>
        /// Removes a message by key whatever its status. contactClass ignores an id with no row.
        /// </summary>
        public ActionResult delete(int id)
        {
            if ((string)Session["signIn_check"] != "admin")
                return RedirectToAction("signIn", "user");
            obj.delete(id);
            return RedirectToAction("delete_messages_view", "contact");
        }
	}
}
