/*
 * Maps three database tables onto plain C# classes through LINQ to SQL attributes: Dimensioner to
 * dbo.Dimensioner, BETALBET to dbo.BETALBET and Medarbejder to dbo.Medarbejder. Each class keeps
 * one private field per column, and a DataContext reads and writes that field directly through the
 * Storage name in its ColumnAttribute. Every public setter compares the new value with the field
 * and returns at once when they are equal. Otherwise it raises PropertyChanging, assigns the
 * field, then raises PropertyChanged with the property's name. The classes share no state with one
 * another; each has its own events and its own static, empty-named changing-event argument.
 */
namespace Landaro.Utilities.Data_class.WO
{
    using System.Data.Linq;
    using System.Data.Linq.Mapping;
    using System.Data;
    using System.Linq.Expressions;
    using System.ComponentModel;
    using System;

    /// <summary>
    /// Row type for dbo.Dimensioner. Its primary key has two parts, id and Company, so LINQ to SQL
    /// identifies a tracked row by the pair; two objects with the same id but different Company
    /// values are distinct rows to the change tracker.
    /// </summary>
    [global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.Dimensioner")]
    public class Dimensioner : INotifyPropertyChanging, INotifyPropertyChanged
    {
		
		/// <summary>
		/// Backing field for id, named in the column's Storage. LINQ to SQL fills it straight from
		/// query results and from the value read back after an insert, which is why loading a row
		/// raises no change events.
		/// </summary>
		private int _id;
		
		/// <summary>
		/// Holds the second half of the composite key; it starts at 0 until a caller sets it or a
		/// query fills it.
		/// </summary>
		private int _Company;
		
		/// <summary>
		/// Can be null in memory, matching the nullable NVarChar(10) column.
		/// </summary>
		private string _Value;
		
		private System.Nullable<int> _Sortering;

        /// <summary>
        /// Leaves every field at its default: 0 for id and Company, null for Value and Sortering. A
        /// new object with id 0 is what an insert expects, because the database assigns the real
        /// id.
        /// </summary>
        public Dimensioner()
        {
        }

        /// <summary>
        /// The database assigns the id through IDENTITY, so a value set here before insert is not
        /// used. AutoSync.OnInsert makes LINQ to SQL read the generated number back into _id after
        /// SubmitChanges inserts the row.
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
                // Only a real change goes on; setting id to the value it already holds raises no
                // events and leaves the change tracker untouched.
                if ((this._id != value))
                {
                    // The changing notice must come before the assignment, so a listener that
                    // snapshots the object first still sees the old value.
                    this.SendPropertyChanging();
                    this._id = value;
                    // The string passed here must match the property name exactly, because
                    // PropertyChanged listeners compare names; a misspelled name would leave bound
                    // views showing the stale value.
                    this.SendPropertyChanged("id");
                }
            }
        }
        
