/*
 * Entity Framework context for the license database, named by the LICENSE_KEYS_Entities connection
 * string in the application config. OnModelCreating throws UnintentionalCodeFirstException, so the
 * model must come from the mapping that this connection string points to and not from Code First
 * conventions.
 */
using System.Data.Entity;
using System.Data.Entity.Infrastructure;

namespace LicensLib
{
    public class LICENSE_KEYS_Entities : DbContext
    {
        public LICENSE_KEYS_Entities()
            : base("name=LICENSE_KEYS_Entities")
        {
        }
        protected override void OnModelCreating(DbModelBuilder modelBuilder)
        {
            throw new UnintentionalCodeFirstException();
        }
        /// <summary>
        /// Each DbSet exposes one of the entity classes defined alongside this context.
        /// </summary>
        public virtual DbSet<Activations> Activations { get; set; }
        public virtual DbSet<Customers> Customers { get; set; }
        public virtual DbSet<Delers> Delers { get; set; }
        public virtual DbSet<LicenseDB> LicenseDB { get; set; }
        public virtual DbSet<LicenseHolders> LicenseHolders { get; set; }
        public virtual DbSet<Modules> Modules { get; set; }
        public virtual DbSet<Packages> Packages { get; set; }
        public virtual DbSet<Products> Products { get; set; }
        public virtual DbSet<error_log> error_log { get; set; }
    }
}
