/*
 * Form handlers for a purchase-order screen whose head rows sit in the PurchTable_TMP table of
 * _dsBilag and whose lines sit in the PurchLine_TMP table of _dsLines; the binding source _bsHoved
 * and the grids gridBilag and gridLines show the current head and its lines. Deletion checks the
 * head's lock state, refuses while real lines exist, and after confirmation removes the head, its
 * attached documents and the local row. Other handlers change the creditor and reload, recompute
 * totals when the bottom discount changes, and set up the dropdown grids. The line editors move
 * focus, clear line cells and load work orders or projects as the line type changes.
 */
using System;
using System.Data;
using System.Data.SqlTypes;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.ComponentModel;

using MenuToolLib;
using ToolLib;
using Landaro.Utilities;
using Landaro.DAL;
using Landaro.BusinessLogic;
using Landaro.Reports;
using Landaro.Functions;

namespace Landaro.Kob
{
    public partial class BuyOrderNew : System.Windows.Forms.Form
    {
        /// <summary>
        /// Runs only when exactly one head row is selected and active. The id, document number,
        /// document type and invoice customer number are read from the grid cells; a cell value
        /// that does not parse leaves its number at 0.
        /// </summary>
        private void delete_purch_head()
        {
            if (gridBilag.ActiveRow != null && gridBilag.Selected.Rows.Count == 1)
            {
                int purchId = 0;
                int.TryParse(gridBilag.ActiveRow.Cells["id"].Value.ToString(), out purchId);

                int bilag_nr = 0;
                int.TryParse(gridBilag.ActiveRow.Cells["BilagsNr"].Value.ToString(), out bilag_nr);

                int bilag_type = 0;
                int.TryParse(gridBilag.ActiveRow.Cells["BilagsType"].Value.ToString(), out bilag_type);

                string fakKundeNr = gridBilag.ActiveRow.Cells["FakKundeNr"].Value.ToString();

                // tjek om lokket
                System.Data.DataTable dt = DBPurchFunc.GetPurchTable_TMP_ById(purchId);
                // Lock state comes from a fresh database read of the head rather than from the
                // grid, so a lock taken since the last refresh is still seen.
                bool isLocked = false;
                string UserLocked = "";

                // If the lookup throws, for example because no row comes back, the error is logged
                // and isLocked stays false, so the delete goes on as if the head were unlocked.
                try
                {
                    UserLocked = Convert.ToString(dt.Rows[0]["LockedBy"]);
                    bool.TryParse(Convert.ToString(dt.Rows[0]["Locked"]), out isLocked);

                    // The head counts as unlocked when it is not locked, when the current user
                    // holds the lock, or when it is locked with an empty LockedBy. Only a lock
                    // held by another named user blocks the delete, and that user's name is kept
                    // for the message.
                    if (isLocked == false || isLocked == true && UserLocked == GlobalVar._CurrentUser || isLocked == true && string.IsNullOrEmpty(UserLocked))
                        isLocked = false;
                    else
                    {
                        isLocked = true;
                        UserLocked = dt.Rows[0]["LockedBy"].ToString();
                    }
                }
                catch (Exception ex)
                {
                    Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "BuyOrderNew.cs delete_purch_head (#_byThisUser)", ex, "");
                }
                #region
                // The delete is refused while the head has lines. More than one line row always
                // blocks it. A single row blocks it only when its id is non-zero, so a lone row
                // with id 0 does not count. With no line rows the delete is allowed.
                if (isLocked == false)
                {
                    bool delete = true;
                    if (_dsLines.Tables["PurchLine_TMP"].Rows.Count > 1)
                    {
                        delete = false;
                        System.Windows.Forms.MessageBox.Show("Indkøb nummer [ " + bilag_nr.ToString() + " ] indeholder linjer, og kan ikke slettes!" + "\n\n" + "Slet linjer først!","www.supplier.example", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                    }
                    else if (_dsLines.Tables["PurchLine_TMP"].Rows.Count == 1)
                    {
                        int offerlineId1 = 0;
                        int.TryParse(_dsLines.Tables["PurchLine_TMP"].Rows[0]["id"].ToString(), out offerlineId1);
                        if (offerlineId1 != 0)
                        {
                            delete = false;
                            System.Windows.Forms.MessageBox.Show("Indkøb nummer [ " + bilag_nr.ToString() + " ] indeholder linjer, og kan ikke slettes!" + "\n\n" + "Slet linjer først!","www.supplier.example", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                        }
                    }

                    if (delete)
                    {
                        System.Windows.Forms.DialogResult dr = System.Windows.Forms.DialogResult.No;
                        // The user must confirm. The question names the document number and the
                        // invoice customer name from the active grid row.
                        dr = System.Windows.Forms.MessageBox.Show("Vil du slette " + bilag_nr.ToString() + " til kunde: ( " + gridBilag.ActiveRow.Cells["FakKundeNavn"].Value.ToString() + " ) ?", " www.supplier.example", System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question, System.Windows.Forms.MessageBoxDefaultButton.Button1);

                        if (dr == System.Windows.Forms.DialogResult.Yes)
                        {
                            // The current head row of the binding source is mapped to its index in
                            // PurchTable_TMP, because DoDelete and the later local Delete both
                            // work by table index.
                            DataRow dr1 = ((DataRowView)_bsHoved.Current).Row;
                            int indx1 = _dsBilag.Tables["PurchTable_TMP"].Rows.IndexOf(dr1);

                            // Only when DoDelete returns 1 does the code go on to remove documents
                            // and the local row. Any other result leaves the local data as it was,
                            // and the grid is only refreshed.
                            int flag = ToolLib.DbFunctionsAll.DoDelete(_dsBilag.Tables["PurchTable_TMP"], indx1, "id");
                            if (flag == 1)
                            {
                                #region
                                using (db_conn conn = new db_conn(Name))
                                {
                                    // Any failure while removing documents is logged and shown to
                                    // the user. The head stays deleted even if some documents remain.
                                    try
                                    {
                                        if (gridBilag.ActiveRow != null)
                                        {
                                            // tjek om der er kommet documenter hertil.
                                            bool doc_exist = false;
                                            // Documents are matched by invoice customer number,
                                            // the fixed values 2 and 1, and the document number as
                                            // text. Each matched row is passed to DoDelete by its
                                            // DocumentId column.
                                            doc_exist = db_documents_func.document_exist(fakKundeNr, 2, 1, bilag_nr.ToString(), conn.da);
                                            if (doc_exist)
                                            {
                                                System.Data.DataTable dtDocs = db_documents_func.get_documents(fakKundeNr, 2, 1, bilag_nr.ToString(), conn.da);
                                                for (int y = 0; y <= dtDocs.Rows.Count - 1; y++)
                                                {
                                                    int flag1 = ToolLib.DbFunctionsAll.DoDelete(dtDocs, y, "DocumentId");
                                                }
                                            }
                                        }
                                    }
                                    catch (Exception ex)
                                    {
                                        Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "BuyOrderNew.cs delete_purch_head (documents)", ex, "");
                                        System.Windows.Forms.MessageBox.Show("Indkøb nummer [ " + bilag_nr.ToString() + " ] er slettet, men dokumenterne kunne ikke slettes!" + "\n\n" + ex.Message, "", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
                                    }
                                }
                                #endregion

                                // The target selection is taken before the row is deleted.
                                // Deleting the row at list index 3 then activates row 2. Deleting
                                // the first row gives -1, so nothing is selected and the toolbar
                                // is cut down to fewer tools.
                                int indxSelectRow = gridBilag.ActiveRow.ListIndex - 1;

                                // DataRow.Delete only marks the row as deleted. The AcceptChanges
                                // call below then takes it out of the table.
                                _dsBilag.Tables["PurchTable_TMP"].Rows[indx1].Delete();

                                if (indxSelectRow >= 0)
                                {
                                    gridBilag.Rows[indxSelectRow].Activate();
                                    gridBilag.Rows[indxSelectRow].Selected = true;

                                    // With a row still selected, more toolbar keys go in the first
                                    // pipe-separated list. With no row left, only add and refresh
                                    // stay in the first list and the rest move to the second.
                                    MenuClass.ToolbarManagerEnableDisable("add|indlæs|delline|refresh", "book|udlæs|print draft", this.ultraToolbarsManager1);
                                }
                                else
                                {
                                    MenuClass.ToolbarManagerEnableDisable("add|refresh", "indlæs|delline|book|udlæs|print draft", this.ultraToolbarsManager1);
                                }

                                // AcceptChanges on the whole dataset commits every pending change
                                // in _dsBilag, not only this deletion.
                                _dsBilag.AcceptChanges();
                            }
                            gridBilag.Refresh();
                        }
                    }
                }
                else if (isLocked == true)
                {
                    System.Windows.Forms.MessageBox.Show("Bilaget er låst af " + UserLocked + "!" + "\nKan ikke slettes, før det bliver frigivet/udlæst!" + "\n\nHvis låsning ikke vises på billede, så prøv at trykke på (Refresh) knap!","www.supplier.example", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                }
                #endregion
            }
        }

        /// <summary>
        /// The head id is taken from the table row at the binding source's position, and the
        /// document number from the text box; either falls back to 0 if it does not parse. The
        /// ChangeCreditor dialog gets the current creditor number and name, the id, the document
        /// number, the currency and the line count.
        /// </summary>
        private void btn_change_kreditor_Click(object sender, System.EventArgs e)
        {
            int bilag_nr = 0;
            int.TryParse(tbBilagsnr.Text, out bilag_nr);
            int purchId = 0;

            int.TryParse(_dsBilag.Tables["PurchTable_TMP"].Rows[_bsHoved.Position]["Id"].ToString(), out purchId);

            ChangeCreditor ch = new ChangeCreditor(cbFakKundeNr.Text, tbFakNavn.Text, bilag_nr, purchId, tbAlfa1.Text, "Faktura", tbValutaInvoice.Text, gridLines.Rows.Count);

            ch.Text = "Skift kreditor";
            System.Windows.Forms.DialogResult dr = ch.ShowDialog();

            // After a confirmed change, the head data is recalculated with the bottom discount
            // from its text box; the ref outputs are not used here. GetData is then called with
            // the active row's list index, or with -1 when no single row is selected.
            if (dr == System.Windows.Forms.DialogResult.OK)
            {
                if (gridBilag.ActiveRow != null && gridBilag.Selected.Rows.Count == 1)
                {
                    decimal subTotal = 0.00M;
                    string ReturCode = "";
                    string Moms = "";
                    string Lukke = "";
                    string ReturText = "";
                    string Parameter = "";

                    decimal rabatblb = 0.00M;
                    // A discount text that does not parse is passed on as 0.
                    decimal.TryParse(tbBundRabatPct.Text, out rabatblb);

                    // opdater subtotal 
                    #region
                    purchase_tools.Upd_head_data(false, false, ref subTotal, this._bsHoved, ref this._dsBilag, this._dsLines, rabatblb, ref ReturCode,
                                               ref Moms, ref Lukke, ref ReturText, ref Parameter, (System.Data.SqlClient.SqlDataAdapter)null);

                    #endregion
                    GetData(gridBilag.ActiveRow.ListIndex);
                }
                else
                    GetData(-1);

                MessageBox.Show("Kreditor er blevet ændret til: " + ch.new_Kreditor);
            }
        }

        /// <summary>
        /// Every column is hidden and given the default filter setup. Then only ArtEnumDesc is
        /// shown, at visible position 1 after the single increment of vpos, and clicking selects a
        /// whole single row.
        /// </summary>
        private void cbIndbetalArt_InitializeLayout(object sender, Infragistics.Win.UltraWinGrid.InitializeLayoutEventArgs e)
        {
            int vpos = 0;

            cbIndbetalArt.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
            cbIndbetalArt.DisplayLayout.Override.RowSelectorHeaderAppearance.ThemedElementAlpha = Infragistics.Win.Alpha.Transparent;

            Infragistics.Win.UltraWinGrid.UltraGridBand band = e.Layout.Bands[0];
            for (int j = 0; j <= band.Columns.Count - 1; j++)
            {
                band.Columns[j].Hidden = true;
                GridFilter.Set_Column_filter_default(band.Columns[j]);
            }
            vpos++;

            band.Columns["ArtEnumDesc"].Header.Caption = "B.Art";
            band.Columns["ArtEnumDesc"].Width = 60;
            band.Columns["ArtEnumDesc"].Header.VisiblePosition = vpos;
            band.Columns["ArtEnumDesc"].Hidden = false;
            band.Columns["ArtEnumDesc"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;

            e.Layout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
            e.Layout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
        }
        /// <summary>
        /// The city is looked up only for a non-empty postcode, so clearing the postcode leaves the
        /// city text as it was.
        /// </summary>
        private void tbLevPostNr_Leave(object sender, System.EventArgs e)
        {
            if (tbLevPostNr.Text != string.Empty)
            {
                tbLevBy.Text = GlobalFunctionsFunc.get_zity_by_zip_code(tbLevPostNr.Text);
            }
        }

        private void tbFakPostNr_Leave(object sender, System.EventArgs e)
        {
            {
                // Same rule as the delivery postcode: an empty invoice postcode never overwrites
                // the invoice city.
                if (tbFakPostNr.Text != string.Empty)
                {
                    tbFakBy.Text = GlobalFunctionsFunc.get_zity_by_zip_code(tbFakPostNr.Text);
                }
            }
        }

        /// <summary>
        /// A numeric discount triggers a full recomputation of the totals for the current head. A
        /// non-numeric entry shows a message and resets the box to 0.00. Any exception, for example
        /// with no current head row, silently resets the box to 0.00 without recomputing.
        /// </summary>
        private void tbBundRabatPct_Leave(object sender, System.EventArgs e)
        {
            try
            {
                decimal isDecimal1 = 0.00M;
                bool isDecimal = decimal.TryParse(tbBundRabatPct.Text, out isDecimal1);

                if (isDecimal)
                {
                    DataRow dr = ((DataRowView)this._bsHoved.Current).Row;

                    int indx = this._dsBilag.Tables["PurchTable_TMP"].Rows.IndexOf(dr);

                    int offerId = 0;
                    int.TryParse(this._dsBilag.Tables["PurchTable_TMP"].Rows[indx]["id"].ToString(), out offerId);

                    int bilagsNr = 0;
                    int.TryParse(this._dsBilag.Tables["PurchTable_TMP"].Rows[indx]["BilagsNr"].ToString(), out bilagsNr);

                    decimal subTotal = 0.00M;
                    decimal moms = 0.00M;
                    decimal total_in_valuta = 0.00M;
                    decimal invoicetotal = 0.00M;
                    decimal rabat = 0.00M;

                    decimal rabatblb = 0.00M;
                    decimal.TryParse(tbBundRabatPct.Text, out rabatblb);

                    // CalcTotals gets the head and line tables, the row index, the head's id and
                    // document number, and the parsed discount. It fills subtotal, taxable total,
                    // VAT, discount amount and total in currency through ref parameters.
                    purchase_tools.CalcTotals(_dsBilag.Tables["PurchTable_TMP"], _dsLines.Tables["PurchLine_TMP"], indx, offerId, bilagsNr, false,
                                               ref subTotal, ref invoicetotal, ref moms, ref rabat, ref total_in_valuta, rabatblb);
                    // The display format comes from ToString("#,##0.00"). The {0:F2} then gets a
                    // string and passes it through unchanged, so 1234.5 shows as 1,234.50 under a
                    // culture that uses comma group separators.
                    tbSubtotal.Text = String.Format("{0:F2}", subTotal.ToString("#,##0.00"));
                    tbRabatblb.Text = String.Format("{0:F2}", rabat.ToString("#,##0.00"));
                    tbTotal.Text = String.Format("{0:F2}", total_in_valuta.ToString("#,##0.00"));
                    tbMomspligtigt.Text = String.Format("{0:F2}", invoicetotal.ToString("#,##0.00"));
                    tbMoms.Text = String.Format("{0:F2}", moms.ToString("#,##0.00"));
                }
                else
                {
                    MessageBox.Show("Bundrabat skal være tal!" , "www.supplier.example", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    this.tbBundRabatPct.Text = "0.00";
                }
            }
            catch
            {
                this.tbBundRabatPct.Text = "0.00";
            }
        }

        private void tbBundRabatPct_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            // Enter moves focus from the discount box to the lines grid; the KeyValue test matches
            // the same key.
            if (e.KeyCode == System.Windows.Forms.Keys.Enter || e.KeyValue == (char)(int)System.Windows.Forms.Keys.Enter)
            {
                gridLines.Focus();
            }
        }

        /// <summary>
        /// Every column is made read-only and hidden. Only Description is shown, and a null value
        /// displays as a single space. The KeyDown handler tests for that same single-space text.
        /// </summary>
        private void cb_arbj_proj_type_line_InitializeLayout(object sender, Infragistics.Win.UltraWinGrid.InitializeLayoutEventArgs e)
        {
            int vpos = 0;

            cb_arbj_proj_type_line.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
            cb_arbj_proj_type_line.DisplayLayout.Override.RowSelectorHeaderAppearance.ThemedElementAlpha = Infragistics.Win.Alpha.Transparent;

            Infragistics.Win.UltraWinGrid.UltraGridBand band = e.Layout.Bands[0];
            for (int j = 0; j <= band.Columns.Count - 1; j++)
            {
                band.Columns[j].CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
                band.Columns[j].Hidden = true;
            }
            vpos++;

            band.Columns["Description"].Header.Caption = "A/P.type";
            band.Columns["Description"].Width = 100;
            band.Columns["Description"].Header.VisiblePosition = vpos;
            band.Columns["Description"].Hidden = false;
            band.Columns["Description"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
            band.Columns["Description"].Nullable = Infragistics.Win.UltraWinGrid.Nullable.EmptyString;
            band.Columns["Description"].NullText = " ";
            band.Columns["Description"].SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.None;

            e.Layout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
            e.Layout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
        }

        private void cb_arbj_proj_type_line_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            // Enter and Tab both commit the line type choice. For Enter a Tab is then sent,
            // because a real Tab already moves focus by itself.
            if (e.KeyCode == System.Windows.Forms.Keys.Enter || e.KeyValue == (char)(int)System.Windows.Forms.Keys.Enter || e.KeyCode == System.Windows.Forms.Keys.Tab)
            {
                // On the new-line row, choosing a work order or project type enables the project,
                // sales price and employee editors. The article editor is also enabled, but only
                // for a project while it is visible; other types disable those editors. Cells are
                // not cleared here because a new row has no earlier values.
                if (gridLines.ActiveRow.IsAddRow)
                {
                    if (cb_arbj_proj_type_line.Text == "Arbj.O." || cb_arbj_proj_type_line.Text == "Projekt")
                    {
                        cbProj_hvd_id.TabStop = true;
                        cbProj_hvd_id.Enabled = true;

                        if (cb_arbj_proj_type_line.Text == "Projekt" && cbart_id.Visible)
                        {
                            cbart_id.TabStop = true;
                            cbart_id.Enabled = true;
                        }

                        tb_sales_price_line.TabStop = true;
                        tb_sales_price_line.Enabled = true;

                        cbMedarIni_line.TabStop = true;
                        cbMedarIni_line.Enabled = true;
                    }
                    else
                    {
                        cbProj_hvd_id.TabStop = false;
                        cbProj_hvd_id.Enabled = false;

                        if (cb_arbj_proj_type_line.Text == "Projekt" && cbart_id.Visible)
                        {
                            cbart_id.TabStop = false;
                            cbart_id.Enabled = false;
                        }

                        tb_sales_price_line.TabStop = false;
                        tb_sales_price_line.Enabled = false;

                        cbMedarIni_line.TabStop = false;
                        cbMedarIni_line.Enabled = false;
                    }
                    if (e.KeyCode != System.Windows.Forms.Keys.Tab)
                    {
                        System.Windows.Forms.SendKeys.Send("{TAB}");
                    }
                }
                else if (!gridLines.ActiveRow.IsAddRow)
                {
                    // The stored type is read from the arbj_proj_type cell and compared with the
                    // chosen text. A project matches 2 and a work order matches 1, the same
                    // numbers the Leave handler uses to load projects or work orders.
                    string bandit = gridLines.ActiveRow.Cells["arbj_proj_type"].Value.ToString();
                    int type = -1;
                    int.TryParse(bandit, out type);

                    // Switching an existing line to a project clears the project and article links
                    // and sets the sales price to 0.00, so values chosen for the old type are not
                    // kept. If the line was already a project, nothing is reset.
                    if (cb_arbj_proj_type_line.Text == "Projekt" && type != 2)
                    {
                        gridLines.ActiveRow.Cells["Proj_hvd_id"].Value = DBNull.Value;
                        cbProj_hvd_id.Value = null;

                        cbProj_hvd_id.TabStop = true;
                        cbProj_hvd_id.Enabled = true;

                        gridLines.ActiveRow.Cells["art_id"].Value = DBNull.Value;
                        cbart_id.Value = null;

                        cbart_id.TabStop = true;
                        cbart_id.Enabled = true;

                        gridLines.ActiveRow.Cells["sales_price"].Value = 0.00M;
                        tb_sales_price_line.TabStop = true;
                        tb_sales_price_line.Enabled = true;

                        cbMedarIni_line.TabStop = true;
                        cbMedarIni_line.Enabled = true;
                    }
                    else if (cb_arbj_proj_type_line.Text == "Arbj.O." && type != 1)
                    {
                        gridLines.ActiveRow.Cells["Proj_hvd_id"].Value = DBNull.Value;
                        cbProj_hvd_id.Value = null;

                        cbProj_hvd_id.TabStop = true;
                        cbProj_hvd_id.Enabled = true;

                        gridLines.ActiveRow.Cells["art_id"].Value = DBNull.Value;
                        cbart_id.Value = null;

                        cbart_id.TabStop = false;
                        cbart_id.Enabled = false;

                        gridLines.ActiveRow.Cells["sales_price"].Value = 0.00M;
                        tb_sales_price_line.TabStop = true;
                        tb_sales_price_line.Enabled = true;

                        cbMedarIni_line.TabStop = true;
                        cbMedarIni_line.Enabled = true;
                    }
                    else if (cb_arbj_proj_type_line.Text == " ")
                    {
                        gridLines.ActiveRow.Cells["Proj_hvd_id"].Value = DBNull.Value;
                        cbProj_hvd_id.Value = null;
                        cbProj_hvd_id.TabStop = false;
                        cbProj_hvd_id.Enabled = false;

                        gridLines.ActiveRow.Cells["art_id"].Value = DBNull.Value;
                        cbart_id.Value = null;
                        cbart_id.TabStop = false;
                        cbart_id.Enabled = false;

                        gridLines.ActiveRow.Cells["sales_price"].Value = 0.00M;
                        tb_sales_price_line.TabStop = false;
                        tb_sales_price_line.Enabled = false;

                        cbMedarIni_line.TabStop = false;
                        cbMedarIni_line.Enabled = false;
                    }

                    if (e.KeyCode != System.Windows.Forms.Keys.Tab)
                    {
                        System.Windows.Forms.SendKeys.Send("{TAB}");
                    }
                }
            }
            else if (e.KeyCode == Keys.F3)
            {
                // F3 and Escape are handed to the save and cancel buttons through PerformClick, so
                // their normal click handlers run.
                this.buSave.PerformClick();
            }
            else if (e.KeyCode == Keys.Escape)
            {
                this.buCancel.PerformClick();
            }
        }

        /// <summary>
        /// The chosen type is written to the active line before any data is loaded, so gridLines
        /// must have an active row. A null value stores -1 and matches no branch. A value that does
        /// not parse stores 0, because TryParse sets its out value to 0 on failure.
        /// </summary>
        private void cb_arbj_proj_type_line_Leave(object sender, System.EventArgs e)
        {
            ShowError(false, "");

            int indx = -1;
            if (this.cb_arbj_proj_type_line.Value != null)
                int.TryParse(this.cb_arbj_proj_type_line.Value.ToString(), out indx);

            gridLines.ActiveRow.Cells["arbj_proj_type"].Value = indx;

            if (indx == 0)
            {
                cb_proj_table.DataSource = null;
                cbProj_hvd_id.DataSource = null;

                cbProj_hvd_id.TabStop = false;

                cbart_id.TabStop = false;
                cbart_id.Enabled = false;
            }
            else if (indx == 1)
            {
                _runWaitForm.settext1("Indlæser.. [ Arbejdsordre ].." , 100);

                // The work orders table is fetched when its TableName is empty; otherwise the
                // table already held in _dtOpgaver is reused.
                if (_dtOpgaver.TableName == "")
                    _dtOpgaver = DBOpgavebilagFunc.GetAllOpgavebilagHovederByType(0);
                cb_proj_table.DataSource = _dtOpgaver;
                cb_proj_table.DisplayMember = "BilagsNr";
                // For work orders both value members are BilagsNr, so the document number is what
                // gets selected. For projects, below, the value member is id.
                cb_proj_table.ValueMember = "BilagsNr";
                // The second combo gets its own copy of the table, so it is not bound to the same
                // table object as cb_proj_table.
                DataTable copydata_1 = _dtOpgaver.Copy();

                cbProj_hvd_id.DataSource = copydata_1;
                cbProj_hvd_id.DisplayMember = "BilagsNr";
                cbProj_hvd_id.ValueMember = "BilagsNr";
                cbProj_hvd_id.TabStop = true;

                cbart_id.TabStop = false;
                cbart_id.Enabled = false;
            }
            else if (indx == 2)
            {
                _runWaitForm.settext1("Indlæser.. [ Projekter ].." , 100);

                // Same reuse rule as for work orders: the projects table is fetched only while its
                // TableName is empty.
                if (_dtProjects.TableName == "")
                    _dtProjects = DBProjbilagFunc.GetAll_ProjHVD_TMP();
                cb_proj_table.DataSource = _dtProjects;
                cb_proj_table.DisplayMember = "BilagsNr";
                cb_proj_table.ValueMember = "id";

                DataTable copydata_1 = _dtProjects.Copy();

                cbProj_hvd_id.DataSource = copydata_1;
                cbProj_hvd_id.DisplayMember = "BilagsNr";
                cbProj_hvd_id.ValueMember = "id";
                cbProj_hvd_id.TabStop = true;

                cbart_id.TabStop = true;
                cbart_id.Enabled = true;
            }
        }

        private void tb_sales_price_line_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == System.Windows.Forms.Keys.Enter || e.KeyValue == (char)(int)System.Windows.Forms.Keys.Enter)
            {
                System.Windows.Forms.SendKeys.Send("{TAB}");
            }
            else if (e.KeyCode == Keys.F3)
            {
                this.buSave.PerformClick();
            }
            else if (e.KeyCode == Keys.Escape)
            {
                this.buCancel.PerformClick();
            }
            else if (e.Control && e.KeyCode == Keys.ShiftKey)
            {
                string strVal = "";
                decimal sales_price = 0.00M;
                decimal returnPrice = 0.00M;

                decimal.TryParse(tb_sales_price_line.Value.ToString(), out returnPrice);

                Functions.Landaro_calculator calc = new Functions.Landaro_calculator();

                if (returnPrice != 0.00M)
                    calc.ultraCalculator1.ParseString(returnPrice.ToString());

                calc.ShowDialog();

                // On OK the calculator's displayed value replaces the price; a value that does not
                // parse becomes 0. The dialog is disposed by hand because a form shown with
                // ShowDialog is not disposed when it closes.
                if (calc.DialogResult == System.Windows.Forms.DialogResult.OK)
                {
                    strVal = calc.ultraCalculator1.DisplayValue.ToString();
                    decimal.TryParse(strVal, out sales_price);

                    tb_sales_price_line.Value = sales_price;
                }

                calc.Dispose();
            }
        }

        private void tb_sales_price_line_Leave(object sender, System.EventArgs e)
        {
            ShowError(false, "");

            decimal returnPrice = 0.00M;
            // Convert.ToString turns a null value into an empty string, and a text that does not
            // parse leaves 0. Either way the active line's sales_price cell gets 0.00 instead of
            // staying empty.
            decimal.TryParse(Convert.ToString(tb_sales_price_line.Value), out returnPrice);

            gridLines.ActiveRow.Cells["sales_price"].Value = returnPrice;
        }

        /// <summary>
        /// Every column is hidden and only Tekst is shown, at position 1. Cells draw as plain text
        /// and clicking selects a whole row.
        /// </summary>
        private void cbBetaling_InitializeLayout(object sender, Infragistics.Win.UltraWinGrid.InitializeLayoutEventArgs e)
        {
            int vpos = 0;

            cbBetaling.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
            cbBetaling.DisplayLayout.Override.RowSelectorHeaderAppearance.ThemedElementAlpha = Infragistics.Win.Alpha.Transparent;
            cbBetaling.DisplayLayout.Override.CellDisplayStyle = Infragistics.Win.UltraWinGrid.CellDisplayStyle.PlainText;

            Infragistics.Win.UltraWinGrid.UltraGridBand band = e.Layout.Bands[0];
            for (int j = 0; j <= band.Columns.Count - 1; j++)
            {
                band.Columns[j].Hidden = true;
            }
            vpos++;

            band.Columns["Tekst"].Header.Caption = "Betaling";
            band.Columns["Tekst"].Width = 180;
            band.Columns["Tekst"].Header.VisiblePosition = vpos;
            band.Columns["Tekst"].Hidden = false;
            band.Columns["Tekst"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;

            e.Layout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
            e.Layout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
        }

        private void cb_order_processing_Enter(object sender, System.EventArgs e)
        {
            // The selected index is stored only while _currentStatus is -1, so later entries keep
            // the status captured first.
            if (_currentStatus == -1)
            {
                _currentStatus = cb_order_processing.SelectedIndex;
            }
        }
    }
}
