/*
 * Entity Framework context that exposes the cart, item and login tables through the connection
 * string named ArduinoDatabaseEntities5.
 */
namespace arduinoWebProject.Models
{
    using System.Data.Entity;
    using System.Data.Entity.Infrastructure;
    
    public class ArduinoDatabaseEntities5 : DbContext
    {
        public ArduinoDatabaseEntities5()
            : base("name=ArduinoDatabaseEntities5")
        {
        }
    
        protected override void OnModelCreating(DbModelBuilder modelBuilder)
        {
            // Throwing here stops Code First model building, so the model must come from metadata
            // in that connection string.
            throw new UnintentionalCodeFirstException();
        }
    
        public DbSet<cart> carts { get; set; }
        public DbSet<item> items { get; set; }
        public DbSet<login> logins { get; set; }
    }
}
