/*
 * Computes project voucher totals, validates voucher lines, and switches the project form between
 * the voucher list and the editing of one voucher's lines. IndlaesBilag checks the voucher's lock,
 * opens the line tabs, takes the lock for the current user, stores BilagsNr and calls
 * CalcAndUpdateFakTotal. CalcAndUpdateFakTotal fetches line totals from the database, applies the
 * header discount and VAT, shows the amounts and saves the PROJHVD_TMP header. UdLaesBilag
 * reverses the switch: it can first run Validate_InvoiceLines, then returns to the first tab,
 * stamps and saves the header and disables the line grid. BeregnLinje, ValidateDataCellInGrid and
 * Validate_InvoiceCell work on the active grid line while it is edited, and the LevNr handlers
 * fill the delivery address from the chosen debtor.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using ToolLib;
using MenuToolLib;
using Infragistics.Win.UltraWinSchedule;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinMaskedEdit;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinToolbars;
using Landaro.Opgaver;
using Landaro.Utilities;
using Landaro.DAL;
using SplashScreen;
using Landaro.Reports;
using Landaro.Functions;
using MenuClass = Landaro.Functions.MenuClass;


namespace Landaro.Opgaver
{
    public partial class ProjListe : System.Windows.Forms.Form
    {
        #region proj calcs etc

        //#####################################################################################################################
        private void CalcTotals()
        {
            // Skulle have 2 decimaler
            decimal deciAmlag = 0.00m;
            decimal deciSaldo = 0.00m;
            decimal deciAmount = 0.00m;
            decimal deciRAmount = 0.00m;
            decimal deciFTotal = 0.00m;

            // VAT code and percent are read from the PROJHVD_TMP row at the binding source's
            // position, so that position must equal the row's index in the table; a DBNull in
            // either column makes the cast throw, and nothing in this method catches it.
            int moms_kode = (int)_ds_proj.Tables["PROJHVD_TMP"].Rows[_bsHead_proj.Position]["MomsKode"];
            decimal moms_pct = (decimal)_ds_proj.Tables["PROJHVD_TMP"].Rows[_bsHead_proj.Position]["MomsPct"];
            int ibilagstype = 0;
            // If the voucher type combo value is not an integer, TryParse leaves ibilagstype at 0
            // and the totals are fetched for type 0.
            int.TryParse(cb_proj_BilagsType.Value.ToString(), out ibilagstype);
            // The subtotal and the VAT-liable amount come from the database for this voucher type
            // and BilagsNr, using the Ialt column, so BilagsNr must already hold the voucher being
            // edited.
            decimal deciSubtotal = DBProjbilagFunc.GetTotalProj(ibilagstype, BilagsNr, "Ialt");
            deciRAmount = DBProjbilagFunc.GetMomspligtigTotalProj(ibilagstype, BilagsNr, "Ialt");

            // VAT is only added when MomsKode is 1; any other code leaves deciFTotal at 0.
            if (moms_kode == 1)
            {
                // Example: a VAT-liable amount of 1000.00 at 25 % gives 1000.00 * 25 / 100 =
                // 250.00; rounding to 2 places away from zero turns a third decimal of 5, as in
                // 0.125, into 0.13.
                deciFTotal = Math.Round((deciRAmount * moms_pct) / 100, 2, MidpointRounding.AwayFromZero);
            }


            // This sum is the result without a header discount; the branch below sets deciAmount
            // again in both cases.
            deciAmount = deciSubtotal + deciFTotal;

            // Convert.ToDecimal parses with the current culture and throws on an empty or
            // non-numeric discount field, so the field must hold a number whenever this runs.
            decimal deciBunRabatPct = Convert.ToDecimal(tb_proj_BundRabatPct.Text);

            // Only a positive discount percent takes this branch; 0 or a negative value leaves the
            // subtotal and VAT as computed above.
            if (deciBunRabatPct > 0)
            {
                decimal deciRabat = new decimal(0.00);

                // The discount is a percent of the whole subtotal, not only of the VAT-liable
                // part. Example: subtotal 1000.00, VAT-liable 800.00, discount 10 % and VAT 25 %
                // give a discount of 100.00, VAT-liable 700.00, VAT 175.00 and total 900.00 +
                // 175.00 = 1075.00.
                deciRabat = Math.Round((deciSubtotal / 100) * deciBunRabatPct, 2, MidpointRounding.AwayFromZero);

                // The whole discount is taken off the VAT-liable amount, as on work orders.
                deciRAmount = deciRAmount - deciRabat; //kun en rabat. enten på denne linje eller på hele beløbet

                // VAT is recomputed on the reduced base only when MomsKode is 1.
                if (moms_kode == 1)
                    deciFTotal = Math.Round((deciRAmount * moms_pct) / 100, 2, MidpointRounding.AwayFromZero);

                decimal deciSubtotal2 = deciSubtotal - deciRabat;
                deciAmount = deciSubtotal2 + deciFTotal;
            }
            else
            {
                deciAmount = deciSubtotal + deciFTotal;
            }



            // The decimals are shown with their own scale and the current culture, not forced to
            // two places; unlike CalcAndUpdateFakTotal, this method neither fills the discount
            // amount field nor saves the header.
            tb_proj_Subtotal.Text = deciSubtotal.ToString();
            tb_proj_Momspligtigt.Text = deciRAmount.ToString();
            tb_proj_Moms.Text = deciFTotal.ToString();
            tb_proj_Total.Text = deciAmount.ToString();
        }



        //#####################################################################################################################
        private bool Validate_InvoiceLines()
        {
            // Walks every data row of the lines grid's first band, collects each failing line's
            // reasons into one message and returns false if any line fails; the small wait form
            // shows progress and is closed before the result is returned.
            bool _doValidate = true;
            UltraGridBand _test_band = grid_proj_lines.DisplayLayout.Bands[0];
            string errortekst = "Følgende linjer vil ikke kunne bogføres: \n\r";
            // _runWaitForm is the form's public field; each call replaces it with a new wait form
            // and disposes it at the end.
            _runWaitForm = new CWaitFormSmall();
            _runWaitForm.Show();
            _runWaitForm.Apptext(Application.ProductName, "Version: " + Application.ProductVersion + " ... " + MyAssemblyInfo.Copyright, 100);

            foreach (UltraGridRow _row in _test_band.GetRowEnumerator(GridRowType.DataRow, null, null))
            {
                // The counter text uses the row's Index plus 1 and the grid's top-level row count.
                _runWaitForm.settext1("Validering - [ Behandler Linje " + (_row.Index + 1) + "/" + grid_proj_lines.Rows.Count + "]..", 100);
                bool doRowCheck = true;
                string _error_text = "";
                string artType = _row.Cells["LinieType"].Text.Trim();
                string _VareNr = _row.Cells["VareNr"].Text.Trim();
                string _Name = _row.Cells["Betegnelse"].Text;


                // Each numeric cell is read through its displayed text, and a blank or non-numeric
                // value counts as 0, so a missing quantity is reported by the Antal check below
                // instead of throwing.
                decimal deciAntal = new decimal(0);
                if (ToolCase.IsNumeric(_row.Cells["Antal"].Text.ToString()))
                {
                    deciAntal = Convert.ToDecimal(_row.Cells["Antal"].Text.ToString());
                }

                decimal deciPris = new decimal(0);
                if (ToolCase.IsNumeric(_row.Cells["Pris"].Text.ToString()))
                {
                    deciPris = Convert.ToDecimal(_row.Cells["Pris"].Text.ToString());
                }

                decimal deciRabat = new decimal(0);
                if (ToolCase.IsNumeric(_row.Cells["RabatPct"].Text.ToString()))
                {
                    deciRabat = Convert.ToDecimal(_row.Cells["RabatPct"].Text.ToString());
                }

                decimal deciIALT = new decimal(0);
                if (ToolCase.IsNumeric(_row.Cells["Ialt"].Text.ToString()))
                {
                    deciIALT = Convert.ToDecimal(_row.Cells["Ialt"].Text.ToString());
                }

                // Only Vare lines are checked; Tekst, Finans and Ressource lines and lines of any
                // other type always pass.
                if (artType == "Tekst")
                {
                    // Tekst linjer er altid OK!!
                    //-------------------------------------------------------------------------
                }

                if (artType == "Vare")
                {
                    // A Vare line with no item number, no name and a price of 0 counts as an
                    // unused blank line and passes, even if quantity or Ialt hold values.
                    if (_VareNr == "" && _Name == "" && deciPris == 0)
                    {
                        // this row is not filled
                        //-------------------------------------------------------------------------
                    }
                    else
                    {
                        DataTable _vareNr_dt = new DataTable();
                        // The lookup is by item number only; ValidateDataCellInGrid also accepts
                        // barcodes and quick numbers but writes the item's real VareNr back into
                        // the cell, so lines entered through it hold an item number here.
                        _vareNr_dt = DBVareFunc.GetVareByVareNr(_VareNr);

                        // An empty item number is reported with the missing-description text and
                        // skips the existence check; both cases mark the row as failing.
                        if (_VareNr == "")
                        {
                            _error_text = _error_text + "\n\r - Mangler en beskrivelse";
                            doRowCheck = false;
                        }
                        else if (_vareNr_dt.Rows.Count <= 0)
                        {
                            _error_text = _error_text + "\n\r - Vare findes ikke";
                            doRowCheck = false;
                        }




                        if (deciAntal == 0)
                        {
                            _error_text = _error_text + "\n\r - Antal må ikke være 0";
                            doRowCheck = false;
                        }

                        // Ialt must equal price times quantity less the line's percent discount,
                        // rounded to 2 places away from zero, the same formula BeregnLinje uses.
                        // Example: Pris 19.99, Antal 3, RabatPct 10 gives 59.97 * 0.9 = 53.973,
                        // rounded to 53.97; any other Ialt fails with the discount message.
                        if (Math.Round((deciPris * deciAntal) * (1 - (deciRabat / 100)), 2, MidpointRounding.AwayFromZero) != deciIALT)
                        {
                            _error_text = _error_text + "\n\r - Fejl i rabatten";
                            doRowCheck = false;
                        }
                    }
                }

                if (artType == "Finans")
                {
                }
                if (artType == "Ressource")
                {
                }
                // A failing line is added to the message under its number (Index plus 1), its item
                // number and its name, followed by its reasons.
                if (doRowCheck == false) errortekst = errortekst + "\n\r Linje " + (_row.Index + 1) + ": [" + _VareNr + " - " + _Name + "]" + _error_text + "\n\r";
                // Once one row fails, _doValidate stays false, while the remaining rows are still
                // checked and added to the message.
                if (_doValidate == true) _doValidate = doRowCheck;

            }


            // The collected message is shown only when at least one line failed, and before the
            // wait form closes.
            if (!_doValidate) MessageBox.Show(errortekst);
            _runWaitForm.CloseWaitForm(200);
            _runWaitForm.Dispose();

            return _doValidate;
        }



        bool Validate_Art(string _text)
        {
            // Linear search of _dtBudget_proj for a row whose text column equals _text exactly,
            // with no trimming and case-sensitive; an empty table gives false.
            bool ivalidateart = false;
            foreach (DataRow _row in _dtBudget_proj.Rows)
            {
                if (_row["text"].ToString() == _text)
                {
                    ivalidateart = true;
                    break;
                }
            }
            return ivalidateart;
        }


        bool Validate_InvoiceCell(UltraGridCell current_Cell)
        {

            // An empty art_id cell is set to DBNull and accepted, and on Vare lines an empty
            // VareNr or Betegnelse is refused with a message naming the column.
            bool iReturn = true;
            string akey = current_Cell.Column.Key;

            if (akey == "art_id" && current_Cell.Text == "")
            {
                if (current_Cell.Text == "")
                {
                    current_Cell.Value = DBNull.Value;
                    iReturn = true;
                }
                else
                {
                    if (!Validate_Art(current_Cell.Text))
                    {
                        MessageBox.Show("Art findes ikke i listen");
                        iReturn = false;
                    }
                }
            }
            // The line type is read from the grid's ActiveRow, not from the cell's own row, so the
            // cell is expected to belong to the active row; a null ActiveRow throws here.
            if (grid_proj_lines.ActiveRow.Cells["LinieType"].Text == "Vare")
            {
                if (akey == "VareNr" && current_Cell.Text == "")
                {
                    MessageBox.Show(akey + " skal udfyldes");
                    iReturn = false;
                }
                else
                {
                    if (akey == "Betegnelse" && current_Cell.Text == "")
                    {
                        iReturn = false;
                        MessageBox.Show(akey + " skal udfyldes");
                    }
                }
            }

            // On refusal the cell is activated again and put back to its value from before the
            // edit, so the user stays on it with the old content.
            if (iReturn == false)
            {
                current_Cell.Activate();
                current_Cell.Value = current_Cell.OriginalValue;
                current_Cell.Refresh();
            }

            return iReturn;
        }


        //#####################################################################################################################
        private void CalcAndUpdateFakTotal()
        {
            // Skulle have 2 decimaler

            decimal deciFTotal = 0.00m;
            decimal deciAmlag = 0.00m;
            decimal deciAmount = 0.00m;
            decimal deciRAmount = 0.00m;
            decimal deciSubtotal = 0.00m;


            // Any exception in this block, such as no active list row, a DBNull in the VAT columns
            // or a non-numeric discount field, is caught and ignored; the fields below then show
            // the amounts reached so far, 0 for those never set.
            try
            {
                // Unlike CalcTotals, the VAT code and percent come from the active row of the
                // voucher list grid, so that row must be the voucher being loaded.
                int moms_kode = (int)grid_proj_list.ActiveRow.Cells["MomsKode"].Value;

                decimal moms_pct = (decimal)grid_proj_list.ActiveRow.Cells["MomsPct"].Value;

                int ibilagstype = 0;
                int.TryParse(cb_proj_BilagsType.Value.ToString(), out ibilagstype);


                deciSubtotal = DBProjbilagFunc.GetTotalProj(ibilagstype, BilagsNr, "Ialt");
                deciRAmount = DBProjbilagFunc.GetMomspligtigTotalProj(ibilagstype, BilagsNr, "Ialt");

                if (moms_kode == 1)
                {
                    deciFTotal = Math.Round((deciRAmount * moms_pct) / 100, 2, MidpointRounding.AwayFromZero);
                }

                decimal deciBunRabatPct = Convert.ToDecimal(tb_proj_BundRabatPct.Text);

                // Same rule as in CalcTotals: the discount is taken from the full subtotal and off
                // the VAT-liable amount, and VAT only with MomsKode 1.
                if (deciBunRabatPct > 0)
                {
                    decimal deciRabat = new decimal(0.00);
                    // Example: subtotal 500.00 and discount 5 % give 500.00 / 100 * 5 = 25.00,
                    // which is then taken off both the VAT-liable amount and the subtotal.
                    deciRabat = Math.Round((deciSubtotal / 100) * deciBunRabatPct, 2, MidpointRounding.AwayFromZero);

                    decimal deciRAmount2 = new decimal(0.00);
                    deciRAmount2 = deciRAmount - deciRabat;
                    deciRAmount = deciRAmount2;

                    if (moms_kode == 1)
                        deciFTotal = Math.Round((deciRAmount * moms_pct) / 100, 2, MidpointRounding.AwayFromZero);

                    decimal deciSubtotal2 = new decimal(0.00);
                    deciSubtotal2 = deciSubtotal - deciRabat;

                    // The discount amount field is set here and reset to 0 when there is no discount.
                    tb_proj_Rabatblb.Text = deciRabat.ToString();
                    deciAmount = deciSubtotal2 + deciFTotal;
                }
                else
                {
                    tb_proj_Rabatblb.Text = 0.00m.ToString();
                    deciAmount = deciSubtotal + deciFTotal;
                }

            }
            catch
            {
            };

            // These fields are written even after a caught exception, so they always change when
            // this method runs.
            tb_proj_Subtotal.Text = deciSubtotal.ToString();
            tb_proj_Momspligtigt.Text = deciRAmount.ToString();
            tb_proj_Moms.Text = deciFTotal.ToString();
            tb_proj_Total.Text = deciAmount.ToString();

            // gem til DataSet
            DataRow _current_main_row = ((DataRowView)_bsHead_proj.Current).Row;
            int row_index = _ds_proj.Tables["PROJHVD_TMP"].Rows.IndexOf(_current_main_row);
            int bs_index = _bsHead_proj.Position;

            int _retval = 0;
            // The header is saved in "save" mode for PROJHVD_TMP keyed on id, after the totals
            // and, when IndlaesBilag has just taken it, the lock columns were set; the result code
            // is kept in _retval.
            _retval = DbFunctionsAll.DoInsertUpdateCancel("save", _bsHead_proj, _ds_proj, "PROJHVD_TMP", 1, true, "id");
        }


        //#####################################################################################################################

        public CWaitFormSmall _runWaitForm = null;
        private bool UdLaesBilag(bool Validate)
        {
            // Unloads the voucher being edited; when Validate is true the lines must first pass
            // Validate_InvoiceLines, and if they fail nothing changes and false is returned.
            bool _doUdlaes = true;

            if (Validate) _doUdlaes = Validate_InvoiceLines();

            bool _retval = true;
            if (_doUdlaes)
            {
                // Panel med linjer lukkes
                pLinjer.Visible = false;

                // tabs
                if (tab_control_main.SelectedTab.Index != 0)
                {
                    tab_control_main.SelectedTab = tab_control_main.Tabs[0];
                    tab_control_main.ActiveTab = tab_control_main.Tabs[0];
                }
                tab_control_main.Tabs[0].Enabled = true;
                tab_control_main.Tabs[1].Enabled = false;
                tab_control_main.Tabs[2].Enabled = false;
                tab_control_main.Tabs[3].Enabled = false;
                // Tab 4 is only switched when is_project is set, as in IndlaesBilag.
                if (is_project) tab_control_main.Tabs[4].Enabled = false;


                // Vis HVD
                if (tab_control_HVD.SelectedTab.Index != 0)
                {
                    tab_control_HVD.SelectedTab = tab_control_HVD.Tabs[0];
                    tab_control_HVD.ActiveTab = tab_control_HVD.Tabs[0];
                }
                this.Tag = tools.UnikFormStamp().ToString();

                // Taend/sluk toolbars
                MenuClass.ToolbarManagerEnableDisable("add_proj|delete_proj|load_proj|refresh|print_overview_proj",
                                                                         "save_proj|cancel_proj|finish_proj|unload_proj|print_draft_proj|print_label_proj|arkivere_proj",
                                                                         toolbar_top);

                // When the voucher was opened empty or has no further rows, the pending line edit
                // is ended, every uncommitted change in PROJLIN_TMP is rejected and a new grid row
                // is added; the two flags are then set to the state of a voucher loaded with rows.
                if (_firstAndEmtyStart || !_moreRows)
                {
                    _moreRows = true;
                    _firstAndEmtyStart = false;
                    _bsLines_proj.EndEdit();
                    _ds_proj.Tables["PROJLIN_TMP"].RejectChanges();
                    grid_proj_lines.PerformAction(UltraGridAction.AddNewRow);
                }


                // gem til DataSet
                DataRow _current_main_row = ((DataRowView)_bsHead_proj.Current).Row;
                // The modification time and user are stamped on the header row so they go into the
                // save below.
                if (_current_main_row != null)
                {
                    int row_index = _ds_proj.Tables["PROJHVD_TMP"].Rows.IndexOf(_current_main_row);
                    int bs_index = _bsHead_proj.Position;
                    _ds_proj.Tables["PROJHVD_TMP"].Rows[row_index]["m_date"] = DateTime.Now;
                    _ds_proj.Tables["PROJHVD_TMP"].Rows[row_index]["m_by"] = GlobalVar._CurrentUserId;
                }

                cb_proj_Locked.Checked = false;
                tb_proj_LockedBy.Text = "";
                int _saveRetval = 0;
                // This save comes after the m_date and m_by stamp and after the lock check box and
                // locked-by field are cleared.
                _saveRetval = DbFunctionsAll.DoInsertUpdateCancel("save", _bsHead_proj, _ds_proj, "PROJHVD_TMP", 1, true, "id");

                // The grid is disabled and its active row and selection cleared so no line can be
                // edited after unloading; setcontrols_proj(false) is the counterpart of the
                // setcontrols_proj(true) call in IndlaesBilag.
                grid_proj_lines.Enabled = false;
                grid_proj_lines.ActiveRow = null;
                grid_proj_lines.Selected.Rows.Clear();
                setcontrols_proj(false);

            }
            else _retval = false;

            // The result is false only when validation failed; the save's return code does not
            // affect it.
            return _retval;
        }


        //#####################################################################################################################
        private void IndlaesBilag()
        {
            // row_index is the current header row's index in PROJHVD_TMP and is used below to
            // write the lock columns.
            DataRow _current_main_row = ((DataRowView)_bsHead_proj.Current).Row;
            int row_index = _ds_proj.Tables["PROJHVD_TMP"].Rows.IndexOf(_current_main_row);
            int bs_index = _bsHead_proj.Position;

            int ibilagstype = 0;
            int ibilagnr = 0;


            // If the voucher number text is not an integer, Convert.ToInt32 throws and the catch
            // falls back to voucher number 0 with the same type parse.
            try
            {
                int.TryParse(cb_proj_BilagsType.Value.ToString(), out ibilagstype);
                ibilagnr = Convert.ToInt32(tb_proj_BilagsNr.Text);
            }
            catch
            {
                int.TryParse(cb_proj_BilagsType.Value.ToString(), out ibilagstype);
                ibilagnr = 0;
            }

            DataTable _table_proj_bilagsnr_hoved = DBProjbilagFunc.GetProjbilagHoved(ibilagstype, ibilagnr);
            bool ilocked = false;
            string ilockedby = "";
            // Lock state is read only when exactly one header row is found; with none or several
            // rows the voucher is treated as unlocked.
            if (_table_proj_bilagsnr_hoved.Rows.Count == 1)
            {             
                // bool.TryParse on the column text accepts True or False in any case; DBNull or
                // other text leaves ilocked false.
                bool.TryParse(_table_proj_bilagsnr_hoved.Rows[0]["Locked"].ToString(), out ilocked);
                ilockedby = _table_proj_bilagsnr_hoved.Rows[0]["LockedBy"].ToString();
            }

            // Editing is allowed when the voucher is unlocked, locked by the current user name, or
            // locked with an empty LockedBy; otherwise the lock holder is named in an error
            // message and nothing changes.
            if (!ilocked || ((ilocked == true && ilockedby == GlobalVar._CurrentUser) || (ilocked == true && String.IsNullOrEmpty(ilockedby) == true)))
            {
                _thisFormText = this.Text;
                string _FormText = _thisFormText + " - Bilagnr. " + tb_proj_BilagsNr.Text;
                // A form already open with this title is only brought to the front when the
                // current user also holds the lock; in every other allowed case this form switches
                // to the line tabs.
                Form _FoundForm = form_tools.DoFormExist(_FormText);

                if (ilocked == true && ilockedby == GlobalVar._CurrentUser && _FoundForm != null) 
                    _FoundForm.BringToFront();
                else
                {
                    if (tab_control_main.SelectedTab.Index != 1)
                    {
                        tab_control_main.SelectedTab = tab_control_main.Tabs[1];
                        tab_control_main.ActiveTab = tab_control_main.Tabs[1];
                    }
                    tab_control_main.Tabs[1].Enabled = true;
                    tab_control_main.Tabs[2].Enabled = true;
                    tab_control_main.Tabs[3].Enabled = true;
                    if (is_project) { tab_control_main.Tabs[4].Enabled = true; }
                    tab_control_main.Tabs[0].Enabled = false;
                    if (tab_control_HVD.SelectedTab.Index != 0)
                    {
                        tab_control_HVD.SelectedTab = tab_control_HVD.Tabs[0];
                        tab_control_HVD.ActiveTab = tab_control_HVD.Tabs[0];
                    }
                    this.Tag = tools.UnikFormStamp().ToString();
                    MenuClass.ToolbarManagerEnableDisable("finish_proj|unload_proj|refresh|print_draft_proj|print_label_proj|arkivere_proj",
                                                                        "save_proj|add_proj|cancel_proj|delete_proj|load_proj|print_overview_proj",
                                                                        toolbar_top);

                    setcontrols_proj(true);

                    cb_proj_FakKundeNr.ReadOnly = true;

                    pLinjer.Visible = true;


                    // The lock is taken in the dataset only when it was free, and the header save
                    // at the end of CalcAndUpdateFakTotal below stores it.
                    if (ilocked == false)
                    {
                        _ds_proj.Tables["PROJHVD_TMP"].Rows[row_index]["Locked"] = true;
                        _ds_proj.Tables["PROJHVD_TMP"].Rows[row_index]["LockedBy"] = GlobalVar._CurrentUser;
                    }

                    // BilagsNr must be set before CalcAndUpdateFakTotal, which fetches the totals
                    // by it; Convert.ToInt32 throws here on a non-numeric voucher number.
                    BilagsNr = Convert.ToInt32(tb_proj_BilagsNr.Text);
                    CalcAndUpdateFakTotal();
                    _currentStatus = -1;

                    grid_proj_lines.Enabled = true;


                    // An empty grid gets a first line through Insert_proj_line, and the flags
                    // record this so UdLaesBilag rejects the untouched line changes on unload;
                    // otherwise the active row, or the first row when none is active, is selected
                    // and focused.
                    if (grid_proj_lines.Rows.Count == 0)
                    {
                        _firstAndEmtyStart = true;
                        Insert_proj_line();
                        _moreRows = false;

                    }
                    else
                    {
                        _firstAndEmtyStart = false;
                        _moreRows = true;
                        if (grid_proj_lines.ActiveRow != null)
                        {
                            grid_proj_lines.ActiveRow.Activate();
                            grid_proj_lines.ActiveRow.Selected = true;
                            grid_proj_lines.Focus();
                        }
                        else
                        {
                            grid_proj_lines.Rows[0].Activate();
                            grid_proj_lines.Rows[0].Selected = true;
                            grid_proj_lines.Focus();

                        }
                    }


                }
            }
            else
            {
                MessageBox.Show("Bilaget er låst af " + ilockedby + "!\nDu kan ikke indlæse det, før det bliver frigivet/udlæst!\n\nHvis låsning ikke vises på billede, så prøv at trykke på (Refresh) knap!", "www.taskapp.example",
                                 MessageBoxButtons.OK,
                                 MessageBoxIcon.Error);
            }


        }


        private void LevNr_AfterCloseUp(object sender, EventArgs e)
        {
            // The delivery name, contact and address fields are filled from the debtor picked in
            // cb_proj_LevNr, and the db_conn is disposed after the lookup.
            using (db_conn db = new db_conn())
            {
                try
                {


                    // No selected row or no debtor found makes this throw; the exception is logged
                    // and the fields keep their previous text. Only the first returned row is
                    // used.
                    DataTable _dtDebitorTemp = db_debitor_func.get_debitor_by_debitor_no(cb_proj_LevNr.SelectedRow.Cells["DebitorNr"].Value.ToString(), db.da);
                    tb_proj_LevNavn.Text = _dtDebitorTemp.Rows[0]["Navn"].ToString();
                    tb_proj_LevAtt.Text = _dtDebitorTemp.Rows[0]["Kontakt"].ToString();
                    tb_proj_LevAdr1.Text = _dtDebitorTemp.Rows[0]["Adresse1"].ToString();
                    tb_proj_LevAdr2.Text = _dtDebitorTemp.Rows[0]["Adresse2"].ToString();
                    tb_proj_LevPostNr.Text = _dtDebitorTemp.Rows[0]["PostNr"].ToString();
                    tb_proj_LevBy.Text = _dtDebitorTemp.Rows[0]["Bynavn"].ToString();

                }
                catch (Exception localException4)
                {
                    // The log time text has slashes and spaces replaced by underscores and colons
                    // removed, the same form the other handlers here use.
                    Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "ProjListe.cs LevNr_AfterCloseUp (#_dtDebitorTemp)", localException4, "");
                }
            }

        }


        private void LevNr_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            // Every column of the dropdown is hidden first, then only DebitorNr and Navn are shown
            // at visible positions 1 and 2; j counts those positions.
            int j = 0;
            UltraGridBand _band;
            _band = e.Layout.Bands[0];

            for (int i = 0; i <= (_band.Columns.Count - 1); i++)
            {
                _band.Columns[i].Hidden = true;
                GridFilter.@default = _band.Columns[i];
            }

            j = j + 1;
            _band.Columns["DebitorNr"].Header.Caption = "DebitorNr";
            _band.Columns["DebitorNr"].Width = 70;
            _band.Columns["DebitorNr"].Header.VisiblePosition = j;
            _band.Columns["DebitorNr"].Hidden = false;
            _band.Columns["DebitorNr"].CellAppearance.TextHAlign = HAlign.Left;

            j = j + 1;
            _band.Columns["Navn"].Header.Caption = "Navn";
            _band.Columns["Navn"].Width = 270;
            _band.Columns["Navn"].Header.VisiblePosition = j;
            _band.Columns["Navn"].Hidden = false;
            _band.Columns["Navn"].CellAppearance.TextHAlign = HAlign.Left;

            // Single row selection together with row-select clicks makes one click pick a whole
            // debtor row.
            e.Layout.Override.SelectTypeRow = SelectType.Single;
            e.Layout.Override.CellClickAction = CellClickAction.RowSelect;

        }

        private string GetBetalingsTekst_old(int _betalingsId)
        {
            // Returns the Tekst of the last _dtPayment row whose Nr text equals the id, because
            // the loop does not stop at a match; the empty string when no row matches.
            string _retValTekst = "";
            if (_dtPayment.Rows.Count > 0)
            {
                foreach (DataRow _mydr in _dtPayment.Rows)
                {
                    if (_mydr["Nr"].ToString() == _betalingsId.ToString())
                    {
                        _retValTekst = _mydr["Tekst"].ToString();


                    }
                }
            }
            return _retValTekst;
        }



        //#####################################################################################################################

        private void BeregnLinje()
        {
            // Recomputes Ialt for the active line from Antal, Pris and RabatPct; nothing happens
            // without an active row or when Antal or Pris is blank.
            decimal _rabatPct = new decimal(0);
            decimal _antalTallet = new decimal(0);
            decimal _pris = new decimal(0);
            decimal _sum = new decimal(0);

            if (grid_proj_lines.ActiveRow != null)
            {
                try
                {
                    if (grid_proj_lines.ActiveRow.Cells["Antal"].Text != "" && grid_proj_lines.ActiveRow.Cells["Pris"].Text != "")
                    {
                        try
                        {
                            // A non-numeric RabatPct is logged and the discount stays 0, so the
                            // line is still computed without it.
                            if (grid_proj_lines.ActiveRow.Cells["RabatPct"].Text != "")
                            {
                                _rabatPct = Convert.ToDecimal(grid_proj_lines.ActiveRow.Cells["RabatPct"].Text);
                            }
                        }
                        catch (Exception localException)
                        {
                            Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "ProjListe.cs BeregnLinje (#_rabatPct)", localException, "");
                        }
                        // A non-numeric Antal or Pris throws to the outer catch, which logs it and
                        // leaves Ialt unchanged.
                        _antalTallet = Convert.ToDecimal(grid_proj_lines.ActiveRow.Cells["Antal"].Text);
                        _pris = Convert.ToDecimal(grid_proj_lines.ActiveRow.Cells["Pris"].Text);

                        if (_rabatPct > 0)
                        {
                            // Example: Antal 2, Pris 50.00, RabatPct 15 gives 100.00 - 100.00 /
                            // 100 * 15 = 85.00; a negative percent is ignored like 0.
                            _sum = (_antalTallet * _pris) - (_antalTallet * _pris / 100 * _rabatPct);
                        }
                        else
                        {
                            _sum = _antalTallet * _pris;
                        }
                        _sum = Math.Round(_sum, 2, MidpointRounding.AwayFromZero);
                        grid_proj_lines.ActiveRow.Cells["Ialt"].Value = _sum;

                    }
                }
                catch (Exception localException1)
                {
                    Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "ProjListe.cs BeregnLinje (#BeregnLinje)", localException1, "");
                }
            }



        }


        private bool ValidateDataCellInGrid(UltraGridCell _cell, ref string errormessage)
        {
            // Returns false with errormessage set when the edited cell is refused; without an
            // active row and cell, and for any column other than LeveringsDato and VareNr, it
            // returns true.
            bool _retval = true;
            if (grid_proj_lines.ActiveRow != null && grid_proj_lines.ActiveCell != null)
            {
                string FinansName = "";
                string FinansKonto = "";

                if (_cell.Column.Key == "LeveringsDato")
                {
                    try
                    {
                        string _temp_date = grid_proj_lines.ActiveRow.Cells["LeveringsDato"].Text;
                        DateTime _mydatetemp = new DateTime();

                        // A partly typed masked date is completed from Addrow_date by replacing
                        // each unfilled placeholder. Example: with Addrow_date's day d, month m
                        // and year y, "__-__-____" becomes "__-__-y", then "__-m-y", then "d-m-y"
                        // before the second parse.
                        if (!DateTime.TryParse(_temp_date, out _mydatetemp)) //ingen gyldig dato, men hvad med blank?
                        {
                            _temp_date = _temp_date.Replace("-____", "-" + Addrow_date.Year);
                            _temp_date = _temp_date.Replace("-__-", "-" + Addrow_date.Month + "-");
                            _temp_date = _temp_date.Replace("__-", Addrow_date.Day + "-");

                        }

                        // If the text still does not parse, Addrow_date itself is used, so the
                        // cell always receives a date; both parses follow the current culture.
                        if (!DateTime.TryParse(_temp_date, out _mydatetemp))
                            _mydatetemp = Addrow_date;

                        grid_proj_lines.ActiveRow.Cells["LeveringsDato"].Value = _mydatetemp;


                    }
                    catch
                    {
                        _retval = false;
                        errormessage = "Den tastede dato er ikke lovlig!";
                    }
                }
                else if (_cell.Column.Key == "VareNr")
                {
                    if (_retval)
                    {
                        if (grid_proj_lines.ActiveRow.Cells["LinieType"].Text == "Tekst")
                        {
                            // dvs ingen navn
                        }
                        else if (grid_proj_lines.ActiveRow.Cells["LinieType"].Text == "Vare")
                        {

                            // A non-empty entry is tried as item number, then barcode, then quick
                            // number, and the first hit replaces the cell text with the item's
                            // VareNr, so later checks see a real item number.
                            if (!string.IsNullOrEmpty(grid_proj_lines.ActiveRow.Cells["VareNr"].Text))
                            {

                                DataTable _vare_dt = new DataTable();
                                _vare_dt = DBVareFunc.GetVareByVareNr(grid_proj_lines.ActiveRow.Cells["VareNr"].Text);
                                if (_vare_dt.Rows.Count == 0) _vare_dt = DBVareFunc.GetVareByBarcode(grid_proj_lines.ActiveRow.Cells["VareNr"].Text);
                                if (_vare_dt.Rows.Count == 0) _vare_dt = DBVareFunc.GetVareByQuickNr(grid_proj_lines.ActiveRow.Cells["VareNr"].Text);



                                if (_vare_dt.Rows.Count != 0)
                                {
                                    grid_proj_lines.ActiveRow.Cells["VareNr"].Value = _vare_dt.Rows[0]["VareNr"].ToString();

                                }
                                else
                                {
                                    _retval = false;
                                    errormessage = "Vare findes ikke!";
                                }
                            }

                            // An empty item number on a Vare line is refused with the same message
                            // as an unknown item.
                            if (string.IsNullOrEmpty(grid_proj_lines.ActiveRow.Cells["VareNr"].Text))
                            {
                                _retval = false;
                                errormessage = "Vare findes ikke!";
                            }

                        }
                        else if (grid_proj_lines.ActiveRow.Cells["LinieType"].Text == "Finans")
                        {
                            // On Finans lines this cell holds an account number, which must have a
                            // name, be of type Konto and not be blocked, checked in that order so
                            // only the first failure's message is kept; Tekst and Ressource lines
                            // pass.
                            FinansName = "";
                            FinansName = GetFinanskontoNavn(_cell.Text.ToString());
                            if (FinansName == "")
                            {
                                _retval = false;
                                errormessage = "Konto findes ikke, eller kontonummer mangler ";
                            }
                            if (_retval)
                            {
                                FinansKonto = GetFinanskontoKontoType(_cell.Text.ToString());
                                if (FinansKonto != "Konto")
                                {
                                    _retval = false;
                                    errormessage = "Bogføring ikke tilladt på konti af typen " + FinansKonto;
                                }
                            }
                            if (_retval)
                            {
                                if (GetFinanskontoBlocked(_cell.Text.ToString()))
                                {
                                    _retval = false;
                                    errormessage = "Direkte bogføring ikke tilladt på konto [Spærret] ";
                                }
                            }


                        }
                        else if (grid_proj_lines.ActiveRow.Cells["LinieType"].Text == "Ressource")
                        {

                        }








                    }

                }
                else
                {
                    _retval = true;
                }
            }
            else
            {
                _retval = true;
            }
            return _retval;
        }


        #endregion
    }

}
