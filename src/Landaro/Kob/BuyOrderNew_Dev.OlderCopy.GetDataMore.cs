/*
 * Loads the purchase lines of the current header into the line grid and editors, lays out the line
 * edit template from license and creditor settings, and moves the form between browsing and
 * editing a header. IndlaesBilag opens the header selected in gridBilag after a lock check, marks
 * it locked, recomputes totals and switches to the edit tab. UdLaesBilag reverses this: it writes
 * recomputed totals into the header row, clears the lock, saves and returns to the list tab. Both
 * find the header by looking up _bsHoved.Current in _dsBilag's Tbl_header table and read lines
 * from _dsLines, which GetDataMore builds. SetLineLayout loads _dtRessource, which GetDataMore
 * copies in project mode, so SetLineLayout has to run first.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.ComponentModel.Design;
using Landaro.BusinessLogic;
using Landaro.Parameters;
using Landaro.Utilities;
using Landaro.Functions;
using Landaro.DAL;
using Landaro.ThirdParty;
using Landaro.Reports;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win;
using ToolLib;
using MenuToolLib;
using Infragistics.Win.UltraWinSchedule;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinExplorerBar;

namespace Landaro.Kob
{
    public partial class BuyOrderNew_Dev : Form
    {

        /// <summary>
        /// Rebuilds the line binding source for header id _Hvd_id, rebinds gridLines and every line
        /// editor to it, and refreshes the documents toolbar icon; any exception is shown in a
        /// message box and the method returns with whatever bindings were already made.
        /// </summary>
        private void GetDataMore(int _Hvd_id)
        {
            try
            {
                // Project mode fills the employee and budget-type combos; a null _dtRessource
                // (SetLineLayout not yet run) throws here and ends in the catch below.
                if (LicenseUtils.ModProjekt || LicenseUtils.ModArbejdsordre)
                {
                        if (_OrderFormType == OrderFormType.projekt)
                        {
                            // The two employee combos share one copy, so they are not bound to the
                            // _dtRessource table itself.
                            DataTable dt_medar = _dtRessource.Copy();
                            cb_proj_Linje_Meda.DataSource = dt_medar;
                            cb_proj_Linje_Meda.DisplayMember = "Initials";
                            cb_proj_Linje_Meda.ValueMember = "Id";
                            cbMedarIni_line.DataSource = dt_medar;
                            cbMedarIni_line.DisplayMember = "Initials";
                            cbMedarIni_line.ValueMember = "Id";

                            DataTable _dtprojbudget = DBProjbilagFunc.GetAll_proj_ProjBudget();
                            cb_proj_LinjeArter.DataSource = _dtprojbudget;
                            cb_proj_LinjeArter.DisplayMember = "text";
                            cb_proj_LinjeArter.ValueMember = "id";

                            // cbart_id gets its own copy so its position is not shared with
                            // cb_proj_LinjeArter, which is bound to the original table.
                            DataTable _dtart = _dtprojbudget.Copy();
                            cbart_id.DataSource = _dtart;
                            cbart_id.DisplayMember = "text";
                            cbart_id.ValueMember = "id";
                        
                        }
                   
                }
                // A new BindingSource and DataSet are made on every call, so bindings to the
                // previous _bsLines go stale; that is why every editor below has its bindings
                // cleared and added again.
                _bsLines = new BindingSource();
                _dsLines = new DataSet();

                // Detaches the grid before its source is replaced.
                gridLines.DataSource = null;
                // Archive mode reads the final line table; otherwise the TMP working copy is read.
                if (is_archive)
                {
                    _dtLines = DBPurchFunc.GetPurchLine_ByPurchTableId(_Hvd_id);
                }
                else
                {
                   _dtLines = DBPurchFunc.GetPurchLine_TMP_ByPurchTableId(_Hvd_id);
                }
                // For id 0 the fetched rows are dropped and only the columns remain, so the grid
                // starts empty but keeps its schema.
                if (_Hvd_id == 0)
                {
                    _dtLines.Rows.Clear();
                }
                
                // DataMember Tbl_lines must name the table returned by the query, or the
                // BindingSource has no list to bind. AcceptChanges marks the loaded rows
                // unchanged, so only later edits count as changes.
                _dsLines.Tables.Add(_dtLines);
                _dsLines.AcceptChanges();
                _bsLines.DataSource = _dsLines;
                _bsLines.DataMember = Tbl_lines;
                gridLines.SetDataBinding(_bsLines, "");

                // Clears old bindings in pLinjer first; adding a second binding for the same
                // property of a control throws.
                DbFunctionsAll.ClearBindingInControl(pLinjer);

                // ReadValue pushes the current line's value into the editor at once instead of
                // waiting for the next position change.
                tbLinjeMomsPligtigBelob.DataBindings.Add("Text", this._bsLines, "Ialt").ReadValue();
                FormatBoundUltraTextEditor(this.tbLinjeMomsPligtigBelob);

                tbLinjeMomsProcent.DataBindings.Add("Text", this._bsLines, "MomsPct").ReadValue();
                FormatBoundUltraTextEditor(this.tbLinjeMomsProcent);

                tbLinjeMomsBelob.DataBindings.Add("Text", this._bsLines, "Moms").ReadValue();
                FormatBoundUltraTextEditor(this.tbLinjeMomsBelob);


                // The connection is opened only for the document lookup and is disposed when the
                // block ends.
                using (db_conn conn = new db_conn(this.Name))
                {
                    bool IdExists = false;
                    // With no active header row the documents icon is left as it was.
                    if (gridBilag.ActiveRow != null)
                    {
                        // Checks whether documents exist for the active row's FakKundeNr and
                        // BilagsNr and picks the matching toolbar image.
                        IdExists = db_documents_func.document_exist(gridBilag.ActiveRow.Cells["FakKundeNr"].Value.ToString(), 2, 1, gridBilag.ActiveRow.Cells["BilagsNr"].Value.ToString(), conn.da);
                        if (IdExists)
                        {
                            ultraToolbarsManager1.Tools["documents"].SharedProps.AppearancesLarge.Appearance.Image = _image_documents_exits;
                        }
                        else
                        {
                            ultraToolbarsManager1.Tools["documents"].SharedProps.AppearancesLarge.Appearance.Image = _image_documents;
                        }
                    }
                }
                // Each editor is cleared before binding for the same reason as pLinjer above: a
                // duplicate binding on Value or Text would throw.
                tbLevDato_line.DataBindings.Clear();
                tbLevDato_line.DataBindings.Add("Value", this._bsLines, "LeveringsDato").ReadValue();

                cbLinjeType.DataBindings.Clear();
                cbLinjeType.DataBindings.Add("Value", this._bsLines, "LinieType").ReadValue();

                tbVareNrEdit.DataBindings.Clear();
                tbVareNrEdit.DataBindings.Add("Text", this._bsLines, "VareNr").ReadValue();

                tbBetegnelse_line.DataBindings.Clear();
                tbBetegnelse_line.DataBindings.Add("Text", this._bsLines, "Betegnelse").ReadValue();

                tbAntal_line.DataBindings.Clear();
                tbAntal_line.DataBindings.Add("Value", this._bsLines, "Antal").ReadValue();

                cbLokation.DataBindings.Clear();
                cbLokation.DataBindings.Add("Value", this._bsLines, "Lokation").ReadValue();

                cbDimension.DataBindings.Clear();
                cbDimension.DataBindings.Add("Value", this._bsLines, "Dim").ReadValue();

                tbPris_line.DataBindings.Clear();
                tbPris_line.DataBindings.Add("Value", this._bsLines, "Pris").ReadValue();

                tbRabatPct_line.DataBindings.Clear();
                tbRabatPct_line.DataBindings.Add("Value", this._bsLines, "RabatPct").ReadValue();

                tbIalt_line.DataBindings.Clear();
                tbIalt_line.DataBindings.Add("Value", this._bsLines, "Ialt").ReadValue();

                cbProj_hvd_id.DataBindings.Clear();
                cbProj_hvd_id.DataBindings.Add("Value", this._bsLines, "Proj_hvd_id").ReadValue();

                cbart_id.DataBindings.Clear();
                cbart_id.DataBindings.Add("Value", this._bsLines, "art_id").ReadValue();

                cbMedarIni_line.DataBindings.Clear();
                cbMedarIni_line.DataBindings.Add("Value", this._bsLines, "Employee_id").ReadValue();

                cb_arbj_proj_type_line.DataBindings.Clear();
                cb_arbj_proj_type_line.DataBindings.Add("Value", this._bsLines, "arbj_proj_type").ReadValue();

                tb_sales_price_line.DataBindings.Clear();
                tb_sales_price_line.DataBindings.Add("Value", this._bsLines, "sales_price").ReadValue();

                tblistprice_line.DataBindings.Clear();
                tblistprice_line.DataBindings.Add("Value", this._bsLines, "list_price").ReadValue();

                tbEnhed_line.DataBindings.Clear();
                tbEnhed_line.DataBindings.Add("Text", _bsLines, "Enhed").ReadValue();

                // Number formatting is applied after binding; only tbIalt_line is passed true.
                tools.format_ultra_numric_editor_decimal_purch(tbAntal_line, false);
                tools.format_ultra_numric_editor_decimal_purch(tbPris_line, false);
                tools.format_ultra_numric_editor_decimal_purch(tbRabatPct_line, false);
                tools.format_ultra_numric_editor_decimal_purch(tbIalt_line, true);
                tools.format_ultra_numric_editor_decimal_purch(tb_sales_price_line, false);
                tools.format_ultra_numric_editor_decimal_purch(tblistprice_line, false);

                // Archive views get no row edit template, so lines cannot be opened for editing
                // through it.
                if (!is_archive)
                    gridLines.DisplayLayout.Bands[0].RowEditTemplate = rowEditTemplateLine;

                // The current header row's index in Tbl_header is found from _bsHoved.Current;
                // this needs _bsHoved positioned on a row of that table.
                DataRow dr = ((DataRowView)_bsHoved.Current).Row;
                int TableNoLin = _dsBilag.Tables[Tbl_header].Rows.IndexOf(dr);

                int _added_from = 0;
                int.TryParse(_dsBilag.Tables[Tbl_header].Rows[TableNoLin]["added_from"].ToString(), out _added_from);
                


            }
            catch (Exception ex)
            {
                
                // Errors are only reported; the caller carries on with partly bound controls.
                MessageBox.Show(ex.Message);
            }

        }

        /// <summary>
        /// editable=true disables the list tab (0) and enables tabs 1 to 3 and the three groups;
        /// false does the reverse. Voucher number, added_from, type and VAT code stay read-only in
        /// both states.
        /// </summary>
        public void setcontrols(bool editable)
        {
            if (editable)
            {
                mcTab.Tabs[0].Enabled = false;
                mcTab.Tabs[1].Enabled = true;
                mcTab.Tabs[2].Enabled = true;
                mcTab.Tabs[3].Enabled = true;
                DbFunctionsAll.SetMemGroupEnable(gbDebinfo, "enable");
                DbFunctionsAll.SetMemGroupEnable(gbPage2, "enable");
                DbFunctionsAll.SetMemGroupEnable(gb_emailadr, "enable");
                
            }
            else
            {
                mcTab.Tabs[0].Enabled = true;
                mcTab.Tabs[1].Enabled = false;
                mcTab.Tabs[2].Enabled = false;
                mcTab.Tabs[3].Enabled = false;
                DbFunctionsAll.SetMemGroupEnable(gbDebinfo, "");
                DbFunctionsAll.SetMemGroupEnable(gbPage2, "");
                DbFunctionsAll.SetMemGroupEnable(gb_emailadr, "");

            }
            // These header fields are read-only whatever the mode.
            tbBilagsnr.ReadOnly = true;
            tb_added_from.ReadOnly = true;
            cbBilagsType.ReadOnly = true;
            cb_vat_code.ReadOnly = true;
        }

        /// <summary>
        /// Shows or hides the project, art and employee line editors, loads employees and projects
        /// in project mode, and shrinks the row edit template by the width of the hidden editors.
        /// </summary>
        private void SetLineLayout(int _hvd_bilagsNo)
        {
             
            int ArkDel = 0;
            int ArbMedar = 0;
            int ArbPeriode = 0;
            int ListePris = 0;
            int totalWidth_buy = 0;
            // Full template is 1130 wide and 23 high; hidden editors subtract their widths from
            // this.
            int No_totalWidth = 1130;
            int No_totalHeight = 23;

            rowEditTemplateLine.Size = new System.Drawing.Size(No_totalWidth, No_totalHeight);

            // Outside project mode the three hidden editors take 80+90+60=230, so tblistprice_line
            // moves to 1040-230=810 and the template narrows to 1130-230=900.
            if (LicenseUtils.ModProjekt || LicenseUtils.ModArbejdsordre)
            {
                if (_OrderFormType == OrderFormType.projekt)
                {
                    cbProj_hvd_id.Enabled = true;
                    cbProj_hvd_id.Visible = true;

                    // cbart_id is only shown when ModProjekt is licensed; with only
                    // ModArbejdsordre it keeps its earlier state.
                    if (LicenseUtils.ModProjekt)
                    {
                        cbart_id.Enabled = true;
                        cbart_id.Visible = true;
                    }
                    cbMedarIni_line.Enabled = true;
                    cbMedarIni_line.Visible = true;

                    _runWaitForm.settext1("Indlæser.. [ Medarbejdere ]..", 100);
                    // This _dtRessource is the table GetDataMore copies into the employee combos.
                    _dtRessource = DBMedarbejderFunc.GetActiveMedarbejdere();

                    _runWaitForm.settext1("Indlæser.. [ Projekter ]..", 100);
                    _dtProjects = DBProjbilagFunc.GetAll_ProjHVD_TMP();
                    cb_proj_table.DataSource = _dtProjects;
                    cb_proj_table.DisplayMember = "BilagsNr";
                    cb_proj_table.ValueMember = "id";

                    // cbProj_hvd_id gets a copy because two controls bound to the same DataTable
                    // share one currency manager and would move together with cb_proj_table.
                    DataTable dt = _dtProjects.Copy();
                    cbProj_hvd_id.DataSource = dt;
                    cbProj_hvd_id.DisplayMember = "BilagsNr";
                    cbProj_hvd_id.ValueMember = "id";


                    ArkDel = 0;
                    ArbMedar = 0;
                    ArbPeriode = 0;
                    tblistprice_line.Location = new Point((1040), 0);

                    rowEditTemplateLine.Size = new System.Drawing.Size(No_totalWidth, No_totalHeight);

                }
                else
                {
                    cbProj_hvd_id.Enabled = false;
                    cbProj_hvd_id.Visible = false;

                    cbart_id.Enabled = false;
                    cbart_id.Visible = false;

                    cbMedarIni_line.Enabled = false;
                    cbMedarIni_line.Visible = false;

                    ArkDel = 80;
                    ArbMedar = 90;
                    ArbPeriode = 60;

                    tblistprice_line.Location = new Point((1040 - (ArkDel + ArbMedar + ArbPeriode)), 0);

                    rowEditTemplateLine.Size = new System.Drawing.Size(No_totalWidth - (ArkDel + ArbMedar + ArbPeriode), No_totalHeight);

                }

            }
            else
            {
                cbProj_hvd_id.Enabled = false;
                cbProj_hvd_id.Visible = false;

                cbart_id.Enabled = false;
                cbart_id.Visible = false;

                cbMedarIni_line.Enabled = false;
                cbMedarIni_line.Visible = false;

                ArkDel = 80;
                ArbMedar = 90;
                ArbPeriode = 60;

                tblistprice_line.Location = new Point((1040 - (ArkDel + ArbMedar + ArbPeriode)), 0);
                rowEditTemplateLine.Size = new System.Drawing.Size(No_totalWidth - (ArkDel + ArbMedar + ArbPeriode), No_totalHeight);
            }

            // Without list prices the editor is hidden and 80 more is taken off: outside project
            // mode 1130-(80+230)=820, in project mode 1130-80=1050.
            if (!creditor_settings.list_price)
            {
                ListePris = 80;
                tblistprice_line.Enabled = false;
                tblistprice_line.Visible = false;
                rowEditTemplateLine.Size = new System.Drawing.Size(No_totalWidth - (ListePris + ArkDel + ArbMedar + ArbPeriode), No_totalHeight);

            }
            else
            {
                ListePris = 0;
            }

             
        }


        /// <summary>
        /// Optionally validates the lines, recomputes totals into the header row, releases the lock
        /// unless a delete is in progress, saves the header and puts the form back in its browsing
        /// state on tab 0.
        /// </summary>
        private bool UdLaesBilag(bool Validate)
        {
            #region  Validate

            bool errorValid = false;
            bool dcheckfind = false;
            bool isNumeric = true;

            //Validere fakturalinjer
            if (Validate)
                isNumeric = Validate_InvoiceLines(false, ref errorValid, true, ref dcheckfind);

            
            bool deleteeValidationsAfter = false;

            #region  Insert/Update Header [ Bilag ]

            // Locates the current header row the same way as GetDataMore; id and BilagsNr fall
            // back to 0 when they do not parse.
            System.Data.DataRow drHvd = ((DataRowView)_bsHoved.Current).Row;
            int _TableNoLin_ = _dsBilag.Tables[Tbl_header].Rows.IndexOf(drHvd);

            int _hvd_ID = 0;
            int.TryParse(_dsBilag.Tables[Tbl_header].Rows[_TableNoLin_]["id"].ToString(), out _hvd_ID);

            int _hvd_bilagsNo = 0;
            int.TryParse(_dsBilag.Tables[Tbl_header].Rows[_TableNoLin_]["BilagsNr"].ToString(), out _hvd_bilagsNo);

            // Leaving the header resets the stored order_processing status.
            _currentStatus = -1;
            #endregion

            #region  Insert/Update Line [ Bilagslinjer ]

            decimal totMoms = 0.00m, totSamMoms = 0.00m,
                totIalt = 0.00m, totBIalt = 0.00m, rabatbIalt = 0.00m;
            decimal bRabatProcent = 0m;
            // The bottom discount percentage comes from the text box; unparsable text gives 0.
            decimal.TryParse(tbBundRabatPct.Text, out bRabatProcent);

            // CalcTotals returns its results through the ref parameters; four of them are written
            // to the header row below, while rabatbIalt is not stored.
            purchase_tools.CalcTotals(_dsBilag.Tables[Tbl_header], _dsLines.Tables[Tbl_lines], _TableNoLin_, _hvd_ID, _hvd_bilagsNo, false,
                        ref totBIalt, ref totSamMoms, ref totMoms, ref rabatbIalt, ref totIalt, bRabatProcent);

            _dsBilag.Tables[Tbl_header].Rows[_TableNoLin_]["Subtotal"] = totBIalt;
            _dsBilag.Tables[Tbl_header].Rows[_TableNoLin_]["Momspligtigt"] = totSamMoms;
            _dsBilag.Tables[Tbl_header].Rows[_TableNoLin_]["Moms"] = totMoms;
            _dsBilag.Tables[Tbl_header].Rows[_TableNoLin_]["Ialt"] = totIalt;

            tbBundRabatPct.ReadOnly = true;
            // When the header is being deleted the lock and modification stamp are left untouched.
            if (deleteFak_InvoicHVD == false)
            {
                _dsBilag.Tables[Tbl_header].Rows[_TableNoLin_]["Locked"] = false;
                _dsBilag.Tables[Tbl_header].Rows[_TableNoLin_]["LockedBy"] = "";
                _dsBilag.Tables[Tbl_header].Rows[_TableNoLin_]["m_date"] = System.DateTime.Now;
                _dsBilag.Tables[Tbl_header].Rows[_TableNoLin_]["m_by"] = GlobalVar._CurrentUserId;
            }
            // Saves the header through _bsHoved and _dsBilag with the "save" action.
            int _result1 = DbFunctionsAll.DoInsertUpdateCancel("save", _bsHoved, _dsBilag, Tbl_header, 1, true, Fieldkey);


            #endregion

            // A new form stamp goes into Tag; IndlaesBilag copies Tag into _TagFormOpen when it
            // starts an empty order.
            this.Tag = form_tools.UnikFormStamp().ToString();

            if (ultraDesktopAlert1.HasOpenWindows)
            {
                ultraDesktopAlert1.CloseAll();
            }

            // Swaps the toolbar tool groups, mirroring the call in IndlaesBilag with add and
            // delline moved to the other list.
            MenuClass.ToolbarManagerEnableDisable("add|delline|udlæs", "indlæs|refresh|exitform|book|print draft|orderflow", ultraToolbarsManager1);


            // Returns to the read-only state and the list tab.
            this.setcontrols(false);

            if (mcTab.SelectedTab.Index != 0)
            {
                mcTab.SelectedTab = mcTab.Tabs[0];
                mcTab.ActiveTab = mcTab.Tabs[0];
            } 
            
            #endregion

            return deleteeValidationsAfter;

        
        }
        /// <summary>
        /// Opens the header selected in gridBilag for editing when its lock allows it, then shows
        /// its origin and creator; check_total runs in every case.
        /// </summary>
        private void IndlaesBilag()
        {

            if ((gridBilag.ActiveRow != null) && (gridBilag.ActiveRow.Index >= 0))
            {
                DataRow drHvd = ((DataRowView)_bsHoved.Current).Row;
                int _TableNoLin_ = _dsBilag.Tables[Tbl_header].Rows.IndexOf(drHvd);

                int _hvd_ID = 0;
                int.TryParse(_dsBilag.Tables[Tbl_header].Rows[_TableNoLin_]["id"].ToString(), out _hvd_ID);

                int _hvd_bilagsNo = 0;
                int.TryParse(_dsBilag.Tables[Tbl_header].Rows[_TableNoLin_]["BilagsNr"].ToString(), out _hvd_bilagsNo);

                string _Locked_by = "";
                bool _lock_Check_OK = false;

                // In archive mode no lock check is made, so _lock_Check_OK stays false, neither
                // lock branch runs, and only the origin and booked-by fields below are filled.
                if (!is_archive)
                _lock_Check_OK = DBBilagFunc.Check_Closed_Bilag(Tbl_header, _hvd_ID, out _Locked_by);

                this_order_processing = order_processing.none;
                int myWindow_int = -1;
                // order_processing is read from the grid cell; an unparsable value leaves -1,
                // which is cast to the enum as is.
                int.TryParse(gridBilag.ActiveRow.Cells["order_processing"].Value.ToString(), out myWindow_int);
                this_order_processing = (order_processing)myWindow_int;

                _currentStatus = myWindow_int;

                // Lock check passed and no holder: the header is locked to the current user and
                // opened.
                if (_lock_Check_OK && _Locked_by == "")
                {
                    if (!is_archive)
                    {
                        _dsBilag.Tables[Tbl_header].Rows[_TableNoLin_]["Locked"] = true;
                        _dsBilag.Tables[Tbl_header].Rows[_TableNoLin_]["LockedBy"] = GlobalVar._CurrentUser;

                        // AcceptChanges commits the lock values locally, so they are not seen as
                        // pending edits of _dsBilag.
                        _dsBilag.EndInit();
                        _dsBilag.AcceptChanges();

                        this.Tag = form_tools.UnikFormStamp().ToString();

                        MenuClass.ToolbarManagerEnableDisable("book|orderflow|print draft|udlæs", "indlæs|refresh|exitform|add|delline", ultraToolbarsManager1);

                    }
                    // Editing happens on tab 1, so it is selected if not already.
                    if (mcTab.SelectedTab.Index != 1)
                    {

                        mcTab.SelectedTab = mcTab.Tabs[1];
                        mcTab.ActiveTab = mcTab.Tabs[1];

                    }

                    if (!is_archive)
                    setcontrols(true);

                    cbFakKundeNr.ReadOnly = true;
                    pLinjer.Visible = true;

                    // The creditor's popup note is only shown when no alert is open; a failed
                    // lookup, such as no creditor found, is ignored.
                    if (!ultraDesktopAlert1.HasOpenWindows)
                    {
                        try
                        {
                            DataRow row = this.GetKreFromDataTableByDebNo(_dtKreditor, _dsBilag.Tables[Tbl_header].Rows[_TableNoLin_]["FakKundeNr"].ToString());
                            if (row["PopupNotat"].ToString() != "")
                            {
                                string NoteText = row["PopupNotat"].ToString();
                                string KreditorNr = row["KreditorNr"].ToString();
                                string KreditorNavn = row["Navn"].ToString();
                                GlobalFunctionsFunc.CreatePopUpKreditor(ultraDesktopAlert1, NoteText, KreditorNr, KreditorNavn);
                            }
                        }
                        catch { }
                    }

                    // Uses the header's currency or the default; rate 100 and factor 1 are the
                    // starting values before ExistValutaGetKurs fills them from _dtValuta.
                    _valuta_label = gridBilag.ActiveRow.Cells["Valuta"].Value.ToString() != "" ? gridBilag.ActiveRow.Cells["Valuta"].Value.ToString() : GlobalVar.ActiveStdValuta;
                    _valuta_Kurs = 100.00m;
                    _valuta_KursDecimal = 1.00m;
                    GlobalFunctionsFunc.ExistValutaGetKurs(_valuta_label, _dtValuta, out _dtValuta, out _valuta_Kurs, out _valuta_KursDecimal);
                    kurs_label = _valuta_label;
                    kurs = _valuta_Kurs;

                    tbValutaInvoice.Text = _valuta_label;

                    _kreditorValuta = _valuta_label;
                    // Price and total column captions show the currency, e.g. "Pris (EUR)".
                    gridLines.DisplayLayout.Bands[0].Columns["Pris"].Header.Caption = "Pris " + "(" + _valuta_label + ")";
                    gridLines.DisplayLayout.Bands[0].Columns["Ialt"].Header.Caption = "I alt " + "(" + _valuta_label + ")";
                    tbValutaInvoice.Text = _valuta_label;


                    decimal totMoms = 0.00m, totSamMoms = 0.00m,
                        totIalt = 0.00m, totBIalt = 0.00m, rabatbIalt = 0.00m;
                    decimal bRabatProcent = 0m;
                    decimal.TryParse(tbBundRabatPct.Text, out bRabatProcent);

                    purchase_tools.CalcTotals(_dsBilag.Tables[Tbl_header], _dsLines.Tables[Tbl_lines], _TableNoLin_, _hvd_ID, _hvd_bilagsNo, false,
                                ref totBIalt, ref totSamMoms, ref totMoms, ref rabatbIalt, ref totIalt, bRabatProcent);

                    // The "#,##0.00" pattern decides the text, e.g. 1234.5 becomes 1,234.50, with
                    // separators from the current culture.
                    tbSubtotal.Text = string.Format("{0:F2}", totBIalt.ToString("#,##0.00"));
                    tbRabatblb.Text = string.Format("{0:F2}", rabatbIalt.ToString("#,##0.00"));
                    tbTotal.Text = string.Format("{0:F2}", totIalt.ToString("#,##0.00"));
                    tbMomspligtigt.Text = string.Format("{0:F2}", totSamMoms.ToString("#,##0.00"));
                    tbMoms.Text = string.Format("{0:F2}", totMoms.ToString("#,##0.00"));

                    tbBundRabatPct.ReadOnly = false;
                    gridLines.Enabled = true;
                    gridLines.Focus();

                    // The dimension combo follows the ModDim license.
                    if (LicenseUtils.ModDim)
                    {
                        cbDim.Enabled = true;
                    }
                    else
                    {
                        cbDim.Enabled = false;
                    }

                    // An empty order gets a first line dated today, placed in edit mode on
                    // LinieType; failures are ignored, and _TagFormOpen records the form stamp
                    // only in this case.
                    if (gridLines.Rows.Count == 0)
                    {
                        try
                        {
                            addedRow = gridLines.DisplayLayout.Bands[0].AddNew();

                            gridLines.ActiveRow.Cells["LeveringsDato"].Activate();
                            gridLines.ActiveRow.Cells["LeveringsDato"].Value = DateTime.Today;
                            gridLines.ActiveRow.Cells["LinieType"].Activate();
                            gridLines.PerformAction(UltraGridAction.EnterEditMode);

                        }
                        catch {}

                        _TagFormOpen = this.Tag.ToString();
                    }

                }
                else if (_lock_Check_OK && _Locked_by != "")
                {

                    // Locked by someone else: a message naming the holder is shown and the form
                    // returns to the list tab.
                    if (_Locked_by != GlobalVar._CurrentUser)
                    {

                        MessageBox.Show("Bilaget er låst af " + _Locked_by + "!" + "\n" + "Du kan ikke indlæse det, før det bliver frigivet/udlæst!"
                                    + "" + "\n" + "\n" + "Hvis låsning ikke vises på billede, så prøv at trykke på (Refresh) knap!",
                                        "www.landaro.dk",
                                        MessageBoxButtons.OK,
                                        MessageBoxIcon.Hand);

                        if (mcTab.SelectedTab.Index != 0)
                        {

                            mcTab.SelectedTab = mcTab.Tabs[0];
                            mcTab.ActiveTab = mcTab.Tabs[0];

                        }
                       

                    }
                    else if (_Locked_by == GlobalVar._CurrentUser)
                    {
                        // Locked by the current user: if a form titled with this text plus " -
                        // Bilagnr. " and the number is open, it is brought to the front; otherwise
                        // the same lock message is shown. _lock_Check_OK is already true here, so
                        // only GotForm decides.
                        _thisFormText = this.Text;
                        string NewTextOfForm = _thisFormText + " - Bilagnr. " + _hvd_bilagsNo;
                        //Look if the form is already open
                        Form GotForm = form_tools.DoFormExist(NewTextOfForm);

                        if ((_lock_Check_OK) && (GotForm != null))
                        {
                            GotForm.BringToFront();
                        }
                        else
                        {
                            MessageBox.Show("Bilaget er låst af " + _Locked_by + "!" + "\n" + "Du kan ikke indlæse det, før det bliver frigivet/udlæst!"
                               + "" + "\n" + "\n" + "Hvis låsning ikke vises på billede, så prøv at trykke på (Refresh) knap!",
                                   "www.landaro.dk",
                                   MessageBoxButtons.OK,
                                   MessageBoxIcon.Hand);

                            if (mcTab.SelectedTab.Index != 0)
                            {

                                mcTab.SelectedTab = mcTab.Tabs[0];
                                mcTab.ActiveTab = mcTab.Tabs[0];

                            }
                        }
                    }
                
                }

                // Runs for any active row, whatever the lock outcome; the bookkeeping default is
                // overwritten by the parsed value, so an unparsable added_from gives value 0.
                int _added_from = 0;
                int.TryParse(_dsBilag.Tables[Tbl_header].Rows[_TableNoLin_]["added_from"].ToString(), out _added_from);
                annex_added_from _thisannex_added_from = annex_added_from.bookkeeping;
                _thisannex_added_from = (annex_added_from)_added_from;
                tb_added_from.Text = SystemEnums.GetDescription(_thisannex_added_from);

                int _BookedBy = 0;
                int.TryParse(_dsBilag.Tables[Tbl_header].Rows[_TableNoLin_]["c_by"].ToString(), out _BookedBy);
                // c_by is matched against the id column of _appusers; with no match Tbx_BookBy
                // keeps its previous text.
                var person_booked = _appusers.AsEnumerable().Where(b => b.Field<int>("id") == _BookedBy)
                                                .Select(b => new { Loginname = b.Field<string>("Loginname") }).ToList().FirstOrDefault();

                if (person_booked != null)
                    Tbx_BookBy.Text = person_booked.Loginname;

            }
            
            // Runs even when no header row is active.
            this.check_total();
        }
    }
}
