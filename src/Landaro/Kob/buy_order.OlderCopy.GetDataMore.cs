/*
 * Loads purchase order headers into gridBilag and the lines of one order into gridLines and its
 * row edit template, and saves the current order back with recalculated totals and its lock
 * cleared. GetData rebuilds the header binding (_bsHoved over _dsBilag), and GetDataMore rebuilds
 * the line binding (_bsLines over _dsLines). UdLaesBilag reads both data sets, so headers and
 * lines must already be loaded before it runs. SetLineLayout fills _dtRessource and the project
 * tables that GetDataMore copies into its combos. setcontrols switches the form between the list
 * tab and the two edit tabs. FindCloseLockedAnnex reloads the headers and offers to unlock, save
 * and close any order still locked by the current user.
 */
using System;
using System.Windows.Forms;
using ToolLib;
using MenuToolLib;
using GlobalCacheAll;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.Misc;
using Infragistics.Win;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinEditors;
using System.Data;
using Landaro.Utilities;
using Landaro.BusinessLogic;
using Landaro.DAL;
using Landaro.Reports;
using Landaro.Functions;
using SplashScreen;
using Landaro.Mailservice;
using Landaro.MailService;

namespace Landaro.Kob
{
    public partial class buy_order : Form
    {
        private void FindCloseLockedAnnex()
        {

            // An empty grid skips the reload and the lock check entirely.
            if (gridBilag.Rows.Count != 0)
            {
                // The headers are reloaded from the database first, so the Locked and LockedBy
                // values checked below are current and not the ones cached in the grid.
                GetData(-1);
                UltraGridBand band = gridBilag.DisplayLayout.Bands[0];
                foreach (UltraGridRow row in band.GetRowEnumerator(GridRowType.DataRow))
                {
                    bool locked = false;
                    // A missing or unparsable Locked value leaves locked false, so that row is
                    // skipped.
                    bool.TryParse(row.Cells["Locked"].Value.ToString(), out locked);

                    if (locked == true)
                    {
                        // Only locks held by the current user are offered for release; rows locked
                        // by other users are left alone.
                        if (row.Cells["LockedBy"].Value.ToString() == GlobalVar._CurrentUser)
                        {
                            DialogResult rc = MessageBox.Show("Bilaget " + row.Cells["BilagsNr"].Value + " - " + row.Cells["FakKundeNavn"].Value + " er låst til dig som bruger!\n" +
                                "andre brugere vil ikke kunne tilgå bilaget, hvis du efterlader det låst\n" +
                                "\nSkal det låses op?", "www.landaro.dk", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                            
                            if (rc == System.Windows.Forms.DialogResult.Yes)
                            {
                                this.gridBilag.ActiveRow = null;
                                this.gridBilag.Selected.Rows.Clear();

                                // The order's own window is looked up by its title, built from
                                // this form's text plus the order number, so it can be closed
                                // after the unlock is saved.
                                Form _thisForm = form_tools.DoFormExist(this._thisFormText + " - Bilagnr. " + row.Cells["BilagsNr"].Value);
                                // The comparison value is read from ActiveRow at this point, after
                                // ActiveRow was set to null just above.
                                var orgBilagsNr = this.gridBilag.ActiveRow == null ? "" : this.gridBilag.ActiveRow.Cells["BilagsNr"].Value.ToString().Trim();
                                // UdLaesBilag works on _bsHoved.Current, so the grid row is
                                // activated first to make this order the current one before it is
                                // saved and unlocked.
                                this.gridBilag.Rows[row.Index].Activate();
                                UdLaesBilag(false);

                                if (row.Cells["BilagsNr"].Value.ToString().Trim() != orgBilagsNr)
                                {
                                    if(_thisForm != null)
                                    {
                                        // The window is given the Tag "CloseFormNow" before Close
                                        // is called.
                                        _thisForm.Tag = "CloseFormNow";
                                        _thisForm.Close();
                                    }
                                }

                            }
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Turns on formatting for the editor's first binding, so the editor must already have a
        /// binding or DataBindings[0] throws. Every _mode value gets the same "#,##0.00" pattern,
        /// so 1234.5 shows with a thousands separator and two decimals in the current culture.
        /// </summary>
        private void FormatBoundUltraTextEditor(UltraTextEditor _thisTextBox, int _mode)
        {

            _thisTextBox.DataBindings[0].FormattingEnabled = true;
            if (_mode == 4) _thisTextBox.DataBindings[0].FormatString = "#,##0.00";
            else if (_mode == 5) _thisTextBox.DataBindings[0].FormatString = "#,##0.00";
            else _thisTextBox.DataBindings[0].FormatString = "#,##0.00";
        }

        /// <summary>
        /// Each call replaces the header BindingSource and DataSet, so earlier references to
        /// _bsHoved or _dsBilag no longer point at what the grid shows.
        /// </summary>
        private void GetData(int _selectSpecifikRow)
        {
            _bsHoved = new BindingSource();
            _dsBilag = new DataSet();
            _dtHoved = DBPurchFunc.GetPurchTable_TMP();
            _dsBilag.Tables.Add(_dtHoved);
            // AcceptChanges marks the freshly loaded rows as unchanged, so a later save only sends
            // the edits made after this load.
            _dsBilag.AcceptChanges();
            _bsHoved.DataSource = _dsBilag;
            _bsHoved.DataMember = "PurchTable_TMP";
            gridBilag.SetDataBinding(_bsHoved, "");
            BindingTable();
            try
            {
                this.gridBilag.Selected.Rows.Clear();
                this.gridBilag.ActiveRow = null;

                // A negative index such as -1 selects the first row. For example, with 5 rows an
                // index of 2 activates row 2, while 4 or 9 falls through to select_last_row.
                if (_selectSpecifikRow >= 0 && this.gridBilag.Rows.Count > 0)
                {
                    if (_selectSpecifikRow < this.gridBilag.Rows.Count - 1)
                    {
                        this.gridBilag.Rows[_selectSpecifikRow].Activate();
                        this.gridBilag.Rows[_selectSpecifikRow].Selected = true;
                    }
                    else GridFunction.select_last_row(gridBilag, null);
                }
                else
                {

                    if (this.gridBilag.Rows.Count > 0)
                    {
                        this.gridBilag.Rows[0].Activate();
                        this.gridBilag.Rows[0].Selected = true;
                    }
                }
            }
            catch (Exception e)
            {
                // Only the row selection is covered by the try block, and a failure there is
                // logged and not shown to the user. The log name is the current time with "/" and
                // spaces turned into "_" and ":" removed.
                Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "BuyOrderNew.cs GetData (#ActivateRow)", e, "");
            }
        }
        private void GetDataMore(int _Hvd_id)
        {
            try
            {

                // _dtRessource is filled in SetLineLayout under this same condition. If it has not
                // been loaded yet, Copy throws and the catch at the end only shows the message.
                if ((LicenseUtils.ModProjekt || LicenseUtils.ModArbejdsordre) && _OrderFormType == OrderFormType.Projekt)
                {
                    // The employee table is copied so each of these two combos has its own copy
                    // without changing the shared _dtRessource.
                    System.Data.DataTable dtRessource = _dtRessource.Copy();

                    cb_proj_Linje_Meda.DataSource = dtRessource;
                    cb_proj_Linje_Meda.DisplayMember = "Initials";
                    cb_proj_Linje_Meda.ValueMember = "Id";

                    cbMedarIni_line.DataSource = dtRessource.Copy();
                    cbMedarIni_line.DisplayMember = "Initials";
                    cbMedarIni_line.ValueMember = "Id";

                    // The project budget table supplies the line types, and cbart_id gets its own
                    // copy so each combo has its own table.
                    System.Data.DataTable dtOrderType = DBProjbilagFunc.GetAll_proj_ProjBudget();
                    cb_proj_LinjeArter.DataSource = dtOrderType;
                    cb_proj_LinjeArter.DisplayMember = "text";
                    cb_proj_LinjeArter.ValueMember = "id";

                    System.Data.DataTable dtOrderType2 = dtOrderType.Copy();
                    cbart_id.DataSource = dtOrderType2;
                    cbart_id.DisplayMember = "text";
                    cbart_id.ValueMember = "id";

                }
                _bsLines = new BindingSource();
                _dsLines = new DataSet();
                gridLines.DataSource = null;
                // A header id of 0 still loads the table for its columns, but its rows are
                // cleared, so a new order starts with an empty line grid that has the full schema.
                _dtLines = DBPurchFunc.GetPurchLine_TMP_ByPurchTableId(_Hvd_id);

                if (_Hvd_id == 0)
                {
                    _dtLines.Rows.Clear();
                }
                _dsLines.Tables.Add(_dtLines);
                _dsLines.AcceptChanges();
                _bsLines.DataSource = _dsLines;
                _bsLines.DataMember = "PurchLine_TMP";
                gridLines.SetDataBinding(_bsLines, "");

                // Existing bindings in the lines panel are removed first. Without that, rebinding
                // the total editors to the new _bsLines would give them a second Text binding,
                // which WinForms rejects.
                DbFunctionsAll.ClearBindingInControl(this.pLinjer);
                // ReadValue pushes the current line's value into the editor at once, instead of
                // waiting for the next position change.
                tbLinjeMomsPligtigBelob.DataBindings.Add("Text", _bsLines, "Ialt").ReadValue();
                FormatBoundUltraTextEditor(tbLinjeMomsPligtigBelob, 0);
                tbLinjeMomsProcent.DataBindings.Add("Text", _bsLines, "MomsPct").ReadValue();
                FormatBoundUltraTextEditor(tbLinjeMomsProcent, 0);
                tbLinjeMomsBelob.DataBindings.Add("Text", _bsLines, "Moms").ReadValue();
                FormatBoundUltraTextEditor(tbLinjeMomsBelob, 0);

                // The documents toolbar icon shows whether the active order, identified by
                // supplier number and order number, has attached documents. With no active row the
                // icon is left as it was.
                using (var db = new db_conn(this.Name))
                {
                    bool _documentExits = false;

                    if (this.gridBilag.ActiveRow != null)
                    {
                        _documentExits = db_documents_func.document_exist(this.gridBilag.ActiveRow.Cells["FakKundeNr"].Value.ToString(), 2, 1, this.gridBilag.ActiveRow.Cells["BilagsNr"].Value.ToString(), db.da);
                        if (_documentExits == true)
                        {
                            this.ultraToolbarsManager1.Tools["documents"].SharedProps.AppearancesLarge.Appearance.Image = _image_documents_exits;
                        }
                        else
                        {
                            this.ultraToolbarsManager1.Tools["documents"].SharedProps.AppearancesLarge.Appearance.Image = _image_documents;
                        }
                    }
                }

                // Each line control's bindings are cleared before adding the new one, because
                // adding a second binding to the same property throws and the old binding would
                // still point at the replaced _bsLines.
                tbLevDato_line.DataBindings.Clear();
                tbLevDato_line.DataBindings.Add("Value", _bsLines, "LeveringsDato").ReadValue();

                cbLinjeType.DataBindings.Clear();
                cbLinjeType.DataBindings.Add("Value", _bsLines, "LinieType").ReadValue();


                tbVareNrEdit.DataBindings.Clear();
                tbVareNrEdit.DataBindings.Add("Text", _bsLines, "VareNr").ReadValue();

                tbBetegnelse_line.DataBindings.Clear();
                tbBetegnelse_line.DataBindings.Add("Text", _bsLines, "Betegnelse").ReadValue();

                tbAntal_line.DataBindings.Clear();
                tbAntal_line.DataBindings.Add("Value", _bsLines, "Antal").ReadValue();

                cbLokation.DataBindings.Clear();
                cbLokation.DataBindings.Add("Value", _bsLines, "Lokation").ReadValue();

                cbDimension.DataBindings.Clear();
                cbDimension.DataBindings.Add("Value", _bsLines, "Dim").ReadValue();

                tbPris_line.DataBindings.Clear();
                tbPris_line.DataBindings.Add("Value", _bsLines, "Pris").ReadValue();

                tbRabatPct_line.DataBindings.Clear();
                tbRabatPct_line.DataBindings.Add("Value", _bsLines, "RabatPct").ReadValue();

                tbIalt_line.DataBindings.Clear();
                tbIalt_line.DataBindings.Add("Value", _bsLines, "Ialt").ReadValue();

                cbProj_hvd_id.DataBindings.Clear();
                cbProj_hvd_id.DataBindings.Add("Value", _bsLines, "Proj_hvd_id").ReadValue();


                // cbart_id gets its binding whether or not its list was filled in the project
                // branch above.
                cbart_id.DataBindings.Clear();
                cbart_id.DataBindings.Add("Value", _bsLines, "art_id").ReadValue();

                cbMedarIni_line.DataBindings.Clear();
                cbMedarIni_line.DataBindings.Add("Value", _bsLines, "Employee_id").ReadValue();

                cb_arbj_proj_type_line.DataBindings.Clear();
                cb_arbj_proj_type_line.DataBindings.Add("Value", _bsLines, "arbj_proj_type").ReadValue();


                tb_sales_price_line.DataBindings.Clear();
                tb_sales_price_line.DataBindings.Add("Value", _bsLines, "sales_price").ReadValue();

                // The edit template is attached again because the grid's band layout comes from
                // the binding that was just replaced.
                gridLines.DisplayLayout.Bands[0].RowEditTemplate = rowEditTemplateLine;

            }
            catch (Exception ex)
            {
                // Any failure while loading or binding lines is shown only as the exception
                // message, and the bindings made before the failure stay in place.
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Editable mode locks the list tab and opens the two edit tabs and their groups, and
        /// non-editable mode does the reverse, so mcTab needs at least three tabs. The order
        /// number, origin and order type fields stay read-only in both modes.
        /// </summary>
        public void setcontrols(bool editable)
        {
            if (editable)
            {
                this.mcTab.Tabs[0].Enabled = false;
                this.mcTab.Tabs[1].Enabled = true;
                this.mcTab.Tabs[2].Enabled = true;

                DbFunctionsAll.SetMemGroupEnable(this.gbDebinfo, "enable");
                DbFunctionsAll.SetMemGroupEnable(this.gbPage2, "enable");
            }
            else
            {
                this.mcTab.Tabs[0].Enabled = true;
                this.mcTab.Tabs[1].Enabled = false;
                this.mcTab.Tabs[2].Enabled = false;

                DbFunctionsAll.SetMemGroupEnable(this.gbDebinfo, "");
                DbFunctionsAll.SetMemGroupEnable(this.gbPage2, "");
            }

            this.tbBilagsnr.ReadOnly = true;
            this.tb_added_from.ReadOnly = true;
            this.cbBilagsType.ReadOnly = true;
        }


        /// <summary>
        /// Sizes the line edit template from a base of 1130 by 23. It narrows the template when the
        /// project columns or the list price column are hidden.
        /// </summary>
        private void SetLineLayout(int _hvd_bilagsNo)
        {
            int ProjectWidth = 0;
            int ProjectJobWidth = 0;
            int ProjectWorkerWidth = 0;
            int AO_remainder = 0;
            int listPriceWidth = 0;
            int _defaultWidth = 1130;
            int _defaultHeight = 23;

            rowEditTemplateLine.Size = new System.Drawing.Size(_defaultWidth, _defaultHeight);

            if ((LicenseUtils.ModProjekt || LicenseUtils.ModArbejdsordre) && _OrderFormType == OrderFormType.Projekt)
            {

                cbProj_hvd_id.Enabled = true;
                cbProj_hvd_id.Visible = true;

                // With only the work order module, cbart_id's Enabled and Visible are not touched
                // here and keep their earlier state.
                if (LicenseUtils.ModProjekt)
                {
                    cbart_id.Enabled = true;
                    cbart_id.Visible = true;
                }

                cbMedarIni_line.Enabled = true;
                cbMedarIni_line.Visible = true;

                // The status text is shown on the wait form before each slow load.
                _runWaitForm.settext1("Indlæser.. [ Medarbejdere ]..", 100);
                _dtRessource = DBMedarbejderFunc.GetActiveMedarbejdere();
                _runWaitForm.settext1("Indlæser.. [ Projekter ]..", 100);
                _dtProjects = DBProjbilagFunc.GetAll_ProjHVD_TMP();

                cb_proj_table.DataSource = _dtProjects;
                cb_proj_table.DisplayMember = "BilagsNr";
                cb_proj_table.ValueMember = "id";

                // cbProj_hvd_id gets a copy of the projects table so it does not share a currency
                // position with cb_proj_table. Two combos bound to one table in the same
                // BindingContext would move together.
                System.Data.DataTable dtProjects2 = _dtProjects.Copy();
                cbProj_hvd_id.DataSource = dtProjects2;
                cbProj_hvd_id.DisplayMember = "BilagsNr";
                cbProj_hvd_id.ValueMember = "id";

                ProjectWidth = 0;
                ProjectJobWidth = 0;
                ProjectWorkerWidth = 0;
                tblistprice_line.Location = new System.Drawing.Point(1040, 0);
                rowEditTemplateLine.Size = new System.Drawing.Size(_defaultWidth, _defaultHeight);

            }
            else
            {

                cbProj_hvd_id.Enabled = false;
                cbProj_hvd_id.Visible = false;

                cbart_id.Enabled = false;
                cbart_id.Visible = false;

                cbMedarIni_line.Enabled = false;
                cbMedarIni_line.Visible = false;

                // Without projects the three hidden columns free 80 + 90 + 60 = 230 pixels, so the
                // list price field moves from 1040 to 810 and the template shrinks to 900.
                ProjectWidth = 80;
                ProjectJobWidth = 90;
                ProjectWorkerWidth = 60;
                tblistprice_line.Location = new System.Drawing.Point(1040 - (ProjectWidth + ProjectJobWidth + ProjectWorkerWidth), 0);
                rowEditTemplateLine.Size = new System.Drawing.Size(_defaultWidth - (ProjectWidth + ProjectJobWidth + ProjectWorkerWidth), _defaultHeight);
            }

            // Hiding the list price removes another 80 pixels from the full base width. The
            // template becomes 1050 with projects, or 1130 - 310 = 820 without them.
            if (Parameters.creditor_settings.list_price == false)
            {
                listPriceWidth = 80;
                tblistprice_line.Enabled = false;
                tblistprice_line.Visible = false;
                rowEditTemplateLine.Size = new System.Drawing.Size(_defaultWidth - (listPriceWidth + ProjectWidth + ProjectJobWidth + ProjectWorkerWidth), _defaultHeight);
            }
            else
            {
                listPriceWidth = 0;
            }
        }



        /// <summary>
        /// Saves the order that is current in _bsHoved. It recalculates the header totals from the
        /// lines in _dsLines, clears the lock, stamps the modification time and user, then returns
        /// the form to the list tab in read-only mode.
        /// </summary>
        private bool UdLaesBilag(bool Validate)
        {
            bool validateLines = false, validateLines2 = false;
            bool validate = true;
            // Line validation runs only when Validate is true; FindCloseLockedAnnex passes false
            // and skips it.
            if (Validate) validate = Validate_InvoiceLines(false, ref validateLines, true, ref validateLines2);
            bool rc = false;
            // Moving focus to the tab control makes the control being edited lose focus, so its
            // binding writes any pending value before the totals are calculated.
            this.mcTab.Focus();
            System.Data.DataRow row = ((System.Data.DataRowView)(_bsHoved.Current)).Row;
            // The DataSet row index of the current view row is used for all the reads and writes
            // below, so the update targets the same row even if the grid is sorted.
            int index = _dsBilag.Tables["PurchTable_TMP"].Rows.IndexOf(row);
            // An id or order number that does not parse is passed to CalcTotals as 0.
            int id = 0; int.TryParse(_dsBilag.Tables["PurchTable_TMP"].Rows[index]["id"].ToString(), out id);
            int bilagsnr = 0; int.TryParse(_dsBilag.Tables["PurchTable_TMP"].Rows[index]["BilagsNr"].ToString(), out bilagsnr);
            _currentStatus = -1;
            decimal netoTotal = 0;
            decimal momsTotal = 0;
            decimal grundTotal = 0;
            decimal momspligtigTotal = 0;
            decimal subtotal = 0;
            // An empty or unparsable bottom discount is passed to CalcTotals as 0.
            decimal.TryParse(tbBundRabatPct.Text, out decimal grundRabat_2);

            purchase_tools.CalcTotals(_dsBilag.Tables["PurchTable_TMP"], _dsLines.Tables["PurchLine_TMP"], index, id, bilagsnr, false,
                        ref netoTotal, ref momspligtigTotal, ref momsTotal, ref grundTotal, ref subtotal, grundRabat_2);

            // The header's Subtotal gets the net total, and Ialt gets the value CalcTotals returns
            // in subtotal.
            _dsBilag.Tables["PurchTable_TMP"].Rows[index]["Subtotal"] = netoTotal;
            _dsBilag.Tables["PurchTable_TMP"].Rows[index]["Momspligtigt"] = momspligtigTotal;
            _dsBilag.Tables["PurchTable_TMP"].Rows[index]["Moms"] = momsTotal;
            _dsBilag.Tables["PurchTable_TMP"].Rows[index]["Ialt"] = subtotal;

            this.tbBundRabatPct.ReadOnly = true;
            // Clearing Locked and LockedBy is what releases the order for other users once the
            // save below succeeds.
            _dsBilag.Tables["PurchTable_TMP"].Rows[index]["Locked"] = false;
            _dsBilag.Tables["PurchTable_TMP"].Rows[index]["LockedBy"] = "";
            _dsBilag.Tables["PurchTable_TMP"].Rows[index]["m_date"] = DateTime.Now;
            _dsBilag.Tables["PurchTable_TMP"].Rows[index]["m_by"] = GlobalVar._CurrentUserId;
            // The header row is written to the database through _bsHoved with the save action,
            // using "id" as the key column.
            int? _new_id = DbFunctionsAll.DoInsertUpdateCancel("save", _bsHoved, _dsBilag, "PurchTable_TMP", 1, true, "id");
            // The form gets a new unique stamp as its Tag after each save.
            this.Tag = form_tools.UnikFormStamp().ToString();
            if (ultraDesktopAlert1.HasOpenWindows)
            {
                ultraDesktopAlert1.CloseAll();
            }
            // The toolbar tools are switched with two pipe-separated lists of tool keys, passed as
            // the first and second arguments.
            MenuClass.ToolbarManagerEnableDisable("add|delline|indlæs|refresh|exitform", "book|udlæs|print draft|orderflow", ultraToolbarsManager1);
            setcontrols(false);
            // The list tab is selected only if another tab is showing, so the grid is visible
            // again after the save.
            if (this.mcTab.SelectedTab.Index != 0)
            {
                this.mcTab.SelectedTab = this.mcTab.Tabs[0];
                this.mcTab.ActiveTab = this.mcTab.Tabs[0];
            }
            return rc;
        }
    }
}
