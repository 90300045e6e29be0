/*
 * A discount dialog that takes a percentage or an amount, mostly typed through an on-screen number
 * pad into one entry box, and shows the sale total before and after the discount. Each Enter
 * pressed in the entry box pushes its text into the percentage field, then into the amount field,
 * then confirms with OK, and _fieldFocus records which of these steps comes next. Leaving either
 * field recalculates: percent gives amount and new total, and amount gives percent and then the
 * rest through CalculateItem.
 */
using System;
using System.Windows.Forms;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinForm;
using Infragistics.Win.Misc;
using Landaro.Functions;
using Infragistics.Win.UltraWinEditors.UltraWinCalc;

namespace Landaro.Dallelix
{
    public partial class LandaroPosDiscount : Form
    {
        /// <summary>
        /// Next target for Enter in tbDisplay: 1 is the percentage field, 2 the amount field, 10
        /// the OK button; other values make Enter do nothing.
        /// </summary>
        int _fieldFocus = 0;
        bool _discountAmountHasFocus = false;
        /// <summary>
        /// Read by Load to fill the totals, so the caller must set both prices before the form
        /// loads.
        /// </summary>
        public decimal _price = 0.00m;
        public decimal _priceRounded = 0.00m;

        public LandaroPosDiscount()
        {
            InitializeComponent();
        }

        protected override CreateParams CreateParams
        {
            get
            {
                // CS_NOCLOSE class style, which disables the window's close button so the dialog
                // is closed through Fortryd or Godkend.
                const int CP_NOCLOSE_BUTTON = 0x200;
                CreateParams createParams = base.CreateParams;
                createParams.ClassStyle = createParams.ClassStyle | CP_NOCLOSE_BUTTON;
                return createParams;
            }
        }

        private void LandaroPosDiscount_Load(object sender, EventArgs e)
        {
            _fieldFocus = 1;
            _discountAmountHasFocus = false;

            tbTotalSalg.Value = _price.ToString("#,##0.00");
            tbAfrundet.Value = _priceRounded.ToString("#,##0.00");
            tbTotalSalgAfter.Value = _price.ToString("#,##0.00");
            tbAfrundetAfter.Value = _priceRounded.ToString("#,##0.00");

            // Runs once with the initial percentage so the discount and after-discount fields hold
            // computed values rather than the copied prices.
            CalculateItem();

            tbDisplay.Focus();
            tbDisplay.SelectAll();
        }

        private void buCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            Close();
        }

