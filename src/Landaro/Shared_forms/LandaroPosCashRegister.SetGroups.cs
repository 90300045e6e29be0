/*
 * Drives a touch-screen point-of-sale form: configurable group and product buttons, employee
 * login, the last-sale summary, the item grid layout and line-amount arithmetic. GetDbData loads
 * the button configuration for the active company into two lists. SetGroups maps group rows onto
 * pre-placed buttons in TblGroup, and a group click calls SetButtons to show the product buttons
 * whose placement matches that group. A product click types the product number into tbDisplay and
 * sends Enter. Login on tab 0 looks up the employee, starts a new receipt and switches to tab 1;
 * ResetMedarbejderLogin returns to tab 0 and clears the per-sale state.
 */
using Landaro.DAL;
using Landaro.DAL.Helper;
using Landaro.Functions;
using Landaro.Shared_forms.Properties;
using Landaro.ThirdParty;
using Landaro.Utilities;
using Landaro.Utilities.EF;
using Landaro.Utilities.Loader;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinListView;
using Infragistics.Win.UltraWinTabControl;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using TouchKeyBoard;
using TouchKeyBoard.Generator;
using static Landaro.Utilities.StaticMethods;

namespace Landaro.Shared_forms
{
    public partial class LandaroPosCashRegister : Form
    {
        /// <summary>
        /// Must run before SetGroups or SetButtons, which only read these two lists. ToList
        /// materialises both queries while the context is still open, so the lists stay usable
        /// after it is disposed.
        /// </summary>
        private void GetDbData()
        {
            using (var context = new LandaroPOSEntities(EF_Tools.ChangeConnStr("LandaroPOSEntities")))
            {
                PosCustomBtnGprList = context.PosCustomBtnGpr.Where(w => w.company == GlobalVar.ActiveId).OrderBy(ob => ob.position).ToList();
                // Every product button row for the company is loaded at once; SetButtons later
                // filters by group in memory instead of querying again.
                PosCustomBtnList = context.PosCustomBtn.Where(w => w.company == GlobalVar.ActiveId).OrderBy(ob => ob.position).ToList();
            }
        }

        /// <summary>
        /// Shows one pre-placed button in TblGroup per group row and hides the rest, so a group
        /// missing from the list never stays visible from an earlier call. A row whose position has
        /// no matching button name is skipped silently.
        /// </summary>
        private void SetGroups()
        {
            // Reset =  hide all
            List<UltraButton> list = FindAllButtons(TblGroup);
            foreach (UltraButton btn in list)
            {
                btn.Visible = false;
            }


            // Select all active buttons
            foreach (PosCustomBtnGpr dbRow in PosCustomBtnGprList)
            {
                int _position;
                // If the position cannot be parsed, _position is left at 0 and the row maps to
                // "BtnGroup00".
                int.TryParse(Convert.ToString(dbRow.position), out _position);
                // Builds the format "D2", which pads to at least two digits: position 7 gives
                // "BtnGroup07", and 123 gives "BtnGroup123".
                string ButtonName = "BtnGroup" + _position.ToString("D".ToString() + 2.ToString());

                UltraButton btn = list.FirstOrDefault(w => w.Name == ButtonName);
                if (btn != null)
                {
                    btn.Visible = true;
                    btn.Text = dbRow.label;
                    // The Tag holds the group row id, which CustomBtnGpr_Clicked passes on to
                    // SetButtons as the placement to filter by.
                    btn.Tag = dbRow.id;

                    int _butCol = 0;
                    // The colour is a packed 32-bit ARGB integer. An unparsable value leaves 0,
                    // which Color.FromArgb turns into fully transparent black.
                    int.TryParse(Convert.ToString(dbRow.button_color), out _butCol);
                    btn.Appearance.BackColor = Color.FromArgb(_butCol);

                    int _butForeCol = 0;
                    int.TryParse(Convert.ToString(dbRow.font_color), out _butForeCol);
                    btn.Appearance.ForeColor = Color.FromArgb(_butForeCol);

                    float _butFontSize = 0;
                    float.TryParse(Convert.ToString(dbRow.font_size), out _butFontSize);
                    btn.Appearance.FontData.SizeInPoints = (float)_butFontSize;

                    // Only an explicit true makes the text bold; any other value forces it to not
                    // bold rather than leaving the control's previous setting.
                    if (dbRow.font_bold == true)
                    { btn.Appearance.FontData.Bold = DefaultableBoolean.True; }
                    else
                    { btn.Appearance.FontData.Bold = DefaultableBoolean.False; }

                    // Removing the handler before adding it keeps repeated SetGroups calls from
                    // attaching it twice, which would fire it twice per click. Removing a handler
                    // that is not attached does nothing.
                    btn.Click -= CustomBtnGpr_Clicked;
                    btn.Click += CustomBtnGpr_Clicked;
                }
            }
        }

