/*
 * User account row; Favourites is virtual so Entity Framework can load it lazily, and
 * AdminRepository.Edit never changes VerifiedPassword.
 */
using System.Collections.Generic;

namespace Term_Project.Models
{
    public class UserProfile
    {
        public int UserId { get; set; }
        public string UserName { get; set; }
        public string Password { get; set; }
        public string VerifiedPassword { get; set; }
        public string Type { get; set; }

        public virtual ICollection<Favourite> Favourites { get; set; }
    }
}
