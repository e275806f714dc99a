/*
 * Links a user to one song by their ids.
 */
namespace Term_Project.Models
{
    public class Favourite
    {
        public int Id { get; set; }
        public int UserId { get; set; }
        public int SongId { get; set; }
    }
}
