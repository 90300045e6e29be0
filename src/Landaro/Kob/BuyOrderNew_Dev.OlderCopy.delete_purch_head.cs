/*
 * Deletes the header row selected in gridBilag and holds a set of smaller editor handlers for the
 * same form. A deletion runs in this order: read the keys from the active grid row, check the lock
 * fields loaded by id, refuse if real line rows exist, ask for confirmation, delete through
 * DoDelete, remove linked documents over a db_conn, then remove and accept the local header row.
 * The other handlers set up Infragistics combo layouts, fill the city from a postal code,
 * recompute totals when the bottom discount changes, and switch the line-type controls and their
 * data sources. Most of them share _dsBilag, _dsLines, _bsHoved and gridLines.ActiveRow, so they
 * need a current header and an active line row.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.Misc;
using Landaro.Utilities;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinEditors;
using MenuToolLib;
using Landaro.DAL;

namespace Landaro.Kob
{
    public partial class BuyOrderNew_Dev : Form
    {
        #region context menu
        private void delete_purch_head()
        {
            // Runs only when exactly one row is selected and a row is active, because every key
            // below is read from ActiveRow.
            if (gridBilag.Selected.Rows.Count == 1 && gridBilag.ActiveRow != null)
            {
                int Id = 0;
                // TryParse leaves Id at 0 when the cell text is not an integer, and the lock
                // lookup then runs with id 0.
                int.TryParse(gridBilag.ActiveRow.Cells["id"].Value.ToString(), out Id);
                int Bilagsnr = 0;
                int.TryParse(gridBilag.ActiveRow.Cells["BilagsNr"].Value.ToString(), out Bilagsnr);
                int BilagType = 0;
                int.TryParse(gridBilag.ActiveRow.Cells["BilagsType"].Value.ToString(), out BilagType);
                string KundeNr = gridBilag.ActiveRow.Cells["FakKundeNr"].Value.ToString();


                #region Data af låst bilag..
                // The lock state is read fresh from the database by id, not from the grid, so a
                // lock set elsewhere after the grid loaded still counts.
                DataTable dt_p = Landaro.DAL.DBPurchFunc.GetPurchTable_TMP_ById(Id);
                bool ByMailLocked_p = false;
                string lockedBy_p = "";
                try
                {
                    bool Locked = false;
                    // A Locked value that is missing or not "True"/"False" parses as false, which
                    // means the row is treated as unlocked.
                    bool.TryParse(Convert.ToString(dt_p.Rows[0]["Locked"]), out Locked);
                    bool notLockedByOther = true;
                    // lockedBy_p is filled from LockedBy before this test, so a locked row is
                    // compared against the user who holds the lock.
                    lockedBy_p = dt_p.Rows[0]["LockedBy"].ToString();
                    // The row is blocked only when it is locked, LockedBy is not empty, and
                    // LockedBy differs from the current user. For example, a row locked by another
                    // user sets notLockedByOther to false, while a row locked with an empty
                    // LockedBy stays deletable.
                    if (Locked && lockedBy_p != Landaro.Utilities.GlobalVar._CurrentUser)
                        notLockedByOther = Locked && string.IsNullOrEmpty(lockedBy_p);
                    if (notLockedByOther)
                        ByMailLocked_p = false;
                    else
                    {
                        // LockedBy is also used for the message shown to the user further down.
                        ByMailLocked_p = true;
                        lockedBy_p = dt_p.Rows[0]["LockedBy"].ToString();
                    }
                }
                catch (Exception Ex)
                {
                    // If the lookup returns no rows, Rows[0] throws and the error is logged here.
                    // ByMailLocked_p then stays false, so the deletion goes on as if the row were
                    // unlocked.
                    Landaro.Utilities.Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", "")
                              , "BuyOrderNew_Dev.cs delete_purch_head (#_byThisUser)", Ex);
                }
                #endregion

                // Deletion goes ahead only when the row is unlocked or is locked by the current
                // user.
                if (ByMailLocked_p == false)
                {
                    bool ok = true;
                    // More than one line row always blocks deletion, whatever the ids are.
                    if (_dsLines.Tables[Tbl_lines].Rows.Count > 1)
                    {
                        ok = false;
                        MessageBox.Show("Indkøb nummer [ " + Bilagsnr + " ] indeholder linjer, og kan ikke slettes!" +
                        "\n\nSlet linjer først!", "www.landaro.dk", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    // A single line row blocks deletion only when its id parses to a non-zero
                    // value. A lone row whose id is 0 or not a number does not block.
                    if (_dsLines.Tables[Tbl_lines].Rows.Count == 1)
                    {
                        int ID = 0;
                        int.TryParse(_dsLines.Tables[Tbl_lines].Rows[0]["id"].ToString(), out ID);
                        if (ID != 0)
                        {
                            ok = false;
                            MessageBox.Show("Indkøb nummer [ " + Bilagsnr + " ] indeholder linjer, og kan ikke slettes!" +
                            "\n\nSlet linjer først!", "www.landaro.dk", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                    }
                    if (ok)
                    {
                        DialogResult result = System.Windows.Forms.DialogResult.No;

                        // Confirms the deletion and shows the document number together with the
                        // invoice customer name from the active grid row.
                        result = MessageBox.Show("Vil du slette " + Bilagsnr + " til kunde: ( " +
                        gridBilag.ActiveRow.Cells["FakKundeNavn"].Value + " ) ?"
                        , " www.landaro.dk", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
                        if (result == System.Windows.Forms.DialogResult.Yes)
                        {
                            // The row to delete comes from the binding source's current item, not
                            // from the grid. The index found in the header table is used both for
                            // DoDelete and for the local Delete below.
                            DataRow row = ((DataRowView)_bsHoved.Current).Row;
                            int Index = _dsBilag.Tables[Tbl_header].Rows.IndexOf(row);

                            // DoDelete returns an int, and only a result equal to DialogResult.OK
                            // as an int counts as a successful delete and starts the cleanup
                            // below.
                            int OK = ToolLib.DbFunctionsAll.DoDelete(_dsBilag.Tables[Tbl_header], Index, "id");

                            if (OK == Convert.ToInt32(DialogResult.OK))
                            {
                                #region delete doc.
                                // Linked documents are looked up by the customer number, the
                                // constants 2 and 1, and the document number as text, using this
                                // connection's data adapter.
                                using (db_conn conn = new db_conn(this.Name))
                                {
                                    try
                                    {
                                        // Every error in the document cleanup is swallowed, so a
                                        // failed document delete does not stop the header row from
                                        // being removed locally.
                                        if (gridBilag.ActiveRow != null)
                                        {
                                            bool dok_exists = false;
                                            dok_exists = Landaro.DAL.db_documents_func.document_exist(KundeNr, 2, 1
                                               , Bilagsnr.ToString(), conn.da);
                                            if (dok_exists)
                                            {
                                                DataTable dok_delete = Landaro.DAL.db_documents_func.get_documents(KundeNr, 2, 1
                                                   , Bilagsnr.ToString(), conn.da);
                                                // Each document row is passed to DoDelete by its
                                                // index and its "DocumentId" key. The result of each
                                                // call is not checked.
                                                for (int c_walk = 0; c_walk <= dok_delete.Rows.Count - 1; c_walk++)
                                                {

                                                    DataRow row_doc = dok_delete.Rows[c_walk];
                                                    int Index_doc = dok_delete.Rows.IndexOf(row_doc);
                                                    int OK_doc = ToolLib.DbFunctionsAll.DoDelete(dok_delete, Index_doc, "DocumentId");
                                                }

                                            }

                                        }
                                    }
                                    catch { }
                                }
                                #endregion delete doc.


                                // Takes the index of the grid row just above the deleted one, so
                                // that row can be activated after the delete. On the first row
                                // this is -1.
                                int _findIndex = gridBilag.ActiveRow.ListIndex - 1;
                                // Marks the header row deleted in the DataSet after the database
                                // delete has succeeded.
                                _dsBilag.Tables[Tbl_header].Rows[Index].Delete();

                                // When a previous row exists, it becomes active and selected, and
                                // the tools for working with a document are enabled. With no row
                                // left above, only add and refresh stay enabled.
                                if (_findIndex >= 0)
                                {
                                    gridBilag.Rows[_findIndex].Activate();
                                    gridBilag.Rows[_findIndex].Selected = true;
                                    MenuClass.ToolbarManagerEnableDisable("add|indlæs|delline|refresh", "book|udlæs|print draft", ultraToolbarsManager1);
                                }
                                else
                                {
                                    MenuClass.ToolbarManagerEnableDisable("add|refresh", "indlæs|delline|book|udlæs|print draft", ultraToolbarsManager1);
                                }
                                // AcceptChanges removes the deleted row from the DataSet for good,
                                // so it is not kept as a pending deletion.
                                _dsBilag.AcceptChanges();
                            }
                            gridBilag.Refresh();

                        }
                    }
                }
                else if (ByMailLocked_p == true)
                {
                    MessageBox.Show("Bilaget er låst af " + lockedBy_p + "!\n" +
                        "Kan ikke slettes, før det bliver frigivet/udlæst!\n\n" +
                        "Hvis låsning ikke vises på billede, så prøv at trykke på (Refresh) knap!"
                        , "www.landaro.dk", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }
        #endregion

        #region ØVRIGE
        /// <summary>
        /// Opens the change-creditor dialog for the current header and refreshes the form after a
        /// successful change.
        /// </summary>
        private void btn_change_kreditor_Click(object sender, EventArgs e)
        {
            int Bilagsnr_B = 0;
            int.TryParse(tbBilagsnr.Text, out Bilagsnr_B);

            int ID = 0;
            // The header id is read at _bsHoved.Position, so this click needs a current position
            // in the binding source.
            int.TryParse(_dsBilag.Tables[Tbl_header].Rows[_bsHoved.Position]["Id"].ToString(), out ID);

            Landaro.Functions.ChangeCreditor kre = new Landaro.Functions.ChangeCreditor
                (cbFakKundeNr.Text, tbFakNavn.Text, Bilagsnr_B, ID, tbAlfa1.Text, "Faktura", tbValutaInvoice.Text
                , Convert.ToInt32(gridLines.Rows.Count));
            kre.Text = "Skift kreditor";
            DialogResult dr = kre.ShowDialog();
            if (dr == System.Windows.Forms.DialogResult.OK)
            {
                // After a change, the header totals are recalculated from the lines and the bottom
                // discount. Then GetData reloads at the active grid index, or at -1 when no single
                // row is selected.
                if (gridBilag.ActiveRow != null && gridBilag.Selected.Rows.Count == 1)
                {
                    decimal BeloebExcl = 0.00m;
                    string CurrencyCode = "", BelobTotal = "", BelobTotalExcl = "", MomsTotal = "", RabatTotal = "";

                    decimal BundRabatPct = 0m;
                    decimal.TryParse(tbBundRabatPct.Text, out BundRabatPct);
                    // The ref totals returned here are not used by this handler. Only the changes
                    // made to _dsBilag through the binding source matter.
                    Landaro.Functions.purchase_tools.Upd_head_data(false, false, ref BeloebExcl, _bsHoved, ref _dsBilag
                    , _dsLines, BundRabatPct, ref CurrencyCode, ref BelobTotal, ref BelobTotalExcl
                    , ref MomsTotal, ref RabatTotal);
                    GetData(gridBilag.ActiveRow.ListIndex);
                }

                else GetData(-1);
                MessageBox.Show("Kreditor er blevet ændret til: " + kre.new_Kreditor);
            }
        }

        /// <summary>
        /// Hides every column of the payment-type combo and then shows only ArtEnumDesc, as the
        /// single visible column.
        /// </summary>
        private void cbIndbetalArt_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            int c_index = 0;
            cbIndbetalArt.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
            cbIndbetalArt.DisplayLayout.Override.RowSelectorHeaderAppearance.ThemedElementAlpha = Infragistics.Win.Alpha.Opaque;
            UltraGridBand band = e.Layout.Bands[0];
            for (int c_walk = 0; c_walk <= band.Columns.Count - 1; c_walk++)
            {
                band.Columns[c_walk].Hidden = true;
                // Each column in turn is assigned to GridFilter.@default while the loop runs, so
                // the last column is the one left assigned.
                Landaro.Utilities.GridFilter.@default = band.Columns[c_walk];
            }
            // c_index becomes 1, so ArtEnumDesc is placed at visible position 1.
            c_index++;
            band.Columns["ArtEnumDesc"].Header.Caption = "B.Art";
            band.Columns["ArtEnumDesc"].Width = 60;
            band.Columns["ArtEnumDesc"].Header.VisiblePosition = c_index;
            band.Columns["ArtEnumDesc"].Hidden = false;
            band.Columns["ArtEnumDesc"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
            e.Layout.Override.SelectTypeRow = SelectType.Single;
            e.Layout.Override.CellClickAction = CellClickAction.RowSelect;

        }

        /// <summary>
        /// Fills the delivery city from the postal code when the field is left. An empty code
        /// leaves the city unchanged.
        /// </summary>
        private void tbLevPostNr_Leave(object sender, EventArgs e)
        {
            if (tbLevPostNr.Text != string.Empty)
            {
                tbLevBy.Text = Landaro.Functions.GlobalFunctionsFunc.get_zity_by_zip_code(tbLevPostNr.Text);
            }
        }

        /// <summary>
        /// Does the same for the invoice address: an empty postal code leaves tbFakBy as it is.
        /// </summary>
        private void tbFakPostNr_Leave(object sender, EventArgs e)
        {
            if (tbFakPostNr.Text != string.Empty)
            {
                tbFakBy.Text = Landaro.Functions.GlobalFunctionsFunc.get_zity_by_zip_code(tbFakPostNr.Text);
            }
        }

        /// <summary>
        /// Recomputes the header totals when the bottom discount field is left. A value that does
        /// not parse resets the field to "0.00" after a message.
        /// </summary>
        private void tbBundRabatPct_Leave(object sender, EventArgs e)
        {

            try
            {
                decimal BundRabatPct = 0m;
                bool beloeb = decimal.TryParse(tbBundRabatPct.Text, out BundRabatPct);
                if (beloeb)
                {
                    // The header row is found through _bsHoved.Current, so the totals belong to
                    // the header shown in the form.
                    DataRow row = ((DataRowView)_bsHoved.Current).Row;
                    int findex = _dsBilag.Tables[Tbl_header].Rows.IndexOf(row);

                    int BilagId = 0;
                    int.TryParse(_dsBilag.Tables[Tbl_header].Rows[findex]["id"].ToString(), out BilagId);

                    int Bilagsnr = 0;
                    int.TryParse(_dsBilag.Tables[Tbl_header].Rows[findex]["BilagsNr"].ToString(), out Bilagsnr);

                    decimal BeloebExcl = 0m, FakBeloeb = 0m, FakBeloebMoms = 0m
                    , FakMomspligtigt = 0m, RabatTotal = 0m;

                    decimal BundRabatPct_localunused = 0m;

                    decimal.TryParse(tbBundRabatPct.Text, out BundRabatPct_localunused);

                    // CalcTotals works on the header row at findex and the current line table, and
                    // it returns the subtotal, taxable amount, VAT, discount and total through
                    // ref.
                    Landaro.Functions.purchase_tools.CalcTotals(_dsBilag.Tables[Tbl_header], _dsLines.Tables[Tbl_lines]
                    , findex, BilagId, Bilagsnr, false, ref BeloebExcl, ref FakMomspligtigt
                    , ref FakBeloebMoms, ref RabatTotal, ref FakBeloeb, BundRabatPct_localunused);

                    // ToString("#,##0.00") already yields a string, so the {0:F2} format passes it
                    // through unchanged. For example, 1234.5 becomes "1,234.50" under a culture
                    // that uses comma grouping and a dot decimal.
                    tbSubtotal.Text = string.Format("{0:F2}", BeloebExcl.ToString("#,##0.00"));
                    tbRabatblb.Text = string.Format("{0:F2}", RabatTotal.ToString("#,##0.00"));
                    tbTotal.Text = string.Format("{0:F2}", FakBeloeb.ToString("#,##0.00"));
                    tbMomspligtigt.Text = string.Format("{0:F2}", FakMomspligtigt.ToString("#,##0.00"));
                    tbMoms.Text = string.Format("{0:F2}", FakBeloebMoms.ToString("#,##0.00"));
                }
                else
                {
                    MessageBox.Show("Bundrabat skal være tal!", "www.landaro.dk"
                    , MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    tbBundRabatPct.Text = "0.00";
                }
            }
            catch
            {
                // Any exception during the recalculation only resets the discount text to "0.00".
                // The totals boxes keep their previous values.
                tbBundRabatPct.Text = "0.00";
            }
        }

        /// <summary>
        /// Pressing Enter in the discount field moves focus to the lines grid, and that focus
        /// change raises the Leave recalculation.
        /// </summary>
        private void tbBundRabatPct_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return || e.KeyCode == Keys.Return)
            {
                gridLines.Focus();
            }
        }

        /// <summary>
        /// Disables and hides every column of the line-type combo and then shows only Description.
        /// Its empty values display as a single space.
        /// </summary>
        private void cb_arbj_proj_type_line_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            int c_index = 0;
            cb_arbj_proj_type_line.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
            cb_arbj_proj_type_line.DisplayLayout.Override.RowSelectorHeaderAppearance.ThemedElementAlpha = Infragistics.Win.Alpha.Opaque;
            UltraGridBand band = e.Layout.Bands[0];
            for (int c_walk = 0; c_walk <= band.Columns.Count - 1; c_walk++)
            {
                band.Columns[c_walk].CellActivation = Activation.Disabled;
                band.Columns[c_walk].Hidden = true;
            }
            c_index++;
            band.Columns["Description"].Header.Caption = "A/P.type";
            band.Columns["Description"].Width = 100;
            band.Columns["Description"].Header.VisiblePosition = c_index;
            band.Columns["Description"].Hidden = false;
            band.Columns["Description"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
            band.Columns["Description"].Nullable = Infragistics.Win.UltraWinGrid.Nullable.EmptyString;
            band.Columns["Description"].NullText = " ";
            band.Columns["Description"].SortIndicator = SortIndicator.Default;
            e.Layout.Override.SelectTypeRow = SelectType.Single;
            e.Layout.Override.CellClickAction = CellClickAction.RowSelect;

        }

        /// <summary>
        /// Enter and Tab apply the chosen line type to the related line controls, F3 saves and
        /// Escape cancels.
        /// </summary>
        private void cb_arbj_proj_type_line_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return || e.KeyCode == Keys.Return || e.KeyCode == Keys.Tab)
            {
                // On the grid's add row, the choices "Arbj.O." and "Projekt" enable the reference
                // combo, the sales price and the employee combo. Any other text disables them.
                // cbart_id is enabled only for "Projekt", and only while it is visible.
                if (gridLines.ActiveRow.IsAddRow)
                {
                    if (cb_arbj_proj_type_line.Text == "Arbj.O." || cb_arbj_proj_type_line.Text == "Projekt")
                    {
                        cbProj_hvd_id.TabStop = true; cbProj_hvd_id.Enabled = true;
                        if (cb_arbj_proj_type_line.Text == "Projekt" && cbart_id.Visible == true)
                        {
                            cbart_id.TabStop = true; cbart_id.Enabled = true;
                        }
                        tb_sales_price_line.TabStop = true; tb_sales_price_line.Enabled = true;

                        cbMedarIni_line.TabStop = true;
                        cbMedarIni_line.Enabled = true;
                    }
                    else
                    {
                        cbProj_hvd_id.TabStop = false; cbProj_hvd_id.Enabled = false;
                        if (cb_arbj_proj_type_line.Text == "Projekt" && cbart_id.Visible == true)
                        {
                            cbart_id.TabStop = false; cbart_id.Enabled = false;
                        }
                        tb_sales_price_line.TabStop = false; tb_sales_price_line.Enabled = false;

                        cbMedarIni_line.TabStop = false;
                        cbMedarIni_line.Enabled = false;
                    }
                    // For Enter, a Tab is sent so that focus moves to the next control. A real Tab
                    // already moves focus on its own.
                    if (e.KeyCode != Keys.Tab)
                    {
                        SendKeys.Send("{TAB}");
                    }
                }
                else if (!gridLines.ActiveRow.IsAddRow)
                {
                    // For an existing row, the stored arbj_proj_type is compared with the chosen
                    // text. If the type is missing or not a number, TypeInt stays -1.
                    string Type = gridLines.ActiveRow.Cells["arbj_proj_type"].Value.ToString();
                    int TypeInt = -1;
                    int.TryParse(Type, out TypeInt);
                    // Switching an existing row to "Projekt" when the stored type is not 2 clears
                    // the project reference and art_id and sets the sales price to 0. If the type
                    // is unchanged, the existing values are kept.
                    if (cb_arbj_proj_type_line.Text == "Projekt" && TypeInt != 2)
                    {
                        gridLines.ActiveRow.Cells["Proj_hvd_id"].Value = System.DBNull.Value; cbProj_hvd_id.Value = null; cbProj_hvd_id.TabStop = true; cbProj_hvd_id.Enabled = true;
                        gridLines.ActiveRow.Cells["art_id"].Value = System.DBNull.Value; cbart_id.Value = null; cbart_id.TabStop = true; cbart_id.Enabled = true;
                        gridLines.ActiveRow.Cells["sales_price"].Value = 0.00m; tb_sales_price_line.TabStop = true; tb_sales_price_line.Enabled = true;

                        cbMedarIni_line.TabStop = true;
                        cbMedarIni_line.Enabled = true;
                    }
                    else if (cb_arbj_proj_type_line.Text == "Arbj.O." && TypeInt != 1)
                    {
                        gridLines.ActiveRow.Cells["Proj_hvd_id"].Value = System.DBNull.Value; cbProj_hvd_id.Value = null; cbProj_hvd_id.TabStop = true; cbProj_hvd_id.Enabled = true;
                        gridLines.ActiveRow.Cells["art_id"].Value = System.DBNull.Value; cbart_id.Value = null; cbart_id.TabStop = false; cbart_id.Enabled = false;
                        gridLines.ActiveRow.Cells["sales_price"].Value = 0.00m; tb_sales_price_line.TabStop = true; tb_sales_price_line.Enabled = true;

                        cbMedarIni_line.TabStop = true;
                        cbMedarIni_line.Enabled = true;
                    }
                    else if (cb_arbj_proj_type_line.Text == " ")
                    {
                        gridLines.ActiveRow.Cells["Proj_hvd_id"].Value = System.DBNull.Value; cbProj_hvd_id.Value = null; cbProj_hvd_id.TabStop = false; cbProj_hvd_id.Enabled = false;
                        gridLines.ActiveRow.Cells["art_id"].Value = System.DBNull.Value; cbart_id.Value = null; cbart_id.TabStop = false; cbart_id.Enabled = false;
                        gridLines.ActiveRow.Cells["sales_price"].Value = 0.00m; tb_sales_price_line.TabStop = false; tb_sales_price_line.Enabled = false;

                        cbMedarIni_line.TabStop = false;
                        cbMedarIni_line.Enabled = false;
                    }
                    if (e.KeyCode != Keys.Tab)
                    {
                        SendKeys.Send("{TAB}");
                    }
                }
            }
            else if (e.KeyCode == Keys.F3)
            {
                buSave.PerformClick();
            }
            else if (e.KeyCode == Keys.Escape)
            {
                buCancel.PerformClick();
            }
        }

        /// <summary>
        /// Writes the chosen line type to the active row and binds the reference combos for it.
        /// Type 0 clears both data sources. A null or unparsable value is stored as -1, and the
        /// data sources are then left as they are.
        /// </summary>
        private void cb_arbj_proj_type_line_Leave(object sender, EventArgs e)
        {
            // Requires gridLines.ActiveRow to be set, because the type is written into it without
            // a null check.
            ShowError(false, "");

            int Type = -1;
            if (cb_arbj_proj_type_line.Value != null) int.TryParse(cb_arbj_proj_type_line.Value.ToString(), out Type);

            gridLines.ActiveRow.Cells["arbj_proj_type"].Value = Type;

            if (Type == 0)
            {
                cb_proj_table.DataSource = null;
                cbProj_hvd_id.DataSource = null;

                cbProj_hvd_id.TabStop = false;
                cbart_id.TabStop = false;
                cbart_id.Enabled = false;
            }
            else if (Type == 1)
            {
                _runWaitForm.settext1("Indlæser.. [ Arbejdsordre ]..", 100);

                // A table with an empty TableName is taken as not yet loaded and is fetched once.
                // Later leaves reuse the table already held in _dtOpgaver.
                if (_dtOpgaver.TableName == "") _dtOpgaver = Landaro.DAL.DBOpgavebilagFunc.GetAllOpgavebilagHovederByType(0);

                cb_proj_table.DataSource = _dtOpgaver;
                cb_proj_table.DisplayMember = "BilagsNr";
                cb_proj_table.ValueMember = "BilagsNr";

                // cbProj_hvd_id is bound to its own copy of the table instead of the instance
                // bound to cb_proj_table.
                DataTable copyOpgaver = _dtOpgaver.Copy();

                cbProj_hvd_id.DataSource = copyOpgaver;
                cbProj_hvd_id.DisplayMember = "BilagsNr";
                cbProj_hvd_id.ValueMember = "BilagsNr";

                cbProj_hvd_id.TabStop = true;
                cbart_id.TabStop = false;
                cbart_id.Enabled = false;
            }
            else if (Type == 2)
            {
                _runWaitForm.settext1("Indlæser.. [ Projekter ]..", 100);

                // For type 2 the rows are bound with "id" as the value member, while type 1 uses
                // "BilagsNr". The same field can therefore hold either kind of key, depending on
                // the type.
                if (_dtProjects.TableName == "") _dtProjects = Landaro.DAL.DBProjbilagFunc.GetAll_ProjHVD_TMP();

                cb_proj_table.DataSource = _dtProjects;
                cb_proj_table.DisplayMember = "BilagsNr";
                cb_proj_table.ValueMember = "id";

                DataTable copyProjects = _dtProjects.Copy();

                cbProj_hvd_id.DataSource = copyProjects;
                cbProj_hvd_id.DisplayMember = "BilagsNr";
                cbProj_hvd_id.ValueMember = "id";

                // Only type 2 enables cbart_id. Types 0 and 1 disable it.
                cbProj_hvd_id.TabStop = true;

                cbart_id.TabStop = true;
                cbart_id.Enabled = true;
            }
        }

        /// <summary>
        /// Enter moves to the next control, F3 saves and Escape cancels. Ctrl together with Shift
        /// opens a calculator on the sales price.
        /// </summary>
        private void tb_sales_price_line_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return || e.KeyCode == Keys.Return)
            {
                SendKeys.Send("{TAB}");
            }
            else if (e.KeyCode == Keys.F3)
            {
                buSave.PerformClick();
            }
            else if (e.KeyCode == Keys.Escape)
            {
                buCancel.PerformClick();
            }
            //Kalkulator
            else if (e.Control && e.KeyCode == Keys.ShiftKey)
            {
                string s = "";
                decimal d = 0m;

                decimal Amount = 0m;
                decimal.TryParse(tb_sales_price_line.Value.ToString(), out Amount);
                Landaro.Functions.Landaro_calculator kalc = new Landaro.Functions.Landaro_calculator();
                // The calculator starts with the current amount only when that amount is not 0.
                if (Amount != 0m) kalc.ultraCalculator1.ParseString(Amount.ToString());
                kalc.ShowDialog();
                if (kalc.DialogResult == System.Windows.Forms.DialogResult.OK)
                {
                    s = kalc.ultraCalculator1.DisplayValue.ToString();
                    // The calculator's display value replaces the price only when the dialog
                    // returns OK. Text that does not parse sets the price to 0.
                    decimal.TryParse(s, out d);
                    tb_sales_price_line.Value = d;
                }
                kalc.Dispose();
            }
        }

        /// <summary>
        /// Copies the sales price into the active line row when the field is left. A value that is
        /// empty or not a number is stored as 0.
        /// </summary>
        private void tb_sales_price_line_Leave(object sender, EventArgs e)
        {
            ShowError(false, "");
            decimal tb_sales_price_line_decimal = 0m;

            decimal.TryParse(Convert.ToString(tb_sales_price_line.Value), out tb_sales_price_line_decimal);

            gridLines.ActiveRow.Cells["sales_price"].Value = tb_sales_price_line_decimal;
        }

        /// <summary>
        /// Shows only the Tekst column of the payment combo, 180 wide, using formatted-text
        /// display.
        /// </summary>
        private void cbBetaling_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            int c_index = 0;
            cbBetaling.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
            cbBetaling.DisplayLayout.Override.RowSelectorHeaderAppearance.ThemedElementAlpha = Infragistics.Win.Alpha.Opaque;
            cbBetaling.DisplayLayout.Override.CellDisplayStyle = CellDisplayStyle.FormattedText;
            UltraGridBand band = e.Layout.Bands[0];
            for (int c_walk = 0; c_walk <= band.Columns.Count - 1; c_walk++)
            {
                band.Columns[c_walk].Hidden = true;
            }
            c_index++;
            band.Columns["Tekst"].Header.Caption = "Betaling";
            band.Columns["Tekst"].Width = 180;
            band.Columns["Tekst"].Header.VisiblePosition = c_index;
            band.Columns["Tekst"].Hidden = false;
            band.Columns["Tekst"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
            e.Layout.Override.SelectTypeRow = SelectType.Single;
            e.Layout.Override.CellClickAction = CellClickAction.RowSelect;
        }

        /// <summary>
        /// Records the combo's index when the combo is entered, but only while _currentStatus is
        /// -1. A recorded value is not overwritten on later entries.
        /// </summary>
        private void cb_order_processing_Enter(object sender, EventArgs e)
        {
            if (_currentStatus == -1)
            {
                _currentStatus = cb_order_processing.SelectedIndex;
            }
        }
        #endregion  ØVRIGE
    }
}
