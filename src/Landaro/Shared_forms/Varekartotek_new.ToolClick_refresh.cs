/*
 * Handles the toolbar actions and tab switches of the product grid form. It refreshes the grid
 * while keeping the user's place, opens the transaction, document and batch/serial windows for the
 * chosen row, and prepares each tab's controls when that tab is shown. The refresh saves the
 * active row's product number, its visible position and, if asked, the grid layout. It then
 * reloads the form through load_form and reselects the same product or the nearest visible row,
 * rebinding to _bsVareList when the filtered view is empty. The documents action ends by running
 * that refresh, and the refresh ends by recalculating inventory for a single selected row.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Landaro.Utilities;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinListView;
using Infragistics.Win.UltraWinLiveTileView;
using Infragistics.Win.UltraWinTabControl;

namespace Landaro.Shared_forms
{
    public partial class Varekartotek_new : Form
    {
        /// <summary>
        /// Rebuilds the form and restores the grid selection. When reload_layout is true, the
        /// display layout is copied before load_form and loaded back after it, so the user's grid
        /// arrangement survives the reload. The selection is restored by product number first.
        /// Failing that, it uses the old visible position, then the last visible row, and finally
        /// the first row after a rebind.
        /// </summary>
        private void ToolClick_refresh(bool reselect_row, bool reload_layout)
        {
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                // The filter-reset prompt below runs only while this flag is true.
                bool ClearFilterRecords = false;

                // The tab index is read before load_form runs, so the tab the user was on decides
                // whether the selection is cleared after the reload.
                int _TabIndex = mcTab.SelectedTab.Index;

                int thisRowIndex = 0;
                // This stays -1 when no row was active, and it is the value later passed to
                // GetRowAtVisibleIndex for the position-based restore.
                int thisVisibleRowIndex = -1;
                if (gridVare_new.ActiveRow != null)
                {
                    thisRowIndex = gridVare_new.ActiveRow.Index;
                    thisVisibleRowIndex = gridVare_new.ActiveRow.VisibleIndex;
                }

                var _layout = new UltraGridLayout();
                // The copy has to be taken before load_form, because the restore after the reload
                // loads from this copy.
                if (reload_layout) _layout.CopyFrom(gridVare_new.DisplayLayout);

                // The product number is captured before load_form so that the same product can be
                // searched for after the reload.
                string ThisProductNo = gridVare_new.ActiveRow != null ? Convert.ToString(gridVare_new.ActiveRow.Cells["VareNr"].Value) : "";

                //reload form
                load_form();

                // On any tab other than index 0, the selection left by the reload is discarded
                // before the restore below sets its own.
                if (_TabIndex > 0)
                {
                    gridVare_new.Selected.Rows.Clear();
                    gridVare_new.ActiveRow = null;
                }

                // PropertyCategories.All loads every category of layout settings back from the
                // saved copy.
                if (reload_layout) gridVare_new.DisplayLayout.Load(_layout, PropertyCategories.All);

                UltraGridRow grp_r = null;
                // FirstOrDefault returns the first match, so if several rows share a product
                // number, the earliest row in grid order wins.
                grp_r = gridVare_new.Rows.FirstOrDefault(r => r.Cells["VareNr"].Value.ToString() == ThisProductNo);
                if (grp_r != null)
                {
                    // A visible match is activated, selected and scrolled to the middle of the
                    // view. A match hidden by a filter goes to the branch below.
                    if (!grp_r.IsFilteredOut)
                    {
                        grp_r.Activate();
                        gridVare_new.ActiveRow.Selected = true;
                        ScrollRowToMiddle(gridVare_new.ActiveRow);
                    }
                    else if (grp_r.IsFilteredOut)
                    {
                        // The default of No means that when the prompt is not shown, or the user
                        // declines, the position-based fallback below runs.
                        DialogResult DR_FilterOut = DialogResult.No;

                        if (ClearFilterRecords)
                        {
                            if (gridVare_new.Rows.VisibleRowCount > 0)
                            {
                                // Asks whether to reset the filter, because the product exists but
                                // is filtered out of the list.
                                DR_FilterOut = MessageBoxLandaroUtil.Show("Information!", "Varenummer [" + ThisProductNo + "] er oprettet, men vises ikke i liste\nVil du nulstille filter?",
                                    MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                                if (DR_FilterOut == DialogResult.Yes)
                                {
                                    // Setting DataSource to null before SetDataBinding makes the
                                    // grid rebuild its rows from _bsVareList.
                                    gridVare_new.DataSource = null;
                                    gridVare_new.SetDataBinding(_bsVareList, "");

                                    grp_r = gridVare_new.Rows.FirstOrDefault(r => r.Cells["DebitorNr"].Value.ToString() == ThisProductNo);
                                    if (grp_r != null)
                                    {
                                        grp_r.Activate();
                                        gridVare_new.ActiveRow.Selected = true;
                                    }
                                    else
                                    {
                                        if (gridVare_new.Rows.Count > 0)
                                        {
                                            gridVare_new.Rows[0].Activate();
                                            gridVare_new.Rows[0].Selected = true;
                                        }
                                    }
                                }
                            }

                            ClearFilterRecords = false;
                        }

                        if (DR_FilterOut == DialogResult.No)
                        {
                            if (gridVare_new.Rows.VisibleRowCount > 0)
                            {
                                // Takes the row at the visible position the active row had before
                                // the reload. For example, if the active row was at visible index
                                // 12 and only 10 rows are visible now, and that lookup yields no
                                // row, the last visible row at index 9 is chosen instead.
                                UltraGridRow r = gridVare_new.Rows.GetRowAtVisibleIndex(thisVisibleRowIndex);
                                if (r != null)
                                {
                                    r.Activate();
                                    gridVare_new.ActiveRow.Selected = true;
                                }
                                else
                                {
                                    r = gridVare_new.Rows.GetRowAtVisibleIndex(gridVare_new.Rows.VisibleRowCount - 1);
                                    if (r != null)
                                    {
                                        r.Activate();
                                        gridVare_new.ActiveRow.Selected = true;
                                    }
                                }
                            }
                            else
                            {
                                // No row is visible under the current filter, so the grid is
                                // rebound to _bsVareList and searched again by product number. If
                                // the product is still not found, the first row is used, and an
                                // empty grid leaves nothing selected.
                                gridVare_new.DataSource = null;
                                gridVare_new.SetDataBinding(_bsVareList, "");

                                grp_r = gridVare_new.Rows.FirstOrDefault(r => r.Cells["VareNr"].Value.ToString() == ThisProductNo);
                                if (grp_r != null)
                                {
                                    grp_r.Activate();
                                    gridVare_new.ActiveRow.Selected = true;
                                }
                                else
                                {
                                    if (gridVare_new.Rows.Count > 0)
                                    {
                                        gridVare_new.Rows[0].Activate();
                                        gridVare_new.Rows[0].Selected = true;
                                    }
                                }
                            }
                        }
                    }
                }
                else
                {
                    // No row carries the old product number. When band 0 reports column filters,
                    // the same position-based restore as above is used; otherwise the grid is
                    // rebound and searched again.
                    if (gridVare_new.DisplayLayout.Bands[0].ColumnFilters.Count > 0)
                    {
                        if (gridVare_new.Rows.VisibleRowCount > 0)
                        {
                            UltraGridRow r = gridVare_new.Rows.GetRowAtVisibleIndex(thisVisibleRowIndex);
                            if (r != null)
                            {
                                r.Activate();
                                gridVare_new.ActiveRow.Selected = true;
                            }
                            else
                            {
                                r = gridVare_new.Rows.GetRowAtVisibleIndex(gridVare_new.Rows.VisibleRowCount - 1);
                                if (r != null)
                                {
                                    r.Activate();
                                    gridVare_new.ActiveRow.Selected = true;
                                }
                            }
                        }
                        else
                        {
                            gridVare_new.DataSource = null;
                            gridVare_new.SetDataBinding(_bsVareList, "");

                            grp_r = gridVare_new.Rows.FirstOrDefault(r => r.Cells["VareNr"].Value.ToString() == ThisProductNo);
                            if (grp_r != null)
                            {
                                grp_r.Activate();
                                gridVare_new.ActiveRow.Selected = true;
                            }
                            else
                            {
                                if (gridVare_new.Rows.Count > 0)
                                {
                                    gridVare_new.Rows[0].Activate();
                                    gridVare_new.Rows[0].Selected = true;
                                }
                            }
                        }
                    }
                    else
                    {
                        // Without column filters, the grid is rebound directly and the product is
                        // searched once more, with the first row as the last resort.
                        gridVare_new.DataSource = null;
                        gridVare_new.SetDataBinding(_bsVareList, "");

                        grp_r = gridVare_new.Rows.FirstOrDefault(r => r.Cells["VareNr"].Value.ToString() == ThisProductNo);
                        if (grp_r != null)
                        {
                            grp_r.Activate();
                            gridVare_new.ActiveRow.Selected = true;
                        }
                        else
                        {
                            if (gridVare_new.Rows.Count > 0)
                            {
                                gridVare_new.Rows[0].Activate();
                                gridVare_new.Rows[0].Selected = true;
                            }
                        }
                    }
                }

                Cursor.Current = Cursors.Default;
            }
            catch (Exception ex)
            {
                // The second argument is the current time as text, with slashes and spaces turned
                // into underscores and colons dropped.
                Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "Varekartotek_new.cs refresh_form (#FULL)", ex, "");

                // The message box is shown after logging, and execution then continues to the
                // inventory step below rather than returning.
                MessageBoxLandaro.Show("Gem tekst til shoppen", "Teksten kan ikke gemmes", MessageBoxButtons.OK,
               MessageBoxIcon.Asterisk);
            }

            // This step runs whether or not the refresh threw. Inventory is recalculated only when
            // a row is active and exactly one row is selected, passing false and the active
            // product number.
            if (gridVare_new.ActiveRow != null && gridVare_new.Selected.Rows.Count == 1)
            {
                string vareNo = gridVare_new.ActiveRow.Cells["VareNr"].Value.ToString();
                        
                CalcInventory(false, vareNo);
            }
        }

        /// <summary>
        /// Opens the transaction view for the inventory posting selected on tab 8. Each missing
        /// condition or error ends in a message box instead of an exception.
        /// </summary>
        private void ToolClick_transakt()
        {
            try
            {
                // Transaction details can only be opened from tab index 8. The message in the
                // final else asks for the postings tab and a selected posting.
                if (mcTab.SelectedTab.Index == 8)
                {
                    if (grid_InvenTransactions.ActiveRow != null)
                    {
                        // An empty trans_akt cell means the posting carries no transaction id.
                        if (grid_InvenTransactions.ActiveRow.Cells["trans_akt"].Value.ToString() != "")
                        {
                            try
                            {
                                // A value that is not a valid long throws inside this inner try
                                // and shows the retry message, while zero or a negative id is
                                // refused with its own message. For example, "0" is refused, "abc"
                                // shows the retry message, and "5123" opens TransAktShow for 5123
                                // with that id in its caption.
                                if (long.Parse(grid_InvenTransactions.ActiveRow.Cells["trans_akt"].Value.ToString()) > 0)
                                {
                                    Functions.TransAktShow f = new Functions.TransAktShow(long.Parse(grid_InvenTransactions.ActiveRow.Cells["trans_akt"].Value.ToString()));
                                    f.Text = "TransaktionsId ( " + grid_InvenTransactions.ActiveRow.Cells["trans_akt"].Value.ToString() + " )";
                                    // The window becomes an MDI child of this form's parent and is
                                    // placed at the top-left corner.
                                    f.MdiParent = MdiParent;
                                    f.StartPosition = FormStartPosition.CenterScreen;
                                    f.Top = 0;
                                    f.Left = 0;
                                    f.Show();
                                }
                                else
                                {
                                    System.Windows.Forms.MessageBox.Show("Transaktionsid 0 kan ikke vises!", "www.landaro.dk", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                }
                            }
                            catch
                            {
                                System.Windows.Forms.MessageBox.Show("Fejl, prøv igen!", "www.landaro.dk", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            }
                        }
                        else
                        {
                            System.Windows.Forms.MessageBox.Show("Transaktionsid findes ikke på denne lagerpost!", "www.landaro.dk", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        }
                    }
                    else
                    {
                        System.Windows.Forms.MessageBox.Show("Transaktionsid kan ikke vises, mindst en lagerpost skal være markeret!", "www.landaro.dk", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                }
                else
                {
                    System.Windows.Forms.MessageBox.Show("Transaktionsid kan ikke vises, fanen poster og mindst en lagerpost skal være markeret!", "www.landaro.dk", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
            catch
            {
                System.Windows.Forms.MessageBox.Show("Fejl, prøv igen!", "www.landaro.dk", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void ToolClick_documents()
        {
            // Opens the documents dialog for the active product only when the documents licence
            // flag is set.
            if (LicenseUtils.ModDocuments)
            {
                if (gridVare_new.ActiveRow != null)
                {
                    // Rows with a negative index are skipped, so only rows with an index of zero
                    // or more open the dialog.
                    if (gridVare_new.ActiveRow.Index >= 0)
                    {
                        // The dialog is keyed by product number under the sales module and the
                        // product register sub-module, and its caption label shows both number and
                        // name.
                        Functions.Documents f = new Functions.Documents(DocumentFromModule.Salg, DocumentFromSubModule.Varekartotek, gridVare_new.ActiveRow.Cells["VareNr"].Value.ToString(), "", false);
                        f.lNavnDocumentFrom.Text = "Dokumenter: Varekartotek nr. " + gridVare_new.ActiveRow.Cells["VareNr"].Value.ToString() + "  - (" + gridVare_new.ActiveRow.Cells["Navn"].Value.ToString() + ") ";
                        // ShowDialog blocks until the dialog closes, so the full refresh below
                        // runs only after the user is done. It reloads the layout and restores the
                        // selection.
                        f.ShowDialog();
                        f.Dispose();
                        f = null;

                        Cursor.Current = Cursors.WaitCursor;
                        ToolClick_refresh(true, true);
                        Cursor.Current = Cursors.Default;
                    }
                }
            }
            else
            {
                System.Windows.Forms.MessageBox.Show("LANDARO Licens tjek!\nLicens til dokumenter kræves til dette menupunkt!\n\nKontakt din LANDARO forhandler for yderligere information", "www.landaro.dk", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        private void ToolClick_batchserie()
        {
            // Opens one batch/serial window per product. The licence flag must be set, a row must
            // be active and exactly one row must be selected; otherwise a message is shown.
            if (LicenseUtils.ModBatchSerie)
            {
                if (gridVare_new.ActiveRow != null && gridVare_new.Selected.Rows.Count == 1)
                {
                    string varenr = gridVare_new.ActiveRow.Cells["VareNr"].Value.ToString();
                    string varenavn = gridVare_new.ActiveRow.Cells["Navn"].Value.ToString();

                    // An empty product number does nothing and shows no message.
                    if (varenr != "")
                    {
                        FormCollection fc = Application.OpenForms;
                        Form frm = new Form();

                        bool FindForm = false;
                        // An open window is recognised by its type and its caption, so this
                        // caption text must match the one given to new windows exactly. For
                        // product 1001 named Bolt, both read "B/S-Vare (1001) Bolt"; changing one
                        // format without the other lets duplicate windows open.
                        foreach (Form frm2 in fc)
                        {
                            if (frm2.GetType().Equals(typeof(Landaro.Functions.batch_serie_inven_form)))
                            {
                                if (frm2.Text == "B/S-Vare (" + varenr + ") " + varenavn)
                                {
                                    FindForm = true;
                                    break;
                                }
                            }
                        }
                        if (!FindForm)
                        {
                            Functions.batch_serie_inven_form f = new Functions.batch_serie_inven_form(varenr, varenavn);
                            f.Text = "B/S-Vare (" + varenr + ") " + varenavn;
                            f.MdiParent = MdiParent;
                            // Manual positioning makes the Top and Left values of zero take
                            // effect, placing the MDI child at the top-left corner.
                            f.StartPosition = FormStartPosition.Manual;
                            f.Top = 0;
                            f.Left = 0;
                            f.Show();
                        }
                        else
                            MessageBoxLandaroUtil.Show("Fejl!", "B/S til varenummer " + varenr + " er åben!\nFind den i listen over åbne forms!", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                }
                else
                    MessageBoxLandaroUtil.Show("Fejl!", "Varenummer ikke valgt!", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            else
            {
                MessageBoxLandaroUtil.Show("LANDARO Licens tjek!", "Licens til Batch- Serie- numre modul kræves til dette menupunkt!\n\nKontakt din LANDARO forhandler for yderligere information", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

      
        /// <summary>
        /// Prepares the controls on the tab just shown. The handler reads mcTab.SelectedTab rather
        /// than the event arguments, and tab 1 needs no preparation.
        /// </summary>
        private void tcVare_SelectedTabChanged(object sender, SelectedTabChangedEventArgs e)
        {
            if (mcTab.SelectedTab.Index == 1)
            {
            }
            else if (mcTab.SelectedTab.Index == 2)
            {
                // Leaves the price code grid with no active or selected row each time this tab
                // opens.
                gridVareSalgPrisKode.ActiveRow = null;
                gridVareSalgPrisKode.Selected.Rows.Clear();

                // With automatic markup checked, the standard sales price is read-only while the
                // markup and its method are editable. Unchecked reverses this, so exactly one of
                // price or markup can be typed into.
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
            else if (mcTab.SelectedTab.Index == 7)
            {
                // The pick list button and label are hidden first and shown again only when the
                // product type starts with "stykliste" in any letter case. For example,
                // "Stykliste" and "STYKLISTE samling" both show them.
                bu_var_pick_list.Visible = false;
                l_var_pick_list.Visible = false;
                if (eVareType.Text.ToLower().StartsWith("stykliste"))
                {
                    bu_var_pick_list.Visible = true;
                    l_var_pick_list.Visible = true;
                }

                // Both assembly grids lose their selection. Then the first component row, if any,
                // is activated and the grid takes focus so keyboard input lands there.
                gridSamleIsNot.ActiveRow = null;
                gridSamleIsNot.Selected.Rows.Clear();

                gridSamlevare.ActiveRow = null;
                gridSamlevare.Selected.Rows.Clear();

                if (gridSamlevare.Rows.Count > 0)
                {
                    gridSamlevare.Rows[0].Activate();
                    gridSamlevare.Rows[0].Selected = true;
                }
                gridSamlevare.Focus();
            }
            else if (mcTab.SelectedTab.Index == 8)
            {
                // The transaction grid gets the same reset, and selecting its first row gives
                // ToolClick_transakt an active row to work with.
                grid_InvenTransactions.ActiveRow = null;
                grid_InvenTransactions.Selected.Rows.Clear();

                if (grid_InvenTransactions.Rows.Count > 0)
                {
                    grid_InvenTransactions.Rows[0].Activate();
                    grid_InvenTransactions.Rows[0].Selected = true;
                }
                grid_InvenTransactions.Focus();
            }
        }

        /// <summary>
        /// Runs before the switch, while SelectedTab still holds the tab being left, so leaving tab
        /// 0 calls load_detail. The null check covers the case where no tab is selected yet.
        /// </summary>
        private void tcVare_SelectedTabChanging(object sender, SelectedTabChangingEventArgs e)
        {
            if (mcTab.SelectedTab != null)
                if (mcTab.SelectedTab.Index == 0)
                    load_detail();
        }

    }
}
