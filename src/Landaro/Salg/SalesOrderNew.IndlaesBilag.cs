/*
 * Loads a selected voucher header from FAKHVD_TMP into the editing tabs of the sales order form
 * and later releases it again. IndlaesBilag takes the header behind _bs_heads.Current, prepares
 * the lines grid and the non-detail invoice controls, and checks the header's lock state.
 * Depending on that state it may hand over to IndlaesBilag_func, and in every case it then
 * switches the price and total columns between VAT-inclusive and VAT-exclusive for the debtor.
 * IndlaesBilag_func locks the row, sets toolbar and tabs, resolves the currency rate and shows
 * popup notes, and for draft bills it recalculates the RV line and header amounts. UdLaesBilag
 * reverses this by recomputing the header, clearing the lock, saving and returning to tab 0,
 * sharing _dsBilag, _dsLines, _bs_heads, _currentStatus and the form Tag with the loader.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

using Infragistics.Win;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinTabControl;
using System.Data.SqlClient;
using Landaro.DAL;
using Landaro.Functions;
using Landaro.EDI;
using Landaro.Produktion;
using FastReport;
using ToolLib;
using Landaro.Parameters;
using Landaro.Utilities;
using Landaro.Mailservice;
using Landaro.MailService;

// New Order
namespace Landaro.Salg
{
    public partial class SalesOrderNew : System.Windows.Forms.Form
    {
        // IndlaesBilag_func
        private void IndlaesBilag_func(int indexNumberHvd, int FakHvd_tmp_id, int _hvd_bilagsNo)
        {
            // Marks the header at indexNumberHvd as locked by the current user. AcceptChanges
            // right after makes these values the row's original values, so the row no longer
            // reports them as pending modifications. UdLaesBilag later clears the same two columns
            // and saves the row.
            _dsBilag.Tables["FAKHVD_TMP"].Rows[indexNumberHvd]["Locked"] = true;
            _dsBilag.Tables["FAKHVD_TMP"].Rows[indexNumberHvd]["LockedBy"] = GlobalVar._CurrentUser;
            _dsBilag.EndInit();
            _dsBilag.AcceptChanges();

            // The form Tag gets a fresh stamp from tools.UnikFormStamp on every load, and
            // UdLaesBilag stamps it again on release.
            this.Tag = tools.UnikFormStamp().ToString();

            // Both arguments are pipe-separated toolbar tool keys. UdLaesBilag passes mostly the
            // same keys with the two groups swapped, so the pair of calls toggles the toolbar
            // between the loaded and released states.
            MenuToolLib.MenuClass.ToolbarManagerEnableDisable("book|udlæs|print draft|exitform|salesdb|add_to_workorder", "add|delline|indlæs|refresh", ultraToolbarsManager1);

            // The ordreflow tool goes into the first group when formType is 1 or the ModDebOrder
            // license is present, and into the second group otherwise.
            if (formType == 1)        // rettelsesseddel
            {
                MenuToolLib.MenuClass.ToolbarManagerEnableDisable("ordreflow", "", ultraToolbarsManager1);
            }
            else
            {
                if (LicenseUtils.ModDebOrder)        // debitor order management
                {
                    MenuToolLib.MenuClass.ToolbarManagerEnableDisable("ordreflow", "", ultraToolbarsManager1);
                }
                else
                {
                    MenuToolLib.MenuClass.ToolbarManagerEnableDisable("", "ordreflow", ultraToolbarsManager1);
                }
            }

            // While a voucher is loaded the form moves to tab 1 and tab 0 is disabled, so another
            // header cannot be chosen from it. UdLaesBilag re-enables tab 0 and disables tabs 1
            // and 2.
            if (mcTab.SelectedTab.Index != 1)
            {
                this.mcTab.SelectedTab = this.mcTab.Tabs[1];
                this.mcTab.ActiveTab = this.mcTab.Tabs[1];
            }
            mcTab.Tabs[0].Enabled = false;
            mcTab.Tabs[1].Enabled = true;
            mcTab.Tabs[2].Enabled = true;

            // The currency is read from the grid's active row rather than from the row at
            // indexNumberHvd, so the caller must keep the active grid row and _bs_heads.Current on
            // the same header. An empty Valuta cell falls back to GlobalVar.ActiveStdValuta.
            _valuta_label = gridBilag.ActiveRow.Cells["Valuta"].Value.ToString() != "" ?
                gridBilag.ActiveRow.Cells["Valuta"].Value.ToString() : GlobalVar.ActiveStdValuta;

            _valuta_Kurs = 100.00M;       // default
            _valuta_KursDecimal = 1.00M;  // default
            // _valuta_KursDecimal is the multiplier applied below to build the RV prices.
            // _dtValuta is passed in and replaced through the out parameter.
            GlobalFunctionsFunc.ExistValutaGetKurs(_valuta_label, _dtValuta, out _dtValuta, out _valuta_Kurs, out _valuta_KursDecimal);

            this.gridLines.DisplayLayout.Bands[0].Columns["Pris"].Header.Caption = "Pris (" + _valuta_label + ")";
            this.gridLines.DisplayLayout.Bands[0].Columns["Ialt"].Header.Caption = "I alt (" + _valuta_label + ")";
            this.tbValutaInvoice.Text = _valuta_label; // invoice text in pdf and emails

            // If the order_processing cell is not numeric, TryParse leaves 0, and 0 is cast to
            // order_processing. _currentStatus keeps the integer form for the status branches
            // below.
            this_order_processing = order_processing.no_action;
            int orderStatus = 0;
            int.TryParse(this.gridBilag.ActiveRow.Cells["order_processing"].Value.ToString(), out orderStatus);

            this_order_processing = (order_processing)orderStatus;
            _currentStatus = orderStatus;

            // A note alert is raised only when no alert window is already open. The header's
            // popuptext_invoice comes first and the debtor's PopupNotat follows on a new line. If
            // only one of them is non-empty, it is shown alone, and if both are empty no alert
            // appears. Any exception in this block is discarded, so the rest of the load still
            // runs.
            if (!ultraDesktopAlert1.HasOpenWindows)
            {
                try
                {
                    string _note_text = "";
                    if (_dsBilag.Tables["FAKHVD_TMP"].Rows[indexNumberHvd]["popuptext_invoice"].ToString() != "")
                    {
                        _note_text = _dsBilag.Tables["FAKHVD_TMP"].Rows[indexNumberHvd]["popuptext_invoice"].ToString();
                    }

                    // The debtor row is looked up in _dtDebitor by the header's FakKundeNr. A
                    // failed lookup that throws ends only this alert step, because of the
                    // surrounding catch.
                    DataRow debRow = GetDebFromDataTableByDebNo(_dtDebitor, _dsBilag.Tables["FAKHVD_TMP"].Rows[indexNumberHvd]["FakKundeNr"].ToString());
                    if (debRow["PopupNotat"].ToString() != "")
                    {
                        string tekst = "";
                        if (_note_text != "")
                            tekst = _note_text + Environment.NewLine + debRow["PopupNotat"].ToString();
                        else
                            tekst = debRow["PopupNotat"].ToString();

                        string los_id = debRow["DebitorNr"].ToString();
                        string overskrift = debRow["Navn"].ToString();

                        GlobalFunctionsFunc.create_desktop_alert(ultraDesktopAlert1, "Debitor/faktura BEMÆRK!", tekst, "(" + los_id + ")  " + overskrift, los_id);
                    }
                    else if (_note_text != "")
                    {
                        string tekst = _note_text;

                        string los_id = debRow["DebitorNr"].ToString();
                        string overskrift = debRow["Navn"].ToString();

                        GlobalFunctionsFunc.create_desktop_alert(ultraDesktopAlert1, "Debitor/faktura BEMÆRK!", tekst, "(" + los_id + ")  " + overskrift, los_id);
                    }
                }
                catch
                {
                }
            }

            // Only the draftbill status gets the RV recalculation. The book and lockin statuses
            // only call setcontrols(true), and any other status calls neither.
            if (this._currentStatus == (int)order_processing.draftbill)
            {
                setcontrols(true);
                this.cb_invoice_type.ReadOnly = true;
                this.cbFakKundeNr.ReadOnly = true;
                this.pLinjer.Visible = true;
                this.tbValutaInvoice.ReadOnly = true;

                decimal _hvd_AktueltBeloebHvd = 0.00M;
                decimal _hvd_BeregnetBeloebHvd = 0.00M;
                
                string _iLineCreateType = "";
                string _iSerieNr = "";
                string _iAeg = "";
                string _iRLinieType = "";
                string _iWorkorderBilagsNr = "";

                // Opdaterer head data !!! VIGTIGT FOR AT TÆLLER KOMMER MED
                decimal _bund_rabat = 0.00M;
                decimal.TryParse(this.tbBundRabatPct.Text, out _bund_rabat);
                // Upd_head_data refreshes the header from the lines and returns the actual and
                // calculated amounts that decide the recalculation below.
                sales_tools.Upd_head_data(false, false, out _hvd_AktueltBeloebHvd, out _hvd_BeregnetBeloebHvd, _bs_heads, ref this._dsBilag, this._dsLines, _bund_rabat, out _iLineCreateType, out _iSerieNr, out _iAeg, out _iRLinieType, out _iWorkorderBilagsNr, out _iWorkorderBilagsNr, null);

                // Example: an actual amount of 500 with a calculated amount of 0 triggers the
                // recalculation. If both amounts are non-zero, or the actual amount is 0, the RV
                // columns are left untouched.
                if (_hvd_AktueltBeloebHvd != 0.00M && _hvd_BeregnetBeloebHvd == 0.00M)   // recalc only if there values
                {

                    // In the standard currency the RV columns are plain copies of Pris, Ialt and
                    // Moms, with no rate applied.
                    if (this._valuta_label == GlobalVar.ActiveStdValuta)
                    {
                        foreach (DataRow r in this._dsLines.Tables["FAKLIN_TMP"].Rows)
                        {
                            // The row position from IndexOf is what DoUpdate takes, with Id as the
                            // key column. Each line is written on its own iteration, after
                            // AcceptChanges has committed the in-memory values.
                            int i = this._dsLines.Tables["FAKLIN_TMP"].Rows.IndexOf(r);

                            this._dsLines.Tables["FAKLIN_TMP"].Rows[i]["PrisRV"] = this._dsLines.Tables["FAKLIN_TMP"].Rows[i]["Pris"];
                            this._dsLines.Tables["FAKLIN_TMP"].Rows[i]["IaltRV"] = this._dsLines.Tables["FAKLIN_TMP"].Rows[i]["Ialt"];
                            this._dsLines.Tables["FAKLIN_TMP"].Rows[i]["MomsRV"] = this._dsLines.Tables["FAKLIN_TMP"].Rows[i]["Moms"];

                            this._dsLines.EndInit();
                            this._dsLines.AcceptChanges();
                            this._currentrecord = DbFunctionsAll.DoUpdate(this._dsLines.Tables["FAKLIN_TMP"], i, 1, true, "Id");
                        }
                    }
                    else if (this._valuta_label != GlobalVar.ActiveStdValuta)
                    {

                        foreach (DataRow r in this._dsLines.Tables["FAKLIN_TMP"].Rows)
                        {
                            int i = this._dsLines.Tables["FAKLIN_TMP"].Rows.IndexOf(r);

                            // Any line value that cannot be parsed counts as 0, so an unreadable
                            // Antal gives a line total of 0.
                            decimal _Linie_Pris = 0.00M;
                            decimal.TryParse(this._dsLines.Tables["FAKLIN_TMP"].Rows[i]["Pris"].ToString(), out _Linie_Pris);
                            decimal _Linie_Rabat = 0.00M;
                            decimal.TryParse(this._dsLines.Tables["FAKLIN_TMP"].Rows[i]["RabatPct"].ToString(), out _Linie_Rabat);
                            decimal _Linie_Antal = 0.00M;
                            decimal.TryParse(this._dsLines.Tables["FAKLIN_TMP"].Rows[i]["Antal"].ToString(), out _Linie_Antal);
                            decimal _Linie_MomsPct = 0.00M;
                            decimal.TryParse(this._dsLines.Tables["FAKLIN_TMP"].Rows[i]["MomsPct"].ToString(), out _Linie_MomsPct);
                            int _varemomskode = 0;
                            int.TryParse(this._dsLines.Tables["FAKLIN_TMP"].Rows[i]["VareMomsKode"].ToString(), out _varemomskode);
                            decimal _linie_VAT = 0M;

                            // beregn ny pris
                            decimal _new_rv_price = Math.Round(_Linie_Pris * this._valuta_KursDecimal, 2, MidpointRounding.AwayFromZero);

                            // set ny pris
                            this._dsLines.Tables["FAKLIN_TMP"].Rows[i]["PrisRV"] = _new_rv_price;

                            // calc and set new line ialt
                            _hvd_AktueltBeloebHvd = (_Linie_Antal * _new_rv_price);
                            // The discount is a percentage of the line amount. For example, 3
                            // units at 15.01 give 45.03, and a RabatPct of 10 gives 45.03 − 4.503
                            // = 40.527, stored as an IaltRV of 40.53. The header variable is
                            // reused here as a per-line scratch value, so after the loop it holds
                            // only the last line's unrounded total.
                            if (_Linie_Rabat > 0.00M)
                            {
                                _hvd_AktueltBeloebHvd = (_hvd_AktueltBeloebHvd - ((_hvd_AktueltBeloebHvd / 100) * _Linie_Rabat));
                            }
                            this._dsLines.Tables["FAKLIN_TMP"].Rows[i]["IaltRV"] = Math.Round(_hvd_AktueltBeloebHvd, 2, MidpointRounding.AwayFromZero);

                            // beregn ny moms
                            if (_varemomskode == 0)
                            {
                                // VarEMomsKode 0 adds VAT on top of the unrounded line total. For
                                // example, 40.527 at 25 % gives 10.13175, stored as 10.13.
                                _linie_VAT = (_hvd_AktueltBeloebHvd/100)*_Linie_MomsPct;
                                this._dsLines.Tables["FAKLIN_TMP"].Rows[i]["MomsRV"] = Math.Round(_linie_VAT, 2, MidpointRounding.AwayFromZero);
                            }
                            else if (_varemomskode == 1)
                            {
                                // VareMomsKode 1 treats the total as already including VAT. For
                                // example, 40.527 − 40.527 / 1.25 = 8.1054, stored as 8.11.
                                _linie_VAT = _hvd_AktueltBeloebHvd - (_hvd_AktueltBeloebHvd/(1+ _Linie_MomsPct/100));
                                this._dsLines.Tables["FAKLIN_TMP"].Rows[i]["MomsRV"] = Math.Round(_linie_VAT, 2, MidpointRounding.AwayFromZero);
                            }
                            else if (_varemomskode == 2)
                            {
                                // VareMomsKode 2 means no VAT. Any other code leaves MomsRV as it
                                // was.
                                this._dsLines.Tables["FAKLIN_TMP"].Rows[i]["MomsRV"] = 0.00M;
                            }

                            // Bring detail
                            this._dsLines.EndInit();
                            this._dsLines.AcceptChanges();
                            this._currentrecord = DbFunctionsAll.DoUpdate(this._dsLines.Tables["FAKLIN_TMP"], i, 1, true, "Id");
                        }
                    }
                    decimal _heads_calc_Subtotal = 0.00M;
                    decimal _heads_calc_MomsBeloeb = 0.00M;
                    decimal _heads_calc_MomspligtigtBeloeb = 0.00M;
                    decimal _heads_calc_UdenforMomsBeloeb = 0.00M;
                    decimal _heads_calc_FriBeloeb = 0.00M;
                    decimal _heads_calc_IaltBeloeb = 0.00M;

                    _heads_calc_Subtotal = 0.00M;
                    _heads_calc_MomsBeloeb = 0.00M;
                    _heads_calc_MomspligtigtBeloeb = 0.00M;
                    _heads_calc_UdenforMomsBeloeb = 0.00M;
                    _heads_calc_FriBeloeb = 0.00M;
                    _heads_calc_IaltBeloeb = 0.00M;

                    // The discount text is parsed again just before the totals are calculated.
                    // Text that is not a number gives a discount of 0.
                    decimal.TryParse(this.tbBundRabatPct.Text, out _bund_rabat);

                    // CalcTotals gets the "RV" suffix, the same one as the line columns filled
                    // above, plus the header's position and id. It returns the header subtotal,
                    // VAT base, VAT, non-VAT amount, grand total and free amount.
                    sales_tools.CalcTotals(_dsBilag.Tables["FAKHVD_TMP"], this._dsLines.Tables["FAKLIN_TMP"], indexNumberHvd, FakHvd_tmp_id, false, out _heads_calc_Subtotal, out _heads_calc_MomspligtigtBeloeb, out _heads_calc_MomsBeloeb, out _heads_calc_UdenforMomsBeloeb, out _heads_calc_IaltBeloeb, out _heads_calc_FriBeloeb, "RV", _bund_rabat, null);

                    // The header RV values are stored as text with thousands separators from the
                    // current culture, for example 12345.6 becomes "12,345.60" under en-US. The
                    // outer {0:F2} format receives that string and does not change it.
                    _dsBilag.Tables["FAKHVD_TMP"].Rows[indexNumberHvd]["SubtotalRV"] = string.Format("{0:F2}", _heads_calc_Subtotal.ToString("#,##0.00"));
                    _dsBilag.Tables["FAKHVD_TMP"].Rows[indexNumberHvd]["IaltRV"] = string.Format("{0:F2}", _heads_calc_IaltBeloeb.ToString("#,##0.00"));
                    _dsBilag.Tables["FAKHVD_TMP"].Rows[indexNumberHvd]["MomspligtigtRV"] = string.Format("{0:F2}", _heads_calc_MomspligtigtBeloeb.ToString("#,##0.00"));
                    _dsBilag.Tables["FAKHVD_TMP"].Rows[indexNumberHvd]["MomsRV"] = string.Format("{0:F2}", _heads_calc_MomsBeloeb.ToString("#,##0.00"));
                }
            }
            else if (this._currentStatus == (int)order_processing.book)
            {
                setcontrols(true);
            }
            else if (this._currentStatus == (int)order_processing.lockin)
            {
                setcontrols(true);
            }

            // Whatever the status, the lines grid is enabled and the bottom discount becomes
            // editable. UdLaesBilag makes the discount read-only again.
            this.gridLines.Enabled = true;

            tbBundRabatPct.ReadOnly = false;

            // The dimension selector is enabled and editable only with the ModDim license.
            if (LicenseUtils.ModDim)        // dimension management
            {
                cbDimension.Enabled = true;
                cbDimension.ReadOnly = false;
            }
            else
            {
                cbDimension.Enabled = false;
                cbDimension.ReadOnly = true;
            }

            // For an empty voucher a new line is added with today's delivery date. Focus then goes
            // to LinieType or VareNr according to sales_settings, and the cell enters edit mode.
            // Failures here are ignored.
            if (gridLines.Rows.Count == 0)
            {
                try
                {
                    // insert new one
                    addedRow = gridLines.DisplayLayout.Bands[0].AddNew(); // faster

                    // activate delivery date column in line
                    gridLines.ActiveRow.Cells["LeveringsDato"].Activate();
                    gridLines.ActiveRow.Cells["LeveringsDato"].Value = DateTime.Today;

                    if (sales_settings.linetype_field_tab)
                        gridLines.ActiveRow.Cells["LinieType"].Activate();
                    else
                        gridLines.ActiveRow.Cells["VareNr"].Activate();

                    // for automatic navigate to the next cell
                    gridLines.PerformAction(UltraGridAction.EnterEditMode, false, false);
                }
                catch
                {
                }
            }
            else if (gridLines.Rows.Count > 0)
            {
                // For an existing voucher the last line is activated. The start cell is chosen in
                // order: LeveringsDato if linedate_field_tab is set, otherwise LinieType if
                // linetype_field_tab is set, otherwise VareNr.
                gridLines.Rows[gridLines.Rows.Count - 1].Activate();
                gridLines.Focus();
                if (sales_settings.linedate_field_tab)
                    gridLines.ActiveRow.Cells["LeveringsDato"].Activate();
                else if (sales_settings.linetype_field_tab)
                    gridLines.ActiveRow.Cells["LinieType"].Activate();
                else
                    gridLines.ActiveRow.Cells["VareNr"].Activate();
            }
        }

        // IndlaesBilag
        private void IndlaesBilag()
        {
            // Nothing happens without an active header row, and a row with a negative index is
            // skipped too.
            if (this.gridBilag.ActiveRow != null)
            {
                if (this.gridBilag.ActiveRow.Index >= 0)
                {
                    // The header is taken from the binding source's current item, and i is its
                    // position in FAKHVD_TMP, used for every row access below.
                    DataRow r = ((DataRowView)_bs_heads.Current).Row;
                    int i = _dsBilag.Tables["FAKHVD_TMP"].Rows.IndexOf(r);

                    // find debitor nr
                    string _this_DebitorNr = this._dsBilag.Tables["FAKHVD_TMP"].Rows[i]["FakKundeNr"].ToString();

                    // setup grid
                    rbNotDetailInvoice.CheckStateChanged -= new EventHandler(rbNotDetailInvoice_CheckStateChanged);

                    this.gridLines.DisplayLayout.Override.CellClickAction = CellClickAction.EditAndSelectText;
                    this.gridLines.DisplayLayout.Override.AllowUpdate = DefaultableBoolean.True;
                    this.gridLines.DisplayLayout.Override.AllowDelete = DefaultableBoolean.True;
                    this.gridLines.DisplayLayout.Override.AllowAddNew = AllowAddNew.TemplateOnBottom;

                    bool _is_not_detail_invoice = false;
                    // An empty or unreadable is_not_detail_invoice value counts as false. The flag
                    // then drives the label, the radio state and the amount, text and
                    // one-line-invoice controls.
                    bool.TryParse(this._dsBilag.Tables["FAKHVD_TMP"].Rows[i]["is_not_detail_invoice"].ToString(), out _is_not_detail_invoice);
                    
                    this.l_not_detail_invoice.Visible = _is_not_detail_invoice;

                    rbNotDetailInvoice.Enabled = true;
                    rbNotDetailInvoice.Checked = _is_not_detail_invoice;
                    tb_invoice_amount.Enabled = _is_not_detail_invoice;
                    tb_invoice_text.Enabled = _is_not_detail_invoice;
                    buMakeOneLineInvoice.Enabled = _is_not_detail_invoice;
                    this.gridLines.Rows.Refresh(RefreshRow.RefreshDisplay);

                    this.rbNotDetailInvoice.CheckStateChanged += new System.EventHandler(this.rbNotDetailInvoice_CheckStateChanged);
                    
                    int bilag_id = 0;
                    int.TryParse(this._dsBilag.Tables["FAKHVD_TMP"].Rows[i]["id"].ToString(), out bilag_id);
                    int bilag_no = 0;
                    int.TryParse(this._dsBilag.Tables["FAKHVD_TMP"].Rows[i]["BilagsNr"].ToString(), out bilag_no);

                    string bilag_locked_by = "";
                    // The lock check decides the load. If _Exist is false, nothing is loaded and
                    // no message appears. If no lock holder is returned, the voucher loads. If
                    // another user holds the lock, a message is shown and the form returns to tab
                    // 0. If the current user holds the lock, the voucher loads only when
                    // form_tools.DoFormExist finds a form with this form's title, and otherwise
                    // the same message appears.
                    bool _Exist = DBBilagFunc.Check_Closed_Bilag("FAKHVD_TMP", bilag_id, out bilag_locked_by);

                    // when bilag is NOT locked
                    if (_Exist && bilag_locked_by == "")
                    {
                        IndlaesBilag_func(i, bilag_id, bilag_no);
                    }
                    else if (_Exist && bilag_locked_by != "")               // locked
                    {

                        // When bilag is LOCKED BY ANOTHER USER
                        if (bilag_locked_by != GlobalVar._CurrentUser)
                        {
                            System.Windows.Forms.MessageBox.Show("Bilaget er låst af " + bilag_locked_by + "!" + "\n" + "Du kan ikke indlæse det, før det bliver frigivet/udlæst!" + "\n" + "\n" + "Hvis låsning ikke vises på billede, så prøv at trykke på (Refresh) knap!", "www.vendor.example", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                            if (this.mcTab.SelectedTab.Index != 0)
                            {
                                this.mcTab.SelectedTab = this.mcTab.Tabs[0];
                                this.mcTab.ActiveTab = this.mcTab.Tabs[0];
                            }
                        }
                        else if (bilag_locked_by == GlobalVar._CurrentUser)    // compare with user in application
                        {

                            _thisFormText = this.Text;
                            System.Windows.Forms.Form getForm = form_tools.DoFormExist(_thisFormText);

                            // exist and are locked by this user?
                            if (_Exist && getForm != null)
                            {
                                IndlaesBilag_func(i, bilag_id, bilag_no);
                            }
                            else
                            {
                                System.Windows.Forms.MessageBox.Show("Bilaget er låst af " + bilag_locked_by + "!" + "\n" + "Du kan ikke indlæse det, før det bliver frigivet/udlæst!" + "\n" + "\n" + "Hvis låsning ikke vises på billede, så prøv at trykke på (Refresh) knap!", "www.vendor.example", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                if (this.mcTab.SelectedTab.Index != 0)
                                {
                                    this.mcTab.SelectedTab = this.mcTab.Tabs[0];
                                    this.mcTab.ActiveTab = this.mcTab.Tabs[0];
                                }
                            }
                        }
                    }

                    // check if debitor accept price including VAT
                    using (db_conn conn = new db_conn())
                    {
                        // This debtor lookup runs whatever the lock outcome was. When no debtor
                        // row is found, line_price_with_VAT keeps its previous value, and an
                        // unreadable InclMoms value sets it to false.
                        DataTable dtDeb = new DataTable();
                        dtDeb = db_debitor_func.get_debitor_by_debitor_no(_this_DebitorNr, conn.da);
                        if (dtDeb.Rows.Count != 0)
                        {
                            bool.TryParse(dtDeb.Rows[0]["InclMoms"].ToString(), out this.line_price_with_VAT);
                        }

                        UltraGridBand band = this.gridLines.DisplayLayout.Bands[0];

                        // For VAT-inclusive debtors, cal_VAT_prices recalculates first. The VAT
                        // text boxes then take the stored Pris_location and Ialt_location, while
                        // the plain boxes are moved to y = -100, above the visible area, and
                        // removed from the tab order. The grid shows Pris_VAT and Ialt_VAT instead
                        // of Pris and Ialt.
                        if (this.line_price_with_VAT)
                        {
                            // re calc lines VAT
                            cal_VAT_prices();

                            // set textbox into grid position with datasource
                            this.tbPris_line_VAT.Location = Pris_location;
                            this.tbPris_line_VAT.TabStop = sales_settings.price_field_tab;

                            this.tbPris_line.Location = new Point(Pris_location.X, -100);
                            this.tbPris_line.TabStop = false;

                            // activate VAT pris
                            band.Columns["Pris"].Hidden = true;
                            band.Columns["Pris_VAT"].Hidden = false;

                            this.tbIalt_line_VAT.Location = Ialt_location;
                            this.tbIalt_line_VAT.TabStop = false;

                            this.tbIalt_line.Location = new Point(Ialt_location.X, -100);
                            this.tbIalt_line.TabStop = false;

                            // activate VAT ialt
                            band.Columns["Ialt"].Hidden = true;
                            band.Columns["Ialt_VAT"].Hidden = false;
                        }
                        else
                        {
                            // hide textbox into grid position with datasource
                            this.tbPris_line_VAT.Location = new Point(Pris_location.X, -100);
                            this.tbPris_line_VAT.TabStop = false;

                            this.tbPris_line.Location = Pris_location;
                            this.tbPris_line.TabStop = sales_settings.price_field_tab;
                            
                            // activate excluding VAT pris
                            band.Columns["Pris"].Hidden = false;
                            band.Columns["Pris_VAT"].Hidden = true;

                            this.tbIalt_line.Location = Ialt_location;
                            this.tbIalt_line.TabStop = false;

                            // hide textbox into grid position with datasource
                            this.tbIalt_line_VAT.Location = new Point(Ialt_location.X, -100);
                            this.tbIalt_line_VAT.TabStop = false;

                            // activate excluding VAT ialt
                            band.Columns["Ialt"].Hidden = false;
                            band.Columns["Ialt_VAT"].Hidden = true;
                        }
                    }
                }
            }
        }

        // UdLaesBilag
        private bool UdLaesBilag(bool Validate)
        {
            // The method returns true only when no header row is active. After releasing a voucher
            // it returns false.
            bool _no_active_bilag = true;

            // An open line edit template is cancelled before the release, so its pending edits are
            // discarded rather than saved.
            if (rowEditTemplateLine.IsShown)
            {
                buCancel.PerformClick();
            }

            if (this.gridBilag.ActiveRow != null)
            {
                // Validate_InvoiceLines runs only when the caller asks for validation, and its
                // outcome does not stop the release.
                if (Validate)
                    Validate_InvoiceLines();

                _no_active_bilag = false;

                // focus to tabpage bilag - force the current line into colllection
                ((System.Windows.Forms.Control)this.mcTab).Focus();

                DataRow r = ((DataRowView)_bs_heads.Current).Row;
                int hvd_tmp_rowindex = _dsBilag.Tables["FAKHVD_TMP"].Rows.IndexOf(r);

                // A value of -1 matches none of the order_processing branches used when loading.
                _currentStatus = -1;

                decimal _hvd_AktueltBeloebHvd = 0.00M;
                decimal _hvd_BeregnetBeloebHvd = 0.00M;
                
                string _iLineCreateType = "";
                string _iSerieNr = "";
                string _iAeg = "";
                string _iRLinieType = "";
                string _iWorkorderBilagsNr = "";

                decimal _bund_rabat = 0.00M;
                decimal.TryParse(this.tbBundRabatPct.Text, out _bund_rabat);
                
                // Opdaterer head data !!! VIGTIGT FOR AT TÆLLER KOMMER MED
                sales_tools.Upd_head_data(false, false, out _hvd_AktueltBeloebHvd, out _hvd_BeregnetBeloebHvd, _bs_heads, ref this._dsBilag, this._dsLines, _bund_rabat, out _iLineCreateType, out _iSerieNr, out _iAeg, out _iRLinieType, out _iWorkorderBilagsNr, out _iWorkorderBilagsNr, null);

                this.tbBundRabatPct.ReadOnly = true;

                // Unlike the load, no AcceptChanges follows here, so the cleared lock and the
                // m_date and m_by stamps remain pending changes for the save below. LockedBy is
                // set from _CurrentUser, while m_by is set from _CurrentUserId.
                _dsBilag.Tables["FAKHVD_TMP"].Rows[hvd_tmp_rowindex]["Locked"] = false;
                _dsBilag.Tables["FAKHVD_TMP"].Rows[hvd_tmp_rowindex]["LockedBy"] = "";

                _dsBilag.Tables["FAKHVD_TMP"].Rows[hvd_tmp_rowindex]["m_date"] = DateTime.Now;
                _dsBilag.Tables["FAKHVD_TMP"].Rows[hvd_tmp_rowindex]["m_by"] = GlobalVar._CurrentUserId;

                // DoInsertUpdateCancel is called with "save" and saves the header through
                // _bs_heads with the id key column, in the same save as the other header edits.
                int _currentrecord3 = DbFunctionsAll.DoInsertUpdateCancel("save", _bs_heads, this._dsBilag, "FAKHVD_TMP", 1, true, "id");
                this.Tag = tools.UnikFormStamp().ToString();

                // Closes any note alerts raised while the voucher was loaded.
                if (ultraDesktopAlert1.HasOpenWindows)
                {
                    ultraDesktopAlert1.CloseAll();
                }
                MenuToolLib.MenuClass.ToolbarManagerEnableDisable("add|delline|indlæs|refresh|exitform", "book|udlæs|print draft|ordreflow", ultraToolbarsManager1);
                setcontrols(false);

                // tabPage A
                if (mcTab.SelectedTab.Index != 0)
                {
                    this.mcTab.SelectedTab = this.mcTab.Tabs[0];
                    this.mcTab.ActiveTab = this.mcTab.Tabs[0];
                }

                // This reverses the tab state set by IndlaesBilag_func, leaving only the header
                // tab usable.
                mcTab.Tabs[0].Enabled = true;
                mcTab.Tabs[1].Enabled = false;
                mcTab.Tabs[2].Enabled = false;
            }

            return _no_active_bilag;
        }

        // Format TextBox
        private void FormatBoundUltraTextEditor(UltraTextEditor _thisTextBox)
        {
            // Only the first data binding is formatted, so the editor must already have at least
            // one binding or the indexer throws. Values are shown with grouping and two decimals
            // under the current culture, for example 1234.5 as "1,234.50" under en-US.
            _thisTextBox.DataBindings[0].FormattingEnabled = true;
            _thisTextBox.DataBindings[0].FormatString = "#,##0.00";
        }
    }
}