        /// <summary>
        /// Works like SetGroups on TblButtons, with names of the form "Btn" plus a two-digit
        /// position. It shows only rows whose placement equals GroupId, the group row id taken from
        /// a group button's Tag.
        /// </summary>
        private void SetButtons(int GroupId)
        {
            // Reset =  hide all
            List<UltraButton> list = FindAllButtons(TblButtons);

            foreach (UltraButton btn in list)
            {
                btn.Visible = false;
            }


            // Select all active buttons
            foreach (PosCustomBtn dbRow in PosCustomBtnList.Where(w => w.placement == GroupId).OrderBy(ob => ob.position).ToList())
            {

                int _position;
                int.TryParse(Convert.ToString(dbRow.position), out _position);
                // Position 4 gives "Btn04". If the position cannot be parsed, the name becomes
                // "Btn00".
                string ButtonName = "Btn" + _position.ToString("D".ToString() + 2.ToString());

                UltraButton btn = list.FirstOrDefault(w => w.Name == ButtonName);
                if (btn != null)
                {
                    btn.Visible = true;
                    btn.Text = dbRow.label;
                    // Unlike the group buttons, the Tag holds the product value, which
                    // CustomBtn_Clicked types into tbDisplay.
                    btn.Tag = dbRow.product;

                    int _butCol = 0;
                    int.TryParse(Convert.ToString(dbRow.button_color), out _butCol);
                    btn.Appearance.BackColor = Color.FromArgb(_butCol);

                    int _butForeCol = 0;
                    int.TryParse(Convert.ToString(dbRow.font_color), out _butForeCol);
                    btn.Appearance.ForeColor = Color.FromArgb(_butForeCol);

                    float _butFontSize = 0;
                    float.TryParse(Convert.ToString(dbRow.font_size), out _butFontSize);
                    btn.Appearance.FontData.SizeInPoints = (float)_butFontSize;

                    if (dbRow.font_bold == true)
                    { btn.Appearance.FontData.Bold = DefaultableBoolean.True; }
                    else
                    { btn.Appearance.FontData.Bold = DefaultableBoolean.False; }

                    // SetButtons runs on every group click, so without this removal each click
                    // would add one more subscription to the same button.
                    btn.Click -= CustomBtn_Clicked;
                    btn.Click += CustomBtn_Clicked;
                }
            }
        }

        /// <summary>
        /// Searches the control tree depth-first in Controls order and returns a flat list. A
        /// control that is an UltraButton is added, but its own children are not searched. Returns
        /// an empty list when no buttons are found.
        /// </summary>
        private List<UltraButton> FindAllButtons(Control parent)
        {
            List<UltraButton> buttons = new List<UltraButton>();

            foreach (Control control in parent.Controls)
            {
                var button = control as UltraButton;
                if (button != null)
                {
                    buttons.Add(button);
                }
                else if (control.HasChildren)
                {
                    buttons.AddRange(FindAllButtons(control));
                }
            }

            return buttons;
        }

