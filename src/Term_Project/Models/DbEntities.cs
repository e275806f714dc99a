/*
 * Entity Framework context using the DbEntities connection string; OnModelCreating throws
 * UnintentionalCodeFirstException, so the model must come from that string's mapping metadata, not
 * from code-first conventions.
 */
using System.Data.Entity;
using System.Data.Entity.Infrastructure;

namespace Term_Project.Models
{
    public class DbEntities : DbContext
    {
        public DbEntities()
            : base("name=DbEntities")
        {
        }

        protected override void OnModelCreating(DbModelBuilder modelBuilder)
        {
            throw new UnintentionalCodeFirstException();
        }

        public DbSet<UserProfile> UserProfiles { get; set; }
        public DbSet<Song> Songs { get; set; }
        public DbSet<Comment> Comments { get; set; }
        public DbSet<Favourite> Favourites { get; set; }
    }
}
