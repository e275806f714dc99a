/*
 * Registration record in namespace Term_project, not Term_Project like the other models.
 */
namespace Term_project.Models
{
    public class Register
    {
        public int Id { get; set; }
        public string name { get; set; }
        public string username { get; set; }
        public string password { get; set; }
        public string type { get; set; }
    }
}
