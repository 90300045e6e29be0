/*
 * Runs the debtor form's left explorer bar: each item click collapses the splitter and then
 * branches on the item key to switch tabs, print statements, labels and turnover lists, export a
 * grid to Excel, or open child forms for the debtor selected in gridDebitor. The print branches
 * share GlobalVar.PrintOutputTo and GlobalVar.PrintCopies, which a print prompt fills before the
 * report runs; -1 in PrintOutputTo means the prompt was cancelled and nothing is printed. The list
 * filter lives in show_on_list and is compared with GlobalVar.show_on_deb_list_static to decide
 * whether the grid needs reloading. The _runWaitForm field is shared by the Excel exports and
 * bind_entries, which the tab-change handler calls to fill the entries grid for the active debtor
 * row.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Linq;
using System.Windows.Forms;
using Landaro.ABB;
using Landaro.DAL;
using Landaro.Functions;
using Landaro.Opgaver;
using Landaro.Parameters;
using Landaro.Reports;
using Landaro.Salg;
using Landaro.Service;
using Landaro.Utilities;
using GlobalFormLib;
using Infragistics.Win;
using Infragistics.Win.UltraWinExplorerBar;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.Misc;
using SplashScreen;
using ToolLib;
using Landaro.EDI;
using System.IO;

namespace Landaro.Debitor
{
    public partial class Debitorkartotek : Form
    {
        private void ultraExplorerBarLeft_ItemClick(object sender, ItemEventArgs e)
        {
            // Collapsing happens before the switch, so the side panel closes on every click,
            // including keys that match no case.
            ultraSplitter1.Collapsed = true;

            switch (e.Item.Key)
            {
                case "ShowPoster":
                    // Tab index 2 is fixed here. Setting SelectedTab raises
                    // mcTab_SelectedTabChanged, which reloads data when the new tab's key is
                    // general or entries, so the switch is skipped if that tab is already
                    // selected.
                    if (mcTab.SelectedTab.Index != 2)
                    {
                        mcTab.SelectedTab = mcTab.Tabs[2];
                        mcTab.ActiveTab = mcTab.Tabs[2];
                    }
                    break;
                case "Kontoudtog":
                    {
                        // Starts as "dk" and is replaced by the report chosen in the prompt, but
                        // only when the prompt returns OK; it is later passed to
                        // PrintDebKontoudtog.
                        String copiesReportType = "dk";
                        ReportDetail rReport = new ReportDetail(null, "DebKontoudtog", null, null, null, copiesReportType);
                        debitor_settings deb_sett = new debitor_settings(eDebitorNr.Text);
                        string debKontoUdtogdk = "";
                        // An empty report_invoice setting on the debtor falls back to the default
                        // statement template name; any other value is used as the template name.
                        if (deb_sett.report_invoice == "") debKontoUdtogdk = "DebKontoudtog_dk.frx";
                        else debKontoUdtogdk = deb_sett.report_invoice;

                        var dlgPrompt = new PromptPrint_lang(true, debKontoUdtogdk, "Kontoudtog", "System");
                        dlgPrompt.tbNumberOfCopies.Value = rReport.NumCopies;
                        // The dialog result maps to three outcomes. OK copies the output type and
                        // copy count from the dialog. Cancel stores -1 in both, which stops the
                        // print below. Any other result uses output type 0 and one copy.
                        var dlgResult = dlgPrompt.ShowDialog();
                        if (dlgResult == DialogResult.OK)
                        {
                            copiesReportType = dlgPrompt.cb_report.Value.ToString();
                            GlobalVar.PrintOutputTo = dlgPrompt.cbPrintTypeOutput.SelectedIndex;
                            GlobalVar.PrintCopies = (int)dlgPrompt.tbNumberOfCopies.Value;
                        }
                        else if (dlgResult == DialogResult.Cancel)
                        {
                            GlobalVar.PrintOutputTo = -1;
                            GlobalVar.PrintCopies = -1;
                        }
                        else
                        {
                            GlobalVar.PrintOutputTo = 0;
                            GlobalVar.PrintCopies = 1;
                        }
                        dlgPrompt.Dispose();
                        // -1 is the cancel marker set just above, so the date dialog only appears
                        // after OK or the default branch.
                        if (GlobalVar.PrintOutputTo > -1)
                        {
                            var dlg = new SelectFromToDates();
                            // The date range is prefilled from DatesClass, and both entry-type
                            // checkboxes are reused, relabelled and ticked so that by default the
                            // report covers open and closed entries.
                            dlg.dtpListStartDate.DateTime = DatesClass.GetStartOfLastMonth();
                            dlg.dtpListSlutDate.DateTime = DatesClass.GetEndOfLastMonth();
                            dlg.cb_01.Visible = true;
                            dlg.cb_01.Checked = true;
                            dlg.cb_01.Text = "Åbne poster";
                            dlg.cb_02.Visible = true;
                            dlg.cb_02.Checked = true;
                            dlg.cb_02.Text = "Lukkede poster";
                            dlg._thisMode = "thismonth";
                            DateTime StartofYear;
                            DateTime.TryParse(GlobalVar.FromYear, out StartofYear);
                            dlg.ThisFiscalYear_start = StartofYear;
                            // The OK branch reads the dates and both checkbox states before
                            // anything is printed. A false return from PrintDebKontoudtog shows
                            // the no-entries-in-period message.
                            var d = dlg.ShowDialog();
                            if (d == DialogResult.OK)
                            {
                                DateTime rapStart = dlg.dtpListStartDate.DateTime;
                                DateTime rapStop = dlg.dtpListSlutDate.DateTime;
                                Boolean cb_01Checked = dlg.cb_01.Checked;
                                Boolean cb_02Checked = dlg.cb_02.Checked;
                                report_classes rClass = new report_classes(rReport, false, false);
                                if (rClass.PrintDebKontoudtog(rReport, 6, eDebitorNr.Text, rapStart, rapStop, cb_01Checked, cb_02Checked, copiesReportType))
                                {
                                    //'DebKontoudtog
                                }
                                else
                                {
                                    //'Fejl eller ingen poster at udskrive
                                    MessageBox.Show(@"Der findes ingen poster på " + eDebitorNr.Text + "\ni den angivet periode!", @"www.vendor.example", MessageBoxButtons.OK,
                            MessageBoxIcon.Information);


                                }
                            }
                            // The date dialog is disposed whether the user confirmed or cancelled.
                            dlg.Dispose();
                        } //(GlobalVar.PrintOutputTo > -1)
                    }
                    break;
                case "pris_rabat":
                    // The licence flag is checked first. With the licence but no active debtor
                    // row, the click does nothing and shows no message.
                    if (LicenseUtils.ModPriceBook)
                    {
                        if(gridDebitor.ActiveRow != null)
                        {
                            // The debtor number comes from the active row's DebitorNr cell. The
                            // form is opened modelessly as a child of this form's own MdiParent
                            // and pinned to the top-left corner.
                            var frm = new VareCustDiscount("", gridDebitor.ActiveRow.Cells["DebitorNr"].Value.ToString());
                            frm.Text = "(Debitor) Prisrabat ";
                            frm.MdiParent = MdiParent;
                            frm.StartPosition = FormStartPosition.Manual;
                            frm.Top = 0;
                            frm.Left = 0;
                            frm.Show();
                        }
                    }
                    else
                    {
                        MessageBox.Show("Manglende licens til Prisrabat!", @"www.supplier.example", MessageBoxButtons.OK,
                                        MessageBoxIcon.Information);
                    }
                    break;
                case "avance":
                    // Same pattern as the price discount branch, checked against the ModAvance
                    // licence flag instead.
                    if (LicenseUtils.ModAvance)
                    {
                        if (gridDebitor.ActiveRow != null)
                        {
                            var frm = new VareCustAvance("", gridDebitor.ActiveRow.Cells["DebitorNr"].Value.ToString());
                            frm.Text = "(Debitor) Avance ";
                            frm.MdiParent = MdiParent;
                            frm.StartPosition = FormStartPosition.Manual;
                            frm.Top = 0;
                            frm.Left = 0;
                            frm.Show();
                        }
                    }
                    else
                    {
                        MessageBox.Show("Manglende licens til Avancemodul!", @"www.supplier.example", MessageBoxButtons.OK,
                                        MessageBoxIcon.Information);
                    }
                    break;
                case "EfterberegnBehold":
                    break;
                case "EfterbregnKost":
                    break;
                case "Faerdigmeld":
                    break;
                case "turnoverlist":
                    // One connection stays open while both dialogs are shown and the list is
                    // fetched, and it is disposed at the end of the using block.
                    using (var db = new db_conn(this.Name))
                    {
                        // The default period is the year up to now, and it is prefilled into the
                        // prompt's calendars.
                        var cdp_from_date = DateTime.Now.AddYears(-1);
                        var cdp_to_date = DateTime.Now;
                        PrintTurnoverPrompt frm = new PrintTurnoverPrompt();
                        frm.Text = "Udskrift";
                        frm.cal_from_period.Value = cdp_from_date;
                        frm.cal_to_period.Value = cdp_to_date;
                        // Group
                        var dt = new DataTable();
                        // The group combo displays the Navn column and returns the GruppeNr column
                        // as its value.
                        dt = db_debitor_func.get_all_debitor_groups(db.da);
                        frm.cb_group.DataSource = dt;
                        frm.cb_group.DisplayMember = "Navn";
                        frm.cb_group.ValueMember = "GruppeNr";
                        var result = frm.ShowDialog();
                        if (result == DialogResult.OK)
                        {
                            var documentType = "dk";
                            ReportDetail rReport = new ReportDetail(null, "TurnoverList", null, null, null, documentType);
                            var frm_output = new PromptPrint(false);
                            frm_output.tbNumberOfCopies.Value = rReport.NumCopies;
                            // Same three-way mapping as the statement prompt: OK takes the dialog
                            // values, Cancel gives -1/-1, and anything else gives output 0 with
                            // one copy.
                            var result_output = frm_output.ShowDialog();
                            if (result_output == DialogResult.OK)
                            {
                                GlobalVar.PrintOutputTo = frm_output.cbPrintTypeOutput.SelectedIndex;
                                GlobalVar.PrintCopies = (int)frm_output.tbNumberOfCopies.Value;
                            }
                            else if (result_output == DialogResult.Cancel)
                            {
                                GlobalVar.PrintOutputTo = -1;
                                GlobalVar.PrintCopies = -1;
                            }
                            else
                            {
                                GlobalVar.PrintOutputTo = 0;
                                GlobalVar.PrintCopies = 1;
                            }
                            frm_output.Dispose();
                            if (GlobalVar.PrintOutputTo > -1)
                            {
                                // The period is read back from the calendar text fields, not from
                                // the defaults set earlier.
                                var rClass = new ReportEditor(rReport, false, false);
                                DateTime from_date = cdp_from_date;
                                DateTime to_date = cdp_to_date;
                                DateTime.TryParse(frm.cal_from_period.Text, out from_date);
                                DateTime.TryParse(frm.cal_to_period.Text, out to_date);
                                var group_no = "";
                                // With no group chosen, group_no stays empty. The combo's display
                                // text is passed alongside the number.
                                if (frm.cb_group.Value != null) group_no = frm.cb_group.Value.ToString();
                                var dt_list = db_debitor_func.get_debitor_turnover_list(from_date,to_date,group_no, frm.cb_group.Text, db.da);
                                // The return value is not used, so no message appears when the
                                // list is empty.
                                if (rClass.PrintTurnoverList(rReport, dt_list, 1, "dk",false))
                                {
                                    //'TurnoverList
                                }
                            } //(GlobalVar.PrintOutputTo > -1)
                        } //result OK
                        frm.Dispose();
                    }
                    break;
                case "Adresses":
                    if (this.gridDebitor.ActiveRow != null)
                    {
                        // The addresses dialog is modal and only opens when a debtor row is
                        // active.
                        var adr_frm = new AddressesForm(this.gridDebitor.ActiveRow.Cells["DebitorNr"].Value.ToString(), "debitor", -1);
                        adr_frm.ShowDialog();
                    }
                    break;
                case "List_to_excel":
                    // A new wait form is assigned to the shared _runWaitForm field, replacing any
                    // earlier reference, and it is closed and disposed before the case ends.
                    _runWaitForm = new CWaitFormSmall();
                    _runWaitForm.Show();
                    _runWaitForm.Apptext(Application.ProductName, "Version: " + Application.ProductVersion + " ... " + MyAssemblyInfo.Copyright, 100);
                    _runWaitForm.settext1("Eksporter til Excel", 5);
                    string Path = "";
                    // Grid_export.excel writes the gridDebitor contents and returns the chosen
                    // file path through the ref argument. A false return leaves the path unused
                    // and shows the cancelled text.
                    if (Landaro.Utilities.Grid_export.excel(gridDebitor, ref Path) == true)
                    {
                        _runWaitForm.settext1("Eksporter til Excel.. Udført");
                        // Process.Start on the file path opens it with whatever program the shell
                        // has associated with that file type, and only after the user answers Yes.
                        if (MessageBoxLandaro.Show("Åbne fil i Excel", "Ønsker du at åbne filen i Excel?", MessageBoxButtons.YesNo,
                                               MessageBoxIcon.None) == DialogResult.Yes) Process.Start(Path);
                    }
                    else _runWaitForm.settext1("Eksport [ 'Anulleret' ]", 1000);
                    // CloseWaitForm receives a 1000 argument, and the form is then disposed in the
                    // same step on both the success and cancel paths.
                    _runWaitForm.CloseWaitForm(1000);
                    _runWaitForm.Dispose();
                    break;
                case "Posts_to_excel":
                    _runWaitForm = new CWaitFormSmall();
                    _runWaitForm.Show();
                    _runWaitForm.Apptext(Application.ProductName, "Version: " + Application.ProductVersion + " ... " + MyAssemblyInfo.Copyright, 100);
                    _runWaitForm.settext1("Eksporter til Excel", 5);
                    string Path2 = "";
                    // Identical to the debtor list export, but exports gridPoster, the entries
                    // grid bound in bind_entries.
                    if (Landaro.Utilities.Grid_export.excel(gridPoster, ref Path2) == true)
                    {
                        _runWaitForm.settext1("Eksporter til Excel.. Udført");
                        if (MessageBoxLandaro.Show("Åbne fil i Excel", "Ønsker du at åbne filen i Excel?", MessageBoxButtons.YesNo,
                                               MessageBoxIcon.None) == DialogResult.Yes) Process.Start(Path2);
                    }
                    else _runWaitForm.settext1("Eksport [ 'Anulleret' ]", 1000);
                    _runWaitForm.CloseWaitForm(1000);
                    _runWaitForm.Dispose();
                    break;
                case "show_invoice":
                    string debtor_no1 = "";
                    string name1 = "";
                    // Requires exactly one selected row. The customer number is read from that
                    // selected row.
                    if (gridDebitor.ActiveRow != null)
                        if (gridDebitor.Selected.Rows.Count == 1)
                        {
                            debtor_no1 = gridDebitor.Selected.Rows[0].Cells["DebitorNr"].Value.ToString();
                            name1 = gridDebitor.Selected.Rows[0].Cells["Navn"].Value.ToString();
                            // An empty debtor number skips the form. The invoice view is modal and
                            // is disposed when it closes.
                            if (debtor_no1 != "")
                            {
                                Landaro.Salg.sales_order_form frm = new sales_order_form("Faktura", debtor_no1, 0); //0 = sum af ordre, 1 = vis detail view med vare no
                                frm.Text = "Faktura (Salg) [" + debtor_no1 + "] " + name1;
                                frm.StartPosition = FormStartPosition.CenterScreen;
                                frm.ShowDialog();
                                frm.Dispose();
                            }
                        }
                    break;
                case "show_orders":
                    // Unlike the other branches, a missing licence shows a message, and the check
                    // happens before any row is read.
                    if (LicenseUtils.ModDebOrder)
                    {
                        string debtor_no2 = "";
                        string name2 = "";
                        // Both conditions must hold: an active row and exactly one selected row.
                        // The number and name are then read from the active row, not from the
                        // selection.
                        if (gridDebitor.ActiveRow != null)
                            if (gridDebitor.Selected.Rows.Count == 1)
                            {
                                debtor_no2 = gridDebitor.ActiveRow.Cells["DebitorNr"].Value.ToString();
                                name2 = gridDebitor.ActiveRow.Cells["Navn"].Value.ToString();
                                if (debtor_no2 != "")
                                {
                                    // This is the same form type and arguments as the invoice
                                    // view, told apart only by the window caption.
                                    Landaro.Salg.sales_order_form frm = new sales_order_form("Faktura", debtor_no2, 0); //0 = sum af ordre, 1 = vis detail view med vare no
                                    frm.Text = "Ordre (Salg) [" + debtor_no2 + "] " + name2;
                                    frm.StartPosition = FormStartPosition.CenterScreen;
                                    frm.ShowDialog();
                                }
                            }
                    }
                    else
                    {
                        MessageBoxLandaroUtil.Show("Information", "Dette modul har du ikke licens til", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    }

                    break;
                case "show_workorders":
                    string debtor_no3 = "";
                    string name3 = "";
                    if (gridDebitor.ActiveRow != null)
                        if (gridDebitor.Selected.Rows.Count == 1)
                        {
                            debtor_no3 = gridDebitor.ActiveRow.Cells["DebitorNr"].Value.ToString();
                            name3 = gridDebitor.ActiveRow.Cells["Navn"].Value.ToString();
                            if (debtor_no3 != "")
                            {
                                // This work order form is shown modelessly, so the handler returns
                                // right away and does not dispose it.
                                Landaro.Opgaver.work_order_2019 frm = new Landaro.Opgaver.work_order_2019("", "", false, debtor_no3, false);
                                frm.Text = "Arbejdsordre (" + debtor_no3 + ") " + name3;
                                frm.StartPosition = FormStartPosition.CenterScreen;
                                frm.Show();
                            }
                        }
                    break;
                case "show_workorders_closed":
                    string debtor_no6 = "";
                    string name6 = "";
                    if (gridDebitor.ActiveRow != null)
                        if (gridDebitor.Selected.Rows.Count == 1)
                        {
                            debtor_no6 = gridDebitor.ActiveRow.Cells["DebitorNr"].Value.ToString();
                            name6 = gridDebitor.ActiveRow.Cells["Navn"].Value.ToString();
                            if (debtor_no6 != "")
                            {
                                // The archive view uses the older work_order form with true as its
                                // third argument and is shown modally.
                                Landaro.Opgaver.work_order frm = new Landaro.Opgaver.work_order("","",true,debtor_no6);
                                frm.Text = "Arbejdsordre ARKIV (" + debtor_no6 + ") " + name6;
                                frm.StartPosition = FormStartPosition.CenterScreen;
                                frm.ShowDialog();
                            }
                        }
                    break;
                case "show_service":
                    string debtor_no4 = "";
                    string name4 = "";
                    if (gridDebitor.ActiveRow != null)
                        if (gridDebitor.Selected.Rows.Count == 1)
                        {
                            debtor_no4 = gridDebitor.ActiveRow.Cells["DebitorNr"].Value.ToString();
                            name4 = gridDebitor.ActiveRow.Cells["Navn"].Value.ToString();
                            if (debtor_no4 != "")
                            {
                                // The service form gets only the debtor number, is modal, and is
                                // disposed when it closes.
                                LandaroServiceKartotek frm = new LandaroServiceKartotek(debtor_no4);
                                frm.Text = "Service kartotek [" + debtor_no4 + "] " + name4;
                                frm.StartPosition = FormStartPosition.CenterScreen;
                                frm.ShowDialog();
                                frm.Dispose();
                            }
                        }
                    break;
                case "show_abonnementer":
                    string debtor_no5 = "";
                    string name5 = "";
                    if (gridDebitor.ActiveRow != null)
                        if (gridDebitor.Selected.Rows.Count == 1)
                        {
                            debtor_no5 = gridDebitor.ActiveRow.Cells["DebitorNr"].Value.ToString();
                            name5 = gridDebitor.ActiveRow.Cells["Navn"].Value.ToString();
                            {
                                // Opened modally with the debtor number and disposed when it
                                // closes.
                                AbbKart frm = new AbbKart(debtor_no5);
                                frm.Text = "Abonnement [" + debtor_no5 + "] " + name5;
                                frm.StartPosition = FormStartPosition.CenterScreen;
                                frm.ShowDialog();
                                frm.Dispose();
                            }
                        }
                    break;
                case "merge_debitor":
                    string d_no = "";
                    string d_name = "";
                    // Without an active row and exactly one selected row, d_no and d_name stay
                    // empty and the merge dialog still opens with blank values.
                    if (gridDebitor.ActiveRow != null)
                        if (gridDebitor.Selected.Rows.Count == 1)
                        {
                            d_no = gridDebitor.ActiveRow.Cells["DebitorNr"].Value.ToString();
                            d_name = gridDebitor.ActiveRow.Cells["Navn"].Value.ToString();
                        }

                    var mergeDlg = new MergeDebitor(d_no, d_name);
                    mergeDlg.Text = "Sammenlæg Debitor";
                    DialogResult result1 = mergeDlg.ShowDialog();
                    // Any result other than OK or a plain cancel shows the error message.
                    if (result1 == DialogResult.OK)
                    {
                        using (var db = new db_conn(this.Name))
                        {
                            // The grid is reloaded before the message is shown. The message reads
                            // main_debitor and sub_debitor from the dialog, so mergeDlg must not
                            // be disposed before this point.
                            load_form(db.da, true);
                            MessageBoxLandaro.Show("Debitor sammenlægning", @"Data fra Debitor " + mergeDlg.sub_debitor + " er blevet lagt sammen med " + mergeDlg.main_debitor + "." + Environment.NewLine + @"Debitor " + mergeDlg.sub_debitor + " er blevet slettet.",
                            MessageBoxButtons.OK, MessageBoxIcon.None);
                        }
                    }
                    else if (result1 != DialogResult.Cancel)
                    {
                        using (var db = new db_conn(this.Name))
                        {
                            load_form(db.da, true);
                            // The error branch also reloads the grid before warning, so the list
                            // is refreshed on every result except Cancel.
                            MessageBoxLandaro.Show("Debitor sammenlægning", @"Der er sket en fejl ved sammenlægningen, så Debitor " + mergeDlg.sub_debitor + " er ikke blevet lagt sammen med " + mergeDlg.main_debitor + @".",
                            MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        }
                    }
                    mergeDlg.Dispose();
                    break;
                case "show_full":
                    // Sets the filter to all debtors. The grid is only reloaded when the shared
                    // static value differs, so repeated clicks cost nothing.
                    Cursor.Current = Cursors.WaitCursor;
                    show_on_list = active_status.full;
                    if (GlobalVar.show_on_deb_list_static != show_on_list)
                    {
                        using (var db = new db_conn(this.Name))
                        {
                            refresh_grid(true, false, true, true, 0,db.da);
                        }
                    }
                    Cursor.Current = Cursors.Default;
                    break;
                case "show_active":
                    Cursor.Current = Cursors.WaitCursor;
                    // Same as show_full, with the filter set to active debtors only.
                    show_on_list = active_status.active;
                    if (GlobalVar.show_on_deb_list_static != show_on_list)
                    {
                        using (var db = new db_conn(this.Name))
                        {
                            refresh_grid(true, false, true, true, 0, db.da);
                        }
                    }
                    Cursor.Current = Cursors.Default;
                    break;
                case "active_inactive":
                    using (var db = new db_conn(this.Name))
                    {
                        var frm = new Landaro.Functions.QueryForm_2("DebitorNr", true, false);
                        // The current filter is saved so it can be restored after OK, because the
                        // grid is switched to the full list below.
                        var previous_show_on_list = show_on_list;

                        // The grid must show every debtor before it is copied, or the inactive
                        // list would be empty under the active filter.
                        if (show_on_list != active_status.full)
                        {
                            show_on_list = active_status.full;
                            load_form(db.da, true);
                        }

                        var dt = new DataTable();
                        // dt and dt_temp1 start as two independent tables holding the same rows,
                        // because Copy duplicates both the schema and the data.
                        dt = ultragrid_to_datatable(gridDebitor);

                        var dt_temp1 = new DataTable();
                        dt_temp1 = dt.Copy();

                        //remove inactive
                        var dt_remove = dt.Select("is_active = 0");
                        foreach (var drdt in dt_remove)
                        {
                            if (drdt["is_active"].ToString() == "0")
                                dt.Rows.Remove(drdt);
                        }
                        //remove active
                        var dt_remove2 = dt_temp1.Select("is_active = 1");
                        foreach (var drdt2 in dt_remove2)
                        {
                            if (drdt2["is_active"].ToString() == "1")
                                dt_temp1.Rows.Remove(drdt2);
                        }

                        // dt now holds the rows left after removing is_active = 0, and dt_temp1
                        // holds the rows left after removing is_active = 1.
                        frm._dt_list1 = dt;
                        frm._dt_list2 = dt_temp1;
                        frm.lbl_list1.Text = "Aktive debitor";
                        frm.lbl_list2.Text = "Inaktive debitor";
                        DialogResult result = frm.ShowDialog();
                        // Only OK restores the saved filter and reloads. On any other result,
                        // show_on_list stays set to the full list.
                        if (result == DialogResult.OK)
                        {
                            show_on_list = previous_show_on_list;
                            Cursor.Current = Cursors.WaitCursor;
                            refresh_grid(true, false, true, true, 0, db.da);
                            Cursor.Current = Cursors.Default;
                        }
                    }
                    break;
                case "debtor_label":
                    try
                    {
                        // The dialog is set up without a period and without limiting to debtors
                        // with a balance. Its selected_list is read only after OK.
                        var dlg = new prompt_select_debtor("debtor_label");
                        dlg.with_period = false;
                        dlg.get_only_debitor_with_balance = false;

                        DialogResult result = dlg.ShowDialog();
                        if (result == DialogResult.OK)
                        {
                            var selected_list = dlg.selected_list;
                            using (var db = new db_conn(this.Name))
                            {
                                // Rows are fetched with active_status.active and kept when
                                // DebitorNr equals an entry in selected_list, so a selected number
                                // missing from this table is not printed.
                                var dt = db_debitor_func.get_all_debitor(active_status.active, null, db.da);
                                var query = from x in dt.AsEnumerable()
                                            where selected_list.Any(b => x.Field<String>("DebitorNr").Equals(b))
                                            select x;

                                var copiesReportType = "dk";
                                var rReport = new ReportDetail(null, "Deb_Labels", null, null, null, copiesReportType);
                                var rClass = new report_classes(rReport, false, false);

                                DataTable dataTable = new DataTable();
                                // Clone copies only the schema, and ImportRow copies each matching
                                // row with its values. If nothing matches, an empty table with the
                                // right columns goes to the print.
                                dataTable = dt.Clone();
                                if (query.Any())
                                {
                                    foreach (DataRow Kunde in query)
                                        dataTable.ImportRow(Kunde);
                                }

                                if (rClass.Print_Deb_labels(rReport, dataTable, false, copiesReportType))
                                {
                                    //'Lab_address
                                }
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        // Any exception in this case is logged rather than shown. The timestamp
                        // argument has slashes and spaces turned into underscores and colons
                        // removed.
                        Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "DebitorKartotek.cs ultraExplorerBarLeft_ItemClick (#FULL)", ex, "");
                    }

                    break;
            }


        }

        private void ultraExplorerBarLeft_Leave(object sender, EventArgs e)
        {
            // The splitter also collapses when focus leaves the explorer bar, not only on an item
            // click.
            ultraSplitter1.Collapsed = true;
        }

        /// <summary>
        /// Only eDebitorNr is checked; eGruppe has a case that does nothing.
        /// </summary>
        private void val_debitor_Validating(object sender, ValidatingEventArgs e)
        {
            switch (e.Control.Name)
            {
                case "eDebitorNr":
                    // The existence lookup only runs when the field is editable and no other rule
                    // has already failed it.
                    if (eDebitorNr.ReadOnly == false && e.IsValid)
                    {
                        //if nyrecord control the debitornr
                        if (Validatecontent.ValidateDebitorExist(eDebitorNr.Text))
                        {
                            // An existing number fails validation and replaces the notification
                            // caption and text with the duplicate-number message.
                            e.IsValid = false;

                            e.ValidationSettings.NotificationSettings.Caption = "Debitornummer!";
                            e.ValidationSettings.NotificationSettings.Text = "DebitorNr " + eDebitorNr.Text + " findes i forvejen, kan ikke oprettes igen!";
                        }
                    }
                    break;
                case "eGruppe":
                    break;
            }
        }

        /// <summary>
        /// Tab keys, not indexes, choose what to reload: general rebinds the activities overview
        /// and entries rebinds the entries grid, each with its loader shown.
        /// </summary>
        private void mcTab_SelectedTabChanged(object sender, SelectedTabChangedEventArgs e)
        {

            try
            {
                // SelectedTab can be null during a tab change, so nothing is bound in that case.
                if (mcTab.SelectedTab != null)
                    switch (mcTab.SelectedTab.Key)
                    {
                        case "general":
                            bind_activities_overview(true);
                            break;
                        case "entries":
                            bind_entries(true);
                            break;
                     }
            }
            catch (Exception ex)
            {
                // The log entry includes the selected tab key, or a note that no tab was selected.
                Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "DebitorKartotek.cs mcTab_SelectedTabChanged (#FULL)", ex, (mcTab.SelectedTab == null ? "mcTab.SelectedTab == null" : "mcTab.SelectedTab.Key: " + mcTab.SelectedTab.Key));
            }
        }

        /// <summary>
        /// Reloads the entries for the active debtor row into new DataTable, DataSet and
        /// BindingSource fields on every call. When show_loader is false, _runWaitForm must already
        /// refer to a shown wait form, because settext1 is called on it regardless.
        /// </summary>
        private void bind_entries(bool show_loader)
        {
            if (show_loader)
            {
                _runWaitForm = new CWaitFormSmall();
                _runWaitForm.Show();
                _runWaitForm.Apptext(Application.ProductName, "Version: " + Application.ProductVersion + " ... " + MyAssemblyInfo.Copyright, 50);
            }

            try
            {
            _runWaitForm.settext1("Indlæser.. [ Poster ]..");
            using (var db = new db_conn(this.Name))
            {
                // An active row is required. If it is null, the exception leaves this method after
                // the finally block runs, and the tab-change handler catches and logs it.
                var debitor_no = gridDebitor.ActiveRow.Cells["DebitorNr"].Value.ToString();
                _dtDebitorPoster = new DataTable();
                _dsDebitorPoster = new DataSet();
                _bsDebitorPoster = new BindingSource();


                _dtDebitorPoster = db_debitorpost_func.get_debitor_poster_on_account_no(debitor_no, db.da);

                // The binding source's DataMember is Debpost, so the table returned by
                // get_debitor_poster_on_account_no must carry that name for the grid to bind.
                _dsDebitorPoster.Tables.Add(_dtDebitorPoster);
                // AcceptChanges marks every loaded row as unchanged.
                _dsDebitorPoster.AcceptChanges();

                _bsDebitorPoster.DataSource = _dsDebitorPoster;
                _bsDebitorPoster.DataMember = "Debpost";

                gridPoster.SetDataBinding(_bsDebitorPoster, "");
            }
            }
            finally
            {
            // Only the wait form created at the top of this call is closed here, with a 500
            // argument, and then disposed even if loading threw.
            if (show_loader)
            {
                _runWaitForm.settext1("Indlæst");
                _runWaitForm.CloseWaitForm(500);
                _runWaitForm.Dispose();
            }
            }
        }

    }
}
