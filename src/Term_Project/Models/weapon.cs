/*
 * Entity for a weapon row, with a name and a price stored as text.
 */
using System.Web;

namespace term_project.Models
{
    public class weapon
    {
        public int Id { get; set; }
        public string name { get; set; }
        public string price { get; set; }
    }
}
