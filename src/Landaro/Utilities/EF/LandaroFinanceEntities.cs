/*
 * DbContext over the finance tables. Each DbSet property exposes one entity type for querying,
 * adding and removing, and DbContext assigns these properties itself when it is constructed.
 * Several types, such as Debitor, Debpost, Kreditor and the KasseKladde family, are also
 * registered in other contexts. Each context instance tracks its own objects, so changes must be
 * saved through the context that loaded them.
 */
namespace Landaro.Utilities.EF
{
    using System.Data.Entity;
    using System.Data.Entity.Infrastructure;
    
    public partial class LandaroFinanceEntities : DbContext
    {
        /// <summary>
        /// Resolves the connection string named LandaroFinanceEntities from the application
        /// configuration file; it throws if that entry is absent.
        /// </summary>
        public LandaroFinanceEntities()
            : base("name=LandaroFinanceEntities")
        {
        }
    
        /// <summary>
        /// EF calls this only when it must build the model from code. A connection string carrying
        /// EDMX metadata skips it. A plain database connection string reaches it, and the throw
        /// stops Code First from building a model from class conventions.
        /// </summary>
        protected override void OnModelCreating(DbModelBuilder modelBuilder)
        {
            throw new UnintentionalCodeFirstException();
        }
    
        /// <summary>
        /// Virtual so test doubles or derived contexts can override the sets; the public setters
        /// let DbContext initialize each set on construction.
        /// </summary>
        public virtual DbSet<finance_primo> finance_primo { get; set; }
        public virtual DbSet<Finansposter> Finansposter { get; set; }
        public virtual DbSet<FinansKonti> FinansKonti { get; set; }
        public virtual DbSet<finance_period> finance_period { get; set; }
        public virtual DbSet<VALUTA> VALUTA { get; set; }
        public virtual DbSet<finance_groups> finance_groups { get; set; }
        public virtual DbSet<Debpost> Debpost { get; set; }
        public virtual DbSet<Udligninger> Udligninger { get; set; }
        public virtual DbSet<Debitor> Debitor { get; set; }
        public virtual DbSet<Kreditor> Kreditor { get; set; }
        public virtual DbSet<Krepost> Krepost { get; set; }
        public virtual DbSet<Medpost> Medpost { get; set; }
        public virtual DbSet<KasseKladde> KasseKladde { get; set; }
        public virtual DbSet<KasseKladdeBogf> KasseKladdeBogf { get; set; }
        public virtual DbSet<KasseKladder> KasseKladder { get; set; }
        public virtual DbSet<KasseKladderBogf> KasseKladderBogf { get; set; }
        public virtual DbSet<TransAkt> TransAkt { get; set; }
        public virtual DbSet<DEBGRP> DEBGRP { get; set; }
        public virtual DbSet<KREGRP> KREGRP { get; set; }
        public virtual DbSet<FasteKonti> FasteKonti { get; set; }
        public virtual DbSet<VatDeclaration> VatDeclaration { get; set; }
        public virtual DbSet<TaxMore> TaxMore { get; set; }
        public virtual DbSet<tax_code> tax_code { get; set; }
        public virtual DbSet<UdlignKladde> UdlignKladde { get; set; }

        /// <summary>
        /// The argument may be name=... for a config entry or a full connection string; a full
        /// string without EDMX metadata sends model building into OnModelCreating, which throws.
        /// </summary>
        public LandaroFinanceEntities(string connString)
            : base(connString)
        {
        }
    }
}
