/*
 * Fills the Sales_overview form with a cover (DB and DG) breakdown for one document, an invoice or
 * a work order, split into services, hours and goods. GetData loads the header and line tables
 * into form fields. It brings each line's Varetype in line with the shared item catalogue held in
 * GlobalVar, sums cost and sales per group with DataTable filters, and writes the results as
 * formatted strings into text boxes and charts. For work orders it also computes invoiced figures,
 * either spread over the groups by a setting or read per group from the invoice, and can add open
 * invoices. A small wait form is shown while this runs.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Data;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.Misc;

using Landaro.Utilities;
using Landaro.Parameters;

using SplashScreen;
using Infragistics.Win.UltraWinChart;
using Landaro.DAL;
using System.Threading;
using product_type = Landaro.Utilities.LagerVareTyper;

namespace Landaro.Functions
{
    public partial class Sales_overview : Form
    {
        /// <summary>
        /// _dataForThisDBType picks both the source tables and the branch. The document type,
        /// number and id come from the fields _showThisBilagType, _showThisBilagNo and FakHvd_id,
        /// which must be set before the call. Only Faktura, kladdetype_faktura, Ordrer and
        /// opgavetype_arbejdssedler load data.
        /// </summary>
        private void GetData(ShowDBType _dataForThisDBType)
        {
            // The connection's adapter dbconn.da is passed to the db_salgsbilag_func and
            // db_work_order_func calls. The using block disposes the connection also when the
            // catalogue load below rethrows.
            using (Landaro.DAL.db_conn dbconn = new Landaro.DAL.db_conn())
            {
                // _runWaitForm is a field, so each call replaces it with a new wait form. It must
                // stay open until one of the closing blocks disposes it: at the end, in the final
                // catch, or before the rethrow in the catalogue load.
                _runWaitForm = new CWaitFormSmall();
                _runWaitForm.Show();
                _runWaitForm.Apptext(Application.ProductName, "Version: " + Application.ProductVersion +
                " ... " + ToolLib.MyAssemblyInfo.Copyright, 100);

                _runWaitForm.settext1("Indlæser.. [ Dækningsgrad ]..", 500);

                #region .. States ..

                // The source is set to null before the new table is bound, so the combo box drops
                // its old rows. SelectedIndex -1 leaves the box empty until the end of the method
                // chooses an entry.
                cbBilagsType.DataSource = null;
                DataTable control_states_table = SystemEnums.EnumToDataTable(_dataForThisDBType.GetType());
                cbBilagsType.DataSource = control_states_table;
                cbBilagsType.DisplayMember = "Description";
                cbBilagsType.ValueMember = "ID";
                cbBilagsType.SelectedIndex = -1;

                #endregion

                #region .. Check etc ..

                // The catalogue is loaded up front only when _checkVareType is set and the shared
                // GlobalVar data set has no VARE table yet. Once loaded, it is reused by later
                // calls and by the per-line checks below.
                if (_checkVareType)
                {
                    if (GlobalVar._dsStaticVare.Tables.Contains("VARE") == false)
                    {
                        _runWaitForm.settext1("Indlæser - [ Henter varekartotek ]..", 10);

                        try
                        {
                            // A new DataSet replaces the shared one, and the fresh list is added
                            // to it. The lookups read Tables["VARE"], so the list returned here
                            // must carry that table name. AcceptChanges marks the loaded rows as
                            // unchanged.
                            GlobalVar._dsStaticVare = new DataSet();
                            GlobalVar._dtStaticVare = DBVareFunc.GetVareNewList(active_status.Undefined);
                            GlobalVar._dsStaticVare.Tables.Add(GlobalVar._dtStaticVare);
                            GlobalVar._dsStaticVare.AcceptChanges();
                        }
                        catch
                        {
                            // A failed load closes and disposes the wait form and then rethrows,
                            // so the error leaves the method. This code sits before the main try,
                            // whose catch would not pass the error on.
                            _runWaitForm.CloseWaitForm(200);
                            _runWaitForm.Dispose();
                            throw;
                        }
                    }
                }

                #endregion

                _runWaitForm.settext1("Beregner.. [ linjer ]..", 100);

                // Every display value is held as a string, and each starts empty. Document kinds
                // that load nothing therefore write blanks into the text boxes rather than leave
                // figures from an earlier call.
                string control_sale_no = "", control_sale_name = "", control_sale_adr1 = "", control_sale_adr2 = "";
                string control_sale_zipcode = "", control_sale_city = "", control_sale_no_type = "";
                int control_sale_no_state = 0;
                string control_sale_date = "", sum_sale_e = "", sum_db_e = "", sum_db_percentage_e = "";
                string sum_sale_r = "", sum_db_r = "", sum_db_percentage_r = "", sum_sale_m = "", sum_db_m = "";
                string sum_db_percentage_m = "", sum_sale_total = "", sum_db_total = "", sum_db_percentage_total = "";
                string product_calc_by_services_cost = "", product_calc_by_services_sale = "", product_calc_by_services_db = "", product_calc_by_services_db_percentage = "";
                string product_calc_by_hours_cost = "", product_calc_by_hours_sale = "", product_calc_by_hours_db = "", product_calc_by_hours_db_percentage = "";
                string product_calc_by_material_cost = "", product_calc_by_material_sale = "", product_calc_by_material_db = "", product_calc_by_material_db_percentage = "";
                string product_calc_by_total_cost = "", product_calc_by_total_sale = "", product_calc_by_total_db = "", product_calc_by_total_db_percentage = "";

                // The second tab starts visible and is hidden only by the invoice branch.
                tc_sales_overview.Tabs[1].Visible = true;

                try
                {
                    // Opgaver, Arbejdssedler, Serviceaftaler, Indkøbsbilag and any other value go
                    // straight to break without loading anything, so only the blank defaults reach
                    // the controls.
                    switch (_dataForThisDBType)
                    {
                        case ShowDBType.Faktura:
                        case ShowDBType.kladdetype_faktura:
                            {
                                tc_sales_overview.Tabs[1].Visible = false;

                                #region .. Der hvor der skal læses fra normal faktura ..

                                // Invoice tables are read only when _showThisBilagType is 4.
                                // Faktura reads the tmp header and lines by FakHvd_id, and
                                // kladdetype_faktura reads the other pair. With any other type
                                // nothing is loaded, and _dtHoved and _dtLinjer keep whatever they
                                // held before.
                                if ((_showThisBilagType == 4) && (_dataForThisDBType == ShowDBType.Faktura))
                                {
                                    _dtHoved = DBSalgsbilagFunc.get_all_fakhvd_tmp_by_id(FakHvd_id);
                                    _dtLinjer = db_salgsbilag_func.get_all_faklin_tmp_by_FakHvd_id(FakHvd_id, dbconn.da);
                                    // The copy is taken before add_columns and the Varetype sync,
                                    // so _dtLinjerCopy holds the lines as they were loaded.
                                    _dtLinjerCopy = _dtLinjer.Copy();
                                }
                                if ((_showThisBilagType == 4) && (_dataForThisDBType == ShowDBType.kladdetype_faktura))
                                {
                                    _dtHoved = DBSalgsbilagFunc.get_all_fakhvd_by_id(FakHvd_id);
                                    _dtLinjer = DBSalgsbilagFunc.get_all_faklin_by_FakHvd_id(FakHvd_id);
                                    _dtLinjerCopy = _dtLinjer.Copy();
                                }

                                #endregion


                                // add_columns runs on the lines before SumCostPrise and before the
                                // filters, which read line_cost_amount and is_hours.
                                add_columns(_dtLinjer);


                                #region .. Sumering af kost- / salgspriser og bruttovinster i blandede priser ..

                                // The sums are form fields, so they are reset here to keep an
                                // earlier call's figures out of this one.
                                _sumCostPrice_total = 0.00M;
                                _sumSalesPrice_total = 0.00M;


                                _sumSalesPrice_material = 0.00M;
                                _sumCostPrice_material = 0.00M;


                                _sumSalesPrice_service = 0.00M;
                                _sumCostPrice_service = 0.00M;


                                _sumSalesPrice_hours = 0.00M;
                                _sumCostPrice_hours = 0.00M;

                                // SumCostPrise runs before the Varetype sync in the loop below, so
                                // it sees each line's type as loaded. The group sums after the
                                // loop see the synced types.
                                SumCostPrise(_dtLinjer, _costPriceFrom, _checkVareType, _checkVareTypeFejl,
                                    _showThisBilagType, _showThisType);

                                // Each line is matched to the catalogue by VareNr, and its
                                // Varetype is brought in line with the catalogue before any group
                                // sum is taken.
                                foreach (DataRow dr in _dtLinjer.Rows)
                                {
                                    // The check sits inside the loop, but once the VARE table is
                                    // present it is skipped for every later line.
                                    if (GlobalVar._dsStaticVare.Tables.Contains("VARE") == false)
                                    {
                                        _runWaitForm.settext1("Validering - [ Henter varekartotek ]..", 10);

                                        GlobalVar._dsStaticVare = new DataSet();
                                        GlobalVar._dtStaticVare = DBVareFunc.GetVareNewList(active_status.Undefined);
                                        GlobalVar._dsStaticVare.Tables.Add(GlobalVar._dtStaticVare);
                                        GlobalVar._dsStaticVare.AcceptChanges();
                                    }

                                    DataRow row = null;
                                    // The filter is built by concatenating VareNr inside quotes,
                                    // with any quote characters doubled. When there
                                    // is no match the line keeps its own type. When there are
                                    // duplicates only the first catalogue row is used.
                                    DataRow[] rows = GlobalVar._dsStaticVare.Tables["VARE"].Select("VareNr='" + dr["VareNr"].ToString().Replace("'", "''") + "'");

                                    if (rows.Length > 0)
                                    {
                                        row = rows[0];

                                        // The line takes the catalogue's type only when both sides
                                        // have a type, they differ and the catalogue value is not
                                        // empty. Example: a line stored as 2 whose item is now 1
                                        // becomes 1 and moves from goods to services. A catalogue
                                        // value that does not parse as an integer is written as 0.
                                        if (dr["Varetype"] != DBNull.Value && row["VareType"] != DBNull.Value)
                                        {
                                            if (dr["Varetype"].ToString() != row["VareType"].ToString() && row["VareType"].ToString() != "")
                                            {
                                                int i_tmp = 0;
                                                int.TryParse(row["VareType"].ToString(), out i_tmp);

                                                dr["Varetype"] = i_tmp;
                                            }
                                        }

                                        // Second step: a line whose type is Montagevarer after the
                                        // sync gets the type from
                                        // inventory_settings.assemble_product_type_on_lines
                                        // instead, with a negative setting mapped to 0. Assembly
                                        // items are thus counted in the group that setting names.
                                        // A type text that does not parse counts as 0 in this
                                        // test.
                                        if (dr["Varetype"] != DBNull.Value)
                                        {
                                            int i_tmp = 0;
                                            int.TryParse(dr["VareType"].ToString(), out i_tmp);

                                            if (i_tmp == (int)product_type.Montagevarer)
                                            {
                                                dr["Varetype"] = Landaro.Parameters.inventory_settings.assemble_product_type_on_lines < 0 ? 0 : Landaro.Parameters.inventory_settings.assemble_product_type_on_lines;
                                            }
                                        }
                                    }
                                }

                                // The group sums use the synced types. Goods are lines whose
                                // Varetype is not '1'. Services and hours are lines with Varetype
                                // '1', split by is_hours 0 or 1.
                                _sumCostPrice_total = datatable_tools.SumCollunmInDataTable("line_cost_amount", _dtLinjer);
                                // Invoices sum sales from IaltRV, while work orders and open
                                // invoices sum from Ialt at 336 and 600. A Stykliste line (type 3)
                                // is left out beside its own lines, as the booking leaves it out.
                                _sumSalesPrice_total = datatable_tools.SumCollunmInDataTableWhere("IaltRV", _dtLinjer, "ISNULL(LinieType, 0)<>3");

                                // The goods sales sum leaves out LinieType 3 the same way the
                                // sales total does.
                                _sumCostPrice_material = datatable_tools.SumCollunmInDataTableWhere("line_cost_amount", _dtLinjer, "Varetype<>'1'");
                                _sumSalesPrice_material = datatable_tools.SumCollunmInDataTableWhere("IaltRV", _dtLinjer, "Varetype<>'1' AND ISNULL(LinieType, 0)<>3");

                                _sumCostPrice_service = datatable_tools.SumCollunmInDataTableWhere("line_cost_amount", _dtLinjer, "Varetype='1' AND is_hours = 0");
                                _sumSalesPrice_service = datatable_tools.SumCollunmInDataTableWhere("IaltRV", _dtLinjer, "Varetype='1' AND is_hours = 0");

                                _sumCostPrice_hours = datatable_tools.SumCollunmInDataTableWhere("line_cost_amount", _dtLinjer, "Varetype='1' AND is_hours = 1");
                                _sumSalesPrice_hours = datatable_tools.SumCollunmInDataTableWhere("IaltRV", _dtLinjer, "Varetype='1' AND is_hours = 1");

                                #endregion

                                #region .. Felt udfyldning med data ..

                                // Customer fields come from the first row of _dtHoved. An empty
                                // header table throws here, and the outer catch ends the method
                                // before any text box is written.
                                control_sale_no = _dtHoved.Rows[0]["FakKundeNr"].ToString();
                                control_sale_name = _dtHoved.Rows[0]["FakKundeNavn"].ToString();
                                control_sale_adr1 = _dtHoved.Rows[0]["FakKundeAdr1"].ToString();
                                control_sale_adr2 = _dtHoved.Rows[0]["FakKundeAdr2"].ToString();
                                control_sale_zipcode = _dtHoved.Rows[0]["FakKundePostNr"].ToString();
                                control_sale_city = _dtHoved.Rows[0]["FakKundeBy"].ToString();

                                control_sale_no_type = _dtHoved.Rows[0]["BilagsNr"].ToString();
                                // The integer value of the document kind is kept to become the
                                // combo box index at the end.
                                control_sale_no_state = (int)_dataForThisDBType;
                                // BilagsDato is turned into text and parsed back with
                                // DateTime.Parse in the current culture, then shown as a short
                                // date. Text that does not parse throws into the outer catch.
                                control_sale_date = DateTime.Parse(_dtHoved.Rows[0]["BilagsDato"].ToString()).ToShortDateString();

                                // Every figure is formatted as #,##0.00, which rounds to two
                                // decimals and adds group separators.
                                product_calc_by_total_cost = _sumCostPrice_total.ToString("#,##0.00");
                                product_calc_by_services_cost = _sumCostPrice_service.ToString("#,##0.00");
                                product_calc_by_hours_cost = _sumCostPrice_hours.ToString("#,##0.00");
                                product_calc_by_material_cost = _sumCostPrice_material.ToString("#,##0.00");

                                // Total
                                product_calc_by_total_sale = _sumSalesPrice_total.ToString("#,##0.00");
                                // DB is sales minus cost. It is formatted and then parsed back, so
                                // calc_DG gets the rounded two-decimal figure; TryParse in the
                                // same culture accepts the group separators. Example: sales
                                // 1000.00 and cost 612.344 give 387.656, shown as 387.66, and
                                // 387.66 is passed on.
                                product_calc_by_total_db = (_sumSalesPrice_total - _sumCostPrice_total).ToString("#,##0.00");
                                decimal d_calc_total_db = 0.00M;
                                decimal.TryParse(product_calc_by_total_db, out d_calc_total_db);
                                // calc_DG gets the rounded DB and the unrounded sales sum, and its
                                // result is formatted the same way for the DG box.
                                product_calc_by_total_db_percentage = sales_tools.calc_DG(d_calc_total_db, _sumSalesPrice_total).ToString("#,##0.00");

                                // Ydelser
                                product_calc_by_services_sale = _sumSalesPrice_service.ToString("#,##0.00");
                                // Services, hours and goods repeat the total's steps on their own
                                // sums: format the sale, format the DB, parse the DB back, then
                                // format the DG.
                                product_calc_by_services_db = (_sumSalesPrice_service - _sumCostPrice_service).ToString("#,##0.00");
                                decimal d_calc_services_db = 0.00M;
                                decimal.TryParse(product_calc_by_services_db, out d_calc_services_db);
                                product_calc_by_services_db_percentage = sales_tools.calc_DG(d_calc_services_db, _sumSalesPrice_service).ToString("#,##0.00");

                                // Timer
                                product_calc_by_hours_sale = _sumSalesPrice_hours.ToString("#,##0.00");
                                product_calc_by_hours_db = (_sumSalesPrice_hours - _sumCostPrice_hours).ToString("#,##0.00");
                                decimal d_calc_hours_db = 0.00M;
                                decimal.TryParse(product_calc_by_hours_db, out d_calc_hours_db);
                                product_calc_by_hours_db_percentage = sales_tools.calc_DG(d_calc_hours_db, _sumSalesPrice_hours).ToString("#,##0.00");

                                // Varer
                                product_calc_by_material_sale = _sumSalesPrice_material.ToString("#,##0.00");
                                product_calc_by_material_db = (_sumSalesPrice_material - _sumCostPrice_material).ToString("#,##0.00");
                                decimal d_calc_material_db = 0.00M;
                                decimal.TryParse(product_calc_by_material_db, out d_calc_material_db);
                                product_calc_by_material_db_percentage = sales_tools.calc_DG(d_calc_material_db, _sumSalesPrice_material).ToString("#,##0.00");

                                // The grid is bound to the line table after the sync, so it shows
                                // the corrected Varetype values and the added columns.
                                gridVarelinjer.DataSource = _dtLinjer;

                                #endregion

                                break;
                            }
                        case ShowDBType.Opgaver:
                            break;
                        case ShowDBType.Arbejdssedler:
                            break;
                        case ShowDBType.Ordrer:
                        case ShowDBType.opgavetype_arbejdssedler:
                            {
                                #region .. Der hvor der skal læses fra arbejdssedler ..

                                // For work orders, _showThisBilagType 0 picks the opgavebilag
                                // tables. Ordrer reads the header from GetOpgavebilagHoved and the
                                // tmp lines; opgavetype_arbejdssedler reads the other header and
                                // line pair.
                                if ((_showThisBilagType == 0) && (_dataForThisDBType == ShowDBType.Ordrer))
                                {
                                    _dtHoved = DBOpgavebilagFunc.GetOpgavebilagHoved(_showThisBilagType, _showThisBilagNo);
                                    _dtLinjer = DBOpgavebilagFunc.get_opglin_type_tmp_no(_showThisBilagType, _showThisBilagNo);
                                    _dtLinjerCopy = _dtLinjer.Copy();
                                }
                                if ((_showThisBilagType == 0) && _dataForThisDBType == ShowDBType.opgavetype_arbejdssedler)
                                {
                                    _dtHoved = DBOpgavebilagFunc.get_opghvd_type_no(_showThisBilagType, _showThisBilagNo);
                                    _dtLinjer = DBOpgavebilagFunc.get_opglin_type_no(_showThisBilagType, _showThisBilagNo);
                                    _dtLinjerCopy = _dtLinjer.Copy();
                                }

                                // Type 8 loads project document tables instead, for either work
                                // order kind. With a type other than 0 or 8, nothing is loaded and
                                // the fields keep their earlier tables.
                                if (_showThisBilagType == 8)
                                {
                                    _dtHoved = DBProjbilagFunc.GetAllProjbilagHovederByType(_showThisBilagType, _showThisBilagNo);
                                    _dtLinjer = DBProjbilagFunc.GetAllProjbilagLinierByType(_showThisBilagType, _showThisBilagNo);
                                    _dtLinjerCopy = _dtLinjer.Copy();
                                }

                                #endregion


                                // From here the steps follow the invoice branch: extra columns,
                                // reset sums, SumCostPrise on the types as loaded, then the
                                // catalogue sync.
                                add_columns(_dtLinjer);


                                #region .. Sumering af kost- / salgspriser og bruttovinster i blandede priser ..

                                _sumCostPrice_total = 0.00M;
                                _sumSalesPrice_total = 0.00M;


                                _sumSalesPrice_material = 0.00M;
                                _sumCostPrice_material = 0.00M;


                                _sumSalesPrice_service = 0.00M;
                                _sumCostPrice_service = 0.00M;


                                _sumSalesPrice_hours = 0.00M;
                                _sumCostPrice_hours = 0.00M;

                                SumCostPrise(_dtLinjer, _costPriceFrom, _checkVareType, _checkVareTypeFejl,
                                    _showThisBilagType, _showThisType);

                                // This is the same catalogue sync as for invoices. The catalogue
                                // type wins when both are set and differ, and then Montagevarer is
                                // remapped by the inventory setting.
                                foreach (DataRow dr in _dtLinjer.Rows)
                                {
                                    if (GlobalVar._dsStaticVare.Tables.Contains("VARE") == false)
                                    {
                                        _runWaitForm.settext1("Validering - [ Henter varekartotek ]..", 10);

                                        GlobalVar._dsStaticVare = new DataSet();
                                        GlobalVar._dtStaticVare = DBVareFunc.GetVareNewList(active_status.Undefined);
                                        GlobalVar._dsStaticVare.Tables.Add(GlobalVar._dtStaticVare);
                                        GlobalVar._dsStaticVare.AcceptChanges();
                                    }

                                    DataRow row = null;
                                    DataRow[] rows = GlobalVar._dsStaticVare.Tables["VARE"].Select("VareNr='" + dr["VareNr"].ToString().Replace("'", "''") + "'");

                                    if (rows.Length > 0)
                                    {
                                        row = rows[0];

                                        if (dr["Varetype"] != DBNull.Value && row["VareType"] != DBNull.Value)
                                        {
                                            if (dr["Varetype"].ToString() != row["VareType"].ToString() && row["VareType"].ToString() != "")
                                            {
                                                int i_tmp = 0;
                                                int.TryParse(row["VareType"].ToString(), out i_tmp);

                                                dr["Varetype"] = i_tmp;
                                            }
                                        }

                                        if (dr["Varetype"] != DBNull.Value)
                                        {
                                            int i_tmp = 0;
                                            int.TryParse(dr["VareType"].ToString(), out i_tmp);

                                            if (i_tmp == (int)product_type.Montagevarer)
                                            {
                                                dr["Varetype"] = Landaro.Parameters.inventory_settings.assemble_product_type_on_lines < 0 ? 0 : Landaro.Parameters.inventory_settings.assemble_product_type_on_lines;
                                            }
                                        }
                                    }
                                }

                                // Sales here come from Ialt, and unlike the invoice branch, no
                                // LinieType filter is applied to any sum.
                                _sumCostPrice_total = datatable_tools.SumCollunmInDataTable("line_cost_amount", _dtLinjer);
                                _sumSalesPrice_total = datatable_tools.SumCollunmInDataTable("Ialt", _dtLinjer);

                                _sumCostPrice_material = datatable_tools.SumCollunmInDataTableWhere("line_cost_amount", _dtLinjer, "Varetype<>'1'");
                                _sumSalesPrice_material = datatable_tools.SumCollunmInDataTableWhere("Ialt", _dtLinjer, "Varetype<>'1'");

                                _sumCostPrice_service = datatable_tools.SumCollunmInDataTableWhere("line_cost_amount", _dtLinjer, "Varetype='1' AND is_hours = 0");
                                _sumSalesPrice_service = datatable_tools.SumCollunmInDataTableWhere("Ialt", _dtLinjer, "Varetype='1' AND is_hours = 0");

                                _sumCostPrice_hours = datatable_tools.SumCollunmInDataTableWhere("line_cost_amount", _dtLinjer, "Varetype='1' AND is_hours = 1");
                                _sumSalesPrice_hours = datatable_tools.SumCollunmInDataTableWhere("Ialt", _dtLinjer, "Varetype='1' AND is_hours = 1");

                                #endregion

                                #region .. Felt udfyldning med data ..

                                // Work order headers must expose the same Fak* customer columns,
                                // BilagsNr and BilagsDato as invoice headers. A missing column
                                // throws into the outer catch.
                                control_sale_no = _dtHoved.Rows[0]["FakKundeNr"].ToString();
                                control_sale_name = _dtHoved.Rows[0]["FakKundeNavn"].ToString();
                                control_sale_adr1 = _dtHoved.Rows[0]["FakKundeAdr1"].ToString();
                                control_sale_adr2 = _dtHoved.Rows[0]["FakKundeAdr2"].ToString();
                                control_sale_zipcode = _dtHoved.Rows[0]["FakKundePostNr"].ToString();
                                control_sale_city = _dtHoved.Rows[0]["FakKundeBy"].ToString();

                                control_sale_no_type = _dtHoved.Rows[0]["BilagsNr"].ToString();
                                control_sale_no_state = (int)_dataForThisDBType;
                                control_sale_date = DateTime.Parse(_dtHoved.Rows[0]["BilagsDato"].ToString()).ToShortDateString();

                                product_calc_by_total_cost = _sumCostPrice_total.ToString("#,##0.00");
                                product_calc_by_services_cost = _sumCostPrice_service.ToString("#,##0.00");
                                product_calc_by_hours_cost = _sumCostPrice_hours.ToString("#,##0.00");
                                product_calc_by_material_cost = _sumCostPrice_material.ToString("#,##0.00");

                                // Total
                                product_calc_by_total_sale = _sumSalesPrice_total.ToString("#,##0.00");
                                // The line-based DB and DG are built with the same
                                // format-and-parse rounding as for invoices. These figures fill
                                // the tb* and tbx_e_* boxes.
                                product_calc_by_total_db = (_sumSalesPrice_total - _sumCostPrice_total).ToString("#,##0.00");
                                decimal d_calc_total_db = 0.00M;
                                decimal.TryParse(product_calc_by_total_db, out d_calc_total_db);
                                product_calc_by_total_db_percentage = sales_tools.calc_DG(d_calc_total_db, _sumSalesPrice_total).ToString("#,##0.00");

                                // Ydelser
                                product_calc_by_services_sale = _sumSalesPrice_service.ToString("#,##0.00");
                                product_calc_by_services_db = (_sumSalesPrice_service - _sumCostPrice_service).ToString("#,##0.00");
                                decimal d_calc_services_db = 0.00M;
                                decimal.TryParse(product_calc_by_services_db, out d_calc_services_db);
                                product_calc_by_services_db_percentage = sales_tools.calc_DG(d_calc_services_db, _sumSalesPrice_service).ToString("#,##0.00");

                                // Timer
                                product_calc_by_hours_sale = _sumSalesPrice_hours.ToString("#,##0.00");
                                product_calc_by_hours_db = (_sumSalesPrice_hours - _sumCostPrice_hours).ToString("#,##0.00");
                                decimal d_calc_hours_db = 0.00M;
                                decimal.TryParse(product_calc_by_hours_db, out d_calc_hours_db);
                                product_calc_by_hours_db_percentage = sales_tools.calc_DG(d_calc_hours_db, _sumSalesPrice_hours).ToString("#,##0.00");

                                // Varer
                                product_calc_by_material_sale = _sumSalesPrice_material.ToString("#,##0.00");
                                product_calc_by_material_db = (_sumSalesPrice_material - _sumCostPrice_material).ToString("#,##0.00");
                                decimal d_calc_material_db = 0.00M;
                                decimal.TryParse(product_calc_by_material_db, out d_calc_material_db);
                                product_calc_by_material_db_percentage = sales_tools.calc_DG(d_calc_material_db, _sumSalesPrice_material).ToString("#,##0.00");

                                #endregion


                                // The split mode defaults to from_sales. Reading and casting the
                                // workorder setting is wrapped so that any exception there keeps
                                // that default. A value matching none of the three modes below
                                // leaves all invoiced figures blank.
                                calc_distribution_DB_DG_From _calc_db_dg_from = calc_distribution_DB_DG_From.from_sales;

                                try
                                {
                                    _calc_db_dg_from = (calc_distribution_DB_DG_From)Landaro.Parameters.workorder_settings.calc_distribution_DB_DG_From;
                                }
                                catch { }



                                // from_sales and from_cost_prices share one path. The invoiced
                                // subtotal is read as a single amount and spread over the three
                                // groups by each group's share of the line sales or of the line
                                // costs.
                                if (_calc_db_dg_from == calc_distribution_DB_DG_From.from_sales
                                    ||
                                    _calc_db_dg_from == calc_distribution_DB_DG_From.from_cost_prices)
                                {
                                    // The invoiced amount is the invSubtotal of the invoices for
                                    // this work order number. It is read through the open
                                    // connection and rounded to two decimals by the format and
                                    // parse.
                                    sum_sale_total = db_work_order_func.get_amount_from_invoiced_workorder(_showThisBilagNo, "invSubtotal", dbconn.da).ToString("#,##0.00");
                                    decimal i_fak_total = 0.00M;
                                    decimal.TryParse(sum_sale_total, out i_fak_total);

                                    // With the open-invoice box checked, the Momspligtigt amount
                                    // of the work order's open invoices is added before the
                                    // spread, so the shares apply to invoiced plus open.
                                    if (cb_r_show_open.Checked == true)
                                    {
                                        string fak_sales_open = db_work_order_func.get_amount_from_invoiced_open_by_workorder(_showThisBilagNo, "Momspligtigt", dbconn.da).ToString("#,##0.00");
                                        decimal i_fak_total_open = 0.00M;
                                        decimal.TryParse(fak_sales_open, out i_fak_total_open);

                                        i_fak_total = i_fak_total + i_fak_total_open;

                                        sum_sale_total = i_fak_total.ToString("#,##0.00");
                                    }

                                    // Total
                                    sum_db_total = (i_fak_total - _sumCostPrice_total).ToString("#,##0.00");
                                    // The total DB is the invoiced amount minus the cost of all
                                    // work order lines. DG is then taken from that rounded DB
                                    // against the invoiced amount.
                                    decimal d_db_total = 0.00M;
                                    decimal.TryParse(sum_db_total, out d_db_total);

                                    sum_db_percentage_total = sales_tools.calc_DG(d_db_total, i_fak_total).ToString("#,##0.00");

                                    // The shares start at 0, so they stay 0 whenever the guard
                                    // below is not met.
                                    decimal distribution_from_actual_service = 0.00M;
                                    decimal distribution_from_actual_hours = 0.00M;
                                    decimal distribution_from_actual_material = 0.00M;

                                    // When the line cost total (or, spread by sales, the line
                                    // sales total) is zero, all three shares stay 0.
                                    // The actual group sales and DB then show 0.00 while the
                                    // actual total still shows the invoiced amount.
                                    if (_sumCostPrice_total != 0 && (_sumSalesPrice_total != 0 || _calc_db_dg_from == calc_distribution_DB_DG_From.from_cost_prices))
                                    {
                                        // Example for from_sales: line sales of 1000, split 200
                                        // services, 300 hours and 500 goods, give shares 0.2, 0.3
                                        // and 0.5. An invoiced 1100 then shows 220.00, 330.00 and
                                        // 550.00.
                                        if (_calc_db_dg_from == calc_distribution_DB_DG_From.from_sales)
                                        {
                                            distribution_from_actual_service = (_sumSalesPrice_service / _sumSalesPrice_total);
                                            distribution_from_actual_hours = (_sumSalesPrice_hours / _sumSalesPrice_total);
                                            distribution_from_actual_material = (_sumSalesPrice_material / _sumSalesPrice_total);
                                        }
                                        else if (_calc_db_dg_from == calc_distribution_DB_DG_From.from_cost_prices)
                                        {
                                            // Example for from_cost_prices: line costs of 600,
                                            // split 100, 200 and 300, give shares 1/6, 1/3 and
                                            // 1/2. An invoiced 1200 then shows 200.00, 400.00 and
                                            // 600.00. The shares are not rounded; only each
                                            // product is.
                                            distribution_from_actual_service = (_sumCostPrice_service / _sumCostPrice_total);
                                            distribution_from_actual_hours = (_sumCostPrice_hours / _sumCostPrice_total);
                                            distribution_from_actual_material = (_sumCostPrice_material / _sumCostPrice_total);
                                        }
                                        else
                                        {
                                            distribution_from_actual_service = (_sumSalesPrice_service / _sumSalesPrice_total);
                                            distribution_from_actual_hours = (_sumSalesPrice_hours / _sumSalesPrice_total);
                                            distribution_from_actual_material = (_sumSalesPrice_material / _sumSalesPrice_total);
                                        }
                                    }

                                    // Ydelser
                                    sum_sale_e = (i_fak_total * distribution_from_actual_service).ToString("#,##0.00");

                                    // Each group's invoiced sale is the invoiced amount times its
                                    // share, rounded through the format. Its DB subtracts the
                                    // group's cost from the work order lines. Example: with all
                                    // shares 0 and a service cost of 150, services show sale 0.00
                                    // and DB -150.00.
                                    decimal d_sum_sale_e = 0.00M;

                                    decimal.TryParse(sum_sale_e, out d_sum_sale_e);

                                    // The DB is taken from the rounded sale, so DB and DG match
                                    // the figures shown in the boxes.
                                    sum_db_e = (d_sum_sale_e - _sumCostPrice_service).ToString("#,##0.00");
                                    decimal d_sum_db_e = 0.00M;
                                    decimal.TryParse(sum_db_e, out d_sum_db_e);

                                    sum_db_percentage_e = sales_tools.calc_DG(d_sum_db_e, d_sum_sale_e).ToString("#,##0.00");

                                    // Timer
                                    sum_sale_r = (i_fak_total * distribution_from_actual_hours).ToString("#,##0.00");

                                    decimal d_net_sales_r = 0.00M;

                                    decimal.TryParse(sum_sale_r, out d_net_sales_r);

                                    // Hours follow the same steps with the hours share and the
                                    // line hour cost.
                                    sum_db_r = (d_net_sales_r - _sumCostPrice_hours).ToString("#,##0.00");
                                    decimal d_sum_db_r = 0.00M;
                                    decimal.TryParse(sum_db_r, out d_sum_db_r);

                                    sum_db_percentage_r = sales_tools.calc_DG(d_sum_db_r, d_net_sales_r).ToString("#,##0.00");

                                    // Varer

                                    sum_sale_m = (i_fak_total * distribution_from_actual_material).ToString("#,##0.00");

                                    decimal d_sum_sale_m = 0.00M;

                                    decimal.TryParse(sum_sale_m, out d_sum_sale_m);

                                    // Goods follow the same steps with the goods share and the
                                    // line goods cost.
                                    sum_db_m = (d_sum_sale_m - _sumCostPrice_material).ToString("#,##0.00");
                                    decimal d_sum_db_m = 0.00M;
                                    decimal.TryParse(sum_db_m, out d_sum_db_m);

                                    sum_db_percentage_m = sales_tools.calc_DG(d_sum_db_m, d_sum_sale_m).ToString("#,##0.00");
                                }
                                else if (_calc_db_dg_from == calc_distribution_DB_DG_From.total_sales)
                                {
                                    // total_sales reads each group from the invoice itself rather
                                    // than spreading one amount. invSubtotal gives the total,
                                    // invYdelseSales gives services, and invVareSales plus
                                    // invFinansSales give goods.
                                    sum_sale_total = db_work_order_func.get_amount_from_invoiced_workorder(_showThisBilagNo, "invSubtotal", dbconn.da).ToString("#,##0.00");
                                    decimal i_fak_total = 0.00M;
                                    decimal.TryParse(sum_sale_total, out i_fak_total);

                                    // i_fak_total_r starts as the invVare sales. After the
                                    // invFinans sales and any open goods sales are added, it is
                                    // the figure shown as the goods sale.
                                    string fak_sales_r = db_work_order_func.get_amount_from_invoiced_workorder(_showThisBilagNo, "invVareSales", dbconn.da).ToString("#,##0.00");
                                    decimal i_fak_total_r = 0.00M;
                                    decimal.TryParse(fak_sales_r, out i_fak_total_r);

                                    string fak_cost_r = db_work_order_func.get_amount_from_invoiced_workorder(_showThisBilagNo, "invVareCost", dbconn.da).ToString("#,##0.00");
                                    decimal i_fak_cost_r = 0.00M;
                                    decimal.TryParse(fak_cost_r, out i_fak_cost_r);

                                    string fak_sales_e = db_work_order_func.get_amount_from_invoiced_workorder(_showThisBilagNo, "invYdelseSales", dbconn.da).ToString("#,##0.00");
                                    decimal i_fak_total_e = 0.00M;
                                    decimal.TryParse(fak_sales_e, out i_fak_total_e);

                                    string fak_cost_e = db_work_order_func.get_amount_from_invoiced_workorder(_showThisBilagNo, "invYdelseCost", dbconn.da).ToString("#,##0.00");
                                    decimal i_fak_cost_e = 0.00M;
                                    decimal.TryParse(fak_cost_e, out i_fak_cost_e);

                                    string fak_sales_m = db_work_order_func.get_amount_from_invoiced_workorder(_showThisBilagNo, "invFinansSales", dbconn.da).ToString("#,##0.00");
                                    decimal i_fak_total_m = 0.00M;
                                    decimal.TryParse(fak_sales_m, out i_fak_total_m);

                                    // Finance sales count as goods: they are added to the invVare
                                    // sales before display.
                                    i_fak_total_r = i_fak_total_r + i_fak_total_m;

                                    string fak_cost_m = db_work_order_func.get_amount_from_invoiced_workorder(_showThisBilagNo, "invFinansCost", dbconn.da).ToString("#,##0.00");
                                    decimal i_fak_cost_m = 0.00M;
                                    decimal.TryParse(fak_cost_m, out i_fak_cost_m);

                                    // The hours sale starts at 0 and only open invoice hour lines
                                    // add to it. Without the open box checked, hours show sale
                                    // 0.00 and a DB equal to minus the line hour cost.
                                    decimal i_fak_total_hours = 0.00M;

                                    if (cb_r_show_open.Checked == true)
                                    {
                                        // Every open invoice header for the work order is loaded.
                                        // Its lines are prepared and summed like the main lines,
                                        // and the sums are added to running open totals per group.
                                        _dtHoved_sales_open = db_salgsbilag_func.get_all_fakhvd_tmp_by_workorder_no(_showThisBilagNo, dbconn.da);

                                        decimal i_fak_cost_open = 0.00M;
                                        decimal i_fak_sales_open = 0.00M;

                                        decimal i_fak_cost_open_m = 0.00M;
                                        decimal i_fak_sales_open_m = 0.00M;

                                        decimal i_fak_cost_open_e = 0.00M;
                                        decimal i_fak_sales_open_e = 0.00M;

                                        decimal i_fak_cost_open_r = 0.00M;
                                        decimal i_fak_sales_open_r = 0.00M;

                                        for (int x = 0; x <= _dtHoved_sales_open.Rows.Count - 1; x++)
                                        {
                                            int i_hoved_no = 0;
                                            // The header id is parsed from text, and an id that
                                            // does not parse becomes 0 for the line lookup.
                                            int.TryParse(_dtHoved_sales_open.Rows[x]["id"].ToString(), out i_hoved_no);

                                            _dtLinjer_sales_open = db_salgsbilag_func.get_all_faklin_tmp_by_FakHvd_id(i_hoved_no, dbconn.da);

                                            // An open invoice with no lines adds nothing to any
                                            // total.
                                            if (_dtLinjer_sales_open.Rows.Count > 0)
                                            {
                                                add_columns(_dtLinjer_sales_open);

                                                // SumCostPrise runs on the open lines before their
                                                // type sync, as it does for the main lines.
                                                SumCostPrise(_dtLinjer_sales_open, _costPriceFrom, _checkVareType, _checkVareTypeFejl,
                                                    _showThisBilagType, _showThisType);

                                                #region .. .. Kontorl / rum checker til integritet ..

                                                // The catalogue is reloaded here if the VARE table
                                                // is missing, since the lookups below read it.
                                                if (GlobalVar._dsStaticVare.Tables.Contains("VARE") == false)
                                                {
                                                    _runWaitForm.settext1("Validering - [ Henter varekartotek ]..", 10);

                                                    GlobalVar._dsStaticVare = new DataSet();
                                                    GlobalVar._dtStaticVare = DBVareFunc.GetVareNewList(active_status.Undefined);
                                                    GlobalVar._dsStaticVare.Tables.Add(GlobalVar._dtStaticVare);
                                                    GlobalVar._dsStaticVare.AcceptChanges();
                                                }

                                                foreach (DataRow dr in _dtLinjer_sales_open.Rows)
                                                {
                                                    DataRow row = null;
                                                    // VareNr has its quotes doubled before it goes into
                                                    // the filter, as in the main loop.
                                                    DataRow[] rows = GlobalVar._dsStaticVare.Tables["VARE"].Select("VareNr='" + dr["VareNr"].ToString().Replace("'", "''") + "'");

                                                    if (rows.Length > 0)
                                                    {
                                                        row = rows[0];

                                                        // An open line takes the catalogue type whenever the
                                                        // two texts differ and the catalogue's text is not
                                                        // empty. A DBNull line type reads as empty text, so
                                                        // it is replaced as well. Open lines get no
                                                        // Montagevarer remap.
                                                        if (dr["Varetype"].ToString() != row["VareType"].ToString() && row["VareType"].ToString() != "")
                                                        {
                                                            int i_tmp = 0;
                                                            int.TryParse(row["VareType"].ToString(), out i_tmp);

                                                            dr["Varetype"] = i_tmp;
                                                        }
                                                    }
                                                }

                                                #endregion

                                                // Open sales are summed from Ialt and costs from
                                                // line_cost_amount, using the same three group
                                                // filters as the work order lines, and then added
                                                // across invoices.
                                                decimal sumCostPrice_total_open = datatable_tools.SumCollunmInDataTable("line_cost_amount", _dtLinjer_sales_open);
                                                i_fak_cost_open = i_fak_cost_open + sumCostPrice_total_open;

                                                decimal sumSalesPrice_total_open = datatable_tools.SumCollunmInDataTable("Ialt", _dtLinjer_sales_open);
                                                i_fak_sales_open = i_fak_sales_open + sumSalesPrice_total_open;

                                                decimal sumCostPrice_total_material_open = datatable_tools.SumCollunmInDataTableWhere("line_cost_amount", _dtLinjer_sales_open, "Varetype<>'1'");
                                                i_fak_cost_open_m = i_fak_cost_open_m + sumCostPrice_total_material_open;

                                                decimal sumSalesPrice_total_material_open = datatable_tools.SumCollunmInDataTableWhere("Ialt", _dtLinjer_sales_open, "Varetype<>'1'");
                                                i_fak_sales_open_m = i_fak_sales_open_m + sumSalesPrice_total_material_open;

                                                decimal sumCostPrice_total_service_open = datatable_tools.SumCollunmInDataTableWhere("line_cost_amount", _dtLinjer_sales_open, "Varetype='1' AND is_hours = 0");
                                                i_fak_cost_open_e = i_fak_cost_open_e + sumCostPrice_total_service_open;

                                                decimal sumSalesPrice_total_service_open = datatable_tools.SumCollunmInDataTableWhere("Ialt", _dtLinjer_sales_open, "Varetype='1' AND is_hours = 0");
                                                i_fak_sales_open_e = i_fak_sales_open_e + sumSalesPrice_total_service_open;

                                                decimal sumCostPrice_total_hours_open = datatable_tools.SumCollunmInDataTableWhere("line_cost_amount", _dtLinjer_sales_open, "Varetype='1' AND is_hours = 1");
                                                i_fak_cost_open_r = i_fak_cost_open_r + sumCostPrice_total_hours_open;

                                                decimal sumSalesPrice_total_hours_open = datatable_tools.SumCollunmInDataTableWhere("Ialt", _dtLinjer_sales_open, "Varetype='1' AND is_hours = 1");
                                                i_fak_sales_open_r = i_fak_sales_open_r + sumSalesPrice_total_hours_open;
                                            }

                                        }

                                        // The open service and goods sales are added to the
                                        // invoiced group sales, and the open total is added to the
                                        // invoiced total.
                                        i_fak_cost_e = i_fak_cost_e + i_fak_cost_open_e;
                                        i_fak_total_e = i_fak_total_e + i_fak_sales_open_e;

                                        i_fak_cost_r = i_fak_cost_r + i_fak_cost_open_m;
                                        i_fak_total_r = i_fak_total_r + i_fak_sales_open_m;

                                        i_fak_total = i_fak_total + i_fak_sales_open;

                                        i_fak_cost_open = i_fak_cost_open + i_fak_cost_open_e + i_fak_cost_open_m;

                                        // The open hour sales become the hours sale, since
                                        // invoiced hours start at 0.
                                        i_fak_total_hours = i_fak_total_hours + i_fak_sales_open_r;

                                        // The total text is rewritten so that it includes the open
                                        // sales.
                                        sum_sale_total = i_fak_total.ToString("#,##0.00");
                                    }

                                    // Total
                                    sum_db_total = (i_fak_total - _sumCostPrice_total).ToString("#,##0.00");
                                    // As in the spread path, the total DB and each group DB
                                    // subtract cost sums from the work order lines. The open
                                    // invoice costs summed above do not enter them.
                                    decimal d_db_total = 0.00M;
                                    decimal.TryParse(sum_db_total, out d_db_total);

                                    sum_db_percentage_total = sales_tools.calc_DG(d_db_total, i_fak_total).ToString("#,##0.00");

                                    // Ydelser
                                    sum_sale_e = i_fak_total_e.ToString("#,##0.00");

                                    // Example: invYdelseSales 800 plus open service sales 100 give
                                    // a services sale of 900.00. With a line service cost of 600,
                                    // the DB is 300.00.
                                    decimal d_sum_sale_e = 0.00M;

                                    decimal.TryParse(sum_sale_e, out d_sum_sale_e);

                                    sum_db_e = (d_sum_sale_e - _sumCostPrice_service).ToString("#,##0.00");
                                    decimal d_sum_db_e = 0.00M;
                                    decimal.TryParse(sum_db_e, out d_sum_db_e);

                                    sum_db_percentage_e = sales_tools.calc_DG(d_sum_db_e, d_sum_sale_e).ToString("#,##0.00");

                                    // Timer
                                    sum_sale_r = i_fak_total_hours.ToString("#,##0.00");

                                    decimal d_net_sales_r = 0.00M;

                                    decimal.TryParse(sum_sale_r, out d_net_sales_r);

                                    // The hours DB subtracts the line hour cost from the open-only
                                    // hours sale.
                                    sum_db_r = (d_net_sales_r - _sumCostPrice_hours).ToString("#,##0.00");
                                    decimal d_sum_db_r = 0.00M;
                                    decimal.TryParse(sum_db_r, out d_sum_db_r);

                                    sum_db_percentage_r = sales_tools.calc_DG(d_sum_db_r, d_net_sales_r).ToString("#,##0.00");

                                    // Varer

                                    sum_sale_m = i_fak_total_r.ToString("#,##0.00");

                                    decimal d_sum_sale_m = 0.00M;

                                    decimal.TryParse(sum_sale_m, out d_sum_sale_m);

                                    // The goods DB subtracts the line goods cost from the invVare,
                                    // invFinans and open goods sales combined.
                                    sum_db_m = (d_sum_sale_m - _sumCostPrice_material).ToString("#,##0.00");
                                    decimal d_sum_db_m = 0.00M;
                                    decimal.TryParse(sum_db_m, out d_sum_db_m);

                                    sum_db_percentage_m = sales_tools.calc_DG(d_sum_db_m, d_sum_sale_m).ToString("#,##0.00");
                                }

                                // The grid is bound after the sync, so it shows the corrected
                                // types.
                                gridVarelinjer.DataSource = _dtLinjer;


                                break;
                            }
                        case ShowDBType.Serviceaftaler:
                            break;
                        case ShowDBType.Indkøbsbilag:
                            break;
                        default:
                            break;
                    }

                    // Oplysninger


                    // Kunde
                    tbDebitorNr.Text = control_sale_no;
                    // From here the same code runs for every document kind. Kinds that loaded
                    // nothing write the empty defaults.
                    tbNavn.Text = control_sale_name;
                    tbAdresse1.Text = control_sale_adr1;
                    tbAdresse2.Text = control_sale_adr2;
                    tbPostNr.Text = control_sale_zipcode;
                    tbBy.Text = control_sale_city;

                    tbBilagsNr.Text = control_sale_no_type;
                    // SelectedIndex takes the integer value of the document kind. It picks the
                    // matching entry only while the enum table lists the values in order from 0.
                    // Kinds that load nothing leave the index at 0.
                    cbBilagsType.SelectedIndex = control_sale_no_state;
                    tbBilagsDato.Text = control_sale_date;

                    // The tb* boxes and the tbx_e_* boxes both show the line-based figures; only
                    // the tbx_e_* set has an hours row.
                    tbKostPrisYdelse.Text = product_calc_by_services_cost;
                    tbSalgsPrisYdelse.Text = product_calc_by_services_sale;
                    tbDBYdelse.Text = product_calc_by_services_db;
                    tbDGYdelse.Text = product_calc_by_services_db_percentage;

                    tbKostPrisVare.Text = product_calc_by_material_cost;
                    tbSalgsPrisVare.Text = product_calc_by_material_sale;
                    tbDBVare.Text = product_calc_by_material_db;
                    tbDGVare.Text = product_calc_by_material_db_percentage;

                    tbKostPrisTotal.Text = product_calc_by_total_cost;
                    tbSalgsPrisTotal.Text = product_calc_by_total_sale;
                    tbDBTotal.Text = product_calc_by_total_db;
                    tbDGTotal.Text = product_calc_by_total_db_percentage;

                    tbx_e_services_sale.Text = product_calc_by_services_sale;
                    tbx_e_services_cost.Text = product_calc_by_services_cost;
                    tbx_e_services_DB.Text = product_calc_by_services_db;
                    tbx_e_services_DG.Text = product_calc_by_services_db_percentage;

                    tbx_e_hours_sale.Text = product_calc_by_hours_sale;
                    tbx_e_hours_cost.Text = product_calc_by_hours_cost;
                    tbx_e_hours_DB.Text = product_calc_by_hours_db;
                    tbx_e_hours_DG.Text = product_calc_by_hours_db_percentage;

                    tbx_e_material_sale.Text = product_calc_by_material_sale;
                    tbx_e_material_cost.Text = product_calc_by_material_cost;
                    tbx_e_material_DB.Text = product_calc_by_material_db;
                    tbx_e_material_DG.Text = product_calc_by_material_db_percentage;

                    tbx_e_total_sale.Text = product_calc_by_total_sale;
                    tbx_e_total_cost.Text = product_calc_by_total_cost;
                    tbx_e_total_DB.Text = product_calc_by_total_db;
                    tbx_e_total_DG.Text = product_calc_by_total_db_percentage;

                    // The line-based sales per group are parsed back from their text for the pie
                    // chart. An empty text gives 0, so kinds with no data bind three zero slices.
                    DataTable dt_db_e_s = new DataTable();
                    dt_db_e_s.Columns.Add(new DataColumn("Name", typeof(System.String)));
                    dt_db_e_s.Columns.Add(new DataColumn("Value", typeof(System.Decimal)));

                    decimal sale_e = 0.00M;
                    decimal.TryParse(product_calc_by_services_sale, out sale_e);

                    decimal sale_r = 0.00M;
                    decimal.TryParse(product_calc_by_hours_sale, out sale_r);

                    decimal sale_m = 0.00M;
                    decimal.TryParse(product_calc_by_material_sale, out sale_m);

                    // The slice names are fixed labels in the order services, hours, goods,
                    // matching the other charts.
                    dt_db_e_s.Rows.Add("Ydelser", sale_e);
                    dt_db_e_s.Rows.Add("Timer", sale_r);
                    dt_db_e_s.Rows.Add("Vare", sale_m);

                    pie_chart_e_sale.DataSource = dt_db_e_s;
                    pie_chart_e_sale.DataBind();

                    // The cost pie is built the same way from the line-based costs.
                    DataTable dt_db_e_c = new DataTable();
                    dt_db_e_c.Columns.Add(new DataColumn("Name", typeof(System.String)));
                    dt_db_e_c.Columns.Add(new DataColumn("Value", typeof(System.Decimal)));

                    decimal cost_e = 0.00M;
                    decimal.TryParse(product_calc_by_services_cost, out cost_e);

                    decimal cost_r = 0.00M;
                    decimal.TryParse(product_calc_by_hours_cost, out cost_r);

                    decimal cost_m = 0.00M;
                    decimal.TryParse(product_calc_by_material_cost, out cost_m);

                    dt_db_e_c.Rows.Add("Ydelser", cost_e);
                    dt_db_e_c.Rows.Add("Timer", cost_r);
                    dt_db_e_c.Rows.Add("Vare", cost_m);



                    pie_chart_e_cost.DataSource = dt_db_e_c;
                    pie_chart_e_cost.DataBind();

                    // The invoiced figures, in the tbx_r_* boxes and the column and pie charts,
                    // are filled only for the two work order kinds. The cost shown in these boxes
                    // is the line-based cost.
                    if ((_dataForThisDBType == ShowDBType.Ordrer) || (_dataForThisDBType == ShowDBType.opgavetype_arbejdssedler))
                    {
                        tbx_r_services_sale.Text = sum_sale_e;
                        tbx_r_services_cost.Text = product_calc_by_services_cost;
                        tbx_r_services_DB.Text = sum_db_e;
                        tbx_r_services_DG.Text = sum_db_percentage_e;

                        tbx_r_hours_sale.Text = sum_sale_r;
                        tbx_r_hours_cost.Text = product_calc_by_hours_cost;
                        tbx_r_hours_DB.Text = sum_db_r;
                        tbx_r_hours_DG.Text = sum_db_percentage_r;

                        tbx_r_material_sale.Text = sum_sale_m;
                        tbx_r_material_cost.Text = product_calc_by_material_cost;
                        tbx_r_material_DB.Text = sum_db_m;
                        tbx_r_material_DG.Text = sum_db_percentage_m;

                        tbx_r_total_sale.Text = sum_sale_total;
                        tbx_r_total_cost.Text = product_calc_by_total_cost;
                        tbx_r_total_DB.Text = sum_db_total;
                        tbx_r_total_DG.Text = sum_db_percentage_total;

                        // Each row carries DB, cost and sale for one group or for the total. The
                        // values are passed as the formatted strings, which the Decimal columns
                        // must take in.
                        DataTable dt_c_s = new DataTable();
                        dt_c_s.Columns.Add(new DataColumn("Name", typeof(System.String)));
                        dt_c_s.Columns.Add(new DataColumn("Dækning", typeof(System.Decimal)));
                        dt_c_s.Columns.Add(new DataColumn("Kost", typeof(System.Decimal)));
                        dt_c_s.Columns.Add(new DataColumn("Salg", typeof(System.Decimal)));

                        dt_c_s.Rows.Add("Ydelser", sum_db_e, product_calc_by_services_cost, sum_sale_e);
                        dt_c_s.Rows.Add("Timer", sum_db_r, product_calc_by_hours_cost, sum_sale_r);
                        dt_c_s.Rows.Add("Vare", sum_db_m, product_calc_by_material_cost, sum_sale_m);
                        dt_c_s.Rows.Add("Total", sum_db_total, product_calc_by_total_cost, sum_sale_total);

                        column_chart_r_sale.DataSource = dt_c_s;
                        column_chart_r_sale.DataBind();

                        // The invoiced sales pie parses the three group sales back from their
                        // text; a blank text becomes 0.
                        DataTable dt_db_r_s = new DataTable();
                        dt_db_r_s.Columns.Add(new DataColumn("Name", typeof(System.String)));
                        dt_db_r_s.Columns.Add(new DataColumn("Value", typeof(System.Decimal)));

                        decimal sale_r_s = 0.00M;
                        decimal.TryParse(sum_sale_e, out sale_r_s);

                        decimal sale_r_r = 0.00M;
                        decimal.TryParse(sum_sale_r, out sale_r_r);

                        decimal sale_r_m = 0.00M;
                        decimal.TryParse(sum_sale_m, out sale_r_m);

                        dt_db_r_s.Rows.Add("Ydelser", sale_r_s);
                        dt_db_r_s.Rows.Add("Timer", sale_r_r);
                        dt_db_r_s.Rows.Add("Vare", sale_r_m);

                        pie_chart_r_sale.DataSource = dt_db_r_s;
                        pie_chart_r_sale.DataBind();
                    }

                    // _dtLinjerUpdate is filled only when it is empty and _checkVareTypeFejl is
                    // set. It copies the lines after the sync, so later calls keep the first copy.
                    // The field must already hold a table.
                    if (_dtLinjerUpdate.Rows.Count == 0 && _checkVareTypeFejl == true)
                    {
                        _dtLinjerUpdate = _dtLinjer.Copy();
                    }

                    // On success the wait form shows its text, then is closed and disposed with
                    // the same delay as the failure path.
                    _runWaitForm.settext1("Indlæser.. Succesfuldt..  [ 'ok' ]", 200);
                    _runWaitForm.CloseWaitForm(200);
                    _runWaitForm.Dispose();
                }
                catch
                {
                    // Any exception inside the main try ends here. The wait form shows the error
                    // text and is closed and disposed, and the exception is not rethrown, so the
                    // caller sees a normal return. The controls keep whatever was written before
                    // the failure.
                    _runWaitForm.settext1("Indlæser....  [ 'fejl' ]", 200);
                    _runWaitForm.CloseWaitForm(200);
                    _runWaitForm.Dispose();
                }
            }
        }
    }
}
