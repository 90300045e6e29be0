/*
 * Runs every button on the production-order form's toolbar and picks the action from the tool key
 * in lowercase. The "add" key does the most work: it runs a product search and a quantity and
 * location prompt, builds batch and serial numbers from counters stored on the item, and inserts
 * the order head. It then writes component lines and stock lines in one tracked transaction and
 * recalculates stock totals. The "book" key posts an order at status Bogført through
 * module_functions.mps_finish and marks any linked sales or work-order line. The status keys share
 * _head_list, _ds_head, _bs_head and _mps_status_enum_crrent and act on the one loaded order.
 */
#region Using directives
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;

using Infragistics.Win;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinSchedule;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinExplorerBar;
using Infragistics.Win.UltraWinEditors;

using MenuToolLib;
using SplashScreen;
using Landaro.DAL;
using Landaro.Utilities;
using Landaro.Utilities.Enities;
using static Landaro.Utilities.inven_transaction;
using Landaro.Functions;
using Landaro.Parameters;
using Landaro.Reports;
using Landaro.BusinessLogic;
using MenuClass = MenuToolLib.MenuClass;
using MessageBoxLandaro_popup = Landaro.Utilities.MessageBoxLandaro_popup;
using BookingFuncs = Landaro.BusinessLogic.BookingFuncs;

#endregion

