/*
 * Builds FastReport documents from database tables and sends them to the printer or to the
 * configured output: a work order pick list, a purchase order and a debitor statement. The pick
 * list method loads the work order head and lines and expands every line whose item type is
 * Samleordre into its components across two levels. Along the way it sums quantities per item
 * number into a total table, registers all tables as named data sources and sets flags that tell
 * the layout which parts to show. The first two methods show the shared _runWaitForm while working
 * and call GenerateReport before registering data, then Prepare, then OutPutReport or Print. All
 * three catch any exception, show it, log it and return false.
 */
using System;
using System.Linq;
using System.Data;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;
using FastReport;
using System.IO;
using System.Drawing;
using FastReport.Export.Pdf;
using FastReport.Export.Html;
using FastReport.Export.RichText;
using FastReport.Export.OoXML;
using FastReport.Export.Email;
using Landaro.Functions;
using ToolLib;
using Landaro.BusinessLogic;
using Landaro.Utilities;
using Landaro.Parameters;
using Landaro.DAL;
using GlobalFormLib;
using SplashScreen;
using System.Data.SqlClient;

namespace Landaro.Reports
{
    public partial class report_classes
    {
        #region Udskrifter

            /// <summary>
            /// Prints the pick list for the work order rows found by _bilagsnr. It builds three
            /// derived tables: dtVareSamle for level 1 components, dtVareSamle1 for level 2
            /// components and dtVareSamleTotal for per-item sums. It then hands them to the layout
            /// with the part_level_* parameters, which are cleared when the matching table is
            /// empty. It returns true after printing, and also after the no-lines message. It
            /// returns false when any step throws. The level flags are value parameters, so the
            /// caller's own variables are never changed.
            /// </summary>
            public bool print_work_order_pick_list(ReportDetail RepDetail, int _bilagsnr, int numberofcopies, string _shortlang, string doc_title, bool use_global_printOutTo, bool _level_1, bool _level_2, bool _level_total)
            {
                //Hente form samt -layoutfilen
                using (db_conn _dbc = new db_conn())
                {
                    // Created before the try so the finally block can dispose both objects on
                    // every path, including exceptions thrown while loading data.
                    FastReport.Report rep = new FastReport.Report();
                    // The designer is passed by ref to GenerateReport together with rep, and is
                    // refreshed after Prepare.
                    FastReport.Design.StandardDesigner.DesignerControl designer = new FastReport.Design.StandardDesigner.DesignerControl();

                    //Opsætning af parameter
                    sales_settings.get_settings(GlobalVar.ActiveId, 0, GlobalVar._CurrentUserId);

                    // Everything from showing the wait form to printing runs inside this try. Any
                    // failure closes the wait form, shows the message, logs it and returns false,
                    // while finally still disposes rep and designer.
                    try
                    {
                        // _runWaitForm is a class field, not a local. It is closed and disposed
                        // after Prepare on success, and in the catch block on failure.
                        _runWaitForm = new CWaitFormSmall();
                        _runWaitForm.Show();
                        _runWaitForm.Apptext(Application.ProductName, "Version: " + Application.ProductVersion + " ... " + MyAssemblyInfo.Copyright, 100);
                        _runWaitForm.settext1("Generere " + RepDetail.ReportName + " UDSKRIFT.", 200);

                        // Employees and the OpgaveStatusTypes enum, turned into a table by
                        // EnumToDataTable, are loaded only to be registered as data sources for
                        // the layout.
                        DataTable dtMed = db_employees_func.get_all_employees(_dbc.da);
                        OpgaveStatusTypes _osType = new OpgaveStatusTypes();
                        DataTable dtOrderStatus = SystemEnums.EnumToDataTable(_osType.GetType());

                        // The table name given in the constructor is replaced by whatever
                        // GetFirmInfo returns. The name the layout sees comes from RegisterData
                        // below, not from this DataTable name.
                        DataTable dtFirmInfo = new DataTable("FIRMINFO");
                        dtFirmInfo = db_firminfo_func.GetFirmInfo(_dbc.da);

                        DataTable dtWorkOrder = new DataTable("OPGHVD_TMP");
                        // Head rows for the annex number. The row count decides below whether a
                        // debitor is looked up.
                        dtWorkOrder = db_work_order_func.get_opghvd_tmp_on_annex_no(0, _bilagsnr, _dbc.da);

                        DataTable _dt = new DataTable("OPGLIN_TMP");
                        // Work order lines for the same annex number. Each row is read for VareNr,
                        // Varetype, Antal, LinieNr, Enhed, VareKøbsPris and Pris in the expansion
                        // loop.
                        _dt = db_work_order_func.get_opglin_tmp_on_annex_no(0, _bilagsnr, _dbc.da);

                        DataTable dtCountries = new DataTable("Countries");
                        dtCountries = db_addresses_func.get_all_countries(_dbc.da);

                        DataTable dtVareSamle = new DataTable("VareSamle");
                        // Called with an empty item number so the result carries the component
                        // columns that the rows added below fill in. Any rows it does return stay
                        // in the table and count in the emptiness checks that clear the level
                        // flags.
                        dtVareSamle = db_assemble_product_func.get_assemble_by_item_no("", _dbc.da);
                        // line_link holds the LinieNr a row belongs to and is typed Int16, so a
                        // LinieNr outside the Int16 range cannot be stored. The added antal_pick
                        // is the component quantity multiplied by the quantities above it.
                        // antal_one is the component quantity for one unit of its assembly.
                        dtVareSamle.Columns.Add("line_link", typeof(Int16));
                        dtVareSamle.Columns.Add("antal_pick", typeof(decimal));
                        dtVareSamle.Columns.Add("VareType", typeof(int));
                        dtVareSamle.Columns.Add("antal_one", typeof(decimal));
                        dtVareSamle.AcceptChanges();

                        // Same schema as dtVareSamle, but it receives components of assemblies
                        // that are themselves components, i.e. the second level.
                        DataTable dtVareSamle1 = new DataTable("VareSamle1");
                        dtVareSamle1 = db_assemble_product_func.get_assemble_by_item_no("", _dbc.da);
                        dtVareSamle1.Columns.Add("line_link", typeof(Int16));
                        dtVareSamle1.Columns.Add("antal_pick", typeof(decimal));
                        dtVareSamle1.Columns.Add("VareType", typeof(int));
                        dtVareSamle1.Columns.Add("antal_one", typeof(decimal));
                        dtVareSamle1.AcceptChanges();

                        // Same schema again. It holds one row per VareNr whose antal_one and
                        // antal_pick are summed across all lines and both levels; nested
                        // Samleordre items are not added to it.
                        DataTable dtVareSamleTotal = new DataTable("VareSamleTotal");
                        dtVareSamleTotal = db_assemble_product_func.get_assemble_by_item_no("", _dbc.da);
                        dtVareSamleTotal.Columns.Add("line_link", typeof(Int16));
                        dtVareSamleTotal.Columns.Add("antal_pick", typeof(decimal));
                        dtVareSamleTotal.Columns.Add("VareType", typeof(int));
                        dtVareSamleTotal.Columns.Add("antal_one", typeof(decimal));
                        dtVareSamleTotal.AcceptChanges();

                        DataTable dtDeb = new DataTable("Debitor");
                        // A debitor is looked up only when exactly one head row exists. FakKundeNr
                        // is read from that row.
                        if (dtWorkOrder.Rows.Count == 1)
                        {
                            try
                            {
                                // If this lookup throws, the catch below retries with an empty
                                // number, so the Debitor source still gets a table with the
                                // debitor columns.
                                dtDeb = db_debitor_func.get_debitor_by_debitor_no(dtWorkOrder.Rows[0]["FakKundeNr"].ToString(), _dbc.da);
                            }
                            catch
                            {
                                dtDeb = db_debitor_func.get_debitor_by_debitor_no("", _dbc.da);
                            }
                        }
                        else
                        {
                            // With zero or several head rows there is no single customer, so the
                            // empty-number lookup is used and the Debitor source is still
                            // registered.
                            dtDeb = db_debitor_func.get_debitor_by_debitor_no("",_dbc.da);
                        }

                        int _dtWorkOrderCount = dtWorkOrder.Rows.Count;
                        int _linerCount = _dt.Rows.Count;

                        // Becomes true as soon as any row is written to dtVareSamle, dtVareSamle1
                        // or dtVareSamleTotal. If it stays false, nothing is printed and a message
                        // is shown instead.
                        Boolean _lagerReportNeedPrint = false;
                        // Each line takes one of three routes depending on its Varetype.
                        // Samleordre lines are expanded over two levels, lines of other types
                        // except Ydelse go straight into the totals, and Ydelse lines and lines
                        // without a VareNr add nothing.
                        foreach (DataRow dr in _dt.Rows)
                        {
                            string VareNr = dr["VareNr"].ToString();
                            //valider om varenummeret eksister
                            if (!string.IsNullOrEmpty(VareNr))
                            {
                                int _temp_vare_type = 0;
                                // If Varetype is null or not numeric, TryParse leaves 0 and the
                                // line is classified by whatever enum member has the value 0.
                                int.TryParse(dr["Varetype"].ToString(), out _temp_vare_type);
                                LagerVareTyper tempVareType = (LagerVareTyper)_temp_vare_type;

                                decimal _temp_antal = new decimal(00.00);
                                // An Antal that does not parse leaves 0. The line's components are
                                // still added, but every antal_pick derived from this line becomes
                                // 0.
                                decimal.TryParse(dr["Antal"].ToString(), out _temp_antal);

                                //vaelg om varen er en samle vare
                                if (tempVareType == LagerVareTyper.Samleordre)
                                {
                                    // Components of the assembly item. Each row gives the
                                    // component VareNr and its Antal per single assembly, which is
                                    // read as _temp_vare_antal below.
                                    DataTable dtAssemble = db_assemble_product_func.get_assemble_by_item_no(VareNr, _dbc.da);
                                    // First pass over the components, covering level 1: every
                                    // component that is not Ydelse goes into dtVareSamle, and
                                    // those that are not Samleordre are also summed into
                                    // dtVareSamleTotal.
                                    foreach (DataRow dr_assemble in dtAssemble.Rows)
                                    {
                                        string _temp_vareno = dr_assemble["VareNr"].ToString();
                                        // The component's own product row supplies its VareType.
                                        // The assembly row itself is only used for the copied
                                        // columns.
                                        DataTable dt_temp_product = db_products_func.get_product_by_product_no(_temp_vareno,true, _dbc.da);
                                        int _temp_vareType = 0;
                                        // A component with no product row is skipped. The level 2
                                        // pass checks Rows.Count as well.
                                        if (dt_temp_product.Rows.Count == 0) { continue; }
                                        int.TryParse(dt_temp_product.Rows[0]["VareType"].ToString(), out _temp_vareType);
                                        LagerVareTyper _temp_vareType_enum = (LagerVareTyper)_temp_vareType;

                                        decimal _temp_vare_antal = new decimal(00.00);
                                        decimal.TryParse(dr_assemble["Antal"].ToString(),out _temp_vare_antal);

                                        // Ydelse components are left out of every table. A nested
                                        // Samleordre component is still listed at level 1 so the
                                        // layout can show it.
                                        if (_temp_vareType_enum != LagerVareTyper.Ydelse)
                                        {
                                            _lagerReportNeedPrint = true;
                                            DataRow _rw = dtVareSamle.NewRow();
                                            _rw["Company"] = GlobalVar.ActiveId;
                                            _rw["SamleVareNr"] = dr_assemble["SamleVareNr"];
                                            _rw["VareNr"] = dr_assemble["VareNr"];
                                            _rw["Navn"] = dr_assemble["Navn"];
                                            _rw["Antal"] = dr_assemble["Antal"];
                                            _rw["StdKost"] = dr_assemble["StdKost"];
                                            _rw["Enhed"] = dr_assemble["Enhed"];
                                            _rw["LinieNr"] = dr_assemble["LinieNr"];
                                            _rw["StdSalg"] = dr_assemble["StdSalg"];
                                            _rw["line_link"] = dr["LinieNr"];
                                            // Quantity to pick for this component on this line.
                                            // Example: a line with Antal 3 whose assembly needs 2
                                            // of the component gives antal_pick 6 and antal_one 2.
                                            _rw["antal_pick"] = _temp_vare_antal * _temp_antal;
                                            _rw["VareType"] = _temp_vareType;
                                            _rw["antal_one"] = _temp_vare_antal;
                                            dtVareSamle.Rows.Add(_rw);
                                            // AcceptChanges after each add commits the row, so the
                                            // table holds only unchanged rows when it is
                                            // registered.
                                            dtVareSamle.AcceptChanges();

                                            // Nested assemblies are kept out of the totals because
                                            // the second pass below adds their own components
                                            // instead. This way the totals hold only the items
                                            // that are actually picked.
                                            if (_temp_vareType_enum != LagerVareTyper.Samleordre)
                                            {
                                                // Merge into the totals, keyed by VareNr compared as
                                                // strings. An empty table gets a new row. Otherwise
                                                // the rows are scanned for the same item and either
                                                // updated or, when no row matches, a new one is
                                                // appended.
                                                if (dtVareSamleTotal.Rows.Count == 0)
                                                {
                                                    DataRow _rw1 = dtVareSamleTotal.NewRow();
                                                    _rw1["Company"] = GlobalVar.ActiveId;
                                                    // A total row keeps the SamleVareNr, Navn, Antal,
                                                    // LinieNr and line_link of the first occurrence of
                                                    // the item. Later occurrences only add to antal_one
                                                    // and antal_pick.
                                                    _rw1["SamleVareNr"] = dr_assemble["SamleVareNr"];
                                                    _rw1["VareNr"] = dr_assemble["VareNr"];
                                                    _rw1["Navn"] = dr_assemble["Navn"];
                                                    _rw1["Antal"] = dr_assemble["Antal"];
                                                    _rw1["StdKost"] = dr_assemble["StdKost"];
                                                    _rw1["Enhed"] = dr_assemble["Enhed"];
                                                    _rw1["LinieNr"] = dr_assemble["LinieNr"];
                                                    _rw1["StdSalg"] = dr_assemble["StdSalg"];
                                                    _rw1["line_link"] = dr["LinieNr"];
                                                    _rw1["antal_pick"] = _temp_vare_antal * _temp_antal;
                                                    _rw1["VareType"] = _temp_vareType;
                                                    _rw1["antal_one"] = _temp_vare_antal;
                                                    dtVareSamleTotal.Rows.Add(_rw1);
                                                    dtVareSamleTotal.AcceptChanges();
                                                }
                                                else if (dtVareSamleTotal.Rows.Count > 0)
                                                {
                                                    bool _chk_ok = false;
                                                    foreach (DataRow drTemp in dtVareSamleTotal.Rows)
                                                    {
                                                        string _dr1_temp_item_no = dr_assemble["VareNr"].ToString();
                                                        string _dr2_temp_item_no = drTemp["VareNr"].ToString();
                                                        if (_dr1_temp_item_no == _dr2_temp_item_no)
                                                        {
                                                            // IndexOf finds the position of the matched row so
                                                            // its two quantity columns can be written. The break
                                                            // right after stops the scan, because each VareNr
                                                            // has at most one total row.
                                                            int _dtst_index = dtVareSamleTotal.Rows.IndexOf(drTemp);
                                                            decimal _temp_antal_one = new decimal(00.00);
                                                            decimal.TryParse(drTemp["antal_one"].ToString(), out _temp_antal_one);

                                                            decimal _temp_antal_pick = new decimal(00.00);
                                                            decimal.TryParse(drTemp["antal_pick"].ToString(), out _temp_antal_pick);

                                                            // Example: item X appears first with Antal 2 on a
                                                            // line with Antal 3 (antal_one 2, antal_pick 6),
                                                            // then with Antal 1 on a line with Antal 4. The row
                                                            // becomes antal_one 3 and antal_pick 10, while its
                                                            // Antal column stays 2.
                                                            dtVareSamleTotal.Rows[_dtst_index]["antal_one"] = _temp_antal_one + _temp_vare_antal;
                                                            dtVareSamleTotal.Rows[_dtst_index]["antal_pick"] = _temp_antal_pick + (_temp_vare_antal * _temp_antal);
                                                            _chk_ok = true;
                                                            break;
                                                        }
                                                    }

                                                    // No existing row matched, so the item gets its own
                                                    // total row with the same values as the empty-table
                                                    // case.
                                                    if (!_chk_ok)
                                                    {
                                                        DataRow _rw1 = dtVareSamleTotal.NewRow();
                                                        _rw1["Company"] = GlobalVar.ActiveId;
                                                        _rw1["SamleVareNr"] = dr_assemble["SamleVareNr"];
                                                        _rw1["VareNr"] = dr_assemble["VareNr"];
                                                        _rw1["Navn"] = dr_assemble["Navn"];
                                                        _rw1["Antal"] = dr_assemble["Antal"];
                                                        _rw1["StdKost"] = dr_assemble["StdKost"];
                                                        _rw1["Enhed"] = dr_assemble["Enhed"];
                                                        _rw1["LinieNr"] = dr_assemble["LinieNr"];
                                                        _rw1["StdSalg"] = dr_assemble["StdSalg"];
                                                        _rw1["line_link"] = dr["LinieNr"];
                                                        _rw1["antal_pick"] = _temp_vare_antal * _temp_antal;
                                                        _rw1["VareType"] = _temp_vareType;
                                                        _rw1["antal_one"] = _temp_vare_antal;
                                                        dtVareSamleTotal.Rows.Add(_rw1);
                                                        dtVareSamleTotal.AcceptChanges();
                                                    }
                                                    else if (_chk_ok)
                                                    {
                                                        // Commits the updated quantities of the matched row.
                                                        dtVareSamleTotal.AcceptChanges();
                                                    }
                                                }
                                            }
                                        }
                                    }

                                    //---------------- part 1.1
                                    foreach (DataRow dr_assemble in dtAssemble.Rows)
                                    {
                                        // Second pass over the same components. Only those whose
                                        // product type is Samleordre are expanded one more level.
                                        // Components nested deeper than that are not expanded.
                                        string VareNr1 = dr_assemble["VareNr"].ToString();
                                        DataTable dtAssemble1 = db_products_func.get_product_by_product_no(VareNr1,true ,_dbc.da);
                                        // A component with no product row is skipped here, as
                                        // in the level 1 pass.
                                        if (dtAssemble1.Rows.Count > 0)
                                        {
                                            int _temp_vare_type1 = 0;
                                            int.TryParse(dtAssemble1.Rows[0]["VareType"].ToString(), out _temp_vare_type1);
                                            LagerVareTyper tempVareType1 = (LagerVareTyper)_temp_vare_type1;

                                            decimal _temp_antal1 = new decimal(00.00);
                                            // How many of this sub-assembly go into one of the
                                            // parent assembly. It is multiplied in below to reach
                                            // the quantity per work order line.
                                            decimal.TryParse(dr_assemble["Antal"].ToString(), out _temp_antal1);

                                            if (tempVareType1 == LagerVareTyper.Samleordre)
                                            {
                                                // Components of the sub-assembly. If it has none,
                                                // nothing is added at level 2 for it.
                                                DataTable dtAssemble2 = db_assemble_product_func.get_assemble_by_item_no(VareNr1, _dbc.da);
                                                if (dtAssemble2.Rows.Count > 0)
                                                {
                                                    foreach (DataRow dr_assemble1 in dtAssemble2.Rows)
                                                    {
                                                        decimal _temp_vare_antal = new decimal(00.00);
                                                        decimal.TryParse(dr_assemble1["Antal"].ToString(), out _temp_vare_antal);

                                                        string _temp_vareno = dr_assemble1["VareNr"].ToString();
                                                        DataTable dt_temp_product = db_products_func.get_product_by_product_no(_temp_vareno, true, _dbc.da);

                                                        int _temp_vareType = 0;
                                                        // Unlike level 1, a component without a product row
                                                        // is kept here. Its type stays 0 and it passes the
                                                        // filter below.
                                                        if (dt_temp_product.Rows.Count > 0) {int.TryParse(dt_temp_product.Rows[0]["VareType"].ToString(), out _temp_vareType);}

                                                        // The type is compared as a raw number, not as an
                                                        // enum member. Components whose VareType is 1 are
                                                        // left out of level 2 and the totals, and every
                                                        // other value is added, including nested Samleordre
                                                        // items.
                                                        if (_temp_vareType != 1)
                                                        {
                                                            _lagerReportNeedPrint = true;
                                                            DataRow _rw2 = dtVareSamle1.NewRow();
                                                            _rw2["Company"] = GlobalVar.ActiveId;
                                                            // SamleVareNr is the sub-assembly item number.
                                                            // line_link below holds the sub-assembly's LinieNr
                                                            // inside the parent assembly, not the work order
                                                            // line number.
                                                            _rw2["SamleVareNr"] = VareNr1;
                                                            _rw2["VareNr"] = dr_assemble1["VareNr"];
                                                            _rw2["Navn"] = dr_assemble1["Navn"];
                                                            _rw2["Antal"] = dr_assemble1["Antal"];
                                                            _rw2["StdKost"] = dr_assemble1["StdKost"];
                                                            _rw2["Enhed"] = dr_assemble1["Enhed"];
                                                            _rw2["LinieNr"] = dr_assemble1["LinieNr"];
                                                            _rw2["StdSalg"] = dr_assemble1["StdSalg"];
                                                            _rw2["line_link"] = dr_assemble["LinieNr"];
                                                            // Three quantities multiplied. Example: work order
                                                            // line Antal 2, sub-assembly used 3 times per
                                                            // parent, component Antal 4 per sub-assembly gives
                                                            // antal_pick 24 and antal_one 4.
                                                            _rw2["antal_pick"] = _temp_vare_antal * _temp_antal1 * _temp_antal;
                                                            _rw2["VareType"] = _temp_vareType;
                                                            _rw2["antal_one"] = _temp_vare_antal;
                                                            dtVareSamle1.Rows.Add(_rw2);
                                                            dtVareSamle1.AcceptChanges();

                                                            // Same merge into the totals as at level 1, keyed by
                                                            // VareNr. An item found at both levels, or in
                                                            // several assemblies, ends up in one summed row.
                                                            if (dtVareSamleTotal.Rows.Count == 0)
                                                            {
                                                                DataRow _rw1 = dtVareSamleTotal.NewRow();
                                                                _rw1["Company"] = GlobalVar.ActiveId;
                                                                _rw1["SamleVareNr"] = VareNr1;
                                                                _rw1["VareNr"] = dr_assemble1["VareNr"];
                                                                _rw1["Navn"] = dr_assemble1["Navn"];
                                                                _rw1["Antal"] = dr_assemble1["Antal"];
                                                                _rw1["StdKost"] = dr_assemble1["StdKost"];
                                                                _rw1["Enhed"] = dr_assemble1["Enhed"];
                                                                _rw1["LinieNr"] = dr_assemble1["LinieNr"];
                                                                _rw1["StdSalg"] = dr_assemble1["StdSalg"];
                                                                _rw1["line_link"] = dr_assemble["LinieNr"];
                                                                _rw1["antal_pick"] = _temp_vare_antal * _temp_antal1 * _temp_antal;
                                                                _rw1["VareType"] = _temp_vareType;
                                                                _rw1["antal_one"] = _temp_vare_antal;
                                                                dtVareSamleTotal.Rows.Add(_rw1);
                                                                dtVareSamleTotal.AcceptChanges();
                                                            }
                                                            else if (dtVareSamleTotal.Rows.Count > 0)
                                                            {
                                                                bool _chk_ok = false;
                                                                foreach (DataRow drTemp in dtVareSamleTotal.Rows)
                                                                {
                                                                    string _dr1_temp_item_no = dr_assemble1["VareNr"].ToString();
                                                                    string _dr2_temp_item_no = drTemp["VareNr"].ToString();
                                                                    if (_dr1_temp_item_no == _dr2_temp_item_no)
                                                                    {
                                                                        int _dtst_index = dtVareSamleTotal.Rows.IndexOf(drTemp);
                                                                        decimal _temp_antal_one = new decimal(00.00);
                                                                        decimal.TryParse(drTemp["antal_one"].ToString(), out _temp_antal_one);

                                                                        decimal _temp_antal_pick = new decimal(00.00);
                                                                        decimal.TryParse(drTemp["antal_pick"].ToString(), out _temp_antal_pick);

                                                                        dtVareSamleTotal.Rows[_dtst_index]["antal_one"] = _temp_antal_one + _temp_vare_antal;
                                                                        // The existing pick sum grows by the full
                                                                        // three-level product. For example, a row at 6 plus
                                                                        // 24 becomes 30, and antal_one grows by the
                                                                        // component Antal alone.
                                                                        dtVareSamleTotal.Rows[_dtst_index]["antal_pick"] = _temp_antal_pick + (_temp_vare_antal * _temp_antal1 * _temp_antal);
                                                                        _chk_ok = true;
                                                                        break;
                                                                    }
                                                                }

                                                                // No total row has this VareNr yet, so a new one is
                                                                // added with the level 2 values.
                                                                if (!_chk_ok)
                                                                {
                                                                    DataRow _rw1 = dtVareSamleTotal.NewRow();
                                                                    _rw1["Company"] = GlobalVar.ActiveId;
                                                                    _rw1["SamleVareNr"] = VareNr1;
                                                                    _rw1["VareNr"] = dr_assemble1["VareNr"];
                                                                    _rw1["Navn"] = dr_assemble1["Navn"];
                                                                    _rw1["Antal"] = dr_assemble1["Antal"];
                                                                    _rw1["StdKost"] = dr_assemble1["StdKost"];
                                                                    _rw1["Enhed"] = dr_assemble1["Enhed"];
                                                                    _rw1["LinieNr"] = dr_assemble1["LinieNr"];
                                                                    _rw1["StdSalg"] = dr_assemble1["StdSalg"];
                                                                    _rw1["line_link"] = dr_assemble["LinieNr"];
                                                                    _rw1["antal_pick"] = _temp_vare_antal * _temp_antal1 * _temp_antal;
                                                                    _rw1["VareType"] = _temp_vareType;
                                                                    _rw1["antal_one"] = _temp_vare_antal;
                                                                    dtVareSamleTotal.Rows.Add(_rw1);
                                                                    dtVareSamleTotal.AcceptChanges();
                                                                }
                                                                else if (_chk_ok)
                                                                {
                                                                    // Commits the edited quantities of the matched row.
                                                                    dtVareSamleTotal.AcceptChanges();
                                                                }
                                                            }
                                                        }
                                                    }

                                                }
                                            }
                                        }
                                    }
                                }
                                else if (tempVareType != LagerVareTyper.Ydelse)
                                {
                                    // The product lookup supplies only the name. If the product
                                    // does not exist, the line is skipped and does not set
                                    // _lagerReportNeedPrint.
                                    DataTable dt_temp_product = db_products_func.get_product_by_product_no(VareNr,true, _dbc.da);
                                    if (dt_temp_product.Rows.Count > 0)
                                    {
                                        _lagerReportNeedPrint = true;
                                        string _product_desc = dt_temp_product.Rows[0]["Navn"].ToString();
                                        if (dtVareSamleTotal.Rows.Count == 0)
                                        {
                                            DataRow _rw1 = dtVareSamleTotal.NewRow();
                                            _rw1["Company"] = GlobalVar.ActiveId;
                                            // For a plain line, SamleVareNr is the item itself,
                                            // LinieNr is 0, cost and price come from the work
                                            // order line's VareKøbsPris and Pris, and antal_pick
                                            // and antal_one both equal the line quantity.
                                            _rw1["SamleVareNr"] = VareNr;
                                            _rw1["VareNr"] = VareNr;
                                            _rw1["Navn"] = _product_desc;
                                            _rw1["Antal"] = _temp_antal;
                                            _rw1["StdKost"] = dr["VareKøbsPris"];
                                            _rw1["Enhed"] = dr["Enhed"];
                                            _rw1["LinieNr"] = 0;
                                            _rw1["StdSalg"] = dr["Pris"];
                                            _rw1["line_link"] = dr["LinieNr"];
                                            _rw1["antal_pick"] = _temp_antal;
                                            _rw1["VareType"] = _temp_vare_type;
                                            _rw1["antal_one"] = _temp_antal;
                                            dtVareSamleTotal.Rows.Add(_rw1);
                                            dtVareSamleTotal.AcceptChanges();
                                        }
                                        else if (dtVareSamleTotal.Rows.Count > 0)
                                        {
                                            bool _chk_ok = false;
                                            foreach (DataRow drTemp in dtVareSamleTotal.Rows)
                                            {
                                                string _dr1_temp_item_no = VareNr;
                                                string _dr2_temp_item_no = drTemp["VareNr"].ToString();
                                                // An item that is both a plain line and a component
                                                // of an assembly is merged into the same total row.
                                                if (_dr1_temp_item_no == _dr2_temp_item_no)
                                                {
                                                    int _dtst_index = dtVareSamleTotal.Rows.IndexOf(drTemp);
                                                    decimal _temp_antal_one = new decimal(00.00);
                                                    decimal.TryParse(drTemp["antal_one"].ToString(), out _temp_antal_one);

                                                    decimal _temp_antal_pick = new decimal(00.00);
                                                    decimal.TryParse(drTemp["antal_pick"].ToString(), out _temp_antal_pick);

                                                    // For a plain line, both columns grow by the line
                                                    // quantity. Example: a row at antal_one 2 and
                                                    // antal_pick 6 followed by a plain line with Antal 5
                                                    // becomes 7 and 11.
                                                    dtVareSamleTotal.Rows[_dtst_index]["antal_one"] = _temp_antal_one + _temp_antal;
                                                    dtVareSamleTotal.Rows[_dtst_index]["antal_pick"] = _temp_antal_pick + _temp_antal;
                                                    _chk_ok = true;
                                                    break;
                                                }
                                            }

                                            // First occurrence of this plain item once the totals
                                            // already hold other items.
                                            if (!_chk_ok)
                                            {
                                                DataRow _rw1 = dtVareSamleTotal.NewRow();
                                                _rw1["Company"] = GlobalVar.ActiveId;
                                                _rw1["SamleVareNr"] = VareNr;
                                                _rw1["VareNr"] = VareNr;
                                                _rw1["Navn"] = _product_desc;
                                                _rw1["Antal"] = _temp_antal;
                                                _rw1["StdKost"] = dr["VareKøbsPris"];
                                                _rw1["Enhed"] = dr["Enhed"];
                                                _rw1["LinieNr"] = 0;
                                                _rw1["StdSalg"] = dr["Pris"];
                                                _rw1["line_link"] = dr["LinieNr"];
                                                _rw1["antal_pick"] = _temp_antal;
                                                _rw1["VareType"] = _temp_vare_type;
                                                _rw1["antal_one"] = _temp_antal;
                                                dtVareSamleTotal.Rows.Add(_rw1);
                                                dtVareSamleTotal.AcceptChanges();
                                            }
                                            else if (_chk_ok)
                                            {
                                                dtVareSamleTotal.AcceptChanges();
                                            }
                                        }
                                    }
                                }
                            }
                        } //-----------------------

                        // The flags passed in are lowered to match the data: the total part turns
                        // off when no totals were built, and level 2 turns off when no level 2
                        // rows exist.
                        if (dtVareSamleTotal.Rows.Count == 0)
                        {
                            _level_total = false;
                        }

                        if (dtVareSamle1.Rows.Count == 0)
                        {
                            _level_2 = false;
                        }

                        // Checked last, so an empty level 1 table turns off level 2 as well, even
                        // if level 2 rows exist, since those come only from nested level 1
                        // components.
                        if (dtVareSamle.Rows.Count == 0)
                        {
                            _level_1 = false;
                            _level_2 = false;
                        }

                        // Uses the report type held in the class field _reporttype. It runs before
                        // the RegisterData calls, which attach the tables to this rep.
                        GenerateReport(ref rep, RepDetail.ReportName, _reporttype, RepDetail.FileInUse, _shortlang, ref designer, RepDetail.OtherLayoutToPDF, false);
                        // Names for the printed copies: index 0 is null, index 1 is the title or
                        // empty, and index 2 adds " KOPI". A null doc_title gives " KOPI" alone,
                        // because string concatenation treats null as empty.
                        string[] _copynames = { null, doc_title ?? "", doc_title + " KOPI" };

                        // These names are the ones the layout refers to, so renaming any of them
                        // detaches that table from the report.
                        rep.RegisterData(dtFirmInfo, "Firmaoplysninger");
                        rep.RegisterData(dtWorkOrder, "Opgaver");
                        rep.RegisterData(_dt, "OpgaveLinjer");
                        rep.RegisterData(dtMed, "Medarbejder");
                        rep.RegisterData(dtOrderStatus, "OpgaveStatus");
                        rep.RegisterData(dtDeb, "Debitor");
                        rep.RegisterData(dtCountries, "Countries");
                        rep.RegisterData(dtVareSamle, "VareSamle");
                        rep.RegisterData(dtVareSamle1, "VareSamle1");
                        rep.RegisterData(dtVareSamleTotal, "VareSamleTotal");

                        // Each registered source is turned on explicitly so the layout can read
                        // all ten tables.
                        rep.GetDataSource("Firmaoplysninger").Enabled = true;
                        rep.GetDataSource("Opgaver").Enabled = true;
                        rep.GetDataSource("OpgaveLinjer").Enabled = true;
                        rep.GetDataSource("Medarbejder").Enabled = true;
                        rep.GetDataSource("OpgaveStatus").Enabled = true;
                        rep.GetDataSource("Debitor").Enabled = true;
                        rep.GetDataSource("Countries").Enabled = true;
                        rep.GetDataSource("VareSamle").Enabled = true;
                        rep.GetDataSource("VareSamle1").Enabled = true;
                        rep.GetDataSource("VareSamleTotal").Enabled = true;

                        // Only the first ReportPage of the layout gets the watermark.
                        var _page = rep.Pages.OfType<ReportPage>().First();
                        if (_page != null)
                        {
                            // Only runs when firm info has a row and its watermark column is not
                            // null. The stored bytes must decode as an image, or Image.FromStream
                            // throws and the method returns false.
                            if (dtFirmInfo.Rows.Count > 0 && dtFirmInfo.Rows[0]["watermark"] != DBNull.Value)
                            {
                                byte[] _array = (byte[])dtFirmInfo.Rows[0]["watermark"];
                                MemoryStream _ms = new MemoryStream(_array);
                                Image _returnImage = Image.FromStream(_ms);
                                FastReport.Watermark _wm = new FastReport.Watermark();
                                _wm.Enabled = true;
                                // The decoded image is copied into a new Bitmap. GDI+ needs the
                                // source stream for as long as an image loaded from it lives, so
                                // the copy lets both the image and the stream be disposed on the
                                // next lines.
                                _wm.Image = new Bitmap(_returnImage);
                                _returnImage.Dispose();
                                _ms.Dispose();
                                _page.Watermark = _wm;
                            }
                        }

                        // StartDato is today and SlutDato is one month later, both as short date
                        // strings in the current culture. AddMonths clamps to the last day of a
                        // shorter month.
                        rep.SetParameterValue("DataConnection", GlobalVar.ConnectionString);
                        rep.SetParameterValue("StartDato", DateTime.Today.Date.ToShortDateString());
                        rep.SetParameterValue("SlutDato", DateTime.Today.Date.AddMonths(1).ToShortDateString());
                        rep.SetParameterValue("ByUser", GlobalVar._CurrentUser);
                        rep.PrintSettings.CopyNames = _copynames;
                        // The title is passed through FirstCharToUpper before the layout shows it.
                        rep.SetParameterValue("DocType", ToolCase.FirstCharToUpper(doc_title)); //Til visning i udskrift
                        // TilbudNr is always "0" for the pick list. The purchase order method
                        // passes a real number under the same parameter name.
                        rep.SetParameterValue("TilbudNr", 0.ToString());
                        // The flags adjusted above decide which parts of the layout are shown.
                        rep.SetParameterValue("part_level_1", _level_1);
                        rep.SetParameterValue("part_level_2", _level_2);
                        rep.SetParameterValue("part_level_total", _level_total);

                        // Prepare builds the pages from the registered data. The wait form is
                        // closed before any printing, output dialogs or messages appear.
                        rep.Prepare();
                        designer.RefreshLayout();
                        _runWaitForm.CloseWaitForm(200);
                        _runWaitForm.Dispose();

                        // Copies and output are applied only when at least one stock row was
                        // built. When use_global_printOutTo is true, GlobalVar.PrintOutputTo is
                        // cast to RepOutputType and OutPutReport decides where the report goes.
                        if (_lagerReportNeedPrint)
                        {
                            rep.PrintSettings.Copies = numberofcopies;
                            if (use_global_printOutTo)
                            {
                                RepOutputType _temp_outType = (RepOutputType)GlobalVar.PrintOutputTo;
                                OutPutReport(rep, _temp_outType, RepDetail);
                            }
                            else { rep.Print(); }
                        }
                        else
                        {
                            // Shown when no line produced a row in the three tables, for example
                            // when every line is Ydelse or has no VareNr.
                            MessageBoxLandaroUtil.Show("Information!", "Udskriften indeholder ingen linjer! eller alle linjer har varetype ydelse", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        }
                        // Returned after printing and also after the information message, so true
                        // only means no exception occurred.
                        return true;
                    }
                    catch (Exception ex)
                    {
                        // Failure path: the wait form is closed, the exception text is shown and
                        // the error is logged before returning false.
                        _runWaitForm.CloseWaitForm(200);
                        _runWaitForm.Dispose();
                        MessageBox.Show("Fejl: " + ex.Message);
                        // The current time is made usable as a file name part by turning slashes
                        // and spaces into underscores and removing colons.
                        Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""),
                            "ReportEditor.cs PrintSalgsBilag (#SalgsBilag_his)", ex, "");
                        return false;
                    }
                    finally
                    {
                        // Runs after the return value is set on both paths, so the report and
                        // designer are released whether printing succeeded or not.
                        rep.Dispose();
                        designer.Dispose();
                    }
                }
            }