        /// <summary>
        /// Part of the composite key together with id, but not generated by the database, so the
        /// caller must set it before inserting. Changing a key column on a row the context already
        /// tracks is not an ordinary update for LINQ to SQL.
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
                // Plain int comparison; assigning 0 to a fresh object raises nothing because the
                // field already holds 0.
                if ((this._Company != value))
                {
                    this.SendPropertyChanging();
                    this._Company = value;
                    this.SendPropertyChanged("Company");
                }
            }
        }
        
        /// <summary>
        /// The column holds up to ten Unicode characters. The setter does not check the length, so
        /// a longer string is only turned away by the database when changes are submitted.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Value", DbType="NVarChar(10)")]
        public string Value
        {
            get
            {
                return this._Value;
            }
            set
            {
                // String != compares contents, not references, so assigning a different string
                // instance with the same text, say "A1" built at run time over a stored "A1",
                // raises no events.
                if ((this._Value != value))
                {
                    this.SendPropertyChanging();
                    this._Value = value;
                    this.SendPropertyChanged("Value");
                }
            }
        }
        
        /// <summary>
        /// Nullable column; null here is written to the database as NULL, not as 0.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Sortering", DbType="Int")]
        public System.Nullable<int> Sortering
        {
            get
            {
                return this._Sortering;
            }
            set
            {
                // Nullable inequality treats two nulls as equal and null against any number as
                // different: setting null over null does nothing, while setting 0 over null raises
                // both events.
                if ((this._Sortering != value))
                {
                    this.SendPropertyChanging();
                    this._Sortering = value;
                    this.SendPropertyChanged("Sortering");
                }
            }
        }

        /// <summary>
        /// Raised before a mapped field changes. The LINQ to SQL change tracker listens to this
        /// event on objects that offer it, so it can note which objects are about to be modified.
        /// </summary>
        public event PropertyChangingEventHandler PropertyChanging;
        
        /// <summary>
        /// Raised after a mapped field has changed, carrying the property's name; data-bound
        /// controls use it to refresh that one value.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Called from every setter just before the field is overwritten. With no handler attached
        /// the call does nothing. It is virtual, so a derived class may override it.
        /// </summary>
        protected virtual void SendPropertyChanging()
        {
            if ((this.PropertyChanging != null))
            {
                // Passes the one shared argument object whose property name is empty, so listeners
                // learn that the object is changing but not which property.
                this.PropertyChanging(this, emptyChangingEventArgs);
            }
        }
        
        /// <summary>
        /// Called from every setter after the field is written. With no handler attached the call
        /// does nothing.
        /// </summary>
        protected virtual void SendPropertyChanged(String propertyName)
        {
            if ((this.PropertyChanged != null))
            {
                // A fresh argument object is built for each call because the property name differs
                // from call to call, unlike the changing notice.
                this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
        /// <summary>
        /// One instance is shared by every Dimensioner object and reused for every changing notice;
        /// it holds no per-object data, so sharing it is harmless.
        /// </summary>
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
    }

    /// <summary>
    /// Row type for dbo.BETALBET. Only id is a primary key here, so, unlike Dimensioner, two rows
    /// with the same Company and Nr are separate keys as far as this mapping goes.
    /// </summary>
    [global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.BETALBET")]
    public class BETALBET : INotifyPropertyChanging, INotifyPropertyChanged
    {
		
		private int _id;
		
		private int _Company;
		
		private int _Nr;
		
		private string _Tekst;
		
		/// <summary>
		/// The field name keeps the letter ø, and the Storage string in the column attribute must
		/// spell it the same way, or LINQ to SQL cannot find the field.
		/// </summary>
		private System.Nullable<int> _Løbende;
		
		private System.Nullable<int> _Dage;
		
		private System.Nullable<decimal> _RabatPct;
		
		private System.Nullable<int> _RespitDage;
		
		private System.Nullable<int> _LbRespit;

        /// <summary>
        /// Fields start at 0 for id, Company and Nr and at null for every nullable column.
        /// </summary>
        public BETALBET()
        {
        }

        /// <summary>
        /// Generated by the database and copied back into _id after insert, so a new BETALBET gets
        /// its real id only once SubmitChanges has run.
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
                if ((this._id != value))
                {
                    this.SendPropertyChanging();
                    this._id = value;
                    this.SendPropertyChanged("id");
                }
            }
        }
        
        /// <summary>
        /// Declared NOT NULL but not part of the key, so changing it is a normal column update. An
        /// unset value is saved as 0, not refused.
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
        
        /// <summary>
        /// NOT NULL int; a new object that never has Nr set is saved with 0.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Nr", DbType="Int NOT NULL")]
        public int Nr
        {
            get
            {
                return this._Nr;
            }
            set
            {
                // Same rule as every setter: no events unless the number actually differs.
                if ((this._Nr != value))
                {
                    this.SendPropertyChanging();
                    this._Nr = value;
                    this.SendPropertyChanged("Nr");
                }
            }
        }
        
        /// <summary>
        /// VarChar, so the database stores it as single-byte, non-Unicode text up to 50 characters;
        /// characters outside the column's code page may not survive a round trip.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Tekst", DbType="VarChar(50)")]
        public string Tekst
        {
            get
            {
                return this._Tekst;
            }
            set
            {
                if ((this._Tekst != value))
                {
                    this.SendPropertyChanging();
                    this._Tekst = value;
                    this.SendPropertyChanged("Tekst");
                }
            }
        }
        
        /// <summary>
        /// Nullable int column; null and 0 are distinct values both in memory and in the table.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Løbende", DbType="Int")]
        public System.Nullable<int> Løbende
        {
            get
            {
                return this._Løbende;
            }
            set
            {
                if ((this._Løbende != value))
                {
                    this.SendPropertyChanging();
                    this._Løbende = value;
                    this.SendPropertyChanged("Løbende");
                }
            }
        }
        
        /// <summary>
        /// Nullable whole number stored as Int; the setter places no range limit on it.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Dage", DbType="Int")]
        public System.Nullable<int> Dage
        {
            get
            {
                return this._Dage;
            }
            set
            {
                if ((this._Dage != value))
                {
                    this.SendPropertyChanging();
                    this._Dage = value;
                    this.SendPropertyChanged("Dage");
                }
            }
        }
        
        /// <summary>
        /// Decimal(18,2) keeps two places after the point, so the database does not hold a value
        /// such as 12.345 at its full precision.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_RabatPct", DbType="Decimal(18,2)")]
        public System.Nullable<decimal> RabatPct
        {
            get
            {
                return this._RabatPct;
            }
            set
            {
                // Decimal equality ignores trailing zeros: with 1.5 stored, setting 1.50 counts as
                // equal and raises no events, even though the two values print differently.
                if ((this._RabatPct != value))
                {
                    this.SendPropertyChanging();
                    this._RabatPct = value;
                    this.SendPropertyChanged("RabatPct");
                }
            }
        }
        
        /// <summary>
        /// Nullable int column; the setter places no range limit on it.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_RespitDage", DbType="Int")]
        public System.Nullable<int> RespitDage
        {
            get
            {
                return this._RespitDage;
            }
            set
            {
                // A change from null to any number, or back to null, counts as a change and raises
                // both events.
                if ((this._RespitDage != value))
                {
                    this.SendPropertyChanging();
                    this._RespitDage = value;
                    this.SendPropertyChanged("RespitDage");
                }
            }
        }
        
        /// <summary>
        /// Nullable int column; a new object leaves it null until a caller or a query sets it.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LbRespit", DbType="Int")]
        public System.Nullable<int> LbRespit
        {
            get
            {
                return this._LbRespit;
            }
            set
            {
                if ((this._LbRespit != value))
                {
                    this.SendPropertyChanging();
                    this._LbRespit = value;
                    this.SendPropertyChanged("LbRespit");
                }
            }
        }

        public event PropertyChangingEventHandler PropertyChanging;
        
        public event PropertyChangedEventHandler PropertyChanged;
        
        /// <summary>
        /// Same role as in Dimensioner: notifies the change tracker before any mapped field is
        /// overwritten.
        /// </summary>
        protected virtual void SendPropertyChanging()
        {
            if ((this.PropertyChanging != null))
            {
                // Reuses this class's own shared empty-named argument.
                this.PropertyChanging(this, emptyChangingEventArgs);
            }
        }
        
        /// <summary>
        /// Same role as in Dimensioner: tells listeners which property has just changed.
        /// </summary>
        protected virtual void SendPropertyChanged(String propertyName)
        {
            if ((this.PropertyChanged != null))
            {
                this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
        /// <summary>
        /// One instance shared by every BETALBET object; each class in the namespace has its own.
        /// </summary>
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
    }

    /// <summary>
    /// Row type for dbo.Medarbejder, keyed only by the database-generated Id. It holds account
    /// fields, prices, seven start/end pairs of nullable date-times, and several columns used
    /// together elsewhere in the program.
    /// </summary>
    [global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.Medarbejder")]
    public class Medarbejder : INotifyPropertyChanging, INotifyPropertyChanged
    {
		
		private int _Id;
		
		/// <summary>
		/// Unlike the other two classes, Company is nullable here, so a row may have no company
		/// value at all.
		/// </summary>
		private System.Nullable<int> _Company;
		
		private string _Username;
		
		private string _Password;
		
		private string _Name;
		
		private System.Nullable<bool> _IsActive;
		
		private System.Nullable<System.DateTime> _LastLogin;
		
		private string _Product_no;
		
		private System.Nullable<decimal> _Sales_Price;
		
		private System.Nullable<decimal> _Cost_Price;
		
		/// <summary>
		/// The seven start/end pairs are independent fields; nothing in this class checks that a
		/// start comes before its end or that both halves of a pair are set.
		/// </summary>
		private System.Nullable<System.DateTime> _Mon_Start;
		
		private System.Nullable<System.DateTime> _Mon_End;
		
		private System.Nullable<System.DateTime> _Tue_Start;
		
		private System.Nullable<System.DateTime> _Tue_End;
		
		private System.Nullable<System.DateTime> _Wed_Start;
		
		private System.Nullable<System.DateTime> _Wed_End;
		
		private System.Nullable<System.DateTime> _Thu_Start;
		
		private System.Nullable<System.DateTime> _Thu_End;
		
		private System.Nullable<System.DateTime> _Fri_Start;
		
		private System.Nullable<System.DateTime> _Fri_End;
		
		private System.Nullable<System.DateTime> _Sat_Start;
		
		private System.Nullable<System.DateTime> _Sat_End;
		
		private System.Nullable<System.DateTime> _Sun_Start;
		
		private System.Nullable<System.DateTime> _Sun_End;
		
		private System.Nullable<bool> _IsPosUser;
		
		private System.Nullable<int> _PosUserId;
		
		private string _PosUserName;
		
		private System.Nullable<int> _user_id;
		
		private string _Initials;
		
		private string _mobil_id;
		
		private string _email;
		
		private string _mobile;
		
		private System.Nullable<int> _show_on_mobilapp;
		
		private string _last_name;
		
		private System.Nullable<int> _color;
		
		private string _Product_no_appendix;
		
		private string _settings;
		
		private System.Nullable<int> _department;
		
		private string _Lokation;
		
		private string _Dim;

        /// <summary>
        /// Every reference and nullable field starts as null and Id starts at 0. Username is null
        /// too, even though its column does not allow NULL.
        /// </summary>
        public Medarbejder()
        {
        }

        /// <summary>
        /// The database creates the number through IDENTITY; after insert, AutoSync.OnInsert copies
        /// it back into _Id.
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
                if ((this._Id != value))
                {
                    this.SendPropertyChanging();
                    this._Id = value;
                    this.SendPropertyChanged("Id");
                }
            }
        }
        
        /// <summary>
        /// A nullable key to a company value. Setting it to null raises events only when a number
        /// was held before.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Company", DbType="Int")]
        public System.Nullable<int> Company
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
        
        /// <summary>
        /// CanBeNull=false tells LINQ to SQL the column rejects NULL. The setter still accepts
        /// null, so a row whose Username was never set cannot be saved.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Username", DbType="VarChar(50) NOT NULL", CanBeNull=false)]
        public string Username
        {
            get
            {
                return this._Username;
            }
            set
            {
                if ((this._Username != value))
                {
                    this.SendPropertyChanging();
                    this._Username = value;
                    this.SendPropertyChanged("Username");
                }
            }
        }
        
        /// <summary>
        /// VarChar(10) limits the stored text to ten characters; the setter does not check the
        /// length.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Password", DbType="VarChar(10)")]
        public string Password
        {
            get
            {
                return this._Password;
            }
            set
            {
                if ((this._Password != value))
                {
                    this.SendPropertyChanging();
                    this._Password = value;
                    this.SendPropertyChanged("Password");
                }
            }
        }
        
        /// <summary>
        /// VarChar(40), non-Unicode, nullable.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Name", DbType="VarChar(40)")]
        public string Name
        {
            get
            {
                return this._Name;
            }
            set
            {
                if ((this._Name != value))
                {
                    this.SendPropertyChanging();
                    this._Name = value;
                    this.SendPropertyChanged("Name");
                }
            }
        }
        
        /// <summary>
        /// Nullable bool has three states, true, false and null, and callers must decide how to
        /// treat null; setting false over null raises events.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IsActive", DbType="Bit")]
        public System.Nullable<bool> IsActive
        {
            get
            {
                return this._IsActive;
            }
            set
            {
                if ((this._IsActive != value))
                {
                    this.SendPropertyChanging();
                    this._IsActive = value;
                    this.SendPropertyChanged("IsActive");
                }
            }
        }
        
        /// <summary>
        /// SQL DateTime cannot store dates before 1753, so a value such as DateTime.MinValue passes
        /// this setter but fails when it is saved.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LastLogin", DbType="DateTime")]
        public System.Nullable<System.DateTime> LastLogin
        {
            get
            {
                return this._LastLogin;
            }
            set
            {
                if ((this._LastLogin != value))
                {
                    this.SendPropertyChanging();
                    this._LastLogin = value;
                    this.SendPropertyChanged("LastLogin");
                }
            }
        }
        
        /// <summary>
        /// Up to 20 non-Unicode characters, stored separately from Product_no_appendix.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Product_no", DbType="VarChar(20)")]
        public string Product_no
        {
            get
            {
                return this._Product_no;
            }
            set
            {
                if ((this._Product_no != value))
                {
                    this.SendPropertyChanging();
                    this._Product_no = value;
                    this.SendPropertyChanged("Product_no");
                }
            }
        }
        
        /// <summary>
        /// Decimal(18,2); as with RabatPct, 10.00 and 10 compare equal, so swapping one for the
        /// other raises no events.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Sales_Price", DbType="Decimal(18,2)")]
        public System.Nullable<decimal> Sales_Price
        {
            get
            {
                return this._Sales_Price;
            }
            set
            {
                if ((this._Sales_Price != value))
                {
                    this.SendPropertyChanging();
                    this._Sales_Price = value;
                    this.SendPropertyChanged("Sales_Price");
                }
            }
        }
        
        /// <summary>
        /// Same storage rules as Sales_Price. Nothing here relates the two prices to each other.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Cost_Price", DbType="Decimal(18,2)")]
        public System.Nullable<decimal> Cost_Price
        {
            get
            {
                return this._Cost_Price;
            }
            set
            {
                if ((this._Cost_Price != value))
                {
                    this.SendPropertyChanging();
                    this._Cost_Price = value;
                    this.SendPropertyChanged("Cost_Price");
                }
            }
        }
        
        /// <summary>
        /// Nullable DateTime, so both the date and the time of day are stored, within the SQL
        /// DateTime range.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Mon_Start", DbType="DateTime")]
        public System.Nullable<System.DateTime> Mon_Start
        {
            get
            {
                return this._Mon_Start;
            }
            set
            {
                // DateTime equality compares ticks only and ignores Kind, so a local and a UTC
                // value with the same clock reading count as equal and raise no events.
                if ((this._Mon_Start != value))
                {
                    this.SendPropertyChanging();
                    this._Mon_Start = value;
                    this.SendPropertyChanged("Mon_Start");
                }
            }
        }
        
        /// <summary>
        /// The end of the first day pair; it may be null while Mon_Start holds a value.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Mon_End", DbType="DateTime")]
        public System.Nullable<System.DateTime> Mon_End
        {
            get
            {
                return this._Mon_End;
            }
            set
            {
                if ((this._Mon_End != value))
                {
                    this.SendPropertyChanging();
                    this._Mon_End = value;
                    this.SendPropertyChanged("Mon_End");
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Tue_Start", DbType="DateTime")]
        public System.Nullable<System.DateTime> Tue_Start
        {
            get
            {
                return this._Tue_Start;
            }
            set
            {
                if ((this._Tue_Start != value))
                {
                    this.SendPropertyChanging();
                    this._Tue_Start = value;
                    this.SendPropertyChanged("Tue_Start");
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Tue_End", DbType="DateTime")]
        public System.Nullable<System.DateTime> Tue_End
        {
            get
            {
                return this._Tue_End;
            }
            set
            {
                if ((this._Tue_End != value))
                {
                    this.SendPropertyChanging();
                    this._Tue_End = value;
                    this.SendPropertyChanged("Tue_End");
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Wed_Start", DbType="DateTime")]
        public System.Nullable<System.DateTime> Wed_Start
        {
            get
            {
                return this._Wed_Start;
            }
            set
            {
                if ((this._Wed_Start != value))
                {
                    this.SendPropertyChanging();
                    this._Wed_Start = value;
                    this.SendPropertyChanged("Wed_Start");
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Wed_End", DbType="DateTime")]
        public System.Nullable<System.DateTime> Wed_End
        {
            get
            {
                return this._Wed_End;
            }
            set
            {
                if ((this._Wed_End != value))
                {
                    this.SendPropertyChanging();
                    this._Wed_End = value;
                    this.SendPropertyChanged("Wed_End");
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Thu_Start", DbType="DateTime")]
        public System.Nullable<System.DateTime> Thu_Start
        {
            get
            {
                return this._Thu_Start;
            }
            set
            {
                if ((this._Thu_Start != value))
                {
                    this.SendPropertyChanging();
                    this._Thu_Start = value;
                    this.SendPropertyChanged("Thu_Start");
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Thu_End", DbType="DateTime")]
        public System.Nullable<System.DateTime> Thu_End
        {
            get
            {
                return this._Thu_End;
            }
            set
            {
                if ((this._Thu_End != value))
                {
                    this.SendPropertyChanging();
                    this._Thu_End = value;
                    this.SendPropertyChanged("Thu_End");
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Fri_Start", DbType="DateTime")]
        public System.Nullable<System.DateTime> Fri_Start
        {
            get
            {
                return this._Fri_Start;
            }
            set
            {
                if ((this._Fri_Start != value))
                {
                    this.SendPropertyChanging();
                    this._Fri_Start = value;
                    this.SendPropertyChanged("Fri_Start");
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Fri_End", DbType="DateTime")]
        public System.Nullable<System.DateTime> Fri_End
        {
            get
            {
                return this._Fri_End;
            }
            set
            {
                if ((this._Fri_End != value))
                {
                    this.SendPropertyChanging();
                    this._Fri_End = value;
                    this.SendPropertyChanged("Fri_End");
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Sat_Start", DbType="DateTime")]
        public System.Nullable<System.DateTime> Sat_Start
        {
            get
            {
                return this._Sat_Start;
            }
            set
            {
                if ((this._Sat_Start != value))
                {
                    this.SendPropertyChanging();
                    this._Sat_Start = value;
                    this.SendPropertyChanged("Sat_Start");
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Sat_End", DbType="DateTime")]
        public System.Nullable<System.DateTime> Sat_End
        {
            get
            {
                return this._Sat_End;
            }
            set
            {
                if ((this._Sat_End != value))
                {
                    this.SendPropertyChanging();
                    this._Sat_End = value;
                    this.SendPropertyChanged("Sat_End");
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Sun_Start", DbType="DateTime")]
        public System.Nullable<System.DateTime> Sun_Start
        {
            get
            {
                return this._Sun_Start;
            }
            set
            {
                if ((this._Sun_Start != value))
                {
                    this.SendPropertyChanging();
                    this._Sun_Start = value;
                    this.SendPropertyChanged("Sun_Start");
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Sun_End", DbType="DateTime")]
        public System.Nullable<System.DateTime> Sun_End
        {
            get
            {
                return this._Sun_End;
            }
            set
            {
                if ((this._Sun_End != value))
                {
                    this.SendPropertyChanging();
                    this._Sun_End = value;
                    this.SendPropertyChanged("Sun_End");
                }
            }
        }
        
        /// <summary>
        /// Three-state flag like IsActive.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IsPosUser", DbType="Bit")]
        public System.Nullable<bool> IsPosUser
        {
            get
            {
                return this._IsPosUser;
            }
            set
            {
                if ((this._IsPosUser != value))
                {
                    this.SendPropertyChanging();
                    this._IsPosUser = value;
                    this.SendPropertyChanged("IsPosUser");
                }
            }
        }
        
        /// <summary>
        /// Nullable int column; whether it matches PosUserName is not checked here.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PosUserId", DbType="Int")]
        public System.Nullable<int> PosUserId
        {
            get
            {
                return this._PosUserId;
            }
            set
            {
                if ((this._PosUserId != value))
                {
                    this.SendPropertyChanging();
                    this._PosUserId = value;
                    this.SendPropertyChanged("PosUserId");
                }
            }
        }
        
        /// <summary>
        /// Up to 50 non-Unicode characters.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PosUserName", DbType="VarChar(50)")]
        public string PosUserName
        {
            get
            {
                return this._PosUserName;
            }
            set
            {
                if ((this._PosUserName != value))
                {
                    this.SendPropertyChanging();
                    this._PosUserName = value;
                    this.SendPropertyChanged("PosUserName");
                }
            }
        }
        
        /// <summary>
        /// A nullable int column separate from both Id and PosUserId.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_user_id", DbType="Int")]
        public System.Nullable<int> user_id
        {
            get
            {
                return this._user_id;
            }
            set
            {
                if ((this._user_id != value))
                {
                    this.SendPropertyChanging();
                    this._user_id = value;
                    this.SendPropertyChanged("user_id");
                }
            }
        }
        
        /// <summary>
        /// VarChar(3): the database takes at most three characters, so "ABCD" passes the setter and
        /// is refused on save.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Initials", DbType="VarChar(3)")]
        public string Initials
        {
            get
            {
                return this._Initials;
            }
            set
            {
                if ((this._Initials != value))
                {
                    this.SendPropertyChanging();
                    this._Initials = value;
                    this.SendPropertyChanged("Initials");
                }
            }
        }
        
        /// <summary>
        /// NVarChar, so Unicode text is kept, up to 50 characters.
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
        /// Up to 100 Unicode characters; the setter does no format checking.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_email", DbType="NVarChar(100)")]
        public string email
        {
            get
            {
                return this._email;
            }
            set
            {
                if ((this._email != value))
                {
                    this.SendPropertyChanging();
                    this._email = value;
                    this.SendPropertyChanged("email");
                }
            }
        }
        
        /// <summary>
        /// Stored as text rather than a number, up to 20 characters, so leading zeros and signs are
        /// kept.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_mobile", DbType="NVarChar(20)")]
        public string mobile
        {
            get
            {
                return this._mobile;
            }
            set
            {
                if ((this._mobile != value))
                {
                    this.SendPropertyChanging();
                    this._mobile = value;
                    this.SendPropertyChanged("mobile");
                }
            }
        }
        
        /// <summary>
        /// Stored as a nullable Int rather than a Bit, so it may hold values other than 0 and 1,
        /// and null is separate from 0.
        /// </summary>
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
        
        /// <summary>
        /// NVarChar(40), unlike Name, which is non-Unicode VarChar(40).
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_last_name", DbType="NVarChar(40)")]
        public string last_name
        {
            get
            {
                return this._last_name;
            }
            set
            {
                if ((this._last_name != value))
                {
                    this.SendPropertyChanging();
                    this._last_name = value;
                    this.SendPropertyChanged("last_name");
                }
            }
        }
        
        /// <summary>
        /// Nullable int column; the setter places no range limit on it.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_color", DbType="Int")]
        public System.Nullable<int> color
        {
            get
            {
                return this._color;
            }
            set
            {
                if ((this._color != value))
                {
                    this.SendPropertyChanging();
                    this._color = value;
                    this.SendPropertyChanged("color");
                }
            }
        }
        
        /// <summary>
        /// VarChar(20), the same width as Product_no.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Product_no_appendix", DbType="VarChar(20)")]
        public string Product_no_appendix
        {
            get
            {
                return this._Product_no_appendix;
            }
            set
            {
                if ((this._Product_no_appendix != value))
                {
                    this.SendPropertyChanging();
                    this._Product_no_appendix = value;
                    this.SendPropertyChanged("Product_no_appendix");
                }
            }
        }
        
        /// <summary>
        /// NVarChar(MAX) has no practical length limit, so whole text blobs fit. The setter
        /// compares the full string each time, which grows with the text's length.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_settings", DbType="NVarChar(MAX)")]
        public string settings
        {
            get
            {
                return this._settings;
            }
            set
            {
                if ((this._settings != value))
                {
                    this.SendPropertyChanging();
                    this._settings = value;
                    this.SendPropertyChanged("settings");
                }
            }
        }
        
        /// <summary>
        /// Nullable int column; null and 0 are distinct.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_department", DbType="Int")]
        public System.Nullable<int> department
        {
            get
            {
                return this._department;
            }
            set
            {
                if ((this._department != value))
                {
                    this.SendPropertyChanging();
                    this._department = value;
                    this.SendPropertyChanged("department");
                }
            }
        }
        
        /// <summary>
        /// VarChar(10), non-Unicode.
        /// </summary>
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
        /// VarChar(10), non-Unicode; compared by text content in the setter like every string
        /// column.
        /// </summary>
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
        /// Subscribed to by the LINQ to SQL change tracker, as in the other classes.
        /// </summary>
        public event PropertyChangingEventHandler PropertyChanging;
        
        /// <summary>
        /// Raised after each real change; no events are raised while LINQ to SQL fills fields
        /// through Storage.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;
        
        /// <summary>
        /// Runs before every field change in this class, so a listener that reads properties during
        /// the event sees the old values.
        /// </summary>
        protected virtual void SendPropertyChanging()
        {
            if ((this.PropertyChanging != null))
            {
                this.PropertyChanging(this, emptyChangingEventArgs);
            }
        }
        
        /// <summary>
        /// Runs after the field change, passing the name of the property that changed.
        /// </summary>
        protected virtual void SendPropertyChanged(String propertyName)
        {
            if ((this.PropertyChanged != null))
            {
                // A new argument object for each call, because the name differs each time.
                this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
        /// <summary>
        /// Shared by all Medarbejder objects; its empty name tells listeners the object is changing
        /// without naming a property.
        /// </summary>
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
    }
}
#pragma warning restore 1591
