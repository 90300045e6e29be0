/*
 * Builds and totals purchase-order header rows for the GlobalFunctions partial class. The
 * constructor opens a connection and adapter on the Companies query.
 * create_purch_head_from_creditor fills one header row from the first creditor row and inserts it,
 * either directly or inside the shared GlobalVar transaction. calc_update_purch_order later
 * recomputes the header's discount, VAT and totals from the order lines and writes the header back
 * through the same two write modes.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.IO.Compression;
using System.Security.Cryptography;
using System.Security;
using Microsoft.Exchange.WebServices.Data;
using Ionic.Zip;
using Infragistics.Win;
using MailBee.Mime;


using Landaro.Utilities;
using Landaro.DAL;
using ToolLib;
using GlobalCacheAll;
using Landaro.Generic;


namespace Landaro.Functions
{
    public partial class GlobalFunctions : IDisposable 
     {
         /// <summary>
         /// Adapter and connection filled by DB_ToolBox.Open_DBConnection in the constructor;
         /// create_purch_head_from_creditor takes its own adapter parameter, which hides this field
         /// inside that method.
         /// </summary>
         private System.Data.SqlClient.SqlDataAdapter da;
         private SqlConnection cn;
         string defaultSQL = @"SELECT * FROM Companies";
         Landaro.Utilities.LogFile objWLF = new Landaro.Utilities.LogFile(AppDomain.CurrentDomain.BaseDirectory);
         Landaro.Utilities.Database.clsConnectSqlServer sqlconnect = new Landaro.Utilities.Database.clsConnectSqlServer();

         public GlobalFunctions()
         {
             // DatabaseName is set before the connection is opened, so Open_DBConnection sees the
             // "DBCON" name when it fills cn and da.
             DatabaseAll.DatabaseName = "DBCON";
             DB_ToolBox.Open_DBConnection(defaultSQL, ref cn, ref da, "GlobalFunctions.cs GlobalFunctions");
         }

         #region Purch_att functions
         /// <summary>
         /// Returns true once totals are written to row 0 of _dtFakHoved and the update call has
         /// returned; any exception, including an empty header table, makes it return false.
         /// </summary>
         public bool calc_update_purch_order(DataTable _dtFakHoved, DataTable _dtFakLines, Landaro.Utilities.SqlConnectTranactionsType _sqlType)
         {
             bool ret = false;
             decimal _momsUdenfor = 0;
             decimal _momsIalt = 0;

             decimal _momsUdenforValuta = 0;
             decimal _momsIaltValuta = 0;

             decimal _momsPct = 0;
             decimal _ialtUdenMoms = 0;
             decimal _ialtIMoms = 0;

             decimal _ialtUdenMomsValuta = 0;
             decimal _ialtIMomsValuta = 0;

             decimal _ialtUdenMomsRabat = 0;

             decimal slutRabat = 0;

             int momsKode = 0;


             decimal _udenForMomsBund = 0;


             decimal _ialtUdenMomsValutaBund = 0;
             decimal _ialtUdenMomsRabatBund = 0;
             decimal _ialtIMomsValutaBund = 0;


             decimal _resRabat = 0;


             try
             {
                 //beregningsgrundlag
                 //-----------------
                 momsKode = 0;
                 // TryParse leaves 0 on a missing or non-numeric value, so a header without
                 // MomsKode is treated as code 0 and gets no VAT on the no-discount path.
                 int.TryParse(_dtFakHoved.Rows[0]["MomsKode"].ToString(), out momsKode);
                 _momsPct = 0;
                 decimal.TryParse(_dtFakHoved.Rows[0]["MomsPct"].ToString(), out _momsPct);
                 slutRabat = 0;
                 decimal.TryParse(_dtFakHoved.Rows[0]["BundRabatPct"].ToString(), out slutRabat);
                 // bundbeløb
                 _ialtUdenMoms = 0;
                 // Compute over an empty line table returns DBNull, whose ToString is empty;
                 // TryParse then fails and the subtotal stays 0.
                 object objIalt =  _dtFakLines.Compute("Sum(Ialt)", "");
                 decimal.TryParse(objIalt.ToString(), out _ialtUdenMoms);

                 _momsUdenfor = 0;
                 // Only lines whose Moms is non-zero count toward the VAT base. For example, lines
                 // of 800 with VAT and 200 without give a subtotal of 1000 and a VAT base of 800.
                 objIalt = _dtFakLines.Compute("Sum(Ialt)", "Moms <> 0.00");
                 decimal.TryParse(objIalt.ToString(), out _momsUdenfor);

                 // The currency-specific and pre-discount variables used here and further down are
                 // still 0 at this point, so with MomsPct 25 and a base of 800 this gives 200 VAT.
                 if (momsKode == 1)
                 {
                     _momsIalt = Math.Round((_momsUdenfor + _momsUdenforValuta) * _momsPct / 100, 2, MidpointRounding.AwayFromZero);
                     _momsIaltValuta = Math.Round((_ialtUdenMomsRabat + _ialtUdenMomsValuta) * _momsPct / 100, 2, MidpointRounding.AwayFromZero);
                 }

                 // With a closing discount, VAT is recalculated in this branch from the reduced
                 // base and MomsPct, whatever MomsKode holds.
                 if (slutRabat > 0)
                 {
                     _ialtUdenMomsValutaBund = 0;
                     _ialtUdenMomsRabatBund = 0;


                     // The discount is taken from the full subtotal, including lines without VAT.
                     // For example, 1000 / 100 * 10 gives 100.
                     _resRabat = Math.Round(((_ialtUdenMoms) / 100) * slutRabat, 2, MidpointRounding.AwayFromZero);


                     // The whole discount is subtracted from the VAT base. Continuing the example,
                     // 800 - 100 = 700, so VAT is 700 * 25 / 100 = 175.
                     _udenForMomsBund = _momsUdenfor - _resRabat;
                     _momsUdenfor = _udenForMomsBund;
                     _momsIalt = Math.Round((_momsUdenfor) * _momsPct / 100, 2, MidpointRounding.AwayFromZero);


                     _ialtIMomsValutaBund = _ialtUdenMoms - _resRabat;

                     // The total is the discounted subtotal plus the new VAT: 900 + 175 = 1075.
                     _ialtIMoms = _ialtIMomsValutaBund + _momsIalt;

                 }
                 else
                 {
                     // Without a discount the total is subtotal plus VAT. With MomsKode 1 the
                     // example gives 1000 + 200 = 1200; with any other code VAT stays 0 and the
                     // total equals the subtotal.
                     _ialtIMoms = _ialtUdenMoms + _momsUdenforValuta + _momsIalt;
                     _ialtIMomsValuta = _ialtUdenMomsValuta + _momsUdenforValuta + _momsIaltValuta;
                 }


                 // KontantRabat stays 0 when no discount applies, because _resRabat is only set in
                 // the discount branch.
                 _dtFakHoved.Rows[0]["KontantRabat"] = _resRabat;
                 _dtFakHoved.Rows[0]["Subtotal"] = _ialtUdenMoms;
                 _dtFakHoved.Rows[0]["Momspligtigt"] = _momsUdenfor + _momsUdenforValuta;
                 _dtFakHoved.Rows[0]["Moms"] = _momsIalt;
                 _dtFakHoved.Rows[0]["Ialt"] = _ialtIMoms;


                 // AcceptChanges runs before the update call, so the row is marked Unchanged when
                 // it reaches DoUpdate or DoUpdateTA.
                 _dtFakHoved.AcceptChanges();

                 int _retur = 0;

                 //update
                 if (_sqlType == Landaro.Utilities.SqlConnectTranactionsType.None)
                 {
                     // Updates row 0 keyed on the Id column, outside any transaction.
                     _retur = DbFunctionsAll.DoUpdate(_dtFakHoved, 0, 1, true, "Id");
                 }
                 else if (_sqlType == Landaro.Utilities.SqlConnectTranactionsType.Transaction)
                 {
                     // Uses the shared transaction connection and transaction from GlobalVar, so a
                     // transaction must already be open there.
                     _retur = DbFunctionsAll.DoUpdateTA(_dtFakHoved, 0, 1, true, "Id",
                         Landaro.Utilities.GlobalVar.sqlTransactiontrackingConnection,
                         Landaro.Utilities.GlobalVar.Transaction);
                 }

                 // This is also reached when _sqlType matches neither mode; in that case nothing
                 // is written, yet the method reports success.
                 ret = true;
             }
             catch
             {
                 ret = false;
             }


             return ret;

         }
         /// <summary>
         /// Returns a one-row PurchTable_TMP table on success and an empty table if the insert
         /// throws. The creditor table must have at least one row: the many Rows[0] reads outside
         /// the try blocks throw straight to the caller.
         /// </summary>
         public DataTable create_purch_head_from_creditor(int _bilagstype, out int _bilagsNr, DataTable _dt_creditor,
     PurchOrdreCreatedFrom _createdFrom, int _projNr, decimal _slutRabatProcent, Landaro.Utilities.SqlConnectTranactionsType _sqlType,
     out int _postId, SqlDataAdapter da)
         {

             _bilagsNr = 0;
             _postId = 0;

             // Fetching id 0 and clearing it leaves an empty table that keeps the PurchTable_TMP
             // columns for the new row.
             DataTable dataPurchTMP = Landaro.DAL.db_purchase_func.get_PurchTable_TMP_on_id(0, da);
             dataPurchTMP.Clear();

             _bilagsNr = 0;

             // CredOrdInd and CredOrdSal draw from the "Køb" series and the other listed types
             // draw from "Købsordre". Any other type leaves _bilagsNr at 0.
             switch (_bilagstype)
             {
                 case (int)(FinansType.CredOrdInd):
                     _bilagsNr = NummerSerie_Next_No("Temp", "Køb");
                     break;

                 case (int)(FinansType.CredOrdSal):
                     _bilagsNr = NummerSerie_Next_No("Temp", "Køb");
                     break;

                 case (int)(FinansType.CredOrdSerie):
                     _bilagsNr = NummerSerie_Next_No("Temp", "Købsordre");
                     break;

                 case (int)(FinansType.CredOrdService):
                     _bilagsNr = NummerSerie_Next_No("Temp", "Købsordre");
                     break;

                 case (int)(FinansType.CredOrdArbejdsordre):
                     _bilagsNr = NummerSerie_Next_No("Temp", "Købsordre");
                     break;

                 case (int)(FinansType.CredOrdProjekt):
                     _bilagsNr = NummerSerie_Next_No("Temp", "Købsordre");
                     break;

             }
             DataRow row = dataPurchTMP.NewRow();
             row["Company"] = Landaro.Utilities.GlobalVar.ActiveId;
             row["BilagsType"] = _bilagstype;
             row["BilagsNr"] = _bilagsNr;
             row["Locked"] = false;
             row["LockedBy"] = "";
             // The document and delivery dates use today's date without a time part, while EDato
             // and the audit dates further down keep the full timestamp.
             row["BilagsDato"] = DateTime.Now.Date;
             row["LeveringsDato"] = DateTime.Now.Date;
             // Invoice party fields copy the creditor's values, and the delivery party fields
             // after them start empty.
             row["FakKundeNr"] = _dt_creditor.Rows[0]["KreditorNr"].ToString();
             row["FakKundeNavn"] = _dt_creditor.Rows[0]["Navn"].ToString();
             row["FakKundeAtt"] = _dt_creditor.Rows[0]["Kontakt"].ToString();
             row["FakKundeAdr1"] = _dt_creditor.Rows[0]["Adresse1"].ToString();
             row["FakKundeAdr2"] = _dt_creditor.Rows[0]["Adresse2"].ToString();
             row["FakKundePostNr"] = _dt_creditor.Rows[0]["PostNr"].ToString();
             row["FakKundeBy"] = _dt_creditor.Rows[0]["Bynavn"].ToString();
             row["FakKundeGruppe"] = _dt_creditor.Rows[0]["Gruppe"].ToString();
             row["KreditorFinansKonto"] = "";
             row["FakKundeDim"] = "";
             row["LevKundeNr"] = "";
             row["LevKundeNavn"] = "";
             row["LevKundeAtt"] = "";
             row["LevKundeAdr1"] = "";
             row["LevKundeAdr2"] = "";
             row["LevKundePostNr"] = "";
             row["LevKundeBy"] = "";
             row["LevKundeGruppe"] = 0;
             row["KrePrisKode"] = "";
             row["Levering"] = "";
             row["OrdreNr"] = 0;



             string _valuta = _dt_creditor.Rows[0]["Valuta"].ToString();


             row["Valuta"] = _valuta;

             DataTable dataCurOne = new DataTable();
             dataCurOne = Landaro.DAL.db_currency_func.get_currency_by_code(_valuta, da);

             //kurs
             try
             {

                 // The rate is only taken when the currency code matches exactly one row; no
                 // match, several matches or a failed decimal cast all fall back to 100.00.
                 if (dataCurOne.Rows.Count == 1)
                 {
                     row["Kurs"] = (decimal)(dataCurOne.Rows[0]["Kurs"]);
                 }
                 else
                 {
                     row["Kurs"] = 100.00;
                 }

             }
             catch
             {
                 row["Kurs"] = 100.00;
             }




             // The company's standard VAT code picks the VAT account; the creditor's own Momskode
             // only decides whether that account's percentage is used.
             int stdMomsKonto = GlobalVar.ActiveStdMomsKode;
             row["StdMomsKtoNr"] = GlobalVar.ActiveStdMomsKode;

             row["MomsKode"] = _dt_creditor.Rows[0]["Momskode"].ToString();








             DataTable dt_accounts_VAT = new DataTable();
             dt_accounts_VAT = Landaro.DAL.db_VAT_accounts_func.get_VAT_account(stdMomsKonto, _valuta, da);

             // MomsPct comes from the VAT account only when exactly one account row exists and
             // MomsKode is above 0. Every other case, including a failed cast, stores 0.00.
             if (dt_accounts_VAT.Rows.Count == 1)
             {
                 try
                 {
                     if ((int)row["MomsKode"] > 0)
                     {
                         row["MomsPct"] = (decimal)dt_accounts_VAT.Rows[0]["MomsPct"];
                     }
                     else
                     {
                         row["MomsPct"] = 0.00;
                     }

                 }
                 catch
                 {
                     row["MomsPct"] = 0.00;
                 }
             }
             else
             {
                 row["MomsPct"] = 0.00;

             }


             row["BetalBetNr"] = -1;
             row["BetalBetTxt"] = "";

             row["ForFaldsDato"] = DateTime.Now.Date;

             try
             {


                 string _betalinsbetingelse = "";
                 DateTime _dato = DateTime.Today;
                 int _pay = -1;

                 // A blank or invalid Betalingskode makes TryParse store 0 in _pay, not the -1 set
                 // above. The -1 default only comes back if a later call throws and the catch
                 // resets the fields.
                 int.TryParse(_dt_creditor.Rows[0]["Betalingskode"].ToString(), out _pay);
                 _betalinsbetingelse = global.get_payment_text(_pay, null);

                 row["BetalBetNr"] = _pay;
                 row["BetalBetTxt"] = _betalinsbetingelse;
                 // The due date is calculated from the payment code starting at today; the catch
                 // falls back to today with no payment text.
                 row["ForfaldsDato"] = GlobalFunctionsFunc.GetdueDate(_pay, System.DateTime.Today, da);
             }
             catch
             {
                 row["BetalBetNr"] = -1;
                 row["BetalBetTxt"] = "";
                 row["ForfaldsDato"] = System.DateTime.Today;
             }












             // samlinger

             row["Subtotal"] = 0.00;
             // The caller's closing discount percentage is stored here and is read back as
             // BundRabatPct by calc_update_purch_order.
             row["BundRabatPct"] = _slutRabatProcent;


             row["Fragt"] = 0.00;

             row["Momspligtigt"] = 0.00;
             row["Moms"] = 0.00;
             row["Ialt"] = 0.00;

             row["Alfa1"] = "";



             // Alfa1 gets a text for the source, with the project number appended when it is
             // non-zero. For example, Projekt with 42 gives "Projekt 42". Sources not listed here
             // leave Alfa1 empty and CreatedFrom unset.
             switch (_createdFrom)
             {

                 case PurchOrdreCreatedFrom.PurchOrdre:
                     row["Alfa1"] = _projNr == 0 ? "Indkøbsordre" : "Indkøbsordre " + _projNr.ToString();
                     row["CreatedFrom"] = (int)PurchOrdreCreatedFrom.PurchOrdre;
                     break;

                 case PurchOrdreCreatedFrom.SalgsOrdre:
                     row["Alfa1"] = _projNr == 0 ? "Salgssordre" : "Salgssordre " + _projNr.ToString();
                     row["CreatedFrom"] = (int)PurchOrdreCreatedFrom.SalgsOrdre;

                     break;

                 case PurchOrdreCreatedFrom.Service:
                     row["Alfa1"] = _projNr == 0 ? "Service" : "Service " + _projNr.ToString();
                     row["CreatedFrom"] = (int)PurchOrdreCreatedFrom.Service;

                     break;

                 case PurchOrdreCreatedFrom.ArbejdsOrdre:
                     row["Alfa1"] = _projNr == 0 ? "Arbejdsordre" : "Arbejdsordre " + _projNr.ToString();
                     row["CreatedFrom"] = (int)PurchOrdreCreatedFrom.ArbejdsOrdre;

                     break;

                 case PurchOrdreCreatedFrom.Projekt:
                     row["Alfa1"] = _projNr == 0 ? "Projekt" : "Projekt " + _projNr.ToString();
                     row["CreatedFrom"] = (int)PurchOrdreCreatedFrom.Projekt;


                     break;

             }


             row["Alfa2"] = "";
             row["Alfa3"] = "";

             row["Weight"] = 0.00;

             row["TransaktionsArt"] = "F";
             row["TransportMaade"] = "";

             row["ProjNr"] = _projNr;




             row["KontantRabat"] = 0.00;

             row["EkspNr"] = "";
             row["Kasse"] = "";
             row["PBSNr"] = "";

             row["EDato"] = System.DateTime.Now;

             row["PDFViaEmail"] = false;
             // The creditor's default and per-document email addresses are copied, but PDFViaEmail
             // starts false.
             row["PDFEmail"] = _dt_creditor.Rows[0]["email_p_default"].ToString();
             row["email_p_request"] = _dt_creditor.Rows[0]["email_p_request"].ToString();
             row["email_p_requisition"] = _dt_creditor.Rows[0]["email_p_requisition"].ToString();
             row["email_p_delivery_note"] = _dt_creditor.Rows[0]["email_p_delivery_note"].ToString();




             row["ReportFile_Id"] = 0;
             row["Betalingskontrol"] = "";
             row["FIK_ID"] = "";
             row["EANNr"] = _dt_creditor.Rows[0]["EANNr"].ToString();
             row["EANKontakt"] = _dt_creditor.Rows[0]["EANKontakt"].ToString();
             row["KreBilagsNr"] = "";
             row["FakKundeLand"] = "";

             row["KundeReference"] = "";
             row["OrdreReference"] = "";
             row["FinansKontoNo"] = "";




             row["BankNavn"] = _dt_creditor.Rows[0]["BankNavn"].ToString();
             row["BankRegNr"] = _dt_creditor.Rows[0]["BankRegNr"].ToString();
             row["BankKontoNr"] = _dt_creditor.Rows[0]["BankKontoNr"].ToString();
             row["BankIBAN"] = _dt_creditor.Rows[0]["BankIBAN"].ToString();
             row["BankSWITFT"] = _dt_creditor.Rows[0]["BankSWITFT"].ToString();
             row["BankCreditorNoOCR"] = _dt_creditor.Rows[0]["BankCreditorNoOCR"].ToString();
             bool _visOcr = false;
             // The OCR flag is stored as false unless the creditor value parses as a boolean.
             bool.TryParse(_dt_creditor.Rows[0]["BankOcrLinje"].ToString(), out _visOcr);
             row["BankOcrLinje"] = _visOcr;

             row["RoundingAmount"] = 0.00;

             int _status = 0;

             row["order_processing"] = _status;

             // The order starts in Created status, storing both the description text and the
             // numeric id.
             PurchStatus _ss = PurchStatus.Created;
             row["OrdreStatus"] = SystemEnums.GetDescription(_ss);
             row["OrdreStatus_id"] = (int)_ss;

             row["Tmp_id"] = 0;

             row["IsPrinted"] = false;
             row["TransAkt"] = 0;
             row["unique_guid"] = "";

             row["order_sent"] = false;
             row["invoice_received"] = false;

             annex_added_from _w = annex_added_from.Auto;
             // The Auto assignment is overwritten at once, so NaN is the value stored.
             _w = annex_added_from.NaN;
             row["added_from"] = (int)_w; //now on purchLines tabel
             row["c_date"] = System.DateTime.Now;
             row["c_by"] = Landaro.Utilities.GlobalVar._CurrentUserId;
             row["m_date"] = System.DateTime.Now;
             row["m_by"] = Landaro.Utilities.GlobalVar._CurrentUserId;




             dataPurchTMP.Rows.Add(row);
             // AcceptChanges runs before the insert call, so the row is marked Unchanged when the
             // insert routine receives the table.
             dataPurchTMP.AcceptChanges();

             try
             {
                 // get newly created id and put into tabel
                 if (_sqlType == Landaro.Utilities.SqlConnectTranactionsType.None)
                 {
                     // Outside a transaction, the insert's return value becomes _postId; the row's
                     // id column is not updated on this path.
                     int _retur = DbFunctionsAll.DoInsert(dataPurchTMP, 0, 1, true);
                     _postId = _retur;
                 }
                 else if (_sqlType == Landaro.Utilities.SqlConnectTranactionsType.Transaction)
                 {
                     int _retur = DbFunctionsAll.DoInsertTA(dataPurchTMP, 0, 1, true,
                         Landaro.Utilities.GlobalVar.sqlTransactiontrackingConnection,
                         Landaro.Utilities.GlobalVar.Transaction);
                     // Inside the transaction, the new id is read from the PurchTable_TMP identity
                     // and written into the returned row. If it does not parse, both _postId and
                     // the row id stay 0.
                     _postId = 0;
                     DB_ToolBox dataToolbox = new DB_ToolBox();
                     string _id = dataToolbox.GetIdentityFromTable("PurchTable_TMP");
                     int.TryParse(_id, out _postId);
                     dataPurchTMP.Rows[0]["id"] = _postId;
                     dataPurchTMP.AcceptChanges();
                 }



             }
             catch
             {
                 // On failure the row is removed and an empty table is returned; _postId keeps
                 // whatever value it held when the exception occurred.
                 dataPurchTMP.Rows.Clear();

             }



             return dataPurchTMP;

         }

         #endregion 

    }
}
