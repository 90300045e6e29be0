/*
 * Part of the buy_order purchase form: it drives the voucher list grid (gridBilag) and opens the
 * selected voucher for editing. Row activation retitles the form and calls GetDataMore. A
 * double-click on the first tab switches to the second tab and calls IndlaesBilag. IndlaesBilag
 * reads the current PurchTable_TMP row of _bsHoved and asks DBBilagFunc for its lock state. It
 * then either locks the voucher for the current user and prepares currency, totals and the line
 * grid, or reports the lock. The layout reset fills df_grid_display, which the column chooser
 * handler later receives. Two lookup helpers search in-memory payment and item tables.
 */
using ColumnStyle = Infragistics.Win.UltraWinGrid.ColumnStyle;
using System;
using System.Linq;
using System.Windows.Forms;

using System.Data;

using System.ComponentModel;

using Landaro.Utilities;

using Landaro.Functions;
using Landaro.Reports;
using Landaro.DAL;

using MenuToolLib;

using Infragistics.Win.UltraWinGrid;

namespace Landaro.Kob
{
    public partial class buy_order : System.Windows.Forms.Form
    {
        /// <summary>
        /// Opens the voucher that _bsHoved currently points at for editing, provided the grid has
        /// an active data row (index -1 is used for non-data rows such as the add row). The voucher
        /// row comes from the binding source, while the order_processing status and currency are
        /// read from gridBilag.ActiveRow, so both must refer to the same voucher. If
        /// Check_Closed_Bilag returns false, neither branch runs and only the added_from text box
        /// is refreshed.
        /// </summary>
        private void IndlaesBilag()
        {
            if (gridBilag.ActiveRow == null) return;
            if (gridBilag.ActiveRow.Index < 0) return;


            DataRowView drv;
            drv = (DataRowView)_bsHoved.Current;

            DataRow dr;
            dr = drv.Row;


            // The current row must belong to PurchTable_TMP; otherwise IndexOf returns -1 and the
            // following Rows[-1] lookups throw.
            int _IndexBilag = _dsBilag.Tables["PurchTable_TMP"].Rows.IndexOf(dr);

            int _BilagId = 0;
            // Non-numeric or empty id and BilagsNr values leave these at 0, because TryParse
            // writes 0 on failure.
            int.TryParse(_dsBilag.Tables["PurchTable_TMP"].Rows[_IndexBilag]["id"].ToString(), out _BilagId);

            int _BilagsNr = 0;
            int.TryParse(_dsBilag.Tables["PurchTable_TMP"].Rows[_IndexBilag]["BilagsNr"].ToString(), out _BilagsNr);

            string _LockedByUser = "";
            // The returned flag and the user name held in _LockedByUser select the branch below:
            // no user means the voucher may be taken, and a name means it is already held.
            bool _ifClosed = Landaro.DAL.DBBilagFunc.Check_Closed_Bilag("PurchTable_TMP", _BilagId, out _LockedByUser);

            this_order_processing = order_processing.None;

            int _order_processing;
            _order_processing = -1;


            // An unparsable cell leaves _order_processing at 0, not -1, because TryParse
            // overwrites its out argument even when it fails.
            int.TryParse(gridBilag.ActiveRow.Cells["order_processing"].Value.ToString(), out _order_processing);

            this_order_processing = (order_processing)_order_processing;
            _currentStatus = _order_processing;

            // Takes the voucher: marks the in-memory row as locked by the current user, then
            // configures toolbar, tab, currency, totals and the line grid for editing.
            if (_ifClosed && _LockedByUser == "")
            {
                _dsBilag.Tables["PurchTable_TMP"].Rows[_IndexBilag]["Locked"] = true;
                _dsBilag.Tables["PurchTable_TMP"].Rows[_IndexBilag]["LockedBy"] = GlobalVar._CurrentUser;

                _dsBilag.EndInit();
                // AcceptChanges turns the Locked/LockedBy edits into the row's original values, so
                // the row's state stays Unchanged rather than Modified.
                _dsBilag.AcceptChanges();

                // Gives the form a fresh unique stamp in Tag.
                this.Tag = form_tools.UnikFormStamp().ToString();

                // The first pipe-separated group of tool keys and the second group are passed
                // separately to MenuClass, which switches the toolbar into its editing state.
                MenuClass.ToolbarManagerEnableDisable("book|udlæs|print draft|orderflow", "add|delline|indlæs|refresh|exitform", ultraToolbarsManager1);

                if (mcTab.SelectedTab.Index != 1)
                {
                    mcTab.SelectedTab = mcTab.Tabs[1];
                    mcTab.ActiveTab = mcTab.Tabs[1];
                }

                setcontrols(true);
                cbFakKundeNr.ReadOnly = true;

                pLinjer.Visible = true;

                // A creditor note popup is only raised when no alert window is open, so reopening
                // vouchers does not stack alerts. A missing creditor or a missing column makes the
                // lookup throw, and the empty catch then skips the popup without affecting the
                // load.
                if (!ultraDesktopAlert1.HasOpenWindows)
                {
                    try
                    {
                        DataRow drc = GetKreFromDataTableByDebNo(_dtKreditor, _dsBilag.Tables["PurchTable_TMP"].Rows[_IndexBilag]["FakKundeNr"].ToString());
                        if (drc["PopupNotat"].ToString() != "")
                        {
                            string sMessage = drc["PopupNotat"].ToString();
                            string sKontonr = drc["KreditorNr"].ToString();
                            string sKontonavn = drc["Navn"].ToString();

                            GlobalFunctionsFunc.CreatePopUpKreditor(ultraDesktopAlert1, sMessage, sKontonr, sKontonavn);
                        }
                    }
                    catch
                    {
                    }
                }

                // An empty Valuta cell falls back to the standard currency in
                // GlobalVar.ActiveStdValuta.
                _valuta_label = gridBilag.ActiveRow.Cells["Valuta"].Value.ToString() != "" ? gridBilag.ActiveRow.Cells["Valuta"].Value.ToString() : GlobalVar.ActiveStdValuta;
                _valuta_Kurs = 100.00M;
                _valuta_KursDecimal = 1.00M;

                // Looks up the rate for _valuta_label. Because the rate arguments are out
                // parameters, the method must assign them, and it may also hand back a different
                // currency table in _dtValuta.
                GlobalFunctionsFunc.ExistValutaGetKurs(_valuta_label, _dtValuta, out _dtValuta, out _valuta_Kurs, out _valuta_KursDecimal);

                kurs_label = _valuta_label;
                kurs = _valuta_Kurs;
                tbValutaInvoice.Text = _valuta_label;

                _kreditorValuta = _valuta_label;

                gridLines.DisplayLayout.Bands[0].Columns["Pris"].Header.Caption = "Pris (" + _valuta_label + ")";
                gridLines.DisplayLayout.Bands[0].Columns["Ialt"].Header.Caption = "I alt (" + _valuta_label + ")";
                tbValutaInvoice.Text = _valuta_label;

                decimal _subtotal, _moms, _total, _momspligtigt, _rabatted, _bundrabatpros;
                _subtotal = 0.00M;
                _moms = 0.00M;
                _total = 0.00M;
                _momspligtigt = 0.00M;
                _rabatted = 0.00M;
                _bundrabatpros = 0.00M;

                // A blank or non-numeric bottom-discount percentage becomes 0.
                decimal.TryParse(tbBundRabatPct.Text, out _bundrabatpros);

                // CalcTotals fills the five ref totals from the voucher row at _IndexBilag and its
                // lines in PurchLine_TMP, using the bottom-discount percentage as the last
                // argument.
                purchase_tools.CalcTotals(_dsBilag.Tables["PurchTable_TMP"], _dsLines.Tables["PurchLine_TMP"], _IndexBilag, _BilagId, _BilagsNr, false, ref _subtotal, ref _momspligtigt, ref _moms, ref _rabatted, ref _total, _bundrabatpros);

                // The text comes from ToString("#,##0.00") under the current culture; the {0:F2}
                // wrapper receives a string and leaves it as is. For example, 1234.5 shows as
                // "1,234.50" in en-US and "1.234,50" in da-DK.
                tbSubtotal.Text = string.Format("{0:F2}", _subtotal.ToString("#,##0.00"));
                tbRabatblb.Text = string.Format("{0:F2}", _rabatted.ToString("#,##0.00"));
                tbTotal.Text = string.Format("{0:F2}", _total.ToString("#,##0.00"));
                tbMomspligtigt.Text = string.Format("{0:F2}", _momspligtigt.ToString("#,##0.00"));
                tbMoms.Text = string.Format("{0:F2}", _moms.ToString("#,##0.00"));

                tbBundRabatPct.ReadOnly = false;

                gridLines.Enabled = true;
                gridLines.Focus();

                // The dimension selector follows the ModDim licence flag.
                if (LicenseUtils.ModDim)
                {
                    cbDim.Enabled = true;
                }
                else
                {
                    cbDim.Enabled = false;
                }

                // A voucher without lines gets one new line dated today, and the cursor is placed
                // in LinieType in edit mode. Any failure here is swallowed, so the voucher still
                // opens without a starter line.
                if (gridLines.Rows.Count == 0)
                {
                    try
                    {
                        addedRow = gridLines.DisplayLayout.Bands[0].AddNew();

                        gridLines.ActiveRow.Cells["LeveringsDato"].Activate();
                        gridLines.ActiveRow.Cells["LeveringsDato"].Value = DateTime.Today;

                        gridLines.ActiveRow.Cells["LinieType"].Activate();
                        gridLines.PerformAction(Infragistics.Win.UltraWinGrid.UltraGridAction.EnterEditMode);
                    }
                    catch { }
                }
            }
            else if (_ifClosed && _LockedByUser != "")
            {
                // Another user holds the voucher: show the lock message and return to the first
                // tab.
                if (_LockedByUser != GlobalVar._CurrentUser)
                {
                    MessageBox.Show("Bilaget er låst af " + _LockedByUser + "!\nDu kan ikke indlæse det, før det bliver frigivet/udlæst!\n\nHvis låsning ikke vises på billede, så prøv at trykke på (Refresh) knap!", "www.vendor.example", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    if (mcTab.SelectedTab.Index != 0)
                    {
                        mcTab.SelectedTab = mcTab.Tabs[0];
                        mcTab.ActiveTab = mcTab.Tabs[0];
                    }
                }
                else if (_LockedByUser == GlobalVar._CurrentUser)
                {
                    // The current user already holds the lock, so an open form for this voucher is
                    // looked up by its stamp, e.g. "<form title> - Bilagnr. 1042".
                    _thisFormText = this.Text;

                    string examineFormStamp;
                    examineFormStamp = _thisFormText + " - Bilagnr. " + _BilagsNr;

                    Form examineForm = null;
                    examineForm = form_tools.DoFormExist(examineFormStamp);

                    if (_ifClosed && examineForm != null)
                    {
                        // Brings the form that already has this voucher to the front instead of
                        // loading the voucher a second time.
                        examineForm.BringToFront();
                    }
                    else
                    {
                        MessageBox.Show("Bilaget er låst af " + _LockedByUser + "!\nDu kan ikke indlæse det, før det bliver frigivet/udlæst!\n\nHvis låsning ikke vises på billede, så prøv at trykke på (Refresh) knap!", "www.vendor.example", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        if (mcTab.SelectedTab.Index != 0)
                        {
                            mcTab.SelectedTab = mcTab.Tabs[0];
                            mcTab.ActiveTab = mcTab.Tabs[0];
                        }
                    }
                }
            }

            int _added_from;
            _added_from = 0;
            // Runs on every path through the method. An unparsable added_from becomes 0, and the
            // integer is cast to annex_added_from as is, so the text box shows whatever
            // description GetDescription gives for that value.
            int.TryParse(_dsBilag.Tables["PurchTable_TMP"].Rows[_IndexBilag]["added_from"].ToString(), out _added_from);

            annex_added_from _Eadded_from;
            _Eadded_from = (annex_added_from)0;
            _Eadded_from = (annex_added_from)_added_from;

            tb_added_from.Text = SystemEnums.GetDescription(_Eadded_from);
        }



        /// <summary>
        /// Rebuilds the voucher grid's default layout. It first hides every column and removes it
        /// from the column chooser. It then lets only the keys in cols back into the chooser, with
        /// captions from the form's "dk" labels. Finally it places a fixed set of columns in order.
        /// The saved user layout is applied last.
        /// </summary>
        private void gridBilag_reset_displaylayout()
        {
            int vis_pos = 0;

            UltraGridBand band = gridBilag.DisplayLayout.Bands[0];

            // Only these keys can be picked in the column chooser. LeveringsDato and Alfa1 are not
            // listed, so they are shown below but cannot be chosen.
            string[] cols = { "FakKundeAdr1", "FakKundeBy", "BilagsDato", "BilagsNr", "FakKundeNr", "FakKundeNavn", "LockedBy", "FakKundePostNr", "OrdreStatus", "FakUdlaest", "Moms", "Subtotal", "Ialt", "OrdreReference", "KundeReference", "PDFEmail", "KreBilagsNr" };

            DataView dvLabels = new DataView();
            dvLabels = Landaro.DAL.DBLabelsFunc.get_form_labels(this.Name, "dk");

            for (int i = 0; i <= band.Columns.Count - 1; i++)
            {
                band.Columns[i].Hidden = true;
                band.Columns[i].ExcludeFromColumnChooser = ExcludeFromColumnChooser.True;

                if (cols.Any(band.Columns[i].Key.Equals))
                {
                    band.Columns[i].ExcludeFromColumnChooser = ExcludeFromColumnChooser.False;

                    // Filters the form's labels to the one whose label_name equals the column key.
                    // If there is no label, the key-based caption is kept.
                    dvLabels.RowFilter = "label_name = '" + band.Columns[i].Key + "'";

                    if (dvLabels.Count != 0)
                    {
                        string sText = dvLabels[0]["text"].ToString();

                        band.Columns[i].Header.Caption = sText;
                        band.Columns[i].ColumnChooserCaption = sText;
                    }
                }

                // GridFilter.@default is assigned every column in turn, not only the listed ones.
                GridFilter.@default = band.Columns[i];
            }


            // The captions set from here on replace any label text applied in the loop for the
            // same columns.
            band.Columns["KreBilagsNr"].Header.Caption = "Ekst. faktura";
            band.Columns["KreBilagsNr"].Width = 100;
            band.Columns["KreBilagsNr"].MinWidth = 100;
            // KreBilagsNr gets its width and alignment but stays hidden and takes no visible
            // position, so vis_pos is not advanced for it.
            band.Columns["KreBilagsNr"].Hidden = true;
            band.Columns["KreBilagsNr"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Right;


            // vis_pos counts up from 1, so the visible order runs BilagsNr 1, BilagsDato 2,
            // OrdreStatus 3, FakKundeNr 4, FakKundeNavn 5, FakKundeAdr1 6, FakKundePostNr 7,
            // FakKundeBy 8, LeveringsDato 9, Alfa1 10, Subtotal 11, LockedBy 12 and LastColumn 13.
            vis_pos++;
            band.Columns["BilagsNr"].Header.Caption = "Bilag";
            band.Columns["BilagsNr"].Width = 50;
            band.Columns["BilagsNr"].MinWidth = 50;
            band.Columns["BilagsNr"].FilterClearButtonVisible = Infragistics.Win.DefaultableBoolean.False;
            band.Columns["BilagsNr"].FilterOperatorLocation = Infragistics.Win.UltraWinGrid.FilterOperatorLocation.Hidden;
            band.Columns["BilagsNr"].Header.VisiblePosition = vis_pos;
            band.Columns["BilagsNr"].Hidden = false;
            band.Columns["BilagsNr"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Right;

            vis_pos++;
            band.Columns["BilagsDato"].Header.Caption = "Dato";
            band.Columns["BilagsDato"].Width = 75;
            band.Columns["BilagsDato"].Header.VisiblePosition = vis_pos;
            band.Columns["BilagsDato"].Hidden = false;
            band.Columns["BilagsDato"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Center;

            vis_pos++;
            band.Columns["OrdreStatus"].Header.Caption = "Status";
            band.Columns["OrdreStatus"].Width = 100;
            band.Columns["OrdreStatus"].Header.VisiblePosition = vis_pos;
            band.Columns["OrdreStatus"].Hidden = false;
            band.Columns["OrdreStatus"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;

            vis_pos++;
            band.Columns["FakKundeNr"].Header.Caption = "Kunde";
            band.Columns["FakKundeNr"].Width = 75;
            band.Columns["FakKundeNr"].Header.VisiblePosition = vis_pos;
            band.Columns["FakKundeNr"].Hidden = false;
            band.Columns["FakKundeNr"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;

            vis_pos++;

            band.Columns["FakKundeNavn"].Header.Caption = "Kundenavn";
            band.Columns["FakKundeNavn"].Width = 150;
            band.Columns["FakKundeNavn"].Header.VisiblePosition = vis_pos;
            band.Columns["FakKundeNavn"].Hidden = false;
            band.Columns["FakKundeNavn"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;

            vis_pos++;
            band.Columns["FakKundeAdr1"].Header.Caption = "Adresse";
            band.Columns["FakKundeAdr1"].Width = 150;
            band.Columns["FakKundeAdr1"].Header.VisiblePosition = vis_pos;
            band.Columns["FakKundeAdr1"].Hidden = false;
            band.Columns["FakKundeAdr1"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;

            vis_pos++;
            band.Columns["FakKundePostNr"].Header.Caption = "Postnr.";
            band.Columns["FakKundePostNr"].Width = 60;
            band.Columns["FakKundePostNr"].Header.VisiblePosition = vis_pos;
            band.Columns["FakKundePostNr"].Hidden = false;
            band.Columns["FakKundePostNr"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Center;

            vis_pos++;
            band.Columns["FakKundeBy"].Header.Caption = "By";
            band.Columns["FakKundeBy"].Width = 150;
            band.Columns["FakKundeBy"].Header.VisiblePosition = vis_pos;
            band.Columns["FakKundeBy"].Hidden = false;
            band.Columns["FakKundeBy"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;

            vis_pos++;
            band.Columns["LeveringsDato"].Header.Caption = "Lev.dato";
            band.Columns["LeveringsDato"].Width = 75;
            band.Columns["LeveringsDato"].Header.VisiblePosition = vis_pos;
            band.Columns["LeveringsDato"].Hidden = false;
            band.Columns["LeveringsDato"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Center;

            vis_pos++;
            band.Columns["Alfa1"].Header.Caption = "Ordretekst";
            band.Columns["Alfa1"].Width = 150;
            band.Columns["Alfa1"].Header.VisiblePosition = vis_pos;
            band.Columns["Alfa1"].Hidden = false;
            band.Columns["Alfa1"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;

            vis_pos++;
            band.Columns["Subtotal"].Header.Caption = "Netto";
            band.Columns["Subtotal"].Width = 100;
            band.Columns["Subtotal"].Header.VisiblePosition = vis_pos;
            band.Columns["Subtotal"].Hidden = false;
            band.Columns["Subtotal"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Right;
            band.Columns["Subtotal"].Format = "###,###,###,##0.00";
            band.Columns["Subtotal"].FormatInfo = tools.NumberFormat(true);

            vis_pos++;
            band.Columns["LockedBy"].Header.Caption = "Låst af";
            band.Columns["LockedBy"].Width = 75;
            band.Columns["LockedBy"].Header.VisiblePosition = vis_pos;
            band.Columns["LockedBy"].Hidden = false;
            band.Columns["LockedBy"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;

            vis_pos++;
            // The Exists check keeps repeated layout resets from adding the unbound filler column
            // twice.
            if (!band.Columns.Exists("LastColumn")) band.Columns.Add("LastColumn");

            band.Columns["LastColumn"].Style = ColumnStyle.Default;
            band.Columns["LastColumn"].CellDisplayStyle = Infragistics.Win.UltraWinGrid.CellDisplayStyle.PlainText;
            band.Columns["LastColumn"].DataType = typeof(string);
            band.Columns["LastColumn"].Hidden = false;
            band.Columns["LastColumn"].TabStop = false;
            band.Columns["LastColumn"].Header.VisiblePosition = vis_pos;
            band.Columns["LastColumn"].Header.Caption = "";
            // A zero-width, non-editable, unsortable and unfilterable last column that is skipped
            // by Tab.
            band.Columns["LastColumn"].Width = 0;
            band.Columns["LastColumn"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Center;
            band.Columns["LastColumn"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            band.Columns["LastColumn"].SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            band.Columns["LastColumn"].FilterOperatorLocation = Infragistics.Win.UltraWinGrid.FilterOperatorLocation.Hidden;
            band.Columns["LastColumn"].AllowRowFiltering = Infragistics.Win.DefaultableBoolean.False;


            ultragrid.set_grid_override_settings(gridBilag, true, true, true, true, null, null);

            // The default layout is captured after the settings above but before sel_displaylayout
            // runs, so df_grid_display holds the layout built here rather than the one
            // sel_displaylayout applies. The column chooser handler receives it.
            df_grid_display = ultragrid.get_displaylayout(gridBilag);

            ultragrid.sel_displaylayout(gridBilag, this.Name);
        }

        private void gridBilag_InitializeLayout(object sender, Infragistics.Win.UltraWinGrid.InitializeLayoutEventArgs e)
        {
            gridBilag_reset_displaylayout();
        }

        /// <summary>
        /// When a data row becomes active, the form title is set from the voucher number and
        /// creditor name. The title changes only for PurchaseInvoice or PurchaseOrder forms.
        /// GetDataMore then receives the row id, or 0 when the id is missing, unparsable or not
        /// positive.
        /// </summary>
        private void gridBilag_AfterRowActivate(object sender, EventArgs e)
        {
            if (gridBilag.ActiveRow != null)
            {
                if (gridBilag.ActiveRow.Index >= 0)
                {
                    int _id = 0;
                    int.TryParse(gridBilag.ActiveRow.Cells["id"].Value.ToString(), out _id);

                    int _BilagsNr = 0;
                    int.TryParse(gridBilag.ActiveRow.Cells["BilagsNr"].Value.ToString(), out _BilagsNr);

                    if (_OrderFormType == OrderFormType.PurchaseInvoice)
                    {
                        this.Text = "Indkøbsfaktura:  ( " + _BilagsNr + " ) - " + gridBilag.ActiveRow.Cells["FakKundeNavn"].Value.ToString();
                    }
                    else if (_OrderFormType == OrderFormType.PurchaseOrder)
                    {
                        this.Text = "Indkøbordre:  ( " + _BilagsNr + " ) - " + gridBilag.ActiveRow.Cells["FakKundeNavn"].Value.ToString();
                    }

                    if (_id > 0)
                    {
                        GetDataMore(_id);
                    }
                    else
                    {
                        GetDataMore(0);
                    }
                }
            }
        }

        /// <summary>
        /// A double-click opens a voucher only while the first tab is selected: the second tab is
        /// shown and IndlaesBilag loads the voucher. On any other tab the double-click does
        /// nothing.
        /// </summary>
        private void gridBilag_DoubleClickRow(object sender, Infragistics.Win.UltraWinGrid.DoubleClickRowEventArgs e)
        {
            if (gridBilag.ActiveRow != null)
            {
                if (gridBilag.ActiveRow.Index != -1)
                {

                    if (mcTab.SelectedTab.Index == 0)
                    {
                        mcTab.SelectedTab = mcTab.Tabs[1];
                        mcTab.ActiveTab = mcTab.Tabs[1];

                        if (gridBilag.ActiveRow != null) if (gridBilag.ActiveRow.Index != -1) IndlaesBilag();
                    }
                }
            }
        }


        /// <summary>
        /// Delete on an active data row calls delete_purch_head. The key is marked handled so the
        /// grid does not process it any further.
        /// </summary>
        private void gridBilag_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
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

        private void gridBilag_BeforeColumnChooserDisplayed(object sender, Infragistics.Win.UltraWinGrid.BeforeColumnChooserDisplayedEventArgs e)
        {
            // Passes the current display state, the grid, the form name and the default layout
            // captured in gridBilag_reset_displaylayout.
            GridColumnChooser.BeforeColumnChooserDisplayed(grid_display, gridBilag, this.Name, e, df_grid_display);
        }
        
        /// <summary>
        /// Returns the Tekst of the payment row whose Nr, compared as text, equals the given id. If
        /// several rows match, the last one wins because the loop does not stop early, and the
        /// result is "" when none match.
        /// </summary>
        private string GetBetalingsTekst_old(int _betalingsId)
        {
            string _betalingsTekst = "";

            if (_dtBetaling.Rows.Count > 0)
            {
                foreach (DataRow _navngiving in _dtBetaling.Rows)
                {
                    if (_navngiving["Nr"].ToString() == _betalingsId.ToString())
                    {
                        _betalingsTekst = _navngiving["Tekst"].ToString();
                    }
                }
            }

            return _betalingsTekst;
        }

        /// <summary>
        /// Returns the first row of _dtV whose VareNr equals the given number, or null when none
        /// matches or the Select fails. A null number is searched as "", and single quotes are
        /// doubled so that, e.g., "O'Neil" becomes the filter VareNr='O''Neil'.
        /// </summary>
        private DataRow GetVaren(string _vareNr, DataTable _dtV)
        {
            DataRow _datarow = null;

            try
            {
                DataRow[] ResultsRows = _dtV.Select("VareNr='" + (_vareNr ?? "").Replace("'", "''") + "'");
                if (ResultsRows.Length > 0)
                    _datarow = ResultsRows[0];
                else
                    _datarow = null;
            }
            catch
            {
                _datarow = null;
            }

            return _datarow;
        }
    }
}
