/*
 * DbContext over shared general data such as AppUsers, FIRMINFO, Companies, NummerSerie,
 * AccountYear and the popup message table. It follows the same pattern as the other contexts:
 * DbSets assigned by DbContext, and a model that must come from EDMX metadata.
 */
namespace Landaro.Utilities.EF
{
    using System.Data.Entity;
    using System.Data.Entity.Infrastructure;
    
    public partial class LandaroGeneralDataEntities : DbContext
    {
        /// <summary>
        /// Connection comes from the config entry LandaroGeneralDataEntities.
        /// </summary>
        public LandaroGeneralDataEntities()
            : base("name=LandaroGeneralDataEntities")
        {
        }
    
        /// <summary>
        /// Reached only when no EDMX metadata is supplied; throwing here turns a wrong connection
        /// string into an immediate failure instead of a convention-built model.
        /// </summary>
        protected override void OnModelCreating(DbModelBuilder modelBuilder)
        {
            throw new UnintentionalCodeFirstException();
        }
    
        public virtual DbSet<AppUsers> AppUsers { get; set; }
        public virtual DbSet<FIRMINFO> FIRMINFO { get; set; }
        public virtual DbSet<Medarbejder> Medarbejder { get; set; }
        public virtual DbSet<AppUsers_conn> AppUsers_conn { get; set; }
        public virtual DbSet<NummerSerie> NummerSerie { get; set; }
        public virtual DbSet<dialog_popup_messages> dialog_popup_messages { get; set; }
        public virtual DbSet<db_version> db_version { get; set; }
        public virtual DbSet<MailService_queue> MailService_queue { get; set; }
        public virtual DbSet<AccountYear> AccountYear { get; set; }
        public virtual DbSet<Rapporter> Rapporter { get; set; }
        public virtual DbSet<Companies> Companies { get; set; }

        /// <summary>
        /// Accepts a config name (name=...) or a full connection string that includes the model
        /// metadata.
        /// </summary>
        public LandaroGeneralDataEntities(string connString)
            : base(connString)
        {
        }
    }
}
