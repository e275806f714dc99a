/*
 * Comment row linking a user to a song by id, also keeping the song's title.
 */
namespace Term_Project.Models
{
    public class Comment
    {
        public int Id { get; set; }
        public int SongId { get; set; }
        public string SongTitle { get; set; }
        public int UserId { get; set; }
        public string Comment1 { get; set; }
    }
}
