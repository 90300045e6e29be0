/*
 * A touch numeric keypad control. Each button's Click handler stores a fixed key string in
 * pvtKeyboardKeyPressed, wraps it in KeyboardEventArgsBigMore and raises UserKeyPressedBig through
 * OnUserKeyPressed, so subscribers receive one string per press. Digits, comma and operators send
 * their literal text. Editing keys send braced tokens such as {DELETE}. Command buttons send a
 * word followed by {ENTER}. The KeyboardLanguage setter relabels some buttons, but no handler
 * reads the language, so the strings sent stay the same in every language.
 */
using Infragistics.Win;
using System;
using System.Windows.Forms;
using TouchKeyBoard.Properties;

namespace TouchKeyBoard
{
    //***************************************
    //**** NUMPAD BIG SPECIAL CONTROL
    //***************************************
    public partial class TouchKeyBoardNumBigMore : UserControl
    {
        #region events

        /// <summary>
        /// Category groups the event under Mouse in the designer's property grid, and Description
        /// is the help text shown there; the handler gets the pressed key string inside
        /// KeyboardEventArgsBigMore.
        /// </summary>
        [System.ComponentModel.Category("Mouse")]
        [System.ComponentModel.Description("Return value of mouseclicked key")]
        public event KeyboardDelegateBigMore UserKeyPressedBig;

        /// <summary>
        /// The null check is needed because an event with no subscribers is a null delegate, and
        /// invoking it would throw NullReferenceException; being virtual, a subclass can override
        /// this to filter or rewrite keys before they are raised.
        /// </summary>
        protected virtual void OnUserKeyPressed(KeyboardEventArgsBigMore e)
        {
            if (UserKeyPressedBig != null)
                UserKeyPressedBig(this, e);
        }
        #endregion

        #region Constructor
        /// <summary>
        /// Constructor
        /// </summary>
        public TouchKeyBoardNumBigMore()
        {
            // Creates every button and wires its Click handler; the KeyboardLanguage setter writes
            // to these buttons, so they exist only after this call.
            InitializeComponent();
        }

        #endregion


        #region variables
        /// <summary>
        /// Toggled by HandleShiftClick; HandleShiftableKey and the KeyboardLanguage setter read it.
        /// </summary>
        private Boolean shiftindicator = false;
        private Boolean capslockindicator = false;
        /// <summary>
        /// Toggled by HandleReturClick and read by HandleRetursalgKey.
        /// </summary>
        private Boolean returindicator = false;
        /// <summary>
        /// Holds the last key string sent; every handler overwrites it before raising the event.
        /// </summary>
        string pvtKeyboardKeyPressed = "";

        /// <summary>
        /// The field starts as DK but setting it here does not relabel anything, so the designer's
        /// English texts such as "Clear All" and "Search" stay until the property is assigned.
        /// </summary>
        private LanguageKeyBoardBigMore pvtKeyboardType = LanguageKeyBoardBigMore.DK;
        #endregion

        #region Properties


        /// <summary>
        /// The setter stores the language, resets shift, then relabels the command buttons; only DK
        /// and US have branches, so any other value leaves the current labels as they were.
        /// </summary>
        public LanguageKeyBoardBigMore KeyboardLanguage
        {
            get { return pvtKeyboardType; }
            set
            {
                pvtKeyboardType = value;
                // HandleShiftClick flips the flag, so calling it only when the flag is true always
                // leaves shift off after a language change.
                if (shiftindicator) HandleShiftClick();

                if (pvtKeyboardType == LanguageKeyBoardBigMore.DK)
                {
                    buKnap7.Text = "7";

                    buKnapClearAll.Text = "Slet alt";
                    buKnapSearch.Text = "Søg";
                    buKnapDelete.Text = "Delete";
                    buKnapBackspace.Text = "Backspace";
                    // Danish labels keep "Enter" here, while the US branch shows "Return"; both
                    // send {ENTER}.
                    buKnapEnter.Text = "Enter";


                }
                else if (pvtKeyboardType == LanguageKeyBoardBigMore.US)
                {
                    buKnap7.Text = "7";

                    buKnapClearAll.Text = "Clear All";
                    buKnapSearch.Text = "Search";
                    buKnapDelete.Text = "Delete";
                    buKnapBackspace.Text = "Backspace";
                    buKnapEnter.Text = "Return";
                }

            }
        }

        #endregion
        #region Helper Methods

        /// <summary>
        /// Prefixes "+" while shift is on, for example "7" becomes "+7"; otherwise the key is
        /// returned unchanged.
        /// </summary>
        private String HandleShiftableKey(String theKey)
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
        /// Same rule as HandleShiftableKey but driven by returindicator, for example "5" becomes
        /// "+5" while it is set.
        /// </summary>
        private String HandleRetursalgKey(String theKey)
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
        /// Flips returindicator on each call, so two calls restore the starting state.
        /// </summary>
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
        /// Flips shiftindicator on each call, so two calls restore the starting state.
        /// </summary>
        private void HandleShiftClick()
        {

            //Handle shift logic
            if (shiftindicator)
            {
                //Shift is down
                //set shift up
                shiftindicator = false;
            }
            else
            {
                //Shift is up
                //set shift down
                shiftindicator = true;
            }

        }

