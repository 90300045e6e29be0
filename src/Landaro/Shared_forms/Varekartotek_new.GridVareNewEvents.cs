/*
 * Handles the events of the product-list grid on the product register form, plus the helper
 * routines those events call. Activating a row drives the detail side: it sets the window title,
 * loads details when a detail tab is shown, enables tabs for the product type, and refreshes the
 * document indicator and the notes. Sorting and filtering on a large list are bracketed by a wait
 * form. The Before handler creates that form in the shared _runWaitForm field and the After
 * handler closes it, so each pair must run in that order. Deletion runs from the Delete key
 * through delete_row, which removes the product in the database and then from both the form's
 * dataset and the shared static dataset.
 */
using System;
using System.Windows.Forms;
using Landaro.Utilities;
using Landaro.DAL;
using System.Diagnostics;
using Infragistics.Win;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinToolTip;
using Landaro.BusinessLogic;
using Landaro.Functions;
using System.Drawing;
using MenuToolLib;
using ToolLib;
using System.Data;
using SplashScreen;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinGrid.ExcelExport;
using System.Linq;


namespace Landaro.Shared_forms
{
    public partial class Varekartotek_new : System.Windows.Forms.Form
    {

        #region grid events
        #region Doubleklick

        /// <summary>
        /// Ignores a row whose Index is -1. For any other row it selects the row and switches to
        /// tab 1, setting both SelectedTab and ActiveTab so the tab control shows and focuses the
        /// same page.
        /// </summary>
        private void gridVare_new_DoubleClickRow(object sender, Infragistics.Win.UltraWinGrid.DoubleClickRowEventArgs e)
        {

            if (e.Row.Index != -1)
            {
                e.Row.Selected = true;
                if (mcTab.SelectedTab.Index != 1)
                {
                    mcTab.SelectedTab = mcTab.Tabs[1];
                    mcTab.ActiveTab = mcTab.Tabs[1];
                }
                return;
            }
        }

