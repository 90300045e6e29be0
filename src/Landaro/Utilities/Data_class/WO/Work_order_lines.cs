/*
 * Maps one row of the dbo.OPGLIN table to a LINQ to SQL entity, with one property per column and a
 * private field behind each, plus a foreign-key link to a Work_order_detail through wo_head_id.
 * Every column setter does the same four things: it returns early when the value is equal, raises
 * PropertyChanging, writes the field, then raises PropertyChanged with the property name. That
 * lets a DataContext note the row's state before its first change and mark it for update. The
 * wo_head_id key and the Work_order_detail reference share state: the reference setter writes the
 * key field directly and keeps the parent's Work_order_lines collection in step. wo_head_id
 * refuses a new value once the reference has been loaded or assigned, so pick the parent through
 * the reference, or set the key before the reference is ever touched.
 */
namespace Landaro.Utilities.Data_class.WO
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Collections.Generic;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;

	/// <summary>
	/// The TableAttribute ties each instance to one dbo.OPGLIN row. The two notify interfaces let a
	/// DataContext track changes through events instead of only comparing against a saved copy of
	/// the original values.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.OPGLIN")]
	public class Work_order_lines : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// A single shared, immutable args object is sent with every PropertyChanging event, so no
		/// allocation happens per change. Its empty name tells listeners only that something on
		/// this entity is about to change, not which property.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _Id;
		
		private int _Company;
		
		private int _BilagsType;
		
		private int _BilagsNr;
		
		private short _LinieNr;
		
		private System.Nullable<short> _LinieType;
		
		private string _VareNr;
		
		private string _Betegnelse;
		
		private decimal _Antal;
		
		private string _Enhed;
		
		private decimal _RabatPct;
		
		private decimal _Pris;
		
		private decimal _Ialt;
		
		private System.Nullable<int> _VareMomsKode;
		
		private System.Nullable<int> _VareGruppe;
		
		private decimal _VareKøbsPris;
		
		private string _VareSalgsFinansNr;
		
		private string _VareForbrugFinansNr;
		
		private string _LagerFinansNr;
		
		private System.Nullable<System.DateTime> _LeveringsDato;
		
		private System.Nullable<decimal> _VægtPrEnhed;
		
		private System.Nullable<int> _LagerKode;
		
		private string _Lokation;
		
		private decimal _IntrastatLøbeNr;
		
		private string _TransaktionsArt;
		
		private string _TransportMåde;
		
		private string _Lager;
		
		private string _BatchNr;
		
		private short _SnBnKode;
		
		private decimal _MomsPct;
		
		private decimal _Moms;
		
		private System.Nullable<decimal> _AfgiftPrEnhed;
		
		private string _EkspNr;
		
		private short _StrTab;
		
		private short _StrKod;
		
		private System.Nullable<short> _Varetype;
		
		private string _HovedVareNr;
		
		private System.Nullable<decimal> _OrdreAntal;
		
		private System.Nullable<decimal> _LevAntal;
		
		private System.Nullable<decimal> _RestAntal;
		
		private System.Nullable<bool> _InColli;
		
		private System.Nullable<int> _OPG_employee_id;
		
		private System.Nullable<System.DateTime> _OPG_start_datetime;
		
		private System.Nullable<System.DateTime> _OPG_end_datetime;
		
		private System.Nullable<bool> _OPG_registered;
		
		private decimal _avance;
		
		private decimal _list_price;
		
		private System.Nullable<int> _art_id;
		
		private string _mobil_id;
		
		private string _note;
		
		private string _came_from;
		
		private System.Nullable<System.DateTime> _c_date;
		
		private System.Nullable<int> _c_by;
		
		private System.Nullable<System.DateTime> _m_date;
		
		private System.Nullable<int> _m_by;
		
		private System.Nullable<bool> _is_sendt_to_invoice;
		
		private System.Nullable<decimal> _AfgiftPrEnhedRV;
		
		private System.Nullable<decimal> _AfgiftPrLine;
		
		private System.Nullable<decimal> _AfgiftPrLineRV;
		
		private System.Nullable<long> _identification_id;
		
		private System.Nullable<int> _line_action;
		
		private System.Nullable<int> _time_entry_id;
		
		private string _Dim;
		
		private System.Nullable<int> _wo_head_id;

		private string _serial_number;

		private string _batch_number;

		/// <summary>
		/// Holds the parent Work_order_detail row for the wo_head_id key. HasLoadedOrAssignedValue
		/// on this holder is what the wo_head_id setter and the Work_order_detail setter both
		/// check.
		/// </summary>
		private EntityRef<Work_order_detail> _Work_order_detail;

        public Work_order_lines()
		{
			// default(EntityRef) starts with no entity and with HasLoadedOrAssignedValue false. A
			// new line can therefore have wo_head_id set freely until its reference is loaded or
			// assigned.
			this._Work_order_detail = default(EntityRef<Work_order_detail>);
		}
		
		/// <summary>
		/// The database generates this identity value on insert, and AutoSync.OnInsert copies it
		/// back into _Id after SubmitChanges. Until then a new line holds 0. LINQ to SQL does not
		/// accept a changed primary key on an entity it already tracks, so this setter is only of
		/// use on untracked objects.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Id", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int Id
		{
			get
			{
				return this._Id;
			}
			set
			{
				// This equality guard is shared by every column setter. Assigning the current
				// value raises no events, so an unchanged field is never reported as a change.
				// Writing 5 over 5 does nothing, while writing 6 over 5 fires PropertyChanging,
				// stores 6, then fires PropertyChanged("Id").
				if ((this._Id != value))
				{
					// The changing event must fire before the field is written. A tracking
					// DataContext reacts to it by keeping the pre-change state, and it would lose
					// the old value if the write came first.
					this.SendPropertyChanging();
					this._Id = value;
					this.SendPropertyChanged("Id");
				}
			}
		}
		
		/// <summary>
		/// Like the other NOT NULL int columns, this is a plain int, so an unset value goes to the
		/// database as 0 rather than NULL.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Company", DbType="Int NOT NULL")]
		public int Company
		{
			get
			{
				return this._Company;
			}
			set
			{
				if ((this._Company != value))
				{
					this.SendPropertyChanging();
					this._Company = value;
					this.SendPropertyChanged("Company");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BilagsType", DbType="Int NOT NULL")]
		public int BilagsType
		{
			get
			{
				return this._BilagsType;
			}
			set
			{
				if ((this._BilagsType != value))
				{
					this.SendPropertyChanging();
					this._BilagsType = value;
					this.SendPropertyChanged("BilagsType");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BilagsNr", DbType="Int NOT NULL")]
		public int BilagsNr
		{
			get
			{
				return this._BilagsNr;
			}
			set
			{
				if ((this._BilagsNr != value))
				{
					this.SendPropertyChanging();
					this._BilagsNr = value;
					this.SendPropertyChanged("BilagsNr");
				}
			}
		}
		
		/// <summary>
		/// A smallint column, so line numbers must fit the short range of -32768 to 32767. The
		/// property type enforces that bound at compile time.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LinieNr", DbType="SmallInt NOT NULL")]
		public short LinieNr
		{
			get
			{
				return this._LinieNr;
			}
			set
			{
				if ((this._LinieNr != value))
				{
					this.SendPropertyChanging();
					this._LinieNr = value;
					this.SendPropertyChanged("LinieNr");
				}
			}
		}
		
		/// <summary>
		/// For nullable properties the != test uses lifted comparison. Null over null counts as
		/// equal and raises nothing, while null over 3, or 3 over null, counts as a change.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LinieType", DbType="SmallInt")]
		public System.Nullable<short> LinieType
		{
			get
			{
				return this._LinieType;
			}
			set
			{
				// Comparing two Nullable<short> values here compares both presence and value, so
				// clearing a set value to null is tracked like any other change.
				if ((this._LinieType != value))
				{
					this.SendPropertyChanging();
					this._LinieType = value;
					this.SendPropertyChanged("LinieType");
				}
			}
		}
		
		/// <summary>
		/// String != compares content, not reference. Assigning an equal string is a no-op, but
		/// null and an empty string are different values and swapping between them raises events.
		/// The value's length is not checked against VarChar(20) in this setter.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_VareNr", DbType="VarChar(20)")]
		public string VareNr
		{
			get
			{
				return this._VareNr;
			}
			set
			{
				if ((this._VareNr != value))
				{
					this.SendPropertyChanging();
					this._VareNr = value;
					this.SendPropertyChanged("VareNr");
				}
			}
		}
		
		/// <summary>
		/// VarChar(MAX) imposes no practical length bound. Like every VarChar column it is
		/// non-Unicode, so characters outside the database code page may not survive the round
		/// trip, unlike the NVarChar columns further down.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Betegnelse", DbType="VarChar(MAX)")]
		public string Betegnelse
		{
			get
			{
				return this._Betegnelse;
			}
			set
			{
				if ((this._Betegnelse != value))
				{
					this.SendPropertyChanging();
					this._Betegnelse = value;
					this.SendPropertyChanged("Betegnelse");
				}
			}
		}
		
		/// <summary>
		/// The column keeps two decimal places, while RabatPct, Pris, VareKøbsPris and the quantity
		/// columns keep five. A value with more places than its column allows will not come back
		/// from the database unchanged.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Antal", DbType="Decimal(18,2)")]
		public decimal Antal
		{
			get
			{
				return this._Antal;
			}
			set
			{
				if ((this._Antal != value))
				{
					this.SendPropertyChanging();
					this._Antal = value;
					this.SendPropertyChanged("Antal");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Enhed", DbType="VarChar(50)")]
		public string Enhed
		{
			get
			{
				return this._Enhed;
			}
			set
			{
				if ((this._Enhed != value))
				{
					this.SendPropertyChanging();
					this._Enhed = value;
					this.SendPropertyChanged("Enhed");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_RabatPct", DbType="Decimal(18,5)")]
		public decimal RabatPct
		{
			get
			{
				return this._RabatPct;
			}
			set
			{
				if ((this._RabatPct != value))
				{
					this.SendPropertyChanging();
					this._RabatPct = value;
					this.SendPropertyChanged("RabatPct");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Pris", DbType="Decimal(18,5)")]
		public decimal Pris
		{
			get
			{
				return this._Pris;
			}
			set
			{
				if ((this._Pris != value))
				{
					this.SendPropertyChanging();
					this._Pris = value;
					this.SendPropertyChanged("Pris");
				}
			}
		}
		
		/// <summary>
		/// This class keeps Ialt only as stored. Nothing here derives it from Antal, Pris or
		/// RabatPct, so code that changes any of those must set Ialt itself to keep the row
		/// consistent.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Ialt", DbType="Decimal(18,2)")]
		public decimal Ialt
		{
			get
			{
				return this._Ialt;
			}
			set
			{
				if ((this._Ialt != value))
				{
					this.SendPropertyChanging();
					this._Ialt = value;
					this.SendPropertyChanged("Ialt");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_VareMomsKode", DbType="Int")]
		public System.Nullable<int> VareMomsKode
		{
			get
			{
				return this._VareMomsKode;
			}
			set
			{
				if ((this._VareMomsKode != value))
				{
					this.SendPropertyChanging();
					this._VareMomsKode = value;
					this.SendPropertyChanged("VareMomsKode");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_VareGruppe", DbType="Int")]
		public System.Nullable<int> VareGruppe
		{
			get
			{
				return this._VareGruppe;
			}
			set
			{
				if ((this._VareGruppe != value))
				{
					this.SendPropertyChanging();
					this._VareGruppe = value;
					this.SendPropertyChanged("VareGruppe");
				}
			}
		}
		
		/// <summary>
		/// The non-ASCII letter is part of both the storage name and the notified property name, so
		/// listeners and the mapping must use the exact spelling.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_VareKøbsPris", DbType="Decimal(18,5)")]
		public decimal VareKøbsPris
		{
			get
			{
				return this._VareKøbsPris;
			}
			set
			{
				if ((this._VareKøbsPris != value))
				{
					this.SendPropertyChanging();
					this._VareKøbsPris = value;
					this.SendPropertyChanged("VareKøbsPris");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_VareSalgsFinansNr", DbType="VarChar(10)")]
		public string VareSalgsFinansNr
		{
			get
			{
				return this._VareSalgsFinansNr;
			}
			set
			{
				if ((this._VareSalgsFinansNr != value))
				{
					this.SendPropertyChanging();
					this._VareSalgsFinansNr = value;
					this.SendPropertyChanged("VareSalgsFinansNr");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_VareForbrugFinansNr", DbType="VarChar(10)")]
		public string VareForbrugFinansNr
		{
			get
			{
				return this._VareForbrugFinansNr;
			}
			set
			{
				if ((this._VareForbrugFinansNr != value))
				{
					this.SendPropertyChanging();
					this._VareForbrugFinansNr = value;
					this.SendPropertyChanged("VareForbrugFinansNr");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LagerFinansNr", DbType="VarChar(10)")]
		public string LagerFinansNr
		{
			get
			{
				return this._LagerFinansNr;
			}
			set
			{
				if ((this._LagerFinansNr != value))
				{
					this.SendPropertyChanging();
					this._LagerFinansNr = value;
					this.SendPropertyChanged("LagerFinansNr");
				}
			}
		}
		
		/// <summary>
		/// The Date column stores no time of day. A DateTime with a time part that is saved and
		/// read back returns at midnight of the same day.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LeveringsDato", DbType="Date")]
		public System.Nullable<System.DateTime> LeveringsDato
		{
			get
			{
				return this._LeveringsDato;
			}
			set
			{
				if ((this._LeveringsDato != value))
				{
					this.SendPropertyChanging();
					this._LeveringsDato = value;
					this.SendPropertyChanged("LeveringsDato");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_VægtPrEnhed", DbType="Decimal(18,2)")]
		public System.Nullable<decimal> VægtPrEnhed
		{
			get
			{
				return this._VægtPrEnhed;
			}
			set
			{
				if ((this._VægtPrEnhed != value))
				{
					this.SendPropertyChanging();
					this._VægtPrEnhed = value;
					this.SendPropertyChanged("VægtPrEnhed");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LagerKode", DbType="Int")]
		public System.Nullable<int> LagerKode
		{
			get
			{
				return this._LagerKode;
			}
			set
			{
				if ((this._LagerKode != value))
				{
					this.SendPropertyChanging();
					this._LagerKode = value;
					this.SendPropertyChanged("LagerKode");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Lokation", DbType="VarChar(10)")]
		public string Lokation
		{
			get
			{
				return this._Lokation;
			}
			set
			{
				if ((this._Lokation != value))
				{
					this.SendPropertyChanging();
					this._Lokation = value;
					this.SendPropertyChanged("Lokation");
				}
			}
		}
		
		/// <summary>
		/// A decimal with two places despite the name, mapped as non-nullable in C#.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IntrastatLøbeNr", DbType="Decimal(18,2)")]
		public decimal IntrastatLøbeNr
		{
			get
			{
				return this._IntrastatLøbeNr;
			}
			set
			{
				if ((this._IntrastatLøbeNr != value))
				{
					this.SendPropertyChanging();
					this._IntrastatLøbeNr = value;
					this.SendPropertyChanged("IntrastatLøbeNr");
				}
			}
		}
		
		/// <summary>
		/// VarChar(2) allows at most two characters. The length is not checked in this setter.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TransaktionsArt", DbType="VarChar(2)")]
		public string TransaktionsArt
		{
			get
			{
				return this._TransaktionsArt;
			}
			set
			{
				if ((this._TransaktionsArt != value))
				{
					this.SendPropertyChanging();
					this._TransaktionsArt = value;
					this.SendPropertyChanged("TransaktionsArt");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TransportMåde", DbType="VarChar(2)")]
		public string TransportMåde
		{
			get
			{
				return this._TransportMåde;
			}
			set
			{
				if ((this._TransportMåde != value))
				{
					this.SendPropertyChanging();
					this._TransportMåde = value;
					this.SendPropertyChanged("TransportMåde");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Lager", DbType="VarChar(10)")]
		public string Lager
		{
			get
			{
				return this._Lager;
			}
			set
			{
				if ((this._Lager != value))
				{
					this.SendPropertyChanging();
					this._Lager = value;
					this.SendPropertyChanged("Lager");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BatchNr", DbType="VarChar(10)")]
		public string BatchNr
		{
			get
			{
				return this._BatchNr;
			}
			set
			{
				if ((this._BatchNr != value))
				{
					this.SendPropertyChanging();
					this._BatchNr = value;
					this.SendPropertyChanged("BatchNr");
				}
			}
		}
		
		/// <summary>
		/// The C# type is a plain short although the DbType text does not say NOT NULL. Unset
		/// values are written as 0.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SnBnKode", DbType="SmallInt")]
		public short SnBnKode
		{
			get
			{
				return this._SnBnKode;
			}
			set
			{
				if ((this._SnBnKode != value))
				{
					this.SendPropertyChanging();
					this._SnBnKode = value;
					this.SendPropertyChanged("SnBnKode");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_MomsPct", DbType="Decimal(18,2)")]
		public decimal MomsPct
		{
			get
			{
				return this._MomsPct;
			}
			set
			{
				if ((this._MomsPct != value))
				{
					this.SendPropertyChanging();
					this._MomsPct = value;
					this.SendPropertyChanged("MomsPct");
				}
			}
		}
		
		/// <summary>
		/// Stored independently of MomsPct and Ialt. Nothing in this class computes one from the
		/// others.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Moms", DbType="Decimal(18,2)")]
		public decimal Moms
		{
			get
			{
				return this._Moms;
			}
			set
			{
				if ((this._Moms != value))
				{
					this.SendPropertyChanging();
					this._Moms = value;
					this.SendPropertyChanged("Moms");
				}
			}
		}
		
		/// <summary>
		/// This and the three other columns starting with AfgiftPr are separate nullable values.
		/// The per-unit ones keep five places and the per-line ones two, and no code here links
		/// them to Antal.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AfgiftPrEnhed", DbType="Decimal(18,5)")]
		public System.Nullable<decimal> AfgiftPrEnhed
		{
			get
			{
				return this._AfgiftPrEnhed;
			}
			set
			{
				if ((this._AfgiftPrEnhed != value))
				{
					this.SendPropertyChanging();
					this._AfgiftPrEnhed = value;
					this.SendPropertyChanged("AfgiftPrEnhed");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_EkspNr", DbType="VarChar(10)")]
		public string EkspNr
		{
			get
			{
				return this._EkspNr;
			}
			set
			{
				if ((this._EkspNr != value))
				{
					this.SendPropertyChanging();
					this._EkspNr = value;
					this.SendPropertyChanged("EkspNr");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_StrTab", DbType="SmallInt")]
		public short StrTab
		{
			get
			{
				return this._StrTab;
			}
			set
			{
				if ((this._StrTab != value))
				{
					this.SendPropertyChanging();
					this._StrTab = value;
					this.SendPropertyChanged("StrTab");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_StrKod", DbType="SmallInt")]
		public short StrKod
		{
			get
			{
				return this._StrKod;
			}
			set
			{
				if ((this._StrKod != value))
				{
					this.SendPropertyChanging();
					this._StrKod = value;
					this.SendPropertyChanged("StrKod");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Varetype", DbType="SmallInt")]
		public System.Nullable<short> Varetype
		{
			get
			{
				return this._Varetype;
			}
			set
			{
				if ((this._Varetype != value))
				{
					this.SendPropertyChanging();
					this._Varetype = value;
					this.SendPropertyChanged("Varetype");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_HovedVareNr", DbType="VarChar(20)")]
		public string HovedVareNr
		{
			get
			{
				return this._HovedVareNr;
			}
			set
			{
				if ((this._HovedVareNr != value))
				{
					this.SendPropertyChanging();
					this._HovedVareNr = value;
					this.SendPropertyChanged("HovedVareNr");
				}
			}
		}
		
		/// <summary>
		/// OrdreAntal, LevAntal and RestAntal are three independent nullable columns. No setter
		/// here keeps RestAntal equal to OrdreAntal minus LevAntal, so callers must keep them in
		/// step.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_OrdreAntal", DbType="Decimal(18,5)")]
		public System.Nullable<decimal> OrdreAntal
		{
			get
			{
				return this._OrdreAntal;
			}
			set
			{
				if ((this._OrdreAntal != value))
				{
					this.SendPropertyChanging();
					this._OrdreAntal = value;
					this.SendPropertyChanged("OrdreAntal");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LevAntal", DbType="Decimal(18,5)")]
		public System.Nullable<decimal> LevAntal
		{
			get
			{
				return this._LevAntal;
			}
			set
			{
				if ((this._LevAntal != value))
				{
					this.SendPropertyChanging();
					this._LevAntal = value;
					this.SendPropertyChanged("LevAntal");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_RestAntal", DbType="Decimal(18,5)")]
		public System.Nullable<decimal> RestAntal
		{
			get
			{
				return this._RestAntal;
			}
			set
			{
				if ((this._RestAntal != value))
				{
					this.SendPropertyChanging();
					this._RestAntal = value;
					this.SendPropertyChanged("RestAntal");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_InColli", DbType="Bit")]
		public System.Nullable<bool> InColli
		{
			get
			{
				return this._InColli;
			}
			set
			{
				if ((this._InColli != value))
				{
					this.SendPropertyChanging();
					this._InColli = value;
					this.SendPropertyChanged("InColli");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_OPG_employee_id", DbType="Int")]
		public System.Nullable<int> OPG_employee_id
		{
			get
			{
				return this._OPG_employee_id;
			}
			set
			{
				if ((this._OPG_employee_id != value))
				{
					this.SendPropertyChanging();
					this._OPG_employee_id = value;
					this.SendPropertyChanged("OPG_employee_id");
				}
			}
		}
		
		/// <summary>
		/// DateTime columns keep the time of day, unlike LeveringsDato. No check here keeps the
		/// start before OPG_end_datetime.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_OPG_start_datetime", DbType="DateTime")]
		public System.Nullable<System.DateTime> OPG_start_datetime
		{
			get
			{
				return this._OPG_start_datetime;
			}
			set
			{
				if ((this._OPG_start_datetime != value))
				{
					this.SendPropertyChanging();
					this._OPG_start_datetime = value;
					this.SendPropertyChanged("OPG_start_datetime");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_OPG_end_datetime", DbType="DateTime")]
		public System.Nullable<System.DateTime> OPG_end_datetime
		{
			get
			{
				return this._OPG_end_datetime;
			}
			set
			{
				if ((this._OPG_end_datetime != value))
				{
					this.SendPropertyChanging();
					this._OPG_end_datetime = value;
					this.SendPropertyChanged("OPG_end_datetime");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_OPG_registered", DbType="Bit")]
		public System.Nullable<bool> OPG_registered
		{
			get
			{
				return this._OPG_registered;
			}
			set
			{
				if ((this._OPG_registered != value))
				{
					this.SendPropertyChanging();
					this._OPG_registered = value;
					this.SendPropertyChanged("OPG_registered");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_avance", DbType="Decimal(18,5)")]
		public decimal avance
		{
			get
			{
				return this._avance;
			}
			set
			{
				if ((this._avance != value))
				{
					this.SendPropertyChanging();
					this._avance = value;
					this.SendPropertyChanged("avance");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_list_price", DbType="Decimal(18,5)")]
		public decimal list_price
		{
			get
			{
				return this._list_price;
			}
			set
			{
				if ((this._list_price != value))
				{
					this.SendPropertyChanging();
					this._list_price = value;
					this.SendPropertyChanged("list_price");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_art_id", DbType="Int")]
		public System.Nullable<int> art_id
		{
			get
			{
				return this._art_id;
			}
			set
			{
				if ((this._art_id != value))
				{
					this.SendPropertyChanging();
					this._art_id = value;
					this.SendPropertyChanged("art_id");
				}
			}
		}
		
		/// <summary>
		/// NVarChar stores Unicode text, so any character survives. Up to 50 characters are
		/// allowed.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_mobil_id", DbType="NVarChar(50)")]
		public string mobil_id
		{
			get
			{
				return this._mobil_id;
			}
			set
			{
				if ((this._mobil_id != value))
				{
					this.SendPropertyChanging();
					this._mobil_id = value;
					this.SendPropertyChanged("mobil_id");
				}
			}
		}
		
		/// <summary>
		/// NVarChar(150) caps the note at 150 characters. This setter does not check the length.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_note", DbType="NVarChar(150)")]
		public string note
		{
			get
			{
				return this._note;
			}
			set
			{
				if ((this._note != value))
				{
					this.SendPropertyChanging();
					this._note = value;
					this.SendPropertyChanged("note");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_came_from", DbType="NVarChar(20)")]
		public string came_from
		{
			get
			{
				return this._came_from;
			}
			set
			{
				if ((this._came_from != value))
				{
					this.SendPropertyChanging();
					this._came_from = value;
					this.SendPropertyChanged("came_from");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_c_date", DbType="DateTime")]
		public System.Nullable<System.DateTime> c_date
		{
			get
			{
				return this._c_date;
			}
			set
			{
				if ((this._c_date != value))
				{
					this.SendPropertyChanging();
					this._c_date = value;
					this.SendPropertyChanged("c_date");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_c_by", DbType="Int")]
		public System.Nullable<int> c_by
		{
			get
			{
				return this._c_by;
			}
			set
			{
				if ((this._c_by != value))
				{
					this.SendPropertyChanging();
					this._c_by = value;
					this.SendPropertyChanged("c_by");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_m_date", DbType="DateTime")]
		public System.Nullable<System.DateTime> m_date
		{
			get
			{
				return this._m_date;
			}
			set
			{
				if ((this._m_date != value))
				{
					this.SendPropertyChanging();
					this._m_date = value;
					this.SendPropertyChanged("m_date");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_m_by", DbType="Int")]
		public System.Nullable<int> m_by
		{
			get
			{
				return this._m_by;
			}
			set
			{
				if ((this._m_by != value))
				{
					this.SendPropertyChanging();
					this._m_by = value;
					this.SendPropertyChanged("m_by");
				}
			}
		}
		
		/// <summary>
		/// A nullable bit, so three states are kept: null, false and true. A reader testing `==
		/// true` treats null like false.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_is_sendt_to_invoice", DbType="Bit")]
		public System.Nullable<bool> is_sendt_to_invoice
		{
			get
			{
				return this._is_sendt_to_invoice;
			}
			set
			{
				if ((this._is_sendt_to_invoice != value))
				{
					this.SendPropertyChanging();
					this._is_sendt_to_invoice = value;
					this.SendPropertyChanged("is_sendt_to_invoice");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AfgiftPrEnhedRV", DbType="Decimal(18,5)")]
		public System.Nullable<decimal> AfgiftPrEnhedRV
		{
			get
			{
				return this._AfgiftPrEnhedRV;
			}
			set
			{
				if ((this._AfgiftPrEnhedRV != value))
				{
					this.SendPropertyChanging();
					this._AfgiftPrEnhedRV = value;
					this.SendPropertyChanged("AfgiftPrEnhedRV");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AfgiftPrLine", DbType="Decimal(18,2)")]
		public System.Nullable<decimal> AfgiftPrLine
		{
			get
			{
				return this._AfgiftPrLine;
			}
			set
			{
				if ((this._AfgiftPrLine != value))
				{
					this.SendPropertyChanging();
					this._AfgiftPrLine = value;
					this.SendPropertyChanged("AfgiftPrLine");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AfgiftPrLineRV", DbType="Decimal(18,2)")]
		public System.Nullable<decimal> AfgiftPrLineRV
		{
			get
			{
				return this._AfgiftPrLineRV;
			}
			set
			{
				if ((this._AfgiftPrLineRV != value))
				{
					this.SendPropertyChanging();
					this._AfgiftPrLineRV = value;
					this.SendPropertyChanged("AfgiftPrLineRV");
				}
			}
		}
		
		/// <summary>
		/// BigInt maps to long, the only 64-bit column here. Values beyond the int range are valid.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_identification_id", DbType="BigInt")]
		public System.Nullable<long> identification_id
		{
			get
			{
				return this._identification_id;
			}
			set
			{
				if ((this._identification_id != value))
				{
					this.SendPropertyChanging();
					this._identification_id = value;
					this.SendPropertyChanged("identification_id");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_line_action", DbType="Int")]
		public System.Nullable<int> line_action
		{
			get
			{
				return this._line_action;
			}
			set
			{
				if ((this._line_action != value))
				{
					this.SendPropertyChanging();
					this._line_action = value;
					this.SendPropertyChanged("line_action");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_time_entry_id", DbType="Int")]
		public System.Nullable<int> time_entry_id
		{
			get
			{
				return this._time_entry_id;
			}
			set
			{
				if ((this._time_entry_id != value))
				{
					this.SendPropertyChanging();
					this._time_entry_id = value;
					this.SendPropertyChanged("time_entry_id");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Dim", DbType="VarChar(10)")]
		public string Dim
		{
			get
			{
				return this._Dim;
			}
			set
			{
				if ((this._Dim != value))
				{
					this.SendPropertyChanging();
					this._Dim = value;
					this.SendPropertyChanged("Dim");
				}
			}
		}
		
		/// <summary>
		/// This is the key half of the Work_order_detail association: ThisKey points here and
		/// OtherKey to the parent's Id.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_wo_head_id", DbType="Int")]
		public System.Nullable<int> wo_head_id
		{
			get
			{
				return this._wo_head_id;
			}
			set
			{
				if ((this._wo_head_id != value))
				{
					// Once the parent reference is loaded or assigned, the key may only change
					// through the Work_order_detail property, so the key and the reference cannot
					// disagree. The throw comes before any event or write, so the line is left
					// untouched. Example: after reading line.Work_order_detail, setting wo_head_id
					// = 7 throws, and assigning the detail whose Id is 7 is the working path.
					// Setting the same value does not throw, because the equality guard runs
					// first.
					if (this._Work_order_detail.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._wo_head_id = value;
					this.SendPropertyChanged("wo_head_id");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_serial_number", DbType="NVarChar(MAX)")]
		public string serial_number
		{
			get
			{
				return this._serial_number;
			}
			set
			{
				if ((this._serial_number != value))
				{
					this.SendPropertyChanging();
					this._serial_number = value;
					this.SendPropertyChanged("serial_number");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_batch_number", DbType="NVarChar(50)")]
		public string batch_number
		{
			get
			{
				return this._batch_number;
			}
			set
			{
				if ((this._batch_number != value))
				{
					this.SendPropertyChanging();
					this._batch_number = value;
					this.SendPropertyChanged("batch_number");
				}
			}
		}
		
		/// <summary>
		/// IsForeignKey means this table holds the key, in wo_head_id, and the parent's Id is the
		/// matched column. The parent side is reached through Work_order_lines on
		/// Work_order_detail.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Work_order_detail_Work_order_lines", Storage="_Work_order_detail", ThisKey="wo_head_id", OtherKey="Id", IsForeignKey=true)]
		public Work_order_detail Work_order_detail
		{
			get
			{
				// Reading Entity may load the parent on first access when the DataContext uses
				// deferred loading. After that, HasLoadedOrAssignedValue is true and wo_head_id
				// becomes read-only through its setter.
				return this._Work_order_detail.Entity;
			}
			set
			{
				Work_order_detail previousValue = this._Work_order_detail.Entity;
				// The second condition lets a first assignment through even when the value equals
				// the current empty entity. Assigning null to a never-loaded reference still
				// clears the key and marks the reference as assigned.
				if (((previousValue != value) 
							|| (this._Work_order_detail.HasLoadedOrAssignedValue == false)))
				{
					// A single changing event covers both the reference and the key field written
					// below, so the tracker sees one change before either is altered.
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// The reference is cleared before the old parent's collection is told to
						// drop this line. If that collection's removal handling sets this property
						// back to null, the nested call finds previous and new both null on an
						// assigned reference and does nothing, instead of recursing.
						this._Work_order_detail.Entity = null;
						previousValue.Work_order_lines.Remove(this);
					}
					// The new entity is stored before it is added to the parent's collection. Any
					// nested assignment of the same parent then finds it already set and returns
					// at the guard.
					this._Work_order_detail.Entity = value;
					if ((value != null))
					{
						value.Work_order_lines.Add(this);
						// The key is written through the field, not the wo_head_id setter, because
						// that setter would throw now that the reference is assigned. It takes
						// whatever Id the parent holds at this moment. Example: moving a line from
						// the detail with Id 5 to the detail with Id 9 leaves it in 9's collection
						// only, with wo_head_id 9.
						this._wo_head_id = value.Id;
					}
					else
					{
						// Detaching the line clears the key to null, so the row is saved with no
						// parent.
						this._wo_head_id = default(Nullable<int>);
					}
					// Only "Work_order_detail" is announced. The key changed through its field, so
					// no separate "wo_head_id" changed event is raised for listeners bound to that
					// property.
					this.SendPropertyChanged("Work_order_detail");
				}
			}
		}
		
		/// <summary>
		/// The DataContext subscribes here when it attaches the entity. Each raise tells it to keep
		/// the pre-change state of the row.
		/// </summary>
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// Virtual, so a subclass can add behaviour to every setter's pre-change step. With no
		/// subscriber, setters skip the event and only write their fields.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// Unlike the changing event, this one allocates new args each time so that it carries the
		/// exact property name. Bindings keyed on a name such as "Antal" hear about that property
		/// only.
		/// </summary>
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}
}
