/*
 * DbContext over inventory tables: transactions, sums, locations, positions, countings, serial
 * numbers, product groups and Vare. It also registers Debitor and Kreditor, which other contexts
 * map too. Objects loaded here are tracked only by this context and must be saved through it.
 */
namespace Landaro.Utilities.EF
{
    using System.Data.Entity;
    using System.Data.Entity.Infrastructure;
    
    public partial class LandaroInventoryEntities : DbContext
    {
        /// <summary>
        /// Connection comes from the config entry LandaroInventoryEntities.
        /// </summary>
        public LandaroInventoryEntities()
            : base("name=LandaroInventoryEntities")
        {
        }
    
        /// <summary>
        /// Guards against Code First: it throws whenever the connection string lacks EDMX metadata
        /// and EF falls back to building the model from classes.
        /// </summary>
        protected override void OnModelCreating(DbModelBuilder modelBuilder)
        {
            throw new UnintentionalCodeFirstException();
        }
    
        public virtual DbSet<InvenTransactions> InvenTransactions { get; set; }
        /// <summary>
        /// Kreditor and Debitor here are the same CLR types used by the finance and order contexts,
        /// but each context instance keeps its own copies of loaded rows.
        /// </summary>
        public virtual DbSet<Kreditor> Kreditor { get; set; }
        public virtual DbSet<ProductCategories> ProductCategories { get; set; }
        public virtual DbSet<InvenSum> InvenSum { get; set; }
        public virtual DbSet<inven_counting> inven_counting { get; set; }
        public virtual DbSet<InvenLocation> InvenLocation { get; set; }
        public virtual DbSet<VARGRP> VARGRP { get; set; }
        public virtual DbSet<inven_serie_no> inven_serie_no { get; set; }
        public virtual DbSet<inven_serie_no_closed> inven_serie_no_closed { get; set; }
        public virtual DbSet<Debitor> Debitor { get; set; }
        public virtual DbSet<InvenPosition> InvenPosition { get; set; }
        public virtual DbSet<Vare> Vare { get; set; }

        /// <summary>
        /// Takes either name=... or a full metadata-bearing connection string; a bare database
        /// string fails in OnModelCreating.
        /// </summary>
        public LandaroInventoryEntities(string connString)
            : base(connString)
        {
        }
    }
}