        private void CustomBtn_Clicked(object sender, EventArgs e)
        {
            // The handler is attached only to UltraButtons, but the as/is pair still skips any
            // other sender.
            UltraButton btn = (sender as UltraButton);
            if (btn is UltraButton)
            {
                // tbDisplay must have focus before SendKeys, because the Enter keystroke goes to
                // whichever control is focused.
                tbDisplay.Focus();
                string productNrTxt = Convert.ToString(btn.Tag);
                // A button with an empty or null Tag does nothing.
                if (!string.IsNullOrEmpty(productNrTxt))
                {
                    tbDisplay.Text = productNrTxt;
                    // Send only queues the Enter keystroke and does not wait for it to be
                    // processed, so this handler returns first.
                    SendKeys.Send("{ENTER}");
                }
            }
        }
        private void CustomBtnGpr_Clicked(object sender, EventArgs e)
        {
            UltraButton btn = (sender as UltraButton);

            if (btn is UltraButton)
            {
                tbDisplay.Focus();
                int groupPosition = 0;
                // The Tag holds the group id set in SetGroups. A missing or unparsable Tag leaves
                // 0, so no buttons are shown.
                int.TryParse(Convert.ToString(btn.Tag), out groupPosition);
                if (groupPosition > 0)
                {
                    SetButtons(groupPosition);
                }
            }
        }

