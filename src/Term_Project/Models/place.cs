/*
 * Entity for a place row, holding only a key and a name.
 */
using System.Web;

namespace term_project.Models
{
    public class place
    {
        public int Id { get; set; }
        public string name { get; set; }
    }
}