        #endregion Helper Methods

        /// <summary>
        /// Sends the command token "OpenSkuffe{ENTER}" as one string in one event.
        /// </summary>
        private void bu22_Click(object sender, EventArgs e)
        {
            pvtKeyboardKeyPressed = "OpenSkuffe{ENTER}";
            KeyboardEventArgsBigMore a = new KeyboardEventArgsBigMore(pvtKeyboardKeyPressed);
            OnUserKeyPressed(a);
        }

        /// <summary>
        /// Digit handlers send the literal digit without passing it through HandleShiftableKey, so
        /// the shift flag never changes what they send.
        /// </summary>
        private void buKnap1_Click(object sender, EventArgs e)
        {
            pvtKeyboardKeyPressed = "1";

            KeyboardEventArgsBigMore a = new KeyboardEventArgsBigMore(pvtKeyboardKeyPressed);
            OnUserKeyPressed(a);
        }

        private void buKnap2_Click(object sender, EventArgs e)
        {
            pvtKeyboardKeyPressed = "2";

            KeyboardEventArgsBigMore a = new KeyboardEventArgsBigMore(pvtKeyboardKeyPressed);
            OnUserKeyPressed(a);
        }

        private void buKnap3_Click(object sender, EventArgs e)
        {
            pvtKeyboardKeyPressed = "3";

            KeyboardEventArgsBigMore a = new KeyboardEventArgsBigMore(pvtKeyboardKeyPressed);
            OnUserKeyPressed(a);
        }

        private void buKnap4_Click(object sender, EventArgs e)
        {
            pvtKeyboardKeyPressed = "4";

            KeyboardEventArgsBigMore a = new KeyboardEventArgsBigMore(pvtKeyboardKeyPressed);
            OnUserKeyPressed(a);
        }

        private void buKnap5_Click(object sender, EventArgs e)
        {
            pvtKeyboardKeyPressed = "5";

            KeyboardEventArgsBigMore a = new KeyboardEventArgsBigMore(pvtKeyboardKeyPressed);
            OnUserKeyPressed(a);
        }

        private void buKnap6_Click(object sender, EventArgs e)
        {
            pvtKeyboardKeyPressed = "6";

            KeyboardEventArgsBigMore a = new KeyboardEventArgsBigMore(pvtKeyboardKeyPressed);
            OnUserKeyPressed(a);
        }

        private void buKnap7_Click(object sender, EventArgs e)
        {
            pvtKeyboardKeyPressed = "7";

            KeyboardEventArgsBigMore a = new KeyboardEventArgsBigMore(pvtKeyboardKeyPressed);
            OnUserKeyPressed(a);
        }

        private void buKnap8_Click(object sender, EventArgs e)
        {
            pvtKeyboardKeyPressed = "8";

            KeyboardEventArgsBigMore a = new KeyboardEventArgsBigMore(pvtKeyboardKeyPressed);
            OnUserKeyPressed(a);
        }

        private void buKnap9_Click(object sender, EventArgs e)
        {
            pvtKeyboardKeyPressed = "9";

            KeyboardEventArgsBigMore a = new KeyboardEventArgsBigMore(pvtKeyboardKeyPressed);
            OnUserKeyPressed(a);
        }

        private void buKnap0_Click(object sender, EventArgs e)
        {
            pvtKeyboardKeyPressed = "0";

            KeyboardEventArgsBigMore a = new KeyboardEventArgsBigMore(pvtKeyboardKeyPressed);
            OnUserKeyPressed(a);
        }

        /// <summary>
        /// Sends "00" as one two-character string in a single event, not as two "0" presses.
        /// </summary>
        private void buKnap00_Click(object sender, EventArgs e)
        {
            pvtKeyboardKeyPressed = "00";

            KeyboardEventArgsBigMore a = new KeyboardEventArgsBigMore(pvtKeyboardKeyPressed);
            OnUserKeyPressed(a);
        }
        /// <summary>
        /// Sends comma and two zeros together as ",00", for example so a subscriber appending to
        /// "12" gets "12,00".
        /// </summary>
        private void buKnapKomma00_Click(object sender, EventArgs e)
        {
            pvtKeyboardKeyPressed = ",00";

            KeyboardEventArgsBigMore a = new KeyboardEventArgsBigMore(pvtKeyboardKeyPressed);
            OnUserKeyPressed(a);
        }

        private void buKnapKomma_Click(object sender, EventArgs e)
        {
            pvtKeyboardKeyPressed = ",";

            KeyboardEventArgsBigMore a = new KeyboardEventArgsBigMore(pvtKeyboardKeyPressed);
            OnUserKeyPressed(a);
        }

        private void buKnapGange_Click(object sender, EventArgs e)
        {
            pvtKeyboardKeyPressed = "*";

            KeyboardEventArgsBigMore a = new KeyboardEventArgsBigMore(pvtKeyboardKeyPressed);
            OnUserKeyPressed(a);
        }

