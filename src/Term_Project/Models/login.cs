/*
 * Login record with a required username and password, where type holds the role that loginconfirm
 * uses to route the user.
 */
namespace Term_project.Models
{
    using System.ComponentModel.DataAnnotations;
    
    public class login
    {
        public int Id { get; set; }
        [Required(ErrorMessage = "Enter User Name")]
        public string username { get; set; }
        [Required(ErrorMessage = "Enter Password")]
        public string password { get; set; }
        public string type { get; set; }
    }
}