        private void touchKeyNumbersWhite_UserKeyPressedNumbers(object sender, KeyboardEventArgsNumbers e)
        {
            // Moving the caret to the end with an empty selection makes the key from the touch
            // keyboard append to the text instead of replacing selected text.
            TbxEmployeeNo.Focus();
            TbxEmployeeNo.SelectionStart = TbxEmployeeNo.Text.Length;
            TbxEmployeeNo.SelectionLength = 0;

            // SendWait blocks until the keystroke has been processed, so focus cannot move before
            // it lands.
            SendKeys.SendWait(e.KeyboardKeyPressed);
        }
        /// <summary>
        /// Same append-at-end technique as the employee keypad, but typing into tbDisplay.
        /// </summary>
        private void touchKeyNumCustomBtnWhite1_UserKeyPressedNumCustomBtn(object sender, KeyboardEventArgsNumCustomBtn e)
        {
            tbDisplay.Focus();
            tbDisplay.SelectionStart = tbDisplay.Text.Length;
            tbDisplay.SelectionLength = 0;

            SendKeys.SendWait(e.KeyboardKeyPressed);
        }
        private void ResetMedarbejderLogin()
        {
            // Only a table with exactly one row counts as a last sale. With zero rows or more than
            // one, the placeholder texts below are shown.
            if (_dtPosKartSidsteSalg.Rows.Count == 1)
            {
                DateTime dt;
                // If BonDate cannot be parsed, dt stays DateTime.MinValue and that date is
                // displayed.
                DateTime.TryParse(Convert.ToString(_dtPosKartSidsteSalg.Rows[0]["BonDate"]), out dt);
                lLastSaleDateTime.Text = "Dato: " + dt.ToShortDateString() + " kl.: " + dt.ToShortTimeString();
                lLastSaleMedarbejderName.Text = "Medarbejder: " + _dtPosKartSidsteSalg.Rows[0]["UserName"].ToString();
                lLastSaleBonNo.Text = "Bon nr.: " + _dtPosKartSidsteSalg.Rows[0]["BonNo"].ToString();
                // Shows the total, then in brackets the total minus the rounding amount
                // PengeAfrundet; for example, AmountTotal 100.25 and PengeAfrundet 0.25 give
                // "Beløb: 100.25 ( 100.00 )".
                lLastSaleBelob.Text = "Beløb: " + _dtPosKartSidsteSalg.Rows[0]["AmountTotal"].ToString() + " ( " + (Convert.ToDecimal(_dtPosKartSidsteSalg.Rows[0]["AmountTotal"].ToString()) - Convert.ToDecimal(_dtPosKartSidsteSalg.Rows[0]["PengeAfrundet"].ToString())).ToString() + " )";
                lLastSalePengeModtaget.Text = "Penge modtaget: " + _dtPosKartSidsteSalg.Rows[0]["PengeModtaget"].ToString();
                lLastSaleByttePenge.Text = "Byttepenge: " + _dtPosKartSidsteSalg.Rows[0]["ByttePenge"].ToString();
                // The copy for reprinting must be taken before the Clear at the end of this method
                // empties the source table.
                _dtPosKartSidsteSalgPrint = _dtPosKartSidsteSalg.Copy();
            }
            else
            {
                lLastSaleDateTime.Text = "Dato: xx/xx-xxxx kl.: xx:xx ";
                lLastSaleMedarbejderName.Text = "Medarbejder: ";
                lLastSaleBonNo.Text = "Bon nr.: ";
                lLastSaleBelob.Text = "Beløb: ";
                lLastSalePengeModtaget.Text = "Penge modtaget: ";
                lLastSaleByttePenge.Text = "Byttepenge: ";
            }
            if (_useDisplay)
            {
                timerDisplay.Enabled = true;
            }

            _dtPosKartSidsteSalg.Clear();
            // Receipt-level discounts are reset so they do not carry over to the next employee's
            // sale.
            _bundrabatBelob = 0.00m;
            _bundrabatProcent = 0.00m;

            buF3.Enabled = true;
            // Returns to the login tab and disables the sale tab, so a new login is needed before
            // selling.
            TabControlMain.SelectedTab = TabControlMain.Tabs[0];
            TabControlMain.ActiveTab = TabControlMain.Tabs[0];
            TabControlMain.Tabs[0].Enabled = true;
            TabControlMain.Tabs[1].Enabled = false;

            lMedarbejderLoggedIn.Text = "Medarbejder: (-) Ikke lukket ind";
            TbxEmployeeNo.Text = "";
            _loggedIn = false;
            // -1 means that no employee is logged in.
            EmployeeIdPOS = -1;
            EmployeeNamePOS = "";
            TbxEmployeeNo.Focus();
            // Focus ends on tbDisplay; the earlier focus on TbxEmployeeNo is replaced at once.
            tbDisplay.Focus();
        }
        private void ResetLastSale()
        {
            // Leaves lLastSalePengeModtaget unchanged and does not clear the data tables.
            lLastSaleDateTime.Text = "Dato: xx/xx-xxxx kl.: xx:xx";
            lLastSaleMedarbejderName.Text = "Medarbejder: ";
            lLastSaleBonNo.Text = "Bon:";
            lLastSaleBelob.Text = "Beløb: 0,00";
            lLastSaleByttePenge.Text = "Byttepenge: 0,00";
        }
        private void TbxEmployeeNo_Enter(object sender, EventArgs e)
        {
            _fieldFocus = 500;
        }
        /// <summary>
        /// First handles the clear token, then a login attempt. In WinForms Keys.Return and
        /// Keys.Enter have the same value, so both tests match the same key.
        /// </summary>
        private void TbxEmployeeNo_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return || e.KeyCode == Keys.Enter)
            {
                if (TbxEmployeeNo.Text.Contains("actionbutton_"))
                {
                    // Takes everything from the first "actionbutton_" to the end. For example,
                    // "12actionbutton_clear" yields "actionbutton_clear" and clears the box. Any
                    // other suffix leaves the text as it is.
                    string action = TbxEmployeeNo.Text.Substring(TbxEmployeeNo.Text.IndexOf("actionbutton_"), TbxEmployeeNo.Text.Length - TbxEmployeeNo.Text.IndexOf("actionbutton_"));
                    if (action == "actionbutton_clear")
                    {
                        TbxEmployeeNo.Text = "";
                    }
                }
            }

