/*
 * Moves the lines of the open sales order to a chosen stock location when the user clicks the
 * change-location control. The handler stops at once when rbNotDetailInvoice is checked. It also
 * needs both the multi-store and debtor-order license flags and at least one line. The user picks
 * a target location and an item-type filter in a prompt and then confirms. The lines are walked
 * from last to first, and each matching line gets the new Lokation. Where the line has a single
 * linked inventory transaction, that transaction's location_id is also updated and the item's
 * inventory sum is recalculated. If any line changed, the list is copied back into the line table
 * and every row is saved. A wait form shows progress and is closed in a finally block, and a
 * warning follows if saving failed.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
//
using Landaro.Utilities;
using static Landaro.Utilities.Enities.sales_head_class;
using static Landaro.Utilities.Enities.sales_line_class;
using Landaro.DAL;
using Landaro.Functions;
//
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;

namespace Landaro.Salg
{
    public partial class sales_order_form : Form
    {
        private void change_location_Click(object sender, EventArgs e)
        {
            // A checked rbNotDetailInvoice blocks the whole operation with a warning; since
            // Checked is a bool, the else-if below covers every other case.
            if (this.rbNotDetailInvoice.Checked == true)
            {
                MessageBoxLandaroUtil.Show("Advarsel!", "Denne funktion er ikke mulig, på 1.linje/fastpris faktura!", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            else if (this.rbNotDetailInvoice.Checked == false)
            {
                // Becomes true as soon as one line gets a new Lokation; it alone decides whether
                // the list is written back to the table and saved.
                bool change = false;

                // When either license flag is false, the click does nothing and shows no message.
                if (LicenseUtils.ModMultiStore == true && LicenseUtils.ModDebOrder == true)
                {
                    int new_location = 0;

                    //laver en ny liste med debitororder linjer.
                    change_item_type _temp_change_item_type = change_item_type.all_item;
                    List<sales_head_data> _lstHead = null;
                    _lstHead = list_converter.make_sales_head_data_list_from_table(_ds_head.Tables[_head_table_name]);
                    //all sales_lines
                    List<sales_line_data> _lstLines = null;
                    // The edits are made on this list, not on the table; the list is copied back
                    // into the same table further down.
                    _lstLines = list_converter.make_sales_line_data_list_from_table(_ds_lines.Tables[_line_table_name]);
                    // With an empty line table no prompt is shown and nothing happens.
                    if (_lstLines.Count > 0)
                    {
                        using (var frmChangeLocation = new Landaro.Functions.prompt.change_to_location_on_lines())
                        {
                            // The prompt gets a copy of _dt_inven_locations, so anything the
                            // dialog does to its table leaves the form's own table untouched.
                            frmChangeLocation._dt_all_locations = this._dt_inven_locations.Copy();

                            DialogResult userRes = frmChangeLocation.ShowDialog();

                            // Ok .....
                            if (userRes == System.Windows.Forms.DialogResult.OK)
                            {
                                // One connection, named after the form, serves every inventory
                                // read and every update of this run and is disposed when the block
                                // ends.
                                using (var db = new Landaro.DAL.db_conn(this.Name))
                                {
                                    _temp_change_item_type = change_item_type.all_item;
                                    int iChoice = 0;
                                    // int.TryParse leaves iChoice at 0 when the combo value is not
                                    // a number.
                                    int.TryParse(frmChangeLocation.cb_item_type.Value.ToString(), out iChoice);
                                    _temp_change_item_type = (change_item_type)iChoice;
                                    LagerVareTyper ut_findItemType = LagerVareTyper.ingen;
                                    ut_findItemType = LagerVareTyper.ingen;
                                    // Turns the choice into the LagerVareTyper value used as
                                    // filter: 2 gives lager, 3 ordre, 4 s_et, and 0, 1 or any
                                    // other value give ingen; for example choice 3 later moves
                                    // only lines whose Varetype parses to the ordre value.
                                    switch (iChoice)
                                    {
                                        // Alle tjk
                                        case 0:
                                            ut_findItemType = LagerVareTyper.ingen;
                                            break;
                                        // Ingen tjk
                                        case 1:
                                            ut_findItemType = LagerVareTyper.ingen;
                                            break;
                                        // kun lager tjk
                                        case 2:
                                            ut_findItemType = LagerVareTyper.lager;
                                            break;
                                        // Ordre tjk
                                        case 3:
                                            ut_findItemType = LagerVareTyper.ordre;
                                            break;
                                        // Sæt tjk
                                        case 4:
                                            ut_findItemType = LagerVareTyper.s_et;
                                            break;
                                        // Default ingen
                                        default:
                                            ut_findItemType = LagerVareTyper.ingen;
                                            break;
                                    }
                                    new_location = 0;
                                    // An unparsable target leaves new_location at 0, and that 0 is
                                    // what gets written to the lines.
                                    int.TryParse(frmChangeLocation.cb_to_location.Value.ToString(), out new_location);

                                    // Only a Yes answer to the "cannot be undone" question starts
                                    // the change; No leaves lines and inventory as they were.
                                    if (MessageBoxLandaroUtil.Show("Information!", "Bemærk: Ændring kan ikke fortrydes!\n\nEr du sikker?", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                                    {

                                        this._runWaitForm = new SplashScreen.CWaitFormSmall();
                                        // Stays true unless copying the list back fails or a row
                                        // update returns 0; when no line changed it stays true, so
                                        // no warning appears.
                                        bool lines_saved = true;
                                        try
                                        {
                                        this._runWaitForm.Show();
                                        this._runWaitForm.Apptext(Application.ProductName, "Version: " + Application.ProductVersion + " ... " + ToolLib.MyAssemblyInfo.Copyright, 50);
                                        this._runWaitForm.settext1("Retter linjer... [ Salgsmodul ]..", 50);

                                        long longIdentification_id = 0;

                                        //SAVE
                                        int iLineCounter = -1;
                                        // The index runs from the last line down while
                                        // iLineCounter counts up from 0, so with 3 lines i=2 shows
                                        // 1/3 and i=0 shows 3/3.
                                        for (int i = _lstLines.Count - 1; i >= 0; i--)
                                        {
                                            iLineCounter++;
                                            this._runWaitForm.settext1("Tjekker og ændre - [ Behandler Linje " + (iLineCounter + 1).ToString() + "/" + _lstLines.Count.ToString() + "].." );
                                            //alle vare typer
                                            if (_temp_change_item_type == change_item_type.all_item)
                                            {
                                                int tempItemType = 0;
                                                if (_lstLines[i].Varetype != null)
                                                    int.TryParse(_lstLines[i].Varetype.ToString(), out tempItemType);

                                                LagerVareTyper _tempLagerVareType = LagerVareTyper.ingen;
                                                _tempLagerVareType = (LagerVareTyper)tempItemType;

                                                // The location is stored on the line as the decimal
                                                // text of the number, e.g. 7 becomes "7".
                                                _lstLines[i].Lokation = new_location.ToString(); change = true;

                                                string sVareNr = _lstLines[i].VareNr;
                                                longIdentification_id = 0;
                                                if (_lstLines[i].identification_id != null)
                                                    long.TryParse(_lstLines[i].identification_id.ToString(), out longIdentification_id);

                                                // The inventory transaction is looked up only when
                                                // identification_id parses to a value above 0 and
                                                // VareNr is not the empty string; otherwise only the
                                                // line's Lokation changes.
                                                if (longIdentification_id > 0 && sVareNr != "")
                                                {
                                                    this._dt_inven_transact.Clear();
                                                    // The field is replaced by the query result, and the
                                                    // update runs only when exactly one transaction row
                                                    // comes back; with zero or several rows the line
                                                    // still gets its new Lokation, but inventory is left
                                                    // as it is.
                                                    this._dt_inven_transact = db_inven_transactions_func.get_inven_transactions_by_identification_id(db.da, longIdentification_id);
                                                    if (this._dt_inven_transact.Rows.Count == 1)
                                                    {
                                                        //opdatere
                                                        this._dt_inven_transact.Rows[0]["location_id"] = new_location;
                                                        // Row 0 is written through DoUpdate_WOC on the open
                                                        // connection; the sum update for the same VareNr
                                                        // runs afterwards, on that same connection.
                                                        ToolLib.DbFunctionsAll.DoUpdate_WOC(this._dt_inven_transact, 0, 1, true, "id", db.cn);
                                                        GlobalFunctions.inven_sum_update_from_inven_transactions(sVareNr, db.da, db.cn);
                                                    }
                                                }
                                            }
                                            //valgt vare type
                                            else if (_temp_change_item_type != change_item_type.all_item)
                                            {
                                                int tempItemType = 0;
                                                if (_lstLines[i].Varetype != null)
                                                    int.TryParse(_lstLines[i].Varetype.ToString(), out tempItemType);

                                                LagerVareTyper _tempLagerVareType = LagerVareTyper.ingen;
                                                _tempLagerVareType = (LagerVareTyper)tempItemType;

                                                // Varetype is parsed to an int, and a null or
                                                // unparsable value counts as 0; e.g. with choice 2
                                                // only lines whose parsed type equals lager are
                                                // moved and all others keep their location.
                                                if (_tempLagerVareType == ut_findItemType)
                                                {
                                                    _lstLines[i].Lokation = new_location.ToString(); change = true;

                                                    string sVareNr = _lstLines[i].VareNr;
                                                    longIdentification_id = 0;
                                                    if (_lstLines[i].identification_id != null)
                                                        long.TryParse(_lstLines[i].identification_id.ToString(), out longIdentification_id);

                                                    if (longIdentification_id > 0 && sVareNr != "")
                                                    {
                                                        this._dt_inven_transact.Clear();
                                                        this._dt_inven_transact = db_inven_transactions_func.get_inven_transactions_by_identification_id(db.da, longIdentification_id);
                                                        if (this._dt_inven_transact.Rows.Count == 1)
                                                        {
                                                            //opdatere
                                                            this._dt_inven_transact.Rows[0]["location_id"] = new_location;
                                                            ToolLib.DbFunctionsAll.DoUpdate_WOC(this._dt_inven_transact, 0, 1, true, "id", db.cn);
                                                            GlobalFunctions.inven_sum_update_from_inven_transactions(sVareNr, db.da, db.cn);
                                                        }
                                                    }
                                                }
                                            }
                                        }

                                        // The line table is rewritten and saved only when at least
                                        // one line got a new location.
                                        if (change == true)
                                        {
                                            GridEventManager em = gridLines.EventManager;
                                            // Grid events are switched off while the bound table
                                            // is rewritten and switched back on after the save
                                            // loop.
                                            if (em.AllEventsEnabled) em.AllEventsEnabled = false;

                                            // Copies the edited list back into the same line
                                            // table; a false result skips saving and marks the run
                                            // as failed.
                                            bool boolisOK = list_converter.set_datatable_from_sales_line_list<sales_line_data>(_lstLines, _ds_lines.Tables[_line_table_name]);
                                            if (boolisOK == true)
                                            {
                                                //save
                                                for (int i = _ds_lines.Tables[_line_table_name].Rows.Count - 1; i >= 0; i--)
                                                {
                                                    this._runWaitForm.settext1("Gemmer - [ Behandler Linje " + (i + 1).ToString() + "/" + _ds_lines.Tables[_line_table_name].Rows.Count.ToString() + "].." );
                                                    int updateResult = ToolLib.DbFunctionsAll.DoUpdate_WOC(_ds_lines.Tables[_line_table_name], i, 1, true, "id", db.cn);
                                                    if (updateResult == 0) lines_saved = false;
                                                }
                                            }
                                            else
                                                lines_saved = false;
                                            if (!em.AllEventsEnabled) em.AllEventsEnabled = true;
                                        }

                                        // This success text is shown even when no line was moved,
                                        // but not when the lines could not be saved.
                                        if (lines_saved)
                                            this._runWaitForm.settext1("Opdater.. [Succesfuldt ]..  [ 'ok' ]", 200);
                                        }
                                        finally
                                        {
                                            // Runs even when an exception ends the work early; the
                                            // exception then still propagates, so the warning
                                            // below is not reached.
                                            this._runWaitForm.CloseWaitForm(200);
                                            this._runWaitForm.Dispose();
                                        }
                                        // The warning appears only after the wait form has been
                                        // closed.
                                        if (!lines_saved)
                                            MessageBoxLandaroUtil.Show("Advarsel!", "Linjerne kunne ikke gemmes!", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                                    }
                                }
                            }
                            frmChangeLocation.Dispose();
                        }
                    }
                }
            }
        }

    }
}
