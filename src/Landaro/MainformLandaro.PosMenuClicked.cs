/*
 * Routes a click on the point-of-sale main menu to the matching window. The outer switch picks the
 * menu group from SubMenuGroup, the inner switch picks the item by its exact ItemKey text, and any
 * unmatched pair does nothing. Most items open a non-modal MDI child of this main form. The
 * register items first show a modal register picker and then use the number it returns. The cash
 * statement item can run a chain of modal steps (booking date, then mass invoicing) before the
 * count window opens, and calls LockOnLockKasse(false, ...) on every path that stops before that
 * window.
 */
using Landaro.Parameters;
using Landaro.Utilities;
using MainMenuLib;
using System;
using System.Diagnostics;
using System.Windows.Forms;

namespace Landaro
{
    public partial class MainformLandaro : Form
    {
        /// <summary>
        /// Events called from selected mainmenu items.
        /// </summary>
        /// <param name="ItemKey">value assigned to "Tag" on MainMenuItem</param>
        /// <param name="MainMenuGroupName">Group in witch the selected value resides</param>
        /// <param name="SubMenuGroup">selected main menu groupe (main menu, journals, reports, functions, settings [0,1,2,3,4])</param>
        private void PosMenuClicked(string ItemKey, string MainMenuGroupName, int SubMenuGroup)
        {
            // The stamp and the three arguments are only written to the debug output, and GuiDsKey
            // is not used anywhere else in this method.
            var GuiDsKey = tools.UnikFormStamp();
            Debug.WriteLine($"Log: PosMenu_clicked: called({GuiDsKey}) <{ItemKey}><{MainMenuGroupName}><{SubMenuGroup}> ");

            // SubMenuGroup picks the group as listed in the summary, and any value outside 0 to 4
            // falls to the empty default.
            switch (SubMenuGroup)
            {
                case 0: // Stamdata
                    switch (ItemKey)
                    {
                        // ItemKey is compared as exact text, so a menu Tag that differs in case or
                        // spelling matches no case and does nothing.
                        case "Dallelix Kasse":
                            // CameFrom tells the register picker which window asked for it. The
                            // chosen number is only read when the picker returns OK, and the
                            // picker is disposed on both the OK and the cancel path.
                            Dallelix.LandaroPosKasseValg _open = new Dallelix.LandaroPosKasseValg() { CameFrom = FormsUsingCashRegisterNo.LandaroPosCashRegister };
                            _open.Text = "Dallelix: valg af kasse";
                            _open.StartPosition = FormStartPosition.CenterScreen;
                            DialogResult result = _open.ShowDialog();
                            if (result == DialogResult.OK)
                            {
                                // The register number is copied out before the picker is disposed,
                                // and it is the only value taken from the picker.
                                int nokasse = _open._kasseNummer;

                                _open.Dispose();

                                // CustomerSetting00005 picks which sale window opens. Both get the
                                // same register number and open as MDI children at the parent's
                                // top-left, and they differ in window type and title. For example,
                                // register 3 gives "Landaro POS [ Kasse3 ]" here or "Dallelix
                                // Kasse [ 3 ]" in the other branch.
                                if (developer_settings.CustomerSetting00005)
                                {
                                        Shared_forms.LandaroPosCashRegister __reg = new Shared_forms.LandaroPosCashRegister()
                                        {
                                            CashRegister = nokasse,
                                            Text = $"Landaro POS [ Kasse{nokasse} ]",
                                            MdiParent = this,
                                            StartPosition = FormStartPosition.CenterScreen,
                                            Top = 0,
                                            Left = 0
                                        };
                                        __reg.Show();
                                }
                                else
                                {
                                        Shared_forms.LandaroPosSale2 __sale = new Shared_forms.LandaroPosSale2()
                                        {
                                            CashRegister = nokasse,
                                            Text = $"Dallelix Kasse [ {nokasse} ]",
                                            MdiParent = this,
                                            StartPosition = FormStartPosition.CenterScreen,
                                            Top = 0,
                                            Left = 0
                                        };
                                        __sale.Show();
                                }
                            }
                            else _open.Dispose();
                            break;
                        case "Kasseopgørelse":
                            // Same picker as above with a different CameFrom value. After it, the
                            // code either opens a count window at once or first asks for a booking
                            // date and runs mass invoicing.
                            Dallelix.LandaroPosKasseValg __optalling = new Dallelix.LandaroPosKasseValg() { CameFrom = FormsUsingCashRegisterNo.LandaroDailyCashStatements};
                            __optalling.Text = "Kasseopgørelse: valg af kasse";
                            __optalling.StartPosition = FormStartPosition.CenterScreen;
                            DialogResult Dresult = __optalling.ShowDialog();
                            if (Dresult == DialogResult.OK)
                            {
                                // Settings are loaded for the active id and the current user
                                // before wait_to_book_invoice_with_daily_cash_statements is read,
                                // so the flag below reflects that load.
                                pos_settings.get_settings(GlobalVar.ActiveId, 0, GlobalVar._CurrentUserId);
                                int nokasse1=__optalling._kasseNummer;
                                __optalling.Dispose();
                                // Open_del2 becomes true only when mass invoicing returns OK, and
                                // on the booking path it alone decides whether the count window
                                // opens.
                                bool Open_del2 = false;
                                if (pos_settings.wait_to_book_invoice_with_daily_cash_statements)
                                {
                                    try
                                    {
                                        // Without the MassInvoicing license the count window does
                                        // not open on this path. The user gets the license message
                                        // and LockOnLockKasse(false, ...) is called for the chosen
                                        // register.
                                        if (LicenseUtils.MassInvoicing)
                                        {
                                            
                                            #region Bogføringsdato datepicker

                                            
                                            // The booking date defaults to today and is editable.
                                            // The control is focused and its text selected so that
                                            // typing replaces the date at once.
                                            GlobalFormLib.SelectToDate _selDate = new GlobalFormLib.SelectToDate();
                                            _selDate.dtpList_date.DateTime = DateTime.Today;
                                            _selDate.dtpList_date.ReadOnly = false;
                                            _selDate.dtpList_date.Focus();
                                            _selDate.dtpList_date.SelectAll();
                                            _selDate.ultraLabel1.Text = "Tast/Vælg Bogføringsdato";
                                            DialogResult result_date = _selDate.ShowDialog();

                                            if (result_date == DialogResult.OK)
                                            {
                                                // The chosen date is used three times: in the
                                                // MassInvoicing constructor, in its voucher date
                                                // field and in the count window's statement date.
                                                // Both fields are disabled so the date cannot drift
                                                // apart between the two steps.
                                                DateTime _bookdate = _selDate.dtpList_date.DateTime;
                                                _selDate.Dispose();                                                
                                            #endregion
                                                DialogResult med_return = DialogResult.None;
                                                // MassInvoicing gets true, the register number and
                                                // the booking date. It runs modally, so the count
                                                // window can only open after it has closed.
                                                Landaro.Salg.Forms.MassInvoicing mass_invoicing = new Salg.Forms.MassInvoicing(true, nokasse1, _bookdate);
                                                mass_invoicing.cbBilagsDato.Value = _bookdate; 
                                                mass_invoicing.cbBilagsDato.Enabled = false;
                                                mass_invoicing.Text = "MasseFaktura";
                                                med_return = mass_invoicing.ShowDialog();
                                                if (med_return == DialogResult.OK)
                                                    Open_del2 = true;
                                                else
                                                {
                                                    // Any result other than OK from mass invoicing
                                                    // leaves Open_del2 false and calls
                                                    // LockOnLockKasse(false, ...) for the register.
                                                    DAL.DBPosFunc lock_cashregister = new DAL.DBPosFunc();
                                                    lock_cashregister.LockOnLockKasse(false, nokasse1);
                                                }

                                                mass_invoicing.Dispose();
                                                if (Open_del2)
                                                {
                                                    #region [ORIGINAL]
                                                    // The count window opens non-modally with the
                                                    // booking date fixed; for example, register 2 gives
                                                    // the title "Dallelix OPTÆLLING af kasse 2". No
                                                    // LockOnLockKasse call is made on this path.
                                                    Dallelix.LandaroDailyCashStatements _d_cash = new Dallelix.LandaroDailyCashStatements() { CashRegister = nokasse1 };
                                                    _d_cash.Text = $"Dallelix OPTÆLLING af kasse {nokasse1}";
                                                    _d_cash.cbDateForStatement.Value = _bookdate;
                                                    _d_cash.cbDateForStatement.Enabled = false;
                                                    _d_cash.MdiParent = this;
                                                    _d_cash.StartPosition = FormStartPosition.CenterScreen;
                                                    _d_cash.Top = 0;
                                                    _d_cash.Left = 0;
                                                    _d_cash.Show();
                                                    #endregion
                                                }
                                            }
                                            else
                                            {
                                                // Cancelling the date prompt ends the chain before
                                                // mass invoicing runs.
                                                _selDate.Dispose();
                                                DAL.DBPosFunc lock_cashregister = new DAL.DBPosFunc();
                                                lock_cashregister.LockOnLockKasse(false, nokasse1);
                                            }
                                        }
                                        else
                                        {
                                            LandaroMessageBox.Show("Licens mangler!\nKontakt din Landaro forhandler for yderligere information", "Licensfejl!", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                            DAL.DBPosFunc lock_cashregister = new DAL.DBPosFunc();
                                            lock_cashregister.LockOnLockKasse(false, nokasse1);
                                        }
                                    }
                                    catch (Exception ex)
                                    {
                                        // An exception is logged, shown to the user, and the
                                        // register is unlocked. The file-name stamp removes slashes,
                                        // spaces and colons from the current time.
                                        Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), $"MasseFakPrompt.cs Btn_submit_Click (#massefak)", ex, "");
                                        // The catch covers the date prompt, mass invoicing and the
                                        // opening of the count window, so a failure in any of them
                                        // ends here with the raw exception message shown.
                                        LandaroMessageBox.Show($"Der opstod en fejl:\n{ex.Message}");
                                        DAL.DBPosFunc lock_cashregister = new DAL.DBPosFunc();
                                        lock_cashregister.LockOnLockKasse(false, nokasse1);
                                    }
                                }
                                else
                                {
                                        // Without the booking wait the count window opens at once
                                        // and gets no fixed statement date. MasterStatus picks
                                        // between LandaroDailyCashStatements_old and
                                        // LandaroDailyCashStatements, which differ in type and
                                        // title, e.g. "Dallelix OPTÆLLING af kasse 2" against
                                        // "Kasseopgørelse af kasse 2".
                                        if (GlobalVar.MasterInfo.MasterStatus)
                                        {
                                            Dallelix.LandaroDailyCashStatements_old _d_cash = new Dallelix.LandaroDailyCashStatements_old() { CashRegister = nokasse1 };
                                            _d_cash.Text = $"Dallelix OPTÆLLING af kasse {nokasse1}";
                                            _d_cash.MdiParent = this;
                                            _d_cash.StartPosition = FormStartPosition.CenterScreen;
                                            _d_cash.Top = 0;
                                            _d_cash.Left = 0;
                                            _d_cash.Show();
                                        }
                                        else
                                        {
                                            Dallelix.LandaroDailyCashStatements _d_cash = new Dallelix.LandaroDailyCashStatements() { CashRegister = nokasse1 };
                                            _d_cash.Text = $"Kasseopgørelse af kasse {nokasse1}";
                                            _d_cash.MdiParent = this;
                                            _d_cash.StartPosition = FormStartPosition.CenterScreen;
                                            _d_cash.Top = 0;
                                            _d_cash.Left = 0;
                                            _d_cash.Show();
                                        }
                                }
                            }
                            else __optalling.Dispose();
                            break;
                        default:
                            break;
                    }
                    break;
                case 1: // Journals
                    switch (ItemKey)
                    {
                        case "Historik optælling":
                            // Journal windows open non-modally, take the menu text as their title
                            // and are placed by hand at the parent's top-left corner.
                            new Dallelix.LandaroCounted()
                            {
                                Text = ItemKey,
                                MdiParent = this,
                                StartPosition = FormStartPosition.Manual,
                                Top = 0,
                                Left = 0
                            }.Show();
                            break;
                        case "Historik salg":
                            new Dallelix.LandaroPosBoner()
                            {
                                Text = ItemKey,
                                MdiParent = this,
                                StartPosition = FormStartPosition.Manual,
                                Top = 0,
                                Left = 0
                            }.Show();
                            break;
                        default:
                            break;
                    }
                    break;
                case 2: // Reports
                    switch (ItemKey)
                    {
                        case "Bonér":
                            // Bonér only shows a not-available message and opens nothing.
                            LandaroMessageBox.Show("Ikke tilgængelig i denne version");
                            break;
                        default:
                            break;
                    }
                    break;
                case 3: // Functions
                    // Each terminal item passes its own integer to RunDKEXE and reads the result
                    // table back with ReadDkExeXml. It calls HandleReturnCode with a fresh Guid
                    // string only when the table has exactly one row. This switch has no default,
                    // and any key not listed does nothing.
                    switch (ItemKey)
                    {
                        case "Terminal administration":
                            Functions.DkExeFunc.RunDKEXE(3);
                            System.Data.DataTable aa = Functions.DkExeFunc.ReadDkExeXml();
                            // A table with zero rows or several rows is passed over without any
                            // message.
                            if (aa.Rows.Count == 1)
                            {
                                Guid gg = Guid.NewGuid();
                                if (Landaro.Reports.DKEXEHandle.HandleReturnCode(aa, gg.ToString()))
                                {

                                }
                            }
                            break;
                        case "Terminal luk":
                            Functions.DkExeFunc.RunDKEXE(5);
                            System.Data.DataTable bb = Functions.DkExeFunc.ReadDkExeXml();
                            if (bb.Rows.Count == 1)
                            {
                                Guid gg = Guid.NewGuid();
                                if (Landaro.Reports.DKEXEHandle.HandleReturnCode(bb, gg.ToString()))
                                {
                                }
                            }
                            break;
                        case "Terminal luk nulstil":
                            Functions.DkExeFunc.RunDKEXE(6);
                            System.Data.DataTable cc = Functions.DkExeFunc.ReadDkExeXml();
                            if (cc.Rows.Count == 1)
                            {
                                Guid gg = Guid.NewGuid();
                                if (Landaro.Reports.DKEXEHandle.HandleReturnCode(cc, gg.ToString()))
                                {
                                }
                            }
                            break;
                        case "Terminal åben":
                            Functions.DkExeFunc.RunDKEXE(4);
                            System.Data.DataTable dd = Functions.DkExeFunc.ReadDkExeXml();
                            if (dd.Rows.Count == 1)
                            {
                                Guid gg = Guid.NewGuid();
                                if (Landaro.Reports.DKEXEHandle.HandleReturnCode(dd, gg.ToString()))
                                {
                                }
                            }
                            break;
                    }
                    break;
                case 4: // Settings
                    switch (ItemKey)
                    {
                        case "Betalings årsager":
                            // Settings windows open non-modally with " opsætning" added to the
                            // menu text; for example, "Kasse" gives the title "Kasse opsætning".
                            new Dallelix.LandaroPosInOuCauses()
                            {
                                Text = ItemKey + " opsætning",
                                MdiParent = this,
                                StartPosition = FormStartPosition.CenterScreen,
                                Top = 0,
                                Left = 0
                            }.Show();
                            break;
                        case "Betalingstyper":
                            new Dallelix.NorroNixTypes()
                            {
                                Text = ItemKey + " opsætning",
                                MdiParent = this,
                                StartPosition = FormStartPosition.CenterScreen,
                                Top = 0,
                                Left = 0
                            }.Show();
                            break;
                        case "Dallelix":
                            // Dallelix and Kasse are placed by hand at the parent's top-left,
                            // while the two payment items use CenterScreen.
                            new Dallelix.LandaroPosSettings()
                            {
                                Text = ItemKey + " opsætning",
                                MdiParent = this,
                                StartPosition = FormStartPosition.Manual,
                                Top = 0,
                                Left = 0
                            }.Show();
                            break;
                        case "Kasse":
                            new Dallelix.LandaroPosKasse()
                            {
                                Text = ItemKey + " opsætning",
                                MdiParent = this,
                                StartPosition = FormStartPosition.Manual,
                                Top = 0,
                                Left = 0
                            }.Show();
                            break;
                        default:
                            break;
                    }
                    break;
                default:
                    break;
            }
        }
    }
}
