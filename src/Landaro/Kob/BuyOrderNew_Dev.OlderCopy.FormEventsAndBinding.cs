/*
 * Handles keyboard shortcuts, the Shown and FormClosing lifecycle, and data binding for a form
 * that lists documents in gridBilag. On the tab with index 2, Ctrl+A, Ctrl+D and Ctrl+K fill the
 * delivery address fields from an address picker, a debitor search or a kreditor search, and every
 * key press then goes to the general shortcut handler. Shown closes the form unless _loadFormOk is
 * true; otherwise it closes the wait form, activates the first row and stores the grid layout.
 * BindingTable and BindingLines remove the old bindings and then bind the header and line controls
 * to _bsHoved and _bsLines, so both sources must be assigned before either method runs.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;

using Landaro.DAL;
using Landaro.Reports;
using Landaro.Parameters;
using GlobalCacheAll;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinStatusBar;
using Infragistics.Win.UltraWinSchedule;
using Landaro.BusinessLogic;
using Landaro.ThirdParty.DotNetBarcode;
using Landaro.ThirdParty.CustomMessage_and_sendOutlook;
using FastReport;
using GlobalCode;
using ToolLib;
using System.Net.Mail;
using LandaroUtilitiesManager;
using Landaro.Utilities;
using Landaro.Functions;
using Landaro.Mailservice;
using Landaro.MailService;

namespace Landaro.Kob
{
    public partial class BuyOrderNew_Dev : Form
    {
        private int BilagsNr = 0;
        /// <summary>
        /// Shown calls settext1, CloseWaitForm and Dispose on this wait form when _loadFormOk is
        /// true, so it must hold an instance by then; after Shown it is disposed and must not be
        /// used again.
        /// </summary>
        public SplashScreen.CWaitFormSmall _runWaitForm;

        /// <summary>
        /// The selected tab index decides behaviour elsewhere: index 2 enables the delivery address
        /// shortcuts, and index 0 makes FormClosing call FindCloseLockedAnnex instead of offering
        /// to unlock the active document.
        /// </summary>
        private Infragistics.Win.UltraWinTabControl.UltraTabControl mcTab;
        /// <summary>
        /// The active row's cells FakKundeNr, Locked, LockedBy, BilagsNr and FakKundeNavn are read
        /// by the key and closing handlers, so the grid's data must contain those columns.
        /// </summary>
        private Infragistics.Win.UltraWinGrid.UltraGrid gridBilag;
        private Infragistics.Win.Misc.UltraGroupBox gbDebinfo;
        private UltraTextEditor tbFakLand;
        private UltraTextEditor tbAlfa1;
        private UltraComboEditor cbOrdreStatus;
        private UltraTextEditor tbKundeRef;
        private UltraComboEditor cbBilagsType;
        private UltraCombo cbPrisKode;
        private UltraTextEditor tbOrdreReference;
        private UltraCalendarCombo cbLevDato;
        private UltraTextEditor tbBilagsnr;
        private UltraTextEditor tbFakBy;
        private UltraTextEditor tbFakPostNr;
        private UltraTextEditor tbFakAdr2;
        private UltraTextEditor tbFakAdr1;
        private UltraTextEditor tbFakAtt;
        private UltraTextEditor tbFakNavn;
        private UltraCalendarCombo cbForfald;
        private UltraCalendarCombo cbBilagsDato;
        private UltraCombo cbBetaling;
        private UltraCombo cbFakKundeNr;
        private UltraGroupBox gbTotaler;
        private UltraTextEditor tbSubtotal;
        private UltraTextEditor tbTotal;
        private UltraTextEditor tbMoms;
        private UltraTextEditor tbMomsPct;
        private UltraTextEditor tbMomspligtigt;
        private UltraTextEditor tbFragt;
        private UltraTextEditor tbBundRabatPct;
        private UltraTextEditor tbEksterntBilagsNr;
        private Panel pLinjer;
        private UltraTextEditor tbLinjeFaktureret;
        private UltraTextEditor tbLinjeMomsBelob;
        private UltraTextEditor tbLinjeMomsProcent;
        private UltraTextEditor tbLinjeMomsPligtigBelob;
        private UltraGroupBox gbDebinfoLev;
        private UltraTextEditor tbEanFinKonto;
        private UltraTextEditor tbRabatblb;
        private UltraTextEditor tbEankontakt;
        private UltraTextEditor tbEAN;
        private CheckBox cb_PDFFak;
        private TextBox eCompany;
        private UltraCombo cbLevNr;
        private ComboBox cbLevering;
        private UltraTextEditor tbFIK_ID;
        private UltraTextEditor tbCreditorNoOCR;
        private UltraCombo cbIndbetalArt;
        private UltraTextEditor tbBankRegNr;
        private UltraTextEditor tbBankSWITFT;
        private UltraTextEditor tbBankIBAN;
        private UltraTextEditor tbBankkonto;
        private UltraTextEditor tbBankNavn;
        private UltraGroupBox gbPage2;
        private UltraTextEditor tbLevBy;
        private UltraTextEditor tbLevPostNr;
        private UltraTextEditor tbLevAdr2;
        private UltraTextEditor tbLevAdr1;
        private UltraTextEditor tbLevAtt;
        private UltraTextEditor tbLevNavn;
        private UltraCheckEditor cbDanOCRLinje;
        private UltraTextEditor tbValutaInvoice;
        private UltraTextEditor tbRound;
        private UltraComboEditor cb_order_processing;
        private UltraCombo cbDim;
        private UltraCheckEditor cb_use_total_check;
        private UltraTextEditor tbx_total_check_value;
        private UltraTextEditor tbx_ship_to_id;
        private UltraCombo cb_vat_code;
        private UltraTextEditor tbx_scan_id;
        private UltraGroupBox gb_emailadr;
        private UltraTextEditor tbx_email_p_delivery_note;
        private UltraTextEditor tbx_email_p_requisition;
        private UltraTextEditor tbx_email_p_request;
        private UltraTextEditor tbx_email_p_default;

        /// <summary>
        /// Opens one db_conn per key press, named after the form and disposed by the using block,
        /// and passes its da to the address lookups. The delivery address shortcuts are tried
        /// first, and then the general shortcuts run for every key, including keys already handled
        /// here.
        /// </summary>
        private void BuyOrderNew_Dev_KeyDown(object sender, KeyEventArgs e)
        {
            using (db_conn dbc = new db_conn(this.Name))
            {
                #region

                // The shortcuts apply only when the tab with index 2 is selected and the focused
                // control's Name starts with "tbLev", for example tbLevNavn or tbLevPostNr;
                // tbx_ship_to_id does not match that prefix.
                if (mcTab.SelectedTab.Index == 2)
                {
                    if (this.ActiveControl.Name.StartsWith("tbLev")) // debitor leveringsadresse
                    {
                        #region

                        if (e.Control && e.KeyCode == Keys.A)
                        {
                            // Ctrl+A needs both an editable delivery name field and an active
                            // document row, because the row's FakKundeNr is passed to the address
                            // picker together with "kreditor" and -1.
                            if (!tbLevNavn.ReadOnly && gridBilag.ActiveRow != null)
                            {
                                AddressesForm addrF = new AddressesForm(gridBilag.ActiveRow.Cells["FakKundeNr"].Value.ToString(), "kreditor", -1);

                                DialogResult dr = addrF.ShowDialog();
                                if (dr == System.Windows.Forms.DialogResult.OK)
                                {
                                    // The dialog may return OK with no row active in its grid; in
                                    // that case the message below is shown and no field changes.
                                    if (addrF.gridDebitor.ActiveRow != null)
                                    {
                                        // The picker only supplies the selected addresse_id; the
                                        // full address is then loaded from the database through
                                        // the form's connection.
                                        DataTable adresse = db_addresses_func.get_addresse_by_id(addrF.gridDebitor.ActiveRow.Cells["addresse_id"].Value.ToString(), "kreditor", dbc.da);

                                        try
                                        {
                                            // Fields are filled only when exactly one address row
                                            // comes back, so zero or several matches leave the
                                            // delivery fields unchanged.
                                            if (adresse.Rows.Count == 1)
                                            {
                                                tbLevNavn.Focus();
                                                tbLevNavn.SelectAll();
                                                tbLevNavn.Text = adresse.Rows[0]["name"].ToString();
                                                tbLevAdr1.Text = adresse.Rows[0]["addr_1"].ToString();
                                                tbLevAdr2.Text = adresse.Rows[0]["addr_2"].ToString();
                                                tbLevPostNr.Text = adresse.Rows[0]["zipcode"].ToString();
                                                tbLevBy.Text = adresse.Rows[0]["city"].ToString();
                                                tbLevAtt.Text = adresse.Rows[0]["att"].ToString();
                                                // Only this shortcut copies a ship_to_id from the
                                                // chosen address; the debitor and kreditor searches
                                                // clear it instead.
                                                tbx_ship_to_id.Text = adresse.Rows[0]["ship_to_id"].ToString();                                       
                                                // Focusing and selecting again after the writes
                                                // leaves the cursor in the name field with the new
                                                // name selected.
                                                tbLevNavn.Focus();
                                                tbLevNavn.SelectAll();
                                            }
                                        }
                                        catch (Exception ep)
                                        {
                                        }
                                    }
                                    else
                                    {
                                        MessageBox.Show("Leveringsadresse fejl. Prøv igen!", "www.landaro.dk", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                                    }
                                }
                                // A form shown with ShowDialog is not disposed when it closes, so
                                // it is disposed here whatever the dialog returned.
                                addrF.Dispose();
                            }
                            else
                            {
                                // Shown when the delivery name field is read-only or no document
                                // row is active.
                                MessageBox.Show("Debitor fakturaadresse, skal vælges før leveringsadresse kan vælges!", "www.landaro.dk", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                            }
                        }
                        //###################################
                        //# search back debitor leveringsadresse #
                        //###################################
                        else if (e.Control && e.KeyCode == Keys.D)
                        {
                            // Unlike Ctrl+A, this branch checks only that the name field is
                            // editable and does not need an active document row.
                            if (!tbLevNavn.ReadOnly)
                            {
                                DataTable dtbl = new DataTable();
                                // All debitors, whatever their active status, are loaded before
                                // the search so the chosen number can be looked up in this table
                                // without another query.
                                dtbl = db_debitor_func.get_all_debitor(active_status.all, null, dbc.da);
                                DialogResult svr = new DialogResult(); // hvis der klikkes på OK returneres værdien

                                // The search writes the dialog result into svr by reference and
                                // returns the chosen debitor number as a string.
                                string ret_hent_ustandsat = F5_search.search_of_debitor("", ref svr, "ButOrderNew.cs");
                                if (svr == System.Windows.Forms.DialogResult.OK) // kun når der klikkes på >OK< I boksen, returneres valgt værdi
                                {
                                    if (!string.IsNullOrEmpty(ret_hent_ustandsat))
                                    {
                                        DataView dv = dtbl.DefaultView;
                                        // Single quotes are doubled to fit the RowFilter string
                                        // literal, so a chosen number A'B becomes the filter
                                        // DebitorNr = 'A''B'.
                                        dv.RowFilter = "DebitorNr = '" + ret_hent_ustandsat.Replace("'", "''") + "'";
                                        // If the filter matches no row, Rows[0] throws and the
                                        // catch leaves the fields as they were, apart from the
                                        // focus change.
                                        DataTable adresse = dv.ToTable();

                                        try
                                        {
                                            tbLevNavn.Focus();
                                            tbLevNavn.SelectAll();
                                            tbLevNavn.Text = adresse.Rows[0]["Navn"].ToString();
                                            tbLevAdr1.Text = adresse.Rows[0]["Adresse1"].ToString();
                                            tbLevAdr2.Text = adresse.Rows[0]["Adresse2"].ToString();
                                            tbLevPostNr.Text = adresse.Rows[0]["PostNr"].ToString();
                                            tbLevBy.Text = adresse.Rows[0]["Bynavn"].ToString();
                                            tbLevAtt.Text = adresse.Rows[0]["Kontakt"].ToString();
                                            // The ship-to id is cleared so that an id from an
                                            // earlier picked address does not stay with this
                                            // debitor address.
                                            tbx_ship_to_id.Text = "";
                                           
                                            tbLevNavn.Focus();
                                            tbLevNavn.SelectAll();
                                        }
                                        catch (Exception ep)
                                        {
                                        }
                                    }
                                }
                            }
                            else
                            {
                                MessageBox.Show("Debitor fakturaadresse, skal vælges før leveringsadresse kan vælges!", "www.landaro.dk", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                            }
                        }
                        //###############################
                        //# search back kreditor number #
                        //###############################
                        else if (e.Control && e.KeyCode == Keys.K)
                        {
                            if (!tbLevNavn.ReadOnly)
                            {
                                // Ctrl+K uses the kreditor list in the same way: it is loaded
                                // first, searched on KreditorNr, and filtered to the chosen row,
                                // with the same address column names as the debitor table.
                                DBKreditor kreditor = new DBKreditor();
                                DataTable list = new DataTable();
                                list = kreditor.GetKreditor();
                                DialogResult svr = new DialogResult(); // hvis der klikkes på OK returneres værdien

                                string ret_hent_ustandsat = F5_search.search_of_creditors(list, "", ref svr, "KreditorNr");
                                if (svr == System.Windows.Forms.DialogResult.OK) // kun når der klikkes på >OK< I boksen, returneres valgt værdi
                                {
                                    if (ret_hent_ustandsat != "")
                                    {
                                        try
                                        {
                                            DataView dv = list.DefaultView;
                                            // The same quote doubling as in the debitor filter
                                            // keeps a chosen number with an apostrophe from ending
                                            // the filter literal.
                                            dv.RowFilter = "KreditorNr = '" + ret_hent_ustandsat.Replace("'", "''") + "'";
                                            DataTable adresse = dv.ToTable();
                                            
                                            tbLevNavn.Focus();
                                            tbLevNavn.SelectAll();
                                            tbLevNavn.Text = adresse.Rows[0]["Navn"].ToString();
                                            tbLevAdr1.Text = adresse.Rows[0]["Adresse1"].ToString();
                                            tbLevAdr2.Text = adresse.Rows[0]["Adresse2"].ToString();
                                            tbLevPostNr.Text = adresse.Rows[0]["PostNr"].ToString();
                                            tbLevBy.Text = adresse.Rows[0]["Bynavn"].ToString();
                                            tbLevAtt.Text = adresse.Rows[0]["Kontakt"].ToString();
                                            tbx_ship_to_id.Text = "";
                                            tbLevNavn.Focus();
                                            tbLevNavn.SelectAll();
                                        }
                                        catch (Exception ep)
                                        {
                                        }
                                    }
                                }
                            }
                            else
                            {
                                MessageBox.Show("Kreditor fakturaadresse, skal vælges før leveringsadresse kan vælges!", "www.landaro.dk", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                            }
                        }
                        #endregion
                    }
                }
                #endregion

                // The general handler gets the form name with every "_Dev" removed, so a ThisName
                // of "BuyOrderNew_Dev" is passed as "BuyOrderNew". ThisName must be set before any
                // key press, because Replace on null throws.
                shortcuts shc = new shortcuts();
                shc.name = ThisName.Replace("_Dev","");
                shc.keys_pressed = e;
                    shortcuts.run_general_shortcuts(shc);
            }
        }

        /// <summary>
        /// Holds the form caption as it was once loading succeeded, captured at the end of a
        /// successful Shown.
        /// </summary>
        public string _thisFormText;

        /// <summary>
        /// Runs once the form is first displayed. A failed load closes the form at once and
        /// returns, so the wait form, selection and layout steps run only after a successful load.
        /// </summary>
        private void BuyOrderNew_Dev_Shown(object sender, EventArgs e)
        {
            if (!_loadFormOk)
            {
                this.Close();
                return;
            }
            else if (_loadFormOk)
            {
                _runWaitForm.settext1("Indlæser.. Succesfuldt..  [ 'ok' ]", 200);

                _runWaitForm.CloseWaitForm(200);
                _runWaitForm.Dispose();

                // Clearing the selection and the active row first means that only the first row
                // ends up selected. An empty grid is left with no active row.
                gridBilag.Selected.Rows.Clear();
                gridBilag.ActiveRow = null;

                if (gridBilag.Rows.Count > 0)
                {
                    gridBilag.Rows[0].Activate();
                    gridBilag.Rows[0].Selected = true;
                }

                _thisFormText = this.Text;
            }
            // The layout is saved as bytes after the first row is activated, and the filter row
            // then gets focus on the FakKundeNavn column.
            grid_display = ultragrid.get_displaylayout(gridBilag);
            ultragrid.set_filter_focus(gridBilag, "FakKundeNavn");
        }
        
        /// <summary>
        /// The grid's display layout as returned by ultragrid.get_displaylayout during Shown; it
        /// stays null if the load failed.
        /// </summary>
        private byte[] grid_display;
                
        /// <summary>
        /// The sender is this form, so when its Tag is null it is set to "CloseFormNow" and the
        /// unlock prompt below is skipped. The prompt only appears when Tag already held some other
        /// value. Closing is never cancelled here.
        /// </summary>
        private void BuyOrderNew_Dev_FormClosing(object sender, FormClosingEventArgs e)
        {
            Form frm = (Form)sender;
            if (frm.Tag == null)
            {
                this.Tag = "CloseFormNow";
            }

            // On the tab with index 0, FindCloseLockedAnnex runs whatever the Tag holds.
            if (mcTab.SelectedTab.Index == 0) //items
            {
                FindCloseLockedAnnex();
            }
            else if (mcTab.SelectedTab.Index != 0 && frm.Tag.ToString() != "CloseFormNow")
            {
                if (gridBilag.ActiveRow != null && gridBilag.ActiveRow.Index != -1)
                {
                    //tjekker om ikke dette bilag er redigeret af en anden og stadig låst til denne sesion
                    bool bilag_is_locked;
                    // The Locked cell is parsed from its text, so an empty or DBNull cell, or any
                    // text other than true or false, counts as not locked and gives no prompt.
                    bool.TryParse(gridBilag.ActiveRow.Cells["Locked"].Value.ToString(), out bilag_is_locked);

                    if (bilag_is_locked)
                    {
                        // Only a lock held by the current user leads to the prompt; documents
                        // locked by other users are left alone.
                        if (gridBilag.ActiveRow.Cells["LockedBy"].Value.ToString() == GlobalVar._CurrentUser)
                        {
                            DialogResult dr = new DialogResult();

                            dr = MessageBox.Show("Bilaget " + gridBilag.ActiveRow.Cells["BilagsNr"].Value + " - " + gridBilag.ActiveRow.Cells["FakKundeNavn"].Value + " er låst til dig som bruger!" + "\n" + "andre brugere vil ikke kunne tilgå bilaget, hvis du efterlader det låst" + "\n\n" + "Skal det låses op?", "www.landaro.dk", MessageBoxButtons.YesNo, MessageBoxIcon.Question);

                            if (dr == DialogResult.Yes)
                            {
                                // UdLaesBilag(false) runs only on Yes; on No the document stays
                                // locked and the form still closes.
                                UdLaesBilag(false);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Changes only the first binding in the control's collection, so it must be called after
        /// that binding has been added. The format follows the current culture, so 1234.5 shows as
        /// 1,234.50 with English separators and as 1.234,50 with Danish ones.
        /// </summary>
        private void FormatBoundUltraTextEditor(UltraTextEditor _thisTextBox)
        {
            _thisTextBox.DataBindings[0].FormattingEnabled = true;
            _thisTextBox.DataBindings[0].FormatString = "#,##0.00";
        } 

        /// <summary>
        /// Source for every header binding made in BindingTable; each bound column name must exist
        /// in its data, otherwise Add throws.
        /// </summary>
        private System.Windows.Forms.BindingSource _bsHoved;

        /// <summary>
        /// Existing bindings are removed from the five group boxes first, because adding a second
        /// binding for the same property of a control throws. Each ReadValue pushes the current
        /// source value into the control at once. Any exception stops the remaining bindings and is
        /// only shown as a message.
        /// </summary>
        private void BindingTable()
        {
            try
            {
                ToolLib.DbFunctionsAll.ClearBindingInControl(gbDebinfo);
                ToolLib.DbFunctionsAll.ClearBindingInControl(gbDebinfoLev);
                ToolLib.DbFunctionsAll.ClearBindingInControl(gbTotaler);
                ToolLib.DbFunctionsAll.ClearBindingInControl(gbPage2);
                ToolLib.DbFunctionsAll.ClearBindingInControl(gb_emailadr);

                eCompany.DataBindings.Add("Text", _bsHoved, "Company").ReadValue();

                cbFakKundeNr.DataBindings.Add("Text", _bsHoved, "FakKundeNr").ReadValue();

                tbFakNavn.DataBindings.Add("Text", _bsHoved, "FakKundeNavn").ReadValue();

                tbFakAtt.DataBindings.Add("Text", _bsHoved, "FakKundeAtt").ReadValue();

                tbFakAdr1.DataBindings.Add("Text", _bsHoved, "FakKundeAdr1").ReadValue();

                tbFakAdr2.DataBindings.Add("Text", _bsHoved, "FakKundeAdr2").ReadValue();

                tbFakPostNr.DataBindings.Add("Text", _bsHoved, "FakKundePostNr").ReadValue();

                tbFakBy.DataBindings.Add("Text", _bsHoved, "FakKundeBy").ReadValue();

                tbFakLand.DataBindings.Add("Text", _bsHoved, "FakKundeLand").ReadValue();

                tbBilagsnr.DataBindings.Add("Text", _bsHoved, "BilagsNr").ReadValue();

                // The date combos clear their own bindings explicitly before binding Value.
                cbBilagsDato.DataBindings.Clear();
                cbBilagsDato.DataBindings.Add("Value", _bsHoved, "BilagsDato").ReadValue();

                cbOrdreStatus.DataBindings.Add("Text", _bsHoved, "OrdreStatus").ReadValue();

                // The status combo is bound twice, with Text to the status name and Value to its
                // id, so both columns are kept in step with the control.
                cbOrdreStatus.DataBindings.Add("Value", _bsHoved, "OrdreStatus_id").ReadValue();
                
                // The document type column is used as a list position: a value of 0 selects the
                // first item in the combo.
                cbBilagsType.DataBindings.Add("SelectedIndex", _bsHoved, "BilagsType").ReadValue();
                                
                cbBetaling.DataBindings.Add("Text", _bsHoved, "BetalBetTxt").ReadValue();

                cbBetaling.DataBindings.Add("Value", _bsHoved, "BetalBetNr").ReadValue();
                
                cbPrisKode.DataBindings.Add("Text", _bsHoved, "KrePrisKode").ReadValue();

                cbDim.DataBindings.Add("Value", _bsHoved, "Dim").ReadValue();


                tbx_scan_id.DataBindings.Add("Text", _bsHoved, "scan_id").ReadValue();

                cbForfald.DataBindings.Clear();
                cbForfald.DataBindings.Add("Value", _bsHoved, "ForfaldsDato").ReadValue();

                tbEAN.DataBindings.Add("Text", _bsHoved, "EANNr").ReadValue();

                tbEankontakt.DataBindings.Add("Text", _bsHoved, "EANKontakt").ReadValue();

                // The check box bindings enable formatting and write the value back to the source
                // when the control is validated, not on every change.
                cb_PDFFak.DataBindings.Add("Checked", _bsHoved, "PDFviaEmail", true, DataSourceUpdateMode.OnValidation).ReadValue();

                tbx_email_p_default.DataBindings.Add("Text", _bsHoved, "PDFEmail").ReadValue();

                tbx_email_p_request.DataBindings.Add("Text", _bsHoved, "email_p_request").ReadValue();
                tbx_email_p_requisition.DataBindings.Add("Text", _bsHoved, "email_p_requisition").ReadValue();
                tbx_email_p_delivery_note.DataBindings.Add("Text", _bsHoved, "email_p_delivery_note").ReadValue();

                tbOrdreReference.DataBindings.Add("Text", _bsHoved, "OrdreReference").ReadValue();

                tbKundeRef.DataBindings.Add("Text", _bsHoved, "KundeReference").ReadValue();

                tbEanFinKonto.DataBindings.Add("Text", _bsHoved, "FinansKontoNo").ReadValue();

                tbEksterntBilagsNr.DataBindings.Add("Text", _bsHoved, "KreBilagsNr").ReadValue();

                cbLevNr.DataBindings.Add("Text", _bsHoved, "LevKundeNr").ReadValue();

                tbLevNavn.DataBindings.Add("Text", _bsHoved, "LevKundeNavn").ReadValue();

                tbLevAtt.DataBindings.Add("Text", _bsHoved, "LevKundeAtt").ReadValue();

                tbLevAdr1.DataBindings.Add("Text", _bsHoved, "LevKundeAdr1").ReadValue();

                tbLevAdr2.DataBindings.Add("Text", _bsHoved, "LevKundeAdr2").ReadValue();

                tbLevPostNr.DataBindings.Add("Text", _bsHoved, "LevKundePostNr").ReadValue();

                tbLevBy.DataBindings.Add("Text", _bsHoved, "LevKundeBy").ReadValue();

                tbx_ship_to_id.DataBindings.Add("Text", _bsHoved, "ship_to_id").ReadValue();

                cbLevDato.DataBindings.Clear();
                cbLevDato.DataBindings.Add("Value", _bsHoved, "LeveringsDato").ReadValue();

                cbLevering.DataBindings.Add("Text", _bsHoved, "Levering").ReadValue();

                tbAlfa1.DataBindings.Add("Text", _bsHoved, "Alfa1").ReadValue();

                tbBankNavn.DataBindings.Add("Text", _bsHoved, "BankNavn").ReadValue();

                tbBankRegNr.DataBindings.Add("Text", _bsHoved, "BankRegNr").ReadValue();

                tbBankkonto.DataBindings.Add("Text", _bsHoved, "BankKontoNr").ReadValue();

                tbBankIBAN.DataBindings.Add("Text", _bsHoved, "BankIBAN").ReadValue();

                tbBankSWITFT.DataBindings.Add("Text", _bsHoved, "BankSWITFT").ReadValue();

                cbDanOCRLinje.DataBindings.Add("Checked", _bsHoved, "BankOcrLinje", true, DataSourceUpdateMode.OnValidation).ReadValue();

                cbIndbetalArt.DataBindings.Add("Value", _bsHoved, "BankOcrArtId").ReadValue();

                tbFIK_ID.DataBindings.Add("Text", _bsHoved, "FIK_ID").ReadValue();

                tbCreditorNoOCR.DataBindings.Add("Text", _bsHoved, "BankCreditorNoOCR").ReadValue();

                tbValutaInvoice.DataBindings.Add("Text", _bsHoved, "Valuta").ReadValue();

                tbRound.DataBindings.Add("Text", _bsHoved, "RoundingAmount").ReadValue();

                cb_order_processing.DataBindings.Add("Value", _bsHoved, "order_processing").ReadValue();

                cb_vat_code.DataBindings.Add("Value", _bsHoved, "tax_code").ReadValue();

                // The totals are shown with two decimals by formatting each binding right after it
                // is added.
                tbSubtotal.DataBindings.Add("Text", _bsHoved, "Subtotal").ReadValue();
                FormatBoundUltraTextEditor(tbSubtotal);

                tbBundRabatPct.DataBindings.Add("Text", _bsHoved, "BundRabatPct").ReadValue();
                FormatBoundUltraTextEditor(tbBundRabatPct);

                tbFragt.DataBindings.Add("Text", _bsHoved, "Fragt").ReadValue();
                FormatBoundUltraTextEditor(tbFragt);

                tbMomspligtigt.DataBindings.Add("Text", _bsHoved, "Momspligtigt").ReadValue();
                FormatBoundUltraTextEditor(tbMomspligtigt);

                tbMomsPct.DataBindings.Add("Text", _bsHoved, "MomsPct").ReadValue();
                FormatBoundUltraTextEditor(tbMomsPct);

                tbMoms.DataBindings.Add("Text", _bsHoved, "Moms").ReadValue();
                FormatBoundUltraTextEditor(tbMoms);

                tbTotal.DataBindings.Add("Text", _bsHoved, "Ialt").ReadValue();
                FormatBoundUltraTextEditor(tbTotal);

                // This binding is formatted at the end of the method, which works because its
                // binding is the first one in the control's collection whenever the format is set.
                tbRabatblb.DataBindings.Add("Text", _bsHoved, "KontantRabat").ReadValue();

                cb_use_total_check.DataBindings.Add("Checked", _bsHoved, "use_total_check", true, DataSourceUpdateMode.OnValidation).ReadValue();

                tbx_total_check_value.DataBindings.Add("Text", _bsHoved, "total_check_value").ReadValue();

                FormatBoundUltraTextEditor(tbRabatblb);
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message);
            }
        }

        private System.Windows.Forms.BindingSource _bsLines;

        /// <summary>
        /// Works like BindingTable for the line totals panel, bound to _bsLines, but has no catch,
        /// so a missing column or an error from the binding source reaches the caller.
        /// </summary>
        private void BindingLines()
        {
            ToolLib.DbFunctionsAll.ClearBindingInControl(pLinjer);

            // The field named tbLinjeFaktureret shows the line's RestAntal column, with the same
            // two-decimal format as the amounts.
            tbLinjeFaktureret.DataBindings.Add("Text", _bsLines, "RestAntal").ReadValue();
            FormatBoundUltraTextEditor(tbLinjeFaktureret);

            tbLinjeMomsPligtigBelob.DataBindings.Add("Text", _bsLines, "Ialt").ReadValue();
            FormatBoundUltraTextEditor(tbLinjeMomsPligtigBelob);

            tbLinjeMomsProcent.DataBindings.Add("Text", _bsLines, "MomsPct").ReadValue();
            FormatBoundUltraTextEditor(tbLinjeMomsProcent);

            tbLinjeMomsBelob.DataBindings.Add("Text", _bsLines, "Moms").ReadValue();
            FormatBoundUltraTextEditor(tbLinjeMomsBelob);
        }

        /// <summary>
        /// Starts false; Shown closes the form unless this is true, so a successful load must set
        /// it before the form is displayed.
        /// </summary>
        private bool _loadFormOk = false;

        /// <summary>
        /// Form name used for the general shortcuts, with every "_Dev" removed there before use.
        /// </summary>
        private string ThisName;
    }
}
