/*
 * Entity Framework context that connects through the UserEntities configuration entry and exposes
 * four entity sets.
 */
using System.Data.Entity;
using System.Data.Entity.Infrastructure;
using System.Web;
using System.Web.Http.Results;


namespace Term_Project.Models
{
    public class UserEntities : DbContext
    {
        public UserEntities()
            : base("name=UserEntities")
        {
        }

        protected override void OnModelCreating(DbModelBuilder modelBuilder)
        {
            // Throwing here stops Code First model building, so the mapping must come from the
            // named connection entry.
            throw new UnintentionalCodeFirstException();
        }
        public DbSet<Table> Tables { get; set; }
        public DbSet<FileData> FileDatas { get; set; }
        public DbSet<SignUp> SignUps { get; set; }
        public DbSet<Trash> Trashes { get; set; }
    }
}
