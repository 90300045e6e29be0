/*
 * Writes changes to the temporary invoice-line table and removes rows from the temporary header,
 * line and line-batch tables. Each method runs one parameterised SQL statement on
 * sqlTransactiontrackingConnection, enlisted in the shared Transaction. The update copies every
 * column of a sales_line_data record into the row with the same id. When a record field is null it
 * writes a default instead: empty text for strings, zero for numbers, false for the flag and
 * today's date for dates. The deletes limit their WHERE clause to GlobalVar.ActiveId plus a row id
 * or header id. Every method catches a SqlException, reports it through Error_log_email and
 * returns false, so callers learn of a failed statement only from the result.
 */
using System;
using System.Data;
using System.Data.SqlClient;

using Landaro.Utilities;

using static Landaro.Utilities.Log_files;
using static Landaro.Utilities.GlobalVar;

using Landaro.Utilities.Enities;

namespace Landaro.DAL
{
    public partial class db_salgsbilag_func
    {
        /// <summary>
        /// Overwrites every column of the FAKLIN_TMP row whose id equals faklin_Record.id, building
        /// one input parameter per column and falling back to a fixed default when a nullable field
        /// is empty. It returns true once the statement runs without a SqlException and false after
        /// logging one.
        /// </summary>
        public static bool update_faklin_tmp(sales_line_class.sales_line_data faklin_Record)
        {
            object oNull = System.DBNull.Value;
            // The WHERE clause matches on id alone, and Company is one of the SET columns, taken
            // from the record. Unlike the deletes below, this statement does not filter on
            // GlobalVar.ActiveId. Every column named here needs a matching parameter added below,
            // or SQL Server rejects the statement for an undeclared variable.
            string strSQL = "UPDATE FAKLIN_TMP SET [Company]=@Company, [BilagsType]=@BilagsType, [BilagsNr]=@BilagsNr, [LinieNr]=@LinieNr, [LinieType]=@LinieType, [VareNr]=@VareNr, [Betegnelse]=@Betegnelse, [Antal]=@Antal, [Enhed]=@Enhed, [RabatPct]=@RabatPct, [Pris]=@Pris, [Ialt]=@Ialt, [VareMomsKode]=@VareMomsKode, [VareGruppe]=@VareGruppe, [VareKøbsPris]=@VareKøbsPris, [VareSalgsFinansNr]=@VareSalgsFinansNr, [VareForbrugFinansNr]=@VareForbrugFinansNr, [LagerFinansNr]=@LagerFinansNr, [LeveringsDato]=@LeveringsDato, [VægtPrEnhed]=@VægtPrEnhed, [LagerKode]=@LagerKode, [Lokation]=@Lokation, [IntrastatLøbeNr]=@IntrastatLøbeNr, [TransaktionsArt]=@TransaktionsArt, [TransportMåde]=@TransportMåde, [Lager]=@Lager, [BatchNr]=@BatchNr, [SnBnKode]=@SnBnKode, [MomsPct]=@MomsPct, [Moms]=@Moms, [AfgiftPrEnhed]=@AfgiftPrEnhed, [EkspNr]=@EkspNr, [StrTab]=@StrTab, [StrKod]=@StrKod, [Varetype]=@Varetype, [HovedVareNr]=@HovedVareNr, [OrdreAntal]=@OrdreAntal, [LevAntal]=@LevAntal, [RestAntal]=@RestAntal, [InColli]=@InColli, [FakAntal]=@FakAntal, [FlgseddelAntal]=@FlgseddelAntal, [LevAntal_tmp]=@LevAntal_tmp, [FakHvd_id]=@FakHvd_id, [avance]=@avance, [list_price]=@list_price, [PrisRV]=@PrisRV, [IaltRV]=@IaltRV, [MomsRV]=@MomsRV, [note]=@note, [came_from]=@came_from, [c_date]=@c_date, [c_by]=@c_by, [m_date]=@m_date, [m_by]=@m_by, [AfgiftPrEnhedRV]=@AfgiftPrEnhedRV, [AfgiftPrLine]=@AfgiftPrLine, [AfgiftPrLineRV]=@AfgiftPrLineRV, [line_type_more]=@line_type_more, [time_entry_id]=@time_entry_id WHERE id=@id";

            // Passing the connection and Transaction to the constructor makes the UPDATE part of
            // the caller's open transaction. ExecuteNonQuery needs that connection already open.
            // When a transaction is pending on the connection, SqlClient also requires the command
            // to carry that same transaction.
            SqlCommand sqlCmd = new SqlCommand(strSQL, sqlTransactiontrackingConnection, Transaction);

            // faklin_TMP
            SqlParameter p_id = sqlCmd.Parameters.Add("@id", SqlDbType.Int);
            p_id.Direction = ParameterDirection.Input;
            // The id value is used only to find the row in the WHERE clause; it is listed in the
            // parameters but is not among the SET columns.
            p_id.Value = faklin_Record.id;

            SqlParameter p_Company = sqlCmd.Parameters.Add("@Company", SqlDbType.Int);
            p_Company.Direction = ParameterDirection.Input;
            // Company, BilagsType, BilagsNr and LinieNr are assigned with no null fallback, unlike
            // the fields further down, which each get a default.
            p_Company.Value = faklin_Record.Company;

            SqlParameter p_BilagsType = sqlCmd.Parameters.Add("@BilagsType", SqlDbType.Int);
            p_BilagsType.Direction = ParameterDirection.Input;
            p_BilagsType.Value = faklin_Record.BilagsType;

            SqlParameter p_BilagsNr = sqlCmd.Parameters.Add("@BilagsNr", SqlDbType.Int);
            p_BilagsNr.Direction = ParameterDirection.Input;
            p_BilagsNr.Value = faklin_Record.BilagsNr;

            SqlParameter p_LinieNr = sqlCmd.Parameters.Add("@LinieNr", SqlDbType.SmallInt);
            p_LinieNr.Direction = ParameterDirection.Input;
            // LinieNr is sent as SmallInt, so the value has to fit the 16-bit range from -32768 to
            // 32767.
            p_LinieNr.Value = faklin_Record.LinieNr;

            SqlParameter p_LinieType = sqlCmd.Parameters.Add("@LinieType", SqlDbType.SmallInt);
            p_LinieType.Direction = ParameterDirection.Input;
            // The conditional yields a short?. When LinieType is empty, the parameter receives a
            // boxed 0 rather than DBNull, so the column never becomes NULL through this method.
            p_LinieType.Value = faklin_Record.LinieType.HasValue ? faklin_Record.LinieType : (short)0;

            SqlParameter p_VareNr = sqlCmd.Parameters.Add("@VareNr", SqlDbType.VarChar);
            p_VareNr.Direction = ParameterDirection.Input;
            // A null string is stored as empty text. From this point on, a null VareNr and an
            // empty one look identical in the table. The same null-to-"" rule applies to every
            // VarChar and NVarChar field below.
            p_VareNr.Value = faklin_Record.VareNr != null ? faklin_Record.VareNr : "";

            SqlParameter p_Betegnelse = sqlCmd.Parameters.Add("@Betegnelse", SqlDbType.NText);
            p_Betegnelse.Direction = ParameterDirection.Input;
            // Betegnelse goes through the NText type, which carries Unicode text, unlike the
            // VarChar parameters around it.
            p_Betegnelse.Value = faklin_Record.Betegnelse != null ? faklin_Record.Betegnelse : "";

            SqlParameter p_Antal = sqlCmd.Parameters.Add("@Antal", SqlDbType.Decimal);
            p_Antal.Direction = ParameterDirection.Input;
            // The literal 0 converts to decimal? to match Antal's type, so an empty quantity
            // reaches SQL Server as decimal zero. Every Decimal field below follows the same
            // pattern.
            p_Antal.Value = faklin_Record.Antal.HasValue ? faklin_Record.Antal : 0;

            SqlParameter p_Enhed = sqlCmd.Parameters.Add("@Enhed", SqlDbType.VarChar);
            p_Enhed.Direction = ParameterDirection.Input;
            p_Enhed.Value = faklin_Record.Enhed != null ? faklin_Record.Enhed : "";

            SqlParameter p_RabatPct = sqlCmd.Parameters.Add("@RabatPct", SqlDbType.Decimal);
            p_RabatPct.Direction = ParameterDirection.Input;
            p_RabatPct.Value = faklin_Record.RabatPct.HasValue ? faklin_Record.RabatPct : 0;

            SqlParameter p_Pris = sqlCmd.Parameters.Add("@Pris", SqlDbType.Decimal);
            p_Pris.Direction = ParameterDirection.Input;
            p_Pris.Value = faklin_Record.Pris.HasValue ? faklin_Record.Pris : 0;

            SqlParameter p_Ialt = sqlCmd.Parameters.Add("@Ialt", SqlDbType.Decimal);
            p_Ialt.Direction = ParameterDirection.Input;
            p_Ialt.Value = faklin_Record.Ialt.HasValue ? faklin_Record.Ialt : 0;

            SqlParameter p_VareMomsKode = sqlCmd.Parameters.Add("@VareMomsKode", SqlDbType.Int);
            p_VareMomsKode.Direction = ParameterDirection.Input;
            p_VareMomsKode.Value = faklin_Record.VareMomsKode.HasValue ? faklin_Record.VareMomsKode : 0;

            SqlParameter p_VareGruppe = sqlCmd.Parameters.Add("@VareGruppe", SqlDbType.SmallInt);
            p_VareGruppe.Direction = ParameterDirection.Input;
            p_VareGruppe.Value = faklin_Record.VareGruppe.HasValue ? faklin_Record.VareGruppe : 0;

            SqlParameter p_VareKøbsPris = sqlCmd.Parameters.Add("@VareKøbsPris", SqlDbType.Decimal);
            p_VareKøbsPris.Direction = ParameterDirection.Input;
            p_VareKøbsPris.Value = faklin_Record.VareKøbsPris.HasValue ? faklin_Record.VareKøbsPris : 0;

            SqlParameter p_VareSalgsFinansNr = sqlCmd.Parameters.Add("@VareSalgsFinansNr", SqlDbType.VarChar);
            p_VareSalgsFinansNr.Direction = ParameterDirection.Input;
            p_VareSalgsFinansNr.Value = faklin_Record.VareSalgsFinansNr != null ? faklin_Record.VareSalgsFinansNr : "";

            SqlParameter p_VareForbrugFinansNr = sqlCmd.Parameters.Add("@VareForbrugFinansNr", SqlDbType.VarChar);
            p_VareForbrugFinansNr.Direction = ParameterDirection.Input;
            p_VareForbrugFinansNr.Value = faklin_Record.VareForbrugFinansNr != null ? faklin_Record.VareForbrugFinansNr : "";

            SqlParameter p_LagerFinansNr = sqlCmd.Parameters.Add("@LagerFinansNr", SqlDbType.VarChar);
            p_LagerFinansNr.Direction = ParameterDirection.Input;
            p_LagerFinansNr.Value = faklin_Record.LagerFinansNr != null ? faklin_Record.LagerFinansNr : "";

            SqlParameter p_LeveringsDato = sqlCmd.Parameters.Add("@LeveringsDato", SqlDbType.Date);
            p_LeveringsDato.Direction = ParameterDirection.Input;
            // An empty delivery date becomes DateTime.Today, which is local midnight of the
            // current day. The Date parameter type keeps only the date part.
            p_LeveringsDato.Value = faklin_Record.LeveringsDato.HasValue ? faklin_Record.LeveringsDato : DateTime.Today;

            SqlParameter p_VægtPrEnhed = sqlCmd.Parameters.Add("@VægtPrEnhed", SqlDbType.Decimal);
            p_VægtPrEnhed.Direction = ParameterDirection.Input;
            p_VægtPrEnhed.Value = faklin_Record.VægtPrEnhed.HasValue ? faklin_Record.VægtPrEnhed : 0;

            SqlParameter p_LagerKode = sqlCmd.Parameters.Add("@LagerKode", SqlDbType.Int);
            p_LagerKode.Direction = ParameterDirection.Input;
            p_LagerKode.Value = faklin_Record.LagerKode.HasValue ? faklin_Record.LagerKode : 0;

            SqlParameter p_Lokation = sqlCmd.Parameters.Add("@Lokation", SqlDbType.VarChar);
            p_Lokation.Direction = ParameterDirection.Input;
            p_Lokation.Value = faklin_Record.Lokation != null ? faklin_Record.Lokation : "";

            SqlParameter p_IntrastatLøbeNr = sqlCmd.Parameters.Add("@IntrastatLøbeNr", SqlDbType.Decimal);
            p_IntrastatLøbeNr.Direction = ParameterDirection.Input;
            // IntrastatLøbeNr is sent as Decimal rather than as text or an integer type, and it
            // defaults to zero like the other amounts.
            p_IntrastatLøbeNr.Value = faklin_Record.IntrastatLøbeNr.HasValue ? faklin_Record.IntrastatLøbeNr : 0;

            SqlParameter p_TransaktionsArt = sqlCmd.Parameters.Add("@TransaktionsArt", SqlDbType.VarChar);
            p_TransaktionsArt.Direction = ParameterDirection.Input;
            p_TransaktionsArt.Value = faklin_Record.TransaktionsArt != null ? faklin_Record.TransaktionsArt : "";

            SqlParameter p_TransportMåde = sqlCmd.Parameters.Add("@TransportMåde", SqlDbType.VarChar);
            p_TransportMåde.Direction = ParameterDirection.Input;
            p_TransportMåde.Value = faklin_Record.TransportMåde != null ? faklin_Record.TransportMåde : "";

            SqlParameter p_Lager = sqlCmd.Parameters.Add("@Lager", SqlDbType.VarChar);
            p_Lager.Direction = ParameterDirection.Input;
            p_Lager.Value = faklin_Record.Lager != null ? faklin_Record.Lager : "";

            SqlParameter p_BatchNr = sqlCmd.Parameters.Add("@BatchNr", SqlDbType.VarChar);
            p_BatchNr.Direction = ParameterDirection.Input;
            p_BatchNr.Value = faklin_Record.BatchNr != null ? faklin_Record.BatchNr : "";

            SqlParameter p_SnBnKode = sqlCmd.Parameters.Add("@SnBnKode", SqlDbType.SmallInt);
            p_SnBnKode.Direction = ParameterDirection.Input;
            p_SnBnKode.Value = faklin_Record.SnBnKode.HasValue ? faklin_Record.SnBnKode : 0;

            SqlParameter p_MomsPct = sqlCmd.Parameters.Add("@MomsPct", SqlDbType.Decimal);
            p_MomsPct.Direction = ParameterDirection.Input;
            p_MomsPct.Value = faklin_Record.MomsPct.HasValue ? faklin_Record.MomsPct : 0;

            SqlParameter p_Moms = sqlCmd.Parameters.Add("@Moms", SqlDbType.Decimal);
            p_Moms.Direction = ParameterDirection.Input;
            p_Moms.Value = faklin_Record.Moms.HasValue ? faklin_Record.Moms : 0;

            SqlParameter p_AfgiftPrEnhed = sqlCmd.Parameters.Add("@AfgiftPrEnhed", SqlDbType.Decimal);
            p_AfgiftPrEnhed.Direction = ParameterDirection.Input;
            p_AfgiftPrEnhed.Value = faklin_Record.AfgiftPrEnhed.HasValue ? faklin_Record.AfgiftPrEnhed : 0;

            SqlParameter p_EkspNr = sqlCmd.Parameters.Add("@EkspNr", SqlDbType.VarChar);
            p_EkspNr.Direction = ParameterDirection.Input;
            p_EkspNr.Value = faklin_Record.EkspNr != null ? faklin_Record.EkspNr : "";

            SqlParameter p_StrTab = sqlCmd.Parameters.Add("@StrTab", SqlDbType.SmallInt);
            p_StrTab.Direction = ParameterDirection.Input;
            p_StrTab.Value = faklin_Record.StrTab.HasValue ? faklin_Record.StrTab : 0;

            SqlParameter p_StrKod = sqlCmd.Parameters.Add("@StrKod", SqlDbType.SmallInt);
            p_StrKod.Direction = ParameterDirection.Input;
            p_StrKod.Value = faklin_Record.StrKod.HasValue ? faklin_Record.StrKod : 0;

            SqlParameter p_Varetype = sqlCmd.Parameters.Add("@Varetype", SqlDbType.SmallInt);
            p_Varetype.Direction = ParameterDirection.Input;
            p_Varetype.Value = faklin_Record.Varetype.HasValue ? faklin_Record.Varetype : 0;

            SqlParameter p_HovedVareNr = sqlCmd.Parameters.Add("@HovedVareNr", SqlDbType.VarChar);
            p_HovedVareNr.Direction = ParameterDirection.Input;
            p_HovedVareNr.Value = faklin_Record.HovedVareNr != null ? faklin_Record.HovedVareNr : "";

            SqlParameter p_OrdreAntal = sqlCmd.Parameters.Add("@OrdreAntal", SqlDbType.Decimal);
            p_OrdreAntal.Direction = ParameterDirection.Input;
            p_OrdreAntal.Value = faklin_Record.OrdreAntal.HasValue ? faklin_Record.OrdreAntal : 0;

            SqlParameter p_LevAntal = sqlCmd.Parameters.Add("@LevAntal", SqlDbType.Decimal);
            p_LevAntal.Direction = ParameterDirection.Input;
            p_LevAntal.Value = faklin_Record.LevAntal.HasValue ? faklin_Record.LevAntal : 0;

            SqlParameter p_RestAntal = sqlCmd.Parameters.Add("@RestAntal", SqlDbType.Decimal);
            p_RestAntal.Direction = ParameterDirection.Input;
            p_RestAntal.Value = faklin_Record.RestAntal.HasValue ? faklin_Record.RestAntal : 0;

            SqlParameter p_InColli = sqlCmd.Parameters.Add("@InColli", SqlDbType.Bit);
            p_InColli.Direction = ParameterDirection.Input;
            // The Bit parameter gets false when InColli is empty, so the flag is always written as
            // 0 or 1.
            p_InColli.Value = faklin_Record.InColli.HasValue ? faklin_Record.InColli : false;

            SqlParameter p_FakAntal = sqlCmd.Parameters.Add("@FakAntal", SqlDbType.Decimal);
            p_FakAntal.Direction = ParameterDirection.Input;
            p_FakAntal.Value = faklin_Record.FakAntal.HasValue ? faklin_Record.FakAntal : 0;

            SqlParameter p_FlgseddelAntal = sqlCmd.Parameters.Add("@FlgseddelAntal", SqlDbType.Decimal);
            p_FlgseddelAntal.Direction = ParameterDirection.Input;
            p_FlgseddelAntal.Value = faklin_Record.FlgseddelAntal.HasValue ? faklin_Record.FlgseddelAntal : 0;

            SqlParameter p_LevAntal_tmp = sqlCmd.Parameters.Add("@LevAntal_tmp", SqlDbType.Decimal);
            p_LevAntal_tmp.Direction = ParameterDirection.Input;
            p_LevAntal_tmp.Value = faklin_Record.LevAntal_tmp.HasValue ? faklin_Record.LevAntal_tmp : 0;

            SqlParameter p_FakHvd_id = sqlCmd.Parameters.Add("@FakHvd_id", SqlDbType.Int);
            p_FakHvd_id.Direction = ParameterDirection.Input;
            // An empty header id is written as 0, which detaches the line from any real FAKHVD_TMP
            // row. delete_faklin_tmp_by_fakhvd_id(0) would then match it within the same company.
            p_FakHvd_id.Value = faklin_Record.FakHvd_id.HasValue ? faklin_Record.FakHvd_id : 0;

            SqlParameter p_avance = sqlCmd.Parameters.Add("@avance", SqlDbType.Decimal);
            p_avance.Direction = ParameterDirection.Input;
            p_avance.Value = faklin_Record.avance.HasValue ? faklin_Record.avance : 0;

            SqlParameter p_list_price = sqlCmd.Parameters.Add("@list_price", SqlDbType.Decimal);
            p_list_price.Direction = ParameterDirection.Input;
            p_list_price.Value = faklin_Record.list_price.HasValue ? faklin_Record.list_price : 0;

            SqlParameter p_PrisRV = sqlCmd.Parameters.Add("@PrisRV", SqlDbType.Decimal);
            p_PrisRV.Direction = ParameterDirection.Input;
            // The RV fields PrisRV, IaltRV and MomsRV, and later AfgiftPrEnhedRV and
            // AfgiftPrLineRV, are parallel to Pris, Ialt, Moms, AfgiftPrEnhed and AfgiftPrLine.
            // They are stored independently: nothing here derives one from the other.
            p_PrisRV.Value = faklin_Record.PrisRV.HasValue ? faklin_Record.PrisRV : 0;

            SqlParameter p_IaltRV = sqlCmd.Parameters.Add("@IaltRV", SqlDbType.Decimal);
            p_IaltRV.Direction = ParameterDirection.Input;
            p_IaltRV.Value = faklin_Record.IaltRV.HasValue ? faklin_Record.IaltRV : 0;

            SqlParameter p_MomsRV = sqlCmd.Parameters.Add("@MomsRV", SqlDbType.Decimal);
            p_MomsRV.Direction = ParameterDirection.Input;
            p_MomsRV.Value = faklin_Record.MomsRV.HasValue ? faklin_Record.MomsRV : 0;

            SqlParameter p_note = sqlCmd.Parameters.Add("@note", SqlDbType.NVarChar);
            p_note.Direction = ParameterDirection.Input;
            p_note.Value = faklin_Record.note != null ? faklin_Record.note : "";

            SqlParameter p_came_from = sqlCmd.Parameters.Add("@came_from", SqlDbType.NVarChar);
            p_came_from.Direction = ParameterDirection.Input;
            p_came_from.Value = faklin_Record.came_from != null ? faklin_Record.came_from : "";


            SqlParameter p_c_date = sqlCmd.Parameters.Add("@c_date", SqlDbType.DateTime);
            p_c_date.Direction = ParameterDirection.Input;
            // Like the other dates, an empty creation date falls back to DateTime.Today, not
            // DateTime.Now. Although the column is DateTime, such a row gets a midnight time
            // rather than the moment of the update.
            p_c_date.Value = faklin_Record.c_date.HasValue ? faklin_Record.c_date : DateTime.Today;


            SqlParameter p_c_by = sqlCmd.Parameters.Add("@c_by", SqlDbType.Int);
            p_c_by.Direction = ParameterDirection.Input;
            p_c_by.Value = faklin_Record.c_by.HasValue ? faklin_Record.c_by : 0;


            SqlParameter p_m_date = sqlCmd.Parameters.Add("@m_date", SqlDbType.DateTime);
            p_m_date.Direction = ParameterDirection.Input;
            // The modification stamp comes only from the record. This method does not refresh
            // m_date or m_by by itself, so the caller must set them if the row should show the
            // latest change.
            p_m_date.Value = faklin_Record.m_date.HasValue ? faklin_Record.m_date : DateTime.Today;


            SqlParameter p_m_by = sqlCmd.Parameters.Add("@m_by", SqlDbType.Int);
            p_m_by.Direction = ParameterDirection.Input;
            p_m_by.Value = faklin_Record.m_by.HasValue ? faklin_Record.m_by : 0;


            SqlParameter p_AfgiftPrEnhedRV = sqlCmd.Parameters.Add("@AfgiftPrEnhedRV", SqlDbType.Decimal);
            p_AfgiftPrEnhedRV.Direction = ParameterDirection.Input;
            p_AfgiftPrEnhedRV.Value = faklin_Record.AfgiftPrEnhedRV.HasValue ? faklin_Record.AfgiftPrEnhedRV : 0;


            SqlParameter p_AfgiftPrLine = sqlCmd.Parameters.Add("@AfgiftPrLine", SqlDbType.Decimal);
            p_AfgiftPrLine.Direction = ParameterDirection.Input;
            p_AfgiftPrLine.Value = faklin_Record.AfgiftPrLine.HasValue ? faklin_Record.AfgiftPrLine : 0;


            SqlParameter p_AfgiftPrLineRV = sqlCmd.Parameters.Add("@AfgiftPrLineRV", SqlDbType.Decimal);
            p_AfgiftPrLineRV.Direction = ParameterDirection.Input;
            p_AfgiftPrLineRV.Value = faklin_Record.AfgiftPrLineRV.HasValue ? faklin_Record.AfgiftPrLineRV : 0;


            SqlParameter p_line_type_more = sqlCmd.Parameters.Add("@line_type_more", SqlDbType.SmallInt);
            p_line_type_more.Direction = ParameterDirection.Input;
            p_line_type_more.Value = faklin_Record.line_type_more.HasValue ? faklin_Record.line_type_more : 0;


            SqlParameter p_time_entry_id = sqlCmd.Parameters.Add("@time_entry_id", SqlDbType.Int);
            p_time_entry_id.Direction = ParameterDirection.Input;
            // An empty time_entry_id is stored as 0 rather than NULL.
            p_time_entry_id.Value = faklin_Record.time_entry_id.HasValue ? faklin_Record.time_entry_id : 0;

            try
            {
                sqlCmd.Connection = sqlTransactiontrackingConnection;
                // The affected-row count from ExecuteNonQuery is discarded. An id that matches no
                // row still counts as success and returns true.
                sqlCmd.ExecuteNonQuery();
                return true;

            }
            catch (SqlException ex)
            {
                // The second argument turns DateTime.Now into a filename-like stamp: slashes and
                // spaces become underscores and colons are removed, so a time part such as
                // 12:30:45 becomes 123045. The exact text depends on the current culture's date
                // format.
                Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "db_salgsbilag_func.cs update_faklin_tmp() (#update_faklin_tmp)", ex, "");
                // Only SqlException is caught here; other exceptions, such as the one for a closed
                // connection, propagate to the caller. The transaction is left for the caller to
                // commit or roll back.
                return false;
            }
        }

