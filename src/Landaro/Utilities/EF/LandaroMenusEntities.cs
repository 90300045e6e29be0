/*
 * DbContext over the menu structure: modules, module groups and items, and the ribbon tabs, groups
 * and tools. Its only behavior is the pair of constructors and the Code First guard.
 */
namespace Landaro.Utilities.EF
{
    using System.Data.Entity;
    using System.Data.Entity.Infrastructure;
    
    public partial class LandaroMenusEntities : DbContext
    {
        /// <summary>
        /// Connection comes from the config entry LandaroMenusEntities.
        /// </summary>
        public LandaroMenusEntities()
            : base("name=LandaroMenusEntities")
        {
        }
    
        /// <summary>
        /// Runs only when EF must infer the model from code, which happens when the connection
        /// string has no EDMX metadata; the throw makes that case fail at once.
        /// </summary>
        protected override void OnModelCreating(DbModelBuilder modelBuilder)
        {
            throw new UnintentionalCodeFirstException();
        }
    
        public virtual DbSet<Module_Groups> Module_Groups { get; set; }
        public virtual DbSet<ToolRibbonGroup> ToolRibbonGroup { get; set; }
        public virtual DbSet<ToolRibbonTab> ToolRibbonTab { get; set; }
        public virtual DbSet<ToolRibbonTool> ToolRibbonTool { get; set; }
        public virtual DbSet<Module_Items> Module_Items { get; set; }
        public virtual DbSet<Modules> Modules { get; set; }
        /// <summary>
        /// The string may name a config entry (name=...) or be a full connection string carrying
        /// model metadata.
        /// </summary>
        public LandaroMenusEntities(string connString)
            : base(connString)
        {
        }
    }
}
