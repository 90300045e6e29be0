/*
 * Maps one row of the dbo.Debitor table to an object that LINQ to SQL can load, track and write
 * back, and exposes every column as a property over a private field named in its Storage setting.
 * Each setter runs the same steps: compare with the current value, call the column's Changing
 * hook, raise PropertyChanging, write the field, raise PropertyChanged with the column's name,
 * then call the Changed hook. The change tracker listens to PropertyChanging to snapshot original
 * values, while PropertyChanged tells other listeners which column changed. A row is identified by
 * the three-part key id, Company and DebitorNr, and of these only id is filled in by the database.
 */
using System;
using System.ComponentModel;
using PropertyChangedEventHandler = System.ComponentModel.PropertyChangedEventHandler;
using PropertyChangedEventArgs = System.ComponentModel.PropertyChangedEventArgs;
using System.Data;
using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace Landaro.Utilities.Data_class.WO
{
    [global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.Debitor")]
    public partial class Debitor : INotifyPropertyChanging, INotifyPropertyChanged
    {
        
        /// <summary>
        /// One shared instance with an empty property name is passed on every PropertyChanging
        /// raise. Listeners therefore learn only that some member of this object is about to
        /// change, not which one. LINQ to SQL's change tracker needs only that signal to take its
        /// snapshot of original values, and reusing one instance avoids an allocation per
        /// assignment.
        /// </summary>
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
        
        /// <summary>
        /// Starts at 0 on every new object and keeps that value until an insert copies the
        /// generated identity back. Two unsaved objects therefore both report id 0, so before
        /// insert only Company and DebitorNr can tell them apart.
        /// </summary>
        private int _id;
        
        /// <summary>
        /// An int field, so a new object reports Company as 0 rather than null. The column is NOT
        /// NULL and part of the key, so 0 is the value inserted when nothing is assigned.
        /// </summary>
        private int _Company;
        
        /// <summary>
        /// A new object holds null here. The column is NOT NULL and part of the key, so a value
        /// must be assigned before the object is inserted or attached.
        /// </summary>
        private string _DebitorNr;
        
        /// <summary>
        /// Like every string field in this class, this one starts as null, which is written as SQL
        /// NULL unless a value is assigned. Null and the empty string stay distinct both in the
        /// setter's comparison and in the column.
        /// </summary>
        private string _Navn;
        
        private string _Adresse1;
        
        private string _Adresse2;
        
        private string _PostNr;
        
        private string _Bynavn;
        
        private string _Telefon;
        
        private string _SECVR;
        
        private string _Email;
        
        private string _Homepage;
        
        private string _Valuta;
        
        private string _Kontakt;
        
        /// <summary>
        /// Nullable int fields such as this one start as null, not 0. An unassigned value is
        /// written as NULL and reads back as null, while an assigned 0 is written and read back as
        /// 0.
        /// </summary>
        private System.Nullable<int> _Gruppe;
        
        private System.Nullable<int> _Momskode;
        
        /// <summary>
        /// The Bit columns are held as bool? and so have three states. Null is neither true nor
        /// false, which means a test such as InclMoms == true is false both for null and for false.
        /// </summary>
        private System.Nullable<bool> _InclMoms;
        
        private string _EANNr;
        
        private string _EANKontakt;
        
        private string _FakturerTil;
        
        private System.Nullable<int> _Betalingskode;
        
        private System.Nullable<int> _Rykkerkode;
        
        private System.Nullable<decimal> _Rentesats;
        
        private System.Nullable<bool> _UdskrivKontoudtog;
        
        private System.Nullable<decimal> _KreditMax;
        
        private System.Nullable<bool> _CheckKreditMax;
        
        private string _Dim;
        
        private string _Bem;
        
        private string _BSNr;
        
        private System.Nullable<bool> _Blocked;
        
        private string _Bogftxt;
        
        private System.Nullable<bool> _PDF;
        
        private string _PDFMail;
        
        private string _SalgPrisKode;
        
        /// <summary>
        /// Tekst0 to Tekst9 are ten fields of the same VarChar(150) shape. The mapping finds each
        /// field through the name given in Storage, so the order of the declarations, including
        /// _Tekst4 ahead of _Tekst3, has no effect on which column a value reaches.
        /// </summary>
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
        
        /// <summary>
        /// Num0 to Num9 are nullable decimals. The decimal equality their setters use compares
        /// numeric value only, so 2.5 and 2.50 count as the same value even though they carry a
        /// different number of decimal places.
        /// </summary>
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
        
        /// <summary>
        /// Date0 to Date9 are nullable DateTime fields. DateTime equality compares ticks and
        /// ignores Kind, so a Utc value and a Local value with the same ticks count as equal in the
        /// setters, and the field keeps whichever Kind it already had.
        /// </summary>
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
        /// A plain nullable number with no association mapping on it. The setter only compares and
        /// stores it, and it neither loads nor checks any related row.
        /// </summary>
        private System.Nullable<int> _IndBetalingsId;
        
        /// <summary>
        /// Also a plain nullable int. Its setter stores any number it is given, including one that
        /// matches no row, because it performs no lookup.
        /// </summary>
        private System.Nullable<int> _addresse_id;
        
        private string _Land;
        
        private string _PopupNotat;
        
        private string _LineText;
        
        private System.Nullable<int> _DiscountGroupId;
        
        private System.Nullable<decimal> _FixedDiscountProcent;
        
        private System.Nullable<bool> _OIO_invoice;
        
        private System.Nullable<bool> _print_invoice;
        
        private string _KundeReference;
        
        private string _OrdreReference;
        
        private string _FinansKontoNo;
        
        private System.Nullable<int> _AvanceGroupId;
        
        /// <summary>
        /// One of the few NVarChar fields, so it can hold any Unicode text up to 50 characters,
        /// unlike most of the VarChar string fields around it.
        /// </summary>
        private string _mobil_id;
        
        private System.Nullable<int> _order_processing;
        
        private string _Mobil;
        
        /// <summary>
        /// Stored as a nullable int over an Int column rather than a Bit, so any integer or null
        /// can be held. The setter applies no range to it.
        /// </summary>
        private System.Nullable<int> _is_active;
        
        private System.Nullable<int> _vat_code;
        
        private System.Nullable<int> _use_for_template;
        
        private string _email_s_offer;
        
        private string _email_s_order;
        
        private string _email_s_delivery_note;
        
        /// <summary>
        /// The last of four VarChar(150) string fields that share the email_s_ prefix. Each has its
        /// own column, hook pair and change event, and none of their setters changes another.
        /// </summary>
        private string _email_s_book;
        
    #region Extensibility Method Definitions
    /// <summary>
    /// Each pair brackets a setter: the Changing hook sees the incoming value before the field is
    /// written, and the Changed hook runs after the PropertyChanged event. A partial method that no
    /// other part of the class implements is never called, and its argument is not evaluated.
    /// </summary>
    partial void OnidChanging(int value);
    /// <summary>
    /// The generated identity is copied back through the Storage field after an insert, so this
    /// hook and the id setter do not run at that moment. They run only when code assigns id itself.
    /// </summary>
    partial void OnidChanged();
    /// <summary>
    /// A Changing hook runs before any event or write. An exception thrown from it therefore
    /// cancels the assignment entirely and leaves the field, the change tracker and all listeners
    /// untouched.
    /// </summary>
    partial void OnCompanyChanging(int value);
    partial void OnCompanyChanged();
    /// <summary>
    /// The value passed in may be null, because the property type is string even though the column
    /// is NOT NULL. The hook sees that value before the setter has done anything else.
    /// </summary>
    partial void OnDebitorNrChanging(string value);
    partial void OnDebitorNrChanged();
    partial void OnNavnChanging(string value);
    partial void OnNavnChanged();
    partial void OnAdresse1Changing(string value);
    partial void OnAdresse1Changed();
    partial void OnAdresse2Changing(string value);
    partial void OnAdresse2Changed();
    partial void OnPostNrChanging(string value);
    partial void OnPostNrChanged();
    partial void OnBynavnChanging(string value);
    partial void OnBynavnChanged();
    partial void OnTelefonChanging(string value);
    partial void OnTelefonChanged();
    partial void OnSECVRChanging(string value);
    partial void OnSECVRChanged();
    partial void OnEmailChanging(string value);
    partial void OnEmailChanged();
    partial void OnHomepageChanging(string value);
    partial void OnHomepageChanged();
    partial void OnValutaChanging(string value);
    partial void OnValutaChanged();
    partial void OnKontaktChanging(string value);
    partial void OnKontaktChanged();
    /// <summary>
    /// For nullable members the Changing hook receives null when a column is being cleared. Inside
    /// the hook the property getter still returns the old value.
    /// </summary>
    partial void OnGruppeChanging(System.Nullable<int> value);
    partial void OnGruppeChanged();
    partial void OnMomskodeChanging(System.Nullable<int> value);
    partial void OnMomskodeChanged();
    partial void OnInclMomsChanging(System.Nullable<bool> value);
    partial void OnInclMomsChanged();
    partial void OnEANNrChanging(string value);
    partial void OnEANNrChanged();
    partial void OnEANKontaktChanging(string value);
    partial void OnEANKontaktChanged();
    partial void OnFakturerTilChanging(string value);
    partial void OnFakturerTilChanged();
    partial void OnBetalingskodeChanging(System.Nullable<int> value);
    partial void OnBetalingskodeChanged();
    partial void OnRykkerkodeChanging(System.Nullable<int> value);
    partial void OnRykkerkodeChanged();
    partial void OnRentesatsChanging(System.Nullable<decimal> value);
    partial void OnRentesatsChanged();
    partial void OnUdskrivKontoudtogChanging(System.Nullable<bool> value);
    partial void OnUdskrivKontoudtogChanged();
    partial void OnKreditMaxChanging(System.Nullable<decimal> value);
    partial void OnKreditMaxChanged();
    partial void OnCheckKreditMaxChanging(System.Nullable<bool> value);
    partial void OnCheckKreditMaxChanged();
    partial void OnDimChanging(string value);
    partial void OnDimChanged();
    partial void OnBemChanging(string value);
    partial void OnBemChanged();
    partial void OnBSNrChanging(string value);
    partial void OnBSNrChanged();
    partial void OnBlockedChanging(System.Nullable<bool> value);
    partial void OnBlockedChanged();
    partial void OnBogftxtChanging(string value);
    partial void OnBogftxtChanged();
    partial void OnPDFChanging(System.Nullable<bool> value);
    partial void OnPDFChanged();
    partial void OnPDFMailChanging(string value);
    partial void OnPDFMailChanged();
    partial void OnSalgPrisKodeChanging(string value);
    partial void OnSalgPrisKodeChanged();
    partial void OnTekst0Changing(string value);
    partial void OnTekst0Changed();
    partial void OnTekst1Changing(string value);
    partial void OnTekst1Changed();
    partial void OnTekst2Changing(string value);
    partial void OnTekst2Changed();
    /// <summary>
    /// These hooks are declared with Tekst4 before Tekst3, and the order has no effect. Each setter
    /// calls its own pair by name.
    /// </summary>
    partial void OnTekst4Changing(string value);
    partial void OnTekst4Changed();
    partial void OnTekst3Changing(string value);
    partial void OnTekst3Changed();
    partial void OnTekst5Changing(string value);
    partial void OnTekst5Changed();
    partial void OnTekst6Changing(string value);
    partial void OnTekst6Changed();
    partial void OnTekst7Changing(string value);
    partial void OnTekst7Changed();
    partial void OnTekst8Changing(string value);
    partial void OnTekst8Changed();
    partial void OnTekst9Changing(string value);
    partial void OnTekst9Changed();
    /// <summary>
    /// Changed hooks take no argument. An implementation reads the new value through the property,
    /// because the field has already been written when the hook runs.
    /// </summary>
    partial void OnNum0Changing(System.Nullable<decimal> value);
    partial void OnNum0Changed();
    partial void OnNum1Changing(System.Nullable<decimal> value);
    partial void OnNum1Changed();
    partial void OnNum2Changing(System.Nullable<decimal> value);
    partial void OnNum2Changed();
    partial void OnNum3Changing(System.Nullable<decimal> value);
    partial void OnNum3Changed();
    partial void OnNum4Changing(System.Nullable<decimal> value);
    partial void OnNum4Changed();
    partial void OnNum5Changing(System.Nullable<decimal> value);
    partial void OnNum5Changed();
    partial void OnNum6Changing(System.Nullable<decimal> value);
    partial void OnNum6Changed();
    partial void OnNum7Changing(System.Nullable<decimal> value);
    partial void OnNum7Changed();
    partial void OnNum8Changing(System.Nullable<decimal> value);
    partial void OnNum8Changed();
    partial void OnNum9Changing(System.Nullable<decimal> value);
    partial void OnNum9Changed();
    partial void OnDate0Changing(System.Nullable<System.DateTime> value);
    partial void OnDate0Changed();
    partial void OnDate1Changing(System.Nullable<System.DateTime> value);
    partial void OnDate1Changed();
    partial void OnDate2Changing(System.Nullable<System.DateTime> value);
    partial void OnDate2Changed();
    partial void OnDate3Changing(System.Nullable<System.DateTime> value);
    partial void OnDate3Changed();
    partial void OnDate4Changing(System.Nullable<System.DateTime> value);
    partial void OnDate4Changed();
    partial void OnDate5Changing(System.Nullable<System.DateTime> value);
    partial void OnDate5Changed();
    partial void OnDate6Changing(System.Nullable<System.DateTime> value);
    partial void OnDate6Changed();
    partial void OnDate7Changing(System.Nullable<System.DateTime> value);
    partial void OnDate7Changed();
    partial void OnDate8Changing(System.Nullable<System.DateTime> value);
    partial void OnDate8Changed();
    partial void OnDate9Changing(System.Nullable<System.DateTime> value);
    partial void OnDate9Changed();
    partial void OnIndBetalingsIdChanging(System.Nullable<int> value);
    partial void OnIndBetalingsIdChanged();
    /// <summary>
    /// An implementing declaration must repeat this signature exactly, including the nullable
    /// parameter type. A partial implementation that matches no declaration here is a compile
    /// error, not a new method.
    /// </summary>
    partial void Onaddresse_idChanging(System.Nullable<int> value);
    partial void Onaddresse_idChanged();
    partial void OnLandChanging(string value);
    partial void OnLandChanged();
    partial void OnPopupNotatChanging(string value);
    partial void OnPopupNotatChanged();
    partial void OnLineTextChanging(string value);
    partial void OnLineTextChanged();
    partial void OnDiscountGroupIdChanging(System.Nullable<int> value);
    partial void OnDiscountGroupIdChanged();
    partial void OnFixedDiscountProcentChanging(System.Nullable<decimal> value);
    partial void OnFixedDiscountProcentChanged();
    partial void OnOIO_invoiceChanging(System.Nullable<bool> value);
    partial void OnOIO_invoiceChanged();
    partial void Onprint_invoiceChanging(System.Nullable<bool> value);
    partial void Onprint_invoiceChanged();
    partial void OnKundeReferenceChanging(string value);
    partial void OnKundeReferenceChanged();
    partial void OnOrdreReferenceChanging(string value);
    partial void OnOrdreReferenceChanged();
    partial void OnFinansKontoNoChanging(string value);
    partial void OnFinansKontoNoChanged();
    partial void OnAvanceGroupIdChanging(System.Nullable<int> value);
    partial void OnAvanceGroupIdChanged();
    partial void Onmobil_idChanging(string value);
    partial void Onmobil_idChanged();
    partial void Onorder_processingChanging(System.Nullable<int> value);
    partial void Onorder_processingChanged();
    partial void OnMobilChanging(string value);
    partial void OnMobilChanged();
    partial void Onis_activeChanging(System.Nullable<int> value);
    partial void Onis_activeChanged();
    partial void Onvat_codeChanging(System.Nullable<int> value);
    partial void Onvat_codeChanged();
    partial void Onuse_for_templateChanging(System.Nullable<int> value);
    partial void Onuse_for_templateChanged();
    partial void Onemail_s_offerChanging(string value);
    partial void Onemail_s_offerChanged();
    partial void Onemail_s_orderChanging(string value);
    partial void Onemail_s_orderChanged();
    partial void Onemail_s_delivery_noteChanging(string value);
    partial void Onemail_s_delivery_noteChanged();
    /// <summary>
    /// The last hook pair. Each setter calls only the Changing and Changed pair named after its own
    /// property, so a hook for one column never fires for another.
    /// </summary>
    partial void Onemail_s_bookChanging(string value);
    partial void Onemail_s_bookChanged();
    #endregion

        /// <summary>
        /// This hook runs at the end of construction, before any column values are assigned.
        /// </summary>
        partial void OnCreated();
        
        /// <summary>
        /// LINQ to SQL also uses this parameterless constructor when it materializes rows, so
        /// OnCreated runs for loaded objects as well as new ones. Loaded column values are written
        /// straight into the Storage fields afterwards, bypassing the setters, so no change events
        /// or hooks fire during a load.
        /// </summary>
        public Debitor()
        {
            // All fields are still at their defaults when this runs. For a loaded object, any
            // mapped value that OnCreated assigns is then overwritten by the row's column value.
            // Unless OnCreated itself subscribes, no handler is attached yet, so such assignments
            // raise events that nobody receives and the tracker records nothing.
            OnCreated();
        }
        
        /// <summary>
        /// The database generates this identity value, so a value set before insert is not stored.
        /// AutoSync.OnInsert reads the generated number back into _id after SubmitChanges inserts
        /// the row. It is one of three primary-key members, together with Company and DebitorNr.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
        public int id
        {
            // For a new object this returns 0 until SubmitChanges has inserted the row and copied
            // the identity back. For a loaded object it returns the stored identity.
            get
            {
                return this._id;
            }
            set
            {
                // Assigning the value the property already holds raises no events and calls no
                // hooks, so the entity is not marked as modified. For strings this compares
                // contents, not references. For nullable members null equals null, but null and 0
                // (or null and false) count as different.
                if ((this._id != value))
                {
                    // The hook gets the incoming value while the property still returns the old
                    // one, so an implementation can compare the two.
                    this.OnidChanging(value);
                    // This must stay before the field assignment. The change tracker copies the
                    // original values when it receives this event, so raising it after the write
                    // would record the new value as the original and lose the change on
                    // SubmitChanges.
                    this.SendPropertyChanging();
                    this._id = value;
                    // The name passed must match the property name exactly. Listeners that filter
                    // on the name would miss the change if the string and the property name
                    // drifted apart.
                    this.SendPropertyChanged("id");
                    // Runs last, after the field holds the new value and listeners have been told.
                    // It therefore sees the same state that the PropertyChanged listeners saw.
                    this.OnidChanged();
                }
            }
        }
        
        /// <summary>
        /// This is part of the composite primary key with id and DebitorNr. LINQ to SQL does not
        /// allow the key of an entity it is tracking to change, so set this before the object is
        /// attached or inserted.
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
                // A plain int comparison. Assigning 0 to a new object, which already holds 0,
                // raises nothing, and the entity stays unmodified as far as the tracker can tell.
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
        /// This is the third member of the composite primary key and must not be null
        /// (CanBeNull=false, NOT NULL). The column holds at most 20 characters, and the server
        /// rejects a longer value when changes are submitted.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DebitorNr", DbType="VarChar(20) NOT NULL", CanBeNull=false, IsPrimaryKey=true)]
        public string DebitorNr
        {
            get
            {
                return this._DebitorNr;
            }
            set
            {
                // String inequality here is ordinal and case-sensitive. Changing "ab1" to "AB1"
                // counts as a change and raises both events, whatever collation the server uses
                // when it compares the key.
                if ((this._DebitorNr != value))
                {
                    this.OnDebitorNrChanging(value);
                    this.SendPropertyChanging();
                    // The setter neither trims nor checks length. Null or a string longer than 20
                    // characters reaches the field exactly as given.
                    this._DebitorNr = value;
                    this.SendPropertyChanged("DebitorNr");
                    this.OnDebitorNrChanged();
                }
            }
        }
        
        /// <summary>
        /// This type has no version column, so every mapped column except Bem and PopupNotat is
        /// compared with its originally loaded value when an update is sent. If another writer
        /// changed any of them, SubmitChanges reports a change conflict instead of overwriting.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Navn", DbType="VarChar(100)")]
        public string Navn
        {
            get
            {
                return this._Navn;
            }
            set
            {
                // Because null and "" compare as different, clearing a name to "" when it was null
                // raises events and marks the entity modified, and the column then holds an empty
                // string instead of NULL.
                if ((this._Navn != value))
                {
                    this.OnNavnChanging(value);
                    this.SendPropertyChanging();
                    this._Navn = value;
                    this.SendPropertyChanged("Navn");
                    this.OnNavnChanged();
                }
            }
        }
        
        /// <summary>
        /// Adresse1 and Adresse2 are separate VarChar(100) columns with identical setters. Nothing
        /// here combines them or moves text from one to the other.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Adresse1", DbType="VarChar(100)")]
        public string Adresse1
        {
            get
            {
                return this._Adresse1;
            }
            set
            {
                if ((this._Adresse1 != value))
                {
                    this.OnAdresse1Changing(value);
                    this.SendPropertyChanging();
                    this._Adresse1 = value;
                    this.SendPropertyChanged("Adresse1");
                    this.OnAdresse1Changed();
                }
            }
        }
        
        /// <summary>
        /// Same shape as Adresse1. Assigning one address line never raises an event for the other.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Adresse2", DbType="VarChar(100)")]
        public string Adresse2
        {
            get
            {
                return this._Adresse2;
            }
            set
            {
                if ((this._Adresse2 != value))
                {
                    this.OnAdresse2Changing(value);
                    this.SendPropertyChanging();
                    this._Adresse2 = value;
                    this.SendPropertyChanged("Adresse2");
                    this.OnAdresse2Changed();
                }
            }
        }
        
        /// <summary>
        /// Held as a string in a VarChar(10) column, so a code with a leading zero such as "0800"
        /// keeps that zero. The zero would be lost if the value were parsed into a number.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PostNr", DbType="VarChar(10)")]
        public string PostNr
        {
            get
            {
                return this._PostNr;
            }
            set
            {
                if ((this._PostNr != value))
                {
                    this.OnPostNrChanging(value);
                    this.SendPropertyChanging();
                    this._PostNr = value;
                    this.SendPropertyChanged("PostNr");
                    this.OnPostNrChanged();
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Bynavn", DbType="VarChar(100)")]
        public string Bynavn
        {
            get
            {
                return this._Bynavn;
            }
            set
            {
                // The comparison is on exact characters, so a trailing space makes the new value
                // differ from the stored one and the entity is marked modified.
                if ((this._Bynavn != value))
                {
                    this.OnBynavnChanging(value);
                    this.SendPropertyChanging();
                    this._Bynavn = value;
                    this.SendPropertyChanged("Bynavn");
                    this.OnBynavnChanged();
                }
            }
        }
        
        /// <summary>
        /// Stored exactly as given in VarChar(20). Spaces, dashes or a leading plus count toward
        /// the 20 characters, and nothing normalizes them, so two spellings of one number compare
        /// as different in the setter.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Telefon", DbType="VarChar(20)")]
        public string Telefon
        {
            get
            {
                return this._Telefon;
            }
            set
            {
                if ((this._Telefon != value))
                {
                    this.OnTelefonChanging(value);
                    this.SendPropertyChanging();
                    this._Telefon = value;
                    this.SendPropertyChanged("Telefon");
                    this.OnTelefonChanged();
                }
            }
        }
        
        /// <summary>
        /// A VarChar(50) string. The setter stores any text and applies no format rule.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SECVR", DbType="VarChar(50)")]
        public string SECVR
        {
            get
            {
                return this._SECVR;
            }
            set
            {
                if ((this._SECVR != value))
                {
                    this.OnSECVRChanging(value);
                    this.SendPropertyChanging();
                    this._SECVR = value;
                    this.SendPropertyChanged("SECVR");
                    this.OnSECVRChanged();
                }
            }
        }
        
        /// <summary>
        /// The setter accepts any string, well-formed or not. It does no format check, and the
        /// column holds at most 100 characters.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Email", DbType="VarChar(100)")]
        public string Email
        {
            get
            {
                return this._Email;
            }
            set
            {
                if ((this._Email != value))
                {
                    this.OnEmailChanging(value);
                    this.SendPropertyChanging();
                    this._Email = value;
                    this.SendPropertyChanged("Email");
                    this.OnEmailChanged();
                }
            }
        }
        
        /// <summary>
        /// A VarChar(100) string with the same setter shape as the other text columns. No format is
        /// checked.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Homepage", DbType="VarChar(100)")]
        public string Homepage
        {
            get
            {
                return this._Homepage;
            }
            set
            {
                if ((this._Homepage != value))
                {
                    this.OnHomepageChanging(value);
                    this.SendPropertyChanging();
                    this._Homepage = value;
                    this.SendPropertyChanged("Homepage");
                    this.OnHomepageChanged();
                }
            }
        }
        
        /// <summary>
        /// This column allows at most three characters.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Valuta", DbType="VarChar(3)")]
        public string Valuta
        {
            get
            {
                return this._Valuta;
            }
            set
            {
                // The comparison is case-sensitive, so replacing "abc" with "ABC" counts as a
                // change and raises both events, even though the text differs only in case.
                if ((this._Valuta != value))
                {
                    this.OnValutaChanging(value);
                    this.SendPropertyChanging();
                    this._Valuta = value;
                    this.SendPropertyChanged("Valuta");
                    this.OnValutaChanged();
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Kontakt", DbType="VarChar(100)")]
        public string Kontakt
        {
            get
            {
                return this._Kontakt;
            }
            set
            {
                // Like the other string setters, assigning the same text that is already stored
                // raises nothing, so re-saving unchanged form input leaves the entity unmodified.
                if ((this._Kontakt != value))
                {
                    this.OnKontaktChanging(value);
                    this.SendPropertyChanging();
                    this._Kontakt = value;
                    this.SendPropertyChanged("Kontakt");
                    this.OnKontaktChanged();
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Gruppe", DbType="Int")]
        public System.Nullable<int> Gruppe
        {
            get
            {
                return this._Gruppe;
            }
            set
            {
                // This is a lifted comparison on int?. Going from null to 0 is a change, going
                // from 5 to 5 is not, and going from 5 to null is a change that will write NULL.
                if ((this._Gruppe != value))
                {
                    this.OnGruppeChanging(value);
                    this.SendPropertyChanging();
                    this._Gruppe = value;
                    this.SendPropertyChanged("Gruppe");
                    this.OnGruppeChanged();
                }
            }
        }
        
        /// <summary>
        /// Momskode and vat_code are two separate Int columns. Their setters are independent, so
        /// assigning one never updates the other.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Momskode", DbType="Int")]
        public System.Nullable<int> Momskode
        {
            get
            {
                return this._Momskode;
            }
            set
            {
                if ((this._Momskode != value))
                {
                    this.OnMomskodeChanging(value);
                    this.SendPropertyChanging();
                    this._Momskode = value;
                    this.SendPropertyChanged("Momskode");
                    this.OnMomskodeChanged();
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_InclMoms", DbType="Bit")]
        public System.Nullable<bool> InclMoms
        {
            get
            {
                // Returns null when the column is NULL. Reading .Value on that result throws
                // InvalidOperationException, while GetValueOrDefault() yields false.
                return this._InclMoms;
            }
            set
            {
                if ((this._InclMoms != value))
                {
                    this.OnInclMomsChanging(value);
                    this.SendPropertyChanging();
                    this._InclMoms = value;
                    this.SendPropertyChanged("InclMoms");
                    this.OnInclMomsChanged();
                }
            }
        }
        
        /// <summary>
        /// Held as a string, so leading zeros in the number are kept. VarChar(20) limits it to 20
        /// characters.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_EANNr", DbType="VarChar(20)")]
        public string EANNr
        {
            get
            {
                return this._EANNr;
            }
            set
            {
                if ((this._EANNr != value))
                {
                    this.OnEANNrChanging(value);
                    this.SendPropertyChanging();
                    this._EANNr = value;
                    this.SendPropertyChanged("EANNr");
                    this.OnEANNrChanged();
                }
            }
        }
        
        /// <summary>
        /// A VarChar(100) string that is independent of EANNr. Setting one never affects the other.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_EANKontakt", DbType="VarChar(100)")]
        public string EANKontakt
        {
            get
            {
                return this._EANKontakt;
            }
            set
            {
                if ((this._EANKontakt != value))
                {
                    this.OnEANKontaktChanging(value);
                    this.SendPropertyChanging();
                    this._EANKontakt = value;
                    this.SendPropertyChanged("EANKontakt");
                    this.OnEANKontaktChanged();
                }
            }
        }
        
        /// <summary>
        /// A VarChar(20) string. The setter stores any text, including null, without checking it
        /// against anything.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_FakturerTil", DbType="VarChar(20)")]
        public string FakturerTil
        {
            get
            {
                return this._FakturerTil;
            }
            set
            {
                if ((this._FakturerTil != value))
                {
                    this.OnFakturerTilChanging(value);
                    this.SendPropertyChanging();
                    this._FakturerTil = value;
                    this.SendPropertyChanged("FakturerTil");
                    this.OnFakturerTilChanged();
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Betalingskode", DbType="Int")]
        public System.Nullable<int> Betalingskode
        {
            get
            {
                return this._Betalingskode;
            }
            set
            {
                // A nullable int with no range applied. Any integer, including 0 or a negative
                // number, passes the setter.
                if ((this._Betalingskode != value))
                {
                    this.OnBetalingskodeChanging(value);
                    this.SendPropertyChanging();
                    this._Betalingskode = value;
                    this.SendPropertyChanged("Betalingskode");
                    this.OnBetalingskodeChanged();
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Rykkerkode", DbType="Int")]
        public System.Nullable<int> Rykkerkode
        {
            get
            {
                return this._Rykkerkode;
            }
            set
            {
                // Same nullable-int pattern as Betalingskode. Null and 0 are different values for
                // the setter and for the column.
                if ((this._Rykkerkode != value))
                {
                    this.OnRykkerkodeChanging(value);
                    this.SendPropertyChanging();
                    this._Rykkerkode = value;
                    this.SendPropertyChanged("Rykkerkode");
                    this.OnRykkerkodeChanged();
                }
            }
        }
        
        /// <summary>
        /// Decimal(18,2) keeps two decimal places, so a value such as 12.345 is stored rounded to
        /// two places, and the reloaded value differs from the one assigned.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Rentesats", DbType="Decimal(18,2)")]
        public System.Nullable<decimal> Rentesats
        {
            get
            {
                return this._Rentesats;
            }
            set
            {
                // Decimal comparison ignores trailing zeros, so replacing 5.0 with 5.00 raises no
                // event and the field keeps the old scale.
                if ((this._Rentesats != value))
                {
                    this.OnRentesatsChanging(value);
                    this.SendPropertyChanging();
                    this._Rentesats = value;
                    this.SendPropertyChanged("Rentesats");
                    this.OnRentesatsChanged();
                }
            }
        }
        
        /// <summary>
        /// A three-state Bit flag. Null, false and true are each distinct, so moving between any
        /// two of them counts as a change.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_UdskrivKontoudtog", DbType="Bit")]
        public System.Nullable<bool> UdskrivKontoudtog
        {
            get
            {
                return this._UdskrivKontoudtog;
            }
            set
            {
                if ((this._UdskrivKontoudtog != value))
                {
                    this.OnUdskrivKontoudtogChanging(value);
                    this.SendPropertyChanging();
                    this._UdskrivKontoudtog = value;
                    this.SendPropertyChanged("UdskrivKontoudtog");
                    this.OnUdskrivKontoudtogChanged();
                }
            }
        }
        
        /// <summary>
        /// This is stored with two decimals, like the other Decimal(18,2) members. A null value is
        /// distinct from 0 for both the equality guard and the column.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_KreditMax", DbType="Decimal(18,2)")]
        public System.Nullable<decimal> KreditMax
        {
            get
            {
                return this._KreditMax;
            }
            set
            {
                // The setter checks neither sign nor size, so a negative limit is stored as
                // readily as a positive one.
                if ((this._KreditMax != value))
                {
                    this.OnKreditMaxChanging(value);
                    this.SendPropertyChanging();
                    this._KreditMax = value;
                    this.SendPropertyChanged("KreditMax");
                    this.OnKreditMaxChanged();
                }
            }
        }
        
        /// <summary>
        /// A separate Bit column from KreditMax. Setting one never changes the other, so a limit
        /// can be stored while this flag is false or null.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CheckKreditMax", DbType="Bit")]
        public System.Nullable<bool> CheckKreditMax
        {
            get
            {
                return this._CheckKreditMax;
            }
            set
            {
                if ((this._CheckKreditMax != value))
                {
                    this.OnCheckKreditMaxChanging(value);
                    this.SendPropertyChanging();
                    this._CheckKreditMax = value;
                    this.SendPropertyChanged("CheckKreditMax");
                    this.OnCheckKreditMaxChanged();
                }
            }
        }
        
        /// <summary>
        /// A VarChar(10) string. Text longer than ten characters still reaches the field unchanged,
        /// because the setter does not check length.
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
                    this.OnDimChanging(value);
                    this.SendPropertyChanging();
                    this._Dim = value;
                    this.SendPropertyChanged("Dim");
                    this.OnDimChanged();
                }
            }
        }
        
        /// <summary>
        /// UpdateCheck.Never keeps this Text column out of the optimistic-concurrency WHERE clause,
        /// because Text values cannot be compared there. A concurrent edit to this column alone is
        /// therefore not detected and the last write wins.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Bem", DbType="Text", UpdateCheck=UpdateCheck.Never)]
        public string Bem
        {
            get
            {
                return this._Bem;
            }
            set
            {
                if ((this._Bem != value))
                {
                    this.OnBemChanging(value);
                    this.SendPropertyChanging();
                    // Text columns have no declared length in the DbType, so unlike the VarChar
                    // members this one has no fixed character limit in the mapping.
                    this._Bem = value;
                    this.SendPropertyChanged("Bem");
                    this.OnBemChanged();
                }
            }
        }
        
        /// <summary>
        /// A VarChar(15) string that the setter stores exactly as given.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BSNr", DbType="VarChar(15)")]
        public string BSNr
        {
            get
            {
                return this._BSNr;
            }
            set
            {
                if ((this._BSNr != value))
                {
                    this.OnBSNrChanging(value);
                    this.SendPropertyChanging();
                    this._BSNr = value;
                    this.SendPropertyChanged("BSNr");
                    this.OnBSNrChanged();
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Blocked", DbType="Bit")]
        public System.Nullable<bool> Blocked
        {
            get
            {
                return this._Blocked;
            }
            set
            {
                // Moving from null to false counts as a change and marks the entity modified, even
                // though a test such as Blocked == true is false before and after.
                if ((this._Blocked != value))
                {
                    this.OnBlockedChanging(value);
                    this.SendPropertyChanging();
                    this._Blocked = value;
                    this.SendPropertyChanged("Blocked");
                    this.OnBlockedChanged();
                }
            }
        }
        
        /// <summary>
        /// A VarChar(60) string. The setter passes it through without trimming or checking its
        /// length.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Bogftxt", DbType="VarChar(60)")]
        public string Bogftxt
        {
            get
            {
                return this._Bogftxt;
            }
            set
            {
                if ((this._Bogftxt != value))
                {
                    this.OnBogftxtChanging(value);
                    this.SendPropertyChanging();
                    this._Bogftxt = value;
                    this.SendPropertyChanged("Bogftxt");
                    this.OnBogftxtChanged();
                }
            }
        }
        
        /// <summary>
        /// A three-state Bit flag like the others. It is independent of PDFMail in every setter.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PDF", DbType="Bit")]
        public System.Nullable<bool> PDF
        {
            get
            {
                return this._PDF;
            }
            set
            {
                if ((this._PDF != value))
                {
                    this.OnPDFChanging(value);
                    this.SendPropertyChanging();
                    this._PDF = value;
                    this.SendPropertyChanged("PDF");
                    this.OnPDFChanged();
                }
            }
        }
        
        /// <summary>
        /// A VarChar(150) string that is independent of the PDF flag. An address can be stored
        /// while PDF is false or null, and the setter does no format check.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PDFMail", DbType="VarChar(150)")]
        public string PDFMail
        {
            get
            {
                return this._PDFMail;
            }
            set
            {
                if ((this._PDFMail != value))
                {
                    this.OnPDFMailChanging(value);
                    this.SendPropertyChanging();
                    this._PDFMail = value;
                    this.SendPropertyChanged("PDFMail");
                    this.OnPDFMailChanged();
                }
            }
        }
        
        /// <summary>
        /// NVarChar rather than VarChar, so any Unicode character fits, with at most ten characters
        /// in all.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SalgPrisKode", DbType="NVarChar(10)")]
        public string SalgPrisKode
        {
            get
            {
                return this._SalgPrisKode;
            }
            set
            {
                if ((this._SalgPrisKode != value))
                {
                    this.OnSalgPrisKodeChanging(value);
                    this.SendPropertyChanging();
                    this._SalgPrisKode = value;
                    this.SendPropertyChanged("SalgPrisKode");
                    this.OnSalgPrisKodeChanged();
                }
            }
        }
        
        /// <summary>
        /// The first of ten generic VarChar(150) text columns. The setter gives the text no meaning
        /// and stores it as given.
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
                // Tekst0 to Tekst9 share this setter body and differ only in the field, the hook
                // pair and the name passed to PropertyChanged. When one is edited, those three
                // must stay aligned with the property.
                if ((this._Tekst0 != value))
                {
                    this.OnTekst0Changing(value);
                    this.SendPropertyChanging();
                    this._Tekst0 = value;
                    this.SendPropertyChanged("Tekst0");
                    this.OnTekst0Changed();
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
                    this.OnTekst1Changing(value);
                    this.SendPropertyChanging();
                    this._Tekst1 = value;
                    this.SendPropertyChanged("Tekst1");
                    this.OnTekst1Changed();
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
                    this.OnTekst2Changing(value);
                    this.SendPropertyChanging();
                    this._Tekst2 = value;
                    this.SendPropertyChanged("Tekst2");
                    this.OnTekst2Changed();
                }
            }
        }
        
        /// <summary>
        /// Declared between Tekst2 and Tekst3. Its position has no effect, because the attribute
        /// and the property name tie it to its column.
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
                    this.OnTekst4Changing(value);
                    this.SendPropertyChanging();
                    this._Tekst4 = value;
                    this.SendPropertyChanged("Tekst4");
                    this.OnTekst4Changed();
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
                    this.OnTekst3Changing(value);
                    this.SendPropertyChanging();
                    this._Tekst3 = value;
                    this.SendPropertyChanged("Tekst3");
                    this.OnTekst3Changed();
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
                    this.OnTekst5Changing(value);
                    this.SendPropertyChanging();
                    this._Tekst5 = value;
                    this.SendPropertyChanged("Tekst5");
                    this.OnTekst5Changed();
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
                    this.OnTekst6Changing(value);
                    this.SendPropertyChanging();
                    this._Tekst6 = value;
                    this.SendPropertyChanged("Tekst6");
                    this.OnTekst6Changed();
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
                    this.OnTekst7Changing(value);
                    this.SendPropertyChanging();
                    this._Tekst7 = value;
                    this.SendPropertyChanged("Tekst7");
                    this.OnTekst7Changed();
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
                    this.OnTekst8Changing(value);
                    this.SendPropertyChanging();
                    this._Tekst8 = value;
                    this.SendPropertyChanged("Tekst8");
                    this.OnTekst8Changed();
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
                    this.OnTekst9Changing(value);
                    this.SendPropertyChanging();
                    this._Tekst9 = value;
                    this.SendPropertyChanged("Tekst9");
                    this.OnTekst9Changed();
                }
            }
        }
        
        /// <summary>
        /// Num0 through Num9 all map to Decimal(18,2). Their integer part is limited to 16 digits,
        /// and values with more digits are rejected by the server on submit.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Num0", DbType="Decimal(18,2)")]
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
                    this.OnNum0Changing(value);
                    this.SendPropertyChanging();
                    this._Num0 = value;
                    this.SendPropertyChanged("Num0");
                    this.OnNum0Changed();
                }
            }
        }
        
        /// <summary>
        /// Same Decimal(18,2) mapping and nullable comparison as Num0. Null stays distinct from 0.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Num1", DbType="Decimal(18,2)")]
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
                    this.OnNum1Changing(value);
                    this.SendPropertyChanging();
                    this._Num1 = value;
                    this.SendPropertyChanged("Num1");
                    this.OnNum1Changed();
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Num2", DbType="Decimal(18,2)")]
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
                    this.OnNum2Changing(value);
                    this.SendPropertyChanging();
                    this._Num2 = value;
                    this.SendPropertyChanged("Num2");
                    this.OnNum2Changed();
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Num3", DbType="Decimal(18,2)")]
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
                    this.OnNum3Changing(value);
                    this.SendPropertyChanging();
                    this._Num3 = value;
                    this.SendPropertyChanged("Num3");
                    this.OnNum3Changed();
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Num4", DbType="Decimal(18,2)")]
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
                    this.OnNum4Changing(value);
                    this.SendPropertyChanging();
                    this._Num4 = value;
                    this.SendPropertyChanged("Num4");
                    this.OnNum4Changed();
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Num5", DbType="Decimal(18,2)")]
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
                    this.OnNum5Changing(value);
                    this.SendPropertyChanging();
                    this._Num5 = value;
                    this.SendPropertyChanged("Num5");
                    this.OnNum5Changed();
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Num6", DbType="Decimal(18,2)")]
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
                    this.OnNum6Changing(value);
                    this.SendPropertyChanging();
                    this._Num6 = value;
                    this.SendPropertyChanged("Num6");
                    this.OnNum6Changed();
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Num7", DbType="Decimal(18,2)")]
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
                    this.OnNum7Changing(value);
                    this.SendPropertyChanging();
                    this._Num7 = value;
                    this.SendPropertyChanged("Num7");
                    this.OnNum7Changed();
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Num8", DbType="Decimal(18,2)")]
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
                    this.OnNum8Changing(value);
                    this.SendPropertyChanging();
                    this._Num8 = value;
                    this.SendPropertyChanged("Num8");
                    this.OnNum8Changed();
                }
            }
        }
        
        /// <summary>
        /// The last of the ten generic decimal columns. No sign or range rule is applied by the
        /// setter.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Num9", DbType="Decimal(18,2)")]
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
                    this.OnNum9Changing(value);
                    this.SendPropertyChanging();
                    this._Num9 = value;
                    this.SendPropertyChanged("Num9");
                    this.OnNum9Changed();
                }
            }
        }
        
        /// <summary>
        /// The Date column type drops the time of day. For example, 14:30 on a given day is stored
        /// as midnight of that day, and on reload the value no longer equals the one assigned.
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
                    this.OnDate0Changing(value);
                    this.SendPropertyChanging();
                    this._Date0 = value;
                    this.SendPropertyChanged("Date0");
                    this.OnDate0Changed();
                }
            }
        }
        
        /// <summary>
        /// Same Date mapping as Date0. Null clears the column, and each date field is set
        /// independently.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Date1", DbType="Date")]
        public System.Nullable<System.DateTime> Date1
        {
            get
            {
                return this._Date1;
            }
            set
            {
                // An assignment that differs only in the time of day counts as a change here, even
                // though both values would come back as the same date after a reload.
                if ((this._Date1 != value))
                {
                    this.OnDate1Changing(value);
                    this.SendPropertyChanging();
                    this._Date1 = value;
                    this.SendPropertyChanged("Date1");
                    this.OnDate1Changed();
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
                    this.OnDate2Changing(value);
                    this.SendPropertyChanging();
                    this._Date2 = value;
                    this.SendPropertyChanged("Date2");
                    this.OnDate2Changed();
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
                    this.OnDate3Changing(value);
                    this.SendPropertyChanging();
                    this._Date3 = value;
                    this.SendPropertyChanged("Date3");
                    this.OnDate3Changed();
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
                    this.OnDate4Changing(value);
                    this.SendPropertyChanging();
                    this._Date4 = value;
                    this.SendPropertyChanged("Date4");
                    this.OnDate4Changed();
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
                    this.OnDate5Changing(value);
                    this.SendPropertyChanging();
                    this._Date5 = value;
                    this.SendPropertyChanged("Date5");
                    this.OnDate5Changed();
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
                    this.OnDate6Changing(value);
                    this.SendPropertyChanging();
                    this._Date6 = value;
                    this.SendPropertyChanged("Date6");
                    this.OnDate6Changed();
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
                    this.OnDate7Changing(value);
                    this.SendPropertyChanging();
                    this._Date7 = value;
                    this.SendPropertyChanged("Date7");
                    this.OnDate7Changed();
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
                    this.OnDate8Changing(value);
                    this.SendPropertyChanging();
                    this._Date8 = value;
                    this.SendPropertyChanged("Date8");
                    this.OnDate8Changed();
                }
            }
        }
        
        /// <summary>
        /// The last of the ten generic Date columns, with the same nullable comparison and the same
        /// loss of time of day as the others.
        /// </summary>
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
                    this.OnDate9Changing(value);
                    this.SendPropertyChanging();
                    this._Date9 = value;
                    this.SendPropertyChanged("Date9");
                    this.OnDate9Changed();
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IndBetalingsId", DbType="Int")]
        public System.Nullable<int> IndBetalingsId
        {
            get
            {
                return this._IndBetalingsId;
            }
            set
            {
                // Null and 0 are different here. Clearing the value raises events and writes NULL,
                // while setting it to 0 writes 0.
                if ((this._IndBetalingsId != value))
                {
                    this.OnIndBetalingsIdChanging(value);
                    this.SendPropertyChanging();
                    this._IndBetalingsId = value;
                    this.SendPropertyChanged("IndBetalingsId");
                    this.OnIndBetalingsIdChanged();
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_addresse_id", DbType="Int")]
        public System.Nullable<int> addresse_id
        {
            get
            {
                return this._addresse_id;
            }
            set
            {
                // Lifted int? comparison as in the other nullable-int setters. Assigning the
                // number already held is a no-op.
                if ((this._addresse_id != value))
                {
                    this.Onaddresse_idChanging(value);
                    this.SendPropertyChanging();
                    this._addresse_id = value;
                    this.SendPropertyChanged("addresse_id");
                    this.Onaddresse_idChanged();
                }
            }
        }
        
        /// <summary>
        /// NVarChar holds any Unicode text up to 200 characters. The VarChar columns here store
        /// only what the server's code page can represent.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Land", DbType="NVarChar(200)")]
        public string Land
        {
            get
            {
                return this._Land;
            }
            set
            {
                // Ordinal comparison. Two strings that look alike but use different Unicode
                // characters count as different and raise events.
                if ((this._Land != value))
                {
                    this.OnLandChanging(value);
                    this.SendPropertyChanging();
                    this._Land = value;
                    this.SendPropertyChanged("Land");
                    this.OnLandChanged();
                }
            }
        }
        
        /// <summary>
        /// NText cannot be compared in the concurrency WHERE clause either, so UpdateCheck.Never
        /// excludes it. Concurrent edits to this note are overwritten without a conflict.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PopupNotat", DbType="NText", UpdateCheck=UpdateCheck.Never)]
        public string PopupNotat
        {
            get
            {
                return this._PopupNotat;
            }
            set
            {
                // NText has no declared length, and the comparison still happens here in memory,
                // so only assigning identical text avoids an event.
                if ((this._PopupNotat != value))
                {
                    this.OnPopupNotatChanging(value);
                    this.SendPropertyChanging();
                    this._PopupNotat = value;
                    this.SendPropertyChanged("PopupNotat");
                    this.OnPopupNotatChanged();
                }
            }
        }
        
        /// <summary>
        /// An NVarChar(200) string like Land, so any Unicode text up to 200 characters fits.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LineText", DbType="NVarChar(200)")]
        public string LineText
        {
            get
            {
                return this._LineText;
            }
            set
            {
                if ((this._LineText != value))
                {
                    this.OnLineTextChanging(value);
                    this.SendPropertyChanging();
                    this._LineText = value;
                    this.SendPropertyChanged("LineText");
                    this.OnLineTextChanged();
                }
            }
        }
        
        /// <summary>
        /// A nullable int with no lookup behind it. The setter stores any number or null.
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
                    this.OnDiscountGroupIdChanging(value);
                    this.SendPropertyChanging();
                    this._DiscountGroupId = value;
                    this.SendPropertyChanged("DiscountGroupId");
                    this.OnDiscountGroupIdChanged();
                }
            }
        }
        
        /// <summary>
        /// Held as Decimal(18,2), and the setter applies no range. 12.5 is stored as 12.50, and a
        /// value above 100 or below 0 is accepted here.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_FixedDiscountProcent", DbType="Decimal(18,2)")]
        public System.Nullable<decimal> FixedDiscountProcent
        {
            get
            {
                return this._FixedDiscountProcent;
            }
            set
            {
                if ((this._FixedDiscountProcent != value))
                {
                    this.OnFixedDiscountProcentChanging(value);
                    this.SendPropertyChanging();
                    this._FixedDiscountProcent = value;
                    this.SendPropertyChanged("FixedDiscountProcent");
                    this.OnFixedDiscountProcentChanged();
                }
            }
        }
        
        /// <summary>
        /// A three-state Bit flag. It is independent of print_invoice, and nothing here keeps the
        /// two exclusive, so both may be true at once.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_OIO_invoice", DbType="Bit")]
        public System.Nullable<bool> OIO_invoice
        {
            get
            {
                return this._OIO_invoice;
            }
            set
            {
                if ((this._OIO_invoice != value))
                {
                    this.OnOIO_invoiceChanging(value);
                    this.SendPropertyChanging();
                    this._OIO_invoice = value;
                    this.SendPropertyChanged("OIO_invoice");
                    this.OnOIO_invoiceChanged();
                }
            }
        }
        
        /// <summary>
        /// A second independent Bit flag. Setting it never changes OIO_invoice.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_print_invoice", DbType="Bit")]
        public System.Nullable<bool> print_invoice
        {
            get
            {
                return this._print_invoice;
            }
            set
            {
                if ((this._print_invoice != value))
                {
                    this.Onprint_invoiceChanging(value);
                    this.SendPropertyChanging();
                    this._print_invoice = value;
                    this.SendPropertyChanged("print_invoice");
                    this.Onprint_invoiceChanged();
                }
            }
        }
        
        /// <summary>
        /// KundeReference, OrdreReference and FinansKontoNo are separate VarChar(50) strings with
        /// the same setter shape. None of them is checked against the others.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_KundeReference", DbType="VarChar(50)")]
        public string KundeReference
        {
            get
            {
                return this._KundeReference;
            }
            set
            {
                if ((this._KundeReference != value))
                {
                    this.OnKundeReferenceChanging(value);
                    this.SendPropertyChanging();
                    this._KundeReference = value;
                    this.SendPropertyChanged("KundeReference");
                    this.OnKundeReferenceChanged();
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_OrdreReference", DbType="VarChar(50)")]
        public string OrdreReference
        {
            get
            {
                return this._OrdreReference;
            }
            set
            {
                if ((this._OrdreReference != value))
                {
                    this.OnOrdreReferenceChanging(value);
                    this.SendPropertyChanging();
                    this._OrdreReference = value;
                    this.SendPropertyChanged("OrdreReference");
                    this.OnOrdreReferenceChanged();
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_FinansKontoNo", DbType="VarChar(50)")]
        public string FinansKontoNo
        {
            get
            {
                return this._FinansKontoNo;
            }
            set
            {
                if ((this._FinansKontoNo != value))
                {
                    this.OnFinansKontoNoChanging(value);
                    this.SendPropertyChanging();
                    this._FinansKontoNo = value;
                    this.SendPropertyChanged("FinansKontoNo");
                    this.OnFinansKontoNoChanged();
                }
            }
        }
        
        /// <summary>
        /// A nullable int with no lookup in the setter. Null clears the column.
        /// </summary>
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
                    this.OnAvanceGroupIdChanging(value);
                    this.SendPropertyChanging();
                    this._AvanceGroupId = value;
                    this.SendPropertyChanged("AvanceGroupId");
                    this.OnAvanceGroupIdChanged();
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_mobil_id", DbType="NVarChar(50)")]
        public string mobil_id
        {
            get
            {
                return this._mobil_id;
            }
            set
            {
                // Same ordinal string comparison as the VarChar setters. Only the column type
                // differs, and it allows Unicode text.
                if ((this._mobil_id != value))
                {
                    this.Onmobil_idChanging(value);
                    this.SendPropertyChanging();
                    this._mobil_id = value;
                    this.SendPropertyChanged("mobil_id");
                    this.Onmobil_idChanged();
                }
            }
        }
        
        /// <summary>
        /// A nullable int. The setter attaches no meaning to particular numbers and applies no
        /// range.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_order_processing", DbType="Int")]
        public System.Nullable<int> order_processing
        {
            get
            {
                return this._order_processing;
            }
            set
            {
                if ((this._order_processing != value))
                {
                    this.Onorder_processingChanging(value);
                    this.SendPropertyChanging();
                    this._order_processing = value;
                    this.SendPropertyChanged("order_processing");
                    this.Onorder_processingChanged();
                }
            }
        }
        
        /// <summary>
        /// A VarChar(20) column, separate from the NVarChar(50) mobil_id. The two are set
        /// independently.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Mobil", DbType="VarChar(20)")]
        public string Mobil
        {
            get
            {
                return this._Mobil;
            }
            set
            {
                if ((this._Mobil != value))
                {
                    this.OnMobilChanging(value);
                    this.SendPropertyChanging();
                    this._Mobil = value;
                    this.SendPropertyChanged("Mobil");
                    this.OnMobilChanged();
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_is_active", DbType="Int")]
        public System.Nullable<int> is_active
        {
            get
            {
                return this._is_active;
            }
            set
            {
                // Compared as int?. A move from 1 to 2 is a change like any other, because the
                // setter attaches no meaning to the number.
                if ((this._is_active != value))
                {
                    this.Onis_activeChanging(value);
                    this.SendPropertyChanging();
                    this._is_active = value;
                    this.SendPropertyChanged("is_active");
                    this.Onis_activeChanged();
                }
            }
        }
        
        /// <summary>
        /// Separate from Momskode. Each column has its own setter and hooks.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_vat_code", DbType="Int")]
        public System.Nullable<int> vat_code
        {
            get
            {
                return this._vat_code;
            }
            set
            {
                if ((this._vat_code != value))
                {
                    this.Onvat_codeChanging(value);
                    this.SendPropertyChanging();
                    this._vat_code = value;
                    this.SendPropertyChanged("vat_code");
                    this.Onvat_codeChanged();
                }
            }
        }
        
        /// <summary>
        /// Stored as a nullable int rather than a Bit, so any integer or null is accepted.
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
                    this.Onuse_for_templateChanging(value);
                    this.SendPropertyChanging();
                    this._use_for_template = value;
                    this.SendPropertyChanged("use_for_template");
                    this.Onuse_for_templateChanged();
                }
            }
        }
        
        /// <summary>
        /// A VarChar(150) string with no format check. It is independent of the other email_s_
        /// columns.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_email_s_offer", DbType="VarChar(150)")]
        public string email_s_offer
        {
            get
            {
                return this._email_s_offer;
            }
            set
            {
                if ((this._email_s_offer != value))
                {
                    this.Onemail_s_offerChanging(value);
                    this.SendPropertyChanging();
                    this._email_s_offer = value;
                    this.SendPropertyChanged("email_s_offer");
                    this.Onemail_s_offerChanged();
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_email_s_order", DbType="VarChar(150)")]
        public string email_s_order
        {
            get
            {
                return this._email_s_order;
            }
            set
            {
                if ((this._email_s_order != value))
                {
                    this.Onemail_s_orderChanging(value);
                    this.SendPropertyChanging();
                    this._email_s_order = value;
                    this.SendPropertyChanged("email_s_order");
                    this.Onemail_s_orderChanged();
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_email_s_delivery_note", DbType="VarChar(150)")]
        public string email_s_delivery_note
        {
            get
            {
                return this._email_s_delivery_note;
            }
            set
            {
                if ((this._email_s_delivery_note != value))
                {
                    this.Onemail_s_delivery_noteChanging(value);
                    this.SendPropertyChanging();
                    this._email_s_delivery_note = value;
                    this.SendPropertyChanged("email_s_delivery_note");
                    this.Onemail_s_delivery_noteChanged();
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_email_s_book", DbType="VarChar(150)")]
        public string email_s_book
        {
            get
            {
                return this._email_s_book;
            }
            set
            {
                if ((this._email_s_book != value))
                {
                    this.Onemail_s_bookChanging(value);
                    this.SendPropertyChanging();
                    this._email_s_book = value;
                    this.SendPropertyChanged("email_s_book");
                    // This last setter ends like every other: the hook runs only after the field
                    // is written and PropertyChanged has been raised.
                    this.Onemail_s_bookChanged();
                }
            }
        }
        
        /// <summary>
        /// The LINQ to SQL change tracker subscribes here for attached entities. Without any
        /// subscriber, setters still update the fields but nothing records the change.
        /// </summary>
        public event PropertyChangingEventHandler PropertyChanging;
        
        /// <summary>
        /// Raised after the field is written and carries the property name, so a handler that reads
        /// the property sees the new value.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;
        
        /// <summary>
        /// This is virtual so a subclass can change how the pre-change notification is raised.
        /// Every setter calls it through the shared empty-name event arguments.
        /// </summary>
        protected virtual void SendPropertyChanging()
        {
            // Handlers run synchronously inside the setter. If one throws, the exception leaves
            // the setter before the field is written, so the value stays unchanged.
            if ((this.PropertyChanging != null))
            {
                // The entity itself is passed as sender, so one handler can serve many entities
                // and still tell them apart.
                this.PropertyChanging(this, emptyChangingEventArgs);
            }
        }
        
        /// <summary>
        /// A fresh event-arguments object carrying the property name is created for each raise, and
        /// only when at least one handler is subscribed. With no subscriber nothing is allocated.
        /// </summary>
        protected virtual void SendPropertyChanged(String propertyName)
        {
            // Handlers run synchronously after the write. An exception from one leaves the field
            // already changed but skips the Changed hook that the setter would call next.
            if ((this.PropertyChanged != null))
            {
                // The name is passed through as given, and no check is made that it matches a real
                // property.
                this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
