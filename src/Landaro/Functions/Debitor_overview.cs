/*
 * Loads all invoice headers for one debtor and, for each one, its lines. It adds computed columns
 * to the lines, corrects their item types from a shared item register, and adds up cost and sale
 * amounts for three groups: materials, services and hours. After the loop it works out
 * contribution (sale minus cost) and a ratio from sales_tools.calc_DG for each group and for the
 * total. It then fills the text boxes, binds the lines to the grid and feeds two pie charts. The
 * item register lives in GlobalVar and is loaded on demand, so other code shares it. add_columns
 * must run on each lines table before the sums, because the sum filters read the columns it adds.
 */
using System;
using System.Data;
using System.Drawing.Text;
using System.Windows.Forms;
using System.Linq;

using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.Misc;

using SplashScreen;

using Landaro.DAL;
using Landaro.Parameters;
using Landaro.Utilities;

namespace Landaro.Functions
{
    public partial class Debitor_overview : Form
    {
        private void GetData()
        {


            // Everything below runs inside the db_conn scope, so the connection object lives until
            // the method ends, whether the method succeeds or fails.
            using (new db_conn())
            {
                _runWaitForm = new CWaitFormSmall();

                _runWaitForm.Show();

                _runWaitForm.Apptext(Application.ProductName, "Version: " + Application.ProductVersion + " ... " + ToolLib.MyAssemblyInfo.Copyright, 100);

                _runWaitForm.settext1("Indlæser.. [ Dækningsgrad ]..", 500);


                // The item register is loaded here only when _checkVareType is set and the shared
                // DataSet has no "VARE" table yet. Later calls reuse what is already loaded.
                if (_checkVareType)
                {
                    if (!GlobalVar._dsStaticVare.Tables.Contains("VARE"))
                    {

                        _runWaitForm.settext1("Indlæser - [ Henter varekartotek ]..", 10);

                        // A new DataSet replaces the shared one rather than adding to it. Any
                        // other tables it held are no longer reachable through
                        // GlobalVar._dsStaticVare.
                        GlobalVar._dsStaticVare = new DataSet();
                        GlobalVar._dtStaticVare = DBVareFunc.GetVareNewList(active_status.all);
                        GlobalVar._dsStaticVare.Tables.Add(GlobalVar._dtStaticVare);
                        GlobalVar._dsStaticVare.AcceptChanges();
                    }

                }

                _runWaitForm.settext1("Beregner.. [ linjer ]..", 100);

                string b_tbDebitorNr = "";
                string b_tbNavn = "";
                string b_tbAdresse1 = "";
                string b_tbAdresse2 = "";
                string b_tbPostNr = "";
                string b_tbBy = "";
                string b_tbBilagsNr = "";
                string b_tbBilagsDato = "";
                string b_tbKostPrisYdelse = "";
                string b_tbSalgsPrisYdelse = "";
                string b_tbDBYdelse = "";
                string b_tbDBVare = "";
                string b_tbKostPrisTotal = "";
                string b_tbSalgsPrisTotal = "";
                string b_tbDBTotal = "";
                string b_tbDGTotal = "";
                string b_tbDGVare = "";
                string b_tbDGYdelse = "";

                string b_tbx_e_hours_sale = "";
                string b_tbx_e_hours_cost = "";
                string b_tbx_e_hours_DB = "";
                string b_tbx_e_hours_DG = "";
                string b_tbx_e_material_sale = "";
                string b_tbx_e_material_cost = "";

                // Tab index 1 is set visible here but hidden again as the first step of the try,
                // so it ends up hidden for the rest of the load.
                tc_Debitor_overview.Tabs[1].Visible = true;

                try
                {
                    tc_Debitor_overview.Tabs[1].Visible = false;

                    _dtHoved = DBSalgsbilagFunc.get_all_fakhvd_tmp_by_debitor_no(Debitor_no);

                    // All eight running sums start again at zero, so a repeated call does not add
                    // onto the figures from an earlier call.
                    _sumCostPrice_total = 0.00M;
                    _sumDebitorPrice_total = 0.00M;

                    _sumDebitorPrice_material = 0.00M;
                    _sumCostPrice_material = 0.00M;

                    _sumDebitorPrice_service = 0.00M;
                    _sumCostPrice_service = 0.00M;

                    _sumDebitorPrice_hours = 0.00M;
                    _sumCostPrice_hours = 0.00M;
                    foreach (DataRow rowFakHvd in _dtHoved.Rows)
                    {
                        // If the id does not parse, fakhvd_id is 0 and that value is still passed
                        // to the line lookup.
                        Int32.TryParse(Convert.ToString(rowFakHvd["id"]), out int fakhvd_id);
                        //hent linier for hvert hoved
                        _dtLinjer = DBSalgsbilagFunc.get_all_faklin_by_FakHvd_id(fakhvd_id);
                        // The copy is taken before add_columns and before the item-type rewrites
                        // below. It therefore keeps the lines as loaded, without the four extra
                        // columns. Each header overwrites the copy, so it ends up holding the last
                        // header's lines.
                        _dtLinjerCopy = _dtLinjer.Copy();

                        add_columns(_dtLinjer);
                        
                        // This call comes after add_columns, so the four added columns already
                        // exist when it receives the table.
                        SumCostPrise(_dtLinjer, _costPriceFrom, _checkVareType, _checkVareTypeFejl, _showThisBilagType);

                        foreach(DataRow drLinie in _dtLinjer.Rows)
                        {
                            // This check runs for every line whatever _checkVareType is, so the
                            // lookup below always has a "VARE" table to search when the register
                            // is missing.
                            if (!GlobalVar._dsStaticVare.Tables.Contains("VARE"))
                            {

                                _runWaitForm.settext1("Validering - [ Henter varekartotek ]..", 10);

                                GlobalVar._dsStaticVare = new DataSet();
                                GlobalVar._dtStaticVare = DBVareFunc.GetVareNewList(active_status.all);
                                GlobalVar._dsStaticVare.Tables.Add(GlobalVar._dtStaticVare);
                                GlobalVar._dsStaticVare.AcceptChanges();
                            }

                            DataRow drVareUpdate = null;
                            // The item number is placed into the filter text with any quote
                            // characters doubled. Only the first match is used.
                            var vareUpdateRow = GlobalVar._dsStaticVare.Tables["VARE"].Select("VareNr='" + drLinie["VareNr"].ToString().Replace("'", "''") + "'");
                            // Lines whose VareNr is not in the register keep their Varetype
                            // unchanged, including a value of 4.
                            if(vareUpdateRow.Length>0)
                            {
                                drVareUpdate = vareUpdateRow[0];

                                if(drLinie["Varetype"] != DBNull.Value && drVareUpdate["VareType"] != DBNull.Value)
                                {
                                    // The register wins when the two types differ and the
                                    // register's type is not empty. For example, a line with type
                                    // 2 whose item has type "1" becomes 1. A register type that
                                    // does not parse as an int writes 0.
                                    if(drLinie["Varetype"].ToString() != drVareUpdate["VareType"].ToString() && drVareUpdate["VareType"].ToString() != "")
                                    {
                                        int.TryParse(drVareUpdate["VareType"].ToString(), out int vareType);
                                        drLinie["Varetype"] = vareType;
                                    }
                                }

                                if(drLinie["Varetype"] != DBNull.Value)
                                {
                                    int.TryParse(drLinie["VareType"].ToString(), out int vareTypeLinie);
                                    // Type 4 on a line is replaced by the configured
                                    // assembled-product type, and a negative setting becomes 0.
                                    // For example, a setting of -1 gives 0 and a setting of 2
                                    // gives 2.
                                    if(vareTypeLinie == 4)
                                    {
                                        drLinie["Varetype"] = inventory_settings.assemble_product_type_on_lines < 0 ? 0 : inventory_settings.assemble_product_type_on_lines;
                                    }
                                }
                            }
                        }

                        // The totals build up over every header. The three group filters split
                        // lines on Varetype and is_hours: type other than '1' counts as material,
                        // and type '1' counts as service or hours depending on is_hours.
                        _sumCostPrice_total += datatable_tools.SumCollunmInDataTable("line_cost_amount", _dtLinjer);
                        _sumDebitorPrice_total += datatable_tools.SumCollunmInDataTable("IaltRV", _dtLinjer);

                        _sumCostPrice_material += datatable_tools.SumCollunmInDataTableWhere("line_cost_amount", _dtLinjer, "Varetype<>'1'");
                        
                        _sumDebitorPrice_material += datatable_tools.SumCollunmInDataTableWhere("IaltRV", _dtLinjer, "Varetype<>'1'");

                        _sumCostPrice_service += datatable_tools.SumCollunmInDataTableWhere("line_cost_amount", _dtLinjer, "Varetype='1' AND is_hours = 0");
                        _sumDebitorPrice_service += datatable_tools.SumCollunmInDataTableWhere("IaltRV", _dtLinjer, "Varetype='1' AND is_hours = 0");


                        _sumCostPrice_hours += datatable_tools.SumCollunmInDataTableWhere("line_cost_amount", _dtLinjer, "Varetype='1' AND is_hours = 1");
                        _sumDebitorPrice_hours += datatable_tools.SumCollunmInDataTableWhere("IaltRV", _dtLinjer, "Varetype='1' AND is_hours = 1");

                    }// End - foreach (DataRow rowFakHvd in _dtHoved.Rows)

                    // Customer and voucher fields come from the first header row only. With no
                    // headers, Rows[0] throws and control moves to the catch, so the text boxes
                    // keep their earlier contents.
                    b_tbDebitorNr = _dtHoved.Rows[0]["FakKundeNr"].ToString();
                    b_tbNavn = _dtHoved.Rows[0]["FakKundeNavn"].ToString();
                    b_tbAdresse1 = _dtHoved.Rows[0]["FakKundeAdr1"].ToString();
                    b_tbAdresse2 = _dtHoved.Rows[0]["FakKundeAdr2"].ToString();
                    b_tbPostNr = _dtHoved.Rows[0]["FakKundePostNr"].ToString();
                    b_tbBy = _dtHoved.Rows[0]["FakKundeBy"].ToString();
                    b_tbBilagsNr = _dtHoved.Rows[0]["BilagsNr"].ToString();
                    // DateTime.Parse throws on a value it cannot read, which also ends in the
                    // catch.
                    b_tbBilagsDato = DateTime.Parse(_dtHoved.Rows[0]["BilagsDato"].ToString()).ToShortDateString();

                    b_tbKostPrisTotal = _sumCostPrice_total.ToString("#,##0.00");

                    b_tbKostPrisYdelse = _sumCostPrice_service.ToString("#,##0.00");
                    b_tbx_e_hours_cost = _sumCostPrice_hours.ToString("#,##0.00");
                    b_tbx_e_material_cost = _sumCostPrice_material.ToString("#,##0.00");
                    b_tbSalgsPrisTotal = _sumDebitorPrice_total.ToString("#,##0.00");
                    // Each contribution is formatted to two decimals and parsed back with the
                    // current culture, so calc_DG receives the rounded value. For example,
                    // 1,250.00 sale minus 1,000.004 cost gives the string "249.996" formatted as
                    // "250.00", and 250.00 goes on to calc_DG.
                    b_tbDBTotal = (_sumDebitorPrice_total - _sumCostPrice_total).ToString("#,##0.00");
                    decimal.TryParse(b_tbDBTotal, out decimal b_sumDB_total);
                    b_tbDGTotal = sales_tools.calc_DG(b_sumDB_total, _sumDebitorPrice_total).ToString("#,##0.00");

                    b_tbSalgsPrisYdelse = _sumDebitorPrice_service.ToString("#,##0.00");
                    b_tbDBYdelse = (_sumDebitorPrice_service - _sumCostPrice_service).ToString("#,##0.00");
                    decimal.TryParse(b_tbDBYdelse, out decimal b_sumDB_service);
                    b_tbDGYdelse = sales_tools.calc_DG(b_sumDB_service, _sumDebitorPrice_service).ToString("#,##0.00");

                    b_tbx_e_hours_sale = _sumDebitorPrice_hours.ToString("#,##0.00");
                    b_tbx_e_hours_DB = (_sumDebitorPrice_hours - _sumCostPrice_hours).ToString("#,##0.00");
                    decimal.TryParse(b_tbx_e_hours_DB, out decimal b_sumDB_hours);
                    b_tbx_e_hours_DG = sales_tools.calc_DG(b_sumDB_hours, _sumDebitorPrice_hours).ToString("#,##0.00");

                    b_tbx_e_material_sale = _sumDebitorPrice_material.ToString("#,##0.00");
                    b_tbDBVare = (_sumDebitorPrice_material - _sumCostPrice_material).ToString("#,##0.00");
                    decimal.TryParse(b_tbDBVare, out decimal b_sumDB_material);
                    b_tbDGVare = sales_tools.calc_DG(b_sumDB_material, _sumDebitorPrice_material).ToString("#,##0.00");

                    ((UltraGridBase)gridVarelinjer).DataSource = _dtLinjer;

                    // All figures are computed into local strings first and written to the
                    // controls only after every calculation has succeeded. A failure part way
                    // through therefore leaves the controls untouched.
                    tbDebitorNr.Text = b_tbDebitorNr;
                    tbNavn.Text = b_tbNavn;
                    tbAdresse1.Text = b_tbAdresse1;
                    tbAdresse2.Text = b_tbAdresse2; ;
                    tbPostNr.Text = b_tbPostNr;
                    tbBy.Text = b_tbBy;
                    tbBilagsNr.Text = b_tbBilagsNr;
                    tbBilagsDato.Text = b_tbBilagsDato;
                    tbKostPrisYdelse.Text = b_tbKostPrisYdelse;
                    tbSalgsPrisYdelse.Text = b_tbSalgsPrisYdelse;
                    tbDBYdelse.Text = b_tbDBYdelse;
                    tbDGYdelse.Text = b_tbDGYdelse;
                    tbKostPrisVare.Text = b_tbx_e_material_cost;
                    tbSalgsPrisVare.Text = b_tbx_e_material_sale;
                    tbDBVare.Text = b_tbDBVare;
                    tbDGVare.Text = b_tbDGVare;
                    tbKostPrisTotal.Text = b_tbKostPrisTotal;
                    tbSalgsPrisTotal.Text = b_tbSalgsPrisTotal;
                    tbDBTotal.Text = b_tbDBTotal;
                    tbDGTotal.Text = b_tbDGTotal;

                    // The second set of boxes (tbx_e_*) shows the same strings as the first set,
                    // grouped by services, hours, material and total.
                    tbx_e_services_sale.Text = b_tbSalgsPrisYdelse;
                    tbx_e_services_cost.Text = b_tbKostPrisYdelse;
                    tbx_e_services_DB.Text = b_tbDBYdelse;
                    tbx_e_services_DG.Text = b_tbDGYdelse;

                    tbx_e_hours_sale.Text = b_tbx_e_hours_sale;
                    tbx_e_hours_cost.Text = b_tbx_e_hours_cost;
                    tbx_e_hours_DB.Text = b_tbx_e_hours_DB;
                    tbx_e_hours_DG.Text = b_tbx_e_hours_DG;

                    tbx_e_material_sale.Text = b_tbx_e_material_sale;
                    tbx_e_material_cost.Text = b_tbx_e_material_cost;
                    tbx_e_material_DB.Text = b_tbDBVare;
                    tbx_e_material_DG.Text = b_tbDGVare;

                    tbx_e_total_sale.Text = b_tbSalgsPrisTotal;
                    tbx_e_total_cost.Text = b_tbKostPrisTotal;
                    tbx_e_total_DB.Text = b_tbDBTotal;
                    tbx_e_total_DG.Text = b_tbDGTotal;

                    // The sale pie chart gets one row for each group, with values parsed back from
                    // the formatted two-decimal strings.
                    DataTable table = new DataTable();
                    table.Columns.Add(new DataColumn("Name", typeof(string)));
                    table.Columns.Add(new DataColumn("Value", typeof(decimal)));

                    decimal.TryParse(b_tbSalgsPrisYdelse, out decimal sale_services);
                    decimal.TryParse(b_tbx_e_hours_sale, out decimal sale_hours);
                    decimal.TryParse(b_tbx_e_material_sale, out decimal sale_material);
                    table.Rows.Add(new object[] { "Ydelser", sale_services });
                    table.Rows.Add(new object[] { "Timer", sale_hours });
                    table.Rows.Add(new object[] { "Vare", sale_material });



                    pie_chart_e_sale.DataSource = table;
                    pie_chart_e_sale.DataBind();


                    // The cost pie chart is built the same way from the three cost strings.
                    DataTable table1 = new DataTable();
                    table1.Columns.Add(new DataColumn("Name", typeof(string)));
                    table1.Columns.Add(new DataColumn("Value", typeof(decimal)));

                    decimal.TryParse(b_tbKostPrisYdelse, out decimal cost_services);
                    decimal.TryParse(b_tbx_e_hours_cost, out decimal cost_hours);
                    decimal.TryParse(b_tbx_e_material_cost, out decimal cost_material);
                    table1.Rows.Add(new object[] { "Ydelser", cost_services });
                    table1.Rows.Add(new object[] { "Timer", cost_hours });
                    table1.Rows.Add(new object[] { "Vare", cost_material });

                    pie_chart_e_cost.DataSource = table1;
                    pie_chart_e_cost.DataBind();

                    // The copy is made only while _dtLinjerUpdate is still empty, so after the
                    // first qualifying load later calls leave it as it is. Because _dtLinjer is
                    // overwritten for each header, the copy holds the last header's lines.
                    if (_dtLinjerUpdate.Rows.Count == 0 && _checkVareTypeFejl)
                        _dtLinjerUpdate = _dtLinjer.Copy();

                    _runWaitForm.settext1("Indlæser.. Succesfuldt..  [ 'ok' ]", 200);

                    _runWaitForm.CloseWaitForm(200);
                    _runWaitForm.Dispose();
                }
                catch
                {
                    // Any exception in the try is swallowed here. The wait form shows the error
                    // text and is closed and disposed, just as on success.
                    _runWaitForm.settext1("Indlæser....  [ 'fejl' ]", 200);
                    _runWaitForm.CloseWaitForm(200);
                    _runWaitForm.Dispose();
                }
            }
        }

