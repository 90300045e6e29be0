/*
 * A numeric touch keypad control: each of its 13 buttons has a Click handler that stores a fixed
 * key string in pvtKeyboardKeyPressed and raises UserKeyPressedNumbers with that string inside a
 * KeyboardEventArgsNumbers. Digit buttons send "0" to "9", while Backspace and Enter send the
 * brace-wrapped names "{BACKSPACE}" and "{ENTER}". The KeyboardLanguage setter relabels the
 * Delete, Backspace and Enter buttons for DK or US and turns shift off. The shift and return flags
 * change only through their toggle methods, and the two prefix helpers read them to put a leading
 * "+" on a key string.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace TouchKeyBoard
{
    public partial class TouchKeyNumbersWhite : UserControl
    {
        #region Internal variables
        // Internal private variables for shift and return
        private bool shiftindicator = false;
        /// <summary>
        /// Flipped by HandleReturClick; while true, HandleRetursalgKey puts "+" in front of any key
        /// it is given.
        /// </summary>
        private bool returindicator = false;

        #endregion
        // Internal private variable of what key the user last pressed
        // This variable is set after the touch keyboard is definitely updated with new content 
        // and then the UserKeyPressedNumbers event is thrown.
        private string pvtKeyboardKeyPressed = "";
 
        #region Contruction and properties

        /// <summary>
        /// InitializeComponent creates the buttons, so it must run before KeyboardLanguage is set,
        /// because the setter writes to their Text. Until that setter runs, the labels are the
        /// designer's ("Delete", "Backspace", "Enter"), not the DK ones that the field default
        /// suggests.
        /// </summary>
        public TouchKeyNumbersWhite()
        {
            InitializeComponent();
        }

        // Danish or US keyboard, default is Danish
        private LanguageNumbers pvtKeyboardType = LanguageNumbers.DK;

        // Danish or US keyboard (for public use where we reset all variables that are language specific)
        public LanguageNumbers KeyboardLanguage
        {
            get
            {
                return pvtKeyboardType;
            }
            set
            {
                pvtKeyboardType = value;

                // HandleShiftClick toggles, so it is called only when shift is on; this leaves
                // shift off after any language change.
                if (shiftindicator)
                    HandleShiftClick();

                // Only DK and US relabel the buttons; any other value is stored but leaves the
                // current labels as they are.
                if (pvtKeyboardType == LanguageNumbers.DK)
                {
                    BtnDelete.Text = "Slet";
                    BtnBackspace.Text = "Backspace";
                    BtnEnter.Text = "Enter";
                }
                else if (pvtKeyboardType == LanguageNumbers.US)
                {
                    BtnDelete.Text = "Delete";
                    BtnBackspace.Text = "Backspace";
                    BtnEnter.Text = "Return";
                }
            }
        }

        #endregion
        #region Events and event dispatchers
        /// <summary>
        /// These attributes group and describe the event in the designer's property window.
        /// </summary>
        [Category("Mouse")]
        [Description("Return value of mouseclicked key")]
        public event KeyboardDelegateNumbers UserKeyPressedNumbers;

        protected virtual void OnUserKeyPressed(KeyboardEventArgsNumbers e)
        {
            // With no subscribers the null-conditional call does nothing, so a key press is
            // silently dropped.
            UserKeyPressedNumbers?.Invoke(this, e);
        }

        #endregion
        #region Private methods
        // If shiftindicator is true, add the + sign to indicate that "SHIFT" buttons have been pressed
        private string HandleShiftableKey(string theKey)
        {
            // For example, "5" becomes "+5" while shift is on and stays "5" while it is off.
            if (shiftindicator)
            {
                return "+" + theKey;
            }
            else
            {
                return theKey;
            }
        }

        // If returindicator is true, add the + sign to the key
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

        // Toggles returindicator
        private void HandleReturClick()
        {
            // A plain toggle: each call flips the flag, so two calls restore the starting state.
            if (returindicator)
                returindicator = false;
            else
                returindicator = true;
        }

        // Toggles shiftindicator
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
        #endregion

        #region All buttons_click methods in the numeric keypad (13)
        /// <summary>
        /// Each handler sets the field before it raises the event, so pvtKeyboardKeyPressed already
        /// holds this key while subscribers run.
        /// </summary>
        private void Btn1_Click(object sender, EventArgs e)
        {
            pvtKeyboardKeyPressed = "1";
            var args = new KeyboardEventArgsNumbers(pvtKeyboardKeyPressed);
            OnUserKeyPressed(args);
        }

        private void Btn2_Click(object sender, EventArgs e)
        {
            pvtKeyboardKeyPressed = "2";
            var args = new KeyboardEventArgsNumbers(pvtKeyboardKeyPressed);
            OnUserKeyPressed(args);
        }

        private void Btn3_Click(object sender, EventArgs e)
        {
            pvtKeyboardKeyPressed = "3";
            var args = new KeyboardEventArgsNumbers(pvtKeyboardKeyPressed);
            OnUserKeyPressed(args);
        }

        private void Btn4_Click(object sender, EventArgs e)
        {
            pvtKeyboardKeyPressed = "4";
            var args = new KeyboardEventArgsNumbers(pvtKeyboardKeyPressed);
            OnUserKeyPressed(args);
        }

        private void Btn5_Click(object sender, EventArgs e)
        {
            pvtKeyboardKeyPressed = "5";
            var args = new KeyboardEventArgsNumbers(pvtKeyboardKeyPressed);
            OnUserKeyPressed(args);
        }

        private void Btn6_Click(object sender, EventArgs e)
        {
            pvtKeyboardKeyPressed = "6";
            var args = new KeyboardEventArgsNumbers(pvtKeyboardKeyPressed);
            OnUserKeyPressed(args);
        }

        private void Btn7_Click(object sender, EventArgs e)
        {
            pvtKeyboardKeyPressed = "7";
            var args = new KeyboardEventArgsNumbers(pvtKeyboardKeyPressed);
            OnUserKeyPressed(args);
        }

        private void Btn8_Click(object sender, EventArgs e)
        {
            pvtKeyboardKeyPressed = "8";
            var args = new KeyboardEventArgsNumbers(pvtKeyboardKeyPressed);
            OnUserKeyPressed(args);
        }

        private void Btn9_Click(object sender, EventArgs e)
        {
            pvtKeyboardKeyPressed = "9";
            var args = new KeyboardEventArgsNumbers(pvtKeyboardKeyPressed);
            OnUserKeyPressed(args);
        }

        private void Btn0_Click(object sender, EventArgs e)
        {
            pvtKeyboardKeyPressed = "0";
            var args = new KeyboardEventArgsNumbers(pvtKeyboardKeyPressed);
            OnUserKeyPressed(args);
        }

        private void BtnDelete_Click(object sender, EventArgs e)
        {
            // Delete sends one combined string, "actionbutton_clear{ENTER}", in a single event,
            // not two separate events, so a subscriber must match the whole string.
            pvtKeyboardKeyPressed = "actionbutton_clear" + "{ENTER}";
            var args = new KeyboardEventArgsNumbers(pvtKeyboardKeyPressed);
            OnUserKeyPressed(args);
        }

        private void BtnBackspace_Click(object sender, EventArgs e)
        {
            pvtKeyboardKeyPressed = "{BACKSPACE}";
            var args = new KeyboardEventArgsNumbers(pvtKeyboardKeyPressed);
            OnUserKeyPressed(args);
        }

        private void BtnEnter_Click(object sender, EventArgs e)
        {
            // This is the same "{ENTER}" that ends the Delete string, so a subscriber that only
            // checks whether a string ends with "{ENTER}" treats both buttons alike.
            pvtKeyboardKeyPressed = "{ENTER}";
            var args = new KeyboardEventArgsNumbers(pvtKeyboardKeyPressed);
            OnUserKeyPressed(args);
        }
        #endregion
    }
}
