/*
 * Entity Framework context for a database mapped in an EDMX, exposing one DbSet per mapped entity
 * type. The parameterless constructor takes its connection from the config entry of the same name.
 * The string constructor takes a connection string or name directly, such as the entity connection
 * string EF_Tools.ChangeConnStr builds from that entry with a different server or database.
 * OnModelCreating blocks Code First model building, so the context works only with a connection
 * string that carries EDMX metadata.
 */
using System.Data.Entity;
using System.Data.Entity.Infrastructure;

namespace Landaro.Utilities.EF
{
    /// <summary>
    /// Database-first context: the model comes from the EDMX named in the
    /// "LandaroStdDirectoriesEntities" connection string, so tables are mapped there, not in code.
    /// </summary>
    public class LandaroStdDirectoriesEntities : DbContext
    {
        /// <summary>
        /// The "name=" prefix makes DbContext require a config entry with that name and throw if it
        /// is absent, instead of treating the text as a database name.
        /// </summary>
        public LandaroStdDirectoriesEntities()
            : base("name=LandaroStdDirectoriesEntities")
        {
        }

        /// <summary>
        /// EF calls this only when it builds the model from code, which happens when the connection
        /// string has no EDMX metadata. The throw reports that case instead of letting conventions
        /// build a model the database may not match.
        /// </summary>
        protected override void OnModelCreating(DbModelBuilder modelBuilder)
        {
            throw new UnintentionalCodeFirstException();
        }

        /// <summary>
        /// DbContext fills each public settable DbSet property when the context is created, so
        /// these sets are never null after construction. Each property name matches its entity
        /// type.
        /// </summary>
        public virtual DbSet<VARGRP> VARGRP { get; set; }
        public virtual DbSet<FinansKonti> FinansKonti { get; set; }
        public virtual DbSet<Departments> Departments { get; set; }
        public virtual DbSet<ProjTaskTypes> ProjTaskTypes { get; set; }
        public virtual DbSet<Kreditor> Kreditor { get; set; }
        public virtual DbSet<BETALBET> BETALBET { get; set; }
        public virtual DbSet<Dimensioner> Dimensioner { get; set; }
        public virtual DbSet<Medarbejder> Medarbejder { get; set; }
        public virtual DbSet<VareSalgPrisKode> VareSalgPrisKode { get; set; }
        public virtual DbSet<FIRMINFO> FIRMINFO { get; set; }
        public virtual DbSet<Debpost> Debpost { get; set; }
        public virtual DbSet<Finansposter> Finansposter { get; set; }
        public virtual DbSet<Krepost> Krepost { get; set; }
        public virtual DbSet<Udligninger> Udligninger { get; set; }
        public virtual DbSet<finance_period> finance_period { get; set; }
        public virtual DbSet<user_info> user_info { get; set; }
        public virtual DbSet<VALUTA> VALUTA { get; set; }
        public virtual DbSet<ZIP> ZIP { get; set; }
        public virtual DbSet<Parameters> Parameters { get; set; }
        public virtual DbSet<MailService_queue> MailService_queue { get; set; }
        public virtual DbSet<FasteKonti> FasteKonti { get; set; }
        public virtual DbSet<Debitor> Debitor { get; set; }
        public virtual DbSet<DEBGRP> DEBGRP { get; set; }
        public virtual DbSet<KREGRP> KREGRP { get; set; }
        public virtual DbSet<KONTBUY> KONTBUY { get; set; }
        public virtual DbSet<KONTSALE> KONTSALE { get; set; }
        public virtual DbSet<Documents> Documents { get; set; }
        public virtual DbSet<tax_code> tax_code { get; set; }
        public virtual DbSet<LandaroLog> LandaroLog { get; set; }
        public virtual DbSet<OPGLIN_TMP> OPGLIN_TMP { get; set; }
        public virtual DbSet<OPGLIN> OPGLIN { get; set; }
        public virtual DbSet<MedarbKladde> MedarbKladde { get; set; }
        public virtual DbSet<MedarbInternType> MedarbInternType { get; set; }
        public virtual DbSet<ServiceKartotek> ServiceKartotek { get; set; }
        public virtual DbSet<OPG_employee_work_hours> OPG_employee_work_hours { get; set; }
        public virtual DbSet<MedarbTimeEntryTypes> MedarbTimeEntryTypes { get; set; }
        public virtual DbSet<Work_task_lines_Temp> Work_task_lines_Temp { get; set; }
        public virtual DbSet<OPGMedarbejder> OPGMedarbejder { get; set; }
        public virtual DbSet<Deb_values> Deb_values { get; set; }
        public virtual DbSet<Addresses> Addresses { get; set; }
        public virtual DbSet<DataImport> DataImport { get; set; }
        public virtual DbSet<ImportDef> ImportDef { get; set; }
        public virtual DbSet<VareCustAvance> VareCustAvance { get; set; }
        public virtual DbSet<TimeEntryTypes> TimeEntryTypes { get; set; }
        public virtual DbSet<UdlignKladde> UdlignKladde { get; set; }
        public virtual DbSet<FAKLIN> FAKLIN { get; set; }
        public virtual DbSet<FAKLIN_TMP> FAKLIN_TMP { get; set; }
        public virtual DbSet<AppUsers> AppUsers { get; set; }
        public virtual DbSet<AppUsers_conn> AppUsers_conn { get; set; }
        public virtual DbSet<AppUsersRigths> AppUsersRigths { get; set; }
        public virtual DbSet<OPGInvoice> OPGInvoice { get; set; }
        /// <summary>
        /// Maps the EmployeeGroups class in this namespace, with its id, company and group_name
        /// properties.
        /// </summary>
        public virtual DbSet<EmployeeGroups> EmployeeGroups { get; set; }
        public virtual DbSet<Vare> Vare { get; set; }
        public virtual DbSet<FAKHVD> FAKHVD { get; set; }
        public virtual DbSet<FAKHVD_TMP> FAKHVD_TMP { get; set; }
        public virtual DbSet<Companies> Companies { get; set; }

        public virtual DbSet<OPGHVD> OPGHVD { get; set; }
        public virtual DbSet<OPGHVD_TMP> OPGHVD_TMP { get; set; }

        public virtual DbSet<InvenTransactions> InvenTransactions { get; set; }
        public virtual DbSet<InvenSum> InvenSum { get; set; }

        public virtual DbSet<LandaroLogMemory> LandaroLogMemory { get; set; }

        /// <summary>
        /// Takes either a full connection string or "name=...". An entity connection string such as
        /// ChangeConnStr's result keeps the EDMX metadata, so OnModelCreating is not reached.
        /// </summary>
        public LandaroStdDirectoriesEntities(string connString)
            : base(connString)
        {
        }
    }
}
