/*
 * Validation rules for a user's name, address and age, checked during MVC model binding.
 */
using System;
using System.Web;
using System.ComponentModel.DataAnnotations;

namespace Term_project.Models
{
    public class UserModel
    {
        [Required(ErrorMessage="Enter User Name")]
        public string FirstName { get; set; }
        
        [Required(ErrorMessage="Enter User Last Name")]
        public string LastName { get; set; }

        [Required(ErrorMessage="Enter USer Address")]
        public string Address { get; set; }

        /// <summary>
        /// Age must lie between 18 and 50 inclusive, so 17 or 51 fails with the range message.
        /// </summary>
        [Required(ErrorMessage = "Enter User Age")]
        [Range(18, 50, ErrorMessage= "Age Sholud more the 18 and Less Than 50")]
        public int Age { get; set; }
    }
}
