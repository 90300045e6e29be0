/*
 * A numeric touch keypad control whose buttons each turn a click into a fixed string and pass it
 * to subscribers of UserKeyPressedNumbersAdv. Each click handler writes its string to
 * pvtKeyboardKeyPressed, wraps it in a KeyboardEventArgsNumbersAdv and hands it to
 * OnUserKeyPressed, which raises the event. Digits, comma, "00", ",00" and "-" send literal text,
 * Backspace and Enter send braced tokens, and Delete and Clear send "actionbutton_" tokens ending
 * in {ENTER}. The KeyboardLanguage setter switches button captions between DK and US. Two private
 * flags, shift and return, can prefix "+" to a key through helper methods.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Infragistics.Win.Misc;

namespace TouchKeyBoard
{
    public partial class TouchKeyNumbersAdv02White : UserControl
    {
        /// <summary>
        /// Shift state read by HandleShiftableKey and flipped by HandleShiftClick; starts off.
        /// </summary>
        private bool shiftindicator = false;
        /// <summary>
        /// Return state read by HandleRetursalgKey and flipped by HandleReturClick; starts off.
        /// </summary>
        private bool returindicator = false;
        /// <summary>
        /// Overwritten by every click just before the event is raised, so it holds only the most
        /// recent key string.
        /// </summary>
        private string pvtKeyboardKeyPressed = "";
        /// <summary>
        /// Defaults to DK, but the designer captions ("Clear", "Delete", "Enter") stay in place
        /// until the KeyboardLanguage setter runs, because only the setter changes them.
        /// </summary>
        private LanguageNumbers pvtKeyboardType = LanguageNumbers.DK;

        public TouchKeyNumbersAdv02White()
        {
            InitializeComponent();
        }

        public LanguageNumbers KeyboardLanguage
        {
            get
            {
                return pvtKeyboardType;
            }
            set
            {
                pvtKeyboardType = value;
                // HandleShiftClick toggles the flag, so calling it only when the flag is set turns
                // shift off; after any language change shift is off.
                if (shiftindicator) HandleShiftClick();

                // A value other than DK or US stores the new language but leaves the current
                // captions unchanged. Backspace reads "Backspace" in both languages.
                if (pvtKeyboardType == LanguageNumbers.DK)
                {
                    buClear.Text = "Slet alt";
                    BtnDelete.Text = "Slet";
                    BtnBackspace.Text = "Backspace";
                    BtnEnter.Text = "Enter";
                }
                else if (pvtKeyboardType == LanguageNumbers.US)
                {
                    buClear.Text = "Clear";
                    BtnDelete.Text = "Delete";
                    BtnBackspace.Text = "Backspace";
                    BtnEnter.Text = "Return";
                }
            }
        }

        [Category("Mouse"),
        Description("Return value of mouseclicked key")]
        public event KeyboardDelegateNumbersAdv UserKeyPressedNumbersAdv;

        /// <summary>
        /// Checks for subscribers first; with none attached, a click raises nothing and the key
        /// string is simply dropped.
        /// </summary>
        protected virtual void OnUserKeyPressed(KeyboardEventArgsNumbersAdv e)
        {
            if (UserKeyPressedNumbersAdv != null)
                UserKeyPressedNumbersAdv(this, e);
        }

        /// <summary>
        /// Prefixes "+" while shift is on: "5" becomes "+5" when shiftindicator is true and stays
        /// "5" otherwise.
        /// </summary>
        private string HandleShiftableKey(string theKey)
        {
            if (shiftindicator)
            {
                return "+" + theKey;
            }
            else
            {
                return theKey;
            }
        }

        /// <summary>
        /// Same rule as HandleShiftableKey, keyed on the return flag: "7" becomes "+7" while
        /// returindicator is true.
        /// </summary>
        private string HandleRetursalgKey(string theKey)
        {
            if (returindicator)
            {
                return "+" + theKey;
            }
            else
            {
                return theKey;
            }
        }

        /// <summary>
        /// Each call flips the flag, so two calls in a row restore the starting state.
        /// </summary>
        private void HandleReturClick()
        {
            if (returindicator) returindicator = false;
            else returindicator = true;
        }

        private void HandleShiftClick()
        {
            if (shiftindicator)
            {
                shiftindicator = false;
            }
            else
            {
                shiftindicator = true;
            }
        }

        /// <summary>
        /// Every key handler follows these three steps; only the string differs. Here Btn1 sends
        /// "1" with no shift or return prefix applied.
        /// </summary>
        private void Btn1_Click(object sender, EventArgs e)
        {
            pvtKeyboardKeyPressed = "1";
            KeyboardEventArgsNumbersAdv myOtherEvent = new KeyboardEventArgsNumbersAdv(pvtKeyboardKeyPressed);
            OnUserKeyPressed(myOtherEvent);
        }

        private void Btn2_Click(object sender, EventArgs e)
        {
            pvtKeyboardKeyPressed = "2";
            KeyboardEventArgsNumbersAdv myOtherEvent = new KeyboardEventArgsNumbersAdv(pvtKeyboardKeyPressed);
            OnUserKeyPressed(myOtherEvent);
        }

        private void Btn3_Click(object sender, EventArgs e)
        {
            pvtKeyboardKeyPressed = "3";
            KeyboardEventArgsNumbersAdv myOtherEvent = new KeyboardEventArgsNumbersAdv(pvtKeyboardKeyPressed);
            OnUserKeyPressed(myOtherEvent);
        }

        private void Btn4_Click(object sender, EventArgs e)
        {
            pvtKeyboardKeyPressed = "4";
            KeyboardEventArgsNumbersAdv myOtherEvent = new KeyboardEventArgsNumbersAdv(pvtKeyboardKeyPressed);
            OnUserKeyPressed(myOtherEvent);
        }

        private void Btn5_Click(object sender, EventArgs e)
        {
            pvtKeyboardKeyPressed = "5";
            KeyboardEventArgsNumbersAdv myOtherEvent = new KeyboardEventArgsNumbersAdv(pvtKeyboardKeyPressed);
            OnUserKeyPressed(myOtherEvent);
        }

        private void Btn6_Click(object sender, EventArgs e)
        {
            pvtKeyboardKeyPressed = "6";
            KeyboardEventArgsNumbersAdv myOtherEvent = new KeyboardEventArgsNumbersAdv(pvtKeyboardKeyPressed);
            OnUserKeyPressed(myOtherEvent);
        }

        private void Btn7_Click(object sender, EventArgs e)
        {
            pvtKeyboardKeyPressed = "7";
            KeyboardEventArgsNumbersAdv myOtherEvent = new KeyboardEventArgsNumbersAdv(pvtKeyboardKeyPressed);
            OnUserKeyPressed(myOtherEvent);
        }

        private void Btn8_Click(object sender, EventArgs e)
        {
            pvtKeyboardKeyPressed = "8";
            KeyboardEventArgsNumbersAdv myOtherEvent = new KeyboardEventArgsNumbersAdv(pvtKeyboardKeyPressed);
            OnUserKeyPressed(myOtherEvent);
        }

        private void Btn9_Click(object sender, EventArgs e)
        {
            pvtKeyboardKeyPressed = "9";
            KeyboardEventArgsNumbersAdv myOtherEvent = new KeyboardEventArgsNumbersAdv(pvtKeyboardKeyPressed);
            OnUserKeyPressed(myOtherEvent);
        }

        private void Btn0_Click(object sender, EventArgs e)
        {
            pvtKeyboardKeyPressed = "0";
            KeyboardEventArgsNumbersAdv myOtherEvent = new KeyboardEventArgsNumbersAdv(pvtKeyboardKeyPressed);
            OnUserKeyPressed(myOtherEvent);
        }

        /// <summary>
        /// Sends an action token instead of a character. It shares its first characters with the
        /// Clear token "actionbutton_clearall{ENTER}", so a receiver that compares by prefix must
        /// test the longer token first or both buttons will match as Delete.
        /// </summary>
        private void BtnDelete_Click(object sender, EventArgs e)
        {
            pvtKeyboardKeyPressed = "actionbutton_clear{ENTER}";
            KeyboardEventArgsNumbersAdv myOtherEvent = new KeyboardEventArgsNumbersAdv(pvtKeyboardKeyPressed);
            OnUserKeyPressed(myOtherEvent);
        }

        private void BtnBackspace_Click(object sender, EventArgs e)
        {
            // A braced token rather than a printable character, like "{ENTER}" from BtnEnter.
            pvtKeyboardKeyPressed = "{BACKSPACE}";
            KeyboardEventArgsNumbersAdv myOtherEvent = new KeyboardEventArgsNumbersAdv(pvtKeyboardKeyPressed);
            OnUserKeyPressed(myOtherEvent);
        }

        private void BtnEnter_Click(object sender, EventArgs e)
        {
            pvtKeyboardKeyPressed = "{ENTER}";
            KeyboardEventArgsNumbersAdv myOtherEvent = new KeyboardEventArgsNumbersAdv(pvtKeyboardKeyPressed);
            OnUserKeyPressed(myOtherEvent);
        }

        private void BtnComma_Click(object sender, EventArgs e)
        {
            pvtKeyboardKeyPressed = ",";
            KeyboardEventArgsNumbersAdv myOtherEvent = new KeyboardEventArgsNumbersAdv(pvtKeyboardKeyPressed);
            OnUserKeyPressed(myOtherEvent);
        }

        /// <summary>
        /// Both zeros travel in a single event, so one press adds "00" rather than two separate "0"
        /// keys.
        /// </summary>
        private void Btn00_Click(object sender, EventArgs e)
        {
            pvtKeyboardKeyPressed = "00";
            KeyboardEventArgsNumbersAdv myOtherEvent = new KeyboardEventArgsNumbersAdv(pvtKeyboardKeyPressed);
            OnUserKeyPressed(myOtherEvent);
        }

        /// <summary>
        /// The comma and two decimals go as one string; after "12", a receiver that appends text
        /// gets "12,00".
        /// </summary>
        private void BtnComma00_Click(object sender, EventArgs e)
        {
            pvtKeyboardKeyPressed = ",00";
            KeyboardEventArgsNumbersAdv myOtherEvent = new KeyboardEventArgsNumbersAdv(pvtKeyboardKeyPressed);
            OnUserKeyPressed(myOtherEvent);
        }

        private void buClear_Click(object sender, EventArgs e)
        {
            // Clear-all token; see the prefix note on BtnDelete_Click.
            pvtKeyboardKeyPressed = "actionbutton_clearall{ENTER}";
            KeyboardEventArgsNumbersAdv myOtherEvent = new KeyboardEventArgsNumbersAdv(pvtKeyboardKeyPressed);
            OnUserKeyPressed(myOtherEvent);
        }

        private void buKnapUsr1_Click(object sender, EventArgs e)
        {
            // The button captioned "-" sends a literal minus sign, with no shift prefix.
            pvtKeyboardKeyPressed = "-";
            KeyboardEventArgsNumbersAdv myOtherEvent = new KeyboardEventArgsNumbersAdv(pvtKeyboardKeyPressed);
            OnUserKeyPressed(myOtherEvent);
        }
    }
}
