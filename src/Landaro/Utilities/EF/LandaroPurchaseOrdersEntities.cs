/*
 * DbContext over purchase orders: PurchLine and PurchTable with their _TMP counterparts, KONTBUY,
 * Documents and Kreditor. Kreditor is mapped in other contexts too, so instances loaded here are
 * tracked only by this one.
 */
namespace Landaro.Utilities.EF
{
    using System.Data.Entity;
    using System.Data.Entity.Infrastructure;
    
    public partial class LandaroPurchaseOrdersEntities : DbContext
    {
        /// <summary>
        /// Connection comes from the config entry LandaroPurchaseOrdersEntities.
        /// </summary>
        public LandaroPurchaseOrdersEntities()
            : base("name=LandaroPurchaseOrdersEntities")
        {
        }
    
        /// <summary>
        /// Stops Code First: reached only when the connection string carries no EDMX metadata.
        /// </summary>
        protected override void OnModelCreating(DbModelBuilder modelBuilder)
        {
            throw new UnintentionalCodeFirstException();
        }
    
        public virtual DbSet<PurchLine> PurchLine { get; set; }
        public virtual DbSet<PurchLine_TMP> PurchLine_TMP { get; set; }
        public virtual DbSet<PurchTable> PurchTable { get; set; }
        public virtual DbSet<PurchTable_TMP> PurchTable_TMP { get; set; }
        public virtual DbSet<KONTBUY> KONTBUY { get; set; }
        /// <summary>
        /// Querying this set loads DocumentData with each row unless the query projects it away.
        /// </summary>
        public virtual DbSet<Documents> Documents { get; set; }
        public virtual DbSet<Kreditor> Kreditor { get; set; }

        /// <summary>
        /// Accepts name=... or a full metadata-bearing connection string.
        /// </summary>
        public LandaroPurchaseOrdersEntities(string connString)
            : base(connString)
        {
        }
    }
}