        private void buEnter_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.OK;
            Close();
        }

        private void touchKeyBoardNumTal1_UserKeyPressedTal(object sender, TouchKeyBoard.KeyboardEventArgsTal e)
        {
            tbDisplay.Focus();
            // SendWait returns only after tbDisplay has handled the key, so each pad press is
            // applied before the next one arrives.
            SendKeys.SendWait(e.KeyboardKeyPressed);
        }

        private void EnterKanp()
        {
            if (_fieldFocus == 1)
            {
                if (tbDisplay.Text != "")
                {
                    tbRabatProcent.Focus();
                    // Send queues keystrokes that the focused field receives after this handler
                    // returns; the text is read now, so clearing tbDisplay next does not change
                    // what is typed.
                    SendKeys.Send(tbDisplay.Text);
                    this.tbDisplay.Text = "";
                    // The queued Enter reaches the field's KeyPress handler, which moves focus on
                    // to the next step.
                    SendKeys.Send("{Enter}");
                }
                else
                {
                    tbRabatProcent.Focus();
                    SendKeys.Send("{Enter}");
                }
            }
            else if (_fieldFocus == 2)
            {
                if (tbDisplay.Text != "")
                {
                    tbRabatBelob.Focus();
                    SendKeys.Send(tbDisplay.Text);
                    this.tbDisplay.Text = "";
                    SendKeys.Send("{Enter}");
                }
                else
                {
                    tbRabatBelob.Focus();
                    SendKeys.Send("{Enter}");
                }
            }
            else if (_fieldFocus == 10)
            {
                buEnter.PerformClick();
            }
        }

        private void tbDisplay_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter || e.KeyCode == Keys.Return)
            {
                // The five command strings leave the Enter key unhandled and do nothing more here;
                // any other text suppresses the key and advances the entry sequence.
                switch (tbDisplay.Text)
                {
                    case "ClearAll":
                        break;
                    case "KnapUsr1":
                        break;
                    case "KnapUsr2":
                        break;
                    case "KnapUsr3":
                        break;
                    case "KnapUsr4":
                        break;
                    default:
                        e.SuppressKeyPress = true;
                        e.Handled = true;
                        EnterKanp();
                        break;
                }
            }
        }

        private void CalculateItem()
        {
            try
            {
                this.ultraCalculator1.Clear();
                // The value shown after % becomes the discount amount and the value after =
                // becomes the discounted total, both rounded to two decimals with halves going
                // away from zero.
                this.ultraCalculator1.ParseString(_price + "-" + tbRabatProcent.Value.ToString());
                this.ultraCalculator1.PushButton("%");
                tbRabatBelob.Value = Math.Round(Convert.ToDouble(this.ultraCalculator1.DisplayValue.ToString()), 2, MidpointRounding.AwayFromZero).ToString();
                this.ultraCalculator1.PushButton("=");
                tbTotalSalgAfter.Value = Math.Round(Convert.ToDouble(this.ultraCalculator1.DisplayValue.ToString()), 2, MidpointRounding.AwayFromZero).ToString();

                decimal retur;
                decimal.TryParse(tbTotalSalgAfter.Value.ToString(), out retur);
                // A failed parse leaves retur at zero, so the rounded field then shows the
                // rounding of zero.
                tbAfrundetAfter.Value = GlobalFunctionsFunc.RoundUpOrDownToNearestPOS(retur, 0.50m).ToString("#,##0.00");
                this.ultraCalculator1.Clear();
            }
            catch
            {
                tbRabatProcent.Value = "0,00";
                tbRabatBelob.Value = "0,00";
                tbTotalSalgAfter.Value = _price.ToString("#,##0.00");
                tbAfrundetAfter.Value = _priceRounded.ToString("#,##0.00");
            }
        }

        private void CalculateItemDicountAmount()
        {
            this.ultraCalculator1.Clear();
            // Example: an amount of 20 on a price of 200 gives 0.1, the next step multiplies by
            // 100, and 10 is written into the percentage field before CalculateItem recomputes
            // from it.
            this.ultraCalculator1.ParseString(Math.Round(Convert.ToDouble(tbRabatBelob.Value.ToString()), 2, MidpointRounding.AwayFromZero) + "/" + _price);
            this.ultraCalculator1.PushButton("=");
            string nyRabatProcent = Convert.ToDouble(this.ultraCalculator1.DisplayValue.ToString()).ToString();
            this.ultraCalculator1.Clear();
            this.ultraCalculator1.ParseString(nyRabatProcent + "*100");
            this.ultraCalculator1.PushButton("=");
            tbRabatProcent.Value = Convert.ToDouble(this.ultraCalculator1.DisplayValue.ToString());
            CalculateItem();
        }

        private void tbRabatProcent_Enter(object sender, EventArgs e)
        {
            _fieldFocus = 1;
            tbRabatProcent.Focus();
            tbRabatProcent.SelectAll();
        }

        private void tbRabatProcent_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Return)
            {
                tbRabatBelob.Focus();
                tbRabatBelob.SelectAll();
                e.Handled = true;
            }
        }

        private void tbRabatProcent_Leave(object sender, EventArgs e)
        {
            CalculateItem();
        }

        private void tbRabatBelob_Enter(object sender, EventArgs e)
        {
            _fieldFocus = 2;
            _discountAmountHasFocus = true;
            tbRabatBelob.Focus();
            tbRabatBelob.SelectAll();
        }

        private void tbRabatBelob_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Return)
            {
                // Focusing buEnter first makes the amount field lose focus, so its Leave handler
                // recalculates before focus returns to tbDisplay, where the next Enter clicks OK.
                _fieldFocus = 10;
                buEnter.Focus();
                tbDisplay.Focus();
                e.Handled = true;
            }
        }

        private void tbRabatBelob_Leave(object sender, EventArgs e)
        {
            try
            {
                CalculateItemDicountAmount();
            }
            catch { CalculateItem(); }
            _discountAmountHasFocus = false;
        }

        private void LandaroPosDiscount_Shown(object sender, EventArgs e)
        {
            // The focus call in Load runs before the form is visible, so it is repeated here to
            // put the caret in tbDisplay.
            tbDisplay.Focus();
            tbDisplay.SelectAll();
        }
    }
}
