/*
 * Handles the line-editing controls of a sales order: the line type combo box, the delivery date
 * field, the item number field and a popup note editor for the line description. When a line type
 * is chosen, by key or from the dropdown, TrueFalseColumns(true) is called for "Vare" and "Finans"
 * and TrueFalseColumns(false) for any other type. On an existing row the new type is compared with
 * the row's stored LinieType code, which may clear the item number or, for "Tekst" after a Yes/No
 * prompt, reset quantities, prices and totals and recalculate the line. The key handlers turn
 * Return into a simulated Tab, and Escape clicks the cancel button. Most handlers read
 * gridLines.ActiveRow directly, so they expect a row to be active.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;

using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using GlobalCache = GlobalCachedComponents.GlobalCache;
using Communication = Landaro.Utilities.Communication;
using controls = Landaro.Utilities.controls;
using COMMON_VARIABLES = Landaro.Parameters.COMMON_VARIABLES;
using Customer = Landaro.Utilities.Customer;
using DataAccess = Landaro.BusinessLogic.DataAccess;
using DocDirType = Landaro.Utilities.DocDirType;
using fixed_texts = Landaro.Utilities.fixed_texts;
using NotatForm = Landaro.Functions.NotatForm;
using PMC = Landaro.Produktion.ProdMaterials.BOM;
using regExp = Landaro.Utilities.regExp;
using SalesParameters = Landaro.BusinessLogic.SalesParameters;
using Settings = Landaro.DAL.Settings;
using Sql = Landaro.DAL.Sql;
using stringFormater = Landaro.Utilities.stringFormater;
using SubTotal = Landaro.Utilities.SubTotal;
using Supplier = Landaro.Utilities.Supplier;
using UnitLists = Landaro.Utilities.UnitLists;
using Users = Landaro.Utilities.Users;
using Utilities = Landaro.Utilities.Utilities;

namespace Landaro.Salg {
    public partial class SalesOrderNew {

        /// <summary>
        /// Opens NotatForm prefilled with the active row's Betegnelse. On OK it writes the text to
        /// both tbBetegnelse_line and the grid cell. A "Tekst" line then saves at once; any other
        /// type moves focus on with a simulated Tab. The returned string stays "" on every path.
        /// The read at the next-but-one line needs an active row whose Betegnelse value is not
        /// null.
        /// </summary>
        private string note_dialog_popup() {

            string ret = "";

            NotatForm formNotat = new NotatForm(fixed_texts.ordrelinier_tekst);
            formNotat.tbNotat.Text = gridLines.ActiveRow.Cells["Betegnelse"].Value.ToString();
            // Puts the caret at the start with nothing selected, so the first keypress does not
            // replace the whole prefilled text.
            formNotat.tbNotat.Select(0, 0);

            DialogResult result = formNotat.ShowDialog();

            if (result == DialogResult.OK) {
                tbBetegnelse_line.Text = formNotat.tbNotat.Text;
                if (gridLines.ActiveRow != null) gridLines.ActiveRow.Cells["Betegnelse"].Value = formNotat.tbNotat.Text;
                if (cbLinjeType.Text == "Tekst") {
                    buSave.PerformClick();
                } else {
                    if (cbLinjeType.Text != "Tekst") SendKeys.Send("{TAB}");
                }

            }

            // A form shown with ShowDialog is not disposed when it closes, so it is released here
            // after its text has been read.
            formNotat.Dispose();
            return ret;
        }

        /// <summary>
        /// Selects the whole masked date text on entry, through the editor's own SelectAll and
        /// through controls.select_all.
        /// </summary>
        private void tbLevDato_line_Enter(object sender, EventArgs e) {
            ((Infragistics.Win.UltraWinEditors.UltraWinEditorMaskedControlBase)tbLevDato_line).SelectAll();

            controls.select_all(sender);
        }

        /// <summary>
        /// Return advances to the next control with a simulated Tab. F3 only moves focus to the
        /// save button without clicking it. Escape clicks cancel.
        /// </summary>
        private void tbLevDato_line_KeyDown(object sender, KeyEventArgs e) {

            if (e.KeyCode == Keys.Return || e.KeyCode == Keys.Return) {
                SendKeys.Send("{TAB}");
            } else if (e.KeyCode == Keys.F3) {
                buSave.Focus();
            } else if (e.KeyCode == Keys.Escape) {
                buCancel.PerformClick();
            }

        }

        /// <summary>
        /// Shapes the type dropdown so it shows a single headerless, left-aligned column of
        /// Description values with the caption "Linjetype" and a width of 80. A click selects
        /// exactly one row.
        /// </summary>
        private void cbLinjeType_InitializeLayout(object sender, InitializeLayoutEventArgs e) {

            int i = 0;

            // Activate RowSelectors (DropDown only selectable by mouse and Escape 
            cbLinjeType.DisplayLayout.Override.RowSelectors = DefaultableBoolean.True;
            cbLinjeType.DisplayLayout.Override.RowSelectorHeaderAppearance.ThemedElementAlpha = Alpha.Transparent;

            UltraGridBand band = e.Layout.Bands[0];
            // Every column of the source is hidden first, so only the Description column,
            // re-enabled below, is visible whatever columns the bound data has.
            for (var j = 0; j <= (band.Columns.Count - 1); j += 1) {
                band.Columns[j].Hidden = true;
            }

            // The counter i becomes 1, which gives Description visible position 1.
            i += 1;
            band.Columns["Description"].Header.Caption = "Linjetype";
            band.Columns["Description"].Width = 80;
            band.Columns["Description"].Header.VisiblePosition = i;
            band.Columns["Description"].Hidden = false;
            band.Columns["Description"].CellAppearance.TextHAlign = HAlign.Left;

            e.Layout.Override.SelectTypeRow = SelectType.Single;
            e.Layout.Override.CellClickAction = CellClickAction.RowSelect;

            e.Layout.Bands[0].ColHeadersVisible = false;
        }

        /// <summary>
        /// Return or Tab commits the chosen type. For the add row only the column state is set. For
        /// an existing row the combo text is weighed against the row's stored LinieType code before
        /// anything is cleared.
        /// </summary>
        private void cbLinjeType_KeyDown(object sender, KeyEventArgs e) {

            if (e.KeyCode == Keys.Return || e.KeyCode == Keys.Return || e.KeyCode == Keys.Tab) {
                if (gridLines.ActiveRow.IsAddRow) {
                    if (cbLinjeType.Text == "Vare" || cbLinjeType.Text == "Finans") {
                        TrueFalseColumns(true);
                    } else {
                        TrueFalseColumns(false);
                    }

                    // Tab is not re-sent, because the Tab key itself already moves focus; only
                    // Return is turned into a Tab.
                    if (e.KeyCode != Keys.Tab) SendKeys.Send("{TAB}");

                } else if (!gridLines.ActiveRow.IsAddRow) {
                    string st_linjetype = gridLines.ActiveRow.Cells["LinieType"].Value.ToString();
                    int int_linjetype = -1;
                    // TryParse overwrites the -1 with 0 when parsing fails. For example an empty
                    // LinieType gives 0, which then counts as code 0 in the "Tekst" check below
                    // and skips the reset prompt.
                    int.TryParse(st_linjetype, out int_linjetype);
                    if (cbLinjeType.Text == "Vare" || cbLinjeType.Text == "Finans") {
                        // nulstil visse felter i linjen, hvs man skifter fra tekst til visse linjetyper
                        if (cbLinjeType.Text == "Vare" && int_linjetype == 2) {
                            gridLines.ActiveRow.Cells["VareNr"].Value = "";
                            tbVareNrEdit.Value = "";
                        } else if (cbLinjeType.Text == "Finans" && int_linjetype == 1) {
                            gridLines.ActiveRow.Cells["VareNr"].Value = "";
                            tbVareNrEdit.Value = "";
                        }

                        TrueFalseColumns(true);
                    } else if (cbLinjeType.Text == "Tekst") {

                        //nulstil en hel masse felter i linjen, hvs man skifter til tekst-feltet
                        if (tbVareNrEdit.Text != "" && int_linjetype != 0) {
                            // On Yes, the grid cells and their matching editors are reset
                            // together. Quantity becomes 1, while price, discount, total,
                            // delivered quantity, list price and cost price become 0. The VAT
                            // price and total are reset only when line_price_with_VAT is set.
                            // CalculateLine(cal_line_approach.total) then recomputes the line from
                            // these values.
                            if (MessageBox.Show("Linjen bliver nulstillet, når der skiftes linjetype til tekst\nEr du sikker?", "www.vendor.example", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes) {
                                gridLines.ActiveRow.Cells["VareNr"].Value = "";
                                gridLines.ActiveRow.Cells["Antal"].Value = 1.00m;
                                gridLines.ActiveRow.Cells["Pris"].Value = 0.00m;
                                gridLines.ActiveRow.Cells["RabatPct"].Value = 0.00m;
                                gridLines.ActiveRow.Cells["Ialt"].Value = 0.00m;
                                if (line_price_with_VAT) {
                                    gridLines.ActiveRow.Cells["Pris_VAT"].Value = 0.00m;
                                    gridLines.ActiveRow.Cells["Ialt_VAT"].Value = 0.00m;
                                }
                                gridLines.ActiveRow.Cells["LevAntal"].Value = 0.00m;
                                gridLines.ActiveRow.Cells["list_price"].Value = 0.00m;
                                gridLines.ActiveRow.Cells["VareKøbsPris"].Value = 0.00m;
                                tbVareNrEdit.Value = "";
                                tbAntal_line.Value = 1;
                                tbPris_line.Value = 0;
                                tbRabatPct_line.Value = 0;
                                tbIalt_line.Value = 0;
                                if (line_price_with_VAT) {
                                    tbPris_line_VAT.Value = 0;
                                    tbIalt_line_VAT.Value = 0;
                                }
                                tbLeverNu_line.Value = 0.00m;
                                tblistprice_line.Value = 0.00m;
                                tbCostprice_line.Value = 0.00m;
                                CalculateLine(cal_line_approach.total);

                                TrueFalseColumns(false);
                            } else {
                                // On No, the combo's value is set back to the row's stored code,
                                // which undoes the change of type.
                                cbLinjeType.Value = int_linjetype;
                            }

                        } else {
                            TrueFalseColumns(false);
                        }

                    }

                    // Same rule as for the add row: only Return is converted into a Tab.
                    if (e.KeyCode != Keys.Tab) SendKeys.Send("{TAB}");
                }

            } else if (e.KeyCode == Keys.F3) {
                // In this combo F3 just advances one control, whereas in the date field it focuses
                // the save button.
                SendKeys.Send("{TAB}");
            } else if (e.KeyCode == Keys.Escape) {
                buCancel.PerformClick();
            }
        }

        /// <summary>
        /// Runs the same type-change logic as Return/Tab in cbLinjeType_KeyDown when the dropdown
        /// closes after a selection, but sends no Tab, so focus stays on the combo. A change to one
        /// of the two handlers has to be repeated in the other to keep keyboard and mouse choices
        /// consistent.
        /// </summary>
        private void cbLinjeType_AfterCloseUp(object sender, EventArgs e) {
            if (gridLines.ActiveRow.IsAddRow) {
                if (cbLinjeType.Text == "Vare" || cbLinjeType.Text == "Finans") {
                    TrueFalseColumns(true);
                } else {
                    TrueFalseColumns(false);
                }
            } else if (!gridLines.ActiveRow.IsAddRow) {
                string st_linjetype = gridLines.ActiveRow.Cells["LinieType"].Value.ToString();
                int int_linjetype = -1;
                // As in the key handler, an unparseable LinieType leaves 0 here, not -1.
                int.TryParse(st_linjetype, out int_linjetype);
                if (cbLinjeType.Text == "Vare" || cbLinjeType.Text == "Finans") {
                    // nulstil visse felter i linjen, hvs man skifter fra tekst til visse linjetyper
                    if (cbLinjeType.Text == "Vare" && int_linjetype == 2) {
                        gridLines.ActiveRow.Cells["VareNr"].Value = "";
                        tbVareNrEdit.Value = "";
                    } else if (cbLinjeType.Text == "Finans" && int_linjetype == 1) {
                        gridLines.ActiveRow.Cells["VareNr"].Value = "";
                        tbVareNrEdit.Value = "";
                    }

                    TrueFalseColumns(true);
                } else if (cbLinjeType.Text == "Tekst") {


                    //nulstil en hel masse felter i linjen, hvs man skifter til tekst-feltet
                    if (tbVareNrEdit.Text != "" && int_linjetype != 0) {
                        if (MessageBox.Show("Linjen bliver nulstillet, når der skiftes linjetype til tekst\nEr du sikker?", "www.vendor.example", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes) {
                            gridLines.ActiveRow.Cells["VareNr"].Value = "";
                            gridLines.ActiveRow.Cells["Antal"].Value = 1.00m;
                            gridLines.ActiveRow.Cells["Pris"].Value = 0.00m;
                            gridLines.ActiveRow.Cells["RabatPct"].Value = 0.00m;
                            gridLines.ActiveRow.Cells["Ialt"].Value = 0.00m;
                            if (line_price_with_VAT) {
                                gridLines.ActiveRow.Cells["Pris_VAT"].Value = 0.00m;
                                gridLines.ActiveRow.Cells["Ialt_VAT"].Value = 0.00m;
                            }
                            gridLines.ActiveRow.Cells["LevAntal"].Value = 0.00m;
                            gridLines.ActiveRow.Cells["list_price"].Value = 0.00m;
                            gridLines.ActiveRow.Cells["VareKøbsPris"].Value = 0.00m;
                            tbVareNrEdit.Value = "";
                            tbAntal_line.Value = 1;
                            tbPris_line.Value = 0;
                            tbRabatPct_line.Value = 0;
                            tbIalt_line.Value = 0;
                            if (line_price_with_VAT) {
                                tbPris_line_VAT.Value = 0;
                                tbIalt_line_VAT.Value = 0;
                            }
                            tbLeverNu_line.Value = 0.00m;
                            tblistprice_line.Value = 0.00m;
                            tbCostprice_line.Value = 0.00m;
                            // This reset also zeroes tbAvance_line, which the reset in
                            // cbLinjeType_KeyDown does not touch.
                            tbAvance_line.Value = 0.00m;
                            CalculateLine(cal_line_approach.total);

                            TrueFalseColumns(false);
                        } else {
                            // Declining restores the row's stored type code in the combo.
                            cbLinjeType.Value = int_linjetype;
                        }

                    } else {
                        TrueFalseColumns(false);
                    }

                }
            }
        }

        /// <summary>
        /// Clears any error shown by ShowError when focus leaves the type combo.
        /// </summary>
        private void cbLinjeType_Leave(object sender, EventArgs e) {
            ShowError(false, "", "");
        }


        private void tbVareNrEdit_Enter(object sender, EventArgs e) {
            // The error is cleared only while the row edit template is shown and a row is active.
            if (gridLines.ActiveRow != null && rowEditTemplateLine.IsShown) {
                ShowError(false, "", "");
            }
            // Activates the grid's VareNr cell so the grid's active cell follows the item number
            // editor. This happens only when the grid already has both an active row and an active
            // cell.
            if (gridLines.ActiveRow != null && gridLines.ActiveCell != null) gridLines.ActiveRow.Cells["VareNr"].Activate();
            controls.select_all(sender);
        }

    }
}
