/*
 * Builds a touch numeric keypad user control that turns button clicks into string events for its
 * host. Each button's Click handler writes a fixed key string into pvtKeyboardKeyPressed, wraps it
 * in a KeyboardEventArgsTal and raises UserKeyPressedTal through OnUserKeyPressed. Digits and
 * separators send their literal text. Enter, Back and Delete send braced tokens such as "{ENTER}",
 * and Clear sends the single string "ClearAll{ENTER}". The KeyboardLanguage property relabels the
 * Enter button and clears the shift flag. The constructor must run InitializeComponent first,
 * because every handler and the language setter touch the buttons it creates.
 */
#region

using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;

#endregion

namespace TouchKeyBoard
{
    public class TouchKeyBoardNumTal : System.Windows.Forms.UserControl
    {
        #region Class constructors, destructors etc.

        /// <summary>
        /// The button fields stay null until InitializeComponent assigns them, and the
        /// KeyboardLanguage setter writes to them, so this call has to come first.
        /// </summary>
        public TouchKeyBoardNumTal()
        {
            InitializeComponent();
        }

        #endregion

        #region Class fields, events, delegates, indicators etc.

        private Button buKnap0;
        private Button buKnapEnter;
        /// <summary>
        /// These buttons are public, so the hosting code can reach them directly; the other buttons
        /// are private.
        /// </summary>
        public Button buClear;
        public Button buKnapUsr1;
        public Button buKnap00;
        private Button buKnapKomma00;
        private Button buKnapKomma;
        private Button buKnap3;
        private Button buKnap2;
        private Button buKnap1;
        private Button buKnap6;
        private Button buKnap5;
        private Button buKnap4;
        private Button buKnap9;
        private Button buKnap8;
        private Button buKnap7;
        public Button buBackspace;
        public Button buDelete;

        #region LocalFields

        /// <summary>
        /// Shift state, read by HandleShiftableKey and flipped by HandleShiftClick.
        /// </summary>
        private Boolean shiftindicator = false;

        private Boolean capslockindicator = false;
        /// <summary>
        /// Second toggle flag, read by HandleRetursalgKey and flipped by HandleReturClick.
        /// </summary>
        private Boolean returindicator = false;
        /// <summary>
        /// Holds the text of the most recent key; each click handler overwrites it before raising
        /// the event.
        /// </summary>
        private string pvtKeyboardKeyPressed = "";
        /// <summary>
        /// Defaults to DK, which matches the "Enter" caption the designer sets, so no relabelling
        /// is needed at startup.
        /// </summary>
        private LanguageKeyBoardTal pvtKeyboardType = LanguageKeyBoardTal.DK;

        private System.ComponentModel.IContainer components = null;

        #endregion

        #region Eventhandlers

        public LanguageKeyBoardTal KeyboardLanguage
        {
            get { return pvtKeyboardType; }
            // After the new value is stored, shift is switched off when it was on, since
            // HandleShiftClick toggles it. DK gives the caption "Enter" and US gives "Return"; any
            // other value leaves the captions as they were. Only the caption changes, because the
            // Enter handler always sends "{ENTER}".
            set
            {
                pvtKeyboardType = value;
                if (shiftindicator) HandleShiftClick();
                if (pvtKeyboardType == LanguageKeyBoardTal.DK)
                {
                    this.buKnap7.Text="7";            
                    this.buKnapEnter.Text="Enter";
                }
                else if (pvtKeyboardType == LanguageKeyBoardTal.US)
                {
                    this.buKnap7.Text="7";
                    this.buKnapEnter.Text="Return";
                }
            }
        }

        /// <summary>
        /// These attributes place the event under "Mouse" in the designer's property grid, with the
        /// given description.
        /// </summary>
        [System.ComponentModel.Category("Mouse")]
        [System.ComponentModel.Description("Return value of mouseclicked key")]
        public event KeyboardDelegateTal UserKeyPressedTal;

        /// <summary>
        /// Raises the event on the calling thread. When nothing is subscribed the null check makes
        /// the key press a no-op.
        /// </summary>
        protected virtual void OnUserKeyPressed(KeyboardEventArgsTal e)
        {
            if (UserKeyPressedTal != null) UserKeyPressedTal(this, e);
        }

        #endregion

        #region Private methods

