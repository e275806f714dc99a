/*
 * Implements Iuser over huntingDBEntities5, with a new context for each call. Account status
 * drives the flow: null means a pending sign-up, and "Authenticated" means the account was
 * approved. check accepts only approved accounts. Approving sets that status, while cancelling
 * deletes the row, which serves both for rejecting requests and for removing approved users.
 */
using System.Collections.Generic;
using System.Linq;
using System.Web;

namespace term_project.Models
{
    public class userClass: Iuser
    {
        public void save(user obj)
        {
            using (var db = new huntingDBEntities5())
            {
                db.users.Add(obj);
                db.SaveChanges();
            }
        }
        public bool check(user obj)
        {
            using (var db = new huntingDBEntities5())
            {
                // Loops over every user row in memory and compares name and password with exact,
                // case-sensitive equality. It returns true at the first approved match, and an
                // empty table or no match gives false.
                foreach (var use in db.users)
                {
                    if ((obj.uname == use.uname) && (obj.password == use.password) && (use.status=="Authenticated"))
                        return true;
                }
                return false;
            }
        }

        public List<user> new_requests()
        {
            using (var db = new huntingDBEntities5())
            {
                // Rows saved without a status are the pending requests shown to the admin.
                var p = db.users.Where(a => a.status == null).ToList();
                return p;
            }
        }

        public void approve_user_request(int id)
        {
            using (var db = new huntingDBEntities5())
            {
                var p = db.users.Find(id);
                if (p != null)
                    p.status = "Authenticated";
                db.SaveChanges();
            }
        }
        public void cancle_user_request(int id)
        {
            using (var db = new huntingDBEntities5())
            {
                var p = db.users.Find(id);
                // Cancelling deletes the row rather than marking it. An id with no row does
                // nothing.
                if (p != null)
                    db.users.Remove(p);
                db.SaveChanges();
            }

        }
        public List<user> delete_user()
        {
            using (var db = new huntingDBEntities5())
            {
                var p = db.users.Where(a => a.status == "Authenticated").ToList();
                return p;
            }
        }
    }
}