        /// <summary>
        /// Although named Divider, this button has no Text (its face is an image resource) and
        /// sends the command token KnapUsrMore1 rather than "/".
        /// </summary>
        private void buKnapDivider_Click(object sender, EventArgs e)
        {

            pvtKeyboardKeyPressed = "KnapUsrMore1{ENTER}";


            KeyboardEventArgsBigMore a = new KeyboardEventArgsBigMore(pvtKeyboardKeyPressed);
            OnUserKeyPressed(a);
        }

        private void buKnapMinus_Click(object sender, EventArgs e)
        {
            pvtKeyboardKeyPressed = "-";

            KeyboardEventArgsBigMore a = new KeyboardEventArgsBigMore(pvtKeyboardKeyPressed);
            OnUserKeyPressed(a);
        }

        /// <summary>
        /// Like Divider, the Plus button shows an image and sends the command token KnapUsrMore2,
        /// not "+".
        /// </summary>
        private void buKnapPlus_Click(object sender, EventArgs e)
        {
            pvtKeyboardKeyPressed = "KnapUsrMore2{ENTER}";

            KeyboardEventArgsBigMore a = new KeyboardEventArgsBigMore(pvtKeyboardKeyPressed);
            OnUserKeyPressed(a);
        }

        /// <summary>
        /// Enter, Backspace and Delete send braced tokens, which lets a subscriber tell them apart
        /// from typed characters.
        /// </summary>
        private void buKnapEnter_Click(object sender, EventArgs e)
        {
            pvtKeyboardKeyPressed = "{ENTER}";

            KeyboardEventArgsBigMore a = new KeyboardEventArgsBigMore(pvtKeyboardKeyPressed);
            OnUserKeyPressed(a);
        }

        private void buKnapBackspace_Click(object sender, EventArgs e)
        {
            pvtKeyboardKeyPressed = "{BACKSPACE}";

            KeyboardEventArgsBigMore a = new KeyboardEventArgsBigMore(pvtKeyboardKeyPressed);
            OnUserKeyPressed(a);
        }

        private void buKnapDelete_Click(object sender, EventArgs e)
        {
            pvtKeyboardKeyPressed = "{DELETE}";

            KeyboardEventArgsBigMore a = new KeyboardEventArgsBigMore(pvtKeyboardKeyPressed);
            OnUserKeyPressed(a);
        }

        /// <summary>
        /// Sends the fixed token "ClearAll{ENTER}" whatever the button's language label says.
        /// </summary>
        private void buKnapClearAll_Click(object sender, EventArgs e)
        {
            pvtKeyboardKeyPressed = "ClearAll{ENTER}";


            KeyboardEventArgsBigMore a = new KeyboardEventArgsBigMore(pvtKeyboardKeyPressed);
            OnUserKeyPressed(a);
        }

        /// <summary>
        /// Sends "Search{ENTER}" even when the label reads "Søg".
        /// </summary>
        private void buKnapSearch_Click(object sender, EventArgs e)
        {
            pvtKeyboardKeyPressed = "Search{ENTER}";


            KeyboardEventArgsBigMore a = new KeyboardEventArgsBigMore(pvtKeyboardKeyPressed);
            OnUserKeyPressed(a);
        }

        /// <summary>
        /// Completes the numbered command series: Divider sends 1, Plus 2, Usr1 through Usr4 send 3
        /// to 6, and this button sends 7.
        /// </summary>
        private void buReturItem_Click(object sender, EventArgs e)
        {
            pvtKeyboardKeyPressed = "KnapUsrMore7{ENTER}";

            KeyboardEventArgsBigMore a = new KeyboardEventArgsBigMore(pvtKeyboardKeyPressed);
            OnUserKeyPressed(a);
        }
        /// <summary>
        /// Usr1 through Usr4 each send one fixed KnapUsrMore token; the public button fields let a
        /// host change their face, not the string sent.
        /// </summary>
        private void buKnapUsr1_Click(object sender, EventArgs e)
        {
            pvtKeyboardKeyPressed = "KnapUsrMore3{ENTER}";

            KeyboardEventArgsBigMore a = new KeyboardEventArgsBigMore(pvtKeyboardKeyPressed);
            OnUserKeyPressed(a);
        }

        private void buKnapUsr2_Click(object sender, EventArgs e)
        {
            pvtKeyboardKeyPressed = "KnapUsrMore4{ENTER}";

            KeyboardEventArgsBigMore a = new KeyboardEventArgsBigMore(pvtKeyboardKeyPressed);
            OnUserKeyPressed(a);
        }

        private void buKnapUsr3_Click(object sender, EventArgs e)
        {
            pvtKeyboardKeyPressed = "KnapUsrMore5{ENTER}";

            KeyboardEventArgsBigMore a = new KeyboardEventArgsBigMore(pvtKeyboardKeyPressed);
            OnUserKeyPressed(a);
        }

        private void buKnapUsr4_Click(object sender, EventArgs e)
        {
            pvtKeyboardKeyPressed = "KnapUsrMore6{ENTER}";

            KeyboardEventArgsBigMore a = new KeyboardEventArgsBigMore(pvtKeyboardKeyPressed);
            OnUserKeyPressed(a);
        }
    }
}