        /// <summary>
        /// Deletes one FAKHVD_TMP row by id within the active company and returns whether the
        /// statement ran without a SqlException. Lines and batch rows for that header are removed
        /// by the separate methods below, which take the same header id.
        /// </summary>
        public static bool delete_fakhvd_tmp_by_id(int _id)
        {
            // Both Company and id must match, so an id that belongs to another company deletes
            // nothing.
            string strSQL = "DELETE FROM FAKHVD_TMP WHERE Company=@Company AND id=@id";

            SqlCommand sqlCmd = new SqlCommand(strSQL, sqlTransactiontrackingConnection, Transaction);

            // table: FAKHVD_TMP
            SqlParameter p_Company = sqlCmd.Parameters.Add("@Company", SqlDbType.Int);
            p_Company.Direction = ParameterDirection.Input;
            // The company comes from GlobalVar.ActiveId, not from a parameter, so the caller
            // cannot delete across companies through this method.
            p_Company.Value = GlobalVar.ActiveId;

            SqlParameter p_id = sqlCmd.Parameters.Add("@id", SqlDbType.Int);
            p_id.Direction = ParameterDirection.Input;
            p_id.Value = _id;

            try
            {
                sqlCmd.Connection = sqlTransactiontrackingConnection;
                sqlCmd.ExecuteNonQuery();
                // True does not mean a row existed. A zero or unknown id deletes nothing and still
                // returns true.
                return true;
            }
            catch (SqlException ex)
            {
                // Failures are logged under this method's name, and false is returned instead of
                // throwing.
                Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "db_salgsbilag_func.cs delete_fakhvd_tmp_by_id() (#delete_fakhvd_tmp_by_id)", ex, "");
                return false;
            }
        }

        /// <summary>
        /// Deletes a single FAKLIN_TMP line by its id within the active company. It uses the same
        /// true/false contract as the header delete.
        /// </summary>
        public static bool delete_faklin_tmp_by_id(int _id)
        {
            string strSQL = "DELETE FROM FAKLIN_TMP WHERE Company=@Company AND id=@id";

            SqlCommand sqlCmd = new SqlCommand(strSQL, sqlTransactiontrackingConnection, Transaction);

            // table: FAKLIN_TMP
            SqlParameter p_Company = sqlCmd.Parameters.Add("@Company", SqlDbType.Int);
            p_Company.Direction = ParameterDirection.Input;
            // Filtering on ActiveId as well as id means a line of another company is left
            // untouched, even if the id matches.
            p_Company.Value = GlobalVar.ActiveId;

            SqlParameter p_id = sqlCmd.Parameters.Add("@id", SqlDbType.Int);
            p_id.Direction = ParameterDirection.Input;
            p_id.Value = _id;

            try
            {
                sqlCmd.Connection = sqlTransactiontrackingConnection;
                sqlCmd.ExecuteNonQuery();
                // The affected-row count is ignored, so deleting an already-removed line still
                // returns true.
                return true;
            }
            catch (SqlException ex)
            {
                Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "db_salgsbilag_func.cs delete_faklin_tmp_by_id() (#delete_faklin_tmp_by_id)", ex, "");
                return false;
            }
        }

        /// <summary>
        /// Deletes every FAKLIN_TMP line belonging to one header within the active company. The
        /// statement can remove zero, one or many rows at once.
        /// </summary>
        public static bool delete_faklin_tmp_by_fakhvd_id(int _fakhvd_id)
        {
            // The filter uses the FakHvd_id column, which update_faklin_tmp writes as 0 when the
            // record has no header id.
            string strSQL = "DELETE FROM FAKLIN_TMP WHERE Company=@Company AND FakHvd_id = @FakHvd_id";

            SqlCommand sqlCmd = new SqlCommand(strSQL, sqlTransactiontrackingConnection, Transaction);

            // table: FAKLIN_TMP
            SqlParameter p_Company = sqlCmd.Parameters.Add("@Company", SqlDbType.Int);
            p_Company.Direction = ParameterDirection.Input;
            p_Company.Value = GlobalVar.ActiveId;

            SqlParameter p_FakHvd_id = sqlCmd.Parameters.Add("@FakHvd_id", SqlDbType.Int);
            p_FakHvd_id.Direction = ParameterDirection.Input;
            p_FakHvd_id.Value = _fakhvd_id;

            try
            {
                sqlCmd.Connection = sqlTransactiontrackingConnection;
                sqlCmd.ExecuteNonQuery();
                // True is returned whether the header had many lines or none.
                return true;
            }
            catch (SqlException ex)
            {
                // A SqlException aborts the whole statement, and after logging, false is returned
                // to the caller.
                Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "db_salgsbilag_func.cs delete_faklin_tmp_by_fakhvd_id() (#delete_faklin_tmp_by_fakhvd_id)", ex, "");
                return false;
            }
        }

      
        /// <summary>
        /// Deletes every FakLine_batch_TMP row tied to one header within the active company. Like
        /// the other deletes, it returns false only after a logged SqlException.
        /// </summary>
        public static bool delete_fakLine_batch_TMP_by_fakhvd_id(int _fakhvd_id)
        {
            // In this table the header id is held in fak_table_id. The parameter keeps the name
            // @FakHvd_id but is compared with that column.
            string strSQL = "DELETE FROM FakLine_batch_TMP WHERE Company=@Company AND fak_table_id=@FakHvd_id";

            SqlCommand sqlCmd = new SqlCommand(strSQL, sqlTransactiontrackingConnection, Transaction);

            // table: FakLine_batch_TMP
            SqlParameter p_Company = sqlCmd.Parameters.Add("@Company", SqlDbType.Int);
            p_Company.Direction = ParameterDirection.Input;
            p_Company.Value = GlobalVar.ActiveId;

            SqlParameter p_FakHvd_id = sqlCmd.Parameters.Add("@FakHvd_id", SqlDbType.Int);
            p_FakHvd_id.Direction = ParameterDirection.Input;
            // The value passed here is the header id, the same one given to
            // delete_faklin_tmp_by_fakhvd_id, not a line id.
            p_FakHvd_id.Value = _fakhvd_id;

            try
            {
                sqlCmd.Connection = sqlTransactiontrackingConnection;
                sqlCmd.ExecuteNonQuery();
                // A header with no batch rows deletes nothing, and the method still returns true.
                return true;
            }
            catch (SqlException ex)
            {
                // Logging follows the same pattern as the other methods, with this method's name
                // as the location text. Exceptions other than SqlException are not caught and
                // reach the caller.
                Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "db_salgsbilag_func.cs delete_fakLine_batch_TMP_by_fakhvd_id() (#delete_fakLine_batch_TMP_by_fakhvd_id)", ex, "");
                return false;
            }
        }
    }
}