        /// <summary>
        /// Adds four columns to a lines table: three decimal amount columns defaulting to 0.00 and
        /// a bool is_hours defaulting to false. Adding a column whose name already exists throws,
        /// so each table must pass through here only once.
        /// </summary>
        private void add_columns(DataTable _dt)
        {

            //tilføj kolonner til indsats...
            DataColumn col_1 = new DataColumn("line_cost_amount");
            col_1.DataType = typeof(decimal);
            col_1.AllowDBNull = true;
            // Rows already in the table take this default when the column is added. Every existing
            // line therefore starts with 0.00 rather than null.
            col_1.DefaultValue = 0.00M;
            _dt.Columns.Add(col_1);
            // AcceptChanges marks every row Unchanged. Later edits, such as the Varetype rewrites
            // in GetData, then show up as the only pending changes.
            _dt.AcceptChanges();

            //tilføj kolonner til dækning...
            col_1 = new DataColumn("line_DB_amount");
            col_1.DataType = typeof(decimal);
            col_1.AllowDBNull = true;
            col_1.DefaultValue = 0.00M;
            _dt.Columns.Add(col_1);
            _dt.AcceptChanges();

            //tilføj kolonner til dækningsgrad...
            col_1 = new DataColumn("line_DG_amount");
            col_1.DataType = typeof(decimal);
            col_1.AllowDBNull = true;
            col_1.DefaultValue = 0.00M;
            _dt.Columns.Add(col_1);
            _dt.AcceptChanges();


            //set if is hours...
            col_1 = new DataColumn("is_hours");
            col_1.DataType = typeof(bool);
            col_1.AllowDBNull = true;
            // With false as the default, a line counts toward the service sums rather than the
            // hours sums unless something sets is_hours to true.
            col_1.DefaultValue = false;
            _dt.Columns.Add(col_1);
            _dt.AcceptChanges();
        }

    }
}
