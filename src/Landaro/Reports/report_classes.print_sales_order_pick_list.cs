/*
 * Prints a pick list for one temporary sales document, expanding assembly items into the
 * components to pick. It reads the document header and lines, company info, the debtor, countries
 * and the assembly lists through one connection. It then fills three tables: VareSamle holds the
 * direct components of each assembly line, VareSamle1 the components of components that are
 * themselves assemblies, and VareSamleTotal one merged row per item number across all lines and
 * levels. These tables and the source data are registered with a FastReport report whose layout
 * GenerateReport supplies, and the report is printed or sent to the configured output only if at
 * least one row was produced. A shared wait form is shown during the work and closed on both the
 * success and the error path.
 */
using System;
using System.Linq;
using Landaro.DAL;
using Landaro.BusinessLogic;
using Landaro.Utilities;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.Misc;
using System.IO;
using Landaro.BusinessLogic.Customer;
using System.Data;
using System.Drawing;
using FastReport;
using FastReport.Data;
using ToolLib;
using Landaro.Parameters;
using GC = GlobalCacheAll.CacheService;

namespace Landaro.Reports
{
   public partial class report_classes
    {
        /// <summary>
        /// Builds and prints the pick list for the document with id FakHvd_tmp_id; returns true
        /// when the work ran through, including when nothing was printed, and false after any
        /// exception inside the try block. The three level flags are the caller's choice of report
        /// parts, and each is forced to false when its table ends up empty. numberofcopies applies
        /// only when something is printed, and use_global_printOutTo chooses between the global
        /// output setting and a direct Print call.
        /// </summary>
        public bool print_sales_order_pick_list(ReportDetail RepDetail, int FakHvd_tmp_id, int numberofcopies, string _shortlang, string doc_title, bool use_global_printOutTo, bool _level_1, bool _level_2, bool _level_total)
        {
            // One connection serves every lookup below through conn.da and is disposed when the
            // method leaves, on either the return true or the return false path.
            using (db_conn conn = new db_conn())
            {
                Report report = new Report();
                // The designer control is handed to GenerateReport by reference and later gets
                // RefreshLayout, so it must exist before the report is generated.
                FastReport.Design.StandardDesigner.DesignerControl LandaroDesign = new FastReport.Design.StandardDesigner.DesignerControl();

                // This call sits outside the try block, so an exception it raises is not caught
                // here and goes straight to the caller without the error message or log.
                sales_settings.get_settings(GlobalVar.ActiveId, 0, GlobalVar._CurrentUserId);

                try
                {
                    // The wait form is a field shared with the catch block, which closes and
                    // disposes it; it is created first inside try so that the catch can reach it.
                    _runWaitForm = new SplashScreen.CWaitFormSmall();
                    _runWaitForm.Show();
                    _runWaitForm.Apptext(Application.ProductName, "Version: " + Application.ProductVersion + " ... " + MyAssemblyInfo.Copyright, 100);
                    _runWaitForm.settext1("Generere " + RepDetail.ReportName + " UDSKRIFT.", 200);

                    DataTable firminfo = new DataTable("FIRMINFO");
                    // Company info is used twice: it is registered as a data source and its first
                    // row may carry a watermark image as a byte array.
                    firminfo = db_firminfo_func.GetFirmInfo(conn.da);

                    DataTable dtFakHvd_tmp = new DataTable("FAKHVD_TMP");
                    // Header and line tables are both read by the same temporary document id, so
                    // the lines below belong to that single document.
                    dtFakHvd_tmp = db_salgsbilag_func.get_all_fakhvd_tmp_by_id(FakHvd_tmp_id, conn.da);

                    DataTable dtFakLin_tmp = new DataTable("FAKLIN_TMP");
                    dtFakLin_tmp = db_salgsbilag_func.get_all_faklin_tmp_by_FakHvd_id(FakHvd_tmp_id, conn.da);

                    DataTable dtCountries = new DataTable("Countries");
                    dtCountries = db_addresses_func.get_all_countries(conn.da);

                    // The three working tables start from the same lookup that later returns
                    // component rows, so the copy code can assign the same column names to them;
                    // four columns are added for what the loops compute.
                    DataTable dtVareSamle = new DataTable("VareSamle");
                    dtVareSamle = db_assemble_product_func.get_assemble_by_item_no("", conn.da);
                    // line_link ties a component row to the line it came from, antal_pick is the
                    // quantity to pick, VareType is the component's product type and antal_one is
                    // the quantity per single parent unit.
                    dtVareSamle.Columns.Add("line_link", typeof(Int16));
                    dtVareSamle.Columns.Add("antal_pick", typeof(decimal));
                    dtVareSamle.Columns.Add("VareType", typeof(int));
                    dtVareSamle.Columns.Add("antal_one", typeof(decimal));
                    dtVareSamle.AcceptChanges();
                    // VareSamle1 gets the same layout as VareSamle and holds the second level, the
                    // components of components that are themselves assemblies.
                    DataTable dtVareSamle1 = new DataTable("VareSamle1");
                    dtVareSamle1 = db_assemble_product_func.get_assemble_by_item_no("", conn.da);
                    dtVareSamle1.Columns.Add("line_link", typeof(Int16));
                    dtVareSamle1.Columns.Add("antal_pick", typeof(decimal));
                    dtVareSamle1.Columns.Add("VareType", typeof(int));
                    dtVareSamle1.Columns.Add("antal_one", typeof(decimal));
                    dtVareSamle1.AcceptChanges();
                    // VareSamleTotal gets the same layout and is keyed by VareNr in practice: each
                    // item number appears once, with its quantities summed across all lines and
                    // levels.
                    DataTable dtVareSamleTotal = new DataTable("VareSamleTotal");
                    dtVareSamleTotal = db_assemble_product_func.get_assemble_by_item_no("", conn.da);
                    dtVareSamleTotal.Columns.Add("line_link", typeof(Int16));
                    dtVareSamleTotal.Columns.Add("antal_pick", typeof(decimal));
                    dtVareSamleTotal.Columns.Add("VareType", typeof(int));
                    dtVareSamleTotal.Columns.Add("antal_one", typeof(decimal));
                    dtVareSamleTotal.AcceptChanges();


                    // The debtor is looked up only when exactly one header row was read; with zero
                    // or several rows, or when the lookup by customer number throws, the same
                    // lookup is called with an empty number so deb is still filled by that call.
                    DataTable deb = new DataTable("Debitor");
                    if (dtFakHvd_tmp.Rows.Count == 1)
                    {
                        try
                        {
                            deb = db_debitor_func.get_debitor_by_debitor_no(dtFakHvd_tmp.Rows[0]["FakKundeNr"].ToString(), conn.da);
                        }
                        catch
                        {
                            deb = db_debitor_func.get_debitor_by_debitor_no("", conn.da);
                        }
                    }
                    else
                    {
                        deb = db_debitor_func.get_debitor_by_debitor_no("", conn.da);
                    }
                    int tAnt = dtFakHvd_tmp.Rows.Count;
                    int tAntlin = dtFakLin_tmp.Rows.Count;

                    // all_total becomes true as soon as any row is added to any of the three
                    // tables, and it alone decides later whether the report is printed or an
                    // information message is shown.
                    bool all_total = false;

                    // Each sales line is handled by its product type: an assembly is expanded into
                    // level 1 and level 2 components, any other non-service item goes into the
                    // total as it is, and service lines and lines without an item number add
                    // nothing.
                    foreach (DataRow dr_line in dtFakLin_tmp.Rows)
                    {
                        string VareNr = dr_line["VareNr"].ToString();

                        if (!string.IsNullOrEmpty(VareNr))
                        {
                            int vareTypeInt = 0;
                            // An unparsable Varetype leaves 0, which is cast to the enum as it
                            // stands; the same holds for every type parse below.
                            int.TryParse(dr_line["Varetype"].ToString(), out vareTypeInt);
                            LagerVareTyper vareType = (LagerVareTyper)vareTypeInt;

                            decimal antal = 0.00m;
                            decimal.TryParse(dr_line["Antal"].ToString(), out antal);

                            // An assembly line is walked twice over the same component list: the
                            // first pass fills level 1 and merges plain components into the total,
                            // and the second pass expands components that are assemblies into
                            // level 2.
                            if (vareType == LagerVareTyper.Samle)
                            {
                                DataTable assemble = db_assemble_product_func.get_assemble_by_item_no(VareNr, conn.da);
                              

                                foreach (DataRow assem in assemble.Rows)
                                {
                                    string prodno = assem["VareNr"].ToString();
                                    // The product record is read only to learn the component's own
                                    // type, which decides whether it is skipped, added or
                                    // expanded.
                                    DataTable prod = db_products_func.get_product_by_product_no(prodno, true, conn.da);

                                    // A component whose item number is missing from products is
                                    // skipped, as in the second pass.
                                    if (prod.Rows.Count == 0) continue;
                                    int vareTypeInt1 = 0;
                                    int.TryParse(prod.Rows[0]["VareType"].ToString(), out vareTypeInt1);
                                    LagerVareTyper vareType1 = (LagerVareTyper)vareTypeInt1;

                                    decimal antal1 = 0.00m;
                                    // antal1 is the component quantity per one assembly, taken
                                    // from the assembly list and not from the product record.
                                    decimal.TryParse(assem["Antal"].ToString(), out antal1);
                                    // Service components are left out of every table; each other
                                    // component, assemblies included, gets a level 1 row.
                                    if (vareType1 != LagerVareTyper.Service)
                                    {
                                        all_total = true;
                                        DataRow assemble_row = dtVareSamle.NewRow();
                                        assemble_row["Company"] = GlobalVar.ActiveId;
                                        assemble_row["SamleVareNr"] = assem["SamleVareNr"];
                                        assemble_row["VareNr"] = assem["VareNr"];
                                        assemble_row["Navn"] = assem["Navn"];
                                        assemble_row["Antal"] = assem["Antal"];
                                        assemble_row["StdKost"] = assem["StdKost"];
                                        assemble_row["Enhed"] = assem["Enhed"];
                                        assemble_row["LinieNr"] = assem["LinieNr"];
                                        assemble_row["StdSalg"] = assem["StdSalg"];
                                        // line_link takes the sales line's LinieNr, so in the
                                        // report a level 1 row can be grouped under the sales line
                                        // it belongs to.
                                        assemble_row["line_link"] = dr_line["LinieNr"];
                                        // Quantity to pick is per-assembly quantity times the
                                        // ordered quantity; for example, 3 ordered assemblies with
                                        // 2 of component B each give antal_pick 6 and antal_one 2.
                                        assemble_row["antal_pick"] = antal1 * antal;
                                        assemble_row["VareType"] = vareTypeInt1;
                                        assemble_row["antal_one"] = antal1;
                                        dtVareSamle.Rows.Add(assemble_row);

                                        dtVareSamle.AcceptChanges();

                                        // Components that are themselves assemblies are kept out
                                        // of the total here; their own components reach the total
                                        // in the second pass, so the total counts only what is
                                        // physically picked.
                                        if (vareType1 != LagerVareTyper.Samle)
                                        {
                                            // An empty total gets its first row directly;
                                            // otherwise the table is scanned for a row with the
                                            // same VareNr, which is updated in place, and a new
                                            // row is appended only when none matches.
                                            if (dtVareSamleTotal.Rows.Count == 0)
                                            {
                                                DataRow assemble_row_total = dtVareSamleTotal.NewRow();
                                                assemble_row_total["Company"] = GlobalVar.ActiveId;
                                                assemble_row_total["SamleVareNr"] = assem["SamleVareNr"];
                                                assemble_row_total["VareNr"] = assem["VareNr"];
                                                assemble_row_total["Navn"] = assem["Navn"];
                                                assemble_row_total["Antal"] = assem["Antal"];
                                                assemble_row_total["StdKost"] = assem["StdKost"];
                                                assemble_row_total["Enhed"] = assem["Enhed"];
                                                assemble_row_total["LinieNr"] = assem["LinieNr"];
                                                assemble_row_total["StdSalg"] = assem["StdSalg"];
                                                assemble_row_total["line_link"] = dr_line["LinieNr"];
                                                assemble_row_total["antal_pick"] = antal1 * antal;
                                                assemble_row_total["VareType"] = vareTypeInt1;
                                                assemble_row_total["antal_one"] = antal1;
                                                dtVareSamleTotal.Rows.Add(assemble_row_total);

                                                dtVareSamleTotal.AcceptChanges();
                                            }
                                            else if (dtVareSamleTotal.Rows.Count > 0)
                                            {
                                                // The scan is linear and stops at the first match,
                                                // which is enough because this merge logic never
                                                // lets two total rows share a VareNr.
                                                bool found = false;
                                                foreach (DataRow drfind in dtVareSamleTotal.Rows)
                                                {
                                                    string CompVare = assem["VareNr"].ToString();
                                                    string backVare = drfind["VareNr"].ToString();
                                                    if (CompVare == backVare)
                                                    {
                                                        int indx = dtVareSamleTotal.Rows.IndexOf(drfind);
                                                        decimal tmpantal = 0.00m;
                                                        decimal.TryParse(drfind["antal_one"].ToString(), out tmpantal);
                                                        decimal tmpantalpick = 0.00m;
                                                        decimal.TryParse(drfind["antal_pick"].ToString(), out tmpantalpick);

                                                        // Both quantities are summed onto the existing row;
                                                        // for example, B with antal_one 2 and antal_pick 6
                                                        // from one line plus antal_one 1 and antal_pick 4
                                                        // from another leaves 3 and 10.
                                                        dtVareSamleTotal.Rows[indx]["antal_one"] = tmpantal + antal1;
                                                        dtVareSamleTotal.Rows[indx]["antal_pick"] = tmpantalpick + (antal1 * antal);

                                                        found = true;
                                                        break;
                                                    }
                                                }
                                                // The new row copies the same fields as the
                                                // first-row case, so the first occurrence of an item
                                                // number sets its name, unit, prices and line_link
                                                // in the total.
                                                if (!found)
                                                {
                                                    DataRow assemble_row_total = dtVareSamleTotal.NewRow();
                                                    assemble_row_total["Company"] = GlobalVar.ActiveId;
                                                    assemble_row_total["SamleVareNr"] = assem["SamleVareNr"];
                                                    assemble_row_total["VareNr"] = assem["VareNr"];
                                                    assemble_row_total["Navn"] = assem["Navn"];
                                                    assemble_row_total["Antal"] = assem["Antal"];
                                                    assemble_row_total["StdKost"] = assem["StdKost"];
                                                    assemble_row_total["Enhed"] = assem["Enhed"];
                                                    assemble_row_total["LinieNr"] = assem["LinieNr"];
                                                    assemble_row_total["StdSalg"] = assem["StdSalg"];
                                                    assemble_row_total["line_link"] = dr_line["LinieNr"];
                                                    assemble_row_total["antal_pick"] = antal1 * antal;
                                                    assemble_row_total["VareType"] = vareTypeInt1;
                                                    assemble_row_total["antal_one"] = antal1;
                                                    dtVareSamleTotal.Rows.Add(assemble_row_total);
                                                    dtVareSamleTotal.AcceptChanges();
                                                }
                                                else if (found)
                                                {
                                                    dtVareSamleTotal.AcceptChanges();
                                                }
                                               
                                            }
                                        }
                                    }
                                }

                                // The second pass looks up each component's product record again,
                                // and unlike the first pass it only goes on when that record
                                // exists.
                                foreach (DataRow assem in assemble.Rows)
                                {
                                    string prodno = assem["VareNr"].ToString();
                                    DataTable prod = db_products_func.get_product_by_product_no(prodno, true, conn.da);
                                    if (prod.Rows.Count > 0)
                                    {

                                        int vareTypeInt1 = 0;
                                        int.TryParse(prod.Rows[0]["VareType"].ToString(), out vareTypeInt1);
                                        LagerVareTyper vareType1 = (LagerVareTyper)vareTypeInt1;

                                        decimal antal1 = 0.00m;
                                        decimal.TryParse(assem["Antal"].ToString(), out antal1);
                                        // Only components that are assemblies are expanded, and
                                        // only one level further; deeper nesting is not walked.
                                        if (vareType1 == LagerVareTyper.Samle)
                                        {
                                            DataTable assemble1 = db_assemble_product_func.get_assemble_by_item_no(prodno, conn.da);

                                            if (assemble1.Rows.Count > 0)
                                            {
                                                foreach (DataRow assem1 in assemble1.Rows)
                                                {
                                                    decimal antal2 = 0.00m;
                                                    decimal.TryParse(assem1["Antal"].ToString(), out antal2);

                                                    string prodno2 = assem1["VareNr"].ToString();
                                                    DataTable prod2 = db_products_func.get_product_by_product_no(prodno2, true, conn.da);
                                                    // If a level 2 component has no product record, its
                                                    // type stays 0 and the row is judged by that value
                                                    // rather than skipped.
                                                    int vareTypeInt2 = 0;
                                                    if (prod2.Rows.Count > 0)
                                                    {
                                                        int.TryParse(prod2.Rows[0]["VareType"].ToString(), out vareTypeInt2);
                                                    }
                                                    LagerVareTyper vareType2 = (LagerVareTyper)vareTypeInt2;
                                                    if (vareType2 != LagerVareTyper.Service)
                                                    {
                                                        all_total = true;
                                                        DataRow assemble_row = dtVareSamle1.NewRow();
                                                        assemble_row["Company"] = GlobalVar.ActiveId;
                                                        // At level 2 SamleVareNr is the sub-assembly's item
                                                        // number, not the sales line's item, so rows group
                                                        // under the component they belong to.
                                                        assemble_row["SamleVareNr"] = prodno;
                                                        assemble_row["VareNr"] = assem1["VareNr"];
                                                        assemble_row["Navn"] = assem1["Navn"];
                                                        assemble_row["Antal"] = assem1["Antal"];
                                                        assemble_row["StdKost"] = assem1["StdKost"];
                                                        assemble_row["Enhed"] = assem1["Enhed"];
                                                        assemble_row["LinieNr"] = assem1["LinieNr"];
                                                        assemble_row["StdSalg"] = assem1["StdSalg"];
                                                        // line_link here is the LinieNr of the level 1
                                                        // component within its assembly, which matches the
                                                        // LinieNr stored on that component's level 1 row.
                                                        assemble_row["line_link"] = assem["LinieNr"];
                                                        // The quantity multiplies through both levels; for
                                                        // example, 3 ordered assemblies, 1 sub-assembly C
                                                        // each and 4 of D per C give antal_pick 12 with
                                                        // antal_one 4.
                                                        assemble_row["antal_pick"] = antal2 * antal1 * antal;
                                                        assemble_row["VareType"] = vareTypeInt2;
                                                        assemble_row["antal_one"] = antal2;
                                                        dtVareSamle1.Rows.Add(assemble_row);

                                                        dtVareSamle1.AcceptChanges();
                                                    }
                                                    // This merge into the total skips service components,
                                                    // as at level 1 and for plain lines. A level 2 component
                                                    // that is itself an assembly is added as an item and
                                                    // not expanded.
                                                    if (vareType2 != LagerVareTyper.Service && dtVareSamleTotal.Rows.Count == 0)
                                                    {
                                                        DataRow assemble_row_total = dtVareSamleTotal.NewRow();
                                                        assemble_row_total["Company"] = GlobalVar.ActiveId;
                                                        assemble_row_total["SamleVareNr"] = prodno;
                                                        assemble_row_total["VareNr"] = assem1["VareNr"];
                                                        assemble_row_total["Navn"] = assem1["Navn"];
                                                        assemble_row_total["Antal"] = assem1["Antal"];
                                                        assemble_row_total["StdKost"] = assem1["StdKost"];
                                                        assemble_row_total["Enhed"] = assem1["Enhed"];
                                                        assemble_row_total["LinieNr"] = assem1["LinieNr"];
                                                        assemble_row_total["StdSalg"] = assem1["StdSalg"];
                                                        assemble_row_total["line_link"] = assem["LinieNr"];
                                                        assemble_row_total["antal_pick"] = antal2 * antal1 * antal;
                                                        assemble_row_total["VareType"] = vareTypeInt2;
                                                        assemble_row_total["antal_one"] = antal2;
                                                        dtVareSamleTotal.Rows.Add(assemble_row_total);

                                                        dtVareSamleTotal.AcceptChanges();
                                                    }
                                                    else if (vareType2 != LagerVareTyper.Service && dtVareSamleTotal.Rows.Count > 0)
                                                    {
                                                        bool found = false;
                                                        foreach (DataRow drfind in dtVareSamleTotal.Rows)
                                                        {
                                                            string CompVare = assem1["VareNr"].ToString();
                                                            string backVare = drfind["VareNr"].ToString();
                                                            if (CompVare == backVare)
                                                            {
                                                                int indx = dtVareSamleTotal.Rows.IndexOf(drfind);
                                                                decimal tmpantal = 0.00m;
                                                                decimal.TryParse(drfind["antal_one"].ToString(), out tmpantal);
                                                                decimal tmpantalpick = 0.00m;
                                                                decimal.TryParse(drfind["antal_pick"].ToString(), out tmpantalpick);

                                                                dtVareSamleTotal.Rows[indx]["antal_one"] = tmpantal + antal2;
                                                                dtVareSamleTotal.Rows[indx]["antal_pick"] = tmpantalpick + (antal2 * antal1 * antal);

                                                                found = true;
                                                                break;
                                                            }
                                                        }
                                                        if (!found)
                                                        {
                                                            DataRow assemble_row_total = dtVareSamleTotal.NewRow();
                                                            assemble_row_total["Company"] = GlobalVar.ActiveId;
                                                            assemble_row_total["SamleVareNr"] = prodno;
                                                            assemble_row_total["VareNr"] = assem1["VareNr"];
                                                            assemble_row_total["Navn"] = assem1["Navn"];
                                                            assemble_row_total["Antal"] = assem1["Antal"];
                                                            assemble_row_total["StdKost"] = assem1["StdKost"];
                                                            assemble_row_total["Enhed"] = assem1["Enhed"];
                                                            assemble_row_total["LinieNr"] = assem1["LinieNr"];
                                                            assemble_row_total["StdSalg"] = assem1["StdSalg"];
                                                            assemble_row_total["line_link"] = assem["LinieNr"];
                                                            assemble_row_total["antal_pick"] = antal2 * antal1 * antal;
                                                            assemble_row_total["VareType"] = vareTypeInt2;
                                                            assemble_row_total["antal_one"] = antal2;
                                                            dtVareSamleTotal.Rows.Add(assemble_row_total);
                                                            dtVareSamleTotal.AcceptChanges();
                                                        }
                                                        else if (found)
                                                        {
                                                            dtVareSamleTotal.AcceptChanges();
                                                        }
                                                        
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                            else if (vareType != LagerVareTyper.Service)
                            {
                                // The product record here supplies only the name, while cost, unit
                                // and price come from the sales line itself.
                                DataTable dtProduct = db_products_func.get_product_by_product_no(VareNr, true, conn.da);
                                if (dtProduct.Rows.Count > 0)
                                {
                                    all_total = true;
                                    string VareNavn = dtProduct.Rows[0]["Navn"].ToString();


                                    if (dtVareSamleTotal.Rows.Count == 0)
                                    {
                                        DataRow assemble_row_total = dtVareSamleTotal.NewRow();
                                        assemble_row_total["Company"] = GlobalVar.ActiveId;
                                        assemble_row_total["SamleVareNr"] = VareNr;
                                        assemble_row_total["VareNr"] = VareNr;
                                        assemble_row_total["Navn"] = VareNavn;
                                        // For a plain line the ordered quantity fills Antal,
                                        // antal_pick and antal_one alike, since there is no
                                        // per-unit factor.
                                        assemble_row_total["Antal"] = antal;
                                        assemble_row_total["StdKost"] = dr_line["VareKøbsPris"];
                                        assemble_row_total["Enhed"] = dr_line["Enhed"];
                                        // LinieNr is set to 0 because the row does not come from
                                        // an assembly list, while line_link still points at the
                                        // sales line.
                                        assemble_row_total["LinieNr"] = 0;
                                        assemble_row_total["StdSalg"] = dr_line["Pris"];
                                        assemble_row_total["line_link"] = dr_line["LinieNr"];
                                        assemble_row_total["antal_pick"] = antal;
                                        assemble_row_total["VareType"] = vareTypeInt;
                                        assemble_row_total["antal_one"] = antal;
                                        dtVareSamleTotal.Rows.Add(assemble_row_total);

                                        dtVareSamleTotal.AcceptChanges();
                                    }
                                    else if (dtVareSamleTotal.Rows.Count > 0)
                                    {
                                        bool found = false;
                                        foreach (DataRow drfind in dtVareSamleTotal.Rows)
                                        {
                                            string CompVare = VareNr;
                                            string backVare = drfind["VareNr"].ToString();
                                            if (CompVare == backVare)
                                            {
                                                int indx = dtVareSamleTotal.Rows.IndexOf(drfind);
                                                decimal tmpantal = 0.00m;
                                                decimal.TryParse(drfind["antal_one"].ToString(), out tmpantal);
                                                decimal tmpantalpick = 0.00m;
                                                decimal.TryParse(drfind["antal_pick"].ToString(), out tmpantalpick);

                                                // Both running sums grow by the line quantity alone,
                                                // in line with how antal_pick was set for a plain
                                                // line.
                                                dtVareSamleTotal.Rows[indx]["antal_one"] = tmpantal + antal;
                                                dtVareSamleTotal.Rows[indx]["antal_pick"] = tmpantalpick + antal;

                                                found = true;
                                                break;
                                            }
                                        }
                                        if (!found)
                                        {
                                            DataRow assemble_row_total = dtVareSamleTotal.NewRow();
                                            assemble_row_total["Company"] = GlobalVar.ActiveId;
                                            assemble_row_total["SamleVareNr"] = VareNr;
                                            assemble_row_total["VareNr"] = VareNr;
                                            assemble_row_total["Navn"] = VareNavn;
                                            assemble_row_total["Antal"] = antal;
                                            assemble_row_total["StdKost"] = dr_line["VareKøbsPris"];
                                            assemble_row_total["Enhed"] = dr_line["Enhed"];
                                            assemble_row_total["LinieNr"] = 0;
                                            assemble_row_total["StdSalg"] = dr_line["Pris"];
                                            assemble_row_total["line_link"] = dr_line["LinieNr"];
                                            assemble_row_total["antal_pick"] = antal;
                                            assemble_row_total["VareType"] = vareTypeInt;
                                            assemble_row_total["antal_one"] = antal;
                                            dtVareSamleTotal.Rows.Add(assemble_row_total);
                                            dtVareSamleTotal.AcceptChanges();
                                        }
                                        else if (found)
                                        {
                                            dtVareSamleTotal.AcceptChanges();
                                        }
                                       
                                    }
                                }
                            }
                        }
                    }
                    // The part flags are corrected after all lines are processed, so a part the
                    // caller asked for is switched off when its table stayed empty.
                    if (dtVareSamleTotal.Rows.Count == 0) { _level_total = false; }
                    if (dtVareSamle1.Rows.Count == 0) { _level_2 = false; }
                    // An empty level 1 table also switches off level 2.
                    if (dtVareSamle.Rows.Count == 0) { _level_1 = false; _level_2 = false; }

                    string BilagsNr = dtFakHvd_tmp.Rows[0]["BilagsNr"].ToString();

                    // report and LandaroDesign are passed by reference, so the registration and
                    // parameters below act on whatever report GenerateReport leaves in the
                    // variable; this call must come before them.
                    GenerateReport(ref report, RepDetail.ReportName, _reporttype, RepDetail.FileInUse, _shortlang, ref LandaroDesign, RepDetail.OtherLayoutToPDF, false);

                    // Slot 0 of the copy names stays null; slots 1 and 2 get the title and the
                    // title with a KOPI suffix.
                    string[] copyNames = new string[3];
                    copyNames[1] = doc_title + "";
                    copyNames[2] = doc_title + " KOPI";
                    // The names given here are the names the report layout uses, and GetDataSource
                    // below finds each source by the same string, so both must match.
                    report.RegisterData(dtFakHvd_tmp, "Fakturahoved");
                    report.RegisterData(dtFakLin_tmp, "Fakturalinjer");
                    report.RegisterData(firminfo, "Firmaoplysninger");
                    report.RegisterData(deb, "Debitor");
                    report.RegisterData(dtCountries, "Countries");
                    report.RegisterData(dtVareSamle, "VareSamle");
                    report.RegisterData(dtVareSamle1, "VareSamle1");
                    report.RegisterData(dtVareSamleTotal, "VareSamleTotal");

                    // Each registered source is enabled explicitly so the layout can use all
                    // eight.
                    report.GetDataSource("Fakturahoved").Enabled = true;
                    report.GetDataSource("Firmaoplysninger").Enabled = true;
                    report.GetDataSource("Fakturalinjer").Enabled = true;
                    report.GetDataSource("Debitor").Enabled = true;
                    report.GetDataSource("Countries").Enabled = true;
                    report.GetDataSource("VareSamle").Enabled = true;
                    report.GetDataSource("VareSamle1").Enabled = true;
                    report.GetDataSource("VareSamleTotal").Enabled = true;

                    // load watermark
                    
                    FastReport.ReportPage mypage = report.Pages.OfType<FastReport.ReportPage>().First();

                    if (mypage != null)
                    {
                        if (firminfo.Rows.Count > 0)
                        {
                            if (firminfo.Rows[0]["watermark"] != System.DBNull.Value)
                            {
                                // The watermark is applied only when company info has a row and
                                // its watermark column holds data, which is read as a byte array
                                // of an image.
                                using (MemoryStream ms_wm = new MemoryStream((byte[])firminfo.Rows[0]["watermark"]))
                                using (Image image = System.Drawing.Image.FromStream(ms_wm))
                                {
                                    Watermark wm = new Watermark();
                                    wm.Enabled = true;
                                    // A new Bitmap copies the decoded image, so the stream and the
                                    // image can be disposed at the end of the using blocks while
                                    // the watermark keeps its own copy.
                                    wm.Image = new Bitmap(image);
                                    mypage.Watermark = wm;
                                }
                            }
                        }
                    }

                    report.PrintSettings.CopyNames = copyNames;
                    report.SetParameterValue("DocType", doc_title.FirstCharToUpper());
                    report.SetParameterValue("TilbudNr", "0");

                    // The corrected flags are passed as parameters so the layout can show or hide
                    // the level 1, level 2 and total parts.
                    report.SetParameterValue("part_level_1", _level_1);
                    report.SetParameterValue("part_level_2", _level_2);
                    report.SetParameterValue("part_level_total", _level_total);


                    // Prepare runs after all data and parameters are set, because it builds the
                    // pages from them.
                    report.Prepare();

                    // The wait form is closed only after the report is prepared, so it stays
                    // visible during the long lookups and the page build.
                    LandaroDesign.RefreshLayout();
                    _runWaitForm.CloseWaitForm(200);
                    _runWaitForm.Dispose();

                    // When all_total is false, no row was produced in any table, so nothing is
                    // printed and the user is told that there are no lines or only service lines.
                    if (all_total)
                    {
                        report.PrintSettings.Copies = numberofcopies;
                        if (use_global_printOutTo)
                        {
                            // The global output setting is cast to RepOutputType and handed to
                            // OutPutReport together with the report details; otherwise the report
                            // goes straight to Print.
                            RepOutputType rot = (RepOutputType)GlobalVar.PrintOutputTo;
                            OutPutReport(report, rot, RepDetail);
                        }
                        else
                            report.Print();
                    }
                    else
                    {
                        MessageBoxLandaroUtil.Show("Information!", "Udskriften indeholder ingen linjer! eller alle linjer har varetype ydelse", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }


                    // true is returned in both branches above, so the caller cannot tell from the
                    // result whether anything was printed.
                    return true;

                }
                catch (Exception ex)
                {
                    // Any exception after the wait form is created ends here: the form is closed,
                    // the message is shown to the user, the error is logged and the method returns
                    // false.
                    _runWaitForm.CloseWaitForm(200);
                    _runWaitForm.Dispose();
                    MessageBox.Show("Fejl: " + ex.Message);
                    // The timestamp passed to the log has slashes and spaces turned into
                    // underscores and colons removed, so it contains no characters that are
                    // invalid in a file name.
                    Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "ReportEditor.cs PrintSalgsBilag (#SalgsBilag_his)", ex, "");
                    return false;
                }
            }
        }
    }
}
