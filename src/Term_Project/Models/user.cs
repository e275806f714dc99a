/*
 * Account record with a status text, in namespace term_project.
 */
using System.Web;

namespace term_project.Models
{
    public class user
    {
        public int Id { get; set; }
        public string uname { get; set; }
        public string password { get; set; }
        public string status { get; set; }
    }
}
