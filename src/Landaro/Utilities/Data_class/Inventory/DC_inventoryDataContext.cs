/*
 * Maps three database tables to LINQ to SQL entity classes and exposes them through one
 * DataContext whose constructors pick the connection and mapping source. Queries start from the
 * context's table properties, and rows come back as InvenSum, InvenLocation and inven_counting
 * objects. Their setters raise PropertyChanging before and PropertyChanged after each real change,
 * which the context uses to track edits until SubmitChanges writes them. InvenSum and
 * InvenLocation point at each other through a reference keyed on Company plus location_id and id.
 * Assigning either side updates the other side and copies the key pair into the location. Every
 * constructor ends by calling the partial OnCreated hook, so setup written in another part of a
 * class runs after the fields are in place.
 */
using System;
using System.ComponentModel;
using PropertyChangedEventHandler = System.ComponentModel.PropertyChangedEventHandler;
using PropertyChangedEventArgs = System.ComponentModel.PropertyChangedEventArgs;
using System.Data;
using System.Data.Linq.Mapping;
using System.Data.Linq;

namespace Landaro.Utilities.Data_class.Inventory
{
    [global::System.Data.Linq.Mapping.DatabaseAttribute(Name = "LANDARO_02_UDV")]
    public partial class DC_inventoryDataContext : System.Data.Linq.DataContext
    {

        /// <summary>
        /// One mapping source is shared by every instance, so the attribute mappings on the entity
        /// classes are read once per process rather than once per context.
        /// </summary>
        private static System.Data.Linq.Mapping.MappingSource mappingSource = new AttributeMappingSource();

        #region Extensibility Method Definitions
        /// <summary>
        /// Called at the end of every constructor so a partial class can add setup without editing
        /// these constructors.
        /// </summary>
        partial void OnCreated();
        #endregion

        /// <summary>
        /// Uses the connection string from the application settings; the other constructors let a
        /// caller target a different database or reuse an open connection.
        /// </summary>
        public DC_inventoryDataContext() :
            base(global::Landaro.Utilities.Properties.Settings.Default.LANDARO_02_UDVConnectionString, mappingSource)
        {
            // When no other part of the class gives OnCreated a body, this call does nothing and
            // the constructor only sets up the base context with the settings connection string.
            OnCreated();
        }

        /// <summary>
        /// Accepts a connection string or a database file path in place of the settings value,
        /// while still using the shared static mapping source.
        /// </summary>
        public DC_inventoryDataContext(string connection) :
            base(connection, mappingSource)
        {
            OnCreated();
        }

        /// <summary>
        /// Works over an IDbConnection the caller already holds, so the caller decides which
        /// database and credentials the queries and writes go to.
        /// </summary>
        public DC_inventoryDataContext(System.Data.IDbConnection connection) :
            base(connection, mappingSource)
        {
            OnCreated();
        }

        /// <summary>
        /// The parameter named mappingSource hides the static field, so base receives the caller's
        /// mapping and not the shared attribute source; a mapping that leaves out an entity type
        /// makes that type unusable in this context.
        /// </summary>
        public DC_inventoryDataContext(string connection, System.Data.Linq.Mapping.MappingSource mappingSource) :
            base(connection, mappingSource)
        {
            OnCreated();
        }

        /// <summary>
        /// Same as the previous overload but with a connection object; both the caller's connection
        /// and the caller's mapping source go straight to the base context.
        /// </summary>
        public DC_inventoryDataContext(System.Data.IDbConnection connection, System.Data.Linq.Mapping.MappingSource mappingSource) :
            base(connection, mappingSource)
        {
            OnCreated();
        }
        /// <summary>
        /// Each access returns the context's table for InvenSum; queries are built against it and
        /// run only when enumerated.
        /// </summary>
        public System.Data.Linq.Table<InvenSum> InvenSums
        {
            get
            {
                // GetTable fails when InvenSum is not in the context's mapping, which can only
                // happen with the constructors that take a custom mapping source.
                return this.GetTable<InvenSum>();
            }
        }

        /// <summary>
        /// Rows read through this table are tracked by this context, so edits made to them through
        /// the property setters are sent to the database on SubmitChanges.
        /// </summary>
        public System.Data.Linq.Table<InvenLocation> InvenLocations
        {
            get
            {
                return this.GetTable<InvenLocation>();
            }
        }

        /// <summary>
        /// The property name keeps the lower-case table name, so callers must use inven_countings
        /// exactly as written.
        /// </summary>
        public System.Data.Linq.Table<inven_counting> inven_countings
        {
            get
            {
                // Rows added to this table with InsertOnSubmit get their id filled from the
                // identity column once the insert has been submitted.
                return this.GetTable<inven_counting>();
            }
        }
    }

    #region Data_class/Inventory/InvenSum.cs
    [global::System.Data.Linq.Mapping.TableAttribute(Name = "dbo.InvenSum")]
    public partial class InvenSum : INotifyPropertyChanging, INotifyPropertyChanged
    {

        /// <summary>
        /// A single shared args object with an empty property name is raised for every change, so
        /// PropertyChanging listeners cannot tell which property is about to change.
        /// </summary>
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

        /// <summary>
        /// Primary key from the identity column; on a new object it reads 0 until the insert has
        /// been submitted and the value synced back.
        /// </summary>
        private long _id;

        /// <summary>
        /// First half of the key pair that finds the linked InvenLocation; the association below
        /// matches it against that row's Company.
        /// </summary>
        private int _Company;

        /// <summary>
        /// May hold null in memory even though the column is NOT NULL; nothing stops that until the
        /// row is written.
        /// </summary>
        private string _item_number;

