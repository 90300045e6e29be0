/*
 * Declares plain data-holder classes nested inside ReportsSharedClass, with no methods, logic or
 * shared state. The classes relate only through matching property shapes: Aldersopdelt_JoinedList
 * repeats the Records properties and adds nullable versions of several Offsets properties.
 * Aldersopdelt_Report and Aldersopdelt_Loop share the no and name properties.
 */
using Landaro;
using Landaro.Reports;
using System;
using System.Data.Entity;
using Landaro.DAL;
using Landaro.Parameters;
using FastReport.Data;
using GlobalCacheAll;

namespace Landaro.Reports {
	#region Class ReportsSharedClass
	public class ReportsSharedClass {
		/// <summary>
		/// Nested types are reached through the type name, so this constructor is not needed to use
		/// them.
		/// </summary>
		public ReportsSharedClass() {
		}

		#region Class Aldersopdelt_Records
		/// <summary>
		/// Only id and Company are non-nullable; they default to 0.
		/// </summary>
		public class Aldersopdelt_Records {
			public int id { get; set; } = 0;
			public int Company { get; set; } = 0;
			public DateTime? Dato { get; set; }
			public DateTime? Forfaldsdato { get; set; }
			public int? BilagsNr { get; set; }
			public string KontoNr { get; set; }
			public decimal? BelobRV { get; set; }
			public decimal? UdlignetBelobRV { get; set; }
			public bool? Closed { get; set; }
		}
		#endregion

		#region Class Aldersopdelt_Offsets
		public class Aldersopdelt_Offsets {
			public decimal BelobRV { get; set; } = 0.00M;
			public string KontoNr { get; set; } = "";
			public decimal BelobVAL { get; set; } = 0.00M;
			public bool Ophaevet { get; set; } = false;
			/// <summary>
			/// An unset date here reads as DateTime.MinValue, not null, so checks must compare
			/// against MinValue.
			/// </summary>
			public DateTime Dato { get; set; } = DateTime.MinValue;
			public long PostRef { get; set; } = 0;
			public long TransAkt { get; set; } = 0;
			
		}
		#endregion

		#region Class Aldersopdelt_SingleOffsets
		public class Aldersopdelt_SingleOffsets {
			public string KontoNr { get; set; } = "";
			public long TransAkt { get; set; } = 0;
			public int Count { get; set; } = 0;
		}
		#endregion

		#region Class Aldersopdelt_JoinedList
		/// <summary>
		/// Holds every Records property with the same name and type, plus nullable counterparts of
		/// the Offsets KontoNr, Dato, BelobVAL, Ophaevet and TransAkt.
		/// </summary>
		public class Aldersopdelt_JoinedList {
			public int id { get; set; } = 0;
			public int Company { get; set; } = 0;
			public DateTime? Dato { get; set; }
			public DateTime? Forfaldsdato { get; set; }
			public int? BilagsNr { get; set; }
			public string KontoNr { get; set; }
			public decimal? BelobRV { get; set; }
			public bool? Closed { get; set; }
			public decimal? UdlignetBelobRV { get; set; }
			public string udligningskontonr { get; set; }
			public DateTime? udligningsdato { get; set; }
			public decimal? udligningsbelobval { get; set; }
			public bool? Ophaevet { get; set; }
			/// <summary>
			/// Although nullable, this starts at 0, so a new instance reads 0 until it is set to
			/// null.
			/// </summary>
			public long? TransAkt { get; set; } = 0;
		}
		#endregion

		#region Class Aldersopdelt_Report
		/// <summary>
		/// All amounts are non-nullable and start at 0.00M, so a bucket that is never filled shows
		/// zero.
		/// </summary>
		public class Aldersopdelt_Report {
			public string no { get; set; } = "";
			public string name { get; set; } = "";
			public decimal saldo30 { get; set; } = 0.00M;
			public decimal saldo31 { get; set; } = 0.00M;
			public decimal saldo61 { get; set; } = 0.00M;
			public decimal saldo91 { get; set; } = 0.00M;
			public decimal saldo120 { get; set; } = 0.00M;
			public decimal saldoForfald { get; set; } = 0.00M;
			public decimal saldoTotal { get; set; } = 0.00M;
		}
		#endregion

		#region Class Aldersopdelt_Loop
		/// <summary>
		/// Uses the same no and name properties and empty-string defaults as Aldersopdelt_Report.
		/// </summary>
		public class Aldersopdelt_Loop {
			public string no { get; set; } = "";
			public string name { get; set; } = "";
		}
		#endregion
	}
	#endregion
}
