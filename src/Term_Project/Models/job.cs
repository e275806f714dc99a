/*
 * Job posting record with salary and experience held as text, in namespace Term_project.
 */
namespace Term_project.Models
{
    public class job
    {
        public int Id { get; set; }
        public string title { get; set; }
        public string description { get; set; }
        public string salary { get; set; }
        public string education { get; set; }
        public string experience { get; set; }
    }
}
