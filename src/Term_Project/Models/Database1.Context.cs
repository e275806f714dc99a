/*
 * Entity Framework context exposing the jobs, logins and Registers tables, with its connection
 * taken from the configuration entry named Database1Entities.
 */
namespace Term_project.Models
{
    using System.Data.Entity;
    using System.Data.Entity.Infrastructure;
    
    public class Database1Entities : DbContext
    {
        public Database1Entities()
            : base("name=Database1Entities")
        {
        }
    
        protected override void OnModelCreating(DbModelBuilder modelBuilder)
        {
            // Throws if Entity Framework tries to build the model by Code First conventions.
            throw new UnintentionalCodeFirstException();
        }
    
        public DbSet<job> jobs { get; set; }
        public DbSet<login> logins { get; set; }
        public DbSet<Register> Registers { get; set; }
    }
}
