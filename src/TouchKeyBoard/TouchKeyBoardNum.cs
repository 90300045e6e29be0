/*
 * Turns taps on a numeric touch keypad into key strings for a host form. Each key's Click handler,
 * wired in the designer part, stores its key string in pvtKeyboardKeyPressed, wraps it in
 * KeyboardEventArgs and raises UserKeyPressed through OnUserKeyPressed, so a listener receives one
 * string per tap. A shift flag, toggled by one key, is mirrored by the visibility of a small
 * picture on the keypad and is turned off whenever the keyboard language is set. The
 * KeyboardLanguage setter relabels the command keys with Danish or English text.
 */
using System.Windows.Forms;
using System;
using System.ComponentModel;
using System.Timers;
using Infragistics.Win.UltraWinEditors;

namespace TouchKeyBoard
{
    public partial class TouchKeyBoardNum : UserControl
    {
        /// <summary>
        /// Shift state. HandleShiftClick flips it and sets pictureBox1.Visible to match, and
        /// HandleShiftableKey reads it to decide on a "+" prefix.
        /// </summary>
        bool shiftindicator = false;
        bool capslockindicator = false;

        /// <summary>
        /// Each key handler overwrites this just before raising UserKeyPressed, so after a tap it
        /// holds the string that was sent.
        /// </summary>
        string pvtKeyboardKeyPressed = "";
        /// <summary>
        /// Defaults to DK, but the designer gives the command keys English captions and the
        /// constructor does not call the setter, so the Danish captions appear only once
        /// KeyboardLanguage is assigned.
        /// </summary>
        LanguageKeyBoard pvtKeyboardType = LanguageKeyBoard.DK;

        public TouchKeyBoardNum()
        {
            InitializeComponent();
        }

        public LanguageKeyBoard KeyboardLanguage
        {
            set
            {
                pvtKeyboardType = value;
                // If shift is on, HandleShiftClick turns it off and hides the picture, so every
                // language change leaves shift off.
                if (shiftindicator)
                    HandleShiftClick();
                // Only DK and US relabel keys. Any other value is stored, but the captions stay as
                // they were.
                if (pvtKeyboardType == LanguageKeyBoard.DK)
                {
                    bu1.Text = "7";
                    bu5.Text = "Slet alt";
                    bu10.Text = "Søg";
                    bu15.Text = "Slet";
                    bu20.Text = "Nulstil";
                    bu25.Text = "Tilbage";
                    bu30.Text = "Enter";
                }
                else if (pvtKeyboardType == LanguageKeyBoard.US)
                {
                    bu1.Text = "7";
                    bu5.Text = "Clear All";
                    bu10.Text = "Search";
                    bu15.Text = "Delete";
                    bu20.Text = "Clear";
                    bu25.Text = "Backspace";
                    bu30.Text = "Return";
                }
            }
            get { return pvtKeyboardType; }
        }

        #region User Keys Defenition

        /// <summary>
        /// Send when mouse has clicked key on keuboard.
        /// </summary>
        [Category("Mouse"),
        Description("Return value of mouseclicked key")]
        public event KeyboardDelegate UserKeyPressed;

        /// <summary>
        /// With no subscriber the null check drops the tap silently. Derived controls can override
        /// this to change or extend how key strings are delivered.
        /// </summary>
        protected virtual void OnUserKeyPressed(KeyboardEventArgs e)
        {
            if (UserKeyPressed != null)
                UserKeyPressed(this, e);
        }

        #endregion

        #region Fixed Keys

        /// <summary>
        /// Digit keys send the bare digit. The grid runs 7 8 9 on the top row, then 4 5 6, then 1 2
        /// 3, then 0 at the bottom left.
        /// </summary>
        private void bu1_Click(object sender, EventArgs e)
        {
                pvtKeyboardKeyPressed = "7";
                KeyboardEventArgs e1 = new KeyboardEventArgs(pvtKeyboardKeyPressed);
                OnUserKeyPressed(e1);
            
        }

        private void bu2_Click(object sender, EventArgs e)
        {
                pvtKeyboardKeyPressed = "8";
                KeyboardEventArgs e1 = new KeyboardEventArgs(pvtKeyboardKeyPressed);
                OnUserKeyPressed(e1);
            
        }

        private void bu3_Click(object sender, EventArgs e)
        {
                pvtKeyboardKeyPressed = "9";
                KeyboardEventArgs e1 = new KeyboardEventArgs(pvtKeyboardKeyPressed);
                OnUserKeyPressed(e1);
        
        }

        private void bu4_Click(object sender, EventArgs e)
        {
            
                // The plus sign is sent wrapped in braces, while "-" and "*" are sent bare. A
                // listener must therefore treat braced text as a key name and any other text as
                // literal characters.
                pvtKeyboardKeyPressed = "{+}";
                KeyboardEventArgs e1 = new KeyboardEventArgs(pvtKeyboardKeyPressed);
                OnUserKeyPressed(e1);
        
        }

        private void bu6_Click(object sender, EventArgs e)
        {
                pvtKeyboardKeyPressed = "4";
                KeyboardEventArgs e1 = new KeyboardEventArgs(pvtKeyboardKeyPressed);
                OnUserKeyPressed(e1);
            
        }

