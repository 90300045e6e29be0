/*
 * Inserts one row into the FAKHVD_TMP table from a sales_head_class.sales_head_data record, using
 * the shared connection and transaction held in GlobalVar. The method builds a single
 * parameterised INSERT, maps each record field to a typed SqlParameter, and swaps null fields for
 * a fixed substitute: an empty string, 0.00m, false, today's date, a global value or DBNull,
 * depending on the column. Audit columns are filled from the clock and the current user, not from
 * the record. A SqlException is logged and turned into a false result, and the transaction is left
 * for the caller to commit or roll back.
 */
using System;
using System.Data.SqlClient;
using System.Data;
using System.Windows.Forms;

using Landaro.Utilities;
using Landaro.Utilities.Enities;


namespace Landaro.DAL {
    public partial class db_salgsbilag_func {

        /// <summary>
        /// Returns true once the INSERT has run without a SqlException and false after logging one.
        /// The caller must have opened GlobalVar.sqlTransactiontrackingConnection and begun
        /// GlobalVar.Transaction on it first. The method neither commits nor rolls back, so a false
        /// result still leaves the caller in charge of the transaction.
        /// </summary>
        public static bool create_fakhvd_tmp_TA(sales_head_class.sales_head_data fakhvd_Record) {

            // Holding DBNull.Value in a variable typed object gives every "x == null ?
            // dbnull_value : x" below a common type, object, for both branches. Writing
            // DBNull.Value directly against an int or decimal field would leave the conditional
            // with no common type, and it would not compile.
            object dbnull_value = DBNull.Value;

            // The bracketed column list is matched to the VALUES list by position, not by name, so
            // any column added, removed or moved here must be changed at the same place in
            // sql_command_2. The trailing space after the closing parenthesis keeps "VALUES" apart
            // from it when the two strings are joined.
            string sql_command_1 = "INSERT INTO FAKHVD_TMP ([Company], [BilagsType], [BilagsNr], [BilagsDato], [ForfaldsDato], [LeveringsDato], [MomsKode], [StdMomsKtoNr], [FakKundeNr], [FakKundeNavn], [FakKundeAtt], [FakKundeAdr1], [FakKundeAdr2], [FakKundePostNr], [FakKundeBy], [FakKundeGruppe], [FakKundeFinansKonto], [FakKundeDim], [LevKundeNr], [LevKundeNavn], [LevKundeAtt], [LevKundeAdr1], [LevKundeAdr2], [LevKundePostNr], [LevKundeBy], [LevKundeGruppe], [DebPrisKode], [BetalBetNr], [BetalBetTxt], [Levering], [OrdreNr], [Valuta], [Kurs], [Subtotal], [BundRabatPct], [Fragt], [Momspligtigt], [MomsPct], [Moms], [Ialt], [Alfa1], [Alfa2], [Alfa3], [VægtIalt], [TransaktionsArt], [TransportMåde], [ProjNr], [KontantRabat], [EkspNr], [Kasse], [PBSNr], [EDato], [PDFviaEmail], [PDFEmail]," +
                                                                                   "[email_s_offer],[email_s_order],[email_s_delivery_note],[email_s_book], [ReportFile_Id], [Betalingskontrol], [FIK_ID], [EANNr], [EANKontakt], [KundeReference], [OrdreReference], [FinansKontoNo], [OrdreStatus], [OrdreStatus_id], [FakUdlaest], [OIO_invoice], [print_invoice]," +
                                                                                   "[FakKundeLand], [CreatedFrom], [hvd_id], [hvd_id_tmp], [SubtotalRV], [MomspligtigtRV], [MomsRV], [IaltRV], [m_date], [c_date], [m_by], [c_by], [oio_filename], [invoice_type], [popuptext_invoice], [excise_tax_hvd], [excise_tax_hvd_RV], [is_not_detail_invoice]," +
                                                                                   "[not_detail_line_text], [not_detail_line_amount], [order_processing], [Dim], [department], [tax_code], [no_excise_tax], [LevKundeEmail], [LevKundeTlf], [LevKundeMobil], [delivery_id]) ";

            // Each @name placeholder needs a parameter of the same name added below. SqlClient
            // matches parameters by name, so the order of the Add calls does not matter, but a
            // placeholder with no parameter makes the server reject the statement with a
            // SqlException, which the catch turns into a false result.
            string sql_command_2 = "VALUES (@Company, @BilagsType, @BilagsNr, @BilagsDato, @ForfaldsDato, @LeveringsDato, @MomsKode, @StdMomsKtoNr, @FakKundeNr, @FakKundeNavn, @FakKundeAtt, @FakKundeAdr1, @FakKundeAdr2, @FakKundePostNr, @FakKundeBy, @FakKundeGruppe, @FakKundeFinansKonto, @FakKundeDim, @LevKundeNr, @LevKundeNavn, @LevKundeAtt, @LevKundeAdr1, @LevKundeAdr2, @LevKundePostNr, @LevKundeBy, @LevKundeGruppe, @DebPrisKode, @BetalBetNr, @BetalBetTxt, @Levering, @OrdreNr, @Valuta, @Kurs, @Subtotal, @BundRabatPct, @Fragt, @Momspligtigt, @MomsPct, @Moms, @Ialt, @Alfa1, @Alfa2, @Alfa3, @VægtIalt, @TransaktionsArt, @TransportMåde, @ProjNr, @KontantRabat, @EkspNr, @Kasse, @PBSNr, @EDato, @PDFviaEmail, @PDFEmail," +
                                                                                  "@email_s_offer, @email_s_order, @email_s_delivery_note, @email_s_book, @ReportFile_Id, @Betalingskontrol, @FIK_ID, @EANNr, @EANKontakt, @KundeReference, @OrdreReference, @FinansKontoNo, @OrdreStatus, @OrdreStatus_id, @FakUdlaest, @OIO_invoice, @print_invoice," +
                                                                                  "@FakKundeLand, @CreatedFrom, @hvd_id, @hvd_id_tmp, @SubtotalRV, @MomspligtigtRV, @MomsRV, @IaltRV, @m_date, @c_date, @m_by, @c_by, @oio_filename, @invoice_type, @popuptext_invoice, @excise_tax_hvd, @excise_tax_hvd_RV, @is_not_detail_invoice," + 
                                                                                  "@not_detail_line_text, @not_detail_line_amount, @order_processing, @Dim, @department, @tax_code, @no_excise_tax, @LevKundeEmail, @LevKundeTlf, @LevKundeMobil, @delivery_id) "; 

            // The command is enlisted in GlobalVar.Transaction, so the row only becomes permanent
            // when the caller commits. If the connection is closed, or the transaction belongs to
            // another connection, ExecuteNonQuery throws an InvalidOperationException, which the
            // catch below does not handle.
            SqlCommand cmd = new SqlCommand(sql_command_1 + sql_command_2, GlobalVar.sqlTransactiontrackingConnection, GlobalVar.Transaction);

            SqlParameter par_id = cmd.Parameters.Add("@id", SqlDbType.Int);
            par_id.Direction = ParameterDirection.Input; par_id.Value = fakhvd_Record.id;

            // Company, BilagsType and BilagsNr are passed through unchanged with no null
            // substitute, unlike most fields further down.
            SqlParameter par_Company = cmd.Parameters.Add("@Company", SqlDbType.Int);
            par_Company.Direction = ParameterDirection.Input; par_Company.Value = fakhvd_Record.Company;

            SqlParameter par_BilagsType = cmd.Parameters.Add("@BilagsType", SqlDbType.Int);
            par_BilagsType.Direction = ParameterDirection.Input; par_BilagsType.Value = fakhvd_Record.BilagsType;

            SqlParameter par_BilagsNr = cmd.Parameters.Add("@BilagsNr", SqlDbType.Int);
            par_BilagsNr.Direction = ParameterDirection.Input; par_BilagsNr.Value = fakhvd_Record.BilagsNr;

            // SqlDbType.Date carries only the calendar date, so any time of day in BilagsDato,
            // ForfaldsDato or LeveringsDato is dropped when it is sent.
            SqlParameter par_BilagsDato = cmd.Parameters.Add("@BilagsDato", SqlDbType.Date);
            par_BilagsDato.Direction = ParameterDirection.Input; par_BilagsDato.Value = fakhvd_Record.BilagsDato;

            SqlParameter par_ForfaldsDato = cmd.Parameters.Add("@ForfaldsDato", SqlDbType.Date);
            par_ForfaldsDato.Direction = ParameterDirection.Input; par_ForfaldsDato.Value = fakhvd_Record.ForfaldsDato;

            SqlParameter par_LeveringsDato = cmd.Parameters.Add("@LeveringsDato", SqlDbType.Date);
            par_LeveringsDato.Direction = ParameterDirection.Input; par_LeveringsDato.Value = fakhvd_Record.LeveringsDato;

            SqlParameter par_MomsKode = cmd.Parameters.Add("@MomsKode", SqlDbType.Int);
            par_MomsKode.Direction = ParameterDirection.Input; par_MomsKode.Value = fakhvd_Record.MomsKode;

            // As a SmallInt this value must lie between -32768 and 32767 to be sent. It is passed
            // through with no null substitute.
            SqlParameter par_StdMomsKtoNr = cmd.Parameters.Add("@StdMomsKtoNr", SqlDbType.SmallInt);
            par_StdMomsKtoNr.Direction = ParameterDirection.Input; par_StdMomsKtoNr.Value = fakhvd_Record.StdMomsKtoNr;

            SqlParameter par_FakKundeNr = cmd.Parameters.Add("@FakKundeNr", SqlDbType.VarChar);
            // Missing invoice-customer texts become empty strings, like the delivery-customer
            // fields, so every parameter has a value.
            par_FakKundeNr.Direction = ParameterDirection.Input; par_FakKundeNr.Value = (fakhvd_Record.FakKundeNr == null ? "" : fakhvd_Record.FakKundeNr);

            SqlParameter par_FakKundeNavn = cmd.Parameters.Add("@FakKundeNavn", SqlDbType.VarChar);
            par_FakKundeNavn.Direction = ParameterDirection.Input; par_FakKundeNavn.Value = (fakhvd_Record.FakKundeNavn == null ? "" : fakhvd_Record.FakKundeNavn);

            SqlParameter par_FakKundeAtt = cmd.Parameters.Add("@FakKundeAtt", SqlDbType.VarChar);
            par_FakKundeAtt.Direction = ParameterDirection.Input; par_FakKundeAtt.Value = (fakhvd_Record.FakKundeAtt == null ? "" : fakhvd_Record.FakKundeAtt);

            SqlParameter par_FakKundeAdr1 = cmd.Parameters.Add("@FakKundeAdr1", SqlDbType.VarChar);
            par_FakKundeAdr1.Direction = ParameterDirection.Input; par_FakKundeAdr1.Value = (fakhvd_Record.FakKundeAdr1 == null ? "" : fakhvd_Record.FakKundeAdr1);

            SqlParameter par_FakKundeAdr2 = cmd.Parameters.Add("@FakKundeAdr2", SqlDbType.VarChar);
            par_FakKundeAdr2.Direction = ParameterDirection.Input; par_FakKundeAdr2.Value = (fakhvd_Record.FakKundeAdr2 == null ? "" : fakhvd_Record.FakKundeAdr2);

            SqlParameter par_FakKundePostNr = cmd.Parameters.Add("@FakKundePostNr", SqlDbType.VarChar);
            par_FakKundePostNr.Direction = ParameterDirection.Input; par_FakKundePostNr.Value = (fakhvd_Record.FakKundePostNr == null ? "" : fakhvd_Record.FakKundePostNr);

            SqlParameter par_FakKundeBy = cmd.Parameters.Add("@FakKundeBy", SqlDbType.VarChar);
            par_FakKundeBy.Direction = ParameterDirection.Input;  par_FakKundeBy.Value = (fakhvd_Record.FakKundeBy == null ? "" : fakhvd_Record.FakKundeBy);

            // FakKundeGruppe is passed through as it stands, while the matching LevKundeGruppe
            // below maps null to DBNull.
            SqlParameter par_FakKundeGruppe = cmd.Parameters.Add("@FakKundeGruppe", SqlDbType.SmallInt);
            par_FakKundeGruppe.Direction = ParameterDirection.Input; par_FakKundeGruppe.Value = fakhvd_Record.FakKundeGruppe;

            SqlParameter par_FakKundeFinansKonto = cmd.Parameters.Add("@FakKundeFinansKonto", SqlDbType.VarChar);
            par_FakKundeFinansKonto.Direction = ParameterDirection.Input;  par_FakKundeFinansKonto.Value = (fakhvd_Record.FakKundeFinansKonto == null ? "" : fakhvd_Record.FakKundeFinansKonto);
                                                
            SqlParameter par_FakKundeDim = cmd.Parameters.Add("@FakKundeDim", SqlDbType.VarChar);
            par_FakKundeDim.Direction = ParameterDirection.Input; par_FakKundeDim.Value = (fakhvd_Record.FakKundeDim == null ? "" : fakhvd_Record.FakKundeDim);

            // The delivery-customer text fields follow the same rule as the invoice-customer ones
            // above: null becomes "", so these columns never receive NULL from this method.
            SqlParameter par_LevKundeNr = cmd.Parameters.Add("@LevKundeNr", SqlDbType.VarChar);
            par_LevKundeNr.Direction = ParameterDirection.Input; par_LevKundeNr.Value = (fakhvd_Record.LevKundeNr == null ? "" : fakhvd_Record.LevKundeNr);

            SqlParameter par_LevKundeNavn = cmd.Parameters.Add("@LevKundeNavn", SqlDbType.VarChar);
            par_LevKundeNavn.Direction = ParameterDirection.Input; par_LevKundeNavn.Value = (fakhvd_Record.LevKundeNavn == null ? "" : fakhvd_Record.LevKundeNavn);

            SqlParameter par_LevKundeAtt = cmd.Parameters.Add("@LevKundeAtt", SqlDbType.VarChar);
            par_LevKundeAtt.Direction = ParameterDirection.Input; par_LevKundeAtt.Value = (fakhvd_Record.LevKundeAtt == null ? "" : fakhvd_Record.LevKundeAtt);

            SqlParameter par_LevKundeAdr1 = cmd.Parameters.Add("@LevKundeAdr1", SqlDbType.VarChar);
            par_LevKundeAdr1.Direction = ParameterDirection.Input; par_LevKundeAdr1.Value = (fakhvd_Record.LevKundeAdr1 == null ? "" : fakhvd_Record.LevKundeAdr1);

            SqlParameter par_LevKundeAdr2 = cmd.Parameters.Add("@LevKundeAdr2", SqlDbType.VarChar);
            par_LevKundeAdr2.Direction = ParameterDirection.Input;  par_LevKundeAdr2.Value = (fakhvd_Record.LevKundeAdr2 == null ? "" : fakhvd_Record.LevKundeAdr2);
            
            SqlParameter par_LevKundePostNr = cmd.Parameters.Add("@LevKundePostNr", SqlDbType.VarChar);
            par_LevKundePostNr.Direction = ParameterDirection.Input;  par_LevKundePostNr.Value = (fakhvd_Record.LevKundePostNr == null ? "" : fakhvd_Record.LevKundePostNr);

            SqlParameter par_LevKundeBy = cmd.Parameters.Add("@LevKundeBy", SqlDbType.VarChar);
            par_LevKundeBy.Direction = ParameterDirection.Input; par_LevKundeBy.Value = (fakhvd_Record.LevKundeBy == null ? "" : fakhvd_Record.LevKundeBy);

            // A null LevKundeGruppe is stored as SQL NULL, not as 0, so readers can tell an unset
            // group from group 0.
            SqlParameter par_LevKundeGruppe = cmd.Parameters.Add("@LevKundeGruppe", SqlDbType.SmallInt);
            par_LevKundeGruppe.Direction = ParameterDirection.Input; par_LevKundeGruppe.Value = (fakhvd_Record.LevKundeGruppe == null ? dbnull_value : fakhvd_Record.LevKundeGruppe);

            // DebPrisKode is a text field, but unlike the others it maps null to DBNull instead of
            // "", so the column receives NULL.
            SqlParameter par_DebPrisKode = cmd.Parameters.Add("@DebPrisKode", SqlDbType.VarChar);
            par_DebPrisKode.Direction = ParameterDirection.Input;  par_DebPrisKode.Value = (fakhvd_Record.DebPrisKode == null ? dbnull_value : fakhvd_Record.DebPrisKode);  

            // A null BetalBetNr becomes SQL NULL, while the text BetalBetTxt just below becomes
            // "".
            SqlParameter par_BetalBetNr = cmd.Parameters.Add("@BetalBetNr", SqlDbType.SmallInt);
            par_BetalBetNr.Direction = ParameterDirection.Input;  par_BetalBetNr.Value = (fakhvd_Record.BetalBetNr == null ? dbnull_value : fakhvd_Record.BetalBetNr);

            SqlParameter par_BetalBetTxt = cmd.Parameters.Add("@BetalBetTxt", SqlDbType.VarChar);
            par_BetalBetTxt.Direction = ParameterDirection.Input; par_BetalBetTxt.Value = (fakhvd_Record.BetalBetTxt == null ? "" : fakhvd_Record.BetalBetTxt);

            SqlParameter par_Levering = cmd.Parameters.Add("@Levering", SqlDbType.VarChar);
            par_Levering.Direction = ParameterDirection.Input; par_Levering.Value = (fakhvd_Record.Levering == null ? "" : fakhvd_Record.Levering);

            // A null OrdreNr is stored as NULL, so rows with no order number stay apart from order
            // number 0.
            SqlParameter par_OrdreNr = cmd.Parameters.Add("@OrdreNr", SqlDbType.Int);
            par_OrdreNr.Direction = ParameterDirection.Input; par_OrdreNr.Value = ( fakhvd_Record.OrdreNr  == null ? dbnull_value : fakhvd_Record.OrdreNr );

            // A null Valuta falls back to GlobalVar.ActiveStdValuta. If that global is also null,
            // the parameter value is null and not DBNull.
            SqlParameter par_Valuta = cmd.Parameters.Add("@Valuta", SqlDbType.VarChar); 
            par_Valuta.Direction = ParameterDirection.Input; par_Valuta.Value = ( fakhvd_Record.Valuta == null ? GlobalVar.ActiveStdValuta : fakhvd_Record.Valuta );

            // A null Kurs becomes 100.00m; for example, a record with Kurs unset is stored with
            // 100.00 in that column. The m suffix makes the literal a decimal, matching the
            // Decimal parameter type.
            SqlParameter par_Kurs = cmd.Parameters.Add("@Kurs", SqlDbType.Decimal);
            par_Kurs.Direction = ParameterDirection.Input; par_Kurs.Value = (fakhvd_Record.Kurs == null ? 100.00m : fakhvd_Record.Kurs);  // numeric

            // Subtotal and the amounts that follow map null to 0.00m. A row written with a missing
            // Subtotal therefore reads back as 0.00, the same as a real zero.
            SqlParameter par_Subtotal = cmd.Parameters.Add("@Subtotal", SqlDbType.Decimal);  
            par_Subtotal.Direction = ParameterDirection.Input; par_Subtotal.Value = (fakhvd_Record.Subtotal == null ? 0.00m : fakhvd_Record.Subtotal);  // numeric

            SqlParameter par_BundRabatPct = cmd.Parameters.Add("@BundRabatPct", SqlDbType.Decimal);  
            par_BundRabatPct.Direction = ParameterDirection.Input; par_BundRabatPct.Value = (fakhvd_Record.BundRabatPct == null ? 0.00m : fakhvd_Record.BundRabatPct);  // numeric

            SqlParameter par_Fragt = cmd.Parameters.Add("@Fragt", SqlDbType.Decimal);  
            par_Fragt.Direction = ParameterDirection.Input; par_Fragt.Value = (fakhvd_Record.Fragt == null ? 0.00m : fakhvd_Record.Fragt);  // numeric

            // Momspligtigt, MomsPct, Moms and Ialt are stored as supplied. Nothing here checks
            // that they agree with Subtotal, Fragt or BundRabatPct.
            SqlParameter par_Momspligtigt = cmd.Parameters.Add("@Momspligtigt", SqlDbType.Decimal);
            par_Momspligtigt.Direction = ParameterDirection.Input; par_Momspligtigt.Value = (fakhvd_Record.Momspligtigt == null ? 0.00m : fakhvd_Record.Momspligtigt);  // numeric

            SqlParameter par_MomsPct = cmd.Parameters.Add("@MomsPct", SqlDbType.Decimal);
            par_MomsPct.Direction = ParameterDirection.Input; par_MomsPct.Value = (fakhvd_Record.MomsPct == null ? 0.00m : fakhvd_Record.MomsPct);  // numeric

            SqlParameter par_Moms = cmd.Parameters.Add("@Moms", SqlDbType.Decimal);
            par_Moms.Direction = ParameterDirection.Input; par_Moms.Value = (fakhvd_Record.Moms == null ? 0.00m : fakhvd_Record.Moms);  // numeric

            SqlParameter par_Ialt = cmd.Parameters.Add("@Ialt", SqlDbType.Decimal);
            par_Ialt.Direction = ParameterDirection.Input; par_Ialt.Value = (fakhvd_Record.Ialt == null ? 0.00m : fakhvd_Record.Ialt);  // numeric

            // Alfa1 to Alfa3 are free text columns with the usual "" substitute for null.
            SqlParameter par_Alfa1 = cmd.Parameters.Add("@Alfa1", SqlDbType.VarChar);
            par_Alfa1.Direction = ParameterDirection.Input; par_Alfa1.Value = (fakhvd_Record.Alfa1 == null ? "" : fakhvd_Record.Alfa1);

            SqlParameter par_Alfa2 = cmd.Parameters.Add("@Alfa2", SqlDbType.VarChar);
            par_Alfa2.Direction = ParameterDirection.Input; par_Alfa2.Value = (fakhvd_Record.Alfa2 == null ? "" : fakhvd_Record.Alfa2);

            SqlParameter par_Alfa3 = cmd.Parameters.Add("@Alfa3", SqlDbType.VarChar);
            par_Alfa3.Direction = ParameterDirection.Input; par_Alfa3.Value = (fakhvd_Record.Alfa3 == null ? "" : fakhvd_Record.Alfa3);

            // A null VægtIalt is stored as 0.00, the same as the other decimal totals.
            SqlParameter par_VægtIalt = cmd.Parameters.Add("@VægtIalt", SqlDbType.Decimal);
            par_VægtIalt.Direction = ParameterDirection.Input; par_VægtIalt.Value = (fakhvd_Record.VægtIalt == null ? 0.00m : fakhvd_Record.VægtIalt);  // numeric

            SqlParameter par_TransaktionsArt = cmd.Parameters.Add("@TransaktionsArt", SqlDbType.VarChar);
            par_TransaktionsArt.Direction = ParameterDirection.Input; par_TransaktionsArt.Value = (fakhvd_Record.TransaktionsArt == null ? "" : fakhvd_Record.TransaktionsArt);

            SqlParameter par_TransportMåde = cmd.Parameters.Add("@TransportMåde", SqlDbType.VarChar);
            par_TransportMåde.Direction = ParameterDirection.Input; par_TransportMåde.Value = (fakhvd_Record.TransportMåde == null ? "" : fakhvd_Record.TransportMåde);

            // A null ProjNr becomes SQL NULL rather than 0, like the other optional integer
            // references in this method.
            SqlParameter par_ProjNr = cmd.Parameters.Add("@ProjNr", SqlDbType.Int);
            par_ProjNr.Direction = ParameterDirection.Input; par_ProjNr.Value = (fakhvd_Record.ProjNr == null ? dbnull_value : fakhvd_Record.ProjNr);

            // A null KontantRabat becomes 0.00m, so a missing cash discount is stored as no
            // discount.
            SqlParameter par_KontantRabat = cmd.Parameters.Add("@KontantRabat", SqlDbType.Decimal);
            par_KontantRabat.Direction = ParameterDirection.Input; par_KontantRabat.Value = (fakhvd_Record.KontantRabat == null ? 0.00m : fakhvd_Record.KontantRabat);  // numeric

            // EkspNr, Kasse and PBSNr are text values, each stored as "" when null.
            SqlParameter par_EkspNr = cmd.Parameters.Add("@EkspNr", SqlDbType.VarChar);
            par_EkspNr.Direction = ParameterDirection.Input; par_EkspNr.Value = (fakhvd_Record.EkspNr == null ? "" : fakhvd_Record.EkspNr);

            SqlParameter par_Kasse = cmd.Parameters.Add("@Kasse", SqlDbType.VarChar);
            par_Kasse.Direction = ParameterDirection.Input; par_Kasse.Value = (fakhvd_Record.Kasse == null ? "" : fakhvd_Record.Kasse);

            SqlParameter par_PBSNr = cmd.Parameters.Add("@PBSNr", SqlDbType.VarChar);
            par_PBSNr.Direction = ParameterDirection.Input; par_PBSNr.Value = (fakhvd_Record.PBSNr == null ? "" : fakhvd_Record.PBSNr);

            // A null EDato is replaced by DateTime.Today, which is midnight of the current local
            // day. The column is sent as DateTime, so a time part supplied in the record is kept.
            SqlParameter par_Edato = cmd.Parameters.Add("@EDato", SqlDbType.DateTime);
            par_Edato.Direction = ParameterDirection.Input; par_Edato.Value = (fakhvd_Record.EDato == null ? DateTime.Today : fakhvd_Record.EDato);

            // Bit parameters map null to false, so PDFviaEmail and the flags below are never NULL
            // in the inserted row.
            SqlParameter par_PDFviaEmail = cmd.Parameters.Add("@PDFviaEmail", SqlDbType.Bit);
            par_PDFviaEmail.Direction = ParameterDirection.Input; par_PDFviaEmail.Value = (fakhvd_Record.PDFviaEmail == null ? false : fakhvd_Record.PDFviaEmail);

            SqlParameter par_PDFEmail = cmd.Parameters.Add("@PDFEmail", SqlDbType.VarChar);
            par_PDFEmail.Direction = ParameterDirection.Input; par_PDFEmail.Value = (fakhvd_Record.PDFEmail == null ? "" : fakhvd_Record.PDFEmail);

            // The four email_s_ fields are stored as "" when null, like PDFEmail above.
            SqlParameter par_email_s_offer = cmd.Parameters.Add("@email_s_offer", SqlDbType.VarChar);
            par_email_s_offer.Direction = ParameterDirection.Input; par_email_s_offer.Value = (fakhvd_Record.email_s_offer == null ? "" : fakhvd_Record.email_s_offer);

            SqlParameter par_email_s_order = cmd.Parameters.Add("@email_s_order", SqlDbType.VarChar);
            par_email_s_order.Direction = ParameterDirection.Input; par_email_s_order.Value = (fakhvd_Record.email_s_order == null ? "" : fakhvd_Record.email_s_order);

            SqlParameter par_email_s_delivery_note = cmd.Parameters.Add("@email_s_delivery_note", SqlDbType.VarChar);
            par_email_s_delivery_note.Direction = ParameterDirection.Input; par_email_s_delivery_note.Value = (fakhvd_Record.email_s_delivery_note == null ? "" : fakhvd_Record.email_s_delivery_note);

            SqlParameter par_email_s_book = cmd.Parameters.Add("@email_s_book", SqlDbType.VarChar);
            par_email_s_book.Direction = ParameterDirection.Input; par_email_s_book.Value = (fakhvd_Record.email_s_book == null ? "" : fakhvd_Record.email_s_book);

            // ReportFile_Id and Betalingskontrol are passed through unchanged.
            SqlParameter par_ReportFile_Id = cmd.Parameters.Add("@ReportFile_Id", SqlDbType.Int);
            par_ReportFile_Id.Direction = ParameterDirection.Input; par_ReportFile_Id.Value = fakhvd_Record.ReportFile_Id;

            SqlParameter par_Betalingskontrol = cmd.Parameters.Add("@Betalingskontrol", SqlDbType.VarChar);
            par_Betalingskontrol.Direction = ParameterDirection.Input; par_Betalingskontrol.Value = fakhvd_Record.Betalingskontrol;

            // FIK_ID and the EAN and reference texts that follow use the "" substitute for null.
            SqlParameter par_FIK_ID = cmd.Parameters.Add("@FIK_ID", SqlDbType.VarChar);
            par_FIK_ID.Direction = ParameterDirection.Input; par_FIK_ID.Value = (fakhvd_Record.FIK_ID == null ? "" : fakhvd_Record.FIK_ID);

            SqlParameter par_EANNr = cmd.Parameters.Add("@EANNr", SqlDbType.VarChar);
            par_EANNr.Direction = ParameterDirection.Input; par_EANNr.Value = (fakhvd_Record.EANNr == null ? "" : fakhvd_Record.EANNr);

            SqlParameter par_EANKontakt = cmd.Parameters.Add("@EANKontakt", SqlDbType.VarChar);
            par_EANKontakt.Direction = ParameterDirection.Input; par_EANKontakt.Value = (fakhvd_Record.EANKontakt == null ? "" : fakhvd_Record.EANKontakt);

            SqlParameter par_KundeReference = cmd.Parameters.Add("@KundeReference", SqlDbType.VarChar);
            par_KundeReference.Direction = ParameterDirection.Input; par_KundeReference.Value = (fakhvd_Record.KundeReference == null ? "" : fakhvd_Record.KundeReference);

            SqlParameter par_OrdreReference = cmd.Parameters.Add("@OrdreReference", SqlDbType.VarChar);
            par_OrdreReference.Direction = ParameterDirection.Input; par_OrdreReference.Value = (fakhvd_Record.OrdreReference == null ? "" : fakhvd_Record.OrdreReference);

            SqlParameter par_FinansKontoNo = cmd.Parameters.Add("@FinansKontoNo", SqlDbType.VarChar);
            par_FinansKontoNo.Direction = ParameterDirection.Input; par_FinansKontoNo.Value = (fakhvd_Record.FinansKontoNo == null ? "" : fakhvd_Record.FinansKontoNo);

            // OrdreStatus text becomes "" when null, while OrdreStatus_id below becomes NULL, so
            // the two can differ for the same record.
            SqlParameter par_OrdreStatus = cmd.Parameters.Add("@OrdreStatus", SqlDbType.VarChar);
            par_OrdreStatus.Direction = ParameterDirection.Input; par_OrdreStatus.Value = (fakhvd_Record.OrdreStatus == null ? "" : fakhvd_Record.OrdreStatus);

            SqlParameter par_OrdreStatus_id = cmd.Parameters.Add("@OrdreStatus_id", SqlDbType.Int);
            par_OrdreStatus_id.Direction = ParameterDirection.Input; par_OrdreStatus_id.Value = (fakhvd_Record.OrdreStatus_id == null ? dbnull_value : fakhvd_Record.OrdreStatus_id);

            // FakUdlaest, OIO_invoice and print_invoice all default to false, so an unset record
            // is stored as not read out, not OIO and not printed.
            SqlParameter par_FakUdlaest = cmd.Parameters.Add("@FakUdlaest", SqlDbType.Bit);
            par_FakUdlaest.Direction = ParameterDirection.Input; par_FakUdlaest.Value = (fakhvd_Record.FakUdlaest == null ? false : fakhvd_Record.FakUdlaest);

            SqlParameter par_OIO_invoice = cmd.Parameters.Add("@OIO_invoice", SqlDbType.Bit);
            par_OIO_invoice.Direction = ParameterDirection.Input; par_OIO_invoice.Value = (fakhvd_Record.OIO_invoice == null ? false : fakhvd_Record.OIO_invoice);

            SqlParameter par_print_invoice = cmd.Parameters.Add("@print_invoice", SqlDbType.Bit);
            par_print_invoice.Direction = ParameterDirection.Input; par_print_invoice.Value = (fakhvd_Record.print_invoice == null ? false : fakhvd_Record.print_invoice);

            // FakKundeLand is sent as NVarChar, unlike the VarChar customer fields above, so
            // characters outside the server's code page are not converted.
            SqlParameter par_FakKundeLand = cmd.Parameters.Add("@FakKundeLand", SqlDbType.NVarChar);
            par_FakKundeLand.Direction = ParameterDirection.Input; par_FakKundeLand.Value = (fakhvd_Record.FakKundeLand == null ? "" : fakhvd_Record.FakKundeLand);

            // CreatedFrom, hvd_id and hvd_id_tmp map null to SQL NULL, keeping links that are not
            // set out of the integer range.
            SqlParameter par_CreatedFrom = cmd.Parameters.Add("@CreatedFrom", SqlDbType.Int);
            par_CreatedFrom.Direction = ParameterDirection.Input; par_CreatedFrom.Value = (fakhvd_Record.CreatedFrom == null ? dbnull_value : fakhvd_Record.CreatedFrom);

            SqlParameter par_hvd_id = cmd.Parameters.Add("@hvd_id", SqlDbType.Int);
            par_hvd_id.Direction = ParameterDirection.Input; par_hvd_id.Value = (fakhvd_Record.hvd_id == null ? dbnull_value : fakhvd_Record.hvd_id);

            SqlParameter par_hvd_id_tmp = cmd.Parameters.Add("@hvd_id_tmp", SqlDbType.Int);
            par_hvd_id_tmp.Direction = ParameterDirection.Input; par_hvd_id_tmp.Value = (fakhvd_Record.hvd_id_tmp == null ? dbnull_value : fakhvd_Record.hvd_id_tmp);

            // The RV totals follow the same null-to-0.00m rule as Subtotal, Momspligtigt, Moms and
            // Ialt above.
            SqlParameter par_SubtotalRV = cmd.Parameters.Add("@SubtotalRV", SqlDbType.Decimal);  
            par_SubtotalRV.Direction = ParameterDirection.Input; par_SubtotalRV.Value = (fakhvd_Record.SubtotalRV == null ? 0.00m : fakhvd_Record.SubtotalRV);  // numeric

            SqlParameter par_MomspligtigtRV = cmd.Parameters.Add("@MomspligtigtRV", SqlDbType.Decimal);
            par_MomspligtigtRV.Direction = ParameterDirection.Input; par_MomspligtigtRV.Value = (fakhvd_Record.MomspligtigtRV == null ? 0.00m : fakhvd_Record.MomspligtigtRV);  // numeric

            SqlParameter par_MomsRV = cmd.Parameters.Add("@MomsRV", SqlDbType.Decimal);
            par_MomsRV.Direction = ParameterDirection.Input; par_MomsRV.Value = (fakhvd_Record.MomsRV == null ? 0.00m : fakhvd_Record.MomsRV);  // numeric

            SqlParameter par_IaltRV = cmd.Parameters.Add("@IaltRV", SqlDbType.Decimal);
            par_IaltRV.Direction = ParameterDirection.Input; par_IaltRV.Value = (fakhvd_Record.IaltRV == null ? 0.00m : fakhvd_Record.IaltRV);  // numeric

            // m_date and c_date are both set to DateTime.Today, midnight of the current day, and
            // ignore whatever the record holds. A freshly inserted row therefore always has equal
            // creation and modification stamps.
            SqlParameter par_m_date = cmd.Parameters.Add("@m_date", SqlDbType.DateTime);
            par_m_date.Direction = ParameterDirection.Input; par_m_date.Value = DateTime.Today;

            SqlParameter par_c_date = cmd.Parameters.Add("@c_date", SqlDbType.DateTime);
            par_c_date.Direction = ParameterDirection.Input; par_c_date.Value = DateTime.Today;

            // m_by and c_by both take GlobalVar._CurrentUserId, so the row is credited to the
            // logged-in user whatever the record contains.
            SqlParameter par_m_by = cmd.Parameters.Add("@m_by", SqlDbType.Int);
            par_m_by.Direction = ParameterDirection.Input; par_m_by.Value = GlobalVar._CurrentUserId;

            SqlParameter par_c_by = cmd.Parameters.Add("@c_by", SqlDbType.Int);
            par_c_by.Direction = ParameterDirection.Input; par_c_by.Value = GlobalVar._CurrentUserId;

            // oio_filename is sent as NVarChar and stored as "" when null.
            SqlParameter par_oio_filename = cmd.Parameters.Add("@oio_filename", SqlDbType.NVarChar);
            par_oio_filename.Direction = ParameterDirection.Input; par_oio_filename.Value = (fakhvd_Record.oio_filename == null ? "" : fakhvd_Record.oio_filename);

            // A null invoice_type becomes SQL NULL.
            SqlParameter par_invoice_type = cmd.Parameters.Add("@invoice_type", SqlDbType.Int);
            par_invoice_type.Direction = ParameterDirection.Input; par_invoice_type.Value = (fakhvd_Record.invoice_type == null ? dbnull_value : fakhvd_Record.invoice_type);

            // popuptext_invoice uses the legacy Text type, which carries non-Unicode text of any
            // length.
            SqlParameter par_popuptext_invoice = cmd.Parameters.Add("@popuptext_invoice", SqlDbType.Text);
            par_popuptext_invoice.Direction = ParameterDirection.Input; par_popuptext_invoice.Value = (fakhvd_Record.popuptext_invoice == null ? "" : fakhvd_Record.popuptext_invoice);

            // The excise tax amounts map null to DBNull, unlike the other decimal amounts, which
            // become 0.00m. A missing excise tax is therefore stored as NULL, not zero.
            SqlParameter par_excise_tax_hvd = cmd.Parameters.Add("@excise_tax_hvd", SqlDbType.Decimal);
            par_excise_tax_hvd.Direction = ParameterDirection.Input; par_excise_tax_hvd.Value = (fakhvd_Record.excise_tax_hvd == null ? dbnull_value : fakhvd_Record.excise_tax_hvd);

            SqlParameter par_excise_tax_hvd_RV = cmd.Parameters.Add("@excise_tax_hvd_RV", SqlDbType.Decimal);
            par_excise_tax_hvd_RV.Direction = ParameterDirection.Input; par_excise_tax_hvd_RV.Value = (fakhvd_Record.excise_tax_hvd_RV == null ? dbnull_value : fakhvd_Record.excise_tax_hvd_RV);

            // is_not_detail_invoice defaults to false when null.
            SqlParameter par_is_not_detail_invoice = cmd.Parameters.Add("@is_not_detail_invoice", SqlDbType.Bit);
            par_is_not_detail_invoice.Direction = ParameterDirection.Input; par_is_not_detail_invoice.Value = (fakhvd_Record.is_not_detail_invoice == null ? false : fakhvd_Record.is_not_detail_invoice);

            // not_detail_line_text uses NText, the Unicode counterpart of Text, and becomes ""
            // when null.
            SqlParameter par_not_detail_line_text = cmd.Parameters.Add("@not_detail_line_text", SqlDbType.NText);
            par_not_detail_line_text.Direction = ParameterDirection.Input; par_not_detail_line_text.Value = (fakhvd_Record.not_detail_line_text == null ? "" : fakhvd_Record.not_detail_line_text);

            // A null not_detail_line_amount becomes 0.00m, not NULL as for the excise tax amounts.
            SqlParameter par_not_detail_line_amount = cmd.Parameters.Add("@not_detail_line_amount", SqlDbType.Decimal);
            par_not_detail_line_amount.Direction = ParameterDirection.Input; par_not_detail_line_amount.Value = (fakhvd_Record.not_detail_line_amount == null ? 0.00m : fakhvd_Record.not_detail_line_amount);

            // A null order_processing is stored as SQL NULL.
            SqlParameter par_order_processing = cmd.Parameters.Add("@order_processing", SqlDbType.Int);
            par_order_processing.Direction = ParameterDirection.Input; par_order_processing.Value = (fakhvd_Record.order_processing == null ? dbnull_value : fakhvd_Record.order_processing);

            // Dim becomes "" when null, matching FakKundeDim above.
            SqlParameter par_Dim = cmd.Parameters.Add("@Dim", SqlDbType.VarChar);
            par_Dim.Direction = ParameterDirection.Input; par_Dim.Value = (fakhvd_Record.Dim == null ? "" : fakhvd_Record.Dim);

            // Without parentheses this still parses as Value = (department == null ? dbnull_value
            // : department), because assignment binds more loosely than the conditional operator.
            // The same holds for tax_code and delivery_id.
            SqlParameter par_department = cmd.Parameters.Add("@department", SqlDbType.Int);
            par_department.Direction = ParameterDirection.Input; par_department.Value = fakhvd_Record.department == null ? dbnull_value : fakhvd_Record.department;

            SqlParameter par_tax_code = cmd.Parameters.Add("@tax_code", SqlDbType.Int);
            par_tax_code.Direction = ParameterDirection.Input; par_tax_code.Value = fakhvd_Record.tax_code == null ? dbnull_value : fakhvd_Record.tax_code;

            // no_excise_tax defaults to false, so an unset record is stored as subject to excise
            // tax.
            SqlParameter par_no_excise_tax = cmd.Parameters.Add("@no_excise_tax", SqlDbType.Bit);
            par_no_excise_tax.Direction = ParameterDirection.Input; par_no_excise_tax.Value = fakhvd_Record.no_excise_tax == null ? false : fakhvd_Record.no_excise_tax;

            // The delivery-contact fields are NVarChar and, like the other texts, stored as ""
            // when null.
            SqlParameter par_LevKundeEmail = cmd.Parameters.Add("@LevKundeEmail", SqlDbType.NVarChar);
            par_LevKundeEmail.Direction = ParameterDirection.Input; par_LevKundeEmail.Value = (fakhvd_Record.LevKundeEmail == null ? "" : fakhvd_Record.LevKundeEmail);

            SqlParameter par_LevKundeTlf = cmd.Parameters.Add("@LevKundeTlf", SqlDbType.NVarChar);
            par_LevKundeTlf.Direction = ParameterDirection.Input; par_LevKundeTlf.Value = (fakhvd_Record.LevKundeTlf == null ? "" : fakhvd_Record.LevKundeTlf);

            SqlParameter par_LevKundeMobil = cmd.Parameters.Add("@LevKundeMobil", SqlDbType.NVarChar);
            par_LevKundeMobil.Direction = ParameterDirection.Input; par_LevKundeMobil.Value = (fakhvd_Record.LevKundeMobil == null ? "" : fakhvd_Record.LevKundeMobil);

            // A null delivery_id becomes SQL NULL.
            SqlParameter par_delivery_id = cmd.Parameters.Add("@delivery_id", SqlDbType.Int);
            par_delivery_id.Direction = ParameterDirection.Input; par_delivery_id.Value = fakhvd_Record.delivery_id == null ? dbnull_value : fakhvd_Record.delivery_id;


            // Only the execution sits inside the try. An exception raised while building the
            // parameters above reaches the caller directly.
            try {
                // This sets the same connection already given to the constructor. The transaction
                // set there stays attached to the command.
                cmd.Connection = GlobalVar.sqlTransactiontrackingConnection;
                // The affected-row count is discarded, so success means only that no exception was
                // raised.
                cmd.ExecuteNonQuery();
                return true;
            }
            catch (SqlException exc_SQL) {
                // Builds a stamp from the local time for the log entry: with a culture that prints
                // "dd/MM/yyyy HH:mm:ss", "/" and the space become "_" and ":" is removed, giving
                // "dd_MM_yyyy_HHmmss". Cultures using other separators, such as ".", keep them.
                String datetime = DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", "");
                // Fixed label that tells the error log which method raised the exception.
                String place = "db_salgsbilag_func.cs create_fakhvd_tmp_TA() (#create_fakhvd_tmp_TA)";
                // The timestamp, label and exception are handed to Log_files.Error_log_email under
                // the "TryCatch" category, with an empty final argument.
                Log_files.Error_log_email("TryCatch", datetime, place, exc_SQL, "");
                // False tells the caller the row was not written. The open transaction is not
                // touched here, so rolling it back is up to the caller.
                return false;
            }
        }
    }
}