            // The login part runs only on the login tab and only with text present, so a box just
            // emptied by the clear token skips it.
            if (e.KeyCode == Keys.Return && TabControlMain.SelectedTab.Index == 0 && !string.IsNullOrEmpty(TbxEmployeeNo.Text))
            {
                // When already logged in and no not-found message is showing, it goes straight to
                // a new receipt on the sale tab without looking up the typed number again.
                if (_loggedIn)
                {
                    if (!lMedarbejderFindesIkke.Visible)
                    {
                        if (TbxEmployeeNo.Text != "")
                        {
                            using (db_conn conn = new db_conn(this.Name))
                            {
                                // Suppressing the key keeps the Enter from also reaching the text
                                // box as input.
                                e.SuppressKeyPress = true;
                                e.Handled = true;
                                TabControlMain.SelectedTab = TabControlMain.Tabs[1];
                                TabControlMain.ActiveTab = TabControlMain.Tabs[1];
                                TabControlMain.Tabs[0].Enabled = false;
                                TabControlMain.Tabs[1].Enabled = true;

                                // _dtVare is refilled through a lookup with an empty product
                                // number before the new receipt is made, and ClearItem resets the
                                // item fields.
                                _dtVare = db_products_func.get_product_by_product_no("", false, conn.da);
                                MakeNewBon(conn.da);
                                ClearItem();
                                tbVareNo.Focus();

                                // tbVareNo gets focus first, but the last call leaves focus on
                                // tbDisplay.
                                tbDisplay.Focus();

                            }
                        }
                        else
                        {
                            ResetMedarbejderLogin();
                            lMedarbejderFindesIkke.Visible = true;
                            tbDisplay.Text = "";
                            return;
                        }
                    }
                    else if (lMedarbejderFindesIkke.Visible)
                    { //clear label and user loggin name text
                        ResetMedarbejderLogin();
                        lMedarbejderFindesIkke.Visible = true;
                        tbDisplay.Text = "";
                        return;
                    }
                }
                else
                {
                    lMedarbejderFindesIkke.Visible = false;

                    EmployeeNamePOS = "";
                    EmployeeIdPOS = -1;

                    // TryParse overwrites the -1 set above with 0 when the text is not a number,
                    // so the lookup then runs with id 0.
                    int.TryParse(TbxEmployeeNo.Text, out EmployeeIdPOS);
                    _dtMedarbejderOne = DBMedarbejderFunc.GetPosMedarbejder(EmployeeIdPOS);
                    // Only exactly one matching row logs the employee in; zero or several rows are
                    // treated as not found.
                    if (_dtMedarbejderOne.Rows.Count == 1)
                    {
                        using (db_conn conn = new db_conn(this.Name))
                        {
                            _loggedIn = true;
                            EmployeeNamePOS = _dtMedarbejderOne.Rows[0]["PosUserName"].ToString();
                            lMedarbejderLoggedIn.Text = "Medarbejder: (" + EmployeeIdPOS.ToString() + ") " + EmployeeNamePOS;

                            // The key is marked handled before the tab switch, so the Enter is not
                            // passed on to the sale tab's controls.
                            e.SuppressKeyPress = true;
                            e.Handled = true;

                            _dtVare = db_products_func.get_product_by_product_no("", false, conn.da);
                            MakeNewBon(conn.da);
                            ClearItem();
                            TabControlMain.SelectedTab = TabControlMain.Tabs[1];
                            TabControlMain.ActiveTab = TabControlMain.Tabs[1];
                            TabControlMain.Tabs[0].Enabled = false;
                            TabControlMain.Tabs[1].Enabled = true;
                            tbVareNo.Focus();

                            tbDisplay.Focus();
                        }
                    }
                    else
                    {
                        // A failed login empties the box, clears the employee fields and shows the
                        // not-found label.
                        TbxEmployeeNo.Text = "";
                        _loggedIn = false;
                        EmployeeNamePOS = "";
                        EmployeeIdPOS = -1;
                        lMedarbejderFindesIkke.Visible = true;
                        lMedarbejderLoggedIn.Text = "Medarbejder: (-) Ikke lukket ind";
                    }
                }
            }
        }
        /// <summary>
        /// Opens the turnover window modally, then returns focus to the display box.
        /// </summary>
        private void buDagenSalg_Click(object sender, EventArgs e)
        {
            PosTurnover turnover = new PosTurnover();
            turnover.ShowDialog();
            tbDisplay.Focus();
        }
        private void buLukKasse_Click(object sender, EventArgs e)
        {
            // Nothing happens unless the user confirms with Yes.
            if (DisplayMessage(this, "Ønsker du at lukke kasse " + CashRegister.ToString() + " ?",
                  "", "", "Luk kasse",
                  MessageBoxButtons.YesNo, MessageBoxIcon.None, MessageBoxDefaultButton.Button1)
                  == DialogResult.Yes)
            {
                // luk for display
                if (_useDisplay)
                {
                    //Close display
                    int hwnd2 = Win32.FindWindow(null, "Landaro BIXOLON display");
                    // FindWindow returns 0 when no window has that title; in that case no close
                    // message is sent to the display program.
                    if (hwnd2 != 0)
                    {
                        SendArgs((IntPtr)hwnd2, "0;");
                    }
                }
                // Calls LockOnLockKasse(false, CashRegister) on this register before the form
                // closes.
                DBPosFunc pfc = new DBPosFunc();
                pfc.LockOnLockKasse(false, CashRegister);
                Close();
            }
        }
        private void BtnPrintLastBon_Click(object sender, EventArgs e)
        {
            // Reuses the same print routine that the display box's key handling calls.
            TbDisplayKeyDown_printlastbon();
        }
        private void GridItems_InitializeLayout(object sender, Infragistics.Win.UltraWinGrid.InitializeLayoutEventArgs e)
        {
            // Every column is first hidden and moved to positions from 1001 upward, so the four
            // shown columns at positions 1 to 4 and the delete button at 5 always come first.
            int j = 0;
            UltraGridBand band = e.Layout.Bands[0];
            int startVisPos = 1000;
            for (int i = 0; i <= band.Columns.Count - 1; i++)
            {
                band.Columns[i].Hidden = true;
                GridFilter.CheckDisplayFormat(band.Columns[i]);
                band.Columns[i].SortIndicator = SortIndicator.Disabled;
                // The pre-increment makes the first column 1001, the next 1002, and so on, keeping
                // them in their original order behind the visible ones.
                band.Columns[i].Header.VisiblePosition = ++startVisPos;
                band.Columns[i].ExcludeFromColumnChooser = ExcludeFromColumnChooser.True;
                band.Columns[i].MinWidth = 20;

            }

            j += 1;
            band.Columns["ItemDesc"].Header.Caption = "Beskrivelse";
            band.Columns["ItemDesc"].Width = 200;
            band.Columns["ItemDesc"].Header.VisiblePosition = j;
            band.Columns["ItemDesc"].Hidden = false;
            band.Columns["ItemDesc"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;

            j += 1;
            band.Columns["ItemQuantity"].Header.Caption = "Antal";
            band.Columns["ItemQuantity"].Width = 100;
            band.Columns["ItemQuantity"].Header.VisiblePosition = j;
            band.Columns["ItemQuantity"].Hidden = false;
            band.Columns["ItemQuantity"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Right;
            band.Columns["ItemQuantity"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.DecimalWithSpin;
            band.Columns["ItemQuantity"].Format = "#,##0.00";

            j += 1;
            band.Columns["ItemPrice"].Header.Caption = "Pris";
            band.Columns["ItemPrice"].Width = 100;
            band.Columns["ItemPrice"].Header.VisiblePosition = j;
            band.Columns["ItemPrice"].Hidden = false;
            band.Columns["ItemPrice"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Right;
            band.Columns["ItemPrice"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.DecimalWithSpin;
            band.Columns["ItemPrice"].Format = "#,##0.00";

            j += 1;
            band.Columns["ItemAmount"].Header.Caption = "Beløb";
            band.Columns["ItemAmount"].Width = 150;
            band.Columns["ItemAmount"].Header.VisiblePosition = j;
            band.Columns["ItemAmount"].Hidden = false;
            band.Columns["ItemAmount"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Right;
            band.Columns["ItemAmount"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.DecimalWithSpin;
            band.Columns["ItemAmount"].Format = "#,##0.00";

            j += 1;

            // DeleteButton is an unbound column. The Exists check keeps a repeated layout
            // initialisation from adding it twice.
            if (!band.Columns.Exists("DeleteButton"))
            {
                band.Columns.Add("DeleteButton");
            }
            band.Columns["DeleteButton"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.Button;
            band.Columns["DeleteButton"].Hidden = false;
            band.Columns["DeleteButton"].Header.VisiblePosition = j;
            band.Columns["DeleteButton"].Header.Caption = "";
            band.Columns["DeleteButton"].Width = 60;
            // ActivateOnly lets the cell button be clicked without opening the cell for editing.
            band.Columns["DeleteButton"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.ActivateOnly;
            band.Columns["DeleteButton"].TabStop = false;
            band.Columns["DeleteButton"].SortIndicator = SortIndicator.Disabled;
            band.Columns["DeleteButton"].MinWidth = 60;
            band.Columns["DeleteButton"].ExcludeFromColumnChooser = ExcludeFromColumnChooser.True;
            band.Columns["DeleteButton"].SortIndicator = SortIndicator.Disabled;
            band.Columns["DeleteButton"].CellAppearance.ImageHAlign = Infragistics.Win.HAlign.Center;
            band.Columns["DeleteButton"].CellAppearance.ImageVAlign = Infragistics.Win.VAlign.Middle;
            band.Columns["DeleteButton"].CellAppearance.Image = Properties.Resources.Delete_16bit;
            band.Columns["DeleteButton"].CellButtonAppearance.ImageBackground = Properties.Resources.Delete_16bit;

            e.Layout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Extended;
            // Clicking any cell selects the whole row, which the delete flow relies on.
            e.Layout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;

            ultragrid.set_grid_override_settings(GridItems, true, true, true, false, 0, null, null, null, RowSelectorNumberStyle.RowIndex, 0, true);

        }
        /// <summary>
        /// Activates and selects the clicked row first, so DeleteKey_Pressed, called for the delete
        /// column, sees that row as the active, selected one.
        /// </summary>
        private void GridItems_ClickCellButton(object sender, Infragistics.Win.UltraWinGrid.CellEventArgs e)
        {
            GridItems.Rows[e.Cell.Row.Index].Activate();
            GridItems.ActiveRow.Selected = true;

            if (e.Cell.Column.Key == "DeleteButton")
            {
                DeleteKey_Pressed();
            }
        }

        private void GridItems_BeforeRowsDeleted(object sender, Infragistics.Win.UltraWinGrid.BeforeRowsDeletedEventArgs e)
        {
        }
        /// <summary>
        /// Shows a small wait form while the active payment types load and a new receipt is made.
        /// The finally block closes and disposes the wait form even if loading throws.
        /// </summary>
        private void GetData(int _rowNo, SqlDataAdapter da)
        {
            _runWaitForm = new WaitFormSmall();

            _runWaitForm.Show();
            try
            {
                _runWaitForm.SetLoaderText("Loading.. [ Produktkartotek ]..", 500);
                _dtPosPayTypes = db_pos_func.GetPosPayTypesIsActive(da);

                MakeNewBon(da);
                _runWaitForm.SetLoaderText("Loading.. Succesfuldt..  [ 'ok' ]", 200);
            }
            finally
            {
                _runWaitForm.CloseWaitForm(200);
                _runWaitForm.Dispose();
            }
        }

        private void touchKeyNumbersWhiteAdv_UserKeyPressedNumbersAdv(object sender, KeyboardEventArgsNumbersAdv e)
        {
            tbDisplay.Focus();
            tbDisplay.SelectionStart = tbDisplay.Text.Length;
            tbDisplay.SelectionLength = 0;

            SendKeys.SendWait(e.KeyboardKeyPressed);
        }
        /// <summary>
        /// Computes the line total from tbAntal times tbPris and the discount from tbRabatProcent,
        /// using the shared ultraCalculator1. Each step starts with Clear so earlier input does not
        /// leak into it. For example, quantity 3 and price 12.5 give a gross of 37.50 before the
        /// discount.
        /// </summary>
        private void CalculateItem()
        {
            // Any conversion or calculator failure is swallowed, and the amount fields are then
            // set to zero.
            try
            {
                ultraCalculator1.Clear();
                ultraCalculator1.ParseString(tbAntal.Value.ToString() + "*" + tbPris.Value.ToString());
                ultraCalculator1.PushButton("=");
                // For a negative quantity the product is turned positive, so the discount is
                // worked out on a positive gross. The sign is put back after the discount step.
                if (Convert.ToDouble(tbAntal.Value.ToString()) < 0)
                {
                    ultraCalculator1.PushButton("+/-");
                }


                // Rounds half away from zero to two decimals, so 37.125 becomes 37.13.
                string val = Math.Round(Convert.ToDouble(ultraCalculator1.DisplayValue.ToString()), 2, MidpointRounding.AwayFromZero).ToString();
                // This pre-discount total is overwritten below once the discount is applied.
                tbTotalBelob.Value = Convert.ToDouble(val).ToString();

                ultraCalculator1.Clear();
                ultraCalculator1.ParseString(val + "-" + tbRabatProcent.Value.ToString());
                ultraCalculator1.PushButton("%");
                // The value shown after the percent key is stored as the discount amount. The
                // following equals key then completes the subtraction from the gross.
                tbRabatBelob.Value = Math.Round(Convert.ToDouble(ultraCalculator1.DisplayValue.ToString()), 2, MidpointRounding.AwayFromZero).ToString();

                ultraCalculator1.PushButton("=");
                if (Convert.ToDouble(tbAntal.Value.ToString()) < 0)
                {
                    ultraCalculator1.PushButton("+/-");
                }
                tbTotalBelob.Value = Math.Round(Convert.ToDouble(ultraCalculator1.DisplayValue.ToString()), 2, MidpointRounding.AwayFromZero).ToString();

                ultraCalculator1.Clear();
            }
            catch
            {
                ultraCalculator1.Clear();
                tbTotalBelob.Value = "0";
                tbRabatBelob.Value = "0";
            }
        }
        /// <summary>
        /// Works backwards from a typed discount amount to a percentage: amount divided by the
        /// rounded gross, times 100. For example, quantity 2 and price 25 give a gross of 50, and a
        /// discount of 5 gives 5/50 = 0.1, so the percentage is 10. CalculateItem then recomputes
        /// the amounts from that percentage. Unlike CalculateItem, this method has no catch, so a
        /// conversion failure is thrown to the caller.
        /// </summary>
        private void CalculateItemDicountAmount()
        {
            ultraCalculator1.Clear();
            ultraCalculator1.ParseString(tbAntal.Value.ToString() + "*" + tbPris.Value.ToString());
            ultraCalculator1.PushButton("=");
            // The gross is made positive for a negative quantity, so the percentage takes its sign
            // from the discount amount alone.
            if (Convert.ToDouble(tbAntal.Value.ToString()) < 0)
            {
                ultraCalculator1.PushButton("+/-");
            }
            string val = Math.Round(Convert.ToDouble(ultraCalculator1.DisplayValue.ToString()), 2, MidpointRounding.AwayFromZero).ToString();

            ultraCalculator1.Clear();
            ultraCalculator1.ParseString(Math.Round(Convert.ToDouble(tbRabatBelob.Value.ToString()), 2, MidpointRounding.AwayFromZero).ToString() + "/" + val);
            ultraCalculator1.PushButton("=");
            string _disP = Convert.ToDouble(ultraCalculator1.DisplayValue.ToString()).ToString();

            ultraCalculator1.Clear();
            ultraCalculator1.ParseString(_disP + "*100");
            ultraCalculator1.PushButton("=");
            tbRabatProcent.Value = Convert.ToDouble(ultraCalculator1.DisplayValue.ToString());
            // Recomputing through CalculateItem replaces the typed discount amount with one
            // derived from the stored percentage, rounded the same way.
            CalculateItem();

        }
    }
}
