/*
 * Entity Framework context over the hunting database, with one DbSet per entity. The base call
 * names a connection string entry, "huntingDBEntities5", that must exist in configuration.
 * OnModelCreating throws UnintentionalCodeFirstException, so the model has to come from the
 * database-first mapping that connection string carries instead of being built from these classes.
 */
using System.Data.Entity;
using System.Data.Entity.Infrastructure;

namespace term_project.Models
{
    public class huntingDBEntities5 : DbContext
    {
        public huntingDBEntities5()
            : base("name=huntingDBEntities5")
        {

        }

        protected override void OnModelCreating(DbModelBuilder modelBuilder)
        {
            throw new UnintentionalCodeFirstException();
        }

        public DbSet<animal> animals { get; set; }
        public DbSet<Bird> Birds { get; set; }
        public DbSet<contact_message> contact_message { get; set; }
        public DbSet<hanimal> hanimals { get; set; }
        public DbSet<place> places { get; set; }
        public DbSet<user> users { get; set; }
        public DbSet<weapon> weapons { get; set; }
        public DbSet<weather> weathers { get; set; }
    }
}
