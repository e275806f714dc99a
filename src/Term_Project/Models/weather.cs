/*
 * Entity for a weather row, with a name and a duration stored as text.
 */
using System.Web;

namespace term_project.Models
{
    public class weather
    {
        public int Id { get; set; }
        public string name { get; set; }
        public string duration { get; set; }
    }
}
