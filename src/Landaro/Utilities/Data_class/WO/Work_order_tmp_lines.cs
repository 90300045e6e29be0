/*
 * Maps one row of the dbo.OPGLIN_TMP table to a LINQ to SQL entity. Each property wraps a private
 * field that is bound to its column through Storage, so the data context fills the fields directly
 * when it reads rows and only code calls the setters. Every setter compares the new value with the
 * field. Only when they differ does it raise PropertyChanging, store the value and then raise
 * PropertyChanged with the property's name. The wo_head_id column is also the key of a many-to-one
 * link to Work_order_tmp_detail, held in _OPGHVD_TMP. Once that link is loaded or assigned, the
 * key can change only through the Work_order_tmp_detail property, which also updates the other
 * side's line collection.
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
	/// The two interfaces let a tracking DataContext observe edits. It listens to PropertyChanging
	/// so it can copy the original values before the first change, which is why every setter raises
	/// that event before it writes the field.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.OPGLIN_TMP")]
	public class Work_order_tmp_lines : INotifyPropertyChanging, INotifyPropertyChanged
	{
		/// <summary>
		/// One shared instance is passed to every PropertyChanging call, so no arguments are
		/// allocated per change. It carries String.Empty rather than a property name, so
		/// PropertyChanging handlers cannot tell from the arguments which property is about to
		/// change, unlike PropertyChanged handlers.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

		/// <summary>
		/// Holds zero on a new line until the database assigns the identity value on insert (see
		/// the Id mapping).
		/// </summary>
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
		/// Holds the related Work_order_tmp_detail for the association below. When the line is
		/// attached with deferred loading, reading Entity can fetch that row.
		/// HasLoadedOrAssignedValue records whether the reference has been loaded or set, and the
		/// wo_head_id setter checks it.
		/// </summary>
		private EntityRef<Work_order_tmp_detail> _OPGHVD_TMP;

		/// <summary>
		/// Leaves the reference in its default state, with no entity and HasLoadedOrAssignedValue
		/// false, so wo_head_id can be set freely on a new line until the association is assigned
		/// or loaded.
		/// </summary>
		public Work_order_tmp_lines()
		{
			this._OPGHVD_TMP = default(EntityRef<Work_order_tmp_detail>);
		}

		/// <summary>
		/// Primary key on an identity column. The database picks the value on insert and
		/// AutoSync.OnInsert copies it back into _Id after SubmitChanges inserts the row, so a
		/// value set here before the insert is not the one the row ends up with.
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
				// An equal value returns here without any events, so assigning the current value
				// notifies nobody. The same guard opens every setter below.
				if ((this._Id != value))
				{
					// Raised before the field is overwritten so a tracking DataContext can take
					// its copy of the old state first. If it were raised after the assignment, the
					// copy would already contain the new value.
					this.SendPropertyChanging();
					this._Id = value;
					this.SendPropertyChanged("Id");
				}
			}
		}
		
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
		/// Maps to SmallInt, so only the short range can be stored. Assigning an int needs a cast,
		/// and an unchecked cast of 40000 wraps to -25536 before it ever reaches this setter.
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
		/// Nullable short compared with lifted !=. Null against null counts as equal and raises
		/// nothing, while null to 0 or 0 to null counts as a change and raises both events.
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
				if ((this._LinieType != value))
				{
					this.SendPropertyChanging();
					this._LinieType = value;
					this.SendPropertyChanged("LinieType");
				}
			}
		}
		
		/// <summary>
		/// String != compares characters ordinally, so a different instance with the same text
		/// raises nothing. The setter accepts any length; the 20-character limit of the VarChar
		/// column applies only at the database.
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
		/// VarChar(MAX) removes the length limit, but VarChar is a non-Unicode type, so characters
		/// outside the database code page may not survive a round trip, unlike the NVarChar columns
		/// such as note.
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
		/// Decimal equality ignores trailing zeros. Changing 2.0m to 2.00m therefore counts as no
		/// change: no events fire and the field keeps 2.0m. The column holds two decimal places, so
		/// further digits kept in memory are not kept by the column.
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
		
		/// <summary>
		/// The column holds five decimal places, against two for Antal and Ialt. Nothing in this
		/// class relates RabatPct, Pris and Antal to one another.
		/// </summary>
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
		/// Stored on its own. None of the Antal, Pris or RabatPct setters recalculates it or raises
		/// a change for it, so Ialt holds exactly what the caller last assigned.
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
		/// Non-nullable decimal, so a new line carries 0m here rather than null and writes zero
		/// unless it is set.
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
		/// The Date column keeps no time of day. A time part set here stays in memory but is not
		/// there when the row is read back.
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
		/// Only two characters fit in this column, and the setter does not check the length.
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
		
		/// <summary>
		/// BatchNr and batch_number are separate columns with different types and lengths, and
		/// setting one does not touch the other.
		/// </summary>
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
		/// Non-nullable short, so a new line writes 0 to this SmallInt column unless it is set. The
		/// same holds for StrTab and StrKod below.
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
		/// AfgiftPrEnhed, AfgiftPrEnhedRV, AfgiftPrLine and AfgiftPrLineRV are four independent
		/// nullable columns, and no setter derives one from another.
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
		/// OrdreAntal, LevAntal and RestAntal are not linked here. Setting LevAntal from 2 to 5
		/// leaves RestAntal as it was, so any caller that relies on their relation must set each
		/// one itself.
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
		
		/// <summary>
		/// A nullable bool has three states. Going from null to false is a change and raises both
		/// events, just like going from true to false.
		/// </summary>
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
		/// SQL Server datetime rounds to about three milliseconds, so a value read back can differ
		/// slightly from the one assigned. No check ties the start to OPG_end_datetime; each setter
		/// stands alone.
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
		
		/// <summary>
		/// Plain non-nullable decimal with five decimal places, and no setter here calculates it
		/// from the prices.
		/// </summary>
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
		/// NVarChar columns such as this one store Unicode text, unlike the VarChar columns above.
		/// The 50-character limit is enforced only by the database.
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
		
		/// <summary>
		/// c_date, c_by, m_date and m_by are never filled automatically here. They change only when
		/// code assigns them, like every other column.
		/// </summary>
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
		/// Nullable flag: null, false and true are all distinct values for the equality guard.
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
		/// The BigInt column maps to long, so identifiers beyond the int range fit here, unlike the
		/// Int columns.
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
		/// This is the ThisKey of the association below, so its value and the entity held in
		/// _OPGHVD_TMP must agree.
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
					// Once the reference is loaded or assigned, a different key would contradict
					// the held entity, so the setter throws before any event or write. Example: on
					// a new line, assigning 7 succeeds. After Work_order_tmp_detail has been set,
					// assigning 8 throws, while assigning the current value still returns quietly
					// through the equality guard.
					if (this._OPGHVD_TMP.HasLoadedOrAssignedValue)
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
		/// Many-to-one link from this line's wo_head_id to the Id of a Work_order_tmp_detail.
		/// IsForeignKey marks this side as the one that holds the key.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Work_order_tmp_detail_Work_order_tmp_lines", Storage="_OPGHVD_TMP", ThisKey="wo_head_id", OtherKey="Id", IsForeignKey=true)]
		public Work_order_tmp_detail Work_order_tmp_detail
		{
			get
			{
				// On an attached line with deferred loading, this read can load the row from the
				// database. On a new line where nothing has been assigned, it returns null.
				return this._OPGHVD_TMP.Entity;
			}
			set
			{
				// Read through Entity, so this can also trigger the deferred load before the
				// comparison below.
				Work_order_tmp_detail previousValue = this._OPGHVD_TMP.Entity;
				// Passes when a different entity is given or when nothing has been loaded or
				// assigned yet. Example: on a line not attached to a DataContext, with wo_head_id
				// 7 and no entity, assigning null still runs the body. It marks the reference as
				// assigned and sets wo_head_id to null, and from then on, changing wo_head_id
				// directly throws.
				if (((previousValue != value) 
							|| (this._OPGHVD_TMP.HasLoadedOrAssignedValue == false)))
				{
					// One PropertyChanging covers both the reference change and the key change
					// that follow. The key is written to the field directly, so no separate
					// wo_head_id events fire and the foreign-key guard is not reached.
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// The reference is cleared before Remove is called. If Remove calls back
						// into this setter with null, that call finds the previous value already
						// null and the reference already assigned, so it fails the check above and
						// returns instead of recursing.
						this._OPGHVD_TMP.Entity = null;
						previousValue.Work_order_tmp_lines.Remove(this);
					}
					// In the same way, the new entity is stored before Add. A callback from Add
					// that assigns the same entity then meets previousValue equal to value with
					// the reference assigned, and returns at once.
					this._OPGHVD_TMP.Entity = value;
					if ((value != null))
					{
						value.Work_order_tmp_lines.Add(this);
						// Copies the detail's Id as it stands at this moment, so a detail with Id
						// 12 gives wo_head_id 12. This setter does not revisit the key if the
						// detail's Id changes later.
						this._wo_head_id = value.Id;
					}
					else
					{
						// Removing the link also clears the key, so the row will carry a null
						// wo_head_id.
						this._wo_head_id = default(Nullable<int>);
					}
					// Reported only under the association's name, not under wo_head_id, even
					// though the key changed as well.
					this.SendPropertyChanged("Work_order_tmp_detail");
				}
			}
		}
		
		/// <summary>
		/// Both events are null when nobody has subscribed, which is why the two raising methods
		/// below check before invoking.
		/// </summary>
		public event PropertyChangingEventHandler PropertyChanging;
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// Virtual, so a subclass can extend it, but every setter relies on it running before the
		/// field is written. It does nothing when no handler is attached.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// Builds new arguments on each call so handlers receive the property's name, such as
		/// "Antal" or "Work_order_tmp_detail". These names are string literals in each setter, so
		/// renaming a property without updating its literal leaves handlers seeing the old name.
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
#pragma warning restore 1591
