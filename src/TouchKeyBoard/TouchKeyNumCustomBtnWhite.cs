/*
 * Numeric touch keypad control that turns each button press into a fixed string and passes it to
 * the host through the UserKeyPressedNumCustomBtn event. Every click handler follows the same
 * path: it writes its string into pvtKeyboardKeyPressed, wraps it in a
 * KeyboardEventArgsNumCustomBtn and calls OnUserKeyPressed. The public properties relabel the
 * control buttons for a language, show or hide the optional buttons and set the two custom
 * captions. Before applying its value, each property setter flips the shift flag back off if it is
 * on. The constructor must run InitializeComponent first, because every setter and handler uses
 * the button fields it creates.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;



namespace TouchKeyBoard
{
    public partial class TouchKeyNumCustomBtnWhite : UserControl
    {
        #region protected members
        /// <summary>
        /// Shift state that HandleShiftClick toggles and HandleShiftableKey reads.
        /// </summary>
        private bool shiftindicator = false;
        /// <summary>
        /// Flag that HandleReturClick toggles and HandleRetursalgKey reads; no other member changes
        /// it.
        /// </summary>
        private bool returindicator = false;
        /// <summary>
        /// Holds only the most recent press, because every click handler overwrites it before
        /// raising the event.
        /// </summary>
        private string pvtKeyboardKeyPressed = "";
        /// <summary>
        /// Defaults to DK, but no labels change until the KeyboardLanguage setter runs, so until
        /// then the designer texts show ("C", "Delete", "Enter").
        /// </summary>
        private LanguageNumbers pvtKeyboardType = LanguageNumbers.DK;
        private bool pvtShowClearAll = true;
        private bool pvtShowEnterBtn = true;
        private bool pvtShow00Btn = true;
        private bool pvtShowComma00Btn = true;
        private bool pvtShowCustomBtn01 = true;
        /// <summary>
        /// Starts empty while the button shows the designer caption "01", so the getter returns ""
        /// until TextCustomBtn01 is assigned.
        /// </summary>
        private string pvtTextCustomBtn01 = "";
        private bool pvtShowCustomBtn02 = true;
        private string pvtTextCustomBtn02 = "";

        #endregion

        #region public properties

        public LanguageNumbers KeyboardLanguage
        {
            get { return pvtKeyboardType; }
            // Stores the language first and clears shift, then relabels; any value other than DK
            // or US is stored but leaves the current labels unchanged.
            set
            {
                this.pvtKeyboardType = value;
                if (shiftindicator)
                    HandleShiftClick();

                if (pvtKeyboardType == LanguageNumbers.DK)
                {
                    this.BtnClearAll.Text = "Slet alt";
                    this.BtnDelete.Text = "Slet";
                    this.BtnBackspace.Text = "Backspace";
                    this.BtnEnter.Text = "Enter";
                }
                else if (pvtKeyboardType == LanguageNumbers.US)
                {
                    this.BtnClearAll.Text = "Clear all";
                    this.BtnDelete.Text = "Delete";
                    this.BtnBackspace.Text = "Backspace";
                    this.BtnEnter.Text = "Return";
                }

            }
        }

        /// <summary>
        /// The Show properties change Visible only; buttons have fixed designer locations, so
        /// hiding one leaves a gap and no other button moves.
        /// </summary>
        public bool ShowClearAll
        {
            get { return pvtShowClearAll; }
            set
            {
                pvtShowClearAll = value;
                if (shiftindicator)
                    HandleShiftClick();
                this.BtnClearAll.Visible = pvtShowClearAll;
            }
        }

        public bool Show_Enter_Button
        {
            get { return pvtShowEnterBtn; }
            set
            {
                this.pvtShowEnterBtn = value;
                if (shiftindicator)
                    HandleShiftClick();
                this.BtnEnter.Visible = pvtShowEnterBtn;
            }
        }

        public bool Show_00_Button
        {
            get { return pvtShow00Btn; }
            set
            {
                this.pvtShow00Btn = value;
                if (shiftindicator)
                    HandleShiftClick();
                this.Btn00.Visible = pvtShow00Btn;
            }
        }

        public bool Show_Comma00_Button
        {
            get { return pvtShowComma00Btn; }
            set
            {
                this.pvtShowComma00Btn = value;
                if (shiftindicator)
                    HandleShiftClick();
                this.BtnComma00.Visible = pvtShowComma00Btn;
            }
        }

        public bool ShowCustomBtn01
        {
            get { return pvtShowCustomBtn01; }
            set
            {
                this.pvtShowCustomBtn01 = value;
                if (shiftindicator)
                    HandleShiftClick();
                this.BtnCustomBtn01.Visible = pvtShowCustomBtn01;
            }
        }


        public string TextCustomBtn01
        {
            get { return pvtTextCustomBtn01; }
            // Changes only the caption; the click still sends "actionbutton_custombtn01{ENTER}"
            // whatever text is shown.
            set
            {
                this.pvtTextCustomBtn01 = value;
                if (shiftindicator)
                    HandleShiftClick();
                this.BtnCustomBtn01.Text = pvtTextCustomBtn01;
            }
        }

        public bool ShowCustomBtn02
        {
            get { return pvtShowCustomBtn02; }
            set
            {
                this.pvtShowCustomBtn02 = value;
                if (shiftindicator)
                    HandleShiftClick();
                this.BtnCustomBtn02.Visible = pvtShowCustomBtn02;
            }
        }


        public string TextCustomBtn02
        {
            get { return pvtTextCustomBtn02; }
            // Same as TextCustomBtn01: the caption changes, but the sent string stays
            // "actionbutton_custombtn02{ENTER}".
            set
            {
                this.pvtTextCustomBtn02 = value;
                if (shiftindicator)
                    HandleShiftClick();
                this.BtnCustomBtn02.Text = pvtTextCustomBtn02;
            }
        }
        #endregion

        /// <summary>
        /// InitializeComponent creates all nineteen buttons and wires each Click to its handler
        /// below; no language or caption property is applied here.
        /// </summary>
        public TouchKeyNumCustomBtnWhite()
        {
            InitializeComponent();
        }

        #region Event Handling
        [Category("Mouse"), Description("Return value of mouseclicked key")]
        public event KeyboardDelegateNumCustomBtn UserKeyPressedNumCustomBtn;

        /// <summary>
        /// The event is raised only when a handler is attached; with none, the press is dropped,
        /// and the stored key string is still overwritten.
        /// </summary>
        protected virtual void OnUserKeyPressed(KeyboardEventArgsNumCustomBtn e)
        {
            if (UserKeyPressedNumCustomBtn != null)
                UserKeyPressedNumCustomBtn(this,e);
        }
        #endregion

        #region click handling functions

        /// <summary>
        /// Prefixes "+" while shift is on, so "5" becomes "+5"; with shift off the key is returned
        /// as given.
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
        /// Same prefixing as HandleShiftableKey but driven by returindicator, so "7" becomes "+7"
        /// while that flag is set.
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
        private void HandleReturClick()
        {
            if (returindicator)
            {
                returindicator = false;
            }
            else
            {
                returindicator = true;
            }
        }
        /// <summary>
        /// Property setters call this only when shiftindicator is true, so from there it always
        /// sets the flag to false.
        /// </summary>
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


        #region click events

        /// <summary>
        /// Each digit handler sends its digit as a one-character string, for example "1", with no
        /// shift or retur prefix applied.
        /// </summary>
        private void Btn1_Click(object sender, EventArgs e)
        {
            pvtKeyboardKeyPressed = "1";
            KeyboardEventArgsNumCustomBtn eArgs = new KeyboardEventArgsNumCustomBtn(pvtKeyboardKeyPressed);
            OnUserKeyPressed(eArgs);
        }

        private void Btn2_Click(object sender, EventArgs e)
        {
            pvtKeyboardKeyPressed = "2";
            KeyboardEventArgsNumCustomBtn eArgs = new KeyboardEventArgsNumCustomBtn(pvtKeyboardKeyPressed);
            OnUserKeyPressed(eArgs);
        }

        private void Btn3_Click(object sender, EventArgs e)
        {
            pvtKeyboardKeyPressed = "3";
            KeyboardEventArgsNumCustomBtn eArgs = new KeyboardEventArgsNumCustomBtn(pvtKeyboardKeyPressed);
            OnUserKeyPressed(eArgs);
        }

        private void Btn4_Click(object sender, EventArgs e)
        {
            pvtKeyboardKeyPressed = "4";
            KeyboardEventArgsNumCustomBtn eArgs = new KeyboardEventArgsNumCustomBtn(pvtKeyboardKeyPressed);
            OnUserKeyPressed(eArgs);
        }

        private void Btn5_Click(object sender, EventArgs e)
        {
            pvtKeyboardKeyPressed = "5";
            KeyboardEventArgsNumCustomBtn eArgs = new KeyboardEventArgsNumCustomBtn(pvtKeyboardKeyPressed);
            OnUserKeyPressed(eArgs);
        }

        private void Btn6_Click(object sender, EventArgs e)
        {
            pvtKeyboardKeyPressed = "6";
            KeyboardEventArgsNumCustomBtn eArgs = new KeyboardEventArgsNumCustomBtn(pvtKeyboardKeyPressed);
            OnUserKeyPressed(eArgs);
        }

        private void Btn7_Click(object sender, EventArgs e)
        {
            pvtKeyboardKeyPressed = "7";
            KeyboardEventArgsNumCustomBtn eArgs = new KeyboardEventArgsNumCustomBtn(pvtKeyboardKeyPressed);
            OnUserKeyPressed(eArgs);
        }

        private void Btn8_Click(object sender, EventArgs e)
        {
            pvtKeyboardKeyPressed = "8";
            KeyboardEventArgsNumCustomBtn eArgs = new KeyboardEventArgsNumCustomBtn(pvtKeyboardKeyPressed);
            OnUserKeyPressed(eArgs);
        }

        private void Btn9_Click(object sender, EventArgs e)
        {
            pvtKeyboardKeyPressed = "9";
            KeyboardEventArgsNumCustomBtn eArgs = new KeyboardEventArgsNumCustomBtn(pvtKeyboardKeyPressed);
            OnUserKeyPressed(eArgs);
        }

        private void Btn0_Click(object sender, EventArgs e)
        {
            pvtKeyboardKeyPressed = "0";
            KeyboardEventArgsNumCustomBtn eArgs = new KeyboardEventArgsNumCustomBtn(pvtKeyboardKeyPressed);
            OnUserKeyPressed(eArgs);
        }

        /// <summary>
        /// Action buttons send a name with "{ENTER}" appended, here "actionbutton_clearall{ENTER}",
        /// so a listener must match the whole string to tell them apart.
        /// </summary>
        private void BtnClearAll_Click(object sender, EventArgs e)
        {
            this.pvtKeyboardKeyPressed = "actionbutton_clearall" + "{ENTER}";
            KeyboardEventArgsNumCustomBtn eArgs = new KeyboardEventArgsNumCustomBtn(pvtKeyboardKeyPressed);
            OnUserKeyPressed(eArgs);
        }

        private void BtnCustomBtn01_Click(object sender, EventArgs e)
        {
            this.pvtKeyboardKeyPressed = "actionbutton_custombtn01" + "{ENTER}";
            KeyboardEventArgsNumCustomBtn eArgs = new KeyboardEventArgsNumCustomBtn(pvtKeyboardKeyPressed);
            OnUserKeyPressed(eArgs);
        }

        private void BtnCustomBtn02_Click(object sender, EventArgs e)
        {
            this.pvtKeyboardKeyPressed = "actionbutton_custombtn02" + "{ENTER}";
            KeyboardEventArgsNumCustomBtn eArgs = new KeyboardEventArgsNumCustomBtn(pvtKeyboardKeyPressed);
            OnUserKeyPressed(eArgs);
        }



        /// <summary>
        /// Sends "actionbutton_clear{ENTER}", which differs from the clear-all string, so listeners
        /// can separate Delete from C.
        /// </summary>
        private void BtnDelete_Click(object sender, EventArgs e)
        {
            this.pvtKeyboardKeyPressed = "actionbutton_clear" + "{ENTER}";
            KeyboardEventArgsNumCustomBtn eArgs = new KeyboardEventArgsNumCustomBtn(pvtKeyboardKeyPressed);
            OnUserKeyPressed(eArgs);
        }

        /// <summary>
        /// Sends the token "{BACKSPACE}" rather than a character; what it does depends on the
        /// listener.
        /// </summary>
        private void BtnBackspace_Click(object sender, EventArgs e)
        {
            pvtKeyboardKeyPressed = "{BACKSPACE}";
            KeyboardEventArgsNumCustomBtn eArgs = new KeyboardEventArgsNumCustomBtn(pvtKeyboardKeyPressed);
            OnUserKeyPressed(eArgs);
        }

        /// <summary>
        /// Sends "{ENTER}" alone, the same suffix the action buttons append to their names.
        /// </summary>
        private void BtnEnter_Click(object sender, EventArgs e)
        {
            pvtKeyboardKeyPressed = "{ENTER}";
            KeyboardEventArgsNumCustomBtn eArgs = new KeyboardEventArgsNumCustomBtn(pvtKeyboardKeyPressed);
            OnUserKeyPressed(eArgs);
        }

        /// <summary>
        /// Sends a literal "," whatever KeyboardLanguage is set to; the language setting changes
        /// labels only.
        /// </summary>
        private void BtnComma_Click(object sender, EventArgs e)
        {
            pvtKeyboardKeyPressed = ",";
            KeyboardEventArgsNumCustomBtn eArgs = new KeyboardEventArgsNumCustomBtn(pvtKeyboardKeyPressed);
            OnUserKeyPressed(eArgs);
        }
        /// <summary>
        /// Sends "00" as one two-character string in a single event, not as two separate "0"
        /// presses.
        /// </summary>
        private void Btn00_Click(object sender, EventArgs e)
        {
            pvtKeyboardKeyPressed = "00";
            KeyboardEventArgsNumCustomBtn eArgs = new KeyboardEventArgsNumCustomBtn(pvtKeyboardKeyPressed);
            OnUserKeyPressed(eArgs);
        }

        /// <summary>
        /// Sends ",00" in one event, combining the comma and two zeros as a single key string.
        /// </summary>
        private void BtnComma00_Click(object sender, EventArgs e)
        {
            pvtKeyboardKeyPressed = ",00";
            KeyboardEventArgsNumCustomBtn eArgs = new KeyboardEventArgsNumCustomBtn(pvtKeyboardKeyPressed);
            OnUserKeyPressed(eArgs);
        }

        #endregion





    }
}
