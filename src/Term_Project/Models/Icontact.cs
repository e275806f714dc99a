/*
 * Contract for storing contact messages and moving them through the admin's unread, seen and
 * delete stages.
 */
using System.Collections.Generic;
using System.Web;

namespace term_project.Models
{
    public interface Icontact
    {
        void save(contact_message c);
        List<contact_message> new_message();
        void seen(int id);
        void delete(int id);
        List<contact_message> delete_message();
    }
}
