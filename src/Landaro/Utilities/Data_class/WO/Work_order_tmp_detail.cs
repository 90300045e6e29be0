/*
 * Maps one row of the dbo.OPGHVD_TMP table to a LINQ to SQL entity and links it to the
 * Work_order_tmp_lines rows that belong to it. Each mapped column has a private backing field and
 * a public property. The setter acts only when the new value differs from the stored one. It then
 * calls a partial Changing hook, raises PropertyChanging, stores the value, raises PropertyChanged
 * with the property name and calls a partial Changed hook. A DataContext that tracks the object
 * uses that PropertyChanging call to record original values before they are overwritten, and uses
 * the column attributes to build its INSERT, UPDATE and concurrency checks. The child collection
 * is an EntitySet whose attach and detach callbacks keep each line's back reference pointing at
 * this header.
 */
namespace Landaro.Utilities.Data_class.WO {
    using System.Data.Linq.Mapping;
    using System.Data.Linq;
    using System.Linq.Expressions;
    using System.ComponentModel;
    using System;

    [global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.OPGHVD_TMP")]
    public partial class Work_order_tmp_detail : INotifyPropertyChanging, INotifyPropertyChanged
    {
        /// <summary>
        /// Every PropertyChanging call passes this one shared instance, whose property name is
        /// String.Empty rather than a column name. A listener therefore learns only that the object
        /// is about to change, not which property. Sharing it avoids an allocation on each setter
        /// call. PropertyChanged, by contrast, builds new args every time because it carries the
        /// name.
        /// </summary>
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
        
        /// <summary>
        /// The Id column attribute names this field as its Storage, so LINQ to SQL reads and writes
        /// the field directly when it loads a row or copies back the identity after an insert.
        /// Those writes bypass the Id setter, so no hooks or change events fire for them. The same
        /// holds for every field that a Storage entry names.
        /// </summary>
        private int _Id;
        
        /// <summary>
        /// _Company, _BilagsType and _BilagsNr are plain ints because their columns are NOT NULL. A
        /// new object carries 0 in all three. That 0 is what an insert sends unless a caller sets a
        /// value first.
        /// </summary>
        private int _Company;
        
        private int _BilagsType;
        
        private int _BilagsNr;
        
        /// <summary>
        /// The Bit column allows NULL, so this field can be true, false or neither. Code that
        /// branches on it needs GetValueOrDefault() or an explicit comparison such as == true,
        /// because an if on the nullable value itself does not compile.
        /// </summary>
        private System.Nullable<bool> _Locked;
        
        private string _LockedBy;
        
        /// <summary>
        /// _BilagsDato, _ForfaldsDato and _LeveringsDato map to SQL Date columns, which keep no
        /// time of day. A value set with a time such as 14:30 comes back as midnight on the same
        /// day once the row is saved and reloaded.
        /// </summary>
        private System.Nullable<System.DateTime> _BilagsDato;
        
        private System.Nullable<System.DateTime> _ForfaldsDato;
        
        private System.Nullable<System.DateTime> _LeveringsDato;
        
        private System.Nullable<int> _MomsKode;
        
        private System.Nullable<int> _StdMomsKtoNr;
        
        /// <summary>
        /// The string fields start out null on a new object, and null is written as a database
        /// NULL. That is distinct from an empty string both in the column and in the setter's
        /// comparison, so changing null to an empty string counts as a change.
        /// </summary>
        private string _FakKundeNr;
        
        private string _FakKundeNavn;
        
        private string _FakKundeAtt;
        
        private string _FakKundeAdr1;
        
        private string _FakKundeAdr2;
        
        private string _FakKundePostNr;
        
        private string _FakKundeBy;
        
        private System.Nullable<short> _FakKundeGruppe;
        
        private string _FakKundeFinansKonto;
        
        private string _FakKundeDim;
        
        private string _LevKundeNr;
        
        private string _LevKundeNavn;
        
        private string _LevKundeAtt;
        
        private string _LevKundeAdr1;
        
        private string _LevKundeAdr2;
        
        private string _LevKundePostNr;
        
        private string _LevKundeBy;
        
        private System.Nullable<short> _LevKundeGruppe;
        
        private string _DebPrisKode;
        
        private System.Nullable<short> _BetalBetNr;
        
        private string _BetalBetTxt;
        
        private string _Levering;
        
        private System.Nullable<int> _OrdreNr;
        
        private string _Valuta;
        
        /// <summary>
        /// _Kurs and the other decimal fields map to Decimal(18,2) columns. Whatever precision is
        /// held here in memory, the stored value keeps only two places after the point.
        /// </summary>
        private System.Nullable<decimal> _Kurs;
        
        private System.Nullable<decimal> _Subtotal;
        
        private System.Nullable<decimal> _BundRabatPct;
        
        private System.Nullable<decimal> _Fragt;
        
        private System.Nullable<decimal> _Momspligtigt;
        
        private System.Nullable<decimal> _MomsPct;
        
        private System.Nullable<decimal> _Moms;
        
        private System.Nullable<decimal> _Ialt;
        
        private string _Alfa1;
        
        private string _Alfa2;
        
        private string _Alfa3;
        
        /// <summary>
        /// The field, the property and its Storage string all spell the name with the same
        /// non-ASCII letter. Storage finds the field by that exact string, so renaming the field
        /// without updating the attribute breaks the mapping.
        /// </summary>
        private System.Nullable<decimal> _VægtIalt;
        
        private string _TransaktionsArt;
        
        private string _TransportMåde;
        
        private System.Nullable<int> _ProjNr;
        
        private System.Nullable<decimal> _KontantRabat;
        
        private string _EkspNr;
        
        private string _Kasse;
        
        private string _PBSNr;
        
        private System.Nullable<System.DateTime> _EDato;
        
        private System.Nullable<bool> _PDFviaEmail;
        
        private string _PDFEmail;
        
        private System.Nullable<int> _ReportFile_Id;
        
        private string _Betalingskontrol;
        
        private string _FIK_ID;
        
        private string _EANNr;
        
        private string _EANKontakt;
        
        private string _KundeReference;
        
        private string _OrdreReference;
        
        private string _FinansKontoNo;
        
        private string _OrdreStatus;
        
        private string _OpgTitle;
        
        private string _OpgBeskrivelse;
        
        private string _OpgLoesning;
        
        private string _OpgInternTxt;
        
        private System.Nullable<int> _OpgStatus;
        
        private System.Nullable<System.DateTime> _OpgCreatedDate;
        
        private System.Nullable<System.DateTime> _OpgPlanStartDate;
        
        private System.Nullable<System.DateTime> _OpgPlanSlutDate;
        
        private string _OpgPlanTo;
        
        private string _OpgCreatedBy;
        
        private System.Nullable<int> _OpgAnsvarlig;
        
        private System.Nullable<System.DateTime> _c_date;
        
        private System.Nullable<int> _c_by;
        
        private System.Nullable<System.DateTime> _m_date;
        
        private System.Nullable<int> _m_by;
        
        private System.Nullable<int> _ProjType;
        
        private System.Nullable<bool> _OIO_invoice;
        
        private System.Nullable<bool> _print_invoice;
        
        private string _FakKundeLand;
        
        private System.Nullable<int> _art_id;
        
        private System.Nullable<int> _proj_no;
        
        private System.Nullable<int> _proj_hvd_id;
        
        private System.Nullable<int> _CreatedFrom;
        
        private System.Nullable<bool> _sync_to_mobil;
        
        private System.Nullable<bool> _is_sync_to_mobil;
        
        private string _mobil_id;
        
        private string _Alfa4;
        
        private string _Alfa5;
        
        private System.Nullable<bool> _is_fixed_price;
        
        private System.Nullable<decimal> _material_price;
        
        private System.Nullable<decimal> _ydelser_price;
        
        private System.Nullable<decimal> _fixed_price;
        
        private System.Nullable<decimal> _excise_tax_hvd;
        
        private System.Nullable<decimal> _excise_tax_hvd_RV;
        
        private string _Dim;
        
        private System.Nullable<int> _department;
        
        private System.Nullable<int> _tax_code;

        /// <summary>
        /// These three fields sit apart from the others, but field order has no effect on the
        /// mapping. Each one is bound only through the Storage name in its property's column
        /// attribute.
        /// </summary>
        private string _LevKundeEmail;
        private string _LevKundeMobil;

        private string _LevKundeTlf;
        
        /// <summary>
        /// The constructor creates this collection once, and nothing in the class replaces it. The
        /// public setter copies lines into it with Assign, so the attach and detach callbacks given
        /// at construction stay in force for the object's lifetime.
        /// </summary>
        private EntitySet<Work_order_tmp_lines> _OPGLIN_TMPs;
        /// <summary>
        /// Raised before any mapped column value is overwritten and whenever a child line is
        /// attached or detached. A tracking DataContext subscribes to it so that it can capture
        /// original values and mark the object as modified.
        /// </summary>
        public event PropertyChangingEventHandler PropertyChanging;
        
        /// <summary>
        /// Raised after a column value has been stored, with that property's name. The attach and
        /// detach callbacks call only SendPropertyChanging, so adding or removing child lines never
        /// raises this event.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// A DataContext also runs this parameterless constructor when it materializes a row from a
        /// query, before the column fields are filled from the result.
        /// </summary>
        public Work_order_tmp_detail() {
            // The collection is built first so that OnCreated, which runs last, and any later code
            // can use it without a null check. Both delegates are bound to this instance, which is
            // how each added or removed line is pointed at or separated from this particular
            // header.
            this._OPGLIN_TMPs = new EntitySet<Work_order_tmp_lines>(new Action<Work_order_tmp_lines>(this.attach_OPGLIN_TMPs), new Action<Work_order_tmp_lines>(this.detach_OPGLIN_TMPs));
            // Under the C# rules for partial methods, a call to a partial method that has no
            // implementing declaration is omitted, together with the evaluation of its arguments.
            // Hooks like this one cost nothing unless another part of the class supplies a body.
            OnCreated();
        }

        /// <summary>
        /// IsDbGenerated on an Int IDENTITY column means the INSERT leaves this column out.
        /// AutoSync.OnInsert then copies the new value into _Id once SubmitChanges succeeds, so Id
        /// is 0 on a new object until that point. As the primary key it is also how the DataContext
        /// recognises the same row across queries, and it is the value the child association
        /// matches against wo_head_id.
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
                // The equality test keeps repeated assignments of the same value silent: no hook
                // runs, no event fires and the DataContext does not mark the object as changed.
                // For example, setting Id to 7 when it already holds 7 does nothing at all.
                if ((this._Id != value))
                {
                    // The Changing hook runs before the event and before the field is written. An
                    // implementation can still read the old value from _Id and compare it with the
                    // incoming one. If it throws, the setter stops with the object unchanged and
                    // no event raised.
                    this.OnIdChanging(value);
                    // PropertyChanging must come before the assignment. A tracking DataContext
                    // copies the object's current values the first time it hears this event. If
                    // the field were written first, that copy would already hold the new value,
                    // and the original needed for the UPDATE's concurrency check would be lost.
                    this.SendPropertyChanging();
                    this._Id = value;
                    // The string passed here must match the property name exactly, because bound
                    // views and other listeners use it to decide which value to refresh. A typo
                    // compiles but leaves the UI stale.
                    this.SendPropertyChanged("Id");
                    this.OnIdChanged();
                }
            }
        }
        
