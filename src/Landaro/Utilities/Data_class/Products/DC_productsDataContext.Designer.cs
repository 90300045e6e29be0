#pragma warning disable 1591

namespace Landaro.Utilities.Data_class.Products
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Linq.Expressions;
	
	
	[global::System.Data.Linq.Mapping.DatabaseAttribute(Name="LANDARO_02_UDV")]
	public class DC_productsDataContext : System.Data.Linq.DataContext
	{
		
		private static System.Data.Linq.Mapping.MappingSource mappingSource = new AttributeMappingSource();
		
		public DC_productsDataContext() : 
				base(global::Landaro.Utilities.Properties.Settings.Default.LANDARO_02_UDVConnectionString, mappingSource)
		{
		}
		
		public DC_productsDataContext(string connection) : 
				base(connection, mappingSource)
		{
		}
		
		public DC_productsDataContext(System.Data.IDbConnection connection) : 
				base(connection, mappingSource)
		{
		}
		
		public DC_productsDataContext(string connection, MappingSource mappingSource) : 
				base(connection, mappingSource)
		{
		}
		
		public DC_productsDataContext(System.Data.IDbConnection connection, MappingSource mappingSource) : 
				base(connection, mappingSource)
		{
		}

        public System.Data.Linq.Table<Vare> Vares
		{
			get
			{
				return this.GetTable<Vare>();
			}
		}
	}
}
#pragma warning restore 1591
