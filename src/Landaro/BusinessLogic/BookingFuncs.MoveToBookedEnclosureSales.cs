/*
 * Copies a temporary sales invoice (row 0 of the header table plus every line row) into the booked
 * header and line tables, then moves its attached documents and document history onto the new
 * booked header. The header is inserted first, and the value DbFunctionsAll.DoInsert returns for
 * it becomes each line's FakHvd_id and the method's return value, so lines depend on that order.
 * Credit notes are stored with header amounts and line Antal/Ialt negated, while normal invoices
 * keep their signs and get FIK_ID from the debtor record. Two static helpers compute a discounted
 * line total and a percentage amount by code.
 */
using System;
using System.Linq;
using System.Data.SqlClient;
using System.Data;
using Landaro.DAL;
using Landaro.Utilities;
using ToolLib;
using Landaro.Functions;
using Landaro.Parameters;
using System.Windows.Forms;

namespace Landaro.BusinessLogic
{
    public partial class BookingFuncs
    {
        /// <summary>
        /// Booking a salesinvoice
        /// </summary>
        public int MoveToBookedEnclosureSales(DataTable _TmpFakHvd,
            DataTable _TmpFaklin, int _bilagsnr, long _transAktNo, Guid _unique_guid)
        {
            // The adapter x.da is used for the reads of the header table, line table and debtor;
            // the insert and update calls below are not passed this connection.
            using (db_conn x = new db_conn())
            {
                //Åben Forbindelsen
                int Result;
                // Only row 0 of _TmpFakHvd is ever read, so the header table must have at least
                // one row, and this cast throws if BilagsType is DBNull or not an int.
                int BilagsType = (int)_TmpFakHvd.Rows[0]["BilagsType"];
                DataTable DT;
                DT = new DataTable();
                // The full header table is loaded to give NewRow the right schema and to supply
                // the row count used as the new row's index.
                DT = DBSalgsbilagFunc.get_all_fakhvd(x.da);
                string localDim = "";

                // The count is taken before Rows.Add, so it equals the index NyRow will have once
                // added; with 10 existing rows, DoInsert is later told to write row 10.
                int nextLocal_fakhvd_index = DT.Rows.Count;
                DataRow NyRow = DT.NewRow();
                NyRow["Company"] = GlobalVar.ActiveId;
                NyRow["BilagsType"] = _TmpFakHvd.Rows[0]["BilagsType"];
                NyRow["BilagsNr"] = _bilagsnr;
                NyRow["BilagsDato"] = _TmpFakHvd.Rows[0]["BilagsDato"];
                NyRow["ForFaldsDato"] = _TmpFakHvd.Rows[0]["ForFaldsDato"];
                NyRow["LeveringsDato"] = _TmpFakHvd.Rows[0]["LeveringsDato"];
                NyRow["MomsKode"] = _TmpFakHvd.Rows[0]["MomsKode"];
                NyRow["StdMomsKtoNr"] = _TmpFakHvd.Rows[0]["StdMomsKtoNr"];
                NyRow["FakKundeNr"] = _TmpFakHvd.Rows[0]["FakKundeNr"];
                NyRow["FakKundeNavn"] = _TmpFakHvd.Rows[0]["FakKundeNavn"];
                NyRow["FakKundeAtt"] = _TmpFakHvd.Rows[0]["FakKundeAtt"];
                NyRow["FakKundeAdr1"] = _TmpFakHvd.Rows[0]["FakKundeAdr1"];
                NyRow["FakKundeAdr2"] = _TmpFakHvd.Rows[0]["FakKundeAdr2"];
                NyRow["FakKundePostNr"] = _TmpFakHvd.Rows[0]["FakKundePostNr"];
                NyRow["FakKundeBy"] = _TmpFakHvd.Rows[0]["FakKundeBy"];
                NyRow["FakKundeLand"] = _TmpFakHvd.Rows[0]["FakKundeLand"];
                NyRow["FakKundeGruppe"] = _TmpFakHvd.Rows[0]["FakKundeGruppe"];
                NyRow["FakKundeFinansKonto"] = _TmpFakHvd.Rows[0]["FakKundeFinansKonto"];
                NyRow["FakKundeDim"] = _TmpFakHvd.Rows[0]["FakKundeDim"];
                NyRow["LevKundeNr"] = _TmpFakHvd.Rows[0]["LevKundeNr"];
                NyRow["LevKundeNavn"] = _TmpFakHvd.Rows[0]["LevKundeNavn"];
                NyRow["LevKundeAtt"] = _TmpFakHvd.Rows[0]["LevKundeAtt"];
                NyRow["LevKundeAdr1"] = _TmpFakHvd.Rows[0]["LevKundeAdr1"];
                NyRow["LevKundeAdr2"] = _TmpFakHvd.Rows[0]["LevKundeAdr2"];
                NyRow["LevKundePostNr"] = _TmpFakHvd.Rows[0]["LevKundePostNr"];
                NyRow["LevKundeBy"] = _TmpFakHvd.Rows[0]["LevKundeBy"];
                NyRow["LevKundeGruppe"] = _TmpFakHvd.Rows[0]["LevKundeGruppe"];
                NyRow["DebPrisKode"] = _TmpFakHvd.Rows[0]["DebPrisKode"];
                NyRow["BetalBetNr"] = _TmpFakHvd.Rows[0]["BetalBetNr"];
                NyRow["BetalBetTxt"] = _TmpFakHvd.Rows[0]["BetalBetTxt"];
                NyRow["Levering"] = _TmpFakHvd.Rows[0]["Levering"];
                NyRow["OrdreNr"] = _TmpFakHvd.Rows[0]["OrdreNr"];
                NyRow["Valuta"] = _TmpFakHvd.Rows[0]["Valuta"];
                NyRow["Kurs"] = _TmpFakHvd.Rows[0]["Kurs"];
                NyRow["BundRabatPct"] = _TmpFakHvd.Rows[0]["BundRabatPct"];
                NyRow["MomsPct"] = _TmpFakHvd.Rows[0]["MomsPct"];
                // IsPrinted is set to true whatever the temporary header held.
                NyRow["IsPrinted"] = true;
                NyRow["KundeReference"] = _TmpFakHvd.Rows[0]["KundeReference"];
                NyRow["OrdreReference"] = _TmpFakHvd.Rows[0]["OrdreReference"];
                NyRow["FinansKontoNo"] = _TmpFakHvd.Rows[0]["FinansKontoNo"];
                NyRow["OrdreStatus"] = _TmpFakHvd.Rows[0]["OrdreStatus"];
                // TransAkt, cdate, AppUsers_id and unique_guid are stamped the same way on the
                // header and on every line, so all rows of one booking share them.
                NyRow["TransAkt"] = _transAktNo;
                NyRow["cdate"] = DateTime.Now;
                NyRow["AppUsers_id"] = GlobalVar._CurrentUserId;
                NyRow["unique_guid"] = _unique_guid;
                // These scale-2 zeros are only starting values: TryParse always writes its out
                // parameter, giving 0 when parsing fails, so a DBNull or blank column (ToString
                // gives "") ends up as 0. Parsing uses the current culture.
                decimal excise_tax_hvd = new decimal(0, 0, 0, false, 2);
                decimal excise_tax_hvd_RV = new decimal(0, 0, 0, false, 2);
                decimal Subtotal = new decimal(0, 0, 0, false, 2);
                decimal SubtotalRV = new decimal(0, 0, 0, false, 2);
                decimal.TryParse(_TmpFakHvd.Rows[0]["excise_tax_hvd"].ToString(), out excise_tax_hvd);
                decimal.TryParse(_TmpFakHvd.Rows[0]["excise_tax_hvd_RV"].ToString(), out excise_tax_hvd_RV);
                decimal.TryParse(_TmpFakHvd.Rows[0]["Subtotal"].ToString(), out Subtotal);
                decimal.TryParse(_TmpFakHvd.Rows[0]["SubtotalRV"].ToString(), out SubtotalRV);
                // Only Faknormal and CreditNote set FIK_ID and the amount columns; any other
                // BilagsType leaves them unset on the new row.
                if (BilagsType == (int)enumBilagsTyper.Faknormal)
                {
                    // These defaults mean FIK_ID is stored as an empty string when there is no
                    // customer number, when the lookup does not return exactly one debtor, or when
                    // IndBetalingsId is blank.
                    int KontantRente_ = -1;
                    string m_PBSCustomerNo = "";
                    string m_PBSInvoiceNo = "";
                    string m_PBSSupplierNo = "";

                    try
                    {
                        // Any exception in this block, such as a non-numeric IndBetalingsId
                        // failing int.Parse, is swallowed and leaves m_PBSSupplierNo as "".
                        if (_TmpFakHvd.Rows[0]["FakKundeNr"].ToString() != "")
                        {
                            DataTable DT_debitor = new DataTable();
                            DT_debitor = db_debitor_func.get_debitor_by_debitor_no(_TmpFakHvd.Rows[0]["FakKundeNr"].ToString(), x.da);
                            if (DT_debitor.Rows.Count == 1)
                            {
                                if (DT_debitor.Rows[0]["IndBetalingsId"].ToString() != "")
                                {
                                    KontantRente_ = int.Parse(DT_debitor.Rows[0]["IndBetalingsId"].ToString());
                                    m_PBSCustomerNo = _TmpFakHvd.Rows[0]["FakKundeNr"].ToString();
                                    m_PBSInvoiceNo = _bilagsnr.ToString();
                                    // The payment id is built from the debtor's IndBetalingsId,
                                    // the customer number and the new booked number _bilagsnr, not
                                    // the temporary invoice's number.
                                    m_PBSSupplierNo = GlobalFunctionsFunc.GetPaymentMethodID(KontantRente_, m_PBSCustomerNo, m_PBSInvoiceNo);
                                }
                            }
                        }
                    }
                    catch
                    {
                    }
                    NyRow["FIK_ID"] = m_PBSSupplierNo;
                    // The stored Subtotal includes the header excise tax: Subtotal 1000.00 with
                    // excise_tax_hvd 50.00 is stored as 1050.00. SubtotalRV below is built the
                    // same way.
                    NyRow["Subtotal"] = Subtotal + excise_tax_hvd;
                    NyRow["Fragt"] = _TmpFakHvd.Rows[0]["Fragt"];
                    NyRow["Momspligtigt"] = _TmpFakHvd.Rows[0]["Momspligtigt"];
                    NyRow["Moms"] = _TmpFakHvd.Rows[0]["Moms"];
                    NyRow["Ialt"] = _TmpFakHvd.Rows[0]["Ialt"];
                    NyRow["KontantRabat"] = _TmpFakHvd.Rows[0]["KontantRabat"];
                    NyRow["SubtotalRV"] = SubtotalRV + excise_tax_hvd_RV;
                    NyRow["MomspligtigtRV"] = _TmpFakHvd.Rows[0]["MomspligtigtRV"];
                    NyRow["MomsRV"] = _TmpFakHvd.Rows[0]["MomsRV"];
                    NyRow["IaltRV"] = _TmpFakHvd.Rows[0]["IaltRV"];
                }
                // For a credit note the FIK_ID is copied unchanged and every amount is negated,
                // e.g. Ialt 1250.00 becomes -1250.00. Unlike the TryParse values above, these
                // direct (decimal) casts throw if a column is DBNull or not decimal.
                if (BilagsType == (int)enumBilagsTyper.CreditNote)
                {
                    NyRow["FIK_ID"] = _TmpFakHvd.Rows[0]["FIK_ID"];
                    NyRow["Subtotal"] = (Subtotal + excise_tax_hvd) * (-1);
                    NyRow["Fragt"] = ((decimal)_TmpFakHvd.Rows[0]["Fragt"]) * (-1);
                    NyRow["Momspligtigt"] = ((decimal)_TmpFakHvd.Rows[0]["Momspligtigt"]) * (-1);
                    NyRow["Moms"] = ((decimal)_TmpFakHvd.Rows[0]["Moms"]) * (-1);
                    NyRow["Ialt"] = ((decimal)_TmpFakHvd.Rows[0]["Ialt"]) * (-1);
                    NyRow["KontantRabat"] = ((decimal)_TmpFakHvd.Rows[0]["KontantRabat"]) * (-1);
                    NyRow["SubtotalRV"] = (SubtotalRV + excise_tax_hvd_RV) * (-1);
                    NyRow["MomspligtigtRV"] = ((decimal)_TmpFakHvd.Rows[0]["MomspligtigtRV"]) * (-1);
                    NyRow["MomsRV"] = ((decimal)_TmpFakHvd.Rows[0]["MomsRV"]) * (-1);
                    NyRow["IaltRV"] = ((decimal)_TmpFakHvd.Rows[0]["IaltRV"]) * (-1);
                }

                NyRow["Alfa1"] = _TmpFakHvd.Rows[0]["Alfa1"];
                NyRow["Alfa2"] = _TmpFakHvd.Rows[0]["Alfa2"];
                NyRow["Alfa3"] = _TmpFakHvd.Rows[0]["Alfa3"];
                NyRow["VægtIalt"] = _TmpFakHvd.Rows[0]["VægtIalt"];
                NyRow["TransaktionsArt"] = _TmpFakHvd.Rows[0]["TransaktionsArt"];
                NyRow["TransportMåde"] = _TmpFakHvd.Rows[0]["TransportMåde"];
                NyRow["ProjNr"] = _TmpFakHvd.Rows[0]["ProjNr"];
                NyRow["EkspNr"] = _TmpFakHvd.Rows[0]["EkspNr"];
                NyRow["Kasse"] = _TmpFakHvd.Rows[0]["Kasse"];
                // PBSNr is filled from the source header's BilagsType column.
                NyRow["PBSNr"] = _TmpFakHvd.Rows[0]["BilagsType"];
                NyRow["EDato"] = _TmpFakHvd.Rows[0]["EDato"];
                NyRow["PDFViaEmail"] = _TmpFakHvd.Rows[0]["PDFViaEmail"];
                NyRow["PDFEmail"] = _TmpFakHvd.Rows[0]["PDFEmail"];
                NyRow["email_s_offer"] = _TmpFakHvd.Rows[0]["email_s_offer"];
                NyRow["email_s_order"] = _TmpFakHvd.Rows[0]["email_s_order"];
                NyRow["email_s_delivery_note"] = _TmpFakHvd.Rows[0]["email_s_delivery_note"];
                NyRow["email_s_book"] = _TmpFakHvd.Rows[0]["email_s_book"];
                NyRow["ReportFile_Id"] = _TmpFakHvd.Rows[0]["ReportFile_Id"];
                NyRow["Betalingskontrol"] = _TmpFakHvd.Rows[0]["Betalingskontrol"];

                NyRow["EANNr"] = _TmpFakHvd.Rows[0]["EANNr"];
                NyRow["EANKontakt"] = _TmpFakHvd.Rows[0]["EANKontakt"];
                NyRow["CreatedFrom"] = _TmpFakHvd.Rows[0]["CreatedFrom"];
                NyRow["hvd_id"] = _TmpFakHvd.Rows[0]["hvd_id"];
                NyRow["m_date"] = _TmpFakHvd.Rows[0]["m_date"];
                NyRow["c_date"] = _TmpFakHvd.Rows[0]["c_date"];
                NyRow["m_by"] = _TmpFakHvd.Rows[0]["m_by"];
                NyRow["c_by"] = _TmpFakHvd.Rows[0]["c_by"];
                // har tilføjet disse fordi der nogen gange ikk stå paa settings..
                NyRow["OrdreStatus"] = "Bogført faktura";
                // OrdreStatus_id 5 is set together with the fixed status text above, replacing the
                // OrdreStatus value copied earlier.
                NyRow["OrdreStatus_id"] = 5;
                NyRow["invoice_type"] = _TmpFakHvd.Rows[0]["invoice_type"];
                NyRow["popuptext_invoice"] = _TmpFakHvd.Rows[0]["popuptext_invoice"];
                NyRow["excise_tax_hvd"] = _TmpFakHvd.Rows[0]["excise_tax_hvd"];
                NyRow["excise_tax_hvd_RV"] = _TmpFakHvd.Rows[0]["excise_tax_hvd_RV"];
                NyRow["is_not_detail_invoice"] = _TmpFakHvd.Rows[0]["is_not_detail_invoice"];
                NyRow["not_detail_line_amount"] = _TmpFakHvd.Rows[0]["not_detail_line_amount"];
                NyRow["not_detail_line_text"] = _TmpFakHvd.Rows[0]["not_detail_line_text"];
                NyRow["order_processing"] = _TmpFakHvd.Rows[0]["order_processing"];
                // The header's Dim is kept so that lines with an empty Dim can inherit it.
                localDim = _TmpFakHvd.Rows[0]["Dim"].ToString();

                NyRow["Dim"] = localDim;

                DT.Rows.Add(NyRow);
                // AcceptChanges marks the new row as Unchanged; DoInsert is then given the row's
                // index and a count of 1 to say which row to write.
                DT.AcceptChanges();



                // Result is taken as the new header's id: it goes into every line's FakHvd_id,
                // into the document history rows, and is what the method returns.
                Result = DbFunctionsAll.DoInsert(DT, nextLocal_fakhvd_index, 1, true);
                Int32 id_ = Result;

                DataTable DT1;
                DT1 = new DataTable();
                DT1 = DBSalgsbilagFunc.get_all_faklin(x.da);
                // The same index variable is reused for the line table; it starts at the table's
                // current row count and advances by one per inserted line.
                nextLocal_fakhvd_index = DT1.Rows.Count;

                // Each temporary line becomes one inserted row; with an empty line table only the
                // header is booked.
                for (Int32 i = 0; i < _TmpFaklin.Rows.Count; i++)
                {
                    DataRow NyRow_ = DT1.NewRow();
                    NyRow_["Company"] = GlobalVar.ActiveId;
                    NyRow_["BilagsType"] = _TmpFaklin.Rows[i]["BilagsType"];
                    NyRow_["BilagsNr"] = _bilagsnr;
                    NyRow_["LinieNr"] = _TmpFaklin.Rows[i]["LinieNr"];
                    NyRow_["LinieType"] = _TmpFaklin.Rows[i]["LinieType"];
                    NyRow_["VareNr"] = _TmpFaklin.Rows[i]["VareNr"];
                    // The item is looked up by VareNr for each line; when no item row comes back,
                    // excise_tax stays 0 and Betegnelse is copied unchanged.
                    DataTable varedt = DBVareFunc.GetVareByVareNr(_TmpFaklin.Rows[i]["VareNr"].ToString());
                    Decimal excise_tax = 0;
                    if (varedt.Rows.Count != 0){
                        Decimal.TryParse(varedt.Rows[0]["excise_tax"].ToString(), out excise_tax);
                    }
                    // With a positive excise_tax the line text gets a note: prefix plus the amount
                    // in the current culture's format. Example: Betegnelse "Cola" with excise_tax
                    // 2.50 becomes "Cola", a newline, then the prefix and "2.50".
                    if (excise_tax > decimal.Zero)
                    {
                        string exSubString = "Punktafgift på vare: ";
                        string existingBetegnelse = _TmpFaklin.Rows[i]["Betegnelse"].ToString();
                        if (existingBetegnelse.Contains(exSubString))
                        {
                            // When the same amount is already noted, exSubString is emptied, so
                            // the stored text is the existing text plus a trailing newline.
                            // Whether the amounts match depends on the decimal's scale, since
                            // "2.5" and "2.50" differ as text.
                            if (existingBetegnelse.Contains(exSubString + excise_tax)){
                                exSubString = "";
                            }
                            else{
                                // For a different amount, the text is cut at the last newline that
                                // comes before the prefix, and the new amount is appended. "Cola",
                                // newline, prefix "2.00" with excise_tax 2.50 becomes "Cola",
                                // newline, prefix "2.50".
                                int i1 = existingBetegnelse.LastIndexOf(System.Environment.NewLine + exSubString);
                                // The old note is removed only when it starts after a newline,
                                // including a newline at the very start of the text. A note not
                                // preceded by a newline is left in place, and the new note is
                                // added after it.
                                if (i1 >= 0) existingBetegnelse = existingBetegnelse.Substring(0, i1);
                                exSubString += excise_tax.ToString();
                            }
                        }
                        else
                        {
                            exSubString += excise_tax.ToString();
                        }
                        // The trims remove trailing '\n' first, then trailing '\r'. So "a\r\n\r\n"
                        // becomes "a\r\n\r" and then "a\r\n", and only the last line break is
                        // fully removed before the newline and note are added.
                        NyRow_["Betegnelse"] = existingBetegnelse.TrimEnd(new char[] { '\n' }).TrimEnd(new char[] { '\r' }) + System.Environment.NewLine + exSubString;
                    }
                    else NyRow_["Betegnelse"] = _TmpFaklin.Rows[i]["Betegnelse"];
                    // On lines only Antal and Ialt change sign for credit notes. Pris, Moms,
                    // IaltRV and MomsRV are copied with their source signs, and other BilagsType
                    // values leave Antal and Ialt unset.
                    if (BilagsType == (int)enumBilagsTyper.Faknormal) NyRow_["Antal"] = _TmpFaklin.Rows[i]["Antal"];
                    else if (BilagsType == (int)enumBilagsTyper.CreditNote) NyRow_["Antal"] = ((decimal)_TmpFaklin.Rows[i]["Antal"]) * (-1);
                    NyRow_["Enhed"] = _TmpFaklin.Rows[i]["Enhed"];
                    NyRow_["RabatPct"] = _TmpFaklin.Rows[i]["RabatPct"];
                    NyRow_["Pris"] = _TmpFaklin.Rows[i]["Pris"];
                    if (BilagsType == (int)enumBilagsTyper.Faknormal) NyRow_["Ialt"] = _TmpFaklin.Rows[i]["Ialt"];
                    else if (BilagsType == (int)enumBilagsTyper.CreditNote) NyRow_["Ialt"] = ((decimal)_TmpFaklin.Rows[i]["Ialt"]) * (-1);
                    NyRow_["VareMomsKode"] = _TmpFaklin.Rows[i]["VareMomsKode"];
                    NyRow_["VareGruppe"] = _TmpFaklin.Rows[i]["VareGruppe"];
                    NyRow_["VareKøbsPris"] = _TmpFaklin.Rows[i]["VareKøbsPris"];
                    NyRow_["VareSalgsFinansNr"] = _TmpFaklin.Rows[i]["VareSalgsFinansNr"];
                    NyRow_["VareForbrugFinansNr"] = _TmpFaklin.Rows[i]["VareForbrugFinansNr"];
                    NyRow_["LagerFinansNr"] = _TmpFaklin.Rows[i]["LagerFinansNr"];
                    NyRow_["LeveringsDato"] = _TmpFaklin.Rows[i]["LeveringsDato"];
                    NyRow_["VægtPrEnhed"] = _TmpFaklin.Rows[i]["VægtPrEnhed"];
                    NyRow_["LagerKode"] = _TmpFaklin.Rows[i]["LagerKode"];
                    NyRow_["Lokation"] = _TmpFaklin.Rows[i]["Lokation"];
                    NyRow_["IntrastatLøbeNr"] = _TmpFaklin.Rows[i]["IntrastatLøbeNr"];
                    NyRow_["TransaktionsArt"] = _TmpFaklin.Rows[i]["TransaktionsArt"];
                    NyRow_["TransportMåde"] = _TmpFaklin.Rows[i]["TransPortMåde"];
                    NyRow_["Lager"] = _TmpFaklin.Rows[i]["Lager"];
                    NyRow_["BatchNr"] = _TmpFaklin.Rows[i]["BatchNr"];
                    NyRow_["SnBnKode"] = _TmpFaklin.Rows[i]["SnBnKode"];
                    NyRow_["MomsPct"] = _TmpFaklin.Rows[i]["MomsPct"];
                    NyRow_["Moms"] = _TmpFaklin.Rows[i]["Moms"];
                    NyRow_["AfgiftPrEnhed"] = _TmpFaklin.Rows[i]["AfgiftPrEnhed"];
                    NyRow_["EkspNr"] = _TmpFaklin.Rows[i]["EkspNr"];
                    NyRow_["StrTab"] = _TmpFaklin.Rows[i]["StrTab"];
                    NyRow_["StrKod"] = _TmpFaklin.Rows[i]["StrKod"];
                    NyRow_["Varetype"] = _TmpFaklin.Rows[i]["Varetype"];
                    NyRow_["HovedVareNr"] = _TmpFaklin.Rows[i]["HovedVareNr"];
                    NyRow_["OrdreAntal"] = _TmpFaklin.Rows[i]["OrdreAntal"];
                    NyRow_["LevAntal"] = _TmpFaklin.Rows[i]["LevAntal"];
                    NyRow_["RestAntal"] = _TmpFaklin.Rows[i]["RestAntal"];
                    NyRow_["InColli"] = _TmpFaklin.Rows[i]["InColli"];
                    NyRow_["FakAntal"] = _TmpFaklin.Rows[i]["FakAntal"];
                    NyRow_["FlgseddelAntal"] = _TmpFaklin.Rows[i]["FlgseddelAntal"];
                    NyRow_["LevAntal_tmp"] = _TmpFaklin.Rows[i]["LevAntal_tmp"];
                    NyRow_["TransAkt"] = _transAktNo;
                    NyRow_["AppUsers_id"] = GlobalVar._CurrentUserId;
                    NyRow_["cdate"] = DateTime.Now;
                    NyRow_["unique_guid"] = _unique_guid;
                    // Every line points at the header id returned by the header insert above,
                    // which is why the header must be inserted first.
                    NyRow_["FakHvd_id"] = id_;
                    decimal Avance = 0;
                    // These columns are parsed rather than copied, so a blank or unparsable source
                    // value is stored as 0.
                    decimal.TryParse(_TmpFaklin.Rows[i]["Avance"].ToString(), out Avance);
                    NyRow_["Avance"] = Avance;
                    decimal list_price = 0;
                    decimal.TryParse(_TmpFaklin.Rows[i]["list_price"].ToString(), out list_price);
                    NyRow_["list_price"] = list_price;
                    decimal PrisRV = 0;
                    decimal.TryParse(_TmpFaklin.Rows[i]["PrisRV"].ToString(), out PrisRV);
                    NyRow_["PrisRV"] = PrisRV;
                    decimal IaltRV = 0;
                    decimal.TryParse(_TmpFaklin.Rows[i]["IaltRV"].ToString(), out IaltRV);
                    NyRow_["IaltRV"] = IaltRV;
                    decimal MomsRV = 0;
                    decimal.TryParse(_TmpFaklin.Rows[i]["MomsRV"].ToString(), out MomsRV);
                    NyRow_["MomsRV"] = MomsRV;
                    NyRow_["note"] = _TmpFaklin.Rows[i]["note"];
                    NyRow_["came_from"] = _TmpFaklin.Rows[i]["came_from"];
                    NyRow_["c_date"] = _TmpFaklin.Rows[i]["c_date"];
                    NyRow_["c_by"] = _TmpFaklin.Rows[i]["c_by"];
                    NyRow_["m_date"] = _TmpFaklin.Rows[i]["m_date"];
                    NyRow_["m_by"] = _TmpFaklin.Rows[i]["m_by"];
                    NyRow_["AfgiftPrEnhedRV"] = _TmpFaklin.Rows[i]["AfgiftPrEnhedRV"];
                    NyRow_["AfgiftPrLine"] = _TmpFaklin.Rows[i]["AfgiftPrLine"];
                    NyRow_["AfgiftPrLineRV"] = _TmpFaklin.Rows[i]["AfgiftPrLineRV"];
                    NyRow_["line_type_more"] = _TmpFaklin.Rows[i]["line_type_more"];
                    NyRow_["identification_id"] = _TmpFaklin.Rows[i]["identification_id"];
                    NyRow_["line_action"] = _TmpFaklin.Rows[i]["line_action"];
                    NyRow_["time_entry_id"] = _TmpFaklin.Rows[i]["time_entry_id"];
                    // A line with an empty Dim inherits the header's Dim; a non-empty line Dim is
                    // kept.
                    NyRow_["Dim"] = _TmpFaklin.Rows[i]["Dim"].ToString()!="" ? _TmpFaklin.Rows[i]["Dim"].ToString(): localDim;

                    DT1.Rows.Add(NyRow_);
                    // Each line is added, accepted and inserted on its own, so the index passed to
                    // DoInsert must match the row just added; the increment below keeps it in step
                    // with Rows.Count.
                    DT1.AcceptChanges();


                    // The value returned for each line insert overwrites Result but is not used
                    // again; the method returns id_.
                    Result = DbFunctionsAll.DoInsert(DT1, nextLocal_fakhvd_index, 1, true);
                    nextLocal_fakhvd_index = nextLocal_fakhvd_index + 1;

                }

                // Any exception while moving documents is swallowed, so the header and lines
                // inserted above remain and the header id is still returned.
                try
                {
                    // The temporary header's id selects the document history rows, while its
                    // FakKundeNr and BilagsNr select the attached documents.
                    string fromdocmodule_id_ = _TmpFakHvd.Rows[0]["id"].ToString();
                    string fromdocmodule_string_ = _TmpFakHvd.Rows[0]["FakKundeNr"].ToString();
                    string fromlink_id_ = _TmpFakHvd.Rows[0]["BilagsNr"].ToString();
                    DocumentFromModule _docfrommodule = DocumentFromModule.dmSalg;
                    DocumentFromSubModule _docfromsubmodule = DocumentFromSubModule.submSalgsFakturaer;
                    DocumentFromSubModule _docfromsubmodule_new = DocumentFromSubModule.submBogfortFakturaer;
                    // Documents are found under the sales module and sales-invoice submodule for
                    // this customer and temporary invoice number. Each one is moved to the
                    // booked-invoice submodule and linked to the new _bilagsnr.
                    DataTable DT_doc = DBDocumentsFunc.GetDocuments(fromdocmodule_string_, (int)_docfrommodule, (int)_docfromsubmodule, fromlink_id_);
                    if (DT_doc.Rows.Count > 0)
                    {
                        for (int i = 0; i < DT_doc.Rows.Count; i++)
                        {
                            DT_doc.Rows[i]["FromSubModule"] = (int)_docfromsubmodule_new;
                            DT_doc.Rows[i]["FromLinkId"] = _bilagsnr;
                            DT_doc.AcceptChanges();
                            // Each document row is written separately by index, keyed on
                            // DocumentId, after AcceptChanges has marked it Unchanged.
                            DbFunctionsAll.DoUpdate(DT_doc, i, 1, true, "DocumentId");
                        }
                    }

                    DataTable DT_doc2 = DBDocumentsFunc.GetDocumentsHistory(0, fromdocmodule_id_);
                    if (DT_doc2.Rows.Count > 0)
                    {
                        for (int i = 0; i < DT_doc2.Rows.Count; i++)
                        {
                            // History rows of the temporary invoice are re-pointed to the new
                            // booked header id and written one at a time, keyed on Id.
                            DT_doc2.Rows[i]["DocHistory_Id"] = id_;
                            DT_doc2.AcceptChanges();
                            DbFunctionsAll.DoUpdate(DT_doc2, i, 1, true, "Id");
                        }
                    }
                }
                catch
                {
                }

                // The booked header's id is returned, not the number of lines inserted.
                return (int)id_;

            }
        }

