/*
 * Saves the purchase order line being edited. It keeps that line's inventory transactions in step
 * with its line type, asks for batch or serial numbers where the item requires them, recalculates
 * and shows the order totals, and opens a new line when the saved one was the last visible row.
 * buSave_Click reads the active header row of gridBilag and the active line of gridLines and
 * commits the edit template into _dsLines. It then calls the data layer helpers, each through its
 * own short-lived db_conn. The key handlers send F3 to the save button and Escape to the cancel
 * button, so keyboard entry takes the same save path as a mouse click. cbLinjeType_KeyDown enables
 * or disables the line's input fields for the chosen line type, and can reset a line's item data
 * when it is switched to a text line. The handlers share the form-level state addedRow, _bsLines,
 * _dsLines, _dt_inven_transact and the item batch and serial codes.
 */
using System;
using System.Data;
using System.Windows.Forms;


using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Landaro.DAL;
using Landaro.Functions;
using Landaro.Parameters;
using Landaro.Utilities;

namespace Landaro.Kob
{
    public partial class buy_order : Form
    {

        /// <summary>
        /// Runs in a fixed order: validate, close the edit template, sync inventory transactions by
        /// the row's RowState, save the lines, ask for batch or serial numbers, clear addedRow,
        /// recalculate totals, and possibly start a new row. RowState and the Original column
        /// versions are read before DoInsertUpdateCancel runs, so they still describe the line as
        /// it was before this edit.
        /// </summary>
        private void buSave_Click(object sender, EventArgs e)
        {

            // Works as the validation flag: it starts true, and only the missing item number check
            // sets it false, which skips every later step of the save.
            bool _chk_negative = true;
            int _linetype = 0;
            int _old_linetype = 0;
            decimal _old_antal = 0;
            string _old_itemno = "";
            long _identification_id = 0; ;
            // Filled from the header row's id cell, not from the line, and later passed to the
            // batch and serial dialog; int.TryParse replaces the -1 with 0 when the header id
            // cannot be parsed.
            int _item_id = -1;
            decimal _antal;
            string _bill_to_customer_no;
            string _bill_to_customer_name;
            FakturaLineTypes _this_order_line_type = 0;
            FakturaLineTypes _old_purch_line_type = 0;

            // Both grids must have an active row when save runs, because cells are read from these
            // rows directly.
            UltraGridRow _active_row = this.gridLines.ActiveRow;
            UltraGridCell _active_cell = this.gridLines.ActiveCell;

            UltraGridRow _active_row_header = this.gridBilag.ActiveRow;

            string _name = "";

            // The bill-to customer number and name come from the order header and are passed to
            // the inventory transaction helper for both modified and added lines.
            _bill_to_customer_no = _active_row_header.Cells["FakKundeNr"].Value.ToString();
            _bill_to_customer_name = _active_row_header.Cells["FakKundeNavn"].Value.ToString();

            int.TryParse(_active_row_header.Cells["id"].Value.ToString(), out _item_id);

            _linetype = 0;
            // When the LinieType cell cannot be parsed, TryParse yields 0, and that 0 is cast to
            // FakturaLineTypes and used as the line type.
            int.TryParse(_active_row.Cells["LinieType"].Value.ToString(), out _linetype);
            _this_order_line_type = (FakturaLineTypes)_linetype;

            _name = "";
            _name = _active_row.Cells["VareNr"].Value.ToString();
            
            // Kontrol af indtastede data før lagring af linjerne
            if (_this_order_line_type == FakturaLineTypes.Vare)
            {
                // Only lines of type Vare need an item number; lines of other types may be saved
                // with an empty VareNr.
                if (_name == "")
                {
                    // The message goes to ShowError, and clearing _chk_negative stops the save
                    // before the edit template is closed.
                    ShowError(true, "Varenummer skal tastes på linjetype vare!");
                    _chk_negative = false;
                }
            }


            if (_chk_negative)
            {
                try
                {
                    try
                    {
                        // If closing throws, its message is shown and the handler returns before
                        // any inventory or line data is written.
                        rowEditTemplateLine.Close(true);    // Lukker eventuel åben redigeringsrække for at opdatere Datasettet
                     
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message);
                        return;
                    }

                    // Records whether addedRow was set when save started; addedRow itself is
                    // cleared further down so that only one new line is pending at a time.
                    bool _add_row;
                    _add_row = false;
                    if (addedRow != null)
                        _add_row = true;

                              
                    // The current item of _bsLines is the line being saved, and its index iRow in
                    // PurchLine_TMP is used for every later column read and write on that line.
                    DataRow dr = ((DataRowView)_bsLines.Current).Row;
                    int iRow = _dsLines.Tables["PurchLine_TMP"].Rows.IndexOf(dr);       // Viser hvilket row der vises i hovedgriden
                    int iPos = _bsLines.Position;

                    // RowState selects the path. A Modified row is compared with its Original
                    // values, and an Added row gets new transactions. Any other state skips the
                    // transaction sync and goes straight to the save.
                    bool _hasAddedRows    = dr.RowState == DataRowState.Added;
                    bool _hasModifiedRows = dr.RowState == DataRowState.Modified;


                    //Check, om der skal tilføjes, slettes eller opdateres transaktioner fra ordrelinjer efter opdatering af linjerne
                    _old_linetype = 0; // Standard = Tekst-linje

                    if (_hasModifiedRows)  // modified
                    {
                        // The Original version holds the line type from before this edit, which is
                        // how a change from Vare to another type is detected below.
                        int.TryParse(_dsLines.Tables["PurchLine_TMP"].Rows[iRow]["LinieType", DataRowVersion.Original].ToString(), out _old_linetype);
                        _old_purch_line_type = (FakturaLineTypes)_old_linetype;
                        _identification_id = 0;
                        // identification_id links the line to its inventory transactions; 0,
                        // including the result of an unparsable value, means no transactions are
                        // linked.
                        long.TryParse(_dsLines.Tables["PurchLine_TMP"].Rows[iRow]["identification_id", DataRowVersion.Current].ToString(), out _identification_id);


                        // A line that is Vare after the edit has its linked transactions read and
                        // is then passed to inven_transactions_from_order_lines, which can change
                        // _identification_id through its ref argument.
                        if (_this_order_line_type == FakturaLineTypes.Vare)
                        {

                                _old_itemno = "";
                                _old_itemno = _dsLines.Tables["PurchLine_TMP"].Rows[iRow]["VareNr", DataRowVersion.Original].ToString();

                                 // Each db_conn is created with the form's name and disposed at
                                 // the end of its using block, so every database step here opens
                                 // and releases its own connection.
                                 using (db_conn myConnection = new db_conn(this.Name))
                                 {
                                
                                   _dt_inven_transact = new DataTable();
                                   // The lookup result replaces the empty table just assigned to
                                   // the form-level _dt_inven_transact.
                                   _dt_inven_transact = Landaro.DAL.db_inven_transactions_func.get_inven_transactions_by_identification_id(myConnection.conn, _identification_id);

                                   // Called with the added flag false on this path, together with
                                   // the bill-to customer, posting type ADL and history type
                                   // aktuel; the possibly changed id is written to the row after
                                   // this branch.
                                   if (Landaro.Functions.GlobalFunctions.inven_transactions_from_order_lines(dr, _hasAddedRows, this_order_processing, _old_antal, ref _identification_id, _bill_to_customer_no, _bill_to_customer_name, (int)inven_transact_posting_type.ADL, (int) inven_trans_history_type.aktuel, myConnection.conn, myConnection.cmd))
                                   {
                                     
                                   }
                                   

                                }
                                

                        }
                        else if ((_this_order_line_type != FakturaLineTypes.Vare) && (_old_purch_line_type == FakturaLineTypes.Vare))
                        {
                            // Transactions are deleted only when the line still has a link; a
                            // former Vare line with id 0 has nothing to remove and keeps id 0.
                            if (_identification_id > 0)
                            {


                                _old_itemno = "";
                                _old_itemno = _dsLines.Tables["PurchLine_TMP"].Rows[iRow]["VareNr", DataRowVersion.Original].ToString();


                                using (db_conn myConnection = new db_conn(this.Name))
                                {
                                     // slet transaktion fra ordrelinjen, da der nu er skiftet til en anden linjetype (tekst eller Finans)
                                
                                    _dt_inven_transact = new DataTable();
                                    // After the delete by id, the transactions for the line's
                                    // original item number are read into _dt_inven_transact, with
                                    // an empty string as the second filter argument.
                                    _dt_inven_transact = Landaro.DAL.db_inven_transactions_func.delete_inven_transactions_by_identification_id(_identification_id, myConnection.conn);


                                    _dt_inven_transact = new DataTable();
                                    _dt_inven_transact = Landaro.DAL.db_inven_transactions_func.get_inven_transactions_by_item_no(myConnection.conn, _old_itemno, "");


                                }
                                // Clearing the id keeps the row written below from pointing at the
                                // transactions that were just deleted.
                                _identification_id = 0;
                            }
                        }

                        // This write-back runs for modified lines of every type. Example: a line
                        // that was Vare with id 42 and is now Tekst has transactions 42 deleted
                        // and stores 0, while a line that stayed Tekst stores the id it already
                        // had.
                        _dsLines.Tables["PurchLine_TMP"].Rows[iRow]["identification_id"] = _identification_id;
                        _dsLines.Tables["PurchLine_TMP"].Rows[iRow]["line_action"] = 0;     // Set action - Gem til databasen
                    }
                    else if (_hasAddedRows)   // added
                    {

                        _linetype = 0;
                        // An added row has no Original version, so only the Current line type is
                        // read, and it replaces the type parsed from the grid earlier.
                        int.TryParse(_dsLines.Tables["PurchLine_TMP"].Rows[iRow]["LinieType", DataRowVersion.Current].ToString(), out _linetype);
                        _this_order_line_type = FakturaLineTypes.Tekst;
                        _this_order_line_type = (FakturaLineTypes)_linetype;

                        if (_this_order_line_type == FakturaLineTypes.Vare)
                        {


                                using (db_conn myConnection = new db_conn(this.Name))
                                {
                                    _identification_id = 0;   //skal altid være 0 ved nye linjer
     
                                    // On this path the helper gets the added flag true and id 0;
                                    // any id it returns through ref is stored in the row on the
                                    // next step.
                                    if (Landaro.Functions.GlobalFunctions.inven_transactions_from_order_lines(dr, _hasAddedRows, this_order_processing, _old_antal, ref _identification_id, _bill_to_customer_no, _bill_to_customer_name, (int)inven_transact_posting_type.ADL, (int) inven_trans_history_type.aktuel, myConnection.conn, myConnection.cmd))
                                    {
                                   
                                    }

                                   
                                }
                                
                            

                        }

                        _dsLines.Tables["PurchLine_TMP"].Rows[iRow]["identification_id"] = _identification_id;
                        _dsLines.Tables["PurchLine_TMP"].Rows[iRow]["line_action"] = 0;     // Set action - Gem til databasen
                    }

                    int _purch_line_id = 0;

                    // Saves PurchLine_TMP through _bsLines with the key column Id; the returned
                    // value is used as the line id when the saved line was newly added.
                    _purch_line_id = ToolLib.DbFunctionsAll.DoInsertUpdateCancel("Save", _bsLines, _dsLines, "PurchLine_TMP", 1, true, "Id");     // gem data
                    if (_this_order_line_type == FakturaLineTypes.Vare)
                    {
                       
                        int _ordre_purch_line_id = 0;

                        // An existing line's id is read from its row, while an added line uses the
                        // id returned by the save; either id is the key the batch and serial temp
                        // tables are searched by.
                        if (!_hasAddedRows)
                            int.TryParse(_dsLines.Tables["PurchLine_TMP"].Rows[iRow]["id"].ToString(), out _ordre_purch_line_id);
                        else if (_hasAddedRows)
                            _ordre_purch_line_id = _purch_line_id;

                        // The quantity is the number of serial numbers required; an unparsable
                        // Antal gives 0.
                        decimal.TryParse(_dsLines.Tables["PurchLine_TMP"].Rows[iRow]["Antal"].ToString(), out _antal);

                        //Start funktionalitet for batch og serie numre på varelinjer
                        if (Landaro.Utilities.LicenseUtils.ModBatchSerie)
                        {
                            // The batch and serial step runs only when the ModBatchSerie license
                            // flag is on and the form-level batch or serial code of the current
                            // item is item_only or item_location.
                            if (_item_batch_no_code == LagerBatch_SerieNrkoder.item_only || _item_batch_no_code == LagerBatch_SerieNrkoder.item_location
                                || _item_serie_no_code == LagerBatch_SerieNrkoder.item_only || _item_serie_no_code == LagerBatch_SerieNrkoder.item_location)
                            {
                                using (db_conn myConnection = new db_conn(this.Name))
                                {

                                    if (_item_batch_no_code == LagerBatch_SerieNrkoder.item_only || _item_batch_no_code == LagerBatch_SerieNrkoder.item_location)
                                    {
                                        DataTable _dt_batch = new DataTable();
                                        // Batch rows already stored for this line are read first,
                                        // and the dialog opens only when there are none; it asks
                                        // for exactly one batch number, the count of 1 passed to
                                        // its constructor.
                                        _dt_batch = Landaro.DAL.db_batch_serie_func.get_PurchLine_batch_TMP(_ordre_purch_line_id, myConnection.conn);
                                        int _batch_count = _dt_batch.Rows.Count;
                                        if (_batch_count < 1)
                                        {
                                            //Call function to link serial numbers ti order lines via temp table
                                            batch_serie_number_create _btchCreate = new batch_serie_number_create(inven_batch_or_seriel_no_type.batch_no, 1,
                                                                                    _ordre_purch_line_id, _item_id, inven_batch_or_seriel_no_from.purch_line_order);
                                            // The dialog works on a copy of the table, so its
                                            // edits do not change _dt_batch.
                                            _btchCreate._dt_batch_serie = _dt_batch.Copy();
                                            _btchCreate.Text = "Angiv (1) batch nummer";
                                            _btchCreate.l_angiv_batch_or_serie.Text = "Tast batchnummer og tryk gem knap (F3)";
                                            _btchCreate.l_angiv_batch_or_serie_max_info.Text = "OBS: (Max. 50 tegn i batch)";


                                            // The dialog result does not change what follows: in
                                            // either case the dialog and the table are disposed
                                            // and the save continues.
                                            DialogResult dialogResult = _btchCreate.ShowDialog();
                                            if (dialogResult == System.Windows.Forms.DialogResult.OK)
                                            {

                                            }


                                            _btchCreate.Dispose();
                                            _dt_batch.Dispose();
                                            
                                        }

                                    }
                                    if (_item_serie_no_code == LagerBatch_SerieNrkoder.item_only || _item_serie_no_code == LagerBatch_SerieNrkoder.item_location)
                                    {
                                        DataTable _dt_serie = new DataTable();
                                        _dt_serie = Landaro.DAL.db_batch_serie_func.get_PurchLine_serie_TMP(_ordre_purch_line_id, myConnection.conn);
                                        int _serie_count = _dt_serie.Rows.Count;

                                        // Serial numbers must match the quantity one for one. With
                                        // Antal 3 and 2 stored rows, 2 differs from 3 and the
                                        // dialog asks for 3; with 3 rows it is skipped. A
                                        // fractional quantity such as 2.5 never equals a row
                                        // count, so the dialog opens on every save.
                                        if ((decimal)_serie_count != _antal)
                                        {

                                            batch_serie_number_create _srieCreate = new batch_serie_number_create(inven_batch_or_seriel_no_type.seriel_no, _antal,
                                                                                    _ordre_purch_line_id, _item_id, inven_batch_or_seriel_no_from.purch_line_order);
                                            _srieCreate._dt_batch_serie = _dt_serie.Copy();
                                            // The title shows the quantity exactly as
                                            // decimal.ToString formats it under the current
                                            // culture.
                                            _srieCreate.Text = "Angiv (" + _antal.ToString() + ") serie nummer(e)";
                                            _srieCreate.l_angiv_batch_or_serie.Text = "Tast serienummer og tryk gem knap (F3)";
                                            _srieCreate.l_angiv_batch_or_serie_max_info.Text = "OBS: (Max. 100 tegn i serienummer)";

                                            DialogResult dialogResult = _srieCreate.ShowDialog();
                                            if (dialogResult == System.Windows.Forms.DialogResult.OK)
                                            {

                                            }


                                            _srieCreate.Dispose();
                                            _dt_serie.Dispose();

                                        }

                                    }

                                }
                            }
                        }

                    }

                    // Inden tilføjelse af ny linje at der kun tilføjes én linje af gangen.
                    //Set global addedRow=null
                    addedRow = null;

                    //Calculate bill/ordre totals
                    //Go to dsBilag head set row

                    DataRow hdr = ((DataRowView)_bsHoved.Current).Row;
                    int iRowh = _dsBilag.Tables["PurchTable_TMP"].Rows.IndexOf(hdr);       // Viser hvilket row der vises i hovedgriden
                    // The header's id and BilagsNr are parsed only to be passed to CalcTotals;
                    // values that cannot be parsed become 0.
                    int _bilag_id = 0;
                    int.TryParse(_dsBilag.Tables["PurchTable_TMP"].Rows[iRowh]["id"].ToString(), out 
                    _bilag_id);
                    int _bilagnr = 0;
                    int.TryParse(_dsBilag.Tables["PurchTable_TMP"].Rows[iRowh]["BilagsNr"].ToString(), out 
                    _bilagnr);

                    decimal _subtotal = 0;
                    decimal _moms = 0;
                    decimal _total = 0;
                    decimal _momspligtigt = 0;
                    decimal _bundrabat = 0;

                    //Kalkulater priser m.m. på faktura/ordre
                    decimal _bundrabatPct = 0;
                    // The bottom discount percentage is taken from the textbox text under the
                    // current culture; empty or non-numeric text counts as 0 percent.
                    decimal.TryParse(tbBundRabatPct.Text, out _bundrabatPct);

                    // Receives both temp tables and the header row index and returns the subtotal,
                    // taxable amount, VAT, bottom discount and total through its ref parameters,
                    // which are shown on screen below.
                    Landaro.Functions.purchase_tools.CalcTotals(_dsBilag.Tables["PurchTable_TMP"], _dsLines.Tables["PurchLine_TMP"], iRowh,
                        _bilag_id, _bilagnr, true, ref _subtotal, ref _momspligtigt, ref _moms,
                            ref _bundrabat, ref _total, _bundrabatPct);

                    //Vis totaler på skærmen
                    tbSubtotal.Text = string.Format(@"{0:F2}", _subtotal.ToString("#,##0.00"));
                    // Each amount is formatted by ToString("#,##0.00") first. The resulting string
                    // passes through the {0:F2} placeholder unchanged, because a numeric format
                    // has no effect on a string. Under Danish culture 1234.5 shows as 1.234,50.
                    tbRabatblb.Text = string.Format(@"{0:F2}", _bundrabat.ToString("#,##0.00"));
                    tbTotal.Text = string.Format(@"{0:F2}", _total.ToString("#,##0.00"));
                    tbMomspligtigt.Text = string.Format(@"{0:F2}", _momspligtigt.ToString("#,##0.00"));
                    tbMoms.Text = string.Format(@"{0:F2}", _moms.ToString("#,##0.00"));



                    //Opret ny linje i gridden     
                        if (!this.rowEditTemplateLine.IsShown && this.gridLines.DisplayLayout.ActiveRow.VisibleIndex == (this.gridLines.DisplayLayout.Rows.VisibleRowCount - 1))
                        {
                            // A new row is added only when the edit template is closed and the
                            // active row is the last visible row, so saving a line in the middle
                            // of the grid does not append one; the new row is kept in addedRow.
                            addedRow = gridLines.DisplayLayout.Bands[0].AddNew();
                        
                            gridLines.Rows[this.gridLines.Rows.Count-1].Activate();
                            this.gridLines.Rows[this.gridLines.Rows.Count-1].Selected = true;


                            //Gå til leveringsdato
                            // Aktivér den aktuelle række (Linjen)
                            // Aktivér den aktuelle encpulation (DelLevDato) og sæt den i edittilstand og mark for at den kan trykkes i editbox

                            gridLines.ActiveRow.Cells["LeveringsDato"].Activate();
                            // The new line's delivery date defaults to today. Focus then moves to
                            // LinieType in edit mode, so entry of the next line starts with its
                            // type.
                            gridLines.ActiveRow.Cells["LeveringsDato"].Value = DateTime.Today;

                            gridLines.ActiveRow.Cells["LinieType"].Activate();
                            gridLines.PerformAction(UltraGridAction.EnterEditMode, false, false);
                        }
                }
                catch (Exception ex)
                {
                    // Any failure in the steps above shows the message of its actual cause.
                    MessageBox.Show(ex.Message, "www.landaro.dk", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
            }
        }

        /// <summary>
        /// Entering the save button clicks it at once, so tabbing onto it saves the line in the
        /// same way as a mouse click.
        /// </summary>
        private void buSave_Enter(object sender, EventArgs e)
        {
            buSave.PerformClick();
            return;
        }

        /// <summary>
        /// Closing the template with false discards its values, and DoInsertUpdateCancel then runs
        /// with "cancel" on PurchLine_TMP before the error display and addedRow are reset.
        /// </summary>
        private void buCancel_Click(object sender, EventArgs e)
        {
            // Lukker eventuel åben redigeringsrække
            rowEditTemplateLine.Close(false);

            // Lukker redigeringsrækken uden at gemme
            int iPos1 = ToolLib.DbFunctionsAll.DoInsertUpdateCancel("cancel", _bsLines, _dsLines, "PurchLine_TMP", 1, true, "Id");


            ShowError(false, "");

            addedRow = null;
            return;

        }

        private void tbLevDato_line_Enter(object sender, EventArgs e)
        {
            controls.select_all(sender);
            return;
        }

        /// <summary>
        /// Return, Enter and Tab move to the next field: for Return and Enter a Tab keystroke is
        /// sent, while Tab is left to its normal handling. F3 saves and Escape cancels through the
        /// buttons' own click handlers.
        /// </summary>
        private void tbLevDato_line_KeyDown(object sender, KeyEventArgs e)
        {
            if ((e.KeyCode == Keys.Return) || (e.KeyCode == Keys.Enter) || (e.KeyCode == Keys.Tab))
            {
                if (e.KeyCode != Keys.Tab)
                    System.Windows.Forms.SendKeys.Send("{TAB}");
                return;
            }

            if (e.KeyCode == Keys.F3)
            {
                buSave.PerformClick();
                return;
            }

            if (e.KeyCode == Keys.Escape)
            {
                buCancel.PerformClick();
                return;
            }

        }

        private void tbLevDato_line_Leave(object sender, EventArgs e)
        {

        }


        /// <summary>
        /// Hides every column of the line type dropdown and then shows only Description, with the
        /// caption Linjetype and a width of 80, and with single row selection on click.
        /// </summary>
        private void cbLinjeType_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {

            int _position = 0;

            this.cbLinjeType.DisplayLayout.Override.RowSelectors = DefaultableBoolean.True; this.cbLinjeType.DisplayLayout.Override.RowSelectorHeaderAppearance.ThemedElementAlpha = Alpha.UseAlphaLevel;

            UltraGridBand band = e.Layout.Bands[0];


            for (int i = 0; i <= band.Columns.Count - 1; i++)
            {
                band.Columns[i].Hidden = true;
            }
            // _position becomes 1 after the loop, and that is the visible position given to
            // Description.
            _position++;

            //ArtType
            band.Columns["Description"].Header.Caption = "Linjetype";
            band.Columns["Description"].Width = 80;
            band.Columns["Description"].Header.VisiblePosition = _position;
            band.Columns["Description"].Hidden = false;
            band.Columns["Description"].CellAppearance.TextHAlign = HAlign.Left;

            e.Layout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
            e.Layout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            return;
        }

        /// <summary>
        /// On Return, Enter or Tab it sets which line fields are enabled and tab-reachable, based
        /// on the combo's display text "Vare", "Finans" or "Tekst". A new row gets only the field
        /// settings. An existing row also has its item data cleared or reset when its type changes.
        /// </summary>
        private void cbLinjeType_KeyDown(object sender, KeyEventArgs e)
        {
            if ((e.KeyCode == Keys.Return) || (e.KeyCode == Keys.Enter) || (e.KeyCode == Keys.Tab))
            {
                if (gridLines.ActiveRow.IsAddRow)
                {
                    // Vare and Finans enable all input fields. The location tab stop is always off
                    // for Finans and comes from creditor_settings for Vare, and the dimension tab
                    // stop always comes from creditor_settings.
                    if (cbLinjeType.Text == "Vare" || cbLinjeType.Text == "Finans")
                    {
                        this.tbVareNrEdit.TabStop = true;
                        this.tbVareNrEdit.Enabled = true;

                        //Hvis linjetype "Finans" er valgt, skal det sikres at lokation er "TomFelt"
                        if (cbLinjeType.Text == "Finans")
                        {
                            cbLokation.TabStop = false;
                        }
                        else
                        {
                            cbLokation.TabStop = creditor_settings.location_field_tab;
                        }


                        cbDimension.TabStop = creditor_settings.dimensions_field_tab;

                        this.tbAntal_line.TabStop = true;
                        this.tbAntal_line.Enabled = true;

                        this.tbPris_line.TabStop = true;
                        this.tbPris_line.Enabled = true;


                        this.tbRabatPct_line.TabStop = true;
                        this.tbRabatPct_line.Enabled = true;

                        this.cbProj_hvd_id.TabStop = true;
                        this.cbProj_hvd_id.Enabled = true;


                        this.cbart_id.TabStop = true;
                        this.cbart_id.Enabled = true;

                        this.tb_sales_price_line.TabStop = true;
                        this.tb_sales_price_line.Enabled = true;

                        this.cbMedarIni_line.TabStop = true;
                        this.cbMedarIni_line.Enabled = true;


                    }
                    else
                    {
                        // Any other combo text, Tekst or an unrecognised value, disables and
                        // removes from the tab order every item-related field of the new line.
                        this.tbVareNrEdit.TabStop = false;
                        this.tbVareNrEdit.Enabled = false;

                        this.cbLokation.TabStop = false;
                        this.cbDimension.TabStop = false;

                        this.tbAntal_line.TabStop = false;
                        this.tbAntal_line.Enabled = false;

                        this.tbPris_line.TabStop = false;
                        this.tbPris_line.Enabled = false;

                        this.tbRabatPct_line.TabStop = false;
                        this.tbRabatPct_line.Enabled = false;

                        this.cbProj_hvd_id.TabStop = false;
                        this.cbProj_hvd_id.Enabled = false;


                        this.cbart_id.TabStop = false;
                        this.cbart_id.Enabled = false;

                        this.tb_sales_price_line.TabStop = false;
                        this.tb_sales_price_line.Enabled = false;

                        this.cbMedarIni_line.TabStop = false;
                        this.cbMedarIni_line.Enabled = false;


                    }

                    // Tab is not sent again because the key press itself already moves focus; for
                    // Return and Enter one Tab keystroke is sent.
                    if (e.KeyCode != Keys.Tab)
                        System.Windows.Forms.SendKeys.Send("{TAB}");
                    return;
                }
                else if (!gridLines.ActiveRow.IsAddRow)
                {
                    string _old_art_String;
                    int _line_type_item = -1;

                    // The type stored in the row's LinieType cell is compared with the combo text;
                    // an unparsable value gives 0.
                    _old_art_String = gridLines.ActiveRow.Cells["LinieType"].Value.ToString();
                    int.TryParse(_old_art_String, out _line_type_item);

                    if (cbLinjeType.Text == "Vare" || cbLinjeType.Text == "Finans")
                    {
                        // Switching between Vare and Finans clears the item number in both the
                        // grid cell and the editor, so a number entered under one type is not kept
                        // under the other.
                        if ((cbLinjeType.Text == "Vare" && _line_type_item == (int)LinieType.Finans)
                            || cbLinjeType.Text == "Finans" && _line_type_item == (int)LinieType.Vare)
                        {
                            gridLines.ActiveRow.Cells["VareNr"].Value = "";
                            this.tbVareNrEdit.Value = "";
                        }

                        this.tbVareNrEdit.TabStop = true;
                        this.tbVareNrEdit.Enabled = true;
                        //Hvis linjetype "Finans" er valgt, skal det sikres at lokation er "TomFelt"
                        if (cbLinjeType.Text == "Finans")
                        {
                            cbLokation.TabStop = false;
                        }
                        else
                        {
                            cbLokation.TabStop = creditor_settings.location_field_tab;
                        }



                        cbDimension.TabStop = creditor_settings.dimensions_field_tab;

                        this.tbAntal_line.TabStop = true;
                        this.tbAntal_line.Enabled = true;

                        this.tbPris_line.TabStop = true;
                        this.tbPris_line.Enabled = true;


                        this.tbRabatPct_line.TabStop = true;
                        this.tbRabatPct_line.Enabled = true;

                        this.cbProj_hvd_id.TabStop = true;
                        this.cbProj_hvd_id.Enabled = true;


                        this.cbart_id.TabStop = true;
                        this.cbart_id.Enabled = true;

                        this.tb_sales_price_line.TabStop = true;
                        this.tb_sales_price_line.Enabled = true;

                        this.cbMedarIni_line.TabStop = true;
                        this.cbMedarIni_line.Enabled = true;

                    }
                    else if (cbLinjeType.Text == "Tekst")
                    {

                        // Confirmation is asked only when an item number is filled in and the
                        // stored type is not Tekst; otherwise the fields are just disabled and the
                        // line's values stay as they are.
                        if (tbVareNrEdit.Text != "" && _line_type_item != (int)LinieType.Tekst)
                        {

                            if (MessageBox.Show("Linjen bliver nulstillet, når der skiftes linjetype til tekst" + "\n" + "Er du sikker?", "www.landaro.dk", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
                            {

                                gridLines.ActiveRow.Cells["VareNr"].Value = "";
                                // The reset sets quantity 1 and price, discount and item price 0
                                // in both the grid cells and the editors, and CalculateLine then
                                // recomputes the line total from these values.
                                gridLines.ActiveRow.Cells["Antal"].Value = 1.00m;
                                gridLines.ActiveRow.Cells["Pris"].Value = 0.00m;
                                gridLines.ActiveRow.Cells["RabatPct"].Value = 0.00m;
                                gridLines.ActiveRow.Cells["ItemPrics"].Value = 0.00m;

                                this.tbVareNrEdit.Value = "";
                                this.tbAntal_line.Value = 1;
                                this.tbPris_line.Value = 0;
                                this.tbRabatPct_line.Value = 0;
                                this.tbIalt_line.Value = 0;

                                CalculateLine(cal_line_approach.total);

                                this.tbVareNrEdit.TabStop = false;
                                this.tbVareNrEdit.Enabled = false;

                                this.cbLokation.TabStop = false;
                                this.cbDimension.TabStop = false;

                                this.tbAntal_line.TabStop = false;
                                this.tbAntal_line.Enabled = false;

                                this.tbPris_line.TabStop = false;
                                this.tbPris_line.Enabled = false;

                                this.tbRabatPct_line.TabStop = false;
                                this.tbRabatPct_line.Enabled = false;

                                this.cbProj_hvd_id.TabStop = false;
                                this.cbProj_hvd_id.Enabled = false;


                                this.cbart_id.TabStop = false;
                                this.cbart_id.Enabled = false;

                                this.tb_sales_price_line.TabStop = false;
                                this.tb_sales_price_line.Enabled = false;

                                this.cbMedarIni_line.TabStop = false;
                                this.cbMedarIni_line.Enabled = false;

                            }
                            else
                            {
                                // Answering No puts the combo back to the stored line type, so the
                                // line keeps its type and data.
                                this.cbLinjeType.Value = _line_type_item;
                            }
                        }
                        else
                        {
                            this.tbVareNrEdit.TabStop = false;
                            this.tbVareNrEdit.Enabled = false;

                            this.cbLokation.TabStop = false;
                            this.cbDimension.TabStop = false;

                            this.tbAntal_line.TabStop = false;
                            this.tbAntal_line.Enabled = false;

                            this.tbPris_line.TabStop = false;
                            this.tbPris_line.Enabled = false;

                            this.tbRabatPct_line.TabStop = false;
                            this.tbRabatPct_line.Enabled = false;

                            this.cbProj_hvd_id.TabStop = false;
                            this.cbProj_hvd_id.Enabled = false;

                            this.cbart_id.TabStop = false;
                            this.cbart_id.Enabled = false;

                            this.tb_sales_price_line.TabStop = false;
                            this.tb_sales_price_line.Enabled = false;

                            this.cbMedarIni_line.TabStop = false;
                            this.cbMedarIni_line.Enabled = false;

                        }
                    }

                    if (e.KeyCode != Keys.Tab)
                        System.Windows.Forms.SendKeys.Send("{TAB}");
                    return;


                }
            }
            // F3 in the type combo only moves to the next field and does not save; Escape cancels
            // through the cancel button.
            if (e.KeyCode == Keys.F3)
            {
                System.Windows.Forms.SendKeys.Send("{TAB}");
                return;
            }

            if (e.KeyCode == Keys.Escape)
            {
                buCancel.PerformClick();
                return;
            }

        }

        /// <summary>
        /// Leaving the type combo calls ShowError(false, ""), the same call the cancel handler
        /// makes.
        /// </summary>
        private void cbLinjeType_Leave(object sender, EventArgs e)
        {
            ShowError(false, "");
            return;
        }

        private void tbVareNrEdit_Enter(object sender, EventArgs e)
        {
            // ShowError is reset only when a line is active and the edit template is shown, while
            // the text selection runs on every entry.
            if (this.gridLines.ActiveRow != null)
                if (rowEditTemplateLine.IsShown)
                    ShowError(false, "");

            controls.select_all(sender);

            return;
        }

    }
}
