/*
 * Two register forms on the RegisterForm base: InvenPositionForm edits InvenPosition, and
 * inven_location_book edits InvenSum rows fixed to one location. Saving the latter uses two
 * tracked transactions in turn. The first writes the journal head and its lines. The second posts
 * that journal. The journal is deleted only after a good posting.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using Landaro.DAL;
using Landaro.Functions;
using Landaro.Utilities;

namespace Landaro.Vare
{
    /// <summary>Stock positions (InvenPosition) within the stock locations.</summary>
    public class InvenPositionForm : Landaro.Functions.RegisterForm
    {
        public InvenPositionForm() : base("InvenPosition", "id", true, true) { Name = "InvenPositionForm"; }
    }

    /// <summary>
    /// Stock per item (InvenSum) of one stock location, counted in place: "Gem" writes the change
    /// of each row's stock as a counting line of a new inventory journal (as the stock count
    /// does), posts the journal into stock transactions at the location (as Lagerkladder does) and
    /// recounts the location's and the product's stock from the transactions.
    /// </summary>
    public class inven_location_book : Landaro.Functions.RegisterForm
    {
        /// <summary>
        /// Location id given to the constructor; every journal line gets it as both from and to
        /// location.
        /// </summary>
        private readonly int location;

        public inven_location_book(int location_id) : base("InvenSum", "id", true, true)
        {
            Name = "inven_location_book";
            FixedValues["location_id"] = location_id;
            location = location_id;
        }

        /// <summary>
        /// Returns the number of stock changes found, 0 when nothing was edited; the edited rows
        /// are not written back here, only turned into journal lines, and GetData reloads the grid
        /// afterwards.
        /// </summary>
        public override int Save()
        {
            // Commits the cell being edited into dtRegister, so its new value shows as Added or
            // Modified below.
            gridRegister.UpdateData();
            var changes = new List<Tuple<string, decimal>>();
            foreach (DataRow row in dtRegister.Rows)
            {
                // Unchanged and deleted rows give no change.
                if (row.RowState != DataRowState.Added && row.RowState != DataRowState.Modified) continue;
                // A new row has no original version, so its whole inventory counts as the change.
                object was = row.RowState == DataRowState.Added ? null : row["inventory", DataRowVersion.Original];
                // New minus old, with DBNull as 0: 12 before and 15 after gives 3; a cell cleared
                // from 4 gives -4.
                decimal quantity = (row["inventory"] == DBNull.Value ? 0.00M : Convert.ToDecimal(row["inventory"]))
                    - (was == null || was == DBNull.Value ? 0.00M : Convert.ToDecimal(was));
                // Rows without an item number or with a net change of 0 are skipped; an item in
                // two rows gives two entries.
                if (Convert.ToString(row["item_number"]) != "" && quantity != 0) changes.Add(Tuple.Create(Convert.ToString(row["item_number"]), quantity));
            }
            if (changes.Count > 0)
            {
                using (db_conn cn = new db_conn())
                {
                    // Reading id 0 and clearing gives empty tables with the journal and line
                    // schemas to fill.
                    DataTable names = db_inven_journal_func.get_inven_journal_name_by_id(cn.da, 0);
                    names.Clear();
                    DataTable entries = db_inven_jour_entries_func.get_inven_jour_entries_by_id(cn.da, 0);
                    entries.Clear();
                    int journal = 0;
                    // Journal head and lines go into one tracked transaction; any exception rolls
                    // it back and is rethrown, so no half-written journal remains.
                    DBTransactionTracking.StartTracking();
                    try
                    {
                        // One annex number is drawn for the whole journal and put on every line.
                        int annex = db_no_serie_func.NummerSerie_Next_No_TA(GlobalVar.ActiveId, "Lager", "Lager");
                        DataRow name = names.NewRow();
                        name["Company"] = GlobalVar.ActiveId;
                        name["JourName"] = "Lagersted opgørelse (" + GlobalVar._CurrentUser + ") " + DateTime.Now.ToLongTimeString() + " [" + DateTime.Today.ToShortDateString() + "]";
                        name["UserName"] = "";
                        name["InUse"] = false;
                        name["Keep"] = false;
                        name["Auto_F5"] = false;
                        name["annex_no_current"] = 1;
                        name["annex_no_min"] = 1;
                        name["annex_no_max"] = 99999;
                        name["unique_guid_tmp"] = "";
                        name["data_In"] = false;
                        names.Rows.Add(name);
                        // AcceptChanges comes before DoInsertTA, which is given the row by index,
                        // here the last one.
                        names.AcceptChanges();
                        ToolLib.DbFunctionsAll.DoInsertTA(names, names.Rows.Count - 1, 1, true, GlobalVar.sqlTransactiontrackingConnection, GlobalVar.Transaction);
                        // The new journal's id is read back from the identity; if it can't be
                        // parsed, journal stays 0.
                        int.TryParse(new DB_ToolBox().GetIdentityFromTable("InvenJourName"), out journal);
                        foreach (var change in changes)
                        {
                            decimal cost = 0.00M;
                            DataTable product = db_products_func.get_product_by_product_no(change.Item1, true, cn.da);
                            // Cost is StdKost only when exactly one product matches and the value
                            // isn't null; otherwise it is 0.
                            if (product.Rows.Count == 1 && product.Rows[0]["StdKost"] != DBNull.Value) cost = Convert.ToDecimal(product.Rows[0]["StdKost"]);
                            DataRow line = entries.NewRow();
                            line["Company"] = GlobalVar.ActiveId;
                            line["inven_jour_id"] = journal;
                            // Lines are numbered 1, 2, 3 in the order of changes.
                            line["line_number"] = entries.Rows.Count + 1;
                            line["dato"] = DateTime.Today;
                            line["line_type"] = (int)Inven_jour_entries_line_action.Lager_optælling;
                            line["annex_no"] = annex;
                            line["item_number"] = change.Item1;
                            line["posting_text"] = Text + " (" + change.Item1 + ")";
                            line["quantity"] = change.Item2;
                            line["location_id"] = location;
                            line["location_to_id"] = location;
                            line["amount"] = cost;
                            // Example: a change of 3 at cost 10 gives 30; a change of -2 gives
                            // -20.
                            line["amount_total"] = change.Item2 * cost;
                            line["currency"] = GlobalVar.ActiveStdValuta;
                            line["exchange_rate"] = 100.00M;
                            line["vat_code"] = Landaro.Parameters.finance_settings.default_sales_vat;
                            line["vat_amount"] = 0.00M;
                            line["force_location"] = false;
                            entries.Rows.Add(line);
                            entries.AcceptChanges();
                            ToolLib.DbFunctionsAll.DoInsertTA(entries, entries.Rows.Count - 1, 1, true, GlobalVar.sqlTransactiontrackingConnection, GlobalVar.Transaction);
                        }
                        DBTransactionTracking.CommitTransAction();
                    }
                    catch
                    {
                        DBTransactionTracking.RollBackTracking();
                        throw;
                    }

                    string error = "", warning = "";
                    // Posting gets its own tracked transaction, begun after the journal is
                    // committed, so a failed posting rolls back only the posting.
                    Landaro.BusinessLogic.BookingFuncs.StartTracking();
                    // Success needs both a true result and an empty error text; warnings alone
                    // don't stop it.
                    if (new Landaro.BusinessLogic.BookingFuncs().inven_entries_book(journal, ref error, ref warning, cn.da) && error == "")
                    {
                        Landaro.BusinessLogic.BookingFuncs.CommitTransAction();
                        // The posted journal is not kept: its lines, then the journal, are deleted.
                        if (db_inven_jour_entries_func.delete_inventory_journal_lines(journal, cn.da, cn.cn))
                            db_inven_journal_func.delete_inventory_journal(journal, cn.da, cn.cn);
                        // Each change's item is recounted from its transactions; an item listed
                        // twice is recounted twice.
                        foreach (var change in changes)
                            module_functions.update_invensum_from_inven_transactions_one_product(change.Item1, cn.da, false);
                    }
                    else
                    {
                        // The journal stays, to be posted from Lagerkladder once the set-up is mended.
                        Landaro.BusinessLogic.BookingFuncs.RollBackTracking();
                        // After the message the method still reloads and returns the count of
                        // changes.
                        MessageBox.Show("Bogføring afbrydes!\n\n" + error, Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
            }
            // Runs whether or not there were changes or the posting succeeded.
            GetData();
            return changes.Count;
        }
    }
}
