/*
 * Handles keyboard-driven editing of the component lines in gridSamlevare for the product chosen
 * in gridVare_new, and also colours those rows and loads the form's product list. F5 in the line's
 * number or name box opens SelectVare and copies the chosen product's number, name, cost, unit and
 * sale price into the active row. Tab or Return in the number box checks the typed number against
 * the cached static VARE table and, if inventory_settings allows it, against the database. Keys on
 * the grid itself add, delete or navigate rows and open pick-list or catalog windows.
 * InitializeRow recomputes line totals, and load_form binds the static product list. Most handlers
 * read and write gridSamlevare.ActiveRow directly, so they expect a row to be active.
 */
using System;
using System.Data;
using System.Drawing;
using System.Drawing.Imaging;
using System.Linq;
using System.Windows.Forms;

using Landaro.DAL;

using Landaro.Utilities;
using ToolLib;
using GlobalCacheAll;

using Infragistics.Win;

using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinEditors;

using Infragistics.Win.UltraWinGrid.ExcelExport;
using System.Data.SqlClient;

using CruiseControl.Splash;
using Landaro.Functions;
using Landaro.Parameters;
using System.IO;
using Z.BulkOperations;
using Landaro.ThirdParty;

namespace Landaro.Vare
{
    public partial class FormProductCatalog : Form
    {
        /// <summary>
        /// F5 fills the line from the SelectVare picker, while Tab or Return validates a number
        /// typed by hand. In both paths a rejected number blanks the line's name, cost, unit and
        /// sale price.
        /// </summary>
        private void tbStyklisteVareNr_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F5)
            {
                // These locals start empty or zero, so a VareNr that is still empty after
                // SelectVare means nothing was picked, and then the row is left untouched.
                string VareNr = "";
                string VareNavn = "";
                decimal VareKost = 0;
                decimal VareSalg = 0;
                string Enhed = "";

                SelectVare(ref VareNr, ref VareNavn, ref VareKost, ref Enhed, ref VareSalg);

                if (VareNr != "")
                {
                    bool SletIkkeStykList = true;
                    // The picked number is compared with the active row's SamleVareNr, which is
                    // the product this line belongs to, so a product cannot become a component of
                    // itself. Setting e.Handled keeps the key from being processed further.
                    if (VareNr == gridSamlevare.ActiveRow.Cells["SamleVareNr"].Value.ToString())
                    {
                        MessageBox.Show("Hovedvarenummer kan ikke indgå i styklisten!", "www.landaro.example", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        SletIkkeStykList = false;
                        e.Handled = true;
                    }

                    // An accepted pick copies all five values into the row. A rejected pick also
                    // clears the VareNr cell, so the line keeps no trace of the rejected product.
                    if (SletIkkeStykList)
                    {
                        gridSamlevare.ActiveRow.Cells["VareNr"].Value = VareNr;
                        gridSamlevare.ActiveRow.Cells["Navn"].Value = VareNavn;
                        gridSamlevare.ActiveRow.Cells["StdKost"].Value = VareKost;
                        gridSamlevare.ActiveRow.Cells["Enhed"].Value = Enhed;
                        gridSamlevare.ActiveRow.Cells["StdSalg"].Value = VareSalg;

                        // An empty cell (DBNull) gives an empty string from ToString, so the
                        // quantity defaults to 1.00 only when nothing has been entered yet. A
                        // quantity the user already typed is kept, and focus then moves to the
                        // quantity box.
                        if (gridSamlevare.ActiveRow.Cells["Antal"].Value.ToString() == "")
                            gridSamlevare.ActiveRow.Cells["Antal"].Value = 1.00m;

                        tbStyklisteAntal.Focus();
                    }
                    else
                    {
                        gridSamlevare.ActiveRow.Cells["VareNr"].Value = "";
                        gridSamlevare.ActiveRow.Cells["Navn"].Value = "";
                        gridSamlevare.ActiveRow.Cells["StdKost"].Value = 0;
                        gridSamlevare.ActiveRow.Cells["Enhed"].Value = "";
                        gridSamlevare.ActiveRow.Cells["StdSalg"].Value = 0;
                    }
                }
            }
            else if (e.KeyCode == Keys.Tab || e.KeyCode == Keys.Return)
            {
                // sendTab is true only for Return, so the extra Tab at the end is sent only when
                // the user pressed Return.
                bool sendTab = false;
                if (e.KeyCode == Keys.Return || e.KeyCode == Keys.Return) 
                    sendTab = true;

                // The self-reference check and both table lookups use the cell's Text, VareNr3.
                // The main product's number is taken from the eVareNr box, not from the
                // SamleVareNr cell that the F5 path uses.
                string VareNr1 = eVareNr.Text;
                string VareNr2 = Convert.ToString(gridSamlevare.ActiveRow.Cells["VareNr"].Value);
                string VareNr3 = Convert.ToString(gridSamlevare.ActiveRow.Cells["VareNr"].Text);
                bool SletIkkeStykList = true;

                if (VareNr1 == VareNr3)
                {
                    MessageBox.Show("Hovedvarenummer kan ikke indgå i styklisten!", "www.landaro.example", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    SletIkkeStykList = false;
                    e.Handled = true;
                }
                else
                {
                    string message = "";
                    // Single quotes in the number are doubled for the DataTable.Select expression,
                    // and a null number becomes an empty string. For example, A'1 becomes the
                    // literal 'A''1'.
                    DataRow[] dr_action1 = GlobalVar._dsStaticVare.Tables["VARE"].Select("VareNr='" + (VareNr3 ?? "").Replace("'", "''") + "'");
                    // A number missing from the static cache is rejected, unless
                    // product_active_if_not_active is set. In that case the database is queried
                    // with that flag, and a returned row clears the message so the line is
                    // accepted. A number missing from both gives the shorter not-found message.
                    if (dr_action1.Length == 0)
                    {
                        message = "Vare " + VareNr3 + " findes ikke eller er ikke en aktiv vare.";
                        if (inventory_settings.product_active_if_not_active == true)
                        {
                            DataTable dtProduct = new DataTable();
                            using (db_conn conn = new db_conn())
                            {
                                dtProduct = db_products_func.get_product_by_product_no(Convert.ToString(VareNr3), inventory_settings.product_active_if_not_active, conn.da);
                            }

                            if (dtProduct.Rows.Count == 0)
                                message = "Vare " + VareNr3 + " findes ikke.";
                            else
                                message = ""; // var aktiv og ændring af active på varen, er overflødig
                        }
                    }
                    // Any non-empty message blocks the line: it is shown, SletIkkeStykList becomes
                    // false and the key is marked handled.
                    if (!string.IsNullOrEmpty(message))
                    {
                        MessageBox.Show(message, "www.landaro.example", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        SletIkkeStykList = false;
                        e.Handled = true;
                    }
                }

                if (SletIkkeStykList)
                {
                    // Re-queries the static VARE table rather than reusing dr_action1. When the
                    // product was found only through get_product_by_product_no, this lookup can
                    // come back empty, and the line details are then not filled in.
                    DataRow[] dr_action2 = GlobalVar._dsStaticVare.Tables["VARE"].Select("VareNr='" + (VareNr3 ?? "").Replace("'", "''") + "'");
                    // The product's purchase unit, Enhedkøb, goes into the line's Enhed column. If
                    // the cache has no row, the details are left as they were.
                    if (dr_action2.Length > 0)
                    {
                        DataRow dr = dr_action2[0];

                        gridSamlevare.ActiveRow.Cells["Navn"].Value = dr["Navn"];
                        gridSamlevare.ActiveRow.Cells["StdKost"].Value = dr["StdKost"];
                        gridSamlevare.ActiveRow.Cells["Enhed"].Value = dr["Enhedkøb"];

                        gridSamlevare.ActiveRow.Cells["StdSalg"].Value = dr["StdSalg"];
                    }

                    // After an accepted Return a Tab is queued with SendKeys, moving focus on from
                    // the number box. After a rejection no Tab is sent and focus stays in place.
                    if (sendTab)
                        SendKeys.Send("{TAB}");
                }
                else
                {
                    // On rejection only the details are cleared. The VareNr cell keeps the typed
                    // text so it can be corrected.
                    gridSamlevare.ActiveRow.Cells["Navn"].Value = "";
                    gridSamlevare.ActiveRow.Cells["StdKost"].Value = 0;
                    gridSamlevare.ActiveRow.Cells["Enhed"].Value = "";

                    gridSamlevare.ActiveRow.Cells["StdSalg"].Value = 0;
                }
            }
        }

        /// <summary>
        /// F5 uses the same picker as the number box but without the self-reference check. Return
        /// and Tab do not validate anything: they only default an empty quantity to 1.00 and move
        /// focus to the quantity box.
        /// </summary>
        private void tbStyklisteNavn_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F5)
            {
                string VareNr = "";
                string VareNavn = "";
                decimal VareKost = 0;
                decimal VareSalg = 0;
                string Enhed = "";

                SelectVare(ref VareNr, ref VareNavn, ref VareKost, ref Enhed, ref VareSalg);

                if (VareNr != "")
                {
                    gridSamlevare.ActiveRow.Cells["VareNr"].Value = VareNr;
                    gridSamlevare.ActiveRow.Cells["Navn"].Value = VareNavn;
                    gridSamlevare.ActiveRow.Cells["StdKost"].Value = VareKost;
                    gridSamlevare.ActiveRow.Cells["Enhed"].Value = Enhed;
                    gridSamlevare.ActiveRow.Cells["StdSalg"].Value = VareSalg;
                    if (gridSamlevare.ActiveRow.Cells["Antal"].Value.ToString() == "")
                        gridSamlevare.ActiveRow.Cells["Antal"].Value = 1.00m;

                    tbStyklisteAntal.Focus();
                }
            }
            else if (e.KeyCode == Keys.Return || e.KeyCode == Keys.Return)
            {
                if (gridSamlevare.ActiveRow.Cells["Antal"].Value.ToString() == "")
                    gridSamlevare.ActiveRow.Cells["Antal"].Value = 1.00m;

                tbStyklisteAntal.Focus();
            }
            else if (e.KeyCode == Keys.Tab)
            {
                if (gridSamlevare.ActiveRow.Cells["Antal"].Value.ToString() == "")
                    gridSamlevare.ActiveRow.Cells["Antal"].Value = 1.00m;

                tbStyklisteAntal.Focus();
            }
        }
        
