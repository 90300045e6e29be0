/*
 * Turns DataTable rows into typed lists for sale prices, per-user form field values, postal codes,
 * VAT codes, fixed accounts and currencies, and finds one VAT code in a shared in-memory list.
 * Each converter projects every row with LINQ to DataSet and reads each column by name with
 * Field<T>. Value-type columns are read as nullable and replaced by a default (0, 0.00, false or
 * today's date) when the cell is null, while string columns stay null. Each overload that takes an
 * extra argument converts the whole table first and then keeps only the rows whose key matches
 * exactly. None of these methods write back to the table they read.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Data.Linq;
using System.Data.OleDb;
using System.Windows.Forms;

using Landaro.Utilities.Enities;
using static Landaro.Utilities.Enities.vare_pris_palg;
using static Landaro.Utilities.Enities.tax_code_class;

using static Landaro.Utilities.Enities.user_info_class;
using user_info = Landaro.Utilities.Enities.user_info_class.user_info;


namespace Landaro.Utilities
{
    public partial class list_converter
    {
        /// <summary>
        /// Produces one VarePrisSalg per row, in the table's row order. A null Cdato or Mdato
        /// becomes the date of the call, so after conversion a missing date looks the same as one
        /// set today.
        /// </summary>
        public static List<VarePrisSalg> make_vare_pris_salg_list_from_table(DataTable dt_lines)
        {
            // Each converter reads columns by name and needs every listed column to exist in the
            // table, even when its values are null. An empty table gives an empty list. A null
            // table throws ArgumentNullException from AsEnumerable.
            List<VarePrisSalg> l_pris_salg_line = dt_lines.AsEnumerable().Select(row => new VarePrisSalg
                {
                    Id = row.Field<int?>("Id") ?? 0,
                    Company = row.Field<int?>("Company") ?? 0,
                    VareNr = row.Field<string>("VareNr"),
                    PrisKode = row.Field<string>("PrisKode"),
                    VarePris = row.Field<decimal?>("VarePris") ?? 0.00M,
                    Valuta = row.Field<string>("Valuta"),
                    VedAntal = row.Field<int?>("VedAntal") ?? 0,
                    Cdato = row.Field<DateTime?>("Cdato") ?? DateTime.Today,
                    Mdato = row.Field<DateTime?>("Mdato") ?? DateTime.Today
                }).ToList();

            // ToList has already built every object, so rows added to or changed in the table
            // afterwards do not show up in this list.
            return l_pris_salg_line;
        }

        /// <summary>
        /// The projection repeats the one in the overload above rather than calling it, so a column
        /// added to one must be added to the other as well. Because a null Id becomes 0, a call
        /// with _id 0 returns rows whose Id is null as well as rows whose Id is 0.
        /// </summary>
        public static List<VarePrisSalg> make_vare_pris_salg_list_from_table(DataTable dt_lines, int _id)
        {
            // The first ToList converts every row before Where runs, so the whole table is
            // processed even when only one row matches. Every row carrying the id is returned, not
            // just the first.
            List<VarePrisSalg> l_pris_salg_line = dt_lines.AsEnumerable().Select (row => new VarePrisSalg
            {
                Id = row.Field<int?>("Id") ?? 0,
                Company = row.Field<int?>("Company") ?? 0,
                VareNr = row.Field<string>("VareNr"),
                PrisKode = row.Field<string>("PrisKode"),
                VarePris = row.Field<decimal?>("VarePris") ?? 0.00M,
                Valuta = row.Field<string>("Valuta"),
                VedAntal = row.Field<int?>("VedAntal") ?? 0,
                Cdato = row.Field<DateTime?>("Cdato") ?? DateTime.Today,
                Mdato = row.Field<DateTime?>("Mdato") ?? DateTime.Today

            }).ToList().Where(x => x.Id == _id).ToList();

            // No matching Id gives an empty list, never null.
            return l_pris_salg_line;
        }

        /// <summary>
        /// User info list data region
        /// </summary>

        public static List<user_info> create_user_info_list_from_table(DataTable _dt)
        {
            // id is read as long? while Company and AppUsers_id are read as int?. Field<T> casts
            // the stored value and does not convert it, so the id column must hold Int64 values
            // and the other two must hold Int32, or the cast throws InvalidCastException.
            List<user_info> l_info = _dt.AsEnumerable().Select(row => new user_info
            {
                id = row.Field<long?>("id") ?? 0,
                Company = row.Field<int?>("Company") ?? 0,
                AppUsers_id = row.Field<int?>("AppUsers_id") ?? 0,
                form_name = row.Field<string>("form_name"),
                form_field = row.Field<string>("form_field"),
                field_value = row.Field<string>("field_value")

            }).ToList();

            return l_info;
        }

        /// <summary>
        /// Zip info list data region
        /// </summary>
        public static List<zip_class> create_zip_list_from_table(DataTable _dt)
        {
            // A null IsEnable becomes false, so a postal code with no flag reads the same as one
            // explicitly set to false. PostNr and By stay null when their cells are null.
            List<zip_class> l_zips = _dt.AsEnumerable().Select(row => new zip_class
            {
                PostNr = row.Field<string>("PostNr"),
                By = row.Field<string>("By"),
                IsEnable = row.Field<bool?>("IsEnable") ?? false
            }).ToList();

            return l_zips;
        }

        /// <summary>
        /// The match uses string equality, which is ordinal and case-sensitive, so a stored "8000 "
        /// with a trailing space does not match "8000". A null _postNr returns the rows whose
        /// PostNr is null.
        /// </summary>
        public static List<zip_class> create_zip_list_from_table(DataTable _dt, string _postNr)
        {
            List<zip_class> l_zips = _dt.AsEnumerable().Select(row => new zip_class
            {
                PostNr = row.Field<string>("PostNr"),
                By = row.Field<string>("By"),
                IsEnable = row.Field<bool?>("IsEnable") ?? false

            }).ToList().Where(x => x.PostNr == _postNr).ToList();

            // No match gives an empty list.
            return l_zips;
        }

        /// <summary>
        /// Tax code list data region
        /// </summary>
        public static List<tax_code_data> create_tax_code_list_from_table(DataTable _dt)
        {
            // A null vat_rate or vat_free_rate becomes 0.00, which cannot be told apart from a
            // code whose rate really is zero. Null c_date and m_date become today's date, and null
            // c_by and m_by become 0.
            List<tax_code_data> l_tax_codes = _dt.AsEnumerable().Select(row => new tax_code_data
            {
                id = row.Field<int?>("id") ?? 0,
                Company = row.Field<int?>("Company") ?? 0,
                vat_code_txt = row.Field<string>("vat_code_txt"),
                vat_account = row.Field<string>("vat_account"),
                vat_import_offset_account = row.Field<string>("vat_import_offset_account"),
                vat_rate = row.Field<decimal?>("vat_rate") ?? 0.00m,
                vat_free_rate = row.Field<decimal?>("vat_free_rate") ?? 0.00m,
                vat_type= row.Field<int?>("vat_type") ?? 0,
                c_date = row.Field<DateTime?>("c_date") ?? DateTime.Today,
                c_by = row.Field<int?>("c_by") ?? 0,
                m_date = row.Field<DateTime?>("m_date") ?? DateTime.Today,
                m_by = row.Field<int?>("m_by") ?? 0,
                vat_short_code = row.Field<string>("vat_short_code")

            }).ToList();

            return l_tax_codes;
        }

        /// <summary>
        /// Same projection as above, followed by a filter on id. As with the price overload, a null
        /// id becomes 0, so a call with _id 0 also returns rows whose id was null.
        /// </summary>
        public static List<tax_code_data> create_tax_code_list_from_table(DataTable _dt, int _id)
        {
            // Every row is converted before filtering. If several rows share the id, all of them
            // are returned, in table order.
            List<tax_code_data> l_tax_codes = _dt.AsEnumerable().Select(row => new tax_code_data
            {
                id = row.Field<int?>("id") ?? 0,
                Company = row.Field<int?>("Company") ?? 0,
                vat_code_txt = row.Field<string>("vat_code_txt"),
                vat_account = row.Field<string>("vat_account"),
                vat_import_offset_account = row.Field<string>("vat_import_offset_account"),
                vat_rate = row.Field<decimal?>("vat_rate") ?? 0.00m,
                vat_free_rate = row.Field<decimal?>("vat_free_rate") ?? 0.00m,
                vat_type = row.Field<int?>("vat_type") ?? 0,
                c_date = row.Field<DateTime?>("c_date") ?? DateTime.Today,
                c_by = row.Field<int?>("c_by") ?? 0,
                m_date = row.Field<DateTime?>("m_date") ?? DateTime.Today,
                m_by = row.Field<int?>("m_by") ?? 0,
                vat_short_code = row.Field<string>("vat_short_code")

            }).ToList().Where(x => x.id == _id).ToList();

            return l_tax_codes;
        }

        /// <summary>
        /// Looks the VAT code up in the shared GlobalVar.tax_code_list cache rather than in a
        /// table. The cache must be loaded before this is called.
        /// </summary>
        public static tax_code_data get_tax_code_from_list_by_id(int _id)
        {
            tax_code_data rec = new tax_code_data();
            // Setting the record straight to null means the method returns null when the cached
            // list is null, when no element matches, or when Find throws. Callers must check for
            // null before using the result.
            rec = null;
            if (GlobalVar.tax_code_list != null)
            {
                // The try also covers the predicate. A null element in the cached list makes x.id
                // throw, and the catch turns that into a null result.
                try
                {
                    // List.Find returns the first element whose id matches, so if the cached list
                    // holds duplicate ids, only the earliest one is returned. When there is no
                    // match it returns null, the default for a reference type.
                    rec = GlobalVar.tax_code_list.Find(x => x.id == _id);
                }
                catch (Exception ex)
                {
                    // The exception message is stored in a local and then dropped, so a failed
                    // lookup looks the same to the caller as a missing id.
                    string s;
                    s = ex.Message;
                }
            }
            return rec;
        }

        /// <summary>
        /// Faste konti list data region
        /// </summary>
        public static List<FasteKonti_class> create_faste_konti_list_from_table(DataTable _dt)
        {
            // Only the five counters (FinBilagNr, FakNr, OrdNr, MedNr, ProjNr) default to 0, and
            // only the three BeholdKonto flags default to false. Every account, shortcut and user
            // text or definition field stays null when its cell is null. Column names such as
            // GebyrKøb contain non-ASCII letters and must match the table's column names exactly,
            // because Field looks columns up by name.
            List<FasteKonti_class> l_fk = _dt.AsEnumerable().Select(row => new FasteKonti_class
            {
                id = row.Field<int?>("id") ?? 0,
                Company = row.Field<int?>("Company") ?? 0,
                Kasse = row.Field<string>("Kasse"),
                Bank = row.Field<string>("Bank"),
                Giro = row.Field<string>("Giro"),
                GebyrSalg = row.Field<string>("GebyrSalg"),
                GebyrKøb = row.Field<string>("GebyrKøb"),
                MedSamle = row.Field<string>("MedSamle"),
                MedKontingent = row.Field<string>("MedKontingent"),
                UdgMoms = row.Field<string>("UdgMoms"),
                IndgMoms = row.Field<string>("IndgMoms"),
                MomsAfr = row.Field<string>("MomsAfr"),
                OvfRes = row.Field<string>("OvfRes"),
                Fejlkonto = row.Field<string>("Fejlkonto"),
                BundRabatSalg = row.Field<string>("BundRabatSalg"),
                BundRabatKob = row.Field<string>("BundRabatKob"),
                LinjeRabatSalg = row.Field<string>("LinjeRabatSalg"),
                LinjeRabatKob = row.Field<string>("LinjeRabatKob"),
                UserTxt1 = row.Field<string>("UserTxt1"),
                UserTxt2 = row.Field<string>("UserTxt2"),
                UserTxt3 = row.Field<string>("UserTxt3"),
                UserTxt4 = row.Field<string>("UserTxt4"),
                UserTxt5 = row.Field<string>("UserTxt5"),
                UserTxt6 = row.Field<string>("UserTxt6"),
                UserDef1 = row.Field<string>("UserDef1"),
                UserDef2 = row.Field<string>("UserDef2"),
                UserDef3 = row.Field<string>("UserDef3"),
                UserDef4 = row.Field<string>("UserDef4"),
                UserDef5 = row.Field<string>("UserDef5"),
                UserDef6 = row.Field<string>("UserDef6"),
                FinBilagNr = row.Field<int?>("FinBilagNr") ?? 0,
                FakNr = row.Field<int?>("FakNr") ?? 0,
                OrdNr = row.Field<int?>("OrdNr") ?? 0,
                MedNr = row.Field<int?>("MedNr") ?? 0,
                ProjNr = row.Field<int?>("ProjNr") ?? 0,
                ShortCutK = row.Field<string>("ShortCutK"),
                ShortCutB = row.Field<string>("ShortCutB"),
                ShortCutG = row.Field<string>("ShortCutG"),
                ShortCutU1 = row.Field<string>("ShortCutU1"),
                ShortCutU2 = row.Field<string>("ShortCutU2"),
                ShortCutU3 = row.Field<string>("ShortCutU3"),
                ShortCutU4 = row.Field<string>("ShortCutU4"),
                ShortCutU5 = row.Field<string>("ShortCutU5"),
                ShortCutU6 = row.Field<string>("ShortCutU6"),
                UserTxt7 = row.Field<string>("UserTxt7"),
                UserTxt8 = row.Field<string>("UserTxt8"),
                UserTxt9 = row.Field<string>("UserTxt9"),
                UserTxt10 = row.Field<string>("UserTxt10"),
                UserDef7 = row.Field<string>("UserDef7"),
                UserDef8 = row.Field<string>("UserDef8"),
                UserDef9 = row.Field<string>("UserDef9"),
                UserDef10 = row.Field<string>("UserDef10"),
                BeholdKontoKasse = row.Field<bool?>("BeholdKontoKasse") ?? false,
                BeholdKontoBank = row.Field<bool?>("BeholdKontoBank") ?? false,
                BeholdKontoGiro = row.Field<bool?>("BeholdKontoGiro") ?? false,
                LagFinansKontoAfgang = row.Field<string>("LagFinansKontoAfgang"),
                LagFinansKontoTilgang = row.Field<string>("LagFinansKontoTilgang"),
                LagRegFinansKontoAfgang = row.Field<string>("LagRegFinansKontoAfgang"),
                LagRegFinansKontoTilgang = row.Field<string>("LagRegFinansKontoTilgang"),
                RoundingAccount = row.Field<string>("RoundingAccount")

            }).ToList();

            // The list has one FasteKonti_class per row, in table order. An empty table gives an
            // empty list.
            return l_fk;
        }

        /// <summary>
        /// currency list data region
        /// </summary>
        public static List<currency_class.currency_data> create_currency_list_from_table(DataTable _dt)
        {
            // A null Kurs becomes 0.00, so a rate of 0.00 here may mean the cell was empty. A null
            // SidstAjourført becomes today's date and so reads as updated today, and a null
            // max_round_amount becomes 0.00.
            List<currency_class.currency_data> l_currency = _dt.AsEnumerable().Select(row => new currency_class.currency_data
            {
                Company = row.Field<int?>("Company") ?? 0,
                Valuta = row.Field<string>("Valuta"),
                Kurs = row.Field<decimal?>("Kurs") ?? 0.00m,
                Beskrivelse = row.Field<string>("Beskrivelse"),
                VarePrisIValuta = row.Field<bool?>("VarePrisIValuta") ?? false,
                KursregFinansNr = row.Field<string>("KursregFinansNr"),
                SidstAjourført = row.Field<DateTime?>("SidstAjourført") ?? DateTime.Today,
                max_round_amount = row.Field<decimal?>("max_round_amount") ?? 0.00m

            }).ToList();

            return l_currency;
        }
 
    }
} //end namespace
