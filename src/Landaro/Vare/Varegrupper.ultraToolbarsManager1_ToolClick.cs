/*
 * Runs the toolbar and key handling for a form that lists product groups from the VARGRP table in
 * _dsVaregrp, bound through bs to gridVaregrp and a detail tab. Add and edit enable the field
 * group, switch to tab 1 and leave only save and cancel enabled. Save and cancel go through
 * DoInsertUpdateCancel, then put the toolbar, fields and tab 0 back into browse state. Delete
 * first runs three usage checks on the group number, asks for confirmation and then removes the
 * row both through DoDelete and in the dataset. The validator handler checks the group-number
 * field, and F5 on the account combos loads the account list into _dtKonti and opens a search.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;

namespace Landaro.Vare {
    public partial class VareGrupper : Form
    {
        private void ultraToolbarsManager1_ToolClick(object sender, Infragistics.Win.UltraWinToolbars.ToolClickEventArgs e)
        {
            // The key is lower-cased before matching, so each case label must be written in lower
            // case, whatever casing the tool key has.
            switch (e.Tool.Key.ToLower())
            {
                case "exitform": //EXIT
                    this.Close();
                    break;

                case "delete":       //SLET
                    // DoExport works as a gate for the delete: it starts true, and the first check
                    // that returns false clears it and stores its message. The later checks are
                    // skipped after that, so msgtxt always holds the first reason found.
                    bool DoExport=true;
                    string msgtxt="";

                    // Delete needs both an active row and exactly one selected row. Zero or
                    // several selected rows fall through to the warning below.
                    if (gridVaregrp.ActiveRow!= null && gridVaregrp.Selected.Rows.Count == 1)
                    {
                        if (DoExport == true)
                        {
                            // The GruppeNr cell is turned into text and parsed as an integer. The
                            // check functions treat false as meaning the group is in use.
                            if (VareGruppe_I_DebitorGruppe(Int32.Parse(gridVaregrp.ActiveRow.Cells["GruppeNr"].Value.ToString())) == false)
                            {
                                DoExport = false;
                                // The three blocking messages differ only in what uses the group:
                                // debtor rules, creditor rules or products.
                                msgtxt = "Varegruppe ( [" + gridVaregrp.ActiveRow.Cells["GruppeNr"].Value.ToString() + "] " + gridVaregrp.ActiveRow.Cells["Navn"].Value.ToString() + " kan ikke slettes,\nden indgår i en eller flere debitor konteringsregler!";
                            }
                        }
                        if (DoExport == true)
                        {
                            if (VareGruppe_I_KreditorGruppe(Int32.Parse(gridVaregrp.ActiveRow.Cells["GruppeNr"].Value.ToString())) == false)
                            {
                                DoExport = false;
                                msgtxt = "Varegruppe ( [" + gridVaregrp.ActiveRow.Cells["GruppeNr"].Value.ToString() + "] " + gridVaregrp.ActiveRow.Cells["Navn"].Value.ToString() + " kan ikke slettes,\nden indgår i en eller flere kreditor konteringsregler!";
                            }
                        }
                        if (DoExport == true)
                        { 
                            if (VareGruppe_I_Varekartotek(Int32.Parse(gridVaregrp.ActiveRow.Cells["GruppeNr"].Value.ToString())) == false)
                            {
                                DoExport = false;
                                msgtxt = "Varegruppe ( [" + gridVaregrp.ActiveRow.Cells["GruppeNr"].Value.ToString() + "] " + gridVaregrp.ActiveRow.Cells["Navn"].Value.ToString() + " kan ikke slettes,\nden indgår i en eller flere varer!";
                            }
                        }

                        if (DoExport==true)
                        {
                            DialogResult dr = DialogResult.No;
                            // Button1 (Yes) is the default, so pressing Enter confirms the delete.
                            dr = MessageBox.Show("Vil du slette varegruppe Nr.: ( [" + gridVaregrp.ActiveRow.Cells["GruppeNr"].Value.ToString() + "] Navn: " + gridVaregrp.ActiveRow.Cells["Navn"].Value.ToString() + " ) ?", " www.supplier.example", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
                            if (dr == DialogResult.Yes)
                            {
                                // The row is taken from the binding source's current item, not
                                // from the grid. Its index in the table's Rows collection is what
                                // DoDelete expects.
                                DataRow _aktivrow = ((DataRowView)bs.Current).Row;
                                int _aktivrowindex = _dsVaregrp.Tables["VARGRP"].Rows.IndexOf(_aktivrow);

                                // DoDelete receives the table, the row index and "GruppeNr" as the
                                // key column. The row is removed from the dataset only when it
                                // returns 1, so any other status leaves the local list unchanged.
                                int _status = ToolLib.DbFunctionsAll.DoDelete(_dsVaregrp.Tables["VARGRP"], _aktivrowindex, "GruppeNr");
                                if (_status == 1)
                                {
                                    // The row above is chosen before the delete. For example,
                                    // deleting the row at ListIndex 3 activates row 2, which keeps
                                    // its index because only later rows shift. Deleting the first
                                    // row gives -1, and then no row is activated.
                                    int _next = gridVaregrp.ActiveRow.ListIndex - 1;

                                    _dsVaregrp.Tables["VARGRP"].Rows[_aktivrowindex].Delete();

                                    if (_next >= 0)
                                    {
                                        gridVaregrp.Rows[_next].Activate();
                                        gridVaregrp.Rows[_next].Selected=true;
                                    }
                                    // AcceptChanges turns the deleted row into a real removal, so
                                    // it is not left as a pending deletion. It also accepts any
                                    // other pending changes in the whole dataset.
                                    _dsVaregrp.AcceptChanges();
                                }
                            }
                        }
                        else MessageBox.Show(msgtxt, "www.supplier.example", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    }
                    else
                    {
                        MessageBox.Show("Ingen varegruppe markeret til slet!", "www.supplier.example", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    }
                    // The toolbar returns to browse state on every delete path, including refusal,
                    // a "No" answer and a failed DoDelete.
                    ultraToolbarsManager1.Tools["add"].SharedProps.Enabled = true;
                    ultraToolbarsManager1.Tools["edit"].SharedProps.Enabled = true;
                    ultraToolbarsManager1.Tools["delete"].SharedProps.Enabled = true;
                    ultraToolbarsManager1.Tools["save"].SharedProps.Enabled = false;
                    ultraToolbarsManager1.Tools["cancel"].SharedProps.Enabled = false;

                    break;

                case "add":		//Ny

                    eNr.ReadOnly = true;
                    // The validating handler is detached while the blank row is added and focus
                    // moves, and it is attached again once eNr has focus.
                    ValidatorVareGruppe.Validating -= new Infragistics.Win.Misc.ValidatingHandler(this.ValidatorVareGruppe_Validating);

                    ultraToolbarsManager1.Tools["add"].SharedProps.Enabled = false;
                    ultraToolbarsManager1.Tools["edit"].SharedProps.Enabled = false;
                    ultraToolbarsManager1.Tools["delete"].SharedProps.Enabled = false;
                    ultraToolbarsManager1.Tools["save"].SharedProps.Enabled = true;
                    ultraToolbarsManager1.Tools["cancel"].SharedProps.Enabled = true;

                    // Tab index 1 holds the edit fields. SelectedTab and ActiveTab are both set so
                    // the tab control shows and activates the same page.
                    if (tcVareGruppe.SelectedTab.Index != 1)
                    {
                        tcVareGruppe.SelectedTab = tcVareGruppe.Tabs[1];
                        tcVareGruppe.ActiveTab = tcVareGruppe.Tabs[1];
                    }

                    ToolLib.DbFunctionsAll.SetMemGroupEnable(gbVareGruppe, "enable");

                    // The new row has the active company, a null GruppeNr that the user must fill
                    // in, empty texts and a decimal Avance of 0.00.
                    DataRow nyrowKonti = _dsVaregrp.Tables["VARGRP"].NewRow();
                    nyrowKonti["Company"] = Landaro.Utilities.GlobalVar.ActiveId;
                    nyrowKonti["GruppeNr"] = DBNull.Value;
                    nyrowKonti["Navn"] = "";
                    nyrowKonti["Bemærkning"]="";
                    nyrowKonti["Avance"] =0.00m;
                    // Adding the row to the bound table makes it the last grid row, which the
                    // following lines rely on when they activate Rows[Count - 1].
                    _dsVaregrp.Tables["VARGRP"].Rows.Add(nyrowKonti);

                    //Sæt focus i ny række
                    gridVaregrp.Rows[gridVaregrp.Rows.Count - 1].Activate();
                    gridVaregrp.Rows[gridVaregrp.Rows.Count - 1].Selected = true;
                    gridVaregrp.Refresh();

                    eNr.Focus();
                    // Select(0, 0) puts the caret at the start of eNr with no text selected.
                    eNr.Select(0, 0);
                    ValidatorVareGruppe.Validating += new Infragistics.Win.Misc.ValidatingHandler(this.ValidatorVareGruppe_Validating);
                    this.Refresh();
                    break;

                case "save":
                    // Nothing is saved and edit mode stays on unless every validated control
                    // passes, including the duplicate check in ValidatorVareGruppe_Validating.
                    if (this.ValidatorVareGruppe.Validate(true, true).IsValid)
                    {
                        Cursor.Current = Cursors.WaitCursor;

                        DataRow _aktivrow = ((DataRowView)bs.Current).Row;
                        int _aktivrowindex = _dsVaregrp.Tables["VARGRP"].Rows.IndexOf(_aktivrow);

                        int _currpos = bs.Position;

                        // Company and GruppeNr are passed as one pipe-separated key list. The
                        // browse-state reset below runs whatever status the call returns.
                        int _status = ToolLib.DbFunctionsAll.DoInsertUpdateCancel("save", bs, _dsVaregrp, "VARGRP", 0, false, "Company|GruppeNr");

                        ultraToolbarsManager1.Tools["add"].SharedProps.Enabled = true;
                        ultraToolbarsManager1.Tools["edit"].SharedProps.Enabled = true;
                        ultraToolbarsManager1.Tools["delete"].SharedProps.Enabled = true;
                        ultraToolbarsManager1.Tools["save"].SharedProps.Enabled = false;
                        ultraToolbarsManager1.Tools["cancel"].SharedProps.Enabled = false;
                        eNr.ReadOnly = true;

                        ToolLib.DbFunctionsAll.SetMemGroupEnable(gbVareGruppe, "");

                        // After a save the form goes back to tab 0, the list view.
                        if (tcVareGruppe.SelectedTab.Index == 1)
                        {
                            tcVareGruppe.SelectedTab = tcVareGruppe.Tabs[0];
                            tcVareGruppe.ActiveTab = tcVareGruppe.Tabs[0];
                        }

                        this.Refresh();
                    }
                    break;

                // Edit uses the same toolbar and tab switch as add but adds no row. eNr stays
                // read-only so an existing group keeps its number, and focus goes to eNavn.
                case "edit":		//Redigér
                    ToolLib.DbFunctionsAll.SetMemGroupEnable(gbVareGruppe, "enable");

                    ultraToolbarsManager1.Tools["add"].SharedProps.Enabled = false;
                    ultraToolbarsManager1.Tools["edit"].SharedProps.Enabled = false;
                    ultraToolbarsManager1.Tools["delete"].SharedProps.Enabled = false;
                    ultraToolbarsManager1.Tools["save"].SharedProps.Enabled = true;
                    ultraToolbarsManager1.Tools["cancel"].SharedProps.Enabled = true;

                    if (tcVareGruppe.SelectedTab.Index != 1)
                    {
                        tcVareGruppe.SelectedTab = tcVareGruppe.Tabs[1];
                        tcVareGruppe.ActiveTab = tcVareGruppe.Tabs[1];
                    }

                    eNr.ReadOnly=true;
                    eNavn.Focus();
                    eNavn.Select(0, 0);
                    break;

                case "cancel":		//Fortryd
                    // Validation on eNr is turned off while the edits are discarded, because its
                    // RetainFocusOnError setting could otherwise hold focus on an invalid number.
                    // It is turned back on at the end of the case.
                    eNr.CausesValidation = false;

                    int status = ToolLib.DbFunctionsAll.DoInsertUpdateCancel("Cancel", bs, _dsVaregrp, "VARGRP", 0, false, "Company|GruppeNr");

                    ultraToolbarsManager1.Tools["add"].SharedProps.Enabled = true;
                    ultraToolbarsManager1.Tools["edit"].SharedProps.Enabled = true;
                    ultraToolbarsManager1.Tools["delete"].SharedProps.Enabled = true;
                    ultraToolbarsManager1.Tools["save"].SharedProps.Enabled = false;
                    ultraToolbarsManager1.Tools["cancel"].SharedProps.Enabled = false;
                    eNr.ReadOnly = true;

                    ToolLib.DbFunctionsAll.SetMemGroupEnable(gbVareGruppe, "");

                    ValidatorVareGruppe.Validate(false);

                    if (tcVareGruppe.SelectedTab.Index == 1)
                    {
                        tcVareGruppe.SelectedTab = tcVareGruppe.Tabs[0];
                        tcVareGruppe.ActiveTab = tcVareGruppe.Tabs[0];
                    }

                    this.Refresh();
                    eNr.CausesValidation = true;
                    break;

                case "export":
                    Landaro.GemDocuments.GemFileExport fe = new Landaro.GemDocuments.GemFileExport();
                    // The export dialog gets a copy of the table's structure and data, so nothing
                    // done in the dialog reaches the bound VARGRP table. ShowDialog blocks until
                    // the dialog closes.
                    fe._dtOutPutData = _dsVaregrp.Tables["VARGRP"].Copy();
                    fe.Text = "Eksport af varegrupper til CSV fil!";
                    fe.ShowDialog();
                    break;
                }
            }
    

        /// <summary>
        /// A double-click only moves to the detail tab; it does not enter edit mode. Rows whose
        /// Index is -1 are ignored.
        /// </summary>
        private void gridVaregrp_DoubleClickRow(object sender, Infragistics.Win.UltraWinGrid.DoubleClickRowEventArgs e)
        {
            if (gridVaregrp.ActiveRow != null && gridVaregrp.ActiveRow.Index != -1)
            {
                if (tcVareGruppe.SelectedTab.Index != 1)
                {
                    tcVareGruppe.SelectedTab = tcVareGruppe.Tabs[1];
                    tcVareGruppe.ActiveTab = tcVareGruppe.Tabs[1];
                }
            }
        }

        private void VareGrupper_KeyDown(object sender, KeyEventArgs e)
        {
            // Key presses are forwarded, together with the form's Name, to the shared shortcut
            // handler, which decides what each key does.
            Utilities.shortcuts sc = new Utilities.shortcuts();
            sc.name = this.Name;
            sc.keys_pressed = e;
            Utilities.shortcuts.run_general_shortcuts(sc);
        }

        /// <summary>
        /// Returns the validator's settings for the given control. Only eNr gets integer type,
        /// required input, focus kept on error and a balloon tip. Any other control's settings are
        /// returned unchanged.
        /// </summary>
        private Infragistics.Win.Misc.ValidationSettings CreateOperatorCondition(Control theControl)
        {
            //Add ValidationSettings for specified control
            Infragistics.Win.Misc.ValidationSettings validationSettings1 = this.ValidatorVareGruppe.GetValidationSettings(theControl);

            if (theControl.Name == eNr.Name)
            {
                //Customising certain controls requirements
                validationSettings1.NotificationSettings.Action = Infragistics.Win.Misc.NotificationAction.ErrorProviderAndBalloonTip;
                validationSettings1.DataType = typeof(int);
                validationSettings1.IsRequired = true;
                validationSettings1.RetainFocusOnError = true;
            }
            return validationSettings1;
        }

		#region Allerede oprettet Varegruppe
        /// <summary>
        /// Returns true when looking up the group id gives at least one row. Any exception also
        /// returns true, so a failed lookup counts as an existing group. The row count is never
        /// negative, so the two branches cover every outcome.
        /// </summary>
        private static bool IsVareGruppeOprettet(Int32 _gruppeId)
        {
            bool IsGruppeFound = false;
            try
            {
                //Database Henter varegruppe data
                System.Data.DataTable dtVaregrp = Landaro.DAL.DBVaregrupperFunc.GetVaregruppeById(_gruppeId);
                if (dtVaregrp.Rows.Count == 0)
                {
                    IsGruppeFound = false;
                }
                else if (dtVaregrp.Rows.Count > 0)
                {
                    IsGruppeFound = true; 
                }
            }
            catch
            {
                IsGruppeFound = true;
            }
            return IsGruppeFound;
        }
		#endregion

        /// <summary>
        /// TryParse leaves _vareGruppeNr at 0 when eNr holds no number. Only the eNr control is
        /// handled, and only while eNavn is editable or disabled. Type and empty-value errors get
        /// their own texts. Otherwise, if eNr is writable and the value is valid so far, an
        /// existing group number is marked invalid, which blocks a duplicate.
        /// </summary>
        private void ValidatorVareGruppe_Validating(object sender, Infragistics.Win.Misc.ValidatingEventArgs e)
        {
            Int32 _vareGruppeNr=0;
            Int32.TryParse(eNr.Text, out _vareGruppeNr);

            if ((e.Control.Name == eNr.Name && eNavn.ReadOnly != true) || (e.Control.Name == eNr.Name && eNavn.Enabled == false))
            {
                if (e.Status == Infragistics.Win.Misc.ValidationStatus.InvalidValue)
                {
                    e.ValidationSettings.NotificationSettings.Caption = "Værdi skal være tal!";
                    e.ValidationSettings.NotificationSettings.Text = "Ulovlig gruppenummer";
                }
                else if (e.Status == Infragistics.Win.Misc.ValidationStatus.NullValue)
                {
                    e.ValidationSettings.NotificationSettings.Caption = "Værdi skal udfyldes!";
                    e.ValidationSettings.NotificationSettings.Text = "Dette felt skal være udfyldt med en værdi";
                }
                else if (eNr.ReadOnly != true && e.IsValid == true && Landaro.Functions.Validatecontent.ValidateVareGruppeExist(_vareGruppeNr) == true)
                {
                    e.IsValid = false;
                    e.ValidationSettings.NotificationSettings.Caption = "Varegruppe finde i forvejen!!";
                    e.ValidationSettings.NotificationSettings.Text = "Varegruppe " + eNr.Text + " findes i forvejen, kan ikke oprettes igen!";
                } 
            }
        }

        /// <summary>
        /// F5 on a writable account combo shows a wait form while accounts load. The list is
        /// fetched only while _dtKonti is empty, so later presses reuse the cached table. The
        /// search runs on the KontoNr column, and the combo text changes only when the search
        /// returns OK with a non-empty result.
        /// </summary>
        private void account_KeyDown(object sender, KeyEventArgs e)
        {
            Infragistics.Win.UltraWinGrid.UltraCombo _kto = (Infragistics.Win.UltraWinGrid.UltraCombo)sender;

            if (e.KeyCode == Keys.F5 && _kto.ReadOnly == false)
            {
                _runWaitForm = new SplashScreen.CWaitFormSmall();
                _runWaitForm.Show();
                _runWaitForm.Apptext(Application.ProductName, "Version: " + Application.ProductVersion + " ... " + ToolLib.MyAssemblyInfo.Copyright, 100);

                _runWaitForm.settext1("Indlæser.. [ Konti ]..", 100);
                if (_dtKonti.Rows.Count == 0) _dtKonti = Landaro.DAL.DBFinansKontiFunc.GetAllFianskontiList();
                _runWaitForm.settext1("Indlæser.. Succesfuldt..  [ 'ok' ]", 100);

                _runWaitForm.CloseWaitForm(200);
                _runWaitForm.Dispose();

                // A new DialogResult already equals None; the next line sets it again before it is
                // passed by ref to the search.
                DialogResult _status = new DialogResult();
                _status = DialogResult.None;
                string _result = Landaro.Functions.F5_search.search_of_accounts(_dtKonti, _kto.Text, ref _status, "KontoNr");
                if (_status == DialogResult.OK)
                {
                    if (_result != "")  _kto.Text = _result;
                }
                
            }
        }

        /// <summary>
        /// Works the same as account_KeyDown and shares the same _dtKonti cache, but searches the
        /// Beskrivelse column instead of KontoNr.
        /// </summary>
        private void account_text_KeyDown(object sender, KeyEventArgs e)
        {
            Infragistics.Win.UltraWinGrid.UltraCombo _kto = (Infragistics.Win.UltraWinGrid.UltraCombo)sender;

            if (e.KeyCode == Keys.F5 && _kto.ReadOnly == false)
            {
                _runWaitForm = new SplashScreen.CWaitFormSmall();
                _runWaitForm.Show();
                _runWaitForm.Apptext(Application.ProductName, "Version: " + Application.ProductVersion + " ... " + ToolLib.MyAssemblyInfo.Copyright, 100);

                _runWaitForm.settext1("Indlæser.. [ Konti ]..", 100);
                if (_dtKonti.Rows.Count == 0) _dtKonti = Landaro.DAL.DBFinansKontiFunc.GetAllFianskontiList();
                _runWaitForm.settext1("Indlæser.. Succesfuldt..  [ 'ok' ]", 100);

                _runWaitForm.CloseWaitForm(200);
                _runWaitForm.Dispose();

                DialogResult _status = new DialogResult();
                _status = DialogResult.None;

                string _result = Landaro.Functions.F5_search.search_of_accounts(_dtKonti, _kto.Text, ref _status, "Beskrivelse");
                if (_status == DialogResult.OK)
                {
                    if (_result != "")  _kto.Text = _result;
                }

            }
        }

        private void gridVaregrp_KeyDown(object sender, KeyEventArgs e)
        {
            // Pressing Delete on an active grid row is marked as handled, so the grid is told not
            // to process that key. Rows are removed through the toolbar delete path instead.
            if (e.KeyCode == Keys.Delete && gridVaregrp.ActiveRow != null && gridVaregrp.ActiveRow.Index != -1) e.Handled = true;
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // The components container is released only on an explicit Dispose call, not from the
            // finalizer path.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

    }
}
