/*
 * Nested record classes inside a partial Windows Forms form, each a plain holder of string
 * properties named Felt1 up to FeltN with automatic getters and setters. The classes differ only
 * in how many fields they carry. None has logic, validation, constructors or shared state, so
 * every field starts as null and accepts any string, including empty or null. The classes with the
 * eu_moms suffix are separate types with their own field counts.
 */
using System.Windows.Forms;
using System.Data.SqlClient;
using Infragistics.Win.UltraWinGrid;

namespace Landaro.Vare {
	public partial class Intrastat_Old : System.Windows.Forms.Form {
		/// <summary>
		/// Four string fields, Felt1 to Felt4.
		/// </summary>
		public class create_class_record_00 {
			public string Felt1 {
				get;
				set;
			}
			public string Felt2 {
				get;
				set;
			}
			public string Felt3 {
				get;
				set;
			}
			public string Felt4 {
				get;
				set;
			}
		}
		/// <summary>
		/// Three string fields; the same shape as create_class_record_10 but a distinct type, so
		/// the two cannot be assigned to each other.
		/// </summary>
		public class create_class_record_01 {
			public string Felt1 {
				get;
				set;
			}
			public string Felt2 {
				get;
				set;
			}
			public string Felt3 {
				get;
				set;
			}
		}
		/// <summary>
		/// Seven string fields, Felt1 to Felt7.
		/// </summary>
		public class create_class_record_02 {
			public string Felt1 {
				get;
				set;
			}
			public string Felt2 {
				get;
				set;
			}
			public string Felt3 {
				get;
				set;
			}
			public string Felt4 {
				get;
				set;
			}
			public string Felt5 {
				get;
				set;
			}
			public string Felt6 {
				get;
				set;
			}
			public string Felt7 {
				get;
				set;
			}
		}
		/// <summary>
		/// Thirteen string fields, the widest class in this form.
		/// </summary>
		public class create_class_record_03 {
			public string Felt1 {
				get;
				set;
			}
			public string Felt2 {
				get;
				set;
			}
			public string Felt3 {
				get;
				set;
			}
			public string Felt4 {
				get;
				set;
			}
			public string Felt5 {
				get;
				set;
			}
			public string Felt6 {
				get;
				set;
			}
			public string Felt7 {
				get;
				set;
			}
			public string Felt8 {
				get;
				set;
			}
			public string Felt9 {
				get;
				set;
			}
			public string Felt10 {
				get;
				set;
			}
			public string Felt11 {
				get;
				set;
			}
			public string Felt12 {
				get;
				set;
			}
			public string Felt13 {
				get;
				set;
			}
		}
		/// <summary>
		/// Three string fields, Felt1 to Felt3.
		/// </summary>
		public class create_class_record_10 {
			public string Felt1 {
				get;
				set;
			}
			public string Felt2 {
				get;
				set;
			}
			public string Felt3 {
				get;
				set;
			}
		}
		/// <summary>
		/// Three string fields, separate from create_class_record_00, which has four.
		/// </summary>
		public class create_class_record_00_eu_moms {
			public string Felt1 {
				get;
				set;
			}
			public string Felt2 {
				get;
				set;
			}
			public string Felt3 {
				get;
				set;
			}
		}
		/// <summary>
		/// Nine string fields, two more than create_class_record_02.
		/// </summary>
		public class create_class_record_02_eu_moms {
			public string Felt1 {
				get;
				set;
			}
			public string Felt2 {
				get;
				set;
			}
			public string Felt3 {
				get;
				set;
			}
			public string Felt4 {
				get;
				set;
			}
			public string Felt5 {
				get;
				set;
			}
			public string Felt6 {
				get;
				set;
			}
			public string Felt7 {
				get;
				set;
			}
			public string Felt8 {
				get;
				set;
			}
			public string Felt9 {
				get;
				set;
			}
		}
		/// <summary>
		/// Three string fields, matching create_class_record_10 in count only.
		/// </summary>
		public class create_class_record_10_eu_moms {
			public string Felt1 {
				get;
				set;
			}
			public string Felt2 {
				get;
				set;
			}
			public string Felt3 {
				get;
				set;
			}
		}
	}
}
