/*
 * Turns the checked lines of a stock-count grid into a new inventory journal header and its entry
 * lines, and then deletes the count records and closes the form. The user confirms and picks a
 * posting date. Empty table schemas are fetched, the header is inserted, and its identity is read
 * back. One entry is then inserted per flagged grid row, all inside the tracking transaction,
 * which is committed once. The committed flag tells a failure before commit, which rolls back,
 * from a failure during the cleanup after it. Dispose releases the designer components before the
 * base form.
 */
using System;
using System.Data;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win;
using ToolLib;
using System.Data.SqlClient;
using Landaro.Utilities;
using Landaro.DAL;
using Landaro.BusinessLogic;
using GlobalFormLib;

namespace Landaro.Vare
{
	public partial class VareOptælling_new : System.Windows.Forms.Form
	{
        private void btn_book_Click(object sender, System.EventArgs e)
        {
            // Any answer other than Yes leaves the form and the database untouched.
            if (MessageBoxLandaroUtil.Show("Information", "Er du sikker på at du vil bogføre de optalte linjer?" + 
                "\n\nOptalte linjer dannes i en lagerkladde, og denne optællingskladde slettes!", System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.Yes)
            {
                SelectToDate frm = new SelectToDate();
                frm.dtpList_date.DateTime = DateTime.Today;
                frm.dtpList_date.ReadOnly = false;
                frm.dtpList_date.Focus();
                frm.dtpList_date.SelectAll();
                frm.ultraLabel1.Text = "Tast/Vælg Bogføringsdato";
                // The dialog result and the chosen date are both read before the dialog is
                // disposed, so nothing touches its controls afterwards.
                System.Windows.Forms.DialogResult res = frm.ShowDialog();
                DateTime valgtDato = frm.dtpList_date.DateTime;
                frm.Dispose();
                // Cancelling the date dialog ends the handler before any database work.
                if (res == System.Windows.Forms.DialogResult.OK)
                {
                    // Input stays blocked while lines are inserted. The form is re-enabled on both
                    // the success path and the catch path.
                    this.Enabled = false;
                    int antLinier = 0;

                    using (db_conn c = new db_conn())
                    {
                        // Asking for id 0 returns a table that has the schema but serves as an
                        // empty shell. Clear guarantees that no rows remain, so Rows.Count - 1
                        // below always addresses the row just added.
                        _dtInvenJourName = db_inven_journal_func.get_inven_journal_name_by_id(c.da, 0); //empty tbl
                        _dtInvenJourName.Clear();
                        _dtInvenJourEntries = db_inven_jour_entries_func.get_inven_jour_entries_by_id(c.da, 0);//empty tbl
                        _dtInvenJourEntries.Clear();
                    }

                    _runWaitForm = new SplashScreen.CWaitFormSmall();
                    _runWaitForm.Show();
                    _runWaitForm.Apptext(System.Windows.Forms.Application.ProductName, "Version: " + System.Windows.Forms.Application.ProductVersion + " ... " + ToolLib.MyAssemblyInfo.Copyright, 100);
                    _runWaitForm.settext1("Bogføring.. [ Vareoptælling ]..", 500);

                    // The journal name combines the current user, the time of day and today's
                    // date.
                    string JourName = "Optælling (" + GlobalVar._CurrentUser + ") " + System.DateTime.Now.ToLongTimeString() + " [" + System.DateTime.Today.ToShortDateString() + "]";
                    bool committed = false;

                    try
                    {
                        // Every insert until CommitTransAction uses
                        // GlobalVar.sqlTransactiontrackingConnection and GlobalVar.Transaction.
                        // RollBackTracking in the catch block undoes them.
                        BookingFuncs.StartTracking();

                        // One voucher number is drawn here and shared by every entry line of this
                        // journal.
                        BogfBilagsNr = BookingFuncs.NummerSerie_Next_No_TA("Lager", "Lager");

                        _bogforDate = valgtDato;

                        // This row becomes the new journal header, despite its variable name.
                        DataRow removeRow = _dtInvenJourName.NewRow();
                        removeRow["Company"] = GlobalVar.ActiveId;
                        removeRow["JourName"] = JourName;
                        removeRow["UserName"] = "";
                        removeRow["InUse"] = false;
                        removeRow["Keep"] = false;
                        removeRow["LastBookedDate"] = DBNull.Value;
                        removeRow["Auto_F5"] = false;
                        removeRow["annex_no_current"] = 1;
                        removeRow["annex_no_min"] = 1;
                        removeRow["annex_no_max"] = 99999;
                        removeRow["unique_guid_tmp"] = "";
                        removeRow["data_In"] = false;
                        _dtInvenJourName.Rows.Add(removeRow);
                        _dtInvenJourName.AcceptChanges();
                        // The last index points at the header row just added, which is the only
                        // row because the table was cleared.
                        int stat2 = ToolLib.DbFunctionsAll.DoInsertTA(_dtInvenJourName, _dtInvenJourName.Rows.Count - 1, 1, true, GlobalVar.sqlTransactiontrackingConnection, GlobalVar.Transaction);

                        //get ident,
                        int _inven_jours_id = 0;
                        DB_ToolBox tlbx = new DB_ToolBox();
                        string _identity = tlbx.GetIdentityFromTable("InvenJourName");
                        // If the identity string does not parse, TryParse leaves 0. Then no entry
                        // lines are inserted, but the commit below still runs, so the journal is
                        // created with 0 lines.
                        Int32.TryParse(_identity, out _inven_jours_id);
                        if (_inven_jours_id > 0)
                        {
                            int liNo = 0;
                            int counter = 0;
                            string _item_number = "";
                            decimal _qty = new decimal(0.00);
                            decimal _kostpris = new decimal(0.00);
                            int _location_id = 0;

                            foreach (UltraGridRow dRow in this.gridVare.Rows)
                            {
                                // Only rows flagged Opdateret become journal lines. A null cell
                                // value fails the unboxing cast, which throws into the catch block
                                // and rolls everything back.
                                if ((bool)dRow.Cells["Opdateret"].Value)
                                {
                                    // The counter advances only for flagged rows, while the total
                                    // passed is the count of all grid rows.
                                    wait_form.set_counter(counter++, this.gridVare.Rows.Count, ref this._runWaitForm, "Lagerkladde linje (", ")");

                                    _item_number = dRow.Cells["VareNr"].Value.ToString();

                                    // The 1.00 default does not survive a bad value.
                                    // decimal.TryParse sets its out argument to 0 on failure, so
                                    // an unparseable Diff gives quantity 0.
                                    _qty = new decimal(1.00);
                                    decimal.TryParse(dRow.Cells["Diff"].Value.ToString(), out _qty);

                                    _kostpris = new decimal(0.00);
                                    // The cost likewise becomes 0 when KostPris cannot be parsed.
                                    decimal.TryParse(dRow.Cells["KostPris"].Value.ToString(), out _kostpris);

                                    _location_id = 0;
                                    // A missing or non-numeric location parses to 0.
                                    Int32.TryParse(dRow.Cells["Lokation"].Value.ToString(), out _location_id);

                                    {
                                        // Line numbers start at 1 and grow only for rows that are
                                        // actually inserted.
                                        liNo++;
                                        DataRow insertRow = _dtInvenJourEntries.NewRow();
                                        insertRow["Company"] = GlobalVar.ActiveId;
                                        insertRow["inven_jour_id"] = _inven_jours_id;
                                        insertRow["line_number"] = liNo;
                                        insertRow["dato"] = _bogforDate;
                                        insertRow["line_type"] = 2; //varenummer
                                        insertRow["annex_no"] = BogfBilagsNr;
                                        insertRow["item_number"] = _item_number;
                                        insertRow["posting_text"] = "Optælling " + _bogforDate;
                                        insertRow["quantity"] = _qty;
                                        insertRow["location_id"] = _location_id;
                                        insertRow["amount"] = _kostpris;
                                        insertRow["currency"] = GlobalVar.ActiveStdValuta;
                                        insertRow["exchange_rate"] = new decimal(100.00);
                                        insertRow["vat_code"] = GlobalVar.ActiveStdMomsKode;
                                        insertRow["vat_amount"] = new decimal(0.00);
                                        // The total is quantity times cost. For example, a Diff of
                                        // -3 at cost 12.50 gives -37.50, and a zero quantity gives
                                        // 0.
                                        insertRow["amount_total"] = _qty != new decimal(0.00) ? _qty * _kostpris : new decimal(0.00);
                                        // The source and destination locations are the same.
                                        insertRow["location_to_id"] = _location_id;
                                        insertRow["force_location"] = false;
                                        _dtInvenJourEntries.Rows.Add(insertRow);
                                        _dtInvenJourEntries.AcceptChanges();
                                        int stat6 = ToolLib.DbFunctionsAll.DoInsertTA(_dtInvenJourEntries, _dtInvenJourEntries.Rows.Count - 1, 1,
                                            true, GlobalVar.sqlTransactiontrackingConnection, GlobalVar.Transaction);
                                        antLinier++;
                                    }
                                }
                            }//each row
                        }
                        // The flag is set right after the commit, so a later exception no longer
                        // triggers a rollback.
                        BookingFuncs.CommitTransAction();
                        committed = true;
                        this.Enabled = true;
                        _runWaitForm.settext1("Loading.. Succesfuldt..  [ 'ok' ]", 200);
                        _runWaitForm.CloseWaitForm(200);
                        _runWaitForm.Dispose();

                        // The journal is only created here; final posting happens from the
                        // inventory journal screen.
                        MessageBoxLandaroUtil.Show("Information!", JourName + " er dannet, med " + antLinier.ToString() + " linjer!" +
                            "\n\n- Gå til Lager/Dagligt/Kladde, for endelige bogføring!", "www.lagerprogram.example", "Dette skærmbillde lukkes!",
                            System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);

                        // This cleanup runs after the commit. Any exception here reaches the catch
                        // block with committed true, and the user is told that the journal exists
                        // but the count was not deleted.
                        using (db_conn ca = new db_conn())
                        {
                            //remove users tbl
                            db_inven_counting_func.delete_inven_count(ca.da, ca.cn);//delete all records
                            // The grid is refreshed after the count records are deleted, and
                            // before the form closes.
                            this.RefreshGrid(ca.da);
                            this.Close();
                        }
                    }
                    catch (Exception ex)
                    {
                        // On success the wait form was already closed and disposed, so only the
                        // uncommitted path closes it and rolls back.
                        if (!committed)
                        {
                            _runWaitForm.settext1("Loading.. [ 'Fejl' ]", 200);
                            _runWaitForm.CloseWaitForm(200);
                            _runWaitForm.Dispose();
                            BookingFuncs.RollBackTracking();
                        }
                        // The form is re-enabled on every failure so the user can retry or close
                        // it.
                        this.Enabled = true;
                        MessageBoxLandaroUtil.Show("Fejl", (committed ? "Lagerkladden er dannet, men optællingen kunne ikke slettes!" : "Bogføringen fejlede og er annulleret!") +
                            "\n\n" + ex.Message, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                    }
                }
            }
        }

        ///// <summary>
        ///// Clean up any resources being used.
        ///// </summary>
        protected  override void Dispose( bool disposing ) {

            // Managed components are released only when called through Dispose, not from a
            // finalizer. The base class is disposed in both cases.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
    
	}
}
