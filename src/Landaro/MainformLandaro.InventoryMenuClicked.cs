/*
 * Routes a click on an inventory menu entry to the form, dialog, report or recalculation that
 * belongs to it. InventoryMenuClicked switches first on the submenu group number and then on the
 * item key string, so the same key can lead to different actions in different groups. Most
 * branches create a form, make it an MDI child of this main window at the top-left corner and show
 * it. Report branches instead chain modal prompts, leave the print choice in GlobalVar and then
 * call a ReportsStock print method. Several branches first check a LicenseUtils flag or
 * ProductTools.is_static_product_loaeded before doing anything.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.ComponentModel;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinExplorerBar;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinStatusBar;
using Landaro.Shared_forms;
using Landaro.Reports;
using Landaro.Functions;
using Landaro.Utilities;
using Landaro.Functions.prompt;
using Landaro.Dashboard;
using Landaro.DAL;
using Landaro.Vare;
using Landaro.Salg;
using NorraRix;
using Landaro.EDI;
using Landaro.Opgaver;
using Landaro.Plugin;
using Landaro.Update;
using Landaro.Functions.WebService;
using Landaro.ImportDef.Forms;
using Landaro.ABB;
using MainMenuLib;
using Landaro.Utilities.EF;
using static Landaro.Utilities.ProductEnities;
using GlobalFormLib;
using MenuFormToolLib;
using GlobalCacheAll;
using ToolLib;
using Landaro.Utilities.Loader;
using ProductClasses = Landaro.Shared_forms.ProductClasses;

namespace Landaro
{
    public partial class MainformLandaro : System.Windows.Forms.Form
    {
        /// <summary>
        /// Takes the clicked item's key, its main menu group name and the submenu group index. A
        /// stamp is taken from tools.UnikFormStamp on every call, before the group is known, and is
        /// put in the Tag of many but not all of the forms opened below.
        /// </summary>
        private void InventoryMenuClicked(string ItemKey, string MainMenuGroupName, Int32 SubMenuGroup)
        {
            // Generate a unike stamp
            string UniqueStamp = tools.UnikFormStamp();
            // Only cases 0 to 4 are handled, and any other SubMenuGroup value returns without
            // action; a key with no matching case inside a group does the same. The keys
            // "Lageroptælling" and "ProductImport" appear under both 3 and 4 and open different
            // forms, so the group number, not the key alone, picks the action.
            switch (SubMenuGroup)
            {
                case 0:
                    //Registration
                    switch (ItemKey)
                    {
                        // The journal form opens only when ProductTools.is_static_product_loaeded
                        // returns true; when it returns false the click is ignored and no message
                        // is shown.
                        case "Lagerkladder":
                            // Product Journal name  ('Lagerkladder')
                            if (ProductTools.is_static_product_loaeded())
                            {
                                Landaro.Vare.InvenJourName t = new Landaro.Vare.InvenJourName();
                                t.Text = ItemKey;
                                t.Tag = UniqueStamp;
                                t.MdiParent = this;
                                // A manual start position is what lets the Top and Left values set
                                // next take effect, because in the default position mode Windows
                                // Forms picks its own location when the form is shown. Top 0 and
                                // Left 0 put the child at the top-left of the MDI client area. The
                                // same placement steps repeat for every MDI child opened in this
                                // method.
                                t.StartPosition = FormStartPosition.Manual;
                                t.Top = 0;
                                t.Left = 0;
                                t.Show();
                            }
                            break;
                    }

                    break;
                case 1:
                    //Basic data
                    switch (ItemKey)
                    {
                        // Any exception from building or showing the product catalog is shown to
                        // the user in a message.
                        case "Produkter":
                            // Varekort
                            try
                            {
                                // The static-product check sits inside the try, so an exception
                                // thrown by the check is reported the same way as one thrown while
                                // building or showing the catalog.
                                if (ProductTools.is_static_product_loaeded())
                                {
                                    Landaro.Vare.FormProductCatalog fi = new Landaro.Vare.FormProductCatalog(0, 0);
                                    fi.Text = ItemKey;
                                    fi.Tag = UniqueStamp;
                                    fi.MdiParent = this;
                                    fi.StartPosition = FormStartPosition.Manual;
                                    fi.Top = 0;
                                    fi.Left = 0;
                                    fi.Show();
                                }
                            }
                            catch (Exception ex)
                            {
                                // Only the exception message reaches the user, with the menu key
                                // as caption; nothing else about the failure is kept here.
                                LandaroMessageBox.Show(ex.Message, ItemKey, MessageBoxButtons.OK, MessageBoxIcon.Error);
                            }
                            break;
                    }
                    break;
                // Most report keys below fetch a ReportDetailData by a fixed report key and the
                // language "dk", then print through a ReportsStock built from that detail. They
                // differ in which prompts come first. "Lagerbeholdning" and
                // "ProductSalesStatistics" open forms instead.
                case 2:

                    // Reports
                    switch (ItemKey)
                    {
                        // The steps are: load the report settings, let the user narrow the report
                        // to product categories of the active company, then print. Unlike the
                        // per-group variant below, this case has no output and copies prompt.
                        case "Beholdning/Værdi":
                            {
                                string language_code = "dk";
                                // The report detail is looked up by the report key "LagSaldoliste"
                                // with the fixed language code "dk". The same language code goes
                                // on to the print call, so both use one language.
                                ReportDetailData rpdt = ReportDetail.GetReportDetail(null, "LagSaldoliste", null, null, null, language_code);

                                DialogResult dlg_res = DialogResult.None;
                                // These defaults are what the report receives when the category
                                // dialog is skipped: an empty category list and
                                // WithProductCategorieNull set to true.
                                List<int> productCategorieList = new List<int>();
                                bool WithProductCategorieNull = true;
                                List<ProductCategories> productCategories = new List<ProductCategories>();
                                // The context is created per click and disposed at the end of the
                                // using block. ToList runs the query inside the block, so the
                                // categories are in memory before disposal and the list stays
                                // usable afterwards. A deferred query would otherwise run against
                                // a disposed context and fail.
                                using (LandaroInventoryEntities inventory_db = new LandaroInventoryEntities(EF_Tools.ChangeConnStr("LandaroInventoryEntities", "Beholdning/Værdi")))
                                {
                                    // Only categories whose Company equals GlobalVar.ActiveId are
                                    // loaded, so the dialog offers just the active company's
                                    // categories.
                                    productCategories = inventory_db.ProductCategories.Where(w => w.Company == GlobalVar.ActiveId).ToList();
                                }
                                // With no categories for the company, the dialog is skipped and
                                // the result is forced to OK, so the report still runs with the
                                // defaults. With one or more categories, cancelling the dialog
                                // leaves the result other than OK and nothing is printed.
                                if (productCategories.Count > 0)
                                {
                                    SelectProductCategories selectprdCat = new SelectProductCategories("Beholdning / Værdi pr.gruppe(dato)");
                                    selectprdCat.ProductCategoriesList = productCategories;
                                    selectprdCat.Text = ItemKey;
                                    dlg_res = selectprdCat.ShowDialog();
                                    if (dlg_res == DialogResult.OK)
                                    {
                                        // On OK, the dialog's selected_list and the state of its
                                        // null-category checkbox replace the defaults. Example:
                                        // the user ticks the entries with values 2 and 5 and
                                        // clears the box, so the report gets [2, 5] and false.
                                        productCategorieList = selectprdCat.selected_list;
                                        WithProductCategorieNull = selectprdCat.CbxProductCategoriesNull.Checked;
                                    }
                                }
                                else
                                    dlg_res = DialogResult.OK;
                                if (dlg_res == DialogResult.OK)
                                {
                                    // The ReportsStock instance is built from the same report
                                    // detail that is also passed to the print method, together
                                    // with the category list and the null flag.
                                    ReportsStock rpt = new ReportsStock(rpdt);
                                    if (rpt.PrintLagSaldoList(rpdt, 6, language_code, productCategorieList, WithProductCategorieNull)) ;
                                }
                            }
                            break;
                        // There are two stages here: an output and copies prompt first, then the
                        // same category selection as the plain stock value report, then the
                        // cost-per-group print. Cancelling either prompt stops the report.
                        case "Beholdning/Værdi pr. gruppe":
                            {
                                string language_code = "dk";
                                ReportDetailData rpdt = ReportDetail.GetReportDetail(null, "LagKostPrisGr", null, null, null, language_code);
                                // PromptPrint is shown modally. Its values are read after
                                // ShowDialog returns and before Dispose is called.
                                PromptPrint p = new PromptPrint();
                                List<RepOutputType> removeList = new List<RepOutputType>();
                                removeList.Add(RepOutputType.PreView);
                                removeList.Add(RepOutputType.Print);
                                removeList.Add(RepOutputType.PDF);
                                // PreView, Print and PDF are handed to the prompt as its
                                // RemoveFromList before it is shown.
                                p.RemoveFromList = removeList;
                                // The copies box is prefilled with the NumCopies stored in the
                                // report detail, so the user starts from the configured count.
                                p.tbNumberOfCopies.Value = rpdt.NumCopies;
                                p.Text = "Beholdning/Værdi pr. gruppe";
                                DialogResult dlg_res = p.ShowDialog();
                                // The choice is kept in GlobalVar.PrintOutputTo and
                                // GlobalVar.PrintCopies rather than passed to the print method.
                                // Example: OK with the third entry of the output combo and 2
                                // copies gives PrintOutputTo 2 and PrintCopies 2. PrintOutputTo is
                                // a combo position, so its meaning depends on the order of the
                                // entries the prompt shows.
                                if (dlg_res == DialogResult.OK)
                                {
                                    GlobalVar.PrintOutputTo = p.cbPrintTypeOutput.SelectedIndex;
                                    GlobalVar.PrintCopies = Convert.ToInt32(p.tbNumberOfCopies.Value);
                                }
                                else if (dlg_res == DialogResult.Cancel)
                                {
                                    // Cancel stores -1 in both values. The check after Dispose
                                    // uses that -1 to skip the report, and the -1 stays in
                                    // GlobalVar afterwards.
                                    GlobalVar.PrintOutputTo = -1;
                                    GlobalVar.PrintCopies = -1;
                                }
                                else
                                {
                                    // Any result other than OK or Cancel falls back to output
                                    // index 0 and one copy, and the report still runs.
                                    GlobalVar.PrintOutputTo = 0;
                                    GlobalVar.PrintCopies = 1;
                                }
                                // ShowDialog does not dispose a form when it closes, so the prompt
                                // is disposed explicitly once its values have been copied out.
                                p.Dispose();
                                // Only a non-negative output index continues. In this branch that
                                // means every result except Cancel.
                                if (GlobalVar.PrintOutputTo > -1)
                                {
                                    DialogResult dlg_res_1 = DialogResult.None;
                                    List<int> productCategorieList = new List<int>();
                                    bool WithProductCategorieNull = true;
                                    List<ProductCategories> productCategories = new List<ProductCategories>();
                                    // This is the same category load as in the plain stock report,
                                    // passing this item's key as the second argument to
                                    // EF_Tools.ChangeConnStr.
                                    using (LandaroInventoryEntities inventory_db = new LandaroInventoryEntities(EF_Tools.ChangeConnStr("LandaroInventoryEntities", "Beholdning/Værdi pr. gruppe")))
                                    {
                                        productCategories = inventory_db.ProductCategories.Where(w => w.Company == GlobalVar.ActiveId).ToList();
                                    }
                                    if (productCategories.Count > 0)
                                    {
                                        SelectProductCategories selectprdCat = new SelectProductCategories("Beholdning/Værdi pr. gruppe");
                                        selectprdCat.ProductCategoriesList = productCategories;
                                        dlg_res_1 = selectprdCat.ShowDialog();
                                        if (dlg_res_1 == DialogResult.OK)
                                        {
                                            productCategorieList = selectprdCat.selected_list;
                                            WithProductCategorieNull = selectprdCat.CbxProductCategoriesNull.Checked;
                                        }
                                    }
                                    else
                                        dlg_res_1 = DialogResult.OK;
                                    // This is reached when the category dialog returned OK, or
                                    // when it was skipped because the company has no categories.
                                    if (dlg_res_1 == DialogResult.OK)
                                    {
                                        ReportsStock rpt = new ReportsStock(rpdt);
                                        // The category list and null flag reach
                                        // PrintLagKostPrisPrGruppe as arguments. The output index
                                        // and copies chosen earlier are left in GlobalVar and are
                                        // not passed.
                                        if (rpt.PrintLagKostPrisPrGruppe(rpdt, 6, language_code, productCategorieList, WithProductCategorieNull)) ;
                                    }

                                }
                            }
                            break;
                        // Unlike the other report cases, this one opens a db_conn first and runs
                        // db_batch_serie_func.update_inven_serie_no_in_stock_date_with_null before
                        // any prompt. The update is therefore made on every click, even if the
                        // user then cancels the category dialog.
                        case "Beholdning/Værdi pr. gruppe (dato)":
                            // The db_conn is created with this form's Name. It is disposed only
                            // when the whole case has finished, including the dialog and the print
                            // call.
                            using (db_conn _dbs = new db_conn(this.Name))
                            {
                                // The update receives the connection's data adapter and connection
                                // objects, and runs before the report detail is fetched.
                                db_batch_serie_func.update_inven_serie_no_in_stock_date_with_null(_dbs.da, _dbs.cn);

                                string language_code = "dk";
                                ReportDetailData rpdt = ReportDetail.GetReportDetail(null, "LagKostPrisGrPr", null, null, null, language_code);
                                DialogResult dlg_res = DialogResult.None;
                                List<int> productCategorieList = new List<int>();
                                bool WithProductCategorieNull = true;
                                List<ProductCategories> productCategories = new List<ProductCategories>();
                                using (LandaroInventoryEntities inventory_db = new LandaroInventoryEntities(EF_Tools.ChangeConnStr("LandaroInventoryEntities", "Beholdning/Værdi pr. gruppe (dato)")))
                                {
                                    productCategories = inventory_db.ProductCategories.Where(w => w.Company == GlobalVar.ActiveId).ToList();
                                }
                                if (productCategories.Count > 0)
                                {
                                    SelectProductCategories selectprdCat = new SelectProductCategories("Beholdning / Værdi pr.gruppe(dato)");
                                    selectprdCat.ProductCategoriesList = productCategories;
                                    selectprdCat.Text = "Beholdning/Værdi pr. gruppe (dato)";
                                    dlg_res = selectprdCat.ShowDialog();
                                    if (dlg_res == DialogResult.OK)
                                    {
                                        productCategorieList = selectprdCat.selected_list;
                                        WithProductCategorieNull = selectprdCat.CbxProductCategoriesNull.Checked;
                                    }
                                }
                                else
                                    dlg_res = DialogResult.OK;
                                // As in the other category-driven reports, a skipped dialog or OK
                                // prints, while Cancel prints nothing.
                                if (dlg_res == DialogResult.OK)
                                {
                                    ReportsStock rpt = new ReportsStock(rpdt);
                                    if (rpt.PrintLagKostPrisPrGruppePrDato(rpdt, 6, language_code, productCategorieList, WithProductCategorieNull)) ;
                                }
                            }
                            break;
                        // This opens the stock list form as an MDI child with no license check and
                        // no static-product check.
                        case "Lagerbeholdning":
                            Landaro.Vare.Inventory_to_excel_2025 f_ = new Landaro.Vare.Inventory_to_excel_2025();
                            f_.Text = ItemKey;
                            f_.Tag = UniqueStamp;
                            f_.MdiParent = this;
                            f_.StartPosition = FormStartPosition.Manual;
                            f_.Top = 0;
                            f_.Left = 0;
                            f_.Show();
                            break;
                        // This case shows the output prompt and then prints, with no category
                        // selection. The price list print call takes only the report detail, the
                        // value 6 and the language code.
                        case "Prisliste pr. gruppe (Standard)":
                            {
                                string language_code = "dk";
                                ReportDetailData rpdt = ReportDetail.GetReportDetail(null, "LagSalgPrisGr", null, null, null, language_code);
                                PromptPrint p = new PromptPrint();
                                List<RepOutputType> removeList = new List<RepOutputType>();
                                removeList.Add(RepOutputType.PreView);
                                removeList.Add(RepOutputType.Print);
                                removeList.Add(RepOutputType.PDF);
                                p.RemoveFromList = removeList;
                                p.tbNumberOfCopies.Value = rpdt.NumCopies;
                                p.Text = "Prisliste pr. gruppe (Standard)";
                                DialogResult dlg_res = p.ShowDialog();
                                if (dlg_res == DialogResult.OK)
                                {
                                    GlobalVar.PrintOutputTo = p.cbPrintTypeOutput.SelectedIndex;
                                    GlobalVar.PrintCopies = Convert.ToInt32(p.tbNumberOfCopies.Value);
                                }
                                else if (dlg_res == DialogResult.Cancel)
                                {
                                    GlobalVar.PrintOutputTo = -1;
                                    GlobalVar.PrintCopies = -1;
                                }
                                else
                                {
                                    GlobalVar.PrintOutputTo = 0;
                                    GlobalVar.PrintCopies = 1;
                                }
                                p.Dispose();
                                // The same -1 gate as in the per-group cost report applies, so
                                // only Cancel stops the print.
                                if (GlobalVar.PrintOutputTo > -1)
                                {
                                    ReportsStock rpt = new ReportsStock(rpdt);
                                    if (rpt.PrintLagSalgPrisPrGruppe(rpdt, 6, language_code)) ;
                                }
                            }
                            break;
                        // The flow is identical to the standard price list; only the report key,
                        // the prompt text and the print method differ.
                        case "Prisliste pr. gruppe (Pr. Priskode)":
                            {
                                string language_code = "dk";
                                ReportDetailData rpdt = ReportDetail.GetReportDetail(null, "LagSalgGruppePrisGr", null, null, null, language_code);
                                PromptPrint p = new PromptPrint();
                                List<RepOutputType> removeList = new List<RepOutputType>();
                                removeList.Add(RepOutputType.PreView);
                                removeList.Add(RepOutputType.Print);
                                removeList.Add(RepOutputType.PDF);
                                p.RemoveFromList = removeList;
                                p.tbNumberOfCopies.Value = rpdt.NumCopies;
                                p.Text = "Prisliste pr. gruppe (Pr. Priskode)";
                                DialogResult dlg_res = p.ShowDialog();
                                if (dlg_res == DialogResult.OK)
                                {
                                    GlobalVar.PrintOutputTo = p.cbPrintTypeOutput.SelectedIndex;
                                    GlobalVar.PrintCopies = Convert.ToInt32(p.tbNumberOfCopies.Value);
                                }
                                else if (dlg_res == DialogResult.Cancel)
                                {
                                    GlobalVar.PrintOutputTo = -1;
                                    GlobalVar.PrintCopies = -1;
                                }
                                else
                                {
                                    GlobalVar.PrintOutputTo = 0;
                                    GlobalVar.PrintCopies = 1;
                                }
                                p.Dispose();
                                if (GlobalVar.PrintOutputTo > -1)
                                {
                                    ReportsStock rpt = new ReportsStock(rpdt);
                                    if (rpt.PrintLagSalgGruppePrisPrGruppe(rpdt, 6, language_code)) ;
                                }
                            }
                            break;
                        // This case prints straight from the report detail with no prompt or
                        // category selection. It sets no GlobalVar print values first, so earlier
                        // values are not reset here.
                        case "Salgsstatistik (Kvartalsvis)":
                            {
                                string language_code = "dk";
                                ReportDetailData rpdt = ReportDetail.GetReportDetail(null, "LagSalgStatGrPr", null, null, null, language_code);
                                ReportsStock rpt = new ReportsStock(rpdt);
                                if (rpt.PrintLagSalgStatGrPrGruppePrDato(rpdt, 6, language_code)) ;
                            }
                            break;
                        // A chooser lists four statistics variants. The first runs a modal
                        // selection and prints a report; the other three open non-modal MDI child
                        // forms that get no Tag stamp.
                        case "ProductSalesStatistics":

                            // Each row pairs a Description with an ID. The switch below matches on
                            // the ID value read from the prompt's combo, so a new variant needs
                            // both a row here and a case with the same ID.
                            DataTable dt = new DataTable();
                            dt.Columns.Add("Description", typeof(string));
                            dt.Columns.Add("ID", typeof(string));

                            dt.Rows.Add("Regnskabsår", "FinancialYear");
                            dt.Rows.Add("Periode / Statistik grupper", "Period_StatGpr");
                            dt.Rows.Add("Periode / Statistik grupper (udvidet)", "Period_StatGpr_Extended");
                            dt.Rows.Add("Periode / Statistik grupper / Debitor", "Period_StatGpr_Customer");

                            // The prompt receives the table through its constructor. Its result
                            // and combo value are read before the Dispose call at the end of this
                            // case.
                            Prompt_select_report psr = new Prompt_select_report(dt);
                            psr.Text = "Produktsalgsstatistik";
                            psr.Lbl_Title.Text = "";
                            DialogResult dialogResult = psr.ShowDialog();
                            if (dialogResult == DialogResult.OK)
                            {
                                // The combo's Value is converted to a string and compared with the
                                // ID values; an ID without a case falls to default and nothing
                                // happens.
                                switch (psr.cb_report_list.Value.ToString())
                                {
                                    case "FinancialYear":
                                        // This is a modal form. After ShowDialog, cb_output
                                        // supplies the output index and the Grid_ProductGroups
                                        // rows supply the groups to include.
                                        Item_sold_stat f = new Item_sold_stat();
                                        f.Text = "Produktsalgsstatistik";
                                        List<RepOutputType> removeList = new List<RepOutputType>();
                                        removeList.Add(RepOutputType.PreView);
                                        removeList.Add(RepOutputType.Print);
                                        removeList.Add(RepOutputType.PDF);
                                        // The same three output types are handed to RemoveFromList
                                        // as in the PromptPrint cases.
                                        f.RemoveFromList = removeList;
                                        DialogResult dlg_res = f.ShowDialog();
                                        if (dlg_res == DialogResult.OK)
                                        {
                                            // Only the output index is stored in this branch.
                                            // GlobalVar.PrintCopies is not set and keeps whatever
                                            // value it had.
                                            GlobalVar.PrintOutputTo = f.cb_output.SelectedIndex;
                                            // The start date is taken from the period that matches
                                            // the last active financial year. If no period
                                            // matches, the start date falls back to
                                            // DateTime.MinValue.
                                            DateTime d = f.finance_period_list_primo.Where(w => w.period_year_id == GlobalVar.LastActiveFinancialYearId).FirstOrDefault()?.start_date ?? DateTime.MinValue;
                                            DateTime dt_period;
                                            // The start date goes through a string and back, using
                                            // the current culture both ways. If TryParse fails,
                                            // dt_period holds DateTime's default, which equals
                                            // DateTime.MinValue.
                                            DateTime.TryParse(Convert.ToString(d), out dt_period);
                                            // This collects the group numbers of grid rows whose
                                            // MakeThis cell reads as true. If no row is ticked, an
                                            // empty list is passed on.
                                            List<int> pgp = new List<int>();
                                            foreach (UltraGridRow row in f.Grid_ProductGroups.Rows)
                                            {
                                                object o = row.Cells["MakeThis"].Value;
                                                bool mtrBool;
                                                // bool.TryParse accepts "true" in any letter case. A
                                                // null or DBNull cell becomes an empty string,
                                                // parses as false, and that row is skipped.
                                                bool.TryParse(Convert.ToString(o), out mtrBool);
                                                if (mtrBool)
                                                {
                                                    object o_gnr = row.Cells["GruppeNr"].Value;
                                                    int GrppNr;
                                                    // A GruppeNr that does not parse as an int adds 0
                                                    // rather than being skipped. Example: a ticked row
                                                    // with GruppeNr "12" adds 12, and a ticked row with
                                                    // an empty cell adds 0.
                                                    int.TryParse(Convert.ToString(o_gnr), out GrppNr);
                                                    pgp.Add(GrppNr);
                                                }
                                            }
                                            string language_code = "dk";
                                            // The report detail is fetched only after OK, under
                                            // the key "Item_sold_stat".
                                            ReportDetailData rpdt = ReportDetail.GetReportDetail(null, "Item_sold_stat", null, null, null, language_code);
                                            ReportsStock rpt = new ReportsStock(rpdt);
                                            ReportDetail.ReportExist(rpdt.ReportName, rpdt.ReportType, rpdt.FileInUse, language_code, rpdt.OtherLayoutToPDF, false);
                                            if (rpt.Print_item_sold_stat(rpdt, dt_period, pgp, "dk")) ;
                                        }
                                        // The form is disposed after both OK and other results,
                                        // since a modally shown form is not disposed by closing.
                                        f.Dispose();
                                        break;
                                    case "Period_StatGpr":
                                        // This is a non-modal MDI child and gets no Tag stamp. The
                                        // two cases that follow repeat the pattern for the
                                        // extended and per-customer variants.
                                        Item_sold_stat_more form1 = new Item_sold_stat_more();
                                        form1.Text = "Produktsalgsstatistik";
                                        form1.MdiParent = this;
                                        form1.StartPosition = FormStartPosition.Manual;
                                        form1.Top = 0;
                                        form1.Left = 0;
                                        form1.Show();
                                        break;
                                    case "Period_StatGpr_Extended":
                                        Item_sold_stat_more_extended form2 = new Item_sold_stat_more_extended();
                                        form2.Text = "Produktsalgsstatistik";
                                        form2.MdiParent = this;
                                        form2.StartPosition = FormStartPosition.Manual;
                                        form2.Top = 0;
                                        form2.Left = 0;
                                        form2.Show();
                                        break;
                                    case "Period_StatGpr_Customer":
                                        Item_sold_stat_more_customer form3 = new Item_sold_stat_more_customer();
                                        form3.Text = "Produktsalgsstatistik";
                                        form3.MdiParent = this;
                                        form3.StartPosition = FormStartPosition.Manual;
                                        form3.Top = 0;
                                        form3.Left = 0;
                                        form3.Show();
                                        break;
                                    default:
                                        break;
                                }

                            }
                            else if (dialogResult == DialogResult.Cancel)
                            {
                            }
                            // The chooser is disposed after whichever branch ran, including
                            // Cancel, which does nothing.
                            psr.Dispose();


                            break;
                    }
                    break;
                case 3:

                    //Procedures
                    switch (ItemKey)
                    {
                        // There are two gates here. Without LicenseUtils.Products a message is
                        // shown; with the license but no loaded static products, the click is
                        // ignored silently.
                        case "Behovsberegning":
                            // 'Behovsberegning'
                            if (LicenseUtils.Products)
                            {
                                if (ProductTools.is_static_product_loaeded())
                                {
                                    Landaro.Vare.InvenRegCalculate inr = new Landaro.Vare.InvenRegCalculate();
                                    inr.Text = ItemKey;
                                    inr.Tag = UniqueStamp;
                                    inr.MdiParent = this;
                                    inr.StartPosition = FormStartPosition.Manual;
                                    inr.Top = 0;
                                    inr.Left = 0;
                                    inr.Show();
                                }
                            }
                            else
                                LandaroMessageBox.Show("Manglende licens til Lager!", "www.landaro.dk", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            break;
                        // Run_bw_Inventory_DoWork is called with true directly. There is no
                        // license check, confirmation prompt or static-product check in this
                        // method.
                        case "Efterberegn beholdning":
                            // 'Efterberegn beholdning'
                            Run_bw_Inventory_DoWork(true);
                            break;
                        // This recomputes the StdKost column of products of type 5 from their
                        // bill-of-materials lines, writes each row back, and then refreshes each
                        // product in the static list and the mobile service. It is gated by
                        // LicenseUtils.ProductStatisticsGroups.
                        case "Efterberegn styklister":
                            // 'Efterberegn styklister'
                            if (LicenseUtils.ProductStatisticsGroups)
                            {
                                DialogResult dlg_res = DialogResult.None;
                                bool WithZeroValue = false;
                                // The prompt is disposed at the end of this using block, so both
                                // its result and the checkbox state are copied into locals inside
                                // the block.
                                using (Prompt_single_checkbox p_sc = new Prompt_single_checkbox())
                                {
                                    p_sc.Text = "Efterberegn alle styklister";
                                    p_sc.cb_checkbox.Text = "Efterberegn også styklister der ikke har vare i listen";
                                    p_sc.Lbl_Note.Text = "";
                                    // The option starts ticked, so pressing OK without touching it
                                    // also sets StdKost to 0 for products that have no
                                    // bill-of-materials lines.
                                    p_sc.cb_checkbox.Checked = true;

                                    dlg_res = p_sc.ShowDialog();
                                    // The checkbox is read whatever button closed the dialog, but
                                    // it is used only when the result is OK.
                                    WithZeroValue = p_sc.cb_checkbox.Checked;
                                }
                                if (dlg_res == DialogResult.OK)
                                {
                                    // One db_conn serves both passes: its da is used for reads and
                                    // its cn for the row updates.
                                    using (db_conn landaro_db = new db_conn(this.Name))
                                    {

                                        // The wait form is created outside the try so that the
                                        // finally block can dispose it. Showing it and setting its
                                        // text are the first steps inside the try.
                                        WaitFormSmall waitform = new WaitFormSmall();
                                        try
                                        {
                                        waitform.Show();
                                        waitform.SetLoaderText("Efterberegner styklister..");

                                        // This loads the products of product type 5 into a
                                        // DataTable whose rows are edited in place and written
                                        // back one at a time.
                                        DataTable products = db_products_func.get_product_by_product_type(5, landaro_db.da);
                                        // Product groups are loaded once and then filtered per
                                        // product with DataTable.Select, rather than being queried
                                        // again for every product.
                                        DataTable all_product_group = db_products_func.get_all_products_groups(landaro_db.da);
                                        // In the first pass, each product row has its
                                        // bill-of-materials lines looked up, its StdKost set and
                                        // the row written.
                                        foreach (DataRow dr in products.Rows)
                                        {
                                            string productNo = Convert.ToString(dr["VareNr"]);

                                            object o_product_group = dr["Gruppe"];
                                            int GpNr;
                                            int.TryParse(Convert.ToString(o_product_group), out GpNr);
                                            DataRow[] foundRows;
                                            // The filter is built from the parsed group number, so
                                            // an empty value becomes 0. A group number with no
                                            // matching row leaves foundRows empty and the group
                                            // name empty.
                                            foundRows = all_product_group.Select("GruppeNr = " + GpNr);
                                            string ProductGroup = foundRows.Length > 0 ? Convert.ToString(foundRows[0]["Navn"]) : "";

                                            object o_show_on_mobilapp = dr["show_on_mobilapp"];
                                            bool show_on_mobilapp;
                                            bool.TryParse(Convert.ToString(o_show_on_mobilapp), out show_on_mobilapp);

                                            // This fetches the bill-of-materials lines for the
                                            // product number; their row count decides how StdKost
                                            // is set.
                                            DataTable ap = db_assemble_product_func.get_all_assemble_products(productNo, landaro_db.da);
                                            // With no lines, StdKost becomes 0 only when the
                                            // checkbox was ticked; otherwise the stored value
                                            // stays. With lines, StdKost is replaced by
                                            // ProductClasses.CalcBillOfMaterial for the product
                                            // and its lines. Example: with the box cleared, a
                                            // product with no lines keeps its current StdKost.
                                            if (ap.Rows.Count == 0)
                                            {
                                                if (WithZeroValue)
                                                    dr["StdKost"] = 0;
                                            }
                                            else
                                                dr["StdKost"] = ProductClasses.CalcBillOfMaterial(productNo, ap);

                                            // IndexOf gives the position of the row the loop is
                                            // on. DoUpdate_WOC receives the table, that position
                                            // and the "id" column name, so the update is aimed at
                                            // that row.
                                            int index = products.Rows.IndexOf(dr);
                                            int recCount = DbFunctionsAll.DoUpdate_WOC(products, index, 1, true, "id", landaro_db.cn);
                                        }

                                        waitform.SetLoaderText("Tjekker styklister..");
                                        // The second pass runs over the same rows after every row
                                        // of the first pass has been written. It repeats the
                                        // StdKost calculation and row update, then pushes each
                                        // product to the static product list and the mobile
                                        // service.
                                        foreach (DataRow dr in products.Rows)
                                        {
                                            string productNo = Convert.ToString(dr["VareNr"]);
                                            string product_name = Convert.ToString(dr["Navn"]);

                                            object o_product_group = dr["Gruppe"];
                                            int GpNr;
                                            int.TryParse(Convert.ToString(o_product_group), out GpNr);
                                            DataRow[] foundRows;
                                            foundRows = all_product_group.Select("GruppeNr = " + GpNr);
                                            string ProductGroup = foundRows.Length > 0 ? Convert.ToString(foundRows[0]["Navn"]) : "";

                                            object o_show_on_mobilapp = dr["show_on_mobilapp"];
                                            bool show_on_mobilapp;
                                            // The mobile flag accepts boolean text or numeric
                                            // text. "True" parses directly; "1" fails
                                            // bool.TryParse and is caught by the fallback
                                            // comparison, giving true. "0", an empty value or any
                                            // other text gives false.
                                            if (!bool.TryParse(Convert.ToString(o_show_on_mobilapp), out show_on_mobilapp))
                                                show_on_mobilapp = Convert.ToString(o_show_on_mobilapp).Trim() == "1";

                                            DataTable ap = db_assemble_product_func.get_all_assemble_products(productNo, landaro_db.da);
                                            if (ap.Rows.Count == 0)
                                            {
                                                if (WithZeroValue)
                                                    dr["StdKost"] = 0;
                                            }
                                            else
                                                dr["StdKost"] = ProductClasses.CalcBillOfMaterial(productNo, ap);
                                            int index = products.Rows.IndexOf(dr);
                                            int recCount = DbFunctionsAll.DoUpdate_WOC(products, index, 1, true, "id", landaro_db.cn);

                                            // AddUpdStaticProductsToList is called with the
                                            // product number and false. The entry it returns is
                                            // then passed, together with the parsed flag and the
                                            // db_conn, to UpdProductToMobilService.
                                            product_static_list prod = ProductTools.AddUpdStaticProductsToList(productNo, false);
                                            ProductClasses.UpdProductToMobilService(show_on_mobilapp, prod, landaro_db);
                                        }

                                        waitform.SetLoaderText("Efterberegning er udført..");
                                        waitform.CloseWaitForm(1000);
                                        }
                                        finally
                                        {
                                            // The finally block disposes the wait form whether or
                                            // not a pass throws. An exception then leaves this
                                            // case through the db_conn using block, and the
                                            // completion popup below is not shown.
                                            waitform.Dispose();
                                        }
                                        // The desktop popup is raised through
                                        // DesktopAlert_MainForm only after both passes have
                                        // finished without an exception.
                                        Utilities.MessageBoxLandaro_popup.Show(DesktopAlert_MainForm, "Efterberegning udført", "Efterberegning af styklister er udført.", "Lager", "Efterberegning styklister", new Size(300, 200));
                                    }
                                }
                            }
                            else
                                LandaroMessageBox.Show("Landaro Business+ [Stykliste] licens mangler!!\n\nKontakt din Landaro Business+ forhandler.", "Licenstjek", MessageBoxButtons.OK, MessageBoxIcon.Information);


                            break;
                        // The counting form opens when LicenseUtils.InventoryCounting is set. No
                        // static-product check is made here.
                        case "Lageroptælling":
                            // 'Lageroptælling'
                            if (LicenseUtils.InventoryCounting)
                            {
                                Landaro.Vare.InventoryCount inr = new Landaro.Vare.InventoryCount();
                                inr.Text = ItemKey;
                                inr.Tag = UniqueStamp;
                                inr.MdiParent = this;
                                inr.StartPosition = FormStartPosition.Manual;
                                inr.Top = 0;
                                inr.Left = 0;
                                inr.Show();
                            }
                            else
                                LandaroMessageBox.Show("Landaro Business+ [Optælling] licens mangler!!\n\nKontakt din Landaro Business+ forhandler.", "Licenstjek", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            break;
                        // This import form opens with no license check and no static-product
                        // check.
                        case "Lagerkladde import":
                            ImportInventoryJournal f_iij = new ImportInventoryJournal();
                            // The caption is the description of ImportDefType.Inventory_serties
                            // followed by " import".
                            f_iij.Text = SystemEnums.GetDescription(ImportDefType.Inventory_serties) + " import";
                            f_iij.MdiParent = this;
                            f_iij.StartPosition = FormStartPosition.Manual;
                            f_iij.Top = 0;
                            f_iij.Left = 0;
                            f_iij.Show();
                            break;
                        // Nothing happens, and no message is shown, when LicenseUtils.Warehouses
                        // is false or static products are not loaded. Only an OK with no usable
                        // selection produces a message.
                        case "Lagersted opgørelse":
                            if (LicenseUtils.Warehouses)
                            {
                                if (ProductTools.is_static_product_loaeded())
                                {
                                    prompt_select_row Sr = new prompt_select_row();
                                    // The prompt receives an empty DataTable whose only setting is
                                    // its table name; no columns or rows are added here.
                                    DataTable dt_index = new DataTable("InvenLocation");
                                    Sr.dt_data_templates = dt_index;
                                    Sr.l_select_from.Text = "Vælg lagersted";
                                    Sr.Text = "Lagersted opgørelse";
                                    if (Sr.ShowDialog() == DialogResult.OK)
                                    {
                                        int row_id_select = 0;
                                        // A null combo value, or text that is not an int, leaves
                                        // row_id_select at 0. Example: the value "4" opens the
                                        // location book for 4, while an empty selection gives 0
                                        // and the warning below.
                                        if (Sr.cb_row_select.Value != null)
                                            int.TryParse(Sr.cb_row_select.Value.ToString(), out row_id_select);
                                        // Any value of 0 or below counts as no selection.
                                        if (row_id_select > 0)
                                        {
                                            inven_location_book f = new inven_location_book(row_id_select);
                                            f.Text = "Opdatering af beholdning pr. lagersted";
                                            f.MdiParent = this;
                                            f.StartPosition = FormStartPosition.Manual;
                                            f.Top = 0;
                                            f.Left = 0;
                                            f.Show();
                                        }
                                        else
                                        {
                                            LandaroMessageBox.Show("Ingen lagersted valgt!", "Advarsel", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                        }
                                    }
                                }
                            }
                            break;
                        // The price update form opens with no license check and no static-product
                        // check.
                        case "Prisopdatering":
                            // Prisopdatering
                            Landaro.Vare.VarePrisOpdatering vpo = new Landaro.Vare.VarePrisOpdatering();
                            vpo.Text = ItemKey;
                            vpo.Tag = UniqueStamp;
                            vpo.MdiParent = this;
                            vpo.StartPosition = FormStartPosition.Manual;
                            vpo.Top = 0;
                            vpo.Left = 0;
                            vpo.Show();
                            break;
                        // Under procedures this key opens the import form itself, while the same
                        // key under options opens its setup form. Both are gated by
                        // LicenseUtils.PricingUpdate and show the same message when the license is
                        // missing.
                        case "ProductImport":
                            if (LicenseUtils.PricingUpdate)
                            {
                                Landaro.Vare.VareImportLev_EF L = new Landaro.Vare.VareImportLev_EF();
                                L.Text = "Produkt import";
                                L.Tag = UniqueStamp;
                                L.MdiParent = this;
                                L.StartPosition = FormStartPosition.Manual;
                                L.Top = 0;
                                L.Left = 0;
                                L.Show();
                            }
                            else
                                LandaroMessageBox.Show("Landaro Business+ [Produkt import] licens mangler!!\n\nKontakt din Landaro Business+ forhandler.", "Licenstjek", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            break;
                    }
                    break;

                // Options mostly open setup forms. The two import setups receive an ImportDefType
                // value through their constructors.
                case 4:

                    //Options

                    switch (ItemKey)
                    {
                        // This is gated by LicenseUtils.Avance, and the caption appends fixed text
                        // to the item key.
                        case "Avancegrupper":
                            // "Avancegrupper"
                            if (LicenseUtils.Avance)
                            {
                                VareAvanceGroup vag = new VareAvanceGroup();
                                vag.Text = ItemKey + " Produkt opsætning";
                                vag.Tag = UniqueStamp;
                                vag.MdiParent = this;
                                vag.StartPosition = FormStartPosition.Manual;
                                vag.Top = 0;
                                vag.Left = 0;
                                vag.Show();
                            }
                            else
                            {
                                LandaroMessageBox.Show("Manglende licens til Avancemodul!", "Licens", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            }
                            break;
                        // This key differs from the procedures key "Lagerkladde import" only in
                        // the case of one letter. A switch on strings compares case-sensitively,
                        // so the key must match exactly as written here.
                        case "Lagerkladde Import":
                            ImportFileDefFtp Ifd1 = new ImportFileDefFtp(ImportDefType.Inventory_serties);
                            Ifd1.Text = SystemEnums.GetDescription(ImportDefType.Inventory_serties) + " import opsætning";
                            Ifd1.MdiParent = this;
                            Ifd1.StartPosition = FormStartPosition.Manual;
                            Ifd1.Top = 0;
                            Ifd1.Left = 0;
                            Ifd1.Show();
                            break;
                        // This uses the same key and license flag as the counting entry under
                        // procedures, but here it opens an ImportFileDef for
                        // ImportDefType.Inventory.
                        case "Lageroptælling":
                            if (LicenseUtils.InventoryCounting)
                            {
                                ImportFileDef inr2 = new ImportFileDef(ImportDefType.Inventory);
                                inr2.Text = ItemKey + " opsætning";
                                inr2.MdiParent = this;
                                inr2.StartPosition = FormStartPosition.Manual;
                                inr2.Top = 0;
                                inr2.Left = 0;
                                inr2.Show();
                            }
                            else
                                LandaroMessageBox.Show("Landaro Business+ [Optælling] licens mangler!!\n\nKontakt din Landaro Business+ forhandler.", "Licenstjek", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            break;
                        // The warehouse setup form opens without any license or static-product
                        // gate.
                        case "Lagersteder":
                            Landaro.Vare.InvenLocation ilForm = new Landaro.Vare.InvenLocation();
                            ilForm.Text = ItemKey + " opsætning";
                            ilForm.Tag = UniqueStamp;
                            ilForm.MdiParent = this;
                            ilForm.StartPosition = FormStartPosition.Manual;
                            ilForm.Top = 0;
                            ilForm.Left = 0;
                            ilForm.Show();
                            break;
                        case "Lokationer":
                            Landaro.Vare.InvenPositionForm iplForm = new Landaro.Vare.InvenPositionForm();
                            iplForm.Text = ItemKey + " opsætning";
                            iplForm.Tag = UniqueStamp;
                            iplForm.MdiParent = this;
                            iplForm.StartPosition = FormStartPosition.Manual;
                            iplForm.Top = 0;
                            iplForm.Left = 0;
                            iplForm.Show();
                            break;
                        // The setup form is constructed with the argument 0, behind the same
                        // license flag and message as the procedures entry.
                        case "ProductImport":
                            if (LicenseUtils.PricingUpdate)
                            {
                                Landaro.Vare.VareImportLevDef VidtD = new Landaro.Vare.VareImportLevDef(0);
                                VidtD.Text = "Produkt import opsætning";
                                VidtD.Tag = UniqueStamp;
                                VidtD.MdiParent = this;
                                VidtD.StartPosition = FormStartPosition.Manual;
                                VidtD.Top = 0;
                                VidtD.Left = 0;
                                VidtD.Show();
                            }
                            else
                                LandaroMessageBox.Show("Landaro Business+ [Produkt import] licens mangler!!\n\nKontakt din Landaro Business+ forhandler.", "Licenstjek", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            break;
                        // This refusal uses the standard MessageBox, not LandaroMessageBox.
                        case "Rabatgrupper":
                            // "Gruppering af produktets prisrabat"
                            if (LicenseUtils.PriceDiscount)
                            {
                                // This is gated by LicenseUtils.PriceDiscount, and the caption
                                // appends fixed text to the item key.
                                VareDiscountGroup vag = new VareDiscountGroup();
                                vag.Text = ItemKey + " Product opsætning"; ;
                                vag.Tag = UniqueStamp;
                                vag.MdiParent = this;
                                vag.StartPosition = FormStartPosition.Manual;
                                vag.Top = 0;
                                vag.Left = 0;
                                vag.Show();
                            }
                            else
                            {
                                MessageBox.Show("Manglende licens til Prisrabat!", "Licens", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            }

                            break;

                        // The statistics group setup form opens with no gate and gets no Tag
                        // stamp.
                        case "Statistik grupper":
                            // Statistik grupper
                            item_statistics_form fm = new item_statistics_form();
                            fm.Text = "Statistik grupper opsætning";
                            fm.MdiParent = this;
                            fm.StartPosition = FormStartPosition.Manual;
                            fm.Top = 0;
                            fm.Left = 0;
                            fm.Show();
                            break;
                        // The product group setup form gets a fixed caption rather than the item
                        // key, plus the click's stamp in Tag.
                        case "ProductGroups":
                            // Vare grupper
                            Landaro.Vare.VareGrupper vg = new Landaro.Vare.VareGrupper();
                            vg.Text = "Produkt grupper opsætning";
                            vg.Tag = UniqueStamp;
                            vg.MdiParent = this;
                            vg.StartPosition = FormStartPosition.Manual;
                            vg.Top = 0;
                            vg.Left = 0;
                            vg.Show();
                            break;
                        // The category setup form opens with the item key in its caption and the
                        // click's stamp in Tag, with no license gate.
                        case "ProductCategories":
                            // Product kategorier
                            AddCategories ac = new AddCategories();
                            ac.Text = ItemKey + " opsætning";
                            ac.Tag = UniqueStamp;
                            ac.MdiParent = this;
                            ac.StartPosition = FormStartPosition.Manual;
                            ac.Top = 0;
                            ac.Left = 0;
                            ac.Show();
                            break;
                    }
                    break;
            }
        }
    }
}
