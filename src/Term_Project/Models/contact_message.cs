/*
 * Entity for a visitor's message. status stays null until the admin marks it "Seen".
 */
using System.Web;

namespace term_project.Models
{
    public class contact_message
    {
        public int Id { get; set; }
        public string name { get; set; }
        public string email { get; set; }
        public string message { get; set; }
        public string status { get; set; }
    }
}
