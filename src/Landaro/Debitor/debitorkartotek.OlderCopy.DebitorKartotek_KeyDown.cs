/*
 * Handles keyboard shortcuts on the debtor form, saves the debtor being edited, and finds a debtor
 * chosen in the F5 search dialog in the grid. A key press can open the address dialog, switch tabs
 * or start SearchItem, and is then always passed on to the general shortcut handler. Both
 * save_debitor overloads validate first, persist through DbFunctionsAll and then put the toolbar
 * and group boxes back into their non-editing state. The overload that takes an adapter and
 * connection also copies the saved row into the list dataset behind the grid. SearchItem relies on
 * ScrollRowToMiddle to bring the found row into view.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using Landaro.Salg;
using ToolLib;
using Landaro.Service;
using FastReport;
using System.Data.SqlClient;
using Infragistics.Win;
using System.Linq;
using Infragistics.Win.UltraWinTabControl;
using SplashScreen;

using Landaro.Functions;
using Landaro.Mailservice;
using Landaro.MailService;
using Landaro.Utilities;

namespace Landaro.Debitor {
    public partial class Debitorkartotek : Form {

        /// <summary>
        /// Ctrl+A checks e.Control, so it also fires when Shift or Alt is held, while the tab
        /// shortcuts compare e.Modifiers with Keys.Control and so need Ctrl alone; a disabled tab
        /// ignores its shortcut.
        /// </summary>
        private void DebitorKartotek_KeyDown(object sender, KeyEventArgs e) {
            if (e.Control == true && e.KeyCode == Keys.A) {
                if (this.gridDebitor.ActiveRow != null) {
                    // Needs an active row whose DebitorNr cell holds a value, since the value is
                    // turned into the string key passed to the address dialog.
                    AddressesForm af = new AddressesForm(this.gridDebitor.ActiveRow.Cells["DebitorNr"].Value.ToString(), "debitor", -1);
                    af.ShowDialog();
                }
            } else if ((e.Modifiers == Keys.Control) && (e.KeyCode == Keys.D1) && (this.mcTab.Tabs[0].Enabled == true)) {
                // Ctrl+1 to Ctrl+6 map to tab indexes 0 to 5; the chain short-circuits, so Tabs[5]
                // is only read when Ctrl+6 is pressed.
                this.mcTab.SelectedTab = this.mcTab.Tabs[0];
            } else if ((e.Modifiers == Keys.Control) && (e.KeyCode == Keys.D2) && (this.mcTab.Tabs[1].Enabled == true)) {
                this.mcTab.SelectedTab = this.mcTab.Tabs[1];
            } else if ((e.Modifiers == Keys.Control) && (e.KeyCode == Keys.D3) && (this.mcTab.Tabs[2].Enabled == true)) {
                this.mcTab.SelectedTab = this.mcTab.Tabs[2];
            } else if ((e.Modifiers == Keys.Control) && (e.KeyCode == Keys.D4) && (this.mcTab.Tabs[3].Enabled == true)) {
                this.mcTab.SelectedTab = this.mcTab.Tabs[3];
            } else if ((e.Modifiers == Keys.Control) && (e.KeyCode == Keys.D5) && (this.mcTab.Tabs[4].Enabled == true)) {
                this.mcTab.SelectedTab = this.mcTab.Tabs[4];
            } else if ((e.Modifiers == Keys.Control) && (e.KeyCode == Keys.D6) && (this.mcTab.Tabs[5].Enabled == true)) {
                this.mcTab.SelectedTab = this.mcTab.Tabs[5];
            }

            // This check is separate from the chain above, so F5 starts the search whatever
            // modifiers are held, Ctrl+F5 included.
            if (e.KeyCode == Keys.F5) {
                SearchItem();
            }


            // Every key press reaches the general shortcut handler, even one already handled
            // above, and it is tagged with this form's Name.
            shortcuts sc = new shortcuts();
            sc.name = this.Name;
            sc.keys_pressed = e;
            shortcuts.run_general_shortcuts(sc);
        }

        /// <summary>
        /// Returns true only when the control validation and the ValidateDebitor content check both
        /// pass and the save and UI reset are done. If control validation fails it returns false
        /// with no message. If the content check fails, error_string, filled by ref, is shown in a
        /// warning.
        /// </summary>
        bool save_debitor() {
            bool bl_save = false;

            System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;

            // Requires the binding source to have a current item that is a DataRowView, or the
            // cast and .Row access fail before anything is validated.
            DataRow dr_old = ((DataRowView)_bsdebitor.Current).Row;
            int mv_current_pos_old = _dsdebitor.Tables["Debitor"].Rows.IndexOf(dr_old);
            int v_currency_pos_old = _bsdebitor.Position;
            string error_string = "";
            this.eDebitorNr.Focus();            
            if (this.val_debitor.Validate(true, true).IsValid)
                if (Validatecontent.ValidateDebitor(this.eDebitorNr.Text, Convert.ToString(this.eGruppe.Value), this.eValuta.Text, this.eCVRNr.Text, ref error_string)) {
                    // Settings are saved before the debtor row itself is written.
                    save_settings();
                    // Writes the current debtor through the shared helper in "save" mode against
                    // the "Debitor" table, keyed on the "id" column.
                    int v_res_insert = DbFunctionsAll.DoInsertUpdateCancel("save", _bsdebitor, _dsdebitor, "Debitor", 1, true, "id");
                //reset buttons
                this.ultraToolbarsManager1.Tools["add"].SharedProps.Enabled = true;
                    this.ultraToolbarsManager1.Tools["edit"].SharedProps.Enabled = true;
                    this.ultraToolbarsManager1.Tools["delete"].SharedProps.Enabled = _dsdebitor.Tables["Debitor"].Rows.Count > 0 ? true : false;
                    this.ultraToolbarsManager1.Tools["save"].SharedProps.Enabled = false;
                    this.ultraToolbarsManager1.Tools["cancel"].SharedProps.Enabled = false;

                //Disable control area
                DbFunctionsAll.SetMemGroupEnable(this.Gb_DebitorStamdata, "");
                    DbFunctionsAll.SetMemGroupEnable(this.Gb_DebitorSettings, "");
                    DbFunctionsAll.SetMemGroupEnable(this.gb_invoice_settings, "");
                    DbFunctionsAll.SetMemGroupEnable(this.gbMoreSettings, "");
                    DbFunctionsAll.SetMemGroupEnable(this.gb_line_typing, "");
                    DbFunctionsAll.SetMemGroupEnable(this.gb_vat_code, "");
                    DbFunctionsAll.SetMemGroupEnable(this.gb_emailadr, "");
                    DbFunctionsAll.SetMemGroupEnable(this.gb_deleviry, "");

                // Tabs 0 and 5 are enabled again and the first tab is shown, and changing the
                // debtor number stays off until editing starts again.
                this.mcTab.Tabs[0].Enabled = true;
                this.mcTab.Tabs[5].Enabled = true;
                this.mcTab.SelectedTab = this.mcTab.Tabs[0];
                this.btn_change_debitor_no.Enabled = false;

                    this.Refresh();
                    bl_save = true;
                } else {
                    // Control validation runs again with false as its second argument before the
                    // message with the collected error text is shown.
                    this.val_debitor.Validate(true, false);
                    MessageBox.Show("Fejl: " + error_string, "Datakontrol", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            return bl_save;
        }
        /// <summary>
        /// Does the same as the overload above, but through the given adapter and connection, and
        /// validates against the cached group, currency and VAT-code tables. If control validation
        /// fails it returns false with no message. It does not switch tabs or refresh the form, and
        /// it pushes the saved values into the list dataset so the grid shows them without a
        /// reload.
        /// </summary>
        bool save_debitor(SqlDataAdapter da, SqlConnection cn) {
            bool bl_save = false;

            System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;

            DataRow dr_old = ((DataRowView)_bsdebitor.Current).Row;
            int mv_current_pos_old = _dsdebitor.Tables["Debitor"].Rows.IndexOf(dr_old);
            int v_currency_pos_old = _bsdebitor.Position;
            string error_string = "";
            this.eDebitorNr.Focus();
            if (this.val_debitor.Validate(true, true).IsValid) {
                // Both ids start at -1 and keep it only when the combo value is null; a
                // non-numeric value makes int.TryParse set 0. For example, a null group gives "-1"
                // and a group value "abc" gives "0" to the validator.
                int v_valuta_id = -1;
                if (this.eGruppe.Value != null)
                    int.TryParse(this.eGruppe.Value.ToString(), out v_valuta_id);
                int v_vat_code = -1;
                if (this.cb_vat_code.Value != null)
                    int.TryParse(this.cb_vat_code.Value.ToString(), out v_vat_code);
                if (Validatecontent.ValidateDebitor(this.eDebitorNr.Text, v_valuta_id.ToString(), this.eValuta.Text, this.eCVRNr.Text, v_vat_code.ToString(), ref error_string, this._dt_deb_gruppe, this._dt_valuta, this._dt_vat_code, da)) {
                    save_settings(da, cn);
                    // The _WOC variant of the save helper is given the caller's open connection
                    // cn.
                    int v_res_insert = DbFunctionsAll.DoInsertUpdateCancel_WOC("save", _bsdebitor, _dsdebitor, "Debitor", 1, true, "id", cn);
                    //new block id mode
                    int v_block_id = 0;
                    // Reads the id of row 0 of the edited table, falling back to 0 when it does
                    // not parse.
                    int.TryParse(_dsdebitor.Tables["Debitor"].Rows[0]["id"].ToString(), out v_block_id);

                    // The list grid's current row is found by its index in the list table, so the
                    // copy below targets the same debtor the user was editing.
                    DataRow dr_old2 = ((DataRowView)_bs_debitor_list.Current).Row;
                    int mv_current_pos_old2 = _ds_debitor_list.Tables["Debitor"].Rows.IndexOf(dr_old2);
                    // Each column of the saved row is copied by name into the list row. A column
                    // that the list table lacks throws and is skipped by the empty catch, so only
                    // shared columns are copied. For example, with saved columns id, DebitorNr and
                    // Navn and list columns id and DebitorNr, two values are copied.
                    foreach (DataColumn dc in _dsdebitor.Tables["Debitor"].Columns) {
                        try {
                            _ds_debitor_list.Tables["Debitor"].Rows[mv_current_pos_old2][dc.ColumnName] = _dsdebitor.Tables["Debitor"].Rows[0][dc.ColumnName];
                        } catch {
                        }
                    }

                    //reset buttons
                    this.ultraToolbarsManager1.Tools["add"].SharedProps.Enabled = true;
                    this.ultraToolbarsManager1.Tools["edit"].SharedProps.Enabled = true;
                    this.ultraToolbarsManager1.Tools["delete"].SharedProps.Enabled = _dsdebitor.Tables["Debitor"].Rows.Count > 0 ? true : false;
                    this.ultraToolbarsManager1.Tools["save"].SharedProps.Enabled = false;
                    this.ultraToolbarsManager1.Tools["cancel"].SharedProps.Enabled = false;

                    //Disable control area
                    DbFunctionsAll.SetMemGroupEnable(this.Gb_DebitorStamdata, "");
                    DbFunctionsAll.SetMemGroupEnable(this.Gb_DebitorSettings, "");
                    DbFunctionsAll.SetMemGroupEnable(this.gb_invoice_settings, "");
                    DbFunctionsAll.SetMemGroupEnable(this.gbMoreSettings, "");
                    DbFunctionsAll.SetMemGroupEnable(this.gb_line_typing, "");
                    DbFunctionsAll.SetMemGroupEnable(this.gb_vat_code, "");
                    DbFunctionsAll.SetMemGroupEnable(this.gb_emailadr, "");
                    DbFunctionsAll.SetMemGroupEnable(this.gb_deleviry, "");
                    bl_save = true;
                } else {
                    this.val_debitor.Validate(true, false);
                    // Content-validation failures are reported through MessageBoxLandaroUtil with
                    // the collected error text.
                    MessageBoxLandaroUtil.Show("Advarsel!", "Fejl: " + error_string, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
            return bl_save;
        }

        /// <summary>
        /// Puts the given row near the vertical middle of the grid's scroll region. It gets the
        /// visible row count by integer division of the region height by the row height and walks
        /// back half that many siblings, stopping early at the first row. For example, a 400-pixel
        /// region with 20-pixel rows gives 20 visible rows, so the walk goes back 10 rows and the
        /// target appears 11th.
        /// </summary>
        void ScrollRowToMiddle(UltraGridRow row) {
            var grid = (UltraGrid)row.Band.Layout.Grid;
            var uiElement = grid.DisplayLayout.UIElement;
            // Returns without scrolling while the grid has no layout UI element or row/column
            // region to measure.
            if (uiElement == null)
                return;

            var uiRowColContainer = uiElement.GetDescendant(typeof(RowColRegionIntersectionUIElement));
            if (uiRowColContainer == null)
                return;

            var visibleRowsCount = uiRowColContainer.Rect.Height / row.Height;

            // Near the top there are fewer previous siblings than half the visible count. For a
            // row at index 3 the walk stops after three steps, and row 0 becomes the first row
            // shown.
            var firstRow = row;
            for (int i = 0; i < visibleRowsCount / 2; i++)
                if (firstRow.HasPrevSibling(false, true))
                    firstRow = firstRow.GetSibling(SiblingRow.Previous, false, true);

            grid.ActiveRowScrollRegion.FirstRow = firstRow;
        }

        /// <summary>
        /// Shows the first tab so the grid is on screen, runs the short wait form, opens the debtor
        /// search dialog and, on OK with a non-empty number, activates that debtor's row. If the
        /// match is hidden or missing, it falls back to a nearby or first row, then scrolls and
        /// restores the tab the user was on.
        /// </summary>
        void SearchItem() {
            // The tab index is captured before switching so it can be restored once a debtor is
            // active.
            int v_tab_index = this.mcTab.SelectedTab.Index;
            if (this.mcTab.SelectedTab.Index != 0) {
                this.mcTab.SelectedTab = this.mcTab.Tabs[0];
                this.mcTab.ActiveTab = this.mcTab.Tabs[0];
            }
            this.gridDebitor.Focus();
            // The wait form is shown, given its texts, closed and disposed before the search
            // dialog opens, so the two never show at once.
            _runWaitForm = new CWaitFormSmall();

            _runWaitForm.Show();
            _runWaitForm.Apptext(System.Windows.Forms.Application.ProductName, "Version: " + System.Windows.Forms.Application.ProductVersion + " ... " + MyAssemblyInfo.Copyright, 100);
            _runWaitForm.settext1("Indlæser.. [ Debitor ]..", 500);
            _runWaitForm.settext1("Indlæser.. Succesfuldt..  [ 'ok' ]", 200);
            _runWaitForm.CloseWaitForm(200);
            _runWaitForm.Dispose();


            DialogResult res_dialog = DialogResult.None;
            // Returns the chosen DebitorNr; res_dialog, passed by ref, tells whether the user
            // confirmed.
            string search_select = F5_search.search_of_debitor("", ref res_dialog, "DebitorKartotek.cs SearchItem");                        
            if (res_dialog == DialogResult.OK) {
                if (!String.IsNullOrEmpty(search_select)) {
                    // An exception anywhere in the lookup ends the search quietly in the empty
                    // catch, leaving whatever row and tab were already set.
                    try {
                        bool bl_create_new = false;
                        int curent_row = v_tab_index;
#region Get row index of selected row
                        // The active row's index and visible index are captured before anything
                        // changes; visible_selected_index stays -1 when no row is active.
                        int selected_index = 0;
                        int visible_selected_index = -1;
                        if (this.gridDebitor.ActiveRow != null) {
                            selected_index = this.gridDebitor.ActiveRow.Index;
                            visible_selected_index = this.gridDebitor.ActiveRow.VisibleIndex;
                        }
#endregion
                        // Scans the grid's top-level rows for the first one whose DebitorNr text
                        // equals the chosen number.
                        UltraGridRow r = this.gridDebitor.Rows.Where(row => row.Cells["DebitorNr"].Value.ToString() == search_select).FirstOrDefault();
                        if (r != null) {
                            // A match that passes the current filter is simply activated and
                            // selected.
                            if (!r.IsFilteredOut) {
                                r.Activate();
                                this.gridDebitor.ActiveRow.Selected = true;
                            } else if (r.IsFilteredOut) {
                                // v_dr starts as No, so the fallback below runs unless the reset
                                // prompt inside the next block returned Yes.
                                DialogResult v_dr = DialogResult.No;
                                if (bl_create_new) {
                                    if (this.gridDebitor.Rows.VisibleRowCount > 0) {
                                        v_dr = MessageBoxLandaroUtil.Show("Information!", "Debitor [" + search_select + "] er oprettet, men vises ikke i liste" + Environment.NewLine
                                                                          + "Vil du nulstille filter?", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                                        //reset if user select button yes
                                        if (v_dr == DialogResult.Yes) {
                                            //reset datasource
                                            this.gridDebitor.DataSource = null;
                                            // Clearing DataSource and binding again rebuilds the
                                            // grid rows from _bsdebitor, so the match is looked up
                                            // again in the new rows. If it is still not found, the
                                            // first row is chosen when there is one.
                                            this.gridDebitor.SetDataBinding(this._bsdebitor, "");

                                            r = this.gridDebitor.Rows.Where(row => row.Cells["DebitorNr"].Value.ToString() == search_select).FirstOrDefault();
                                            if (r != null) {
                                                r.Activate();
                                                this.gridDebitor.ActiveRow.Selected = true;
                                            } else {
                                                //select row 0 if it have row
                                                if (this.gridDebitor.Rows.Count > 0) {
                                                    this.gridDebitor.Rows[0].Activate();
                                                    this.gridDebitor.Rows[0].Selected = true;
                                                }
                                            }
                                        }
                                    }
                                    bl_create_new = false;
                                }
#region When user select No
                                // The match is filtered out and no reset was chosen, so the filter
                                // is kept and the selection stays near where it was.
                                if (v_dr == DialogResult.No) {
                                    if (this.gridDebitor.Rows.VisibleRowCount > 0) {
                                        // The row at the old visible index is taken first. If that
                                        // lookup yields no row, the last visible row is used
                                        // instead: for example, an old visible index of 12 with
                                        // only 5 rows left visible ends on visible index 4.
                                        UltraGridRow rRowSelected = this.gridDebitor.Rows.GetRowAtVisibleIndex(visible_selected_index);
                                        if (rRowSelected != null) {
                                            rRowSelected.Activate();
                                            this.gridDebitor.ActiveRow.Selected = true;
                                        } else {
                                            //Select last row if visible_selected_index row is out of range
                                            rRowSelected = this.gridDebitor.Rows.GetRowAtVisibleIndex(this.gridDebitor.Rows.VisibleRowCount - 1);
                                            if (rRowSelected != null) {
                                                rRowSelected.Activate();
                                                this.gridDebitor.ActiveRow.Selected = true;
                                            }
                                        }
                                    } else {
                                        //reset datasource
                                        this.gridDebitor.DataSource = null;
                                        // No row passes the filter, so the grid is rebound to
                                        // _bsdebitor and the number is searched again, with the
                                        // first row as the fallback.
                                        this.gridDebitor.SetDataBinding(this._bsdebitor, "");

                                        r = this.gridDebitor.Rows.Where(row => row.Cells["DebitorNr"].Value.ToString() == search_select).FirstOrDefault();
                                        if (r != null) {
                                            r.Activate();
                                            this.gridDebitor.ActiveRow.Selected = true;
                                        } else {
                                            //select row 0 if it have row
                                            if (this.gridDebitor.Rows.Count > 0) {
                                                this.gridDebitor.Rows[0].Activate();
                                                this.gridDebitor.Rows[0].Selected = true;
                                            }
                                        }
                                    }
                                }
#endregion
                            }
                            // Centers whichever row ended up active, on both the visible-match and
                            // filtered-match paths.
                            ScrollRowToMiddle(this.gridDebitor.ActiveRow);
                        } else {
                            //set filter to null
                            if (this.gridDebitor.DisplayLayout.Bands[0].ColumnFilters.Count > 0) {
                                //if selectd_row out of rows range by filtering
                                if (this.gridDebitor.Rows.VisibleRowCount > 0) {
                                    // The number is not in the grid rows while column filters are
                                    // set, so the same fallback applies: the old visible position,
                                    // or the last visible row.
                                    UltraGridRow rRowSelected = this.gridDebitor.Rows.GetRowAtVisibleIndex(visible_selected_index);
                                    if (rRowSelected != null) {
                                        rRowSelected.Activate();
                                        this.gridDebitor.ActiveRow.Selected = true;
                                    } else {
                                        //Select last row if visible_selected_index row is out of range
                                        rRowSelected = this.gridDebitor.Rows.GetRowAtVisibleIndex(this.gridDebitor.Rows.VisibleRowCount - 1);
                                        if (rRowSelected != null) {
                                            rRowSelected.Activate();
                                            this.gridDebitor.ActiveRow.Selected = true;
                                        }
                                    }
                                } else {
                                    //reset datasource
                                    this.gridDebitor.DataSource = null;
                                    // No row is visible under the filters, so the grid is rebound
                                    // and the search retried, with the first row as the fallback.
                                    this.gridDebitor.SetDataBinding(this._bsdebitor, "");

                                    r = this.gridDebitor.Rows.Where(row => row.Cells["DebitorNr"].Value.ToString() == search_select).FirstOrDefault();
                                    if (r != null) {
                                        r.Activate();
                                        this.gridDebitor.ActiveRow.Selected = true;
                                    } else {
                                        //select row 0 if it have row
                                        if (this.gridDebitor.Rows.Count > 0) {
                                            this.gridDebitor.Rows[0].Activate();
                                            this.gridDebitor.Rows[0].Selected = true;
                                        }
                                    }
                                }
                            } else {
                                //reset datasource
                                this.gridDebitor.DataSource = null;
                                // With no column filters set, a missing number leads straight to
                                // rebinding the grid and searching again.
                                this.gridDebitor.SetDataBinding(this._bsdebitor, "");

                                r = this.gridDebitor.Rows.Where(row => row.Cells["DebitorNr"].Value.ToString() == search_select).FirstOrDefault();
                                if (r != null) {
                                    r.Activate();
                                    this.gridDebitor.ActiveRow.Selected = true;
                                } else {
                                    //select row 0 if it have row
                                    if (this.gridDebitor.Rows.Count > 0) {
                                        this.gridDebitor.Rows[0].Activate();
                                        this.gridDebitor.Rows[0].Selected = true;
                                    }
                                }
                            }

                        }
                        // The tab from before the search is shown again once the chosen customer
                        // is active, so the tab loads that customer's data.
                        if (curent_row != 0) {
                            // curent_row holds the tab index captured at the start, not a grid
                            // row. Both SelectedTab and ActiveTab are set, as they were when
                            // switching to tab 0.
                            this.mcTab.SelectedTab = this.mcTab.Tabs[curent_row];
                            this.mcTab.ActiveTab = this.mcTab.Tabs[curent_row];
                        }
                    } catch {
                    }


                }
            }
        }
    }
}