        /// <summary>
        /// Acts only while the form's ActiveControl is the grid itself. Each branch handles one key
        /// or key combination.
        /// </summary>
        private void gridSamlevare_KeyDown(object sender, KeyEventArgs e)
        {
            if (this.ActiveControl == gridSamlevare)
            {
                if (e.KeyCode == Keys.Down)
                {
                    if (gridSamlevare.Rows.Count > 0)
                    {
                        // Down adds a row only when the row edit template is not shown and the
                        // active row is the last visible one. For example, with 3 visible rows and
                        // an active VisibleIndex of 2, which equals 3 − 1, AddNew runs and the new
                        // last row and its VareNr cell become active. ExitEditMode then leaves the
                        // cell active but not editing, and e.Handled stops the grid's own Down
                        // movement.
                        if (!rowEditTemplateStykliste.IsShown && gridSamlevare.DisplayLayout.ActiveRow.VisibleIndex == gridSamlevare.DisplayLayout.Rows.VisibleRowCount - 1)
                        {
                            gridSamlevare.DisplayLayout.Bands[0].AddNew();
                            gridSamlevare.Rows[gridSamlevare.Rows.Count - 1].Activate();
                            gridSamlevare.Rows[gridSamlevare.Rows.Count - 1].Selected = true;
                            gridSamlevare.ActiveRow.Cells["VareNr"].Activate();
                            gridSamlevare.PerformAction(Infragistics.Win.UltraWinGrid.UltraGridAction.ExitEditMode);
                            e.Handled = true;
                        }
                    }
                }
                else if (e.KeyCode == Keys.Delete)
                {
                    // Delete applies only to saved rows, never the add-row, and asks for
                    // confirmation first.
                    if (gridSamlevare.ActiveRow != null && !gridSamlevare.ActiveRow.IsAddRow)
                    {
                        DialogResult dMsg = DialogResult.No;
                        dMsg = MessageBox.Show("Vil du slette Vare Nr. ( " + gridSamlevare.ActiveRow.Cells["VareNr"].Value.ToString() + " ) fra styk/samle - liste ?", " www.landaro.example",
                         MessageBoxButtons.YesNo,
                         MessageBoxIcon.Question,
                         MessageBoxDefaultButton.Button1);
                        if (dMsg == DialogResult.Yes)
                        {
                            Cursor.Current = Cursors.WaitCursor;
                            // The DataRow is taken from _bsSamleVare.Current, so the binding
                            // source position must match the grid's active row. Its index in
                            // VareSamle is passed to DoDelete with "Id" as the key column, and
                            // only a return value of 1 continues the deletion.
                            DataRow dr = ((DataRowView)_bsSamleVare.Current).Row;
                            int drLev = _dsvare.Tables["VareSamle"].Rows.IndexOf(dr);
                            int Ret = DbFunctionsAll.DoDelete(_dsvare.Tables["VareSamle"], drLev, "Id");

                            if (Ret == 1)
                            {
                                #region for ændring til pick lists
                                // ItemNo is the index of the row above, recorded before removal so
                                // that row can be reactivated afterwards. For example, deleting
                                // ListIndex 4 reactivates row 3, while deleting the first row
                                // gives −1 and nothing is reactivated.
                                int ItemNo = gridSamlevare.ActiveRow.ListIndex - 1;

                                // When the main product's type text starts with "stykliste" in any
                                // letter case, its pick-list rows are found by the main product
                                // number and the component number. Each one is then deleted
                                // through DoDelete.
                                if (eVareType.Text.ToLower().StartsWith("stykliste"))
                                {
                                    using (db_conn conn1 = new db_conn())
                                    {
                                        DataTable dt1 = new DataTable();
                                        dt1 = db_inven_pick_list_more_func.get_inven_pick_list_more_by_item_no(gridVare_new.ActiveRow.Cells["VareNr"].Value.ToString(), gridSamlevare.ActiveRow.Cells["VareNr"].Value.ToString(), conn1.da);
                                        if (dt1.Rows.Count > 0)
                                        {
                                            for (int i = 0; i <= dt1.Rows.Count - 1; i++)
                                            {
                                                int Ret1 = DbFunctionsAll.DoDelete(dt1, i, "Id");
                                            }
                                        }
                                    }
                                }
                                #endregion for ændring til pick lists

                                // The local row is removed after the database delete succeeds.
                                // AcceptChanges then commits every pending change in all of
                                // _dsvare's tables, not only VareSamle.
                                _dsvare.Tables["VareSamle"].Rows[drLev].Delete();

                                if(ItemNo >=0)
                                { 
                                    gridSamlevare.Rows[ItemNo].Activate();
                                    gridSamlevare.Rows[ItemNo].Selected = true;
                                }

                                _dsvare.AcceptChanges();
                            }
                            gridSamlevare.Focus();
                            Cursor.Current = Cursors.Default;
                        }
                    }
                }
                else if (e.KeyCode == Keys.Enter || e.KeyCode == Keys.Return)
                {
                    // Enter on a saved row jumps to its Antal cell, and on the add-row to its
                    // VareNr cell. ExitEditMode leaves that cell active without opening its
                    // editor.
                    if (gridSamlevare.ActiveRow != null)
                    {
                        if (!gridSamlevare.ActiveRow.IsAddRow)
                        {
                            gridSamlevare.ActiveRow.Cells["Antal"].Activate();
                        }
                        else
                        {
                            gridSamlevare.ActiveRow.Cells["VareNr"].Activate();
                        }
                        gridSamlevare.PerformAction(Infragistics.Win.UltraWinGrid.UltraGridAction.ExitEditMode);
                    }
                }
                else if (e.Control && e.KeyCode == Keys.Z)
                {
                    // Ctrl+Z opens the inven_pick_list_more dialog only when both license flags
                    // are set. The main product comes from _bsVare.Current, and it must have
                    // own_production 1 and VareType 5.
                    if (LicenseUtils.ModProduktion_2 && LicenseUtils.ModStykSamleListe)
                    {
                        if (gridVare_new.ActiveRow != null)
                        {
                            DataRow dr = ((DataRowView)_bsVare.Current).Row;
                            int drLev = _dsvare.Tables["Vare"].Rows.IndexOf(dr);

                            int VareType = 0;
                            // TryParse leaves the value at 0 for DBNull or non-numeric content, so
                            // such a product falls into the information-message branch.
                            if (_dsvare.Tables["Vare"].Rows[drLev]["VareType"] != null)
                                int.TryParse(_dsvare.Tables["Vare"].Rows[drLev]["VareType"].ToString(), out VareType);

                            int ownProduction = 0;
                            if (_dsvare.Tables["Vare"].Rows[drLev]["own_production"] != null)
                                int.TryParse(_dsvare.Tables["Vare"].Rows[drLev]["own_production"].ToString(), out ownProduction);


                            if (ownProduction == 1 && VareType == 5)
                            {
                                if (gridSamlevare.ActiveRow != null)
                                {
                                    string productNo_1 = gridSamlevare.ActiveRow.Cells["SamleVareNr"].Value.ToString();
                                    string productNo_2 = gridSamlevare.ActiveRow.Cells["VareNr"].Value.ToString();

                                    // The dialog receives the line's SamleVareNr and VareNr, runs
                                    // modally and is disposed when it closes.
                                    inven_pick_list_more form = new inven_pick_list_more(productNo_1, productNo_2);
                                    form.ShowDialog();
                                    form.Dispose();
                                }
                            }
                            else
                                MessageBoxLandaroUtil.Show("Information", "Variable stykliste kan kun bruges ved varetype [stykliste] og [egen produktions] vare", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                    }
                }
                else if (e.Control && e.KeyCode == Keys.J)
                {
                    // Ctrl+J opens another FormProductCatalog for the component's number. This
                    // happens only for a saved line with a non-empty number, and only when
                    // module_functions.is_static_product_loaeded returns true. The new window
                    // shares this form's MDI parent, gets a Tag from tools.UnikFormStamp and is
                    // placed at the top-left corner.
                    if (gridVare_new.ActiveRow != null)
                    {
                        try
                        {
                            if (!gridSamlevare.ActiveRow.IsAddRow)
                            {
                                string productNoBase = gridSamlevare.ActiveRow.Cells["VareNr"].Value.ToString();
                                if (productNoBase != "")
                                {
                                    if (module_functions.is_static_product_loaeded())
                                    {
                                        FormProductCatalog f = new FormProductCatalog(0, active_status.all, productNoBase, true);
                                        f.Text = "(LAGER) Varekartotek";
                                        f.Tag = tools.UnikFormStamp();
                                        f.MdiParent = this.MdiParent;
                                        f.StartPosition = FormStartPosition.Manual;
                                        f.Top = 0;
                                        f.Left = 0;
                                        f.Show();
                                    }
                                }
                            }
                        }
                        catch (Exception ex)
                        {
                            
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Turns off the grid's built-in delete prompt, because the Delete key branch already asks
        /// its own Yes/No question.
        /// </summary>
        private void gridSamlevare_BeforeRowsDeleted(object sender, BeforeRowsDeletedEventArgs e)
        {
            e.DisplayPromptMsg = false;
        }

        private void gridSamlevare_Leave(object sender, EventArgs e)
        {
        }

        private void tbStyklisteAntal_Leave(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Enter in the quantity box queues a Tab and then clicks buStyklisteSave.
        /// </summary>
        private void tbStyklisteAntal_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter || e.KeyCode == Keys.Return)
            {
                SendKeys.Send("{TAB}");
                buStyklisteSave.PerformClick();
            }
        }

        /// <summary>
        /// KostPris is Antal × StdKost and SalgsPris is Antal × StdSale, each rounded to 2 decimals
        /// with midpoint away from zero. For example, 3 × 1.245 = 3.735 becomes 3.74. A cast throws
        /// when a cell is DBNull or not a decimal, and that total is then set to 0.00.
        /// </summary>
        private void gridSamlevare_InitializeRow(object sender, InitializeRowEventArgs e)
        {
            try
            {
                e.Row.Cells["KostPris"].Value = Math.Round(((decimal)e.Row.Cells["Antal"].Value * (decimal)e.Row.Cells["StdKost"].Value), 2, MidpointRounding.AwayFromZero);
                e.Row.Appearance.BackColor = Color.White;
                e.Row.Appearance.ForeColor = Color.Black;
            }
            catch
            {
                e.Row.Appearance.BackColor = Color.Red;
                e.Row.Appearance.ForeColor = Color.White;
                e.Row.Cells["KostPris"].Value = 0.00m;
            }

            // Every block sets both row colours on every path, so the last block alone decides the
            // final colour, whatever the two totals did.
            try
            {
                e.Row.Cells["SalgsPris"].Value = Math.Round(((decimal)e.Row.Cells["Antal"].Value * (decimal)e.Row.Cells["StdSalg"].Value), 2, MidpointRounding.AwayFromZero);
                e.Row.Appearance.BackColor = Color.White;
                e.Row.Appearance.ForeColor = Color.Black;
            }
            catch
            {
                e.Row.Appearance.BackColor = Color.Red;
                e.Row.Appearance.ForeColor = Color.White;
                e.Row.Cells["SalgsPris"].Value = 0.00m;
            }

            try
            {
                // The decimal cast runs before the empty-string test, so an empty StdKost throws
                // and lands in the catch. The row ends red either way, as it does for a zero cost,
                // and white only for a non-zero decimal cost.
                if ((decimal)e.Row.Cells["StdKost"].Value == 0.00m || e.Row.Cells["StdKost"].Value.ToString() == "")
                {
                    e.Row.Appearance.BackColor = Color.Red;
                    e.Row.Appearance.ForeColor = Color.White;
                }
                else
                {
                    e.Row.Appearance.BackColor = Color.White;
                    e.Row.Appearance.ForeColor = Color.Black;
                }
            }
            catch
            {
                e.Row.Appearance.BackColor = Color.Red;
                e.Row.Appearance.ForeColor = Color.White;
            }
        }
        #region testing of folder pictures compare
        /// <summary>
        /// Compares the full contents of both streams through ToArray, which does not depend on
        /// Position. Lengths are checked first, then the bytes one by one. At the first difference
        /// it shows the index and both byte values, then returns false. Two empty streams give
        /// true.
        /// </summary>
        public bool Equality(MemoryStream ms1, MemoryStream ms2)
        {
            byte[] ms1B = ms1.ToArray();
            byte[] ms2B = ms2.ToArray();
            if (ms1B.Length != ms2B.Length)
            {
                return false;
            }
            else
            {
                for (int i = 0; i < ms1B.Length; i++)
                {
                    if (ms1B[i] != ms2B[i])
                    {
                        MessageBox.Show("i=" + i.ToString() + " --- " + ms1B[i].ToString() + " -- " + ms2B[i].ToString());
                        return false;
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// Gives the same result as Equality but without a message box. i advances while the bytes
        /// match, and true is returned only when i reaches the shared length.
        /// </summary>
        public bool Equality_DELETE(MemoryStream ms1, MemoryStream ms2)
        {
            byte[] ms1B = ms1.ToArray();
            byte[] ms2B = ms2.ToArray();
            if (ms1B.Length == ms2B.Length)
            {
                int i = 0;
                while (i < ms1B.Length && ms1B[i] == ms2B[i])
                {
                    i += 1;
                }
                if (i == ms1B.Length)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Both positions are reset to 0 before reading, and the result comes from SequenceEqual
        /// over the two full byte arrays.
        /// </summary>
        private static bool CompareMemoryStreams(MemoryStream ms1, MemoryStream ms2)
        {
            ms1.Position = 0;
            ms2.Position = 0;

            string x = Convert.ToBase64String(ms1.ToArray());
            string y = Convert.ToBase64String(ms2.ToArray());

            byte[] imageBytes = ms1.ToArray();
            byte[] image2 = ms2.ToArray();

            return imageBytes.SequenceEqual(image2);
        }
        #endregion testing of folder pictures compare

        #region data functions
        /// <summary>
        /// Reloads the inventory settings for GlobalVar.ActiveId and the current user. It then
        /// rebuilds the static product list, rebinds gridVare_new and loads standard data, all on
        /// one connection. Any exception is logged with a timestamp-based name and reported in an
        /// information box.
        /// </summary>
        private void load_form()
        {
            try
            {
                using (db_conn conn = new db_conn())
                {
                    inventory_settings.get_settings(GlobalVar.ActiveId, 0, GlobalVar._CurrentUserId);

                    _bsVareList = new BindingSource();
                    // The grid is unbound before GetStaticProductsList runs and bound again only
                    // after the new binding source points at the Vare table of
                    // GlobalVar._dsStaticVare. That same DataSet's VARE table is what the
                    // component number lookups search.
                    gridVare_new.DataSource = null;
                    ProductTools.GetStaticProductsList(false, show_on_list, conn.da);
                    // Stores the show_on_list value used for this load in
                    // GlobalVar.show_on_vare_list_static.
                    GlobalVar.show_on_vare_list_static = show_on_list;
                    _bsVareList.DataSource = GlobalVar._dsStaticVare;
                    _bsVareList.DataMember = "Vare";
                    gridVare_new.SetDataBinding(_bsVareList, "");

                    GetStandardData(conn.da);
                }
            }
            catch (Exception ex)
            {
                // The timestamp string has slashes and spaces turned into underscores and colons
                // removed, so it contains no path or separator characters.
                Landaro.Utilities.Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "FormProductCatalog.cs load_form (#FULL)", ex, "");
                Landaro.Utilities.MessageBoxLandaro.Show("Gem tekst til shoppen", "Teksten kan ikke gemmes", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        } 
        #endregion data functions
    }
}
