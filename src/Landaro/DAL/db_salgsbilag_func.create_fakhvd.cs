/*
 * Inserts one sales document header row into the FAKHVD table from a sales_head_data record,
 * inside the connection and transaction held in GlobalVar. create_fakhvd builds a single
 * parameterised INSERT and binds each record field to a named parameter. Nulls are replaced with
 * defaults: empty strings for most text, SQL NULL for nullable integers and the excise tax
 * amounts, 0.00 for most other amounts, and false for flags. Audit columns take the current user
 * id and today's date instead of record values. The caller must open
 * GlobalVar.sqlTransactiontrackingConnection and begin GlobalVar.Transaction first, because
 * nothing here opens, commits or rolls back.
 */
using Landaro.Utilities;
using Landaro.Utilities.Enities;
using static Landaro.Utilities.Enities.sales_head_class;
using System;
using System.Data;
using System.Data.SqlClient;

namespace Landaro.DAL
{
  public partial class db_salgsbilag_func
  {
    /// <summary>
    /// Returns true once the INSERT has run without a SqlException, and false after logging one.
    /// _t_action_id goes to TransAkt and _uniq_id to unique_guid, which gets an empty string when
    /// _uniq_id is null. fakhvd_Record is read directly, outside the try block and with no null
    /// check, so a null record throws NullReferenceException before any SQL runs, and that
    /// exception reaches the caller.
    /// </summary>
    public static bool create_fakhvd(sales_head_data fakhvd_Record, long _t_action_id, string _uniq_id)
    {
      // This value goes to parameters whose nullable source has no value, so the column receives
      // SQL NULL. A plain C# null left in SqlParameter.Value counts as a parameter that was not
      // supplied, and SqlClient fails the command.
      object obj1 = DBNull.Value;
      // The columns here pair with the placeholders in the next line by position: the n-th column
      // receives the n-th placeholder. Adding or removing a column therefore means editing both
      // lists at the same position and adding a matching parameter below. The trailing space keeps
      // the two strings apart when they are joined.
      string str1 = "INSERT INTO FAKHVD ([Company], [BilagsType], [BilagsNr], [BilagsDato], [ForfaldsDato], [LeveringsDato], [MomsKode], [StdMomsKtoNr], [FakKundeNr], [FakKundeNavn], [FakKundeAtt], [FakKundeAdr1], [FakKundeAdr2], [FakKundePostNr], [FakKundeBy], [FakKundeGruppe], [FakKundeFinansKonto], [FakKundeDim], [LevKundeNr], [LevKundeNavn], [LevKundeAtt], [LevKundeAdr1], [LevKundeAdr2], [LevKundePostNr], [LevKundeBy], [LevKundeGruppe], [DebPrisKode], [BetalBetNr], [BetalBetTxt], [Levering], [OrdreNr], [Valuta], [Kurs], [Subtotal], [BundRabatPct], [Fragt], [Momspligtigt], [MomsPct], [Moms], [Ialt], [Alfa1], [Alfa2], [Alfa3], [VægtIalt], [TransaktionsArt], [TransportMåde], [ProjNr], [KontantRabat], [EkspNr], [Kasse], [PBSNr], [EDato], [PDFviaEmail], [PDFEmail],[email_s_offer],[email_s_order],[email_s_delivery_note],[email_s_book], [ReportFile_Id], [Betalingskontrol], [FIK_ID], [EANNr], [EANKontakt], [IsPrinted], [KundeReference], [OrdreReference], [FinansKontoNo], [OrdreStatus], [OrdreStatus_id], [FakUdlaest], [TransAkt], [AppUsers_id], [cdate], [unique_guid], [OIO_invoice], [print_invoice], [FakKundeLand], [CreatedFrom], [hvd_id], [hvd_id_tmp], [SubtotalRV], [MomspligtigtRV], [MomsRV], [IaltRV], [m_date], [c_date], [m_by], [c_by], [oio_filename], [invoice_type], [popuptext_invoice], [excise_tax_hvd], [excise_tax_hvd_RV], [is_not_detail_invoice], [not_detail_line_text], [not_detail_line_amount], [order_processing], [Dim], [department], [tax_code], [no_excise_tax], [LevKundeEmail], [LevKundeTlf], [LevKundeMobil], [delivery_id]) ";
      // Each @name here must have a parameter of exactly the same name in sqlCommand.Parameters.
      // SqlClient binds by name, so the order of the Add calls below does not matter. A
      // placeholder with no matching parameter makes execution fail.
      string str2 = "VALUES (@Company, @BilagsType, @BilagsNr, @BilagsDato, @ForfaldsDato, @LeveringsDato, @MomsKode, @StdMomsKtoNr, @FakKundeNr, @FakKundeNavn, @FakKundeAtt, @FakKundeAdr1, @FakKundeAdr2, @FakKundePostNr, @FakKundeBy, @FakKundeGruppe, @FakKundeFinansKonto, @FakKundeDim, @LevKundeNr, @LevKundeNavn, @LevKundeAtt, @LevKundeAdr1, @LevKundeAdr2, @LevKundePostNr, @LevKundeBy, @LevKundeGruppe, @DebPrisKode, @BetalBetNr, @BetalBetTxt, @Levering, @OrdreNr, @Valuta, @Kurs, @Subtotal, @BundRabatPct, @Fragt, @Momspligtigt, @MomsPct, @Moms, @Ialt, @Alfa1, @Alfa2, @Alfa3, @VægtIalt, @TransaktionsArt, @TransportMåde, @ProjNr, @KontantRabat, @EkspNr, @Kasse, @PBSNr, @EDato, @PDFviaEmail, @PDFEmail, @email_s_offer, @email_s_order, @email_s_delivery_note, @email_s_book, @ReportFile_Id, @Betalingskontrol, @FIK_ID, @EANNr, @EANKontakt, @IsPrinted, @KundeReference, @OrdreReference, @FinansKontoNo, @OrdreStatus, @OrdreStatus_id, @FakUdlaest, @TransAkt, @AppUsers_id, @cdate, @unique_guid, @OIO_invoice, @print_invoice, @FakKundeLand, @CreatedFrom, @hvd_id, @hvd_id_tmp, @SubtotalRV, @MomspligtigtRV, @MomsRV, @IaltRV, @m_date, @c_date, @m_by, @c_by, @oio_filename, @invoice_type, @popuptext_invoice, @excise_tax_hvd, @excise_tax_hvd_RV, @is_not_detail_invoice, @not_detail_line_text, @not_detail_line_amount, @order_processing, @Dim, @department, @tax_code, @no_excise_tax, @LevKundeEmail, @LevKundeTlf, @LevKundeMobil, @delivery_id) ";
      // Passing GlobalVar.Transaction makes this insert part of whatever other writes the caller
      // does in that transaction. SqlClient requires a command on a connection with a pending
      // local transaction to carry that transaction, so leaving it out would make ExecuteNonQuery
      // throw.
      SqlCommand sqlCommand = new SqlCommand(str1 + str2, GlobalVar.sqlTransactiontrackingConnection, GlobalVar.Transaction);
      SqlParameter sqlParameter1 = sqlCommand.Parameters.Add("@id", SqlDbType.Int);
      sqlParameter1.Direction = ParameterDirection.Input;
      sqlParameter1.Value = (object) fakhvd_Record.id;
      // Company, BilagsType, BilagsNr, the three dates, MomsKode and StdMomsKtoNr are written
      // exactly as they stand on the record. No null substitution is applied to them, so the
      // record must already hold them.
      SqlParameter sqlParameter2 = sqlCommand.Parameters.Add("@Company", SqlDbType.Int);
      sqlParameter2.Direction = ParameterDirection.Input;
      sqlParameter2.Value = (object) fakhvd_Record.Company;
      SqlParameter sqlParameter3 = sqlCommand.Parameters.Add("@BilagsType", SqlDbType.Int);
      sqlParameter3.Direction = ParameterDirection.Input;
      sqlParameter3.Value = (object) fakhvd_Record.BilagsType;
      SqlParameter sqlParameter4 = sqlCommand.Parameters.Add("@BilagsNr", SqlDbType.Int);
      sqlParameter4.Direction = ParameterDirection.Input;
      sqlParameter4.Value = (object) fakhvd_Record.BilagsNr;
      // SqlDbType.Date sends only the calendar date. Any time of day in BilagsDato, ForfaldsDato
      // or LeveringsDato is therefore not stored.
      SqlParameter sqlParameter5 = sqlCommand.Parameters.Add("@BilagsDato", SqlDbType.Date);
      sqlParameter5.Direction = ParameterDirection.Input;
      sqlParameter5.Value = (object) fakhvd_Record.BilagsDato;
      SqlParameter sqlParameter6 = sqlCommand.Parameters.Add("@ForfaldsDato", SqlDbType.Date);
      sqlParameter6.Direction = ParameterDirection.Input;
      sqlParameter6.Value = (object) fakhvd_Record.ForfaldsDato;
      SqlParameter sqlParameter7 = sqlCommand.Parameters.Add("@LeveringsDato", SqlDbType.Date);
      sqlParameter7.Direction = ParameterDirection.Input;
      sqlParameter7.Value = (object) fakhvd_Record.LeveringsDato;
      SqlParameter sqlParameter8 = sqlCommand.Parameters.Add("@MomsKode", SqlDbType.Int);
      sqlParameter8.Direction = ParameterDirection.Input;
      sqlParameter8.Value = (object) fakhvd_Record.MomsKode;
      // StdMomsKtoNr, FakKundeGruppe, LevKundeGruppe and BetalBetNr are sent as SmallInt. Their
      // values must fit the range -32768 to 32767.
      SqlParameter sqlParameter9 = sqlCommand.Parameters.Add("@StdMomsKtoNr", SqlDbType.SmallInt);
      sqlParameter9.Direction = ParameterDirection.Input;
      sqlParameter9.Value = (object) fakhvd_Record.StdMomsKtoNr;
      // A null customer text field is stored as an empty string, so the parameter always has a
      // value.
      SqlParameter sqlParameter10 = sqlCommand.Parameters.Add("@FakKundeNr", SqlDbType.VarChar);
      sqlParameter10.Direction = ParameterDirection.Input;
      sqlParameter10.Value = (object) (fakhvd_Record.FakKundeNr ?? "");
      SqlParameter sqlParameter11 = sqlCommand.Parameters.Add("@FakKundeNavn", SqlDbType.VarChar);
      sqlParameter11.Direction = ParameterDirection.Input;
      sqlParameter11.Value = (object) (fakhvd_Record.FakKundeNavn ?? "");
      SqlParameter sqlParameter12 = sqlCommand.Parameters.Add("@FakKundeAtt", SqlDbType.VarChar);
      sqlParameter12.Direction = ParameterDirection.Input;
      sqlParameter12.Value = (object) (fakhvd_Record.FakKundeAtt ?? "");
      SqlParameter sqlParameter13 = sqlCommand.Parameters.Add("@FakKundeAdr1", SqlDbType.VarChar);
      sqlParameter13.Direction = ParameterDirection.Input;
      sqlParameter13.Value = (object) (fakhvd_Record.FakKundeAdr1 ?? "");
      SqlParameter sqlParameter14 = sqlCommand.Parameters.Add("@FakKundeAdr2", SqlDbType.VarChar);
      sqlParameter14.Direction = ParameterDirection.Input;
      sqlParameter14.Value = (object) (fakhvd_Record.FakKundeAdr2 ?? "");
      SqlParameter sqlParameter15 = sqlCommand.Parameters.Add("@FakKundePostNr", SqlDbType.VarChar);
      sqlParameter15.Direction = ParameterDirection.Input;
      sqlParameter15.Value = (object) (fakhvd_Record.FakKundePostNr ?? "");
      SqlParameter sqlParameter16 = sqlCommand.Parameters.Add("@FakKundeBy", SqlDbType.VarChar);
      sqlParameter16.Direction = ParameterDirection.Input;
      sqlParameter16.Value = (object) (fakhvd_Record.FakKundeBy ?? "");
      SqlParameter sqlParameter17 = sqlCommand.Parameters.Add("@FakKundeGruppe", SqlDbType.SmallInt);
      sqlParameter17.Direction = ParameterDirection.Input;
      sqlParameter17.Value = (object) fakhvd_Record.FakKundeGruppe;
      SqlParameter sqlParameter18 = sqlCommand.Parameters.Add("@FakKundeFinansKonto", SqlDbType.VarChar);
      sqlParameter18.Direction = ParameterDirection.Input;
      sqlParameter18.Value = (object) (fakhvd_Record.FakKundeFinansKonto ?? "");
      SqlParameter sqlParameter19 = sqlCommand.Parameters.Add("@FakKundeDim", SqlDbType.VarChar);
      sqlParameter19.Direction = ParameterDirection.Input;
      sqlParameter19.Value = (object) (fakhvd_Record.FakKundeDim ?? "");
      SqlParameter sqlParameter20 = sqlCommand.Parameters.Add("@LevKundeNr", SqlDbType.VarChar);
      sqlParameter20.Direction = ParameterDirection.Input;
      sqlParameter20.Value = (object) (fakhvd_Record.LevKundeNr ?? "");
      SqlParameter sqlParameter21 = sqlCommand.Parameters.Add("@LevKundeNavn", SqlDbType.VarChar);
      sqlParameter21.Direction = ParameterDirection.Input;
      sqlParameter21.Value = (object) (fakhvd_Record.LevKundeNavn ?? "");
      SqlParameter sqlParameter22 = sqlCommand.Parameters.Add("@LevKundeAtt", SqlDbType.VarChar);
      sqlParameter22.Direction = ParameterDirection.Input;
      sqlParameter22.Value = (object) (fakhvd_Record.LevKundeAtt ?? "");
      SqlParameter sqlParameter23 = sqlCommand.Parameters.Add("@LevKundeAdr1", SqlDbType.VarChar);
      sqlParameter23.Direction = ParameterDirection.Input;
      sqlParameter23.Value = (object) (fakhvd_Record.LevKundeAdr1 ?? "");
      SqlParameter sqlParameter24 = sqlCommand.Parameters.Add("@LevKundeAdr2", SqlDbType.VarChar);
      sqlParameter24.Direction = ParameterDirection.Input;
      sqlParameter24.Value = (object) (fakhvd_Record.LevKundeAdr2 ?? "");
      SqlParameter sqlParameter25 = sqlCommand.Parameters.Add("@LevKundePostNr", SqlDbType.VarChar);
      sqlParameter25.Direction = ParameterDirection.Input;
      sqlParameter25.Value = (object) (fakhvd_Record.LevKundePostNr ?? "");
      SqlParameter sqlParameter26 = sqlCommand.Parameters.Add("@LevKundeBy", SqlDbType.VarChar);
      sqlParameter26.Direction = ParameterDirection.Input;
      sqlParameter26.Value = (object) (fakhvd_Record.LevKundeBy ?? "");
      SqlParameter sqlParameter27 = sqlCommand.Parameters.Add("@LevKundeGruppe", SqlDbType.SmallInt);
      sqlParameter27.Direction = ParameterDirection.Input;
      // Nullable integer fields follow this pattern: if HasValue is true, the boxed value is sent,
      // otherwise obj1, so the column stores NULL. LevKundeGruppe, BetalBetNr, OrdreNr, ProjNr,
      // OrdreStatus_id, CreatedFrom, hvd_id, hvd_id_tmp, invoice_type, order_processing,
      // department and tax_code all work this way. For example, a LevKundeGruppe with no value
      // stores NULL, whereas a null FakKundeNr above stores an empty string.
      sqlParameter27.Value = fakhvd_Record.LevKundeGruppe.HasValue ? (object) fakhvd_Record.LevKundeGruppe : (object) obj1;
      SqlParameter sqlParameter28 = sqlCommand.Parameters.Add("@DebPrisKode", SqlDbType.VarChar);
      sqlParameter28.Direction = ParameterDirection.Input;
      // Unlike the other text fields, DebPrisKode is cast to object before the ?? operator. A null
      // price code is therefore stored as NULL, not as an empty string.
      sqlParameter28.Value = (object) fakhvd_Record.DebPrisKode ?? obj1;
      SqlParameter sqlParameter29 = sqlCommand.Parameters.Add("@BetalBetNr", SqlDbType.SmallInt);
      sqlParameter29.Direction = ParameterDirection.Input;
      sqlParameter29.Value = fakhvd_Record.BetalBetNr.HasValue ? (object) fakhvd_Record.BetalBetNr : (object) obj1;
      SqlParameter sqlParameter30 = sqlCommand.Parameters.Add("@BetalBetTxt", SqlDbType.VarChar);
      sqlParameter30.Direction = ParameterDirection.Input;
      sqlParameter30.Value = (object) (fakhvd_Record.BetalBetTxt ?? "");
      SqlParameter sqlParameter31 = sqlCommand.Parameters.Add("@Levering", SqlDbType.VarChar);
      sqlParameter31.Direction = ParameterDirection.Input;
      sqlParameter31.Value = (object) (fakhvd_Record.Levering ?? "");
      SqlParameter sqlParameter32 = sqlCommand.Parameters.Add("@OrdreNr", SqlDbType.Int);
      sqlParameter32.Direction = ParameterDirection.Input;
      sqlParameter32.Value = fakhvd_Record.OrdreNr.HasValue ? (object) fakhvd_Record.OrdreNr : (object) obj1;
      SqlParameter sqlParameter33 = sqlCommand.Parameters.Add("@Valuta", SqlDbType.VarChar);
      sqlParameter33.Direction = ParameterDirection.Input;
      // A missing Valuta falls back to GlobalVar.ActiveStdValuta, read at the moment of the
      // insert. The stored code then depends on that global's current value.
      sqlParameter33.Value = (object) (fakhvd_Record.Valuta ?? GlobalVar.ActiveStdValuta);
      SqlParameter sqlParameter34 = sqlCommand.Parameters.Add("@Kurs", SqlDbType.Decimal);
      sqlParameter34.Direction = ParameterDirection.Input;
      // A missing Kurs defaults to new Decimal(10000, 0, 0, false, 2). That is the low 32 bits
      // 10000 with scale 2, so 10000 / 10^2 = 100.00.
      sqlParameter34.Value = (object) (fakhvd_Record.Kurs ?? new Decimal(10000, 0, 0, false, (byte) 2));
      SqlParameter sqlParameter35 = sqlCommand.Parameters.Add("@Subtotal", SqlDbType.Decimal);
      sqlParameter35.Direction = ParameterDirection.Input;
      // A missing amount defaults to Decimal(0, 0, 0, false, 2), which is 0.00: zero with two
      // decimal places instead of a NULL column. Every decimal field below gets the same default,
      // except Kurs above and excise_tax_hvd and excise_tax_hvd_RV, which become NULL.
      sqlParameter35.Value = (object) (fakhvd_Record.Subtotal ?? new Decimal(0, 0, 0, false, (byte) 2));
      SqlParameter sqlParameter36 = sqlCommand.Parameters.Add("@BundRabatPct", SqlDbType.Decimal);
      sqlParameter36.Direction = ParameterDirection.Input;
      sqlParameter36.Value = (object) (fakhvd_Record.BundRabatPct ?? new Decimal(0, 0, 0, false, (byte) 2));
      SqlParameter sqlParameter37 = sqlCommand.Parameters.Add("@Fragt", SqlDbType.Decimal);
      sqlParameter37.Direction = ParameterDirection.Input;
      sqlParameter37.Value = (object) (fakhvd_Record.Fragt ?? new Decimal(0, 0, 0, false, (byte) 2));
      SqlParameter sqlParameter38 = sqlCommand.Parameters.Add("@Momspligtigt", SqlDbType.Decimal);
      sqlParameter38.Direction = ParameterDirection.Input;
      sqlParameter38.Value = (object) (fakhvd_Record.Momspligtigt ?? new Decimal(0, 0, 0, false, (byte) 2));
      SqlParameter sqlParameter39 = sqlCommand.Parameters.Add("@MomsPct", SqlDbType.Decimal);
      sqlParameter39.Direction = ParameterDirection.Input;
      sqlParameter39.Value = (object) (fakhvd_Record.MomsPct ?? new Decimal(0, 0, 0, false, (byte) 2));
      SqlParameter sqlParameter40 = sqlCommand.Parameters.Add("@Moms", SqlDbType.Decimal);
      sqlParameter40.Direction = ParameterDirection.Input;
      sqlParameter40.Value = (object) (fakhvd_Record.Moms ?? new Decimal(0, 0, 0, false, (byte) 2));
      SqlParameter sqlParameter41 = sqlCommand.Parameters.Add("@Ialt", SqlDbType.Decimal);
      sqlParameter41.Direction = ParameterDirection.Input;
      sqlParameter41.Value = (object) (fakhvd_Record.Ialt ?? new Decimal(0, 0, 0, false, (byte) 2));
      SqlParameter sqlParameter42 = sqlCommand.Parameters.Add("@Alfa1", SqlDbType.VarChar);
      sqlParameter42.Direction = ParameterDirection.Input;
      sqlParameter42.Value = (object) (fakhvd_Record.Alfa1 ?? "");
      SqlParameter sqlParameter43 = sqlCommand.Parameters.Add("@Alfa2", SqlDbType.VarChar);
      sqlParameter43.Direction = ParameterDirection.Input;
      sqlParameter43.Value = (object) (fakhvd_Record.Alfa2 ?? "");
      SqlParameter sqlParameter44 = sqlCommand.Parameters.Add("@Alfa3", SqlDbType.VarChar);
      sqlParameter44.Direction = ParameterDirection.Input;
      sqlParameter44.Value = (object) (fakhvd_Record.Alfa3 ?? "");
      // Parameter names containing æ or å, such as @VægtIalt and @TransportMåde, must match the
      // VALUES list character for character. The same holds for the bracketed column names, or
      // binding fails.
      SqlParameter sqlParameter45 = sqlCommand.Parameters.Add("@VægtIalt", SqlDbType.Decimal);
      sqlParameter45.Direction = ParameterDirection.Input;
      sqlParameter45.Value = (object) (fakhvd_Record.VægtIalt ?? new Decimal(0, 0, 0, false, (byte) 2));
      SqlParameter sqlParameter46 = sqlCommand.Parameters.Add("@TransaktionsArt", SqlDbType.VarChar);
      sqlParameter46.Direction = ParameterDirection.Input;
      sqlParameter46.Value = (object) (fakhvd_Record.TransaktionsArt ?? "");
      SqlParameter sqlParameter47 = sqlCommand.Parameters.Add("@TransportMåde", SqlDbType.VarChar);
      sqlParameter47.Direction = ParameterDirection.Input;
      sqlParameter47.Value = (object) (fakhvd_Record.TransportMåde ?? "");
      SqlParameter sqlParameter48 = sqlCommand.Parameters.Add("@ProjNr", SqlDbType.Int);
      sqlParameter48.Direction = ParameterDirection.Input;
      sqlParameter48.Value = fakhvd_Record.ProjNr.HasValue ? (object) fakhvd_Record.ProjNr : (object) obj1;
      SqlParameter sqlParameter49 = sqlCommand.Parameters.Add("@KontantRabat", SqlDbType.Decimal);
      sqlParameter49.Direction = ParameterDirection.Input;
      sqlParameter49.Value = (object) (fakhvd_Record.KontantRabat ?? new Decimal(0, 0, 0, false, (byte) 2));
      SqlParameter sqlParameter50 = sqlCommand.Parameters.Add("@EkspNr", SqlDbType.VarChar);
      sqlParameter50.Direction = ParameterDirection.Input;
      sqlParameter50.Value = (object) (fakhvd_Record.EkspNr ?? "");
      SqlParameter sqlParameter51 = sqlCommand.Parameters.Add("@Kasse", SqlDbType.VarChar);
      sqlParameter51.Direction = ParameterDirection.Input;
      sqlParameter51.Value = (object) (fakhvd_Record.Kasse ?? "");
      SqlParameter sqlParameter52 = sqlCommand.Parameters.Add("@PBSNr", SqlDbType.VarChar);
      sqlParameter52.Direction = ParameterDirection.Input;
      sqlParameter52.Value = (object) (fakhvd_Record.PBSNr ?? "");
      SqlParameter sqlParameter53 = sqlCommand.Parameters.Add("@EDato", SqlDbType.DateTime);
      sqlParameter53.Direction = ParameterDirection.Input;
      // A missing EDato becomes DateTime.Today, which is midnight of the local date. EDato is sent
      // as DateTime, so unlike the three Date parameters, a supplied time of day is kept.
      sqlParameter53.Value = (object) (fakhvd_Record.EDato ?? DateTime.Today);
      SqlParameter sqlParameter54 = sqlCommand.Parameters.Add("@PDFviaEmail", SqlDbType.Bit);
      sqlParameter54.Direction = ParameterDirection.Input;
      // A missing flag is stored as false (bit 0), not NULL. The ?? keeps the nullable type but
      // always yields a value, so a real bool is boxed. FakUdlaest, OIO_invoice, print_invoice,
      // is_not_detail_invoice and no_excise_tax are defaulted the same way.
      sqlParameter54.Value = (object) (fakhvd_Record.PDFviaEmail ?? new bool?(false));
      SqlParameter sqlParameter55 = sqlCommand.Parameters.Add("@PDFEmail", SqlDbType.VarChar);
      sqlParameter55.Direction = ParameterDirection.Input;
      sqlParameter55.Value = (object) (fakhvd_Record.PDFEmail ?? "");
      SqlParameter sqlParameter56 = sqlCommand.Parameters.Add("@email_s_offer", SqlDbType.VarChar);
      sqlParameter56.Direction = ParameterDirection.Input;
      sqlParameter56.Value = (object) (fakhvd_Record.email_s_offer ?? "");
      SqlParameter sqlParameter57 = sqlCommand.Parameters.Add("@email_s_order", SqlDbType.VarChar);
      sqlParameter57.Direction = ParameterDirection.Input;
      sqlParameter57.Value = (object) (fakhvd_Record.email_s_order ?? "");
      SqlParameter sqlParameter58 = sqlCommand.Parameters.Add("@email_s_delivery_note", SqlDbType.VarChar);
      sqlParameter58.Direction = ParameterDirection.Input;
      sqlParameter58.Value = (object) (fakhvd_Record.email_s_delivery_note ?? "");
      SqlParameter sqlParameter59 = sqlCommand.Parameters.Add("@email_s_book", SqlDbType.VarChar);
      sqlParameter59.Direction = ParameterDirection.Input;
      sqlParameter59.Value = (object) (fakhvd_Record.email_s_book ?? "");
      SqlParameter sqlParameter60 = sqlCommand.Parameters.Add("@ReportFile_Id", SqlDbType.Int);
      sqlParameter60.Direction = ParameterDirection.Input;
      // ReportFile_Id is sent as it stands, with no null handling applied.
      sqlParameter60.Value = (object) fakhvd_Record.ReportFile_Id;
      SqlParameter sqlParameter61 = sqlCommand.Parameters.Add("@Betalingskontrol", SqlDbType.VarChar);
      sqlParameter61.Direction = ParameterDirection.Input;
      sqlParameter61.Value = (object) fakhvd_Record.Betalingskontrol;
      SqlParameter sqlParameter62 = sqlCommand.Parameters.Add("@FIK_ID", SqlDbType.VarChar);
      sqlParameter62.Direction = ParameterDirection.Input;
      sqlParameter62.Value = (object) (fakhvd_Record.FIK_ID ?? "");
      SqlParameter sqlParameter63 = sqlCommand.Parameters.Add("@EANNr", SqlDbType.VarChar);
      sqlParameter63.Direction = ParameterDirection.Input;
      sqlParameter63.Value = (object) (fakhvd_Record.EANNr ?? "");
      SqlParameter sqlParameter64 = sqlCommand.Parameters.Add("@EANKontakt", SqlDbType.VarChar);
      sqlParameter64.Direction = ParameterDirection.Input;
      sqlParameter64.Value = (object) (fakhvd_Record.EANKontakt ?? "");
      SqlParameter sqlParameter65 = sqlCommand.Parameters.Add("@IsPrinted", SqlDbType.Bit);
      sqlParameter65.Direction = ParameterDirection.Input;
      // A new header is always inserted as not printed, whatever the record holds.
      sqlParameter65.Value = (object) false;
      SqlParameter sqlParameter66 = sqlCommand.Parameters.Add("@KundeReference", SqlDbType.VarChar);
      sqlParameter66.Direction = ParameterDirection.Input;
      sqlParameter66.Value = (object) (fakhvd_Record.KundeReference ?? "");
      SqlParameter sqlParameter67 = sqlCommand.Parameters.Add("@OrdreReference", SqlDbType.VarChar);
      sqlParameter67.Direction = ParameterDirection.Input;
      sqlParameter67.Value = (object) (fakhvd_Record.OrdreReference ?? "");
      SqlParameter sqlParameter68 = sqlCommand.Parameters.Add("@FinansKontoNo", SqlDbType.VarChar);
      sqlParameter68.Direction = ParameterDirection.Input;
      sqlParameter68.Value = (object) (fakhvd_Record.FinansKontoNo ?? "");
      SqlParameter sqlParameter69 = sqlCommand.Parameters.Add("@OrdreStatus", SqlDbType.VarChar);
      sqlParameter69.Direction = ParameterDirection.Input;
      sqlParameter69.Value = (object) (fakhvd_Record.OrdreStatus ?? "");
      SqlParameter sqlParameter70 = sqlCommand.Parameters.Add("@OrdreStatus_id", SqlDbType.Int);
      sqlParameter70.Direction = ParameterDirection.Input;
      sqlParameter70.Value = fakhvd_Record.OrdreStatus_id.HasValue ? (object) fakhvd_Record.OrdreStatus_id : (object) obj1;
      SqlParameter sqlParameter71 = sqlCommand.Parameters.Add("@FakUdlaest", SqlDbType.Bit);
      sqlParameter71.Direction = ParameterDirection.Input;
      sqlParameter71.Value = (object) (fakhvd_Record.FakUdlaest ?? new bool?(false));
      SqlParameter sqlParameter72 = sqlCommand.Parameters.Add("@TransAkt", SqlDbType.BigInt);
      sqlParameter72.Direction = ParameterDirection.Input;
      // TransAkt comes from the caller's _t_action_id, not from the record. The caller therefore
      // decides which action this header is recorded under.
      sqlParameter72.Value = (object) _t_action_id;
      SqlParameter sqlParameter73 = sqlCommand.Parameters.Add("@AppUsers_id", SqlDbType.Int);
      sqlParameter73.Direction = ParameterDirection.Input;
      // AppUsers_id, m_by and c_by all take GlobalVar._CurrentUserId at the time of the insert.
      // The record is not consulted for any of them.
      sqlParameter73.Value = (object) GlobalVar._CurrentUserId;
      SqlParameter sqlParameter74 = sqlCommand.Parameters.Add("@cdate", SqlDbType.DateTime);
      sqlParameter74.Direction = ParameterDirection.Input;
      // cdate, m_date and c_date all receive DateTime.Today, which is the date at midnight. No
      // time of day is recorded, even though these parameters are DateTime.
      sqlParameter74.Value = (object) DateTime.Today;
      SqlParameter sqlParameter75 = sqlCommand.Parameters.Add("@unique_guid", SqlDbType.NVarChar);
      sqlParameter75.Direction = ParameterDirection.Input;
      sqlParameter75.Value = (object) (_uniq_id ?? "");
      SqlParameter sqlParameter76 = sqlCommand.Parameters.Add("@OIO_invoice", SqlDbType.Bit);
      sqlParameter76.Direction = ParameterDirection.Input;
      sqlParameter76.Value = (object) (fakhvd_Record.OIO_invoice ?? new bool?(false));
      SqlParameter sqlParameter77 = sqlCommand.Parameters.Add("@print_invoice", SqlDbType.Bit);
      sqlParameter77.Direction = ParameterDirection.Input;
      sqlParameter77.Value = (object) (fakhvd_Record.print_invoice ?? new bool?(false));
      // The NVarChar parameters carry Unicode text. The VarChar ones are sent as non-Unicode, so
      // characters outside the server's code page may not be kept in those columns.
      SqlParameter sqlParameter78 = sqlCommand.Parameters.Add("@FakKundeLand", SqlDbType.NVarChar);
      sqlParameter78.Direction = ParameterDirection.Input;
      sqlParameter78.Value = (object) (fakhvd_Record.FakKundeLand ?? "");
      SqlParameter sqlParameter79 = sqlCommand.Parameters.Add("@CreatedFrom", SqlDbType.Int);
      sqlParameter79.Direction = ParameterDirection.Input;
      sqlParameter79.Value = fakhvd_Record.CreatedFrom.HasValue ? (object) fakhvd_Record.CreatedFrom : (object) obj1;
      SqlParameter sqlParameter80 = sqlCommand.Parameters.Add("@hvd_id", SqlDbType.Int);
      sqlParameter80.Direction = ParameterDirection.Input;
      sqlParameter80.Value = fakhvd_Record.hvd_id.HasValue ? (object) fakhvd_Record.hvd_id : (object) obj1;
      SqlParameter sqlParameter81 = sqlCommand.Parameters.Add("@hvd_id_tmp", SqlDbType.Int);
      sqlParameter81.Direction = ParameterDirection.Input;
      sqlParameter81.Value = fakhvd_Record.hvd_id_tmp.HasValue ? (object) fakhvd_Record.hvd_id_tmp : (object) obj1;
      SqlParameter sqlParameter82 = sqlCommand.Parameters.Add("@SubtotalRV", SqlDbType.Decimal);
      sqlParameter82.Direction = ParameterDirection.Input;
      sqlParameter82.Value = (object) (fakhvd_Record.SubtotalRV ?? new Decimal(0, 0, 0, false, (byte) 2));
      SqlParameter sqlParameter83 = sqlCommand.Parameters.Add("@MomspligtigtRV", SqlDbType.Decimal);
      sqlParameter83.Direction = ParameterDirection.Input;
      sqlParameter83.Value = (object) (fakhvd_Record.MomspligtigtRV ?? new Decimal(0, 0, 0, false, (byte) 2));
      SqlParameter sqlParameter84 = sqlCommand.Parameters.Add("@MomsRV", SqlDbType.Decimal);
      sqlParameter84.Direction = ParameterDirection.Input;
      sqlParameter84.Value = (object) (fakhvd_Record.MomsRV ?? new Decimal(0, 0, 0, false, (byte) 2));
      SqlParameter sqlParameter85 = sqlCommand.Parameters.Add("@IaltRV", SqlDbType.Decimal);
      sqlParameter85.Direction = ParameterDirection.Input;
      sqlParameter85.Value = (object) (fakhvd_Record.IaltRV ?? new Decimal(0, 0, 0, false, (byte) 2));
      SqlParameter sqlParameter86 = sqlCommand.Parameters.Add("@m_date", SqlDbType.DateTime);
      sqlParameter86.Direction = ParameterDirection.Input;
      sqlParameter86.Value = (object) DateTime.Today;
      SqlParameter sqlParameter87 = sqlCommand.Parameters.Add("@c_date", SqlDbType.DateTime);
      sqlParameter87.Direction = ParameterDirection.Input;
      sqlParameter87.Value = (object) DateTime.Today;
      SqlParameter sqlParameter88 = sqlCommand.Parameters.Add("@m_by", SqlDbType.Int);
      sqlParameter88.Direction = ParameterDirection.Input;
      sqlParameter88.Value = (object) GlobalVar._CurrentUserId;
      SqlParameter sqlParameter89 = sqlCommand.Parameters.Add("@c_by", SqlDbType.Int);
      sqlParameter89.Direction = ParameterDirection.Input;
      sqlParameter89.Value = (object) GlobalVar._CurrentUserId;
      SqlParameter sqlParameter90 = sqlCommand.Parameters.Add("@oio_filename", SqlDbType.NVarChar);
      sqlParameter90.Direction = ParameterDirection.Input;
      sqlParameter90.Value = (object) (fakhvd_Record.oio_filename ?? "");
      SqlParameter sqlParameter91 = sqlCommand.Parameters.Add("@invoice_type", SqlDbType.Int);
      sqlParameter91.Direction = ParameterDirection.Input;
      sqlParameter91.Value = fakhvd_Record.invoice_type.HasValue ? (object) fakhvd_Record.invoice_type : (object) obj1;
      // popuptext_invoice is sent as SqlDbType.Text and not_detail_line_text as NText, the
      // large-text types. A null in either still becomes an empty string.
      SqlParameter sqlParameter92 = sqlCommand.Parameters.Add("@popuptext_invoice", SqlDbType.Text);
      sqlParameter92.Direction = ParameterDirection.Input;
      sqlParameter92.Value = (object) (fakhvd_Record.popuptext_invoice ?? "");
      SqlParameter sqlParameter93 = sqlCommand.Parameters.Add("@excise_tax_hvd", SqlDbType.Decimal);
      sqlParameter93.Direction = ParameterDirection.Input;
      // The excise tax amounts differ from the other decimals: with no value they become NULL, not
      // 0.00. Code reading these columns back has to allow for NULL.
      sqlParameter93.Value = fakhvd_Record.excise_tax_hvd.HasValue ? (object) fakhvd_Record.excise_tax_hvd : (object) obj1;
      SqlParameter sqlParameter94 = sqlCommand.Parameters.Add("@excise_tax_hvd_RV", SqlDbType.Decimal);
      sqlParameter94.Direction = ParameterDirection.Input;
      sqlParameter94.Value = fakhvd_Record.excise_tax_hvd_RV.HasValue ? (object) fakhvd_Record.excise_tax_hvd_RV : (object) obj1;
      SqlParameter sqlParameter95 = sqlCommand.Parameters.Add("@is_not_detail_invoice", SqlDbType.Bit);
      sqlParameter95.Direction = ParameterDirection.Input;
      sqlParameter95.Value = (object) (fakhvd_Record.is_not_detail_invoice ?? new bool?(false));
      SqlParameter sqlParameter96 = sqlCommand.Parameters.Add("@not_detail_line_text", SqlDbType.NText);
      sqlParameter96.Direction = ParameterDirection.Input;
      sqlParameter96.Value = (object) (fakhvd_Record.not_detail_line_text ?? "");
      SqlParameter sqlParameter97 = sqlCommand.Parameters.Add("@not_detail_line_amount", SqlDbType.Decimal);
      sqlParameter97.Direction = ParameterDirection.Input;
      sqlParameter97.Value = (object) (fakhvd_Record.not_detail_line_amount ?? new Decimal(0, 0, 0, false, (byte) 2));
      SqlParameter sqlParameter98 = sqlCommand.Parameters.Add("@order_processing", SqlDbType.Int);
      sqlParameter98.Direction = ParameterDirection.Input;
      sqlParameter98.Value = fakhvd_Record.order_processing.HasValue ? (object) fakhvd_Record.order_processing : (object) obj1;
      SqlParameter sqlParameter99 = sqlCommand.Parameters.Add("@Dim", SqlDbType.VarChar);
      sqlParameter99.Direction = ParameterDirection.Input;
      sqlParameter99.Value = (object) (fakhvd_Record.Dim ?? "");
      SqlParameter sqlParameter100 = sqlCommand.Parameters.Add("@department", SqlDbType.Int);
      sqlParameter100.Direction = ParameterDirection.Input;
      sqlParameter100.Value = fakhvd_Record.department.HasValue ? (object) fakhvd_Record.department : (object) obj1;
      SqlParameter sqlParameter101 = sqlCommand.Parameters.Add("@tax_code", SqlDbType.Int);
      sqlParameter101.Direction = ParameterDirection.Input;
      sqlParameter101.Value = fakhvd_Record.tax_code.HasValue ? (object) fakhvd_Record.tax_code : (object) obj1;
      SqlParameter sqlParameter102 = sqlCommand.Parameters.Add("@no_excise_tax", SqlDbType.Bit);
      sqlParameter102.Direction = ParameterDirection.Input;
      sqlParameter102.Value = (object) (fakhvd_Record.no_excise_tax ?? new bool?(false));
      SqlParameter sqlParameter103 = sqlCommand.Parameters.Add("@LevKundeEmail", SqlDbType.NVarChar);
      sqlParameter103.Direction = ParameterDirection.Input;
      sqlParameter103.Value = (object) (fakhvd_Record.LevKundeEmail ?? "");
      SqlParameter sqlParameter104 = sqlCommand.Parameters.Add("@LevKundeTlf", SqlDbType.NVarChar);
      sqlParameter104.Direction = ParameterDirection.Input;
      sqlParameter104.Value = (object) (fakhvd_Record.LevKundeTlf ?? "");
      SqlParameter sqlParameter105 = sqlCommand.Parameters.Add("@LevKundeMobil", SqlDbType.NVarChar);
      sqlParameter105.Direction = ParameterDirection.Input;
      sqlParameter105.Value = (object) (fakhvd_Record.LevKundeMobil ?? "");
      SqlParameter sqlParameter106 = sqlCommand.Parameters.Add("@delivery_id", SqlDbType.Int);
      sqlParameter106.Direction = ParameterDirection.Input;
      // delivery_id is boxed before the ?? operator. If the boxed value is null, a boxed 0 is sent
      // instead, so the column gets 0 rather than NULL.
      sqlParameter106.Value = (object) fakhvd_Record.delivery_id ?? 0;
      // Only SqlException is caught below. A closed connection or a mismatched transaction raises
      // InvalidOperationException, which reaches the caller instead of producing false.
      try
      {
        sqlCommand.Connection = GlobalVar.sqlTransactiontrackingConnection;
        // The INSERT runs inside GlobalVar.Transaction. The row becomes permanent only when the
        // caller commits that transaction.
        sqlCommand.ExecuteNonQuery();
        // A result of true only means no SqlException occurred. The affected row count returned by
        // ExecuteNonQuery is discarded.
        return true;
      }
      catch (SqlException ex)
      {
        // The second argument turns DateTime.Now into a string with slashes and spaces replaced by
        // underscores and colons removed. For a culture that prints dd/MM/yyyy HH:mm:ss, the
        // result has the shape dd_MM_yyyy_HHmmss.
        Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "db_salgsbilag_func.cs create_fakhvd() (#create_fakhvd)", (Exception) ex, "");
        // False is returned without touching GlobalVar.Transaction, so whether to roll back is
        // left to the caller.
        return false;
      }
    }
  }
}