        /// <summary>
        /// Second half of the key pair; it is matched against InvenLocation.id, and the location
        /// copies it into its own id when linked.
        /// </summary>
        private int _location_id;

        /// <summary>
        /// This and the other decimal quantity and value fields below use Decimal(18,5), so the
        /// column keeps at most 13 digits before the point and 5 after, for example
        /// 9999999999999.99999.
        /// </summary>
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
        /// _coverage_type and _period are plain nullable ints; no particular number has a meaning
        /// assigned anywhere in this class.
        /// </summary>
        private System.Nullable<int> _coverage_type;

        private System.Nullable<int> _period;

        private System.Nullable<decimal> _minimum;

        private System.Nullable<decimal> _maximum;

        /// <summary>
        /// _c_date and _m_date keep whatever DateTime the caller sets; a SQL DateTime column stores
        /// no DateTimeKind, so that part is not kept in the database.
        /// </summary>
        private System.Nullable<System.DateTime> _c_date;

        /// <summary>
        /// _c_by and _m_by are nullable ints, so a null is written as SQL NULL and is kept apart
        /// from 0.
        /// </summary>
        private System.Nullable<int> _c_by;

        private System.Nullable<System.DateTime> _m_date;

        private System.Nullable<int> _m_by;

        /// <summary>
        /// Holds the linked location row, matched on both Company and location_id.
        /// </summary>
        private EntityRef<InvenLocation> _InvenLocations;

        #region Extensibility Method Definitions
        /// <summary>
        /// Each Changing hook receives the new value while the field still holds the old one, and
        /// each Changed hook runs after PropertyChanged has been raised; hooks without a body
        /// elsewhere do nothing.
        /// </summary>
        partial void OnCreated();
        partial void OnidChanging(long value);
        partial void OnidChanged();
        partial void OnCompanyChanging(int value);
        partial void OnCompanyChanged();
        partial void Onitem_numberChanging(string value);
        partial void Onitem_numberChanged();
        partial void Onlocation_idChanging(int value);
        partial void Onlocation_idChanged();
        partial void OninventoryChanging(System.Nullable<decimal> value);
        partial void OninventoryChanged();
        partial void OnreservedChanging(System.Nullable<decimal> value);
        partial void OnreservedChanged();
        partial void OnorderedChanging(System.Nullable<decimal> value);
        partial void OnorderedChanged();
        partial void OndeliveredChanging(System.Nullable<decimal> value);
        partial void OndeliveredChanged();
        partial void OnreceivedChanging(System.Nullable<decimal> value);
        partial void OnreceivedChanged();
        partial void Onsales_lineChanging(System.Nullable<decimal> value);
        partial void Onsales_lineChanged();
        partial void Onpurch_lineChanging(System.Nullable<decimal> value);
        partial void Onpurch_lineChanged();
        partial void Onsales_work_lineChanging(System.Nullable<decimal> value);
        partial void Onsales_work_lineChanged();
        partial void Onsales_project_lineChanging(System.Nullable<decimal> value);
        partial void Onsales_project_lineChanged();
        partial void Oninventory_valueChanging(System.Nullable<decimal> value);
        partial void Oninventory_valueChanged();
        partial void Ondelivered_valueChanging(System.Nullable<decimal> value);
        partial void Ondelivered_valueChanged();
        partial void Onreceived_valueChanging(System.Nullable<decimal> value);
        partial void Onreceived_valueChanged();
        partial void Oncoverage_typeChanging(System.Nullable<int> value);
        partial void Oncoverage_typeChanged();
        partial void OnperiodChanging(System.Nullable<int> value);
        partial void OnperiodChanged();
        partial void OnminimumChanging(System.Nullable<decimal> value);
        partial void OnminimumChanged();
        partial void OnmaximumChanging(System.Nullable<decimal> value);
        partial void OnmaximumChanged();
        partial void Onc_dateChanging(System.Nullable<System.DateTime> value);
        partial void Onc_dateChanged();
        partial void Onc_byChanging(System.Nullable<int> value);
        partial void Onc_byChanged();
        partial void Onm_dateChanging(System.Nullable<System.DateTime> value);
        partial void Onm_dateChanged();
        partial void Onm_byChanging(System.Nullable<int> value);
        partial void Onm_byChanged();
        #endregion

        public InvenSum()
        {
            // Starts the reference empty so HasLoadedOrAssignedValue is false until a location is
            // loaded or assigned.
            this._InvenLocations = default(EntityRef<InvenLocation>);
            // Runs after _InvenLocations is reset, so an OnCreated body that assigns
            // InvenLocations goes through the full linking path of that setter.
            OnCreated();
        }

