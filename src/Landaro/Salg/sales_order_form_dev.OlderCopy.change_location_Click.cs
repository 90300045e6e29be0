/*
 * Moves the lines of the open sales order to another stock location chosen in a dialog, and keeps
 * each line's stock transaction and stock sum in step. The handler rejects fixed-price invoices
 * and needs two license modules. It then turns the line table into a list of line objects and asks
 * for a target location and an item-type filter. After a Yes/No confirmation it changes the
 * matching lines in the list, updating their single linked inventory transaction on the way.
 * Finally it writes the list back into the grid's line table and saves every row. One database
 * connection serves all reads and writes, and a wait form shows progress inside a try/finally.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Data.SqlClient;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinEditors;
using Landaro.Utilities;
using Landaro.DAL;
using SplashScreen;
using ToolLib;

namespace Landaro.Salg
{
    public partial class sales_order_form_dev : Form
    {
        /// <summary>
        /// When either license flag is off or the order has no lines, the handler returns without
        /// showing anything.
        /// </summary>
        private void change_location_Click(object sender, EventArgs e)
        {
            // Fixed-price or first-line invoices are turned away with a message before any data is
            // read.
            if (rbNotDetailInvoice.Checked)
            {
                MessageBoxLandaroUtil.Show("Advarsel!", "Denne funktion er ikke mulig, på 1.linje/fastpris faktura!", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            else if (!rbNotDetailInvoice.Checked)
            {
                bool isThereChanges = false;
                // Both modules must be licensed; there is no message when one is missing.
                if (LicenseUtils.ModMultiStore && LicenseUtils.ModDebOrder)
                {
                    int change_to = 0;
                    change_item_type change_type = 0;
                    List<Landaro.Utilities.Enities.sales_head_class.sales_head_data> sales_head_datas = null;
                    sales_head_datas = list_converter.make_sales_head_data_list_from_table(this._ds_head.Tables[this._head_table_name]);
                    List<Landaro.Utilities.Enities.sales_line_class.sales_line_data> sales_line_datas = null;
                    // Lines are changed as objects in this list; the bound table stays untouched
                    // until the write-back further down.
                    sales_line_datas = list_converter.make_sales_line_data_list_from_table(this._ds_lines.Tables[this._line_table_name]);
                    // With an empty order the location dialog is never opened.
                    if (sales_line_datas.Count > 0)
                    {
                        Landaro.Functions.prompt.change_to_location_on_lines cngLoc = new Landaro.Functions.prompt.change_to_location_on_lines();
                        // The dialog gets a copy of the location table, so changes it makes to its
                        // table do not reach _dt_inven_locations.
                        cngLoc._dt_all_locations = _dt_inven_locations.Copy();
                        DialogResult res = cngLoc.ShowDialog();
                        if (res == DialogResult.OK)
                        {
                            // This one connection, named after the form, is used for every
                            // transaction lookup, transaction update and line save below, and is
                            // disposed when the OK path ends.
                            using (db_conn dbc = new db_conn(this.Name))
                            {
                                change_type = 0;// 0=all , 1=varenr , 2=varegruppe , 3=produkt_nr
                                //\\ type of change //\\
                                int type_of_change = 0;
                                // A value that does not parse as a number leaves 0, which makes
                                // the loop move every line.
                                int.TryParse(cngLoc.cb_item_type.Value.ToString(), out type_of_change);
                                // change_type selects the branch in the loop: 0 moves every line,
                                // and any other value moves only lines whose Varetype equals
                                // lager_type.
                                change_type = (change_item_type)type_of_change;

                                LagerVareTyper lager_type = 0;

                                // Maps the dialog's choice to the item type that lines are
                                // compared against. For example, choice 2 moves only lines whose
                                // Varetype parses to LagerVareTyper.stykliste. Choices 1 and any
                                // value outside 0–4 give Lagervarer; for 0 the result is not used,
                                // because that branch does not filter.
                                switch (type_of_change)
                                {
                                    case 0:      // 0=all
                                        lager_type = LagerVareTyper.Lagervarer;
                                        break;

                                    case 1:      // 1=varenr
                                        lager_type = LagerVareTyper.Lagervarer;
                                        break;

                                    case 2:      // 2=varegruppe
                                        lager_type = LagerVareTyper.stykliste;    // stykliste
                                        break;

                                    case 3:      // 3=produkt_nr
                                        lager_type = LagerVareTyper.blanket_order;   // 4=blanket_order
                                        break;

                                    case 4:             // 4=produktions_order
                                        lager_type = LagerVareTyper.service_artikler;      //5=service_artikler
                                        break;

                                    default:             // 0=all
                                        lager_type = LagerVareTyper.Lagervarer;
                                        break;
                                }
                                //\\ type of change //\\
                                change_to = 0;
                                // A target that does not parse leaves change_to at 0, and that 0
                                // is then written to the lines and transactions.
                                int.TryParse(cngLoc.cb_to_location.Value.ToString(), out change_to);
                                // Nothing is changed unless the user answers Yes.
                                if (MessageBoxLandaroUtil.Show("Information!", "Bemærk: Ændring kan ikke fortrydes!\n\nEr du sikker?", System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.Yes)
                                {
                                    // The finally block closes and disposes the wait form even
                                    // when the loop or the save throws; the exception still leaves
                                    // the handler.
                                    _runWaitForm = new SplashScreen.CWaitFormSmall();
                                    // Starts true and only turns false when the write-back or a
                                    // row save reports failure.
                                    bool lines_saved = true;
                                    try
                                    {
                                    _runWaitForm.Show();
                                    this._runWaitForm.Apptext(Application.ProductName, "Version: " + Application.ProductVersion + " ... " + ToolLib.MyAssemblyInfo.Copyright, 50);
                                    this._runWaitForm.settext1("Retter linjer... [ Salgsmodul ]..", 50);

                                    long identification_id_long = 0;

                                    int index = -1;
                                    // The list is walked from the end while index counts up, so
                                    // progress reads forward. With 3 lines, i runs 2, 1, 0 and the
                                    // text shows 1/3, 2/3, 3/3.
                                    for (int i = sales_line_datas.Count - 1; i >= 0; i--)
                                    {
                                        index++;
                                        this._runWaitForm.settext1("Tjekker og ændre - [ Behandler Linje " + (index + 1) + "/" + sales_line_datas.Count + "].." );
                                        if (change_type == 0)
                                        {
                                          int item_type_int = 0;
                                          // A null or non-numeric Varetype counts as 0.
                                          if (sales_line_datas[i].Varetype != null)
                                          int.TryParse(sales_line_datas[i].Varetype.ToString(), out item_type_int);
                                            LagerVareTyper item_type = (LagerVareTyper)item_type_int;

                                                // The location is stored on the line object as a
                                                // string. The table row only changes at the
                                                // write-back.
                                                sales_line_datas[i].Lokation = change_to.ToString();
                                                isThereChanges = true;

                                                #region - change location on inven_transaction -

                                                string vareNr = sales_line_datas[i].VareNr;

                                                // Reset for each line so an id from the previous
                                                // line never carries over when this line's
                                                // identification_id is null or unparsable.
                                                identification_id_long = 0; ;
                                                if (sales_line_datas[i].identification_id != null)
                                                    long.TryParse(sales_line_datas[i].identification_id.ToString(), out identification_id_long);

                                                // Only lines with a positive identification id and
                                                // an item number touch inventory data; other lines
                                                // change only in the order.
                                                if (identification_id_long > 0 && vareNr != "")
                                                {
                                                    this._dt_inven_transact.Clear();
                                                    // The lookup result replaces the field's table, so
                                                    // it holds only the transactions for this
                                                    // identification id.
                                                    this._dt_inven_transact = db_inven_transactions_func.get_inven_transactions_by_identification_id(dbc.da, identification_id_long);

                                                    // ret vares placering i lager transaktion !!
                                                    if (this._dt_inven_transact.Rows.Count == 1)
                                                    {
                                                        // Reached only when the lookup returned exactly one
                                                        // row. With zero or several rows, the transaction
                                                        // and stock sum stay as they are, but the line's
                                                        // Lokation has already been changed.
                                                        this._dt_inven_transact.Rows[0]["location_id"] = change_to;
                                                        // Saves row 0 on the open connection, keyed on the
                                                        // id column. The stock sum recalculation below reads
                                                        // the transactions, so it has to come after this
                                                        // save.
                                                        DbFunctionsAll.DoUpdate_WOC(this._dt_inven_transact, 0, 1, true, "id", dbc.cn);

                                                        // update inven_sum
                                                        Landaro.Functions.GlobalFunctions.inven_sum_update_from_inven_transactions(vareNr, dbc.da, dbc.cn);
                                                    }
                                                }
                                                #endregion

                                            //\\ type == 0 //\\
                                        }
                                        else if (change_type != 0)
                                        {
                                            int item_type_int = 0;
                                            if (sales_line_datas[i].Varetype != null)
                                            int.TryParse(sales_line_datas[i].Varetype.ToString(), out item_type_int);
                                            LagerVareTyper item_type = (LagerVareTyper)item_type_int;

                                            // Lines whose type differs from the filter keep their
                                            // location, and their transactions are not touched.
                                            if (item_type == lager_type)   // filter selected item type [change_to_type] 
                                            {
                                                sales_line_datas[i].Lokation = change_to.ToString();
                                                isThereChanges = true;

                                                #region - change location on inven_transaction -

                                                string vareNr = sales_line_datas[i].VareNr;

                                                identification_id_long = 0; ;
                                                if (sales_line_datas[i].identification_id != null)
                                                    long.TryParse(sales_line_datas[i].identification_id.ToString(), out identification_id_long);

                                                // Same transaction handling as in the all-lines
                                                // branch: a positive id and an item number are
                                                // needed, and exactly one transaction row must be
                                                // found.
                                                if (identification_id_long > 0 && vareNr != "")
                                                {
                                                    this._dt_inven_transact.Clear();
                                                    this._dt_inven_transact = db_inven_transactions_func.get_inven_transactions_by_identification_id(dbc.da, identification_id_long);

                                                    // ret vares placering i lager transaktion !!
                                                    if (this._dt_inven_transact.Rows.Count == 1)
                                                    {
                                                        this._dt_inven_transact.Rows[0]["location_id"] = change_to;
                                                        DbFunctionsAll.DoUpdate_WOC(this._dt_inven_transact, 0, 1, true, "id", dbc.cn);

                                                        // update inven_sum
                                                        Landaro.Functions.GlobalFunctions.inven_sum_update_from_inven_transactions(vareNr, dbc.da, dbc.cn);
                                                    }
                                                }
                                                #endregion
                                            }
                                            //\\ type != 0 //\\
                                        }
                                    }

                                    #region - changes update -

                                    // When no line was moved, nothing is written back or saved,
                                    // and lines_saved stays true.
                                    if (isThereChanges)
                                    {
                                        GridEventManager allEvents = this.gridLines.EventManager;
                                        // Grid events are off while the bound table is refilled
                                        // from the list, so grid handlers do not fire for every
                                        // changed cell.
                                        allEvents.AllEventsEnabled = false;

                                        // A false return marks the save as failed and skips all
                                        // row saves.
                                        bool ok = list_converter.set_datatable_from_sales_line_list(sales_line_datas, this._ds_lines.Tables[this._line_table_name]);
                                        if (ok)
                                        {
                                            for (int i = this._ds_lines.Tables[this._line_table_name].Rows.Count - 1; i >= 0; i--)
                                            {
                                                // This progress text counts down from N/N to 1/N,
                                                // because i is used directly.
                                                this._runWaitForm.settext1("Gemmer - [ Behandler Linje " + (i + 1) + "/" + this._ds_lines.Tables[this._line_table_name].Rows.Count + "]..");
                                                // Every row of the line table is saved, not just the
                                                // moved ones.
                                                int retVal = DbFunctionsAll.DoUpdate_WOC(this._ds_lines.Tables[this._line_table_name], i, 1, true, "id", dbc.cn);
                                                // A 0 from any row marks the whole save as failed,
                                                // but the loop still saves the remaining rows.
                                                if (retVal == 0) lines_saved = false;
                                            }
                                        }
                                        else
                                            lines_saved = false;
                                        if (!allEvents.AllEventsEnabled)
                                            allEvents.AllEventsEnabled = true;
                                    }
                                    #endregion

                                    // The success text is shown whenever the user confirmed and the
                                    // lines could be saved, including when no line matched the filter.
                                    if (lines_saved)
                                        this._runWaitForm.settext1("Opdater.. [Succesfuldt ]..  [ 'ok' ]", 200);
                                    }
                                    finally
                                    {
                                        // Runs on success and on exceptions, so the wait form
                                        // never stays open after the handler.
                                        this._runWaitForm.CloseWaitForm(200);
                                        this._runWaitForm.Dispose();
                                    }
                                    // The failure message appears only after the wait form is
                                    // gone, so it is not hidden behind it.
                                    if (!lines_saved)
                                        MessageBoxLandaroUtil.Show("Advarsel!", "Linjerne kunne ikke gemmes!", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                                }
                            }
                        }
                        // Reached after both OK and cancel, so the dialog is disposed on either
                        // answer.
                        cngLoc.Dispose();
                    }
                }
            }
        }
    }
}