        /// <summary>
        /// Prefixes "+" while shift is on, so "5" becomes "+5"; with shift off the key passes
        /// through unchanged.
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
        /// Works like HandleShiftableKey but keys off returindicator, so "7" becomes "+7" while
        /// that flag is set.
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
        /// Flips returindicator; two calls in a row return it to its earlier value.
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
        /// Flips shift. The language setter calls it only when shift is on, so there it always
        /// turns shift off.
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

        #region eventmethodsMainLayout

        /// <summary>
        /// Every click handler follows this shape: set the key string, then raise the event with
        /// it.
        /// </summary>
        private void buKnap1_Click(object sender, EventArgs e)
        {
            pvtKeyboardKeyPressed = "1";

            KeyboardEventArgsTal args = new KeyboardEventArgsTal(pvtKeyboardKeyPressed);
            OnUserKeyPressed(args);
        }

        private void buKnap2_Click(object sender, EventArgs e)
        {
            pvtKeyboardKeyPressed = "2";

            KeyboardEventArgsTal args = new KeyboardEventArgsTal(pvtKeyboardKeyPressed);
            OnUserKeyPressed(args);
        }

        private void buKnap3_Click(object sender, EventArgs e)
        {
            pvtKeyboardKeyPressed = "3";

            KeyboardEventArgsTal args = new KeyboardEventArgsTal(pvtKeyboardKeyPressed);
            OnUserKeyPressed(args);
        }

        private void buKnap4_Click(object sender, EventArgs e)
        {
            pvtKeyboardKeyPressed = "4";

            KeyboardEventArgsTal args = new KeyboardEventArgsTal(pvtKeyboardKeyPressed);
            OnUserKeyPressed(args);
        }

        private void buKnap5_Click(object sender, EventArgs e)
        {
            pvtKeyboardKeyPressed = "5";

            KeyboardEventArgsTal args = new KeyboardEventArgsTal(pvtKeyboardKeyPressed);
            OnUserKeyPressed(args);
        }

        private void buKnap6_Click(object sender, EventArgs e)
        {
            pvtKeyboardKeyPressed = "6";

            KeyboardEventArgsTal args = new KeyboardEventArgsTal(pvtKeyboardKeyPressed);
            OnUserKeyPressed(args);
        }

        private void buKnap7_Click(object sender, EventArgs e)
        {
            pvtKeyboardKeyPressed = "7";

            KeyboardEventArgsTal args = new KeyboardEventArgsTal(pvtKeyboardKeyPressed);
            OnUserKeyPressed(args);
        }

        private void buKnap8_Click(object sender, EventArgs e)
        {
            pvtKeyboardKeyPressed = "8";

            KeyboardEventArgsTal args = new KeyboardEventArgsTal(pvtKeyboardKeyPressed);
            OnUserKeyPressed(args);
        }

        private void buKnap9_Click(object sender, EventArgs e)
        {
            pvtKeyboardKeyPressed = "9";

            KeyboardEventArgsTal args = new KeyboardEventArgsTal(pvtKeyboardKeyPressed);
            OnUserKeyPressed(args);
        }

        private void buKnap0_Click(object sender, EventArgs e)
        {
            pvtKeyboardKeyPressed = "0";

            KeyboardEventArgsTal args = new KeyboardEventArgsTal(pvtKeyboardKeyPressed);
            OnUserKeyPressed(args);
        }

        /// <summary>
        /// Sends "00" as one event, so the receiver gets two characters from a single press.
        /// </summary>
        private void buKnap00_Click(object sender, EventArgs e)
        {
            pvtKeyboardKeyPressed = "00";

            KeyboardEventArgsTal args = new KeyboardEventArgsTal(pvtKeyboardKeyPressed);
            OnUserKeyPressed(args);
        }

        /// <summary>
        /// Sends the comma and two zeros together, as one three-character string.
        /// </summary>
        private void buKnapKomma00_Click(object sender, EventArgs e)
        {
            pvtKeyboardKeyPressed = ",00";

            KeyboardEventArgsTal args = new KeyboardEventArgsTal(pvtKeyboardKeyPressed);
            OnUserKeyPressed(args);
        }

        private void buKnapKomma_Click(object sender, EventArgs e)
        {
            pvtKeyboardKeyPressed = ",";

            KeyboardEventArgsTal args = new KeyboardEventArgsTal(pvtKeyboardKeyPressed);
            OnUserKeyPressed(args);
        }

