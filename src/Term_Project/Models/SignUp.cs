/*
 * Holds the sign-up form's fields. Em becomes the session user, and Pass is compared as an int.
 */
using System.Web;

namespace Term_Project.Models
{
    public class SignUp
    {

        public int Id { get; set; }
        public string Fname { get; set; }
        public string Lname { get; set; }
        public string Em { get; set; }
        public int Pass { get; set; }
        public int ConPass { get; set; }
    }
}
