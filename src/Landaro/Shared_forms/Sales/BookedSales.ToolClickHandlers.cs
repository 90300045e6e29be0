/*
 * Handlers behind the booked-sales form's toolbar and local menu. Edit unlocks a fixed set of
 * invoice-header fields. Save and cancel lock them again and push the bound data through
 * DbFunctionsAll.DoInsertUpdateCancel. Edit passes "save" and "cancel" as the first list to
 * MenuClass.ToolbarManagerEnableDisable, while save and cancel pass them as the second, so the
 * calls mirror each other and edit is expected to come before save or cancel. The other handlers
 * read cells of gridBookedSales.ActiveRow (BilagsNr, ProjNr, FakKundeNr, id, TransAkt) to open
 * overview, document, history and transaction dialogs, or to export and print. They share the
 * form's StartDate, EndDate and _runWaitForm fields.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinEditors;
using Landaro.DAL;
using Landaro.Utilities;
using Landaro.Functions;
using Landaro.Utilities.Loader;
using Infragistics.Win.UltraWinExplorerBar;
using Landaro.Reports;
using Exception = System.Exception;
using DialogResult = System.Windows.Forms.DialogResult;
using Landaro.Utilities.EF;
using Landaro.Utilities.EF.Queries;
using Infragistics.Win.UltraWinGrid.ExcelExport;
using Infragistics.Win;
using Infragistics.Documents.Excel;
using System.Linq;

using SelectFromToDates = GlobalFormLib.SelectFromToDates;
using MessageBoxLandaro_popup = Landaro.Utilities.MessageBoxLandaro_popup;
namespace Landaro.Shared_forms.Sales
{
  public partial class BookedSales : Form
  {
    #region toolbar eventhandlers

    /// <summary>
    /// Unlocks the EAN, EAN contact, PDF mail address, EAN finance account and customer reference
    /// boxes, the document check boxes and the task type combo; the two invoice send buttons stay
    /// disabled until save or cancel re-enables them.
    /// </summary>
    private void ToolClick_edit()
    {
      tbEAN.Enabled = true;
      tbEAN.ReadOnly = false;
      tbEankontakt.Enabled = true;
      tbEankontakt.ReadOnly = false;
      tbPDFMailAdresse.Enabled = true;
      tbPDFMailAdresse.ReadOnly = false;
      tbEanFinKonto.Enabled = true;
      tbEanFinKonto.ReadOnly = false;
      tbKundeRef.Enabled = true;
      tbKundeRef.ReadOnly = false;

      btn_e_faktura.Enabled = false;
      btn_pdf_faktura.Enabled = false;

      cbOIODoc.Enabled = true;
      cbPDFDoc.Enabled = true;
      CbxAllowPaidFromPos.Enabled = true;

      //salgsbehandler
      if (GlobalVar._CurrentUserRole == 0)
      {
        // The sales person combo is only unlocked when the current user role is 0; for any other
        // role it keeps its previous state.
        cb_SalesPerson.Enabled = true;
        cb_SalesPerson.ReadOnly = false;
      }

      if (LicenseUtils.Departments)
      {
        // The departments combo is only touched when the departments license flag is set, and save
        // and cancel apply the same condition when locking it.
        cbDepartments.Enabled = true;
        cbDepartments.ReadOnly = false;
      }

      //faktura type
      CbTaskType.Enabled = true;
      CbTaskType.ReadOnly = false;

      //
      // Manage buttons from this point
      // 
      MenuClass.ToolbarManagerEnableDisable("save|" + "cancel", "print|" + "copy|" + "refresh|" + "edit", ultraToolbarsManager1);

      // Both SelectedTab and ActiveTab are set to the tab at index 1, so the tab control shows and
      // activates the same tab while editing.
      if (TcMain.SelectedTab.Index != 1)  //purchase header tab  
      {
        TcMain.SelectedTab = TcMain.Tabs[1];
        TcMain.ActiveTab = TcMain.Tabs[1];
      }
    }

    /// <summary>
    /// Saves only when the grid has an active row whose index is not -1; with no active row nothing
    /// is written, and the fields and toolbar stay in edit mode.
    /// </summary>
    private void ToolClick_save()
    {
      // manage buttons from this point
      if (gridBookedSales.ActiveRow != null)
      {
        if (gridBookedSales.ActiveRow.Index != -1)
        {
          // Writes the pending changes of the binding source and dataset for table "FAKHVD", using
          // "id" as the key column; the remaining arguments are passed unchanged to the shared
          // helper.
          ToolLib.DbFunctionsAll.DoInsertUpdateCancel("save", bs, _ds, "FAKHVD", 1, true, "id");

          //
          //  Textboxes 
          // 
          tbEAN.Enabled = false;
          tbEAN.ReadOnly = true;

          tbEankontakt.Enabled = false;
          tbEankontakt.ReadOnly = true;

          tbPDFMailAdresse.Enabled = false;
          tbPDFMailAdresse.ReadOnly = true;

          tbEanFinKonto.Enabled = false;
          tbEanFinKonto.ReadOnly = true;

          tbKundeRef.Enabled = false;
          tbKundeRef.ReadOnly = true;

          btn_e_faktura.Enabled = true;
          btn_pdf_faktura.Enabled = true;

          // Locks the same controls that ToolClick_edit unlocked, in the same order, so edit and
          // save stay symmetric.
          cbOIODoc.Enabled = false;
          cbPDFDoc.Enabled = false;
          CbxAllowPaidFromPos.Enabled = false;

          if (GlobalVar._CurrentUserRole == 0)
          {
            cb_SalesPerson.Enabled = false;
            cb_SalesPerson.ReadOnly = true;
          }

          if (LicenseUtils.Departments)
          {
            cbDepartments.Enabled = false;
            cbDepartments.ReadOnly = true;
          }

          CbTaskType.Enabled = false;
          CbTaskType.ReadOnly = true;

          // Mirrors the edit call: print, copy, refresh and edit go in the first list and save and
          // cancel in the second.
          MenuClass.ToolbarManagerEnableDisable("print|" + "copy|" + "refresh|" + "edit", "save|" + "cancel", ultraToolbarsManager1);

          // Set focus and select the row
          if (gridBookedSales.ActiveRow != null)
          {
            // The row is selected and the grid focused again, so keyboard navigation continues
            // from the saved row.
            gridBookedSales.ActiveRow.Selected = true;
            gridBookedSales.Focus();
          }
        }
      }
    }

    /// <summary>
    /// Unlike save, cancel runs without checking the active row: it always discards through the
    /// helper with "Cancel" and always locks the fields and resets the toolbar.
    /// </summary>
    private void ToolClick_cancel()
    {
      ToolLib.DbFunctionsAll.DoInsertUpdateCancel("Cancel", bs, _ds, "FAKHVD", 1, true, "id");

      //
      //  Textboxes 
      // 
      tbEAN.Enabled = false;
      tbEAN.ReadOnly = true;

      tbEankontakt.Enabled = false;
      tbEankontakt.ReadOnly = true;

      tbPDFMailAdresse.Enabled = false;
      tbPDFMailAdresse.ReadOnly = true;

      tbEanFinKonto.Enabled = false;
      tbEanFinKonto.ReadOnly = true;

      tbKundeRef.Enabled = false;
      tbKundeRef.ReadOnly = true;

      btn_e_faktura.Enabled = true;
      btn_pdf_faktura.Enabled = true;

      cbOIODoc.Enabled = false;
      cbPDFDoc.Enabled = false;
      CbxAllowPaidFromPos.Enabled = false;


      if (GlobalVar._CurrentUserRole == 0)
      {
        cb_SalesPerson.Enabled = false;
        cb_SalesPerson.ReadOnly = true;
      }

      if (LicenseUtils.Departments)
      {
        cbDepartments.Enabled = false;
        cbDepartments.ReadOnly = true;
      }

      CbTaskType.Enabled = false;
      CbTaskType.ReadOnly = true;

      MenuClass.ToolbarManagerEnableDisable("print|" + "copy|" + "refresh|" + "edit", "save|" + "cancel", ultraToolbarsManager1);
    }

    /// <summary>
    /// Opens the contribution-margin overview for the active invoice, either for that invoice alone
    /// or for its whole work order. It needs an active row whose index is not -1, and the nested
    /// checks repeat the same test.
    /// </summary>
    private void ToolClick_salesdb(db_conn conn)
    {
      // manage buttons from this point
      if (gridBookedSales.ActiveRow != null)
      {
        if (gridBookedSales.ActiveRow.Index != -1)
        {
          // manage buttons from this point
          if (gridBookedSales.ActiveRow != null)
          {
            if (gridBookedSales.ActiveRow.Index != -1)
            {
              int BilagsNr = 0;
              // TryParse leaves 0 when a cell is not numeric, and a DBNull cell's ToString gives
              // an empty string, so it also ends as 0.
              int.TryParse(gridBookedSales.ActiveRow.Cells["BilagsNr"].Value.ToString(), out BilagsNr);

              int ProjNr = 0;
              int.TryParse(gridBookedSales.ActiveRow.Cells["ProjNr"].Value.ToString(), out ProjNr);

              int in_createdFrom = 0;
              int.TryParse(gridBookedSales.ActiveRow.Cells["CreatedFrom"].Value.ToString(), out in_createdFrom);
              FakturaCreatedFrom createdFrom = FakturaCreatedFrom.KalkyleHeader;
              // The initializer is replaced at once by the parsed cell value cast to
              // FakturaCreatedFrom; a non-numeric cell gives the enum value for 0.
              createdFrom = (FakturaCreatedFrom)in_createdFrom;

              bool SalesOrWorkOrder = false;
              bool opghvd_tmp = false;
              // GetVareNewList is called with the active status before either overview dialog is
              // created.
              DBVareFunc.GetVareNewList(active_status.Aktiv);

              // The work-order choice is offered only when the invoice has a project number above
              // 0 and was created from a work order; in every other case SalesOrWorkOrder stays
              // false and the single-invoice overview is shown.
              if ((ProjNr > 0) && (createdFrom == FakturaCreatedFrom.WorkOrder))
              {
                DataTable dt_work_order = new DataTable();
                // The first lookup takes the project number; only if it returns no rows is
                // get_opghvd tried, and opghvd_tmp is set just on that second path.
                dt_work_order = db_work_order_func.get_opghvd_tmp_on_annex_no(0, ProjNr, conn.da);

                if (dt_work_order.Rows.Count == 0)
                {
                  dt_work_order = db_work_order_func.get_opghvd(0, ProjNr, conn.da);
                  opghvd_tmp = true;
                }

                if (dt_work_order.Rows.Count > 0)
                {
                  // Yes shows the figures for the whole work order and No shows them for this
                  // invoice only; when neither lookup found rows, no question is asked.
                  if (LandaroMessageBox.Show("Denne faktura er tilknyttet en arbejdsordre\n\nVil du se DB/DG for hele arbejdeordre " + ProjNr.ToString() +
                                          "?\n\nJA:  Så vises DB/DG for hele arbejdsordre!\nNej: Så vises DB/DG kun for denne faktura!", "Valg mulighed", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                  {
                    SalesOrWorkOrder = true;
                  }
                  else
                  {
                    SalesOrWorkOrder = false;
                  }
                }
                else
                {
                  SalesOrWorkOrder = false;
                }
              }


              // Example: ProjNr 512 created from a work order, found only by the second lookup,
              // with the user answering Yes, gives a WorkOrder_tmp overview for project 512.
              if (SalesOrWorkOrder)
              {
                int search_id = 0;

                // Invoice is the default type for the work-order overview; it becomes
                // WorkOrder_tmp only when the second lookup supplied the rows.
                ShowDBType showType = ShowDBType.Invoice;

                // arbejdsordre 
                if (opghvd_tmp)
                  showType = ShowDBType.WorkOrder_tmp;

                // The work-order overview is keyed on the project number, with 0 and a search id
                // of 0 as the remaining arguments.
                Landaro.Functions.Sales_overview f_so = new Functions.Sales_overview(showType, ProjNr, 0, search_id);
                f_so.ShowDialog();
                bool wasedited = f_so._checkVareTypeFejl;
                f_so.Dispose();
              }
              else
              {
                // The single-invoice overview is keyed on the voucher number and the row's FAKHVD
                // id, with ShowDBType.NotComme and 4 as fixed arguments.
                int BilagsNr_fakhvd_id = 0;
                int.TryParse(gridBookedSales.ActiveRow.Cells["id"].Value.ToString(), out BilagsNr_fakhvd_id);

                // VIS KUN ENKLTE FAKTURA (DISPLAY AND PRINT DONE BASED ON - FAKHVD BILAGSNR.)
                Landaro.Functions.Sales_overview f_so = new Functions.Sales_overview(ShowDBType.NotComme, BilagsNr, 4, BilagsNr_fakhvd_id);
                f_so.ShowDialog();
                bool wasedited = f_so._checkVareTypeFejl;
                f_so.Dispose();
              }
            }
          }
        }
      }
    }

    /// <summary>
    /// Shows the documents attached to the active booked invoice, but only when the documents
    /// license flag is set; without it, an information box explains that the license is required.
    /// </summary>
    private void ToolClick_documents()
    {
      //
      //Hvis den aktive rekke ikke står på Insert line skal Document kunne vises
      //
      if (gridBookedSales.ActiveRow != null)
      {
        if (gridBookedSales.ActiveRow.Index != -1)
        {
          //
          // Check license
          // 
          if (LicenseUtils.Documents)
          {
            // manage buttons from this point
            if (gridBookedSales.ActiveRow != null)
            {
              if (gridBookedSales.ActiveRow.Index >= 0)
              {
                //
                // Show documents popup window
                //
                DocumentsPopup fd = new DocumentsPopup(DocumentFromModule.Sales,
                                                       DocumentFromSubModule.BookedSales,
                                                       gridBookedSales.ActiveRow.Cells["FakKundeNr"].Value.ToString(),
                                                       gridBookedSales.ActiveRow.Cells["BilagsNr"].Value.ToString());

                // The heading combines the invoice number, the customer number in brackets and the
                // customer name.
                fd.lNavnDocumentFrom.Text = "Dokumenter: Faktura nr. " + 
                                            gridBookedSales.ActiveRow.Cells["BilagsNr"].Value.ToString() + 
                                            "  - Debitor: (" + 
                                            gridBookedSales.ActiveRow.Cells["FakKundeNr"].Value.ToString() + 
                                            ") " + 
                                            gridBookedSales.ActiveRow.Cells["FakKundeNavn"].Value.ToString();

                // The popup opens without auto-opening a single document, without deleting, and
                // with an empty folder path and prefix.
                fd.AutoOpenSingleDoc = false;
                fd.AllowDelete = false;
                fd.DocFolderPath = "";
                fd.Prefix = "";

                // show form
                fd.ShowDialog();
              }
              else
                LandaroMessageBox.Show("Ordre ikke valgt!!", "Vælg en ordre, og prøv igen!", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
          }
          else
            LandaroMessageBox.Show("LANDARO Licens tjek!\n" + 
                                "Licens til dokumenter kræves til dette menupunkt!\n\n" +
                                "Kontakt din LANDARO forhandler for yderligere information", 
                                "www.erp-vendor.example", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }
      }
    }

    /// <summary>
    /// Shows the document history for an invoice. The key is the FakHvd_id passed by the caller,
    /// not a cell of the active row, and the module pair is Sales and Order. It requires the
    /// sales-order-flow license flag.
    /// </summary>
    private void ToolClick_historyflow(int FakHvd_id)
    {
      //
      //Hvis den aktive rekke ikke står på Insert line skal Document kunne vises
      //
      if (gridBookedSales.ActiveRow != null)
      {
        if (gridBookedSales.ActiveRow.Index != -1)
        {
          //
          // Check license
          // 
          if (LicenseUtils.SalesOrderflow)
          {
            // manage buttons from this point
            if (gridBookedSales.ActiveRow != null)
            {
              if (gridBookedSales.ActiveRow.Index >= 0)
              {
                // The customer number still comes from the active row, so the caller's id and the
                // active row are expected to belong to the same invoice.
                DocumentsHistory fd = new DocumentsHistory(DocumentFromModule.Sales,
                                                           DocumentFromSubModule.Order,
                                                           gridBookedSales.ActiveRow.Cells["FakKundeNr"].Value.ToString(),
                                                           FakHvd_id.ToString(),
                                                           true);

                fd.lNavnDocumentFrom.Text = "Dokumenter: Faktura nr. " +
                                            gridBookedSales.ActiveRow.Cells["BilagsNr"].Value.ToString() +
                                            "  - Debitor: (" +
                                            gridBookedSales.ActiveRow.Cells["FakKundeNr"].Value.ToString() +
                                            ") " +
                                            gridBookedSales.ActiveRow.Cells["FakKundeNavn"].Value.ToString();

                // show form
                fd.ShowDialog();
              }
              else
                MessageBoxLandaro_popup.Show(ultraDesktopAlert1, "Historik", "Vælg en faktura, og prøv igen!", "Historik", "BogførteSalg", new Size(300, 200));
            }
          }
          else
            LandaroMessageBox.Show("LANDARO Licens tjek!\n" + 
                                "Licens til Salgsordre modul kræves til dette menupunkt!\n\n" +
                                "Kontakt din LANDARO forhandler for yderligere information", 
                                "www.erp-vendor.example", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }
      }
    }

    #endregion

    #region Local events

    /// <summary>
    /// Toggles the local menu panel and moves focus to whichever control is left visible: the menu
    /// when it opens, the grid when it closes.
    /// </summary>
    private void ToolClick_localmenu()
    {
      if (local_menu_splitter.Collapsed == true)
      {
        local_menu_splitter.Collapsed = false;
        local_menu.Focus();
      }
      else
      {
        local_menu_splitter.Collapsed = true;
        gridBookedSales.Focus();
      }
    }

    /// <summary>
    /// Lets the user pick the list period. The dialog starts with the current StartDate and
    /// EndDate, and the period fields change only when the dialog returns OK.
    /// </summary>
    private void ToolClick_Periode()
    {
      try
      {
        using (SelectFromToDates form = new SelectFromToDates())
        {
          form.dtpListStartDate.DateTime = StartDate;
          form.dtpListSlutDate.DateTime = EndDate;

          DateTime firstDate;
          // If GlobalVar.FromYear does not parse, TryParse leaves firstDate at DateTime.MinValue,
          // and that value is passed as the fiscal year start.
          DateTime.TryParse(GlobalVar.FromYear, out firstDate);

          form.ThisFiscalYear_start = firstDate;

          if (form.ShowDialog() == DialogResult.OK)
          {
            StartDate = form.dtpListStartDate.DateTime;
            EndDate = form.dtpListSlutDate.DateTime;

            // After a confirmed change the grid is reloaded with the new period; cancelling the
            // dialog leaves the dates and the grid as they were.
            refresh_grid(true, false);
          }
        }
      }
      catch (Exception ex)
      {
        // Errors are logged with a time stamp that has slashes and spaces replaced by underscores
        // and colons removed, so the stamp can be used as a file-name part.
        Landaro.Utilities.Log_files.Error_log_email("TryCatch", 
                                                 DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), 
                                                 "BookedSales.cs ToolClick_Periode (#FULL)", ex, "");
      }
    }

    /// <summary>
    /// Opens the transaction viewer for the active row's TransAkt value. An empty cell shows a
    /// not-found message, a value of 0 or below shows a cannot-show message, and a value that
    /// long.Parse rejects lands in the inner catch.
    /// </summary>
    private void ToolClick_Transakt()
    {
      try
      {
        if (gridBookedSales.ActiveRow != null)
        {
          if (gridBookedSales.ActiveRow.Cells["TransAkt"].Value.ToString() != "")
          {
            try
            {
              if (long.Parse(gridBookedSales.ActiveRow.Cells["TransAkt"].Value.ToString()) > 0)
              {
                // The viewer is opened non-modally as a child of this form's MDI parent, so
                // several transactions can be open at once.
                TransAktShow TransVisning = new Landaro.Functions.TransAktShow(long.Parse(gridBookedSales.ActiveRow.Cells["TransAkt"].Value.ToString()))
                {
                  Text = "TransaktionsId ( " + gridBookedSales.ActiveRow.Cells["TransAkt"].Value.ToString() + " )",
                  MdiParent = this.MdiParent,
                  StartPosition = FormStartPosition.CenterScreen,
                  Top = 0,
                  Left = 0,
                };

                TransVisning.Show();
              }
              else
              {
                LandaroMessageBox.Show("Transaktionsid 0 kan ikke vises!", "www.erp-vendor.example", MessageBoxButtons.OK, MessageBoxIcon.Information);
              }
            }
            catch
            {
              LandaroMessageBox.Show("Fejl, prøv igen!", "www.erp-vendor.example", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
          }
          else
          {
            LandaroMessageBox.Show("Transaktionsid findes ikke!", "www.erp-vendor.example", MessageBoxButtons.OK, MessageBoxIcon.Information);
          }
        }
      }
      catch
      {
        LandaroMessageBox.Show("Fejl, prøv igen!", "www.erp-vendor.example", MessageBoxButtons.OK, MessageBoxIcon.Error);
      }
    }

    /// <summary>
    /// The splitter is collapsed first, so the local menu closes for any item; a key without a case
    /// does nothing more.
    /// </summary>
    private void local_menu_ItemClick(object sender, ItemEventArgs e)
    {
      local_menu_splitter.Collapsed = true;

      switch (e.Item.Key)
      {
        case "list_to_excel":
          #region "Export to Excel"
          // A wait form is shown during the export and is closed and disposed on both the success
          // and the failure path.
          _runWaitForm = new WaitFormSmall();
          _runWaitForm.Show();
          _runWaitForm.SetLoaderText("Eksporter til Excel", 5);

          string MenuFilepath = "";
          // The export returns the written file's path through the ref argument, and that path is
          // only used when the export reports success.
          if (Landaro.Utilities.Grid_export.excel(gridBookedSales, ref MenuFilepath))     //output files to excel 
          {
            _runWaitForm.SetLoaderText("Eksporter til Excel.. Udført");

            if (LandaroMessageBox.Show("Ønsker du at åbne filen i Excel?", "Åbne fil i Excel", MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
              // Process.Start on the file path lets the shell open the file with the program
              // associated with its type.
              System.Diagnostics.Process.Start(MenuFilepath);
            }
          }
          else
          {
            _runWaitForm.SetLoaderText("Eksport [ 'Fejl' ]", 500);
          }

          _runWaitForm.CloseWaitForm(100);
          _runWaitForm.Dispose();
          #endregion
          break;

        case "lines_to_excel":
          #region "Export to Excel - Lines"
          // Exporting lines needs an active header row whose index is not -1, and it exports
          // gridVarelinjer as it currently stands.
          if (gridBookedSales.ActiveRow != null && gridBookedSales.ActiveRow.Index != -1)
          {
            _runWaitForm = new WaitFormSmall();
            _runWaitForm.Show();
            _runWaitForm.SetLoaderText("Eksporter til Excel", 5);

            string LinesMenuFilepath = "";
            if (Landaro.Utilities.Grid_export.excel(gridVarelinjer, ref LinesMenuFilepath))     //output files to excel 
            {
              _runWaitForm.SetLoaderText("Eksporter til Excel.. Udført");

              if (LandaroMessageBox.Show("Ønsker du at åbne filen i Excel?", "Åbne fil i Excel", MessageBoxButtons.YesNo) == DialogResult.Yes)
              {
                System.Diagnostics.Process.Start(LinesMenuFilepath);
              }
            }
            else
            {
              _runWaitForm.SetLoaderText("Eksport [ 'Fejl' ]", 500);
            }

            _runWaitForm.CloseWaitForm(100);
            _runWaitForm.Dispose();
          }
          #endregion
          break;

        case "PrintTransactions":
          #region "Print Transactions"
          // skip starts as true, so the report is printed unless the user answers No to the
          // large-selection question.
          bool skip = true;
          bool ishidden = false;
          UltraGridBand band = null;
          try
          {
            using (new db_conn())
            {
              //
              // Print Invoice and transAkt
              //
              band = gridBookedSales.DisplayLayout.Bands[0];

              // The TransAkt column is unhidden before the visible-grid copy is taken, because
              // GridVisibleToDataTable only carries visible columns and the loop below reads
              // dr["TransAkt"]. The previous hidden state is kept in ishidden and restored
              // afterwards.
              if (band.Columns.Exists("TransAkt"))
              {
                ishidden = band.Columns["TransAkt"].Hidden;
                band.Columns["TransAkt"].Hidden = false;
              }

              DataTable SalesJournal = new DataTable("FAKHVD");

              // The visible grid rows become the sales journal table, so the period and grid
              // filters decide which invoices are printed.
              SalesJournal = grid_tools.GridVisibleToDataTable(gridBookedSales);
              SalesJournal.TableName = "FAKHVD";
              SalesJournal.AcceptChanges();

              //
              // Print Sales Journal
              //
              _runWaitForm = new WaitFormSmall();
              _runWaitForm.Show();
              _runWaitForm.SetLoaderText("Generere salgsjournal UDSKRIFT.");

              DataTable fakturadt = new DataTable("FAKHVD");
              DataTable finansdt = new DataTable("Finansposter");

              List<FAKHVD> faktura;
              List<Finansposter> transakt;

              _runWaitForm.SetLoaderText("Laver lidt med transaktionsnummer");
              List<long> TransActList = new List<long>();

              // Only TransAkt values above 0 are collected; rows without a transaction id or with
              // a non-numeric one are left out, and repeated ids do no harm to the Contains
              // filters.
              foreach (DataRow dr in SalesJournal.Rows)
              {
                int transid = 0;
                int.TryParse(dr["TransAkt"].ToString(), out transid);

                if (transid > 0)
                  TransActList.Add(transid);
              }

              using (LandaroSalesOrdersEntities sales = new LandaroSalesOrdersEntities(EF_Tools.ChangeConnStr("LandaroSalesOrdersEntities")))
              {
                _runWaitForm.SetLoaderText("Henter faktura ud fra Transaktionsnummer");
                // Invoices and finance entries are both limited to the active company and to the
                // collected transaction ids.
                faktura = sales.FAKHVD.Where(w => w.TransAkt != null && (w.Company.Equals(GlobalVar.ActiveId) && TransActList.Contains(w.TransAkt.Value))).ToList();

                _runWaitForm.SetLoaderText("Henter finansposter ud fra Transaktionsnummer");
                transakt = sales.Finansposter.Where(w => w.TransAkt != null && (w.Company.Equals(GlobalVar.ActiveId) && TransActList.Contains(w.TransAkt.Value))).ToList();

                //
                // Do not import huge amount of items (plz use periode)
                //
                if (SalesJournal.Rows.Count > 1000)
                {
                  // The question appears when the grid has more than 1000 rows; both queries have
                  // already run, so the message can show the counts that were fetched.
                  if (LandaroMessageBox.Show("Der er valgt " + faktura.Count.ToString() + " faktura samt " + transakt.Count.ToString() + " tilhørende transaktioner!" + Environment.NewLine + "Med den mængde poster vil det tag nået tid at samle udskriften" + Environment.NewLine + Environment.NewLine + "Hvis du ønsker poster fra en mindre periode kan du ændre visning af faktura ved at indtaste den ønsket periode i menuenpunket \"Periode\"" + Environment.NewLine + "Vil du fortsætte?", "Servicemeddelse:", MessageBoxButtons.YesNo, MessageBoxIcon.Information) == DialogResult.Yes)
                    skip = true;
                  else
                    skip = false;
                }

                // GO!
                if (skip)
                {
                  // The entity lists are converted to DataTables named "FAKHVD" and
                  // "Finansposter", the table names passed to the report; when the user declines,
                  // both tables stay empty and nothing is printed.
                  fakturadt = ListConverter.ListConverter_ToDataTable(faktura, "FAKHVD");
                  fakturadt.TableName = "FAKHVD";

                  finansdt = ListConverter.ListConverter_ToDataTable(transakt, "Finansposter");
                  finansdt.TableName = "Finansposter";
                }
              }
            
              // The wait form is closed before the report is printed.
              _runWaitForm.CloseWaitForm(200);
              _runWaitForm.Dispose();

              if (skip)
              {
                //
                // Print report
                //
                string viewXmlSchema = "dk";
                // The report layout is looked up by the name "FakturaTransAkt" with the "dk"
                // schema, and the same schema is passed again to the print call.
                ReportDetailData ReportInvoiceTranAkt = ReportDetail.GetReportDetail(null,
                                                                                     "FakturaTransAkt",
                                                                                     null,
                                                                                     null,
                                                                                     null,
                                                                                     viewXmlSchema);
                ReportsSales drpsales = new ReportsSales(ReportInvoiceTranAkt, false, false);
                drpsales.Print_Sales_Journal_with_transAkt(ReportInvoiceTranAkt, fakturadt, finansdt, viewXmlSchema);
              }
            }
          }
          catch (Exception ex)
          {
            // Any failure while collecting or printing is logged with the same time-stamp format
            // as the period handler, and the finally block still restores the column.
            Landaro.Utilities.Log_files.Error_log_email
             ("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), 
                          "BookedSales.cs local_menu_ItemClick (#PrintTransactions)", 
                           ex, "");
          }
          finally
          {
            // The column is restored whether the report was printed, declined or failed.
            if (band != null && band.Columns.Exists("TransAkt"))
            {
              band.Columns["TransAkt"].Hidden = ishidden;
            }
          }
          #endregion
          break;

        case "invoice_lines_in_period":
          #region "pivot_bookedsales" + "UDSKRIFTER"
          // This report is produced entirely by GridToExcelFunction and takes nothing from this
          // form.
          Landaro.Reports.GridToExcelFunction.BookedInvoiceLinesInPeriod();
          #endregion
          break;
      }
    }
    #endregion

    #region local eventhandlers
    /// <summary>
    /// Double-clicking a data row brings the header tab at index 1 to the front; the checks skip
    /// the call when there is no active row or its index is -1.
    /// </summary>
    private void gridBookedSales_DoubleClickRow(object sender, DoubleClickRowEventArgs e)
    {
      //
      // Manage buttons from this point
      //
      if (gridBookedSales.ActiveRow != null)
      {
        if (gridBookedSales.ActiveRow.Index != -1)
        {
          //
          // M A N A G E   b u t t o n s 
          // I N    P A N E L   T O O L    B A R 
          // 
          if (TcMain.SelectedTab.Index != 1)  //purchase header tab  
          {
            TcMain.SelectedTab = TcMain.Tabs[1];
            TcMain.ActiveTab = TcMain.Tabs[1];
          }

          if (TcDetail.SelectedTab.Index != 0)  //purchase header tab  
          {
            TcDetail.SelectedTab = TcDetail.Tabs[1];
            TcDetail.ActiveTab = TcDetail.Tabs[1];
          }
        }
      }
    }
    #endregion

    /// <summary>
    /// Wraps the form name and the pressed keys in a shortcuts object and hands it to the shared
    /// shortcut handler.
    /// </summary>
    private void BookedSales_KeyDown(object sender, KeyEventArgs e)
    {
      shortcuts _runSh = new shortcuts();
      _runSh.name = this.Name;
      _runSh.keys_pressed = e;

      shortcuts.run_general_shortcuts(_runSh);
    }
  }
}
