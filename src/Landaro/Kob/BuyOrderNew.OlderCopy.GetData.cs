/*
 * Loads purchase-order headers and their lines from the temporary purchase tables into binding
 * sources that drive gridBilag, gridLines and a set of bound line editors, and writes a finished
 * order back with recomputed totals and its lock cleared. GetData rebuilds the header DataSet and
 * BindingSource on every call, picks rows by the current creditor and document number fields, and
 * activates a row. GetDataMore then rebinds the lines of one header id. UdLaesBilag reads
 * _bsHoved.Current and _dsLines, so both loads must have run for the current header first.
 * FindCloseLockedAnnex reloads the headers and offers to release documents locked by the current
 * user, while setcontrols and SetLineLayout switch which tabs, groups and line fields can be used.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinToolbars;
using System.Data;
using Landaro.Utilities;
using Tools = ToolLib.DbFunctionsAll;
using LandaroParam = Landaro.Parameters;
using LandaroUtil = Landaro.Utilities;
using LandaroBusLogic = Landaro.BusinessLogic;
using Landaro.BusinessLogic;
using Landaro.DAL;
using PopUp = Landaro.BusinessLogic.PopUp;
using memberCls = users.memberClass;
using Landaro.Kob;
using SplashScreen;
using MenuToolLib;
using Landaro.Functions;
using Infragistics.Win.UltraWinGrid;


namespace Landaro.Kob
{
    public partial class BuyOrderNew : Form
    {
        /// <summary>
        /// Returns the first row of _dtKre whose KreditorNr equals _kreNo. It returns null when
        /// nothing matches or when Select throws, for example on a missing column, because the
        /// catch swallows the exception.
        /// </summary>
        private DataRow GetKreFromDataTableByDebNo(DataTable _dtKre, string _kreNo)
        {
            DataRow _row = null;
            try
            {
                // A null number is searched as an empty string. Single quotes are doubled so the
                // value stays inside the filter literal, so O'Hara becomes KreditorNr='O''Hara'.
                DataRow[] _foundRows = _dtKre.Select("KreditorNr='" + (_kreNo ?? "").Replace("'", "''") + "'");
                if (_foundRows.Length > 0)
                { _row = _foundRows[0]; }
                else
                { _row = null; }
            }
            catch { _row = null; }
            return _row;
        }
        private void FindCloseLockedAnnex()
        {
            // Nothing can be locked in an empty grid. GetData(-1) reloads the headers from the
            // database so Locked and LockedBy are current, and with -1 it activates row 0.
            if (gridBilag.Rows.Count == 0) return;
            GetData(-1);

            UltraGridBand band0 = gridBilag.DisplayLayout.Bands[0];
            // Walks only data rows of the top band, so group-by rows are skipped.
            foreach (UltraGridRow row in band0.GetRowEnumerator(GridRowType.DataRow))
            {
                bool _locked = false;
                // A value that is not a boolean, such as the empty text of a DBNull cell, leaves
                // _locked false, and the row is skipped.
                bool.TryParse(row.Cells["Locked"].Value.ToString(), out _locked);
                if (_locked)
                {
                    // Only locks held by the logged-in user trigger the prompt; rows locked by
                    // others are left alone.
                    if (row.Cells["LockedBy"].Value.ToString() == GlobalVar._CurrentUser)
                    {
                        DialogResult _askUser = DialogResult.No;
                        _askUser = MessageBox.Show("Bilaget " +
                            row.Cells["BilagsNr"].Value + " - " + row.Cells["FakKundeNavn"].Value + " er låst til dig som bruger!\n" +
                            "andre brugere vil ikke kunne tilgå bilaget, hvis du efterlader det låst\n\nSkal det låses op?", "www.landaro.example", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                        if (_askUser == DialogResult.Yes)
                        {
                            gridBilag.ActiveRow = null;
                            gridBilag.Selected.Rows.Clear();

                            // The docked editor window is looked up by its title, which is built
                            // from _thisFormText and the document number, before the row is saved.
                            Form frmDock = form_tools.DoFormExist(_thisFormText + " - Bilagnr. " + row.Cells["BilagsNr"].Value);
                            string _current = gridBilag.ActiveRow == null ? "" : gridBilag.ActiveRow.Cells["BilagsNr"].Value.ToString().Trim();
                            // Activating the row makes it the current item of _bsHoved, which
                            // UdLaesBilag reads. With false, UdLaesBilag skips line validation,
                            // recomputes the totals, clears Locked and LockedBy and saves.
                            gridBilag.Rows[row.Index].Activate();
                            UdLaesBilag(false);

                            if (row.Cells["BilagsNr"].Value.ToString().Trim() != _current)
                            {
                                if (frmDock != null)
                                {
                                    // Marks the window through its Tag and then closes it, so that
                                    // the docked editor for the document just unlocked goes away.
                                    frmDock.Tag = "CloseFormNow";
                                    frmDock.Close();
                                }
                            }
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Requires at least one data binding on the editor, because DataBindings[0] throws
        /// otherwise; callers add the binding first. Each branch sets the grouped two-decimal
        /// pattern, so 1234.5 displays as 1,234.50, with the separators following the current
        /// culture.
        /// </summary>
        private void FormatBoundUltraTextEditor(Infragistics.Win.UltraWinEditors.UltraTextEditor _thisTextBox, int _mode = 1)
        {
            _thisTextBox.DataBindings[0].FormattingEnabled = true;
            if (_mode == 4)
                _thisTextBox.DataBindings[0].FormatString = "#,##0.00";
            else if (_mode == 5)
                _thisTextBox.DataBindings[0].FormatString = "#,##0.00";
            else
                _thisTextBox.DataBindings[0].FormatString = "#,##0.00";
        }
        /// <summary>
        /// Rebuilds the header binding from scratch each time. With an empty creditor number it
        /// loads all temporary headers. With a creditor and document number 0 it loads that
        /// creditor's headers, and with a positive number it loads that single document. A negative
        /// document number with a creditor leaves _dtHoved as it was.
        /// </summary>
        private void GetData(int _selectSpecifikRow)
        {
            _bsHoved = new BindingSource();
            _dsBilag = new DataSet();
            if (_this_kreditor_no == string.Empty)
            {
                _dtHoved = DBPurchFunc.GetPurchTable_TMP();
            }
            else
            {
                using (db_conn _conn = new db_conn(this.Name))
                {
                    if (_this_bilag_no == 0)
                        _dtHoved = db_purchase_func.get_PurchTable_TMP_by_kreditor_no(_this_kreditor_no, _conn.da);
                    else if (_this_bilag_no > 0)
                        _dtHoved = db_purchase_func.get_PurchTable_TMP_by_kreditor_bilag_no(_this_kreditor_no, _this_bilag_no, _conn.da);
                }
            }
            // DataMember on the next lines finds the table by name, so the loaded table must be
            // named PurchTable_TMP.
            _dsBilag.Tables.Add(_dtHoved);
            // Marks the freshly loaded rows as Unchanged, so a later save only sees edits made
            // after loading.
            _dsBilag.AcceptChanges();
            _bsHoved.DataSource = _dsBilag;
            _bsHoved.DataMember = "PurchTable_TMP";
            gridBilag.SetDataBinding(_bsHoved, "");
            BindingTable();

            try
            {
                gridBilag.Selected.Rows.Clear();
                gridBilag.ActiveRow = null;
                // With 5 rows, a request for index 2 activates and selects row 2, while 4 or 7 go
                // to select_last_row. A negative request such as -1 falls to the else branch and
                // activates row 0.
                if (_selectSpecifikRow >= 0 && gridBilag.Rows.Count > 0)
                {
                    if (_selectSpecifikRow < gridBilag.Rows.Count - 1)
                    {
                        gridBilag.Rows[_selectSpecifikRow].Activate();
                        gridBilag.Rows[_selectSpecifikRow].Selected = true;
                    }
                    else
                        GridFunction.select_last_row(gridBilag, null);
                }
                else
                {
                    if (gridBilag.Rows.Count > 0)
                    {
                        gridBilag.Rows[0].Activate();
                        gridBilag.Rows[0].Selected = true;
                    }
                }
            }
            catch (Exception ex)
            {
                // Selection errors are only logged, under a timestamp with slashes turned to
                // underscores, spaces to underscores and colons removed; the data binding above
                // stays in place.
                Landaro.Utilities.Log_files.Error_log_email("TryCatch", System.DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "BuyOrderNew.cs GetData (#ActivateRow)", ex, "");
            }
        }
        /// <summary>
        /// Binds the lines of header _Hvd_id to gridLines and to the line editors. Any exception is
        /// shown as a message box instead of being thrown on.
        /// </summary>
        private void GetDataMore(int _Hvd_id)
        {
            try
            {
                if ((LicenseUtils.ModProjekt || LicenseUtils.ModArbejdsordre) && _OrderFormType == OrderFormType.Project)
                {
                    // _dtRessource is filled by SetLineLayout under the same license and form-type
                    // condition, so SetLineLayout must run first. The copy leaves the original
                    // table untouched while both employee combos use it.
                    DataTable _dDtRessource = _dtRessource.Copy();
                    cb_proj_Linje_Meda.DataSource = _dDtRessource;
                    cb_proj_Linje_Meda.DisplayMember = "Initials";
                    cb_proj_Linje_Meda.ValueMember = "Id";
                    cbMedarIni_line.DataSource = _dDtRessource;
                    cbMedarIni_line.DisplayMember = "Initials";
                    cbMedarIni_line.ValueMember = "Id";

                    DataTable _dtart_id = DBProjbilagFunc.GetAll_proj_ProjBudget();
                    cb_proj_LinjeArter.DataSource = _dtart_id;
                    cb_proj_LinjeArter.DisplayMember = "text";
                    cb_proj_LinjeArter.ValueMember = "id";
                    // A second copy gives cbart_id its own table, separate from
                    // cb_proj_LinjeArter.
                    DataTable _dtart_id2 = _dtart_id.Copy();
                    cbart_id.DataSource = _dtart_id2;
                    cbart_id.DisplayMember = "text";
                    cbart_id.ValueMember = "id";
                }

                _bsLines = new BindingSource();
                _dsLines = new DataSet();

                // Unbinds the grid before _dtLines is replaced by the new query result.
                gridLines.DataSource = null;
                _dtLines = DBPurchFunc.GetPurchLine_TMP_ByPurchTableId(_Hvd_id);
                // Id 0 stands for a header that is not saved yet. Clearing the rows keeps the
                // columns, so an empty table with the right schema is bound.
                if (_Hvd_id == 0)
                {
                    _dtLines.Rows.Clear();
                }
                _dsLines.Tables.Add(_dtLines);
                _dsLines.AcceptChanges();
                _bsLines.DataSource = _dsLines;
                _bsLines.DataMember = "PurchLine_TMP";
                gridLines.SetDataBinding(_bsLines, "");

                // The totals editors in the line panel get fresh bindings to the new _bsLines.
                // ReadValue pushes the current line's value into each control at once, and the
                // format is applied after the binding exists.
                Tools.ClearBindingInControl(pLinjer);
                tbLinjeMomsPligtigBelob.DataBindings.Add("Text", _bsLines, "Ialt").ReadValue();
                FormatBoundUltraTextEditor(tbLinjeMomsPligtigBelob);
                tbLinjeMomsProcent.DataBindings.Add("Text", _bsLines, "MomsPct").ReadValue();
                FormatBoundUltraTextEditor(tbLinjeMomsProcent);
                tbLinjeMomsBelob.DataBindings.Add("Text", _bsLines, "Moms").ReadValue();
                FormatBoundUltraTextEditor(tbLinjeMomsBelob);

                using (db_conn _conn = new db_conn(this.Name))
                {

                    // The documents toolbar icon shows whether a PDF exists for the active
                    // header's customer number and document number. With no active row the icon
                    // keeps its previous image.
                    bool _desktopAlert = false;
                    if (gridBilag.ActiveRow != null)
                    {
                        _desktopAlert = db_documents_func.document_exist(
                            gridBilag.ActiveRow.Cells["FakKundeNr"].Value.ToString(),
                            document_exist_ref_no_type.BuyOrderNr,
                            document_type.PdfFile,
                            gridBilag.ActiveRow.Cells["BilagsNr"].Value.ToString(),
                            _conn.da);

                        if (_desktopAlert)
                        {
                            ultraToolbarsManager1.Tools["documents"].SharedProps.AppearancesLarge.Appearance.Image = _image_documents_exits;
                        }
                        else
                        {
                            ultraToolbarsManager1.Tools["documents"].SharedProps.AppearancesLarge.Appearance.Image = _image_documents;
                        }
                    }
                }
                // Each line editor is cleared and rebound because _bsLines is a new BindingSource
                // on every call; old bindings would still point at the discarded source.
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

                cbart_id.DataBindings.Clear();
                cbart_id.DataBindings.Add("Value", _bsLines, "art_id").ReadValue();

                cbMedarIni_line.DataBindings.Clear();
                cbMedarIni_line.DataBindings.Add("Value", _bsLines, "Employee_id").ReadValue();

                cb_arbj_proj_type_line.DataBindings.Clear();
                cb_arbj_proj_type_line.DataBindings.Add("Value", _bsLines, "arbj_proj_type").ReadValue();

                tb_sales_price_line.DataBindings.Clear();
                tb_sales_price_line.DataBindings.Add("Value", _bsLines, "sales_price").ReadValue();

                tblistprice_line.DataBindings.Clear();
                tblistprice_line.DataBindings.Add("Value", _bsLines, "list_price").ReadValue();

                tbEnhed_line.DataBindings.Clear();
                tbEnhed_line.DataBindings.Add("Text", _bsLines, "Enhed").ReadValue();

                // Applies the numeric editor format to the bound line amounts. Only tbIalt_line
                // passes true.
                Landaro.Utilities.tools.format_ultra_numric_editor_decimal_purch(tbAntal_line, false);
                Landaro.Utilities.tools.format_ultra_numric_editor_decimal_purch(tbPris_line, false);
                Landaro.Utilities.tools.format_ultra_numric_editor_decimal_purch(tbRabatPct_line, false);
                Landaro.Utilities.tools.format_ultra_numric_editor_decimal_purch(tbIalt_line, true);
                Landaro.Utilities.tools.format_ultra_numric_editor_decimal_purch(tb_sales_price_line, false);

                Landaro.Utilities.tools.format_ultra_numric_editor_decimal_purch(tblistprice_line, false);

                // The row edit template of gridLines is assigned after all of its editors are
                // bound.
                gridLines.DisplayLayout.Bands[0].RowEditTemplate = rowEditTemplateLine;
            }
            catch (Exception ex)
            { MessageBox.Show(ex.Message); }
        }
        /// <summary>
        /// Tab 0 is enabled exactly when tabs 1 to 3 are disabled. The three group boxes get
        /// "enable" in edit mode and an empty string otherwise.
        /// </summary>
        public void setcontrols(bool editable)
        {
            if (editable)
            {
                mcTab.Tabs[0].Enabled = false;
                mcTab.Tabs[1].Enabled = true;
                mcTab.Tabs[2].Enabled = true;
                mcTab.Tabs[3].Enabled = true;

                Tools.SetMemGroupEnable(gbDebinfo, "enable");
                Tools.SetMemGroupEnable(gbPage2, "enable");
                Tools.SetMemGroupEnable(gb_emailadr, "enable");
            }
            else
            {
                mcTab.Tabs[0].Enabled = true;
                mcTab.Tabs[1].Enabled = false;
                mcTab.Tabs[2].Enabled = false;
                mcTab.Tabs[3].Enabled = false;

                Tools.SetMemGroupEnable(gbDebinfo, "");
                Tools.SetMemGroupEnable(gbPage2, "");
                Tools.SetMemGroupEnable(gb_emailadr, "");
            }

            // Whatever the mode, the document number, origin, document type and VAT code stay
            // read-only.
            tbBilagsnr.ReadOnly = true;
            tb_added_from.ReadOnly = true;
            cbBilagsType.ReadOnly = true;
            cb_vat_code.ReadOnly = true;
        }
        /// <summary>
        /// Sizes the line row-edit template and shows or hides the project fields. It also loads
        /// _dtRessource and _dtProjects, which GetDataMore uses later. In project mode the template
        /// is 1130 wide with the list price at x 1040. Otherwise the three project fields are
        /// hidden and 80+90+60=230 is removed, giving a width of 900 and the list price at 810.
        /// </summary>
        private void SetLineLayout(int _hvd_bilagsNo)
        {
            int _visible_width = 0;
            int _visible_width_hvd = 0;
            int _visible_width_art = 0;

            int _visible_width_line = 0;
            int _visible_width_load_no = 0;

            int _init_width = 1130;
            int _init_height = 23;

            rowEditTemplateLine.Size = new Size(_init_width, _init_height);

            if ((LicenseUtils.ModProjekt || LicenseUtils.ModArbejdsordre) && _OrderFormType == OrderFormType.Project)
            {
                cbProj_hvd_id.Enabled = true;
                cbProj_hvd_id.Visible = true;
                // cbart_id is shown only with ModProjekt; with ModArbejdsordre alone it keeps
                // whatever state it already had.
                if (LicenseUtils.ModProjekt)
                {
                    cbart_id.Enabled = true;
                    cbart_id.Visible = true;
                }

                cbMedarIni_line.Enabled = true;
                cbMedarIni_line.Visible = true;

                // Progress text goes to _runWaitForm, so that form must already exist when this
                // runs.
                _runWaitForm.settext1("Indlæser.. [ Medarbejdere ]..", 100);
                _dtRessource = DBMedarbejderFunc.GetActiveMedarbejdere();
                _runWaitForm.settext1("Indlæser.. [ Projekter ]..", 100);
                _dtProjects = DBProjbilagFunc.GetAll_ProjHVD_TMP();

                cb_proj_table.DataSource = _dtProjects;
                cb_proj_table.DisplayMember = "BilagsNr";
                cb_proj_table.ValueMember = "id";
                // cbProj_hvd_id gets a copy, so it and cb_proj_table do not share one table.
                DataTable _dtkut = _dtProjects.Copy();
                cbProj_hvd_id.DataSource = _dtkut;
                cbProj_hvd_id.DisplayMember = "BilagsNr";
                cbProj_hvd_id.ValueMember = "id";
                _visible_width = 0;
                _visible_width_hvd = 0;
                _visible_width_art = 0;
                tblistprice_line.Location = new Point(1040, 0);
                rowEditTemplateLine.Size = new Size(_init_width, _init_height);
            }
            else
            {
                cbProj_hvd_id.Enabled = false;
                cbProj_hvd_id.Visible = false;
                cbart_id.Enabled = false;
                cbart_id.Visible = false;

                cbMedarIni_line.Enabled = false;
                cbMedarIni_line.Visible = false;

                _visible_width = 80;
                _visible_width_hvd = 90;
                _visible_width_art = 60;
                tblistprice_line.Location = new Point(1040 - (_visible_width + _visible_width_hvd + _visible_width_art), 0);
                rowEditTemplateLine.Size = new Size(_init_width - (_visible_width + _visible_width_hvd + _visible_width_art), _init_height);
            }

            // When the list-price setting is off, another 80 is removed and the field is hidden. A
            // non-project layout then becomes 1130-310=820 wide, and a project layout becomes
            // 1050.
            if (LandaroParam.creditor_settings.list_price)
            {
                _visible_width_line = 0;
            }
            else
            {
                _visible_width_line = 80;
                tblistprice_line.Enabled = false;
                tblistprice_line.Visible = false;
                rowEditTemplateLine.Size = new Size(_init_width - (_visible_width_line + _visible_width + _visible_width_hvd + _visible_width_art), _init_height);
            }
        }
        /// <summary>
        /// Ends editing of the current header. It recomputes the header totals from its lines,
        /// clears the lock, stamps the modification time and user, saves, and returns the form to
        /// the list state. With Validate true it first runs Validate_InvoiceLines.
        /// </summary>
        private bool UdLaesBilag(bool Validate)
        {
            bool _return = false;
            bool _funReturn = false;
            bool _isValid = true;
            if (Validate)
                _isValid = Validate_InvoiceLines(true, ref _funReturn, true, ref _funReturn);

            bool _done = false;
            mcTab.Focus();

            // Needs a current DataRowView in _bsHoved and throws on an empty list. The index is
            // taken in the table rather than in the view, because the two can differ when the grid
            // is sorted.
            DataRow _activeRow = ((DataRowView)_bsHoved.Current).Row;
            int _dtRow = _dsBilag.Tables["PurchTable_TMP"].Rows.IndexOf(_activeRow);
            int hvdID = 0;
            // An id or document number that cannot be parsed, such as DBNull, stays 0.
            int.TryParse(_dsBilag.Tables["PurchTable_TMP"].Rows[_dtRow]["id"].ToString(), out hvdID);
            int _hvdBilagsNr = 0;
            int.TryParse(_dsBilag.Tables["PurchTable_TMP"].Rows[_dtRow]["BilagsNr"].ToString(), out _hvdBilagsNr);

            _currentStatus = -1;
            decimal totalAreaRadoverLinjerIkkeOrdre1 = 0.00m;
            decimal totalAreaMoms = 0.00m;
            decimal totalAreaTotals = 0.00m;
            decimal totalAreaMomspligtigt = 0.00m;
            decimal totMaterialCost = 0.00m;
            decimal _spotDiscount;
            // The spot discount percentage comes from tbBundRabatPct; text that is not numeric
            // gives 0.
            decimal.TryParse(tbBundRabatPct.Text, out _spotDiscount);

            // CalcTotals fills the ref totals from the header row and the lines table. The values
            // are then written into the header row.
            Landaro.Functions.purchase_tools.CalcTotals(
                _dsBilag.Tables["PurchTable_TMP"],
                _dsLines.Tables["PurchLine_TMP"],
                _dtRow,
                hvdID,
                _hvdBilagsNr,
                false,
                ref totalAreaRadoverLinjerIkkeOrdre1,
                ref totalAreaMomspligtigt,
                ref totalAreaMoms,
                ref totMaterialCost,
                ref totalAreaTotals, _spotDiscount);

            _dsBilag.Tables["PurchTable_TMP"].Rows[_dtRow]["Subtotal"] = totalAreaRadoverLinjerIkkeOrdre1;
            _dsBilag.Tables["PurchTable_TMP"].Rows[_dtRow]["Momspligtigt"] = totalAreaMomspligtigt;
            _dsBilag.Tables["PurchTable_TMP"].Rows[_dtRow]["Moms"] = totalAreaMoms;
            _dsBilag.Tables["PurchTable_TMP"].Rows[_dtRow]["Ialt"] = totalAreaTotals;
            tbBundRabatPct.ReadOnly = true;

            // The lock is released and the modification stamp set in the row before the save, so
            // that all of them are written in the same save.
            _dsBilag.Tables["PurchTable_TMP"].Rows[_dtRow]["Locked"] = false;
            _dsBilag.Tables["PurchTable_TMP"].Rows[_dtRow]["LockedBy"] = "";

            _dsBilag.Tables["PurchTable_TMP"].Rows[_dtRow]["m_date"] = DateTime.Now;
            _dsBilag.Tables["PurchTable_TMP"].Rows[_dtRow]["m_by"] = GlobalVar._CurrentUserId;

            // Saves the PurchTable_TMP rows through _bsHoved, keyed on the id column.
            int saveBilag = Tools.DoInsertUpdateCancel("save", _bsHoved, _dsBilag, "PurchTable_TMP", 1, true, "id");

            // Gives the form a new unique stamp in its Tag.
            this.Tag = form_tools.UnikFormStamp().ToString();
            if (ultraDesktopAlert1.HasOpenWindows)
            {
                ultraDesktopAlert1.CloseAll();
            }
            // Sets the toolbar to the list state from two pipe-separated key lists: add, delline,
            // indlæs, refresh and exitform in the first, and book, udlæs, print draft and
            // orderflow in the second.
            MenuClass.ToolbarManagerEnableDisable("add|delline|indlæs|refresh|exitform",
                                                    "book|udlæs|print draft|orderflow", ultraToolbarsManager1);
            setcontrols(false);

            // Switches back to tab 0, which setcontrols(false) has just enabled.
            if (mcTab.SelectedTab.Index != 0)
            {
                mcTab.SelectedTab = mcTab.Tabs[0];
                mcTab.ActiveTab = mcTab.Tabs[0];
            }

            return _return;
        }
    }
}