        /// <summary>
        /// The key sent is the same whether the caption reads "Enter" or "Return".
        /// </summary>
        private void buKnapEnter_Click(object sender, EventArgs e)
        {
            pvtKeyboardKeyPressed = "{ENTER}";

            KeyboardEventArgsTal args = new KeyboardEventArgsTal(pvtKeyboardKeyPressed);
            OnUserKeyPressed(args);
        }

        private void buBackspace_Click(object sender, EventArgs e)
        {
            pvtKeyboardKeyPressed = "{BACKSPACE}";

            KeyboardEventArgsTal args = new KeyboardEventArgsTal(pvtKeyboardKeyPressed);
            OnUserKeyPressed(args);
        }

        private void buDelete_Click(object sender, EventArgs e)
        {
            pvtKeyboardKeyPressed = "{DELETE}";

            KeyboardEventArgsTal args = new KeyboardEventArgsTal(pvtKeyboardKeyPressed);
            OnUserKeyPressed(args);
        }

        #endregion

        #region Eventmethodsxtra buttons

        /// <summary>
        /// This button's caption and its sent value are both "-".
        /// </summary>
        private void buKnapUsr1_Click(object sender, EventArgs e)
        {
            pvtKeyboardKeyPressed = "-";

            KeyboardEventArgsTal args = new KeyboardEventArgsTal(pvtKeyboardKeyPressed);
            OnUserKeyPressed(args);
        }

        private void buClear_Click(object sender, EventArgs e)
        {
            // The clear command and the Enter token arrive as one string, and the receiver has to
            // split or match it as a whole.
            pvtKeyboardKeyPressed = "ClearAll{ENTER}";

            KeyboardEventArgsTal args = new KeyboardEventArgsTal(pvtKeyboardKeyPressed);
            OnUserKeyPressed(args);
        }

        #endregion

        #endregion