namespace Landaro.Produktion
{
	public partial class mps_table_form : System.Windows.Forms.Form
	{
  	/// <summary>
  	/// Each branch compares e.Tool.Key in lowercase, so the keys below must be written in lowercase
  	/// to match. A key with no branch does nothing. The branches that need the database open their
  	/// own db_conn in a using block, so the connection is disposed when that branch ends.
  	/// </summary>
  	private void ultraToolbarsManager1_ToolClick(object sender, Infragistics.Win.UltraWinToolbars.ToolClickEventArgs e)
		{
			// tilføj ny linje
			if (e.Tool.Key.ToLower() == "add")
			{
                int rn = -1;
                // Sign factor for the component stock lines further down. Their quantities and
                // amounts are multiplied by it.
                decimal qd = -1m;
                // Default order quantity preset into the prompt. With the format "##,###" the
                // value 100 shows as "100", and the user's text is parsed back into qa after the
                // prompt closes.
                decimal qa = 100.00m;
                // Prefix of every stock line's posting_text. For the finished item and for each
                // component this gives text such as "MPS (V:<item number> N:<name>)".
                string BankRegNr = "MPS";
                // Tax code id put on every stock line of the new order. It keeps 0 unless the
                // lookup below finds exactly one matching code.
                int IVA0_Id = 0;
                // Holds the most recent identification id. It is reassigned before the finished
                // item's stock line and again before each component, so each line ends up with its
                // own value.
                long trans_NoMax = 0;
                // Standard cost of the finished item. It becomes the head's cost_price, the
                // finished item's stock line cost and the basis of its amount_total.
                decimal costpris_0 = 0.00m;
                // A fresh InvenTransactions object is created before each stock line is added. The
                // list holds references, so reusing one object would make every entry the same
                // line.
                Landaro.Utilities.inven_transaction.InvenTransactions invenTrans = new Landaro.Utilities.inven_transaction.InvenTransactions();
                // Set when creation stops without a saved order, because the search was cancelled,
                // the product was not found once, the prompt was cancelled or the head insert
                // failed. It triggers the toolbar and tab reset at the end of this branch.
                bool e_Close_form = false;

                // Filled only when the global tax code list is loaded. A null global list leaves
                // IVA0_Id at 0.
                List<Landaro.Utilities.Enities.tax_code_class.tax_code_data> tax_code_list;
                if (GlobalVar.tax_code_list != null)
                {
                    tax_code_list = new List<Landaro.Utilities.Enities.tax_code_class.tax_code_data>();
                    // Only a code for the active company with 0% VAT and short code "momsfri"
                    // counts; zero or several matches leave IVA0_Id at 0.
                    tax_code_list = GlobalVar.tax_code_list.Where(x => x.Company == GlobalVar.ActiveId && x.vat_rate == 0.00m && x.vat_short_code.ToLower() == "momsfri").ToList();
                    if (tax_code_list.Count == 1) IVA0_Id = tax_code_list[0].id;
                }

                // One connection serves the whole add flow: product reads, number series, the head
                // insert, the counter write-back and the stock total recalculation all use conn.da
                // or conn.cn.
                using (db_conn conn = new db_conn(this.Name))
                {
                    // Moves to the list tab first, so the new head row becomes visible in
                    // grid_mps_table_list, which the row activation further down relies on.
                    if (mcTab.SelectedTab.Index != 0)
                    {
                        mcTab.SelectedTab = this.mcTab.Tabs[0];
                        this.mcTab.ActiveTab = this.mcTab.Tabs[0];
                    }

                    // Focus goes to the list grid before the search dialog opens.
                    grid_mps_table_list.Focus();

                    // result1 is passed by ref so the search can report how its dialog closed.
                    // Only DialogResult.OK counts as a choice.
                    DialogResult result1 = System.Windows.Forms.DialogResult.None;
                    // Returns the chosen item number, which is used as ret1 for the rest of the
                    // flow: head item_number, batch and serial prefixes, the component lookup and
                    // posting texts.
                    string ret1 = Functions.F5_search.search_of_products_mps("", ref result1, this.Name);
                    // Any result other than OK sets e_Close_form, so cancelling the search only
                    // resets the toolbar and tabs.
                    if (result1 == System.Windows.Forms.DialogResult.OK)
                    {
                        // An OK with an empty item number leaves rn at -1 and e_Close_form false.
                        // In that case neither the creation steps nor the reset below run.
                        if (ret1 != "")
                        {
                            // Any exception while filtering the cached item table is caught here
                            // and leaves rn at -1, so no order is created.
                            try
                            {
                                // Single quotes are doubled so an item number with an apostrophe
                                // still works in the DataTable filter.
                                DataRow[] foundRow = GlobalVar._dsStaticVare.Tables["Vare"].Select("VareNr='" + ret1.Replace("'", "''") + "'");
                                // When the filter matches several rows, only the first one is used
                                // for rn.
                                if (foundRow.Length != 0)
                                {
                                    // rn indexes the cached item table; it stays -1 when the
                                    // search is cancelled or finds nothing, and then no order is
                                    // created.
                                    rn = GlobalVar._dsStaticVare.Tables["Vare"].Rows.IndexOf(foundRow[0]);
                                }
                            }
                            catch { }
                        }
                    }
                    else
                        e_Close_form = true;

                    // Everything below needs both a found item and a confirmed search; a cancel
                    // only resets the toolbar and tabs.
                    if (rn >= 0 && !e_Close_form)
                    {
                        // vis vinduet med ialt kostpris

                        // hent vare
                        DataTable dtVare = new DataTable();
                        // Reads the product again from the database by item number, separate from
                        // the cached table. dtVare is also the table written back later when batch
                        // or serial counters advance.
                        dtVare = db_products_func.get_product_by_product_no(ret1, true, conn.da);

                        // The flow goes on only when the item number matches exactly one product
                        // row. Zero or several rows end it through e_Close_form.
                        if (dtVare.Rows.Count == 1)
                        {
                            // Default inventory location. Both the finished item and each
                            // component fall back to it.
                            int locationsId = inventory_settings.default_location;
                            // Starts at -1 so that a null or unparsable Lokation value falls back
                            // to the default on the next line.
                            int locationId = -1;
                            // The item's own location counts only when it is positive and
                            // multi-store is licensed; otherwise the default inventory location is
                            // used.
                            if (!(dtVare.Rows[0]["Lokation"] == DBNull.Value)) int.TryParse(dtVare.Rows[0]["Lokation"].ToString(), out locationId);
                            if (locationId <= 0) locationId = locationsId;
                            // For example, an item with Lokation 3 keeps 3 only when ModMultiStore
                            // is set. Without that license every order uses the default location,
                            // whatever the item says.
                            if (!LicenseUtils.ModMultiStore) locationId = locationsId;

                            // The prompt collects the quantity and the location. Its cbLokation
                            // value is read after OK to override locationId.
                            FaerdigmeldStyklistePrompt msgi = new FaerdigmeldStyklistePrompt();
                            msgi.tbAntalFaerdig.Text = qa.ToString("##,###");
                            // Preselects the item's resolved location in the prompt.
                            msgi._location_id = locationId;
                            // Without multi-store the location cannot be changed in the prompt, so
                            // the default location set above stays in force.
                            if (!LicenseUtils.ModMultiStore) msgi.cbLokation.ReadOnly = true;

                            // Only OK continues. Any other result sets e_Close_form in the else
                            // branch further down.
                            if (msgi.ShowDialog() == DialogResult.OK)
                            {
                                costpris_0 = 0.00m;
                                // A null StdKost keeps costpris_0 at 0, and an unparsable value is
                                // set to 0 by TryParse.
                                if (!(dtVare.Rows[0]["StdKost"] == DBNull.Value)) decimal.TryParse(dtVare.Rows[0]["StdKost"].ToString(), out costpris_0);
                                // If the quantity text does not parse, TryParse sets qa to 0, not
                                // back to the default of 100.
                                decimal.TryParse(msgi.tbAntalFaerdig.Text, out qa);

                                // lav batch_number
                                string batch_number = "";
                                // Stays empty when the batch/serial module is off or the item has
                                // no serial code. In that case the head and the finished item's
                                // stock line get an empty serial_number.
                                List<string> serial_number = new List<string>();
                                // Batch and serial numbers are built only with the ModBatchSerie
                                // license. Without it batch_number stays empty and no counters
                                // change.
                                if (LicenseUtils.ModBatchSerie)
                                {
                                    LagerBatch_SerieNrkoder lagerBatch = LagerBatch_SerieNrkoder.IngenBatchserie;
                                    lagerBatch = LagerBatch_SerieNrkoder.IngenBatchserie;
                                    LagerBatch_SerieNrkoder serieNr = LagerBatch_SerieNrkoder.IngenBatchserie;
                                    serieNr = LagerBatch_SerieNrkoder.IngenBatchserie;
                                    int tmpVal = 0;
                                    // BatchKode is stored as an integer and cast to
                                    // LagerBatch_SerieNrkoder. A null value keeps IngenBatchserie,
                                    // and an unparsable value casts 0.
                                    if (!(dtVare.Rows[0]["BatchKode"] == DBNull.Value))
                                    {
                                        int.TryParse(dtVare.Rows[0]["BatchKode"].ToString(), out tmpVal);
                                        lagerBatch = (LagerBatch_SerieNrkoder)tmpVal;
                                    }
                                    int tmpVal2 = 0;
                                    // Same rule for SerieNrKode: null keeps IngenBatchserie, and
                                    // the parsed integer is cast to the enum.
                                    if (!(dtVare.Rows[0]["SerieNrKode"] == DBNull.Value))
                                    {
                                        int.TryParse(dtVare.Rows[0]["SerieNrKode"].ToString(), out tmpVal2);
                                        serieNr = (LagerBatch_SerieNrkoder)tmpVal2;
                                    }
                                    string tmpEntrieXml = "";
                                    // The entrie column holds the item's counters as XML. A null
                                    // value leaves an empty string for get_entrie.
                                    if (!(dtVare.Rows[0]["entrie"] == DBNull.Value)) tmpEntrieXml = dtVare.Rows[0]["entrie"].ToString();

                                    Landaro.Utilities.table_entries.Item_Entrie tmpItemEntrie = new Landaro.Utilities.table_entries.Item_Entrie();
                                    // tmpItemEntrie carries batch_no_counter and serie_no_counter.
                                    // Both are advanced in memory below and stored only through
                                    // the write-back to dtVare.
                                    tmpItemEntrie = Landaro.Utilities.table_entries.item_entrie.get_entrie(tmpEntrieXml);

                                    // Becomes true when a counter was advanced and must be saved.
                                    // It decides whether dtVare is written back.
                                    bool entrieChangeUpdate = false;

                                    // Only these four batch kinds produce a batch number. Any
                                    // other code, including IngenBatchserie, skips batch creation.
                                    if (lagerBatch == LagerBatch_SerieNrkoder.KodeBatch || lagerBatch == LagerBatch_SerieNrkoder.StregkodeBatch || lagerBatch == LagerBatch_SerieNrkoder.OwnNoBatch || lagerBatch == LagerBatch_SerieNrkoder.QrCodeBatch)

                                    {
                                        // A stored counter of zero is lifted to 1 so the first
                                        // batch number ends in 1, not 0.
                                        if (tmpItemEntrie.batch_no_counter == 0) tmpItemEntrie.batch_no_counter++;

                                        // Numbers are only generated at creation when both
                                        // settings are on; otherwise batch_number stays empty and
                                        // the item's counters are not written back.
                                        if (Parameters.mps_settings.create_own_serie_batch && Parameters.mps_settings.create_serie_batch_by_create)
                                        {
                                            // For item "A100" with counter 4 this gives "A100-4"
                                            // and leaves the counter at 5.
                                            if ((Landaro.Utilities.own_batch_no_type)Parameters.mps_settings.own_batch_type == own_batch_no_type.VareNr_lbn)
                                            {
                                                batch_number = ret1 + "-" + tmpItemEntrie.batch_no_counter;
                                                tmpItemEntrie.batch_no_counter++;
                                                entrieChangeUpdate = true;
                                            }

                                            else if ((Landaro.Utilities.own_batch_no_type)Parameters.mps_settings.own_batch_type == own_batch_no_type.BatixVareNr_lbn)
                                            {
                                                // Same numbering with a "B-" prefix, so item "A100"
                                                // with counter 4 gives "B-A100-4".
                                                batch_number = "B-" + ret1 + "-" + tmpItemEntrie.batch_no_counter;
                                                tmpItemEntrie.batch_no_counter++;
                                                entrieChangeUpdate = true;
                                            }

                                            else if ((Landaro.Utilities.own_batch_no_type)Parameters.mps_settings.own_batch_type == own_batch_no_type.VareNr_Fyld4lbn)
                                            {
                                                string numberformat = "";
                                                // Counters below 1000 are padded to four digits, so
                                                // 7 becomes "0007" and 999 "0999"; from 1000 on the
                                                // plain number is used and the width grows.
                                                if (tmpItemEntrie.batch_no_counter < 1000)
                                                    numberformat = module_functions.FillWithZeroLeft(tmpItemEntrie.batch_no_counter.ToString(), 4);
                                                else
                                                    numberformat = tmpItemEntrie.batch_no_counter.ToString();

                                                // For example, item "A100" with counter 7 gives
                                                // "A100-0007", while counter 1234 gives "A100-1234".
                                                batch_number = ret1 + "-" + numberformat;

                                                tmpItemEntrie.batch_no_counter++;
                                                entrieChangeUpdate = true;
                                            }

                                            else if ((Landaro.Utilities.own_batch_no_type)Parameters.mps_settings.own_batch_type == own_batch_no_type.BatixVareNr_Fyld4lbn)
                                            {
                                                string numberformat = "";
                                                // Same four-digit padding as the branch above, here
                                                // with the "B-" prefix, so counter 7 gives
                                                // "B-A100-0007".
                                                if (tmpItemEntrie.batch_no_counter < 1000)
                                                    numberformat = module_functions.FillWithZeroLeft(tmpItemEntrie.batch_no_counter.ToString(), 4);
                                                else
                                                    numberformat = tmpItemEntrie.batch_no_counter.ToString();

                                                // Only one batch number is made per order, whatever
                                                // the quantity, unlike serial numbers, which are
                                                // made one per unit.
                                                batch_number = "B-" + ret1 + "-" + numberformat;

                                                tmpItemEntrie.batch_no_counter++;
                                                entrieChangeUpdate = true;
                                            }
                                        }
                                        else
                                            entrieChangeUpdate = false;

                                    }


                                    // An item can have both a batch code and a serial code. Both
                                    // blocks then run, and each advances its own counter.
                                    if (serieNr == LagerBatch_SerieNrkoder.KodeSerieNr || serieNr == LagerBatch_SerieNrkoder.StregkodeSerieNr || serieNr == LagerBatch_SerieNrkoder.OwnNoSerieNr || serieNr == LagerBatch_SerieNrkoder.QrCodeSerieNr)
                                    {
                                        // Both blocks test the same two settings, so when they are
                                        // off neither block advances a counter and the else below
                                        // agrees with the batch block.
                                        if (Parameters.mps_settings.create_own_serie_batch && Parameters.mps_settings.create_serie_batch_by_create)
                                        {
                                            string tmpSerieJoin = "";
                                            own_serie_no_type tpeDellimit = own_serie_no_type.VareNr_bst_bands_DefaultSerie;
                                            // The setting is cast straight to own_serie_no_type. A
                                            // value matching none of the four branches below
                                            // leaves the serial list empty, though the counter may
                                            // still have been lifted from 0 to 1.
                                            tpeDellimit = (own_serie_no_type)Parameters.mps_settings.own_serie_type;
                                            // As with batches, serial numbering starts at 1 when
                                            // the stored counter is zero.
                                            if (tmpItemEntrie.serie_no_counter == 0) tmpItemEntrie.serie_no_counter++;
                                            if (tpeDellimit == own_serie_no_type.VareNr_bst_bands_DefaultSerie)
                                            {
                                                // Serial numbers here are the item number, a dash
                                                // and the counter, e.g. "A100-5".
                                                tmpSerieJoin = ret1 + "-";

                                                int no_af_item_to_create1 = 0;
                                                // The cast to int truncates, so a quantity of 2.7
                                                // creates 2 serial numbers, and zero or a negative
                                                // quantity creates none.
                                                no_af_item_to_create1 = (int)qa;

                                                // One serial number per unit, each taking the next
                                                // counter value; with counter 5 and quantity 3 this
                                                // yields ret1-5, ret1-6, ret1-7 and leaves the
                                                // counter at 8.
                                                for (int i99 = 0; i99 < no_af_item_to_create1; i99++)
                                                {
                                                    // Repeats the start-at-1 rule inside the loop,
                                                    // although the counter is already at least 1 here
                                                    // after the check above.
                                                    if (tmpItemEntrie.serie_no_counter == 0) tmpItemEntrie.serie_no_counter++;
                                                    serial_number.Add(tmpSerieJoin + tmpItemEntrie.serie_no_counter);
                                                    tmpItemEntrie.serie_no_counter++;
                                                }
                                                entrieChangeUpdate = true;
                                            }
                                            else if (tpeDellimit == own_serie_no_type.SbstVareNr_bandA)
                                            {
                                                // Each serial gets the "S-" prefix, so quantity 2
                                                // from counter 1 gives "S-A100-1" and "S-A100-2" and
                                                // leaves the counter at 3.
                                                tmpSerieJoin = "S-" + ret1 + "-";

                                                int no_af_item_to_create1 = 0;
                                                // The same truncation applies: the int cast of qa
                                                // fixes how many serial numbers are made.
                                                no_af_item_to_create1 = (int)qa;

                                                for (int i99 = 0; i99 < no_af_item_to_create1; i99++)
                                                {
                                                    if (tmpItemEntrie.serie_no_counter == 0) tmpItemEntrie.serie_no_counter++;
                                                    serial_number.Add(tmpSerieJoin + tmpItemEntrie.serie_no_counter);
                                                    tmpItemEntrie.serie_no_counter++;
                                                }

                                                entrieChangeUpdate = true;
                                            }
                                            else if (tpeDellimit == own_serie_no_type.VareNr_bandA_Fyld4la)
                                            {
                                                // Same as the first serial branch, but each counter
                                                // is padded to four digits below 1000.
                                                tmpSerieJoin = ret1 + "-";

                                                int no_af_item_to_create1 = 0;
                                                no_af_item_to_create1 = (int)qa;

                                                for (int i99 = 0; i99 < no_af_item_to_create1; i99++)
                                                {
                                                    if (tmpItemEntrie.serie_no_counter == 0) tmpItemEntrie.serie_no_counter++;
                                                    string numberformat = "";
                                                    // Padding is decided per serial number, so a run
                                                    // crossing 999 gives "A100-0999" and then
                                                    // "A100-1000".
                                                    if (tmpItemEntrie.serie_no_counter < 1000)
                                                        numberformat = module_functions.FillWithZeroLeft(tmpItemEntrie.serie_no_counter.ToString(), 4);
                                                    else
                                                        numberformat = tmpItemEntrie.serie_no_counter.ToString();

                                                    serial_number.Add(tmpSerieJoin + numberformat);
                                                    tmpItemEntrie.serie_no_counter++;
                                                }

                                                entrieChangeUpdate = true;
                                            }
                                            else if (tpeDellimit == own_serie_no_type.SbstVareNr_bandA_Fyld4la)
                                            {
                                                // Combines the "S-" prefix with four-digit padding,
                                                // e.g. counter 12 gives "S-A100-0012".
                                                tmpSerieJoin = "S-" + ret1 + "-";

                                                int no_af_item_to_create1 = 0;
                                                no_af_item_to_create1 = (int)qa;

                                                for (int i99 = 0; i99 < no_af_item_to_create1; i99++)
                                                {
                                                    if (tmpItemEntrie.serie_no_counter == 0) tmpItemEntrie.serie_no_counter++;
                                                    string numberformat = "";
                                                    if (tmpItemEntrie.serie_no_counter < 1000)
                                                        numberformat = module_functions.FillWithZeroLeft(tmpItemEntrie.serie_no_counter.ToString(), 4);
                                                    else
                                                        numberformat = tmpItemEntrie.serie_no_counter.ToString();
                                                    serial_number.Add(tmpSerieJoin + numberformat);
                                                    tmpItemEntrie.serie_no_counter++;
                                                }

                                                entrieChangeUpdate = true;
                                            }
                                        }
                                        else
                                            entrieChangeUpdate = false;
                                    }

                                    // The advanced counters are written back to the item's entrie
                                    // XML before the order is saved, so the next order continues
                                    // from here even if the later insert fails.
                                    if (entrieChangeUpdate)
                                    {
                                        // The counters reach the database only through this write
                                        // of the item row; without it the same batch and serial
                                        // numbers would be issued again.
                                        dtVare.Rows[0]["entrie"] = Landaro.Utilities.table_entries.item_entrie.entrie_to_xml(tmpItemEntrie);
                                        // Writes row 0 of dtVare back by its "id" key over
                                        // conn.cn, which stores the new entrie XML with the
                                        // advanced counters.
                                        int ret = ToolLib.DbFunctionsAll.DoUpdate_WOC(dtVare, 0, 1, true, "id", conn.cn);
                                    }
                                }
                                else
                                {
                                    // Without the batch/serial license these locals are only set
                                    // to IngenBatchserie. batch_number and serial_number stay
                                    // empty for the order.
                                    LagerBatch_SerieNrkoder lagerBatch = LagerBatch_SerieNrkoder.IngenBatchserie;
                                    lagerBatch = LagerBatch_SerieNrkoder.IngenBatchserie;
                                    LagerBatch_SerieNrkoder serieNr = LagerBatch_SerieNrkoder.IngenBatchserie;
                                    serieNr = LagerBatch_SerieNrkoder.IngenBatchserie;
                                }

                                // Collects the finished item's stock line first and then one line
                                // per component; all of them are written in one tracked
                                // transaction further down.
                                list_inven_transactions = new List<InvenTransactions>();

                                // Each stock line gets its own identification id; the finished
                                // item's id is also stored on the order head so the two can be
                                // matched.
                                trans_NoMax = db_no_serie_func.Get_Next_identification_id(conn.da);


                                // Reads the standard cost again; costpris_0 was already read above
                                // from the same row, so this gives the same value.
                                costpris_0 = 0.00m;
                                // The value is the same StdKost as read after the prompt, so
                                // costpris_0 is unchanged by this step.
                                if (!(dtVare.Rows[0]["StdKost"] == DBNull.Value)) decimal.TryParse(dtVare.Rows[0]["StdKost"].ToString(), out costpris_0);

                                // lokationer
                                int locationid = -1;
                                // A location picked in the prompt overrides the item's default; a
                                // missing or non-positive choice keeps the default.
                                if (msgi.cbLokation.Value != null) { int.TryParse(msgi.cbLokation.Value.ToString(), out locationid); }
                                // Only a positive id from the prompt is applied, so an empty or
                                // invalid choice keeps the item's resolved location.
                                if (locationid > 0)
                                {
                                    if (locationid != locationId) locationId = locationid;
                                }

                                // The order number is drawn from the "Produktion" number series
                                // and shared by the head, every component line and every stock
                                // line.
                                int annex_NoMax = BookingFuncs.NummerSerie_Next_No("Produktion", "Produktion");
                                // The head row is created from the list dataset's head table, so
                                // every column set below must exist in _head_table_name there.
                                DataRow newHeadRow = _ds_heads_list.Tables[_head_table_name].NewRow();
                                newHeadRow["Company"] = GlobalVar.ActiveId;
                                newHeadRow["annex_no"] = annex_NoMax;
                                newHeadRow["locked"] = false;
                                newHeadRow["locked_by"] = "";
                                // The head's dates use DateTime.Today, the date without time,
                                // while the stock lines below use DateTime.Now for c_date and
                                // m_date.
                                newHeadRow["mps_date"] = DateTime.Today;
                                // New orders always start as not planned, with quantity_finish and
                                // quantity_done at zero; the status buttons below raise these
                                // later.
                                newHeadRow["mps_status"] = (int)Landaro.Utilities.mps_status.ikke_planlagt;
                                newHeadRow["mps_plan_start_data"] = DateTime.Today;
                                // The description and item_name come from the cached item table at
                                // index rn, not from the freshly read dtVare.
                                newHeadRow["mps_desc"] = "MPS: " + GlobalVar._dsStaticVare.Tables["Vare"].Rows[rn]["Navn"];
                                newHeadRow["item_number"] = ret1;
                                newHeadRow["item_name"] = GlobalVar._dsStaticVare.Tables["Vare"].Rows[rn]["Navn"];
                                // qa is the quantity typed in the prompt. The component quantities
                                // and all stock line quantities are derived from it.
                                newHeadRow["quantity"] = qa;
                                newHeadRow["quantity_finish"] = 0.00m;
                                newHeadRow["quantity_done"] = 0.00m;
                                // The head cost is the finished item's StdKost per unit, not a
                                // total.
                                newHeadRow["cost_price"] = costpris_0;
                                // The order's location, which also becomes the location of every
                                // stock line created below, component lines included.
                                newHeadRow["location_id"] = locationId;
                                newHeadRow["Dim"] = "";
                                newHeadRow["department"] = 0;
                                // hvd_id, hvd_id_tmp, created_from and ordre_nr set to 0 leave the
                                // order unlinked. The "book" branch touches a linked sales or
                                // work-order line only when hvd_id and hvd_id_tmp are positive.
                                newHeadRow["hvd_id"] = 0;
                                newHeadRow["hvd_id_tmp"] = 0;
                                newHeadRow["created_from"] = 0;
                                newHeadRow["ordre_nr"] = 0;
                                // Empty unless a batch number was generated above.
                                newHeadRow["batch_number"] = batch_number;
                                // The same identification id is set on the finished item's stock
                                // line, which ties head and stock line together.
                                newHeadRow["identification_id"] = trans_NoMax;
                                newHeadRow["trans_akt"] = 0;
                                newHeadRow["c_date"] = DateTime.Today;
                                // The head records _CurrentMedarbejderId, while the stock and
                                // component lines record _CurrentUserId.
                                newHeadRow["c_by"] = GlobalVar._CurrentMedarbejderId;
                                newHeadRow["m_date"] = DateTime.Today;
                                newHeadRow["m_by"] = GlobalVar._CurrentMedarbejderId;

                                string serial_numberTkns = "";
                                // Serial numbers are stored as one string joined by "|", e.g.
                                // "A-1|A-2|A-3"; an empty list gives an empty string.
                                if (serial_number.Count() > 0)
                                {
                                    // count_Id only tells the first element from the rest. With
                                    // "A-1", "A-2" the loop yields "A-1" and then "A-1|A-2".
                                    int count_Id = 0;
                                    foreach (string s1 in serial_number)
                                    {
                                        count_Id++;
                                        if (count_Id == 1) serial_numberTkns = s1;
                                        else serial_numberTkns = serial_numberTkns + "|" + s1;
                                    }
                                }
                                newHeadRow["serial_number"] = serial_numberTkns;

                                // The row is added and accepted in the list dataset first so the
                                // grid shows it and can be selected; the database insert follows.
                                _ds_heads_list.Tables[_head_table_name].Rows.Add(newHeadRow);
                                _ds_heads_list.AcceptChanges();

                                // Activating the last grid row assumes the new row appears last,
                                // so that _bs_heads_list.Current points at it when the insert
                                // index is computed.
                                grid_mps_table_list.Rows[grid_mps_table_list.Rows.Count - 1].Activate();
                                // Selecting the last row together with activating it makes the
                                // binding source's Current the new row, which the index lookup
                                // below reads.
                                grid_mps_table_list.Rows[grid_mps_table_list.Rows.Count - 1].Selected = true;

                                // Repaints the grid so the newly added row shows before the
                                // database insert.
                                grid_mps_table_list.Refresh();

                                // Reads the current row through _bs_heads_list rather than the
                                // grid, because DoInsert_WOC needs the row's index in the
                                // underlying DataTable.
                                DataRow rnmTmp = ((DataRowView)_bs_heads_list.Current).Row;
                                // IndexOf gives the row's position in the table, which is passed
                                // to DoInsert_WOC as the row to insert.
                                int selectedRowTmp = _ds_heads_list.Tables[_head_table_name].Rows.IndexOf(rnmTmp);

                                // The insert's return value is used as the head id (hvd_id) on
                                // every component line; zero or less means the insert failed and
                                // the form is reset instead.
                                int ret1_ = ToolLib.DbFunctionsAll.DoInsert_WOC(_ds_heads_list.Tables[_head_table_name], selectedRowTmp, 1, true, conn.cn);
                                if (ret1_ > 0)
                                {

                                    // The finished item's stock line is always the first entry in
                                    // list_inven_transactions. Component lines follow in the order
                                    // of _vare_Samle_List.
                                    invenTrans = new Landaro.Utilities.inven_transaction.InvenTransactions();
                                    invenTrans.Company = GlobalVar.ActiveId;
                                    invenTrans.trans_date = DateTime.Today;
                                    invenTrans.item_number = ret1;
                                    // For example "MPS (V:A100 N:Table)" for item A100 named
                                    // Table.
                                    invenTrans.posting_text = BankRegNr + " (V:" + ret1 + " N:" + GlobalVar._dsStaticVare.Tables["Vare"].Rows[rn]["Navn"] + ")";
                                    invenTrans.location_id = locationId;
                                    // A positive quantity books the finished item as incoming
                                    // (purchase); only a zero or negative quantity from the prompt
                                    // would flip it to a sale.
                                    invenTrans.line_type = (int)(qa > 0 ? Landaro.Utilities.Line_type.Purchase : Landaro.Utilities.Line_type.Sale);
                                    // MPS_created marks the finished item's line. Component lines
                                    // get MPS_Line_Created, so the two kinds can be told apart by
                                    // line_status.
                                    invenTrans.line_status = (int)Landaro.Utilities.Inven_trans_line_status.MPS_created;
                                    // Every stock line of this order carries the order's annex_no,
                                    // which links the lines to the head.
                                    invenTrans.annex_no = annex_NoMax;
                                    invenTrans.currency = GlobalVar.ActiveStdValuta;
                                    // Exchange rate 100 means a rate of 1 on a per-hundred scale,
                                    // so the _rv amounts equal the local amounts.
                                    invenTrans.exchange_rate = 100.00m; // kursen er altid 1 for standart
                                    invenTrans.quantity = qa;
                                    invenTrans.dimension = "";
                                    // The joined serial string and the batch number go on this
                                    // stock line only. Component stock lines get empty values.
                                    invenTrans.serial_number = serial_numberTkns;
                                    invenTrans.batch_number = batch_number;
                                    // The finished item's line stays open. Component lines are
                                    // created closed.
                                    invenTrans.closed = false;
                                    invenTrans.cost_price = costpris_0;
                                    invenTrans.sales_price = 0.00m;
                                    invenTrans.sales_price_rv = 0.00m;
                                    // The stock value is quantity times standard cost, e.g. 10
                                    // units at 25.00 give 250.00.
                                    invenTrans.amount_total = qa * costpris_0;
                                    // Same value as amount_total, in line with the fixed exchange
                                    // rate of 100.
                                    invenTrans.amount_total_rv = qa * costpris_0; // kursen er altid 1 for standart
                                    invenTrans.vat_code = "";
                                    invenTrans.vat_amount = 0.00m;
                                    invenTrans.vat_amount_rv = 0.00m;
                                    invenTrans.line_discount = 0.00m;
                                    invenTrans.bottom_discount = 0.00m;
                                    invenTrans.account = "";
                                    invenTrans.account_name = "";
                                    // Indgang is the action of the finished item's line.
                                    // Components use UdgaaendeLevering_Salg.
                                    invenTrans.line_action = (int)Landaro.Utilities.Line_trans_action.Indgang;
                                    invenTrans.trans_akt = 0;
                                    // Same id as the head's identification_id, set from
                                    // trans_NoMax before the head was built.
                                    invenTrans.identification_id = trans_NoMax;
                                    // DateTime.Now keeps the time of day on stock lines, unlike
                                    // the head's Today.
                                    invenTrans.c_date = DateTime.Now;
                                    invenTrans.c_by = GlobalVar._CurrentUserId;
                                    invenTrans.m_date = DateTime.Now;
                                    invenTrans.m_by = GlobalVar._CurrentUserId;
                                    // Production lines carry the VAT-exempt tax code found at the
                                    // top; if that code is not exactly once in the list, the id
                                    // stays 0.
                                    invenTrans.tax_code = IVA0_Id;

                                    // Added only after the head insert returned a positive id, so
                                    // a failed head insert never leaves a pending stock line.
                                    list_inven_transactions.Add(invenTrans);




                                    // vælg vare list
                                    _dt_vare_samle = db_assemble_product_func.get_assemble_by_item_no(ret1, conn.da);
                                    // Loads the component list (assembly) of the finished item,
                                    // converts the DataTable to VareSamle objects and keeps both
                                    // in the form fields _dt_vare_samle and _vare_Samle_List.
                                    _vare_Samle_List = Landaro.Utilities.Helper.DataTableToList<Landaro.Utilities.Enities.mps_class.VareSamle>(_dt_vare_samle);
                                    // _line_list is reset here and filled with the new order
                                    // lines. The "book" branch later refills this same field from
                                    // _ds_lines.
                                    _line_list = new List<Landaro.Utilities.Enities.mps_class.mps_line>();

                                    // With no components only the finished item's stock line is
                                    // written, and _line_list stays empty.
                                    if (_vare_Samle_List.Count() > 0)
                                    {
                                        // Counts only the components that were found, so line_no
                                        // runs 1, 2, 3 over kept components with no gaps.
                                        int line_count_ = 0;
                                        foreach (Landaro.Utilities.Enities.mps_class.VareSamle o1 in _vare_Samle_List)
                                        {
                                            DataTable data_ProductLines = new DataTable();
                                            // Each component is looked up in the product table by
                                            // its own item number to get its type and location.
                                            data_ProductLines = db_products_func.get_product_by_product_no(o1.VareNr, true, conn.da);
                                            // Components not found exactly once in the product
                                            // table are skipped, and line numbers stay consecutive
                                            // only over the ones kept.
                                            if (data_ProductLines.Rows.Count == 1)
                                            {
                                                line_count_++;
                                                int line_type1 = 0;
                                                // VareType becomes the line's item_type. A null or
                                                // unparsable value gives 0.
                                                if (!(data_ProductLines.Rows[0]["VareType"] == DBNull.Value)) int.TryParse(data_ProductLines.Rows[0]["VareType"].ToString(), out line_type1);
                                                int locationId1 = -1;
                                                // Same location rule as for the finished item: a
                                                // positive own location, otherwise the default, and
                                                // always the default without multi-store.
                                                if (!(data_ProductLines.Rows[0]["Lokation"] == DBNull.Value)) int.TryParse(data_ProductLines.Rows[0]["Lokation"].ToString(), out locationId1);
                                                if (locationId1 <= 0) locationId1 = locationsId;
                                                if (!LicenseUtils.ModMultiStore) locationId1 = locationsId;

                                                // A new identification id for each component ties
                                                // its order line to its own stock line.
                                                trans_NoMax = db_no_serie_func.Get_Next_identification_id(conn.da);

                                                Landaro.Utilities.Enities.mps_class.mps_line tmpLines = new Landaro.Utilities.Enities.mps_class.mps_line();

                                                tmpLines.Company = GlobalVar.ActiveId;
                                                tmpLines.batch_number = "";
                                                // The component cost comes from the assembly
                                                // record's StdKost, not from the component's product
                                                // row.
                                                tmpLines.cost_price = o1.StdKost;
                                                tmpLines.c_by = GlobalVar._CurrentUserId;
                                                tmpLines.c_date = DateTime.Today;
                                                tmpLines.Dim = "";
                                                // ret1_ is the id returned by the head insert, which
                                                // links each component line to its head.
                                                tmpLines.hvd_id = ret1_;
                                                // Each order line shares its identification_id with
                                                // the stock line created for the same component
                                                // right after.
                                                tmpLines.identification_id = trans_NoMax;
                                                tmpLines.item_group = 0;
                                                tmpLines.item_name = o1.Navn;
                                                tmpLines.item_number = o1.VareNr;
                                                tmpLines.item_type = line_type1;
                                                // The per-order line number taken from line_count_.
                                                tmpLines.line_no = line_count_;
                                                // The order line keeps the component's own location,
                                                // even though its stock line below is booked on the
                                                // head's location.
                                                tmpLines.location_id = locationId1;
                                                tmpLines.m_by = GlobalVar._CurrentUserId;
                                                tmpLines.m_date = DateTime.Today;
                                                // The component need is order quantity times the
                                                // per-unit amount, e.g. 10 finished items needing 3
                                                // each gives 30; quantity_one keeps the 3.
                                                tmpLines.quantity = qa * o1.Antal;
                                                tmpLines.quantity_done = 0.00m;
                                                tmpLines.quantity_finish = 0.00m;
                                                tmpLines.quantity_one = o1.Antal;
                                                tmpLines.quantity_used = 0.00m;
                                                tmpLines.serial_number = "";
                                                tmpLines.trans_akt = 0;

                                                // Order lines are only collected here. They are
                                                // written to mps_line_tmp after all stock lines are
                                                // prepared.
                                                _line_list.Add(tmpLines);



                                                // A new object is needed for every component so that
                                                // each list entry is a separate stock line.
                                                invenTrans = new Landaro.Utilities.inven_transaction.InvenTransactions();
                                                invenTrans.Company = GlobalVar.ActiveId;
                                                invenTrans.trans_date = DateTime.Today;
                                                invenTrans.item_number = o1.VareNr;
                                                // Posting text built from the component's number and
                                                // name, e.g. "MPS (V:B200 N:Leg)".
                                                invenTrans.posting_text = BankRegNr + " (V:" + o1.VareNr + " N:" + o1.Navn + ")";
                                                // Component movements are booked on the finished
                                                // item's location, not on locationId1 that was
                                                // worked out for the component line itself.
                                                invenTrans.location_id = locationId;
                                                // The line type mirrors the finished item's: a
                                                // positive order quantity makes the finished item a
                                                // purchase and each component a sale, so components
                                                // leave stock while the product enters.
                                                invenTrans.line_type = qa > 0 ? (int)Landaro.Utilities.Line_type.Sale : (int)Landaro.Utilities.Line_type.Purchase;
                                                // MPS_Line_Created distinguishes component stock
                                                // lines from the finished item's MPS_created line.
                                                invenTrans.line_status = (int)Landaro.Utilities.Inven_trans_line_status.MPS_Line_Created; 
                                                // Shares annex_no with the head and the finished
                                                // item's line.
                                                invenTrans.annex_no = annex_NoMax;
                                                invenTrans.currency = GlobalVar.ActiveStdValuta;
                                                invenTrans.exchange_rate = 100.00m; // kursen er altid 1 for standart
                                                // Component stock lines carry the opposite sign of
                                                // the finished item: qd is -1, so with qa = 10 and
                                                // Antal = 2 the quantity is 10 * 2 * -1 = -20, an
                                                // outflow matching the sale line type.
                                                invenTrans.quantity = qa * o1.Antal * qd;
                                                invenTrans.dimension = "";
                                                invenTrans.serial_number = "";
                                                invenTrans.batch_number = "";
                                                // Component stock lines are created closed, unlike
                                                // the finished item's line, which stays open.
                                                invenTrans.closed = true;
                                                // The component's unit cost from the assembly
                                                // record, which matches tmpLines.cost_price.
                                                invenTrans.cost_price = o1.StdKost;
                                                invenTrans.sales_price = 0.00m;
                                                invenTrans.sales_price_rv = 0.00m;
                                                // For qa = 10, Antal = 2 and StdKost = 5 this gives
                                                // 10 * 2 * 5 * -1 = -100, a negative value matching
                                                // the outflow.
                                                invenTrans.amount_total = qa * o1.Antal * o1.StdKost * qd;
                                                // Same value as amount_total because the exchange
                                                // rate is fixed at 100.
                                                invenTrans.amount_total_rv = qa * o1.Antal * o1.StdKost * qd;
                                                invenTrans.vat_code = "";
                                                invenTrans.vat_amount = 0.00m;
                                                invenTrans.vat_amount_rv = 0.00m;
                                                invenTrans.line_discount = 0.00m;
                                                invenTrans.bottom_discount = 0.00m;
                                                invenTrans.account = "";
                                                invenTrans.account_name = "";
                                                // Component lines use the outgoing delivery action,
                                                // as opposed to Indgang for the finished item.
                                                invenTrans.line_action = (int)Landaro.Utilities.Line_trans_action.UdgaaendeLevering_Salg;
                                                invenTrans.trans_akt = 0;
                                                // trans_NoMax was fetched for this component, so the
                                                // stock line and its order line share the id.
                                                invenTrans.identification_id = trans_NoMax;
                                                invenTrans.c_date = DateTime.Now;
                                                invenTrans.c_by = GlobalVar._CurrentUserId;
                                                invenTrans.m_date = DateTime.Now;
                                                invenTrans.m_by = GlobalVar._CurrentUserId;
                                                // The same tax code as the finished item's line.
                                                invenTrans.tax_code = IVA0_Id;

                                                // Appended after the finished item's line, so list
                                                // order equals write order below.
                                                list_inven_transactions.Add(invenTrans);
                                            }
                                        }
                                    }




                                    // Order lines and stock lines share one tracked transaction:
                                    // any failure rolls back all of them, while the head insert
                                    // and counter update above stay.
                                    SqlTracking.StartTrackingOpen();

                                    // Starts true and turns false at the first failed write,
                                    // whether an order line or a stock line. Later steps check it
                                    // to choose commit or rollback.
                                    bool sqlLinesOk = true;

                                    bool rollbackTransation = false;

                                    bool rollbackTransationShow = false;

                                    // linjerne
                                    foreach (Landaro.Utilities.Enities.mps_class.mps_line o1 in _line_list)
                                    {
                                        // Component lines go to the mps_line_tmp table; the first
                                        // failure stops the loop and leads to a rollback.
                                        if (!db_mps_func.create_mps_line(o1, "mps_line_tmp"))
                                        {
                                            // A failed order line skips all stock line writes,
                                            // because the stock loop runs only while sqlLinesOk is
                                            // still true.
                                            sqlLinesOk = false;
                                            break;
                                        }
                                    }

                                    // varelinje
                                    if (sqlLinesOk)
                                    {
                                        // With the finished item's line always added after a
                                        // successful head insert, the list holds at least one
                                        // entry on this path.
                                        if (list_inven_transactions != null)
                                        {
                                            if (list_inven_transactions.Count() > 0)
                                            {

                                                // rollbackTransationShow is always false here, so
                                                // the wait form is never shown in this flow.
                                                if (rollbackTransationShow)
                                                {
                                                    _runWaitForm = new CWaitFormSmall();
                                                    _runWaitForm.Show();
                                                    _runWaitForm.Apptext(Application.ProductName, "Version: " + Application.ProductVersion + " ... " + ToolLib.MyAssemblyInfo.Copyright);
                                                }

                                                // A 1-based position used only in the wait form
                                                // text, e.g. "Behandler Linje 2/5".
                                                int line_count = 0;

                                                foreach (Landaro.Utilities.inven_transaction.InvenTransactions o1 in list_inven_transactions)
                                                {
                                                    Landaro.Utilities.Inven_trans_line_status inven_trans_line_status = Landaro.Utilities.Inven_trans_line_status.MPS_created;
                                                    // The entry's line_status is cast to
                                                    // Inven_trans_line_status for each line.
                                                    inven_trans_line_status = (Landaro.Utilities.Inven_trans_line_status)o1.line_status;

                                                    line_count++;

                                                    if (rollbackTransationShow)
                                                        _runWaitForm.settext1("Opdatere lagerpost  - [ Behandler Linje " + line_count + "/" + list_inven_transactions.Count() + "].." );

                                                    // A non-zero id means the stock line already exists
                                                    // and is updated; new lines have id 0 and are
                                                    // inserted.
                                                    if (o1.id != 0)
                                                    {
                                                        // The first failed update stops the loop, and the
                                                        // rollback below undoes everything written since
                                                        // StartTrackingOpen.
                                                        if (!Landaro.DAL.db_inven_transactions_func.update_inven_transaction(o1))
                                                        {
                                                            sqlLinesOk = false;
                                                            break;
                                                        }
                                                    }

                                                    else
                                                    {
                                                        // New entries, including every line built in this
                                                        // flow, are inserted. Failure stops at the first
                                                        // line that cannot be created.
                                                        if (!Landaro.DAL.db_inven_transactions_func.create_inven_transaction(o1))
                                                        {
                                                            sqlLinesOk = false;
                                                            break;
                                                        }
                                                    }
                                                }

                                                // Closes and disposes the wait form only if it was
                                                // opened above.
                                                if (rollbackTransationShow)
                                                {
                                                    _runWaitForm.CloseWaitForm(10);
                                                    _runWaitForm.Dispose();
                                                }
                                            }
                                        }
                                    }

                                    // Stock totals are recalculated only after a commit, once per
                                    // stock line, so the finished item and each component are
                                    // updated.
                                    if (sqlLinesOk)
                                    {
                                        // The commit comes before the stock recalculations, so
                                        // they read the stored stock lines.
                                        SqlTracking.CommitTransAction();
                                        foreach (Landaro.Utilities.inven_transaction.InvenTransactions o1 in list_inven_transactions)
                                        {
                                            // Runs once per stock line, so the finished item and
                                            // each component are recalculated. An item listed
                                            // twice is recalculated twice.
                                            module_functions.update_invensum_from_inven_transactions_one_product(o1.item_number, conn.da, true);
                                        }
                                    }
                                    else
                                    {
                                        rollbackTransation = true;
                                        // The rollback undoes only the tracked order lines and
                                        // stock lines. The inserted head and any written counters
                                        // stay in the database.
                                        SqlTracking.RollBackTracking();
                                        // The message tells the user the production lines were not
                                        // saved, while the head row remains and the reload below
                                        // shows it.
                                        MessageBoxLandaroUtil.Show("Fejlmeddelser!", "Der opstod en fejl under oprettelse af produktionslinjerne, linjerne blev IKKE gemt", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                    }
                                    // end varelinje

                                    gridLines.Enabled = true;

                                    // Reloads the order so the new head and its lines are shown in
                                    // the detail tab.
                                    IndlaesBilag(conn.da, conn.cn);

                                }
                                else
                                {
                                    // A head insert returning zero or less creates no lines or
                                    // stock lines and resets the form.
                                    e_Close_form = true;
                                }
                            }
                            else
                            {
                                // Cancelling the quantity prompt leaves no trace except counters
                                // already read, and resets the form.
                                e_Close_form = true;
                            }
                            // The prompt is disposed after both OK and cancel.
                            msgi.Dispose();
                        }
                        else
                        {
                            // Reached when the product read does not return exactly one row.
                            e_Close_form = true;
                        }
                    }

                    // Only the paths that created nothing reach this reset. A successful creation
                    // leaves the toolbar as IndlaesBilag set it.
                    if (e_Close_form == true)
                    {

                        // slå record flueben fra
                        gridLines.Enabled = false;

                        // With rows in the list the row tools stay on; with an empty list only
                        // add, refresh and exit remain.
                        if (grid_mps_table_list.Rows.Count > 0)
                            MenuClass.ToolbarManagerEnableDisable("add|indlæs|refresh|search|exitform|delline|documents", "udlæs|book|print draft|ordreflow|showposter", ultraToolbarsManager1);
                        else
                            MenuClass.ToolbarManagerEnableDisable("add|refresh|exitform", "udlæs|book|print draft|ordreflow|showposter|indlæs|delline|documents|search", ultraToolbarsManager1);

                        
                        // Only when the detail tab is selected does the reset disable tab 1 and
                        // return to the list tab.
                        if (mcTab.SelectedTab.Index != 0)
                        {
                            mcTab.Tabs[1].Enabled = false;
                            mcTab.Tabs[0].Enabled = true;
                            mcTab.SelectedTab = this.mcTab.Tabs[0];
                            this.mcTab.ActiveTab = this.mcTab.Tabs[0];
                        }
                    }
                } // end using db_conn
            }
			else if (e.Tool.Key.ToLower() == "indlæs")
			{
                // Reloads the order with a connection of its own, using the same IndlaesBilag call
                // as the end of the add flow.
                using (db_conn conn = new db_conn(this.Name))
                {
                    IndlaesBilag(conn.da, conn.cn);
                }
			}

			else if (e.Tool.Key.ToLower() == "udlæs")
			{
                using (db_conn conn = new db_conn(this.Name))
                {
                    // Calls UdLaesBilag with true, on a connection that is disposed when the call
                    // returns.
                    UdLaesBilag(true, conn.da, conn.cn);
                }
            }

			else if (e.Tool.Key.ToLower() == "book")
			{
                // Without an active row in the list grid, posting does nothing.
                if (grid_mps_table_list.ActiveRow != null)
                {
                    // Posting is allowed only at status Bogført, which the "mps_calc_after" button
                    // sets; any other status gets a message.
                    if (_mps_status_enum_crrent == mps_status.Bogført)
                    {
                        // The quantity and item number for the confirmation come from the active
                        // grid row, and the quantity is shown with GlobalVar.use_decimals_format.
                        decimal qty = 0;
                        decimal.TryParse(grid_mps_table_list.ActiveRow.Cells["quantity"].Value.ToString(), out qty);
                        string item_number = grid_mps_table_list.ActiveRow.Cells["item_number"].Value.ToString();
                        // Only Yes starts the posting. No leaves the order unchanged.
                        if (MessageBoxLandaroUtil.Show("Færdigmelding", "Vil du færdigmelde " + item_number + Environment.NewLine + "Antal: " + qty.ToString(GlobalVar.use_decimals_format) + "?", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                        {
                            _head_list = new List<Landaro.Utilities.Enities.mps_class.mps_table>();
                            _line_list = new List<Landaro.Utilities.Enities.mps_class.mps_line>();

                            // Head and lines are converted from the loaded detail datasets
                            // _ds_head and _ds_lines, not from the list grid, so they reflect the
                            // order open in the detail tab.
                            _head_list = list_converter.make_mps_table_list_from_table(_ds_head.Tables[_head_table_name]);
                            _line_list = list_converter.make_mps_line_list_from_table(_ds_lines.Tables[_line_table_name]);

                            int mps_nr = 0; // mps nr

                            // Posting needs exactly one loaded head and at least one component
                            // line; otherwise nothing happens and no message is shown.
                            if (_head_list.Count() == 1 && _line_list.Count() > 0)
                            {
                                // annex_no, the order number, is used only in the final popup
                                // text.
                                mps_nr = _head_list[0].annex_no;

                                // errList is filled by mps_finish with the messages shown when
                                // posting fails.
                                List<string> errList = new List<string>();
                                List<string> errList2 = new List<string>();

                                int count_String = 0;
                                // Receives the posted number from mps_finish through ref, and is
                                // used in the popup and in the linked lines' notes.
                                int mps_bogført_nr = 0;

                                // On success mps_bogført_nr holds the posted number used in the
                                // order-line notes; on failure errList is shown below.
                                if (module_functions.mps_finish(_head_list, _line_list, ref count_String, ref mps_bogført_nr, ref errList, ref errList2, true))
                                {
                                    // A new connection is opened after posting for the stock
                                    // recalculation, the linked line updates and the reload.
                                    using (db_conn conn = new db_conn(this.Name))
                                    {
                                        // The finished item and every component have their stock
                                        // totals recalculated, because posting changed all of
                                        // them.
                                        module_functions.update_invensum_from_inven_transactions_one_product(_head_list[0].item_number, conn.da, conn.cn, true);
                                        // Every component line is recalculated too, including
                                        // lines for the same item, each time it appears.
                                        foreach (Landaro.Utilities.Enities.mps_class.mps_line o1 in _line_list)
                                        {
                                            string item_n1 = o1.item_number;
                                            module_functions.update_invensum_from_inven_transactions_one_product(item_n1, conn.da, conn.cn, true);
                                        }

                                        // kan opdatere salg og arb ordre sin kostprisline
                                        MPSCreatedFrom createdfrom = MPSCreatedFrom.MpsPlan;
                                        // Orders without created_from count as created from the
                                        // plan and touch no sales or work-order line.
                                        if (_head_list[0].created_from.HasValue)
                                        {
                                            // The stored integer is cast straight to
                                            // MPSCreatedFrom.
                                            createdfrom = (MPSCreatedFrom)_head_list[0].created_from.Value;
                                        }
                                        else
                                            createdfrom = MPSCreatedFrom.MpsPlan;

                                        // Only orders made from a sales line or a work order have
                                        // a linked line to update. All other origins go straight
                                        // to the popup and reload.
                                        if (createdfrom == MPSCreatedFrom.KredsegenskabsSalg || createdfrom == MPSCreatedFrom.ArbejdsOrdre)
                                        {
                                            DataTable dt_fa = new DataTable();

                                            // Defaults of 0 and empty strings keep the positive-id
                                            // check below false when the head's fields are null.
                                            int Company_NoInt = 0;
                                            int hvd_id = 0;
                                            int hvd_id_tmp = 0;
                                            int ordre_nr = 0;
                                            long identification_id = 0;
                                            string batchkode = "";
                                            string serialenr = "";

                                            // hvd_id, hvd_id_tmp and ordre_nr are parsed from
                                            // their string form. A null or unparsable value leaves
                                            // 0.
                                            if (_head_list[0].hvd_id != null) { _head_list[0].hvd_id.ToString(); int.TryParse(_head_list[0].hvd_id.ToString(), out hvd_id); }
                                            if (_head_list[0].hvd_id_tmp != null) { _head_list[0].hvd_id_tmp.ToString(); int.TryParse(_head_list[0].hvd_id_tmp.ToString(), out hvd_id_tmp); }
                                            if (_head_list[0].ordre_nr != null) { _head_list[0].ordre_nr.ToString(); int.TryParse(_head_list[0].ordre_nr.ToString(), out ordre_nr); }

                                            // Null batch and serial values become empty strings,
                                            // so the later tests against "" work.
                                            if (_head_list[0].batch_number != null) batchkode = _head_list[0].batch_number;
                                            if (_head_list[0].serial_number != null) serialenr = _head_list[0].serial_number;

                                            // The linked line is changed only when both the head
                                            // id and the temporary line id are positive.
                                            if (hvd_id > 0 && hvd_id_tmp > 0)
                                            {
                                                // Sales-line origin: the temporary sales line is
                                                // read by hvd_id_tmp.
                                                if (createdfrom == MPSCreatedFrom.KredsegenskabsSalg)
                                                {
                                                    dt_fa = new DataTable();
                                                    // Reads the temporary sales line whose id is
                                                    // hvd_id_tmp. Any row count other than one skips the
                                                    // update.
                                                    dt_fa = db_salgsbilag_func.get_faklin_tmp_by_id(hvd_id_tmp, conn.da);
                                                    if (dt_fa.Rows.Count == 1)
                                                    {
                                                        // The "P|" prefix and the "MPS:<number>:<-Done->"
                                                        // note mark the linked sales line as fulfilled by
                                                        // this posted order.
                                                        dt_fa.Rows[0]["EkspNr"] = "P|" + mps_bogført_nr.ToString();
                                                        // With posted number 42 the note becomes
                                                        // "MPS:42:<-Done->" and EkspNr becomes "P|42".
                                                        dt_fa.Rows[0]["note"] = "MPS:" + mps_bogført_nr.ToString() + ":<-Done->";

                                                        // The order's batch and serial numbers are copied
                                                        // onto the sales line.
                                                        dt_fa.Rows[0]["batch_number"] = batchkode;
                                                        dt_fa.Rows[0]["serial_number"] = serialenr;
                                                        // AcceptChanges runs before DoUpdate_WOC, so the
                                                        // update must write row 0 by its "id" key itself
                                                        // rather than by row state.
                                                        dt_fa.AcceptChanges();
                                                        int retInt = ToolLib.DbFunctionsAll.DoUpdate_WOC(dt_fa, 0, 1, true, "id", conn.cn);

                                                        // For sales lines the stock line is updated when
                                                        // there is a batch or a serial number; for work
                                                        // orders below only a batch number triggers it.
                                                        if (batchkode != "" || serialenr != "")
                                                        {
                                                            identification_id = 0;
                                                            // The sales line's identification_id points to its
                                                            // own stock line. A value of 0 or less skips that
                                                            // update.
                                                            if (dt_fa.Rows[0]["identification_id"] != null) long.TryParse(dt_fa.Rows[0]["identification_id"].ToString(), out identification_id);
                                                            if (identification_id > 0)
                                                            {
                                                                DataTable dt_invenlines = new DataTable();
                                                                // Reads stock lines by identification_id, through
                                                                // the same DAL used for the MPS stock lines.
                                                                dt_invenlines = db_inven_transactions_func.get_inven_transactions_by_identification_id(conn.da, identification_id);
                                                                // The stock line is changed only when the
                                                                // identification id matches exactly one row.
                                                                if (dt_invenlines.Rows.Count == 1)
                                                                {
                                                                    // Copies the order's batch and serial numbers onto
                                                                    // that stock line as well.
                                                                    dt_invenlines.Rows[0]["batch_number"] = batchkode;
                                                                    dt_invenlines.Rows[0]["serial_number"] = serialenr;
                                                                    dt_invenlines.AcceptChanges();
                                                                    int retInt_1 = ToolLib.DbFunctionsAll.DoUpdate_WOC(dt_invenlines, 0, 1, true, "id", conn.cn);
                                                                }
                                                            }
                                                        }
                                                    }
                                                    // The cost price notice is shown only when
                                                    // _show_message_so_wo_update is set, and it names
                                                    // the order's ordre_nr.
                                                    if (_show_message_so_wo_update)
                                                        MessageBoxLandaroUtil.Show("Information", "Kostpris bør opdateres på tilhørende salgslinje [" + SystemEnums.GetDescription(createdfrom) + "] med nummer " + _head_list[0].ordre_nr);
                                                }
                                                else if (createdfrom == MPSCreatedFrom.ArbejdsOrdre)
                                                {
                                                    dt_fa = new DataTable();
                                                    // Work-order origin: the temporary work-order line
                                                    // is read by hvd_id_tmp, with the same exactly-one
                                                    // rule.
                                                    dt_fa = db_work_order_func.get_opglin_tmp_by_id(hvd_id_tmp, conn.da);
                                                    if (dt_fa.Rows.Count == 1)
                                                    {
                                                        // The same "P|<number>" and "MPS:<number>:<-Done->"
                                                        // marks as for sales lines.
                                                        dt_fa.Rows[0]["EkspNr"] = "P|" + mps_bogført_nr.ToString();
                                                        dt_fa.Rows[0]["note"] = "MPS:" + mps_bogført_nr.ToString() + ":<-Done->";
                                                        dt_fa.Rows[0]["batch_number"] = batchkode;
                                                        dt_fa.Rows[0]["serial_number"] = serialenr;
                                                        dt_fa.AcceptChanges();

                                                        // Writes the work-order line by its "id" key after
                                                        // AcceptChanges, as in the sales branch.
                                                        int retInt = ToolLib.DbFunctionsAll.DoUpdate_WOC(dt_fa, 0, 1, true, "id", conn.cn);

                                                        if (batchkode != "")
                                                        {
                                                            identification_id = 0;
                                                            if (dt_fa.Rows[0]["identification_id"] != null) long.TryParse(dt_fa.Rows[0]["identification_id"].ToString(), out identification_id);
                                                            if (identification_id > 0)
                                                            {
                                                                DataTable dt_invenlines = new DataTable();
                                                                dt_invenlines = db_inven_transactions_func.get_inven_transactions_by_identification_id(conn.da, identification_id);
                                                                if (dt_invenlines.Rows.Count == 1)
                                                                {
                                                                    dt_invenlines.Rows[0]["batch_number"] = batchkode;
                                                                    dt_invenlines.Rows[0]["serial_number"] = serialenr;
                                                                    dt_invenlines.AcceptChanges();
                                                                    int retInt_1 = ToolLib.DbFunctionsAll.DoUpdate_WOC(dt_invenlines, 0, 1, true, "id", conn.cn);
                                                                }
                                                            }
                                                        }
                                                        // Same optional notice, here for the linked
                                                        // work-order line.
                                                        if (_show_message_so_wo_update)
                                                            MessageBoxLandaroUtil.Show("Information", "Kostpris bør opdateres på tilhørende arbejdsordrelinje [" + SystemEnums.GetDescription(createdfrom) + "]  med nummer " + _head_list[0].ordre_nr);
                                                    }
                                                }
                                            }
                                        }

                                        // A null quantity leaves -1, which then appears in the
                                        // popup text.
                                        decimal qty2 = -1m;
                                        if (_head_list[0].quantity != null) decimal.TryParse(_head_list[0].quantity.ToString(), out qty2);

                                        // The desktop alert shows the order number, item and
                                        // quantity with a 300 by 200 size, keyed by "MPS" plus the
                                        // posted number.
                                        MessageBoxLandaro_popup.Show(ultraDesktopAlert1, "MPS bogføring", "MPS nr.:(" + mps_nr + ")  Vare nr.:" + _head_list[0].item_number + Environment.NewLine + "Antal:" + qty2.ToString(GlobalVar.use_decimals_format) + Environment.NewLine + "er afsluttet", "Bogført MPS nr. " + mps_bogført_nr, "MPS" + mps_bogført_nr, new Size(300, 200));
                                        // After posting the toolbar is enabled, the detail tab
                                        // disabled and the list tab selected before the reload.
                                        ultraToolbarsManager1.Enabled = true;
                                        mcTab.Tabs[0].Enabled = true;
                                        mcTab.Tabs[1].Enabled = false;
                                        mcTab.SelectedTab = this.mcTab.Tabs[0];
                                        this.mcTab.ActiveTab = this.mcTab.Tabs[0];
                                        // A wait form covers the reload of head data and the list,
                                        // and is closed and disposed after get_data_list returns.
                                        _runWaitForm = new CWaitFormSmall();
                                        _runWaitForm.Show();
                                        _runWaitForm.Apptext(Application.ProductName, "Version: " + Application.ProductVersion + " ... " + ToolLib.MyAssemblyInfo.Copyright, 50);
                                        _runWaitForm.settext1("Indlæser.. [ Salgsmodul ]..", 50);
                                        int pos1 = -1;
                                        // The grid position is kept only when the list has more
                                        // than one row; otherwise the reload starts with no saved
                                        // position.
                                        if (grid_mps_table_list.Rows.Count > 1)
                                            if (grid_mps_table_list.ActiveRow != null) pos1 = grid_mps_table_list.ActiveRow.VisibleIndex;
                                        // The title shows whether the form is working on the
                                        // archive.
                                        if (_is_archive) this.Text = "(Produktion - Arkiv -) ";
                                        else if (!_is_archive) this.Text = "(Produktion) ";
                                        // get_data runs before get_data_list, which is given the
                                        // saved row position or -1.
                                        get_data(conn.da);
                                        get_data_list(pos1,conn.da);
                                        _runWaitForm.settext1("Indlæser.. Succesfuldt..  [ 'ok' ]", 500);
                                        _runWaitForm.CloseWaitForm(200);
                                        _runWaitForm.Dispose();
                                    }
                                }
                                else
                                {
                                    // mps_finish returned false. Its errors are shown if there are
                                    // any, otherwise a general message.
                                    if (errList.Count() > 0)
                                    {
                                        // Several errors are stepped through one by one with
                                        // custom captions. A single error gets a plain OK message.
                                        if (errList.Count() > 1)
                                        {
                                            // The Yes and No buttons get custom captions for
                                            // stepping through errors. These captions stay set
                                            // until nulstil_caption runs below.
                                            MessageBoxButton_caption_Landaro mbarka = new MessageBoxButton_caption_Landaro(); 
                                            mbarka.use_MessageBoxButtonYes_caption = true;
                                            mbarka.MessageBoxButtonYes_caption = "Vis næste meddelse";
                                            mbarka.MessageBoxButtonNo_caption = "Vis ikke flere meddelser";

                                            bool e1 = false;
                                            int l=0;
                                            // Errors are shown one at a time; the loop ends when
                                            // the user clicks No or the last error has been shown.
                                            while (!e1)
                                            {
                                                // l is 1-based for display and indexes errList[l -
                                                // 1]. With three errors and Yes twice, errors 1, 2
                                                // and 3 are shown, then l == 3 ends the loop.
                                                l++;
                                                DialogResult _dialogResult = MessageBoxLandaroUtil.Show_caption("Fejlmeddelser!", "Bogføringfejl: " + l + " af " + errList.Count() + "\n\n" + errList[l-1], MessageBoxButtons.YesNo, MessageBoxIcon.Question, mbarka);
                                                if (_dialogResult == DialogResult.No)
                                                {
                                                    e1 = true;
                                                }
                                                if (l == errList.Count())
                                                    e1 = true;
                                            }

                                            // Resets the custom button captions, since
                                            // use_MessageBoxButtonYes_caption was set true above.
                                            if (mbarka.use_MessageBoxButtonYes_caption)
                                                MessageBoxLandaroUtil.nulstil_caption();
                                        }
                                        else
                                            MessageBoxLandaroUtil.Show("Fejlmeddelser!", "Bogføringfejl:\n\n" + errList[0], MessageBoxButtons.OK, MessageBoxIcon.Information);
                                    }
                                    else
                                        MessageBoxLandaroUtil.Show("Fejlmeddelser!", "Der opstod en fejl under bogføringen, kladden blev IKKE bogført", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                }
                            }
                        }

                    }
                    else if (_mps_status_enum_crrent != mps_status.Bogført)
                    {
                        // The message names the required status through its description.
                        MessageBoxLandaroUtil.Show("Fejlmeddelser!", "Produktion skal have status " + SystemEnums.GetDescription(mps_status.Bogført) + " før bogføringen", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                }
			}

			else if (e.Tool.Key.ToLower() == "delline")
			{
				// Deletion is handled entirely by delete_order_head.
				delete_order_head();
			}

			else if (e.Tool.Key.ToLower() == "refresh")
			{
                    // tjek der om vi stadig findes i listen
                    using (db_conn conn = new db_conn(this.Name))
                    {
                        // The list position is restored only when there is an active row and
                        // exactly one row is selected. Otherwise the list reloads with position
                        // -1.
                        if (grid_mps_table_list.ActiveRow != null && grid_mps_table_list.Selected.Rows.Count == 1)
                        {
                            get_data(conn.da);
                            // ListIndex of the active row is passed so get_data_list can reselect
                            // it after reloading.
                            get_data_list(grid_mps_table_list.ActiveRow.ListIndex,conn.da);
                        }
                        else
                        {
                            get_data(conn.da);
                            get_data_list(-1,conn.da);
                        }
                    }
                
			}

			else if (e.Tool.Key.ToLower() == "exitform")
			{
                // Closes the form and does nothing else first.
                this.Close();
			}

			else if (e.Tool.Key.ToLower() == "print draft")
			{
                
                // Printing needs an active list row, because its id selects the order to print.
                if (grid_mps_table_list.ActiveRow != null)
                {
                    using (db_conn conn = new db_conn(this.Name))
                    {
                        // remove_tmp_row(true) runs before the head is saved, as in the status
                        // buttons.
                        remove_tmp_row(true);
                        this.gb_mps_info.Focus();

                        // The head is saved before printing so the sheet reflects the values just
                        // edited.
                        this._ds_head.AcceptChanges();
                        // _head_list is rebuilt from the just-accepted head table, so it matches
                        // what is written next.
                        _head_list = list_converter.make_mps_table_list_from_table(_ds_head.Tables[_head_table_name]);
                        // Writes head row 0 by its "id" key over conn.cn before printing.
                        int retInt = ToolLib.DbFunctionsAll.DoUpdate_WOC(_ds_head.Tables[_head_table_name], 0, 1, true, "id", conn.cn);

                        int opg_id = 0;
                        // opg_id is the active row's id and stays 0 if the cell cannot be parsed.
                        if (grid_mps_table_list.ActiveRow != null)
                            int.TryParse(grid_mps_table_list.ActiveRow.Cells["id"].Value.ToString(), out opg_id);

                        string delFileName = "";

                        // Report file name passed to report_detail.
                        delFileName = "MpsPrint";

                        // Switches to the detail tab, tab 1, for printing.
                        if (mcTab.SelectedTab.Index != 1)
                        {
                            mcTab.SelectedTab = this.mcTab.Tabs[1];
                            this.mcTab.ActiveTab = this.mcTab.Tabs[1];
                        }

                        // A unique stamp on the form's Tag per print run.
                        this.Tag = tools.UnikFormStamp().ToString(); // tag form uniktid

                        int language_id = 0;

                        bool use_standart = true;

                        // The country is fixed to "dk" and email is empty for both the report
                        // setup and the print call.
                        string country = "dk";
                        string email = "";

                        // The report is set up with ReportType.Salgstilbud and the "MpsPrint" file
                        // name.
                        Landaro.Reports.report_detail _rpt = new Landaro.Reports.report_detail((int?)null, delFileName, (int?)null, (int?)null, (int?)Landaro.Utilities.ReportType.Salgstilbud, country, email, conn.da);

                        bool show_also_mail_print = false;
                        if (LicenseUtils.ModCrm) show_also_mail_print = true;
                        else
                            show_also_mail_print = false;

                        // Mail output is always off for this print, whatever the CRM license says.
                        show_also_mail_print = false; // må ikke landet skrive noget til mail modul

                        PromptPrint _pp = new PromptPrint(show_also_mail_print);
                        // The copy count is preset from the report's num_copies.
                        _pp.tbNumberOfCopies.Value = _rpt.num_copies;
                        DialogResult result1 = _pp.ShowDialog();
                        if (result1 == DialogResult.OK)
                        {
                            // On OK the output type index and copy count from the prompt are
                            // stored globally and used below.
                            GlobalVar.PrintOutputTo = _pp.cbPrintTypeOutput.SelectedIndex;
                            GlobalVar.PrintCopies = (int)_pp.tbNumberOfCopies.Value;
                        }
                        else if (result1 == DialogResult.Cancel)
                        {
                            // Cancel sets both values to -1, which the check below treats as "do
                            // not print".
                            GlobalVar.PrintOutputTo = -1;
                            GlobalVar.PrintCopies = -1;
                        }
                        else
                        {
                            // Any result other than OK or Cancel prints one copy to output 0.
                            GlobalVar.PrintOutputTo = 0;
                            GlobalVar.PrintCopies = 1;
                        }
                        _pp.Dispose();

                        // files_to_mail is reset to an empty list for each print run.
                        GlobalVar.files_to_mail = new List<string>();

                        if (GlobalVar.PrintOutputTo > -1)
                        {
                            // The chosen copy count replaces the report's default before printing.
                            _rpt.num_copies = GlobalVar.PrintCopies;

                            // The sheet is printed with status Planlagt passed in, whatever the
                            // order's real status is.
                            if (report_print.print_mps_print(_rpt, opg_id, (int)mps_status.Planlagt, country, _is_archive, false, conn.da))
                            {
                                // ok
                            }
                        }
                    }
                }
            }

            else if (e.Tool.Key.ToLower() == "documents")
            {
                // Placeholder: the key only shows an information message.
                MessageBoxLandaroUtil.Show("Information!", "Denne funktion kommer i kommende version af Landaro Business+", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }

            else if (e.Tool.Key.ToLower() == "mps_calc_before")
            {
                // The status buttons act only when _head_list holds exactly one loaded head.
                // Otherwise they do nothing and show no message.
                if (_head_list != null)
                {
                    if (_head_list.Count() == 1)
                    {
                        // Each status button calls remove_tmp_row(true) before changing the head.
                        remove_tmp_row(true);

                        mps_status _status1 = 0;
                        int result1 = 0;

                        // The value set here is replaced right after by the status parsed from the
                        // head.
                        _status1 = mps_status.Ikke_påbegyndt;
                        // Only TryParse runs whatever the null check says; a null status gives an
                        // empty string, so result1 stays 0.
                        if (_head_list[0].mps_status != null) _status1.ToString(); int.TryParse(_head_list[0].mps_status.ToString(), out result1);
                        // The parsed integer is cast back to mps_status. An unparsable or null
                        // status gives 0.
                        _status1 = (mps_status)result1;
                        // Status moves only forward: this button has an effect only when the
                        // current status is at or below its target, so a later status is never
                        // lowered here.
                        if ((int)_status1 <= (int)mps_status.Ikke_påbegyndt)
                        {
                            _status1 = mps_status.Ikke_påbegyndt;

                            // The new status is set on _head_list, on the DataTable row and on
                            // _mps_status_enum_crrent, so the list, the table and the field agree.
                            _head_list[0].mps_status = (int)_status1;
                            // The selected row is found through the binding source, so the update
                            // writes the head currently shown in the detail tab.
                            DataRow rnm = ((DataRowView)_bs_head.Current).Row;
                            // The row index in the table is looked up from the binding source's
                            // current row, not assumed to be 0.
                            int selectedRow = this._ds_head.Tables[_head_table_name].Rows.IndexOf(rnm);
                            this._ds_head.Tables[_head_table_name].Rows[selectedRow]["mps_status"] = (int)_status1;
                            this._ds_head.Tables[_head_table_name].Rows[selectedRow]["m_date"] = DateTime.Today;
                            // Each status change also records the change date and the employee in
                            // m_date and m_by.
                            this._ds_head.Tables[_head_table_name].Rows[selectedRow]["m_by"] = GlobalVar._CurrentMedarbejderId;
                            // AcceptChanges runs before DoUpdate, so DoUpdate must write the given
                            // row index itself and not rely on row state.
                            this._ds_head.AcceptChanges();
                            // Unlike the add and print paths, the status buttons call DoUpdate
                            // without the form's db_conn.
                            int success = ToolLib.DbFunctionsAll.DoUpdate(this._ds_head.Tables[_head_table_name], selectedRow, 1, true, "id");
                            _head_list[0].mps_status = (int)_status1;
                            // The "book" branch checks this field, so it must follow every status
                            // change.
                            _mps_status_enum_crrent = _status1;
                        }
                    }
                }
            }
            else if (e.Tool.Key.ToLower() == "mps_plan")
            {
                // Same steps as the previous button, with Planlagt as the target status.
                if (_head_list != null)
                {
                    if (_head_list.Count() == 1)
                    {
                        remove_tmp_row(true);

                        mps_status _status1 = 0;
                        int result1 = 0;

                        _status1 = mps_status.Planlagt;
                        if (_head_list[0].mps_status != null) _status1.ToString(); int.TryParse(_head_list[0].mps_status.ToString(), out result1);
                        _status1 = (mps_status)result1;
                        // A status already above Planlagt is left unchanged.
                        if ((int)_status1 <= (int)mps_status.Planlagt)
                        {
                            _status1 = mps_status.Planlagt;

                            _head_list[0].mps_status = (int)_status1;

                            DataRow rnm = ((DataRowView)_bs_head.Current).Row;
                            int selectedRow = this._ds_head.Tables[_head_table_name].Rows.IndexOf(rnm);
                            this._ds_head.Tables[_head_table_name].Rows[selectedRow]["mps_status"] = (int)_status1;
                            this._ds_head.Tables[_head_table_name].Rows[selectedRow]["m_date"] = DateTime.Today;
                            this._ds_head.Tables[_head_table_name].Rows[selectedRow]["m_by"] = GlobalVar._CurrentMedarbejderId;
                            this._ds_head.AcceptChanges();
                            int success = ToolLib.DbFunctionsAll.DoUpdate(this._ds_head.Tables[_head_table_name], selectedRow, 1, true, "id");
                            _head_list[0].mps_status = (int)_status1;
                            // The "book" branch will now see Planlagt.
                            _mps_status_enum_crrent = _status1;

                        }
                    }
                }
            }

            else if (e.Tool.Key.ToLower() == "mps_go")
            {
                // Same steps again, with Igangværende as the target status.
                if (_head_list != null)
                {
                    if (_head_list.Count() == 1)
                    {
                        remove_tmp_row(true);

                        mps_status _status1 = 0;
                        int result1 = 0;

                        _status1 = mps_status.Igangværende;
                        if (_head_list[0].mps_status != null) _status1.ToString(); int.TryParse(_head_list[0].mps_status.ToString(), out result1);
                        _status1 = (mps_status)result1;
                        // Statuses above Igangværende are left unchanged.
                        if ((int)_status1 <= (int)mps_status.Igangværende)
                        {

                            _status1 = mps_status.Igangværende;

                            _head_list[0].mps_status = (int)_status1;

                            DataRow rnm = ((DataRowView)_bs_head.Current).Row;
                            int selectedRow = this._ds_head.Tables[_head_table_name].Rows.IndexOf(rnm);
                            this._ds_head.Tables[_head_table_name].Rows[selectedRow]["mps_status"] = (int)_status1;
                            this._ds_head.Tables[_head_table_name].Rows[selectedRow]["m_date"] = DateTime.Today;
                            this._ds_head.Tables[_head_table_name].Rows[selectedRow]["m_by"] = GlobalVar._CurrentMedarbejderId;
                            this._ds_head.AcceptChanges();
                            int success = ToolLib.DbFunctionsAll.DoUpdate(this._ds_head.Tables[_head_table_name], selectedRow, 1, true, "id");
                            _head_list[0].mps_status = (int)_status1;
                            // The "book" branch will now see Igangværende.
                            _mps_status_enum_crrent = _status1;
                        }
                    }
                }
            }


            else if (e.Tool.Key.ToLower() == "mps_done")
            {
                // Færdigmeldt also fills quantity_finish from the ordered quantity.
                if (_head_list != null)
                {
                    if (_head_list.Count() == 1)
                    {
                        remove_tmp_row(true);

                        mps_status _status1 = 0;
                        int result1 = 0;

                        _status1 = mps_status.Færdigmeldt;
                        if (_head_list[0].mps_status != null) _status1.ToString(); int.TryParse(_head_list[0].mps_status.ToString(), out result1);
                        _status1 = (mps_status)result1;
                        if ((int)_status1 <= (int)mps_status.Færdigmeldt)
                        {
                            decimal qD = 0m;
                            // A null quantity leaves qD at 0, so quantity_finish becomes 0.
                            if (_head_list[0].quantity != null) decimal.TryParse(_head_list[0].quantity.ToString(), out qD);

                            // Finishing copies the ordered quantity into quantity_finish, so
                            // partial finishing is not recorded here.
                            _head_list[0].quantity_finish = qD;

                            _status1 = mps_status.Færdigmeldt;

                            _head_list[0].mps_status = (int)_status1;
                            DataRow rnm = ((DataRowView)_bs_head.Current).Row;
                            int selectedRow = this._ds_head.Tables[_head_table_name].Rows.IndexOf(rnm);
                            // quantity_finish is written to the DataTable row together with the
                            // new status, so both reach the database in one update.
                            this._ds_head.Tables[_head_table_name].Rows[selectedRow]["quantity_finish"] = qD;
                            this._ds_head.Tables[_head_table_name].Rows[selectedRow]["mps_status"] = (int)_status1;
                            this._ds_head.Tables[_head_table_name].Rows[selectedRow]["m_date"] = DateTime.Today;
                            this._ds_head.Tables[_head_table_name].Rows[selectedRow]["m_by"] = GlobalVar._CurrentMedarbejderId;
                            this._ds_head.AcceptChanges();
                            int success = ToolLib.DbFunctionsAll.DoUpdate(this._ds_head.Tables[_head_table_name], selectedRow, 1, true, "id");
                            _head_list[0].mps_status = (int)_status1;
                            // The "book" branch will now see Færdigmeldt.
                            _mps_status_enum_crrent = _status1;
                        }
                    }
                }
            }

            else if (e.Tool.Key.ToLower() == "mps_calc_after")
            {
                // Bogført is the status "book" requires. This button also fills quantity_done.
                if (_head_list != null)
                {
                    if (_head_list.Count() == 1)
                    {
                        remove_tmp_row(true);

                        mps_status _status1 = 0;
                        int result1 = 0;

                        _status1 = mps_status.Bogført;
                        if (_head_list[0].mps_status != null) _status1.ToString(); int.TryParse(_head_list[0].mps_status.ToString(), out result1);
                        _status1 = (mps_status)result1;

                        // Any current status at or below Bogført is raised to it, and statuses
                        // beyond it are left unchanged.
                        if ((int)_status1 <= (int)mps_status.Bogført)
                        {
                            decimal qD = 0m;
                            // A null quantity gives 0 for both quantity_finish and quantity_done.
                            if (_head_list[0].quantity != null) decimal.TryParse(_head_list[0].quantity.ToString(), out qD);

                            // At Bogført both quantity_finish and quantity_done are set to the
                            // ordered quantity.
                            _head_list[0].quantity_finish = qD;
                            _head_list[0].quantity_done = qD;

                            _status1 = mps_status.Bogført;

                            _head_list[0].mps_status = (int)_status1;
                            DataRow rnm = ((DataRowView)_bs_head.Current).Row;
                            int selectedRow = this._ds_head.Tables[_head_table_name].Rows.IndexOf(rnm);
                            this._ds_head.Tables[_head_table_name].Rows[selectedRow]["quantity_finish"] = qD;
                            // Both quantities and the status are written in one row update.
                            this._ds_head.Tables[_head_table_name].Rows[selectedRow]["quantity_done"] = qD;
                            this._ds_head.Tables[_head_table_name].Rows[selectedRow]["mps_status"] = (int)_status1;
                            this._ds_head.Tables[_head_table_name].Rows[selectedRow]["m_date"] = DateTime.Today;
                            this._ds_head.Tables[_head_table_name].Rows[selectedRow]["m_by"] = GlobalVar._CurrentMedarbejderId;
                            this._ds_head.AcceptChanges();
                            int success = ToolLib.DbFunctionsAll.DoUpdate(this._ds_head.Tables[_head_table_name], selectedRow, 1, true, "id");
                            _head_list[0].mps_status = (int)_status1;
                            // After this the "book" key accepts the order for posting.
                            _mps_status_enum_crrent = _status1;
                        }
                    }
                }
            }

            else if (e.Tool.Key.ToLower() == "mps_status_back")
            {
                // Archived orders cannot have their status lowered.
                if (!_is_archive)
                {
                    if (_head_list != null)
                    {
                        if (_head_list.Count() == 1)
                        {
                            remove_tmp_row(true);

                            mps_status _status1 = 0;
                            int result1 = 0;

                            // The value set here is overwritten by the status parsed from the head
                            // on the next line.
                            _status1 = mps_status.Bogført;
                            if (_head_list[0].mps_status != null) _status1.ToString(); int.TryParse(_head_list[0].mps_status.ToString(), out result1);
                            _status1 = (mps_status)result1;

                            // Status 0 is the lowest and cannot be lowered; any higher status
                            // opens the prompt.
                            if ((int)_status1 > 0)
                            {
                                // The prompt offers only statuses lower than the current one.
                                mps_status_back_prompt _psf = new mps_status_back_prompt();

                                DataTable dt = new DataTable();
                                // The enum table provides the "id", "ID" and "Description" columns
                                // that the filter, the sort and the combo box below use.
                                dt = SystemEnums.EnumToDataTable(_status1.GetType());

                                // Rows are deleted from the end backwards so deleting does not
                                // shift the rows still to be checked; statuses at or above the
                                // current one are removed.
                                for (int i = dt.Rows.Count - 1; i >= 0; i--)
                                {
                                    DataRow dr = dt.Rows[i];
                                    // For example, with current status 3 the rows with id 3 and
                                    // above are deleted, leaving 0, 1 and 2 to choose from.
                                    if ((int)dr["id"] >= result1) dr.Delete();
                                }

                                // The view is sorted descending so the nearest lower status is at
                                // the top, and ToTable drops the deleted rows.
                                DataView dv = new DataView(dt);
                                dv.Sort = "ID DESC";
                                dt = dv.ToTable();
                                dt.AcceptChanges();

                                // The combo box shows each status's Description and returns its ID
                                // as the value.
                                _psf.cb_mps_status.DataSource = dt;
                                _psf.cb_mps_status.DisplayMember = "Description";
                                _psf.cb_mps_status.ValueMember = "ID";

                                // The default choice is one step down, e.g. from 3 to 2; this
                                // assumes the status values are consecutive integers.
                                _psf.cb_mps_status.Value = result1 - 1;

                                // The label shows the current status by its enum description.
                                _psf.l_mps_status_now.Text = "Nuværende status (" + SystemEnums.GetDescription(_mps_status_enum_crrent) + ")";


                                // Prompt
                                DialogResult result = _psf.ShowDialog();
                                if (result == DialogResult.OK)
                                {
                                    mps_status new_Status = 0;
                                    int value_new_status = 0;
                                    // A null selection changes nothing.
                                    if (_psf.cb_mps_status.Value != null)
                                    {
                                        int.TryParse(_psf.cb_mps_status.Value.ToString(), out value_new_status);
                                        new_Status = (mps_status)value_new_status;
                                        // Only a strictly lower status is saved, so picking the
                                        // current one does nothing.
                                        if ((int)new_Status < (int)_status1)
                                        {
                                            DataRow rnm = ((DataRowView)_bs_head.Current).Row;
                                            int selectedRow = this._ds_head.Tables[_head_table_name].Rows.IndexOf(rnm);
                                            // Moving back below Færdigmeldt clears quantity_finish
                                            // and below Bogført clears quantity_done, the reverse
                                            // of the forward buttons.
                                            if ((int)new_Status < (int)mps_status.Færdigmeldt) this._ds_head.Tables[_head_table_name].Rows[selectedRow]["quantity_finish"] = 0.00m;
                                            // Going back below Bogført clears quantity_done, and
                                            // below Færdigmeldt also clears quantity_finish. For
                                            // example, Bogført back to Planlagt clears both.
                                            if ((int)new_Status < (int)mps_status.Bogført) this._ds_head.Tables[_head_table_name].Rows[selectedRow]["quantity_done"] = 0.00m;
                                            this._ds_head.Tables[_head_table_name].Rows[selectedRow]["mps_status"] = (int)new_Status;
                                            this._ds_head.Tables[_head_table_name].Rows[selectedRow]["m_date"] = DateTime.Today;
                                            this._ds_head.Tables[_head_table_name].Rows[selectedRow]["m_by"] = GlobalVar._CurrentMedarbejderId;
                                            this._ds_head.AcceptChanges();

                                            // Here _head_list and _mps_status_enum_crrent are
                                            // updated before the database write, the reverse of
                                            // the order in the forward buttons.
                                            _head_list[0].mps_status = (int)new_Status;
                                            _mps_status_enum_crrent = new_Status;

                                            // The row is written by its "id" key through DoUpdate,
                                            // as in the forward status buttons.
                                            int success = ToolLib.DbFunctionsAll.DoUpdate(this._ds_head.Tables[_head_table_name], selectedRow, 1, true, "id");

                                        }
                                    }
                                }
                                // The prompt is disposed whatever the dialog result.
                                _psf.Dispose();
                            }
                            else
                                MessageBoxLandaroUtil.Show("Fejlmeddelser!", "Produktion status, kan ikke sættes tilbage. Status " + SystemEnums.GetDescription(_mps_status_enum_crrent) + " er laveste status!", MessageBoxButtons.OK, MessageBoxIcon.Information);

                        }
                    }
                }
            }

			else if (e.Tool.Key.ToLower() == "showposter")
			{
                // Placeholder: the key only shows an information message.
                MessageBoxLandaroUtil.Show("Information!", "Denne funktion kommer i kommende version af Landaro Business+", MessageBoxButtons.OK, MessageBoxIcon.Information);

			}

			else if (e.Tool.Key.ToLower() == "search")
			{
                // Placeholder: the key only shows an information message.
                MessageBoxLandaroUtil.Show("Information!", "Denne funktion kommer i kommende version af Landaro Business+", MessageBoxButtons.OK, MessageBoxIcon.Information);
			}

			else if (e.Tool.Key.ToLower() == "localmenu")
			{
				// Toggles the side menu and moves focus to whichever panel is now visible.
				if (this.local_menu_splitter.Collapsed)
				{
					this.local_menu_splitter.Collapsed = false;
                    this.local_menu.Focus();
				}
				else
				{
					this.local_menu_splitter.Collapsed = true;
					this.grid_mps_table_list.Focus();
				}
			}
            else if (e.Tool.Key.ToLower() == "batch_serie_no")
            {
                // The batch/serial dialog needs an active list row and exactly one loaded head.
                if (this.grid_mps_table_list.ActiveRow != null)
                {
                    if (_head_list != null)
                    {
                        if (_head_list.Count() == 1)
                        {
                            // The dialog gets the head's item number and its current batch and
                            // serial strings.
                            string itemNumber = _head_list[0].item_number;
                            string batchNumber = _head_list[0].batch_number;
                            string serialNumber = _head_list[0].serial_number;
                            int qD = 0;
                            // Reading .Value throws if the quantity is null, and the int cast
                            // truncates any fraction.
                            decimal tMp = _head_list[0].quantity.Value;
                            // For example, a quantity of 12.5 is passed as 12.
                            qD = (int)tMp;

                            
                            // The dialog is told it was opened from the production form through
                            // inven_batch_or_seriel_no_from.MpsFrm, together with the archive
                            // flag.
                            batch_serie_no_create bsncob = new batch_serie_no_create(itemNumber, batchNumber, serialNumber, qD, _is_archive, inven_batch_or_seriel_no_from.MpsFrm);
                            
                            DialogResult _dialogResult_bsncob = bsncob.ShowDialog();
                            if (_dialogResult_bsncob == DialogResult.OK)
                            {
                                // On OK only an information message is shown. The head is not
                                // updated here.
                                MessageBoxLandaroUtil.Show("Information!", "batch_serie_no=OK...Denne funktion kommer i kommende version af Landaro Business+", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            }
                            // The dialog is disposed after both OK and cancel.
                            bsncob.Dispose();
                        }
                    }
                }
            }
		}
	}
}
