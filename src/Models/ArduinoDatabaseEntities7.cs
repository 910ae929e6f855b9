/*
 * Entity Framework database context over carts, items and logins, built from the connection string
 * named ArduinoDatabaseEntities7 in the configuration.
 */
namespace arduinoWebProject.Models
{
    using System.Data.Entity;
    using System.Data.Entity.Infrastructure;

    public class ArduinoDatabaseEntities7 : DbContext
    {
        public ArduinoDatabaseEntities7()
            : base("name=ArduinoDatabaseEntities7")
        {
        }

        protected override void OnModelCreating(DbModelBuilder modelBuilder)
        {
            // Throwing here stops code-first model building, so the model must come from the
            // metadata in the named connection string.
            throw new UnintentionalCodeFirstException();
        }

        public DbSet<cart> carts { get; set; }
        public DbSet<item> items { get; set; }
        public DbSet<login> logins { get; set; }
    }
}
