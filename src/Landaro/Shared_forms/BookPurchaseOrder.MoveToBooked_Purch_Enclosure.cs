/*
 * Books a pending purchase voucher by copying a temporary header and its lines into the booked
 * purchase tables. It inserts one header row first, then inserts one line row per item, and each
 * line points back to the header through the id that the header insert returned. Return vouchers
 * have their totals, quantities and line amounts negated. After the inserts, attached documents
 * are moved from the edit sub-module to the overview sub-module and linked to the booked voucher
 * number. The rest is a cost-price table builder, thin posting wrappers for finance, debtor,
 * creditor and member entries, and a parameterized update of an item's cost fields.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using Landaro.Functions;
using Landaro.Utilities;
using Landaro.Utilities.Database;
using Landaro.Utilities.EF;
using document = Landaro.Utilities.EF.document;
using Landaro.Utilities.EF.async;
using Landaro.Utilities.EF.SELECT;
using static Landaro.Shared_forms.frm_GlobalMessageBox;
using PurchTable_TMP = Landaro.Utilities.EF.PurchTable_TMP;
using PurchLine_TMP = Landaro.Utilities.EF.PurchLine_TMP;
using GlobalMessageBox = Landaro.Shared_forms.frm_GlobalMessageBox;
using static Landaro.Utilities.EF.async.ASYNCModel;
using static Landaro.Utilities.EF.SELECT.SELECTModel;
using static Landaro.Utilities.PostingAnnex;
using Landaro.DAL;
using ToolLib;
using static Landaro.DAL.DBPurchFunc;
using MsgList = Landaro.Functions.MsgList;
using Landaro.Utilities.EF.COMMON;

namespace Landaro.Shared_forms
{
    public partial class BookPurchaseOrder
    {
        /// <summary>
        /// Returns the id that DbFunctionsAll.DoInsert gives for the new header row. _bilagsnr
        /// replaces the temporary voucher number on the header and on every line. _transAktNo is
        /// stamped on the header and on every line. _unique_guid goes on the header, but each line
        /// ends up with its own guid. An empty ThisOrderLines still inserts the header and updates
        /// documents.
        /// </summary>
        public static int MoveToBooked_Purch_Enclosure(PurchTable_TMP ThisOrderDetail, List<PurchLine_TMP> ThisOrderLines, int _bilagsnr, long _transAktNo, Guid _unique_guid)
        {
            // The booked status is fixed to Bogført, whatever status the temporary header had. It
            // is written both as its description text and as its int value.
            var _status = PurchStatus.Bogført;
            var _booktype = ThisOrderDetail.BilagsType ;
            DataTable _TEMPORDERTABLE = new DataTable();
            // Only the table's columns and its current row count are used here. The count becomes
            // the index of the row added below. For example, a table with 0 rows gives _sequence
            // 0, and the new header sits at index 0 when DoInsert is called.
            DataTable _ORDERTADETAIL_BILL = DBPurchFunc.GetPurchTable_ById(0);
            int _sequence = _ORDERTADETAIL_BILL.Rows.Count;
            int _purchTable_id = 0;
            string _dim = "";
            DataRow datarowRemarkTable = _ORDERTADETAIL_BILL.NewRow();

            datarowRemarkTable["Company"] = GlobalVar.ActiveId;
            datarowRemarkTable["BilagsType"] = ThisOrderDetail.BilagsType;
            datarowRemarkTable["BilagsNr"] = _bilagsnr;
            // Missing dates on the temporary header fall back to today's date, so these columns
            // never receive null.
            datarowRemarkTable["BilagsDato"] = ThisOrderDetail.BilagsDato ?? DateTime.Today;
            datarowRemarkTable["ForFaldsDato"] = ThisOrderDetail.ForfaldsDato ?? DateTime.Today;
            datarowRemarkTable["LeveringsDato"] = ThisOrderDetail.LeveringsDato ?? DateTime.Today;
            datarowRemarkTable["MomsKode"] = ThisOrderDetail.MomsKode.GetValueOrDefault();
            datarowRemarkTable["StdMomsKtoNr"] = ThisOrderDetail.StdMomsKtoNr.GetValueOrDefault();
            datarowRemarkTable["FakKundeNr"] = ThisOrderDetail.FakKundeNr;
            datarowRemarkTable["FakKundeNavn"] = ThisOrderDetail.FakKundeNavn;
            datarowRemarkTable["FakKundeAtt"] = ThisOrderDetail.FakKundeAtt;
            datarowRemarkTable["FakKundeAdr1"] = ThisOrderDetail.FakKundeAdr1;
            datarowRemarkTable["FakKundeAdr2"] = ThisOrderDetail.FakKundeAdr2;
            datarowRemarkTable["FakKundePostNr"] = ThisOrderDetail.FakKundePostNr;
            datarowRemarkTable["FakKundeBy"] = ThisOrderDetail.FakKundeBy;
            datarowRemarkTable["FakKundeLand"] = ThisOrderDetail.FakKundeLand;
            datarowRemarkTable["FakKundeGruppe"] = ThisOrderDetail.FakKundeGruppe.GetValueOrDefault();
            datarowRemarkTable["KreditorFinansKonto"] = ThisOrderDetail.KreditorFinansKonto;
            datarowRemarkTable["FakKundeDim"] = ThisOrderDetail.FakKundeDim ;

            // The booked header starts unlocked with an empty LockedBy. This happens regardless of
            // any lock held on the temporary record.
            datarowRemarkTable["Locked"] = false;
            datarowRemarkTable["LockedBy"] = "";

            datarowRemarkTable["LevKundeNr"] = ThisOrderDetail.LevKundeNr ;
            datarowRemarkTable["LevKundeNavn"] = ThisOrderDetail.LevKundeNavn ;
            datarowRemarkTable["LevKundeAtt"] = ThisOrderDetail.LevKundeAtt ;
            datarowRemarkTable["LevKundeAdr1"] = ThisOrderDetail.LevKundeAdr1 ;
            datarowRemarkTable["LevKundeAdr2"] = ThisOrderDetail.LevKundeAdr2;
            datarowRemarkTable["LevKundePostNr"] = ThisOrderDetail.LevKundePostNr;
            datarowRemarkTable["LevKundeBy"] = ThisOrderDetail.LevKundeBy;
            datarowRemarkTable["LevKundeGruppe"] = ThisOrderDetail.LevKundeGruppe.GetValueOrDefault();
            datarowRemarkTable["KrePrisKode"] = ThisOrderDetail.KrePrisKode;
            datarowRemarkTable["BetalBetNr"] = ThisOrderDetail.BetalBetNr.GetValueOrDefault();
            datarowRemarkTable["BetalBetTxt"] = ThisOrderDetail.BetalBetTxt;
            datarowRemarkTable["Levering"] = ThisOrderDetail.Levering;
            datarowRemarkTable["OrdreNr"] = ThisOrderDetail.OrdreNr.GetValueOrDefault();
            datarowRemarkTable["Valuta"] = ThisOrderDetail.Valuta;
            datarowRemarkTable["Kurs"] = ThisOrderDetail.Kurs.GetValueOrDefault(0.00M);
            datarowRemarkTable["BundRabatPct"] = ThisOrderDetail.BundRabatPct.GetValueOrDefault(0.00M);
            datarowRemarkTable["MomsPct"] = ThisOrderDetail.MomsPct.GetValueOrDefault(0.00M);
            // The booked header is marked as printed.
            datarowRemarkTable["IsPrinted"] = true;
            datarowRemarkTable["KundeReference"] = ThisOrderDetail.KundeReference;
            datarowRemarkTable["OrdreReference"] = ThisOrderDetail.OrdreReference;
            datarowRemarkTable["FinansKontoNo"] = ThisOrderDetail.FinansKontoNo;
            datarowRemarkTable["OrdreStatus"] = SystemEnums.GetDescription(_status);
            datarowRemarkTable["OrdreStatus_id"] = (int)_status;
            datarowRemarkTable["TransAkt"] = _transAktNo;
            // The original creator and creation date are kept, with today as the fallback for a
            // missing date. m_date and m_by record the booking moment and the current user.
            datarowRemarkTable["c_date"] = ThisOrderDetail.c_date ?? DateTime.Today;
            datarowRemarkTable["c_by"] = ThisOrderDetail.c_by.GetValueOrDefault();
            datarowRemarkTable["m_date"] = DateTime.Now;
            datarowRemarkTable["m_by"] = GlobalVar._CurrentUserId;
            datarowRemarkTable["unique_guid"] = _unique_guid;
            datarowRemarkTable["BankNavn"] = ThisOrderDetail.BankNavn;
            datarowRemarkTable["BankRegNr"] = ThisOrderDetail.BankRegNr;
            datarowRemarkTable["BankKontoNr"] = ThisOrderDetail.BankKontoNr;
            datarowRemarkTable["BankIBAN"] = ThisOrderDetail.BankIBAN;
            datarowRemarkTable["BankSWITFT"] = ThisOrderDetail.BankSWITFT;
            datarowRemarkTable["BankOcrArtId"] = ThisOrderDetail.BankOcrArtId.GetValueOrDefault();
            datarowRemarkTable["BankCreditorNoOCR"] = ThisOrderDetail.BankCreditorNoOCR;
            datarowRemarkTable["FIK_ID"] = ThisOrderDetail.FIK_ID;
            datarowRemarkTable["BankOcrLinje"] = ThisOrderDetail.BankOcrLinje.GetValueOrDefault();
            // Only these two voucher types set the amount columns. A delivery copies the totals as
            // they are, and a return stores each one negated. For example, an Ialt of 1250.00 on a
            // return is saved as -1250.00. Any other BilagsType leaves these six columns
            // unassigned in the new row.
            if (_booktype == (int)PurchReceipttype.Delevering)
            {
                datarowRemarkTable["FIK_ID"] = ThisOrderDetail.FIK_ID;
                datarowRemarkTable["Subtotal"] = ThisOrderDetail.Subtotal.GetValueOrDefault(0.00M);
                datarowRemarkTable["Fragt"] = ThisOrderDetail.Fragt.GetValueOrDefault(0.00M);
                datarowRemarkTable["Momspligtigt"] = ThisOrderDetail.Momspligtigt.GetValueOrDefault(0.00M);
                datarowRemarkTable["Moms"] = ThisOrderDetail.Moms.GetValueOrDefault(0.00M);
                datarowRemarkTable["Ialt"] = ThisOrderDetail.Ialt.GetValueOrDefault(0.00M);
                datarowRemarkTable["KontantRabat"] = ThisOrderDetail.KontantRabat.GetValueOrDefault(0.00M);
            }
            else if (_booktype == (int)PurchReceipttype.Retur)
            {
                datarowRemarkTable["FIK_ID"] = ThisOrderDetail.FIK_ID;
                datarowRemarkTable["Subtotal"] = ThisOrderDetail.Subtotal.GetValueOrDefault(0.00M) * -1;
                datarowRemarkTable["Fragt"] = ThisOrderDetail.Fragt.GetValueOrDefault(0.00M) * -1;
                datarowRemarkTable["Momspligtigt"] = ThisOrderDetail.Momspligtigt.GetValueOrDefault(0.00M) * -1;
                datarowRemarkTable["Moms"] = ThisOrderDetail.Moms.GetValueOrDefault(0.00M) * -1;
                datarowRemarkTable["Ialt"] = ThisOrderDetail.Ialt.GetValueOrDefault(0.00M) * -1;
                datarowRemarkTable["KontantRabat"] = ThisOrderDetail.KontantRabat.GetValueOrDefault(0.00M) * -1;
            }
            datarowRemarkTable["Alfa1"] = ThisOrderDetail.Alfa1;
            datarowRemarkTable["Alfa2"] = ThisOrderDetail.Alfa2;
            datarowRemarkTable["Alfa3"] = ThisOrderDetail.Alfa3;
            datarowRemarkTable["Alfa4"] = ThisOrderDetail.Alfa4;
            datarowRemarkTable["Alfa5"] = ThisOrderDetail.Alfa5;
            datarowRemarkTable["Weight"] = ThisOrderDetail.Weight.GetValueOrDefault();
            datarowRemarkTable["TransaktionsArt"] = ThisOrderDetail.TransaktionsArt;
            datarowRemarkTable["TransportMaade"] = ThisOrderDetail.TransportMaade;
            datarowRemarkTable["ProjNr"] = ThisOrderDetail.ProjNr.GetValueOrDefault();
            datarowRemarkTable["EkspNr"] = ThisOrderDetail.EkspNr;
            datarowRemarkTable["Kasse"] = ThisOrderDetail.Kasse;
            datarowRemarkTable["PBSNr"] = ThisOrderDetail.BilagsType;
            datarowRemarkTable["EDato"] = ThisOrderDetail.EDato ?? DateTime.Today;
            datarowRemarkTable["PDFViaEmail"] = ThisOrderDetail.PDFviaEmail.GetValueOrDefault();
            datarowRemarkTable["PDFEmail"] = ThisOrderDetail.PDFEmail;
            datarowRemarkTable["ReportFile_Id"] = ThisOrderDetail.ReportFile_Id.GetValueOrDefault();
            datarowRemarkTable["Betalingskontrol"] = ThisOrderDetail.Betalingskontrol;
            datarowRemarkTable["EANNr"] = ThisOrderDetail.EANNr;
            datarowRemarkTable["EANKontakt"] = ThisOrderDetail.EANKontakt;
            datarowRemarkTable["CreatedFrom"] = ThisOrderDetail.CreatedFrom.GetValueOrDefault();
            // Tmp_id stores the temporary header's id, which ties the booked header back to the
            // record it was copied from.
            datarowRemarkTable["Tmp_id"] = ThisOrderDetail.id;
            datarowRemarkTable["KreBilagsNr"] = ThisOrderDetail.KreBilagsNr;
            datarowRemarkTable["RoundingAmount"] = ThisOrderDetail.RoundingAmount.GetValueOrDefault();
            datarowRemarkTable["order_processing"] = ThisOrderDetail.order_processing.GetValueOrDefault();
            // The header dimension is kept aside as the fallback for lines that carry no dimension
            // of their own.
            _dim = ThisOrderDetail.Dim;
            datarowRemarkTable["Dim"] = ThisOrderDetail.Dim  ;
            datarowRemarkTable["added_from"] = ThisOrderDetail.added_from.GetValueOrDefault();
            datarowRemarkTable["requisition_number"] = ThisOrderDetail.requisition_number;
            datarowRemarkTable["use_total_check"] = ThisOrderDetail.use_total_check.GetValueOrDefault();
            datarowRemarkTable["total_check_value"] = ThisOrderDetail.total_check_value.GetValueOrDefault();
            datarowRemarkTable["ship_to_id"] = ThisOrderDetail.ship_to_id.GetValueOrDefault();
            datarowRemarkTable["tax_code"] = ThisOrderDetail.tax_code.GetValueOrDefault();
            datarowRemarkTable["scan_id"] = ThisOrderDetail.scan_id;
            datarowRemarkTable["email_p_request"] = ThisOrderDetail.email_p_request;
            datarowRemarkTable["email_p_requisition"] = ThisOrderDetail.email_p_requisition;
            datarowRemarkTable["email_p_delivery_note"] = ThisOrderDetail.email_p_delivery_note  ;
            // Booking-state columns are reset: no auto-book settings, no booking in progress, and
            // the booked timestamp set to now.
            datarowRemarkTable["AutoBookSettings"] = "";
            datarowRemarkTable["BookingInProgress"] = false;
            datarowRemarkTable["BookedDate"] = DateTime.Now;
            _ORDERTADETAIL_BILL.Rows.Add(datarowRemarkTable);
            // The row is added and then accepted, and DoInsert is given its index (_sequence) with
            // a count of 1. Its return value becomes _purchTable_id, which every line row stores
            // in Hvd_id.
            _ORDERTADETAIL_BILL.AcceptChanges();
            _purchTable_id = DbFunctionsAll.DoInsert(_ORDERTADETAIL_BILL, _sequence, 1, true);


            _TEMPORDERTABLE = new DataTable();
            // The line table is fetched the same way as the header table, to get its columns and
            // row count. _sequence is reset to that count so that it addresses the first line row
            // appended below.
            _TEMPORDERTABLE = DBPurchFunc.GetPurchLine_ByPurchTableId(0);
            _sequence = _TEMPORDERTABLE.Rows.Count;

            // Each line is appended and inserted on its own pass, and _sequence then moves up by
            // one so the next insert addresses the next appended row. For example, with an initial
            // count of 0, three lines are inserted from indexes 0, 1 and 2.
            for (int i = 0; i < ThisOrderLines.Count; i++)
            {
                DataRow datarowRemarkTableDetail = _TEMPORDERTABLE.NewRow();

                datarowRemarkTableDetail["Company"] = GlobalVar.ActiveId;
                datarowRemarkTableDetail["BilagsType"] = ThisOrderLines[i].BilagsType;
                datarowRemarkTableDetail["BilagsNr"] = _bilagsnr;
                // The temporary line number is kept, so line order and numbering carry over
                // unchanged.
                datarowRemarkTableDetail["LinieNr"] = ThisOrderLines[i].LinieNr;
                datarowRemarkTableDetail["LinieType"] = ThisOrderLines[i].LinieType.GetValueOrDefault();
                datarowRemarkTableDetail["VareNr"] = ThisOrderLines[i].VareNr;
                datarowRemarkTableDetail["Betegnelse"] = ThisOrderLines[i].Betegnelse;
                datarowRemarkTableDetail["RabatPct"] = ThisOrderLines[i].RabatPct.GetValueOrDefault();
                datarowRemarkTableDetail["Enhed"] = ThisOrderLines[i].Enhed;

                // On a return only Antal and Ialt are negated. For example, Antal 3 with Ialt
                // 300.00 becomes -3 and -300.00. Pris, Moms and the other quantity columns are
                // copied as they are. Other voucher types leave Antal and Ialt unassigned.
                if (_booktype == (int)PurchReceipttype.Delevering)
                {
                    datarowRemarkTableDetail["Antal"] = ThisOrderLines[i].Antal.GetValueOrDefault(0.00M);
                    datarowRemarkTableDetail["Ialt"] = ThisOrderLines[i].Ialt.GetValueOrDefault(0.00M);
                }
                else if (_booktype == (int)PurchReceipttype.Retur)
                {
                    datarowRemarkTableDetail["Antal"] = ThisOrderLines[i].Antal.GetValueOrDefault(0.00M) * -1;
                    datarowRemarkTableDetail["Ialt"] = ThisOrderLines[i].Ialt.GetValueOrDefault(0.00M) * -1;
                }
                datarowRemarkTableDetail["VareMomsKode"] = ThisOrderLines[i].VareMomsKode.GetValueOrDefault();
                datarowRemarkTableDetail["VareGruppe"] = ThisOrderLines[i].VareGruppe.GetValueOrDefault();
                datarowRemarkTableDetail["ItemPrics"] = ThisOrderLines[i].ItemPrics.GetValueOrDefault();
                datarowRemarkTableDetail["VareSalgsFinansNr"] = ThisOrderLines[i].VareSalgsFinansNr;
                datarowRemarkTableDetail["VareForbrugFinansNr"] = ThisOrderLines[i].VareForbrugFinansNr;
                datarowRemarkTableDetail["LagerFinansNr"] = ThisOrderLines[i].LagerFinansNr;
                datarowRemarkTableDetail["LeveringsDato"] = ThisOrderLines[i].LeveringsDato ?? DateTime.Today;
                datarowRemarkTableDetail["WeightPrEnhed"] = ThisOrderLines[i].WeightPrEnhed.GetValueOrDefault();
                datarowRemarkTableDetail["LagerKode"] = ThisOrderLines[i].LagerKode.GetValueOrDefault();
                datarowRemarkTableDetail["Lokation"] = ThisOrderLines[i].Lokation;
                datarowRemarkTableDetail["TransaktionsArt"] = ThisOrderLines[i].TransaktionsArt;
                datarowRemarkTableDetail["TransportMaade"] = ThisOrderLines[i].TransportMaade;
                datarowRemarkTableDetail["Lager"] = ThisOrderLines[i].Lager;
                datarowRemarkTableDetail["BatchNr"] = ThisOrderLines[i].BatchNr;
                datarowRemarkTableDetail["SnBnKode"] = ThisOrderLines[i].SnBnKode;
                datarowRemarkTableDetail["IntrastatNr"] = ThisOrderLines[i].IntrastatNr.GetValueOrDefault(0.00M);
                datarowRemarkTableDetail["Pris"] = ThisOrderLines[i].Pris.GetValueOrDefault();
                datarowRemarkTableDetail["MomsPct"] = ThisOrderLines[i].MomsPct.GetValueOrDefault();
                datarowRemarkTableDetail["Moms"] = ThisOrderLines[i].Moms.GetValueOrDefault();
                datarowRemarkTableDetail["AfgiftPrEnhed"] = ThisOrderLines[i].AfgiftPrEnhed.GetValueOrDefault(0.00M);
                datarowRemarkTableDetail["EkspNr"] = ThisOrderLines[i].EkspNr;
                datarowRemarkTableDetail["StrTab"] = ThisOrderLines[i].StrTab.GetValueOrDefault();
                datarowRemarkTableDetail["StrKod"] = ThisOrderLines[i].StrKod.GetValueOrDefault();
                datarowRemarkTableDetail["OrdreAntal"] = ThisOrderLines[i].OrdreAntal.GetValueOrDefault(0.00M);
                datarowRemarkTableDetail["LevAntal"] = ThisOrderLines[i].LevAntal.GetValueOrDefault(0.00M);
                datarowRemarkTableDetail["RestAntal"] = ThisOrderLines[i].RestAntal.GetValueOrDefault();
                datarowRemarkTableDetail["FakAntal"] = ThisOrderLines[i].FakAntal.GetValueOrDefault(0.00M);
                datarowRemarkTableDetail["FlgseddelAntal"] = ThisOrderLines[i].FlgseddelAntal.GetValueOrDefault(0.00M);
                datarowRemarkTableDetail["TransAkt"] = _transAktNo;
                // Unlike the header, a line's creation stamp is the booking moment and the current
                // user, not the temporary line's values.
                datarowRemarkTableDetail["c_date"] = DateTime.Now;
                datarowRemarkTableDetail["c_by"] = GlobalVar._CurrentUserId;
                datarowRemarkTableDetail["unique_guid"] = _unique_guid;
                // Hvd_id links each line to the header row inserted above.
                datarowRemarkTableDetail["Hvd_id"] = _purchTable_id;
                datarowRemarkTableDetail["arbj_proj_type"] = ThisOrderLines[i].arbj_proj_type.GetValueOrDefault();
                // A missing project header id is stored as DBNull, so the column holds NULL
                // instead of a default value such as 0.
                if (ThisOrderLines[i].Proj_hvd_id.HasValue)
                {
                    datarowRemarkTableDetail["Proj_hvd_id"] = ThisOrderLines[i].Proj_hvd_id;
                }
                else
                {
                    datarowRemarkTableDetail["Proj_hvd_id"] = DBNull.Value;
                }
                datarowRemarkTableDetail["Employee_id"] = ThisOrderLines[i].Employee_id.GetValueOrDefault();
                // This replaces the guid written a few columns earlier. Each booked line therefore
                // keeps its own temporary line's guid, not the header's _unique_guid.
                datarowRemarkTableDetail["unique_guid"] = ThisOrderLines[i].unique_guid;
                datarowRemarkTableDetail["art_id"] = ThisOrderLines[i].art_id.GetValueOrDefault();
                datarowRemarkTableDetail["sales_price"] = ThisOrderLines[i].sales_price.GetValueOrDefault();
                datarowRemarkTableDetail["identification_id"] = ThisOrderLines[i].identification_id.GetValueOrDefault();
                datarowRemarkTableDetail["line_action"] = ThisOrderLines[i].line_action.GetValueOrDefault();
                // Convert.ToString turns null into "", so a null or empty line dimension takes the
                // header's. For example, a line Dim of "" under a header Dim of "A1" stores "A1".
                datarowRemarkTableDetail["Dim"] = Convert.ToString(ThisOrderLines[i].Dim) != "" ? Convert.ToString(ThisOrderLines[i].Dim) : _dim;
                datarowRemarkTableDetail["serial_number"] = ThisOrderLines[i].serial_number;
                datarowRemarkTableDetail["batch_number"] = ThisOrderLines[i].batch_number;
                datarowRemarkTableDetail["tax_code"] = ThisOrderLines[i].tax_code.GetValueOrDefault();
                datarowRemarkTableDetail["note"] = ThisOrderLines[i].note  ;
                decimal _avance = 0;
                // decimal.TryParse sets _avance to 0 when the text does not parse, so a null or
                // non-numeric Avance is stored as 0. Both the conversion and the parse use the
                // current culture.
                decimal.TryParse(Convert.ToString(ThisOrderLines[i].Avance), out _avance);
                datarowRemarkTableDetail["Avance"] = _avance;
                decimal _list_price = 0;
                // Same parse-or-zero rule as Avance: a null or unparseable list_price becomes 0.
                decimal.TryParse(Convert.ToString(ThisOrderLines[i].list_price), out _list_price);
                datarowRemarkTableDetail["list_price"] = _list_price;
                
                _TEMPORDERTABLE.Rows.Add(datarowRemarkTableDetail);
                _TEMPORDERTABLE.AcceptChanges();
                // The line is accepted and then inserted from index _sequence, one row per call.
                // The id returned here is not kept.
                DbFunctionsAll.DoInsert(_TEMPORDERTABLE, _sequence, 1, true);
                _sequence++;
            }
            // Any exception in the document re-linking is caught and ignored. The booked header
            // and lines stay inserted, and the header id is still returned.
            try
            {
                string tmpid = ThisOrderDetail.id.ToString();
                string customer_no = ThisOrderDetail.FakKundeNr.ToString();
                // The lookup uses the temporary voucher number held on ThisOrderDetail, not
                // _bilagsnr. Documents are found under the number they were attached with while
                // the voucher was being edited.
                string doc_no = ThisOrderDetail.BilagsNr.ToString();
                DocumentFromModule doc_from_module = DocumentFromModule.PurchAndStock;
                DocumentFromSubModule doc_sub_module = DocumentFromSubModule.KREDITOR_EDIT;
                DocumentFromSubModule doc_sub_target = DocumentFromSubModule.KREDITOR_OVERVIEW;

                // Only documents for this creditor number and this voucher number, filed under the
                // purchase module's KREDITOR_EDIT sub-module, are returned.
                DataTable searchDocumentTable = DBDocumentsFunc.GetDocuments(customer_no, (int)doc_from_module, (int)doc_sub_module, doc_no);
                if (searchDocumentTable.Rows.Count > 0)
                {
                    for (int i = 0; i < searchDocumentTable.Rows.Count; i++)
                    {
                        // Each matched document is moved to the KREDITOR_OVERVIEW sub-module and
                        // linked to the booked voucher number.
                        searchDocumentTable.Rows[i]["FromSubModule"] = (int)doc_sub_target;
                        searchDocumentTable.Rows[i]["FromLinkId"] = _bilagsnr;
                        searchDocumentTable.AcceptChanges();
                        // DoUpdate writes back the single row at index i, using DocumentId as the
                        // key column.
                        DbFunctionsAll.DoUpdate(searchDocumentTable, i, 1, true, "DocumentId");
                    }
                }
            }
            catch
            {

            }
            // The caller gets the booked header id. This is the same value that every inserted
            // line holds in Hvd_id.
            return _purchTable_id;
        }

        /// <summary>
        /// Returns an empty three-column table: VareNr, a non-null string of at most 20 characters,
        /// plus KostPris and KostPrisOld, both non-null decimals. Its columns line up with the
        /// three arguments of UpdateKostPris.
        /// </summary>
        public static DataTable CreateTableToSamlingAfVareKostPriser()
        {
            DataTable dtVareKost = new DataTable();
            dtVareKost.Clear();
            DataColumn col = new DataColumn("VareNr"); col.DataType = typeof(string);
            col.AllowDBNull = false; col.MaxLength = 20;
            dtVareKost.Columns.Add(col);
            DataColumn colKostPris = new DataColumn("KostPris"); colKostPris.DataType = typeof(decimal);
            colKostPris.AllowDBNull = false;
            dtVareKost.Columns.Add(colKostPris);
            DataColumn colKostPrisOld = new DataColumn("KostPrisOld"); colKostPrisOld.DataType = typeof(decimal);
            colKostPrisOld.AllowDBNull = false;
            dtVareKost.Columns.Add(colKostPrisOld);
            return dtVareKost;
        }

        /// <summary>
        /// Posts a finance entry through a new DBFinansposter instance on each call.
        /// </summary>
        private static void Sys_Nettopost(FinanceTransActions FinansPost)
        {
            new DBFinansposter().OpretFinansPost(FinansPost);
        }
        /// <summary>
        /// Opens a db_conn for this single debtor posting and passes its adapter and connection on.
        /// The using block disposes the connection when the call returns or throws.
        /// </summary>
        private static void Sys_DebNettopost(DebitorPost DebPost)
        {
            using (db_conn cn = new db_conn())
            {
                db_debitorpost_func.add_debitor_posts(DebPost, cn.da, cn.cn);
            }
        }

        /// <summary>
        /// The DBKreditorpost instance is created for one posting and disposed right after.
        /// </summary>
        private static void Sys_KreditorNettopost(KreditorPost KrePost)
        {
            using (DBKreditorpost _dbKreditorpost = new DBKreditorpost()) _dbKreditorpost.OpretKreditorPost(KrePost);
        }

        /// <summary>
        /// Member postings go through a static DBMedpost call with no local connection handling.
        /// </summary>
        private static void Sys_MedlemNettopost(Medarbejderpost _Medpost)
        {
            DBMedpost.OpretMedlemsPost(_Medpost);
        }

        /// <summary>
        /// Updates one item row in the active company. StdKost takes _kostPris, Sidstekost takes
        /// _kostPrisOld, and Sidstekobsdato takes today's date. For example, UpdateKostPris("A100",
        /// 12.50M, 11.00M) sets StdKost 12.50 and Sidstekost 11.00 for item A100. A non-matching
        /// VareNr updates no rows and raises no error.
        /// </summary>
        public static void UpdateKostPris(string _varenr, decimal _kostPris, decimal _kostPrisOld)
        {
            clsSingleQuote SQ = new clsSingleQuote();
            // Errors are logged to a file under the application's base directory.
            LogFile _logFile = new LogFile(System.AppDomain.CurrentDomain.BaseDirectory);
            clsConnectSqlServer sqlCon = new clsConnectSqlServer();

            // Company and item number are bound as parameters, so the item number text is not
            // spliced into the SQL.
            string cText = "UPDATE Vare SET StdKost=@StdKost, Sidstekost=@Sidstekost, Sidstekobsdato=@Sidstekobsdato WHERE Company=@Company AND VareNr=@VareNr ";
            SqlCommand S_SqlCommand = new SqlCommand(cText, sqlCon.sqlCon);
            SqlParameter prmCompany = S_SqlCommand.Parameters.Add("@Company", SqlDbType.Int);
            prmCompany.Direction = ParameterDirection.Input;
            prmCompany.Value = GlobalVar.ActiveId;
            SqlParameter prmVareNr = S_SqlCommand.Parameters.Add("@VareNr", SqlDbType.VarChar);
            prmVareNr.Direction = ParameterDirection.Input;
            prmVareNr.Value = _varenr;
            SqlParameter prmStdKost = S_SqlCommand.Parameters.Add("@StdKost", SqlDbType.Decimal);
            prmStdKost.Direction = ParameterDirection.Input;
            prmStdKost.Value = _kostPris;

            SqlParameter prmSidstekost = S_SqlCommand.Parameters.Add("@Sidstekost", SqlDbType.Decimal);
            prmSidstekost.Direction = ParameterDirection.Input;
            prmSidstekost.Value = _kostPrisOld;

            SqlParameter prmSidstekobsdato = S_SqlCommand.Parameters.Add("@Sidstekobsdato", SqlDbType.Date);
            prmSidstekobsdato.Direction = ParameterDirection.Input;
            prmSidstekobsdato.Value = DateTime.Today.Date;

            // Connecting happens inside the try block, so a failed connection is logged just like
            // a failed update. Errors are not rethrown, so the caller cannot tell whether the
            // update ran.
            try
            {
                sqlCon.connect();
                S_SqlCommand.Connection = sqlCon.sqlCon;
                S_SqlCommand.ExecuteNonQuery();
            }
            catch (Exception Ex)
            {
                // The log records both the exception message and the SQL text, without parameter
                // values.
                _logFile.WriteToErrorFile("UpdateKostPris: " + Ex.Message);
                _logFile.WriteToErrorFile(S_SqlCommand.CommandText);
            }
            finally
            {
                // The connection is closed and the command disposed whether the update succeeded
                // or failed.
                sqlCon.disConnect();
                S_SqlCommand.Dispose();
            }
        }
    }
}
