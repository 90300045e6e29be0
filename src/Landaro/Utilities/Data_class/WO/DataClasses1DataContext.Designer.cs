namespace Landaro.Utilities.Data_class.WO
{
    using System.Data.Linq;
    using System.Data.Linq.Mapping;
    using System.Data;
    using System.Linq.Expressions;
    using Landaro.Utilities.Properties;


    [global::System.Data.Linq.Mapping.DatabaseAttribute(Name="LANDARO_02_UDV")]
	public class DataClasses1DataContext : System.Data.Linq.DataContext
	{
		
		private static System.Data.Linq.Mapping.MappingSource mappingSource = new AttributeMappingSource();
		
    	public DataClasses1DataContext() : 
    			base(global::Landaro.Utilities.Properties.Settings.Default.LANDARO_02_UDVConnectionString, mappingSource)
    	{
    	}
		
    	public DataClasses1DataContext(string connection) : 
    			base(connection, mappingSource)
    	{
    	}
		
    	public DataClasses1DataContext(System.Data.IDbConnection connection) : 
    			base(connection, mappingSource)
    	{
    	}
		
    	public DataClasses1DataContext(string connection, System.Data.Linq.Mapping.MappingSource mappingSource) : 
    			base(connection, mappingSource)
    	{
    	}
		
    	public DataClasses1DataContext(System.Data.IDbConnection connection, System.Data.Linq.Mapping.MappingSource mappingSource) : 
    			base(connection, mappingSource)
    	{
    	}


        
        public System.Data.Linq.Table<Work_order_tmp_detail> Work_order_tmp_details
        {
            get
            {
                return this.GetTable<Work_order_tmp_detail>();
            }
        }

        public System.Data.Linq.Table<Work_order_tmp_lines> Work_order_tmp_lines
        {
            get
            {
                return this.GetTable<Work_order_tmp_lines>();
            }
        }

        public System.Data.Linq.Table<Debitor> Debitors
        {
            get
            {
                return this.GetTable<Debitor>();
            }
        }

        public System.Data.Linq.Table<Dimensioner> Dimensioners
        {
            get
            {
                return this.GetTable<Dimensioner>();
            }
        }
        public System.Data.Linq.Table<BETALBET> BETALBETs
        {
            get
            {
                return this.GetTable<BETALBET>();
            }
        }
        public System.Data.Linq.Table<Medarbejder> Medarbejders
        {
            get
            {
                return this.GetTable<Medarbejder>();
            }
        }
        public System.Data.Linq.Table<VareSalgPrisKode> VareSalgPrisKodes
        {
            get
            {
                return this.GetTable<VareSalgPrisKode>();
            }
        }
        public System.Data.Linq.Table<ProjTaskType> ProjTaskTypes
        {
            get
            {
                return this.GetTable<ProjTaskType>();
            }
        }

        public System.Data.Linq.Table<Department> Departments
        {
            get
            {
                return this.GetTable<Department>();
            }
        }
        public System.Data.Linq.Table<FasteKonti> FasteKontis
        {
            get
            {
                return this.GetTable<FasteKonti>();
            }
        }
        public System.Data.Linq.Table<Work_order_tmp_list> Work_order_tmp_lists
        {
            get
            {
                return this.GetTable<Work_order_tmp_list>();
            }
        }
        public System.Data.Linq.Table<Work_order_detail> Work_order_details
        {
            get
            {
                return this.GetTable<Work_order_detail>();
            }
        }
        public System.Data.Linq.Table<Work_order_lines> Work_order_lines
        {
            get
            {
                return this.GetTable<Work_order_lines>();
            }
        }
        public System.Data.Linq.Table<Work_order_list> Work_order_lists
        {
            get
            {
                return this.GetTable<Work_order_list>();
            }
        }

	}

}
