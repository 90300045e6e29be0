/*
 * Imports an OIO purchase invoice or credit note from an XDocument and turns it into a purchase
 * order, or hands it to a merge dialog when the supplier invoice already exists. The XML is first
 * parsed section by section into a PurchaseOIOdata object, and a supplier (Kreditor) is matched
 * through a chain of lookups on supplier number and company/VAT numbers. The supplier and the
 * parsed document then drive either the OIO_import_merge dialog, or an optional OIO_import_check
 * dialog followed by inserting a header row, its lines and any embedded attachments, and a
 * recalculation of totals. The returned DialogResult is Ignore for other document types, the merge
 * dialog's result, or OK/Cancel from the creation path.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Data;
using System.Xml.Linq;

#region EF using's
using Landaro.Utilities.EF;
#endregion

using Landaro.Functions;
using Landaro.DAL;
using Landaro.Utilities;
using tax_code = Landaro.Utilities.EF.tax_code;
using Landaro.Kob;

namespace Landaro.ThirdParty.OIO_Purchase
{
  using Kreditor = Landaro.Utilities.EF.Kreditor;
  partial class add_annex
  {
    /// <summary>
    /// Returns Ignore when the XML is neither an Invoice nor a CreditNote, the merge dialog's
    /// result when a matching purchase already exists and the merge window setting is on, and
    /// otherwise OK or Cancel depending on the check dialog and on whether creation threw.
    /// SupplierNo is only a last-resort supplier match; DocumentId is stored on the new order as
    /// scan_id.
    /// </summary>
    public static DialogResult IDSolutionAddPurchaseInvoice(XDocument OIOxml, string SupplierNo, string DocumentId)
    {
      // Stays None only if no branch assigns it; every path below sets it before the return.
      DialogResult r_ds = DialogResult.None;
      // Default currency text; replaced by the supplier's currency or the document currency when
      // the header is built, and reset to the active standard currency if the currency lookup does
      // not return exactly one row.
      string valuta_txt = Landaro.Utilities.GlobalVar.ActiveStdValuta;
      int finansKontoFakKunde = 0;
      // Fallback exchange rate and currency code, used whenever the currency table lookup fails or
      // is ambiguous.
      decimal currentCurrencyVal = 100.00M;
      string currentCurrency_txt = "DKK";

      // The connection's data adapter (db.da) is shared by the number series, purchase lookup,
      // payment terms and currency calls below, so all of them run inside this using block.
      using (Landaro.DAL.db_conn db = new DAL.db_conn())
      {
        #region IDSolution OIO XML Import

        // Only the document settings are parsed first, because doc_type decides whether the
        // remaining sections are read at all.
        PurchaseOIOdata OIOdata = new PurchaseOIOdata();
        OIOdata.DocumentSettings = PurchaseOIOdata.Fill_DocumentSettings(OIOxml);
        if (OIOdata.DocumentSettings.doc_type == "Invoice" || OIOdata.DocumentSettings.doc_type == "CreditNote")
        {
          // Both invoice lines and credit note lines are filled; which of them carries data
          // depends on doc_type.
          OIOdata.OrderReference = PurchaseOIOdata.Fill_OrderReference(OIOxml);
          OIOdata.AdditionalDocumentReference = PurchaseOIOdata.Fill_AdditionalDocumentReference(OIOxml);
          OIOdata.AccountingSupplierParty = PurchaseOIOdata.Fill_AccountingSupplierParty(OIOxml);
          OIOdata.AccountingCustomerParty = PurchaseOIOdata.Fill_AccountingCustomerParty(OIOxml);
          OIOdata.BuyerCustomerParty = PurchaseOIOdata.Fill_BuyerCustomerParty(OIOxml);
          OIOdata.Delivery = PurchaseOIOdata.Fill_Delivery(OIOxml);
          OIOdata.PaymentMeans = PurchaseOIOdata.Fill_PaymentMeans(OIOxml);
          OIOdata.AllowanceCharge = PurchaseOIOdata.Fill_AllowanceCharge(OIOxml);
          OIOdata.TaxTotal = PurchaseOIOdata.Fill_TaxTotal(OIOxml);
          OIOdata.LegalMonetaryTotal = PurchaseOIOdata.Fill_LegalMonetaryTotal(OIOxml);
          OIOdata.InvoiceLine = PurchaseOIOdata.Fill_InvoiceLines(OIOxml);
          OIOdata.CreditNoteLine = PurchaseOIOdata.Fill_CreditNoteLines(OIOxml);
        }
        else
          OIOdata = null;
        #endregion


        if (OIOdata != null)
        {
          // The document's own ID acts as the supplier's invoice number: it is used to detect an
          // existing purchase and is stored as KreBilagsNr and in attachment file names.
          string doc_curr = OIOdata.DocumentSettings.ID;
          // Strips the literal "n/a" placeholder, so a reference of "n/a" becomes an empty
          // requisition number.
          string requisition_number = OIOdata.OrderReference.ID.Replace("n/a", "");

          #region find vendor

          // Supplier matching runs from the most specific key to the weakest, and each step only
          // runs while no supplier has been found, so the first hit wins. The in-memory supplier
          // list is searched first, then the database, then the SupplierNo argument.
          Kreditor oKreditor = null;
          // First attempt: the supplier party ID compared with the supplier number (KreditorNr).
          if (!String.IsNullOrEmpty(OIOdata.AccountingSupplierParty.ID))
            oKreditor = Landaro.Functions.InMemoryLists.Suppliers(false).Where(w =>
                                w.KreditorNr == OIOdata.AccountingSupplierParty.ID).FirstOrDefault();

          // Next the tax company ID is compared with SECVR, first as given and then with "DK"
          // removed, so "DK12345678" can also match a stored "12345678".
          if (oKreditor == null &&
              !String.IsNullOrEmpty(OIOdata.AccountingSupplierParty.Tax_CompanyID))
            oKreditor = Landaro.Functions.InMemoryLists.Suppliers(false).Where(w =>
                                w.SECVR == OIOdata.AccountingSupplierParty.Tax_CompanyID).FirstOrDefault();

          if (oKreditor == null &&
              !String.IsNullOrEmpty(OIOdata.AccountingSupplierParty.Tax_CompanyID))
            oKreditor = Landaro.Functions.InMemoryLists.Suppliers(false).Where(w =>
                                w.SECVR == OIOdata.AccountingSupplierParty.Tax_CompanyID.Replace("DK", "")).FirstOrDefault();

          if (oKreditor == null &&
              !String.IsNullOrEmpty(OIOdata.AccountingSupplierParty.Tax_CompanyID))
            oKreditor = Landaro.Functions.InMemoryLists.Suppliers(false).Where(w =>
                                w.SECVR == OIOdata.AccountingSupplierParty.LegalEntity_CompanyID).FirstOrDefault();

          if (oKreditor == null &&
              !String.IsNullOrEmpty(OIOdata.AccountingSupplierParty.Tax_CompanyID))
            oKreditor = Landaro.Functions.InMemoryLists.Suppliers(false).Where(w =>
                                w.SECVR == OIOdata.AccountingSupplierParty.LegalEntity_CompanyID.Replace("DK", "")).FirstOrDefault();

          if (oKreditor == null &&
              !String.IsNullOrEmpty(OIOdata.AccountingSupplierParty.Tax_CompanyID))
            oKreditor = Landaro.Functions.InMemoryLists.Suppliers(false).Where(w =>
                                w.SECVR == OIOdata.AccountingSupplierParty.ID).FirstOrDefault();

          if (oKreditor == null &&
              !String.IsNullOrEmpty(OIOdata.AccountingSupplierParty.Tax_CompanyID))
            oKreditor = Landaro.Functions.InMemoryLists.Suppliers(false).Where(w =>
                                w.SECVR == OIOdata.AccountingSupplierParty.ID.Replace("DK", "")).FirstOrDefault();

          // When the in-memory list yields nothing, the same kinds of keys are tried against the
          // Kreditor table, restricted to rows of the active company.
          if (oKreditor == null)
          {
            // The EF context gets its connection string through EF_Tools.ChangeConnStr and is
            // disposed as soon as the lookups are done.
            using (Landaro.Utilities.EF.LandaroStdDirectoriesEntities ctx = new Landaro.Utilities.EF.LandaroStdDirectoriesEntities(Landaro.Utilities.EF.EF_Tools.ChangeConnStr("LandaroStdDirectoriesEntities")))
            {
              if (oKreditor == null && !String.IsNullOrEmpty(OIOdata.AccountingSupplierParty.ID))
                oKreditor = ctx.Kreditor.Where(w => w.Company == Landaro.Utilities.GlobalVar.ActiveId &&
                            w.KreditorNr == OIOdata.AccountingSupplierParty.ID).FirstOrDefault();

              if (oKreditor == null && !String.IsNullOrEmpty(OIOdata.AccountingSupplierParty.Tax_CompanyID))
                oKreditor = ctx.Kreditor.Where(w => w.Company == Landaro.Utilities.GlobalVar.ActiveId &&
                                              w.SECVR == OIOdata.AccountingSupplierParty.Tax_CompanyID).FirstOrDefault();

              if (oKreditor == null && !String.IsNullOrEmpty(OIOdata.AccountingSupplierParty.Tax_CompanyID))
                oKreditor = ctx.Kreditor.Where(w => w.Company == Landaro.Utilities.GlobalVar.ActiveId &&
                                              w.SECVR == OIOdata.AccountingSupplierParty.Tax_CompanyID.Replace("DK", "")).FirstOrDefault();

              if (oKreditor == null && !String.IsNullOrEmpty(OIOdata.AccountingSupplierParty.LegalEntity_CompanyID))
                oKreditor = ctx.Kreditor.Where(w => w.Company == Landaro.Utilities.GlobalVar.ActiveId &&
                                              w.SECVR == OIOdata.AccountingSupplierParty.LegalEntity_CompanyID).FirstOrDefault();

              if (oKreditor == null && !String.IsNullOrEmpty(OIOdata.AccountingSupplierParty.LegalEntity_CompanyID))
                oKreditor = ctx.Kreditor.Where(w => w.Company == Landaro.Utilities.GlobalVar.ActiveId &&
                                              w.SECVR == OIOdata.AccountingSupplierParty.LegalEntity_CompanyID.Replace("DK", "")).FirstOrDefault();

              if (oKreditor == null && !String.IsNullOrEmpty(OIOdata.AccountingSupplierParty.ID))
                oKreditor = ctx.Kreditor.Where(w => w.Company == Landaro.Utilities.GlobalVar.ActiveId &&
                                              w.SECVR == OIOdata.AccountingSupplierParty.LegalEntity_CompanyID).FirstOrDefault();

              if (oKreditor == null && !String.IsNullOrEmpty(OIOdata.AccountingSupplierParty.ID))
                oKreditor = ctx.Kreditor.Where(w => w.Company == Landaro.Utilities.GlobalVar.ActiveId &&
                                              w.SECVR == OIOdata.AccountingSupplierParty.LegalEntity_CompanyID.Replace("DK", "")).FirstOrDefault();

              // The caller-supplied SupplierNo is tried last, first in the in-memory list and then
              // in the database; it is only reached when every document-based key has failed.
              if (oKreditor == null && !String.IsNullOrEmpty(SupplierNo))
                oKreditor = Landaro.Functions.InMemoryLists.Suppliers(false).Where(w =>
                                    w.KreditorNr == SupplierNo).FirstOrDefault();

              if (oKreditor == null && !String.IsNullOrEmpty(SupplierNo))
                oKreditor = ctx.Kreditor.Where(w => w.Company == Landaro.Utilities.GlobalVar.ActiveId &&
                                              w.KreditorNr == SupplierNo).FirstOrDefault();
            }
          }

          // The single matched supplier is wrapped in a list so that ListConverter can turn it
          // into a one-row DataTable named "Kreditor", the form the line builder expects.
          List<Kreditor> oKreditors = new List<Kreditor>();
          oKreditors.Add(oKreditor);

          DataTable kreditor_dt = Landaro.Utilities.ListConverter.ListConverter_ToDataTable<Kreditor>(oKreditors, "Kreditor");
          #endregion

          // appendMode tells the merge dialog where the existing purchase was found: false when it
          // is still in the temporary purchase table, true when it only exists in the regular
          // purchase table.
          bool appendMode = false;
          DataTable purchtable_dt = new DataTable();
          // Existing purchases are looked up by the pair supplier number plus supplier invoice
          // number (doc_curr); the temporary table is checked before the regular one.
          if (!String.IsNullOrEmpty(oKreditor.KreditorNr) && !String.IsNullOrEmpty(doc_curr))
          {
            purchtable_dt = Landaro.DAL.db_purchase_func.get_PurchTable_TMP_on_supplier_invoice_number(doc_curr, oKreditor.KreditorNr, db.da);
            if (purchtable_dt.Rows.Count == 0)
            {
              purchtable_dt = Landaro.DAL.db_purchase_func.get_PurchTable_on_supplier_invoice_number(doc_curr, oKreditor.KreditorNr, db.da);
              if (purchtable_dt.Rows.Count != 0)
                appendMode = true;
            }
            else
              appendMode = false;
          }


          // The merge dialog is shown only when a matching purchase exists and the
          // buy_idsolution_import_exist_window setting is on; if the setting is off, the creation
          // branch runs even though a match was found.
          if (purchtable_dt.Rows.Count != 0 && Landaro.Parameters.creditor_settings.buy_idsolution_import_exist_window)
          {
            // Header values are read from the first matching row; each TryParse writes 0 into its
            // target when the column text does not parse.
            int order_no = 0;
            int.TryParse(purchtable_dt.Rows[0]["BilagsNr"].ToString(), out order_no);

            int order_type = 4;
            int.TryParse(purchtable_dt.Rows[0]["BilagsType"].ToString(), out order_type);

            int invoiceGroup = 0;
            int.TryParse(purchtable_dt.Rows[0]["FakKundeGruppe"].ToString(), out invoiceGroup);

            decimal moms = 25;
            decimal.TryParse(purchtable_dt.Rows[0]["MomsPct"].ToString(), out moms);

            int vat_code = Landaro.Parameters.finance_settings.default_no_vat;
            int.TryParse(Convert.ToString(purchtable_dt.Rows[0]["tax_code"]), out vat_code);

            // The existing order's id is what the merge dialog receives to merge the new lines
            // into.
            int orderId = 0;
            int.TryParse(purchtable_dt.Rows[0]["id"].ToString(), out orderId);

            // Lines are built against the existing header row, and the table is renamed
            // "oio_invoice_lines" before it is passed to the dialog.
            DataTable orderline_dt = IDSolutionAddLinesToDatatable(purchtable_dt, kreditor_dt, OIOdata);
            orderline_dt.TableName = "oio_invoice_lines";

            OIO_import_merge ask_merge = new OIO_import_merge(orderId, orderline_dt, requisition_number, appendMode);
            ask_merge.Text = "OIO_faktura";
            ask_merge.StartPosition = FormStartPosition.CenterScreen;
            // The merge dialog does the merging itself; its result is returned unchanged and
            // nothing is inserted here.
            DialogResult r = ask_merge.ShowDialog();

            r_ds = r;
          }
          else
          {
            // The purchase order number is drawn from the "Købsordre"/"Køb" number series before
            // the check dialog is shown; it becomes BilagsNr of the new header and the link id of
            // stored attachments.
            int ordreNr = Landaro.DAL.db_no_serie_func.NummerSerie_Next_No("Købsordre", "Køb", db.da);
            // Order type 4 is written as BilagsType of the new header.
            int ordreType = 4;
            int orderId = 0;

            int vat_code_tmp = 0;

            // The check dialog only appears when no matching purchase exists and the
            // buy_idsolution_import_check_window setting is on; in every other case creation
            // proceeds as if the user had pressed OK.
            if (purchtable_dt.Rows.Count == 0 && Landaro.Parameters.creditor_settings.buy_idsolution_import_check_window)
            {
              int vat_code = Landaro.Parameters.finance_settings.default_no_vat;
              if (oKreditor != null) int.TryParse(Convert.ToString(oKreditor.vat_code), out vat_code);

              // The dialog receives the proposed lines, the raw XML and the matched supplier
              // number so the user can review the import before anything is stored.
              DataTable orderline_dt = IDSolutionAddLinesToDatatable(purchtable_dt, Landaro.Utilities.ListConverter.ListConverter_ToDataTable<Kreditor>(oKreditors, "Kreditor"), OIOdata);
              OIO_import_check ask_import = new OIO_import_check(orderline_dt, OIOxml, oKreditor.KreditorNr, Landaro.Utilities.oio_purchase_import_formats.ERPSolutions);

              ask_import.Text = "OIO_faktura";
              ask_import.StartPosition = FormStartPosition.CenterScreen;
              DialogResult r = ask_import.ShowDialog();
              r_ds = r;
            }
            else
              r_ds = DialogResult.OK;

            // From here on a new purchase header, its lines and its attachments are written; any
            // exception inside the try block turns the result into Cancel.
            if (r_ds == DialogResult.OK)
            {
              try
              {
                bool hasCocalIdNumber = false;
                // hasCocalIdNumber records whether a supplier was matched; it selects between
                // supplier master data and the document's own supplier party for the header
                // fields.
                if (oKreditor != null) hasCocalIdNumber = true;

                // The table fetched with id 0 serves as the template whose schema supplies the
                // columns of the new header row; DoInsert later stores the row from this table.
                DataTable dt = Landaro.DAL.DBPurchFunc.GetPurchTable_TMP_ById(0);
                DataRow dr_orderInfo = dt.NewRow();
                dr_orderInfo["Company"] = Landaro.Utilities.GlobalVar.ActiveId;
                dr_orderInfo["BilagsType"] = ordreType;
                dr_orderInfo["BilagsNr"] = ordreNr;
                dr_orderInfo["Locked"] = false;
                dr_orderInfo["LockedBy"] = "";

                DateTime ordreDato = DateTime.Now.Date;
                // Both the order date and the delivery date come from the document's IssueDate.
                DateTime.TryParse(OIOdata.DocumentSettings.IssueDate, out ordreDato);

                dr_orderInfo["BilagsDato"] = ordreDato;

                DateTime leveringsDato = DateTime.Now.Date;
                DateTime.TryParse(OIOdata.DocumentSettings.IssueDate, out leveringsDato);
                // A failed date parse leaves DateTime.MinValue in the out variable, so the
                // delivery date falls back to today.
                if (leveringsDato == DateTime.MinValue) leveringsDato = DateTime.Now.Date;

                dr_orderInfo["LeveringsDato"] = leveringsDato;
                if (hasCocalIdNumber)
                {
                  dr_orderInfo["FakKundeNr"] = oKreditor.KreditorNr;

                  // When the matched supplier is the configured default document-scan supplier,
                  // the document's supplier name is shown in parentheses with the attention line
                  // "Kreditor findes ikke." and the address left blank, so the header shows who
                  // actually sent the invoice.
                  if (Landaro.Parameters.company_settings.doc_scan_default_supplier == oKreditor.KreditorNr)
                  {
                    dr_orderInfo["FakKundeNavn"] = "(" + OIOdata.AccountingSupplierParty.Name + ")";
                    dr_orderInfo["FakKundeAtt"] = "Kreditor findes ikke.";
                    dr_orderInfo["FakKundeAdr1"] = "";
                    dr_orderInfo["FakKundeAdr2"] = "";
                    dr_orderInfo["FakKundePostNr"] = "";
                    dr_orderInfo["FakKundeBy"] = "";
                    dr_orderInfo["FakKundeLand"] = Landaro.DAL.DBLandFunc.get_county_name(oKreditor.Land);
                  }
                  else
                  {
                    dr_orderInfo["FakKundeNavn"] = oKreditor.Navn;
                    dr_orderInfo["FakKundeAtt"] = oKreditor.Kontakt;
                    dr_orderInfo["FakKundeAdr1"] = oKreditor.Adresse1;
                    dr_orderInfo["FakKundeAdr2"] = oKreditor.Adresse2;
                    dr_orderInfo["FakKundePostNr"] = oKreditor.PostNr;
                    dr_orderInfo["FakKundeBy"] = oKreditor.Bynavn;
                    dr_orderInfo["FakKundeLand"] = Landaro.DAL.DBLandFunc.get_county_name(oKreditor.Land);
                  }
                  // The supplier's Gruppe is parsed into vat_code_tmp and stored as
                  // FakKundeGruppe; a non-numeric group becomes 0.
                  int.TryParse(Convert.ToString(oKreditor.Gruppe), out vat_code_tmp);
                  dr_orderInfo["FakKundeGruppe"] = vat_code_tmp;
                  valuta_txt = oKreditor.Valuta;
                  dr_orderInfo["Valuta"] = valuta_txt;
                }
                else
                {
                  // Without a matched supplier the header falls back to the document's supplier
                  // party data, group 0 and the document currency.
                  dr_orderInfo["FakKundeNr"] = OIOdata.AccountingSupplierParty.ID;
                  dr_orderInfo["FakKundeNavn"] = OIOdata.AccountingSupplierParty.Name;
                  dr_orderInfo["FakKundeAtt"] = "";
                  dr_orderInfo["FakKundeAdr1"] = OIOdata.AccountingSupplierParty.StreetName;
                  dr_orderInfo["FakKundeAdr2"] = "";
                  dr_orderInfo["FakKundePostNr"] = OIOdata.AccountingSupplierParty.PostalZone;
                  dr_orderInfo["FakKundeBy"] = OIOdata.AccountingSupplierParty.CityName;
                  dr_orderInfo["FakKundeLand"] = OIOdata.AccountingSupplierParty.Country;
                  dr_orderInfo["FakKundeGruppe"] = 0;
                  valuta_txt = OIOdata.DocumentSettings.DocumentCurrencyCode;
                  dr_orderInfo["Valuta"] = valuta_txt;
                }
                dr_orderInfo["KreditorFinansKonto"] = "";
                dr_orderInfo["FakKundeDim"] = "";
                dr_orderInfo["LevKundeNr"] = "";
                dr_orderInfo["LevKundeNavn"] = OIOdata.Delivery.Description;
                dr_orderInfo["LevKundeAtt"] = "";
                dr_orderInfo["LevKundeAdr1"] = OIOdata.Delivery.StreetName;
                dr_orderInfo["LevKundeAdr2"] = "";
                // The delivery postal zone is cut to its first 10 characters, for example "DK-1234
                // Copenhagen" becomes "DK-1234 Co".
                dr_orderInfo["LevKundePostNr"] = OIOdata.Delivery.PostalZone.Length > 10 ? OIOdata.Delivery.PostalZone.Substring(0, 10) : OIOdata.Delivery.PostalZone;
                dr_orderInfo["LevKundeBy"] = OIOdata.Delivery.CityName;
                dr_orderInfo["LevKundeGruppe"] = 0;
                dr_orderInfo["Levering"] = "";
                dr_orderInfo["OrdreNr"] = 0;
                finansKontoFakKunde = Landaro.Parameters.finance_settings.default_sales_vat;
                dr_orderInfo["StdMomsKtoNr"] = Landaro.Parameters.finance_settings.default_sales_vat;
                // MomsKode starts as the supplier's value, or 0 without a supplier; the tax code
                // mapping below can overwrite it.
                if (hasCocalIdNumber) dr_orderInfo["MomsKode"] = oKreditor.Momskode;
                else dr_orderInfo["MomsKode"] = 0;

                decimal vat_rate = 25;

                // Tax code handling only runs when the header table has a tax_code column.
                DataColumnCollection dr_orderInfo_cols = dt.Columns;
                // The VAT code comes from the supplier when one is matched and otherwise stays
                // default_no_vat; an unknown code falls back to the default purchases VAT code.
                int vat_code = Landaro.Parameters.finance_settings.default_no_vat;
                if (dr_orderInfo_cols.Contains("tax_code"))
                {
                  if (hasCocalIdNumber)
                    int.TryParse(Convert.ToString(oKreditor.vat_code), out vat_code);

                  tax_code t_code = Landaro.Functions.InMemoryLists.VatCodes().Where(tc => tc.id == vat_code).FirstOrDefault();
                  if (t_code == null)
                    t_code = Landaro.Functions.InMemoryLists.VatCodes().Where(tc => tc.id == Landaro.Parameters.finance_settings.default_purchases_vat).FirstOrDefault();

                  if (t_code != null)
                  {
                    // vat_type is translated into the header's MomsKode numbering, which swaps the
                    // values 1 and 2; any other vat_type leaves MomsKode as set above.
                    switch (t_code.vat_type)
                    {
                      case 0:
                        dr_orderInfo["MomsKode"] = 0;   //Momspligtigt
                        break; ;
                      case 1:
                        dr_orderInfo["MomsKode"] = 2;   //Salgsmoms
                        break; ;
                      case 2:
                        dr_orderInfo["MomsKode"] = 1;   //Købsmoms
                        break; ;
                    }
                    dr_orderInfo["tax_code"] = t_code.id;
                    // The tax code's rate becomes MomsPct only for a positive id without a
                    // vat_import_offset_account; otherwise MomsPct is 0.
                    if (t_code.id > 0 && String.IsNullOrEmpty(t_code.vat_import_offset_account)) dr_orderInfo["MomsPct"] = t_code.vat_rate; else dr_orderInfo["MomsPct"] = 0.00M;
                    decimal.TryParse(Convert.ToString(t_code.vat_rate), out vat_rate);
                  }
                  else
                  {
                    dr_orderInfo["MomsPct"] = 0.00M;
                    dr_orderInfo["tax_code"] = Landaro.Parameters.finance_settings.default_purchases_vat;
                  }
                }

                // The document's tax subtotal percent then replaces MomsPct. The point is swapped
                // for a comma so a value such as "25.00" is read as 25 under a culture with a
                // comma decimal separator; a failed parse leaves vat_rate at 0.
                decimal.TryParse(OIOdata.TaxTotal.TaxSubtotal_Category_Percent.Replace(".", ","), out vat_rate);
                dr_orderInfo["MomsPct"] = vat_rate;

                try
                {
                  //Betal.bet.
                  string paymenttxt = "";
                  DateTime paymentDate = DateTime.Today;


                  // The payment term number comes from the supplier's Betalingskode, or 0 without
                  // a supplier; its text is looked up in the payment terms table by comparing the
                  // Nr column as a string, and when several rows match, the last one wins.
                  int paymentId = 0;
                  if (hasCocalIdNumber)
                    int.TryParse(Convert.ToString(oKreditor.Betalingskode), out paymentId);

                  DataTable dtPaymentTerms = Landaro.DAL.db_payment_func.get_all_payment_terms(db.da);
                  if (dtPaymentTerms.Rows.Count > 0)
                  {
                    foreach (DataRow row in dtPaymentTerms.Rows)
                    {
                      if (row["Nr"].ToString() == paymentId.ToString())
                      {
                        paymenttxt = row["Tekst"].ToString();
                      }
                    }
                  }

                  dr_orderInfo["BetalBetNr"] = paymentId;
                  dr_orderInfo["BetalBetTxt"] = paymenttxt;
                }
                catch
                {
                  dr_orderInfo["BetalBetNr"] = -1;
                  dr_orderInfo["BetalBetTxt"] = "";
                }
                DataTable dt_Currency = new DataTable();
                dt_Currency = db_currency_func.get_currency_by_code(valuta_txt, db.da);
                try
                {

                  // The exchange rate is taken only when the currency code matches exactly one
                  // row; zero or several rows fall back to a rate of 100.
                  if (dt_Currency.Rows.Count == 1)
                  {
                    currentCurrency_txt = dt_Currency.Rows[0]["Valuta"].ToString();
                    currentCurrencyVal = (decimal)dt_Currency.Rows[0]["Kurs"];
                    dr_orderInfo["Kurs"] = (decimal)dt_Currency.Rows[0]["Kurs"];
                  }
                  else
                  {
                    currentCurrency_txt = "DKK";
                    currentCurrencyVal = 100.00M;
                    valuta_txt = Landaro.Utilities.GlobalVar.ActiveStdValuta;
                    dr_orderInfo["Kurs"] = 100.00M;
                  }
                }
                catch
                {
                  currentCurrency_txt = "DKK";
                  currentCurrencyVal = 100.00M;
                  dr_orderInfo["Kurs"] = 100.00M;
                }

                // Credit notes are stored with negated amounts: with a sign of -1 a
                // LineExtensionAmount of "1000.00" becomes a Subtotal of -1000, and the same sign
                // is applied to Moms, Ialt and total_check_value.
                int allowanceCharge_sign = 1;
                if (OIOdata.DocumentSettings.doc_type == "CreditNote") allowanceCharge_sign = -1;

                decimal subtotal = 0;
                // All amounts from the XML are parsed after swapping "." for ","; an unparsable
                // amount becomes 0.
                decimal.TryParse(OIOdata.LegalMonetaryTotal.LineExtensionAmount.Replace(".", ","), out subtotal);
                dr_orderInfo["Subtotal"] = subtotal * allowanceCharge_sign;

                decimal discount = (decimal)0.00;
                dr_orderInfo["BundRabatPct"] = discount;
                dr_orderInfo["Fragt"] = (decimal)0.00;

                decimal total = 0;
                decimal.TryParse(OIOdata.TaxTotal.TaxSubtotal_TaxableAmount.Replace(".", ","), out total);
                dr_orderInfo["Momspligtigt"] = total;
                decimal vat = 0;
                decimal.TryParse(OIOdata.TaxTotal.TaxAmount.Replace(".", ","), out vat);
                dr_orderInfo["Moms"] = vat * allowanceCharge_sign;
                decimal amount = 0;
                decimal.TryParse(OIOdata.LegalMonetaryTotal.PayableAmount.Replace(".", ","), out amount);
                dr_orderInfo["Ialt"] = amount * allowanceCharge_sign;

                // Alfa1 holds the buyer contact id and name. It is prefixed with "Kreditor findes
                // ikke!! - " when no supplier was matched, then cut to 40 characters, so a
                // 55-character text keeps only its first 40.
                string buyerId_name = OIOdata.BuyerCustomerParty.Contact_ID + " " + OIOdata.BuyerCustomerParty.Contact_Name;
                if (!hasCocalIdNumber) buyerId_name = "Kreditor findes ikke!! - " + buyerId_name;
                buyerId_name = (buyerId_name.Length > 40 ? buyerId_name.Substring(0, Math.Min(buyerId_name.Length, 40)) : buyerId_name);
                dr_orderInfo["Alfa1"] = buyerId_name;
                dr_orderInfo["Alfa2"] = "";
                dr_orderInfo["Alfa3"] = "";
                dr_orderInfo["Alfa4"] = "";
                dr_orderInfo["Alfa5"] = "";
                dr_orderInfo["Weight"] = (decimal)0.00;
                dr_orderInfo["TransaktionsArt"] = "F";
                dr_orderInfo["TransportMaade"] = "";
                dr_orderInfo["ProjNr"] = 0;
                dr_orderInfo["KontantRabat"] = (decimal)0.00;
                dr_orderInfo["EkspNr"] = "";
                dr_orderInfo["Kasse"] = "";
                dr_orderInfo["PBSNr"] = "";
                dr_orderInfo["EDato"] = DateTime.Now;
                dr_orderInfo["PDFEmail"] = OIOdata.BuyerCustomerParty.Contact_ElectronicMail;
                dr_orderInfo["Betalingskontrol"] = "";
                dr_orderInfo["EANNr"] = "";
                dr_orderInfo["EANKontakt"] = "";
                dr_orderInfo["KreBilagsNr"] = doc_curr;
                // Both references drop the "n/a" placeholder in the same way as the requisition
                // number.
                dr_orderInfo["KundeReference"] = OIOdata.AccountingCustomerParty.Contact_ID.Replace("n/a", "");
                dr_orderInfo["OrdreReference"] = OIOdata.OrderReference.ID.Replace("n/a", "");
                bool PDFViaEmail = false;
                dr_orderInfo["PDFViaEmail"] = PDFViaEmail;
                PurchOrdreCreatedFrom PurchOrdreCreatedFrom = PurchOrdreCreatedFrom.Manual;
                dr_orderInfo["CreatedFrom"] = (int)PurchOrdreCreatedFrom;
                PurchStatus PurchStatus = PurchStatus.Order;
                dr_orderInfo["OrdreStatus"] = SystemEnums.GetDescription(PurchStatus);
                dr_orderInfo["OrdreStatus_id"] = (int)(PurchStatus);
                // The due date defaults to today; when payment means are present it is reset and
                // replaced from them.
                dr_orderInfo["ForfaldsDato"] = DateTime.Today.Date;
                // With payment means present, all bank fields are reset and then filled entry by
                // entry, so a later entry can overwrite what an earlier one set.
                if (OIOdata.PaymentMeans.PaymentMeans != null)
                {
                  dr_orderInfo["BankNavn"] = "";
                  dr_orderInfo["BankRegNr"] = "";
                  dr_orderInfo["BankKontoNr"] = "";
                  dr_orderInfo["BankIBAN"] = "";
                  dr_orderInfo["BankSWITFT"] = "";
                  dr_orderInfo["BankOcrArtId"] = 0;
                  dr_orderInfo["BankCreditorNoOCR"] = "";
                  dr_orderInfo["BankOcrLinje"] = 0;
                  dr_orderInfo["ForfaldsDato"] = DateTime.MinValue;
                  foreach (PurchaseOIOdata.PaymentMeans_list elm in OIOdata.PaymentMeans.PaymentMeans)
                  {
                    bool.TryParse(Convert.ToString(dr_orderInfo["BankOcrLinje"]), out bool tmpBool);
                    if (!tmpBool)
                    {
                      // The OCR line flag is set to 1 when the entry carries a payment id, an
                      // instruction id and a credit account id, and to 0 otherwise.
                      if (!String.IsNullOrEmpty(elm.PaymentID) &&
                          !String.IsNullOrEmpty(elm.InstructionID) &&
                          !String.IsNullOrEmpty(elm.CreditAccount_AccountID))
                        dr_orderInfo["BankOcrLinje"] = 1;
                      else
                        dr_orderInfo["BankOcrLinje"] = 0;
                    }

                    DateTime tmpForDate;

                    // The due date is taken from the first entry whose value is read while the
                    // stored date is still DateTime.MinValue; an entry with an unparsable date
                    // yields today.
                    DateTime.TryParse(Convert.ToString(dr_orderInfo["ForfaldsDato"]), out tmpForDate);
                    if (tmpForDate == DateTime.MinValue)
                    {
                      DateTime tmpDate = DateTime.MinValue;
                      DateTime.TryParse(elm.PaymentDueDate, out tmpDate);
                      if (tmpDate == DateTime.MinValue) tmpDate = DateTime.Today.Date;
                      dr_orderInfo["ForfaldsDato"] = tmpDate;
                    }

                    int.TryParse(elm.PaymentMeansCode, out int paymentMeansCode);
                    // Code 93 entries with complete OCR data store the OCR type derived from the
                    // payment id, the instruction id and the creditor account; incomplete ones
                    // fall back to the supplier's bank and e-mail data.
                    if (paymentMeansCode == 93)
                    {
                      dr_orderInfo["BankNavn"] = elm.FinancialInstitutionBranchName;
                      if (!String.IsNullOrEmpty(elm.PaymentID) &&
                          !String.IsNullOrEmpty(elm.InstructionID) &&
                          !String.IsNullOrEmpty(elm.CreditAccount_AccountID))
                      {
                        dr_orderInfo["BankOcrArtId"] = get_BankOcrArtId(elm.PaymentID);
                        dr_orderInfo["FIK_ID"] = elm.InstructionID;
                        dr_orderInfo["BankCreditorNoOCR"] = elm.CreditAccount_AccountID;
                      }
                      else
                      {
                        dr_orderInfo["BankNavn"] = oKreditor.BankNavn;
                        dr_orderInfo["BankRegNr"] = oKreditor.BankRegNr;
                        dr_orderInfo["BankKontoNr"] = oKreditor.BankKontoNr;
                        dr_orderInfo["BankIBAN"] = oKreditor.BankIBAN;
                        dr_orderInfo["BankSWITFT"] = oKreditor.BankSWITFT;
                        dr_orderInfo["PDFEmail"] = oKreditor.email_p_default;
                        dr_orderInfo["email_p_request"] = oKreditor.email_p_request;
                        dr_orderInfo["email_p_requisition"] = oKreditor.email_p_requisition;
                        dr_orderInfo["email_p_delivery_note"] = oKreditor.email_p_delivery_note;
                        int tmpOcr = 0;
                        if (oKreditor.BankOcrArtId != null)
                          int.TryParse(Convert.ToString(oKreditor.BankOcrArtId), out tmpOcr);
                        dr_orderInfo["BankOcrArtId"] = tmpOcr;
                        dr_orderInfo["BankCreditorNoOCR"] = oKreditor.BankCreditorNoOCR;
                        bool.TryParse(Convert.ToString(oKreditor.BankOcrLinje), out bool ocrLine);
                        dr_orderInfo["BankOcrLinje"] = ocrLine;
                      }
                    }
                    else if (paymentMeansCode == 42)
                    {
                      dr_orderInfo["BankNavn"] = elm.FinancialInstitutionBranchName;
                      dr_orderInfo["BankRegNr"] = elm.FinancialInstitutionBranch_ID;
                      dr_orderInfo["BankKontoNr"] = elm.PayeeFinancialAccount_ID;
                    }
                    else if (paymentMeansCode == 31)
                    {
                      dr_orderInfo["BankIBAN"] = elm.PayeeFinancialAccount_ID;
                      dr_orderInfo["BankSWITFT"] = "";
                    }
                  }
                }
                else
                {
                  dr_orderInfo["BankNavn"] = oKreditor.BankNavn;
                  dr_orderInfo["BankRegNr"] = oKreditor.BankRegNr;
                  dr_orderInfo["BankKontoNr"] = oKreditor.BankKontoNr;
                  dr_orderInfo["BankIBAN"] = oKreditor.BankIBAN;
                  dr_orderInfo["BankSWITFT"] = oKreditor.BankSWITFT;
                  dr_orderInfo["PDFEmail"] = oKreditor.email_p_default;
                  dr_orderInfo["email_p_request"] = oKreditor.email_p_request;
                  dr_orderInfo["email_p_requisition"] = oKreditor.email_p_requisition;
                  dr_orderInfo["email_p_delivery_note"] = oKreditor.email_p_delivery_note;
                  int tmpOcr = 0;
                  if (oKreditor.BankOcrArtId != null)
                    int.TryParse(Convert.ToString(oKreditor.BankOcrArtId), out tmpOcr);
                  dr_orderInfo["BankOcrArtId"] = tmpOcr;
                  dr_orderInfo["BankCreditorNoOCR"] = oKreditor.BankCreditorNoOCR;


                  bool tmpBool = false;
                  bool.TryParse(Convert.ToString(oKreditor.BankOcrLinje), out tmpBool);
                  dr_orderInfo["BankOcrLinje"] = tmpBool;
                }

                #region Oprettet/modificeret

                dr_orderInfo["added_from"] = 9;
                dr_orderInfo["c_date"] = DateTime.Now;
                dr_orderInfo["c_by"] = Landaro.Utilities.GlobalVar._CurrentUserId;
                dr_orderInfo["m_date"] = DateTime.Now;
                dr_orderInfo["m_by"] = Landaro.Utilities.GlobalVar._CurrentUserId;
                dr_orderInfo["requisition_number"] = requisition_number;
                // The total check flag follows the buy_use_total_check setting, and the value to
                // check against is the signed payable amount.
                if (Landaro.Parameters.creditor_settings.buy_use_total_check)
                  dr_orderInfo["use_total_check"] = 1;
                else
                  dr_orderInfo["use_total_check"] = 0;
                dr_orderInfo["total_check_value"] = amount * allowanceCharge_sign;

                // scan_id ties the new order to the caller's DocumentId.
                dr_orderInfo["scan_id"] = DocumentId;
                #endregion

                dt.Rows.Add(dr_orderInfo);

                // The value returned by DoInsert is taken as the new order's id; lines are only
                // inserted when it is positive.
                orderId = Convert.ToInt32(ToolLib.DbFunctionsAll.DoInsert(dt, 0, 1, true));

                #region Save pdf from xml
                // Each embedded attachment is base64-decoded, with its extension returned through
                // mimeType, and stored as a document linked to the new order number and the
                // supplier.
                if (OIOdata.AdditionalDocumentReference.AdditionalDocumentReference_List != null)
                {
                  foreach (PurchaseOIOdata.AdditionalDocumentReferenceItem item in OIOdata.AdditionalDocumentReference.AdditionalDocumentReference_List)
                  {
                    if (!String.IsNullOrEmpty(item.Attachment_EmbeddedDocumentBinaryObject))
                    {
                      string mimeType = "";
                      byte[] data = Landaro.Functions.Document_tools.Base64ToByteArray(item.Attachment_EmbeddedDocumentBinaryObject, ref mimeType);
                      if (data != null && data.Length > 0)
                      {
                        var doc = new Landaro.Utilities.DocumentsEntities();
                        doc.company = Landaro.Utilities.GlobalVar.ActiveId;
                        doc.createdBy = Landaro.Utilities.GlobalVar._CurrentUserId;
                        doc.createdDate = DateTime.Now;
                        doc.description = "OIO_faktura";
                        doc.documentData = data;
                        doc.documentTypesId = 0;
                        // The file name is supplier number, underscore, invoice number and
                        // extension, with line breaks removed, for example "1001_INV42.pdf".
                        doc.fileName = (oKreditor.KreditorNr + "_" + doc_curr + "." + mimeType).Replace("\n", "").Replace("\r", "");
                        doc.fileExtension = mimeType;
                        doc.fileSize = data.Length;
                        doc.fromLinkId = ordreNr.ToString();
                        doc.fromModule = 2;
                        doc.fromSubModule = 1;
                        doc.kontoNr = oKreditor.KreditorNr;
                        doc.locked = false;
                        doc.lockedBy = -1;
                        doc.modifiedBy = -1;
                        doc.modifiedDate = DateTime.Now;
                        doc.mobil_id = "";

                        Landaro.DAL.DBDocuments oDBDocuments = new Landaro.DAL.DBDocuments();
                        if (oDBDocuments.OpretDocuments(doc))
                        {
                        }
                      }
                    }
                  }
                }
                #endregion


                if (orderId > 0)
                {
                  // Lines are built from the header table, which now holds the inserted header
                  // row, so they are tied to the new order.
                  DataTable orderline_dt_tmp = IDSolutionAddLinesToDatatable(dt, kreditor_dt, OIOdata);

                  int cnt = 0;
                  foreach (DataRow item in orderline_dt_tmp.Rows)
                  {
                    // Each line row is inserted on its own, with cnt giving the row index in
                    // orderline_dt_tmp.
                    int tmpIdentity2 = Convert.ToInt32(ToolLib.DbFunctionsAll.DoInsert(orderline_dt_tmp, cnt, 1, true));
                    cnt++;
                  }
                }

                #region recalk order
                decimal oTotal_current = 0.00M;
                decimal oVat_current = 0.00M;
                decimal oDif_current = 0.00M;
                decimal oAmount_current = 0.00M;
                decimal oCostPrice_current = 0.00M;

                // The order's totals are recomputed from the stored lines using the new id and
                // order number, with the header discount of 0.
                Landaro.Functions.PurchaseFunctions.CalcTotals(null, null, 0, orderId, ordreNr, true, out oTotal_current, out oAmount_current,
                        out oVat_current, out oCostPrice_current, out oDif_current, discount);

                r_ds = DialogResult.OK;
                #endregion

              }
              catch (System.Exception)
              {
                // Any exception while creating the order, its lines or its attachments is reported
                // to the caller as Cancel.
                r_ds = DialogResult.Cancel;
              }
            }
          }
        }
        else
          r_ds = DialogResult.Ignore;
      }
      // The result reaches the caller only after the database connection has been disposed.
      return r_ds;
    }
  }
}