        /// <summary>
        /// The database fills the identity value; AutoSync.OnInsert copies it back into this object
        /// after SubmitChanges, so the value set before insert is not kept.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_id", AutoSync = AutoSync.OnInsert, DbType = "BigInt NOT NULL IDENTITY", IsPrimaryKey = true, IsDbGenerated = true)]
        public long id
        {
            get
            {
                return this._id;
            }
            set
            {
                // Setters only raise events when the value really changes, so assigning the same
                // value does not mark the row as modified.
                if ((this._id != value))
                {
                    // The partial hook runs before SendPropertyChanging, so a hook that throws
                    // stops the change before any listener is told about it.
                    this.OnidChanging(value);
                    // Must come before the field write: the change tracker copies the row's
                    // original values when this event fires, so writing the field first would lose
                    // the old value for the update.
                    this.SendPropertyChanging();
                    this._id = value;
                    // The name passed must match the property name exactly, since listeners that
                    // filter by name would miss a change sent under another spelling.
                    this.SendPropertyChanged("id");
                    // Runs after the listeners, so this hook sees the new value and anything the
                    // listeners changed in response.
                    this.OnidChanged();
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_Company", DbType = "Int NOT NULL")]
        public int Company
        {
            get
            {
                return this._Company;
            }
            set
            {
                // Changing Company here does not touch the linked InvenLocation; the location
                // keeps its own Company until the link is assigned again.
                if ((this._Company != value))
                {
                    this.OnCompanyChanging(value);
                    this.SendPropertyChanging();
                    this._Company = value;
                    this.SendPropertyChanged("Company");
                    this.OnCompanyChanged();
                }
            }
        }

        /// <summary>
        /// CanBeNull = false means a null item_number fails at submit, not when it is assigned
        /// here.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_item_number", DbType = "VarChar(20) NOT NULL", CanBeNull = false)]
        public string item_number
        {
            get
            {
                return this._item_number;
            }
            set
            {
                // String != compares by value and is case-sensitive, so changing A1 to a1 counts
                // as a change, and so does null to an empty string.
                if ((this._item_number != value))
                {
                    this.Onitem_numberChanging(value);
                    this.SendPropertyChanging();
                    this._item_number = value;
                    this.SendPropertyChanged("item_number");
                    this.Onitem_numberChanged();
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_location_id", DbType = "Int NOT NULL")]
        public int location_id
        {
            get
            {
                return this._location_id;
            }
            set
            {
                if ((this._location_id != value))
                {
                    // Like Company, a new location_id is not pushed into the linked
                    // InvenLocation.id; that copy happens only when the link itself is assigned.
                    this.Onlocation_idChanging(value);
                    this.SendPropertyChanging();
                    this._location_id = value;
                    this.SendPropertyChanged("location_id");
                    this.Onlocation_idChanged();
                }
            }
        }

        /// <summary>
        /// A null inventory is stored as SQL NULL, which is not the same as zero in sums or
        /// comparisons done by the database.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_inventory", DbType = "Decimal(18,5)")]
        public System.Nullable<decimal> inventory
        {
            get
            {
                return this._inventory;
            }
            set
            {
                // Lifted comparison on decimal?: null to null is no change, null to 0 is a change,
                // and 5.0m to 5.00m is no change because decimal equality ignores trailing zeros,
                // so no event fires and the row stays unmodified.
                if ((this._inventory != value))
                {
                    this.OninventoryChanging(value);
                    this.SendPropertyChanging();
                    this._inventory = value;
                    this.SendPropertyChanged("inventory");
                    this.OninventoryChanged();
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_reserved", DbType = "Decimal(18,5)")]
        public System.Nullable<decimal> reserved
        {
            get
            {
                return this._reserved;
            }
            set
            {
                // reserved, ordered, delivered and received each keep the same check, notify,
                // write, notify order; none of these setters relates one quantity to another.
                if ((this._reserved != value))
                {
                    this.OnreservedChanging(value);
                    this.SendPropertyChanging();
                    this._reserved = value;
                    this.SendPropertyChanged("reserved");
                    this.OnreservedChanged();
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_ordered", DbType = "Decimal(18,5)")]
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
                    this.OnorderedChanging(value);
                    this.SendPropertyChanging();
                    this._ordered = value;
                    this.SendPropertyChanged("ordered");
                    this.OnorderedChanged();
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_delivered", DbType = "Decimal(18,5)")]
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
                    this.OndeliveredChanging(value);
                    this.SendPropertyChanging();
                    this._delivered = value;
                    this.SendPropertyChanged("delivered");
                    this.OndeliveredChanged();
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_received", DbType = "Decimal(18,5)")]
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
                    this.OnreceivedChanging(value);
                    this.SendPropertyChanging();
                    this._received = value;
                    this.SendPropertyChanged("received");
                    this.OnreceivedChanged();
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_sales_line", DbType = "Decimal(18,5)")]
        public System.Nullable<decimal> sales_line
        {
            get
            {
                return this._sales_line;
            }
            set
            {
                // sales_line and purch_line accept negative and zero values; the setter checks
                // only whether the value differs from the current one.
                if ((this._sales_line != value))
                {
                    this.Onsales_lineChanging(value);
                    this.SendPropertyChanging();
                    this._sales_line = value;
                    this.SendPropertyChanged("sales_line");
                    this.Onsales_lineChanged();
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_purch_line", DbType = "Decimal(18,5)")]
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
                    this.Onpurch_lineChanging(value);
                    this.SendPropertyChanging();
                    this._purch_line = value;
                    this.SendPropertyChanged("purch_line");
                    this.Onpurch_lineChanged();
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_sales_work_line", DbType = "Decimal(18,5)")]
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
                    this.Onsales_work_lineChanging(value);
                    this.SendPropertyChanging();
                    this._sales_work_line = value;
                    this.SendPropertyChanged("sales_work_line");
                    this.Onsales_work_lineChanged();
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_sales_project_line", DbType = "Decimal(18,5)")]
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
                    this.Onsales_project_lineChanging(value);
                    this.SendPropertyChanging();
                    this._sales_project_line = value;
                    this.SendPropertyChanged("sales_project_line");
                    this.Onsales_project_lineChanged();
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_inventory_value", DbType = "Decimal(18,5)")]
        public System.Nullable<decimal> inventory_value
        {
            get
            {
                return this._inventory_value;
            }
            set
            {
                // inventory_value is stored apart from inventory; setting one never recomputes or
                // checks the other.
                if ((this._inventory_value != value))
                {
                    this.Oninventory_valueChanging(value);
                    this.SendPropertyChanging();
                    this._inventory_value = value;
                    this.SendPropertyChanged("inventory_value");
                    this.Oninventory_valueChanged();
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_delivered_value", DbType = "Decimal(18,5)")]
        public System.Nullable<decimal> delivered_value
        {
            get
            {
                return this._delivered_value;
            }
            set
            {
                // delivered_value and received_value are likewise not derived from delivered or
                // received anywhere in this class.
                if ((this._delivered_value != value))
                {
                    this.Ondelivered_valueChanging(value);
                    this.SendPropertyChanging();
                    this._delivered_value = value;
                    this.SendPropertyChanged("delivered_value");
                    this.Ondelivered_valueChanged();
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_received_value", DbType = "Decimal(18,5)")]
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
                    this.Onreceived_valueChanging(value);
                    this.SendPropertyChanging();
                    this._received_value = value;
                    this.SendPropertyChanged("received_value");
                    this.Onreceived_valueChanged();
                }
            }
        }

        /// <summary>
        /// Nullable int with no range check here; any int value is accepted and written as is.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_coverage_type", DbType = "Int")]
        public System.Nullable<int> coverage_type
        {
            get
            {
                return this._coverage_type;
            }
            set
            {
                // Same lifted int? comparison as the decimal fields: null to 0 counts as a change,
                // while 0 to 0 raises nothing.
                if ((this._coverage_type != value))
                {
                    this.Oncoverage_typeChanging(value);
                    this.SendPropertyChanging();
                    this._coverage_type = value;
                    this.SendPropertyChanged("coverage_type");
                    this.Oncoverage_typeChanged();
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_period", DbType = "Int")]
        public System.Nullable<int> period
        {
            get
            {
                return this._period;
            }
            set
            {
                // period has no range check, so 0 and negative numbers are accepted and written as
                // they are.
                if ((this._period != value))
                {
                    this.OnperiodChanging(value);
                    this.SendPropertyChanging();
                    this._period = value;
                    this.SendPropertyChanged("period");
                    this.OnperiodChanged();
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_minimum", DbType = "Decimal(18,5)")]
        public System.Nullable<decimal> minimum
        {
            get
            {
                return this._minimum;
            }
            set
            {
                // minimum and maximum are never compared with each other, so a minimum above the
                // maximum is accepted here.
                if ((this._minimum != value))
                {
                    this.OnminimumChanging(value);
                    this.SendPropertyChanging();
                    this._minimum = value;
                    this.SendPropertyChanged("minimum");
                    this.OnminimumChanged();
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_maximum", DbType = "Decimal(18,5)")]
        public System.Nullable<decimal> maximum
        {
            get
            {
                return this._maximum;
            }
            set
            {
                if ((this._maximum != value))
                {
                    this.OnmaximumChanging(value);
                    this.SendPropertyChanging();
                    this._maximum = value;
                    this.SendPropertyChanged("maximum");
                    this.OnmaximumChanged();
                }
            }
        }

        /// <summary>
        /// The c_ and m_ fields are never filled in by this class, so whoever creates or edits a
        /// row has to set them.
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
                // DateTime equality compares ticks only, so a value with the same ticks but a
                // different DateTimeKind counts as no change and raises nothing.
                if ((this._c_date != value))
                {
                    this.Onc_dateChanging(value);
                    this.SendPropertyChanging();
                    this._c_date = value;
                    this.SendPropertyChanged("c_date");
                    this.Onc_dateChanged();
                }
            }
        }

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
                    this.Onc_byChanging(value);
                    this.SendPropertyChanging();
                    this._c_by = value;
                    this.SendPropertyChanged("c_by");
                    this.Onc_byChanged();
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_m_date", DbType = "DateTime")]
        public System.Nullable<System.DateTime> m_date
        {
            get
            {
                return this._m_date;
            }
            set
            {
                // DateTime.MinValue lies outside the SQL DateTime range, so assigning it here
                // succeeds and the failure comes only when the row is written.
                if ((this._m_date != value))
                {
                    this.Onm_dateChanging(value);
                    this.SendPropertyChanging();
                    this._m_date = value;
                    this.SendPropertyChanged("m_date");
                    this.Onm_dateChanged();
                }
            }
        }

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
                    this.Onm_byChanging(value);
                    this.SendPropertyChanging();
                    this._m_by = value;
                    this.SendPropertyChanged("m_by");
                    this.Onm_byChanged();
                }
            }
        }

        /// <summary>
        /// Joins on two columns, Company and location_id, so a location with the same id under
        /// another company is never linked.
        /// </summary>
        [global::System.Data.Linq.Mapping.AssociationAttribute(Name = "InvenSum_InvenLocation", Storage = "_InvenLocations", ThisKey = "Company,location_id", OtherKey = "Company,id", IsUnique = true, IsForeignKey = false)]
        public InvenLocation InvenLocations
        {
            get
            {
                // Reading Entity may run a query to load the location when the row came from a
                // context with deferred loading enabled; otherwise it returns null until something
                // is assigned.
                return this._InvenLocations.Entity;
            }
            set
            {
                // Read before anything changes, so the old location can still be unlinked below
                // after the reference has been overwritten.
                InvenLocation previousValue = this._InvenLocations.Entity;
                // The second condition forces the first assignment to run even when both sides are
                // null, so the reference becomes marked as assigned.
                if (((previousValue != value)
                    || (this._InvenLocations.HasLoadedOrAssignedValue == false)))
                {
                    // Fires even when only the not-yet-assigned condition passed, for example when
                    // null is assigned to a reference that was never set.
                    this.SendPropertyChanging();
                    // The old location is detached first and its back-reference cleared, so it
                    // does not keep pointing at this row.
                    if ((previousValue != null))
                    {
                        // Cleared before the call below so the recursion stops:
                        // previousValue.InvenSum = null runs InvenLocation's setter, which clears
                        // its side and calls back here with null; this reference is already null
                        // and assigned, so that call returns, and the old location's id and
                        // Company are reset to 0.
                        this._InvenLocations.Entity = null;
                        previousValue.InvenSum = null;
                    }
                    // Set before value.InvenSum = this, so when InvenLocation's setter calls back
                    // with the same location this setter finds no change and returns; the location
                    // then takes this row's Company and location_id as its own key.
                    this._InvenLocations.Entity = value;
                    if ((value != null))
                    {
                        // Sets the other side too; InvenLocation's setter then sees this same row
                        // and returns early, which stops the two setters calling each other
                        // forever.
                        value.InvenSum = this;
                    }
                    // Sent after both sides are linked, so handlers reading InvenLocations or its
                    // InvenSum see the finished pair.
                    this.SendPropertyChanged("InvenLocations");
                }
            }
        }

        /// <summary>
        /// Handlers run on the thread that set the property, one after another in the order they
        /// subscribed; nothing here queues or defers the call.
        /// </summary>
        public event PropertyChangingEventHandler PropertyChanging;

        /// <summary>
        /// Raised with the exact property name after the field is written, so a handler that reads
        /// the property gets the new value.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Virtual so a derived class can change or silence the notifications; LINQ to SQL change
        /// tracking hooks these events.
        /// </summary>
        protected virtual void SendPropertyChanging()
        {
            // With no handlers attached the event is null and the call is skipped, so an object
            // that no context tracks raises nothing.
            if ((this.PropertyChanging != null))
            {
                this.PropertyChanging(this, emptyChangingEventArgs);
            }
        }

        /// <summary>
        /// A new args object is made on each call because it carries the property name.
        /// </summary>
        protected virtual void SendPropertyChanged(String propertyName)
        {
            if ((this.PropertyChanged != null))
            {
                this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
    #endregion

    #region Data_class/Inventory/InvenLocation.cs
    [global::System.Data.Linq.Mapping.TableAttribute(Name = "dbo.InvenLocation")]
    public partial class InvenLocation : INotifyPropertyChanging, INotifyPropertyChanged
    {

        /// <summary>
        /// Same shared empty-name args as in InvenSum; each entity class keeps its own instance.
        /// </summary>
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

        /// <summary>
        /// Identity key, but also the second half of the link key: assigning InvenSum overwrites it
        /// with that row's location_id.
        /// </summary>
        private int _id;

        /// <summary>
        /// Together with _id it must match the linked InvenSum's Company and location_id; the
        /// setters below refuse to change it once linked.
        /// </summary>
        private int _Company;

        private string _LocationName;

        /// <summary>
        /// Holds the InvenSum reached through this location's Company and id.
        /// </summary>
        private EntityRef<InvenSum> _InvenSum;

        #region Extensibility Method Definitions
        partial void OnCreated();
        partial void OnidChanging(int value);
        partial void OnidChanged();
        partial void OnCompanyChanging(int value);
        partial void OnCompanyChanged();
        partial void OnLocationNameChanging(string value);
        partial void OnLocationNameChanged();
        #endregion

        public InvenLocation()
        {
            // An empty reference means id and Company can still be set freely until an InvenSum is
            // loaded or assigned.
            this._InvenSum = default(EntityRef<InvenSum>);
            OnCreated();
        }

        /// <summary>
        /// The id setter throws once the InvenSum link is loaded or assigned, since the id is then
        /// taken from that row.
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
                // The lock applies only when the value differs, so setting the same id on a linked
                // location returns without throwing.
                if ((this._id != value))
                {
                    // Changing id while linked would break the Company,id match with the InvenSum
                    // row, so the change is refused with an exception.
                    if (this._InvenSum.HasLoadedOrAssignedValue)
                    {
                        // Thrown before any hook or event runs, so no listener is told about a
                        // change that did not happen.
                        throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
                    }
                    this.OnidChanging(value);
                    this.SendPropertyChanging();
                    this._id = value;
                    this.SendPropertyChanged("id");
                    this.OnidChanged();
                }
            }
        }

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
                    // Same rule as for id: Company is part of the key pair that matches the linked
                    // InvenSum row.
                    if (this._InvenSum.HasLoadedOrAssignedValue)
                    {
                        throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
                    }
                    this.OnCompanyChanging(value);
                    this.SendPropertyChanging();
                    this._Company = value;
                    this.SendPropertyChanged("Company");
                    this.OnCompanyChanged();
                }
            }
        }

        /// <summary>
        /// Nullable NVarChar(50); a longer name fails only when it is written to the database.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_LocationName", DbType = "NVarChar(50)")]
        public string LocationName
        {
            get
            {
                return this._LocationName;
            }
            set
            {
                // LocationName is not part of the link key, so it can change whether or not an
                // InvenSum is linked.
                if ((this._LocationName != value))
                {
                    this.OnLocationNameChanging(value);
                    this.SendPropertyChanging();
                    this._LocationName = value;
                    this.SendPropertyChanged("LocationName");
                    this.OnLocationNameChanged();
                }
            }
        }

        /// <summary>
        /// IsForeignKey marks this side as holding the key: Company and id here point at InvenSum's
        /// Company and location_id, which is why the setter below writes both fields.
        /// </summary>
        [global::System.Data.Linq.Mapping.AssociationAttribute(Name = "InvenSum_InvenLocation", Storage = "_InvenSum", ThisKey = "Company,id", OtherKey = "Company,location_id", IsForeignKey = true)]
        public InvenSum InvenSum
        {
            get
            {
                // With deferred loading, reading this can query InvenSum by this location's
                // Company and id.
                return this._InvenSum.Entity;
            }
            set
            {
                InvenSum previousValue = this._InvenSum.Entity;
                // Example: on a new location, assigning null passes the second condition because
                // nothing was assigned yet; the reference becomes assigned and id and Company are
                // set to 0.
                if (((previousValue != value)
                    || (this._InvenSum.HasLoadedOrAssignedValue == false)))
                {
                    this.SendPropertyChanging();
                    if ((previousValue != null))
                    {
                        // Cleared first so the callback ends: previousValue.InvenLocations = null
                        // runs InvenSum's setter, which clears its side and calls this setter with
                        // null; this reference is already null and assigned, so that call returns
                        // at once.
                        this._InvenSum.Entity = null;
                        // Clears the old row's back-reference so it no longer points at this
                        // location.
                        previousValue.InvenLocations = null;
                    }
                    // From here HasLoadedOrAssignedValue is true even when value is null, so the
                    // id and Company setters throw on any differing value from now on.
                    this._InvenSum.Entity = value;
                    if ((value != null))
                    {
                        // Runs InvenSum's setter, which unlinks any other location that row held
                        // (resetting that location's id and Company to 0) and calls back here;
                        // this reference already holds value, so the callback returns.
                        value.InvenLocations = this;
                        // The key fields are copied straight into the backing fields, which skips
                        // the id and Company setters: those would throw here because the link
                        // already has a value.
                        this._Company = value.Company;
                        // Example: linking an InvenSum with Company 3 and location_id 7 gives this
                        // location Company 3 and id 7, whatever it held before.
                        this._id = value.location_id;
                    }
                    else
                    {
                        // Unlinking resets both key parts to 0, so a location detached this way no
                        // longer keeps its old id or Company.
                        this._Company = default(int);
                        this._id = default(int);
                    }
                    // Only InvenSum is reported, not id or Company, though both may have changed
                    // above.
                    this.SendPropertyChanged("InvenSum");
                }
            }
        }

        /// <summary>
        /// Handlers are called synchronously in subscription order, the same as on the other entity
        /// classes.
        /// </summary>
        public event PropertyChangingEventHandler PropertyChanging;

        /// <summary>
        /// Receives the names InvenSum, id, Company and LocationName from this class's own code;
        /// key changes made by the InvenSum setter are not reported under id or Company.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        protected virtual void SendPropertyChanging()
        {
            if ((this.PropertyChanging != null))
            {
                this.PropertyChanging(this, emptyChangingEventArgs);
            }
        }

        protected virtual void SendPropertyChanged(String propertyName)
        {
            if ((this.PropertyChanged != null))
            {
                this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
    #endregion

    #region Data_class/Inventory/inven_counting.cs
    [global::System.Data.Linq.Mapping.TableAttribute(Name = "dbo.inven_counting")]
    public partial class inven_counting : INotifyPropertyChanging, INotifyPropertyChanged
    {

        /// <summary>
        /// Shared empty-name args, as in the other two entity classes.
        /// </summary>
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

        /// <summary>
        /// The id is set by the database on insert and copied back by AutoSync.OnInsert.
        /// </summary>
        private long _id;

        /// <summary>
        /// Company here is a plain int column with no association to any other table in this file.
        /// </summary>
        private int _Company;

        /// <summary>
        /// VareNr and Lokation start null on a new object, so both must be set before the row is
        /// submitted.
        /// </summary>
        private string _VareNr;

        private string _Lokation;

        private string _serial_number;

        private string _batch_number;

        private string _Barstk;

        private string _BarKolli;

        /// <summary>
        /// This and the other decimal fields start null, which is written as SQL NULL if never set.
        /// </summary>
        private System.Nullable<decimal> _StkInKolli;

        private string _Betegnelse;

        private System.Nullable<decimal> _Beholdning;

        /// <summary>
        /// _Klargjort, _OptaltTid and _ScanTime are independent DateTime? values; the class fills
        /// none of them itself.
        /// </summary>
        private System.Nullable<System.DateTime> _Klargjort;

        private System.Nullable<decimal> _OptaltAntal;

        private System.Nullable<System.DateTime> _OptaltTid;

        /// <summary>
        /// Bit NOT NULL mapped to bool, so a new row starts as false unless set.
        /// </summary>
        private bool _Opdateret;

        private string _ScannerId;

        private System.Nullable<System.DateTime> _ScanTime;

        private System.Nullable<decimal> _KostPris;

        #region Extensibility Method Definitions
        /// <summary>
        /// These hooks and OnCreated are the only places where another part of the class can react
        /// to edits; inven_counting has no associations to keep in step.
        /// </summary>
        partial void OnCreated();
        partial void OnidChanging(long value);
        partial void OnidChanged();
        partial void OnCompanyChanging(int value);
        partial void OnCompanyChanged();
        partial void OnVareNrChanging(string value);
        partial void OnVareNrChanged();
        partial void OnLokationChanging(string value);
        partial void OnLokationChanged();
        partial void Onserial_numberChanging(string value);
        partial void Onserial_numberChanged();
        partial void Onbatch_numberChanging(string value);
        partial void Onbatch_numberChanged();
        partial void OnBarstkChanging(string value);
        partial void OnBarstkChanged();
        partial void OnBarKolliChanging(string value);
        partial void OnBarKolliChanged();
        partial void OnStkInKolliChanging(System.Nullable<decimal> value);
        partial void OnStkInKolliChanged();
        partial void OnBetegnelseChanging(string value);
        partial void OnBetegnelseChanged();
        partial void OnBeholdningChanging(System.Nullable<decimal> value);
        partial void OnBeholdningChanged();
        partial void OnKlargjortChanging(System.Nullable<System.DateTime> value);
        partial void OnKlargjortChanged();
        partial void OnOptaltAntalChanging(System.Nullable<decimal> value);
        partial void OnOptaltAntalChanged();
        partial void OnOptaltTidChanging(System.Nullable<System.DateTime> value);
        partial void OnOptaltTidChanged();
        partial void OnOpdateretChanging(bool value);
        partial void OnOpdateretChanged();
        partial void OnScannerIdChanging(string value);
        partial void OnScannerIdChanged();
        partial void OnScanTimeChanging(System.Nullable<System.DateTime> value);
        partial void OnScanTimeChanged();
        partial void OnKostPrisChanging(System.Nullable<decimal> value);
        partial void OnKostPrisChanged();
        #endregion

        /// <summary>
        /// No references to set up here, so the constructor only runs the partial OnCreated hook.
        /// </summary>
        public inven_counting()
        {
            OnCreated();
        }

        /// <summary>
        /// Same identity handling as InvenSum.id: a new row reads 0 until it has been submitted.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_id", AutoSync = AutoSync.OnInsert, DbType = "BigInt NOT NULL IDENTITY", IsPrimaryKey = true, IsDbGenerated = true)]
        public long id
        {
            get
            {
                return this._id;
            }
            set
            {
                if ((this._id != value))
                {
                    this.OnidChanging(value);
                    this.SendPropertyChanging();
                    this._id = value;
                    this.SendPropertyChanged("id");
                    this.OnidChanged();
                }
            }
        }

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
                    this.OnCompanyChanging(value);
                    this.SendPropertyChanging();
                    this._Company = value;
                    this.SendPropertyChanged("Company");
                    this.OnCompanyChanged();
                }
            }
        }

        /// <summary>
        /// Required: a null VareNr or Lokation fails at submit because the column is NOT NULL and
        /// CanBeNull is false.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_VareNr", DbType = "VarChar(20) NOT NULL", CanBeNull = false)]
        public string VareNr
        {
            get
            {
                return this._VareNr;
            }
            set
            {
                // Trailing spaces count in string !=, so A100 and A100 followed by a space are
                // different here, though SQL Server compares the two as equal.
                if ((this._VareNr != value))
                {
                    this.OnVareNrChanging(value);
                    this.SendPropertyChanging();
                    this._VareNr = value;
                    this.SendPropertyChanged("VareNr");
                    this.OnVareNrChanged();
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_Lokation", DbType = "VarChar(50) NOT NULL", CanBeNull = false)]
        public string Lokation
        {
            get
            {
                return this._Lokation;
            }
            set
            {
                // Lokation is free text of up to 50 characters in the column, unlike the int
                // location_id in InvenSum; the setter does not check its length.
                if ((this._Lokation != value))
                {
                    this.OnLokationChanging(value);
                    this.SendPropertyChanging();
                    this._Lokation = value;
                    this.SendPropertyChanged("Lokation");
                    this.OnLokationChanged();
                }
            }
        }

        /// <summary>
        /// serial_number and batch_number are NVarChar while the bar code columns are VarChar, so
        /// only the first two keep characters outside the database code page.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_serial_number", DbType = "NVarChar(100)")]
        public string serial_number
        {
            get
            {
                return this._serial_number;
            }
            set
            {
                // A serial number longer than 100 characters is kept in memory and fails only when
                // the row is written.
                if ((this._serial_number != value))
                {
                    this.Onserial_numberChanging(value);
                    this.SendPropertyChanging();
                    this._serial_number = value;
                    this.SendPropertyChanged("serial_number");
                    this.Onserial_numberChanged();
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_batch_number", DbType = "NVarChar(50)")]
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
                    this.Onbatch_numberChanging(value);
                    this.SendPropertyChanging();
                    this._batch_number = value;
                    this.SendPropertyChanged("batch_number");
                    this.Onbatch_numberChanged();
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_Barstk", DbType = "VarChar(50)")]
        public string Barstk
        {
            get
            {
                return this._Barstk;
            }
            set
            {
                // Barstk and BarKolli are VarChar(50) with no format check; any string, including
                // empty or null, is accepted here.
                if ((this._Barstk != value))
                {
                    this.OnBarstkChanging(value);
                    this.SendPropertyChanging();
                    this._Barstk = value;
                    this.SendPropertyChanged("Barstk");
                    this.OnBarstkChanged();
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_BarKolli", DbType = "VarChar(50)")]
        public string BarKolli
        {
            get
            {
                return this._BarKolli;
            }
            set
            {
                if ((this._BarKolli != value))
                {
                    this.OnBarKolliChanging(value);
                    this.SendPropertyChanging();
                    this._BarKolli = value;
                    this.SendPropertyChanged("BarKolli");
                    this.OnBarKolliChanged();
                }
            }
        }

        /// <summary>
        /// Decimal(18,5): values with more than five decimal places are rounded or rejected by SQL
        /// Server when stored.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_StkInKolli", DbType = "Decimal(18,5)")]
        public System.Nullable<decimal> StkInKolli
        {
            get
            {
                return this._StkInKolli;
            }
            set
            {
                // Example: 12m to 12.00000m raises nothing, while 12m to 12.000001m raises a
                // change in memory even though only five decimal places fit in the column.
                if ((this._StkInKolli != value))
                {
                    this.OnStkInKolliChanging(value);
                    this.SendPropertyChanging();
                    this._StkInKolli = value;
                    this.SendPropertyChanged("StkInKolli");
                    this.OnStkInKolliChanged();
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_Betegnelse", DbType = "VarChar(200)")]
        public string Betegnelse
        {
            get
            {
                return this._Betegnelse;
            }
            set
            {
                // Betegnelse allows up to 200 characters in the column; the setter itself sets no
                // limit.
                if ((this._Betegnelse != value))
                {
                    this.OnBetegnelseChanging(value);
                    this.SendPropertyChanging();
                    this._Betegnelse = value;
                    this.SendPropertyChanged("Betegnelse");
                    this.OnBetegnelseChanged();
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_Beholdning", DbType = "Decimal(18,5)")]
        public System.Nullable<decimal> Beholdning
        {
            get
            {
                return this._Beholdning;
            }
            set
            {
                // Beholdning and OptaltAntal are separate nullable decimals; this class never
                // compares or subtracts them.
                if ((this._Beholdning != value))
                {
                    this.OnBeholdningChanging(value);
                    this.SendPropertyChanging();
                    this._Beholdning = value;
                    this.SendPropertyChanged("Beholdning");
                    this.OnBeholdningChanged();
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_Klargjort", DbType = "DateTime")]
        public System.Nullable<System.DateTime> Klargjort
        {
            get
            {
                return this._Klargjort;
            }
            set
            {
                if ((this._Klargjort != value))
                {
                    this.OnKlargjortChanging(value);
                    this.SendPropertyChanging();
                    this._Klargjort = value;
                    this.SendPropertyChanged("Klargjort");
                    this.OnKlargjortChanged();
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_OptaltAntal", DbType = "Decimal(18,5)")]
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
                    this.OnOptaltAntalChanging(value);
                    this.SendPropertyChanging();
                    this._OptaltAntal = value;
                    this.SendPropertyChanged("OptaltAntal");
                    this.OnOptaltAntalChanged();
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_OptaltTid", DbType = "DateTime")]
        public System.Nullable<System.DateTime> OptaltTid
        {
            get
            {
                return this._OptaltTid;
            }
            set
            {
                // OptaltTid is not taken from ScanTime or the clock here; each time field changes
                // only through its own setter.
                if ((this._OptaltTid != value))
                {
                    this.OnOptaltTidChanging(value);
                    this.SendPropertyChanging();
                    this._OptaltTid = value;
                    this.SendPropertyChanged("OptaltTid");
                    this.OnOptaltTidChanged();
                }
            }
        }

        /// <summary>
        /// Opdateret is a plain bool, so the unchanged check compares true/false directly and there
        /// is no null state.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_Opdateret", DbType = "Bit NOT NULL")]
        public bool Opdateret
        {
            get
            {
                return this._Opdateret;
            }
            set
            {
                if ((this._Opdateret != value))
                {
                    this.OnOpdateretChanging(value);
                    this.SendPropertyChanging();
                    this._Opdateret = value;
                    this.SendPropertyChanged("Opdateret");
                    this.OnOpdateretChanged();
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_ScannerId", DbType = "VarChar(50)")]
        public string ScannerId
        {
            get
            {
                return this._ScannerId;
            }
            set
            {
                // ScannerId is VarChar text, not a number, so 007 and 7 are different values to
                // this comparison.
                if ((this._ScannerId != value))
                {
                    this.OnScannerIdChanging(value);
                    this.SendPropertyChanging();
                    this._ScannerId = value;
                    this.SendPropertyChanged("ScannerId");
                    this.OnScannerIdChanged();
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_ScanTime", DbType = "DateTime")]
        public System.Nullable<System.DateTime> ScanTime
        {
            get
            {
                return this._ScanTime;
            }
            set
            {
                if ((this._ScanTime != value))
                {
                    this.OnScanTimeChanging(value);
                    this.SendPropertyChanging();
                    this._ScanTime = value;
                    this.SendPropertyChanged("ScanTime");
                    this.OnScanTimeChanged();
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_KostPris", DbType = "Decimal(18,5)")]
        public System.Nullable<decimal> KostPris
        {
            get
            {
                return this._KostPris;
            }
            set
            {
                // KostPris is a nullable decimal like the others; null and 0 are different values
                // both here and in the column.
                if ((this._KostPris != value))
                {
                    this.OnKostPrisChanging(value);
                    this.SendPropertyChanging();
                    this._KostPris = value;
                    this.SendPropertyChanged("KostPris");
                    this.OnKostPrisChanged();
                }
            }
        }

        /// <summary>
        /// Raised through emptyChangingEventArgs, so handlers learn only that some column on this
        /// row is about to change.
        /// </summary>
        public event PropertyChangingEventHandler PropertyChanging;

        public event PropertyChangedEventHandler PropertyChanged;

        protected virtual void SendPropertyChanging()
        {
            if ((this.PropertyChanging != null))
            {
                this.PropertyChanging(this, emptyChangingEventArgs);
            }
        }

        /// <summary>
        /// Called from every setter with a literal name, making a new args object each time, as in
        /// InvenSum.
        /// </summary>
        protected virtual void SendPropertyChanged(String propertyName)
        {
            if ((this.PropertyChanged != null))
            {
                this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
    #endregion
}
