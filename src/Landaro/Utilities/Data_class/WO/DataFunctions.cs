/*
 * Maps four SQL Server tables (dbo.VareSalgPrisKode, dbo.ProjTaskTypes, dbo.Departments and
 * dbo.FasteKonti) to LINQ to SQL entity classes through Table and Column attributes. Each class
 * keeps its column values in private fields named by the Storage setting, so a DataContext fills
 * and reads those fields directly when it loads or saves a row. Each public setter first compares
 * the new value with the stored one, then raises PropertyChanging, assigns the field, and raises
 * PropertyChanged with the property's name. A DataContext that tracks these objects listens to
 * PropertyChanging so it can copy the original values before an edit and later build an UPDATE
 * from the difference.
 */
using System;
using System.Data;
using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace Landaro.Utilities.Data_class.WO
{
    /// <summary>
    /// Row of dbo.VareSalgPrisKode. The key is the pair Company and PrisKode, so two rows may share
    /// a Company value as long as their PrisKode values differ.
    /// </summary>
    [System.Data.Linq.Mapping.TableAttribute(Name="dbo.VareSalgPrisKode")]
    public class VareSalgPrisKode : System.ComponentModel.INotifyPropertyChanging, System.ComponentModel.INotifyPropertyChanged
    {
        
        /// <summary>
        /// One instance shared by every object of this class and reused for every change. Its
        /// property name is empty, so PropertyChanging handlers learn that the object is about to
        /// change but not which property.
        /// </summary>
        private static System.ComponentModel.PropertyChangingEventArgs emptyChangingEventArgs = new System.ComponentModel.PropertyChangingEventArgs(String.Empty);

        private int _Company;

        private string _PrisKode;

        private string _Beskrivelse;

        /// <summary>
        /// Three states: true, false, or null when the Bit column holds NULL.
        /// </summary>
        private System.Nullable<bool> _InklMoms;

        /// <summary>
        /// Fields keep their default values (0 for ints, null for strings and nullables) until a
        /// caller sets them or a DataContext fills them from a row.
        /// </summary>
        public VareSalgPrisKode()
        {
        }

        /// <summary>
        /// First part of the composite key. Changing it on an object a DataContext already tracks
        /// changes that object's identity, so a maintainer should set it before the object is
        /// attached or inserted.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_Company", DbType = "Int NOT NULL", IsPrimaryKey = true)]
        public int Company
        {
            get
            {
                return this._Company;
            }
            set
            {
                // The guard skips both events when the value does not change. For example,
                // assigning 5 when _Company is already 5 raises nothing and leaves the object
                // unmarked as changed.
                if ((this._Company != value))
                {
                    // PropertyChanging is raised before the field is written, so a listener that
                    // snapshots the object still sees the old value. If the assignment came first,
                    // the tracked original would already hold the new value and the change could
                    // be lost.
                    this.SendPropertyChanging();
                    this._Company = value;
                    this.SendPropertyChanged("Company");
                }
            }
        }

        /// <summary>
        /// Second part of the composite key. The setter does not check length or null, so a value
        /// longer than 10 characters is only limited by the column itself.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_PrisKode", DbType = "NVarChar(10) NOT NULL", CanBeNull = false, IsPrimaryKey = true)]
        public string PrisKode
        {
            get
            {
                return this._PrisKode;
            }
            set
            {
                // String != compares contents, not references. A new string with the same
                // characters counts as unchanged, and null against null also counts as unchanged.
                if ((this._PrisKode != value))
                {
                    this.SendPropertyChanging();
                    this._PrisKode = value;
                    this.SendPropertyChanged("PrisKode");
                }
            }
        }

        /// <summary>
        /// The column allows NULL, so null is a valid stored value here.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_Beskrivelse", DbType = "NVarChar(50)")]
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
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_InklMoms", DbType = "Bit")]
        public System.Nullable<bool> InklMoms
        {
            get
            {
                return this._InklMoms;
            }
            set
            {
                // Lifted comparison on Nullable<bool>. Null to false counts as a change and raises
                // both events, while null to null does not.
                if ((this._InklMoms != value))
                {
                    this.SendPropertyChanging();
                    this._InklMoms = value;
                    this.SendPropertyChanged("InklMoms");
                }
            }
        }

        /// <summary>
        /// Raised by every setter with the shared empty-named args, before the field changes.
        /// </summary>
        public event System.ComponentModel.PropertyChangingEventHandler PropertyChanging;

        /// <summary>
        /// Raised by every setter after the field changes, carrying the exact property name, for
        /// example "InklMoms".
        /// </summary>
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Virtual, so a subclass can add work around the notification. The setters call this
        /// through the virtual slot.
        /// </summary>
        protected virtual void SendPropertyChanging()
        {
            // Without subscribers nothing is raised, so objects that no DataContext tracks pay
            // only for this check.
            if ((this.PropertyChanging != null))
            {
                this.PropertyChanging(this, emptyChangingEventArgs);
            }
        }

        /// <summary>
        /// Unlike the changing event, this builds new args on each call because the name differs
        /// per property.
        /// </summary>
        protected virtual void SendPropertyChanged(String propertyName)
        {
            if ((this.PropertyChanged != null))
            {
                this.PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }

    /// <summary>
    /// Row of dbo.ProjTaskTypes. The single-column key id is produced by the database, while
    /// Company, type_id and the remaining columns are ordinary data.
    /// </summary>
    [global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.ProjTaskTypes")]
    public class ProjTaskType : System.ComponentModel.INotifyPropertyChanging, System.ComponentModel.INotifyPropertyChanged
    {
        
        /// <summary>
        /// Same shared empty-named args as in the other classes; each class holds its own static
        /// copy.
        /// </summary>
        private static System.ComponentModel.PropertyChangingEventArgs emptyChangingEventArgs = new System.ComponentModel.PropertyChangingEventArgs(String.Empty);

        private int _id;

        private int _Company;

        private int _type_id;

        private string _name;

        private System.Nullable<int> _type;
        
        private System.Nullable<System.DateTime> _c_date;

        private System.Nullable<int> _c_by;

        private System.Nullable<System.DateTime> _m_date;

        private System.Nullable<int> _m_by;

        private System.Nullable<int> _department;

        private string _doc_type_with_end_invoice;

        public ProjTaskType()
        {
        }

        /// <summary>
        /// IDENTITY column: the database assigns the value on INSERT, and AutoSync.OnInsert makes
        /// LINQ to SQL read it back into _id after the insert. A value set here before inserting a
        /// new object is therefore not the one that ends up stored.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_id", AutoSync = AutoSync.OnInsert, DbType = "Int NOT NULL IDENTITY", IsPrimaryKey = true, IsDbGenerated = true)]
        public int id
        {
            get
            {
                return this._id;
            }
            set
            {
                // The guard works as in the other setters: only a different value raises the two
                // events.
                if ((this._id != value))
                {
                    this.SendPropertyChanging();
                    this._id = value;
                    this.SendPropertyChanged("id");
                }
            }
        }
        
        /// <summary>
        /// Not part of the key here, so changing it is a plain column update.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_Company", DbType = "Int NOT NULL")]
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
        /// NOT NULL in the database and a non-nullable int here, so an unset object stores 0.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_type_id", DbType = "Int NOT NULL")]
        public int type_id
        {
            get
            {
                return this._type_id;
            }
            set
            {
                if ((this._type_id != value))
                {
                    this.SendPropertyChanging();
                    this._type_id = value;
                    this.SendPropertyChanged("type_id");
                }
            }
        }
        
        /// <summary>
        /// The column allows NULL and 50 characters.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_name", DbType = "NVarChar(50)")]
        public string name
        {
            get
            {
                return this._name;
            }
            set
            {
                if ((this._name != value))
                {
                    this.SendPropertyChanging();
                    this._name = value;
                    this.SendPropertyChanged("name");
                }
            }
        }
        
        /// <summary>
        /// Nullable column. Null and 0 are different values, so changing between them raises
        /// events.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_type", DbType = "Int")]
        public System.Nullable<int> type
        {
            get
            {
                return this._type;
            }
            set
            {
                if ((this._type != value))
                {
                    this.SendPropertyChanging();
                    this._type = value;
                    this.SendPropertyChanged("type");
                }
            }
        }
        
        /// <summary>
        /// Paired with c_by. This class never sets either field itself; any values come from
        /// callers or from the stored row.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_c_date", DbType = "DateTime")]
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
        /// Nullable int paired with c_date, and set only by outside code.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_c_by", DbType = "Int")]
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
        
        /// <summary>
        /// Paired with m_by, which is also nullable. No code here keeps it up to date when other
        /// properties change.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_m_date", DbType = "DateTime")]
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
        
        /// <summary>
        /// Nullable int paired with m_date.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_m_by", DbType = "Int")]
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
        /// Nullable int. This class holds no link or constraint to Department; any relation between
        /// them lies in code outside this class or in the database.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_department", DbType = "Int")]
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
        /// NVarChar(MAX) column, so the mapping places no practical length limit on the string.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_doc_type_with_end_invoice", DbType = "NVarChar(MAX)")]
        public string doc_type_with_end_invoice
        {
            get
            {
                return this._doc_type_with_end_invoice;
            }
            set
            {
                if ((this._doc_type_with_end_invoice != value))
                {
                    this.SendPropertyChanging();
                    this._doc_type_with_end_invoice = value;
                    this.SendPropertyChanged("doc_type_with_end_invoice");
                }
            }
        }

        /// <summary>
        /// Raised before a field of this object changes, with the shared empty-named args.
        /// </summary>
        public event System.ComponentModel.PropertyChangingEventHandler PropertyChanging;

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Same pattern as in VareSalgPrisKode: the notification is skipped when nothing
        /// subscribes, and a subclass may override it.
        /// </summary>
        protected virtual void SendPropertyChanging()
        {
            if ((this.PropertyChanging != null))
            {
                this.PropertyChanging(this, emptyChangingEventArgs);
            }
        }

        /// <summary>
        /// Creates new args carrying the property name each time it is called.
        /// </summary>
        protected virtual void SendPropertyChanged(String propertyName)
        {
            if ((this.PropertyChanged != null))
            {
                this.PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }

    /// <summary>
    /// Row of dbo.Departments. It has the same identity key and creation and modification columns
    /// as ProjTaskType, but fewer data fields.
    /// </summary>
    [global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.Departments")]
    public class Department : System.ComponentModel.INotifyPropertyChanging, System.ComponentModel.INotifyPropertyChanged
    {
        
        /// <summary>
        /// Static args with an empty property name, shared by all Department objects.
        /// </summary>
        private static System.ComponentModel.PropertyChangingEventArgs emptyChangingEventArgs = new System.ComponentModel.PropertyChangingEventArgs(String.Empty);

        private int _id;

        private int _Company;

        private string _name;

        private System.Nullable<System.DateTime> _c_date;

        private System.Nullable<int> _c_by;

        private System.Nullable<System.DateTime> _m_date;

        private System.Nullable<int> _m_by;

        public Department()
        {
        }

        /// <summary>
        /// Identity key read back after INSERT (AutoSync.OnInsert). A new object keeps 0 until its
        /// insert is submitted.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_id", AutoSync = AutoSync.OnInsert, DbType = "Int NOT NULL IDENTITY", IsPrimaryKey = true, IsDbGenerated = true)]
        public int id
        {
            get
            {
                return this._id;
            }
            set
            {
                // An equal value does not change the field, so no event is raised and no update is
                // made.
                if ((this._id != value))
                {
                    this.SendPropertyChanging();
                    this._id = value;
                    this.SendPropertyChanged("id");
                }
            }
        }

        /// <summary>
        /// Plain data column here; only id identifies the row.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_Company", DbType = "Int NOT NULL")]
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
        /// Allows NULL and up to 100 characters, twice the length of name in ProjTaskType.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_name", DbType = "NVarChar(100)")]
        public string name
        {
            get
            {
                return this._name;
            }
            set
            {
                if ((this._name != value))
                {
                    this.SendPropertyChanging();
                    this._name = value;
                    this.SendPropertyChanged("name");
                }
            }
        }

        /// <summary>
        /// Nullable DateTime. Null means no stored value, and switching between null and a date
        /// raises events.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_c_date", DbType = "DateTime")]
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
        /// Nullable int with no meaning enforced by this class.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_c_by", DbType = "Int")]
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

        /// <summary>
        /// Not updated automatically when another property changes.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_m_date", DbType = "DateTime")]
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

        /// <summary>
        /// Nullable int paired with m_date.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_m_by", DbType = "Int")]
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
        /// Fired before each real value change.
        /// </summary>
        public event System.ComponentModel.PropertyChangingEventHandler PropertyChanging;

        /// <summary>
        /// Fired after each real value change, with the property's name.
        /// </summary>
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Virtual hook; it raises nothing when there are no listeners.
        /// </summary>
        protected virtual void SendPropertyChanging()
        {
            if ((this.PropertyChanging != null))
            {
                this.PropertyChanging(this, emptyChangingEventArgs);
            }
        }

        /// <summary>
        /// Builds new args with the property name on each call.
        /// </summary>
        protected virtual void SendPropertyChanged(String propertyName)
        {
            if ((this.PropertyChanged != null))
            {
                this.PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }


    /// <summary>
    /// Row of dbo.FasteKonti. The key is the pair id and Company, and unlike the identity classes
    /// neither part is generated by the database.
    /// </summary>
    [global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.FasteKonti")]
    public class FasteKonti : System.ComponentModel.INotifyPropertyChanging, System.ComponentModel.INotifyPropertyChanged
    {

        /// <summary>
        /// Shared args with an empty property name, as in the other classes.
        /// </summary>
        private static System.ComponentModel.PropertyChangingEventArgs emptyChangingEventArgs = new System.ComponentModel.PropertyChangingEventArgs(String.Empty);

        /// <summary>
        /// Part of the key, and must be set by the caller because the database does not generate
        /// it.
        /// </summary>
        private int _id;

        private int _Company;

        private string _Fejlkonto;

        /// <summary>
        /// A new object starts with id 0, Company 0 and Fejlkonto null.
        /// </summary>
        public FasteKonti()
        {
        }

        /// <summary>
        /// Plain int key column with no IDENTITY and no AutoSync, so the value set here is the one
        /// that is inserted.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_id", DbType = "Int NOT NULL", IsPrimaryKey = true)]
        public int id
        {
            get
            {
                return this._id;
            }
            set
            {
                // The guard suppresses events when an equal value is assigned again.
                if ((this._id != value))
                {
                    this.SendPropertyChanging();
                    this._id = value;
                    this.SendPropertyChanged("id");
                }
            }
        }

        /// <summary>
        /// Second part of the key. Together with id it must be unique, so the same id may appear
        /// once for each Company value.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_Company", DbType = "Int NOT NULL", IsPrimaryKey = true)]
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
        /// Nullable string of up to 10 characters, and the only data column of the class.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_Fejlkonto", DbType = "NVarChar(10)")]
        public string Fejlkonto
        {
            get
            {
                return this._Fejlkonto;
            }
            set
            {
                // Compares contents, so assigning an equal string does not raise events or mark
                // the object as changed.
                if ((this._Fejlkonto != value))
                {
                    this.SendPropertyChanging();
                    this._Fejlkonto = value;
                    this.SendPropertyChanged("Fejlkonto");
                }
            }
        }

        /// <summary>
        /// Raised by the three setters before their field changes.
        /// </summary>
        public event System.ComponentModel.PropertyChangingEventHandler PropertyChanging;

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Same hook as in the other classes: it is virtual and skipped without subscribers.
        /// </summary>
        protected virtual void SendPropertyChanging()
        {
            if ((this.PropertyChanging != null))
            {
                this.PropertyChanging(this, emptyChangingEventArgs);
            }
        }

        /// <summary>
        /// Reports the changed property by name after the field has been written.
        /// </summary>
        protected virtual void SendPropertyChanged(String propertyName)
        {
            if ((this.PropertyChanged != null))
            {
                this.PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