        #endregion
        #region Grid
        /// <summary>
        /// Sets up grid printing: a bold, centred "Vareliste" header and a small, right-aligned
        /// footer with the print time. The page is landscape and scaled so all columns fit one page
        /// wide, while the number of pages in height stays open.
        /// </summary>
        private void gridVare_new_InitializePrint(object sender, Infragistics.Win.UltraWinGrid.CancelablePrintEventArgs e)
        {
            e.DefaultLogicalPageLayoutInfo.PageHeader = "Vareliste";
            e.DefaultLogicalPageLayoutInfo.PageHeaderHeight = 40;
            e.DefaultLogicalPageLayoutInfo.PageHeaderAppearance.FontData.Bold = Infragistics.Win.DefaultableBoolean.True;
            e.DefaultLogicalPageLayoutInfo.PageHeaderAppearance.TextHAlign = Infragistics.Win.HAlign.Center;
            e.DefaultLogicalPageLayoutInfo.PageHeaderAppearance.FontData.SizeInPoints = 10;

            // The footer combines today's long date with the current short time, both formatted in
            // the current culture.
            e.DefaultLogicalPageLayoutInfo.PageFooter = "Udskrevet d. " + DateTime.Today.ToLongDateString() + " " + DateTime.Now.ToShortTimeString();
            e.DefaultLogicalPageLayoutInfo.PageFooterHeight = 20;
            e.DefaultLogicalPageLayoutInfo.PageFooterAppearance.FontData.Bold = DefaultableBoolean.False;
            e.DefaultLogicalPageLayoutInfo.PageFooterAppearance.TextHAlign = Infragistics.Win.HAlign.Right;
            e.DefaultLogicalPageLayoutInfo.PageFooterAppearance.FontData.SizeInPoints = 8;

            e.PrintDocument.DefaultPageSettings.Landscape = true;

            e.DefaultLogicalPageLayoutInfo.FitWidthToPages = 1;

        }
        /// <summary>
        /// Repeats only the landscape orientation and the one-page width fit from the print
        /// handler. No header or footer is set here.
        /// </summary>
        private void gridVare_new_InitializePrintPreview(object sender, Infragistics.Win.UltraWinGrid.CancelablePrintPreviewEventArgs e)
        {
            e.PrintDocument.DefaultPageSettings.Landscape = true;
            e.DefaultLogicalPageLayoutInfo.FitWidthToPages = 1;
        }
        /// <summary>
        /// The wait form and forced synchronous sort apply only when the shared static product
        /// table has more rows than GridRowNo_FilterAuto. Smaller lists sort without any feedback.
        /// </summary>
        private void gridVare_new_BeforeSortChange(object sender, BeforeSortChangeEventArgs e)
        {
            if (GlobalVar._dsStaticVare.Tables["Vare"].Rows.Count > GridRowNo_FilterAuto)
            {
                // The start time is kept in a field because the matching AfterSortChange reads it.
                _startTime = DateTime.Now;
                _runWaitForm = new CWaitFormSmall();
                _runWaitForm.Show();
                _runWaitForm.Apptext(Application.ProductName, "Version: " + Application.ProductVersion + " ... " + MyAssemblyInfo.Copyright, 100);
                _runWaitForm.settext1("Sortering kører.. [ Varekartotek ]..VENT..", 500);

                // Synchronous mode makes the grid sort every row within this operation, so the
                // wait form stays up for the whole sort rather than part of it.
                e.ProcessMode = ProcessMode.Synchronous;
                gridVare_new.Cursor = Cursors.WaitCursor;
            }
        }
        /// <summary>
        /// Uses the same row-count test as BeforeSortChange to decide whether to close the wait
        /// form. It relies on the count not crossing the threshold between the two events, because
        /// the form is created only in BeforeSortChange.
        /// </summary>
        private void gridVare_new_AfterSortChange(object sender, BandEventArgs e)
        {
            if (GlobalVar._dsStaticVare.Tables["Vare"].Rows.Count > GridRowNo_FilterAuto)
            {
                _runWaitForm.settext1("Sortering kører.. Succesfuldt..  [ 'ok' ]", 200);
                _runWaitForm.CloseWaitForm(200);
                _runWaitForm.Dispose();
                gridVare_new.Cursor = Cursors.Default;
                DateTime _endTime = DateTime.Now;
                TimeSpan _elapsed = _endTime.Subtract(_startTime);
            }
        }
        /// <summary>
        /// Same pattern as BeforeSortChange, but for filter changes. No start time is recorded
        /// here.
        /// </summary>
        private void gridVare_new_BeforeRowFilterChanged(object sender, BeforeRowFilterChangedEventArgs e)
        {
            if (GlobalVar._dsStaticVare.Tables["Vare"].Rows.Count > GridRowNo_FilterAuto)
            {
                _runWaitForm = new CWaitFormSmall();
                _runWaitForm.Show();
                _runWaitForm.Apptext(Application.ProductName, "Version: " + Application.ProductVersion + " ... " + MyAssemblyInfo.Copyright, 100);
                _runWaitForm.settext1("Filter kører.. [ Varekartotek ]..VENT..", 500);

                // Forces the filter to be applied to all rows at once, so the wait form covers the
                // whole operation.
                e.ProcessMode = ProcessMode.Synchronous;
                gridVare_new.Cursor = Cursors.WaitCursor;
            }
        }
        /// <summary>
        /// Closes the wait form created by BeforeRowFilterChanged. The same threshold condition
        /// must hold in both handlers for the field to point at a live form.
        /// </summary>
        private void gridVare_new_AfterRowFilterChanged(object sender, AfterRowFilterChangedEventArgs e)
        {
            if (GlobalVar._dsStaticVare.Tables["Vare"].Rows.Count > GridRowNo_FilterAuto)
            {
                _runWaitForm.settext1("Filter kører.... Succesfuldt..  [ 'ok' ]", 200);
                _runWaitForm.CloseWaitForm(200);
                _runWaitForm.Dispose();
                gridVare_new.Cursor = Cursors.Default;

            
            }
        }
        /// <summary>
        /// Runs whenever the active row changes. It only reacts to real data rows, skipping a row
        /// with Index -1 and the add row. It depends on ActiveRow being non-null when the event
        /// fires.
        /// </summary>
        private void gridVare_new_AfterRowActivate(object sender, EventArgs e)
        {

            if (gridVare_new.ActiveRow.Index != -1 && gridVare_new.ActiveRow.IsAddRow == false)
            {
                string _kort;
                // Shortens the name to 20 characters plus "..." when it is longer. A 25-character
                // name keeps its first 20 characters; a name of exactly 20 characters is kept
                // whole.
                if (gridVare_new.ActiveRow.Cells["Navn"].Value.ToString().Length > 20)
                {
                    _kort = gridVare_new.ActiveRow.Cells["Navn"].Value.ToString().Substring(0, 20) + "...";
                }
                else
                {
                    _kort = gridVare_new.ActiveRow.Cells["Navn"].Value.ToString();
                }
                // The window title shows the product number of the active row.
                Text = "Vare ( " + gridVare_new.ActiveRow.Cells["VareNr"].Value.ToString() + " )";

                // Remembers the last non-empty product number in search_select_refresh. An empty
                // number leaves the previous value in place.
                if (gridVare_new.ActiveRow.Cells["VareNr"].Value.ToString() != "") search_select_refresh = gridVare_new.ActiveRow.Cells["VareNr"].Value.ToString();
                // This connection serves the document lookup. load_detail opens its own connection
                // for the detail data.
                using (var cnn = new db_conn())
                {
                    // Detail data is loaded only when a tab other than index 0 is showing. The
                    // position and tab state are always updated.
                    if (mcTab.SelectedTab.Index != 0) load_detail();
                    fnDisplayPosition();
                    // _documentGroupId is filled through the ref argument of document_exist and
                    // then passed on to the ribbon.
                    bool _doc_exits = false;
                    int _documentGroupId = 0;
                    //Documenter
                    _doc_exits = db_documents_func.document_exist(gridVare_new.ActiveRow.Cells["VareNr"].Value.ToString(), 3, 8, "", cnn.da, ref _documentGroupId);
                    // The ribbon's documents tool gets the existence flag and group id, and picks
                    // between the two images according to whether documents exist.
                    RibbonMenu.Documents(ultraToolbarsManager1, "documents", _doc_exits, _documentGroupId, _image_documents_exits, _image_documents);
                }
                //Noter
                load_notes();
            }

        }