        #region Methods created by Designer

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The designer creates no components here, so components stays null and only the base
            // disposal runs.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates and lays out the buttons between SuspendLayout and ResumeLayout, on a grid with
        /// roughly 67-pixel spacing. The 7-8-9 row is at y=3, then the 4-5-6 row, the 1-2-3 row,
        /// and a double-width 0 key. Every button has TabStop false, which keeps the keys out of
        /// the tab order. This method also wires each Click handler, so renaming a handler means
        /// updating the matching line here.
        /// </summary>
        private void InitializeComponent()
        {
            this.buKnap0 = new System.Windows.Forms.Button();
            this.buKnapEnter = new System.Windows.Forms.Button();
            this.buClear = new System.Windows.Forms.Button();
            this.buKnapUsr1 = new System.Windows.Forms.Button();
            this.buKnap00 = new System.Windows.Forms.Button();
            this.buKnapKomma00 = new System.Windows.Forms.Button();
            this.buKnapKomma = new System.Windows.Forms.Button();
            this.buKnap3 = new System.Windows.Forms.Button();
            this.buKnap2 = new System.Windows.Forms.Button();
            this.buKnap1 = new System.Windows.Forms.Button();
            this.buKnap6 = new System.Windows.Forms.Button();
            this.buKnap5 = new System.Windows.Forms.Button();
            this.buKnap4 = new System.Windows.Forms.Button();
            this.buKnap9 = new System.Windows.Forms.Button();
            this.buKnap8 = new System.Windows.Forms.Button();
            this.buKnap7 = new System.Windows.Forms.Button();
            this.buBackspace = new System.Windows.Forms.Button();
            this.buDelete = new System.Windows.Forms.Button();
            this.SuspendLayout();
            //
            // buKnap0
            //
            this.buKnap0.AccessibleRole = System.Windows.Forms.AccessibleRole.None;
            this.buKnap0.BackColor = System.Drawing.Color.Black;
            this.buKnap0.BackgroundImage = global::TouchKeyBoard.Properties.Resources.Key110;
            this.buKnap0.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.buKnap0.FlatAppearance.BorderSize = 0;
            this.buKnap0.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.buKnap0.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buKnap0.Location = new System.Drawing.Point(0, 206);
            this.buKnap0.Name = "buKnap0";
            this.buKnap0.Size = new System.Drawing.Size(140, 65);
            this.buKnap0.TabIndex = 73;
            this.buKnap0.TabStop = false;
            this.buKnap0.Text = "0";
            this.buKnap0.UseMnemonic = false;
            this.buKnap0.UseVisualStyleBackColor = false;
            this.buKnap0.Click += new System.EventHandler(this.buKnap0_Click);
            //
            // buKnapEnter
            //
            this.buKnapEnter.AccessibleRole = System.Windows.Forms.AccessibleRole.None;
            this.buKnapEnter.BackColor = System.Drawing.Color.Black;
            this.buKnapEnter.BackgroundImage = global::TouchKeyBoard.Properties.Resources.Key110;
            this.buKnapEnter.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.buKnapEnter.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.buKnapEnter.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buKnapEnter.Location = new System.Drawing.Point(134, 273);
            this.buKnapEnter.Name = "buKnapEnter";
            this.buKnapEnter.Size = new System.Drawing.Size(140, 65);
            this.buKnapEnter.TabIndex = 72;
            this.buKnapEnter.TabStop = false;
            this.buKnapEnter.Text = "Enter";
            this.buKnapEnter.UseMnemonic = false;
            this.buKnapEnter.UseVisualStyleBackColor = false;
            this.buKnapEnter.Click += new System.EventHandler(this.buKnapEnter_Click);
            //
            // buClear
            //
            this.buClear.AccessibleRole = System.Windows.Forms.AccessibleRole.None;
            this.buClear.BackColor = System.Drawing.Color.Black;
            this.buClear.BackgroundImage = global::TouchKeyBoard.Properties.Resources.Key55;
            this.buClear.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.buClear.FlatAppearance.BorderSize = 0;
            this.buClear.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.buClear.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buClear.Location = new System.Drawing.Point(205, 70);
            this.buClear.Name = "buClear";
            this.buClear.Size = new System.Drawing.Size(70, 70);
            this.buClear.TabIndex = 71;
            this.buClear.TabStop = false;
            this.buClear.Text = "Clear";
            this.buClear.UseMnemonic = false;
            this.buClear.UseVisualStyleBackColor = false;
            this.buClear.Click += new System.EventHandler(this.buClear_Click);
            //
            // buKnapUsr1
            //
            this.buKnapUsr1.AccessibleRole = System.Windows.Forms.AccessibleRole.None;
            this.buKnapUsr1.BackColor = System.Drawing.Color.Black;
            this.buKnapUsr1.BackgroundImage = global::TouchKeyBoard.Properties.Resources.Key55;
            this.buKnapUsr1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.buKnapUsr1.FlatAppearance.BorderSize = 0;
            this.buKnapUsr1.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.buKnapUsr1.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buKnapUsr1.Location = new System.Drawing.Point(205, 3);
            this.buKnapUsr1.Name = "buKnapUsr1";
            this.buKnapUsr1.Size = new System.Drawing.Size(70, 70);
            this.buKnapUsr1.TabIndex = 70;
            this.buKnapUsr1.TabStop = false;
            this.buKnapUsr1.Text = "-";
            this.buKnapUsr1.UseMnemonic = false;
            this.buKnapUsr1.UseVisualStyleBackColor = false;
            this.buKnapUsr1.Click += new System.EventHandler(this.buKnapUsr1_Click);
            //
            // buKnap00
            //
            this.buKnap00.AccessibleRole = System.Windows.Forms.AccessibleRole.None;
            this.buKnap00.BackColor = System.Drawing.Color.Black;
            this.buKnap00.BackgroundImage = global::TouchKeyBoard.Properties.Resources.Key55;
            this.buKnap00.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.buKnap00.FlatAppearance.BorderSize = 0;
            this.buKnap00.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.buKnap00.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buKnap00.Location = new System.Drawing.Point(4, 270);
            this.buKnap00.Name = "buKnap00";
            this.buKnap00.Size = new System.Drawing.Size(70, 70);
            this.buKnap00.TabIndex = 69;
            this.buKnap00.TabStop = false;
            this.buKnap00.Text = "00";
            this.buKnap00.UseMnemonic = false;
            this.buKnap00.UseVisualStyleBackColor = false;
            this.buKnap00.Click += new System.EventHandler(this.buKnap00_Click);
            //
            // buKnapKomma00
            //
            this.buKnapKomma00.AccessibleRole = System.Windows.Forms.AccessibleRole.None;
            this.buKnapKomma00.BackColor = System.Drawing.Color.Black;
            this.buKnapKomma00.BackgroundImage = global::TouchKeyBoard.Properties.Resources.Key55;
            this.buKnapKomma00.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.buKnapKomma00.FlatAppearance.BorderSize = 0;
            this.buKnapKomma00.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.buKnapKomma00.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buKnapKomma00.Location = new System.Drawing.Point(70, 270);
            this.buKnapKomma00.Name = "buKnapKomma00";
            this.buKnapKomma00.Size = new System.Drawing.Size(70, 70);
            this.buKnapKomma00.TabIndex = 67;
            this.buKnapKomma00.TabStop = false;
            this.buKnapKomma00.Text = ",00";
            this.buKnapKomma00.UseMnemonic = false;
            this.buKnapKomma00.UseVisualStyleBackColor = false;
            this.buKnapKomma00.Click += new System.EventHandler(this.buKnapKomma00_Click);
            //
            // buKnapKomma
            //
            this.buKnapKomma.AccessibleRole = System.Windows.Forms.AccessibleRole.None;
            this.buKnapKomma.BackColor = System.Drawing.Color.Black;
            this.buKnapKomma.BackgroundImage = global::TouchKeyBoard.Properties.Resources.Key55;
            this.buKnapKomma.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.buKnapKomma.FlatAppearance.BorderSize = 0;
            this.buKnapKomma.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.buKnapKomma.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buKnapKomma.Location = new System.Drawing.Point(137, 203);
            this.buKnapKomma.Name = "buKnapKomma";
            this.buKnapKomma.Size = new System.Drawing.Size(70, 70);
            this.buKnapKomma.TabIndex = 66;
            this.buKnapKomma.TabStop = false;
            this.buKnapKomma.Text = ",";
            this.buKnapKomma.UseMnemonic = false;
            this.buKnapKomma.UseVisualStyleBackColor = false;
            this.buKnapKomma.Click += new System.EventHandler(this.buKnapKomma_Click);
            //
            // buKnap3
            //
            this.buKnap3.AccessibleRole = System.Windows.Forms.AccessibleRole.None;
            this.buKnap3.BackColor = System.Drawing.Color.Black;
            this.buKnap3.BackgroundImage = global::TouchKeyBoard.Properties.Resources.Key55;
            this.buKnap3.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.buKnap3.FlatAppearance.BorderSize = 0;
            this.buKnap3.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.buKnap3.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buKnap3.Location = new System.Drawing.Point(137, 136);
            this.buKnap3.Name = "buKnap3";
            this.buKnap3.Size = new System.Drawing.Size(70, 70);
            this.buKnap3.TabIndex = 64;
            this.buKnap3.TabStop = false;
            this.buKnap3.Text = "3";
            this.buKnap3.UseMnemonic = false;
            this.buKnap3.UseVisualStyleBackColor = false;
            this.buKnap3.Click += new System.EventHandler(this.buKnap3_Click);
            //
            // buKnap2
            //
            this.buKnap2.AccessibleRole = System.Windows.Forms.AccessibleRole.None;
            this.buKnap2.BackColor = System.Drawing.Color.Black;
            this.buKnap2.BackgroundImage = global::TouchKeyBoard.Properties.Resources.Key55;
            this.buKnap2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.buKnap2.FlatAppearance.BorderSize = 0;
            this.buKnap2.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.buKnap2.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buKnap2.Location = new System.Drawing.Point(70, 136);
            this.buKnap2.Name = "buKnap2";
            this.buKnap2.Size = new System.Drawing.Size(70, 70);
            this.buKnap2.TabIndex = 63;
            this.buKnap2.TabStop = false;
            this.buKnap2.Text = "2";
            this.buKnap2.UseMnemonic = false;
            this.buKnap2.UseVisualStyleBackColor = false;
            this.buKnap2.Click += new System.EventHandler(this.buKnap2_Click);
            //
            // buKnap1
            //
            this.buKnap1.AccessibleRole = System.Windows.Forms.AccessibleRole.None;
            this.buKnap1.BackColor = System.Drawing.Color.Black;
            this.buKnap1.BackgroundImage = global::TouchKeyBoard.Properties.Resources.Key55;
            this.buKnap1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.buKnap1.FlatAppearance.BorderSize = 0;
            this.buKnap1.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.buKnap1.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buKnap1.Location = new System.Drawing.Point(3, 136);
            this.buKnap1.Name = "buKnap1";
            this.buKnap1.Size = new System.Drawing.Size(70, 70);
            this.buKnap1.TabIndex = 62;
            this.buKnap1.TabStop = false;
            this.buKnap1.Text = "1";
            this.buKnap1.UseMnemonic = false;
            this.buKnap1.UseVisualStyleBackColor = false;
            this.buKnap1.Click += new System.EventHandler(this.buKnap1_Click);
            //
            // buKnap6
            //
            this.buKnap6.AccessibleRole = System.Windows.Forms.AccessibleRole.None;
            this.buKnap6.BackColor = System.Drawing.Color.Black;
            this.buKnap6.BackgroundImage = global::TouchKeyBoard.Properties.Resources.Key55;
            this.buKnap6.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.buKnap6.FlatAppearance.BorderSize = 0;
            this.buKnap6.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.buKnap6.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buKnap6.Location = new System.Drawing.Point(137, 69);
            this.buKnap6.Name = "buKnap6";
            this.buKnap6.Size = new System.Drawing.Size(70, 70);
            this.buKnap6.TabIndex = 61;
            this.buKnap6.TabStop = false;
            this.buKnap6.Text = "6";
            this.buKnap6.UseMnemonic = false;
            this.buKnap6.UseVisualStyleBackColor = false;
            this.buKnap6.Click += new System.EventHandler(this.buKnap6_Click);
            //
            // buKnap5
            //
            this.buKnap5.AccessibleRole = System.Windows.Forms.AccessibleRole.None;
            this.buKnap5.BackColor = System.Drawing.Color.Black;
            this.buKnap5.BackgroundImage = global::TouchKeyBoard.Properties.Resources.Key55;
            this.buKnap5.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.buKnap5.FlatAppearance.BorderSize = 0;
            this.buKnap5.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.buKnap5.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buKnap5.Location = new System.Drawing.Point(70, 69);
            this.buKnap5.Name = "buKnap5";
            this.buKnap5.Size = new System.Drawing.Size(70, 70);
            this.buKnap5.TabIndex = 60;
            this.buKnap5.TabStop = false;
            this.buKnap5.Text = "5";
            this.buKnap5.UseMnemonic = false;
            this.buKnap5.UseVisualStyleBackColor = false;
            this.buKnap5.Click += new System.EventHandler(this.buKnap5_Click);
            //
            // buKnap4
            //
            this.buKnap4.AccessibleRole = System.Windows.Forms.AccessibleRole.None;
            this.buKnap4.BackColor = System.Drawing.Color.Black;
            this.buKnap4.BackgroundImage = global::TouchKeyBoard.Properties.Resources.Key55;
            this.buKnap4.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.buKnap4.FlatAppearance.BorderSize = 0;
            this.buKnap4.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.buKnap4.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buKnap4.Location = new System.Drawing.Point(3, 69);
            this.buKnap4.Name = "buKnap4";
            this.buKnap4.Size = new System.Drawing.Size(70, 70);
            this.buKnap4.TabIndex = 59;
            this.buKnap4.TabStop = false;
            this.buKnap4.Text = "4";
            this.buKnap4.UseMnemonic = false;
            this.buKnap4.UseVisualStyleBackColor = false;
            this.buKnap4.Click += new System.EventHandler(this.buKnap4_Click);
            //
            // buKnap9
            //
            this.buKnap9.BackColor = System.Drawing.Color.Black;
            this.buKnap9.BackgroundImage = global::TouchKeyBoard.Properties.Resources.Key55;
            this.buKnap9.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.buKnap9.FlatAppearance.BorderSize = 0;
            this.buKnap9.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.buKnap9.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buKnap9.Location = new System.Drawing.Point(137, 3);
            this.buKnap9.Name = "buKnap9";
            this.buKnap9.Size = new System.Drawing.Size(70, 70);
            this.buKnap9.TabIndex = 58;
            this.buKnap9.TabStop = false;
            this.buKnap9.Text = "9";
            this.buKnap9.UseMnemonic = false;
            this.buKnap9.UseVisualStyleBackColor = false;
            this.buKnap9.Click += new System.EventHandler(this.buKnap9_Click);
            //
            // buKnap8
            //
            this.buKnap8.BackColor = System.Drawing.Color.Black;
            this.buKnap8.BackgroundImage = global::TouchKeyBoard.Properties.Resources.Key55;
            this.buKnap8.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.buKnap8.FlatAppearance.BorderSize = 0;
            this.buKnap8.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.buKnap8.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buKnap8.Location = new System.Drawing.Point(70, 3);
            this.buKnap8.Name = "buKnap8";
            this.buKnap8.Size = new System.Drawing.Size(70, 70);
            this.buKnap8.TabIndex = 57;
            this.buKnap8.TabStop = false;
            this.buKnap8.Text = "8";
            this.buKnap8.UseMnemonic = false;
            this.buKnap8.UseVisualStyleBackColor = false;
            this.buKnap8.Click += new System.EventHandler(this.buKnap8_Click);
            //
            // buKnap7
            //
            this.buKnap7.BackColor = System.Drawing.Color.Black;
            this.buKnap7.BackgroundImage = global::TouchKeyBoard.Properties.Resources.Key55;
            this.buKnap7.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.buKnap7.FlatAppearance.BorderSize = 0;
            this.buKnap7.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.buKnap7.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buKnap7.Location = new System.Drawing.Point(3, 3);
            this.buKnap7.Name = "buKnap7";
            this.buKnap7.Size = new System.Drawing.Size(70, 70);
            this.buKnap7.TabIndex = 56;
            this.buKnap7.TabStop = false;
            this.buKnap7.Text = "7";
            this.buKnap7.UseMnemonic = false;
            this.buKnap7.UseVisualStyleBackColor = false;
            this.buKnap7.Click += new System.EventHandler(this.buKnap7_Click);
            //
            // buBackspace
            //
            this.buBackspace.AccessibleRole = System.Windows.Forms.AccessibleRole.None;
            this.buBackspace.BackColor = System.Drawing.Color.Black;
            this.buBackspace.BackgroundImage = global::TouchKeyBoard.Properties.Resources.Key55;
            this.buBackspace.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.buBackspace.FlatAppearance.BorderSize = 0;
            this.buBackspace.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.buBackspace.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buBackspace.Location = new System.Drawing.Point(204, 203);
            this.buBackspace.Name = "buBackspace";
            this.buBackspace.Size = new System.Drawing.Size(70, 70);
            this.buBackspace.TabIndex = 75;
            this.buBackspace.TabStop = false;
            this.buBackspace.Text = "Back";
            this.buBackspace.UseMnemonic = false;
            this.buBackspace.UseVisualStyleBackColor = false;
            this.buBackspace.Click += new System.EventHandler(this.buBackspace_Click);
            //
            // buDelete
            //
            this.buDelete.AccessibleRole = System.Windows.Forms.AccessibleRole.None;
            this.buDelete.BackColor = System.Drawing.Color.Black;
            this.buDelete.BackgroundImage = global::TouchKeyBoard.Properties.Resources.Key55;
            this.buDelete.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.buDelete.FlatAppearance.BorderSize = 0;
            this.buDelete.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.buDelete.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buDelete.Location = new System.Drawing.Point(204, 136);
            this.buDelete.Name = "buDelete";
            this.buDelete.Size = new System.Drawing.Size(70, 70);
            this.buDelete.TabIndex = 74;
            this.buDelete.TabStop = false;
            this.buDelete.Text = "Delete";
            this.buDelete.UseMnemonic = false;
            this.buDelete.UseVisualStyleBackColor = false;
            this.buDelete.Click += new System.EventHandler(this.buDelete_Click);
            //
            // TouchKeyBoardNumTal
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Black;
            this.Controls.Add(this.buBackspace);
            this.Controls.Add(this.buDelete);
            this.Controls.Add(this.buKnap0);
            this.Controls.Add(this.buKnapEnter);
            this.Controls.Add(this.buClear);
            this.Controls.Add(this.buKnapUsr1);
            this.Controls.Add(this.buKnap00);
            this.Controls.Add(this.buKnapKomma00);
            this.Controls.Add(this.buKnapKomma);
            this.Controls.Add(this.buKnap3);
            this.Controls.Add(this.buKnap2);
            this.Controls.Add(this.buKnap1);
            this.Controls.Add(this.buKnap6);
            this.Controls.Add(this.buKnap5);
            this.Controls.Add(this.buKnap4);
            this.Controls.Add(this.buKnap9);
            this.Controls.Add(this.buKnap8);
            this.Controls.Add(this.buKnap7);
            this.Name = "TouchKeyBoardNumTal";
            this.Size = new System.Drawing.Size(278, 344);
            this.ResumeLayout(false);
        }

        #endregion
    }

    #endregion
}
