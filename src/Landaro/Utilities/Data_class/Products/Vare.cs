/*
 * Maps one row of the dbo.Vare table to a LINQ to SQL entity: each private field backs one public
 * property, and the property's Column attribute names that field as Storage and gives the SQL
 * type. Three columns form the primary key: id, Company and VareNr, with id generated by the
 * database. Every setter compares the new value with the stored one. Only when they differ does it
 * raise PropertyChanging, write the field, and then raise PropertyChanged with the property name.
 * A DataContext's change tracker and any data binding listen to these two events, so the order of
 * steps inside each setter matters. No value is validated or derived here.
 */
namespace Landaro.Utilities.Data_class.Products
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;
	
	/// <summary>
	/// Binds the class to dbo.Vare. No member is marked as a version column, and every column
	/// except the three Text and NText ones keeps the default update check. LINQ to SQL therefore
	/// puts the loaded values of those columns into the WHERE clause of each UPDATE and DELETE. If
	/// another writer changed any of them in between, SubmitChanges raises a change conflict
	/// instead of overwriting.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.Vare")]
	public class Vare : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// Backs id. A new instance holds 0 here until the row is inserted. Because the column is
		/// mapped through a Storage field, LINQ to SQL writes the generated value, and every value
		/// it loads, straight into this field without going through the setter, so no change events
		/// fire for it.
		/// </summary>
		private int _id;
		
		/// <summary>
		/// Backs Company. As a non-nullable int it can never hold SQL NULL; a new instance starts
		/// at 0, and 0 is sent as a real key value if it is left unset.
		/// </summary>
		private int _Company;
		
		/// <summary>
		/// Backs VareNr, the string part of the key. It starts as null on a new instance although
		/// the column is NOT NULL, so it has to be given a value before the instance is inserted.
		/// </summary>
		private string _VareNr;
		
		/// <summary>
		/// Nullable fields like this one start as null and map to SQL NULL, which is a separate
		/// state from 0. Lifted arithmetic on them does not throw on null: for example, null + 5
		/// gives null, so a sum over such fields turns null if any part is null.
		/// </summary>
		private System.Nullable<int> _Gruppe;
		
		private string _Navn;
		
		private string _Enhedkøb;
		
		private string _Enhedsalg;
		
		/// <summary>
		/// Like the other Decimal(18,5) fields, this holds a .NET decimal, which has more range and
		/// precision than the column. Only values with at most 13 digits before the point and 5
		/// after fit the column unchanged.
		/// </summary>
		private System.Nullable<decimal> _Kollikøb;
		
		private System.Nullable<decimal> _Kollisalg;
		
		private System.Nullable<decimal> _Faktorsalg;
		
		private System.Nullable<decimal> _Faktorkøb;
		
		private System.Nullable<int> _Kostmetode;
		
		private System.Nullable<bool> _Avanceberegn;
		
		private System.Nullable<decimal> _StdKost;
		
		private System.Nullable<decimal> _StdSalg;
		
		private System.Nullable<decimal> _StdAvance;
		
		private System.Nullable<decimal> _Sidstekost;
		
		private System.Nullable<decimal> _Beholdning;
		
		private System.Nullable<decimal> _Minimum;
		
		private System.Nullable<decimal> _Maximum;
		
		private string _Barcode;
		
		private string _BarcodeKolli;
		
		/// <summary>
		/// Backs Rettet, which maps to a SQL Date column that stores no time of day, so any time
		/// part held here is not kept by the database.
		/// </summary>
		private System.Nullable<System.DateTime> _Rettet;
		
		private string _VareMrk;
		
		private string _LevNr;
		
		private System.Nullable<bool> _DoRecalc;
		
		private string _Lokation;
		
		private System.Nullable<int> _Lagerkode;
		
		private System.Nullable<int> _Salgsmomskode;
		
		private System.Nullable<int> _Kobsmomskode;
		
		private System.Nullable<System.DateTime> _Sidstekobsdato;
		
		private System.Nullable<System.DateTime> _Sidstesalgsdato;
		
		private string _ToldPosition;
		
		private System.Nullable<decimal> _SupplerendeEnheder;
		
		private string _VaegtPrEnhed;
		
		/// <summary>
		/// Backs Bemaerkninger. Its column type, Text, is why its property opts out of the update
		/// check.
		/// </summary>
		private string _Bemaerkninger;
		
		private string _Transportmaade;
		
		private System.Nullable<bool> _Slettemarkeret;
		
		private System.Nullable<bool> _VisPopupBem;
		
		private string _PopupBem;
		
		private System.Nullable<int> _SerieNrKode;
		
		private System.Nullable<int> _BatchKode;
		
		private System.Nullable<decimal> _OptaltAntal;
		
		private System.Nullable<System.DateTime> _OptaltDato;
		
		private System.Nullable<int> _VareType;
		
		private string _Tekst0;
		
		private string _Tekst1;
		
		private string _Tekst2;
		
		private string _Tekst4;
		
		private string _Tekst3;
		
		private string _Tekst5;
		
		private string _Tekst6;
		
		private string _Tekst7;
		
		private string _Tekst8;
		
		private string _Tekst9;
		
		private System.Nullable<decimal> _Num0;
		
		private System.Nullable<decimal> _Num1;
		
		private System.Nullable<decimal> _Num2;
		
		private System.Nullable<decimal> _Num3;
		
		private System.Nullable<decimal> _Num4;
		
		private System.Nullable<decimal> _Num5;
		
		private System.Nullable<decimal> _Num6;
		
		private System.Nullable<decimal> _Num7;
		
		private System.Nullable<decimal> _Num8;
		
		private System.Nullable<decimal> _Num9;
		
		private System.Nullable<System.DateTime> _Date0;
		
		private System.Nullable<System.DateTime> _Date1;
		
		private System.Nullable<System.DateTime> _Date2;
		
		private System.Nullable<System.DateTime> _Date3;
		
		private System.Nullable<System.DateTime> _Date4;
		
		private System.Nullable<System.DateTime> _Date5;
		
		private System.Nullable<System.DateTime> _Date6;
		
		private System.Nullable<System.DateTime> _Date7;
		
		private System.Nullable<System.DateTime> _Date8;
		
		private System.Nullable<System.DateTime> _Date9;
		
		/// <summary>
		/// The nullable decimal fields from here on are independent columns. The class computes
		/// none of them from the others, so any relationship between them is kept only by the code
		/// that assigns them.
		/// </summary>
		private System.Nullable<decimal> _Iordre_Køb;
		
		private System.Nullable<decimal> _Modtaget_Køb;
		
		private System.Nullable<decimal> _Iordre_Salg;
		
		private System.Nullable<decimal> _Reserveret_Salg;
		
		private System.Nullable<decimal> _Udleveret_Salg;
		
		private System.Nullable<decimal> _DisponibelBeholdning;
		
		private string _Beskrivelse;
		
		private string _QuickNr;
		
		private System.Nullable<int> _KostPrisModel;
		
		private System.Nullable<int> _DiscountGroupId;
		
		private System.Nullable<decimal> _StdKostDiscount;
		
		private System.Nullable<decimal> _excise_tax;
		
		private System.Nullable<int> _AvanceGroupId;
		
		private System.Nullable<bool> _is_active;
		
		private System.Nullable<int> _show_in_POS;
		
		private System.Nullable<int> _show_in_webshop;
		
		private System.Nullable<int> _show_on_mobilapp;
		
		private System.Nullable<int> _negativ_sale_POS;
		
		private string _mobil_id;
		
		/// <summary>
		/// Backs c_date, one of the DateTime columns. Unlike the Date columns above, it keeps the
		/// time of day.
		/// </summary>
		private System.Nullable<System.DateTime> _c_date;
		
		private System.Nullable<int> _c_by;
		
		private System.Nullable<System.DateTime> _m_date;
		
		private System.Nullable<int> _m_by;
		
		private System.Nullable<decimal> _inventory;
		
		private System.Nullable<decimal> _reserved;
		
		private System.Nullable<decimal> _ordered;
		
		private System.Nullable<decimal> _delivered;
		
		private System.Nullable<decimal> _received;
		
		private System.Nullable<decimal> _sales_line;
		
		private System.Nullable<decimal> _purch_line;
		
		private System.Nullable<decimal> _sales_work_line;
		
		private System.Nullable<decimal> _sales_project_line;
		
		private System.Nullable<decimal> _inventory_value;
		
		private System.Nullable<decimal> _delivered_value;
		
		private System.Nullable<decimal> _received_value;
		
		/// <summary>
		/// The ten supplier_no fields are separate VarChar(100) columns with no collection over
		/// them, so code that scans them has to name each one, numbered 1 to 10.
		/// </summary>
		private string _supplier_no1;
		
		private string _supplier_no2;
		
		private string _supplier_no3;
		
		private string _supplier_no4;
		
		private string _supplier_no5;
		
		private System.Nullable<int> _InvenPosition_id;
		
		private System.Nullable<decimal> _purchase_order_qty;
		
		private System.Nullable<int> _reg_calculate_this_item;
		
		private string _note;
		
		private string _supplier_no6;
		
		private string _supplier_no7;
		
		private string _supplier_no8;
		
		private string _supplier_no9;
		
		private string _supplier_no10;
		
		private string _webshop_id;
		
		private System.Nullable<bool> _webshop_needs_upd;
		
		private string _name_02;
		
		private System.Nullable<int> _use_for_template;
		
		private System.Nullable<int> _own_production;
		
    /// <summary>
    /// Leaves every field at its CLR default: 0 for id and Company, and null for every string and
    /// nullable. LINQ to SQL creates loaded entities through this parameterless constructor and
    /// then fills the Storage fields, so code added here also runs for every row read from the
    /// database, before its values are set.
    /// </summary>
    public Vare()
		{
		}
		
		/// <summary>
		/// id is both part of the key and generated by the database. IsDbGenerated keeps it out of
		/// the INSERT column list, and AutoSync.OnInsert makes LINQ to SQL read the generated value
		/// back after the insert. A value assigned to id on a new instance therefore never reaches
		/// the table.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int id
		{
			get
			{
				return this._id;
			}
			set
			{
				// When the value is unchanged the setter does nothing: no events fire and the
				// tracker records no modification. For a tracked entity, LINQ to SQL refuses at
				// submit any change to a primary-key member, so id, Company and VareNr must stay
				// as loaded; a different key means a new row.
				if ((this._id != value))
				{
					// PropertyChanging is raised before the field is written. For a class that
					// implements INotifyPropertyChanging, LINQ to SQL copies an entity's original
					// values only when this event first fires. Writing first would let the tracker
					// take the new value as the original, so it would see no change and send no
					// UPDATE.
					this.SendPropertyChanging();
					this._id = value;
					// The string must equal the property name exactly, because listeners and data
					// binding match on it. The compiler does not check it, so a renamed property
					// with an old literal still raises the event, but bound controls stop
					// refreshing.
					this.SendPropertyChanged("id");
				}
			}
		}

		/// <summary>
		/// Company is a key column but is not generated, so the INSERT sends it as set. Together
		/// with id and VareNr it forms the identity LINQ to SQL uses to keep a single object per
		/// row within one DataContext.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Company", DbType="Int NOT NULL", IsPrimaryKey=true)]
		public int Company
		{
			get
			{
				return this._Company;
			}
			set
			{
				// Plain int comparison: setting Company from 0 to 0 on a new instance raises
				// nothing, while any other value counts as a change.
				if ((this._Company != value))
				{
					this.SendPropertyChanging();
					this._Company = value;
					this.SendPropertyChanged("Company");
				}
			}
		}

		/// <summary>
		/// CanBeNull=false and NOT NULL tell LINQ to SQL that the column has no null state.
		/// VarChar(20) holds at most 20 non-Unicode characters, so a longer value, or one with
		/// characters outside the column's code page, does not fit unchanged.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_VareNr", DbType="VarChar(20) NOT NULL", CanBeNull=false, IsPrimaryKey=true)]
		public string VareNr
		{
			get
			{
				return this._VareNr;
			}
			set
			{
				// Strings compare by ordinal value and are case-sensitive. Changing "a1" to "A1"
				// raises both events even where a case-insensitive collation would treat the two
				// as equal, and changing null to an empty string also counts as a change.
				if ((this._VareNr != value))
				{
					this.SendPropertyChanging();
					this._VareNr = value;
					this.SendPropertyChanged("VareNr");
				}
			}
		}
		
		/// <summary>
		/// Gruppe is a plain nullable Int. The class declares no association, so loading a Vare
		/// loads nothing from any other table through this value.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Gruppe", DbType="Int")]
		public System.Nullable<int> Gruppe
		{
			get
			{
				return this._Gruppe;
			}
			set
			{
				// The comparison is lifted over Nullable<int>. Null to null and 3 to 3 raise
				// nothing, while null to 0 and 0 to null both count as changes and raise both
				// events.
				if ((this._Gruppe != value))
				{
					this.SendPropertyChanging();
					this._Gruppe = value;
					this.SendPropertyChanged("Gruppe");
				}
			}
		}
		
		/// <summary>
		/// VarChar(MAX) removes the length limit but keeps non-Unicode storage, so characters
		/// outside the code page may still not survive a round trip.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Navn", DbType="VarChar(MAX)")]
		public string Navn
		{
			get
			{
				return this._Navn;
			}
			set
			{
				if ((this._Navn != value))
				{
					this.SendPropertyChanging();
					this._Navn = value;
					this.SendPropertyChanged("Navn");
				}
			}
		}
		
		/// <summary>
		/// The property and storage names contain a non-ASCII letter, which C# allows. The literal
		/// passed to SendPropertyChanged repeats it and must stay equal to the property name
		/// character for character.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Enhedkøb", DbType="VarChar(50)")]
		public string Enhedkøb
		{
			get
			{
				return this._Enhedkøb;
			}
			set
			{
				if ((this._Enhedkøb != value))
				{
					this.SendPropertyChanging();
					this._Enhedkøb = value;
					this.SendPropertyChanged("Enhedkøb");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Enhedsalg", DbType="VarChar(50)")]
		public string Enhedsalg
		{
			get
			{
				return this._Enhedsalg;
			}
			set
			{
				if ((this._Enhedsalg != value))
				{
					this.SendPropertyChanging();
					this._Enhedsalg = value;
					this.SendPropertyChanged("Enhedsalg");
				}
			}
		}
		
		/// <summary>
		/// Decimal(18,5) is a fixed-point column with up to 13 digits before the point and 5 after.
		/// A decimal such as 1.234567 set here stays as given in memory, but the stored value has
		/// only five decimal places, so a reload shows a different number.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Kollikøb", DbType="Decimal(18,5)")]
		public System.Nullable<decimal> Kollikøb
		{
			get
			{
				return this._Kollikøb;
			}
			set
			{
				// Decimal equality ignores scale, so 2.5 and 2.50 are equal. Assigning 2.50 over
				// 2.5 raises no events, and the field keeps the old scale, which shows only where
				// the value is formatted.
				if ((this._Kollikøb != value))
				{
					this.SendPropertyChanging();
					this._Kollikøb = value;
					this.SendPropertyChanged("Kollikøb");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Kollisalg", DbType="Decimal(18,5)")]
		public System.Nullable<decimal> Kollisalg
		{
			get
			{
				return this._Kollisalg;
			}
			set
			{
				if ((this._Kollisalg != value))
				{
					this.SendPropertyChanging();
					this._Kollisalg = value;
					this.SendPropertyChanged("Kollisalg");
				}
			}
		}
		
		/// <summary>
		/// Faktorsalg and Faktorkøb are plain stored values. No setter here multiplies, checks or
		/// relates them, and both accept null.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Faktorsalg", DbType="Decimal(18,5)")]
		public System.Nullable<decimal> Faktorsalg
		{
			get
			{
				return this._Faktorsalg;
			}
			set
			{
				if ((this._Faktorsalg != value))
				{
					this.SendPropertyChanging();
					this._Faktorsalg = value;
					this.SendPropertyChanged("Faktorsalg");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Faktorkøb", DbType="Decimal(18,5)")]
		public System.Nullable<decimal> Faktorkøb
		{
			get
			{
				return this._Faktorkøb;
			}
			set
			{
				if ((this._Faktorkøb != value))
				{
					this.SendPropertyChanging();
					this._Faktorkøb = value;
					this.SendPropertyChanged("Faktorkøb");
				}
			}
		}
		
		/// <summary>
		/// Kostmetode accepts any int or null, with no enum or range check here. The valid values
		/// and their meaning are defined only by the code that reads the field.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Kostmetode", DbType="Int")]
		public System.Nullable<int> Kostmetode
		{
			get
			{
				return this._Kostmetode;
			}
			set
			{
				if ((this._Kostmetode != value))
				{
					this.SendPropertyChanging();
					this._Kostmetode = value;
					this.SendPropertyChanged("Kostmetode");
				}
			}
		}
		
		/// <summary>
		/// As a nullable Bit the column has three states: null, false and true. A plain bool cannot
		/// hold the first, and reading it with GetValueOrDefault folds null into false.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Avanceberegn", DbType="Bit")]
		public System.Nullable<bool> Avanceberegn
		{
			get
			{
				return this._Avanceberegn;
			}
			set
			{
				// Lifted comparison on bool?: null to false is a change and raises both events,
				// while false to false is not.
				if ((this._Avanceberegn != value))
				{
					this.SendPropertyChanging();
					this._Avanceberegn = value;
					this.SendPropertyChanged("Avanceberegn");
				}
			}
		}
		
		/// <summary>
		/// StdKost, StdSalg and StdAvance are three separate stored columns. Setting one never
		/// recalculates the others in this class.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_StdKost", DbType="Decimal(18,5)")]
		public System.Nullable<decimal> StdKost
		{
			get
			{
				return this._StdKost;
			}
			set
			{
				if ((this._StdKost != value))
				{
					this.SendPropertyChanging();
					this._StdKost = value;
					this.SendPropertyChanged("StdKost");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_StdSalg", DbType="Decimal(18,5)")]
		public System.Nullable<decimal> StdSalg
		{
			get
			{
				return this._StdSalg;
			}
			set
			{
				if ((this._StdSalg != value))
				{
					this.SendPropertyChanging();
					this._StdSalg = value;
					this.SendPropertyChanged("StdSalg");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_StdAvance", DbType="Decimal(18,5)")]
		public System.Nullable<decimal> StdAvance
		{
			get
			{
				return this._StdAvance;
			}
			set
			{
				if ((this._StdAvance != value))
				{
					this.SendPropertyChanging();
					this._StdAvance = value;
					this.SendPropertyChanged("StdAvance");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Sidstekost", DbType="Decimal(18,5)")]
		public System.Nullable<decimal> Sidstekost
		{
			get
			{
				return this._Sidstekost;
			}
			set
			{
				if ((this._Sidstekost != value))
				{
					this.SendPropertyChanging();
					this._Sidstekost = value;
					this.SendPropertyChanged("Sidstekost");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Beholdning", DbType="Decimal(18,5)")]
		public System.Nullable<decimal> Beholdning
		{
			get
			{
				return this._Beholdning;
			}
			set
			{
				if ((this._Beholdning != value))
				{
					this.SendPropertyChanging();
					this._Beholdning = value;
					this.SendPropertyChanged("Beholdning");
				}
			}
		}
		
		/// <summary>
		/// Minimum and Maximum are stored independently, and neither setter compares the new value
		/// with the other field.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Minimum", DbType="Decimal(18,5)")]
		public System.Nullable<decimal> Minimum
		{
			get
			{
				return this._Minimum;
			}
			set
			{
				if ((this._Minimum != value))
				{
					this.SendPropertyChanging();
					this._Minimum = value;
					this.SendPropertyChanged("Minimum");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Maximum", DbType="Decimal(18,5)")]
		public System.Nullable<decimal> Maximum
		{
			get
			{
				return this._Maximum;
			}
			set
			{
				if ((this._Maximum != value))
				{
					this.SendPropertyChanging();
					this._Maximum = value;
					this.SendPropertyChanged("Maximum");
				}
			}
		}
		
		/// <summary>
		/// Barcode and BarcodeKolli are VarChar(50) strings with no uniqueness or format check in
		/// this class.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Barcode", DbType="VarChar(50)")]
		public string Barcode
		{
			get
			{
				return this._Barcode;
			}
			set
			{
				if ((this._Barcode != value))
				{
					this.SendPropertyChanging();
					this._Barcode = value;
					this.SendPropertyChanged("Barcode");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BarcodeKolli", DbType="VarChar(50)")]
		public string BarcodeKolli
		{
			get
			{
				return this._BarcodeKolli;
			}
			set
			{
				if ((this._BarcodeKolli != value))
				{
					this.SendPropertyChanging();
					this._BarcodeKolli = value;
					this.SendPropertyChanged("BarcodeKolli");
				}
			}
		}
		
		/// <summary>
		/// The Date type stores only the calendar day, so a value set to 14:30 comes back at
		/// midnight of the same day after a reload. Comparing a loaded value with DateTime.Now will
		/// almost never find them equal.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Rettet", DbType="Date")]
		public System.Nullable<System.DateTime> Rettet
		{
			get
			{
				return this._Rettet;
			}
			set
			{
				// DateTime comparison uses ticks only and ignores Kind. A Utc value and a Local
				// value with the same ticks count as equal and raise no events.
				if ((this._Rettet != value))
				{
					this.SendPropertyChanging();
					this._Rettet = value;
					this.SendPropertyChanged("Rettet");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_VareMrk", DbType="VarChar(50)")]
		public string VareMrk
		{
			get
			{
				return this._VareMrk;
			}
			set
			{
				if ((this._VareMrk != value))
				{
					this.SendPropertyChanging();
					this._VareMrk = value;
					this.SendPropertyChanged("VareMrk");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LevNr", DbType="VarChar(20)")]
		public string LevNr
		{
			get
			{
				return this._LevNr;
			}
			set
			{
				if ((this._LevNr != value))
				{
					this.SendPropertyChanging();
					this._LevNr = value;
					this.SendPropertyChanged("LevNr");
				}
			}
		}
		
		/// <summary>
		/// DoRecalc is only stored: setting it raises the usual two events and starts nothing else
		/// in this class.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DoRecalc", DbType="Bit")]
		public System.Nullable<bool> DoRecalc
		{
			get
			{
				return this._DoRecalc;
			}
			set
			{
				if ((this._DoRecalc != value))
				{
					this.SendPropertyChanging();
					this._DoRecalc = value;
					this.SendPropertyChanged("DoRecalc");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Lokation", DbType="VarChar(50)")]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Lagerkode", DbType="Int")]
		public System.Nullable<int> Lagerkode
		{
			get
			{
				return this._Lagerkode;
			}
			set
			{
				if ((this._Lagerkode != value))
				{
					this.SendPropertyChanging();
					this._Lagerkode = value;
					this.SendPropertyChanged("Lagerkode");
				}
			}
		}
		
		/// <summary>
		/// Salgsmomskode and Kobsmomskode are free nullable Int codes. The class neither checks
		/// them against a table nor relates one to the other.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Salgsmomskode", DbType="Int")]
		public System.Nullable<int> Salgsmomskode
		{
			get
			{
				return this._Salgsmomskode;
			}
			set
			{
				if ((this._Salgsmomskode != value))
				{
					this.SendPropertyChanging();
					this._Salgsmomskode = value;
					this.SendPropertyChanged("Salgsmomskode");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Kobsmomskode", DbType="Int")]
		public System.Nullable<int> Kobsmomskode
		{
			get
			{
				return this._Kobsmomskode;
			}
			set
			{
				if ((this._Kobsmomskode != value))
				{
					this.SendPropertyChanging();
					this._Kobsmomskode = value;
					this.SendPropertyChanged("Kobsmomskode");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Sidstekobsdato", DbType="Date")]
		public System.Nullable<System.DateTime> Sidstekobsdato
		{
			get
			{
				return this._Sidstekobsdato;
			}
			set
			{
				if ((this._Sidstekobsdato != value))
				{
					this.SendPropertyChanging();
					this._Sidstekobsdato = value;
					this.SendPropertyChanged("Sidstekobsdato");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Sidstesalgsdato", DbType="Date")]
		public System.Nullable<System.DateTime> Sidstesalgsdato
		{
			get
			{
				return this._Sidstesalgsdato;
			}
			set
			{
				if ((this._Sidstesalgsdato != value))
				{
					this.SendPropertyChanging();
					this._Sidstesalgsdato = value;
					this.SendPropertyChanged("Sidstesalgsdato");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ToldPosition", DbType="VarChar(50)")]
		public string ToldPosition
		{
			get
			{
				return this._ToldPosition;
			}
			set
			{
				if ((this._ToldPosition != value))
				{
					this.SendPropertyChanging();
					this._ToldPosition = value;
					this.SendPropertyChanged("ToldPosition");
				}
			}
		}
		
		/// <summary>
		/// Decimal(18,0) keeps no digits after the point, unlike the Decimal(18,5) columns, so 2.5
		/// assigned here is not stored as 2.5.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SupplerendeEnheder", DbType="Decimal(18,0)")]
		public System.Nullable<decimal> SupplerendeEnheder
		{
			get
			{
				return this._SupplerendeEnheder;
			}
			set
			{
				if ((this._SupplerendeEnheder != value))
				{
					this.SendPropertyChanging();
					this._SupplerendeEnheder = value;
					this.SendPropertyChanged("SupplerendeEnheder");
				}
			}
		}
		
		/// <summary>
		/// VaegtPrEnhed is stored as text of at most 10 characters, not as a number. Any arithmetic
		/// with it has to parse the string first, and a longer string does not fit the column.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_VaegtPrEnhed", DbType="VarChar(10)")]
		public string VaegtPrEnhed
		{
			get
			{
				return this._VaegtPrEnhed;
			}
			set
			{
				if ((this._VaegtPrEnhed != value))
				{
					this.SendPropertyChanging();
					this._VaegtPrEnhed = value;
					this.SendPropertyChanged("VaegtPrEnhed");
				}
			}
		}
		
		/// <summary>
		/// UpdateCheck.Never leaves this Text column out of the WHERE clause that LINQ to SQL
		/// builds for optimistic concurrency, because SQL Server cannot compare text values with =.
		/// Two users who edit only this column at the same time get no conflict, and the later save
		/// wins.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Bemaerkninger", DbType="Text", UpdateCheck=UpdateCheck.Never)]
		public string Bemaerkninger
		{
			get
			{
				return this._Bemaerkninger;
			}
			set
			{
				if ((this._Bemaerkninger != value))
				{
					this.SendPropertyChanging();
					this._Bemaerkninger = value;
					this.SendPropertyChanged("Bemaerkninger");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Transportmaade", DbType="VarChar(50)")]
		public string Transportmaade
		{
			get
			{
				return this._Transportmaade;
			}
			set
			{
				if ((this._Transportmaade != value))
				{
					this.SendPropertyChanging();
					this._Transportmaade = value;
					this.SendPropertyChanged("Transportmaade");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Slettemarkeret", DbType="Bit")]
		public System.Nullable<bool> Slettemarkeret
		{
			get
			{
				return this._Slettemarkeret;
			}
			set
			{
				if ((this._Slettemarkeret != value))
				{
					this.SendPropertyChanging();
					this._Slettemarkeret = value;
					this.SendPropertyChanged("Slettemarkeret");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_VisPopupBem", DbType="Bit")]
		public System.Nullable<bool> VisPopupBem
		{
			get
			{
				return this._VisPopupBem;
			}
			set
			{
				if ((this._VisPopupBem != value))
				{
					this.SendPropertyChanging();
					this._VisPopupBem = value;
					this.SendPropertyChanged("VisPopupBem");
				}
			}
		}
		
		/// <summary>
		/// PopupBem is also Text and skips the update check, so a concurrent change to it alone is
		/// overwritten. A change to VisPopupBem, a Bit column, is still checked.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PopupBem", DbType="Text", UpdateCheck=UpdateCheck.Never)]
		public string PopupBem
		{
			get
			{
				return this._PopupBem;
			}
			set
			{
				if ((this._PopupBem != value))
				{
					this.SendPropertyChanging();
					this._PopupBem = value;
					this.SendPropertyChanged("PopupBem");
				}
			}
		}
		
		/// <summary>
		/// SerieNrKode and BatchKode are bare nullable ints, with no enum or check in this class.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SerieNrKode", DbType="Int")]
		public System.Nullable<int> SerieNrKode
		{
			get
			{
				return this._SerieNrKode;
			}
			set
			{
				if ((this._SerieNrKode != value))
				{
					this.SendPropertyChanging();
					this._SerieNrKode = value;
					this.SendPropertyChanged("SerieNrKode");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BatchKode", DbType="Int")]
		public System.Nullable<int> BatchKode
		{
			get
			{
				return this._BatchKode;
			}
			set
			{
				if ((this._BatchKode != value))
				{
					this.SendPropertyChanging();
					this._BatchKode = value;
					this.SendPropertyChanged("BatchKode");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_OptaltAntal", DbType="Decimal(18,5)")]
		public System.Nullable<decimal> OptaltAntal
		{
			get
			{
				return this._OptaltAntal;
			}
			set
			{
				if ((this._OptaltAntal != value))
				{
					this.SendPropertyChanging();
					this._OptaltAntal = value;
					this.SendPropertyChanged("OptaltAntal");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_OptaltDato", DbType="Date")]
		public System.Nullable<System.DateTime> OptaltDato
		{
			get
			{
				return this._OptaltDato;
			}
			set
			{
				if ((this._OptaltDato != value))
				{
					this.SendPropertyChanging();
					this._OptaltDato = value;
					this.SendPropertyChanged("OptaltDato");
				}
			}
		}
		
		/// <summary>
		/// VareType accepts any int or null. No type-specific behaviour hangs off it here.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_VareType", DbType="Int")]
		public System.Nullable<int> VareType
		{
			get
			{
				return this._VareType;
			}
			set
			{
				if ((this._VareType != value))
				{
					this.SendPropertyChanging();
					this._VareType = value;
					this.SendPropertyChanged("VareType");
				}
			}
		}
		
		/// <summary>
		/// The Tekst columns are each VarChar(150), optional and independent of one another.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Tekst0", DbType="VarChar(150)")]
		public string Tekst0
		{
			get
			{
				return this._Tekst0;
			}
			set
			{
				if ((this._Tekst0 != value))
				{
					this.SendPropertyChanging();
					this._Tekst0 = value;
					this.SendPropertyChanged("Tekst0");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Tekst1", DbType="VarChar(150)")]
		public string Tekst1
		{
			get
			{
				return this._Tekst1;
			}
			set
			{
				if ((this._Tekst1 != value))
				{
					this.SendPropertyChanging();
					this._Tekst1 = value;
					this.SendPropertyChanged("Tekst1");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Tekst2", DbType="VarChar(150)")]
		public string Tekst2
		{
			get
			{
				return this._Tekst2;
			}
			set
			{
				if ((this._Tekst2 != value))
				{
					this.SendPropertyChanging();
					this._Tekst2 = value;
					this.SendPropertyChanged("Tekst2");
				}
			}
		}
		
		/// <summary>
		/// Tekst4 comes before Tekst3 in both the field list and the property list. LINQ to SQL
		/// matches members by attribute and name, not by position, so the order has no effect.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Tekst4", DbType="VarChar(150)")]
		public string Tekst4
		{
			get
			{
				return this._Tekst4;
			}
			set
			{
				if ((this._Tekst4 != value))
				{
					this.SendPropertyChanging();
					this._Tekst4 = value;
					this.SendPropertyChanged("Tekst4");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Tekst3", DbType="VarChar(150)")]
		public string Tekst3
		{
			get
			{
				return this._Tekst3;
			}
			set
			{
				if ((this._Tekst3 != value))
				{
					this.SendPropertyChanging();
					this._Tekst3 = value;
					this.SendPropertyChanged("Tekst3");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Tekst5", DbType="VarChar(150)")]
		public string Tekst5
		{
			get
			{
				return this._Tekst5;
			}
			set
			{
				if ((this._Tekst5 != value))
				{
					this.SendPropertyChanging();
					this._Tekst5 = value;
					this.SendPropertyChanged("Tekst5");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Tekst6", DbType="VarChar(150)")]
		public string Tekst6
		{
			get
			{
				return this._Tekst6;
			}
			set
			{
				if ((this._Tekst6 != value))
				{
					this.SendPropertyChanging();
					this._Tekst6 = value;
					this.SendPropertyChanged("Tekst6");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Tekst7", DbType="VarChar(150)")]
		public string Tekst7
		{
			get
			{
				return this._Tekst7;
			}
			set
			{
				if ((this._Tekst7 != value))
				{
					this.SendPropertyChanging();
					this._Tekst7 = value;
					this.SendPropertyChanged("Tekst7");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Tekst8", DbType="VarChar(150)")]
		public string Tekst8
		{
			get
			{
				return this._Tekst8;
			}
			set
			{
				if ((this._Tekst8 != value))
				{
					this.SendPropertyChanging();
					this._Tekst8 = value;
					this.SendPropertyChanged("Tekst8");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Tekst9", DbType="VarChar(150)")]
		public string Tekst9
		{
			get
			{
				return this._Tekst9;
			}
			set
			{
				if ((this._Tekst9 != value))
				{
					this.SendPropertyChanging();
					this._Tekst9 = value;
					this.SendPropertyChanged("Tekst9");
				}
			}
		}
		
		/// <summary>
		/// Num0 to Num9 are ten independent, optional Decimal(18,5) columns.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Num0", DbType="Decimal(18,5)")]
		public System.Nullable<decimal> Num0
		{
			get
			{
				return this._Num0;
			}
			set
			{
				if ((this._Num0 != value))
				{
					this.SendPropertyChanging();
					this._Num0 = value;
					this.SendPropertyChanged("Num0");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Num1", DbType="Decimal(18,5)")]
		public System.Nullable<decimal> Num1
		{
			get
			{
				return this._Num1;
			}
			set
			{
				if ((this._Num1 != value))
				{
					this.SendPropertyChanging();
					this._Num1 = value;
					this.SendPropertyChanged("Num1");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Num2", DbType="Decimal(18,5)")]
		public System.Nullable<decimal> Num2
		{
			get
			{
				return this._Num2;
			}
			set
			{
				if ((this._Num2 != value))
				{
					this.SendPropertyChanging();
					this._Num2 = value;
					this.SendPropertyChanged("Num2");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Num3", DbType="Decimal(18,5)")]
		public System.Nullable<decimal> Num3
		{
			get
			{
				return this._Num3;
			}
			set
			{
				if ((this._Num3 != value))
				{
					this.SendPropertyChanging();
					this._Num3 = value;
					this.SendPropertyChanged("Num3");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Num4", DbType="Decimal(18,5)")]
		public System.Nullable<decimal> Num4
		{
			get
			{
				return this._Num4;
			}
			set
			{
				if ((this._Num4 != value))
				{
					this.SendPropertyChanging();
					this._Num4 = value;
					this.SendPropertyChanged("Num4");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Num5", DbType="Decimal(18,5)")]
		public System.Nullable<decimal> Num5
		{
			get
			{
				return this._Num5;
			}
			set
			{
				if ((this._Num5 != value))
				{
					this.SendPropertyChanging();
					this._Num5 = value;
					this.SendPropertyChanged("Num5");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Num6", DbType="Decimal(18,5)")]
		public System.Nullable<decimal> Num6
		{
			get
			{
				return this._Num6;
			}
			set
			{
				if ((this._Num6 != value))
				{
					this.SendPropertyChanging();
					this._Num6 = value;
					this.SendPropertyChanged("Num6");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Num7", DbType="Decimal(18,5)")]
		public System.Nullable<decimal> Num7
		{
			get
			{
				return this._Num7;
			}
			set
			{
				if ((this._Num7 != value))
				{
					this.SendPropertyChanging();
					this._Num7 = value;
					this.SendPropertyChanged("Num7");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Num8", DbType="Decimal(18,5)")]
		public System.Nullable<decimal> Num8
		{
			get
			{
				return this._Num8;
			}
			set
			{
				if ((this._Num8 != value))
				{
					this.SendPropertyChanging();
					this._Num8 = value;
					this.SendPropertyChanged("Num8");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Num9", DbType="Decimal(18,5)")]
		public System.Nullable<decimal> Num9
		{
			get
			{
				return this._Num9;
			}
			set
			{
				if ((this._Num9 != value))
				{
					this.SendPropertyChanging();
					this._Num9 = value;
					this.SendPropertyChanged("Num9");
				}
			}
		}
		
		/// <summary>
		/// Date0 to Date9 are Date columns, so, like Rettet, they keep only the day.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Date0", DbType="Date")]
		public System.Nullable<System.DateTime> Date0
		{
			get
			{
				return this._Date0;
			}
			set
			{
				if ((this._Date0 != value))
				{
					this.SendPropertyChanging();
					this._Date0 = value;
					this.SendPropertyChanged("Date0");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Date1", DbType="Date")]
		public System.Nullable<System.DateTime> Date1
		{
			get
			{
				return this._Date1;
			}
			set
			{
				if ((this._Date1 != value))
				{
					this.SendPropertyChanging();
					this._Date1 = value;
					this.SendPropertyChanged("Date1");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Date2", DbType="Date")]
		public System.Nullable<System.DateTime> Date2
		{
			get
			{
				return this._Date2;
			}
			set
			{
				if ((this._Date2 != value))
				{
					this.SendPropertyChanging();
					this._Date2 = value;
					this.SendPropertyChanged("Date2");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Date3", DbType="Date")]
		public System.Nullable<System.DateTime> Date3
		{
			get
			{
				return this._Date3;
			}
			set
			{
				if ((this._Date3 != value))
				{
					this.SendPropertyChanging();
					this._Date3 = value;
					this.SendPropertyChanged("Date3");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Date4", DbType="Date")]
		public System.Nullable<System.DateTime> Date4
		{
			get
			{
				return this._Date4;
			}
			set
			{
				if ((this._Date4 != value))
				{
					this.SendPropertyChanging();
					this._Date4 = value;
					this.SendPropertyChanged("Date4");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Date5", DbType="Date")]
		public System.Nullable<System.DateTime> Date5
		{
			get
			{
				return this._Date5;
			}
			set
			{
				if ((this._Date5 != value))
				{
					this.SendPropertyChanging();
					this._Date5 = value;
					this.SendPropertyChanged("Date5");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Date6", DbType="Date")]
		public System.Nullable<System.DateTime> Date6
		{
			get
			{
				return this._Date6;
			}
			set
			{
				if ((this._Date6 != value))
				{
					this.SendPropertyChanging();
					this._Date6 = value;
					this.SendPropertyChanged("Date6");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Date7", DbType="Date")]
		public System.Nullable<System.DateTime> Date7
		{
			get
			{
				return this._Date7;
			}
			set
			{
				if ((this._Date7 != value))
				{
					this.SendPropertyChanging();
					this._Date7 = value;
					this.SendPropertyChanged("Date7");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Date8", DbType="Date")]
		public System.Nullable<System.DateTime> Date8
		{
			get
			{
				return this._Date8;
			}
			set
			{
				if ((this._Date8 != value))
				{
					this.SendPropertyChanging();
					this._Date8 = value;
					this.SendPropertyChanged("Date8");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Date9", DbType="Date")]
		public System.Nullable<System.DateTime> Date9
		{
			get
			{
				return this._Date9;
			}
			set
			{
				if ((this._Date9 != value))
				{
					this.SendPropertyChanging();
					this._Date9 = value;
					this.SendPropertyChanged("Date9");
				}
			}
		}
		
		/// <summary>
		/// Iordre_Køb and the quantity columns after it are plain stored values. No setter
		/// recomputes one from another, so each stays as last assigned or loaded.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Iordre_Køb", DbType="Decimal(18,5)")]
		public System.Nullable<decimal> Iordre_Køb
		{
			get
			{
				return this._Iordre_Køb;
			}
			set
			{
				if ((this._Iordre_Køb != value))
				{
					this.SendPropertyChanging();
					this._Iordre_Køb = value;
					this.SendPropertyChanged("Iordre_Køb");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Modtaget_Køb", DbType="Decimal(18,5)")]
		public System.Nullable<decimal> Modtaget_Køb
		{
			get
			{
				return this._Modtaget_Køb;
			}
			set
			{
				if ((this._Modtaget_Køb != value))
				{
					this.SendPropertyChanging();
					this._Modtaget_Køb = value;
					this.SendPropertyChanged("Modtaget_Køb");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Iordre_Salg", DbType="Decimal(18,5)")]
		public System.Nullable<decimal> Iordre_Salg
		{
			get
			{
				return this._Iordre_Salg;
			}
			set
			{
				if ((this._Iordre_Salg != value))
				{
					this.SendPropertyChanging();
					this._Iordre_Salg = value;
					this.SendPropertyChanged("Iordre_Salg");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Reserveret_Salg", DbType="Decimal(18,5)")]
		public System.Nullable<decimal> Reserveret_Salg
		{
			get
			{
				return this._Reserveret_Salg;
			}
			set
			{
				if ((this._Reserveret_Salg != value))
				{
					this.SendPropertyChanging();
					this._Reserveret_Salg = value;
					this.SendPropertyChanged("Reserveret_Salg");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Udleveret_Salg", DbType="Decimal(18,5)")]
		public System.Nullable<decimal> Udleveret_Salg
		{
			get
			{
				return this._Udleveret_Salg;
			}
			set
			{
				if ((this._Udleveret_Salg != value))
				{
					this.SendPropertyChanging();
					this._Udleveret_Salg = value;
					this.SendPropertyChanged("Udleveret_Salg");
				}
			}
		}
		
		/// <summary>
		/// DisponibelBeholdning is a stored column, not a computed property. Nothing in this class
		/// derives it from Beholdning or the order quantities, so it changes only when it is
		/// assigned or reloaded.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DisponibelBeholdning", DbType="Decimal(18,5)")]
		public System.Nullable<decimal> DisponibelBeholdning
		{
			get
			{
				return this._DisponibelBeholdning;
			}
			set
			{
				if ((this._DisponibelBeholdning != value))
				{
					this.SendPropertyChanging();
					this._DisponibelBeholdning = value;
					this.SendPropertyChanged("DisponibelBeholdning");
				}
			}
		}
		
		/// <summary>
		/// NText stores Unicode text, unlike the Text columns. Like them, it cannot be compared
		/// with = in SQL Server, so it too skips the update check.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Beskrivelse", DbType="NText", UpdateCheck=UpdateCheck.Never)]
		public string Beskrivelse
		{
			get
			{
				return this._Beskrivelse;
			}
			set
			{
				if ((this._Beskrivelse != value))
				{
					this.SendPropertyChanging();
					this._Beskrivelse = value;
					this.SendPropertyChanged("Beskrivelse");
				}
			}
		}
		
		/// <summary>
		/// QuickNr is an ordinary VarChar(20) column and not part of the key, so nothing here keeps
		/// it unique.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_QuickNr", DbType="VarChar(20)")]
		public string QuickNr
		{
			get
			{
				return this._QuickNr;
			}
			set
			{
				if ((this._QuickNr != value))
				{
					this.SendPropertyChanging();
					this._QuickNr = value;
					this.SendPropertyChanged("QuickNr");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_KostPrisModel", DbType="Int")]
		public System.Nullable<int> KostPrisModel
		{
			get
			{
				return this._KostPrisModel;
			}
			set
			{
				if ((this._KostPrisModel != value))
				{
					this.SendPropertyChanging();
					this._KostPrisModel = value;
					this.SendPropertyChanged("KostPrisModel");
				}
			}
		}
		
		/// <summary>
		/// DiscountGroupId and AvanceGroupId are bare nullable ints. With no association mapped,
		/// loading a Vare loads no group row.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DiscountGroupId", DbType="Int")]
		public System.Nullable<int> DiscountGroupId
		{
			get
			{
				return this._DiscountGroupId;
			}
			set
			{
				if ((this._DiscountGroupId != value))
				{
					this.SendPropertyChanging();
					this._DiscountGroupId = value;
					this.SendPropertyChanged("DiscountGroupId");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_StdKostDiscount", DbType="Decimal(18,5)")]
		public System.Nullable<decimal> StdKostDiscount
		{
			get
			{
				return this._StdKostDiscount;
			}
			set
			{
				if ((this._StdKostDiscount != value))
				{
					this.SendPropertyChanging();
					this._StdKostDiscount = value;
					this.SendPropertyChanged("StdKostDiscount");
				}
			}
		}
		
		/// <summary>
		/// excise_tax follows the same Decimal(18,5) rules as the other amounts: five decimal
		/// places in the table, and null when unset.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_excise_tax", DbType="Decimal(18,5)")]
		public System.Nullable<decimal> excise_tax
		{
			get
			{
				return this._excise_tax;
			}
			set
			{
				if ((this._excise_tax != value))
				{
					this.SendPropertyChanging();
					this._excise_tax = value;
					this.SendPropertyChanged("excise_tax");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AvanceGroupId", DbType="Int")]
		public System.Nullable<int> AvanceGroupId
		{
			get
			{
				return this._AvanceGroupId;
			}
			set
			{
				if ((this._AvanceGroupId != value))
				{
					this.SendPropertyChanging();
					this._AvanceGroupId = value;
					this.SendPropertyChanged("AvanceGroupId");
				}
			}
		}
		
		/// <summary>
		/// is_active is a nullable bit, as the Vare entity has it. The show_ and negativ_sale_POS flags are nullable Int. Any
		/// integer can be stored, and null is a separate state from 0. Code that treats them as
		/// booleans must handle values other than 0 and 1, and null.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_is_active", DbType="Bit")]
		public System.Nullable<bool> is_active
		{
			get
			{
				return this._is_active;
			}
			set
			{
				if ((this._is_active != value))
				{
					this.SendPropertyChanging();
					this._is_active = value;
					this.SendPropertyChanged("is_active");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_show_in_POS", DbType="Int")]
		public System.Nullable<int> show_in_POS
		{
			get
			{
				return this._show_in_POS;
			}
			set
			{
				// The setter compares raw ints, so moving from 1 to 2 is a change and raises both
				// events.
				if ((this._show_in_POS != value))
				{
					this.SendPropertyChanging();
					this._show_in_POS = value;
					this.SendPropertyChanged("show_in_POS");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_show_in_webshop", DbType="Int")]
		public System.Nullable<int> show_in_webshop
		{
			get
			{
				return this._show_in_webshop;
			}
			set
			{
				if ((this._show_in_webshop != value))
				{
					this.SendPropertyChanging();
					this._show_in_webshop = value;
					this.SendPropertyChanged("show_in_webshop");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_show_on_mobilapp", DbType="Int")]
		public System.Nullable<int> show_on_mobilapp
		{
			get
			{
				return this._show_on_mobilapp;
			}
			set
			{
				if ((this._show_on_mobilapp != value))
				{
					this.SendPropertyChanging();
					this._show_on_mobilapp = value;
					this.SendPropertyChanged("show_on_mobilapp");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_negativ_sale_POS", DbType="Int")]
		public System.Nullable<int> negativ_sale_POS
		{
			get
			{
				return this._negativ_sale_POS;
			}
			set
			{
				if ((this._negativ_sale_POS != value))
				{
					this.SendPropertyChanging();
					this._negativ_sale_POS = value;
					this.SendPropertyChanged("negativ_sale_POS");
				}
			}
		}
		
		/// <summary>
		/// NVarChar(50) stores Unicode, so unlike the VarChar columns any character survives; the
		/// limit is 50 characters.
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
		/// SQL datetime accepts only years from 1753 on, so DateTime.MinValue assigned here does
		/// not fit the column, while null is stored as NULL.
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
		
		/// <summary>
		/// c_by, m_by, c_date and m_date are only stored. Nothing in this class fills them when an
		/// instance is created or changed, so they stay null unless assigned.
		/// </summary>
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
		/// inventory, reserved, ordered, delivered and received are separate stored quantities with
		/// five decimal places. The class keeps no balance between them.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_inventory", DbType="Decimal(18,5)")]
		public System.Nullable<decimal> inventory
		{
			get
			{
				return this._inventory;
			}
			set
			{
				if ((this._inventory != value))
				{
					this.SendPropertyChanging();
					this._inventory = value;
					this.SendPropertyChanged("inventory");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_reserved", DbType="Decimal(18,5)")]
		public System.Nullable<decimal> reserved
		{
			get
			{
				return this._reserved;
			}
			set
			{
				if ((this._reserved != value))
				{
					this.SendPropertyChanging();
					this._reserved = value;
					this.SendPropertyChanged("reserved");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ordered", DbType="Decimal(18,5)")]
		public System.Nullable<decimal> ordered
		{
			get
			{
				return this._ordered;
			}
			set
			{
				if ((this._ordered != value))
				{
					this.SendPropertyChanging();
					this._ordered = value;
					this.SendPropertyChanged("ordered");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_delivered", DbType="Decimal(18,5)")]
		public System.Nullable<decimal> delivered
		{
			get
			{
				return this._delivered;
			}
			set
			{
				if ((this._delivered != value))
				{
					this.SendPropertyChanging();
					this._delivered = value;
					this.SendPropertyChanged("delivered");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_received", DbType="Decimal(18,5)")]
		public System.Nullable<decimal> received
		{
			get
			{
				return this._received;
			}
			set
			{
				if ((this._received != value))
				{
					this.SendPropertyChanging();
					this._received = value;
					this.SendPropertyChanged("received");
				}
			}
		}
		
		/// <summary>
		/// The sales_line, purch_line, sales_work_line and sales_project_line values are each null
		/// until set or loaded, and none is summed here.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_sales_line", DbType="Decimal(18,5)")]
		public System.Nullable<decimal> sales_line
		{
			get
			{
				return this._sales_line;
			}
			set
			{
				if ((this._sales_line != value))
				{
					this.SendPropertyChanging();
					this._sales_line = value;
					this.SendPropertyChanged("sales_line");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_purch_line", DbType="Decimal(18,5)")]
		public System.Nullable<decimal> purch_line
		{
			get
			{
				return this._purch_line;
			}
			set
			{
				if ((this._purch_line != value))
				{
					this.SendPropertyChanging();
					this._purch_line = value;
					this.SendPropertyChanged("purch_line");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_sales_work_line", DbType="Decimal(18,5)")]
		public System.Nullable<decimal> sales_work_line
		{
			get
			{
				return this._sales_work_line;
			}
			set
			{
				if ((this._sales_work_line != value))
				{
					this.SendPropertyChanging();
					this._sales_work_line = value;
					this.SendPropertyChanged("sales_work_line");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_sales_project_line", DbType="Decimal(18,5)")]
		public System.Nullable<decimal> sales_project_line
		{
			get
			{
				return this._sales_project_line;
			}
			set
			{
				if ((this._sales_project_line != value))
				{
					this.SendPropertyChanging();
					this._sales_project_line = value;
					this.SendPropertyChanged("sales_project_line");
				}
			}
		}
		
		/// <summary>
		/// inventory_value is a stored amount. It is not computed here from inventory or from any
		/// cost field.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_inventory_value", DbType="Decimal(18,5)")]
		public System.Nullable<decimal> inventory_value
		{
			get
			{
				return this._inventory_value;
			}
			set
			{
				if ((this._inventory_value != value))
				{
					this.SendPropertyChanging();
					this._inventory_value = value;
					this.SendPropertyChanged("inventory_value");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_delivered_value", DbType="Decimal(18,5)")]
		public System.Nullable<decimal> delivered_value
		{
			get
			{
				return this._delivered_value;
			}
			set
			{
				if ((this._delivered_value != value))
				{
					this.SendPropertyChanging();
					this._delivered_value = value;
					this.SendPropertyChanged("delivered_value");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_received_value", DbType="Decimal(18,5)")]
		public System.Nullable<decimal> received_value
		{
			get
			{
				return this._received_value;
			}
			set
			{
				if ((this._received_value != value))
				{
					this.SendPropertyChanging();
					this._received_value = value;
					this.SendPropertyChanged("received_value");
				}
			}
		}
		
		/// <summary>
		/// Each supplier_no column holds up to 100 non-Unicode characters, and none is required.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_supplier_no1", DbType="VarChar(100)")]
		public string supplier_no1
		{
			get
			{
				return this._supplier_no1;
			}
			set
			{
				if ((this._supplier_no1 != value))
				{
					this.SendPropertyChanging();
					this._supplier_no1 = value;
					this.SendPropertyChanged("supplier_no1");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_supplier_no2", DbType="VarChar(100)")]
		public string supplier_no2
		{
			get
			{
				return this._supplier_no2;
			}
			set
			{
				if ((this._supplier_no2 != value))
				{
					this.SendPropertyChanging();
					this._supplier_no2 = value;
					this.SendPropertyChanged("supplier_no2");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_supplier_no3", DbType="VarChar(100)")]
		public string supplier_no3
		{
			get
			{
				return this._supplier_no3;
			}
			set
			{
				if ((this._supplier_no3 != value))
				{
					this.SendPropertyChanging();
					this._supplier_no3 = value;
					this.SendPropertyChanged("supplier_no3");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_supplier_no4", DbType="VarChar(100)")]
		public string supplier_no4
		{
			get
			{
				return this._supplier_no4;
			}
			set
			{
				if ((this._supplier_no4 != value))
				{
					this.SendPropertyChanging();
					this._supplier_no4 = value;
					this.SendPropertyChanged("supplier_no4");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_supplier_no5", DbType="VarChar(100)")]
		public string supplier_no5
		{
			get
			{
				return this._supplier_no5;
			}
			set
			{
				if ((this._supplier_no5 != value))
				{
					this.SendPropertyChanging();
					this._supplier_no5 = value;
					this.SendPropertyChanged("supplier_no5");
				}
			}
		}
		
		/// <summary>
		/// InvenPosition_id is a plain nullable int with no association, so no related row is
		/// loaded through it.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_InvenPosition_id", DbType="Int")]
		public System.Nullable<int> InvenPosition_id
		{
			get
			{
				return this._InvenPosition_id;
			}
			set
			{
				if ((this._InvenPosition_id != value))
				{
					this.SendPropertyChanging();
					this._InvenPosition_id = value;
					this.SendPropertyChanged("InvenPosition_id");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_purchase_order_qty", DbType="Decimal(18,5)")]
		public System.Nullable<decimal> purchase_order_qty
		{
			get
			{
				return this._purchase_order_qty;
			}
			set
			{
				if ((this._purchase_order_qty != value))
				{
					this.SendPropertyChanging();
					this._purchase_order_qty = value;
					this.SendPropertyChanged("purchase_order_qty");
				}
			}
		}
		
		/// <summary>
		/// reg_calculate_this_item is stored as an Int, not a Bit, so values other than 0 and 1 can
		/// be held.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_reg_calculate_this_item", DbType="Int")]
		public System.Nullable<int> reg_calculate_this_item
		{
			get
			{
				return this._reg_calculate_this_item;
			}
			set
			{
				if ((this._reg_calculate_this_item != value))
				{
					this.SendPropertyChanging();
					this._reg_calculate_this_item = value;
					this.SendPropertyChanged("reg_calculate_this_item");
				}
			}
		}
		
		/// <summary>
		/// note is NVarChar(MAX), which SQL Server can compare. Unlike the Text and NText columns
		/// it stays in the update check, so a concurrent change to it makes SubmitChanges raise a
		/// conflict.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_note", DbType="NVarChar(MAX)")]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_supplier_no6", DbType="VarChar(100)")]
		public string supplier_no6
		{
			get
			{
				return this._supplier_no6;
			}
			set
			{
				if ((this._supplier_no6 != value))
				{
					this.SendPropertyChanging();
					this._supplier_no6 = value;
					this.SendPropertyChanged("supplier_no6");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_supplier_no7", DbType="VarChar(100)")]
		public string supplier_no7
		{
			get
			{
				return this._supplier_no7;
			}
			set
			{
				if ((this._supplier_no7 != value))
				{
					this.SendPropertyChanging();
					this._supplier_no7 = value;
					this.SendPropertyChanged("supplier_no7");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_supplier_no8", DbType="VarChar(100)")]
		public string supplier_no8
		{
			get
			{
				return this._supplier_no8;
			}
			set
			{
				if ((this._supplier_no8 != value))
				{
					this.SendPropertyChanging();
					this._supplier_no8 = value;
					this.SendPropertyChanged("supplier_no8");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_supplier_no9", DbType="VarChar(100)")]
		public string supplier_no9
		{
			get
			{
				return this._supplier_no9;
			}
			set
			{
				if ((this._supplier_no9 != value))
				{
					this.SendPropertyChanging();
					this._supplier_no9 = value;
					this.SendPropertyChanged("supplier_no9");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_supplier_no10", DbType="VarChar(100)")]
		public string supplier_no10
		{
			get
			{
				return this._supplier_no10;
			}
			set
			{
				if ((this._supplier_no10 != value))
				{
					this.SendPropertyChanging();
					this._supplier_no10 = value;
					this.SendPropertyChanged("supplier_no10");
				}
			}
		}
		
		/// <summary>
		/// webshop_id is NVarChar(50), a Unicode string with no uniqueness check in this class.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_webshop_id", DbType="NVarChar(50)")]
		public string webshop_id
		{
			get
			{
				return this._webshop_id;
			}
			set
			{
				if ((this._webshop_id != value))
				{
					this.SendPropertyChanging();
					this._webshop_id = value;
					this.SendPropertyChanged("webshop_id");
				}
			}
		}
		
		/// <summary>
		/// No other setter touches webshop_needs_upd. Changing other properties leaves it as it
		/// was, so it changes only when assigned directly.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_webshop_needs_upd", DbType="Bit")]
		public System.Nullable<bool> webshop_needs_upd
		{
			get
			{
				return this._webshop_needs_upd;
			}
			set
			{
				if ((this._webshop_needs_upd != value))
				{
					this.SendPropertyChanging();
					this._webshop_needs_upd = value;
					this.SendPropertyChanged("webshop_needs_upd");
				}
			}
		}
		
		/// <summary>
		/// name_02 is VarChar(MAX), so it has no length limit, but like Navn it stores non-Unicode
		/// text.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_name_02", DbType="VarChar(MAX)")]
		public string name_02
		{
			get
			{
				return this._name_02;
			}
			set
			{
				if ((this._name_02 != value))
				{
					this.SendPropertyChanging();
					this._name_02 = value;
					this.SendPropertyChanged("name_02");
				}
			}
		}
		
		/// <summary>
		/// use_for_template and own_production are nullable Int columns and accept any integer, not
		/// only 0 and 1.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_use_for_template", DbType="Int")]
		public System.Nullable<int> use_for_template
		{
			get
			{
				return this._use_for_template;
			}
			set
			{
				if ((this._use_for_template != value))
				{
					this.SendPropertyChanging();
					this._use_for_template = value;
					this.SendPropertyChanged("use_for_template");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_own_production", DbType="Int")]
		public System.Nullable<int> own_production
		{
			get
			{
				return this._own_production;
			}
			set
			{
				if ((this._own_production != value))
				{
					this.SendPropertyChanging();
					this._own_production = value;
					this.SendPropertyChanged("own_production");
				}
			}
		}

	
	/// <summary>
	/// Raised before a value changes. A DataContext that tracks this entity subscribes here.
	/// Because the class implements INotifyPropertyChanging, LINQ to SQL waits to copy an entity's
	/// original values until this event first fires for it.
	/// </summary>
	public event PropertyChangingEventHandler PropertyChanging;
	
	/// <summary>
	/// Raised after the field holds the new value, carrying the property name. Data binding listens
	/// to this event, while the change tracker relies on PropertyChanging.
	/// </summary>
	public event PropertyChangedEventHandler PropertyChanged;
	
	/// <summary>
	/// Takes no property name and always passes the single shared args object, so a handler learns
	/// that something on this entity is about to change, but not which property. An override that
	/// skips the base call would stop the tracker from copying original values, and later edits
	/// would not be saved.
	/// </summary>
	protected virtual void SendPropertyChanging()
	{
		// With no subscriber, as on a new instance not yet attached to a DataContext, the call
		// does nothing and the setter just writes the field.
		if ((this.PropertyChanging != null))
		{
			this.PropertyChanging(this, emptyChangingEventArgs);
		}
	}
	
	/// <summary>
	/// Builds a new PropertyChangedEventArgs on each call, using the name the setter passes.
	/// </summary>
	protected virtual void SendPropertyChanged(string propertyName)
	{
		// When no handler is attached, nothing happens, so setters on entities that are neither
		// tracked nor bound only compare and write.
		if ((this.PropertyChanged != null))
		{
			this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
		}
	}
	
	/// <summary>
	/// Created once, when the type is first used, and shared by every instance and every
	/// SendPropertyChanging call. Static initialization runs before any instance exists, so its
	/// place at the end of the class does not matter.
	/// </summary>
	private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

	}
}
