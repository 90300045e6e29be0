/*
 * Entity Framework context over an existing database, exposing thirteen tables as sets that
 * callers query and update through LINQ. It can be built from a given connection string or from
 * the one named in the application config. The model is meant to come from mapping metadata
 * carried in the connection string, so building it by Code First convention is refused.
 */
namespace Landaro.Utilities.EF
{
    using System.Data.Entity;
    using System.Data.Entity.Infrastructure;
    
    public class RaldaNiasEntities : DbContext
    {
        /// <summary>
        /// The string goes straight to DbContext, so it may be a full connection string or a
        /// "name=..." reference to a config entry.
        /// </summary>
        public RaldaNiasEntities(string connString)
            : base(connString)
        {
        }

        /// <summary>
        /// Reads the connection string named RaldaNiasEntities from the application config
        /// file.
        /// </summary>
        public RaldaNiasEntities()
            : base("name=RaldaNiasEntities")
        {
        }

        /// <summary>
        /// Entity Framework only calls this when it would build the model by convention; throwing
        /// here makes a plain database connection string fail early.
        /// </summary>
        protected override void OnModelCreating(DbModelBuilder modelBuilder)
        {
            throw new UnintentionalCodeFirstException();
        }
    
        /// <summary>
        /// The sets are virtual so proxies or test doubles can override them.
        /// </summary>
        public virtual DbSet<OPGHVD_TMP> OPGHVD_TMP { get; set; }
        public virtual DbSet<OPGLIN_TMP> OPGLIN_TMP { get; set; }
        public virtual DbSet<OPGHVD> OPGHVD { get; set; }
        public virtual DbSet<OPGLIN> OPGLIN { get; set; }
        public virtual DbSet<MedarbKladde> MedarbKladde { get; set; }
        public virtual DbSet<Medarbejder> Medarbejder { get; set; }
        public virtual DbSet<MedarbInternType> MedarbInternType { get; set; }
        public virtual DbSet<ServiceKartotek> ServiceKartotek { get; set; }
        public virtual DbSet<ProjTaskTypes> ProjTaskTypes { get; set; }
        public virtual DbSet<OPG_employee_work_hours> OPG_employee_work_hours { get; set; }
        public virtual DbSet<TimeEntryTypes> TimeEntryTypes { get; set; }
        public virtual DbSet<MedarbTimeEntryTypes> MedarbTimeEntryTypes { get; set; }
        public virtual DbSet<Work_task_lines_Temp> Work_task_lines_Temp { get; set; }
    }

}
