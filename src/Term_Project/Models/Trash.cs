/*
 * Holds a deleted file's name and owner, copied from its FileData row.
 */
using System.Web;

namespace Term_Project.Models
{
    public class Trash
    {
        public int Id { get; set; }
        public string Name { get; set; }
        public string UserName { get; set; }
    }
}
