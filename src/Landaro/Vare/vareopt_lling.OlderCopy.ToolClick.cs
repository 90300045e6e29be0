/*
 * Runs every toolbar command of the stock-counting form, choosing the action by the clicked tool's
 * key. Fetching stock builds or refreshes the counting sheet from the whole item register, from
 * rows picked in a query form, or through a warehouse dialog. Each bulk pass runs inside a tracked
 * transaction that starts with BookingFuncs.StartTracking and ends with CommitTransAction or
 * RollBackTracking. Import reads a CSV file using XML settings stored on the chosen file type and
 * merges its lines per product into _dtImport. It then bulk-copies them to a per-company scratch
 * table and updates inven_counting from it. Posting writes counted grid lines as an inventory
 * journal in one transaction and deletes the sheet, and the other commands print, mark uncounted
 * stock lines as counted, or delete the sheet, reloading the grid with RefreshGrid after changes.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Linq;
using ToolLib;
using SplashScreen;
using GlobalFormLib;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinEditors;
using GlobalCacheAll;
using MenuToolLib;
using Landaro.Utilities;
using Landaro.DAL;
using Landaro.BusinessLogic;
using Landaro.Parameters;
using Landaro.GemDocuments;
using Landaro.Reports;

namespace Landaro.Vare
{
    public partial class VareOptælling : Form
    {
        /// <summary>
        /// Dispatches toolbar clicks by tool key. Only the "exitform" comparison ignores case;
        /// every other key must match its exact spelling, including spaces and capitals, or the
        /// branch silently does nothing.
        /// </summary>
        private void ultraToolbarsManager1_ToolClick(object sender, ToolClickEventArgs e)
        {
            #region exitform
            // Close raises the form's FormClosing and FormClosed events, so any handlers attached
            // to them run before the form goes away.
            if (e.Tool.Key.ToLower() == "exitform")
            {
                this.Close();
            }
            #endregion

            #region VisFejlLog
            else if (e.Tool.Key == "VisFejllog")
            {
                // A new error view is created on each click, so repeated clicks can open several
                // of them at once. Each joins the same MDI parent as this form and is placed at
                // its top-left corner.
                Functions.ScanErrorView ViewFejl = new Functions.ScanErrorView();
                ViewFejl.MdiParent = this.MdiParent;
                ViewFejl.Top = 0;
                ViewFejl.Left = 0;
                ViewFejl.Show();
            }
            #endregion

            #region Hent lager her
            else if (e.Tool.Key == "Hent aktuelt lager")
            {
                // One db_conn serves the whole fetch action and is disposed when this using block
                // ends, even on the early return below. Its adapter dbCon.da is shared by every
                // RefreshGrid, UpdateLinje, OpretLinje and delete call in this branch.
                using (db_conn dbCon = new db_conn())
                {

                    // Yes leads to the warehouse choice or the item picker, and No builds or
                    // refreshes from the whole register. Cancel matches neither branch, so the
                    // handler then does nothing.
                    DialogResult result = MessageBoxLandaroUtil.Show(@"Hente beholdninger!", "Vil du vælge vare fra en liste?", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);

                    if (result == DialogResult.No)
                    {
                        // The choice rests on the rows already loaded into _ds_inven_counting by
                        // the last RefreshGrid. No new database query is made for this check.
                        if (_ds_inven_counting.Tables["inven_counting"].Rows.Count > 0)
                        {

                            #region Kladde allerede er dannet og tiliføres nye beholdninger
                            // Yes keeps the existing lines and updates them in place. No leads to
                            // a second confirmation and then deletes and rebuilds the sheet, and
                            // Cancel matches neither branch and changes nothing.
                            DialogResult result1 = System.Windows.Forms.MessageBox.Show("ADVARSEL! Der findes poster i optællingskladde!\n\nJa) Nuværende kladde opdateret med kostpris og beholdning\nNej) Nuværende kladde slettes, og dannes igen fra varekartoteket\nBEMÆRK! Kladde kan ikke genskabes\n\nFortsæt?", @"www.vendor.example", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Exclamation);
                            if (result1 == DialogResult.Yes)
                            {
                                // The sheet is reloaded first so that the update loop below walks
                                // the rows as they are stored now, not a stale in-memory copy.
                                RefreshGrid(dbCon.da);
                                // Each pass creates its own wait form in the _runWaitForm field
                                // and disposes it when the pass ends, so the field only ever holds
                                // the form of the pass now running.
                                _runWaitForm = new CWaitFormSmall();
                                _runWaitForm.Show();
                                _runWaitForm.Apptext(Application.ProductName, "Version: " + Application.ProductVersion + " ... " + MyAssemblyInfo.Copyright, 100);
                                _runWaitForm.settext1("Loading.. [ Vareoptælling ]..", 500);

                                // StartTracking opens the transaction that UpdateLinje joins
                                // through GlobalVar.sqlTransactiontrackingConnection. It has to
                                // run before the loop, and every path after it ends with either
                                // CommitTransAction or RollBackTracking.
                                BookingFuncs.StartTracking();
                                try
                                {
                                    // Starting empty makes the first row always take the update
                                    // branch. Example: VareNr values A, A, B, A in that order give
                                    // updates on rows 1, 3 and 4 only.
                                    string lastVareNr = "";
                                    int statusCount = 0;
                                    foreach (DataRow row in _ds_inven_counting.Tables["inven_counting"].Rows)
                                    {
                                        statusCount = statusCount + 1;
                                        // The counter gets the 1-based position, the table's total
                                        // row count and a label. _runWaitForm is passed by ref, so
                                        // the helper works on the field itself rather than on a
                                        // copy of the reference.
                                        wait_form.set_counter(statusCount, _ds_inven_counting.Tables["inven_counting"].Rows.Count, ref _runWaitForm, "Opdatere", "");

                                        // Rows that follow each other with the same VareNr are
                                        // refreshed only once, on the first of them; rows for that
                                        // product that are not next to each other are each
                                        // refreshed again.
                                        if (lastVareNr != row["VareNr"].ToString() || lastVareNr == "")
                                        {
                                            // UpdateLinje gets the tracking connection and the
                                            // shared adapter. Any exception it throws ends the
                                            // loop at once and goes to the catch below, so no
                                            // later row is updated in that run.
                                            this.UpdateLinje(row, GlobalVar.sqlTransactiontrackingConnection, dbCon.da);
                                        }

                                        // The value is saved after the check, so the next row is
                                        // compared with this one and not with the first row of the
                                        // table.
                                        lastVareNr = row["VareNr"].ToString();
                                    }
                                    // All sheet lines are refreshed in one tracked transaction, so
                                    // a failure on any line undoes every update.
                                    BookingFuncs.CommitTransAction();
                                }
                                catch (Exception ex)
                                {
                                    // In this pass a failure rolls back and closes the wait form.
                                    // It then reloads the sheet to its stored state, shows the
                                    // error text and returns, so the question about new items is
                                    // never asked.
                                    BookingFuncs.RollBackTracking();
                                    _runWaitForm.CloseWaitForm(200);
                                    _runWaitForm.Dispose();
                                    RefreshGrid(dbCon.da);
                                    MessageBox.Show(ex.Message, @"www.vendor.example", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    // The return leaves the whole handler. The using block still
                                    // disposes dbCon on the way out.
                                    return;
                                }

                                _runWaitForm.settext1("Loading.. Succesfuldt..  [ 'ok' ]", 200);
                                _runWaitForm.CloseWaitForm(200);
                                _runWaitForm.Dispose();

                                // The reload comes before the next question, so the grid already
                                // shows the refreshed lines while the user decides whether to look
                                // for new items.
                                RefreshGrid(dbCon.da);

                                // Adding new items is a separate second step after the refresh.
                                // Answering No or Cancel keeps the sheet as refreshed, with no new
                                // lines added.
                                DialogResult dialogResult1 = System.Windows.Forms.MessageBox.Show("ADVARSEL! Nu er alle vare i kladden opdateret!\n\nJa) Skal der også tjekkes for nye vare\nNej) Så stopper opdatering nu!\n\nFortsæt?", @"www.vendor.example", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Exclamation);
                                // Yes runs OpretLinje over the whole _dsVare register in a second
                                // transaction. The refresh committed just before stays in place
                                // whatever happens in this pass.
                                if (dialogResult1 == DialogResult.Yes)
                                {
                                    _runWaitForm = new CWaitFormSmall();
                                    _runWaitForm.Show();
                                    _runWaitForm.Apptext(Application.ProductName, "Version: " + Application.ProductVersion + " ... " + MyAssemblyInfo.Copyright, 100);
                                    _runWaitForm.settext1("Loading.. [ Vareoptælling ]..", 500);
                                    // A new StartTracking is needed here because the first
                                    // transaction has already been committed and cannot take more
                                    // work.
                                    BookingFuncs.StartTracking();
                                    try
                                    {
                                        int statusCount = 0;
                                        foreach (System.Data.DataRow myRow in _dsVare.Tables["Vare"].Rows)
                                        {
                                            statusCount = statusCount + 1;
                                            wait_form.set_counter(statusCount, _dsVare.Tables["Vare"].Rows.Count, ref _runWaitForm, "Henter", "");
                                            // OpretLinje is called for every register item,
                                            // including ones already on the sheet, so it has to
                                            // handle products that already have a line.
                                            this.OpretLinje(myRow, GlobalVar.sqlTransactiontrackingConnection, dbCon.da);
                                        }
                                        BookingFuncs.CommitTransAction();
                                    }
                                    catch
                                    {
                                        // A failure rolls back every line added in this pass. The
                                        // refresh that was committed before stays.
                                        BookingFuncs.RollBackTracking();
                                    }

                                    _runWaitForm.settext1("Loading.. Succesfuldt..  [ 'ok' ]", 200);
                                    _runWaitForm.CloseWaitForm(200);
                                    _runWaitForm.Dispose();
                                }
                                // The sheet is reloaded whatever the answer to the new-items
                                // question, so the grid matches the stored sheet when this branch
                                // ends.
                                RefreshGrid(dbCon.da);
                                this.Enabled = true;
                            }
                            else if (result1 == DialogResult.No)
                            {
                                // Only Yes on this second confirmation goes on to the delete. No
                                // and Cancel both fall to the else branch and show the no-changes
                                // message.
                                DialogResult result2 = System.Windows.Forms.MessageBox.Show("ADVARSEL! Du har valgt af slette nuværende optællingskladde!\n\nEr du sikker?", @"www.vendor.example", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Exclamation);
                                if (result2 == DialogResult.Yes)
                                {
                                    // The form is disabled while the sheet is deleted and rebuilt,
                                    // so the user cannot start another tool action halfway
                                    // through.
                                    this.Enabled = false;
                                    //Delete ILager
                                    db_inven_counting_func.delete_inven_count(dbCon.da,dbCon.cn);
                                    // The reload right after the delete empties the in-memory
                                    // sheet before the rebuild starts, so the grid does not show
                                    // lines that no longer exist.
                                    RefreshGrid(dbCon.da);

                                    #region Opdater ILager fra Vare
                                    // The rebuild uses the same pass as creating a new sheet: one
                                    // transaction over every row of the _dsVare "Vare" table.
                                    _runWaitForm = new CWaitFormSmall();
                                    _runWaitForm.Show();
                                    _runWaitForm.Apptext(Application.ProductName, "Version: " + Application.ProductVersion + " ... " + MyAssemblyInfo.Copyright, 100);
                                    _runWaitForm.settext1("Loading.. [ Vareoptælling ]..", 500);
                                    // The delete above ran before this StartTracking, so a
                                    // rollback in this pass cannot bring the deleted lines back.
                                    BookingFuncs.StartTracking();
                                    try
                                    {
                                        int statusCount = 0;
                                        foreach (System.Data.DataRow myRow in _dsVare.Tables["Vare"].Rows)
                                        {
                                            statusCount = statusCount + 1;
                                            wait_form.set_counter(statusCount, _dsVare.Tables["Vare"].Rows.Count, ref _runWaitForm, "Henter", "");
                                            // Each register row goes through OpretLinje with the
                                            // tracking connection. An exception from any row ends
                                            // the loop and rolls back every row handled so far in
                                            // this pass.
                                            this.OpretLinje(myRow, GlobalVar.sqlTransactiontrackingConnection, dbCon.da);
                                        }
                                        BookingFuncs.CommitTransAction();
                                    }
                                    catch
                                    {
                                        // The rollback undoes only what OpretLinje wrote in this
                                        // pass. The earlier delete is outside the transaction and
                                        // stays done.
                                        BookingFuncs.RollBackTracking();
                                    }

                                    _runWaitForm.settext1("Loading.. Succesfuldt..  [ 'ok' ]", 200);
                                    _runWaitForm.CloseWaitForm(200);
                                    _runWaitForm.Dispose();
                                    #endregion

                                    // The sheet is reloaded so the grid shows the rebuilt lines
                                    // before the toolbar state below is decided.
                                    RefreshGrid(dbCon.da);

                                    #region change toolbar settings
                                    // After a rebuild, import, posting and printing are enabled
                                    // only when the new sheet has lines; fetching stock is always
                                    // allowed.
                                    if (_dt_inven_counting.Rows.Count > 0)
                                    {
                                        ultraToolbarsManager1.Tools["Hent aktuelt lager"].SharedProps.Enabled = true;
                                        ultraToolbarsManager1.Tools["import"].SharedProps.Enabled = true;
                                        ultraToolbarsManager1.Tools["Bogfoer"].SharedProps.Enabled = true;
                                        ultraToolbarsManager1.Tools["PrintForm"].SharedProps.Enabled = true;
                                    }
                                    else
                                    {
                                        // Example: a rebuild that ends with zero lines, for
                                        // instance after a rollback, leaves only the fetch button
                                        // enabled. Import, posting and printing stay disabled
                                        // until a sheet with lines exists.
                                        ultraToolbarsManager1.Tools["Hent aktuelt lager"].SharedProps.Enabled = true;
                                        ultraToolbarsManager1.Tools["import"].SharedProps.Enabled = false;
                                        ultraToolbarsManager1.Tools["Bogfoer"].SharedProps.Enabled = false;
                                        ultraToolbarsManager1.Tools["PrintForm"].SharedProps.Enabled = false;
                                    }
                                    #endregion

                                    // The form is enabled again only after the toolbar has been
                                    // set, so no button can be clicked while it still has the
                                    // state of the old sheet.
                                    this.Enabled = true;
                                }
                                else
                                {
                                    // No and Cancel on the delete confirmation end here. Nothing
                                    // was deleted and the sheet is left as it was.
                                    MessageBox.Show("Ingen ændringer udført");
                                }
                            }
                            #endregion

                        }
                        else
                        {
                            #region Tilføj list til Kladden - skulle være oprettet 
                            // With no sheet yet, a new one is built from every item in _dsVare's
                            // "Vare" table, and the count in the question is that table's row
                            // count.
                            DialogResult result1 = System.Windows.Forms.MessageBox.Show("INFORMATION! Du har valgt af oprette en ny optællingskladde!\nDer oprettes en kladde med " + _dsVare.Tables["Vare"].Rows.Count.ToString() + " poster!\nEr du sikker?", @"www.vendor.example", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk);
                            // Only Yes builds the new sheet. No falls to the else branch, which
                            // shows the no-changes message.
                            if (result1 == DialogResult.Yes)
                            {
                                // The form stays disabled through the delete, the build and the
                                // toolbar update, and is enabled again at the end of this branch.
                                this.Enabled = false;
                                //Delete ILager
                                db_inven_counting_func.delete_inven_count(dbCon.da, dbCon.cn);

                                #region Opdater ILager fra Vare
                                _runWaitForm = new CWaitFormSmall();
                                _runWaitForm.Show();
                                _runWaitForm.Apptext(Application.ProductName, "Version: " + Application.ProductVersion + " ... " + MyAssemblyInfo.Copyright, 100);
                                _runWaitForm.settext1("Loading.. [ Vareoptælling ]..", 500);
                                // The delete just above is run even though the loaded sheet had no
                                // rows. The build therefore always starts from an emptied stored
                                // sheet, and the rollback below cannot undo that delete.
                                BookingFuncs.StartTracking();
                                try
                                {
                                    int statusCount = 0;
                                    // Every register row is processed, which is the same count the
                                    // confirmation question gave the user.
                                    foreach (System.Data.DataRow myRow in _dsVare.Tables["Vare"].Rows)
                                    {
                                        statusCount = statusCount + 1;
                                        wait_form.set_counter(statusCount, _dsVare.Tables["Vare"].Rows.Count, ref _runWaitForm, "Henter", "");
                                        this.OpretLinje(myRow, GlobalVar.sqlTransactiontrackingConnection, dbCon.da);
                                    }
                                    BookingFuncs.CommitTransAction();
                                }
                                catch
                                {
                                    // A failure here rolls back every line added so far in this
                                    // pass and leaves the stored sheet empty, because the delete
                                    // came before the transaction.
                                    BookingFuncs.RollBackTracking();
                                }

                                _runWaitForm.settext1("Loading.. Succesfuldt..  [ 'ok' ]", 200);
                                _runWaitForm.CloseWaitForm(200);
                                _runWaitForm.Dispose();
                                #endregion

                                // The reload must come before the toolbar check, so the enabled
                                // buttons match the sheet as it was built.
                                RefreshGrid(dbCon.da);

                                #region change toolbar settings
                                // The same toolbar rule applies as after a rebuild. The outcome of
                                // the build, not the user's confirmation, decides which buttons
                                // work.
                                if (_dt_inven_counting.Rows.Count > 0)
                                {
                                    ultraToolbarsManager1.Tools["Hent aktuelt lager"].SharedProps.Enabled = true;
                                    ultraToolbarsManager1.Tools["import"].SharedProps.Enabled = true;
                                    ultraToolbarsManager1.Tools["Bogfoer"].SharedProps.Enabled = true;
                                    ultraToolbarsManager1.Tools["PrintForm"].SharedProps.Enabled = true;
                                }
                                else
                                {
                                    ultraToolbarsManager1.Tools["Hent aktuelt lager"].SharedProps.Enabled = true;
                                    ultraToolbarsManager1.Tools["import"].SharedProps.Enabled = false;
                                    ultraToolbarsManager1.Tools["Bogfoer"].SharedProps.Enabled = false;
                                    ultraToolbarsManager1.Tools["PrintForm"].SharedProps.Enabled = false;
                                }
                                #endregion

                                this.Enabled = true;
                            }
                            else
                            {
                                // Reached when the user answers No. Nothing was deleted and no
                                // sheet was built.
                                MessageBox.Show("Ingen ændringer udført");
                            }
                        }
                            #endregion
                    }
                    else if (result == DialogResult.Yes)
                    {

                        #region Ved multilager skal der vælges om man vil vælge først, ønsket lager eller fortsætte med vare optælling
                        // skiplist stays true unless the warehouse-based selection is chosen. A
                        // Cancel or No on the warehouse question falls through to the item list.
                        bool skiplist = true;

                        // The warehouse question is asked only when the multi-store license module
                        // is on. Without that module the item picker always opens.
                        if (LicenseUtils.ModMultiStore == true)
                        {
                            DialogResult result0 = MessageBoxLandaroUtil.Show(@"Hente beholdninger!", "Vil du vælge vare udfra et/flere lagersteder?", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);

                            if (result0 == DialogResult.Yes)
                            {
                                #region vælg først et lagersted derefter tilføj
                                // Warehouse selection builds a new sheet through InvenRegCounting.
                                // If a sheet already exists it is deleted first, once the user
                                // confirms.
                                if (_ds_inven_counting.Tables["inven_counting"].Rows.Count == 0)
                                {
                                    #region 
                                    // The form is disabled while the modal InvenRegCounting dialog
                                    // runs and is enabled again whatever the dialog returns.
                                    this.Enabled = false;
                                    // Clearing skiplist here means the item picker is skipped even
                                    // if the warehouse dialog is then cancelled.
                                    skiplist = false;
                                    InvenRegCounting invenRegCounting = new InvenRegCounting();
                                    // Only an OK result reloads the grid. With any other result
                                    // the grid keeps its current content.
                                    if (invenRegCounting.ShowDialog() == DialogResult.OK)
                                    {
                                        RefreshGrid(dbCon.da);
                                    }
                                    this.Enabled = true;
                                    #endregion
                                }
                                else if (_ds_inven_counting.Tables["inven_counting"].Rows.Count > 0)
                                {
                                    #region 
                                    // Only Yes deletes the sheet and opens the warehouse dialog.
                                    // No leaves the sheet untouched.
                                    DialogResult result1 = MessageBoxLandaroUtil.Show(@"INFORMATION!", "Ved udvælgelse pr. lagersted, oprettes en ny optællingskladde!\nNuværende optællingskladde slettes!\nEr du sikker?", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk);
                                    // If the user declines deleting the sheet, skiplist stays true
                                    // and the item list picker opens next.
                                    if (result1 == DialogResult.Yes)
                                    {
                                        this.Enabled = false;
                                        //Delete ILager
                                        db_inven_counting_func.delete_inven_count(dbCon.da, dbCon.cn);
                                        skiplist = false; 
                                        InvenRegCounting invenRegCounting = new InvenRegCounting();
                                        // The delete has already run by the time this dialog
                                        // opens, so cancelling the dialog does not bring the old
                                        // sheet back.
                                        if (invenRegCounting.ShowDialog() == DialogResult.OK)
                                        {
                                            RefreshGrid(dbCon.da);
                                        }
                                        this.Enabled = true;
                                    }
                                    #endregion
                                }

                                #endregion
                            }                       
                        }


                        // This is reached when multi-store is off, on a No or Cancel to the
                        // warehouse question, or when the user declined deleting an existing
                        // sheet.
                        if (skiplist)
                        {
                            #region Ved vareliste - hent varer fra liste / lager evt. kun lagerførte

                            // The picker works on copies, so anything it does to its lists leaves
                            // _dsVare unchanged. dtInTable gets the register's layout and is then
                            // emptied.
                            DataTable dtSourceTable = _dsVare.Tables["Vare"].Copy();
                            DataTable dtInTable = _dsVare.Tables["Vare"].Copy();
                            dtInTable.Clear();

                            // The picker is keyed on the VareNr column. It reads its candidates
                            // from _dtFrom, and after OK the chosen rows are read back from _dtTo.
                            GlobalFormLib.QueryForm queryForm = new GlobalFormLib.QueryForm("VareNr");
                            // A second copy is handed to the picker, so dtSourceTable itself stays
                            // unchanged by anything the picker does to _dtFrom.
                            queryForm._dtFrom = dtSourceTable.Copy();

                            // Only OK reads the selection. Any other result disposes the picker in
                            // the else branch and ends the action with nothing changed.
                            DialogResult result0 = queryForm.ShowDialog();
                            if (result0 == DialogResult.OK)
                            {
                                // The picked rows are copied out before the form is disposed, so
                                // dtInTable does not depend on the disposed form.
                                dtInTable = queryForm._dtTo.Copy();
                                queryForm.Dispose();

                                #region Dan kladde 
                                // An empty selection builds nothing and shows an error, so an
                                // existing sheet is never deleted because of an empty pick.
                                if (dtInTable.Rows.Count > 0)
                                {
                                    #region Kladde allerede er dannet og tiliføres nye beholdninger, evt. nullstilles
                                    // From here the steps mirror the whole-register path. The
                                    // difference is that lines are added from dtInTable, the
                                    // picked rows, instead of the whole _dsVare table.
                                    if (_ds_inven_counting.Tables["inven_counting"].Rows.Count > 0)
                                    {
                                        // Yes updates every existing sheet line, not only the
                                        // picked items. The pick is used only if the user then
                                        // also asks to add new items.
                                        DialogResult result1 = System.Windows.Forms.MessageBox.Show("ADVARSEL! Der findes poster i optællingskladde!\n\nJa) Nuværende kladde opdateret med kostpris og beholdning\nNej) Nuværende kladde slettes, og dannet igen fra varekartoteket\nBEMÆRK! Kladde kan ikke genskabes\n\nFortsæt?", @"www.vendor.example", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Exclamation);
                                        if (result1 == DialogResult.Yes)
                                        {
                                            RefreshGrid(dbCon.da);
                                            _runWaitForm = new CWaitFormSmall();
                                            _runWaitForm.Show();
                                            _runWaitForm.Apptext(Application.ProductName, "Version: " + Application.ProductVersion + " ... " + MyAssemblyInfo.Copyright, 100);
                                            _runWaitForm.settext1("Loading.. [ Vareoptælling ]..", 500);

                                            // This is the same update pass as in the register
                                            // path: one tracked transaction over all sheet rows,
                                            // with neighbouring rows of the same VareNr updated
                                            // once.
                                            BookingFuncs.StartTracking();
                                            try
                                            {
                                                string lastVareNr = "";
                                                int statusCount = 0;
                                                foreach (DataRow row in _ds_inven_counting.Tables["inven_counting"].Rows)
                                                {
                                                    statusCount = statusCount + 1;
                                                    wait_form.set_counter(statusCount, _ds_inven_counting.Tables["inven_counting"].Rows.Count, ref _runWaitForm, "Opdatere", "");

                                                    // A row is skipped when its VareNr equals the
                                                    // previous row's VareNr. The check against the empty
                                                    // string only matters for the first row.
                                                    if (lastVareNr != row["VareNr"].ToString() || lastVareNr == "")
                                                    {
                                                        this.UpdateLinje(row, GlobalVar.sqlTransactiontrackingConnection, dbCon.da);
                                                    }

                                                    lastVareNr = row["VareNr"].ToString();
                                                }
                                                BookingFuncs.CommitTransAction();
                                            }
                                            catch
                                            {
                                                // Any exception from UpdateLinje rolls back every
                                                // line update made in this pass.
                                                BookingFuncs.RollBackTracking();
                                            }

                                            _runWaitForm.settext1("Loading.. Succesfuldt..  [ 'ok' ]", 200);
                                            _runWaitForm.CloseWaitForm(200);
                                            _runWaitForm.Dispose();

                                            // The reload shows the refreshed lines before the user
                                            // is asked whether to add the picked items.
                                            RefreshGrid(dbCon.da);

                                            DialogResult dialogResult1 = System.Windows.Forms.MessageBox.Show("ADVARSEL! Nu er alle vare i kladden opdateret!\n\nJa) Skal der også tjekkes for nye vare\nNej) Så stopper opdatering nu!\n\nFortsæt?", @"www.vendor.example", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Exclamation);
                                            if (dialogResult1 == DialogResult.Yes)
                                            {
                                                _runWaitForm = new CWaitFormSmall();
                                                _runWaitForm.Show();
                                                _runWaitForm.Apptext(Application.ProductName, "Version: " + Application.ProductVersion + " ... " + MyAssemblyInfo.Copyright, 100);
                                                _runWaitForm.settext1("Loading.. [ Vareoptælling ]..", 500);
                                                // A new transaction is opened because the update
                                                // pass has already been committed. Adding the picked
                                                // items is therefore undone on its own if it fails.
                                                BookingFuncs.StartTracking();
                                                try
                                                {
                                                    int statusCount = 0;
                                                    // Only the picked items are added here, not the
                                                    // whole register, unlike the path without the
                                                    // picker.
                                                    foreach (System.Data.DataRow myRow in dtInTable.Rows)
                                                    {
                                                        statusCount = statusCount + 1;
                                                        wait_form.set_counter(statusCount, dtInTable.Rows.Count, ref _runWaitForm, "Henter", "");
                                                        this.OpretLinje(myRow, GlobalVar.sqlTransactiontrackingConnection, dbCon.da);
                                                    }
                                                    BookingFuncs.CommitTransAction();
                                                }
                                                catch
                                                {
                                                    // A rollback here undoes only the additions from
                                                    // dtInTable. The committed line updates stay.
                                                    BookingFuncs.RollBackTracking();
                                                }

                                                _runWaitForm.settext1("Loading.. Succesfuldt..  [ 'ok' ]", 200);
                                                _runWaitForm.CloseWaitForm(200);
                                                _runWaitForm.Dispose();
                                            }
                                            // The sheet is reloaded whatever the answer to the add
                                            // question, so the grid ends in step with the stored
                                            // sheet.
                                            RefreshGrid(dbCon.da);
                                            this.Enabled = true;
                                        }
                                        else if (result1 == DialogResult.No)
                                        {
                                            // After this delete the sheet is rebuilt from the
                                            // picked rows only, not from the whole register.
                                            DialogResult result2 = System.Windows.Forms.MessageBox.Show("ADVARSEL! Du har valgt af slette nuværende optællingskladde!\n\nEr du sikker?", @"www.vendor.example", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Exclamation);
                                            if (result2 == DialogResult.Yes)
                                            {
                                                this.Enabled = false;
                                                //Delete ILager
                                                db_inven_counting_func.delete_inven_count(dbCon.da, dbCon.cn);
                                                // The reload empties the in-memory sheet before the
                                                // rebuild from the picked rows starts.
                                                RefreshGrid(dbCon.da);

                                                #region
                                                _runWaitForm = new CWaitFormSmall();
                                                _runWaitForm.Show();
                                                _runWaitForm.Apptext(Application.ProductName, "Version: " + Application.ProductVersion + " ... " + MyAssemblyInfo.Copyright, 100);
                                                _runWaitForm.settext1("Loading.. [ Vareoptælling ]..", 500);
                                                // The delete above is outside this transaction. If
                                                // the rebuild fails, the rollback leaves the sheet
                                                // with no lines.
                                                BookingFuncs.StartTracking();
                                                try
                                                {
                                                    int statusCount = 0;
                                                    foreach (System.Data.DataRow myRow in dtInTable.Rows)
                                                    {
                                                        statusCount = statusCount + 1;
                                                        wait_form.set_counter(statusCount, dtInTable.Rows.Count, ref _runWaitForm, "Henter", "");
                                                        // Each picked row goes through OpretLinje with the
                                                        // tracking connection. The progress total is the
                                                        // number of picked rows, not the size of the
                                                        // register.
                                                        this.OpretLinje(myRow, GlobalVar.sqlTransactiontrackingConnection, dbCon.da);
                                                    }
                                                    BookingFuncs.CommitTransAction();
                                                }
                                                catch
                                                {
                                                    BookingFuncs.RollBackTracking();
                                                }

                                                _runWaitForm.settext1("Loading.. Succesfuldt..  [ 'ok' ]", 200);
                                                _runWaitForm.CloseWaitForm(200);
                                                _runWaitForm.Dispose();
                                                #endregion

                                                // The reload comes before the toolbar check, so the
                                                // enabled buttons match the rebuilt sheet.
                                                RefreshGrid(dbCon.da);

                                                #region change toolbar settings
                                                if (_dt_inven_counting.Rows.Count > 0)
                                                {
                                                    ultraToolbarsManager1.Tools["Hent aktuelt lager"].SharedProps.Enabled = true;
                                                    ultraToolbarsManager1.Tools["import"].SharedProps.Enabled = true;
                                                    ultraToolbarsManager1.Tools["Bogfoer"].SharedProps.Enabled = true;
                                                    ultraToolbarsManager1.Tools["PrintForm"].SharedProps.Enabled = true;
                                                }
                                                else
                                                {
                                                    // Example: if the rebuild from the picked rows is
                                                    // rolled back, the sheet has no lines and only
                                                    // fetching stays enabled.
                                                    ultraToolbarsManager1.Tools["Hent aktuelt lager"].SharedProps.Enabled = true;
                                                    ultraToolbarsManager1.Tools["import"].SharedProps.Enabled = false;
                                                    ultraToolbarsManager1.Tools["Bogfoer"].SharedProps.Enabled = false;
                                                    ultraToolbarsManager1.Tools["PrintForm"].SharedProps.Enabled = false;
                                                }
                                                #endregion

                                                this.Enabled = true;
                                            }
                                            else
                                            {
                                                // No and Cancel on the delete confirmation end here
                                                // with the sheet unchanged.
                                                MessageBox.Show("Ingen ændringer udført");
                                            }
                                        }
                                        #endregion

                                    }
                                    else
                                    {
                                        #region Tilføj list til Kladden - skulle være oprettet 
                                        // The count in the question is the number of picked rows.
                                        // Example: picking 25 items asks whether to create a sheet
                                        // with 25 posts.
                                        DialogResult result1 = System.Windows.Forms.MessageBox.Show("INFORMATION! Du har valgt af oprette en ny optællingskladde!\nDer oprettes en kladde med " + dtInTable.Rows.Count.ToString() + " poster!\nEr du sikker?", @"www.vendor.example", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk);
                                        if (result1 == DialogResult.Yes)
                                        {
                                            this.Enabled = false;
                                            //Delete ILager
                                            db_inven_counting_func.delete_inven_count(dbCon.da, dbCon.cn);

                                            #region Opdater ILager fra Vare
                                            _runWaitForm = new CWaitFormSmall();
                                            _runWaitForm.Show();
                                            _runWaitForm.Apptext(Application.ProductName, "Version: " + Application.ProductVersion + " ... " + MyAssemblyInfo.Copyright, 100);
                                            _runWaitForm.settext1("Loading.. [ Vareoptælling ]..", 500);
                                            BookingFuncs.StartTracking();
                                            try
                                            {
                                                int statusCount = 0;
                                                foreach (System.Data.DataRow myRow in dtInTable.Rows)
                                                {
                                                    statusCount = statusCount + 1;
                                                    wait_form.set_counter(statusCount, dtInTable.Rows.Count, ref _runWaitForm, "Henter", "");
                                                    // Each picked row is added inside the tracked
                                                    // transaction. An exception ends the loop and rolls
                                                    // back all rows added in this pass.
                                                    this.OpretLinje(myRow, GlobalVar.sqlTransactiontrackingConnection, dbCon.da);
                                                }
                                                BookingFuncs.CommitTransAction();
                                            }
                                            catch
                                            {
                                                BookingFuncs.RollBackTracking();
                                            }

                                            _runWaitForm.settext1("Loading.. Succesfuldt..  [ 'ok' ]", 200);
                                            _runWaitForm.CloseWaitForm(200);
                                            _runWaitForm.Dispose();
                                            #endregion

                                            RefreshGrid(dbCon.da);

                                            #region change toolbar settings
                                            // The same toolbar rule applies as in the other build
                                            // paths. Import, posting and printing are enabled only
                                            // when the new sheet has lines.
                                            if (_dt_inven_counting.Rows.Count > 0)
                                            {
                                                ultraToolbarsManager1.Tools["Hent aktuelt lager"].SharedProps.Enabled = true;
                                                ultraToolbarsManager1.Tools["import"].SharedProps.Enabled = true;
                                                ultraToolbarsManager1.Tools["Bogfoer"].SharedProps.Enabled = true;
                                                ultraToolbarsManager1.Tools["PrintForm"].SharedProps.Enabled = true;
                                            }
                                            else
                                            {
                                                ultraToolbarsManager1.Tools["Hent aktuelt lager"].SharedProps.Enabled = true;
                                                ultraToolbarsManager1.Tools["import"].SharedProps.Enabled = false;
                                                ultraToolbarsManager1.Tools["Bogfoer"].SharedProps.Enabled = false;
                                                ultraToolbarsManager1.Tools["PrintForm"].SharedProps.Enabled = false;
                                            }
                                            #endregion

                                            this.Enabled = true;
                                        }
                                        else
                                        {
                                            // Reached on No. The picked rows are discarded and
                                            // nothing is written.
                                            MessageBox.Show("Ingen ændringer udført");
                                        }
                                    }
                                    #endregion

                                }
                                else
                                {
                                    #region Ingen vare var valgt
                                    MessageBoxLandaro.Show("Fejl!", "Der er ikke valgt nogen vare!", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                    #endregion
                                }
                                #endregion
                            }
                            else
                            {
                                // Cancelling the picker disposes it and leaves the sheet and the
                                // toolbar exactly as they were.
                                queryForm.Dispose();
                            }
                            #endregion
                        }
                        #endregion
                    }
                }
            }

            #endregion

            #region Importfil Import Datafil
            else if (e.Tool.Key == "import")
            {
                // The default location is read once, before the file loop, and is used for sheet
                // lines that have no location.
                int defaultWarehouse = inventory_settings.default_location;
                // Both tables are created fresh on every import run, so file settings and file
                // rows from an earlier run are not carried over.
                _dtFileSetting = new DataTable();
                _dtReturn = new DataTable();
                string errStr = "";
                // ActiveRow is null when no file type row is chosen in the combo. The message text
                // then asks for an import file type.
                if (cbLevValgt.ActiveRow == null) errStr = "Der skal være valgt en Import filtype!";

                string errStr2 = "";
                if (string.IsNullOrEmpty(tbFileName.Text)) errStr2 = "Der skal være valgt en Import fil!";

                // Both input checks are gathered first, so the user sees the missing file type and
                // the missing file in one message.
                if (!string.IsNullOrEmpty(errStr + errStr2))
                    MessageBox.Show(errStr + Environment.NewLine + errStr2, @"www.vendor.example", MessageBoxButtons.OK, MessageBoxIcon.Error);
                else
                {
                    #region load Filsetup
                    // The import settings are stored as XML in a byte column on the chosen file
                    // type. With no settings there, _dtReturn stays the empty table set at the
                    // start of this run, so nothing is imported.
                    if (!(cbLevValgt.ActiveRow.Cells["ImportSettingFile"].Value == DBNull.Value))
                    {
                        byte[] bytes;
                        // The cell is cast straight to a byte array. Any other non-null value in
                        // this column would throw an invalid cast exception here.
                        bytes = (byte[])cbLevValgt.ActiveRow.Cells["ImportSettingFile"].Value;
                        // SettingStream is a form field. It is reassigned in turn for the file
                        // settings, the action settings and the column settings.
                        SettingStream = new System.IO.MemoryStream(bytes);
                        // _dtFileSetting was just created with no columns. ReadXml can only load
                        // into it when the stored XML carries its own schema.
                        _dtFileSetting.ReadXml(SettingStream);

                        // Settings with no rows show an error and stop the file from being read.
                        // The column-settings step below still runs, but with _dtReturn empty
                        // nothing is imported.
                        if (_dtFileSetting.Rows.Count == 0)
                        {
                            MessageBox.Show("Opsætnings fejl/mangler!", @"www.vendor.example", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                        else
                        {
                            #region Read handlinger (if exist)
                            // Action settings are optional. When they are present they are loaded
                            // into _dtHandling before the CSV file is read.
                            if (!(_dtFileSetting.Rows[0]["ActionSettings"] == DBNull.Value))
                            {
                                byte[] bytes1;
                                // Only the first settings row is read for action settings, so any
                                // further rows in the file settings are ignored for this purpose.
                                bytes1 = (byte[])_dtFileSetting.Rows[0]["ActionSettings"];
                                SettingStream = new System.IO.MemoryStream(bytes1);
                                _dtHandling.ReadXml(SettingStream);
                                if (_dtFileSetting.Rows.Count == 0)
                                {
                                    MessageBox.Show("Opsætnings fejl/mangler handlingsopsætning!", @"www.vendor.example", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                }
                                else
                                {
                                    #region Csv
                                    // Only CSV file types are read. Any other type leaves
                                    // _dtReturn unchanged.
                                    if ((ImportFileTypes)cbLevValgt.ActiveRow.Cells["ImportFileType"].Value == ImportFileTypes.Csv)
                                    {
                                        // The reader gets the path from the text box and the whole
                                        // settings table. Its result replaces the empty _dtReturn
                                        // created at the start of the run.
                                        _dtReturn = GemFileFunctionsFunc.ReadCsvFileAndCreateDataTable(tbFileName.Text, _dtFileSetting);
                                    }
                                    #endregion
                                }
                            }
                            else //fortsæt med CSV opsætning
                            {
                                #region Csv
                                if ((ImportFileTypes)cbLevValgt.ActiveRow.Cells["ImportFileType"].Value == ImportFileTypes.Csv)
                                {
                                    // This is the same read as above, used when the file settings
                                    // hold no action settings.
                                    _dtReturn = GemFileFunctionsFunc.ReadCsvFileAndCreateDataTable(tbFileName.Text, _dtFileSetting);
                                }
                                #endregion
                            }
                            #endregion
                        }
                    }
                    #endregion

                    #region Colum Setting
                    // The column mapping comes from a second XML blob on the same file type row.
                    // Its rows pair a file column (FromFeltNavn) with a sheet column (ToFeltNavn)
                    // and flag how each is used.
                    if (!(cbLevValgt.ActiveRow.Cells["ImportDefFile"].Value == DBNull.Value))
                    {
                        byte[] bytes;
                        bytes = (byte[])cbLevValgt.ActiveRow.Cells["ImportDefFile"].Value;
                        SettingStream = new System.IO.MemoryStream(bytes);
                        _dtColumnSettings.ReadXml(SettingStream);

                        // An empty mapping shows an error here. The import is then also skipped,
                        // because the check below needs at least one mapping row.
                        if (_dtColumnSettings.Rows.Count == 0)
                        {
                            MessageBox.Show("Opsætnings fejl/mangler!", @"www.vendor.example", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                    }
                    #endregion


                    // Import runs only if the file produced rows and a column mapping was loaded.
                    // Otherwise nothing happens and no message is given here.
                    if (_dtReturn.Rows.Count > 0 && _dtColumnSettings.Rows.Count > 0)
                    {
                        _runWaitForm = new CWaitFormSmall();
                        _runWaitForm.Show();
                        _runWaitForm.Apptext(Application.ProductName, "Version: " + Application.ProductVersion + " ... " + MyAssemblyInfo.Copyright, 100);
                        _runWaitForm.settext1("Opretter vare [START]", 500);
                        int forIndex = 0;

                        //forbered 
                        _dtNotValRow = ImportFileFunc.dt_NotValRows_ad_columns();
                        // The import table starts empty for each run, so merging duplicates only
                        // works within one file.
                        _dtImport.Rows.Clear();

                        foreach (System.Data.DataRow myRow in _dtReturn.Rows)
                        {
                            // These values start empty for every file row, so a product found on
                            // one line is never carried into the next line.
                            string _thisVareNr = "";
                            string orgVareNr = "";
                            string fbyVareNr = "";
                            string fbyOptaltAntal = "";
                            bool dataIsValid = true;
                            string fbyBarstk = "";
                            try
                            {
                                // forIndex only counts rows already handled, so this check always
                                // holds inside the foreach and the break is not reached through
                                // this test.
                                if (forIndex < _dtReturn.Rows.Count)
                                {
                                    forIndex = forIndex + 1;
                                    wait_form.set_counter(forIndex, _dtReturn.Rows.Count, ref _runWaitForm, ">", "");

                                    #region loop columns 
                                    // Every mapping row is checked. If several map to VareNr or
                                    // Barstk, the last one whose value finds a product decides
                                    // _thisVareNr, while orgVareNr holds the last mapped value
                                    // looked up.
                                    foreach (System.Data.DataRow column_row in _dtColumnSettings.Rows)
                                    {
                                        // get orgVareNr or ProductNoAlias from this file
                                        if ((column_row["ToFeltNavn"].ToString() == "VareNr" || column_row["ToFeltNavn"].ToString() == "Barstk") && (bool)column_row["DataToColoumn"])
                                        {
                                            //Check how we find Vareno uden fejl
                                            orgVareNr = myRow[column_row["FromFeltNavn"].ToString()].ToString();
                                            // get_product_by_no is given the raw file value,
                                            // whether it came from a column mapped to VareNr or to
                                            // Barstk. Only the VareNr of the first row it returns
                                            // is kept.
                                            System.Data.DataTable dt = new System.Data.DataTable();
                                            // A new connection is opened for every mapped
                                            // identifying column on every file row, so a large
                                            // file makes one database round trip per line.
                                            using (db_conn dBcon = new db_conn())
                                            {
                                                dt = db_products_func.get_product_by_no(orgVareNr, true, dBcon.da, dBcon.cn);
                                            }
                                            // The register's own VareNr replaces the file value
                                            // from here on. Example: a value mapped to Barstk is
                                            // looked up and, when found, the item's VareNr is used
                                            // for matching the sheet.
                                            if (dt.Rows.Count > 0)
                                                _thisVareNr = dt.Rows[0]["VareNr"].ToString();
                                        }

                                        // Find datarow to evt handlinger (column actions)
                                        if ((bool)column_row["ActionColoumn"])
                                        {
                                            fbyVareNr = myRow[column_row["FromFeltNavn"].ToString()].ToString();
                                        }
                                    }

                                    // An empty _thisVareNr means no mapped value matched the
                                    // register. That case goes to the second error branch below.
                                    if (!string.IsNullOrEmpty(_thisVareNr))
                                    {
                                        DataView dataview = _dt_inven_counting.DefaultView;
                                        // The RowFilter is set on the shared DefaultView of
                                        // _dt_inven_counting and stays in effect after the loop,
                                        // so anything else reading that default view sees only the
                                        // last filtered product.
                                        dataview.RowFilter = "VareNr = '" + _thisVareNr + "'";
                                        // ToTable copies the filtered rows. childview is therefore
                                        // a snapshot that later changes to the filter do not
                                        // alter.
                                        DataTable childview = dataview.ToTable();

                                        // The new row is created up front but added only in the
                                        // branch that finds a sheet line. In the other branches it
                                        // is simply dropped.
                                        DataRow newRow = _dtImport.NewRow();

                                        decimal optAnt;
                                        optAnt = 0;

                                        // A product number that appears more than once in the file
                                        // is merged into one import row: the quantity read from
                                        // the file is added to the quantity already collected for
                                        // that product.
                                        if (_dtImport.AsEnumerable().Any(row => _thisVareNr == row.Field<string>("VareNr")))
                                        {

                                            // The existing row is re-filled from the file through
                                            // DataFromFileToDataRow, then its quantity is set to
                                            // the old total plus the new file value. Example: 4
                                            // from an earlier line and 6 from this one give 10.
                                            DataRow dtRow = _dtImport.AsEnumerable().Where(myRow2 => myRow2.Field<string>("VareNr") == _thisVareNr).First();
                                            decimal.TryParse(dtRow["OptaltAntal"].ToString(), out optAnt);
                                            // The old total has to be read before this call,
                                            // because the call writes this line's quantity from
                                            // the file into OptaltAntal.
                                            dataIsValid = ImportFileFunc.DataFromFileToDataRow(myRow, dtRow, _dtColumnSettings, _dtFileSetting, ref _dtNotValRow, ImportDefType.Inventory);
                                            decimal fileOptaltAntal;
                                            fileOptaltAntal = 0;
                                            // If this line's quantity does not parse, TryParse
                                            // yields 0 and the stored total stays at the earlier
                                            // sum.
                                            decimal.TryParse(dtRow["OptaltAntal"].ToString(), out fileOptaltAntal);
                                            // VareNr is written back after the fill, so the merged
                                            // row keeps the register number whatever the mapping
                                            // put into that column.
                                            dtRow["VareNr"] = _thisVareNr;
                                            dtRow["OptaltAntal"] = fileOptaltAntal + optAnt;

                                        }
                                        else
                                        {
                                            // The product must exist in the register and also be
                                            // on the current counting sheet. Otherwise the line is
                                            // logged as not valid and skipped.
                                            if (childview.Rows.Count > 0)
                                            {
                                                // For the first file line of a product, optAnt
                                                // starts as the quantity already stored on the
                                                // sheet. The file quantity is added to it, so
                                                // importing adds to an existing count instead of
                                                // replacing it. Example: 5 on the sheet and 3 in the
                                                // file give 8.
                                                decimal.TryParse(childview.Rows[0]["OptaltAntal"].ToString(), out optAnt);
                                                // The new row starts as a copy of the sheet line.
                                                // Columns the mapping does not fill keep the sheet's
                                                // values when the bulk update writes them back.
                                                newRow["Company"] = childview.Rows[0]["Company"];
                                                newRow["VareNr"] = childview.Rows[0]["VareNr"];
                                                newRow["Barstk"] = childview.Rows[0]["Barstk"];
                                                newRow["BarKolli"] = childview.Rows[0]["BarKolli"];
                                                newRow["StkInKolli"] = childview.Rows[0]["StkInKolli"];
                                                newRow["Betegnelse"] = childview.Rows[0]["Betegnelse"];
                                                newRow["Beholdning"] = childview.Rows[0]["Beholdning"];
                                                newRow["Klargjort"] = childview.Rows[0]["Klargjort"];
                                                newRow["OptaltAntal"] = childview.Rows[0]["OptaltAntal"];
                                                newRow["OptaltTid"] = childview.Rows[0]["OptaltTid"];
                                                newRow["Opdateret"] = childview.Rows[0]["Opdateret"];
                                                newRow["ScannerId"] = childview.Rows[0]["ScannerId"];
                                                newRow["ScanTime"] = childview.Rows[0]["ScanTime"];
                                                newRow["KostPris"] = childview.Rows[0]["KostPris"];

                                                // Example: a sheet line with an empty Lokation and a
                                                // default location of 1 gets the text "1" as its
                                                // location.
                                                string defaultloc = defaultWarehouse.ToString();
                                                string childloc = childview.Rows[0]["Lokation"].ToString();
                                                // A sheet line with no location takes the inventory
                                                // default location, so the bulk update never writes
                                                // an empty Lokation.
                                                if (!string.IsNullOrEmpty(childloc))
                                                    newRow["Lokation"] = childview.Rows[0]["Lokation"];
                                                else
                                                    newRow["Lokation"] = defaultloc;

                                                // The file values are applied after the copy, so a
                                                // mapped column overrides the sheet value for that
                                                // column.
                                                dataIsValid = ImportFileFunc.DataFromFileToDataRow(myRow, newRow, _dtColumnSettings, _dtFileSetting, ref _dtNotValRow, ImportDefType.Inventory);
                                                decimal fileOptaltAntal;
                                                fileOptaltAntal = 0;
                                                decimal.TryParse(newRow["OptaltAntal"].ToString(), out fileOptaltAntal);
                                                newRow["VareNr"] = _thisVareNr;
                                                newRow["OptaltAntal"] = fileOptaltAntal + optAnt;

                                                // Only here does _dtImport gain a row. Later file
                                                // lines for the same product then take the merge
                                                // branch above.
                                                _dtImport.Rows.Add(newRow);
                                            }
                                            else
                                            {
                                                //ikke input i landaro
                                                dataIsValid = false;

                                                // The message gives both the file value and the
                                                // register number that was found but has no line on
                                                // the sheet.
                                                string orgErr = "Varenr fra filen.: " + orgVareNr + Environment.NewLine;
                                                orgErr = orgErr + "Beskrivelse: " + "Varenummer findes ikke på listen Varenr. fra Landaro: " + _thisVareNr + " Antal=" + fbyOptaltAntal;

                                                // The first value is left empty. The log written
                                                // below reads only the error and date columns.
                                                _dtNotValRow.Rows.Add(new object[] { "", orgVareNr, orgErr, System.DateTime.Now });

                                            }
                                        }
                                    }
                                    else
                                    {
                                        //ikke input i landaro
                                        dataIsValid = false;


                                        // Here no register product was found at all, so only the
                                        // file value can be reported.
                                        string orgErr = "Varenr fra filen.: " + orgVareNr + Environment.NewLine;
                                        orgErr = orgErr + "Beskrivelse: " + "Varenummer findes ikke i varekartoteket ";

                                        _dtNotValRow.Rows.Add(new object[] { "", orgVareNr, orgErr, System.DateTime.Now });

                                    }

                                    #endregion

                                }
                                else
                                {
                                    break;
                                }

                            }
                            catch (Exception ee)
                            {
                                // An exception on one file line shows a message with the product
                                // number found so far. The loop then goes on with the next file
                                // line.
                                MessageBox.Show(_thisVareNr + " fejlede med følgende meddelse: " + ee.Message + "\nKørsel fortsætter!", @"www.vendor.example", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            }
                        }

                        // Nothing is written to the database when no file line matched a sheet
                        // line. The log step below still runs.
                        if (_dtImport.Rows.Count > 0)
                        {
                            SqlConnection cn = new SqlConnection(GlobalVar.ConnectionString);
                            cn.Open();
                            // The scratch table is created, filled and then used for the update on
                            // this one connection, in that order.
                            using (SqlConnection destinationConnection = new SqlConnection(GlobalVar.ConnectionString))
                            {
                                using (SqlCommand command = new SqlCommand("", destinationConnection))
                                {
                                    try
                                    {
                                        destinationConnection.Open();
                                        // The scratch table gets the same columns as
                                        // inven_counting and no rows (WHERE 1 = 2). It is named
                                        // per company id so that two companies importing at once
                                        // do not collide, and any leftover copy from an earlier
                                        // failed run is dropped first.
                                        command.CommandText = @"IF OBJECT_ID('dbo.Tmp_inven_counting_" + GlobalVar.ActiveId + @"', 'U') IS NOT NULL DROP TABLE dbo.Tmp_inven_counting_" + GlobalVar.ActiveId
                                            + "; " + @" Select * Into Tmp_inven_counting_" + GlobalVar.ActiveId + @" From inven_counting Where 1 = 2";
                                        command.ExecuteNonQuery();

                                        using (SqlBulkCopy bulkCopy = new SqlBulkCopy(destinationConnection))
                                        {
                                            // The bulk copy may take up to 660 seconds. The update
                                            // that follows has its own 300-second limit.
                                            bulkCopy.BulkCopyTimeout = 660;
                                            bulkCopy.DestinationTableName = "Tmp_inven_counting_" + GlobalVar.ActiveId;
                                            // WriteToServer maps columns by position when no
                                            // mappings are set, so _dtImport must keep the same
                                            // column order as inven_counting.
                                            bulkCopy.WriteToServer(_dtImport);
                                            bulkCopy.Close();
                                        }

                                        // Lines are matched on VareNr within the active company
                                        // only. Every matched line is marked as counted, and the
                                        // scratch table is dropped in the same batch.
                                        string sqlstrupd = @"UPDATE T SET T.[Barstk] = Temp.[Barstk], T.[BarKolli] = Temp.[BarKolli], T.[StkInKolli] = Temp.[StkInKolli], T.[Betegnelse] = Temp.[Betegnelse], T.[Klargjort] = Temp.[Klargjort], T.[OptaltAntal] = Temp.[OptaltAntal], T.[OptaltTid] = Temp.[OptaltTid], 
                                                            T.[Opdateret] = 1, T.[ScannerId] = Temp.[ScannerId], T.[ScanTime] = Temp.[ScanTime], T.[KostPris] = Temp.[KostPris], T.[Lokation] = Temp.[Lokation]
                                                            FROM inven_counting T INNER JOIN Tmp_inven_counting_" + GlobalVar.ActiveId + @" Temp ON T.[VareNr] = Temp.[VareNr] WHERE T.Company = " + GlobalVar.ActiveId + "; DROP TABLE Tmp_inven_counting_" + GlobalVar.ActiveId;
                                        command.CommandTimeout = 300;
                                        command.CommandText = sqlstrupd;
                                        // The inner join limits the update to products in the
                                        // scratch table. Sheet lines with no imported row keep
                                        // their values.
                                        command.ExecuteNonQuery();
                                        destinationConnection.Close();

                                    }
                                    catch (Exception eee)
                                    {
                                        // A failure shows the database message and clears the
                                        // collected rows. The log and the grid reload below still
                                        // run.
                                        MessageBox.Show("BULK: UPDATE: " + eee.Message);
                                        _dtImport.Rows.Clear();
                                    }
                                    finally
                                    {
                                        // finally closes the connection even when opening it or a
                                        // command failed. Closing a connection that is already
                                        // closed has no effect.
                                        destinationConnection.Close();
                                    }
                                }
                            }

                            cn.Close();
                            // The import table is also cleared after a successful write, so the
                            // next run starts with an empty table.
                            _dtImport.Rows.Clear();
                        }

                        #region Write log file if not all data is imported
                        // A log is written only when at least one file line was rejected.
                        if (_dtNotValRow.Rows.Count != 0)
                        {
                            string module = "Inventory";
                            // The time is stripped of slashes, spaces and colons so the log file
                            // name contains no path separators or characters Windows forbids.
                            string fileName = "err_" + System.DateTime.Now.ToString().Replace(@"/", "_").Replace(" ", "_").Replace(":", "");


                            // The using block flushes and closes the writer before Notepad is
                            // asked to open the file, so Notepad sees the complete log.
                            using (System.IO.StreamWriter writer = Log_files.create_log_file(module, fileName, ""))
                            {
                                foreach (DataRow dt in _dtNotValRow.Rows)
                                {
                                    // Each rejected line becomes one block with the error text and
                                    // its time, followed by a blank line.
                                    Log_files.write_line(writer, "Error: " + Environment.NewLine + dt["error"] + Environment.NewLine + "Tidspunkt: " + dt["date"] + Environment.NewLine + Environment.NewLine);
                                }
                            }

                            // The buttons are Yes/No, so the "OK" the text asks for is the Yes
                            // button, which opens the log in Notepad.
                            DialogResult result1 = MessageBox.Show("Ikke alle data blev importeret. Klik OK for at se log fil.", @"Fejl i data import", MessageBoxButtons.YesNo, MessageBoxIcon.Information);
                            if (result1 == DialogResult.Yes)
                            {
                                // This path must match where Log_files.create_log_file wrote the
                                // log for the same module and file name, with the ".txt" ending
                                // added here.
                                string filePath = MenuToolLib.GlobalCacheMenu.Instance._appPath + @"log\" + module + @"\" + fileName + ".txt";
                                // Notepad is started as a separate process. The import goes on
                                // without waiting for it to close.
                                System.Diagnostics.Process.Start("notepad.exe", filePath);
                            }
                        }
                        #endregion

                        // The file name is cleared, so clicking import again shows the
                        // missing-file error until a file is chosen.
                        tbFileName.Text = "";
                        #region Opdater _ds_inven_counting
                        using (db_conn dbCon = new db_conn())
                        {
                            // The reload shows the imported quantities and counted flags in the
                            // grid.
                            RefreshGrid(dbCon.da);
                        }
                        #endregion

                        _runWaitForm.settext1("Opretter optælling [SLUT][OK]", 500);
                        _runWaitForm.CloseWaitForm(1000);
                        _runWaitForm.Dispose();
                    }
                }
            }
            #endregion

            #region Bogfører
            else if (e.Tool.Key == "Bogfoer")
            {
                // Posting turns counted lines into an inventory journal and then deletes this
                // sheet. The journal is booked in the inventory module, not here.
                if (MessageBoxLandaroUtil.Show(@"Information", "Er du sikker på at du vil bogføre de optalte linjer?\n\nOptalte linjer dannes i en lagerkladde, og denne optællingskladde slettes!", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    // The date dialog is prepared before it is shown: today's date, editable,
                    // focused and selected, so typing replaces the whole date.
                    SelectToDate SelectToDate = new SelectToDate();

                    SelectToDate.dtpList_date.DateTime = System.DateTime.Today;
                    SelectToDate.dtpList_date.ReadOnly = false;
                    SelectToDate.dtpList_date.Focus();
                    SelectToDate.dtpList_date.SelectAll();
                    SelectToDate.ultraLabel1.Text = @"Tast/Vælg Bogføringsdato";

                    // Cancelling the date dialog ends the action with nothing written.
                    DialogResult result = SelectToDate.ShowDialog();
                    if (result == DialogResult.OK)
                    {
                        // The form stays disabled until either the success path or the catch
                        // enables it again.
                        this.Enabled = false;

                        #region forbered data
                        // linecount counts only the entries actually inserted. It is shown to the
                        // user after the commit.
                        int linecount = 0;
                        bool error = false;

                        using (db_conn dbCon = new db_conn())
                        {
                            // Id 0 is used only to get the table layouts; the tables are cleared
                            // at once so only rows added below are inserted.
                            _dtInvenJourName = db_inven_journal_func.get_inven_journal_name_by_id(dbCon.da, 0);
                            _dtInvenJourName.Clear();
                            _dtInvenJourEntries = db_inven_jour_entries_func.get_inven_jour_entries_by_id(dbCon.da, 0);
                            _dtInvenJourEntries.Clear();
                        }
                        #endregion

                        _runWaitForm = new CWaitFormSmall();
                        _runWaitForm.Show();
                        _runWaitForm.Apptext(Application.ProductName, "Version: " + Application.ProductVersion + " ... " + MyAssemblyInfo.Copyright, 100);
                        _runWaitForm.settext1("Bogføring.. [ Vareoptælling ]..", 500);


                        // The journal name joins the user with the time and date it was made,
                        // which keeps repeated postings on the same day apart.
                        string journalName = @"Optælling (" + GlobalVar._CurrentUser + ") " + System.DateTime.Now.ToLongTimeString() + " [" + System.DateTime.Today.ToShortDateString() + "]";
                        try
                        {
                            // Everything from here up to CommitTransAction runs in one tracked
                            // transaction on GlobalVar.sqlTransactiontrackingConnection with
                            // GlobalVar.Transaction.
                            BookingFuncs.StartTracking();

                            // The annex number is drawn inside the transaction, so one annex
                            // number is shared by every entry in this journal.
                            BogfBilagsNr = BookingFuncs.NummerSerie_Next_No_TA("Lager", "Lager");

                            // The chosen posting date goes on every entry line and into its
                            // posting text; the journal name uses today's date instead.
                            _bogforDate = SelectToDate.dtpList_date.DateTime;

                            #region Dan ny ind i inven_journal_name
                            // The header describes a new journal: not in use, not kept and never
                            // booked, with an annex range of 1 to 99999 that starts at 1.
                            DataRow _newRow = _dtInvenJourName.NewRow();
                            _newRow["Company"] = GlobalVar.ActiveId;
                            _newRow["JourName"] = journalName;
                            _newRow["UserName"] = "";
                            _newRow["InUse"] = false;
                            _newRow["Keep"] = false;
                            _newRow["LastBookedDate"] = DBNull.Value;
                            _newRow["Auto_F5"] = false;
                            _newRow["annex_no_current"] = 1;
                            _newRow["annex_no_min"] = 1;
                            _newRow["annex_no_max"] = 99999;
                            _newRow["unique_guid_tmp"] = "";
                            _newRow["data_In"] = false;
                            _dtInvenJourName.Rows.Add(_newRow);
                            // AcceptChanges runs before the insert and DoInsertTA gets the index
                            // of the last row, so DoInsertTA must not rely on the row state being
                            // Added.
                            _dtInvenJourName.AcceptChanges();
                            // The header is inserted inside the tracked transaction, so a failure
                            // anywhere before CommitTransAction rolls back the header together
                            // with all entries.
                            int rowsAffected = DbFunctionsAll.DoInsertTA(_dtInvenJourName, _dtInvenJourName.Rows.Count - 1, 1, true, GlobalVar.sqlTransactiontrackingConnection, GlobalVar.Transaction);
                            #endregion

                            #region Opdatere inven_jour_entries, [OK] læs sidste identity i tabel inven_journal
                            // The journal id is read back as the latest identity of
                            // "InvenJourName". If that lookup gives 0 or text that does not parse,
                            // no entries are written, yet the empty journal header is still
                            // committed.
                            int identity = 0;
                            DB_ToolBox ID = new DB_ToolBox();
                            string _sqlFetchId = ID.GetIdentityFromTable("InvenJourName");
                            // If the identity text does not parse, TryParse leaves identity at 0
                            // and the entry loop below is skipped.
                            int.TryParse(_sqlFetchId, out identity);

                            if (identity > 0)
                            {
                                int forindex2 = 1;
                                // sortIndex gives the line numbers 1, 2, 3 over counted lines
                                // only, so skipped grid rows leave no gaps in the numbering.
                                int sortIndex = 0;
                                string lastVareNr = "";
                                decimal lastdiff = 0.00M;
                                decimal lastKostpriser = 0.00M;
                                int lastLokationNr = 0;

                                #region loop all rows
                                // Entries are taken from the grid rows as currently shown, not
                                // from the data table, so any grid filter or sort decides which
                                // lines are posted and in what line_number order.
                                foreach (Infragistics.Win.UltraWinGrid.UltraGridRow dr in gridVare.Rows)
                                {
                                    // Only lines flagged as counted become journal entries.
                                    // Unflagged lines are dropped, and the counting sheet is
                                    // deleted after a successful commit, so they are not kept.
                                    if ((bool)dr.Cells["Opdateret"].Value == true)
                                    {
                                        _runWaitForm.settext1("Varenr. " + dr.Cells["VareNr"].Value.ToString(), 5);

                                        lastVareNr = dr.Cells["VareNr"].Value.ToString();
                                        // This 1.00 start value is lost whenever TryParse fails,
                                        // because TryParse sets the out value to 0 on failure. An
                                        // unparsable Diff therefore posts quantity 0.
                                        lastdiff = 1.00M;
                                        decimal.TryParse(dr.Cells["Diff"].Value.ToString(), out lastdiff);

                                        lastKostpriser = 0.00M;
                                        // A cost price that does not parse becomes 0, which makes
                                        // both the entry's amount and its total 0.
                                        decimal.TryParse(dr.Cells["KostPris"].Value.ToString(), out lastKostpriser);

                                        lastLokationNr = 0;
                                        // A location that is not a whole number becomes 0. The
                                        // same value is used as both the from and the to location
                                        // of the entry.
                                        int.TryParse(dr.Cells["Lokation"].Value.ToString(), out lastLokationNr);

                                        sortIndex = sortIndex + 1;

                                        DataRow _newRow1 = _dtInvenJourEntries.NewRow();
                                        _newRow1["Company"] = GlobalVar.ActiveId;
                                        _newRow1["inven_jour_id"] = identity;
                                        _newRow1["line_number"] = sortIndex;
                                        _newRow1["dato"] = _bogforDate;
                                        _newRow1["line_type"] = 2;
                                        _newRow1["annex_no"] = BogfBilagsNr;
                                        _newRow1["item_number"] = lastVareNr;
                                        // The posting date is joined through DateTime's default
                                        // ToString, so the text's date format follows the current
                                        // culture.
                                        _newRow1["posting_text"] = "Optælling " + _bogforDate;
                                        _newRow1["quantity"] = lastdiff;
                                        _newRow1["location_id"] = lastLokationNr;
                                        _newRow1["amount"] = lastKostpriser;
                                        _newRow1["currency"] = GlobalVar.ActiveStdValuta;
                                        _newRow1["exchange_rate"] = 100.00M;
                                        _newRow1["vat_code"] = GlobalVar.ActiveStdMomsKode;
                                        _newRow1["vat_amount"] = 0.00M;
                                        // A zero difference would give a zero total, so the total
                                        // then falls back to one unit times cost price. Example:
                                        // diff 0 and cost 12.50 give 12.50, while diff -3 and cost
                                        // 12.50 give -37.50.
                                        _newRow1["amount_total"] = (lastdiff != 0.00M) ? lastdiff * lastKostpriser : 1.00M * lastKostpriser;
                                        _newRow1["location_to_id"] = lastLokationNr;
                                        _newRow1["force_location"] = false;

                                        _dtInvenJourEntries.Rows.Add(_newRow1);
                                        // Each entry follows the same pattern as the header:
                                        // AcceptChanges, then DoInsertTA on the last index. Each
                                        // entry is inserted right away rather than in one batch at
                                        // the end.
                                        _dtInvenJourEntries.AcceptChanges();
                                        int rowsAffected1 = DbFunctionsAll.DoInsertTA(_dtInvenJourEntries, _dtInvenJourEntries.Rows.Count - 1, 1, true, GlobalVar.sqlTransactiontrackingConnection, GlobalVar.Transaction);

                                        linecount = linecount + 1;
                                    }
                                }
                                #endregion
                            }
                            #endregion

                            BookingFuncs.CommitTransAction();

                            this.Enabled = true;
                            _runWaitForm.settext1("Loading.. Succesfuldt..  [ 'ok' ]", 200);
                            _runWaitForm.CloseWaitForm(200);
                            _runWaitForm.Dispose();

                            // The message gives the journal name and the number of entries
                            // written.
                            MessageBoxLandaroUtil.Show(@"Information!", journalName + " er dannet, med " + linecount.ToString() + @" linjer!" + "\n\n- Gå til Lager/Dagligt/Kladde, for endelige bogføring!", @"www.vendor.example", "Dette skærmbillde lukkes!", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

                            // The sheet is deleted only after the journal commit and the user's
                            // message have run, so a failed posting leaves the sheet intact for
                            // another try.
                            using (db_conn dbCon = new db_conn())
                            {
                                // The delete runs on its own new connection, outside the
                                // transaction that has just been committed.
                                db_inven_counting_func.delete_inven_count(dbCon.da, dbCon.cn);
                                RefreshGrid(dbCon.da);
                                // The form closes once the sheet is gone, so nobody can keep
                                // working on a sheet that has already been posted.
                                this.Close();
                            }


                        }
                        catch
                        {
                            // On failure the wait form is closed first. The whole transaction is
                            // then rolled back, so the journal header, every entry and the annex
                            // number drawn within it are undone, and the sheet is kept.
                            _runWaitForm.settext1("Loading.. [ 'Fejl' ]", 200);
                            _runWaitForm.CloseWaitForm(200);
                            _runWaitForm.Dispose();

                            BookingFuncs.RollBackTracking();
                            this.Enabled = true;
                        }



                    }
                }
            }
            #endregion

            #region PrintForm
            else if (e.Tool.Key == "PrintForm")
            {
                ReportEditor re = new ReportEditor(false, true, 6, false, "", "System");
                // The report is printed with the value 6 in both calls. Whether it succeeds does
                // not change anything on the form.
                if (re.PrintLagOptaltKladde(6))
                {

                }
            }
            #endregion

            #region Nulstil
            else if (e.Tool.Key == "nullbeholdning")
            {

                using (db_conn dbCon = new db_conn())
                {
                    // The adapter of this short-lived connection is used only for the reload. The
                    // updates below use the tracking connection instead.
                    RefreshGrid(dbCon.da);
                }

                // The grid is refreshed before the loop, so the row indexes below match the data
                // that is current at this point.
                this.Enabled = false;

                #region 
                _runWaitForm = new CWaitFormSmall();
                _runWaitForm.Show();
                _runWaitForm.Apptext(Application.ProductName, "Version: " + Application.ProductVersion + " ... " + MyAssemblyInfo.Copyright, 100);
                _runWaitForm.settext1("Loading.. [ Vareoptælling ]..", 500);
                // All line updates in this pass share one tracked transaction, so a failure on any
                // line undoes every line marked so far.
                BookingFuncs.StartTracking();
                try
                {
                    // The loop index doubles as the row position passed to DoUpdateTA, so rows
                    // must not be added, removed or reordered in this table while the loop runs.
                    for (int row = 0; row <= (_ds_inven_counting.Tables["inven_counting"].Rows.Count - 1); row++)
                    {
                        // The wait text shows the 1-based position and the total. Example: loop
                        // index 0 of a 40-line sheet shows "Opdatere 1 af 40".
                        _runWaitForm.settext1("Opdatere " + (row + 1).ToString() + " af " + _ds_inven_counting.Tables["inven_counting"].Rows.Count.ToString() + " Varenr. " + _ds_inven_counting.Tables["inven_counting"].Rows[row]["VareNr"].ToString(), 5);

                        decimal beholdning = 0.00M;
                        // A stock value that does not parse, including DBNull, counts as 0, so
                        // that line is left alone.
                        decimal.TryParse(_ds_inven_counting.Tables["inven_counting"].Rows[row]["Beholdning"].ToString(), out beholdning);
                        bool optaltAntalBlevRedigeret = false;
                        // If "Opdateret" holds DBNull, ToString gives an empty string, TryParse
                        // fails and the flag stays false, so the line is treated as not yet
                        // counted.
                        bool.TryParse(_ds_inven_counting.Tables["inven_counting"].Rows[row]["Opdateret"].ToString(), out optaltAntalBlevRedigeret);
                        // Only lines with a nonzero stock that nobody has counted yet are marked
                        // counted. A line with zero stock stays unmarked, and a line already
                        // counted keeps its entered quantity.
                        if (beholdning != 0.00M && optaltAntalBlevRedigeret == false)
                        {
                            // OptaltAntal is not changed, so a newly marked line keeps whatever
                            // quantity it already holds.
                            _ds_inven_counting.Tables["inven_counting"].Rows[row]["Opdateret"] = true;
                            // The moment of marking is stored as the line's counting time.
                            _ds_inven_counting.Tables["inven_counting"].Rows[row]["OptaltTid"] = System.DateTime.Now;
                            // AcceptChanges runs before DoUpdateTA and clears the row state, so
                            // DoUpdateTA is handed the row by index and key column "id" rather
                            // than finding changed rows itself.
                            _ds_inven_counting.Tables["inven_counting"].AcceptChanges();
                            int rowsAffected = DbFunctionsAll.DoUpdateTA(_ds_inven_counting.Tables["inven_counting"], row, 1, true, "id", GlobalVar.sqlTransactiontrackingConnection, GlobalVar.Transaction);
                        }
                    }
                    BookingFuncs.CommitTransAction();
                }
                catch
                {
                    // A rollback leaves the stored sheet unchanged. The in-memory rows already
                    // edited stay changed until the reload below replaces them.
                    BookingFuncs.RollBackTracking();
                }

                _runWaitForm.settext1("Loading.. Succesfuldt..  [ 'ok' ]", 200);
                _runWaitForm.CloseWaitForm(200);
                _runWaitForm.Dispose();
                #endregion

                this.Enabled = true;


                using (db_conn dbCon = new db_conn())
                {
                    // The reload makes the grid show the stored state, whether the pass was
                    // committed or rolled back.
                    RefreshGrid(dbCon.da);
                }
            }
            #endregion

            #region Slet kladde
            else if (e.Tool.Key == "deletekladde")
            {
                // The sheet is deleted at once after confirmation, with no transaction, and the
                // toolbar buttons are not changed here.
                if (MessageBoxLandaro.Show(@"Slet kladde!", "Vil du slette denne optællingskladde\nBemærk: kan ikke genskabes!", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    this.Enabled = false;
                    using (db_conn dbCon = new db_conn())
                    {
                        // The delete and the reload share one connection, and the form is disabled
                        // only for these two calls.
                        db_inven_counting_func.delete_inven_count(dbCon.da, dbCon.cn);
                        RefreshGrid(dbCon.da);
                    }
                    this.Enabled = true;
                }
            }
            #endregion
        }
    }
}
