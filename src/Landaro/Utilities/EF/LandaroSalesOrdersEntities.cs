/*
 * DbContext over sales orders and invoicing: FAKHVD and FAKLIN with their _TMP counterparts,
 * subscriptions, OPGHVD, payments, DocInvoice, countries and Deb_values. It also maps Debitor,
 * Medarbejder, Finansposter and InvenTransactions, which appear in other contexts. Each instance
 * tracks only what it loaded.
 */
namespace Landaro.Utilities.EF
{
    using System.Data.Entity;
    using System.Data.Entity.Infrastructure;
    
    public partial class LandaroSalesOrdersEntities : DbContext
    {
        /// <summary>
        /// Connection comes from the config entry LandaroSalesOrdersEntities.
        /// </summary>
        public LandaroSalesOrdersEntities()
            : base("name=LandaroSalesOrdersEntities")
        {
        }
    
        /// <summary>
        /// Only hit when EF would derive the model from classes; a connection string without EDMX
        /// metadata reaches this throw.
        /// </summary>
        protected override void OnModelCreating(DbModelBuilder modelBuilder)
        {
            throw new UnintentionalCodeFirstException();
        }
    
        public virtual DbSet<FAKLIN> FAKLIN { get; set; }
        /// <summary>
        /// Medarbejder is also in the general-data context and Finansposter in the finance context;
        /// the same type in two contexts means two independent change trackers.
        /// </summary>
        public virtual DbSet<Medarbejder> Medarbejder { get; set; }
        /// <summary>
        /// Deb_values and Debitor both carry DebitorNr, but no navigation property links them, so
        /// joining the two sets must be written explicitly in the query.
        /// </summary>
        public virtual DbSet<Deb_values> Deb_values { get; set; }
        public virtual DbSet<Debitor> Debitor { get; set; }
        public virtual DbSet<Finansposter> Finansposter { get; set; }
        public virtual DbSet<AbbKart> AbbKart { get; set; }
        public virtual DbSet<AbbLines> AbbLines { get; set; }
        public virtual DbSet<AbbType> AbbType { get; set; }
        public virtual DbSet<Countries> Countries { get; set; }
        public virtual DbSet<Countries_Currency> Countries_Currency { get; set; }
        public virtual DbSet<Countries_Language> Countries_Language { get; set; }
        public virtual DbSet<DebIndbetal> DebIndbetal { get; set; }
        public virtual DbSet<InvenTransactions> InvenTransactions { get; set; }
        public virtual DbSet<DocInvoice> DocInvoice { get; set; }
        public virtual DbSet<FAKHVD> FAKHVD { get; set; }
        public virtual DbSet<FAKHVD_TMP> FAKHVD_TMP { get; set; }
        public virtual DbSet<FAKLIN_TMP> FAKLIN_TMP { get; set; }
        public virtual DbSet<Work_task_lines_Temp> Work_task_lines_Temp { get; set; }
        public virtual DbSet<OPGHVD_TMP> OPGHVD_TMP { get; set; }
        public virtual DbSet<OPGHVD> OPGHVD { get; set; }

        /// <summary>
        /// The string may be name=... or a full connection string that carries the model metadata.
        /// </summary>
        public LandaroSalesOrdersEntities(string connString)
            : base(connString)
        {
        }
    }
}
