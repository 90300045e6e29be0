/*
 * Collects a cash pay-out or pay-in amount and its cause in a modal dialog. The constructor stores
 * the mode, and Load fetches the causes for that mode from DBPosFunc and binds them to
 * cbPayOutType. Picking a cause shows its TypeDesc text. Keys from the touch keypad or a keyboard
 * go into tbDisplay, and Enter either cancels on "ClearAll" or parses the number into
 * tbPayOutAmount and closes with OK.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Landaro.DAL;

namespace Landaro.Dallelix
{
    /// <summary>
    /// LandaroPosPayOut
    /// </summary>
    public partial class LandaroPosPayOut : Form
    {
        /// <summary>
        /// Compared in Load with three Globals.EnumPosPayInOut values; any other value leaves the
        /// combo unbound.
        /// </summary>
        private int                    _payOutOrPayIn = 0;
        /// <summary>
        /// Starts as an empty table so the row-count check in cbPayOutType_SelectionChanged holds
        /// before Load replaces it.
        /// </summary>
        private DataTable              _dtPosPayInOutCauses = new DataTable();



        #region Constructor and Destructor

        /// <summary>
        /// Constructor
        /// </summary>  
        public LandaroPosPayOut(int _payInOut)
        {
            InitializeComponent();
            _payOutOrPayIn = _payInOut;
        
        }

        #endregion // Constructor and Destructor



        private void LandaroPosPayOut_Load(object sender, EventArgs e)
        {
            // The three branches differ only in the mode compared; the mode itself is passed to
            // the query.
            if (_payOutOrPayIn == (int)Globals.EnumPosPayInOut.PayOut)
            {
                _dtPosPayInOutCauses = DBPosFunc.GetPosPayInOutCauses(_payOutOrPayIn);
                cbPayOutType.DataSource = _dtPosPayInOutCauses;
                cbPayOutType.DisplayMember = "TypeText";
                cbPayOutType.ValueMember = "Id";
                // When the query returns no rows, no cause is selected and the description stays
                // empty.
                if (_dtPosPayInOutCauses.Rows.Count > 0)
                    cbPayOutType.SelectedIndex = 0;
            }
            else if (_payOutOrPayIn == (int)Globals.EnumPosPayInOut.PayInVareSpec)
            {
                _dtPosPayInOutCauses = DBPosFunc.GetPosPayInOutCauses(_payOutOrPayIn);
                cbPayOutType.DataSource = _dtPosPayInOutCauses;
                cbPayOutType.DisplayMember = "TypeText";
                cbPayOutType.ValueMember = "Id";
                if (_dtPosPayInOutCauses.Rows.Count > 0)
                    cbPayOutType.SelectedIndex = 0;
            }
            else if (_payOutOrPayIn == (int)Globals.EnumPosPayInOut.PayInAndet)
            {
                _dtPosPayInOutCauses = DBPosFunc.GetPosPayInOutCauses(_payOutOrPayIn);
                cbPayOutType.DataSource = _dtPosPayInOutCauses;
                cbPayOutType.DisplayMember = "TypeText";
                cbPayOutType.ValueMember = "Id";
                if (_dtPosPayInOutCauses.Rows.Count > 0)
                    cbPayOutType.SelectedIndex = 0;
            }
        }



        private void touchKeyBoardNumTal1_UserKeyPressedTal(object sender, TouchKeyBoard.KeyboardEventArgsTal e)
        {
            // SendKeys types into whichever control has focus, so tbDisplay must have it first; an
            // Enter key then reaches tbDisplay_KeyDown.
            tbDisplay.Focus();
            SendKeys.SendWait(e.KeyboardKeyPressed);
        }




        private void tbDisplay_KeyDown(object sender, KeyEventArgs e)
        {
            if ((e.KeyCode == Keys.Return) || (e.KeyCode == Keys.Enter))
            {
                switch (tbDisplay.Text)
                {
                    
                    case "ClearAll":
                        tbDisplay.Text = "";
                        this.DialogResult = DialogResult.Cancel;
                        this.Close();
                        break;

                    default:
                        // Stops the Enter key from also reaching the RichTextBox itself.
                        e.SuppressKeyPress = true;
                        e.Handled = true;

                        EnterKanp();
                        break;
                }
    
            }

        }

        private void EnterKanp()
        {

            // Pressing Enter with empty text does nothing and the dialog stays open.
            if (tbDisplay.Text != "")
            {
                Decimal _number = new decimal();

                // Text that does not parse leaves the dialog open. Parsing uses the current
                // culture's decimal separator.
                if (!Decimal.TryParse(tbDisplay.Text, out _number))
                    return;
                // Under a Danish culture, "125,50" becomes 125.50.
                tbPayOutAmount.Value = _number;
   
                this.DialogResult = DialogResult.OK;
                this.Close();
            }

        }


        private void cbPayOutType_SelectionChanged(object sender, EventArgs e)
        {
            try
            {
                // With no selection, SelectedIndex is -1; the resulting out-of-range exception is
                // swallowed by the empty catch.
                if (_dtPosPayInOutCauses.Rows.Count > 0)
                {
                    // Row index matches combo index because the combo is bound to this same table
                    // in row order.
                    tbOutAasagText.Text = _dtPosPayInOutCauses.Rows[cbPayOutType.SelectedIndex]["TypeDesc"].ToString();
                
                }
            }
            catch { }
        }
    }
}
