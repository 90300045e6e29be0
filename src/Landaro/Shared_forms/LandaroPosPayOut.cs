/*
 * Dialog that collects an amount and a cause for a POS cash movement. The constructor stores a
 * mode number, and Load uses it to fetch cause rows into a DataTable that backs the combo;
 * selecting a row shows its TypeDesc text. Touch-keypad presses are typed into tbDisplay through
 * SendKeys. Its KeyDown handler treats Enter either as an action token or as confirmation, setting
 * DialogResult and the public tbPayOutAmount before closing.
 */
using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win.Touch;
using GlobalFormLib;
using Landaro.DAL;

namespace Landaro.Shared_forms
{
    public partial class LandaroPosPayOut : Form
    {
        private int _payOutOrPayIn=0;
        /// <summary>
        /// Starts as an empty table, so the row-count checks in Load and SelectionChanged still
        /// work when no mode branch replaces it.
        /// </summary>
        System.Data.DataTable _dtPosPayInOutCauses = new System.Data.DataTable();
        public LandaroPosPayOut(int _payInOut)
        {
            InitializeComponent();
            _payOutOrPayIn = _payInOut;
        }

        private void LandaroPosPayOut_Load(object sender, EventArgs e)
        {
            Lbl_Amount.Appearance.BackColor = Color.Transparent;
            LblCause.Appearance.BackColor = Color.Transparent;
            // Modes 0, 1 and 2 each load causes for their own number. Any other value keeps the
            // empty table, so the combo ends up disabled.
            if (_payOutOrPayIn==0)
            {
                _dtPosPayInOutCauses = DBPosFunc.GetPosPayInOutCauses(_payOutOrPayIn);
                cbPayOutType.DataSource = _dtPosPayInOutCauses;
                cbPayOutType.DisplayMember = "TypeText";
                cbPayOutType.ValueMember = "Id";
                // Selecting index 0 raises SelectionChanged, which fills the description box for
                // the first cause.
                if (_dtPosPayInOutCauses.Rows.Count > 0)
                    cbPayOutType.SelectedIndex = 0;
            }
            else if (_payOutOrPayIn == 1)
            {
                _dtPosPayInOutCauses = DBPosFunc.GetPosPayInOutCauses(_payOutOrPayIn);
                cbPayOutType.DataSource = _dtPosPayInOutCauses;
                cbPayOutType.DisplayMember = "TypeText";
                cbPayOutType.ValueMember = "Id";
                if (_dtPosPayInOutCauses.Rows.Count > 0)
                    cbPayOutType.SelectedIndex = 0;
            }
            else if (_payOutOrPayIn == 2)
            {
                _dtPosPayInOutCauses = DBPosFunc.GetPosPayInOutCauses(_payOutOrPayIn);
                cbPayOutType.DataSource = _dtPosPayInOutCauses;
                cbPayOutType.DisplayMember = "TypeText";
                cbPayOutType.ValueMember = "Id";
                if (_dtPosPayInOutCauses.Rows.Count > 0)
                    cbPayOutType.SelectedIndex = 0;
            }

            if (_dtPosPayInOutCauses.Rows.Count == 0)
            {
                cbPayOutType.Enabled = false;
            }
            else
            {
                cbPayOutType.Enabled = true;
            }
        }

        private void touchKeyBoardNumTal1_UserKeyPressedTal(object sender, TouchKeyBoard.KeyboardEventArgsTal e)
        {
            tbDisplay.Focus();
            SendKeys.SendWait(e.KeyboardKeyPressed);
        }

        private void tbDisplay_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter || e.KeyCode == Keys.Return)
            {
                // Keypad action keys arrive as text appended after any typed digits, so the token
                // is cut from its first occurrence to the end. For "45actionbutton_clear" the
                // token is "actionbutton_clear", and the whole display, digits included, is
                // cleared.
                if (tbDisplay.Text.Contains("actionbutton_"))
                {
                    string actioTokenWanted = tbDisplay.Text.Substring(tbDisplay.Text.IndexOf("actionbutton_"), tbDisplay.Text.Length - tbDisplay.Text.IndexOf("actionbutton_"));

                    switch (actioTokenWanted)
                    {
                        case "actionbutton_clearall":
                            TbDisplayKeyDown_clearall();
                            break;

                        case "actionbutton_clear":
                            TbDisplayKeyDown_clear();
                            break;
                            
                        // Any unrecognised token just empties the display.
                        default:
                            tbDisplay.Text = "";
                            break;
                    }

                }
                else
                {
                    e.SuppressKeyPress = true;
                    e.Handled = true;
                    EnterButton();
                }
            }

        }

        private void TbDisplayKeyDown_clearall()
        {
            tbDisplay.Text = "";
            // Cancel tells the caller that no amount was entered.
            DialogResult = DialogResult.Cancel;
            Close();
        }

        private void TbDisplayKeyDown_clear()
        {
            tbDisplay.Text = "";
        }

        /// <summary>
        /// An empty display does nothing, so Enter with no digits keeps the dialog open. Text that
        /// fails to parse keeps it open too.
        /// </summary>
        private void EnterButton()
        {
            if (tbDisplay.Text != "")
            {
                decimal _AmountDecimal =0;
                // decimal.TryParse uses the current culture, so with a Danish culture "12,50"
                // parses as 12.5.
                if (!decimal.TryParse(tbDisplay.Text, out _AmountDecimal))
                    return;
                // The caller reads the amount from this public editor after an OK result.
                tbPayOutAmount.Value = _AmountDecimal;
                DialogResult = DialogResult.OK;
                    Close();
            }
        }

        private void cbPayOutType_SelectionChanged(object sender, EventArgs e)
        {
            try
            {
                if (_dtPosPayInOutCauses.Rows.Count > 0)
                {
                    // Rows are indexed by the combo's SelectedIndex, which lines up because the
                    // combo is bound directly to this table. An index of -1 or any other exception
                    // leaves the text unchanged.
                    tbOutAasagText.Text = _dtPosPayInOutCauses.Rows[cbPayOutType.SelectedIndex]["TypeDesc"].ToString();
                }
            }
            catch 
            {
                
            }
        }

        private void touchKeyNumbersWhiteAdv_UserKeyPressedNumbersAdv(object sender, TouchKeyBoard.KeyboardEventArgsNumbersAdv e)
        {
            // Focus must move first so that SendWait delivers the key, including Enter, to
            // tbDisplay and its KeyDown handler.
            tbDisplay.Focus();
            SendKeys.SendWait(e.KeyboardKeyPressed);
        }
    }
}
