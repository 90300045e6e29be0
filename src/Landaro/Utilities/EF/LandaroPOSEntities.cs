/*
 * DbContext over point-of-sale data: receipts, lines, parked and committee variants, payment lines
 * and types, gift cards, counts, settings, logs and custom buttons. It also registers the
 * KasseKladde family, Debpost and UdlignKladde, which the finance context maps too. Each context
 * instance tracks its own objects, so a row changed here must be saved through this context.
 */
namespace Landaro.Utilities.EF
{
    using System.Data.Entity;
    using System.Data.Entity.Infrastructure;
    
    public partial class LandaroPOSEntities : DbContext
    {
        /// <summary>
        /// Connection comes from the config entry LandaroPOSEntities.
        /// </summary>
        public LandaroPOSEntities()
            : base("name=LandaroPOSEntities")
        {
        }
    
        /// <summary>
        /// Called only when the model would be built from classes; a connection string without EDMX
        /// metadata leads here and the throw stops it.
        /// </summary>
        protected override void OnModelCreating(DbModelBuilder modelBuilder)
        {
            throw new UnintentionalCodeFirstException();
        }
    
        public virtual DbSet<PosBonPayData> PosBonPayData { get; set; }
        public virtual DbSet<PosComplaint> PosComplaint { get; set; }
        public virtual DbSet<PosCounted> PosCounted { get; set; }
        public virtual DbSet<PosCustomerCommittee> PosCustomerCommittee { get; set; }
        public virtual DbSet<PosGiftCards> PosGiftCards { get; set; }
        public virtual DbSet<PosKart> PosKart { get; set; }
        public virtual DbSet<PosKasseKart> PosKasseKart { get; set; }
        public virtual DbSet<PosLine> PosLine { get; set; }
        public virtual DbSet<PosLineCommittee> PosLineCommittee { get; set; }
        public virtual DbSet<PosLinePark> PosLinePark { get; set; }
        public virtual DbSet<PosPayInOutCauses> PosPayInOutCauses { get; set; }
        public virtual DbSet<PosPayLine> PosPayLine { get; set; }
        public virtual DbSet<PosSettings> PosSettings { get; set; }
        public virtual DbSet<PosLog> PosLog { get; set; }
        /// <summary>
        /// The KasseKladde, Debpost and UdlignKladde sets share their entity types with
        /// LandaroFinanceEntities; writes through two context instances are two separate saves,
        /// with no shared transaction implied by this class.
        /// </summary>
        public virtual DbSet<KasseKladde> KasseKladde { get; set; }
        public virtual DbSet<KasseKladdeBogf> KasseKladdeBogf { get; set; }
        public virtual DbSet<KasseKladder> KasseKladder { get; set; }
        public virtual DbSet<KasseKladderBogf> KasseKladderBogf { get; set; }
        public virtual DbSet<Debpost> Debpost { get; set; }
        public virtual DbSet<UdlignKladde> UdlignKladde { get; set; }
        public virtual DbSet<PosKartCommittee> PosKartCommittee { get; set; }
        public virtual DbSet<PosKartPark> PosKartPark { get; set; }
        public virtual DbSet<PosCustomBtn> PosCustomBtn { get; set; }
        public virtual DbSet<PosCustomBtnGpr> PosCustomBtnGpr { get; set; }
        public virtual DbSet<PosPayType> PosPayType { get; set; }

        /// <summary>
        /// Accepts name=... or a full connection string with model metadata; a bare database string
        /// ends in OnModelCreating's throw.
        /// </summary>
        public LandaroPOSEntities(string connString)
            : base(connString)
        {
        }
    }
}
