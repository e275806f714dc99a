/*
 * Song row: key and title; EditS changes only the title.
 */
namespace Term_Project.Models
{
    public class Song
    {
        public int Id { get; set; }
        public string Title { get; set; }
    }
}