        private void bu7_Click(object sender, EventArgs e)
        {
                pvtKeyboardKeyPressed = "5";
                KeyboardEventArgs e1 = new KeyboardEventArgs(pvtKeyboardKeyPressed);
                OnUserKeyPressed(e1);
            
        }

        private void bu8_Click(object sender, EventArgs e)
        {
                pvtKeyboardKeyPressed = "6";
                KeyboardEventArgs e1 = new KeyboardEventArgs(pvtKeyboardKeyPressed);
                OnUserKeyPressed(e1);
            
        }

        private void bu9_Click(object sender, EventArgs e)
        {
           
                pvtKeyboardKeyPressed = "-";
                KeyboardEventArgs e1 = new KeyboardEventArgs(pvtKeyboardKeyPressed);
                OnUserKeyPressed(e1);
        
        }

        private void bu11_Click(object sender, EventArgs e)
        {
                pvtKeyboardKeyPressed = "1";
                KeyboardEventArgs e1 = new KeyboardEventArgs(pvtKeyboardKeyPressed);
                OnUserKeyPressed(e1);
            
        }

        private void bu12_Click(object sender, EventArgs e)
        {
                pvtKeyboardKeyPressed = "2";
                KeyboardEventArgs e1 = new KeyboardEventArgs(pvtKeyboardKeyPressed);
                OnUserKeyPressed(e1);
            
        }

        private void bu13_Click(object sender, EventArgs e)
        {
                pvtKeyboardKeyPressed = "3";
                KeyboardEventArgs e1 = new KeyboardEventArgs(pvtKeyboardKeyPressed);
                OnUserKeyPressed(e1);
            
        }

        private void bu14_Click(object sender, EventArgs e)
        {
            
                pvtKeyboardKeyPressed = "*";
                KeyboardEventArgs e1 = new KeyboardEventArgs(pvtKeyboardKeyPressed);
                OnUserKeyPressed(e1);
            
        }

        #region Enter , Keys

        private void bu15_Click(object sender, EventArgs e)
        {
            // Named keys such as Delete, Backspace and Enter use the same brace form as the plus
            // key.
            pvtKeyboardKeyPressed = "{DELETE}";
            KeyboardEventArgs e1 = new KeyboardEventArgs(pvtKeyboardKeyPressed);
            OnUserKeyPressed(e1);
        
        }

        #endregion

        /// <summary>
        /// With shift on, a key such as "5" becomes "+5". With shift off it is returned unchanged.
        /// The shift flag itself is not cleared here.
        /// </summary>
        string HandleShiftableKey(string theKey)
        {
            if (shiftindicator == true)
            {
                return @"+" + theKey;
            }
            else
            {
                return theKey;
            }
        }

        /// <summary>
        /// Toggles shift. Two calls in a row restore both the flag and the picture's visibility.
        /// </summary>
        void HandleShiftClick()
        {
            if (shiftindicator == true)
            {
                shiftindicator = false;
                pictureBox1.Visible = false;
            }
            else
            {
                shiftindicator = true;
                pictureBox1.Visible = true;
            }
        }

        private void bu21_Click(object sender, EventArgs e)
        {
            // This key only toggles shift and raises no UserKeyPressed event.
            HandleShiftClick();
        }

        private void bu17_Click(object sender, EventArgs e)
        {
                pvtKeyboardKeyPressed = ",";
                KeyboardEventArgs e1 = new KeyboardEventArgs(pvtKeyboardKeyPressed);
                OnUserKeyPressed(e1);
            
        }

        private void bu25_Click(object sender, EventArgs e)
        {
           
                pvtKeyboardKeyPressed = "{BACKSPACE}";
                KeyboardEventArgs e1 = new KeyboardEventArgs(pvtKeyboardKeyPressed);
                OnUserKeyPressed(e1);
            
        }

        private void bu30_Click(object sender, EventArgs e)
        {
           
                pvtKeyboardKeyPressed = "{ENTER}";
                KeyboardEventArgs e1 = new KeyboardEventArgs(pvtKeyboardKeyPressed);
                OnUserKeyPressed(e1);
            
        }

        private void bu18_Click(object sender, EventArgs e)
        {
           
                // Sends three characters as one event. Tapped after "12", the listener can produce
                // "12,00".
                pvtKeyboardKeyPressed = ",00";
                KeyboardEventArgs e1 = new KeyboardEventArgs(pvtKeyboardKeyPressed);
                OnUserKeyPressed(e1);
            
        }

        private void bu22_Click(object sender, EventArgs e)
        {
            // Text followed by the braced Enter name arrives as a single event, so the listener
            // gets the word and the Enter key together.
            pvtKeyboardKeyPressed = "OpenSkuffe{ENTER}";
                KeyboardEventArgs e1 = new KeyboardEventArgs(pvtKeyboardKeyPressed);
                OnUserKeyPressed(e1);
            
        }

        private void bu16_Click(object sender, EventArgs e)
        {
                // Same pattern as the other digit keys: store "0", wrap it, and raise the event.
                pvtKeyboardKeyPressed = "0";
                KeyboardEventArgs e1 = new KeyboardEventArgs(pvtKeyboardKeyPressed);
                OnUserKeyPressed(e1);
            
        }

        #endregion
    }
}
