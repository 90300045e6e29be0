/*
 * Configures and drives the document list grid of the purchase form. It sets column captions,
 * widths, order and formatting, fills two computed columns per row, colours rows by status id, and
 * reacts to row activation, double-click and the Delete key. InitializeLayout rebuilds the layout
 * through gridBilag_reset_displaylayout, which also captures df_grid_display, the layout later
 * handed to the column chooser. InitializeRow fills the c_by_name and diff columns that this
 * layout adds, and activating a row loads detail data through GetDataMore. Two lookup helpers
 * search in-memory DataTables for payment text and item rows.
 */
using Landaro.BusinessLogic;
using Landaro.DAL;
using Landaro.Functions;
using System;
using System.Data;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinToolbars;
using Landaro.Reports;
using Infragistics.Win.UltraMessageBox;
using System.Drawing;
using Landaro.Parameters.Administrator;
using Landaro.Global.Cache;
using Landaro.Utilities;

using Landaro.ThirdParty;
using System.Linq;
namespace Landaro.Kob
{
    public partial class BuyOrderNew_Dev : System.Windows.Forms.Form
    {
        /// <summary>
        /// Builds band 0 of the grid from scratch and can run again on re-initialization without
        /// duplicating columns, because the unbound columns are only added when missing.
        /// VisiblePosition is bumped before each positioned column. The thirteen shown columns
        /// therefore get positions 1 to 13 in the order written here, and the hidden LeveringsDato,
        /// Alfa1, c_by_name and diff follow at 14 to 17.
        /// </summary>
        private void gridBilag_reset_displaylayout()
        {
            int VisiblePosition = 0;
            // OrdreStatus
            UltraGridBand band_temp = this.gridBilag.DisplayLayout.Bands[0];
            VisiblePosition += 1;
            // Status has equal Width, MinWidth and MaxWidth, so it stays at 120 pixels and the
            // user cannot resize it.
            band_temp.Columns["OrdreStatus"].Header.Caption = "Status";
            band_temp.Columns["OrdreStatus"].Width = 120;
            band_temp.Columns["OrdreStatus"].MinWidth = 120;
            band_temp.Columns["OrdreStatus"].MaxWidth = 120;
            band_temp.Columns["OrdreStatus"].Header.VisiblePosition = VisiblePosition;
            band_temp.Columns["OrdreStatus"].Hidden = false;
            band_temp.Columns["OrdreStatus"].CellAppearance.TextHAlign = HAlign.Center;
            // BilagsNr
            VisiblePosition += 1;
            band_temp.Columns["BilagsNr"].Header.Caption = "BilagNr.";
            band_temp.Columns["BilagsNr"].Width = 50;
            band_temp.Columns["BilagsNr"].MinWidth = 50;
            band_temp.Columns["BilagsNr"].FilterClearButtonVisible = DefaultableBoolean.False;
            band_temp.Columns["BilagsNr"].FilterOperatorLocation = FilterOperatorLocation.Hidden;
            band_temp.Columns["BilagsNr"].Header.VisiblePosition = VisiblePosition;
            band_temp.Columns["BilagsNr"].Hidden = false;
            band_temp.Columns["BilagsNr"].CellAppearance.TextHAlign = HAlign.Left;
            // BilagsDato
            VisiblePosition += 1;
            band_temp.Columns["BilagsDato"].Header.Caption = "Bilagsdato";
            band_temp.Columns["BilagsDato"].Width = 75;
            band_temp.Columns["BilagsDato"].Header.VisiblePosition = VisiblePosition;
            band_temp.Columns["BilagsDato"].Hidden = false;
            band_temp.Columns["BilagsDato"].CellAppearance.TextHAlign = HAlign.Center;
            // FakKundeNr
            VisiblePosition += 1;
            band_temp.Columns["FakKundeNr"].Header.Caption = "KreditorNr.";
            band_temp.Columns["FakKundeNr"].Width = 75;
            band_temp.Columns["FakKundeNr"].Header.VisiblePosition = VisiblePosition;
            band_temp.Columns["FakKundeNr"].Hidden = false;
            band_temp.Columns["FakKundeNr"].CellAppearance.TextHAlign = HAlign.Center;
            //KreditorBilagsNr
            VisiblePosition += 1;
            band_temp.Columns["KreBilagsNr"].Header.Caption = "KreditorBilagsNr";
            band_temp.Columns["KreBilagsNr"].Width = 100;
            band_temp.Columns["KreBilagsNr"].MinWidth = 100;
            band_temp.Columns["KreBilagsNr"].Header.VisiblePosition = VisiblePosition;
            band_temp.Columns["KreBilagsNr"].Hidden = false;
            band_temp.Columns["KreBilagsNr"].CellAppearance.TextHAlign = HAlign.Left;
            // FakKundeNavn
            VisiblePosition += 1;
            band_temp.Columns["FakKundeNavn"].Header.Caption = "KreditorNavn";
            band_temp.Columns["FakKundeNavn"].Width = 150;
            band_temp.Columns["FakKundeNavn"].Header.VisiblePosition = VisiblePosition;
            band_temp.Columns["FakKundeNavn"].Hidden = false;
            band_temp.Columns["FakKundeNavn"].CellAppearance.TextHAlign = HAlign.Center;
            // FakKundeAdr1
            VisiblePosition += 1;
            band_temp.Columns["FakKundeAdr1"].Header.Caption = "KreditorAdresse";
            band_temp.Columns["FakKundeAdr1"].Width = 150;
            band_temp.Columns["FakKundeAdr1"].Header.VisiblePosition = VisiblePosition;
            band_temp.Columns["FakKundeAdr1"].Hidden = false;
            band_temp.Columns["FakKundeAdr1"].CellAppearance.TextHAlign = HAlign.Center;
            // FakKundePostNr
            VisiblePosition += 1;
            band_temp.Columns["FakKundePostNr"].Header.Caption = "KreditorPostNr.";
            band_temp.Columns["FakKundePostNr"].Width = 60;
            band_temp.Columns["FakKundePostNr"].Header.VisiblePosition = VisiblePosition;
            band_temp.Columns["FakKundePostNr"].Hidden = false;
            band_temp.Columns["FakKundePostNr"].CellAppearance.TextHAlign = HAlign.Left;
            // FakKundeBy
            VisiblePosition += 1;
            band_temp.Columns["FakKundeBy"].Header.Caption = "KreditorBy";
            band_temp.Columns["FakKundeBy"].Width = 150;
            band_temp.Columns["FakKundeBy"].Header.VisiblePosition = VisiblePosition;
            band_temp.Columns["FakKundeBy"].Hidden = false;
            band_temp.Columns["FakKundeBy"].CellAppearance.TextHAlign = HAlign.Center;
            // Subtotal
            VisiblePosition += 1;
            band_temp.Columns["Subtotal"].Header.Caption = "Subtotal";
            band_temp.Columns["Subtotal"].Width = 100;
            band_temp.Columns["Subtotal"].Header.VisiblePosition = VisiblePosition;
            band_temp.Columns["Subtotal"].Hidden = false;
            // Subtotal gets the same number format and purchase-amount decimal setup as Moms, Ialt
            // and diff, but no explicit right alignment here.
            band_temp.Columns["Subtotal"].FormatInfo = tools.NumberFormat(true);
            GridValues.amount_decimal_column_purch(band_temp.Columns["Subtotal"], true);
            // Moms
            VisiblePosition += 1;
            band_temp.Columns["Moms"].Header.Caption = "Moms";
            band_temp.Columns["Moms"].Width = 100;
            band_temp.Columns["Moms"].Header.VisiblePosition = VisiblePosition;
            band_temp.Columns["Moms"].Hidden = false;
            band_temp.Columns["Moms"].CellAppearance.TextHAlign = HAlign.Right;
            band_temp.Columns["Moms"].FormatInfo = tools.NumberFormat(true);
            GridValues.amount_decimal_column_purch(band_temp.Columns["Moms"], true);
            // Ialt
            VisiblePosition += 1;
            band_temp.Columns["Ialt"].Header.Caption = "I alt";
            band_temp.Columns["Ialt"].Width = 100;
            band_temp.Columns["Ialt"].Header.VisiblePosition = VisiblePosition;
            band_temp.Columns["Ialt"].Hidden = false;
            band_temp.Columns["Ialt"].CellAppearance.TextHAlign = HAlign.Right;
            band_temp.Columns["Ialt"].FormatInfo = tools.NumberFormat(true);
            GridValues.amount_decimal_column_purch(band_temp.Columns["Ialt"], true);
            // LockedBy
            VisiblePosition += 1;
            band_temp.Columns["LockedBy"].Header.Caption = "Låst af";
            band_temp.Columns["LockedBy"].Width = 75;
            band_temp.Columns["LockedBy"].Header.VisiblePosition = VisiblePosition;
            band_temp.Columns["LockedBy"].Hidden = false;
            band_temp.Columns["LockedBy"].CellAppearance.TextHAlign = HAlign.Center;

            // Only captions are set for PDFEMail and OrdreReference. KundeReference is hidden
            // without a visible position, so none of these three uses a VisiblePosition slot.
            band_temp.Columns["PDFEMail"].Header.Caption = "Afsender Email";

            // OrdreReference
            band_temp.Columns["OrdreReference"].Header.Caption = "Vores ref.";
            // KundeReference
            band_temp.Columns["KundeReference"].Header.Caption = "KreditorRef.";
            band_temp.Columns["KundeReference"].Width = 100;
            band_temp.Columns["KundeReference"].MinWidth = 100;
            band_temp.Columns["KundeReference"].Hidden = true;
            band_temp.Columns["KundeReference"].CellAppearance.TextHAlign = HAlign.Left;

            // LeveringsDato
            VisiblePosition += 1;
            band_temp.Columns["LeveringsDato"].Header.Caption = "Lev.dato";
            band_temp.Columns["LeveringsDato"].Width = 75;
            band_temp.Columns["LeveringsDato"].Header.VisiblePosition = VisiblePosition;
            band_temp.Columns["LeveringsDato"].Hidden = true;
            band_temp.Columns["LeveringsDato"].CellAppearance.TextHAlign = HAlign.Center;
            // Alfa1
            VisiblePosition += 1;
            band_temp.Columns["Alfa1"].Header.Caption = "Ordretekst";
            band_temp.Columns["Alfa1"].Width = 150;
            band_temp.Columns["Alfa1"].Header.VisiblePosition = VisiblePosition;
            band_temp.Columns["Alfa1"].Hidden = true;
            band_temp.Columns["Alfa1"].CellAppearance.TextHAlign = HAlign.Center;

            // CreatedBy
            VisiblePosition += 1;
            // c_by_name is an unbound column filled per row in gridBilag_InitializeRow from
            // _appusers. Its caption depends on is_archive, reading "Bogført af" for the archive
            // and "Oprettet af" otherwise. The Exists check stops a second layout initialization
            // from adding the column twice.
            if (!band_temp.Columns.Exists("c_by_name")) band_temp.Columns.Add("c_by_name");
            if (is_archive) band_temp.Columns["c_by_name"].Header.Caption = "Bogført af";
            else band_temp.Columns["c_by_name"].Header.Caption = "Oprettet af";
            band_temp.Columns["c_by_name"].Width = 100;
            band_temp.Columns["c_by_name"].Header.VisiblePosition = VisiblePosition;
            band_temp.Columns["c_by_name"].Hidden = true;
            band_temp.Columns["c_by_name"].CellAppearance.TextHAlign = HAlign.Center;

            // DIFF
            VisiblePosition += 1;
            // diff is likewise unbound. InitializeRow fills it with ialt minus total_check_value,
            // but only for rows whose use_total_check parses as true.
            if (!band_temp.Columns.Exists("diff")) band_temp.Columns.Add("diff");
            band_temp.Columns["diff"].Header.Caption = "Total check diff";
            band_temp.Columns["diff"].Width = 100;
            band_temp.Columns["diff"].Header.VisiblePosition = VisiblePosition;
            band_temp.Columns["diff"].Hidden = true;
            band_temp.Columns["diff"].FormatInfo = tools.NumberFormat(true);
            GridValues.amount_decimal_column_purch(band_temp.Columns["diff"], true);

            // fields lists the thirteen columns positioned and shown above. allfields lists every
            // column the layout handles, hidden ones included, and both lists go to
            // set_grid_column_default_settings.
            string[] fields = new String[] { "OrdreStatus", "BilagsNr", "BilagsDato", "FakKundeNr", "KreBilagsNr", "FakKundeNavn", "FakKundeAdr1", "FakKundePostNr", "FakKundeBy", "Subtotal", "Moms", "Ialt", "LockedBy", };
            string[] allfields = new String[] { "FakKundeAdr1", "FakKundeBy", "BilagsDato", "BilagsNr", "FakKundeNr", "Alfa1", "FakKundeNavn", "LeveringsDato", "LockedBy", 
            "FakKundePostNr", "OrdreStatus", "FakUdlaest", "Moms", "Subtotal", "Ialt", "OrdreReference", "KundeReference", "PDFEmail", "KreBilagsNr", "diff" ,"c_by_name" };
            ultragrid.set_grid_column_default_settings(band_temp, allfields, fields);
            ultragrid.set_grid_override_settings(this.gridBilag, true, true, true, true, AutoFitStyle.ExtendLastColumn);
            // df_grid_display is taken after the column setup and override settings, but before
            // sel_displaylayout is called with ThisName. It therefore reflects the layout built in
            // this method, and gridBilag_BeforeColumnChooserDisplayed passes it on.
            df_grid_display = ultragrid.get_displaylayout(this.gridBilag);
            ultragrid.sel_displaylayout(this.gridBilag, ThisName);
            band_temp.Layout.Override.HeaderClickAction = HeaderClickAction.Select;
            // OrdreStatus is sorted through StatusSortComparer rather than by the grid's default
            // comparison of its values.
            band_temp.Columns["OrdreStatus"].SortComparer = new StatusSortComparer();

        }
        private void gridBilag_InitializeLayout(Object sender, InitializeLayoutEventArgs e)
        {
            gridBilag_reset_displaylayout();
        }
        /// <summary>
        /// Runs for each row as the grid initializes it. c_by is parsed to a user id, which is 0
        /// when it doesn't parse, and matched against the id column of _appusers. When a match
        /// exists its Loginname goes into c_by_name; otherwise the cell keeps its value. If several
        /// rows match, the first one wins.
        /// </summary>
        private void gridBilag_InitializeRow(object sender, InitializeRowEventArgs e)
        {
            int _BookedBy = 0;
            int.TryParse(e.Row.Cells["c_by"].Value.ToString(), out _BookedBy);
            var result = _appusers
                .AsEnumerable()
                .Where(c => c.Field<int>("id") == _BookedBy)
                .Select(c => new { Loginname = c.Field<string>("Loginname") })
                .ToList()
                .FirstOrDefault();
            if (result != null && e.Row.Cells.Exists("c_by_name")) e.Row.Cells["c_by_name"].Value = result.Loginname;
            //
            decimal _ialt = 0;
            // Unparseable amounts become 0. With ialt 1250.00 and total_check_value 1200.00 the
            // diff is 50.00. If total_check_value is empty, the same row shows a diff of 1250.00
            // when the check is on.
            decimal.TryParse(e.Row.Cells["ialt"].Value.ToString(), out _ialt);
            decimal _total_check_value = 0;
            decimal.TryParse(e.Row.Cells["total_check_value"].Value.ToString(), out _total_check_value);
            bool _use_total_check = false;
            // bool.TryParse accepts only "True" or "False" text, in any letter case. Any other
            // text, such as "1", leaves the flag false and diff untouched.
            bool.TryParse(e.Row.Cells["use_total_check"].Value.ToString(), out _use_total_check);

            if (e.Row.Cells.Exists("diff") & _use_total_check) e.Row.Cells["diff"].Value = _ialt - _total_check_value;
            //

            if ((int)e.Row.Cells["OrdreStatus_id"].Value == 0)
            {
                e.Row.Cells["OrdreStatus"].Appearance.StyleResourceName = "Rainbow 01 White";
                e.Row.RowSelectorAppearance.BackColor = Color.White;

            }
            else if ((int)e.Row.Cells["OrdreStatus_id"].Value == 1)
            {
                e.Row.Cells["OrdreStatus"].Appearance.StyleResourceName = "Rainbow 15 Yellow";
                e.Row.RowSelectorAppearance.BackColor = Color.FromArgb(255, 241, 118);
            }
            else if ((int)e.Row.Cells["OrdreStatus_id"].Value == 2)
            {
                e.Row.Cells["OrdreStatus"].Appearance.StyleResourceName = "Rainbow 12 Light Green";
                e.Row.RowSelectorAppearance.BackColor = Color.FromArgb(174, 213, 129);
            }
            else if ((int)e.Row.Cells["OrdreStatus_id"].Value == 3)
            {
                e.Row.Cells["OrdreStatus"].Appearance.StyleResourceName = "Rainbow 20 Blue Grey";
                e.Row.RowSelectorAppearance.BackColor = Color.FromArgb(144, 164, 174);
            }
            else if ((int)e.Row.Cells["OrdreStatus_id"].Value == 4)
            {
                e.Row.Cells["OrdreStatus"].Appearance.StyleResourceName = "Rainbow 07 Deep Blue";
                e.Row.RowSelectorAppearance.BackColor = Color.FromArgb(0, 72, 129);
            }

        }
        /// <summary>
        /// Only rows with a non-negative index are handled. The window title is set for the Invoice
        /// and Order form types and left as it is for any other type. An id that fails to parse, or
        /// is zero or negative, loads detail data with 0; for example, an id of -5 calls
        /// GetDataMore(0).
        /// </summary>
        private void gridBilag_AfterRowActivate(object sender, EventArgs e)
        {
            if (gridBilag.ActiveRow != null)
            {
                if (gridBilag.ActiveRow.Index >= 0)
                {
                    int OrdreId = 0;
                    int.TryParse(gridBilag.ActiveRow.Cells["id"].Value.ToString(), out OrdreId);
                    int _BilagsNr = 0;
                    int.TryParse(gridBilag.ActiveRow.Cells["BilagsNr"].Value.ToString(), out _BilagsNr);
                    if (_OrderFormType == OrderFormType.Invoice)
                    {
                        this.Text = "Indkøbsfaktura:  ( " + _BilagsNr.ToString() + " ) - " + this.gridBilag.ActiveRow.Cells["FakKundeNavn"].Value.ToString() + " *** DEV ***";
                    }
                    else if (_OrderFormType == OrderFormType.Order)
                    {
                        this.Text = "Indkøbordre:  ( " + _BilagsNr.ToString() + " ) - " + this.gridBilag.ActiveRow.Cells["FakKundeNavn"].Value.ToString() + " *** DEV ***";
                    }
                    if (OrdreId > 0)
                    {
                        GetDataMore(OrdreId);
                    }
                    else
                    {
                        GetDataMore(0);
                    }
                }
            }

        }
        /// <summary>
        /// Acts only while the first tab is selected. It switches both SelectedTab and ActiveTab to
        /// the second tab and then loads the document with IndlaesBilag. The active row is checked
        /// again after the tab change, before loading.
        /// </summary>
        private void gridBilag_DoubleClickRow(object sender, DoubleClickRowEventArgs e)
        {
            if (gridBilag.ActiveRow != null)
            {
                if (gridBilag.ActiveRow.Index != -1)
                {
                    if (mcTab.SelectedTab.Index == 0)
                    {
                        mcTab.SelectedTab = mcTab.Tabs[1];
                        mcTab.ActiveTab = mcTab.Tabs[1];
                        if (gridBilag.ActiveRow != null)
                        {
                            if (gridBilag.ActiveRow.Index != -1)
                                IndlaesBilag();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Delete on a valid active row is marked handled so the grid does no Delete processing of
        /// its own, and then delete_purch_head is called. Other keys, and Delete with no valid
        /// active row, pass through untouched.
        /// </summary>
        private void gridBilag_KeyDown(System.Object sender, System.Windows.Forms.KeyEventArgs e)
        {
            // Hotkeys
            if (e.KeyCode == System.Windows.Forms.Keys.Delete)
            {
                if (gridBilag.ActiveRow != null)
                {
                    if (gridBilag.ActiveRow.Index != -1)
                    {
                        e.Handled = true;
                        delete_purch_head();
                    }
                }

            }

        }

        /// <summary>
        /// Forwards the current layout, the grid, the form name and the default layout captured in
        /// gridBilag_reset_displaylayout to GridColumnChooser before the chooser opens.
        /// </summary>
        private void gridBilag_BeforeColumnChooserDisplayed(object sender, BeforeColumnChooserDisplayedEventArgs e)
        {
            GridColumnChooser.BeforeColumnChooserDisplayed(grid_display, gridBilag, ThisName, e, df_grid_display);

        }

        /// <summary>
        /// Compares each row's Nr against the id as text and keeps scanning after a match, so with
        /// duplicate Nr values the Tekst of the last matching row is returned. For example, id 14
        /// matches a row whose Nr reads "14". An empty table or no match returns an empty string.
        /// </summary>
        private string GetBetalingsTekst_old(int _betalingsId)
        {
            string _betalingTekst = "";

            if (_dtBetaling.Rows.Count > 0)
            {
                foreach (System.Data.DataRow r in _dtBetaling.Rows)
                {
                    if (r["Nr"].ToString() == _betalingsId.ToString())
                    {
                        _betalingTekst = r["Tekst"].ToString();
                    }
                }
            }
            return _betalingTekst;
        }
        /// <summary>
        /// Finds the first row whose VareNr equals the given number, using DataTable.Select. Single
        /// quotes are doubled so the value stays inside the filter literal; for example, AB'1
        /// becomes VareNr='AB''1'. A null number is searched as an empty string. No match, or any
        /// exception from Select such as a missing VareNr column, yields null.
        /// </summary>
        private System.Data.DataRow GetVaren(string _vareNr, System.Data.DataTable _dtV)
        {
            System.Data.DataRow drResult = null;
            try
            {
                DataRow[] foundRows;
                // Find the rows from a data table that match certain criteria.
                foundRows = _dtV.Select("VareNr='" + (_vareNr ?? "").Replace("'", "''") + "'");
                if (foundRows.Length > 0)
                {
                    drResult = foundRows[0];
                }
                else
                {
                    drResult = null;
                }
            }
            catch
            {
                drResult = null;
            }
            return drResult;

        }
    }
}
