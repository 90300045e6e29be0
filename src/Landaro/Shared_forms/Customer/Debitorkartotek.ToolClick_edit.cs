/*
 * Toolbar command handlers for a customer form, each run from a toolbar click. ToolClick_edit and
 * ToolClick_cancel switch the form between editing and browsing by flipping the same toolbar
 * tools, tabs and fourteen group boxes in opposite directions, so a control added to one method
 * needs the matching change in the other. The remaining handlers read the active row of
 * gridDebitor or gridPoster and open a related form: transaction, settlements, documents or booked
 * sales. ToolClick_refresh and ToolClick_Periode reload data, sharing the StartDate/EndDate range
 * and the _runWaitForm field with the rest of the class.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Landaro.Shared_forms.Customer
{
    public partial class Debitorkartotek : Form
    {
        /// <summary>
        /// Only save and cancel stay enabled, so the user must leave this mode through the save
        /// handler or ToolClick_cancel, which reverses every change made here.
        /// </summary>
        private void ToolClick_edit()
        {
            ultraToolbarsManager1.Tools["add"].SharedProps.Enabled = false;
            ultraToolbarsManager1.Tools["edit"].SharedProps.Enabled = false;
            ultraToolbarsManager1.Tools["delete"].SharedProps.Enabled = false;
            ultraToolbarsManager1.Tools["save"].SharedProps.Enabled = true;
            ultraToolbarsManager1.Tools["cancel"].SharedProps.Enabled = true;
            Gb_DebitorStamdata.Enabled = true;
            Gb_DebitorSettings.Enabled = true;
            GbButtons.Enabled = false;
            // Tabs 0 and 5 are disabled a few lines down, so if either is selected the view first
            // moves to tab 1. For example, index 5 moves to tab 1, while index 3 stays where it
            // is.
            if (mcTab.SelectedTab.Index < 1 || mcTab.SelectedTab.Index == 5)
            {
                mcTab.SelectedTab = mcTab.Tabs[1];
                mcTab.ActiveTab = mcTab.Tabs[1];
            }
            mcTab.Tabs[0].Enabled = false;
            mcTab.Tabs[5].Enabled = false;
            // Repaints now so the tab switch and toolbar states are visible before the group boxes
            // are enabled one by one.
            Refresh();
            // The "enable" mode string is passed for the same fourteen group boxes that
            // ToolClick_cancel resets with an empty mode string.
            ToolLib.DbFunctionsAll.SetMemGroupEnable(Gb_DebitorStamdata, "enable");
            ToolLib.DbFunctionsAll.SetMemGroupEnable(Gb_DebitorSettings, "enable");
            ToolLib.DbFunctionsAll.SetMemGroupEnable(gb_invoice_settings, "enable");
            ToolLib.DbFunctionsAll.SetMemGroupEnable(gbMoreSettings, "enable");
            ToolLib.DbFunctionsAll.SetMemGroupEnable(gb_line_typing, "enable");
            ToolLib.DbFunctionsAll.SetMemGroupEnable(GbPayment, "enable");
            ToolLib.DbFunctionsAll.SetMemGroupEnable(gb_emailadr, "enable");
            ToolLib.DbFunctionsAll.SetMemGroupEnable(gb_deleviry, "enable");
            ToolLib.DbFunctionsAll.SetMemGroupEnable(gbEksterneSys, "enable");
            ToolLib.DbFunctionsAll.SetMemGroupEnable(GbTexts, "enable");
            ToolLib.DbFunctionsAll.SetMemGroupEnable(GbEInvoice, "enable");
            ToolLib.DbFunctionsAll.SetMemGroupEnable(GbBin, "enable");
            ToolLib.DbFunctionsAll.SetMemGroupEnable(Gb_Documents, "enable");
            ToolLib.DbFunctionsAll.SetMemGroupEnable(GbTags, "enable");
            ReadOnlyTbxText(false);
            // The dimension field is editable only when the dimensions license flag is set.
            if (Utilities.LicenseUtils.Dimensions) eDim.Enabled = true;
            else eDim.Enabled = false;
            // eValuta is locked whenever ThisCustomerRecordExits is true and editable only while
            // it is false.
            if (ThisCustomerRecordExits) eValuta.Enabled = false;
            else eValuta.Enabled = true;
            // The customer number stays read-only in the text box, so during editing it can be
            // changed only through btn_change_debitor_no, which is enabled only in this mode.
            btn_change_debitor_no.Enabled = true;
            eDebitorNr.ReadOnly = true;
            // Selecting all of the name text means the first keystroke replaces it.
            eNavn.Focus();
            eNavn.SelectAll();
        }

        /// <summary>
        /// Rolls back pending changes on both binding source and dataset pairs, which share the
        /// "Debitor" table and the "id" key, before restoring browse mode.
        /// </summary>
        private void ToolClick_cancel()
        {
            ToolLib.DbFunctionsAll.DoInsertUpdateCancel("Cancel", _bsdebitor, _dsdebitor, "Debitor", 1, true, "id");
            ToolLib.DbFunctionsAll.DoInsertUpdateCancel("Cancel", _bs_debitor_list, _ds_debitor_list, "Debitor", 1, true, "id");
            ultraToolbarsManager1.Tools["add"].SharedProps.Enabled = true;
            ultraToolbarsManager1.Tools["edit"].SharedProps.Enabled = true;
            // This is evaluated after the rollback, so delete is offered only if the Debitor table
            // still holds at least one row.
            ultraToolbarsManager1.Tools["delete"].SharedProps.Enabled = _dsdebitor.Tables["Debitor"].Rows.Count > 0;
            ultraToolbarsManager1.Tools["save"].SharedProps.Enabled = false;
            ultraToolbarsManager1.Tools["cancel"].SharedProps.Enabled = false;
            ToolLib.DbFunctionsAll.SetMemGroupEnable(Gb_DebitorStamdata, "");
            ToolLib.DbFunctionsAll.SetMemGroupEnable(Gb_DebitorSettings, "");
            ToolLib.DbFunctionsAll.SetMemGroupEnable(gb_invoice_settings, "");
            ToolLib.DbFunctionsAll.SetMemGroupEnable(gbMoreSettings, "");
            ToolLib.DbFunctionsAll.SetMemGroupEnable(gb_line_typing, "");
            ToolLib.DbFunctionsAll.SetMemGroupEnable(GbPayment, "");
            ToolLib.DbFunctionsAll.SetMemGroupEnable(gb_emailadr, "");
            ToolLib.DbFunctionsAll.SetMemGroupEnable(gb_deleviry, "");
            ToolLib.DbFunctionsAll.SetMemGroupEnable(gbEksterneSys, "");
            ToolLib.DbFunctionsAll.SetMemGroupEnable(GbTexts, "");
            ToolLib.DbFunctionsAll.SetMemGroupEnable(GbEInvoice, "");
            ToolLib.DbFunctionsAll.SetMemGroupEnable(GbBin, "");
            ToolLib.DbFunctionsAll.SetMemGroupEnable(Gb_Documents, "");
            ToolLib.DbFunctionsAll.SetMemGroupEnable(GbTags, "");
            ReadOnlyTbxText(true);
            mcTab.Tabs[0].Enabled = true;
            mcTab.Tabs[5].Enabled = true;
            // Unlike ToolClick_edit, which moves off a tab only when needed, this always returns
            // to tab 0.
            mcTab.SelectedTab = mcTab.Tabs[0];
            btn_change_debitor_no.Enabled = false;
            GbButtons.Enabled = true;
            val_debitor.Validate(false);
            Refresh();
        }

        /// <summary>
        /// Focus follows whichever pane is revealed: the explorer bar when the splitter opens, the
        /// customer grid when it collapses.
        /// </summary>
        private void ToolClick_localmenu()
        {
            if (Local_menu_splitter.Collapsed)
            {
                Local_menu_splitter.Collapsed = false;
                ultraExplorerBarLeft.Focus();
            }
            else
            {
                Local_menu_splitter.Collapsed = true;
                gridDebitor.Focus();
            }
        }
        /// <summary>
        /// With no active posting row nothing happens and no message is shown.
        /// </summary>
        private void ToolClick_transakt()
        {
            try
            {
                if (gridPoster.ActiveRow != null)
                {
                    // An empty TransAkt cell shows a "not found" message instead of trying to
                    // parse it.
                    if (gridPoster.ActiveRow.Cells["TransAkt"].Value.ToString() != "")
                    {
                        try
                        {
                            // Text that is not numeric makes long.Parse throw, which the inner
                            // catch turns into the generic error box. A value of 0 or below gets
                            // the "cannot be shown" message. For example, "0" gives the message,
                            // while "123" opens a form titled with 123.
                            if (long.Parse(gridPoster.ActiveRow.Cells["TransAkt"].Value.ToString()) > 0)
                            {
                                // The form opens modeless, as a child of this form's own
                                // MdiParent, so control returns here at once.
                                var _sf = new Functions.TransAktShow(long.Parse(gridPoster.ActiveRow.Cells["TransAkt"].Value.ToString()))
                                {
                                    Text = @"TransaktionsId ( " + gridPoster.ActiveRow.Cells["TransAkt"].Value + @" )",
                                    MdiParent = MdiParent,
                                    StartPosition = FormStartPosition.CenterScreen,
                                    Top = 0,
                                    Left = 0
                                };
                                _sf.Show();
                            }
                            else
                            {
                                Utilities.LandaroMessageBox.Show(@"Transaktionsid 0 kan ikke vises!", @"www.vendor.example", MessageBoxButtons.OK,
                                    MessageBoxIcon.Asterisk);
                            }
                        }
                        catch
                        {
                            Utilities.LandaroMessageBox.Show(@"Fejl, prøv igen!", @"www.vendor.example", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                    }
                    else
                    {
                        Utilities.LandaroMessageBox.Show(@"Transaktionsid findes ikke!", @"www.vendor.example", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                }
            }
            catch
            {
                Utilities.LandaroMessageBox.Show("Fejl, prøv igen!", "www.vendor.example", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// Opens a modal settlements dialog for the selected customer number, passing
        /// UdligningsPostType.Begge, and disposes it once it closes. Any exception, including one
        /// raised when there is no active row, ends in the generic error box.
        /// </summary>
        private void ToolClick_udligninger()
        {
            try
            {
                var _sf = new Functions.Udligninger_2(
                    gridDebitor.ActiveRow.Cells["DebitorNr"].Value.ToString(), Utilities.UdligningsPostType.Begge, false)
                {
                    Text = @"Udligninger ( " + gridDebitor.ActiveRow.Cells["DebitorNr"].Value + @" )",
                    StartPosition = FormStartPosition.CenterScreen
                };
                _sf.ShowDialog();
                _sf.Dispose();
            }
            catch
            {
                Utilities.LandaroMessageBox.Show("Fejl, prøv igen!", "www.vendor.example", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// The license flag is checked before the row. With a license but no active row, nothing
        /// happens.
        /// </summary>
        private void ToolClick_documents()
        {
            if (Utilities.LicenseUtils.Documents)
            {
                if (gridDebitor.ActiveRow != null)
                {
                    // The popup is keyed by the customer number alone, and deletion is allowed
                    // here. The posting-document popups further down do not allow it.
                    var doc = new DocumentsPopup(Utilities.DocumentFromModule.Debitor, Utilities.DocumentFromSubModule.Nothing, gridDebitor.ActiveRow.Cells["DebitorNr"].Value.ToString(), "")
                    {
                        lNavnDocumentFrom = { Text = @"Dokumenter: Debitor (" + gridDebitor.ActiveRow.Cells["DebitorNr"].Value + @") " + gridDebitor.ActiveRow.Cells["Navn"].Value },
                        AutoOpenSingleDoc = false,
                        AllowDelete = true,
                        DocFolderPath = "",
                        Prefix = ""
                    };
                    doc.ShowDialog();
                    doc.Dispose();
                }
            }
            else
            {
                Utilities.LandaroMessageBox.Show("LANDARO Licens tjek!\n" +
                                              "Licens til dokumenter kræves til dette menupunkt!\n\n" +
                                              "Kontakt din LANDARO forhandler for yderligere information", "www.vendor.example", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }
        private void ToolClick_booked()
        {
            // Both a selected row and a non-blank customer number are required. Otherwise a
            // desktop-alert popup is shown instead of a message box.
            if (gridDebitor.ActiveRow != null && gridDebitor.ActiveRow.Cells["DebitorNr"].Value.ToString() != "")
            {
                var _sf = new Sales.BookedSales(gridDebitor.ActiveRow.Cells["DebitorNr"].Value.ToString(), 0)
                {
                    Text = @"Bogførte Salgsbilag " + gridDebitor.ActiveRow.Cells["DebitorNr"].Value,
                    MdiParent = MdiParent,
                    StartPosition = FormStartPosition.Manual,
                    Top = 0,
                    Left = 0
                };
                // Shown modeless inside the MDI parent at the top-left corner, because the start
                // position is set to Manual.
                _sf.Show();
            }
            else
            {
                Utilities.MessageBoxLandaro_popup.Show(ultraDesktopAlert1, "Bogførte bilag", @"Debitor skal være markeret?", "Bogførte bilag", "DebitorKartotek", new Size(300, 200));
            }
        }

        private void ToolClick_search()
        {
            SearchItem();
        }
        /// <summary>
        /// The wait form is kept in _runWaitForm and is closed and disposed on both the success
        /// path and the failure path.
        /// </summary>
        private void ToolClick_refresh()
        {
            _runWaitForm = new Utilities.Loader.WaitFormSmall();
            _runWaitForm.Show();
            try
            {
                // The connection is named after this form, and its data adapter feeds
                // refresh_grid. The using block disposes it before the wait form closes.
                using (var conn = new DAL.db_conn(Name))
                {
                    _runWaitForm.SetLoaderText("Indlæser.. [ Debitor ]..");
                    refresh_grid(true, false, true, true, 0, conn.da);
                    // After the customer grid reloads, only the selected tab's content is
                    // reloaded. "general" reloads the activities overview and "entries" reloads
                    // the postings for the active customer. Other tabs are left as they are.
                    if (mcTab.SelectedTab != null)
                        switch (mcTab.SelectedTab.Key)
                        {
                            case @"general":
                                bind_activities_overview(false);
                                break;
                            case @"entries":
                                // This reads the active customer row, so it relies on a row being
                                // selected after refresh_grid runs. An exception here goes to the
                                // catch below.
                                string KontoNr = gridDebitor.ActiveRow.Cells["DebitorNr"].Value.ToString();
                                GetPosts(KontoNr, false);
                                break;
                        }
                }
            }
            catch
            {
                // The return skips the success text, so after an error the wait form shows only
                // the error label before it closes.
                _runWaitForm.SetLoaderText("Indlæser.. [ 'Fejl' ]");
                _runWaitForm.CloseWaitForm(500);
                _runWaitForm.Dispose();
                return;
            }
            _runWaitForm.SetLoaderText("Indlæst");
            _runWaitForm.CloseWaitForm(500);
            _runWaitForm.Dispose();
        }
        /// <summary>
        /// The dialog starts from the current StartDate/EndDate. Its fiscal-year start comes from
        /// parsing GlobalVar.FromYear, and if that parse fails, temp is left as DateTime.MinValue.
        /// </summary>
        private void ToolClick_Periode()
        {
            try
            {
                var f = new GlobalFormLib.SelectFromToDates();
                {
                    f.dtpListStartDate.DateTime = StartDate;
                    f.dtpListSlutDate.DateTime = EndDate;
                    DateTime temp;
                    DateTime.TryParse(Utilities.GlobalVar.FromYear, out temp);
                    f.ThisFiscalYear_start = temp;
                }
                // Only OK stores the new range and reloads postings for the active customer.
                // Cancel leaves StartDate and EndDate unchanged.
                if (f.ShowDialog() == DialogResult.OK)
                {
                    StartDate = f.dtpListStartDate.DateTime;
                    EndDate = f.dtpListSlutDate.DateTime;
                    string KontoNr = gridDebitor.ActiveRow.Cells["DebitorNr"].Value.ToString();
                    GetPosts(KontoNr, true);
                }
                // Disposal happens only on the normal path. If an exception occurs, it is logged
                // instead.
                f.Dispose();
            }
            catch (Exception ex)
            {
                // The timestamp is made usable in a file name by turning slashes and spaces into
                // underscores and removing colons.
                Utilities.Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""),
                    "BookedSales.cs ToolClick_Periode (#FULL)", ex, "");
            }
        }
        /// <summary>
        /// Opens the documents attached to the selected posting. BilagsType "K" looks them up by
        /// the line's unique_guid_line, and "F" looks them up by account and invoice number.
        /// Neither popup allows deletion.
        /// </summary>
        private void ToolClick_records_documents()
        {
            if (Utilities.LicenseUtils.Documents)
            {
                // Index is also checked to be zero or more, so a row without a non-negative index
                // is treated as no selection.
                if (gridPoster.ActiveRow != null && gridPoster.ActiveRow.Index >= 0)
                {
                    string ThisDocType = Convert.ToString(gridPoster.ActiveRow.Cells["BilagsType"].Value);
                    string AccountNr = Convert.ToString(gridPoster.ActiveRow.Cells["KontoNr"].Value);
                    string invoice = Convert.ToString(gridPoster.ActiveRow.Cells["BilagsNr"].Value);

                    // Any other BilagsType opens no popup, but CheckContainDocument still runs
                    // below.
                    if (ThisDocType == "K")
                    {
                        var doc = new DocumentsPopup(Utilities.DocumentFromModule.Kassekladde, Utilities.DocumentFromSubModule.Kassekladde,
                            null, Convert.ToString(gridPoster.ActiveRow.Cells["unique_guid_line"].Value))
                        {
                            lNavnDocumentFrom = { Text = @"Dokumenter: Debitor " + gridPoster.ActiveRow.Cells["KontoNr"].Value +
                                                         @" Bilagsnr. " + gridPoster.ActiveRow.Cells["BilagsNr"].Value + @" - " +
                                                         gridPoster.ActiveRow.Cells["Tekst"].Value + @")" },
                            AutoOpenSingleDoc = false,
                            AllowDelete = false,
                            DocFolderPath = "",
                            Prefix = ""
                        };
                        doc.ShowDialog();
                        doc.Dispose();
                    }
                    else if (ThisDocType == "F")
                    {
                        var doc = new DocumentsPopup(Utilities.DocumentFromModule.Debitor, Utilities.DocumentFromSubModule.Salgsbilag, AccountNr, invoice)
                        {
                            lNavnDocumentFrom = { Text = @"Dokumenter: Faktura nr. " + invoice + @" - Debitor: " + AccountNr + @" " }, AutoOpenSingleDoc = false,
                            AllowDelete = false,
                            DocFolderPath = "",
                            Prefix = ""
                        };
                        doc.ShowDialog();
                        doc.Dispose();
                    }

                    // This runs after either popup has closed, or straight away when no popup
                    // opened.
                    CheckContainDocument();
                }
                else
                {
                    Utilities.LandaroMessageBox.Show(@"Linje ikke valgt!!",
                        @"Vælg en linje, og prøv igen!", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
            else
            {
                // Without the documents license, a desktop alert is shown rather than the message
                // box used in ToolClick_documents.
                Utilities.MessageBoxLandaro_popup.Show(ultraDesktopAlert1, "Licens til dokumenter",
                    "Licens til dokumenter kræves til dette menupunkt!\n\n" +
                    "Kontakt din LANDARO forhandler for yderligere information", "Kassekladde", "Kassekladde", new Size(300, 200));
            }
        }
    }
}
