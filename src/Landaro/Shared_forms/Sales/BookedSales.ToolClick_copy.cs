/*
 * Handles the toolbar of the booked sales form: one click handler opens a database connection,
 * reads the id of the selected grid row and routes the tool key to a helper. Printing asks a
 * dialog for output target and copy count, stores the choice in GlobalVar and prints the selected
 * document once per report row found for its report settings. Copying reads the selected header
 * and its lines, inserts a new header into FAKHVD_TMP, points every line at it, creates inventory
 * transactions for stocked item lines, bulk-writes the lines into FAKLIN_TMP and then updates
 * inventory from those transactions. Copy type "1" does the same but negates amounts and
 * quantities.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win.UltraWinMaskedEdit;
using Infragistics.Win.UltraWinToolTip;
using LicensLib;

using Landaro.Utilities;
using Landaro.Utilities.Loader;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinDock;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinTabbedMdi;
using Landaro.Functions;
using Landaro.Parameters;

using Landaro.DAL;
using MessageBoxLandaro_popup = Landaro.Utilities.MessageBoxLandaro_popup;

namespace Landaro.Shared_forms.Sales
{
  public partial class BookedSales : Form
  {

    /// <summary>
    /// Single entry point for every toolbar tool; the connection opened here is shared by the
    /// helpers that take it and is disposed when the switch returns.
    /// </summary>
    private void ultraToolbarsManager1_ToolClick(object sender, Infragistics.Win.UltraWinToolbars.ToolClickEventArgs e)
    {

      using (db_conn _db_conn = new db_conn())
      {
        // Stays 0 when no row is active, the row index is -1 or the "id" cell does not parse, so
        // copy and historyflow can receive 0.
        int id = 0;
        if (this.gridBookedSales.ActiveRow != null && this.gridBookedSales.ActiveRow.Index != -1) { int.TryParse(Convert.ToString(this.gridBookedSales.ActiveRow.Cells["id"].Value), out id); }

        // The key is lower-cased, so "Copy" and "copy" both match; a key not listed here falls
        // through and does nothing.
        switch (e.Tool.Key.ToLower())
        {
          case "print": ToolClick_print();break;
          case "copy": ToolClick_copy(id,_db_conn);break;

          case "exitform":Close(); break;
          case "refresh": ToolClick_refresh(); break;
          case "edit": ToolClick_edit(); break;
          case "save": ToolClick_save(); break;
          case "cancel": ToolClick_cancel(); break;
          case "salesdb": ToolClick_salesdb(_db_conn); break;
          case "documents": ToolClick_documents(); break;
          case "historyflow": ToolClick_historyflow(id); break;
          case "localmenu": ToolClick_localmenu(); break;
          case "period": ToolClick_Periode(); break;
          case "transakt": ToolClick_Transakt(); break;
        }
      }
    }

    /// <summary>
    /// Prints the selected row's document; does nothing when no data row is active.
    /// </summary>
    private void ToolClick_print()
    {
      if (this.gridBookedSales.ActiveRow != null && this.gridBookedSales.ActiveRow.Index != -1)
      {
        DBReports _dbReport = new DBReports();
        DataTable dtReport = new DataTable();
        string orient = "dk";
        // The report details are looked up from the row's BilagsType, and their NumCopies seeds
        // the dialog's copy count below.
        ReportDetailData detailData = Landaro.Reports.ReportDetail.GetReportDetail(null, "DebitorFakKre", (int)this.gridBookedSales.ActiveRow.Cells["BilagsType"].Value, null, 1, orient);

        string debitor_no = Convert.ToString(this.gridBookedSales.ActiveRow.Cells["FakKundeNr"].Value);
        // Falls back to the number in the debitor field when the row has no invoicing customer
        // number.
        if (string.IsNullOrEmpty(debitor_no)) { debitor_no = this.eDebitorNr.Text; }
        debitor_settings debitor = new debitor_settings(debitor_no);
        string report = "";
        // A customer without its own invoice report gets the default layout file; otherwise the
        // customer's report name is used.
        if (debitor.report_invoice == "")
        {
          report = "DebitorFakKre_dk.frx";
        }
        else
        {
          report = debitor.report_invoice;
        }
        
        PromptPrint_booked_invoice dlg = new PromptPrint_booked_invoice(report,true);
        // These three output types are taken out of the dialog's choices before it is shown.
        List<RepOutputType> removelist = new List<RepOutputType>();
        removelist.Add(RepOutputType.eExcelXls);
        removelist.Add(RepOutputType.eExcelXlsX);
        removelist.Add(RepOutputType.ePDF);
        dlg.RemoveFromList = removelist;

        dlg.tbNumberOfCopies.Value = detailData.NumCopies;
        System.Windows.Forms.DialogResult result = dlg.ShowDialog();
        // OK takes output target and copy count from the dialog, Cancel sets both to -1, and any
        // other result falls back to output 0 with one copy.
        if (result == DialogResult.OK)
        {
          orient = dlg.cb_report.Value.ToString();
          GlobalVar.PrintOutputTo = dlg.cbPrintTypeOutput.SelectedIndex;
          GlobalVar.PrintCopies = (int)dlg.tbNumberOfCopies.Value;

        }
        else if (result == DialogResult.Cancel)
        {
          // The -1 output target is what makes the check after the dialog skip printing.
          GlobalVar.PrintOutputTo = -1;
          GlobalVar.PrintCopies = -1;
        }
        else
        {
          GlobalVar.PrintOutputTo = 0;
          GlobalVar.PrintCopies = 1;
        }
        dlg.Dispose();
        
        // Only a non-negative output target leads to printing, so a cancelled dialog prints
        // nothing.
        if (GlobalVar.PrintOutputTo > -1)
        {
          dtReport = _dbReport.GetSystemFileReportToPrint(detailData.DocumentType, detailData.ReportType, detailData.ReportGroup);

          try
          {
            // One print call per row returned for the document type, report type and group, each
            // with that row's own Numcopies; a fresh ReportsSales is built for each pass. Zero
            // rows means nothing is printed.
            for (int i = 0; i < dtReport.Rows.Count; i++)
            {
              Landaro.Reports.ReportsSales _repSales = new Landaro.Reports.ReportsSales(detailData, false, false);
              _repSales.PrintSalgsBilag(detailData, (int)this.gridBookedSales.ActiveRow.Cells["id"].Value, (int)dtReport.Rows[i]["Numcopies"], orient, true);
            }
          }
          catch
          {
            // Any exception raised inside the print loop is reduced to this one generic message;
            // the report lookup before the try is not covered.
            LandaroMessageBox.Show("Fejl i salgsbilagsopsætning");
          }
        }
      }
    }

    /// <summary>
    /// FakHvd_id is the id of the booked header to copy, taken from the grid's "id" cell by the
    /// click handler; conn supplies the adapter and connection for all reads and writes.
    /// </summary>
    private void ToolClick_copy(int FakHvd_id,db_conn conn)
    {
      if (this.gridBookedSales.ActiveRow != null && this.gridBookedSales.ActiveRow.Index != -1)
      {
        int BilagsType = 0;
        int BilagsNr = 0;
        // Both BilagsType and BilagsNr must parse as integers, otherwise the copy dialog is never
        // shown.
        if (this.gridBookedSales.ActiveRow != null && this.gridBookedSales.ActiveRow.Index != -1 &&
                  int.TryParse(this.gridBookedSales.ActiveRow.Cells["BilagsType"].Value.ToString(), out BilagsType) &&
                  int.TryParse(this.gridBookedSales.ActiveRow.Cells["BilagsNr"].Value.ToString(), out BilagsNr))
        {
          CopyInvoice _CopyInvoice = new CopyInvoice();
          _CopyInvoice.Text = "Kopier bilag " + BilagsNr.ToString();
          // The dialog opens with the text-line option off, the note prefilled with the source
          // number and the supplier option hidden and unchecked.
          _CopyInvoice.CbTextLineInfo.Checked = false;
          _CopyInvoice.tbNotat.Text = "Bilag nummer " + BilagsNr.ToString();
          _CopyInvoice.CbSupplierNo.Visible = false;
          _CopyInvoice.CbSupplierNo.Checked = false;
          _CopyInvoice.SetInvoiceStatus = FromModul.eDebitor;
          if (_CopyInvoice.ShowDialog() == DialogResult.OK)
          {
            DataTable dt;
            DataTable dt_lines;
            // These two columns are created once and added to the header table only, where they
            // default to false and an empty string.
            DataColumn colLocked = new DataColumn("Locked");
            colLocked.DataType = typeof(bool);
            colLocked.DefaultValue = false;

            DataColumn colLockedBy = new DataColumn("LockedBy");
            colLockedBy.DataType = typeof(string);
            colLockedBy.DefaultValue = "";

            int fak_Hvd_id = 0;
            int prompt_fak_hvd_id = 0;
            // The next number is drawn from the number series once, before the copy type is read,
            // and is shared by the new header and all its lines.
            int FakNr = db_no_serie_func.NummerSerie_Next_No(GlobalVar.ActiveId, "Salgsordre", "Salg", conn.da);
            int ny_BilagsType = 4;
            WaitFormSmall _runWaitForm = new WaitFormSmall();
            _runWaitForm.Show();
            int line_cnt = 0;
            int rows_cnt = 0;
            // "0" copies the document as it is; "1" copies it with amounts and quantities negated.
            // Any other value copies nothing.
            switch (_CopyInvoice.CbCopyType.Value.ToString())
            {
              case "0":
                _runWaitForm.SetLoaderText("Fakturahoved..");
                dt = new DataTable();
                // Only the first returned row is used as the header, so the lookup must return at
                // least one row; an empty result throws at Rows[0].
                dt = db_salgsbilag_func.get_all_fakhvd_by_id(FakHvd_id, conn.da);
                // These columns are dropped so the insert does not carry the source's values for
                // them over.
                dt.Columns.Remove("IsPrinted");
                dt.Columns.Remove("TransAkt");
                dt.Columns.Remove("AppUsers_id");
                dt.Columns.Remove("cdate");
                dt.Columns.Remove("unique_guid");
                dt.Columns.Add(colLocked);
                dt.Columns.Add(colLockedBy);
                // The copy gets the new type and number, today's dates and the status chosen in
                // the dialog, while Alfa1 records which number it was copied from.
                dt.Rows[0]["Bilagstype"] = ny_BilagsType;
                dt.Rows[0]["BilagsNr"] = FakNr;
                dt.Rows[0]["BilagsDato"] = DateTime.Now;
                dt.Rows[0]["ForfaldsDato"] = DateTime.Now;
                dt.Rows[0]["LeveringsDato"] = DateTime.Now;
                dt.Rows[0]["OrdreStatus"] = (string)_CopyInvoice.CbInvoiceStatus.Text;
                dt.Rows[0]["OrdreStatus_id"] = _CopyInvoice.CbInvoiceStatus.Value;
                dt.Rows[0]["Alfa1"] = "Kopi af " + BilagsNr.ToString();
                dt.Rows[0]["c_by"] = GlobalVar._CurrentUserId;
                dt.Rows[0]["c_date"] = System.DateTime.Now;

                dt.Rows[0]["m_by"] = GlobalVar._CurrentUserId;
                dt.Rows[0]["m_date"] = System.DateTime.Now;

                // Customer, currency, rate, tax code and bottom discount are read once from the
                // header and passed unchanged to the inventory call for every line; a DBNull
                // becomes an empty string or 0.
                string debiotr_no;
                debiotr_no = dt.Rows[0]["FakKundeNr"] != System.DBNull.Value ? dt.Rows[0]["FakKundeNr"].ToString() : ""; ;

                string debitor_navn;
                debitor_navn = dt.Rows[0]["FakKundeNavn"] != System.DBNull.Value ? dt.Rows[0]["FakKundeNavn"].ToString() : "";

                string valuta;
                valuta = dt.Rows[0]["Valuta"] != System.DBNull.Value ? dt.Rows[0]["Valuta"].ToString() : "";

                decimal kurs;
                kurs = dt.Rows[0]["Kurs"] != System.DBNull.Value ? (decimal)dt.Rows[0]["Kurs"] : 0.00m;

                int tax_code;
                tax_code = dt.Rows[0]["tax_code"] != System.DBNull.Value ? (int)dt.Rows[0]["tax_code"] : 0;

                decimal bundrabatpct = 0.00m;
                if (dt.Rows[0]["BundRabatPct"] != DBNull.Value) { decimal.TryParse(dt.Rows[0]["BundRabatPct"].ToString(), out bundrabatpct); }

                // A header without a VAT code takes it from the customer record when exactly one
                // customer matches the number; zero or several matches give 1.
                if (dt.Rows[0]["MomsKode"] == System.DBNull.Value)
                {
                  DataTable debitor = db_debitor_func.get_debitor_by_debitor_no(dt.Rows[0]["FakKundeNr"].ToString(), conn.da);
                  if (debitor.Rows.Count == 1)
                  {
                    dt.Rows[0]["MomsKode"] = debitor.Rows[0]["MomsKode"];
                  }
                  else
                  {
                    dt.Rows[0]["MomsKode"] = 1;
                  }
                }


                dt.TableName = "FAKHVD_TMP";
                // DoInsert returns the id of the new header row, which links every copied line to
                // the copy.
                fak_Hvd_id = ToolLib.DbFunctionsAll.DoInsert(dt,0,1,true);
                
                dt_lines = new DataTable();
                // The lines are read by the source header id, not by the new one.
                dt_lines = db_salgsbilag_func.get_all_faklin_to_copy_by_FakHvd_id(FakHvd_id, conn.da);
                dt_lines.TableName = "FAKLIN_TMP";
                dt_lines.Columns.Remove("TransAkt");
                dt_lines.Columns.Remove("AppUsers_id");
                dt_lines.Columns.Remove("cdate");
                dt_lines.Columns.Remove("unique_guid");
                dt_lines.Columns.Remove("line_action");

                // The optional note line uses LinieNr -1; here the table is not re-sorted, so it
                // is appended after the copied lines and keeps -1.
                if (_CopyInvoice.CbTextLineInfo.Checked)
                {
                  DataRow Newrow = dt_lines.NewRow();
                  Newrow["Company"] = GlobalVar.ActiveId;
                  Newrow["BilagsType"] = ny_BilagsType;
                  Newrow["BilagsNr"] = FakNr;
                  Newrow["LinieNr"] = -1;
                  Newrow["LinieType"] = 0;
                  // An empty note text falls back to "Kopi af" plus the source number.
                  Newrow["Betegnelse"] = _CopyInvoice.tbNotat.Text != "" ? _CopyInvoice.tbNotat.Text : "Kopi af " + BilagsNr.ToString();
                  Newrow["antal"] = 1;

                  Newrow["LeveringsDato"] = System.DateTime.Now;

                  Newrow["TransaktionsArt"] = "F";
                  Newrow["FakHvd_id"] = fak_Hvd_id;
                  Newrow["Avance"] = 0.00m;
                  Newrow["list_price"] = 0.00m;
                  dt_lines.Rows.Add(Newrow);
                }
                // Counters only feed the progress text, e.g. "3/12" while the third of twelve
                // lines is being processed.
                line_cnt = 0;
                rows_cnt = dt_lines.Rows.Count;

                bool opdater_lagerbeho = true;
                foreach (DataRow row in dt_lines.Rows)
                {
                  line_cnt += 1;
                  _runWaitForm.SetLoaderText("Opretter linje - [ Behandler Linje " + line_cnt.ToString() + "/" + rows_cnt.ToString() + "]..");

                  SalesLineTypes linieType;
                  linieType = SalesLineTypes.eVaren;
                  // A line with no type is treated as an item line, so it can still get inventory
                  // transactions if its stock code qualifies.
                  if (row["LinieType"] != DBNull.Value) { linieType = (SalesLineTypes)(short)row["LinieType"]; }
                  decimal antal = row["antal"] != DBNull.Value ? (decimal)row["antal"] : 0;
                  row["Bilagstype"] = ny_BilagsType;
                  row["BilagsNr"] = FakNr;
                  // Ordered, delivered, remaining and temporary delivered quantities all take the
                  // line quantity, while invoiced and delivery-note quantities start at zero; a
                  // null quantity becomes 0.
                  row["OrdreAntal"] = antal;
                  row["LevAntal"] = antal;
                  row["RestAntal"] = antal;
                  row["FakAntal"] = 0.00;
                  row["FlgseddelAntal"] = 0;
                  row["LevAntal_tmp"] = antal;
                  row["FakHvd_id"] = fak_Hvd_id;

                  Lagerkoder lagerKode;
                  lagerKode = Lagerkoder.eNone;
                  if (row["LagerKode"] != DBNull.Value) { lagerKode = (Lagerkoder)(int)row["LagerKode"]; }
          
                  long prompt_identification_number = 0;

                  // Inventory transactions are created only for item lines whose stock code is
                  // eLagerfort or eLagerfri; text lines and other codes skip this call.
                  if (opdater_lagerbeho == true && linieType == SalesLineTypes.eVaren)
                  {
                    if (lagerKode == Lagerkoder.eLagerfort || lagerKode == Lagerkoder.eLagerfri)
                    {
                      order_processing line_process_act = order_processing.eNone;
                      prompt_identification_number = 0;

                      InventoryFunctions.create_inven_transactions_from_order_lines(
                        GlobalVar.ActiveId,
                        row,
                        true,
                        line_process_act,
                        Inven_trans_line_status.eOpenSalesFak,
                        prompt_fak_hvd_id,
                        bundrabatpct,//BundRabatPct
                        ref prompt_identification_number,
                        debiotr_no,
                        debitor_navn,
                        0,//BilagsType
                        valuta,
                        kurs,
                        tax_code,
                        conn.da, conn.cn);
                    }                    
                  }

                  // The number returned through ref is stored on the line; lines that skipped the
                  // inventory call store 0.
                  row["identification_id"] = prompt_identification_number;

                  if (_CopyInvoice.CbSerieNo.CheckState != CheckState.Checked)
                  {
                    row["serial_number"] = "";
                  }

                  if (_CopyInvoice.CbBatchNo.CheckState != CheckState.Checked)
                  {
                    row["batch_number"] = "";
                  }

                  row["serial_number"] = "";
                  row["batch_number"] = "";

                  // A DBNull value prints as an empty string, which fails to parse, so a missing
                  // Avance or list price is written back as 0.00.
                  decimal Avance = 0.00m;
                  decimal.TryParse(row["Avance"].ToString(),out Avance);
                  row["Avance"] = Avance;

                  decimal list_price = 0.00m;
                  decimal.TryParse(row["list_price"].ToString(), out list_price);
                  row["list_price"] = list_price;
                  
                  
                }
                try
                {
                  // Columns are mapped by name, so their order in the DataTable need not match the
                  // destination table, but every remaining column must exist in FAKLIN_TMP.
                  using (System.Data.SqlClient.SqlBulkCopy bulkCopy = new System.Data.SqlClient.SqlBulkCopy(conn.cn))
                  {
                    bulkCopy.DestinationTableName = dt_lines.TableName;
                    foreach (var column in dt_lines.Columns)
                      bulkCopy.ColumnMappings.Add(column.ToString(), column.ToString());
                    bulkCopy.WriteToServer(dt_lines);
                  }
                
                  _runWaitForm.CloseWaitForm(10);
                  _runWaitForm.Dispose();
                  // Runs only after the bulk copy succeeds, using the new header id so it picks up
                  // the transactions created in the line loop.
                  InventoryFunctions.update_inventory_from_inven_transactions(fak_Hvd_id, "FAKLIN_TMP",conn.da);
                }
                catch (Exception f)
                {
                  // Any failure in the bulk copy or inventory update is shown with the message,
                  // exception data and inner exception; the header inserted earlier remains.
                  LandaroMessageBox.Show("Bilaget kunne ikke opdateres, fejl i prompt opdatering!" + "\n\n" + f.Message + " " +
                    f.Data?.ToString() + " " + f.InnerException?.ToString(), "www.vendor.example", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }


                break;
              case "1":
                _runWaitForm.SetLoaderText("Fakturahoved..");
                dt = new DataTable();
                dt = db_salgsbilag_func.get_all_fakhvd_by_id(FakHvd_id, conn.da);
                dt.Columns.Remove("IsPrinted");
                dt.Columns.Remove("TransAkt");
                dt.Columns.Remove("AppUsers_id");
                dt.Columns.Remove("cdate");
                dt.Columns.Remove("unique_guid");
                dt.Columns.Add(colLocked);
                dt.Columns.Add(colLockedBy);
                dt.Rows[0]["Bilagstype"] = ny_BilagsType;
                dt.Rows[0]["BilagsNr"] = FakNr;

                // Each header total is negated, e.g. Ialt 125.00 becomes -125.00, and a DBNull
                // total becomes 0.00; the RV and excise totals below follow the same rule.
                dt.Rows[0]["Subtotal"] = dt.Rows[0]["Subtotal"] != System.DBNull.Value ? (decimal)dt.Rows[0]["Subtotal"] * -1 : 0.00m;
                dt.Rows[0]["Momspligtigt"] = dt.Rows[0]["Momspligtigt"] != System.DBNull.Value ? (decimal)dt.Rows[0]["Momspligtigt"] * -1 : 0.00m;
                dt.Rows[0]["Moms"] = dt.Rows[0]["Moms"] != System.DBNull.Value ? (decimal)dt.Rows[0]["Moms"] * -1 : 0.00m;
                dt.Rows[0]["Ialt"] = dt.Rows[0]["Ialt"] != System.DBNull.Value ? (decimal)dt.Rows[0]["Ialt"] * -1 : 0.00m;
                dt.Rows[0]["Alfa1"] = "Kopi af " + BilagsNr.ToString();

                dt.Rows[0]["SubtotalRV"] = dt.Rows[0]["SubtotalRV"] != System.DBNull.Value ? (decimal)dt.Rows[0]["SubtotalRV"] * -1 : 0.00m;
                dt.Rows[0]["MomspligtigtRV"] = dt.Rows[0]["MomspligtigtRV"] != System.DBNull.Value ? (decimal)dt.Rows[0]["MomspligtigtRV"] * -1 : 0.00m;
                dt.Rows[0]["MomsRV"] = dt.Rows[0]["MomsRV"] != System.DBNull.Value ? (decimal)dt.Rows[0]["MomsRV"] * -1 : 0.00m;
                dt.Rows[0]["IaltRV"] = dt.Rows[0]["IaltRV"] != System.DBNull.Value ? (decimal)dt.Rows[0]["IaltRV"] * -1 : 0.00m;

                dt.Rows[0]["excise_tax_hvd"] = dt.Rows[0]["excise_tax_hvd"] != System.DBNull.Value ? (decimal)dt.Rows[0]["excise_tax_hvd"] * -1 : 0.00m;
                dt.Rows[0]["excise_tax_hvd_RV"] = dt.Rows[0]["excise_tax_hvd_RV"] != System.DBNull.Value ? (decimal)dt.Rows[0]["excise_tax_hvd_RV"] * -1 : 0.00m;

                // Unlike copy type "0", the document, due and delivery dates keep the source's
                // values, and the created and modified dates use today's date without a time.
                dt.Rows[0]["OrdreStatus"] = (string)_CopyInvoice.CbInvoiceStatus.Text;
                dt.Rows[0]["OrdreStatus_id"] = _CopyInvoice.CbInvoiceStatus.Value;


                dt.Rows[0]["c_by"] = GlobalVar._CurrentUserId;
                dt.Rows[0]["c_date"] = System.DateTime.Today;

                dt.Rows[0]["m_by"] = GlobalVar._CurrentUserId;
                dt.Rows[0]["m_date"] = System.DateTime.Today;

                string debiotr_no2;
                debiotr_no2 = dt.Rows[0]["FakKundeNr"] != System.DBNull.Value ? dt.Rows[0]["FakKundeNr"].ToString() : ""; ;

                string debitor_navn2;
                debitor_navn2 = dt.Rows[0]["FakKundeNavn"] != System.DBNull.Value ? dt.Rows[0]["FakKundeNavn"].ToString() : "";

                string valuta2;
                valuta2 = dt.Rows[0]["Valuta"] != System.DBNull.Value ? dt.Rows[0]["Valuta"].ToString() : "";

                decimal kurs2;
                kurs2 = dt.Rows[0]["Kurs"] != System.DBNull.Value ? (decimal)dt.Rows[0]["Kurs"] : 0.00m;

                int tax_code2;
                tax_code2 = dt.Rows[0]["tax_code"] != System.DBNull.Value ? (int)dt.Rows[0]["tax_code"] : 0;

                decimal bundrabatpct2 = 0.00m;
                if (dt.Rows[0]["BundRabatPct"] != DBNull.Value) { decimal.TryParse(dt.Rows[0]["BundRabatPct"].ToString(), out bundrabatpct2); }

                // Same VAT code fallback as copy type "0": the single matching customer's code,
                // otherwise 1.
                if (dt.Rows[0]["MomsKode"] == System.DBNull.Value)
                {
                  DataTable debitor = db_debitor_func.get_debitor_by_debitor_no(dt.Rows[0]["FakKundeNr"].ToString(), conn.da);
                  if (debitor.Rows.Count == 1)
                  {
                    dt.Rows[0]["MomsKode"] = debitor.Rows[0]["MomsKode"];
                  }
                  else
                  {
                    dt.Rows[0]["MomsKode"] = 1;
                  }
                }

                dt.TableName = "FAKHVD_TMP";
                fak_Hvd_id = ToolLib.DbFunctionsAll.DoInsert(dt,0,1,true);
                
                dt_lines = new DataTable();
                dt_lines = db_salgsbilag_func.get_all_faklin_to_copy_by_FakHvd_id(FakHvd_id, conn.da);
                dt_lines.TableName = "FAKLIN_TMP";
                dt_lines.Columns.Remove("TransAkt");
                dt_lines.Columns.Remove("AppUsers_id");
                dt_lines.Columns.Remove("cdate");
                dt_lines.Columns.Remove("unique_guid");
                dt_lines.Columns.Remove("line_action");
                // The note line is added with LinieNr -1 and quantity 1; the loop below negates
                // that quantity to -1 as for every other line.
                if (_CopyInvoice.CbTextLineInfo.Checked)
                {
                  DataRow Newrow = dt_lines.NewRow();
                  Newrow["Company"] = GlobalVar.ActiveId;
                  Newrow["BilagsType"] = ny_BilagsType;
                  Newrow["BilagsNr"] = FakNr;
                  Newrow["LinieNr"] = -1;
                  Newrow["LinieType"] = 0;
                  Newrow["Betegnelse"] = _CopyInvoice.tbNotat.Text != "" ? _CopyInvoice.tbNotat.Text : "-Kopi af " + BilagsNr.ToString();
                  Newrow["antal"] = 1;

                  Newrow["LeveringsDato"] = System.DateTime.Now;

                  Newrow["TransaktionsArt"] = "F";
                  Newrow["FakHvd_id"] = fak_Hvd_id;

                  dt_lines.Rows.Add(Newrow);
                }
                // Sorting by LinieNr moves the -1 note line to the front; ToTable keeps the source
                // table name, so the bulk copy still targets FAKLIN_TMP.
                DataView dv = new DataView(dt_lines);
                dv.Sort = "LinieNr";
                dt_lines = dv.ToTable();

                bool opdater_lagerbeho2 = true;
                line_cnt = 0;
                rows_cnt = 0;
                rows_cnt = dt_lines.Rows.Count;
                foreach (DataRow row in dt_lines.Rows)
                {
                  line_cnt += 1;
                  _runWaitForm.SetLoaderText("Opretter linje - [ Behandler Linje " + line_cnt.ToString() + "/" + rows_cnt.ToString() + "]..");
                  SalesLineTypes lineType = SalesLineTypes.eVaren;

                  if (row["LinieType"] != DBNull.Value) { lineType = (SalesLineTypes)(short)row["LinieType"]; }
                  
                  decimal antal;
                  // Quantity is negated, e.g. 4 becomes -4, and a null quantity becomes 0.
                  antal = row["antal"] != DBNull.Value ? (decimal)row["antal"] * -1 : 0;
                  row["BilagsType"] = ny_BilagsType;
                  row["BilagsNr"] = FakNr;
                  row["LinieNr"] = line_cnt - 1;

                  row["antal"] = antal;
                  // Line totals, VAT and fees are negated the same way as the header totals, with
                  // DBNull giving 0.00.
                  row["ialt"] = row["ialt"] != System.DBNull.Value ? (decimal)row["ialt"] * -1 : 0.00m;
                  row["Moms"] = row["Moms"] != System.DBNull.Value ? (decimal)row["Moms"] * -1 : 0.00m;

                  row["ialtRV"] = row["ialtRV"] != System.DBNull.Value ? (decimal)row["ialtRV"] * -1 : 0.00m;
                  row["MomsRV"] = row["MomsRV"] != System.DBNull.Value ? (decimal)row["MomsRV"] * -1 : 0.00m;

                  row["AfgiftPrLine"] = row["AfgiftPrLine"] != System.DBNull.Value ? (decimal)row["AfgiftPrLine"] * -1 : 0.00m;
                  row["AfgiftPrLineRV"] = row["AfgiftPrLineRV"] != System.DBNull.Value ? (decimal)row["AfgiftPrLineRV"] * -1 : 0.00m;

                  // The negated quantity fills ordered, delivered, remaining and temporary
                  // delivered quantities; invoiced and delivery-note quantities start at zero.
                  row["OrdreAntal"] = antal;
                  row["LevAntal"] = antal;
                  row["RestAntal"] = antal;
                  row["FakAntal"] = 0.00;
                  row["FlgseddelAntal"] = 0;
                  row["LevAntal_tmp"] = antal;
                  row["FakHvd_id"] = fak_Hvd_id;
                  
                  Lagerkoder lagerKode = Lagerkoder.eNone;
                  if (row["LagerKode"] != DBNull.Value) { lagerKode = (Lagerkoder)(int)row["LagerKode"]; }

                  long prompt_produktions_nr = 0;

                  // Same rule as copy type "0": only item lines with stock code eLagerfort or
                  // eLagerfri get inventory transactions, here from the negated quantities.
                  if (opdater_lagerbeho2 == true && lineType == SalesLineTypes.eVaren)
                  {
                    if (lagerKode == Lagerkoder.eLagerfort || lagerKode == Lagerkoder.eLagerfri)
                    {
                      order_processing line_process_act = order_processing.eNone;
                      prompt_produktions_nr = 0;

                      InventoryFunctions.create_inven_transactions_from_order_lines(
                          GlobalVar.ActiveId,
                          row,
                          true,
                          line_process_act,
                          Inven_trans_line_status.eOpenSalesFak,
                          prompt_fak_hvd_id,
                          bundrabatpct2,//BundRabatPct
                          ref prompt_produktions_nr,
                          debiotr_no2,
                          debitor_navn2,
                          0,//BilagsType
                          valuta2,
                          kurs2,
                          tax_code2,
                          conn.da, conn.cn);
                    }
                  }

                  // The ref result is stored on the line, or 0 when no transactions were created.
                  row["identification_id"] = prompt_produktions_nr;

                  if (_CopyInvoice.CbSerieNo.CheckState != CheckState.Checked)
                  {
                    row["serial_number"] = "";
                  }

                  if (_CopyInvoice.CbBatchNo.CheckState != CheckState.Checked)
                  {
                    row["batch_number"] = "";
                  }

                  row["serial_number"] = "";
                  row["batch_number"] = "";

                  // Missing Avance and list price values become 0.00 through the failed parse of
                  // an empty string.
                  decimal Avance = 0.00m;
                  decimal.TryParse(row["Avance"].ToString(), out Avance);
                  row["Avance"] = Avance;

                  decimal list_price = 0.00m;
                  decimal.TryParse(row["list_price"].ToString(), out list_price);
                  row["list_price"] = list_price;
                }
                try
                {
                  // Same name-based bulk copy as copy type "0", writing the sorted and renumbered
                  // table.
                  using (System.Data.SqlClient.SqlBulkCopy bulkCopy = new System.Data.SqlClient.SqlBulkCopy(conn.cn))
                  {
                    bulkCopy.DestinationTableName = dt_lines.TableName;
                    foreach (var column in dt_lines.Columns)
                      bulkCopy.ColumnMappings.Add(column.ToString(), column.ToString());
                    bulkCopy.WriteToServer(dt_lines);
                  }

                  _runWaitForm.CloseWaitForm(10);
                  _runWaitForm.Dispose();
                  // Inventory is updated from the transactions of the new header only after all
                  // lines are written.
                  InventoryFunctions.update_inventory_from_inven_transactions(fak_Hvd_id, "FAKLIN_TMP",conn.da);
                }
                catch (Exception f)
                {
                  LandaroMessageBox.Show("Bilaget kunne ikke opdateres, fejl i prompt opdatering!" + "\n\n" + f.Message + " " +
                    f.Data?.ToString() + " " + f.InnerException?.ToString(), "www.vendor.example", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }

                break;
              default:
                break;
            }
            // The alert reports the source number and the number drawn for the copy.
            MessageBoxLandaro_popup.Show(ultraDesktopAlert1, "Kopier faktura", "Der er lavet en kopi af: " + BilagsNr.ToString() + "\n" +
              "Salgsfaktura kopi har fået nummer " + FakNr.ToString(), "KopierFaktura", "BogførteSalg", new System.Drawing.Size(300, 200));
          }
          else
          {
            // A cancelled copy dialog re-enables the form and nothing is written.
            this.Enabled = true;
          }
        }
      }
    }

    /// <summary>
    /// Reloads the grid behind a wait form, which is stored in the form's _runWaitForm field rather
    /// than a local.
    /// </summary>
    private void ToolClick_refresh()
    {
      _runWaitForm = new WaitFormSmall();
      _runWaitForm.Show();
      _runWaitForm.SetLoaderText("Opdater.. [ Bogførte salgbilag ]..", 200);
      // The wait form is shown before this call and closed after it, so the progress texts frame
      // the whole reload.
      refresh_grid(true, true);
      _runWaitForm.SetLoaderText("Opdater.. Succesfuldt..  [ 'ok' ]", 200);
      _runWaitForm.CloseWaitForm(200);
      _runWaitForm.Dispose();
    }
    
  }
}