        /// <summary>
        /// Handles Delete and Return on the grid. Every other key passes through untouched.
        /// </summary>
        private void gridVare_new_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)//slet
            {
                if (gridVare_new.ActiveRow != null)
                {
                    if (gridVare_new.ActiveRow.Index != -1)//Overhoved registret
                    {
                        if (gridVare_new.ActiveRow != null)
                        {
                            // Only a single selected row is deleted. With several rows selected,
                            // nothing is deleted, but the toolbar is still reset below.
                            if (gridVare_new.Selected.Rows.Count == 1)
                            {
                                // e.Handled is set to false when delete_row reports no deletion,
                                // which covers both a refusal and an undeletable product.
                                if (!delete_row(gridVare_new.ActiveRow)) e.Handled = false;
                            }
                        }
                        // Whatever the deletion outcome, the toolbar returns to browse state: add,
                        // edit and delete are enabled, and save and cancel are disabled.
                        ultraToolbarsManager1.Tools["add"].SharedProps.Enabled = true;
                        ultraToolbarsManager1.Tools["edit"].SharedProps.Enabled = true;
                        ultraToolbarsManager1.Tools["delete"].SharedProps.Enabled = true;

                        ultraToolbarsManager1.Tools["save"].SharedProps.Enabled = false;
                        ultraToolbarsManager1.Tools["cancel"].SharedProps.Enabled = false;
                        Refresh();
                        return;
                    }
                }
                return;
            }
            // Return opens tab 1 for a real, non-add active row, the same way a double-click does.
            if (e.KeyCode == Keys.Return)
            {
                if (gridVare_new.ActiveRow != null && gridVare_new.ActiveRow.Index != -1 && gridVare_new.ActiveRow.IsAddRow == false)
                {
                    if (mcTab.SelectedTab.Index != 1)
                    {
                        mcTab.SelectedTab = mcTab.Tabs[1];
                        mcTab.ActiveTab = mcTab.Tabs[1];
                    }
                }

                return;
            }
        }

        /// <summary>
        /// Cancels the grid's own row deletion and its prompt. Rows therefore leave the grid only
        /// through delete_row, which removes them in the database first.
        /// </summary>
        private void gridVare_new_BeforeRowsDeleted(object sender, BeforeRowsDeletedEventArgs e)
        {
            e.Cancel = true;
            e.DisplayPromptMsg = false;
        }

        #endregion
        #region Gridcellevents
        private void gridVare_new_DoubleClickCell(object sender, DoubleClickCellEventArgs e)
        {


        }

        /// <summary>
        /// When focus leaves the grid, the active row is activated and selected again so it stays
        /// highlighted.
        /// </summary>
        private void gridVare_new_Leave(object sender, EventArgs e)
        {
            if (gridVare_new.ActiveRow != null)
            {
                gridVare_new.ActiveRow.Activate();
                gridVare_new.ActiveRow.Selected = true;
            }
        }
        #endregion

        #endregion
        #region Procedure og funktioner
        /// <summary>
        /// Loads the detail data for the active row behind a wait form. It does this only for real,
        /// non-add rows. After the detail fetch it updates the tab and supplier display with
        /// fnDisplayPosition, then calls fill_data_to_shop. The wait form is closed only after all
        /// three steps finish.
        /// </summary>
        private void load_detail()
        {
            if (gridVare_new.ActiveRow != null)
            {
                if (gridVare_new.ActiveRow.Index != -1 && gridVare_new.ActiveRow.IsAddRow == false)
                {
                    _runWaitForm = new CWaitFormSmall();
                    _runWaitForm.Show();
                    _runWaitForm.Apptext(Application.ProductName, "Version: " + Application.ProductVersion + " ... " + MyAssemblyInfo.Copyright, 100);
                    _runWaitForm.settext1("Loading... [ vare data ]..", 100);
                    bool stopwatch_show = false;
                    Stopwatch stopWatch = new Stopwatch();
                    if (stopwatch_show) stopWatch.Start();
                    TimeSpan ts; string showtime;
                    if (stopwatch_show)
                    {
                        stopWatch.Stop();
                        ts = stopWatch.Elapsed;
                        showtime = "#1 " + String.Format("{0:00}:{1:00}:{2:00}.{3:00}", ts.Hours, ts.Minutes, ts.Seconds, ts.Milliseconds / 10);
                        MessageBox.Show("RunTime (Start) " + showtime);
                        stopWatch.Start();
                    }
                    // A short-lived connection is opened just for the detail fetch and disposed
                    // right after it.
                    using (var cnn = new db_conn())
                    {
                        GetDetail(0, cnn.da);
                    }
                    if (stopwatch_show)
                    {
                        stopWatch.Stop();
                        ts = stopWatch.Elapsed;
                        showtime = "#2 " + String.Format("{0:00}:{1:00}:{2:00}.{3:00}", ts.Hours, ts.Minutes, ts.Seconds, ts.Milliseconds / 10);
                        MessageBox.Show("RunTime (Start) " + showtime);
                        stopWatch.Start();
                    }
                    fnDisplayPosition();
                    if (stopwatch_show)
                    {
                        stopWatch.Stop();
                        ts = stopWatch.Elapsed;
                        showtime = "#3 " + String.Format("{0:00}:{1:00}:{2:00}.{3:00}", ts.Hours, ts.Minutes, ts.Seconds, ts.Milliseconds / 10);
                        MessageBox.Show("RunTime (Start) " + showtime);
                        stopWatch.Start();
                    }


                    fill_data_to_shop();
                    _runWaitForm.CloseWaitForm(100);
                    _runWaitForm.Dispose();
                }
            }
        }

        /// <summary>
        /// Returns true only when the product passed the deletability check, the user confirmed,
        /// and the database delete returned 1. Every other path returns false.
        /// </summary>
        private bool delete_row(UltraGridRow _row)
        {
            bool _Return = false;
            if (_row != null)
            {
                using (var cnn = new db_conn())
                {
                    string _vareNR = _row.Cells["VareNr"].Value.ToString();
                    // Products that fail the deletability check are never offered for deletion.
                    // The user instead gets a message that the product is already in use.
                    if (db_products_func.product_is_deletable(_vareNR, cnn.da))
                    {
                        DialogResult _result = DialogResult.No;
                        _result = MessageBox.Show("Vil du slette Vare Nr. (" + _vareNR + ") ?", " www.vendor.example",
                                                MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);

                        if (_result == DialogResult.Yes)
                        {
                            // The detail load runs before the positions are read. That way
                            // _bsVare.Current is taken after this product's detail data has been
                            // loaded.
                            load_detail();
                            DataRow _drView = ((DataRowView)_bsVare.Current).Row;
                            // Finds the current row's position in both the form's table and the
                            // shared static table. The same product must be removed from each.
                            int _pos = _dsvare.Tables["Vare"].Rows.IndexOf(_drView);
                            DataRow _drView1 = ((DataRowView)_bsVareList.Current).Row;
                            int _pos1 = GlobalVar._dsStaticVare.Tables["Vare"].Rows.IndexOf(_drView1);

                            // Fetches the product record by number and deletes its first row,
                            // keyed on the "Id" column. Only a return value of 1 counts as
                            // success.
                            DataTable _delete = db_products_func.get_product_by_product_no(_vareNR, true, cnn.da);
                            int _UserId = DbFunctionsAll.DoDelete(_delete, 0, "Id");

                            if (_UserId == 1)
                            {
                                // The row to activate afterwards is the one before the deleted
                                // row. Deleting list index 5 activates index 4; deleting index 0
                                // gives -1, so no row is activated.
                                int _row_index = _row.ListIndex - 1;
                                _dsvare.Tables["Vare"].Rows[_pos].Delete();
                                GlobalVar._dsStaticVare.Tables["Vare"].Rows[_pos1].Delete();
                                if (_row_index >= 0)
                                {
                                    gridVare_new.Rows[_row_index].Activate();
                                    gridVare_new.Rows[_row_index].Selected = true;
                                }

                                // AcceptChanges removes the rows marked Deleted from both tables,
                                // so they drop out of the views and are not treated as pending
                                // changes.
                                _dsvare.AcceptChanges();
                                GlobalVar._dsStaticVare.AcceptChanges();
                                // Deletes the product's attached documents one row at a time by
                                // DocumentId. Any exception is swallowed, so the product deletion
                                // still returns true even if document cleanup fails.
                                try
                                {
                                    bool _doc_exits = false;
                                    int _documentGroupId = 0;
                                    _doc_exits = db_documents_func.document_exist(_vareNR, 3, 8, "", cnn.da, ref _documentGroupId);
                                    if (_doc_exits)
                                    {
                                        DataTable _dtDocuments = db_documents_func.get_documents(_vareNR, 3, 8, "", cnn.da);
                                        for (int i = 0; i <= _dtDocuments.Rows.Count - 1; i++)
                                        {
                                            int _UserIdDocument = DbFunctionsAll.DoDelete(_dtDocuments, i, "DocumentId");
                                        }
                                    }
                                }
                                catch { }
                                _Return = true;
                            }

                        }
                    }
                    else
                    {
                        MessageBox.Show("Vare (" + _vareNR + ") bliver allerede brugt i Landaro og kan derfor ikke slettes", "Slet vare", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                }
            }

            return _Return;

        }
        /// <summary>
        /// Reloads the product list and the standard data on one connection behind a wait form. It
        /// attaches the row edit templates to the price and parts-list grids, clears the selection,
        /// and sets the edit tool and help tooltips. A second block then restores the sort and the
        /// active row.
        /// </summary>
        private void RefreshVare()
        {
            using (var cnn = new db_conn())
            {
                try
                {
                    _runWaitForm = new CWaitFormSmall();
                    _runWaitForm.Show();
                    _runWaitForm.Apptext(Application.ProductName, "Version: " + Application.ProductVersion + " ... " + MyAssemblyInfo.Copyright, 100);
                    _runWaitForm.settext1("Loading.. [ Varekartotek ]..", 500);
                    GetVareList(0, cnn.da);
                    GetStandardData(cnn.da);
                    gridVareSalgPrisKode.DisplayLayout.Bands[0].RowEditTemplate = rowEditTemplatePriser;
                    gridSamlevare.DisplayLayout.Bands[0].RowEditTemplate = rowEditTemplateStykliste;

                    // Clearing the selection and active row keeps a stale row from staying current
                    // after the list has been reloaded.
                    gridVare_new.Selected.Rows.Clear();
                    gridVare_new.ActiveRow = null;

                    if (gridVare_new.Rows.Count > 0)
                    {
                        // Edit is enabled only while save is disabled, so a refresh during an edit
                        // does not re-enable editing. An empty grid always disables edit.
                        if (!ultraToolbarsManager1.Tools["save"].SharedProps.Enabled)
                        {
                            ultraToolbarsManager1.Tools["edit"].SharedProps.Enabled = true;
                        }
                    }
                    else
                    {
                        ultraToolbarsManager1.Tools["edit"].SharedProps.Enabled = false;
                    }
                    // One yellow tooltip with the grid help text is shared by the parts-list grid,
                    // the price-code grid and the help control.
                    UltraToolTipInfo uttInfo1 = new UltraToolTipInfo();
                    uttInfo1.ToolTipTextStyle = Infragistics.Win.ToolTipTextStyle.Default;
                    uttInfo1.Appearance.BackColor = System.Drawing.Color.Yellow;
                    string _hjælp = "(OPRET) Klik i det tomme grid, for at oprettet første række!\n" +
                                    "(OPRET) Klik pilned efter den sidste række, for at oprettet næste række!\n\n" +
                                    "(RET..) Dobbeltklik for at rette en række!\n\n" +
                                    "(SLET.) Dobbeltklik for at slette en række!";
                    uttInfo1.ToolTipText = _hjælp;
                    uttInfo1.ToolTipTitle = "Hjælp til poster i grid:";
                    Tool_tip.SetUltraToolTip(gridSamlevare, uttInfo1);
                    Tool_tip.SetUltraToolTip(gridVareSalgPrisKode, uttInfo1);
                    Tool_tip.SetUltraToolTip(help_priskoder, uttInfo1);
                    _runWaitForm.settext1("Loading.. Succesfuldt..  [ 'ok' ]", 200);
                    
                    _runWaitForm.CloseWaitForm(500);
                    _runWaitForm.Dispose();
                  
                }
                catch (Exception err)
                {
                    // The log entry uses the current time as text with slashes and spaces turned
                    // into underscores and colons removed, so it can serve as a file-name
                    // fragment.
                    Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "VareKartotek_new.cs RefreshVare (#Load)", err, "");
                    _runWaitForm.settext1("Loading.. Lukker ned..  [ 'Fejl' ]", 500);
                    
                    _runWaitForm.CloseWaitForm(1000);
                    _runWaitForm.Dispose();
                }
                try
                {

                    //Save gridlayout
                    int _ActiveRow = -1;
                    bool _Sorted = false;
                    // A copy of the layout is taken only when there are sorted columns. Its
                    // sorted-column list is what gets replayed after the detail reload.
                    UltraGridLayout _ultraDesignerGumpen = new UltraGridLayout();
                    if (gridVare_new.DisplayLayout.Bands[0].SortedColumns.Count > 0)
                    {
                        _Sorted = true;
                        _ultraDesignerGumpen.CopyFrom(gridVare_new.DisplayLayout);
                    }
                    try
                    {
                    // When an active row exists, its index is remembered and its details are
                    // fetched. A failure here is logged on its own, so the sort restore below
                    // still runs.
                    if (gridVare_new.ActiveRow != null)
                    {
                        _ActiveRow = gridVare_new.ActiveRow.Index;
                        GetDetail(gridVare_new.ActiveRow.Index, cnn.da);
                    }
                    }
                    catch (Exception err)
                    {
                        Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "VareKartotek_new.cs RefreshVare (#GetDetail)", err, "");
                    }
                    if (_Sorted)
                    {
                        foreach (UltraGridColumn _Designer in _ultraDesignerGumpen.Bands[0].SortedColumns)
                        {
                            // Re-adds each saved sort column with its direction: a Descending
                            // indicator passes true. It also carries over the column's group-by
                            // state.
                            gridVare_new.DisplayLayout.Bands[0].SortedColumns.Add(_Designer.Key, _Designer.SortIndicator == SortIndicator.Descending ? true : false, _Designer.IsGroupByColumn);
                        }
                        // The remembered row is reactivated and selected only when sorting was
                        // restored and a row index was captured.
                        if (_ActiveRow > -1)
                        {
                            gridVare_new.Rows[_ActiveRow].Activate();
                            gridVare_new.Rows[_ActiveRow].Selected = true;
                        }
                    }
                    // Re-applies the sort on the band so the rows appear in the restored order.
                    gridVare_new.DisplayLayout.Bands[0].SortedColumns.RefreshSort(false);
                }
                catch(Exception err)
                    {
                    MessageBox.Show("Fejl i load: " + err.Message);
                    }
            



            }

        }
        /// <summary>
        /// Updates the detail display for the active row. On any tab other than 0, it locks the
        /// product number once filled and shows the supplier's name, address, contact and phone, or
        /// clears those fields when no supplier number is set. It then enables the parts-list tabs,
        /// indices 6 and 7, according to the product type.
        /// </summary>
        private void fnDisplayPosition()
        {

            if (mcTab.SelectedTab.Index != 0)
            {
                if (eVareNr.Text != string.Empty)
                {
                    eVareNr.ReadOnly = true;

                }
                if (cbKreditorNr.Text != string.Empty)
                {
                    // The supplier lookup uses the text in the supplier combo as its key.
                    Kreditors _kredit = new Kreditors();
                    // Füll værdier på knr
                    DBKreditor _kreditor = new DBKreditor();
                    _kredit = _kreditor.GetKreditor(cbKreditorNr.Text);
                    eLevNavn.Text = _kredit.navn;
                    eLevAdr1.Text = _kredit.adresse1;
                    eLevPostNr.Text = _kredit.postnr;
                    eLevBy.Text = _kredit.bynavn;
                    eLevKontakt.Text = _kredit.kontakt;
                    eLevTlf.Text = _kredit.telefon;
                }
                else
                {
                    eLevNavn.Text = "";
                    eLevAdr1.Text = "";
                    eLevPostNr.Text = "";
                    eLevBy.Text = "";
                    eLevKontakt.Text = "";
                    eLevTlf.Text = "";
                }
            }

            if (gridVare_new.ActiveRow != null)
            {

                try
                {
                    // Parses the VareType cell as an integer and converts it to LagerVareTyper. A
                    // null or non-numeric cell throws, and the empty catch below leaves the tab
                    // state unchanged. An integer with no named value falls through to the last
                    // branch.
                    LagerVareTyper _vareTyp = (LagerVareTyper)Enum.ToObject(typeof(LagerVareTyper), int.Parse(gridVare_new.ActiveRow.Cells["VareType"].Value.ToString()));
                    // Both assembly product types enable tab 7 and disable tab 6. AutoStykliste
                    // does the reverse.
                    if (_vareTyp == LagerVareTyper.Stykliste_samlevarer || _vareTyp == LagerVareTyper.Samlevarer)
                    {
                        mcTab.Tabs[6].Enabled = false;
                        mcTab.Tabs[7].Enabled = true;
                        mcTab.Refresh();
                    }
                    else if (_vareTyp == LagerVareTyper.AutoStykliste)
                    {
                        mcTab.Tabs[7].Enabled = false;
                        mcTab.Tabs[6].Enabled = true;
                        mcTab.Refresh();
                    }
                    else
                    {
                        // For every other type, both tabs are disabled. If one of them is showing,
                        // the view first moves to tab 1 so the selected tab is never a disabled
                        // one.
                        if (mcTab.SelectedTab.Index == 7)
                        {
                            mcTab.SelectedTab = mcTab.Tabs[1];
                            mcTab.ActiveTab = mcTab.Tabs[1];

                        }
                        else if (mcTab.SelectedTab.Index == 6)
                        {
                            mcTab.SelectedTab = mcTab.Tabs[1];
                            mcTab.ActiveTab = mcTab.Tabs[1];


                        }
                        mcTab.Tabs[6].Enabled = false;
                        mcTab.Tabs[7].Enabled = false;
                    }
                }
                catch { }
               
            }
        }
        /// <summary>
        /// Makes the product number and the dates maintained by the system read-only, so the user
        /// cannot edit them directly.
        /// </summary>
        private void NotChangeByUser()
        {
            eVareNr.ReadOnly = true;
            tbx_added_date.ReadOnly = true;
            eLastBuy.ReadOnly = true;
            eLastSale.ReadOnly = true;
            eOptaltDen.ReadOnly = true;
        }

        /// <summary>
        /// Opens the inventory dialog modally for the current product number and location. Only
        /// after it closes does it recalculate the inventory for that product with CalcInventory.
        /// Errors are logged rather than shown.
        /// </summary>
        private void buCalcBeholdning_Click(object sender, EventArgs e)
        {
            try
            {
                using (var cnn = new db_conn())
                {
                    Landaro.Vare.InvenSumForm _frminv = new Landaro.Vare.InvenSumForm(eVareNr.Text, eLokation.Text);
                    _frminv.Text = "Beholdning for varenummer " + eVareNr.Text;
                    _frminv.ShowDialog();
                    _frminv.Dispose();

                    CalcInventory(false, eVareNr.Text);

                }
            }
            catch (Exception err)
            {
                Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "VareKartotek.cs buCalcBeholdning_Click (#FULL)", err, "");
            }
        }

        /// <summary>
        /// When markup calculation is checked, the sales price is locked and the markup and its
        /// method become editable. When unchecked, the price is editable and the markup fields are
        /// locked.
        /// </summary>
        private void eCalcAvance_CheckedChanged(object sender, EventArgs e)
        {
            if (eCalcAvance.Checked)
            {
                eStdSalg.ReadOnly = true;
                eStdAvance.ReadOnly = false;
                eAvanceMetode.Enabled = true;
            }
            else
            {
                eStdSalg.ReadOnly = false;
                eStdAvance.ReadOnly = true;
                eAvanceMetode.Enabled = false;

            }

        }

        #endregion

        #region Navigation, Save Cancel etc
        private void ultraVare_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
        }
        #endregion


    }
}
