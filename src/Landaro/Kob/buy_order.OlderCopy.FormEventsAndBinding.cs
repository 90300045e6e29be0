/*
 * Builds the Windows Forms behaviour of the buy-order form: keyboard handling, what happens when
 * the form is shown and when it closes, and the data binding of its header and line fields. The
 * key handler fills the delivery-address boxes from a picked address, debitor or creditor, then
 * passes every key to the shared shortcut runner. The header controls bind to _bsHoved and the
 * line controls bind to _bsLines, so the grid position behind those binding sources decides which
 * record the fields show and edit. On closing, a voucher that is locked to the current user can be
 * released through UdLaesBilag.
 */
using Landaro.Utilities;
using Landaro.DAL;
using Landaro.BusinessLogic.Finans;
using Landaro.Functions;
using System;
using System.Data;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using Landaro.Reports;
using System.Data.Common;
using System.Data.SqlClient;
using ToolLib;

namespace Landaro.Kob
{
    public partial class buy_order : System.Windows.Forms.Form
    {
        #region Key control
        /// <summary>
        /// Opens one db_conn for the whole key press and disposes it at the end; its data adapter
        /// serves the Ctrl+A and Ctrl+D lookups.
        /// </summary>
        private void BuyOrderNew_KeyDown(object sender, KeyEventArgs e)
        {
            using (db_conn dc = new db_conn(this.Name))
            {
                #region Henter debitor og kreditor info til datafelter
                // The delivery-address shortcuts apply only on the third tab and only while focus
                // is in a control whose name starts with "tbLev"; other key presses skip straight
                // to the general shortcuts.
                if (mcTab.SelectedTab.Index == 2)
                {
                    if (this.ActiveControl.Name.StartsWith("tbLev"))
                    {
                        #region Henter debitor info til datafelter
                        // Ctrl+A picks one of the billing debitor's stored addresses. The debitor
                        // number comes from the FakKundeNr cell of the active grid row, so a
                        // voucher row must be active.
                        if (e.Control && e.KeyCode == Keys.A)
                        {
                            // A read-only delivery name box means the address cannot be edited, so
                            // the key is ignored without a message.
                            if (!tbLevNavn.ReadOnly)
                            {
                                if (gridBilag.ActiveRow != null)
                                {
                                    Functions.AddressesForm frmAdresser = new Functions.AddressesForm(gridBilag.ActiveRow.Cells["FakKundeNr"].Value.ToString(), "debitor", -1);
                                    // The finally block disposes the modal address form whichever
                                    // way the dialog ends, including when the lookup below throws.
                                    try
                                    {
                                    DialogResult dialogResult = frmAdresser.ShowDialog();
                                    if (dialogResult == DialogResult.OK)
                                    {
                                        if (frmAdresser.gridDebitor.ActiveRow != null)
                                        {
                                            // Reloads the chosen address by its addresse_id cell
                                            // rather than copying grid cells, so the fields come
                                            // from the address table's own columns.
                                            DataTable sqlDt = db_addresses_func.get_addresse_by_id(frmAdresser.gridDebitor.ActiveRow.Cells["addresse_id"].Value.ToString(), "debitor", dc.da);
                                            try
                                            {
                                                // Fields are filled only when the id matches exactly
                                                // one row; zero or several matches leave the
                                                // delivery boxes unchanged.
                                                if (sqlDt.Rows.Count == 1)
                                                {
                                                    // Focusing the name box before and after the
                                                    // assignments leaves the caret on the delivery name
                                                    // with its text selected once the fields are filled.
                                                    tbLevNavn.Focus();
                                                    tbLevNavn.SelectAll();
                                                    tbLevNavn.Text = sqlDt.Rows[0]["name"].ToString();
                                                    tbLevAdr1.Text = sqlDt.Rows[0]["addr_1"].ToString();
                                                    tbLevAdr2.Text = sqlDt.Rows[0]["addr_2"].ToString();
                                                    tbLevPostNr.Text = sqlDt.Rows[0]["zipcode"].ToString();
                                                    tbLevBy.Text = sqlDt.Rows[0]["city"].ToString();
                                                    tbLevAtt.Text = sqlDt.Rows[0]["att"].ToString();
                                                    tbLevNavn.Focus();
                                                    tbLevNavn.SelectAll();
                                                }
                                            }
                                            catch
                                            {
                                                //do nothing
                                            }
                                        }
                                        else
                                        {
                                            // Reached when the dialog returned OK but no address
                                            // row was active in its grid.
                                            MessageBox.Show("Leveringsadresse fejl. Prøv igen!", "www.erp-suite.example", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                        }
                                    }

                                    }
                                    finally
                                    {
                                    frmAdresser.Dispose();
                                    }
                                }
                                else
                                {
                                    // Reached when no voucher row is active, so there is no
                                    // billing debitor to take addresses from.
                                    MessageBox.Show("Debitor fakturaadresse, skal vælges før leveringsadresse kan vælges!", "www.erp-suite.example", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                }
                            }
                        }
                        #endregion

                        #region Henter debitor info til datafelter
                        else if (e.Control && e.KeyCode == Keys.D)
                        {
                            // Ctrl+D copies a debitor's own address into the delivery fields. The
                            // debitor list is loaded for all statuses before the search dialog
                            // opens and is then filtered locally.
                            if (!tbLevNavn.ReadOnly)
                            {
                                DataTable SqlDt = new DataTable();
                                SqlDt = db_debitor_func.get_all_debitor(active_status.ALLE, null, dc.da);
                                DialogResult _DialogResult = DialogResult.None;
                                string strDebNo = Functions.F5_search.search_of_debitor("", ref _DialogResult, "but_order.cs");
                                // Cancelling the search, or confirming with an empty number,
                                // leaves the fields untouched.
                                if (_DialogResult == DialogResult.OK)
                                {
                                    if (!string.IsNullOrEmpty(strDebNo))
                                    {
                                        DataView dv = SqlDt.DefaultView;
                                        // Single quotes are doubled because RowFilter uses an
                                        // expression syntax with quoted string literals. For
                                        // example, a number such as 10'4 becomes the filter
                                        // DebitorNr = '10''4'.
                                        dv.RowFilter = "DebitorNr = '" + strDebNo.Replace("'", "''") + "'";
                                        DataTable dtTmp = dv.ToTable();
                                        try
                                        {
                                            tbLevNavn.Focus();
                                            tbLevNavn.SelectAll();
                                            // If the filter matches nothing, Rows[0] throws and
                                            // the empty catch swallows it. In that case the
                                            // delivery boxes keep their old text.
                                            tbLevNavn.Text = dtTmp.Rows[0]["Navn"].ToString();
                                            tbLevAdr1.Text = dtTmp.Rows[0]["Adresse1"].ToString();
                                            tbLevAdr2.Text = dtTmp.Rows[0]["Adresse2"].ToString();
                                            tbLevPostNr.Text = dtTmp.Rows[0]["PostNr"].ToString();
                                            tbLevBy.Text = dtTmp.Rows[0]["Bynavn"].ToString();
                                            tbLevAtt.Text = dtTmp.Rows[0]["Kontakt"].ToString();
                                            tbLevNavn.Focus();
                                            tbLevNavn.SelectAll();
                                        }
                                        catch
                                        {
                                            //do nothing
                                        }
                                    }
                                }
                            }
                            else
                            {
                                // Shown when the delivery name box is read-only.
                                MessageBox.Show("Debitor fakturaadresse, skal vælges før leveringsadresse kan vælges!", "www.erp-suite.example", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            }
                        }
                        #endregion

                        #region Henter kreditor info til datafelter
                        else if (e.Control && e.KeyCode == Keys.K)
                        {
                            // Ctrl+K does the same for a creditor. The creditor table is handed to
                            // the search dialog, and the same table is then filtered by the
                            // returned KreditorNr.
                            if (!tbLevNavn.ReadOnly)
                            {
                                DBKreditor _SQLKreditor = new DBKreditor();
                                DataTable SqlDt = new DataTable();
                                SqlDt = _SQLKreditor.GetKreditor();
                                DialogResult _DialogResult = DialogResult.None;
                                string strKreNr = Functions.F5_search.search_of_creditors(SqlDt, "", ref _DialogResult, "KreditorNr");
                                if (_DialogResult == DialogResult.OK)
                                {
                                    if (strKreNr != "")
                                    {
                                        try
                                        {
                                            DataView dv = SqlDt.DefaultView;
                                            // Uses the same quote doubling as the debitor filter.
                                            // A missing match throws on Rows[0] and is ignored by
                                            // the catch below.
                                            dv.RowFilter = "KreditorNr = '" + strKreNr.Replace("'", "''") + "'";
                                            DataTable dtTmp = dv.ToTable();
                                            tbLevNavn.Focus();
                                            tbLevNavn.SelectAll();
                                            tbLevNavn.Text = dtTmp.Rows[0]["Navn"].ToString();
                                            tbLevAdr1.Text = dtTmp.Rows[0]["Adresse1"].ToString();
                                            tbLevAdr2.Text = dtTmp.Rows[0]["Adresse2"].ToString();
                                            tbLevPostNr.Text = dtTmp.Rows[0]["PostNr"].ToString();
                                            tbLevBy.Text = dtTmp.Rows[0]["Bynavn"].ToString();
                                            tbLevAtt.Text = dtTmp.Rows[0]["Kontakt"].ToString();
                                            tbLevNavn.Focus();
                                            tbLevNavn.SelectAll();
                                        }
                                        catch
                                        {
                                            //do nothing
                                        }
                                    }
                                }
                            }
                            else
                            {
                                MessageBox.Show("Kreditor fakturaadresse, skal vælges før leveringsadresse kan vælges!", "www.erp-suite.example", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            }
                        }
                        #endregion
                    }
                }
                #endregion

                #region shortcuts
                // Runs on every key press in this form, after any delivery-address handling, by
                // passing the form name and the key arguments to the shared shortcut routine.
                global::Landaro.Utilities.shortcuts _shortshort = new global::Landaro.Utilities.shortcuts();
                _shortshort.name = this.Name;
                _shortshort.keys_pressed = e;
                global::Landaro.Utilities.shortcuts.run_general_shortcuts(_shortshort);
                #endregion
            }
        }
        #endregion

        #region Load of form
        /// <summary>
        /// Shown runs after loading. A failed load closes the form. A successful load closes and
        /// disposes the wait form, then makes the first grid row the active and selected one.
        /// </summary>
        private void BuyOrderNew_Shown(object sender, EventArgs e)
        {
            if (_loadFormOk == false)
            {
                this.Close();
            }
            else
            {
                if (_loadFormOk)
                {
                    _runWaitForm.settext1("Indlæser.. Succesfuldt..  [ 'ok' ]", 200);
                    _runWaitForm.CloseWaitForm(200);
                    // _runWaitForm is disposed here and must not be used again afterwards.
                    _runWaitForm.Dispose();

                    // clear selected rows, do not load any rows active
                    gridBilag.Selected.Rows.Clear();
                    // Clearing the selection and the active row first means only row 0 ends up
                    // selected. An empty grid is left with no active row.
                    gridBilag.ActiveRow = null;

                    // load first finding
                    if (gridBilag.Rows.Count > 0)
                    {
                        gridBilag.Rows[0].Activate();
                        gridBilag.Rows[0].Selected = true;
                    }
                    // Keeps the caption as it stands after loading.
                    _thisFormText = this.Text;
                }
            }
            // Both calls run on either branch, so the grid layout is captured and filter focus is
            // set on the customer-name column even when the form is being closed.
            grid_display = ultragrid.get_displaylayout(gridBilag);
            ultragrid.set_filter_focus(gridBilag, "FakKundeNavn");
        }
        #endregion

        #region Form closing
        /// <summary>
        /// Closing behaviour depends on the current tab. On the first tab, FindCloseLockedAnnex
        /// handles locks. On any other tab, the user is offered to unlock the active voucher if it
        /// is locked to them.
        /// </summary>
        private void BuyOrderNew_FormClosing(object sender, FormClosingEventArgs e)
        {
            Form formObj = (Form)sender;
            // A form with no Tag is marked "CloseFormNow", which skips the unlock prompt below.
            // The prompt therefore only appears when a Tag other than that marker was already set
            // before closing.
            if (formObj.Tag == null)
            {
                Tag = "CloseFormNow";
            }

            if (mcTab.SelectedTab.Index == 0)
                FindCloseLockedAnnex();
            else
            {
                if (mcTab.SelectedTab.Index != 0 && formObj.Tag.ToString() != "CloseFormNow")
                {
                    if ((gridBilag.ActiveRow != null) && (gridBilag.ActiveRow.Index != -1))
                    {
                        bool locked = false;
                        // TryParse leaves locked false when the cell text is not "True" or
                        // "False", so such rows never prompt.
                        bool.TryParse(gridBilag.ActiveRow.Cells["Locked"].Value.ToString(), out locked);

                        if (locked)
                        {
                            // Only a lock held by the logged-in user is offered for release. Locks
                            // held by other users are left alone.
                            if (gridBilag.ActiveRow.Cells["LockedBy"].Value.ToString() == GlobalVar._CurrentUser)
                            {
                                DialogResult result = DialogResult.No;
                                result = MessageBox.Show("Bilaget " + gridBilag.ActiveRow.Cells["BilagsNr"].Value + " - " + gridBilag.ActiveRow.Cells["FakKundeNavn"].Value + " er låst til dig som bruger!\n"
                                + "andre brugere vil ikke kunne tilgå bilaget, hvis du efterlader det låst\n\nSkal det låses op?", "www.erp-suite.example", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                                if (result == DialogResult.Yes)
                                {
                                    // Answering Yes calls UdLaesBilag(false); the close itself is
                                    // not cancelled in either case.
                                    UdLaesBilag(false);
                                }
                            }
                        }
                    }
                }
            }
        }
        #endregion

        #region Functions
        /// <summary>
        /// Shows the bound value as a number with thousands grouping and two decimals; for example,
        /// 1234.5 becomes 1,234.50 with separators from the current culture. The control must
        /// already have a binding, because DataBindings[0] throws on an empty collection; the
        /// callers add the binding on the line just before.
        /// </summary>
        private void FormatBoundUltraTextEditor(Infragistics.Win.UltraWinEditors.UltraTextEditor _thisTextBox)
        {
            _thisTextBox.DataBindings[0].FormattingEnabled = true;
            _thisTextBox.DataBindings[0].FormatString = "#,##0.00";
        }

        /// <summary>
        /// Rebinds every header field to the current record of _bsHoved. ReadValue on each new
        /// binding pushes the source value into the control at once instead of waiting for the next
        /// position change.
        /// </summary>
        private void BindingTable()
        {
            try
            {
                // Removing the old bindings in these containers first lets the method run again
                // without adding a second binding to the same property, which Windows Forms
                // rejects with an ArgumentException.
                DbFunctionsAll.ClearBindingInControl(gbDebinfo);
                DbFunctionsAll.ClearBindingInControl(gbDebinfoLev);
                DbFunctionsAll.ClearBindingInControl(gbTotaler);
                DbFunctionsAll.ClearBindingInControl(gbPage2);
                eCompany.DataBindings.Add("Text", _bsHoved, "Company").ReadValue();


                #region data bindings
                #region Fakturadresse

                cbFakKundeNr.DataBindings.Add("Text", _bsHoved, "FakKundeNr").ReadValue();
                tbFakNavn.DataBindings.Add("Text", _bsHoved, "FakKundeNavn").ReadValue();
                tbFakAtt.DataBindings.Add("Text", _bsHoved, "FakKundeAtt").ReadValue();
                tbFakAdr1.DataBindings.Add("Text", _bsHoved, "FakKundeAdr1").ReadValue();
                tbFakAdr2.DataBindings.Add("Text", _bsHoved, "FakKundeAdr2").ReadValue();
                tbFakPostNr.DataBindings.Add("Text", _bsHoved, "FakKundePostNr").ReadValue();
                tbFakBy.DataBindings.Add("Text", _bsHoved, "FakKundeBy").ReadValue();
                tbFakLand.DataBindings.Add("Text", _bsHoved, "FakKundeLand").ReadValue();
                #endregion

                #region Top venstre (Bilagsinformation)
                tbBilagsnr.DataBindings.Add("Text", _bsHoved, "BilagsNr").ReadValue();
                // The date pickers are cleared one by one right before binding, so they never
                // carry two Value bindings.
                cbBilagsDato.DataBindings.Clear();
                cbBilagsDato.DataBindings.Add("Value", _bsHoved, "BilagsDato").ReadValue();
                cbOrdreStatus.DataBindings.Add("Text", _bsHoved, "OrdreStatus").ReadValue();
                // Order status binds both its display text and its id. These are two different
                // properties, so both bindings can coexist.
                cbOrdreStatus.DataBindings.Add("Value", _bsHoved, "OrdreStatus_id").ReadValue();
                // The BilagsType column value is used directly as the combo's SelectedIndex, so it
                // must match the position of the item in the list.
                cbBilagsType.DataBindings.Add("SelectedIndex", _bsHoved, "BilagsType").ReadValue();
                cbBetaling.DataBindings.Add("Text", _bsHoved, "BetalBetTxt").ReadValue();
                cbBetaling.DataBindings.Add("Value", _bsHoved, "BetalBetNr").ReadValue();
                cbPrisKode.DataBindings.Add("Text", _bsHoved, "KrePrisKode").ReadValue();
                cbDim.DataBindings.Add("Value", _bsHoved, "Dim").ReadValue();
                tb_added_from.DataBindings.Add("Text", _bsHoved, "added_from").ReadValue();

                cbForfald.DataBindings.Clear();
                cbForfald.DataBindings.Add("Value", _bsHoved, "ForfaldsDato").ReadValue();
                tbEAN.DataBindings.Add("Text", _bsHoved, "EANNr").ReadValue();
                tbEankontakt.DataBindings.Add("Text", _bsHoved, "EANKontakt").ReadValue();
                // Checkbox values go back to the source on validation, with formatting enabled so
                // the column value converts to Checked.
                cb_PDFFak.DataBindings.Add("Checked", _bsHoved, "PDFviaEmail", true, DataSourceUpdateMode.OnValidation).ReadValue();
                tbPDFMail.DataBindings.Add("Text", _bsHoved, "PDFEmail").ReadValue();
                tbOrdreReference.DataBindings.Add("Text", _bsHoved, "OrdreReference").ReadValue();
                tbKundeRef.DataBindings.Add("Text", _bsHoved, "KundeReference").ReadValue();
                #endregion

                #region Top højre
                tbEanFinKonto.DataBindings.Add("Text", _bsHoved, "FinansKontoNo").ReadValue();
                tbEksterntBilagsNr.DataBindings.Add("Text", _bsHoved, "KreBilagsNr").ReadValue();
                #endregion

                #region Levering
                cbLevNr.DataBindings.Add("Text", _bsHoved, "LevKundeNr").ReadValue();
                tbLevNavn.DataBindings.Add("Text", _bsHoved, "LevKundeNavn").ReadValue();
                tbLevAtt.DataBindings.Add("Text", _bsHoved, "LevKundeAtt").ReadValue();
                tbLevAdr1.DataBindings.Add("Text", _bsHoved, "LevKundeAdr1").ReadValue();
                tbLevAdr2.DataBindings.Add("Text", _bsHoved, "LevKundeAdr2").ReadValue();
                tbLevPostNr.DataBindings.Add("Text", _bsHoved, "LevKundePostNr").ReadValue();
                tbLevBy.DataBindings.Add("Text", _bsHoved, "LevKundeBy").ReadValue();
                cbLevDato.DataBindings.Clear();
                cbLevDato.DataBindings.Add("Value", _bsHoved, "LeveringsDato").ReadValue();
                cbLevering.DataBindings.Add("Text", _bsHoved, "Levering").ReadValue();
                tbAlfa1.DataBindings.Add("Text", _bsHoved, "Alfa1").ReadValue();
                #endregion

                #region Bank
                tbBankNavn.DataBindings.Add("Text", _bsHoved, "BankNavn").ReadValue();
                tbBankRegNr.DataBindings.Add("Text", _bsHoved, "BankRegNr").ReadValue();
                tbBankkonto.DataBindings.Add("Text", _bsHoved, "BankKontoNr").ReadValue();
                tbBankIBAN.DataBindings.Add("Text", _bsHoved, "BankIBAN").ReadValue();
                tbBankSWITFT.DataBindings.Add("Text", _bsHoved, "BankSWITFT").ReadValue();
                cbDanOCRLinje.DataBindings.Add("Checked", _bsHoved, "BankOcrLinje", true, DataSourceUpdateMode.OnValidation).ReadValue();
                cbIndbetalArt.DataBindings.Add("Value", _bsHoved, "BankOcrArtId").ReadValue();
                tbFIK_ID.DataBindings.Add("Text", _bsHoved, "FIK_ID").ReadValue();
                tbCreditorNoOCR.DataBindings.Add("Text", _bsHoved, "BankCreditorNoOCR").ReadValue();
                #endregion

                #region Øvrige info
                tbValutaInvoice.DataBindings.Add("Text", _bsHoved, "Valuta").ReadValue();
                tbRound.DataBindings.Add("Text", _bsHoved, "RoundingAmount").ReadValue();
                cb_order_processing.DataBindings.Add("Value", _bsHoved, "order_processing").ReadValue();
                cb_vat_code.DataBindings.Add("Value", _bsHoved, "MomsKode").ReadValue();
                #endregion

                #region Nederste tal sektion
                // Each total is bound first and then given the two-decimal format, because the
                // format is applied to the binding that already exists.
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
                tbRabatblb.DataBindings.Add("Text", _bsHoved, "KontantRabat").ReadValue();
                FormatBoundUltraTextEditor(tbRabatblb);
                #endregion
                #endregion
            }
            catch (Exception ex)
            {
                // Any failure shows only its message. Bindings added before the failing line stay
                // in place, and the rest are missing.
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Binds the line-detail boxes to the current row of _bsLines after clearing the old
        /// bindings in pLinjer. There is no try/catch here, so binding errors reach the caller.
        /// </summary>
        private void BindingLines()
        {
            DbFunctionsAll.ClearBindingInControl(pLinjer);
            tbLinjeFaktureret.DataBindings.Add("Text", _bsLines, "RestAntal").ReadValue();
            FormatBoundUltraTextEditor(tbLinjeFaktureret);
            tbLinjeMomsPligtigBelob.DataBindings.Add("Text", _bsLines, "Ialt").ReadValue();
            FormatBoundUltraTextEditor(tbLinjeMomsPligtigBelob);
            tbLinjeMomsProcent.DataBindings.Add("Text", _bsLines, "MomsPct").ReadValue();
            FormatBoundUltraTextEditor(tbLinjeMomsProcent);
            tbLinjeMomsBelob.DataBindings.Add("Text", _bsLines, "Moms").ReadValue();
            FormatBoundUltraTextEditor(tbLinjeMomsBelob);
        }
        #endregion
    }
}
