#pragma warning disable 1591

namespace Landaro.Utilities.Data_class.WO
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;

	[Table(Name="dbo.OPGHVD")]
	public class Work_order_list : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _Id;
		
		private int _Company;
		
		private int _BilagsType;
		
		private int _BilagsNr;
		
		private System.Nullable<bool> _Locked;
		
		private string _LockedBy;
		
		private System.Nullable<System.DateTime> _BilagsDato;
		
		private System.Nullable<System.DateTime> _ForfaldsDato;
		
		private System.Nullable<System.DateTime> _LeveringsDato;
		
		private System.Nullable<int> _MomsKode;
		
		private System.Nullable<int> _StdMomsKtoNr;
		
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
		
		public Work_order_list()
		{
		}
		
		[Column(Storage="_Id", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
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
		
		[Column(Storage="_Company", DbType="Int NOT NULL")]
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
		
		[Column(Storage="_BilagsType", DbType="Int NOT NULL")]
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
		
		[Column(Storage="_BilagsNr", DbType="Int NOT NULL")]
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
		
		[Column(Storage="_Locked", DbType="Bit")]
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
					this.SendPropertyChanging();
					this._Locked = value;
					this.SendPropertyChanged("Locked");
				}
			}
		}
		
		[Column(Storage="_LockedBy", DbType="VarChar(5)")]
		public string LockedBy
		{
			get
			{
				return this._LockedBy;
			}
			set
			{
				if ((this._LockedBy != value))
				{
					this.SendPropertyChanging();
					this._LockedBy = value;
					this.SendPropertyChanged("LockedBy");
				}
			}
		}
		
		[Column(Storage="_BilagsDato", DbType="Date")]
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
					this.SendPropertyChanging();
					this._BilagsDato = value;
					this.SendPropertyChanged("BilagsDato");
				}
			}
		}
		
		[Column(Storage="_ForfaldsDato", DbType="Date")]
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
					this.SendPropertyChanging();
					this._ForfaldsDato = value;
					this.SendPropertyChanged("ForfaldsDato");
				}
			}
		}
		
		[Column(Storage="_LeveringsDato", DbType="Date")]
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
		
		[Column(Storage="_MomsKode", DbType="Int")]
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
					this.SendPropertyChanging();
					this._MomsKode = value;
					this.SendPropertyChanged("MomsKode");
				}
			}
		}
		
		[Column(Storage="_StdMomsKtoNr", DbType="Int")]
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
					this.SendPropertyChanging();
					this._StdMomsKtoNr = value;
					this.SendPropertyChanged("StdMomsKtoNr");
				}
			}
		}
		
		[Column(Storage="_FakKundeNr", DbType="VarChar(20)")]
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
					this.SendPropertyChanging();
					this._FakKundeNr = value;
					this.SendPropertyChanged("FakKundeNr");
				}
			}
		}
		
		[Column(Storage="_FakKundeNavn", DbType="VarChar(100)")]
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
					this.SendPropertyChanging();
					this._FakKundeNavn = value;
					this.SendPropertyChanged("FakKundeNavn");
				}
			}
		}
		
		[Column(Storage="_FakKundeAtt", DbType="VarChar(100)")]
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
					this.SendPropertyChanging();
					this._FakKundeAtt = value;
					this.SendPropertyChanged("FakKundeAtt");
				}
			}
		}
		
		[Column(Storage="_FakKundeAdr1", DbType="VarChar(100)")]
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
					this.SendPropertyChanging();
					this._FakKundeAdr1 = value;
					this.SendPropertyChanged("FakKundeAdr1");
				}
			}
		}
		
		[Column(Storage="_FakKundeAdr2", DbType="VarChar(100)")]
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
					this.SendPropertyChanging();
					this._FakKundeAdr2 = value;
					this.SendPropertyChanged("FakKundeAdr2");
				}
			}
		}
		
		[Column(Storage="_FakKundePostNr", DbType="VarChar(10)")]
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
					this.SendPropertyChanging();
					this._FakKundePostNr = value;
					this.SendPropertyChanged("FakKundePostNr");
				}
			}
		}
		
		[Column(Storage="_FakKundeBy", DbType="VarChar(100)")]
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
					this.SendPropertyChanging();
					this._FakKundeBy = value;
					this.SendPropertyChanged("FakKundeBy");
				}
			}
		}
		
		[Column(Storage="_FakKundeGruppe", DbType="SmallInt")]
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
					this.SendPropertyChanging();
					this._FakKundeGruppe = value;
					this.SendPropertyChanged("FakKundeGruppe");
				}
			}
		}
		
		[Column(Storage="_FakKundeFinansKonto", DbType="VarChar(10)")]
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
					this.SendPropertyChanging();
					this._FakKundeFinansKonto = value;
					this.SendPropertyChanged("FakKundeFinansKonto");
				}
			}
		}
		
		[Column(Storage="_FakKundeDim", DbType="VarChar(10)")]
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
					this.SendPropertyChanging();
					this._FakKundeDim = value;
					this.SendPropertyChanged("FakKundeDim");
				}
			}
		}
		
		[Column(Storage="_LevKundeNr", DbType="VarChar(20)")]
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
					this.SendPropertyChanging();
					this._LevKundeNr = value;
					this.SendPropertyChanged("LevKundeNr");
				}
			}
		}
		
		[Column(Storage="_LevKundeNavn", DbType="VarChar(100)")]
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
					this.SendPropertyChanging();
					this._LevKundeNavn = value;
					this.SendPropertyChanged("LevKundeNavn");
				}
			}
		}
		
		[Column(Storage="_LevKundeAtt", DbType="VarChar(100)")]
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
					this.SendPropertyChanging();
					this._LevKundeAtt = value;
					this.SendPropertyChanged("LevKundeAtt");
				}
			}
		}
		
		[Column(Storage="_LevKundeAdr1", DbType="VarChar(100)")]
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
					this.SendPropertyChanging();
					this._LevKundeAdr1 = value;
					this.SendPropertyChanged("LevKundeAdr1");
				}
			}
		}
		
		[Column(Storage="_LevKundeAdr2", DbType="VarChar(100)")]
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
					this.SendPropertyChanging();
					this._LevKundeAdr2 = value;
					this.SendPropertyChanged("LevKundeAdr2");
				}
			}
		}
		
		[Column(Storage="_LevKundePostNr", DbType="VarChar(10)")]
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
					this.SendPropertyChanging();
					this._LevKundePostNr = value;
					this.SendPropertyChanged("LevKundePostNr");
				}
			}
		}
		
		[Column(Storage="_LevKundeBy", DbType="VarChar(100)")]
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
					this.SendPropertyChanging();
					this._LevKundeBy = value;
					this.SendPropertyChanged("LevKundeBy");
				}
			}
		}
		
		[Column(Storage="_LevKundeGruppe", DbType="SmallInt")]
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
					this.SendPropertyChanging();
					this._LevKundeGruppe = value;
					this.SendPropertyChanged("LevKundeGruppe");
				}
			}
		}
		
		[Column(Storage="_DebPrisKode", DbType="VarChar(10)")]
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
					this.SendPropertyChanging();
					this._DebPrisKode = value;
					this.SendPropertyChanged("DebPrisKode");
				}
			}
		}
		
		[Column(Storage="_BetalBetNr", DbType="SmallInt")]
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
					this.SendPropertyChanging();
					this._BetalBetNr = value;
					this.SendPropertyChanged("BetalBetNr");
				}
			}
		}
		
		[Column(Storage="_BetalBetTxt", DbType="VarChar(40)")]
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
					this.SendPropertyChanging();
					this._BetalBetTxt = value;
					this.SendPropertyChanged("BetalBetTxt");
				}
			}
		}
		
		[Column(Storage="_Levering", DbType="VarChar(60)")]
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
					this.SendPropertyChanging();
					this._Levering = value;
					this.SendPropertyChanged("Levering");
				}
			}
		}
		
		[Column(Storage="_OrdreNr", DbType="Int")]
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
					this.SendPropertyChanging();
					this._OrdreNr = value;
					this.SendPropertyChanged("OrdreNr");
				}
			}
		}
		
		[Column(Storage="_Valuta", DbType="VarChar(5)")]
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
					this.SendPropertyChanging();
					this._Valuta = value;
					this.SendPropertyChanged("Valuta");
				}
			}
		}
		
		[Column(Storage="_Kurs", DbType="Decimal(18,2)")]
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
					this.SendPropertyChanging();
					this._Kurs = value;
					this.SendPropertyChanged("Kurs");
				}
			}
		}
		
		[Column(Storage="_Subtotal", DbType="Decimal(18,2)")]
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
					this.SendPropertyChanging();
					this._Subtotal = value;
					this.SendPropertyChanged("Subtotal");
				}
			}
		}
		
		[Column(Storage="_BundRabatPct", DbType="Decimal(18,2)")]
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
					this.SendPropertyChanging();
					this._BundRabatPct = value;
					this.SendPropertyChanged("BundRabatPct");
				}
			}
		}
		
		[Column(Storage="_Fragt", DbType="Decimal(18,2)")]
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
					this.SendPropertyChanging();
					this._Fragt = value;
					this.SendPropertyChanged("Fragt");
				}
			}
		}
		
		[Column(Storage="_Momspligtigt", DbType="Decimal(18,2)")]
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
					this.SendPropertyChanging();
					this._Momspligtigt = value;
					this.SendPropertyChanged("Momspligtigt");
				}
			}
		}
		
		[Column(Storage="_MomsPct", DbType="Decimal(18,2)")]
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
					this.SendPropertyChanging();
					this._MomsPct = value;
					this.SendPropertyChanged("MomsPct");
				}
			}
		}
		
		[Column(Storage="_Moms", DbType="Decimal(18,2)")]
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
					this.SendPropertyChanging();
					this._Moms = value;
					this.SendPropertyChanged("Moms");
				}
			}
		}
		
		[Column(Storage="_Ialt", DbType="Decimal(18,2)")]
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
					this.SendPropertyChanging();
					this._Ialt = value;
					this.SendPropertyChanged("Ialt");
				}
			}
		}
		
		[Column(Storage="_Alfa1", DbType="VarChar(500)")]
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
					this.SendPropertyChanging();
					this._Alfa1 = value;
					this.SendPropertyChanged("Alfa1");
				}
			}
		}
		
		[Column(Storage="_Alfa2", DbType="VarChar(40)")]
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
					this.SendPropertyChanging();
					this._Alfa2 = value;
					this.SendPropertyChanged("Alfa2");
				}
			}
		}
		
		[Column(Storage="_Alfa3", DbType="VarChar(40)")]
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
					this.SendPropertyChanging();
					this._Alfa3 = value;
					this.SendPropertyChanged("Alfa3");
				}
			}
		}
		
		[Column(Storage="_VægtIalt", DbType="Decimal(18,2)")]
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
					this.SendPropertyChanging();
					this._VægtIalt = value;
					this.SendPropertyChanged("VægtIalt");
				}
			}
		}
		
		[Column(Storage="_TransaktionsArt", DbType="VarChar(2)")]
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
		
		[Column(Storage="_TransportMåde", DbType="VarChar(2)")]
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
		
		[Column(Storage="_ProjNr", DbType="Int")]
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
					this.SendPropertyChanging();
					this._ProjNr = value;
					this.SendPropertyChanged("ProjNr");
				}
			}
		}
		
		[Column(Storage="_KontantRabat", DbType="Decimal(18,2)")]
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
					this.SendPropertyChanging();
					this._KontantRabat = value;
					this.SendPropertyChanged("KontantRabat");
				}
			}
		}
		
		[Column(Storage="_EkspNr", DbType="VarChar(10)")]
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
		
		[Column(Storage="_Kasse", DbType="VarChar(5)")]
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
					this.SendPropertyChanging();
					this._Kasse = value;
					this.SendPropertyChanged("Kasse");
				}
			}
		}
		
		[Column(Storage="_PBSNr", DbType="VarChar(10)")]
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
					this.SendPropertyChanging();
					this._PBSNr = value;
					this.SendPropertyChanged("PBSNr");
				}
			}
		}
		
		[Column(Storage="_EDato", DbType="DateTime")]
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
					this.SendPropertyChanging();
					this._EDato = value;
					this.SendPropertyChanged("EDato");
				}
			}
		}
		
		[Column(Storage="_PDFviaEmail", DbType="Bit")]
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
					this.SendPropertyChanging();
					this._PDFviaEmail = value;
					this.SendPropertyChanged("PDFviaEmail");
				}
			}
		}
		
		[Column(Storage="_PDFEmail", DbType="VarChar(150)")]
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
					this.SendPropertyChanging();
					this._PDFEmail = value;
					this.SendPropertyChanged("PDFEmail");
				}
			}
		}
		
		[Column(Storage="_ReportFile_Id", DbType="Int")]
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
					this.SendPropertyChanging();
					this._ReportFile_Id = value;
					this.SendPropertyChanged("ReportFile_Id");
				}
			}
		}
		
		[Column(Storage="_Betalingskontrol", DbType="VarChar(1)")]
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
					this.SendPropertyChanging();
					this._Betalingskontrol = value;
					this.SendPropertyChanged("Betalingskontrol");
				}
			}
		}
		
		[Column(Storage="_FIK_ID", DbType="VarChar(30)")]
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
					this.SendPropertyChanging();
					this._FIK_ID = value;
					this.SendPropertyChanged("FIK_ID");
				}
			}
		}
		
		[Column(Storage="_EANNr", DbType="VarChar(20)")]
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
					this.SendPropertyChanging();
					this._EANNr = value;
					this.SendPropertyChanged("EANNr");
				}
			}
		}
		
		[Column(Storage="_EANKontakt", DbType="VarChar(100)")]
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
					this.SendPropertyChanging();
					this._EANKontakt = value;
					this.SendPropertyChanged("EANKontakt");
				}
			}
		}
		
		[Column(Storage="_KundeReference", DbType="VarChar(50)")]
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
					this.SendPropertyChanging();
					this._KundeReference = value;
					this.SendPropertyChanged("KundeReference");
				}
			}
		}
		
		[Column(Storage="_OrdreReference", DbType="VarChar(50)")]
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
					this.SendPropertyChanging();
					this._OrdreReference = value;
					this.SendPropertyChanged("OrdreReference");
				}
			}
		}
		
		[Column(Storage="_FinansKontoNo", DbType="VarChar(50)")]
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
					this.SendPropertyChanging();
					this._FinansKontoNo = value;
					this.SendPropertyChanged("FinansKontoNo");
				}
			}
		}
		
		[Column(Storage="_OrdreStatus", DbType="VarChar(50)")]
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
					this.SendPropertyChanging();
					this._OrdreStatus = value;
					this.SendPropertyChanged("OrdreStatus");
				}
			}
		}
		
		[Column(Storage="_OpgTitle", DbType="NText", UpdateCheck=UpdateCheck.Never)]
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
					this.SendPropertyChanging();
					this._OpgTitle = value;
					this.SendPropertyChanged("OpgTitle");
				}
			}
		}
		
		[Column(Storage="_OpgBeskrivelse", DbType="NText", UpdateCheck=UpdateCheck.Never)]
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
					this.SendPropertyChanging();
					this._OpgBeskrivelse = value;
					this.SendPropertyChanged("OpgBeskrivelse");
				}
			}
		}
		
		[Column(Storage="_OpgLoesning", DbType="NText", UpdateCheck=UpdateCheck.Never)]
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
					this.SendPropertyChanging();
					this._OpgLoesning = value;
					this.SendPropertyChanged("OpgLoesning");
				}
			}
		}
		
		[Column(Storage="_OpgInternTxt", DbType="NText", UpdateCheck=UpdateCheck.Never)]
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
					this.SendPropertyChanging();
					this._OpgInternTxt = value;
					this.SendPropertyChanged("OpgInternTxt");
				}
			}
		}
		
		[Column(Storage="_OpgStatus", DbType="Int")]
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
					this.SendPropertyChanging();
					this._OpgStatus = value;
					this.SendPropertyChanged("OpgStatus");
				}
			}
		}
		
		[Column(Storage="_OpgCreatedDate", DbType="DateTime")]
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
					this.SendPropertyChanging();
					this._OpgCreatedDate = value;
					this.SendPropertyChanged("OpgCreatedDate");
				}
			}
		}
		
		[Column(Storage="_OpgPlanStartDate", DbType="DateTime")]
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
					this.SendPropertyChanging();
					this._OpgPlanStartDate = value;
					this.SendPropertyChanged("OpgPlanStartDate");
				}
			}
		}
		
		[Column(Storage="_OpgPlanSlutDate", DbType="DateTime")]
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
					this.SendPropertyChanging();
					this._OpgPlanSlutDate = value;
					this.SendPropertyChanged("OpgPlanSlutDate");
				}
			}
		}
		
		[Column(Storage="_OpgPlanTo", DbType="NVarChar(200)")]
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
					this.SendPropertyChanging();
					this._OpgPlanTo = value;
					this.SendPropertyChanged("OpgPlanTo");
				}
			}
		}
		
		[Column(Storage="_OpgCreatedBy", DbType="VarChar(50)")]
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
					this.SendPropertyChanging();
					this._OpgCreatedBy = value;
					this.SendPropertyChanged("OpgCreatedBy");
				}
			}
		}
		
		[Column(Storage="_OpgAnsvarlig", DbType="Int")]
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
					this.SendPropertyChanging();
					this._OpgAnsvarlig = value;
					this.SendPropertyChanged("OpgAnsvarlig");
				}
			}
		}
		
		[Column(Storage="_c_date", DbType="DateTime")]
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
		
		[Column(Storage="_c_by", DbType="Int")]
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
		
		[Column(Storage="_m_date", DbType="DateTime")]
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
		
		[Column(Storage="_m_by", DbType="Int")]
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
		
		[Column(Storage="_ProjType", DbType="Int")]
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
					this.SendPropertyChanging();
					this._ProjType = value;
					this.SendPropertyChanged("ProjType");
				}
			}
		}
		
		[Column(Storage="_OIO_invoice", DbType="Bit")]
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
					this.SendPropertyChanging();
					this._OIO_invoice = value;
					this.SendPropertyChanged("OIO_invoice");
				}
			}
		}
		
		[Column(Storage="_print_invoice", DbType="Bit")]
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
					this.SendPropertyChanging();
					this._print_invoice = value;
					this.SendPropertyChanged("print_invoice");
				}
			}
		}
		
		[Column(Storage="_FakKundeLand", DbType="NVarChar(200)")]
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
					this.SendPropertyChanging();
					this._FakKundeLand = value;
					this.SendPropertyChanged("FakKundeLand");
				}
			}
		}
		
		[Column(Storage="_art_id", DbType="Int")]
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
		
		[Column(Storage="_proj_no", DbType="Int")]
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
					this.SendPropertyChanging();
					this._proj_no = value;
					this.SendPropertyChanged("proj_no");
				}
			}
		}
		
		[Column(Storage="_proj_hvd_id", DbType="Int")]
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
					this.SendPropertyChanging();
					this._proj_hvd_id = value;
					this.SendPropertyChanged("proj_hvd_id");
				}
			}
		}
		
		[Column(Storage="_CreatedFrom", DbType="Int")]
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
					this.SendPropertyChanging();
					this._CreatedFrom = value;
					this.SendPropertyChanged("CreatedFrom");
				}
			}
		}
		
		[Column(Storage="_sync_to_mobil", DbType="Bit")]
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
					this.SendPropertyChanging();
					this._sync_to_mobil = value;
					this.SendPropertyChanged("sync_to_mobil");
				}
			}
		}
		
		[Column(Storage="_is_sync_to_mobil", DbType="Bit")]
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
					this.SendPropertyChanging();
					this._is_sync_to_mobil = value;
					this.SendPropertyChanged("is_sync_to_mobil");
				}
			}
		}
		
		[Column(Storage="_mobil_id", DbType="NVarChar(50)")]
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
		
		[Column(Storage="_Alfa4", DbType="VarChar(50)")]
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
					this.SendPropertyChanging();
					this._Alfa4 = value;
					this.SendPropertyChanged("Alfa4");
				}
			}
		}
		
		[Column(Storage="_Alfa5", DbType="VarChar(50)")]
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
					this.SendPropertyChanging();
					this._Alfa5 = value;
					this.SendPropertyChanged("Alfa5");
				}
			}
		}
		
		[Column(Storage="_is_fixed_price", DbType="Bit")]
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
					this.SendPropertyChanging();
					this._is_fixed_price = value;
					this.SendPropertyChanged("is_fixed_price");
				}
			}
		}
		
		[Column(Storage="_material_price", DbType="Decimal(18,2)")]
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
					this.SendPropertyChanging();
					this._material_price = value;
					this.SendPropertyChanged("material_price");
				}
			}
		}
		
		[Column(Storage="_ydelser_price", DbType="Decimal(18,2)")]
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
					this.SendPropertyChanging();
					this._ydelser_price = value;
					this.SendPropertyChanged("ydelser_price");
				}
			}
		}
		
		[Column(Storage="_fixed_price", DbType="Decimal(18,2)")]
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
					this.SendPropertyChanging();
					this._fixed_price = value;
					this.SendPropertyChanged("fixed_price");
				}
			}
		}
		
		[Column(Storage="_excise_tax_hvd", DbType="Decimal(18,2)")]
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
					this.SendPropertyChanging();
					this._excise_tax_hvd = value;
					this.SendPropertyChanged("excise_tax_hvd");
				}
			}
		}
		
		[Column(Storage="_excise_tax_hvd_RV", DbType="Decimal(18,2)")]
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
					this.SendPropertyChanging();
					this._excise_tax_hvd_RV = value;
					this.SendPropertyChanged("excise_tax_hvd_RV");
				}
			}
		}
		
		[Column(Storage="_Dim", DbType="VarChar(10)")]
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
		
		[Column(Storage="_department", DbType="Int")]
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
		
		[Column(Storage="_tax_code", DbType="Int")]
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
					this.SendPropertyChanging();
					this._tax_code = value;
					this.SendPropertyChanged("tax_code");
				}
			}
		}
		
		public event PropertyChangingEventHandler PropertyChanging;
		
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
}
#pragma warning restore 1591