        /// <summary>
        /// This column has no UpdateCheck setting, so, like every other mapped column without one,
        /// it takes the default and is part of the optimistic concurrency check. An UPDATE fails
        /// with a change conflict if the stored value was altered by someone else after this row
        /// was read.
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
                    this.OnCompanyChanging(value);
                    this.SendPropertyChanging();
                    this._Company = value;
                    this.SendPropertyChanged("Company");
                    this.OnCompanyChanged();
                }
            }
        }
        
        /// <summary>
        /// The order in which callers set properties makes no difference. Each setter raises its
        /// own pair of events independently, and the DataContext needs only the first
        /// PropertyChanging on the object to take its snapshot.
        /// </summary>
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
                    this.OnBilagsTypeChanging(value);
                    this.SendPropertyChanging();
                    this._BilagsType = value;
                    this.SendPropertyChanged("BilagsType");
                    this.OnBilagsTypeChanged();
                }
            }
        }
        
        /// <summary>
        /// Because the property is a non-nullable int, a caller holding an int? must convert it
        /// explicitly before assigning. The setter itself never sees null, and the column can never
        /// be written as NULL from here.
        /// </summary>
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
                    this.OnBilagsNrChanging(value);
                    this.SendPropertyChanging();
                    this._BilagsNr = value;
                    this.SendPropertyChanged("BilagsNr");
                    this.OnBilagsNrChanged();
                }
            }
        }
        
        /// <summary>
        /// For two bool? values, != follows the lifted-operator rules. Null compared with null
        /// counts as equal, so no events fire. Null compared with false counts as different, so
        /// moving from null to false is reported as a real change and marks the object dirty.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Locked", DbType="Bit")]
        public System.Nullable<bool> Locked
        {
            get
            {
                return this._Locked;
            }
            set
            {
                if ((this._Locked != value))
                {
                    this.OnLockedChanging(value);
                    this.SendPropertyChanging();
                    this._Locked = value;
                    this.SendPropertyChanged("Locked");
                    this.OnLockedChanged();
                }
            }
        }
        
        /// <summary>
        /// The setter accepts a string of any length. The five-character limit of VarChar(5) exists
        /// only in the database column, so a longer value passes through here unchanged, and its
        /// fate is decided only when SubmitChanges sends it.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LockedBy", DbType="VarChar(5)")]
        public string LockedBy
        {
            get
            {
                return this._LockedBy;
            }
            set
            {
                // For strings, != compares contents, so assigning an equal string held in a
                // different instance fires nothing. The comparison is ordinal and case-sensitive,
                // so changing only the case of one letter, such as "ab" to "aB", counts as a
                // change.
                if ((this._LockedBy != value))
                {
                    this.OnLockedByChanging(value);
                    this.SendPropertyChanging();
                    this._LockedBy = value;
                    this.SendPropertyChanged("LockedBy");
                    this.OnLockedByChanged();
                }
            }
        }
        
        /// <summary>
        /// A value that differs only in its time part still raises the change events and marks the
        /// object dirty. Setting 08:00 instead of 09:00 on the same day is an example, even though
        /// the Date column would store an identical date.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BilagsDato", DbType="Date")]
        public System.Nullable<System.DateTime> BilagsDato
        {
            get
            {
                return this._BilagsDato;
            }
            set
            {
                if ((this._BilagsDato != value))
                {
                    this.OnBilagsDatoChanging(value);
                    this.SendPropertyChanging();
                    this._BilagsDato = value;
                    this.SendPropertyChanged("BilagsDato");
                    this.OnBilagsDatoChanged();
                }
            }
        }
        
        /// <summary>
        /// Nothing in this class relates ForfaldsDato to BilagsDato or LeveringsDato. Each can be
        /// null on its own, and any ordering between them is left to the caller.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ForfaldsDato", DbType="Date")]
        public System.Nullable<System.DateTime> ForfaldsDato
        {
            get
            {
                return this._ForfaldsDato;
            }
            set
            {
                if ((this._ForfaldsDato != value))
                {
                    this.OnForfaldsDatoChanging(value);
                    this.SendPropertyChanging();
                    this._ForfaldsDato = value;
                    this.SendPropertyChanged("ForfaldsDato");
                    this.OnForfaldsDatoChanged();
                }
            }
        }
        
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
                    this.OnLeveringsDatoChanging(value);
                    this.SendPropertyChanging();
                    this._LeveringsDato = value;
                    this.SendPropertyChanged("LeveringsDato");
                    this.OnLeveringsDatoChanged();
                }
            }
        }
        
        /// <summary>
        /// Null here writes NULL to the column, which is not the same as 0. Code that reads the
        /// value has to decide how to treat a missing code rather than relying on a default.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_MomsKode", DbType="Int")]
        public System.Nullable<int> MomsKode
        {
            get
            {
                return this._MomsKode;
            }
            set
            {
                if ((this._MomsKode != value))
                {
                    this.OnMomsKodeChanging(value);
                    this.SendPropertyChanging();
                    this._MomsKode = value;
                    this.SendPropertyChanged("MomsKode");
                    this.OnMomsKodeChanged();
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_StdMomsKtoNr", DbType="Int")]
        public System.Nullable<int> StdMomsKtoNr
        {
            get
            {
                return this._StdMomsKtoNr;
            }
            set
            {
                if ((this._StdMomsKtoNr != value))
                {
                    this.OnStdMomsKtoNrChanging(value);
                    this.SendPropertyChanging();
                    this._StdMomsKtoNr = value;
                    this.SendPropertyChanged("StdMomsKtoNr");
                    this.OnStdMomsKtoNrChanged();
                }
            }
        }
        
        /// <summary>
        /// VarChar columns store non-Unicode text, so characters outside the database code page may
        /// not survive a round trip. The NVarChar and NText columns further down do not carry that
        /// restriction.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_FakKundeNr", DbType="VarChar(20)")]
        public string FakKundeNr
        {
            get
            {
                return this._FakKundeNr;
            }
            set
            {
                if ((this._FakKundeNr != value))
                {
                    this.OnFakKundeNrChanging(value);
                    this.SendPropertyChanging();
                    this._FakKundeNr = value;
                    this.SendPropertyChanged("FakKundeNr");
                    this.OnFakKundeNrChanged();
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_FakKundeNavn", DbType="VarChar(100)")]
        public string FakKundeNavn
        {
            get
            {
                return this._FakKundeNavn;
            }
            set
            {
                if ((this._FakKundeNavn != value))
                {
                    this.OnFakKundeNavnChanging(value);
                    this.SendPropertyChanging();
                    this._FakKundeNavn = value;
                    this.SendPropertyChanged("FakKundeNavn");
                    this.OnFakKundeNavnChanged();
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_FakKundeAtt", DbType="VarChar(100)")]
        public string FakKundeAtt
        {
            get
            {
                return this._FakKundeAtt;
            }
            set
            {
                if ((this._FakKundeAtt != value))
                {
                    this.OnFakKundeAttChanging(value);
                    this.SendPropertyChanging();
                    this._FakKundeAtt = value;
                    this.SendPropertyChanged("FakKundeAtt");
                    this.OnFakKundeAttChanged();
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_FakKundeAdr1", DbType="VarChar(100)")]
        public string FakKundeAdr1
        {
            get
            {
                return this._FakKundeAdr1;
            }
            set
            {
                if ((this._FakKundeAdr1 != value))
                {
                    this.OnFakKundeAdr1Changing(value);
                    this.SendPropertyChanging();
                    this._FakKundeAdr1 = value;
                    this.SendPropertyChanged("FakKundeAdr1");
                    this.OnFakKundeAdr1Changed();
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_FakKundeAdr2", DbType="VarChar(100)")]
        public string FakKundeAdr2
        {
            get
            {
                return this._FakKundeAdr2;
            }
            set
            {
                if ((this._FakKundeAdr2 != value))
                {
                    this.OnFakKundeAdr2Changing(value);
                    this.SendPropertyChanging();
                    this._FakKundeAdr2 = value;
                    this.SendPropertyChanged("FakKundeAdr2");
                    this.OnFakKundeAdr2Changed();
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_FakKundePostNr", DbType="VarChar(10)")]
        public string FakKundePostNr
        {
            get
            {
                return this._FakKundePostNr;
            }
            set
            {
                if ((this._FakKundePostNr != value))
                {
                    this.OnFakKundePostNrChanging(value);
                    this.SendPropertyChanging();
                    this._FakKundePostNr = value;
                    this.SendPropertyChanged("FakKundePostNr");
                    this.OnFakKundePostNrChanged();
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_FakKundeBy", DbType="VarChar(100)")]
        public string FakKundeBy
        {
            get
            {
                return this._FakKundeBy;
            }
            set
            {
                if ((this._FakKundeBy != value))
                {
                    this.OnFakKundeByChanging(value);
                    this.SendPropertyChanging();
                    this._FakKundeBy = value;
                    this.SendPropertyChanged("FakKundeBy");
                    this.OnFakKundeByChanged();
                }
            }
        }
        
        /// <summary>
        /// SmallInt maps to short, so values are limited to -32768 through 32767. Assigning from an
        /// int needs an explicit cast, which in an unchecked context wraps silently: 40000 becomes
        /// -25536.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_FakKundeGruppe", DbType="SmallInt")]
        public System.Nullable<short> FakKundeGruppe
        {
            get
            {
                return this._FakKundeGruppe;
            }
            set
            {
                if ((this._FakKundeGruppe != value))
                {
                    this.OnFakKundeGruppeChanging(value);
                    this.SendPropertyChanging();
                    this._FakKundeGruppe = value;
                    this.SendPropertyChanged("FakKundeGruppe");
                    this.OnFakKundeGruppeChanged();
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_FakKundeFinansKonto", DbType="VarChar(10)")]
        public string FakKundeFinansKonto
        {
            get
            {
                return this._FakKundeFinansKonto;
            }
            set
            {
                if ((this._FakKundeFinansKonto != value))
                {
                    this.OnFakKundeFinansKontoChanging(value);
                    this.SendPropertyChanging();
                    this._FakKundeFinansKonto = value;
                    this.SendPropertyChanged("FakKundeFinansKonto");
                    this.OnFakKundeFinansKontoChanged();
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_FakKundeDim", DbType="VarChar(10)")]
        public string FakKundeDim
        {
            get
            {
                return this._FakKundeDim;
            }
            set
            {
                if ((this._FakKundeDim != value))
                {
                    this.OnFakKundeDimChanging(value);
                    this.SendPropertyChanging();
                    this._FakKundeDim = value;
                    this.SendPropertyChanged("FakKundeDim");
                    this.OnFakKundeDimChanged();
                }
            }
        }
        
        /// <summary>
        /// LevKundeNr through LevKundeBy and LevKundeGruppe use the same types and lengths as their
        /// FakKunde counterparts. They are still fully independent properties, and setting one
        /// group never copies into or clears the other.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LevKundeNr", DbType="VarChar(20)")]
        public string LevKundeNr
        {
            get
            {
                return this._LevKundeNr;
            }
            set
            {
                if ((this._LevKundeNr != value))
                {
                    this.OnLevKundeNrChanging(value);
                    this.SendPropertyChanging();
                    this._LevKundeNr = value;
                    this.SendPropertyChanged("LevKundeNr");
                    this.OnLevKundeNrChanged();
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LevKundeNavn", DbType="VarChar(100)")]
        public string LevKundeNavn
        {
            get
            {
                return this._LevKundeNavn;
            }
            set
            {
                if ((this._LevKundeNavn != value))
                {
                    this.OnLevKundeNavnChanging(value);
                    this.SendPropertyChanging();
                    this._LevKundeNavn = value;
                    this.SendPropertyChanged("LevKundeNavn");
                    this.OnLevKundeNavnChanged();
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LevKundeAtt", DbType="VarChar(100)")]
        public string LevKundeAtt
        {
            get
            {
                return this._LevKundeAtt;
            }
            set
            {
                if ((this._LevKundeAtt != value))
                {
                    this.OnLevKundeAttChanging(value);
                    this.SendPropertyChanging();
                    this._LevKundeAtt = value;
                    this.SendPropertyChanged("LevKundeAtt");
                    this.OnLevKundeAttChanged();
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LevKundeAdr1", DbType="VarChar(100)")]
        public string LevKundeAdr1
        {
            get
            {
                return this._LevKundeAdr1;
            }
            set
            {
                if ((this._LevKundeAdr1 != value))
                {
                    this.OnLevKundeAdr1Changing(value);
                    this.SendPropertyChanging();
                    this._LevKundeAdr1 = value;
                    this.SendPropertyChanged("LevKundeAdr1");
                    this.OnLevKundeAdr1Changed();
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LevKundeAdr2", DbType="VarChar(100)")]
        public string LevKundeAdr2
        {
            get
            {
                return this._LevKundeAdr2;
            }
            set
            {
                if ((this._LevKundeAdr2 != value))
                {
                    this.OnLevKundeAdr2Changing(value);
                    this.SendPropertyChanging();
                    this._LevKundeAdr2 = value;
                    this.SendPropertyChanged("LevKundeAdr2");
                    this.OnLevKundeAdr2Changed();
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LevKundePostNr", DbType="VarChar(10)")]
        public string LevKundePostNr
        {
            get
            {
                return this._LevKundePostNr;
            }
            set
            {
                if ((this._LevKundePostNr != value))
                {
                    this.OnLevKundePostNrChanging(value);
                    this.SendPropertyChanging();
                    this._LevKundePostNr = value;
                    this.SendPropertyChanged("LevKundePostNr");
                    this.OnLevKundePostNrChanged();
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LevKundeBy", DbType="VarChar(100)")]
        public string LevKundeBy
        {
            get
            {
                return this._LevKundeBy;
            }
            set
            {
                if ((this._LevKundeBy != value))
                {
                    this.OnLevKundeByChanging(value);
                    this.SendPropertyChanging();
                    this._LevKundeBy = value;
                    this.SendPropertyChanged("LevKundeBy");
                    this.OnLevKundeByChanged();
                }
            }
        }

        /// <summary>
        /// VarChar(150) gives this column the same length as PDFEmail. The two are separate
        /// columns, and nothing here keeps them in step.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_LevKundeEmail", DbType = "VarChar(150)")]
        public string LevKundeEmail
        {
            get
            {
                return this._LevKundeEmail;
            }
            set
            {
                if ((this._LevKundeEmail != value))
                {
                    this.OnLevKundeEmailChanging(value);
                    this.SendPropertyChanging();
                    this._LevKundeEmail = value;
                    this.SendPropertyChanged("LevKundeEmail");
                    this.OnLevKundeEmailChanged();
                }
            }
        }

        /// <summary>
        /// LevKundeMobil and LevKundeTlf both allow 20 characters. As with every string column
        /// here, the limit is not checked before the value reaches the database.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_LevKundeMobil", DbType = "VarChar(20)")]
        public string LevKundeMobil
        {
            get
            {
                return this._LevKundeMobil;
            }
            set
            {
                if ((this._LevKundeMobil != value))
                {
                    this.OnLevKundeMobilChanging(value);
                    this.SendPropertyChanging();
                    this._LevKundeMobil = value;
                    this.SendPropertyChanged("LevKundeMobil");
                    this.OnLevKundeMobilChanged();
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LevKundeGruppe", DbType="SmallInt")]
        public System.Nullable<short> LevKundeGruppe
        {
            get
            {
                return this._LevKundeGruppe;
            }
            set
            {
                if ((this._LevKundeGruppe != value))
                {
                    this.OnLevKundeGruppeChanging(value);
                    this.SendPropertyChanging();
                    this._LevKundeGruppe = value;
                    this.SendPropertyChanged("LevKundeGruppe");
                    this.OnLevKundeGruppeChanged();
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DebPrisKode", DbType="VarChar(10)")]
        public string DebPrisKode
        {
            get
            {
                return this._DebPrisKode;
            }
            set
            {
                if ((this._DebPrisKode != value))
                {
                    this.OnDebPrisKodeChanging(value);
                    this.SendPropertyChanging();
                    this._DebPrisKode = value;
                    this.SendPropertyChanged("DebPrisKode");
                    this.OnDebPrisKodeChanged();
                }
            }
        }
        
        /// <summary>
        /// BetalBetNr is a SmallInt number, and BetalBetTxt is a separate VarChar(40) text.
        /// Changing one does not update the other.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BetalBetNr", DbType="SmallInt")]
        public System.Nullable<short> BetalBetNr
        {
            get
            {
                return this._BetalBetNr;
            }
            set
            {
                if ((this._BetalBetNr != value))
                {
                    this.OnBetalBetNrChanging(value);
                    this.SendPropertyChanging();
                    this._BetalBetNr = value;
                    this.SendPropertyChanged("BetalBetNr");
                    this.OnBetalBetNrChanged();
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BetalBetTxt", DbType="VarChar(40)")]
        public string BetalBetTxt
        {
            get
            {
                return this._BetalBetTxt;
            }
            set
            {
                if ((this._BetalBetTxt != value))
                {
                    this.OnBetalBetTxtChanging(value);
                    this.SendPropertyChanging();
                    this._BetalBetTxt = value;
                    this.SendPropertyChanged("BetalBetTxt");
                    this.OnBetalBetTxtChanged();
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Levering", DbType="VarChar(60)")]
        public string Levering
        {
            get
            {
                return this._Levering;
            }
            set
            {
                if ((this._Levering != value))
                {
                    this.OnLeveringChanging(value);
                    this.SendPropertyChanging();
                    this._Levering = value;
                    this.SendPropertyChanged("Levering");
                    this.OnLeveringChanged();
                }
            }
        }
        
        /// <summary>
        /// This is a plain nullable int with no association attribute in this class, so the
        /// DataContext treats it as data, not as a relationship. The same is true of ProjNr,
        /// ReportFile_Id, art_id, proj_no, proj_hvd_id and CreatedFrom. No related object is loaded
        /// through any of them.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_OrdreNr", DbType="Int")]
        public System.Nullable<int> OrdreNr
        {
            get
            {
                return this._OrdreNr;
            }
            set
            {
                if ((this._OrdreNr != value))
                {
                    this.OnOrdreNrChanging(value);
                    this.SendPropertyChanging();
                    this._OrdreNr = value;
                    this.SendPropertyChanged("OrdreNr");
                    this.OnOrdreNrChanged();
                }
            }
        }
        
        /// <summary>
        /// VarChar(5), the same width as LockedBy and Kasse. The value is stored as given, with no
        /// case folding or trimming in the setter.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Valuta", DbType="VarChar(5)")]
        public string Valuta
        {
            get
            {
                return this._Valuta;
            }
            set
            {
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
        
        /// <summary>
        /// The column keeps two places after the point. A rate such as 7.4612 set here will not
        /// reload with all four places, although this in-memory object keeps 7.4612 until it is
        /// refreshed from the database.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Kurs", DbType="Decimal(18,2)")]
        public System.Nullable<decimal> Kurs
        {
            get
            {
                return this._Kurs;
            }
            set
            {
                if ((this._Kurs != value))
                {
                    this.OnKursChanging(value);
                    this.SendPropertyChanging();
                    this._Kurs = value;
                    this.SendPropertyChanged("Kurs");
                    this.OnKursChanged();
                }
            }
        }
        
        /// <summary>
        /// Subtotal, BundRabatPct, Fragt, Momspligtigt, MomsPct, Moms and Ialt are independent
        /// stored values. No property in this class computes one from another, so changing one
        /// leaves the rest as they were. Any totals that depend on it must be recalculated and
        /// assigned by the caller.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Subtotal", DbType="Decimal(18,2)")]
        public System.Nullable<decimal> Subtotal
        {
            get
            {
                return this._Subtotal;
            }
            set
            {
                if ((this._Subtotal != value))
                {
                    this.OnSubtotalChanging(value);
                    this.SendPropertyChanging();
                    this._Subtotal = value;
                    this.SendPropertyChanged("Subtotal");
                    this.OnSubtotalChanged();
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BundRabatPct", DbType="Decimal(18,2)")]
        public System.Nullable<decimal> BundRabatPct
        {
            get
            {
                return this._BundRabatPct;
            }
            set
            {
                if ((this._BundRabatPct != value))
                {
                    this.OnBundRabatPctChanging(value);
                    this.SendPropertyChanging();
                    this._BundRabatPct = value;
                    this.SendPropertyChanged("BundRabatPct");
                    this.OnBundRabatPctChanged();
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Fragt", DbType="Decimal(18,2)")]
        public System.Nullable<decimal> Fragt
        {
            get
            {
                return this._Fragt;
            }
            set
            {
                if ((this._Fragt != value))
                {
                    this.OnFragtChanging(value);
                    this.SendPropertyChanging();
                    this._Fragt = value;
                    this.SendPropertyChanged("Fragt");
                    this.OnFragtChanged();
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Momspligtigt", DbType="Decimal(18,2)")]
        public System.Nullable<decimal> Momspligtigt
        {
            get
            {
                return this._Momspligtigt;
            }
            set
            {
                if ((this._Momspligtigt != value))
                {
                    this.OnMomspligtigtChanging(value);
                    this.SendPropertyChanging();
                    this._Momspligtigt = value;
                    this.SendPropertyChanged("Momspligtigt");
                    this.OnMomspligtigtChanged();
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_MomsPct", DbType="Decimal(18,2)")]
        public System.Nullable<decimal> MomsPct
        {
            get
            {
                return this._MomsPct;
            }
            set
            {
                if ((this._MomsPct != value))
                {
                    this.OnMomsPctChanging(value);
                    this.SendPropertyChanging();
                    this._MomsPct = value;
                    this.SendPropertyChanged("MomsPct");
                    this.OnMomsPctChanged();
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Moms", DbType="Decimal(18,2)")]
        public System.Nullable<decimal> Moms
        {
            get
            {
                return this._Moms;
            }
            set
            {
                if ((this._Moms != value))
                {
                    this.OnMomsChanging(value);
                    this.SendPropertyChanging();
                    this._Moms = value;
                    this.SendPropertyChanged("Moms");
                    this.OnMomsChanged();
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Ialt", DbType="Decimal(18,2)")]
        public System.Nullable<decimal> Ialt
        {
            get
            {
                return this._Ialt;
            }
            set
            {
                if ((this._Ialt != value))
                {
                    this.OnIaltChanging(value);
                    this.SendPropertyChanging();
                    this._Ialt = value;
                    this.SendPropertyChanged("Ialt");
                    this.OnIaltChanged();
                }
            }
        }
        
        /// <summary>
        /// Alfa1 allows 500 characters, Alfa2 and Alfa3 allow 40, and Alfa4 and Alfa5 allow 50.
        /// Text moved from Alfa1 into one of the others may exceed the narrower column.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Alfa1", DbType="VarChar(500)")]
        public string Alfa1
        {
            get
            {
                return this._Alfa1;
            }
            set
            {
                if ((this._Alfa1 != value))
                {
                    this.OnAlfa1Changing(value);
                    this.SendPropertyChanging();
                    this._Alfa1 = value;
                    this.SendPropertyChanged("Alfa1");
                    this.OnAlfa1Changed();
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Alfa2", DbType="VarChar(40)")]
        public string Alfa2
        {
            get
            {
                return this._Alfa2;
            }
            set
            {
                if ((this._Alfa2 != value))
                {
                    this.OnAlfa2Changing(value);
                    this.SendPropertyChanging();
                    this._Alfa2 = value;
                    this.SendPropertyChanged("Alfa2");
                    this.OnAlfa2Changed();
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Alfa3", DbType="VarChar(40)")]
        public string Alfa3
        {
            get
            {
                return this._Alfa3;
            }
            set
            {
                if ((this._Alfa3 != value))
                {
                    this.OnAlfa3Changing(value);
                    this.SendPropertyChanging();
                    this._Alfa3 = value;
                    this.SendPropertyChanged("Alfa3");
                    this.OnAlfa3Changed();
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_VægtIalt", DbType="Decimal(18,2)")]
        public System.Nullable<decimal> VægtIalt
        {
            get
            {
                return this._VægtIalt;
            }
            set
            {
                if ((this._VægtIalt != value))
                {
                    this.OnVægtIaltChanging(value);
                    this.SendPropertyChanging();
                    this._VægtIalt = value;
                    this.SendPropertyChanged("VægtIalt");
                    this.OnVægtIaltChanged();
                }
            }
        }
        
        /// <summary>
        /// TransaktionsArt and TransportMåde are VarChar(2) columns. A value longer than two
        /// characters is accepted by the setter and reaches the database as given.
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
                    this.OnTransaktionsArtChanging(value);
                    this.SendPropertyChanging();
                    this._TransaktionsArt = value;
                    this.SendPropertyChanged("TransaktionsArt");
                    this.OnTransaktionsArtChanged();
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
                    this.OnTransportMådeChanging(value);
                    this.SendPropertyChanging();
                    this._TransportMåde = value;
                    this.SendPropertyChanged("TransportMåde");
                    this.OnTransportMådeChanged();
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ProjNr", DbType="Int")]
        public System.Nullable<int> ProjNr
        {
            get
            {
                return this._ProjNr;
            }
            set
            {
                if ((this._ProjNr != value))
                {
                    this.OnProjNrChanging(value);
                    this.SendPropertyChanging();
                    this._ProjNr = value;
                    this.SendPropertyChanged("ProjNr");
                    this.OnProjNrChanged();
                }
            }
        }
        
        /// <summary>
        /// A Decimal(18,2) amount that nothing in this class links to Subtotal or Ialt. Changing it
        /// triggers no recalculation.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_KontantRabat", DbType="Decimal(18,2)")]
        public System.Nullable<decimal> KontantRabat
        {
            get
            {
                return this._KontantRabat;
            }
            set
            {
                if ((this._KontantRabat != value))
                {
                    this.OnKontantRabatChanging(value);
                    this.SendPropertyChanging();
                    this._KontantRabat = value;
                    this.SendPropertyChanged("KontantRabat");
                    this.OnKontantRabatChanged();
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
                    this.OnEkspNrChanging(value);
                    this.SendPropertyChanging();
                    this._EkspNr = value;
                    this.SendPropertyChanged("EkspNr");
                    this.OnEkspNrChanged();
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Kasse", DbType="VarChar(5)")]
        public string Kasse
        {
            get
            {
                return this._Kasse;
            }
            set
            {
                if ((this._Kasse != value))
                {
                    this.OnKasseChanging(value);
                    this.SendPropertyChanging();
                    this._Kasse = value;
                    this.SendPropertyChanged("Kasse");
                    this.OnKasseChanged();
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PBSNr", DbType="VarChar(10)")]
        public string PBSNr
        {
            get
            {
                return this._PBSNr;
            }
            set
            {
                if ((this._PBSNr != value))
                {
                    this.OnPBSNrChanging(value);
                    this.SendPropertyChanging();
                    this._PBSNr = value;
                    this.SendPropertyChanged("PBSNr");
                    this.OnPBSNrChanged();
                }
            }
        }
        
        /// <summary>
        /// Unlike the Date columns above, this DateTime column keeps the time of day. SQL DateTime
        /// cannot hold dates before the year 1753 and stores time in steps of about three
        /// milliseconds. DateTime.MinValue cannot be saved here, though null can.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_EDato", DbType="DateTime")]
        public System.Nullable<System.DateTime> EDato
        {
            get
            {
                return this._EDato;
            }
            set
            {
                if ((this._EDato != value))
                {
                    this.OnEDatoChanging(value);
                    this.SendPropertyChanging();
                    this._EDato = value;
                    this.SendPropertyChanged("EDato");
                    this.OnEDatoChanged();
                }
            }
        }
        
        /// <summary>
        /// PDFviaEmail and PDFEmail are stored independently. This class does not require an
        /// address when the flag is true, and it does not clear the address when the flag is false.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PDFviaEmail", DbType="Bit")]
        public System.Nullable<bool> PDFviaEmail
        {
            get
            {
                return this._PDFviaEmail;
            }
            set
            {
                if ((this._PDFviaEmail != value))
                {
                    this.OnPDFviaEmailChanging(value);
                    this.SendPropertyChanging();
                    this._PDFviaEmail = value;
                    this.SendPropertyChanged("PDFviaEmail");
                    this.OnPDFviaEmailChanged();
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PDFEmail", DbType="VarChar(150)")]
        public string PDFEmail
        {
            get
            {
                return this._PDFEmail;
            }
            set
            {
                if ((this._PDFEmail != value))
                {
                    this.OnPDFEmailChanging(value);
                    this.SendPropertyChanging();
                    this._PDFEmail = value;
                    this.SendPropertyChanged("PDFEmail");
                    this.OnPDFEmailChanged();
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ReportFile_Id", DbType="Int")]
        public System.Nullable<int> ReportFile_Id
        {
            get
            {
                return this._ReportFile_Id;
            }
            set
            {
                if ((this._ReportFile_Id != value))
                {
                    this.OnReportFile_IdChanging(value);
                    this.SendPropertyChanging();
                    this._ReportFile_Id = value;
                    this.SendPropertyChanged("ReportFile_Id");
                    this.OnReportFile_IdChanged();
                }
            }
        }
        
        /// <summary>
        /// Only one character fits in this VarChar(1) column. Any meaning of its values is defined
        /// outside this class.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Betalingskontrol", DbType="VarChar(1)")]
        public string Betalingskontrol
        {
            get
            {
                return this._Betalingskontrol;
            }
            set
            {
                if ((this._Betalingskontrol != value))
                {
                    this.OnBetalingskontrolChanging(value);
                    this.SendPropertyChanging();
                    this._Betalingskontrol = value;
                    this.SendPropertyChanged("Betalingskontrol");
                    this.OnBetalingskontrolChanged();
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_FIK_ID", DbType="VarChar(30)")]
        public string FIK_ID
        {
            get
            {
                return this._FIK_ID;
            }
            set
            {
                if ((this._FIK_ID != value))
                {
                    this.OnFIK_IDChanging(value);
                    this.SendPropertyChanging();
                    this._FIK_ID = value;
                    this.SendPropertyChanged("FIK_ID");
                    this.OnFIK_IDChanged();
                }
            }
        }
        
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
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_OrdreStatus", DbType="VarChar(50)")]
        public string OrdreStatus
        {
            get
            {
                return this._OrdreStatus;
            }
            set
            {
                if ((this._OrdreStatus != value))
                {
                    this.OnOrdreStatusChanging(value);
                    this.SendPropertyChanging();
                    this._OrdreStatus = value;
                    this.SendPropertyChanged("OrdreStatus");
                    this.OnOrdreStatusChanged();
                }
            }
        }
        
        /// <summary>
        /// UpdateCheck.Never leaves this NText column out of the WHERE clause that detects
        /// concurrent edits. SQL Server needs this because NText values cannot be compared with =.
        /// As a result, a concurrent change that touches only this column goes undetected, and the
        /// later write wins.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_OpgTitle", DbType="NText", UpdateCheck=UpdateCheck.Never)]
        public string OpgTitle
        {
            get
            {
                return this._OpgTitle;
            }
            set
            {
                if ((this._OpgTitle != value))
                {
                    this.OnOpgTitleChanging(value);
                    this.SendPropertyChanging();
                    this._OpgTitle = value;
                    this.SendPropertyChanged("OpgTitle");
                    this.OnOpgTitleChanged();
                }
            }
        }
        
        /// <summary>
        /// OpgBeskrivelse, OpgLoesning and OpgInternTxt share the NText mapping and the concurrency
        /// exemption of OpgTitle. NText holds Unicode text with no length limit in the mapping,
        /// unlike the VarChar columns.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_OpgBeskrivelse", DbType="NText", UpdateCheck=UpdateCheck.Never)]
        public string OpgBeskrivelse
        {
            get
            {
                return this._OpgBeskrivelse;
            }
            set
            {
                if ((this._OpgBeskrivelse != value))
                {
                    this.OnOpgBeskrivelseChanging(value);
                    this.SendPropertyChanging();
                    this._OpgBeskrivelse = value;
                    this.SendPropertyChanged("OpgBeskrivelse");
                    this.OnOpgBeskrivelseChanged();
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_OpgLoesning", DbType="NText", UpdateCheck=UpdateCheck.Never)]
        public string OpgLoesning
        {
            get
            {
                return this._OpgLoesning;
            }
            set
            {
                if ((this._OpgLoesning != value))
                {
                    this.OnOpgLoesningChanging(value);
                    this.SendPropertyChanging();
                    this._OpgLoesning = value;
                    this.SendPropertyChanged("OpgLoesning");
                    this.OnOpgLoesningChanged();
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_OpgInternTxt", DbType="NText", UpdateCheck=UpdateCheck.Never)]
        public string OpgInternTxt
        {
            get
            {
                return this._OpgInternTxt;
            }
            set
            {
                if ((this._OpgInternTxt != value))
                {
                    this.OnOpgInternTxtChanging(value);
                    this.SendPropertyChanging();
                    this._OpgInternTxt = value;
                    this.SendPropertyChanged("OpgInternTxt");
                    this.OnOpgInternTxtChanged();
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_OpgStatus", DbType="Int")]
        public System.Nullable<int> OpgStatus
        {
            get
            {
                return this._OpgStatus;
            }
            set
            {
                if ((this._OpgStatus != value))
                {
                    this.OnOpgStatusChanging(value);
                    this.SendPropertyChanging();
                    this._OpgStatus = value;
                    this.SendPropertyChanged("OpgStatus");
                    this.OnOpgStatusChanged();
                }
            }
        }
        
        /// <summary>
        /// A DateTime column, so both date and time are kept. Nothing in this setter fills it in
        /// automatically or checks it against the planned dates below.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_OpgCreatedDate", DbType="DateTime")]
        public System.Nullable<System.DateTime> OpgCreatedDate
        {
            get
            {
                return this._OpgCreatedDate;
            }
            set
            {
                if ((this._OpgCreatedDate != value))
                {
                    this.OnOpgCreatedDateChanging(value);
                    this.SendPropertyChanging();
                    this._OpgCreatedDate = value;
                    this.SendPropertyChanged("OpgCreatedDate");
                    this.OnOpgCreatedDateChanged();
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_OpgPlanStartDate", DbType="DateTime")]
        public System.Nullable<System.DateTime> OpgPlanStartDate
        {
            get
            {
                return this._OpgPlanStartDate;
            }
            set
            {
                if ((this._OpgPlanStartDate != value))
                {
                    this.OnOpgPlanStartDateChanging(value);
                    this.SendPropertyChanging();
                    this._OpgPlanStartDate = value;
                    this.SendPropertyChanged("OpgPlanStartDate");
                    this.OnOpgPlanStartDateChanged();
                }
            }
        }
        
        /// <summary>
        /// No rule here keeps OpgPlanSlutDate on or after OpgPlanStartDate. The setter accepts any
        /// value, including one earlier than the start.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_OpgPlanSlutDate", DbType="DateTime")]
        public System.Nullable<System.DateTime> OpgPlanSlutDate
        {
            get
            {
                return this._OpgPlanSlutDate;
            }
            set
            {
                if ((this._OpgPlanSlutDate != value))
                {
                    this.OnOpgPlanSlutDateChanging(value);
                    this.SendPropertyChanging();
                    this._OpgPlanSlutDate = value;
                    this.SendPropertyChanged("OpgPlanSlutDate");
                    this.OnOpgPlanSlutDateChanged();
                }
            }
        }
        
        /// <summary>
        /// NVarChar(200) stores Unicode, so names with characters outside the database code page
        /// survive here, whereas they might not in a VarChar column.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_OpgPlanTo", DbType="NVarChar(200)")]
        public string OpgPlanTo
        {
            get
            {
                return this._OpgPlanTo;
            }
            set
            {
                if ((this._OpgPlanTo != value))
                {
                    this.OnOpgPlanToChanging(value);
                    this.SendPropertyChanging();
                    this._OpgPlanTo = value;
                    this.SendPropertyChanged("OpgPlanTo");
                    this.OnOpgPlanToChanged();
                }
            }
        }
        
        /// <summary>
        /// OpgCreatedBy is text, while OpgAnsvarlig, c_by and m_by are Int columns. Values cannot
        /// be copied between them without a conversion by the caller.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_OpgCreatedBy", DbType="VarChar(50)")]
        public string OpgCreatedBy
        {
            get
            {
                return this._OpgCreatedBy;
            }
            set
            {
                if ((this._OpgCreatedBy != value))
                {
                    this.OnOpgCreatedByChanging(value);
                    this.SendPropertyChanging();
                    this._OpgCreatedBy = value;
                    this.SendPropertyChanged("OpgCreatedBy");
                    this.OnOpgCreatedByChanged();
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_OpgAnsvarlig", DbType="Int")]
        public System.Nullable<int> OpgAnsvarlig
        {
            get
            {
                return this._OpgAnsvarlig;
            }
            set
            {
                if ((this._OpgAnsvarlig != value))
                {
                    this.OnOpgAnsvarligChanging(value);
                    this.SendPropertyChanging();
                    this._OpgAnsvarlig = value;
                    this.SendPropertyChanged("OpgAnsvarlig");
                    this.OnOpgAnsvarligChanged();
                }
            }
        }
        
        /// <summary>
        /// c_date and m_date are DateTime columns, and c_by and m_by are Int columns. All four are
        /// nullable and, in this class, are set only through their public setters like any other
        /// column.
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
                    this.Onc_dateChanging(value);
                    this.SendPropertyChanging();
                    this._c_date = value;
                    this.SendPropertyChanged("c_date");
                    this.Onc_dateChanged();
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
                    this.Onc_byChanging(value);
                    this.SendPropertyChanging();
                    this._c_by = value;
                    this.SendPropertyChanged("c_by");
                    this.Onc_byChanged();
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
                    this.Onm_dateChanging(value);
                    this.SendPropertyChanging();
                    this._m_date = value;
                    this.SendPropertyChanged("m_date");
                    this.Onm_dateChanged();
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
                    this.Onm_byChanging(value);
                    this.SendPropertyChanging();
                    this._m_by = value;
                    this.SendPropertyChanged("m_by");
                    this.Onm_byChanged();
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ProjType", DbType="Int")]
        public System.Nullable<int> ProjType
        {
            get
            {
                return this._ProjType;
            }
            set
            {
                if ((this._ProjType != value))
                {
                    this.OnProjTypeChanging(value);
                    this.SendPropertyChanging();
                    this._ProjType = value;
                    this.SendPropertyChanged("ProjType");
                    this.OnProjTypeChanged();
                }
            }
        }
        
        /// <summary>
        /// OIO_invoice and print_invoice are separate nullable flags. The class does not make them
        /// exclusive, so both can be true, false or null at the same time.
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
        /// Unlike the other FakKunde columns, this one is NVarChar(200) and so stores Unicode text.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_FakKundeLand", DbType="NVarChar(200)")]
        public string FakKundeLand
        {
            get
            {
                return this._FakKundeLand;
            }
            set
            {
                if ((this._FakKundeLand != value))
                {
                    this.OnFakKundeLandChanging(value);
                    this.SendPropertyChanging();
                    this._FakKundeLand = value;
                    this.SendPropertyChanged("FakKundeLand");
                    this.OnFakKundeLandChanged();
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
                    this.Onart_idChanging(value);
                    this.SendPropertyChanging();
                    this._art_id = value;
                    this.SendPropertyChanged("art_id");
                    this.Onart_idChanged();
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_proj_no", DbType="Int")]
        public System.Nullable<int> proj_no
        {
            get
            {
                return this._proj_no;
            }
            set
            {
                if ((this._proj_no != value))
                {
                    this.Onproj_noChanging(value);
                    this.SendPropertyChanging();
                    this._proj_no = value;
                    this.SendPropertyChanged("proj_no");
                    this.Onproj_noChanged();
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_proj_hvd_id", DbType="Int")]
        public System.Nullable<int> proj_hvd_id
        {
            get
            {
                return this._proj_hvd_id;
            }
            set
            {
                if ((this._proj_hvd_id != value))
                {
                    this.Onproj_hvd_idChanging(value);
                    this.SendPropertyChanging();
                    this._proj_hvd_id = value;
                    this.SendPropertyChanged("proj_hvd_id");
                    this.Onproj_hvd_idChanged();
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CreatedFrom", DbType="Int")]
        public System.Nullable<int> CreatedFrom
        {
            get
            {
                return this._CreatedFrom;
            }
            set
            {
                if ((this._CreatedFrom != value))
                {
                    this.OnCreatedFromChanging(value);
                    this.SendPropertyChanging();
                    this._CreatedFrom = value;
                    this.SendPropertyChanged("CreatedFrom");
                    this.OnCreatedFromChanged();
                }
            }
        }
        
        /// <summary>
        /// sync_to_mobil and is_sync_to_mobil are two distinct Bit columns with no rule linking
        /// them here. Setting one leaves the other untouched.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_sync_to_mobil", DbType="Bit")]
        public System.Nullable<bool> sync_to_mobil
        {
            get
            {
                return this._sync_to_mobil;
            }
            set
            {
                if ((this._sync_to_mobil != value))
                {
                    this.Onsync_to_mobilChanging(value);
                    this.SendPropertyChanging();
                    this._sync_to_mobil = value;
                    this.SendPropertyChanged("sync_to_mobil");
                    this.Onsync_to_mobilChanged();
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_is_sync_to_mobil", DbType="Bit")]
        public System.Nullable<bool> is_sync_to_mobil
        {
            get
            {
                return this._is_sync_to_mobil;
            }
            set
            {
                if ((this._is_sync_to_mobil != value))
                {
                    this.Onis_sync_to_mobilChanging(value);
                    this.SendPropertyChanging();
                    this._is_sync_to_mobil = value;
                    this.SendPropertyChanged("is_sync_to_mobil");
                    this.Onis_sync_to_mobilChanged();
                }
            }
        }
        
        /// <summary>
        /// Nullable Unicode text of up to 50 characters. Nothing in this class ties it to the two
        /// sync flags above.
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
                    this.Onmobil_idChanging(value);
                    this.SendPropertyChanging();
                    this._mobil_id = value;
                    this.SendPropertyChanged("mobil_id");
                    this.Onmobil_idChanged();
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Alfa4", DbType="VarChar(50)")]
        public string Alfa4
        {
            get
            {
                return this._Alfa4;
            }
            set
            {
                if ((this._Alfa4 != value))
                {
                    this.OnAlfa4Changing(value);
                    this.SendPropertyChanging();
                    this._Alfa4 = value;
                    this.SendPropertyChanged("Alfa4");
                    this.OnAlfa4Changed();
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Alfa5", DbType="VarChar(50)")]
        public string Alfa5
        {
            get
            {
                return this._Alfa5;
            }
            set
            {
                if ((this._Alfa5 != value))
                {
                    this.OnAlfa5Changing(value);
                    this.SendPropertyChanging();
                    this._Alfa5 = value;
                    this.SendPropertyChanged("Alfa5");
                    this.OnAlfa5Changed();
                }
            }
        }
        
        /// <summary>
        /// is_fixed_price is stored separately from fixed_price, material_price and ydelser_price.
        /// The class does not choose between them or clear one when another is set.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_is_fixed_price", DbType="Bit")]
        public System.Nullable<bool> is_fixed_price
        {
            get
            {
                return this._is_fixed_price;
            }
            set
            {
                if ((this._is_fixed_price != value))
                {
                    this.Onis_fixed_priceChanging(value);
                    this.SendPropertyChanging();
                    this._is_fixed_price = value;
                    this.SendPropertyChanged("is_fixed_price");
                    this.Onis_fixed_priceChanged();
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_material_price", DbType="Decimal(18,2)")]
        public System.Nullable<decimal> material_price
        {
            get
            {
                return this._material_price;
            }
            set
            {
                if ((this._material_price != value))
                {
                    this.Onmaterial_priceChanging(value);
                    this.SendPropertyChanging();
                    this._material_price = value;
                    this.SendPropertyChanged("material_price");
                    this.Onmaterial_priceChanged();
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ydelser_price", DbType="Decimal(18,2)")]
        public System.Nullable<decimal> ydelser_price
        {
            get
            {
                return this._ydelser_price;
            }
            set
            {
                if ((this._ydelser_price != value))
                {
                    this.Onydelser_priceChanging(value);
                    this.SendPropertyChanging();
                    this._ydelser_price = value;
                    this.SendPropertyChanged("ydelser_price");
                    this.Onydelser_priceChanged();
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_fixed_price", DbType="Decimal(18,2)")]
        public System.Nullable<decimal> fixed_price
        {
            get
            {
                return this._fixed_price;
            }
            set
            {
                if ((this._fixed_price != value))
                {
                    this.Onfixed_priceChanging(value);
                    this.SendPropertyChanging();
                    this._fixed_price = value;
                    this.SendPropertyChanged("fixed_price");
                    this.Onfixed_priceChanged();
                }
            }
        }
        
        /// <summary>
        /// excise_tax_hvd and excise_tax_hvd_RV are independent Decimal(18,2) amounts. Neither is
        /// derived from the other or from the line totals.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_excise_tax_hvd", DbType="Decimal(18,2)")]
        public System.Nullable<decimal> excise_tax_hvd
        {
            get
            {
                return this._excise_tax_hvd;
            }
            set
            {
                if ((this._excise_tax_hvd != value))
                {
                    this.Onexcise_tax_hvdChanging(value);
                    this.SendPropertyChanging();
                    this._excise_tax_hvd = value;
                    this.SendPropertyChanged("excise_tax_hvd");
                    this.Onexcise_tax_hvdChanged();
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_excise_tax_hvd_RV", DbType="Decimal(18,2)")]
        public System.Nullable<decimal> excise_tax_hvd_RV
        {
            get
            {
                return this._excise_tax_hvd_RV;
            }
            set
            {
                if ((this._excise_tax_hvd_RV != value))
                {
                    this.Onexcise_tax_hvd_RVChanging(value);
                    this.SendPropertyChanging();
                    this._excise_tax_hvd_RV = value;
                    this.SendPropertyChanged("excise_tax_hvd_RV");
                    this.Onexcise_tax_hvd_RVChanged();
                }
            }
        }
        
        /// <summary>
        /// Same type and width as FakKundeDim, but a separate column that is not copied from it.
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
                    this.OndepartmentChanging(value);
                    this.SendPropertyChanging();
                    this._department = value;
                    this.SendPropertyChanged("department");
                    this.OndepartmentChanged();
                }
            }
        }
        
        /// <summary>
        /// tax_code and MomsKode are separate Int columns, and this class does not keep them in
        /// step.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_tax_code", DbType="Int")]
        public System.Nullable<int> tax_code
        {
            get
            {
                return this._tax_code;
            }
            set
            {
                if ((this._tax_code != value))
                {
                    this.Ontax_codeChanging(value);
                    this.SendPropertyChanging();
                    this._tax_code = value;
                    this.SendPropertyChanged("tax_code");
                    this.Ontax_codeChanged();
                }
            }
        }
        
        /// <summary>
        /// Mapped last, but the mapping does not depend on declaration order. Each property is
        /// found through its own attribute.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LevKundeTlf", DbType="VarChar(20)")]
        public string LevKundeTlf
        {
            get
            {
                return this._LevKundeTlf;
            }
            set
            {
                if ((this._LevKundeTlf != value))
                {
                    this.OnLevKundeTlfChanging(value);
                    this.SendPropertyChanging();
                    this._LevKundeTlf = value;
                    this.SendPropertyChanged("LevKundeTlf");
                    this.OnLevKundeTlfChanged();
                }
            }
        }
        
        /// <summary>
        /// The association pairs this row with every Work_order_tmp_lines row whose wo_head_id
        /// equals this row's Id. ThisKey and OtherKey name properties, not columns. The shared Name
        /// is how LINQ to SQL matches this side with the corresponding association on
        /// Work_order_tmp_lines.
        /// </summary>
        [global::System.Data.Linq.Mapping.AssociationAttribute(Name="Work_order_tmp_detail_Work_order_tmp_lines", Storage="_OPGLIN_TMPs", ThisKey="Id", OtherKey="wo_head_id")]
        public EntitySet<Work_order_tmp_lines> Work_order_tmp_lines
        {
            get
            {
                // Always returns the same collection instance. For an object loaded through a
                // DataContext with deferred loading on, the lines are queried from the database
                // the first time the collection is enumerated.
                return this._OPGLIN_TMPs;
            }
            set
            {
                // Assign replaces the contents rather than the instance. Each line taken out
                // passes through detach_OPGLIN_TMPs, and each line put in passes through
                // attach_OPGLIN_TMPs, so back references stay consistent with the collection.
                this._OPGLIN_TMPs.Assign(value);
            }
        }

        /// <summary>
        /// Protected and virtual, so a subclass can extend or replace the notification. A subclass
        /// that suppresses it would leave a tracking DataContext without its snapshot of the
        /// original values.
        /// </summary>
        protected virtual void SendPropertyChanging() {
            // On an object that no DataContext or view has subscribed to, the event is null and
            // the call is skipped. Setters still work in that case and simply notify nobody.
            if ((this.PropertyChanging != null)) {
                this.PropertyChanging(this, emptyChangingEventArgs);
            }
        }
        
        /// <summary>
        /// Receives the exact property name from each setter. It builds new args every time
        /// because, unlike the changing args, these carry per-call data.
        /// </summary>
        protected virtual void SendPropertyChanged(String propertyName) {
            if ((this.PropertyChanged != null)) {
                this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
        
        /// <summary>
        /// Called by the EntitySet whenever a line is added, including through Assign. Raising
        /// PropertyChanging on the header first lets a tracking DataContext see that this object's
        /// relationships are changing. The line is then pointed back at this header, so both sides
        /// of the association agree in memory.
        /// </summary>
        private void attach_OPGLIN_TMPs(Work_order_tmp_lines entity) {
            this.SendPropertyChanging();
            // This assignment goes through the line's own property, so any work that property does
            // when its parent changes is defined on Work_order_tmp_lines, not here.
            entity.Work_order_tmp_detail = this;
        }
        
        /// <summary>
        /// Called when a line is removed from the collection, including during Assign. Setting the
        /// back reference to null separates the line from this header in memory. Whether the
        /// removed line is then deleted or left without a parent depends on how
        /// Work_order_tmp_lines and the DataContext handle it.
        /// </summary>
        private void detach_OPGLIN_TMPs(Work_order_tmp_lines entity) {
            this.SendPropertyChanging();
            entity.Work_order_tmp_detail = null;
        }

        /// <summary>
        /// Runs at the end of the constructor, once the child collection exists. For rows the
        /// DataContext materializes, it runs before the column fields are filled, so an
        /// implementation sees default values there, not the loaded ones.
        /// </summary>
        partial void OnCreated();
        /// <summary>
        /// A Changing and a Changed declaration follow for each mapped property. Each Changing hook
        /// receives the incoming value while the field still holds the old one. Each Changed hook
        /// takes no argument and runs after both the store and PropertyChanged.
        /// </summary>
        partial void OnIdChanging(int value);
        partial void OnIdChanged();
        partial void OnCompanyChanging(int value);
        partial void OnCompanyChanged();
        partial void OnBilagsTypeChanging(int value);
        partial void OnBilagsTypeChanged();
        partial void OnBilagsNrChanging(int value);
        partial void OnBilagsNrChanged();
        /// <summary>
        /// Nullable columns pass their nullable type to the Changing hook, so an implementation
        /// must handle null arriving as the new value.
        /// </summary>
        partial void OnLockedChanging(System.Nullable<bool> value);
        partial void OnLockedChanged();
        partial void OnLockedByChanging(string value);
        partial void OnLockedByChanged();
        partial void OnBilagsDatoChanging(System.Nullable<System.DateTime> value);
        partial void OnBilagsDatoChanged();
        partial void OnForfaldsDatoChanging(System.Nullable<System.DateTime> value);
        partial void OnForfaldsDatoChanged();
        partial void OnLeveringsDatoChanging(System.Nullable<System.DateTime> value);
        partial void OnLeveringsDatoChanged();
        partial void OnMomsKodeChanging(System.Nullable<int> value);
        partial void OnMomsKodeChanged();
        partial void OnStdMomsKtoNrChanging(System.Nullable<int> value);
        partial void OnStdMomsKtoNrChanged();
        partial void OnFakKundeNrChanging(string value);
        partial void OnFakKundeNrChanged();
        partial void OnFakKundeNavnChanging(string value);
        partial void OnFakKundeNavnChanged();
        partial void OnFakKundeAttChanging(string value);
        partial void OnFakKundeAttChanged();
        partial void OnFakKundeAdr1Changing(string value);
        partial void OnFakKundeAdr1Changed();
        partial void OnFakKundeAdr2Changing(string value);
        partial void OnFakKundeAdr2Changed();
        partial void OnFakKundePostNrChanging(string value);
        partial void OnFakKundePostNrChanged();
        partial void OnFakKundeByChanging(string value);
        partial void OnFakKundeByChanged();
        partial void OnFakKundeGruppeChanging(System.Nullable<short> value);
        partial void OnFakKundeGruppeChanged();
        partial void OnFakKundeFinansKontoChanging(string value);
        partial void OnFakKundeFinansKontoChanged();
        partial void OnFakKundeDimChanging(string value);
        partial void OnFakKundeDimChanged();
        partial void OnLevKundeNrChanging(string value);
        partial void OnLevKundeNrChanged();
        partial void OnLevKundeNavnChanging(string value);
        partial void OnLevKundeNavnChanged();
        partial void OnLevKundeAttChanging(string value);
        partial void OnLevKundeAttChanged();
        partial void OnLevKundeAdr1Changing(string value);
        partial void OnLevKundeAdr1Changed();
        partial void OnLevKundeAdr2Changing(string value);
        partial void OnLevKundeAdr2Changed();
        partial void OnLevKundePostNrChanging(string value);
        partial void OnLevKundePostNrChanged();
        partial void OnLevKundeByChanging(string value);
        partial void OnLevKundeByChanged();

        /// <summary>
        /// Every mapped property has such a pair. Adding a column therefore means adding its field,
        /// its attributed property and both hook declarations, with names that match the calls in
        /// the setter.
        /// </summary>
        partial void OnLevKundeEmailChanging(string value);
        partial void OnLevKundeEmailChanged();

        partial void OnLevKundeMobilChanging(string value);
        partial void OnLevKundeMobilChanged();

        partial void OnLevKundeGruppeChanging(System.Nullable<short> value);
        partial void OnLevKundeGruppeChanged();
        partial void OnDebPrisKodeChanging(string value);
        partial void OnDebPrisKodeChanged();
        partial void OnBetalBetNrChanging(System.Nullable<short> value);
        partial void OnBetalBetNrChanged();
        partial void OnBetalBetTxtChanging(string value);
        partial void OnBetalBetTxtChanged();
        partial void OnLeveringChanging(string value);
        partial void OnLeveringChanged();
        partial void OnOrdreNrChanging(System.Nullable<int> value);
        partial void OnOrdreNrChanged();
        partial void OnValutaChanging(string value);
        partial void OnValutaChanged();
        partial void OnKursChanging(System.Nullable<decimal> value);
        partial void OnKursChanged();
        partial void OnSubtotalChanging(System.Nullable<decimal> value);
        partial void OnSubtotalChanged();
        partial void OnBundRabatPctChanging(System.Nullable<decimal> value);
        partial void OnBundRabatPctChanged();
        partial void OnFragtChanging(System.Nullable<decimal> value);
        partial void OnFragtChanged();
        partial void OnMomspligtigtChanging(System.Nullable<decimal> value);
        partial void OnMomspligtigtChanged();
        partial void OnMomsPctChanging(System.Nullable<decimal> value);
        partial void OnMomsPctChanged();
        partial void OnMomsChanging(System.Nullable<decimal> value);
        partial void OnMomsChanged();
        partial void OnIaltChanging(System.Nullable<decimal> value);
        partial void OnIaltChanged();
        partial void OnAlfa1Changing(string value);
        partial void OnAlfa1Changed();
        partial void OnAlfa2Changing(string value);
        partial void OnAlfa2Changed();
        partial void OnAlfa3Changing(string value);
        partial void OnAlfa3Changed();
        partial void OnVægtIaltChanging(System.Nullable<decimal> value);
        partial void OnVægtIaltChanged();
        partial void OnTransaktionsArtChanging(string value);
        partial void OnTransaktionsArtChanged();
        partial void OnTransportMådeChanging(string value);
        partial void OnTransportMådeChanged();

        
        /// <summary>
        /// Hook declarations may sit in any order and with blank lines between them. Only their
        /// names and parameter types must match the setter calls.
        /// </summary>
        partial void OnProjNrChanging(System.Nullable<int> value);
        partial void OnProjNrChanged();
        partial void OnKontantRabatChanging(System.Nullable<decimal> value);
        partial void OnKontantRabatChanged();
        partial void OnEkspNrChanging(string value);
        partial void OnEkspNrChanged();
        partial void OnKasseChanging(string value);
        partial void OnKasseChanged();
        partial void OnPBSNrChanging(string value);
        partial void OnPBSNrChanged();
        partial void OnEDatoChanging(System.Nullable<System.DateTime> value);
        partial void OnEDatoChanged();
        partial void OnPDFviaEmailChanging(System.Nullable<bool> value);
        partial void OnPDFviaEmailChanged();
        partial void OnPDFEmailChanging(string value);
        partial void OnPDFEmailChanged();
        partial void OnReportFile_IdChanging(System.Nullable<int> value);
        partial void OnReportFile_IdChanged();
        partial void OnBetalingskontrolChanging(string value);
        partial void OnBetalingskontrolChanged();
        partial void OnFIK_IDChanging(string value);
        partial void OnFIK_IDChanged();
        partial void OnEANNrChanging(string value);
        partial void OnEANNrChanged();
        partial void OnEANKontaktChanging(string value);
        partial void OnEANKontaktChanged();
        partial void OnKundeReferenceChanging(string value);
        partial void OnKundeReferenceChanged();
        partial void OnOrdreReferenceChanging(string value);
        partial void OnOrdreReferenceChanged();
        partial void OnFinansKontoNoChanging(string value);
        partial void OnFinansKontoNoChanged();
        partial void OnOrdreStatusChanging(string value);
        partial void OnOrdreStatusChanged();
        /// <summary>
        /// These four hooks belong to the NText properties. An implementation that edits the text
        /// cannot rely on the concurrency check to catch a competing change to these columns.
        /// </summary>
        partial void OnOpgTitleChanging(string value);
        partial void OnOpgTitleChanged();
        partial void OnOpgBeskrivelseChanging(string value);
        partial void OnOpgBeskrivelseChanged();
        partial void OnOpgLoesningChanging(string value);
        partial void OnOpgLoesningChanged();
        partial void OnOpgInternTxtChanging(string value);
        partial void OnOpgInternTxtChanged();
        partial void OnOpgStatusChanging(System.Nullable<int> value);
        partial void OnOpgStatusChanged();
        partial void OnOpgCreatedDateChanging(System.Nullable<System.DateTime> value);
        partial void OnOpgCreatedDateChanged();
        partial void OnOpgPlanStartDateChanging(System.Nullable<System.DateTime> value);
        partial void OnOpgPlanStartDateChanged();
        partial void OnOpgPlanSlutDateChanging(System.Nullable<System.DateTime> value);
        partial void OnOpgPlanSlutDateChanged();
        partial void OnOpgPlanToChanging(string value);
        partial void OnOpgPlanToChanged();
        partial void OnOpgCreatedByChanging(string value);
        partial void OnOpgCreatedByChanged();
        partial void OnOpgAnsvarligChanging(System.Nullable<int> value);
        partial void OnOpgAnsvarligChanged();
        /// <summary>
        /// The hooks for c_date, c_by, m_date and m_by behave like every other pair. They run only
        /// when the public setter is used, not when LINQ to SQL fills the fields directly while
        /// loading a row.
        /// </summary>
        partial void Onc_dateChanging(System.Nullable<System.DateTime> value);
        partial void Onc_dateChanged();
        partial void Onc_byChanging(System.Nullable<int> value);
        partial void Onc_byChanged();
        partial void Onm_dateChanging(System.Nullable<System.DateTime> value);
        partial void Onm_dateChanged();
        partial void Onm_byChanging(System.Nullable<int> value);
        partial void Onm_byChanged();
        partial void OnProjTypeChanging(System.Nullable<int> value);
        partial void OnProjTypeChanged();
        partial void OnOIO_invoiceChanging(System.Nullable<bool> value);
        partial void OnOIO_invoiceChanged();
        partial void Onprint_invoiceChanging(System.Nullable<bool> value);
        partial void Onprint_invoiceChanged();
        partial void OnFakKundeLandChanging(string value);
        partial void OnFakKundeLandChanged();
        partial void Onart_idChanging(System.Nullable<int> value);
        partial void Onart_idChanged();
        partial void Onproj_noChanging(System.Nullable<int> value);
        partial void Onproj_noChanged();
        partial void Onproj_hvd_idChanging(System.Nullable<int> value);
        partial void Onproj_hvd_idChanged();
        partial void OnCreatedFromChanging(System.Nullable<int> value);
        partial void OnCreatedFromChanged();
        partial void Onsync_to_mobilChanging(System.Nullable<bool> value);
        partial void Onsync_to_mobilChanged();
        partial void Onis_sync_to_mobilChanging(System.Nullable<bool> value);
        partial void Onis_sync_to_mobilChanged();
        partial void Onmobil_idChanging(string value);
        partial void Onmobil_idChanged();
        partial void OnAlfa4Changing(string value);
        partial void OnAlfa4Changed();
        partial void OnAlfa5Changing(string value);
        partial void OnAlfa5Changed();
        /// <summary>
        /// Because is_fixed_price and the price columns have separate hooks, any rule tying them
        /// together would have to be implemented in those hooks or by callers.
        /// </summary>
        partial void Onis_fixed_priceChanging(System.Nullable<bool> value);
        partial void Onis_fixed_priceChanged();
        partial void Onmaterial_priceChanging(System.Nullable<decimal> value);
        partial void Onmaterial_priceChanged();
        partial void Onydelser_priceChanging(System.Nullable<decimal> value);
        partial void Onydelser_priceChanged();
        partial void Onfixed_priceChanging(System.Nullable<decimal> value);
        partial void Onfixed_priceChanged();
        partial void Onexcise_tax_hvdChanging(System.Nullable<decimal> value);
        partial void Onexcise_tax_hvdChanged();
        partial void Onexcise_tax_hvd_RVChanging(System.Nullable<decimal> value);
        partial void Onexcise_tax_hvd_RVChanged();
        partial void OnDimChanging(string value);
        partial void OnDimChanged();
        partial void OndepartmentChanging(System.Nullable<int> value);
        partial void OndepartmentChanged();
        partial void Ontax_codeChanging(System.Nullable<int> value);
        partial void Ontax_codeChanged();

        /// <summary>
        /// The names must match the calls in the LevKundeTlf setter exactly. A misspelt declaration
        /// would leave those calls referring to an undeclared method, which fails to compile rather
        /// than being silently dropped.
        /// </summary>
        partial void OnLevKundeTlfChanging(string value);
        partial void OnLevKundeTlfChanged();
    }

}
#pragma warning restore 1591
