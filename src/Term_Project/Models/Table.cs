/*
 * Holds an Id, a user name and a password, exposed as the Tables set.
 */
using System.Web;

namespace Term_Project.Models
{
    public class Table
    {
        public int Id { get; set; }
        public string UserName { get; set; }
        public string Password { get; set; }
    }
}
