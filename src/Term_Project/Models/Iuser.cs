/*
 * Contract for user accounts: saving sign-ups, checking credentials, and the admin's approval,
 * cancellation and listing of requests.
 */
using System.Collections.Generic;
using System.Web;

namespace term_project.Models
{
    public interface Iuser
    {
        void save(user obj);
        bool check(user obj);
        List<user> new_requests();
        void approve_user_request(int id);
        void cancle_user_request(int id);
        List<user> delete_user();
    }
}
