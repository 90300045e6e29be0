/*
 * Handles the row edit template and row activation events of the buy-order line grid. When the
 * template opens on a freshly added row, the handler fills every cell and matching template
 * control with defaults. The line number and delivery date come from the previous grid row, and
 * the voucher keys come from the active row of gridBilag. It then moves focus to the template
 * control that matches the grid cell the user was on. Closing the template sets the edited columns
 * back to ActivateOnly and restyles the row by line type. Activating or leaving a row cancels any
 * open template through buCancel, and activation recalculates the discount and total text boxes.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using System.Data.SqlClient;

using logic = Landaro.BusinessLogic;
using DB = Landaro.DAL;
using core = Landaro.Functions;
using Landaro.Utilities;
using Landaro.Reports;
using Landaro.ThirdParty;

namespace Landaro.Kob
{
    public partial class buy_order : System.Windows.Forms.Form
    {
        /// <summary>
        /// Runs each time the line template is shown, for new and existing rows alike. Defaults are
        /// written only while addedRow is non-null, and that field is cleared at the end, so each
        /// added row is initialised once.
        /// </summary>
        private void gridLines_AfterRowEditTemplateDisplayed(object sender, AfterRowEditTemplateDisplayedEventArgs e)
        {
            // Moves the template's parent 28 pixels up from wherever it was placed, on every
            // display, and removes the template border.
            rowEditTemplateLine.Parent.Location = new Point(rowEditTemplateLine.Parent.Location.X, rowEditTemplateLine.Parent.Location.Y - 28);
            rowEditTemplateLine.BorderStyle = BorderStyle.None;


            // Clears any row selection so only the active row stands out while the template is
            // open.
            gridLines.Selected.Rows.Clear();
            gridLines.Refresh();


            if (addedRow != null)
            {

                DateTime LevDato = System.DateTime.Today;
                int linieNr = 0;

                // The new row is already the last grid row, so index Count - 2 is the previous
                // line. With three rows, row 1 is read; a LinieNr of 5 there gives 6. An
                // unparseable value leaves linie_nr at 0, giving 1.
                if (gridLines.Rows.Count > 1)
                {
                    int linie_nr = 0;
                    int.TryParse(gridLines.Rows[gridLines.Rows.Count - 2].Cells["LinieNr"].Value.ToString(), out linie_nr);
                    linieNr = linie_nr + 1;

                    DateTime prevLevDato;
                    // The new line inherits the previous line's delivery date when it parses,
                    // otherwise it keeps today's date.
                    if (System.DateTime.TryParse(gridLines.Rows[gridLines.Rows.Count - 2].Cells["LeveringsDato"].Value.ToString(), out prevLevDato)) LevDato = prevLevDato;
                }
                else
                {
                    // A row that is alone in the grid is numbered 0, not 1.
                    linieNr = 0;
                }

                int hvd_id = 0;
                // The header id, voucher type and voucher number come from the active row of
                // gridBilag, so that grid must have an active row here. Values that fail to parse
                // are stored as 0.
                int.TryParse(gridBilag.ActiveRow.Cells["id"].Value.ToString(), out hvd_id);

                int bilagtype = 0;
                int.TryParse(gridBilag.ActiveRow.Cells["BilagsType"].Value.ToString(), out bilagtype);

                int bilagnr = 0;
                int.TryParse(gridBilag.ActiveRow.Cells["BilagsNr"].Value.ToString(), out bilagnr);

                //Sætter default værdier
                gridLines.ActiveRow.Cells["Company"].Value = GlobalVar.ActiveId;
                // These three header keys tie the line to its voucher. LinieNr follows as computed
                // above.
                gridLines.ActiveRow.Cells["Hvd_id"].Value = hvd_id;
                gridLines.ActiveRow.Cells["BilagsType"].Value = bilagtype;
                gridLines.ActiveRow.Cells["BilagsNr"].Value = bilagnr;
                gridLines.ActiveRow.Cells["LinieNr"].Value = linieNr;

                // Line type 1 and a quantity of 1 are the starting values. The amount, price and
                // weight cells start at 0, and the lookup-style cells start as DBNull.
                gridLines.ActiveRow.Cells["LeveringsDato"].Value = LevDato;
                gridLines.ActiveRow.Cells["LinieType"].Value = 1;
                gridLines.ActiveRow.Cells["VareNr"].Value = "";
                gridLines.ActiveRow.Cells["Betegnelse"].Value = "";
                gridLines.ActiveRow.Cells["Antal"].Value = 1.00M;

                gridLines.ActiveRow.Cells["Enhed"].Value = "";
                gridLines.ActiveRow.Cells["RabatPct"].Value = 0.00M;
                gridLines.ActiveRow.Cells["Pris"].Value = 0.00M;
                gridLines.ActiveRow.Cells["Ialt"].Value = 0.00M;
                gridLines.ActiveRow.Cells["VareMomsKode"].Value = DBNull.Value;
                gridLines.ActiveRow.Cells["VareGruppe"].Value = DBNull.Value;
                gridLines.ActiveRow.Cells["ItemPrics"].Value = 0.00M;
                gridLines.ActiveRow.Cells["VareSalgsFinansNr"].Value = DBNull.Value;
                gridLines.ActiveRow.Cells["VareForbrugFinansNr"].Value = DBNull.Value;
                gridLines.ActiveRow.Cells["LagerFinansNr"].Value = DBNull.Value;
                gridLines.ActiveRow.Cells["WeightPrEnhed"].Value = 0.00M;
                gridLines.ActiveRow.Cells["LagerKode"].Value = DBNull.Value;
                gridLines.ActiveRow.Cells["Lokation"].Value = DBNull.Value;
                gridLines.ActiveRow.Cells["IntrastatNr"].Value = 0;
                gridLines.ActiveRow.Cells["TransaktionsArt"].Value = "F";
                gridLines.ActiveRow.Cells["TransportMaade"].Value = DBNull.Value;
                gridLines.ActiveRow.Cells["Lager"].Value = "";
                gridLines.ActiveRow.Cells["BatchNr"].Value = 0;
                gridLines.ActiveRow.Cells["SnBnKode"].Value = 0;
                gridLines.ActiveRow.Cells["MomsPct"].Value = 0.00M;
                gridLines.ActiveRow.Cells["Moms"].Value = 0.00M;
                gridLines.ActiveRow.Cells["AfgiftPrEnhed"].Value = 0.00M;
                gridLines.ActiveRow.Cells["EkspNr"].Value = "";
                gridLines.ActiveRow.Cells["StrTab"].Value = 0;
                gridLines.ActiveRow.Cells["StrKod"].Value = 0;
                gridLines.ActiveRow.Cells["Varetype"].Value = 0;
                gridLines.ActiveRow.Cells["HovedVareNr"].Value = "";
                gridLines.ActiveRow.Cells["OrdreAntal"].Value = 0.00M;
                gridLines.ActiveRow.Cells["LevAntal"].Value = 0.00M;
                gridLines.ActiveRow.Cells["RestAntal"].Value = 0.00M;
                gridLines.ActiveRow.Cells["InColli"].Value = false;
                gridLines.ActiveRow.Cells["Employee_id"].Value = GlobalVar._CurrentMedarbejderId;
                gridLines.ActiveRow.Cells["art_id"].Value = DBNull.Value;
                gridLines.ActiveRow.Cells["Avance"].Value = 0.00M;

                // Stamps the creation time and creating user on the row.
                gridLines.ActiveRow.Cells["c_date"].Value = DateTime.Now;
                gridLines.ActiveRow.Cells["c_by"].Value = GlobalVar._CurrentUserId;

                gridLines.ActiveRow.Cells["arbj_proj_type"].Value = 0;
                gridLines.ActiveRow.Cells["sales_price"].Value = 0.00M;

                // The template controls receive the same defaults as the cells and are made
                // enabled and tab-reachable. tbAntal_line is given a double 1.0, while the Antal
                // cell holds the decimal 1.00M.
                tbLevDato_line.Value = LevDato;
                tbVareNrEdit.Value = "";
                tbVareNrEdit.TabStop = true;
                tbVareNrEdit.Enabled = true;
                tbAntal_line.Value = 1.0;
                tbAntal_line.TabStop = true;
                tbAntal_line.Enabled = true;
                tbPris_line.Value = 0.00M;
                tbPris_line.TabStop = true;
                tbPris_line.Enabled = true;
                tbRabatPct_line.Value = 0.00M;
                tbRabatPct_line.TabStop = true;
                tbRabatPct_line.Enabled = true;
                tblistprice_line.Value = 0.00M;
                tb_sales_price_line.Value = 0.00M;

                tbIalt_line.Value = 0.00M;

                cb_arbj_proj_type_line.Value = 0;
                cbMedarIni_line.Value = GlobalVar._CurrentMedarbejderId;
                cbLinjeType.Value = 1;               

                // Focus starts on the line type selector for a new line, though the focus logic
                // further down can still move it.
                cbLinjeType.Focus();

                // Clearing addedRow keeps later displays of the same row from overwriting the
                // user's values with defaults.
                addedRow = null;
            }

            // The row gets this highlight style on every display. The close handler replaces it
            // with a style based on the line type.
            gridLines.ActiveRow.Appearance.StyleResourceName = "Rainbow 15 Light Yellow";



            //Sætter fokus på cellen hvis den er tekst.
            if ((gridLines.ActiveRow != null) && (gridLines.ActiveCell != null))
            {
                // uc is the grid cell that was active when the template opened, and it decides
                // which template control receives focus.
                UltraGridCell uc = gridLines.ActiveCell;

                // On a "Tekst" line the item, quantity, discount and price columns carry no
                // meaning, so a click on any of them sends focus to tbBetegnelse. On a Tekst line,
                // any other column matches neither branch and focus stays where it was.
                if (
                        (gridLines.ActiveRow.Cells["LinieType"].Text == "Tekst")
                        &&
                        (
                            (uc.Column.Key == "VareNr")
                            || (uc.Column.Key == "Antal")
                            || (uc.Column.Key == "RabatPct")
                            || (uc.Column.Key == "Pris")
                            || (uc.Column.Key == "Avance")
                            || (uc.Column.Key == "list_price")
                            || (uc.Column.Key == "ItemPrics")
                        )
                    )
                {
                    tbBetegnelse.Focus();
                }
                else if (gridLines.ActiveRow.Cells["LinieType"].Text == "Vare" || gridLines.ActiveRow.Cells["LinieType"].Text == "Finans")
                {
                    // On item or finance lines, the batch and serial number codes of the row are
                    // read into the form fields as LagerBatch_SerieNrkoder values. A cell that
                    // fails to parse yields code 0.
                    _item_batch_no_code = 0;
                    _item_batch_no_code = 0;
                    int BatchNr = 0;

                    int.TryParse(gridLines.ActiveRow.Cells["BatchNr"].Value.ToString(), out BatchNr);
                    _item_batch_no_code = (LagerBatch_SerieNrkoder)BatchNr;

                    _item_serie_no_code = 0;
                    _item_serie_no_code = 0;
                    int SnBnKode = 0;

                    int.TryParse(gridLines.ActiveRow.Cells["SnBnKode"].Value.ToString(), out SnBnKode);
                    _item_serie_no_code = (LagerBatch_SerieNrkoder)SnBnKode;

                    // Maps the starting column key to its template control. Both Proj_hvd_id and
                    // art_id go to cbProj_hvd_id, and any key not listed leaves focus unchanged.
                    if (uc.Column.Key == "LeveringsDato") { tbLevDato_line.Focus(); }
                    else if (uc.Column.Key == "LinieType") { cbLinjeType.Focus(); }
                    else if (uc.Column.Key == "VareNr") { tbVareNrEdit.Focus(); tbVareNrEdit.Select(0, 0); }
                    else if (uc.Column.Key == "Betegnelse") { tbBetegnelse_line.Focus(); tbBetegnelse_line.Select(0, 0); }
                    else if (uc.Column.Key == "Antal") { tbAntal_line.Focus(); }
                    else if (uc.Column.Key == "Pris") { tbPris_line.Focus(); }
                    else if (uc.Column.Key == "RabatPct") { tbRabatPct_line.Focus(); }
                    else if (uc.Column.Key == "Ialt") { tbIalt_line.Focus(); }
                    else if (uc.Column.Key == "Proj_hvd_id") { cbProj_hvd_id.Focus(); }
                    else if (uc.Column.Key == "art_id") { cbProj_hvd_id.Focus(); }
                    else if (uc.Column.Key == "Employee_id") { cbMedarIni_line.Focus(); }
                    else if (uc.Column.Key == "arbj_proj_type") { cb_arbj_proj_type_line.Focus(); }
                    else if (uc.Column.Key == "sales_price") { tb_sales_price_line.Focus(); }
                    else if (uc.Column.Key == "Dim") { cbDimension.Focus(); }
                }
            }

        }

        /// <summary>
        /// Runs after the template closes, whether it was saved or cancelled. It restores the
        /// grid's read-only cell mode and recolours the row that was edited.
        /// </summary>
        private void gridLines_AfterRowEditTemplateClosed(object sender, AfterRowEditTemplateClosedEventArgs e)
        {
            // Hides any error message left from validation inside the template.
            ShowError(false, "");

            // ActivateOnly lets these cells take the active-cell cursor while blocking direct
            // in-grid editing.
            gridLines.DisplayLayout.Bands[0].Columns["LeveringsDato"].CellActivation = Activation.ActivateOnly;
            gridLines.DisplayLayout.Bands[0].Columns["art_id"].CellActivation = Activation.ActivateOnly;

            gridLines.DisplayLayout.Bands[0].Columns["LinieType"].CellActivation = Activation.ActivateOnly;
            gridLines.DisplayLayout.Bands[0].Columns["VareNr"].CellActivation = Activation.ActivateOnly;
            gridLines.DisplayLayout.Bands[0].Columns["Betegnelse"].CellActivation = Activation.ActivateOnly;
            gridLines.DisplayLayout.Bands[0].Columns["Antal"].CellActivation = Activation.ActivateOnly;
            gridLines.DisplayLayout.Bands[0].Columns["Pris"].CellActivation = Activation.ActivateOnly;
            gridLines.DisplayLayout.Bands[0].Columns["RabatPct"].CellActivation = Activation.ActivateOnly;
            gridLines.DisplayLayout.Bands[0].Columns["Employee_id"].CellActivation = Activation.ActivateOnly;
            gridLines.DisplayLayout.Bands[0].Columns["list_price"].CellActivation = Activation.ActivateOnly;
            gridLines.DisplayLayout.Bands[0].Columns["ItemPrics"].CellActivation = Activation.ActivateOnly;
            gridLines.DisplayLayout.Bands[0].Columns["Proj_hvd_id"].CellActivation = Activation.ActivateOnly;

            // Row selection goes back to a single row.
            gridLines.DisplayLayout.Override.SelectTypeRow = SelectType.Single;

            //Input af farve og cellestyle på rows
            try
            {
                if (gridLines.ActiveRow != null)
                {
                    int linetype = 0;
                    // The line type is read from the cell Value as a number. Both a value of 0 and
                    // an unparseable value give 0, so those rows get the gray styles and every
                    // other type gets white.
                    int.TryParse(gridLines.ActiveRow.Cells["LinieType"].Value.ToString(), out linetype);

                    if (linetype == 0)
                    {
                        gridLines.ActiveRow.Appearance.StyleResourceName = "color gray light 1";
                        gridLines.ActiveRow.Cells["LinieType"].Appearance.StyleResourceName = "color gray dark 1";
                    }
                    else
                    {
                        gridLines.ActiveRow.Appearance.StyleResourceName = "Rainbow 01 White";
                        gridLines.ActiveRow.Cells["LinieType"].Appearance.StyleResourceName = "Rainbow 01 White";
                    }
                }
            }
            catch (Exception ex)
            {
                // A styling failure does not stop the close. It is logged with a timestamp string
                // whose slashes, spaces and colons have been replaced or removed.
                Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "buy_order.cs gridLines_AfterRowEditTemplateClosed (#RowColor)", ex, "");
            }

        }

        /// <summary>
        /// Before the grid leaves the current row, any open template is cancelled through buCancel,
        /// so unsaved template edits are discarded rather than carried to another row.
        /// </summary>
        private void gridLines_BeforeRowDeactivate(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (rowEditTemplateLine.IsShown)
            {
                buCancel.PerformClick();
            }
        }



        /// <summary>
        /// Cancels any open template, puts the cursor on the row's LeveringsDato cell, and
        /// refreshes the discount and total summary boxes for the newly active row.
        /// </summary>
        private void gridLines_AfterRowActivate(object sender, System.EventArgs e)
        {
            if (rowEditTemplateLine.IsShown)
            {
                buCancel.PerformClick();
            }

            decimal RabatPct = 0.00M;
            decimal Rabat = 0.00M;

            decimal AntalDec = 0.00M;
            decimal PrisDec = 0.00M;

            decimal TotalAmount = 0.00M;

            TotalAmount = 0.00M;

            gridLines.Selected.Rows.Clear();

            //Sætter Linie 1 celle 1 til at være aktiv
            gridLines.ActiveCell = gridLines.DisplayLayout.ActiveRow.Cells["LeveringsDato"];





            // Only "Vare" and "Finans" lines compute a discount. The two branches differ only in
            // the tag written to the error log.
            if (gridLines.ActiveRow.Cells["LinieType"].Text == "Vare")
            {

                try
                {
                    //Udregn rabat beløb og sæt værdi i feltet
                    try
                    {
                        RabatPct = 0.00M;
                        decimal.TryParse(gridLines.ActiveRow.Cells["RabatPct"].Value.ToString(), out RabatPct);

                        AntalDec = 0.00M;
                        decimal.TryParse(gridLines.ActiveRow.Cells["Antal"].Value.ToString(), out AntalDec);

                        PrisDec = 0.00M;
                        decimal.TryParse(gridLines.ActiveRow.Cells["Pris"].Value.ToString(), out PrisDec);

                        // The discount amount is quantity × price × percent / 100. For example,
                        // Antal 4, Pris 25 and RabatPct 10 give (100 / 100) × 10 = 10.00. A zero
                        // or negative percent leaves Rabat at 0.
                        if (RabatPct > 0.00M)
                        {
                            Rabat = ((AntalDec * PrisDec) / 100) * RabatPct;
                        }
                    }
                    catch (Exception ex)
                    {
                        Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "BuyOrderNew.cs gridLines_AfterRowActivate (#Vare)", ex, "");
                    }


                    // ToString("#,##0.00") already produces a string, so the {0:F2} format leaves
                    // it unchanged, and the digit grouping follows the current culture.
                    tbLinjeRabatBelob.Text = string.Format("{0:F2}", Rabat.ToString("#,##0.00"));
                    // The total including VAT is the sum of the VAT-liable amount box and the VAT
                    // box. If either box is not numeric, Convert.ToDecimal throws and the outer
                    // catch shows "0,00" instead.
                    tbLinjeTotalBelobInklMoms.Text = String.Format("{0:F2}", (Convert.ToDecimal(tbLinjeMomsPligtigBelob.Text) + Convert.ToDecimal(tbLinjeMomsBelob.Text)).ToString("#,##0.00"));

                }
                catch
                {
                    tbLinjeRabatBelob.Text = string.Format("{0:F2}", Rabat.ToString("#,##0.00"));
                    tbLinjeTotalBelobInklMoms.Text = "0,00";
                }
            }
            else if (gridLines.ActiveRow.Cells["LinieType"].Text == "Finans")
            {
                try
                {
                    //Udregn rabat beløb og sæt værdi i feltet
                    try
                    {
                        RabatPct = 0.00M;
                        decimal.TryParse(gridLines.ActiveRow.Cells["RabatPct"].Value.ToString(), out RabatPct);

                        AntalDec = 0.00M;
                        decimal.TryParse(gridLines.ActiveRow.Cells["Antal"].Value.ToString(), out AntalDec);

                        PrisDec = 0.00M;
                        decimal.TryParse(gridLines.ActiveRow.Cells["Pris"].Value.ToString(), out PrisDec);

                        if (RabatPct > 0.00M)
                        {
                            Rabat = ((AntalDec * PrisDec) / 100) * RabatPct;
                        }
                    }
                    catch (Exception ex)
                    {
                        Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "BuyOrderNew.cs gridLines_AfterRowActivate (#Finans)", ex, "");
                    }

                    tbLinjeRabatBelob.Text = string.Format("{0:F2}", Rabat.ToString("#,##0.00"));
                    // Same total as for item lines. The value depends on those two boxes already
                    // holding this row's amounts.
                    tbLinjeTotalBelobInklMoms.Text = String.Format("{0:F2}", (Convert.ToDecimal(tbLinjeMomsPligtigBelob.Text) + Convert.ToDecimal(tbLinjeMomsBelob.Text)).ToString("#,##0.00"));

                }
                catch
                {
                    tbLinjeRabatBelob.Text = string.Format("{0:F2}", Rabat.ToString("#,##0.00"));
                    tbLinjeTotalBelobInklMoms.Text = "0,00";
                }
            }
            else
            {
                // Every other line type shows a zero discount and a total of "0,00".
                tbLinjeRabatBelob.Text = string.Format("{0:F2}", Rabat.ToString("#,##0.00"));
                tbLinjeTotalBelobInklMoms.Text = "0,00";
            }

        }


        /// <summary>
        /// Activates and selects the row that holds the clicked button, so DeleteKey_Pressed works
        /// on that row. Only the DeleteButton column triggers an action.
        /// </summary>
        private void gridLines_ClickCellButton(object sender, CellEventArgs e)
        {
            gridLines.Rows[e.Cell.Row.Index].Activate();
            gridLines.ActiveRow.Selected = true;

            if (e.Cell.Column.Key == "DeleteButton") DeleteKey_Pressed();

            return;
        }

        /// <summary>
        /// Suppresses the grid's own error handling and checks the active cell instead of the cell
        /// carried in the event arguments. Only Decimal columns get the warning and keep the user
        /// in edit mode with the old value restored.
        /// </summary>
        private void gridLines_CellDataError(object sender, CellDataErrorEventArgs e)
        {
            e.RaiseErrorEvent = false;
            UltraGridCell uc = gridLines.ActiveCell;

            if (uc.Column.DataType == Type.GetType("System.Decimal"))
            {
                MessageBox.Show("Værdien i feltet ( " + uc.Column.Key.ToUpper() + " ) skal være nummerisk værdi!\n\nFølgende værdi er ulovlig ( " + uc.Text + " )", "www.landaro.example", MessageBoxButtons.OK, MessageBoxIcon.Error);
                e.RestoreOriginalValue = true;
                e.StayInEditMode = true;
            }
        }

        /// <summary>
        /// Writes the key of the newly active column into lKeyPressed every time a cell is
        /// activated.
        /// </summary>
        private void gridLines_AfterCellActivate(object sender, EventArgs e)
        {
            this.lKeyPressed.Text = gridLines.ActiveCell.Column.Key;
        }
    }
}