            #region << Printing purch order flow >>

                /// <summary>
                /// Udskrift af indkøbsordre.
                /// </summary>
                /// <param name="RepDetail"></param>
                /// <param name="FakHvd_tmp_id"></param>
                /// <param name="numberofcopies"></param>
                /// <param name="_shortlang"></param>
                /// <param name="doc_title"></param>
                /// <returns></returns>
                public bool PrintPurchOrderFlow(ReportDetail RepDetail, int FakHvd_tmp_id, int _tilbudsNr, int numberofcopies, string _shortlang,
                    string doc_title, bool use_global_printOutTo)
                {
                    using (db_conn _dbc = new db_conn())
                    {
                        // Same setup as the pick list: both objects are created before the try so
                        // the finally block disposes them on every path.
                        FastReport.Report rep = new FastReport.Report();
                        FastReport.Design.StandardDesigner.DesignerControl designer = new FastReport.Design.StandardDesigner.DesignerControl();

                        try
                        {
                            // Shares the _runWaitForm field with the other print methods. It is
                            // closed after Prepare or in the catch block.
                            _runWaitForm = new CWaitFormSmall();
                            _runWaitForm.Show();
                            _runWaitForm.Apptext(Application.ProductName, "Version: " + Application.ProductVersion + " ... " + MyAssemblyInfo.Copyright, 100);
                            _runWaitForm.settext1("Generere " + RepDetail.ReportName + " UDSKRIFT.", 200);

                            DataTable dtFirmInfo = new DataTable("FIRMINFO");
                            // Firm info, purchase data and countries are loaded through methods
                            // that take no data adapter, unlike the pick list loaders.
                            dtFirmInfo = DBFirminfoFunc.GetFirmInfo();

                            DataTable dtFakHvd_tmp = new DataTable("PurchTable_TMP");
                            // The head and its lines are both loaded by the same FakHvd_tmp_id, so
                            // the lines belong to that single head.
                            dtFakHvd_tmp = DBPurchFunc.GetPurchTable_TMP_ById(FakHvd_tmp_id);

                            DataTable dt = new DataTable("PurchLine_TMP");
                            dt = DBPurchFunc.GetPurchLine_TMP_ByPurchTableId(FakHvd_tmp_id);

                            DataTable dtCountries = new DataTable("Countries");
                            dtCountries = DBLandFunc.GetAllCountries();

                            DataTable dtDeb = new DataTable("Kreditor");
                            // The supplier is looked up only when exactly one head row was found,
                            // using its FakKundeNr column.
                            if (dtFakHvd_tmp.Rows.Count == 1)
                            {
                                try
                                {
                                    // If this lookup throws, the empty-number lookup in the catch
                                    // block is used, so the Kreditor source is always registered.
                                    dtDeb = DBKreditorFunc.GetKreditorByKreditorNumber(dtFakHvd_tmp.Rows[0]["FakKundeNr"].ToString());
                                }
                                catch
                                {
                                    dtDeb = DBKreditorFunc.GetKreditorByKreditorNumber("");
                                }
                            }
                            else
                            {
                                // With zero or several head rows, the empty-number lookup is used.
                                dtDeb = DBKreditorFunc.GetKreditorByKreditorNumber("");
                            }
                            
                            // As in the pick list, GenerateReport runs before any data is
                            // registered.
                            GenerateReport(ref rep, RepDetail.ReportName, _reporttype, RepDetail.FileInUse, _shortlang, ref designer, RepDetail.OtherLayoutToPDF, false);
                            // Same copy names as the pick list: null, the title, and the title
                            // with " KOPI".
                            string[] _copynames = { null, doc_title ?? "", doc_title + " KOPI" };
                            rep.RegisterData(dtFirmInfo, "Firmaoplysninger");
                            // The purchase head and lines are registered under the names
                            // Fakturahoved and Fakturalinjer. The layout must use these names, not
                            // the DataTable names.
                            rep.RegisterData(dtFakHvd_tmp, "Fakturahoved");
                            rep.RegisterData(dt, "Fakturalinjer");
                            rep.RegisterData(dtDeb, "Kreditor");
                            rep.RegisterData(dtCountries, "Countries");

                            // All five registered sources are turned on explicitly for the layout.
                            rep.GetDataSource("Firmaoplysninger").Enabled = true;
                            rep.GetDataSource("Fakturahoved").Enabled = true;
                            rep.GetDataSource("Fakturalinjer").Enabled = true;
                            rep.GetDataSource("Kreditor").Enabled = true;
                            rep.GetDataSource("Countries").Enabled = true;
                            rep.PrintSettings.CopyNames = _copynames;
                            rep.SetParameterValue("DocType", ToolCase.FirstCharToUpper(doc_title)); //Til visning i udskrift
                            // TilbudNr takes the passed number as text. No date, user or level
                            // parameters are set here.
                            rep.SetParameterValue("TilbudNr", _tilbudsNr.ToString());

                            // Pages are built before the wait form closes and before output
                            // starts.
                            rep.Prepare();
                            designer.RefreshLayout();
                            _runWaitForm.CloseWaitForm(200);
                            _runWaitForm.Dispose();
                            // The copy count is set after Prepare and before either output path.
                            rep.PrintSettings.Copies = numberofcopies;

                            // Unlike the pick list, this method always prints once Prepare
                            // succeeds; there is no empty-content check.
                            if (use_global_printOutTo)
                            {
                                RepOutputType _temp_outType = (RepOutputType)GlobalVar.PrintOutputTo;
                                OutPutReport(rep, _temp_outType, RepDetail);
                            }
                            else { rep.Print(); }
                            
                            // True means only that no exception was thrown.
                            return true;
                        }
                        catch (Exception ex)
                        {
                            // Same failure path as the pick list: the wait form is closed, the
                            // message shown and the error logged.
                            _runWaitForm.CloseWaitForm(200);
                            _runWaitForm.Dispose();
                            MessageBox.Show("Fejl: " + ex.Message);
                            Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""),
                                "ReportEditor.cs PrintPurchOrderFlow (#PrintPurchOrderFlow)", ex, "");
                            return false;
                        }
                        finally
                        {
                            // Disposes the report and designer whichever way the try block ended.
                            rep.Dispose();
                            designer.Dispose();
                        }
                    }
                }

            #endregion

            #region "DebKontoudtog"

                /// <summary>
                /// Prints a debitor statement. Building the report is delegated to
                /// Build_DebKontoudtog with the debitor number, date range, open and closed filters
                /// and report language. The result always goes to the output type in
                /// GlobalVar.PrintOutputTo. It returns false when the build returns null or any
                /// step throws.
                /// </summary>
                public bool PrintDebKontoudtog(ReportDetail RepDetail, int id, string DebitorNr, DateTime _startDate, DateTime _endDate, bool show_open, bool show_closed,
                    string report_lang)
                {
                    // The try covers both building and output. Any exception ends in the catch
                    // block below, which logs it and returns false.
                    try
                    {
                        FastReport.Report rep = new FastReport.Report();
                        FastReport.Design.StandardDesigner.DesignerControl designer = new FastReport.Design.StandardDesigner.DesignerControl();
                        // The output type is read once here from GlobalVar.PrintOutputTo. Unlike
                        // the other two methods, there is no parameter to print directly.
                        RepOutputType _temp_outType = (RepOutputType)GlobalVar.PrintOutputTo;

                        // rep is replaced by the report Build_DebKontoudtog returns. Only that
                        // report is output and disposed below.
                        rep = Build_DebKontoudtog(RepDetail, DebitorNr, _startDate, _endDate,show_open,show_closed, report_lang);
                        // A null result means the build produced no report, so nothing is output
                        // and false is returned.
                        if (rep != null)
                        {
                            OutPutReport(rep, _temp_outType, RepDetail);
                            // Disposed only on the success path, after OutPutReport has used it.
                            rep.Dispose();
                            return true;
                        }
                        else { return false; }
                    }
                    catch (Exception ex)
                    {
                        // Same error handling as the other print methods: the wait form is closed,
                        // the message shown, the error logged, and false returned.
                        _runWaitForm.CloseWaitForm(200);
                        _runWaitForm.Dispose();
                        MessageBox.Show("Fejl: " + ex.Message);
                        Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""),
                            "ReportEditor.cs PrintDebKontoudtog (#DebKontoudtog)", ex, "");
                        return false;
                    }
                }

            #endregion

        #endregion
    }
}
