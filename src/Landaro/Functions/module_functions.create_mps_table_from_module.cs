/*
 * Creates one production order for a product. It looks up the product and, when licensed and
 * enabled, generates batch and serial numbers from counters kept in the product's entrie XML. It
 * then builds a head record with one inventory transaction, and one component line plus one
 * sign-reversed inventory transaction for each component found in the sales line's pick list or
 * the product's assembly list. Apart from the counter update on the product row, nothing is
 * written until the last step. There, under SqlTracking, an annex number is drawn, the head is
 * inserted into mps_table_tmp, the lines go into mps_line_tmp under the head's identity, and the
 * transactions are written. Everything is then committed, or rolled back on any failure.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using System.Linq;
using System.Drawing.Imaging;
using System.Windows.Forms;
using Landaro.DAL;
using Landaro.Parameters;
using Landaro.Utilities;
using Landaro.Utilities.Enities;
using static Landaro.Utilities.Enities.mps_class;
using Landaro.Utilities.Enities.sales_credit;
using Landaro.Utilities.Enities.sales_invoice;
using Landaro.Utilities.Enities.sales_order;
using Landaro.Utilities.Enities.taleblok_lager;
using Landaro.Utilities.Enities.fifo;
using Landaro.Utilities.Enities.calnotor_database;
using Landaro.Utilities.Excel;
using Landaro.Utilities.extended_gets;
using static Landaro.Utilities.inven_transaction;
using Landaro.Utilities.table_entries;
using Help = Landaro.Utilities.Helper;
using GlobalFormLib;

namespace Landaro.Functions
{
    public partial class module_functions
    {
        /// <summary>
        /// Success is the return value true. _quantity sets the head quantity, the multiplier for
        /// every component and the number of serial numbers. A _to_location_id above zero overrides
        /// the product's location. _annex_no is reset to 0 and later receives the drawn number.
        /// error_msg must be a list that can be added to. da is used for the reads and number
        /// series, and cn for the entrie update and the identity read.
        /// </summary>
        public static bool create_mps_table_from_module(String _item_no, decimal _quantity, int _to_location_id, 
            int _order_no, int _hvd_id, int _line_id, String _item_text, MPSCreatedFrom _created_from,
            ref int _annex_no, ref List<String> error_msg, ref String _batch_number, ref List<String> _serie_numbers,
            SqlDataAdapter da, SqlConnection cn, bool show_loader)
        {
            // Sign factor multiplied into each component transaction's quantity and amounts, so
            // components are booked with the opposite sign to the head.
            int tg = -1;
            // Despite its name, this carries the go-ahead between regions. Each region runs only
            // when it is true, resets it, and sets it true again when it finishes. Its final value
            // is returned, so true means success.
            bool _failed = false;
            bool _title_flag = false; 
            _annex_no = 0;
            LagerBatch_SerieNrkoder _item_lager_batch = 0;
            LagerBatch_SerieNrkoder _item_own_serie = 0;
            String _batch_our_number = "";
            String _serie_our_number = "";
            // The decimal constructor with scale 2 makes this 1.00. It is overwritten with
            // _quantity before it is read, and from then on holds the ordered quantity rather than
            // a cost.
            decimal _itemBatchCost = new Decimal(100, 0, 0, false, 2);
            String _str_pro = "MPS: ";
            int tax_code = 0;
            long _identification_id = 0;
            // Product standard cost (StdKost). It stays 0.00 when the column is empty or does not
            // parse.
            decimal cost_price_total = new decimal(0, 0, 0, false, 2);
            InvenTransactions _one_trans_line = new InvenTransactions();
            List<InvenTransactions> _mngTrans = new List<InvenTransactions>();
            mps_table _one_mps_table = new mps_table();
            List<mps_line> _mng_mps_lines = new List<mps_line>();
            List<VareSamle> _varer_to_prod = new List<VareSamle>();
            int prod_status = 0;
            // Running sum of Antal × StdKost over the components. When it is non-zero, it replaces
            // the head's cost price just before the head is inserted.
            decimal cost_price_for_prod = new Decimal(0, 0, 0, false, 2);
            decimal sale_price_for_prod = new Decimal(0, 0, 0, false, 2);

            // The wait form is stored in the class field _runWaitForm. Every later settext1 and
            // close call checks the same flag, so with show_loader false the form is never
            // touched.
            if (show_loader)
            {
                _runWaitForm = new SplashScreen.CWaitFormSmall();
                _runWaitForm.Show();
                _runWaitForm.Apptext(Application.ProductName, "Version: " + Application.ProductVersion + " ... " + ToolLib.MyAssemblyInfo.Copyright);
            }

            //Momsfrie momskoder              
            if (GlobalVar.tax_code_list != null)
            {
                List<tax_code_class.tax_code_data> _tmp_tax_list = new List<tax_code_class.tax_code_data>();
                // Only zero-rate codes of the active company with short code "momsfri" (compared
                // after ToLower) qualify. tax_code is taken only when exactly one matches; none or
                // several leave 0, and that value is stamped on every transaction built here.
                _tmp_tax_list = GlobalVar.tax_code_list.Where(x => x.Company == GlobalVar.ActiveId && x.vat_rate == 0 && x.vat_short_code.ToLower() == "momsfri").ToList();
                if (_tmp_tax_list.Count == 1) tax_code = _tmp_tax_list[0].id;
            }


            DataTable _dt_one_vare = new DataTable();
            // Exactly one product row is required. Zero rows or several rows skip all work, add
            // the not-found message and return false.
            _dt_one_vare = db_products_func.get_product_by_product_no(_item_no, true, da);
            if (_dt_one_vare.Rows.Count == 1)
            {
                prod_status = 0;
                // Loads MPS settings for the active company and current user before the static
                // mps_settings flags and numbering types are read below.
                mps_settings.get_settings(GlobalVar.ActiveId, 0, GlobalVar._CurrentUserId);

                // Once the product exists, both ref outputs are cleared here. _batch_number is
                // filled only after commit. _serie_numbers keeps the numbers generated below even
                // if the later save is rolled back.
                _batch_number = "";
                _serie_numbers = new List<string>();

                // own_production is read only for sales-line calls. A prod_status of 1 later
                // selects the sales pick list as the component source; any other value or origin
                // uses the assembly list.
                if (_created_from == MPSCreatedFrom.SalesLinie)
                {
                    if (_dt_one_vare.Rows[0]["own_production"] != DBNull.Value)
                        int.TryParse(_dt_one_vare.Rows[0]["own_production"].ToString(), out prod_status);
                }

                #region Hent lotter / Sernummer Oplysninger fra vareKartotek
                //Hent lotterSerienummer
                if (LicenseUtils.ModBatchSerie)
                {
                    // Batch and serial numbering needs the batch/serial license. Both codes start
                    // at 0 and take the product's BatchKode and SerieNrKode values when those
                    // columns are not null.
                    _item_lager_batch = 0;
                    _item_own_serie = 0;
                    _item_lager_batch = 0;
                    _item_own_serie = 0;

                    int _tmp_bat_code = 0;
                    if (_dt_one_vare.Rows[0]["BatchKode"] != DBNull.Value)
                    {
                        int.TryParse(_dt_one_vare.Rows[0]["BatchKode"].ToString(), out _tmp_bat_code);
                        _item_lager_batch = (LagerBatch_SerieNrkoder)_tmp_bat_code;
                    }

                    int _tmp_ser_code = 0;
                    if (_dt_one_vare.Rows[0]["SerieNrKode"] != DBNull.Value)
                    {
                        int.TryParse(_dt_one_vare.Rows[0]["SerieNrKode"].ToString(), out _tmp_ser_code);
                        _item_own_serie = (LagerBatch_SerieNrkoder)_tmp_ser_code;
                    }

                    String _tmp_entrie = "";
                    if (_dt_one_vare.Rows[0]["entrie"] != DBNull.Value) _tmp_entrie = _dt_one_vare.Rows[0]["entrie"].ToString();
                    Item_Entrie _table_entrie = new Item_Entrie();
                    // The parsed entrie holds batch_no_counter and serie_no_counter, the next
                    // numbers to hand out. They are written back to the product only when at least
                    // one number was generated.
                    _table_entrie = item_entrie.get_entrie(_tmp_entrie);

                    bool _serie_batch_loct_updated = false;

                    // A batch number is generated only for these four BatchKode values, and only
                    // when both create_own_serie_batch and create_serie_batch_by_create are on.
                    // The counter is raised from 0 to 1 before the settings test, but that bump is
                    // saved only if a number is then made.
                    if (_item_lager_batch == LagerBatch_SerieNrkoder.lokation_lot_serie ||
                        _item_lager_batch == LagerBatch_SerieNrkoder.med_lokation_serie ||
                        _item_lager_batch == LagerBatch_SerieNrkoder.only_batch ||
                        _item_lager_batch == LagerBatch_SerieNrkoder.vareNr_lokation_kampagne_serie)
                    {
                        //Check for 0 
                        if (_table_entrie.batch_no_counter == 0)
                            _table_entrie.batch_no_counter++;

                        if (mps_settings.create_own_serie_batch && mps_settings.create_serie_batch_by_create)
                        {
                            own_batch_no_type _own_batch_type = 0;
                            _own_batch_type = (own_batch_no_type)mps_settings.own_batch_type;
                            if (_own_batch_type == own_batch_no_type.VareNr_Lbnr)
                            {
                                // Example: item "A100" with stored counter 0 is raised to 1, gives
                                // "A100-1", and the counter saved is 2.
                                _batch_our_number = _item_no + "-" + _table_entrie.batch_no_counter;
                                _table_entrie.batch_no_counter++;
                                _serie_batch_loct_updated = true;
                            }
                            else if (_own_batch_type == own_batch_no_type.B_Lbnr_VareNr)
                            {
                                // The same counter with a "B-" prefix. For example, counter 4 on
                                // item "A100" gives "B-A100-4" and leaves 5.
                                _batch_our_number = "B-" + _item_no + "-" + _table_entrie.batch_no_counter;
                                _table_entrie.batch_no_counter++;
                                _serie_batch_loct_updated = true;
                            }
                            else if (_own_batch_type == own_batch_no_type.VareNr_4CifretLBNr)
                            {
                                String _Counter = "";
                                // Counters below 1000 are passed through FillWithZeroLeft with
                                // width 4. From 1000 up the counter is used unchanged, so counter
                                // 1234 gives "A100-1234".
                                if (_table_entrie.batch_no_counter < 1000) _Counter = FillWithZeroLeft(_table_entrie.batch_no_counter.ToString(), 4);
                                else _Counter = _table_entrie.batch_no_counter.ToString();

                                _batch_our_number = _item_no + "-" + _Counter;
                                _table_entrie.batch_no_counter++;
                                _serie_batch_loct_updated = true;
                            }
                            else if (_own_batch_type == own_batch_no_type.B_4CifretLBNr_VareNr)
                            {
                                String _Counter = "";
                                // The same padding rule as the plain four-digit type, placed after
                                // the "B-" prefix and item number.
                                if (_table_entrie.batch_no_counter < 1000) _Counter = FillWithZeroLeft(_table_entrie.batch_no_counter.ToString(), 4);
                                else _Counter = _table_entrie.batch_no_counter.ToString();

                                _batch_our_number = "B-" + _item_no + "-" + _Counter;
                                _table_entrie.batch_no_counter++;
                                _serie_batch_loct_updated = true;
                            }
                        }
                        else _serie_batch_loct_updated = false;
                    }

                    // Serial numbers use the same four codes, tested against SerieNrKode, and the
                    // same two settings. Because both blocks test identical settings, this else
                    // clears the flag only when the batch block could not have set it either.
                    if (_item_own_serie == LagerBatch_SerieNrkoder.lokation_lot_serie ||
                        _item_own_serie == LagerBatch_SerieNrkoder.med_lokation_serie ||
                        _item_own_serie == LagerBatch_SerieNrkoder.only_batch ||
                        _item_own_serie == LagerBatch_SerieNrkoder.vareNr_lokation_kampagne_serie)
                    {
                        if (mps_settings.create_own_serie_batch && mps_settings.create_serie_batch_by_create)
                        {
                            own_serie_no_type _own_serie_type = 0;
                            _own_serie_type = (own_serie_no_type)mps_settings.own_serie_type;

                            //Check for 0 
                            if (_table_entrie.serie_no_counter == 0)
                                _table_entrie.serie_no_counter++;


                            //VareNr & ĺbnr
                            if (_own_serie_type == own_serie_no_type.VareNr_Lsnr)
                            {
                                _serie_our_number = _item_no + "-";
                                int _serie_numbers_count = 0;
                                // One serial number per whole unit. The cast truncates, so 2.7
                                // gives 2 numbers, and zero or a negative quantity gives none. The
                                // flag is still set, so the counter is still saved.
                                _serie_numbers_count = (int)_quantity;
                                for (int i = 0; i < _serie_numbers_count; i++)
                                {
                                    if (_table_entrie.serie_no_counter == 0)
                                        _table_entrie.serie_no_counter++;

                                    // Example: counter 5 and quantity 3 give "A100-5", "A100-6"
                                    // and "A100-7", and leave the counter at 8.
                                    _serie_numbers.Add(_serie_our_number + _table_entrie.serie_no_counter);
                                    _table_entrie.serie_no_counter++;
                                }
                                _serie_batch_loct_updated = true;
                            }
                            else if (_own_serie_type == own_serie_no_type.S_Lsnr_VareNr)
                            {
                                // The same loop with an "S-" prefix, so counter 5 gives
                                // "S-A100-5".
                                _serie_our_number = "S-" + _item_no + "-";
                                int _serie_numbers_count = 0;
                                _serie_numbers_count = (int)_quantity;
                                for (int i = 0; i < _serie_numbers_count; i++)
                                {
                                    if (_table_entrie.serie_no_counter == 0)
                                        _table_entrie.serie_no_counter++;

                                    _serie_numbers.Add(_serie_our_number + _table_entrie.serie_no_counter);
                                    _table_entrie.serie_no_counter++;
                                }
                                _serie_batch_loct_updated = true;
                            }
                            else if (_own_serie_type == own_serie_no_type.VareNr_4CifretSerieNr)
                            {
                                _serie_our_number = _item_no + "-";

                                int _serie_numbers_count = 0;
                                _serie_numbers_count = (int)_quantity;
                                for (int i = 0; i < _serie_numbers_count; i++)
                                {
                                    if (_table_entrie.serie_no_counter == 0)
                                        _table_entrie.serie_no_counter++;

                                    String _Counter = "";
                                    // Each serial counter is padded on its own. Values at 1000 and
                                    // above are used as they are.
                                    if (_table_entrie.serie_no_counter < 1000) _Counter = FillWithZeroLeft(_table_entrie.serie_no_counter.ToString(), 4);
                                    else _Counter = _table_entrie.serie_no_counter.ToString();

                                    _serie_numbers.Add(_serie_our_number + _Counter);
                                    _table_entrie.serie_no_counter++;
                                }
                                _serie_batch_loct_updated = true;
                            }
                            else if (_own_serie_type == own_serie_no_type.S_4CifretSerieNr_VareNr)
                            {
                                _serie_our_number = "S-" + _item_no + "-";

                                int _serie_numbers_count = 0;
                                _serie_numbers_count = (int)_quantity;
                                for (int i = 0; i < _serie_numbers_count; i++)
                                {
                                    if (_table_entrie.serie_no_counter == 0)
                                        _table_entrie.serie_no_counter++;

                                    String _Counter = "";
                                    if (_table_entrie.serie_no_counter < 1000) _Counter = FillWithZeroLeft(_table_entrie.serie_no_counter.ToString(), 4);
                                    else _Counter = _table_entrie.serie_no_counter.ToString();

                                    _serie_numbers.Add(_serie_our_number + _Counter);
                                    _table_entrie.serie_no_counter++;
                                }
                                _serie_batch_loct_updated = true;
                            }
                        }
                        else _serie_batch_loct_updated = false;
                    }

                    //Update
                    if (_serie_batch_loct_updated)
                    {
                        // The updated entrie is serialised back into the product row and saved
                        // through DoUpdate_WOC, keyed on "id" and using cn. This happens before
                        // SqlTracking.StartTrackingOpen is called in the create step.
                        _dt_one_vare.Rows[0]["entrie"] = item_entrie.entrie_to_xml(_table_entrie);
                        int _rtn_vpl_strukt = ToolLib.DbFunctionsAll.DoUpdate_WOC(_dt_one_vare, 0, 1, true, "id", cn);
                    }


                }
                else
                {
                    // Without the license both codes stay 0. No batch or serial numbers are made,
                    // and the ref outputs stay empty.
                    _item_lager_batch = 0;
                    _item_lager_batch = 0;
                    _item_own_serie = 0;
                    _item_own_serie = 0;
                }
                #endregion


                // Head location: the product's Lokation if positive, otherwise the company
                // default. A positive _to_location_id then wins, and without the multi-store
                // license the default overrides both. Example: Lokation 0, default 1 and
                // to-location 5 give 5 with multi-store, and 1 without it.
                int _Company_def_location = inventory_settings.default_location;
                int _item_location = -1;
                if (_dt_one_vare.Rows[0]["Lokation"] != DBNull.Value) int.TryParse(_dt_one_vare.Rows[0]["Lokation"].ToString(), out _item_location);
                if (_item_location <= 0) _item_location = _Company_def_location;

                _mngTrans = new List<InvenTransactions>();
                cost_price_total = new Decimal(0, 0, 0, false, 2);
                if (_dt_one_vare.Rows[0]["StdKost"] != DBNull.Value) Decimal.TryParse(_dt_one_vare.Rows[0]["StdKost"].ToString(), out cost_price_total);

                // From here _itemBatchCost is the ordered quantity. It is used as the head
                // quantity and as the multiplier for every component line and transaction.
                _itemBatchCost = _quantity;

                if (_to_location_id > 0)
                    _item_location = _to_location_id;

                if (!LicenseUtils.ModMultiStore)
                {
                    _item_location = _Company_def_location;
                }


                _annex_no = 0;
                // Set true only so the head region runs. That region clears the flag and sets it
                // again when its objects are built.
                _failed = true;

                #region Opret Hoved Produktion
                if (_failed)
                {
                    _failed = false;


                    String _item_name = "";
                    if (_dt_one_vare.Rows[0]["Navn"] != DBNull.Value)
                        _item_name = _dt_one_vare.Rows[0]["Navn"].ToString();
                    // A non-empty _item_text replaces the product name in the description, name
                    // and posting texts. A null _item_text also passes this test and is used as it
                    // is.
                    String _desc_item_name = _item_text != "" ? _item_text : _item_name;

                    // Identification ids come from the number series through da. The head and its
                    // transaction share this id, and each component later draws a fresh one for
                    // its line and transaction.
                    _identification_id = db_no_serie_func.Get_Next_identification_id(da);

                    if (show_loader) _runWaitForm.settext1("Opretter produktion");
                    _one_mps_table = new mps_table();
                    _one_mps_table.Company = GlobalVar.ActiveId;
                    // Still 0 at this point. The drawn annex number is assigned just before the
                    // head is inserted.
                    _one_mps_table.annex_no = _annex_no;
                    _one_mps_table.locked = false;
                    _one_mps_table.locked_by = "";
                    _one_mps_table.mps_date = DateTime.Today;
                    _one_mps_table.mps_status = 0;
                    _one_mps_table.mps_plan_start_data = DateTime.Today;
                    _one_mps_table.mps_desc = _str_pro + _desc_item_name;
                    _one_mps_table.item_number = _item_no;
                    _one_mps_table.item_name = _desc_item_name;
                    _one_mps_table.quantity = _itemBatchCost;
                    _one_mps_table.quantity_finish = new Decimal(0, 0, 0, false, 2);
                    _one_mps_table.quantity_done = new Decimal(0, 0, 0, false, 2);
                    // This starts as the product StdKost and is replaced by the summed component
                    // cost when that sum is non-zero.
                    _one_mps_table.cost_price = cost_price_total;
                    _one_mps_table.location_id = _item_location;
                    _one_mps_table.Dim = "";
                    _one_mps_table.department = 0;
                    _one_mps_table.hvd_id = _hvd_id;
                    _one_mps_table.hvd_id_tmp = _line_id;
                    _one_mps_table.created_from = (int)_created_from;
                    _one_mps_table.ordre_nr = _order_no;
                    _one_mps_table.batch_number = _batch_our_number;
                    _one_mps_table.identification_id = _identification_id;
                    _one_mps_table.trans_akt = 0;
                    _one_mps_table.c_date = DateTime.Today;
                    _one_mps_table.c_by = GlobalVar._CurrentMedarbejderId;
                    _one_mps_table.m_date = DateTime.Today;
                    _one_mps_table.m_by = GlobalVar._CurrentMedarbejderId;
                    String _serivce_first_no = "";
                    // Serial numbers are joined with "|" in the order generated; for example
                    // "A100-5" and "A100-6" become "A100-5|A100-6". The result is empty when there
                    // are none.
                    if (_serie_numbers.Count() > 0)
                    {
                        int _serie_count = 0;
                        foreach (String item in _serie_numbers)
                        {
                            _serie_count++;
                            if (_serie_count == 1) _serivce_first_no = item;
                            else _serivce_first_no = _serivce_first_no + "|" + item;
                        }
                    }

                    _one_mps_table.serial_number = _serivce_first_no;

                    _failed = true;

                    #region Opret Hoved Produktion transaktion
                    if (_failed)
                    {
                        _failed = false;

                        _one_trans_line = new InvenTransactions();

                        _one_trans_line.Company = GlobalVar.ActiveId;
                        _one_trans_line.trans_date = DateTime.Today;
                        _one_trans_line.item_number = _item_no;
                        _one_trans_line.posting_text = _str_pro + "(V:" + _item_no + " N:" + _desc_item_name + ")";
                        _one_trans_line.location_id = _item_location;
                        // A positive quantity books the head as salg, and zero or a negative
                        // quantity as indkobs_retur. Component transactions use the reverse
                        // pairing. The head is produceret_for and left open, while components are
                        // produceret and closed.
                        _one_trans_line.line_type = _itemBatchCost > 0.00m ? (int)Inven_trans_line_types.salg : (int)Inven_trans_line_types.indkobs_retur;
                        _one_trans_line.line_status = (int)Inven_trans_line_status.produceret_for;
                        _one_trans_line.annex_no = _annex_no;
                        _one_trans_line.currency = GlobalVar.ActiveStdValuta;
                        _one_trans_line.exchange_rate = 100.00m;
                        _one_trans_line.quantity = _itemBatchCost;
                        _one_trans_line.dimension = "";
                        _one_trans_line.serial_number = _serivce_first_no;
                        _one_trans_line.batch_number = _batch_our_number;
                        _one_trans_line.closed = false;
                        // The head transaction keeps the product StdKost. Its amount is quantity ×
                        // StdKost, for example 5 × 20.00 = 100.00. The summed component cost is
                        // applied only to the production head.
                        _one_trans_line.cost_price = cost_price_total;
                        _one_trans_line.sales_price = 0.00m;
                        _one_trans_line.sales_price_rv = 0.00m;
                        _one_trans_line.amount_total = _itemBatchCost * cost_price_total;
                        _one_trans_line.amount_total_rv = _itemBatchCost * cost_price_total;
                        _one_trans_line.vat_code = "";
                        _one_trans_line.vat_amount = 0.00m;
                        _one_trans_line.vat_amount_rv = 0.00m;
                        _one_trans_line.line_discount = 0.00m;
                        _one_trans_line.bottom_discount = 0.00m;
                        _one_trans_line.account = "";
                        _one_trans_line.account_name = "";
                        _one_trans_line.line_action = (int)Line_Action.mps_table;
                        _one_trans_line.trans_akt = 0;
                        _one_trans_line.identification_id = _identification_id;
                        _one_trans_line.c_date = DateTime.Now;
                        _one_trans_line.c_by = GlobalVar._CurrentUserId;
                        _one_trans_line.m_date = DateTime.Now;
                        _one_trans_line.m_by = GlobalVar._CurrentUserId;
                        _one_trans_line.tax_code = tax_code;

                        _mngTrans.Add(_one_trans_line);
                        _failed = true;
                    }
                    #endregion
                }
                #endregion

                #region Opret produktionslinier
                if (_failed)
                {
                    _failed = false;
                    DataTable _dt_varer = new DataTable();
                    // The pick list is used only when the call came from a sales line, prod_status
                    // is 1, the query returns rows and those rows convert to a non-empty list.
                    // Every other case falls back to the product's assembly list.
                    if (_created_from == MPSCreatedFrom.SalesLinie && prod_status == 1)
                    {
                        DataTable _dt = new DataTable();
                        _dt = db_mps_func.get_mps_sales_pick_list(_hvd_id, _line_id, da);
                        if (_dt.Rows.Count > 0)
                        {
                            List<mps_sales_pick_list> _one_line_list = new List<mps_sales_pick_list>();
                            _one_line_list = Help.DataTableToList<mps_sales_pick_list>(_dt);
                            if (_one_line_list.Count() > 0)
                            {
                                // Each pick-list row is copied field by field into a VareSamle, so
                                // both sources feed the same line-building loop.
                                _dt_varer = db_get_empty_tables_func.get_empty_table(da, "VareSamle");
                                foreach (mps_sales_pick_list item in _one_line_list)
                                {
                                    VareSamle _var_line = new VareSamle();
                                    _var_line.Antal = item.Antal;
                                    _var_line.Company = item.Company;
                                    _var_line.Enhed = item.Enhed;
                                    _var_line.LinieNr = item.LinieNr;
                                    _var_line.Navn = item.Navn;
                                    _var_line.SamleVareNr = item.SamleVareNr;
                                    _var_line.StdKost = item.StdKost;
                                    _var_line.StdSalg = item.StdSalg;
                                    _var_line.VareNr = item.VareNr;
                                    _varer_to_prod.Add(_var_line);
                                }
                            }
                            else
                            {
                                _dt_varer = db_assemble_product_func.get_assemble_by_item_no(_item_no, da);
                                _varer_to_prod = Help.DataTableToList<VareSamle>(_dt_varer);
                            }
                        }
                        else
                        {
                            _dt_varer = db_assemble_product_func.get_assemble_by_item_no(_item_no, da);
                            _varer_to_prod = Help.DataTableToList<VareSamle>(_dt_varer);
                        }

                    }
                    else
                    {
                        _dt_varer = db_assemble_product_func.get_assemble_by_item_no(_item_no, da);
                        _varer_to_prod = Help.DataTableToList<VareSamle>(_dt_varer);
                    }



                    _mng_mps_lines = new List<mps_line>();
                    // With an empty component list, no lines or component transactions are built.
                    // The flag is still set true below, so a head-only production is saved.
                    if (_varer_to_prod.Count() > 0)
                    {
                        int _count_vare = 0;
                        cost_price_for_prod = new Decimal(0, 0, 0, false, 2);
                        sale_price_for_prod = new Decimal(0, 0, 0, false, 2);
                        foreach (VareSamle _one_vare in _varer_to_prod)
                        {
                            DataTable _dt_one_vare_line = new DataTable();
                            _dt_one_vare_line = db_products_func.get_product_by_product_no(_one_vare.VareNr, true, da);
                            // Components that do not resolve to exactly one product row are
                            // skipped without a message. _count_vare counts only found components,
                            // so line numbers run 1, 2, 3 without gaps.
                            if (_dt_one_vare_line.Rows.Count == 1)
                            {
                                _count_vare++;

                                if (show_loader) _runWaitForm.settext1("Opretter linjer - [ Behandler Linje " + _count_vare + "/" + _varer_to_prod.Count() + "]..");
                                int _item_type = 0;
                                if (_dt_one_vare_line.Rows[0]["VareType"] != DBNull.Value) int.TryParse(_dt_one_vare_line.Rows[0]["VareType"].ToString(), out _item_type);
                                int _item_location_line = -1;
                                if (_dt_one_vare_line.Rows[0]["Lokation"] != DBNull.Value) int.TryParse(_dt_one_vare_line.Rows[0]["Lokation"].ToString(), out _item_location_line);
                                // A line uses the component's own Lokation or the company default,
                                // and is forced to the default without multi-store.
                                // _to_location_id is not applied to lines.
                                if (_item_location_line <= 0) _item_location_line = _Company_def_location;
                                if (!LicenseUtils.ModMultiStore)
                                {
                                    _item_location_line = _Company_def_location;
                                }

                                _identification_id = db_no_serie_func.Get_Next_identification_id(da);

                                // A null StdKost or StdSalg leaves its sum unchanged. Sums are per
                                // unit of the product because they are not multiplied by the
                                // quantity; for example, Antal 2 at StdKost 3.00 adds 6.00.
                                if (_one_vare.StdKost != null)
                                    cost_price_for_prod = cost_price_for_prod + (decimal)_one_vare.Antal * (decimal)_one_vare.StdKost;

                                if (_one_vare.StdSalg != null)
                                    sale_price_for_prod = sale_price_for_prod + (decimal)_one_vare.Antal * (decimal)_one_vare.StdSalg;


                                mps_line _one_mps_line = new mps_line();
                                _one_mps_line.Company = GlobalVar.ActiveId;
                                _one_mps_line.batch_number = "";
                                _one_mps_line.cost_price = _one_vare.StdKost;
                                _one_mps_line.c_by = GlobalVar._CurrentUserId;
                                _one_mps_line.c_date = DateTime.Today;
                                _one_mps_line.Dim = "";
                                // Left at 0 until the head's identity is known. It is set just
                                // before each line is inserted.
                                _one_mps_line.hvd_id = 0;
                                _one_mps_line.identification_id = _identification_id;
                                _one_mps_line.item_group = 0;
                                _one_mps_line.item_name = _one_vare.Navn;
                                _one_mps_line.item_number = _one_vare.VareNr;
                                _one_mps_line.item_type = _item_type;
                                _one_mps_line.line_no = _count_vare;
                                _one_mps_line.location_id = _item_location_line;
                                _one_mps_line.m_by = GlobalVar._CurrentUserId;
                                _one_mps_line.m_date = DateTime.Today;
                                // The line quantity is the ordered quantity × the per-unit Antal,
                                // for example 5 × 2 = 10. quantity_one keeps the 2.
                                _one_mps_line.quantity = _itemBatchCost * _one_vare.Antal;
                                _one_mps_line.quantity_done = 0.00m;
                                _one_mps_line.quantity_finish = 0.00m;
                                _one_mps_line.quantity_one = _one_vare.Antal;
                                _one_mps_line.quantity_used = 0.00m;
                                _one_mps_line.serial_number = "";
                                _one_mps_line.trans_akt = 0;
                                _mng_mps_lines.Add(_one_mps_line);

                                #region Opretter produktions transaktions linier
                                _one_trans_line = new InvenTransactions();

                                _one_trans_line.Company = GlobalVar.ActiveId;
                                _one_trans_line.trans_date = DateTime.Today;
                                _one_trans_line.item_number = _one_vare.VareNr;
                                _one_trans_line.posting_text = _str_pro + " (V:" + _one_vare.VareNr + " N:" + _one_vare.Navn + ")";
                                // Component transactions post at the head's location
                                // _item_location, not at the line's own location_id.
                                _one_trans_line.location_id = _item_location;
                                _one_trans_line.line_type = _itemBatchCost > 0.00m ? (int)Inven_trans_line_types.indkobs_retur : (int)Inven_trans_line_types.salg;
                                _one_trans_line.line_status = (int)Inven_trans_line_status.produceret;
                                _one_trans_line.annex_no = _annex_no;
                                _one_trans_line.currency = GlobalVar.ActiveStdValuta;
                                _one_trans_line.exchange_rate = 100.00m;
                                // Example: quantity 5, Antal 2 and StdKost 3.00 give a transaction
                                // quantity of -10 and an amount of -30.00.
                                _one_trans_line.quantity = _itemBatchCost * _one_vare.Antal * tg;
                                _one_trans_line.dimension = "";
                                _one_trans_line.serial_number = "";
                                _one_trans_line.batch_number = "";
                                _one_trans_line.closed = true;
                                _one_trans_line.cost_price = _one_vare.StdKost;
                                _one_trans_line.sales_price = 0.00m;
                                _one_trans_line.sales_price_rv = 0.00m;
                                _one_trans_line.amount_total = _itemBatchCost * _one_vare.Antal * _one_vare.StdKost * tg;
                                _one_trans_line.amount_total_rv = _itemBatchCost * _one_vare.Antal * _one_vare.StdKost * tg;
                                _one_trans_line.vat_code = "";
                                _one_trans_line.vat_amount = 0.00m;
                                _one_trans_line.vat_amount_rv = 0.00m;
                                _one_trans_line.line_discount = 0.00m;
                                _one_trans_line.bottom_discount = 0.00m;
                                _one_trans_line.account = "";
                                _one_trans_line.account_name = "";
                                _one_trans_line.line_action = (int)Line_Action.mps_line;
                                _one_trans_line.trans_akt = 0;
                                _one_trans_line.identification_id = _identification_id;
                                _one_trans_line.c_date = DateTime.Now;
                                _one_trans_line.c_by = GlobalVar._CurrentUserId;
                                _one_trans_line.m_date = DateTime.Now;
                                _one_trans_line.m_by = GlobalVar._CurrentUserId;
                                _one_trans_line.tax_code = tax_code;
                                _mngTrans.Add(_one_trans_line);

                                #endregion
                            }

                        }
                    }
                    // Set true whether or not any component produced a line, so the create step
                    // always follows.
                    _failed = true;
                }
                #endregion

                #region Create tables
                if (_failed)
                {
                    // Tracking starts here. The inserts below go through it until the commit or
                    // rollback at the end of this region.
                    SqlTracking.StartTrackingOpen();
                    bool is_failed = false;
                    int _mps_hvd_id = 0;
                    _failed = false;
                    // The annex number is drawn inside tracking from the "Produktion" series. A
                    // result of 0 or less skips every insert and leads to rollback.
                    _annex_no = db_no_serie_func.NummerSerie_Next_No_TA(GlobalVar.ActiveId, "Produktion", "Produktion");
                    if (_annex_no > 0) _failed = true;
                    else _failed = false;

                    if (_failed)
                    {
                        if (show_loader) _runWaitForm.settext1("Opretter produktion " + _annex_no.ToString());
                        _one_mps_table.annex_no = _annex_no;
                        // A non-zero summed component cost replaces the head's StdKost before the
                        // insert. For example, components of 6.00 and 4.00 make the head cost
                        // 10.00.
                        if (cost_price_for_prod != 0.000m) _one_mps_table.cost_price = cost_price_for_prod;

                        // After the insert, the identity of mps_table_tmp is read through cn. It
                        // must parse to a positive integer, or the flag stays false and the lines
                        // are not written.
                        if (db_mps_func.create_mps_table(_one_mps_table, "mps_table_tmp", 0))
                        {
                            String _identity = get_identity_from_table_WOC("mps_table_tmp", cn);
                            int.TryParse(_identity, out _mps_hvd_id);
                            if (_mps_hvd_id > 0)
                            {
                                _failed = true;
                            }
                        }
                        else _failed = false;

                    }

                    if (_failed)
                    {
                        int _count_mps_line = 0;
                        foreach (mps_line item in _mng_mps_lines)
                        {
                            _count_mps_line++;
                            if (show_loader) _runWaitForm.settext1("Opretter linjer - [ Behandler Linje " + _count_mps_line + "/" + _mng_mps_lines.Count() + "]..");
                            // Each line is linked to the new head id before its insert. The first
                            // failed insert stops the loop and causes rollback.
                            item.hvd_id = _mps_hvd_id;
                            if (!db_mps_func.create_mps_line(item, "mps_line_tmp"))
                            {
                                _failed = false;
                                break;
                            }
                        }
                    }


                    if (_failed)
                    {
                        if (_mngTrans != null)
                        {
                            if (_mngTrans.Count() > 0)
                            {
                                int _count_item = 0;
                                foreach (InvenTransactions item in _mngTrans)
                                {
                                    Inven_trans_line_status _one_line_status = Inven_trans_line_status.produceret_for;
                                    _one_line_status = (Inven_trans_line_status)item.line_status;
                                    _count_item++;
                                    if (show_loader) _runWaitForm.settext1("Opdatere lagerpost  - [ Behandler Linje " + _count_item + "/" + _mngTrans.Count() + "]..");
                                    // The head transaction and all component transactions share
                                    // the drawn annex number.
                                    item.annex_no = _annex_no;
                                    if (cost_price_for_prod != 0.000m && _one_mps_table.item_number == item.item_number)
                                        _one_mps_table.cost_price = cost_price_for_prod;

                                    // A non-zero id updates an existing transaction and a zero id
                                    // creates one. The first failure stops the loop and causes
                                    // rollback.
                                    if (item.id != 0)
                                    {
                                        if (!db_inven_transactions_func.update_inven_transaction(item))
                                        {
                                            _failed = false;
                                            break;
                                        }
                                    }
                                    else
                                    {
                                        if (!db_inven_transactions_func.create_inven_transaction(item))
                                        {
                                            _failed = false;
                                            break;
                                        }
                                    }

                                }
                            }
                        }

                    }

                    // Closes the wait form before commit or rollback on this path. When the
                    // product is missing, it is closed where that is reported.
                    if (show_loader)
                    {
                        _runWaitForm.CloseWaitForm(10);
                        _runWaitForm.Dispose();
                    }

                    // After commit, the batch number is copied to the ref output. Inventory sums
                    // are then refreshed once per transaction, so an item appearing in several
                    // transactions is refreshed several times.
                    if (_failed)
                    {
                        SqlTracking.CommitTransAction();
                        _batch_number = _batch_our_number;

                        foreach (InvenTransactions one_item in _mngTrans)
                        {
                            update_invensum_from_inven_transactions_one_product(one_item.item_number, da, show_loader);
                        }
                    }
                    else
                    {
                        // Any failed step after tracking started is rolled back. _batch_number
                        // stays empty, while _annex_no keeps whatever number was drawn.
                        _failed = false;
                        is_failed = true;
                        SqlTracking.RollBackTracking();
                    }
                }
                else
                {
                    error_msg.Add("Fejl ved gemme produktion!");
                    _failed = false;
                }
                #endregion

            }
            else
            {
                // Reached only when the product lookup did not return exactly one row. Nothing has
                // been written on this path, and the method returns false.
                error_msg.Add("Varenummer findes ikke i varekartotek!");
                _failed = false;
                if (show_loader)
                {
                    _runWaitForm.CloseWaitForm(10);
                    _runWaitForm.Dispose();
                }
            }
            // True only when every step succeeded and the commit was reached.
            return _failed;
        }

    }
}
