/*
 * DbContext over production planning tables: mps_line and mps_table with their _tmp counterparts,
 * plus mps_sales_pick_list.
 */
namespace Landaro.Utilities.EF
{
    using System.Data.Entity;
    using System.Data.Entity.Infrastructure;
    
    public partial class LandaroProductionEntities : DbContext
    {
        /// <summary>
        /// Connection comes from the config entry LandaroProductionEntities.
        /// </summary>
        public LandaroProductionEntities()
            : base("name=LandaroProductionEntities")
        {
        }
    
        /// <summary>
        /// Throws whenever EF tries to build the model from code, which happens only without EDMX
        /// metadata in the connection string.
        /// </summary>
        protected override void OnModelCreating(DbModelBuilder modelBuilder)
        {
            throw new UnintentionalCodeFirstException();
        }
    
        public virtual DbSet<mps_line> mps_line { get; set; }
        public virtual DbSet<mps_line_tmp> mps_line_tmp { get; set; }
        public virtual DbSet<mps_sales_pick_list> mps_sales_pick_list { get; set; }
        public virtual DbSet<mps_table> mps_table { get; set; }
        public virtual DbSet<mps_table_tmp> mps_table_tmp { get; set; }

        /// <summary>
        /// The string is either a config name (name=...) or a full connection string that includes
        /// the model metadata.
        /// </summary>
        public LandaroProductionEntities(string connString)
            : base(connString)
        {
        }
    }
}
