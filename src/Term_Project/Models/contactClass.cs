/*
 * Stores contact messages and tracks their state in the status column: null means new and "Seen"
 * means read. new_message and delete_message filter on those two values, seen sets "Seen", and
 * delete removes a row by key. Each method uses its own short-lived context.
 */
using System.Collections.Generic;
using System.Linq;
using System.Web;

namespace term_project.Models
{
    public class contactClass : Icontact
    {
        public void save(contact_message c)
        {
            using (var db = new huntingDBEntities5())
            {
                db.contact_message.Add(c);
                db.SaveChanges();
            }
        }

        public List<contact_message> new_message()
        {
            using (var db = new huntingDBEntities5())
            {
                // Comparing with null is translated by Entity Framework to IS NULL, so this
                // matches the unread rows.
                var p = db.contact_message.Where(a => a.status==null).ToList();
                return p;
            }
        }
        public void seen(int id)
        {
            using (var db = new huntingDBEntities5())
            {
                var a = db.contact_message.Find(id);
                // An id with no row is skipped. For a row that is found, the change is tracked and
                // then written by the SaveChanges that follows.
                if (a != null)
                    a.status = "Seen";
                db.SaveChanges();
            }
        }
        public void delete(int id)
        {
            using (var db = new huntingDBEntities5())
            {
                var a = db.contact_message.Find(id);
                if (a != null)
                    db.contact_message.Remove(a);
                db.SaveChanges();
            }
        }
        public List<contact_message> delete_message()
        {
            using (var db = new huntingDBEntities5())
            {
                // Only "Seen" messages are offered for deletion, so a new message has to be marked
                // seen before it appears here.
                var p = db.contact_message.Where(a => a.status == "Seen").ToList();
                return p;
            }
        }
    }
}
