/*
 * Entity for an animal row in the animals set. place, weapon, hanimal and weather are kept as
 * strings, not keys.
 */
using System.Web;

namespace term_project.Models
{
    public class animal
    {
        public int Id { get; set; }
        public string name { get; set; }
        public string place { get; set; }
        public string weapon { get; set; }
        public string hanimal { get; set; }
        public string weather { get; set; }
    }
}