        /// <summary>
        /// Returns quantity times price less rabatPct_ percent, rounded to 2 places away from zero.
        /// Example: 3 × 19.99 with 10 gives 59.97 − 5.997 = 53.973, so 53.97. A zero quantity or
        /// price, or an overflow caught below, returns 0, and a discount of 0 or less is ignored.
        /// </summary>
        public static decimal BeregnOrdreLinjeIalt(decimal LevAntal_, decimal SalgsPris_, decimal rabatPct_)
        {
            decimal result_;
            result_ = decimal.Zero;

            try
            {
                if (LevAntal_ != decimal.Zero && SalgsPris_ != decimal.Zero)
                {
                    if (rabatPct_ > decimal.Zero)
                    {
                        result_ = (LevAntal_ * SalgsPris_) - (LevAntal_ * SalgsPris_ / (new decimal(100)) * rabatPct_);
                    }
                    else
                    {
                        result_ = (LevAntal_ * SalgsPris_);
                    }

                    result_ = Math.Round(result_, 2, MidpointRounding.AwayFromZero);
                }
            }
            catch
            {
            }

            return result_;
        }


        /// <summary>
        /// Code 0 adds the percentage on top: 1000.00 at 25 gives 250.00. Code 1 takes the part
        /// already contained in the amount: 1250.00 − 1250.00/1.25 gives 250.00. Code 2 and any
        /// other code return 0, and a percentage of -100 under code 1 divides by zero, is caught,
        /// and returns 0.
        /// </summary>
        public static decimal BeregnOrdreLinjeMomsBelob(decimal ialt_, int salgsMomsKode_, decimal momsProcent_)
        {
            decimal result_;
            result_ = new decimal(0, 0, 0, false, 2);
            decimal momsBelob_;
            momsBelob_ = new decimal(0, 0, 0, false, 2);

            try
            {
                if (salgsMomsKode_ == 0)
                {
                    momsBelob_ = ((ialt_ * momsProcent_) / new decimal(100));
                    result_ = Math.Round(momsBelob_, 2, MidpointRounding.AwayFromZero);
                }

                if (salgsMomsKode_ == 1)
                {
                    momsBelob_ = (ialt_ - ialt_ / (decimal.One + momsProcent_ / (new decimal(100))));
                    result_ = Math.Round(momsBelob_, 2, MidpointRounding.AwayFromZero);
                }

                if (salgsMomsKode_ == 2)
                {
                    result_ = new decimal(0, 0, 0, false, 2);
                }
            }
            catch
            {
                result_ = new decimal(0, 0, 0, false, 2);
            }
            return result_;
        }
    }
}
