/*
 * Handles startup and shell work for the main MDI window. OpenSetStartUpForms reads a fixed set of
 * menu items from the menus database and filters them by license and by the current user's role
 * and menu rights. It then opens every item whose Startup flag is set for that user, as an MDI
 * child of this window. SetStatusBarInfos fills the status bar in one pass, while
 * SetStatusBarInfoText and UpdateStatusBarPanel change single panels from any thread by handing
 * the update to the UI thread. StartMailService shows the mail panels and starts two background
 * workers only when the license allows it. The remaining methods handle tab groups, hidden MDI
 * tabs, restarting, and the favorites explorer bar, whose items are loaded from XML kept on the
 * user's record and saved again after each drop.
 */
using Landaro.Dallelix;
using NorraRix;
using Landaro.Functions;
using Landaro.Opgaver;
using Landaro.Properties;
using Landaro.Salg;
using Landaro.Shared_forms;
using Landaro.Shared_forms.Customer;
using Landaro.Shared_forms.Sales;
using Landaro.Utilities;
using Landaro.Utilities.EF;
using Landaro.Vare;
using Infragistics.Shared;
using Infragistics.Win;
using Infragistics.Win.AppStyling;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinDock;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinExplorerBar;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinStatusBar;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinTabbedMdi;
using LicensLib;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace Landaro
{
    public partial class MainformLandaro : Form
    {
        /// <summary>
        /// Walks the items returned by the query below in whatever order the database returns them.
        /// An item opens only when its license key passes, the user's menu rights allow it and the
        /// user's matching Startup flag is true. Most forms open non-modally at position 0,0 inside
        /// this window. The cash register and employee journal items first show a modal chooser
        /// centred on screen and open nothing if the chooser is cancelled.
        /// </summary>
        private void OpenSetStartUpForms()
        {
            // Hent alle "On Start Form" 
            List<Landaro.Utilities.EF.Module_Items> modList = new List<Landaro.Utilities.EF.Module_Items>();

            // ToList runs the query while the context is still open; the using block disposes the
            // context before the list is read by the loop.
            using (LandaroMenusEntities LandaroMenus = new LandaroMenusEntities(EF_Tools.ChangeConnStr("LandaroMenusEntities")))
            {
                // Each item name is paired with its module and main module, so a row with the same
                // name under another module is not loaded. "dallelix kasse" is the one pair where
                // Module_Id (7) differs from MainModule (4).
                modList = LandaroMenus.Module_Items.Where(w => (w.ItemNameInCode == "kassekladder" && w.Module_Id == 0 && w.MainModule == 0) ||
                                                            (w.ItemNameInCode == "kontoplan" && w.Module_Id == 0 && w.MainModule == 0) ||
                                                            (w.ItemNameInCode == "salgsordre" && w.Module_Id == 1 && w.MainModule == 1) ||
                                                            (w.ItemNameInCode == "bogførte salgsordre" && w.Module_Id == 1 && w.MainModule == 1) ||
                                                            (w.ItemNameInCode == "debitorer" && w.Module_Id == 1 && w.MainModule == 1) ||
                                                            (w.ItemNameInCode == "købsordre" && w.Module_Id == 2 && w.MainModule == 2) ||
                                                            (w.ItemNameInCode == "bogførte købsordre" && w.Module_Id == 2 && w.MainModule == 2) ||
                                                            (w.ItemNameInCode == "kreditorer" && w.Module_Id == 2 && w.MainModule == 2) ||
                                                            (w.ItemNameInCode == "lagerkladder" && w.Module_Id == 3 && w.MainModule == 3) ||
                                                            (w.ItemNameInCode == "produkter" && w.Module_Id == 3 && w.MainModule == 3) ||
                                                            (w.ItemNameInCode == "arbejdsordre" && w.Module_Id == 4 && w.MainModule == 4) ||
                                                            (w.ItemNameInCode == "arbejdsordre arkiv" && w.Module_Id == 4 && w.MainModule == 4) ||
                                                            (w.ItemNameInCode == "medarbejderkladde" && w.Module_Id == 4 && w.MainModule == 4) ||
                                                            (w.ItemNameInCode == "dallelix kasse" && w.Module_Id == 7 && w.MainModule == 4) ).ToList();
            }

            // The loop reads the user's role, explorer_menu list and Startup flags from
            // current_user, so these are loaded for the signed-in user before the first item is
            // handled.
            Parameters.current_user.set_settings(GlobalVar._CurrentUserId);
            foreach (Landaro.Utilities.EF.Module_Items var in modList)
            {
                // A fresh stamp is taken for each item, even one that then fails the license
                // check; the branches that open a list form store it in that form's Tag.
                string UnikForm = tools.UnikFormStamp();
                // An item whose LKey is not covered by the license is skipped without any message.
                if (LicenseUtils.InitMainModules(var.LKey)!=false)
                {
                    // Builds the key searched for in the user's explorer_menu list, e.g. Module_Id
                    // 1, ModuleGroup_Id 3 and ModuleItem_Id 5 give "1|3|5".
                    string val = var.Module_Id.ToString() + "|" + var.ModuleGroup_Id.ToString() + "|" + var.ModuleItem_Id.ToString();
                    // Any role other than 2 passes. Role 2 passes only when its explorer_menu list
                    // contains val, or when that list is empty, so an empty list grants every
                    // item. Trace: role 2 with the list ["1|3|5"] fails for val "2|1|1" and passes
                    // for "1|3|5".
                    if ((Parameters.current_user.user_role != 2 || !(Parameters.current_user.explorer_menu.IndexOf(val) == -1)) || Parameters.current_user.explorer_menu.Count == 0)
                    {
                        // Joins Module_Id and the item name with a space and lowercases the
                        // result, e.g. Module_Id 1 and "salgsordre" give "1 salgsordre". Only the
                        // branch of the first literal that matches runs.
                        string moduleKey = (var.Module_Id.ToString() + " " + var.ItemNameInCode).ToLower();
                        // Each test is negated, so the code for a key sits in the else of its own
                        // test further down. The "0 kassekladder" case is the else at the very
                        // bottom of the method, and "7 dallelix kasse" is the innermost block.
                        if (!(moduleKey == "0 kassekladder"))
                        {
                            if (!(moduleKey == "0 kontoplan"))
                            {
                                if (!(moduleKey == "1 salgsordre"))
                                {
                                    if (!(moduleKey == "1 bogførte salgsordre"))
                                    {
                                        if (!(moduleKey == "1 debitorer"))
                                        {
                                            if (!(moduleKey == "2 købsordre"))
                                            {
                                                if (!(moduleKey == "2 bogførte købsordre"))
                                                {
                                                    if (!(moduleKey == "2 kreditorer"))
                                                    {
                                                        if (!(moduleKey == "3 lagerkladder"))
                                                        {
                                                            if (!(moduleKey == "3 produkter"))
                                                            {
                                                                if (!(moduleKey == "4 arbejdsordre"))
                                                                {
                                                                    if (!(moduleKey == "4 arbejdsordre arkiv"))
                                                                    {
                                                                        if (!(moduleKey == "4 medarbejderkladde"))
                                                                        {
                                                                            // A key that matches none of the literals ends up
                                                                            // here and opens nothing.
                                                                            if (moduleKey == "7 dallelix kasse")
                                                                            {
                                                                                // The register chooser is modal. Only an OK result
                                                                                // opens a sale window for the chosen register; any
                                                                                // other result just disposes the chooser.
                                                                                if (Parameters.current_user.StartupCashRegister)
                                                                                {
                                                                                    LandaroPosKasseValg kasseValg = new LandaroPosKasseValg();
                                                                                    kasseValg.CameFrom = 0;
                                                                                    kasseValg.Text = var.ItemName;
                                                                                    kasseValg.StartPosition = FormStartPosition.CenterScreen;
                                                                                    DialogResult kasseResult = kasseValg.ShowDialog();
                                                                                    if (kasseResult == DialogResult.OK)
                                                                                    {
                                                                                        int _kasseNummer = kasseValg._kasseNummer;
                                                                                        kasseValg.Dispose();
                                                                                        // CustomerSetting00005 selects which of two sale
                                                                                        // windows opens. Both get the same register number
                                                                                        // and title, e.g. register 3 gives "Landaro POS [
                                                                                        // Kasse3 ]" with no space before the number. Neither
                                                                                        // gets the UnikForm stamp in Tag.
                                                                                        if (Parameters.developer_settings.CustomerSetting00005 == true)
                                                                                        {
                                                                                            LandaroPosCashRegister LandaroPosCashRegister = new LandaroPosCashRegister();
                                                                                            LandaroPosCashRegister.CashRegister = _kasseNummer;
                                                                                            LandaroPosCashRegister.Text = "Landaro POS [ Kasse" + _kasseNummer.ToString() + " ]";
                                                                                            LandaroPosCashRegister.MdiParent = this;
                                                                                            LandaroPosCashRegister.StartPosition = FormStartPosition.Manual;
                                                                                            LandaroPosCashRegister.Top = 0;
                                                                                            LandaroPosCashRegister.Left = 0;

                                                                                            LandaroPosCashRegister.Show();
                                                                                        }
                                                                                        else
                                                                                        {
                                                                                            Shared_forms.LandaroPosSale2 LandaroPosSale = new Shared_forms.LandaroPosSale2();
                                                                                            LandaroPosSale.CashRegister = _kasseNummer;
                                                                                            LandaroPosSale.Text = "Landaro POS [ Kasse" + _kasseNummer.ToString() + " ]";
                                                                                            LandaroPosSale.MdiParent = this;
                                                                                            LandaroPosSale.StartPosition = FormStartPosition.Manual;
                                                                                            LandaroPosSale.Top = 0;
                                                                                            LandaroPosSale.Left = 0;
                                                                                            LandaroPosSale.Show();
                                                                                        }
                                                                                    }
                                                                                    else kasseValg.Dispose();
                                                                                }
                                                                            }
                                                                        }
                                                                        else
                                                                        {
                                                                            // OK opens the chosen journal with its number and
                                                                            // show-booked choice. Ignore opens a journal with
                                                                            // the arguments 0, true, true and a fixed title. Any
                                                                            // other result opens nothing. On both OK and Ignore
                                                                            // the journal opens only when
                                                                            // ProductTools.is_static_product_loaeded returns
                                                                            // true, and the chooser is disposed on every path.
                                                                            if (Parameters.current_user.StartupEmployeeJournal)
                                                                            {
                                                                                EmployeeJournalSelect kladdeVælg = new EmployeeJournalSelect();
                                                                                kladdeVælg.Text = "Valg af medarbejderkladde";
                                                                                kladdeVælg.StartPosition = FormStartPosition.CenterScreen;
                                                                                DialogResult kladdeResult = kladdeVælg.ShowDialog();
                                                                                if (kladdeResult == DialogResult.OK)
                                                                                {
                                                                                    // An exception from the product check or from
                                                                                    // building the journal is swallowed here. The
                                                                                    // chooser is disposed and the loop moves on to the
                                                                                    // next item.
                                                                                    try
                                                                                    {
                                                                                        if (ProductTools.is_static_product_loaeded())
                                                                                        {
                                                                                            EmployeeJournal EmployeeJournal = new EmployeeJournal(kladdeVælg._kladdeNummer, kladdeVælg._showBooked, false);
                                                                                            EmployeeJournal.Text = var.ItemName;
                                                                                            EmployeeJournal.Tag = (object)UnikForm;
                                                                                            EmployeeJournal.MdiParent = this;
                                                                                            EmployeeJournal.StartPosition = FormStartPosition.Manual;
                                                                                            EmployeeJournal.Top = 0;
                                                                                            EmployeeJournal.Left = 0;

                                                                                            EmployeeJournal.Show();
                                                                                        }
                                                                                        kladdeVælg.Dispose();
                                                                                    }
                                                                                    catch
                                                                                    {
                                                                                        kladdeVælg.Dispose();
                                                                                    }
                                                                                }
                                                                                else if (kladdeResult == DialogResult.Ignore)
                                                                                {
                                                                                    if (ProductTools.is_static_product_loaeded())
                                                                                    {
                                                                                        // Unlike the OK path, this journal gets no UnikForm
                                                                                        // stamp in Tag and takes its title from a fixed
                                                                                        // string rather than from the item name.
                                                                                        EmployeeJournal EmployeeJournal = new EmployeeJournal(0, true, true);
                                                                                        EmployeeJournal.Text = "Medarbejderkladder";
                                                                                        EmployeeJournal.MdiParent = this;
                                                                                        EmployeeJournal.StartPosition = FormStartPosition.Manual;
                                                                                        EmployeeJournal.Top = 0;
                                                                                        EmployeeJournal.Left = 0;
                                                                                        EmployeeJournal.Show();
                                                                                    }
                                                                                    kladdeVælg.Dispose();
                                                                                }
                                                                                else
                                                                                {
                                                                                    kladdeVælg.Dispose();
                                                                                }
                                                                            }
                                                                        }
                                                                    }
                                                                    else
                                                                    {
                                                                        if (Parameters.current_user.StartupWorkOrderArchive)
                                                                        {
                                                                            // Opens the work_order form with three empty strings
                                                                            // and true, with no UnikForm stamp in Tag.
                                                                            Shared_forms.work_order workOrderArchive = new Shared_forms.work_order("", "", true, "");
                                                                            workOrderArchive.Text = var.ItemName;
                                                                            workOrderArchive.MdiParent = this;
                                                                            workOrderArchive.StartPosition = FormStartPosition.Manual;
                                                                            workOrderArchive.Top = 0;
                                                                            workOrderArchive.Left = 0;
                                                                            workOrderArchive.Show();
                                                                        }
                                                                    }
                                                                }
                                                                else
                                                                {
                                                                    if (Parameters.current_user.StartupWorkOrder)
                                                                    {
                                                                        // Same placement and Tag stamp as the other list
                                                                        // forms, set here through an object initializer.
                                                                        var work_order = new Work_order_2024()
                                                                        {
                                                                            Text = var.ItemName,
                                                                            Tag = UnikForm,
                                                                            MdiParent = this,
                                                                            StartPosition = FormStartPosition.Manual,
                                                                            Top = 0,
                                                                            Left = 0,
                                                                        };
                                                                        work_order.Show();
                                                                    }
                                                                }
                                                            }
                                                            else
                                                            {
                                                                if (Parameters.current_user.StartupProductList)
                                                                {
                                                                    Landaro.Vare.FormProductCatalog productCatalog = new Landaro.Vare.FormProductCatalog(0, active_status.both);
                                                                    productCatalog.Text = var.ItemName;
                                                                    productCatalog.Tag = (object)UnikForm;
                                                                    productCatalog.MdiParent = this;
                                                                    productCatalog.StartPosition = FormStartPosition.Manual;
                                                                    productCatalog.Top = 0;
                                                                    productCatalog.Left = 0;
                                                                    productCatalog.Show();
                                                                }
                                                            }
                                                        }
                                                        else
                                                        {
                                                            if (Parameters.current_user.StartupInventoryJournal)
                                                            {
                                                                InvenJourName InvenJourName = new InvenJourName();
                                                                InvenJourName.Text = var.ItemName;
                                                                InvenJourName.Tag = (object)UnikForm;
                                                                InvenJourName.MdiParent = this;
                                                                InvenJourName.StartPosition = FormStartPosition.Manual;
                                                                InvenJourName.Top = 0;
                                                                InvenJourName.Left = 0;
                                                                InvenJourName.Show();
                                                            }
                                                        }
                                                    }
                                                    else
                                                    {
                                                        if (Parameters.current_user.StartupCreditor)
                                                        {
                                                            Kreditorkartotek Kreditorkartotek = new Kreditorkartotek();
                                                            Kreditorkartotek.Text = var.ItemName;
                                                            Kreditorkartotek.Tag = (object)UnikForm;
                                                            Kreditorkartotek.MdiParent = this;
                                                            Kreditorkartotek.StartPosition = FormStartPosition.Manual;
                                                            Kreditorkartotek.Top = 0;
                                                            Kreditorkartotek.Left = 0;
                                                            Kreditorkartotek.Show();
                                                        }
                                                    }
                                                }
                                                else
                                                {
                                                    if (Parameters.current_user.StartupPurchaseOrderBooked)
                                                    {
                                                        // Booked purchase orders open the same PurchaseOrder
                                                        // form as open ones, with the same empty supplier
                                                        // number and order number 0. The only difference is
                                                        // that FormIsArchive is set to true before Show.
                                                        PurchaseOrder purchaseOrder = new PurchaseOrder();
                                                        purchaseOrder.OrderFormType = OrderFormType.PurchaseOrder;
                                                        purchaseOrder.FormSupplierNo = "";
                                                        purchaseOrder.FormPurchaseOrderNo = 0;
                                                        purchaseOrder.Text = var.ItemName;
                                                        purchaseOrder.Tag = (object)UnikForm;
                                                        purchaseOrder.MdiParent = this;
                                                        purchaseOrder.StartPosition = FormStartPosition.Manual;
                                                        purchaseOrder.Top = 0;
                                                        purchaseOrder.Left = 0;
                                                        purchaseOrder.FormIsArchive = true;
                                                        purchaseOrder.Show();
                                                    }
                                                }
                                            }
                                            else
                                            {
                                                if (Parameters.current_user.StartupPurchaseOrder)
                                                {
                                                    PurchaseOrder purchaseOrder = new PurchaseOrder();
                                                    purchaseOrder.OrderFormType = OrderFormType.PurchaseOrder;
                                                    purchaseOrder.FormSupplierNo = "";
                                                    purchaseOrder.FormPurchaseOrderNo = 0;
                                                    purchaseOrder.Text = var.ItemName;
                                                    purchaseOrder.Tag = (object)UnikForm;
                                                    purchaseOrder.MdiParent = this;
                                                    purchaseOrder.StartPosition = FormStartPosition.Manual;
                                                    purchaseOrder.Top = 0;
                                                    purchaseOrder.Left = 0;
                                                    purchaseOrder.Show();
                                                }
                                            }
                                        }
                                        else
                                        {
                                            if (Parameters.current_user.StartupCustomer)
                                            {
                                                Debitorkartotek Debitorkartotek = new Debitorkartotek();
                                                Debitorkartotek.Text = var.ItemName;
                                                Debitorkartotek.Tag = (object)UnikForm;
                                                Debitorkartotek.MdiParent = this;
                                                Debitorkartotek.StartPosition = FormStartPosition.Manual;
                                                Debitorkartotek.Top = 0;
                                                Debitorkartotek.Left = 0;
                                                Debitorkartotek.Show();
                                            }
                                        }
                                    }
                                    else
                                    {
                                        if (Parameters.current_user.StartupSalesOrderBooked)
                                        {
                                            BookedSales bookedSales = new BookedSales("", 0);
                                            bookedSales.Text = var.ItemName;
                                            bookedSales.Tag = (object)UnikForm;
                                            bookedSales.MdiParent = this;
                                            bookedSales.StartPosition = FormStartPosition.Manual;
                                            bookedSales.Top = 0;
                                            bookedSales.Left = 0;
                                            bookedSales.Show();
                                        }
                                    }
                                }
                                else
                                {
                                    if (Parameters.current_user.StartupSalesOrder)
                                    {
                                        SalesOrder salesOrder = new SalesOrder();
                                        salesOrder.Text = var.ItemName;
                                        salesOrder.Tag = (object)UnikForm;
                                        salesOrder.MdiParent = this;
                                        salesOrder.StartPosition = FormStartPosition.Manual;
                                        salesOrder.Top = 0;
                                        salesOrder.Left = 0;
                                        salesOrder.Show();
                                    }
                                }
                            }
                            else
                            {
                                if (Parameters.current_user.StartupAccountChart)
                                {
                                    ChartOfAccounts ChartOfAccounts = new ChartOfAccounts();
                                    ChartOfAccounts.Text = var.ItemName;
                                    ChartOfAccounts.Tag = (object)UnikForm;
                                    ChartOfAccounts.MdiParent = this;
                                    ChartOfAccounts.StartPosition = FormStartPosition.Manual;
                                    ChartOfAccounts.Top = 0;
                                    ChartOfAccounts.Left = 0;
                                    ChartOfAccounts.Show();
                                }
                            }
                        }
                        else
                        {
                            if (Parameters.current_user.StartupFinanceJournal)
                            {
                                // The finance journal opens its form directly as a non-modal MDI
                                // child, without the modal chooser that the cash register and
                                // employee journal items use first.
                                SelectJournalEntry SelectJournalEntry = new SelectJournalEntry();
                                SelectJournalEntry.Text = var.ItemName;
                                SelectJournalEntry.Tag = (object)UnikForm;
                                SelectJournalEntry.MdiParent = this;
                                SelectJournalEntry.StartPosition = FormStartPosition.Manual;
                                SelectJournalEntry.Top = 0;
                                SelectJournalEntry.Left = 0;
                                SelectJournalEntry.Show();
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Sets the work date to today and fills the status bar panels. The LandaroLoad markers
        /// are set before and after, so a failure part-way leaves the first marker in place.
        /// </summary>
        private void SetStatusBarInfos()
        {
            // The work date is reset to today each time this runs, which replaces any work date
            // set earlier in the session.
            GlobalVar.WorkDate = System.DateTime.Today;
            GlobalVar.ActiveVersion = ToolLib.MyAssemblyInfo.FileVersion.ToString();
            // The integer version comes from create_version_int applied to the same file version
            // string that was just stored.
            GlobalVar.ActiveVersionInt = create_version_int(GlobalVar.ActiveVersion);
            GlobalVar.LandaroLoad = "Error_ step 6.1322";

            string vv = ToolLib.MyAssemblyInfo.FileVersion.Substring(0, ToolLib.MyAssemblyInfo.FileVersion.LastIndexOf('.'));
            if (GlobalVar._CurrentUserRole == 0) vv = ToolLib.MyAssemblyInfo.FileVersion.ToString();

            this.statusbar1.Panels["Version"].Text = "Version " + vv;
            this.statusbar1.Panels["Version"].ToolTipText = "Version " + ToolLib.MyAssemblyInfo.FileVersion;
            // The company name is read from InMemoryLists.CompanyInfo() at the moment this runs,
            // so a later change of name is not shown until this is called again.
            this.statusbar1.Panels["Company"].Text = "Firma: " + InMemoryLists.CompanyInfo().Navn;

            this.statusbar1.Panels["User"].Text = "Bruger: " + GlobalVar._CurrentUser;

            this.statusbar1.Panels["SystemDate"].Text = "Systemdato: " + GlobalVar.WorkDate.ToShortDateString();
            // Server and database name appear only in this tooltip; the separate DbServer and
            // DbName panels are hidden just below.
            this.statusbar1.Panels["Database"].ToolTipText = "Database server: " + GlobalVar.Datasource + Environment.NewLine +
                                                                "Database: " + GlobalVar.Database;

            this.statusbar1.Panels["DbServer"].Visible = false;
            this.statusbar1.Panels["DbName"].Visible = false;

            GlobalVar.LandaroLoad = "Error_ step 6.1323";
        }

        /// <summary>
        /// Can be called from worker threads. Off the UI thread it posts the update with
        /// BeginInvoke and returns at once without waiting. On the UI thread it updates the panel
        /// directly.
        /// </summary>
        private void SetStatusBarInfoText(string panelName, string text)
        {
            // Calls made while the status bar is missing, disposed or being disposed are dropped.
            // So are calls made before its window handle exists, since BeginInvoke needs that
            // handle.
            if (this.statusbar1 == null || statusbar1.IsDisposed || statusbar1.Disposing)
                return;

            if (!this.statusbar1.IsHandleCreated)
                return;

            try
            {
                if (this.statusbar1.InvokeRequired)
                {
                    this.statusbar1.BeginInvoke(new Action(() => UpdateStatusBarPanel(panelName, text)));
                }
                else
                {
                    UpdateStatusBarPanel(panelName, text);
                }
            }
            catch (ObjectDisposedException)
            {
                // Controllen blev disposeret  ignorer stille
            }
            catch (InvalidOperationException)
            {
                // Handle kan ikke oprettes  ignorer stille
            }
        }

        /// <summary>
        /// Does the actual update on the UI thread. The disposal check is repeated because the form
        /// can close between the time the update is posted and the time it runs.
        /// </summary>
        private void UpdateStatusBarPanel(string panelName, string text)
        {
            if (this.statusbar1 == null || statusbar1.IsDisposed)
                return;

            // An unknown panel key is ignored here instead of reaching the Panels indexer.
            if (!statusbar1.Panels.Exists(panelName))
                return;

            try
            {
                statusbar1.Panels[panelName].Text = text;
            }
            catch (ObjectDisposedException)
            {
                // Ignorer
            }
            catch (InvalidOperationException)
            {
                // Ignorer
            }
        }


        /// <summary>
        /// Blocking form of SetStatusBarInfoText: Invoke makes a worker thread wait until the UI
        /// thread has set the text. It has no handle, disposal or panel-key checks; any exception
        /// is passed to Log_files.Error_log_email and is not rethrown.
        /// </summary>
        private void SetStatusBarInfoText_(string PanelName, string text)
        {
            try
            {
                if (statusbar1.InvokeRequired)
                {
                    statusbar1.Invoke(new MethodInvoker(delegate { statusbar1.Panels[PanelName].Text = text; }));
                }
                else
                    statusbar1.Panels[PanelName].Text = text;
            }
            catch (Exception ff)
            {
                // The second argument is the current time as text, with slashes and spaces turned
                // into underscores and colons removed.
                Log_files.Error_log_email("TryCatch", System.DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "MainFormLandaro.cs SetStatusBarInfoText (#FULL)", ff, "");

            }
        }

        private void StartMailService()
        {
            // The three mail panels are shown only when the license enables the mail service;
            // otherwise they are hidden and no worker is started.
            if (LicenseUtils.MailService)
            {
                try
                {
                    statusbar1.Panels["MailService_status"].Visible = true;
                    statusbar1.Panels["MailService_on_off"].Visible = true;
                    statusbar1.Panels["MailBox"].Visible = true;

                    // On the one machine whose name equals this literal (both sides lowercased),
                    // the switch always gets true. On any other machine it gets false when
                    // mailservice_on_startup is set, and true when it is not.
                    if (Environment.MachineName.ToLower() == "desktop-dev01".ToLower())
                    {
                        MailService_on_off_switch(true);
                    }
                    else
                    {
                        if (Parameters.generally_settings.mailservice_on_startup)
                            MailService_on_off_switch(false);
                        else
                            MailService_on_off_switch(true);
                    }
                    // The static mail_service settings object is replaced with a new one before
                    // the sender and status workers are started.
                    Landaro.MailService.mail_service_functions.mail_service = new Landaro.MailService.mail_service_settings();

                    Start_bw_MailServerSender();
                    Start_bw_MailServerStatus();
                }
                catch (Exception ff)
                {
                    // An exception in any step above skips the steps after it, so the panels can
                    // stay visible while one or both workers never start.
                    Log_files.Error_log_email("TryCatch", System.DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "MainFormLandaro.cs ModMailService (#FULL)", ff, "");
                }

            }
            else
            {
                statusbar1.Panels["MailService_status"].Visible = false;
                statusbar1.Panels["MailService_on_off"].Visible = false;
                statusbar1.Panels["MailBox"].Visible = false;
            }
        }

        /// <summary>
        /// Starts a new process from the executing assembly's path, with no command-line arguments,
        /// and then asks this instance to exit. Both processes run for a short time.
        /// </summary>
        private void RestartProgram()
        {
            string applicationPath = System.Reflection.Assembly.GetExecutingAssembly().Location;
            Process.Start(applicationPath);
            Application.Exit();
        }

        /// <summary>
        /// Works out whether a new tab group may be created and whether the active tab may move to
        /// the left or right group. New groups are refused as soon as more than one group exists.
        /// </summary>
        private void UpdateMoveButtonState()
        {
            bool enableControls = ultraTabbedMdiManager1.Enabled;

            bool newTabGroupsAllowed = enableControls && ultraTabbedMdiManager1.CanCreateNewGroup;

            if (ultraTabbedMdiManager1.TabGroups.Count > 1)
                newTabGroupsAllowed = false;

            MdiTab tabToMove = ultraTabbedMdiManager1.ActiveTab;

            bool enableMoveRight = enableControls,
                enableMoveLeft = enableControls;

            // With no active tab, or an active tab that is in no group, both moves are off.
            if (tabToMove == null || tabToMove.TabGroup == null)
                enableMoveLeft = enableMoveRight = false;
            else
            {
                // E.g. with two groups and the active tab in group 0, moving right is allowed and
                // moving left is not; in group 1 it is the other way round.
                enableMoveRight = tabToMove.TabGroup.Index < ultraTabbedMdiManager1.TabGroups.Count - 1;
                enableMoveLeft = tabToMove.TabGroup.Index > 0;
            }
        }

        private void ShowHiddenForms()
        {
            if (!this.ultraTabbedMdiManager1.HasHiddenTabs)
                return;

            // BeginUpdate and EndUpdate around the loop let the tab manager lay out once, after
            // all the hidden forms have been shown.
            this.ultraTabbedMdiManager1.BeginUpdate();
            // The hidden tabs are copied to an array first, because showing a form can change the
            // HiddenTabs collection while the loop is running.
            MdiTab[] tabs = new MdiTab[this.ultraTabbedMdiManager1.HiddenTabs.Count];
            this.ultraTabbedMdiManager1.HiddenTabs.CopyTo(tabs, 0);

            foreach (MdiTab tab in tabs)
                tab.Form.Show();

            this.ultraTabbedMdiManager1.EndUpdate();
        }

        private static Infragistics.Win.UltraWinToolbars.StateButtonTool GetStateButtonTool(Infragistics.Win.UltraWinToolbars.ToolBase tool)
        {
            // Returns null when the tool is not a StateButtonTool, so callers must check the
            // result before using it.
            return tool as Infragistics.Win.UltraWinToolbars.StateButtonTool;
        }

        /// <summary>
        /// Adds a "Favorites" group, titled "Foretrukne", to TelneDexMenuCtrl and hosts an explorer
        /// bar inside it. The bar shares the ItemClick and MouseDown handlers of the main menu and
        /// uses LandaroContextMenu. Its items are read from the XML stored on the current user's
        /// AppUsers row.
        /// </summary>
        private void CreateFavoritesMenu()
        {
            FavGroup = new UltraExplorerBarGroup() { Key = "Favorites", Tag = "Favorites", Text = "Foretrukne" };

            // Header images are set only for menu style 1; other styles show the group without
            // them.
            if (Parameters.current_user.MainMenuStyle == 1)
            {
                FavGroup.Settings.AppearancesSmall.HeaderAppearance.Image = Properties.Resources.ModuleFavorites;
                FavGroup.Settings.AppearancesSmall.NavigationPaneHeaderAppearance.Image = Properties.Resources.ModuleFavorites;
                FavGroup.Settings.AppearancesSmall.SelectedHeaderAppearance.Image = Properties.Resources.ModuleFavorites;
            }

            FavGroup.Expanded = true;
            FavGroup.Visible = true;            
            // The group has to be added to TelneDexMenuCtrl first, because its Index and Container
            // are read from the control's Groups collection below.
            this.TelneDexMenuCtrl.Groups.Add(FavGroup);
                        
            FavExploreBar = new UltraExplorerBar();
            this.FavExploreBar.Name = "FavBar";

            // The bar placed in the group container is the one created on this line, and
            // FavExploreBar is set to it, so all the settings below apply to the hosted bar.
            this.TelneDexMenuCtrl.Groups[FavGroup.Index].Container.Controls.Add(this.FavExploreBar = new UltraExplorerBar());
            this.FavExploreBar.ShowDefaultContextMenu = false;
            this.FavExploreBar.Dock = DockStyle.Fill;
            this.FavExploreBar.Style = UltraExplorerBarStyle.ExplorerBar;
            this.FavExploreBar.Margin = new Padding(0, 0, 0, 100);
            this.FavExploreBar.Margins.Left = 0;
            this.FavExploreBar.Margins.Right = 0;
            this.FavExploreBar.Margins.Top = 0;
            this.FavExploreBar.Margins.Bottom = 0;
            this.FavExploreBar.GroupSpacing = 0;
            this.FavExploreBar.GroupSettings.ItemAreaInnerMargins.Left = 0;
            this.FavExploreBar.GroupSettings.ItemAreaInnerMargins.Right = 0;
            this.FavExploreBar.GroupSettings.ItemAreaInnerMargins.Top = 0;
            this.FavExploreBar.GroupSettings.ItemAreaInnerMargins.Bottom = 0;
            // All margins are zero except the item area's left outer margin of 11 and bottom outer
            // margin of 2, so items sit flush apart from a small indent.
            this.FavExploreBar.GroupSettings.ItemAreaOuterMargins.Left = 11;
            this.FavExploreBar.GroupSettings.ItemAreaOuterMargins.Right = 0;
            this.FavExploreBar.GroupSettings.ItemAreaOuterMargins.Top = 0;
            this.FavExploreBar.GroupSettings.ItemAreaOuterMargins.Bottom = 2;
            this.FavExploreBar.StyleLibraryName = "ExploreSubMenu";            
            this.FavExploreBar.ContextMenuStrip = LandaroContextMenu;
            this.FavExploreBar.GroupSettings.UseMnemonics = DefaultableBoolean.True;
            this.FavExploreBar.ItemSettings.UseMnemonics = DefaultableBoolean.True;
            this.FavExploreBar.AcceptsFocus = DefaultableBoolean.True;
            this.FavExploreBar.ItemClick += new Infragistics.Win.UltraWinExplorerBar.ItemClickEventHandler(this.MainExploreBar_ItemClick);
            // Color.FromArgb with alpha 0 gives a fully transparent pen, so the outline this draw
            // filter draws around the active item is not visible.
            this.FavExploreBar.DrawFilter = new ActivationObjectDrawFilter(new Pen(Color.FromArgb(0, 255, 255, 255), 1), 1, 1, -3, -3);
            // Each drop onto the bar calls SaveFavorites, so the stored layout follows every drag
            // and drop.
            this.FavExploreBar.ItemDropped += FavExploreBar_ItemDropped;
            this.FavExploreBar.GroupSettings.HeaderVisible = DefaultableBoolean.False;
            this.FavExploreBar.MouseDown += new MouseEventHandler(this.ExploreBar_MouseDown);

            using (LandaroGeneralDataEntities LandaroGeneralData = new LandaroGeneralDataEntities(EF_Tools.ChangeConnStr("LandaroGeneralDataEntities")))
            {
                // FirstOrDefault gives null when the user has no row. In that case, or when
                // FavoritesMenu is null or empty, the bar starts with no items.
                AppUsers appUser = LandaroGeneralData.AppUsers.Where(w => w.Id.Equals(GlobalVar._CurrentUserId)).FirstOrDefault();
                if (appUser != null && !string.IsNullOrEmpty(appUser.FavoritesMenu))
                {
                    // The stored XML string is encoded as UTF-8 into a MemoryStream because
                    // LoadFromXml reads from a stream.
                    byte[] byteArray = Encoding.UTF8.GetBytes(appUser.FavoritesMenu);
                    using (MemoryStream stream = new MemoryStream(byteArray))
                    {
                        FavExploreBar.LoadFromXml(stream);
                    }
                }
            }

            // Runs after the stored layout has been loaded into the bar.
            FavoritesVisiblity();
        }

        /// <summary>
        /// Saves the favorites every time an item is dropped onto the favorites bar.
        /// </summary>
        private void FavExploreBar_ItemDropped(object sender, ItemDroppedEventArgs e)
        {
            SaveFavorites();
        }
    }
}
