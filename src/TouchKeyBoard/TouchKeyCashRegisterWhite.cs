/*
 * Turns taps on a grid of Infragistics buttons into key strings for a host form. Each click
 * handler picks a fixed string, stores it in pvtKeyboardKeyPressed, wraps it in a new
 * KeyboardEventArgsCashRegister and passes it to OnUserKeyPressed, which calls the subscribers
 * synchronously. Only the return-sale handler changes state before raising: it toggles
 * returindicator and the pbReturSale picture together. KeyboardLanguage only relabels buttons and
 * never changes the strings that are sent. InitializeComponent must run before the language setter
 * is used, because the setter writes to button fields that InitializeComponent creates.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Infragistics.Win.Misc;

using System.Drawing;
using Infragistics.Win.UltraWinEditors;


namespace TouchKeyBoard {
    /// <summary>
    /// Touch keypad for the till. Every button press is reported only through
    /// UserKeyPressedCashRegister as one string: plain text for digits and commas, brace tokens for
    /// Backspace and Enter, and "actionbutton_&lt;name&gt;{ENTER}" for till commands.
    /// </summary>
    public class TouchKeyCashRegisterWhite : System.Windows.Forms.UserControl {
        #region Variables, enums and properties

        /// <summary>
        /// Apart from its initializer, only HandleShiftClick writes this flag. HandleShiftableKey
        /// reads it, and the KeyboardLanguage setter uses it to decide whether to toggle.
        /// </summary>
        bool shiftindicator = false;
        bool capslockindicator = false;
        /// <summary>
        /// Only HandleReturClick flips this flag, and it sets pbReturSale.Visible to the same value
        /// in the same step. HandleRetursalgKey reads it to decide on the "+" prefix.
        /// </summary>
        bool returindicator = false;
        /// <summary>
        /// Holds only the most recent key string. Every click handler overwrites it before raising
        /// the event.
        /// </summary>
        private string pvtKeyboardKeyPressed = "";
        /// <summary>
        /// Starts as DK without going through the setter, so until KeyboardLanguage is assigned the
        /// labels are the mixed ones from InitializeComponent ("C", "Search", "Delete").
        /// </summary>
        private LanguageCashRegister pvtKeyboardType = LanguageCashRegister.DK;

        /// <summary>
        /// Public so the host can read it. Its Visible value always matches returindicator, and
        /// both start false.
        /// </summary>
        public UltraPictureBox pbReturSale;
        #region UI Components and other stuff

        #region Controls and Utils. (UI designer stuff)
        /// <summary>
        /// InitializeComponent assigns nothing to this field, so it stays null and the component
        /// branch in Dispose is skipped.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// InitializeComponent must run first. Until it does, every button field and pbReturSale
        /// are null, and the KeyboardLanguage setter would fail on its first label.
        /// </summary>
        public TouchKeyCashRegisterWhite() {
            InitializeComponent();
        }
        #endregion

        #region Properties, delegates and event, attributes ect.
        /// <summary>
        /// Labels change as soon as this is set. The string each button sends is the same in every
        /// language, so subscribers never need to know the language.
        /// </summary>
        public LanguageCashRegister KeyboardLanguage {
            get { return pvtKeyboardType; }
            set {
                // The value is stored before any label is chosen, so the getter returns it even
                // for an enum value that has no label branch below.
                pvtKeyboardType = value;
                // Setting the language always leaves shift off. HandleShiftClick toggles, so
                // calling it only while shift is on turns it off.
                if (shiftindicator == true) HandleShiftClick();
                // Only these five labels follow the language. Any other enum value leaves every
                // label as it was.
                if (pvtKeyboardType == LanguageCashRegister.DK) {
                    BtnClearAll.Text = "Slet alt";
                    BtnSearch.Text = "Søg";
                    BtnDelete.Text = "Slet";
                    // Backspace gets the same text in both branches, so switching language never
                    // changes this key's label.
                    BtnBackspace.Text = "Backspace";
                    BtnEnter.Text = "Enter";
                }
                else if (pvtKeyboardType == LanguageCashRegister.US) {
                    BtnClearAll.Text = "Clear All";
                    BtnSearch.Text = "Search";
                    BtnDelete.Text = "Delete";
                    BtnBackspace.Text = "Backspace";
                    // With US the label reads "Return", but the key still sends "{ENTER}", so
                    // subscribers see no difference between languages.
                    BtnEnter.Text = "Return";
                }

            }
        }
        #endregion

        #region Events
        /// <summary>
        /// Category and Description only control how the event is grouped and described in the
        /// designer's property grid. They have no effect at run time.
        /// </summary>
        [Category("Mouse"), Description("Return value of mouseclicked key")]
        public event KeyboardDelegateCashRegister UserKeyPressedCashRegister;
        #endregion
        /// <summary>
        /// With no subscribers the key press is dropped and nothing is queued.
        /// </summary>
        protected virtual void OnUserKeyPressed(KeyboardEventArgsCashRegister e) {
            // Subscribers run one after another on the thread that raised the click. A slow
            // handler delays the button, and an exception from any subscriber travels back up into
            // the click handler that raised the event.
            if (UserKeyPressedCashRegister != null)
                UserKeyPressedCashRegister(this, e);
        }
        #endregion

        #region Procedures an Functions
        /// <summary>
        /// Adds a "+" prefix while shift is on, so "5" becomes "+5". Otherwise the key is returned
        /// unchanged.
        /// </summary>
        private string HandleShiftableKey(string theKey) {
            if (shiftindicator == true) { return "+" + theKey; } else { return theKey; }
        }

        /// <summary>
        /// Uses the same "+" rule as HandleShiftableKey, but it follows the return-sale indicator
        /// instead.
        /// </summary>
        private string HandleRetursalgKey(string theKey) {
            if (returindicator == true) { return "+" + theKey; } else { return theKey; }
        }

        /// <summary>
        /// Toggles return-sale mode and keeps the picture box in step with it. Change both
        /// together, or the indicator will stop showing the real mode.
        /// </summary>
        private void HandleReturClick() {
            // Example: starting from false, the first call sets both the flag and the picture to
            // true, and the next call sets both back to false.
            if (returindicator == true) {
                returindicator = false;
                pbReturSale.Visible = false;
            }
            else {
                returindicator = true;
                pbReturSale.Visible = true;
            }
        }

        /// <summary>
        /// Plain toggle. Every call flips the state, so callers must check the current value before
        /// calling if they want a fixed result.
        /// </summary>
        private void HandleShiftClick() {
            // Two calls in a row leave shiftindicator where it started.
            if (shiftindicator == true) {
                // from true to false               
                shiftindicator = false;
            }
            else {
                // from false to true
                shiftindicator = true;
            }


        }
        #endregion
        #endregion

        #region Button Events

        /// <summary>
        /// Each digit handler creates a new args object on every press and reads neither
        /// shiftindicator nor returindicator, so a digit always sends the same plain string.
        /// </summary>
        private void Btn1_Click(object sender, EventArgs e) {
            pvtKeyboardKeyPressed = "1";
            KeyboardEventArgsCashRegister KeyboardArguments = new KeyboardEventArgsCashRegister(pvtKeyboardKeyPressed);
            OnUserKeyPressed(KeyboardArguments);
        }
        private void Btn2_Click(object sender, EventArgs e) {
            pvtKeyboardKeyPressed = "2";
            KeyboardEventArgsCashRegister KeyboardArguments = new KeyboardEventArgsCashRegister(pvtKeyboardKeyPressed);
            OnUserKeyPressed(KeyboardArguments);
        }

        private void Btn3_Click(object sender, EventArgs e) {
            pvtKeyboardKeyPressed = "3";
            KeyboardEventArgsCashRegister KeyboardArguments = new KeyboardEventArgsCashRegister(pvtKeyboardKeyPressed);
            OnUserKeyPressed(KeyboardArguments);
        }
        private void Btn4_Click(object sender, EventArgs e) {
            pvtKeyboardKeyPressed = "4";
            KeyboardEventArgsCashRegister KeyboardArguments = new KeyboardEventArgsCashRegister(pvtKeyboardKeyPressed);
            OnUserKeyPressed(KeyboardArguments);
        }

        private void Btn5_Click(object sender, EventArgs e) {
            pvtKeyboardKeyPressed = "5";
            KeyboardEventArgsCashRegister KeyboardArguments = new KeyboardEventArgsCashRegister(pvtKeyboardKeyPressed);
            OnUserKeyPressed(KeyboardArguments);
        }

        private void Btn6_Click(object sender, EventArgs e) {
            pvtKeyboardKeyPressed = "6";
            KeyboardEventArgsCashRegister KeyboardArguments = new KeyboardEventArgsCashRegister(pvtKeyboardKeyPressed);
            OnUserKeyPressed(KeyboardArguments);
        }
        private void Btn7_Click(object sender, EventArgs e) {
            pvtKeyboardKeyPressed = "7";
            KeyboardEventArgsCashRegister KeyboardArguments = new KeyboardEventArgsCashRegister(pvtKeyboardKeyPressed);
            OnUserKeyPressed(KeyboardArguments);
        }

        private void Btn8_Click(object sender, EventArgs e) {
            pvtKeyboardKeyPressed = "8";
            KeyboardEventArgsCashRegister KeyboardArguments = new KeyboardEventArgsCashRegister(pvtKeyboardKeyPressed);
            OnUserKeyPressed(KeyboardArguments);
        }

        private void Btn9_Click(object sender, EventArgs e) {
            pvtKeyboardKeyPressed = "9";
            KeyboardEventArgsCashRegister KeyboardArguments = new KeyboardEventArgsCashRegister(pvtKeyboardKeyPressed);
            OnUserKeyPressed(KeyboardArguments);
        }

        private void Btn0_Click(object sender, EventArgs e) {
            pvtKeyboardKeyPressed = "0";
            KeyboardEventArgsCashRegister KeyboardArguments = new KeyboardEventArgsCashRegister(pvtKeyboardKeyPressed);
            OnUserKeyPressed(KeyboardArguments);
        }

        /// <summary>
        /// "00" goes out as one two-character key, so a single press appends two zeros.
        /// </summary>
        private void Btn00_Click(object sender, EventArgs e) {
            pvtKeyboardKeyPressed = "00";
            KeyboardEventArgsCashRegister KeyboardArguments = new KeyboardEventArgsCashRegister(pvtKeyboardKeyPressed);
            OnUserKeyPressed(KeyboardArguments);
        }

        /// <summary>
        /// The decimal separator is a comma in every language. KeyboardLanguage does not swap it
        /// for a period.
        /// </summary>
        private void BtnComma_Click(object sender, EventArgs e) {
            pvtKeyboardKeyPressed = ",";
            KeyboardEventArgsCashRegister KeyboardArguments = new KeyboardEventArgsCashRegister(pvtKeyboardKeyPressed);
            OnUserKeyPressed(KeyboardArguments);
        }

        /// <summary>
        /// ",00" is likewise sent as one string, for example to finish "12" as "12,00".
        /// </summary>
        private void BtnComma00_Click(object sender, EventArgs e) {
            pvtKeyboardKeyPressed = ",00";
            KeyboardEventArgsCashRegister KeyboardArguments = new KeyboardEventArgsCashRegister(pvtKeyboardKeyPressed);
            OnUserKeyPressed(KeyboardArguments);
        }

        /// <summary>
        /// Clear All and Delete send strings that share the prefix "actionbutton_clear", so the
        /// comparison must cover the full string.
        /// </summary>
        private void BtnClearAll_Click(object sender, EventArgs e) {
            // The "{ENTER}" suffix is part of the command string itself. Subscribers comparing
            // strings must match it exactly, including case.
            pvtKeyboardKeyPressed = "actionbutton_clearall{ENTER}";
            KeyboardEventArgsCashRegister KeyboardArguments = new KeyboardEventArgsCashRegister(pvtKeyboardKeyPressed);
            OnUserKeyPressed(KeyboardArguments);
        }

        /// <summary>
        /// Only the action name travels in the args. No search text is attached to this key string.
        /// </summary>
        private void BtnSearch_Click(object sender, EventArgs e) {
            pvtKeyboardKeyPressed = "actionbutton_search{ENTER}";
            KeyboardEventArgsCashRegister KeyboardArguments = new KeyboardEventArgsCashRegister(pvtKeyboardKeyPressed);
            OnUserKeyPressed(KeyboardArguments);
        }

        private void BtnDelete_Click(object sender, EventArgs e) {
            // This is the Delete button, but it sends "actionbutton_clear". ClearAll sends
            // "actionbutton_clearall", so match on the whole string, not a prefix.
            pvtKeyboardKeyPressed = "actionbutton_clear{ENTER}";
            KeyboardEventArgsCashRegister KeyboardArguments = new KeyboardEventArgsCashRegister(pvtKeyboardKeyPressed);
            OnUserKeyPressed(KeyboardArguments);
        }

        /// <summary>
        /// Backspace goes out as one brace token, not as a character. Subscribers must treat
        /// "{BACKSPACE}" as a single key rather than as eleven characters of text.
        /// </summary>
        private void BtnBackspace_Click(object sender, EventArgs e) {
            pvtKeyboardKeyPressed = "{BACKSPACE}";
            KeyboardEventArgsCashRegister KeyboardArguments = new KeyboardEventArgsCashRegister(pvtKeyboardKeyPressed);
            OnUserKeyPressed(KeyboardArguments);
        }

        /// <summary>
        /// The toggle runs before the event is raised, so subscribers already see the new
        /// pbReturSale.Visible value.
        /// </summary>
        private void BtnReturnItem_Click(object sender, EventArgs e) {
            // The toggle must stay before the event is raised. Otherwise subscribers that read
            // pbReturSale.Visible would see the mode from before the press.
            HandleReturClick();
            // The string is the same whether return mode was just switched on or off. Only
            // pbReturSale.Visible tells the two apart.
            pvtKeyboardKeyPressed = "actionbutton_return{ENTER}";
            KeyboardEventArgsCashRegister KeyboardArguments = new KeyboardEventArgsCashRegister(pvtKeyboardKeyPressed);
            OnUserKeyPressed(KeyboardArguments);
        }

        /// <summary>
        /// Plain Enter sends only the brace token. Command buttons send the same token appended to
        /// their action name.
        /// </summary>
        private void BtnEnter_Click(object sender, EventArgs e) {
            pvtKeyboardKeyPressed = "{ENTER}";
            KeyboardEventArgsCashRegister KeyboardArguments = new KeyboardEventArgsCashRegister(pvtKeyboardKeyPressed);
            OnUserKeyPressed(KeyboardArguments);
        }

        /// <summary>
        /// Hidden controls get no clicks, so this handler runs only after the host makes
        /// BtnGiftCard visible. Nothing in this class does that.
        /// </summary>
        private void BtnGiftCard_Click(object sender, EventArgs e) {
            pvtKeyboardKeyPressed = "actionbutton_giftcard{ENTER}";
            KeyboardEventArgsCashRegister KeyboardArguments = new KeyboardEventArgsCashRegister(pvtKeyboardKeyPressed);
            OnUserKeyPressed(KeyboardArguments);
        }

        /// <summary>
        /// The out and in buttons differ only in their last word. Matching on the shared
        /// "actionbutton_productselection" prefix cannot tell them apart.
        /// </summary>
        private void BtnProductSelectionOut_Click(object sender, EventArgs e) {
            pvtKeyboardKeyPressed = "actionbutton_productselectionout{ENTER}";
            KeyboardEventArgsCashRegister KeyboardArguments = new KeyboardEventArgsCashRegister(pvtKeyboardKeyPressed);
            OnUserKeyPressed(KeyboardArguments);
        }

        private void BtnProductSelectionIn_Click(object sender, EventArgs e) {
            pvtKeyboardKeyPressed = "actionbutton_productselectionin{ENTER}";
            KeyboardEventArgsCashRegister KeyboardArguments = new KeyboardEventArgsCashRegister(pvtKeyboardKeyPressed);
            OnUserKeyPressed(KeyboardArguments);
        }

        /// <summary>
        /// "actionbutton_payout" and "actionbutton_payment" share the letters up to "pay", so match
        /// the full string for these two as well.
        /// </summary>
        private void BtnPayout_Click(object sender, EventArgs e) {
            pvtKeyboardKeyPressed = "actionbutton_payout{ENTER}";
            KeyboardEventArgsCashRegister KeyboardArguments = new KeyboardEventArgsCashRegister(pvtKeyboardKeyPressed);
            OnUserKeyPressed(KeyboardArguments);
        }

        private void BtnPayment_Click(object sender, EventArgs e) {
            pvtKeyboardKeyPressed = "actionbutton_payment{ENTER}";
            KeyboardEventArgsCashRegister KeyboardArguments = new KeyboardEventArgsCashRegister(pvtKeyboardKeyPressed);
            OnUserKeyPressed(KeyboardArguments);
        }

        /// <summary>
        /// Like every command button, this label is not among the five that KeyboardLanguage
        /// rewrites, so its Danish designer text stays in every language.
        /// </summary>
        private void BtnParkBon_Click(object sender, EventArgs e) {
            pvtKeyboardKeyPressed = "actionbutton_parkbon{ENTER}";
            KeyboardEventArgsCashRegister KeyboardArguments = new KeyboardEventArgsCashRegister(pvtKeyboardKeyPressed);
            OnUserKeyPressed(KeyboardArguments);
        }

        private void BtnPrintLastBon_Click(object sender, EventArgs e) {
            pvtKeyboardKeyPressed = "actionbutton_printlastbon{ENTER}";
            KeyboardEventArgsCashRegister KeyboardArguments = new KeyboardEventArgsCashRegister(pvtKeyboardKeyPressed);
            OnUserKeyPressed(KeyboardArguments);
        }

        /// <summary>
        /// The invoice key sits in the 493,143 cell, to the right of BtnPayout, and like the other
        /// command keys it has only its designer label.
        /// </summary>
        private void BtnInvoice_Click(object sender, EventArgs e) {
            pvtKeyboardKeyPressed = "actionbutton_invoice{ENTER}";
            KeyboardEventArgsCashRegister KeyboardArguments = new KeyboardEventArgsCashRegister(pvtKeyboardKeyPressed);
            OnUserKeyPressed(KeyboardArguments);
        }


        #endregion

        #region UI Designer Code
        /// <summary>
        /// Disposes only what is registered in components. The buttons are released through the
        /// Controls collection by base.Dispose.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            // base.Dispose must run whether or not disposing is true. The Control base releases
            // the window handle and the child controls added in InitializeComponent.
            base.Dispose(disposing);
        }

        /// <summary>
        /// The buttons are private, so a host can reach them only through the KeyboardLanguage
        /// labels and the key event. The click wiring is set up in InitializeComponent.
        /// </summary>
        private Infragistics.Win.Misc.UltraButton Btn7;
        private Infragistics.Win.Misc.UltraButton Btn8;
        private Infragistics.Win.Misc.UltraButton Btn9;
        private Infragistics.Win.Misc.UltraButton Btn5;
        private Infragistics.Win.Misc.UltraButton Btn4;
        private Infragistics.Win.Misc.UltraButton Btn6;
        private Infragistics.Win.Misc.UltraButton Btn3;
        private Infragistics.Win.Misc.UltraButton Btn2;
        private Infragistics.Win.Misc.UltraButton Btn1;
        private Infragistics.Win.Misc.UltraButton BtnComma;
        private Infragistics.Win.Misc.UltraButton Btn0;
        private Infragistics.Win.Misc.UltraButton BtnComma00;
        private Infragistics.Win.Misc.UltraButton Btn00;
        private Infragistics.Win.Misc.UltraButton BtnGiftCard;
        private Infragistics.Win.Misc.UltraButton BtnProductSelectionOut;
        private Infragistics.Win.Misc.UltraButton BtnProductSelectionIn;
        private Infragistics.Win.Misc.UltraButton BtnPayout;
        private Infragistics.Win.Misc.UltraButton BtnPayment;
        private Infragistics.Win.Misc.UltraButton BtnParkBon;
        private Infragistics.Win.Misc.UltraButton BtnPrintLastBon;
        /// <summary>
        /// BtnReturnItem covers x 213 to 353 on the bottom row. pbReturSale, at 178,302 and 32 by
        /// 32, fits in the empty cell just to its left, so the indicator shows next to the button
        /// it belongs to.
        /// </summary>
        private Infragistics.Win.Misc.UltraButton BtnReturnItem;
        private Infragistics.Win.Misc.UltraButton BtnClearAll;
        private Infragistics.Win.Misc.UltraButton BtnSearch;
        private Infragistics.Win.Misc.UltraButton BtnDelete;
        private Infragistics.Win.Misc.UltraButton BtnBackspace;
        /// <summary>
        /// Enter is the only 140 by 140 key. From 353,213 it covers both bottom rows of the column
        /// below BtnPayout, reaching the right and bottom of the 636 by 356 control minus a 3-pixel
        /// margin.
        /// </summary>
        private Infragistics.Win.Misc.UltraButton BtnEnter;
        private Infragistics.Win.Misc.UltraButton BtnInvoice;

        /// <summary>
        /// Keys sit on a 70-pixel grid starting at (3,3). Wide keys are 140 wide, and Enter is 140
        /// by 140. BtnGiftCard and BtnPayment start hidden, and the fields are private, so nothing
        /// shown here makes them visible.
        /// </summary>
        private void InitializeComponent() {
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance14 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance15 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance16 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance17 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance18 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance19 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance20 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance21 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance22 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance23 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance24 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance25 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance26 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TouchKeyCashRegisterWhite));
            Infragistics.Win.Appearance appearance27 = new Infragistics.Win.Appearance();
            this.Btn7 = new Infragistics.Win.Misc.UltraButton();
            this.Btn8 = new Infragistics.Win.Misc.UltraButton();
            this.Btn9 = new Infragistics.Win.Misc.UltraButton();
            this.Btn5 = new Infragistics.Win.Misc.UltraButton();
            this.Btn4 = new Infragistics.Win.Misc.UltraButton();
            this.Btn6 = new Infragistics.Win.Misc.UltraButton();
            this.Btn3 = new Infragistics.Win.Misc.UltraButton();
            this.Btn2 = new Infragistics.Win.Misc.UltraButton();
            this.Btn1 = new Infragistics.Win.Misc.UltraButton();
            this.BtnComma = new Infragistics.Win.Misc.UltraButton();
            this.Btn0 = new Infragistics.Win.Misc.UltraButton();
            this.BtnComma00 = new Infragistics.Win.Misc.UltraButton();
            this.Btn00 = new Infragistics.Win.Misc.UltraButton();
            this.BtnGiftCard = new Infragistics.Win.Misc.UltraButton();
            this.BtnProductSelectionOut = new Infragistics.Win.Misc.UltraButton();
            this.BtnProductSelectionIn = new Infragistics.Win.Misc.UltraButton();
            this.BtnPayout = new Infragistics.Win.Misc.UltraButton();
            this.BtnPayment = new Infragistics.Win.Misc.UltraButton();
            this.BtnParkBon = new Infragistics.Win.Misc.UltraButton();
            this.BtnPrintLastBon = new Infragistics.Win.Misc.UltraButton();
            this.BtnReturnItem = new Infragistics.Win.Misc.UltraButton();
            this.BtnClearAll = new Infragistics.Win.Misc.UltraButton();
            this.BtnSearch = new Infragistics.Win.Misc.UltraButton();
            this.BtnDelete = new Infragistics.Win.Misc.UltraButton();
            this.BtnBackspace = new Infragistics.Win.Misc.UltraButton();
            this.BtnEnter = new Infragistics.Win.Misc.UltraButton();
            this.pbReturSale = new Infragistics.Win.UltraWinEditors.UltraPictureBox();
            this.BtnInvoice = new Infragistics.Win.Misc.UltraButton();
            this.SuspendLayout();
            // 
            // Btn7
            // 
            appearance1.BackColor = System.Drawing.Color.Transparent;
            appearance1.BorderAlpha = Infragistics.Win.Alpha.UseAlphaLevel;
            appearance1.BorderColor = System.Drawing.Color.Transparent;
            appearance1.BorderColor2 = System.Drawing.Color.Transparent;
            appearance1.BorderColor3DBase = System.Drawing.Color.Transparent;
            appearance1.ImageBackground = global::TouchKeyBoard.Properties.Resources.Key70x70px;
            this.Btn7.Appearance = appearance1;
            this.Btn7.ButtonStyle = Infragistics.Win.UIElementButtonStyle.FlatBorderless;
            this.Btn7.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.Btn7.Location = new System.Drawing.Point(3, 3);
            this.Btn7.Name = "Btn7";
            this.Btn7.Padding = new System.Drawing.Size(5, 5);
            this.Btn7.Size = new System.Drawing.Size(70, 70);
            this.Btn7.TabIndex = 24;
            this.Btn7.TabStop = false;
            this.Btn7.Text = "7";
            this.Btn7.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.Btn7.Click += new System.EventHandler(this.Btn7_Click);
            // 
            // Btn8
            // 
            appearance2.BackColor = System.Drawing.Color.Transparent;
            appearance2.BorderAlpha = Infragistics.Win.Alpha.UseAlphaLevel;
            appearance2.BorderColor = System.Drawing.Color.Transparent;
            appearance2.BorderColor2 = System.Drawing.Color.Transparent;
            appearance2.BorderColor3DBase = System.Drawing.Color.Transparent;
            appearance2.ImageBackground = global::TouchKeyBoard.Properties.Resources.Key70x70px;
            this.Btn8.Appearance = appearance2;
            this.Btn8.ButtonStyle = Infragistics.Win.UIElementButtonStyle.FlatBorderless;
            this.Btn8.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.Btn8.Location = new System.Drawing.Point(73, 3);
            this.Btn8.Name = "Btn8";
            this.Btn8.Padding = new System.Drawing.Size(5, 5);
            this.Btn8.Size = new System.Drawing.Size(70, 70);
            this.Btn8.TabIndex = 25;
            this.Btn8.TabStop = false;
            this.Btn8.Text = "8";
            this.Btn8.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.Btn8.Click += new System.EventHandler(this.Btn8_Click);
            // 
            // Btn9
            // 
            appearance3.BackColor = System.Drawing.Color.Transparent;
            appearance3.BorderAlpha = Infragistics.Win.Alpha.UseAlphaLevel;
            appearance3.BorderColor = System.Drawing.Color.Transparent;
            appearance3.BorderColor2 = System.Drawing.Color.Transparent;
            appearance3.BorderColor3DBase = System.Drawing.Color.Transparent;
            appearance3.ImageBackground = global::TouchKeyBoard.Properties.Resources.Key70x70px;
            this.Btn9.Appearance = appearance3;
            this.Btn9.ButtonStyle = Infragistics.Win.UIElementButtonStyle.FlatBorderless;
            this.Btn9.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.Btn9.Location = new System.Drawing.Point(143, 3);
            this.Btn9.Name = "Btn9";
            this.Btn9.Padding = new System.Drawing.Size(5, 5);
            this.Btn9.Size = new System.Drawing.Size(70, 70);
            this.Btn9.TabIndex = 58;
            this.Btn9.TabStop = false;
            this.Btn9.Text = "9";
            this.Btn9.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.Btn9.Click += new System.EventHandler(this.Btn9_Click);
            // 
            // Btn5
            // 
            appearance4.BackColor = System.Drawing.Color.Transparent;
            appearance4.BorderAlpha = Infragistics.Win.Alpha.UseAlphaLevel;
            appearance4.BorderColor = System.Drawing.Color.Transparent;
            appearance4.BorderColor2 = System.Drawing.Color.Transparent;
            appearance4.BorderColor3DBase = System.Drawing.Color.Transparent;
            appearance4.ImageBackground = global::TouchKeyBoard.Properties.Resources.Key70x70px;
            this.Btn5.Appearance = appearance4;
            this.Btn5.ButtonStyle = Infragistics.Win.UIElementButtonStyle.FlatBorderless;
            this.Btn5.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.Btn5.Location = new System.Drawing.Point(73, 73);
            this.Btn5.Name = "Btn5";
            this.Btn5.Padding = new System.Drawing.Size(5, 5);
            this.Btn5.Size = new System.Drawing.Size(70, 70);
            this.Btn5.TabIndex = 60;
            this.Btn5.TabStop = false;
            this.Btn5.Text = "5";
            this.Btn5.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.Btn5.Click += new System.EventHandler(this.Btn5_Click);
            // 
            // Btn4
            // 
            appearance5.BackColor = System.Drawing.Color.Transparent;
            appearance5.BorderAlpha = Infragistics.Win.Alpha.UseAlphaLevel;
            appearance5.BorderColor = System.Drawing.Color.Transparent;
            appearance5.BorderColor2 = System.Drawing.Color.Transparent;
            appearance5.BorderColor3DBase = System.Drawing.Color.Transparent;
            appearance5.ImageBackground = global::TouchKeyBoard.Properties.Resources.Key70x70px;
            this.Btn4.Appearance = appearance5;
            this.Btn4.ButtonStyle = Infragistics.Win.UIElementButtonStyle.FlatBorderless;
            this.Btn4.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.Btn4.Location = new System.Drawing.Point(3, 73);
            this.Btn4.Name = "Btn4";
            this.Btn4.Padding = new System.Drawing.Size(5, 5);
            this.Btn4.Size = new System.Drawing.Size(70, 70);
            this.Btn4.TabIndex = 59;
            this.Btn4.TabStop = false;
            this.Btn4.Text = "4";
            this.Btn4.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.Btn4.Click += new System.EventHandler(this.Btn4_Click);
            // 
            // Btn6
            // 
            appearance6.BackColor = System.Drawing.Color.Transparent;
            appearance6.BorderAlpha = Infragistics.Win.Alpha.UseAlphaLevel;
            appearance6.BorderColor = System.Drawing.Color.Transparent;
            appearance6.BorderColor2 = System.Drawing.Color.Transparent;
            appearance6.BorderColor3DBase = System.Drawing.Color.Transparent;
            appearance6.ImageBackground = global::TouchKeyBoard.Properties.Resources.Key70x70px;
            this.Btn6.Appearance = appearance6;
            this.Btn6.ButtonStyle = Infragistics.Win.UIElementButtonStyle.FlatBorderless;
            this.Btn6.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.Btn6.Location = new System.Drawing.Point(143, 73);
            this.Btn6.Name = "Btn6";
            this.Btn6.Padding = new System.Drawing.Size(5, 5);
            this.Btn6.Size = new System.Drawing.Size(70, 70);
            this.Btn6.TabIndex = 61;
            this.Btn6.TabStop = false;
            this.Btn6.Text = "6";
            this.Btn6.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.Btn6.Click += new System.EventHandler(this.Btn6_Click);
            // 
            // Btn3
            // 
            appearance7.BackColor = System.Drawing.Color.Transparent;
            appearance7.BorderAlpha = Infragistics.Win.Alpha.UseAlphaLevel;
            appearance7.BorderColor = System.Drawing.Color.Transparent;
            appearance7.BorderColor2 = System.Drawing.Color.Transparent;
            appearance7.BorderColor3DBase = System.Drawing.Color.Transparent;
            appearance7.ImageBackground = global::TouchKeyBoard.Properties.Resources.Key70x70px;
            this.Btn3.Appearance = appearance7;
            this.Btn3.ButtonStyle = Infragistics.Win.UIElementButtonStyle.FlatBorderless;
            this.Btn3.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.Btn3.Location = new System.Drawing.Point(143, 143);
            this.Btn3.Name = "Btn3";
            this.Btn3.Padding = new System.Drawing.Size(5, 5);
            this.Btn3.Size = new System.Drawing.Size(70, 70);
            this.Btn3.TabIndex = 64;
            this.Btn3.TabStop = false;
            this.Btn3.Text = "3";
            this.Btn3.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.Btn3.Click += new System.EventHandler(this.Btn3_Click);
            // 
            // Btn2
            // 
            appearance8.BackColor = System.Drawing.Color.Transparent;
            appearance8.BorderAlpha = Infragistics.Win.Alpha.UseAlphaLevel;
            appearance8.BorderColor = System.Drawing.Color.Transparent;
            appearance8.BorderColor2 = System.Drawing.Color.Transparent;
            appearance8.BorderColor3DBase = System.Drawing.Color.Transparent;
            appearance8.ImageBackground = global::TouchKeyBoard.Properties.Resources.Key70x70px;
            this.Btn2.Appearance = appearance8;
            this.Btn2.ButtonStyle = Infragistics.Win.UIElementButtonStyle.FlatBorderless;
            this.Btn2.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.Btn2.Location = new System.Drawing.Point(73, 143);
            this.Btn2.Name = "Btn2";
            this.Btn2.Padding = new System.Drawing.Size(5, 5);
            this.Btn2.Size = new System.Drawing.Size(70, 70);
            this.Btn2.TabIndex = 63;
            this.Btn2.TabStop = false;
            this.Btn2.Text = "2";
            this.Btn2.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.Btn2.Click += new System.EventHandler(this.Btn2_Click);
            // 
            // Btn1
            // 
            appearance9.BackColor = System.Drawing.Color.Transparent;
            appearance9.BorderAlpha = Infragistics.Win.Alpha.UseAlphaLevel;
            appearance9.BorderColor = System.Drawing.Color.Transparent;
            appearance9.BorderColor2 = System.Drawing.Color.Transparent;
            appearance9.BorderColor3DBase = System.Drawing.Color.Transparent;
            appearance9.ImageBackground = global::TouchKeyBoard.Properties.Resources.Key70x70px;
            this.Btn1.Appearance = appearance9;
            this.Btn1.ButtonStyle = Infragistics.Win.UIElementButtonStyle.FlatBorderless;
            this.Btn1.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.Btn1.Location = new System.Drawing.Point(3, 143);
            this.Btn1.Name = "Btn1";
            this.Btn1.Padding = new System.Drawing.Size(5, 5);
            this.Btn1.Size = new System.Drawing.Size(70, 70);
            this.Btn1.TabIndex = 62;
            this.Btn1.TabStop = false;
            this.Btn1.Text = "1";
            this.Btn1.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.Btn1.Click += new System.EventHandler(this.Btn1_Click);
            // 
            // BtnComma
            // 
            appearance10.BackColor = System.Drawing.Color.Transparent;
            appearance10.BorderAlpha = Infragistics.Win.Alpha.UseAlphaLevel;
            appearance10.BorderColor = System.Drawing.Color.Transparent;
            appearance10.BorderColor2 = System.Drawing.Color.Transparent;
            appearance10.BorderColor3DBase = System.Drawing.Color.Transparent;
            appearance10.ImageBackground = global::TouchKeyBoard.Properties.Resources.Key70x70px;
            this.BtnComma.Appearance = appearance10;
            this.BtnComma.ButtonStyle = Infragistics.Win.UIElementButtonStyle.FlatBorderless;
            this.BtnComma.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.BtnComma.Location = new System.Drawing.Point(143, 213);
            this.BtnComma.Name = "BtnComma";
            this.BtnComma.Padding = new System.Drawing.Size(5, 5);
            this.BtnComma.Size = new System.Drawing.Size(70, 70);
            this.BtnComma.TabIndex = 65;
            this.BtnComma.TabStop = false;
            this.BtnComma.Text = ",";
            this.BtnComma.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.BtnComma.Click += new System.EventHandler(this.BtnComma_Click);
            // 
            // Btn0
            // 
            appearance11.BackColor = System.Drawing.Color.Transparent;
            appearance11.BorderAlpha = Infragistics.Win.Alpha.UseAlphaLevel;
            appearance11.BorderColor = System.Drawing.Color.Transparent;
            appearance11.BorderColor2 = System.Drawing.Color.Transparent;
            appearance11.BorderColor3DBase = System.Drawing.Color.Transparent;
            appearance11.ImageBackground = global::TouchKeyBoard.Properties.Resources.Key70x140;
            this.Btn0.Appearance = appearance11;
            this.Btn0.ButtonStyle = Infragistics.Win.UIElementButtonStyle.FlatBorderless;
            this.Btn0.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.Btn0.Location = new System.Drawing.Point(3, 213);
            this.Btn0.Name = "Btn0";
            this.Btn0.Padding = new System.Drawing.Size(5, 5);
            this.Btn0.Size = new System.Drawing.Size(140, 70);
            this.Btn0.TabIndex = 66;
            this.Btn0.TabStop = false;
            this.Btn0.Text = "0";
            this.Btn0.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.Btn0.Click += new System.EventHandler(this.Btn0_Click);
            // 
            // BtnComma00
            // 
            appearance12.BackColor = System.Drawing.Color.Transparent;
            appearance12.BorderAlpha = Infragistics.Win.Alpha.UseAlphaLevel;
            appearance12.BorderColor = System.Drawing.Color.Transparent;
            appearance12.BorderColor2 = System.Drawing.Color.Transparent;
            appearance12.BorderColor3DBase = System.Drawing.Color.Transparent;
            appearance12.ImageBackground = global::TouchKeyBoard.Properties.Resources.Key70x70px;
            this.BtnComma00.Appearance = appearance12;
            this.BtnComma00.ButtonStyle = Infragistics.Win.UIElementButtonStyle.FlatBorderless;
            this.BtnComma00.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.BtnComma00.Location = new System.Drawing.Point(73, 283);
            this.BtnComma00.Name = "BtnComma00";
            this.BtnComma00.Padding = new System.Drawing.Size(5, 5);
            this.BtnComma00.Size = new System.Drawing.Size(70, 70);
            this.BtnComma00.TabIndex = 67;
            this.BtnComma00.TabStop = false;
            this.BtnComma00.Text = ",00";
            this.BtnComma00.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.BtnComma00.Click += new System.EventHandler(this.BtnComma00_Click);
            // 
            // Btn00
            // 
            appearance13.BackColor = System.Drawing.Color.Transparent;
            appearance13.BorderAlpha = Infragistics.Win.Alpha.UseAlphaLevel;
            appearance13.BorderColor = System.Drawing.Color.Transparent;
            appearance13.BorderColor2 = System.Drawing.Color.Transparent;
            appearance13.BorderColor3DBase = System.Drawing.Color.Transparent;
            appearance13.ImageBackground = global::TouchKeyBoard.Properties.Resources.Key70x70px;
            this.Btn00.Appearance = appearance13;
            this.Btn00.ButtonStyle = Infragistics.Win.UIElementButtonStyle.FlatBorderless;
            this.Btn00.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.Btn00.Location = new System.Drawing.Point(3, 283);
            this.Btn00.Name = "Btn00";
            this.Btn00.Padding = new System.Drawing.Size(5, 5);
            this.Btn00.Size = new System.Drawing.Size(70, 70);
            this.Btn00.TabIndex = 68;
            this.Btn00.TabStop = false;
            this.Btn00.Text = "00";
            this.Btn00.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.Btn00.Click += new System.EventHandler(this.Btn00_Click);
            // 
            // BtnGiftCard
            // 
            appearance14.BackColor = System.Drawing.Color.Transparent;
            appearance14.BorderAlpha = Infragistics.Win.Alpha.UseAlphaLevel;
            appearance14.BorderColor = System.Drawing.Color.Transparent;
            appearance14.BorderColor2 = System.Drawing.Color.Transparent;
            appearance14.BorderColor3DBase = System.Drawing.Color.Transparent;
            appearance14.Image = global::TouchKeyBoard.Properties.Resources.Archive;
            appearance14.ImageBackground = global::TouchKeyBoard.Properties.Resources.Key70x140;
            this.BtnGiftCard.Appearance = appearance14;
            this.BtnGiftCard.ButtonStyle = Infragistics.Win.UIElementButtonStyle.FlatBorderless;
            this.BtnGiftCard.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.BtnGiftCard.ImageSize = new System.Drawing.Size(32, 32);
            this.BtnGiftCard.Location = new System.Drawing.Point(353, 3);
            this.BtnGiftCard.Name = "BtnGiftCard";
            this.BtnGiftCard.Padding = new System.Drawing.Size(5, 5);
            this.BtnGiftCard.Size = new System.Drawing.Size(140, 70);
            this.BtnGiftCard.TabIndex = 72;
            this.BtnGiftCard.TabStop = false;
            this.BtnGiftCard.Text = "Gavekort";
            this.BtnGiftCard.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.BtnGiftCard.Visible = false;
            this.BtnGiftCard.Click += new System.EventHandler(this.BtnGiftCard_Click);
            // 
            // BtnProductSelectionOut
            // 
            appearance15.BackColor = System.Drawing.Color.Transparent;
            appearance15.BorderAlpha = Infragistics.Win.Alpha.UseAlphaLevel;
            appearance15.BorderColor = System.Drawing.Color.Transparent;
            appearance15.BorderColor2 = System.Drawing.Color.Transparent;
            appearance15.BorderColor3DBase = System.Drawing.Color.Transparent;
            appearance15.Image = global::TouchKeyBoard.Properties.Resources.Archive;
            appearance15.ImageBackground = global::TouchKeyBoard.Properties.Resources.Key70x140;
            this.BtnProductSelectionOut.Appearance = appearance15;
            this.BtnProductSelectionOut.ButtonStyle = Infragistics.Win.UIElementButtonStyle.FlatBorderless;
            this.BtnProductSelectionOut.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.BtnProductSelectionOut.ImageSize = new System.Drawing.Size(32, 32);
            this.BtnProductSelectionOut.Location = new System.Drawing.Point(353, 73);
            this.BtnProductSelectionOut.Name = "BtnProductSelectionOut";
            this.BtnProductSelectionOut.Padding = new System.Drawing.Size(5, 5);
            this.BtnProductSelectionOut.Size = new System.Drawing.Size(140, 70);
            this.BtnProductSelectionOut.TabIndex = 73;
            this.BtnProductSelectionOut.TabStop = false;
            this.BtnProductSelectionOut.Text = "Udvalg UD";
            this.BtnProductSelectionOut.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.BtnProductSelectionOut.Click += new System.EventHandler(this.BtnProductSelectionOut_Click);
            // 
            // BtnProductSelectionIn
            // 
            appearance16.BackColor = System.Drawing.Color.Transparent;
            appearance16.BorderAlpha = Infragistics.Win.Alpha.UseAlphaLevel;
            appearance16.BorderColor = System.Drawing.Color.Transparent;
            appearance16.BorderColor2 = System.Drawing.Color.Transparent;
            appearance16.BorderColor3DBase = System.Drawing.Color.Transparent;
            appearance16.Image = global::TouchKeyBoard.Properties.Resources.Archive;
            appearance16.ImageBackground = global::TouchKeyBoard.Properties.Resources.Key70x140;
            this.BtnProductSelectionIn.Appearance = appearance16;
            this.BtnProductSelectionIn.ButtonStyle = Infragistics.Win.UIElementButtonStyle.FlatBorderless;
            this.BtnProductSelectionIn.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.BtnProductSelectionIn.ImageSize = new System.Drawing.Size(32, 32);
            this.BtnProductSelectionIn.Location = new System.Drawing.Point(493, 73);
            this.BtnProductSelectionIn.Name = "BtnProductSelectionIn";
            this.BtnProductSelectionIn.Padding = new System.Drawing.Size(5, 5);
            this.BtnProductSelectionIn.Size = new System.Drawing.Size(140, 70);
            this.BtnProductSelectionIn.TabIndex = 74;
            this.BtnProductSelectionIn.TabStop = false;
            this.BtnProductSelectionIn.Text = "Udvalg IND";
            this.BtnProductSelectionIn.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.BtnProductSelectionIn.Click += new System.EventHandler(this.BtnProductSelectionIn_Click);
            // 
            // BtnPayout
            // 
            appearance17.BackColor = System.Drawing.Color.Transparent;
            appearance17.BorderAlpha = Infragistics.Win.Alpha.UseAlphaLevel;
            appearance17.BorderColor = System.Drawing.Color.Transparent;
            appearance17.BorderColor2 = System.Drawing.Color.Transparent;
            appearance17.BorderColor3DBase = System.Drawing.Color.Transparent;
            appearance17.Image = global::TouchKeyBoard.Properties.Resources.Archive;
            appearance17.ImageBackground = global::TouchKeyBoard.Properties.Resources.Key70x140;
            this.BtnPayout.Appearance = appearance17;
            this.BtnPayout.ButtonStyle = Infragistics.Win.UIElementButtonStyle.FlatBorderless;
            this.BtnPayout.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.BtnPayout.ImageSize = new System.Drawing.Size(32, 32);
            this.BtnPayout.Location = new System.Drawing.Point(353, 143);
            this.BtnPayout.Name = "BtnPayout";
            this.BtnPayout.Padding = new System.Drawing.Size(5, 5);
            this.BtnPayout.Size = new System.Drawing.Size(140, 70);
            this.BtnPayout.TabIndex = 75;
            this.BtnPayout.TabStop = false;
            this.BtnPayout.Text = "Udbetaling";
            this.BtnPayout.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.BtnPayout.Click += new System.EventHandler(this.BtnPayout_Click);
            // 
            // BtnPayment
            // 
            appearance18.BackColor = System.Drawing.Color.Transparent;
            appearance18.BorderAlpha = Infragistics.Win.Alpha.UseAlphaLevel;
            appearance18.BorderColor = System.Drawing.Color.Transparent;
            appearance18.BorderColor2 = System.Drawing.Color.Transparent;
            appearance18.BorderColor3DBase = System.Drawing.Color.Transparent;
            appearance18.Image = global::TouchKeyBoard.Properties.Resources.Archive;
            appearance18.ImageBackground = global::TouchKeyBoard.Properties.Resources.Key70x140;
            this.BtnPayment.Appearance = appearance18;
            this.BtnPayment.ButtonStyle = Infragistics.Win.UIElementButtonStyle.FlatBorderless;
            this.BtnPayment.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.BtnPayment.ImageSize = new System.Drawing.Size(32, 32);
            this.BtnPayment.Location = new System.Drawing.Point(493, 3);
            this.BtnPayment.Name = "BtnPayment";
            this.BtnPayment.Padding = new System.Drawing.Size(5, 5);
            this.BtnPayment.Size = new System.Drawing.Size(140, 70);
            this.BtnPayment.TabIndex = 76;
            this.BtnPayment.TabStop = false;
            this.BtnPayment.Text = "Indbetaling";
            this.BtnPayment.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.BtnPayment.Visible = false;
            this.BtnPayment.Click += new System.EventHandler(this.BtnPayment_Click);
            // 
            // BtnParkBon
            // 
            appearance19.BackColor = System.Drawing.Color.Transparent;
            appearance19.BorderAlpha = Infragistics.Win.Alpha.UseAlphaLevel;
            appearance19.BorderColor = System.Drawing.Color.Transparent;
            appearance19.BorderColor2 = System.Drawing.Color.Transparent;
            appearance19.BorderColor3DBase = System.Drawing.Color.Transparent;
            appearance19.Image = global::TouchKeyBoard.Properties.Resources.Archive;
            appearance19.ImageBackground = global::TouchKeyBoard.Properties.Resources.Key70x140;
            this.BtnParkBon.Appearance = appearance19;
            this.BtnParkBon.ButtonStyle = Infragistics.Win.UIElementButtonStyle.FlatBorderless;
            this.BtnParkBon.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.BtnParkBon.ImageSize = new System.Drawing.Size(32, 32);
            this.BtnParkBon.Location = new System.Drawing.Point(493, 213);
            this.BtnParkBon.Name = "BtnParkBon";
            this.BtnParkBon.Padding = new System.Drawing.Size(5, 5);
            this.BtnParkBon.Size = new System.Drawing.Size(140, 70);
            this.BtnParkBon.TabIndex = 77;
            this.BtnParkBon.TabStop = false;
            this.BtnParkBon.Text = "Bon parkering";
            this.BtnParkBon.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.BtnParkBon.Click += new System.EventHandler(this.BtnParkBon_Click);
            // 
            // BtnPrintLastBon
            // 
            appearance20.BackColor = System.Drawing.Color.Transparent;
            appearance20.BorderAlpha = Infragistics.Win.Alpha.UseAlphaLevel;
            appearance20.BorderColor = System.Drawing.Color.Transparent;
            appearance20.BorderColor2 = System.Drawing.Color.Transparent;
            appearance20.BorderColor3DBase = System.Drawing.Color.Transparent;
            appearance20.Image = global::TouchKeyBoard.Properties.Resources.Archive;
            appearance20.ImageBackground = global::TouchKeyBoard.Properties.Resources.Key70x140;
            this.BtnPrintLastBon.Appearance = appearance20;
            this.BtnPrintLastBon.ButtonStyle = Infragistics.Win.UIElementButtonStyle.FlatBorderless;
            this.BtnPrintLastBon.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.BtnPrintLastBon.ImageSize = new System.Drawing.Size(32, 32);
            this.BtnPrintLastBon.Location = new System.Drawing.Point(493, 283);
            this.BtnPrintLastBon.Name = "BtnPrintLastBon";
            this.BtnPrintLastBon.Padding = new System.Drawing.Size(5, 5);
            this.BtnPrintLastBon.Size = new System.Drawing.Size(140, 70);
            this.BtnPrintLastBon.TabIndex = 78;
            this.BtnPrintLastBon.TabStop = false;
            this.BtnPrintLastBon.Text = "Udskriv sidste bon";
            this.BtnPrintLastBon.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.BtnPrintLastBon.Click += new System.EventHandler(this.BtnPrintLastBon_Click);
            // 
            // BtnReturnItem
            // 
            appearance21.BackColor = System.Drawing.Color.Transparent;
            appearance21.BorderAlpha = Infragistics.Win.Alpha.UseAlphaLevel;
            appearance21.BorderColor = System.Drawing.Color.Transparent;
            appearance21.BorderColor2 = System.Drawing.Color.Transparent;
            appearance21.BorderColor3DBase = System.Drawing.Color.Transparent;
            appearance21.ImageBackground = global::TouchKeyBoard.Properties.Resources.Key70x140;
            this.BtnReturnItem.Appearance = appearance21;
            this.BtnReturnItem.ButtonStyle = Infragistics.Win.UIElementButtonStyle.FlatBorderless;
            this.BtnReturnItem.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.BtnReturnItem.Location = new System.Drawing.Point(213, 283);
            this.BtnReturnItem.Name = "BtnReturnItem";
            this.BtnReturnItem.Padding = new System.Drawing.Size(5, 5);
            this.BtnReturnItem.Size = new System.Drawing.Size(140, 70);
            this.BtnReturnItem.TabIndex = 79;
            this.BtnReturnItem.TabStop = false;
            this.BtnReturnItem.Text = "Retur salg";
            this.BtnReturnItem.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.BtnReturnItem.Click += new System.EventHandler(this.BtnReturnItem_Click);
            // 
            // BtnClearAll
            // 
            appearance22.BackColor = System.Drawing.Color.Transparent;
            appearance22.BorderAlpha = Infragistics.Win.Alpha.UseAlphaLevel;
            appearance22.BorderColor = System.Drawing.Color.Transparent;
            appearance22.BorderColor2 = System.Drawing.Color.Transparent;
            appearance22.BorderColor3DBase = System.Drawing.Color.Transparent;
            appearance22.ImageBackground = global::TouchKeyBoard.Properties.Resources.Key70x140;
            this.BtnClearAll.Appearance = appearance22;
            this.BtnClearAll.ButtonStyle = Infragistics.Win.UIElementButtonStyle.FlatBorderless;
            this.BtnClearAll.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.BtnClearAll.Location = new System.Drawing.Point(213, 3);
            this.BtnClearAll.Name = "BtnClearAll";
            this.BtnClearAll.Padding = new System.Drawing.Size(5, 5);
            this.BtnClearAll.Size = new System.Drawing.Size(140, 70);
            this.BtnClearAll.TabIndex = 80;
            this.BtnClearAll.TabStop = false;
            this.BtnClearAll.Text = "C";
            this.BtnClearAll.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.BtnClearAll.Click += new System.EventHandler(this.BtnClearAll_Click);
            // 
            // BtnSearch
            // 
            appearance23.BackColor = System.Drawing.Color.Transparent;
            appearance23.BorderAlpha = Infragistics.Win.Alpha.UseAlphaLevel;
            appearance23.BorderColor = System.Drawing.Color.Transparent;
            appearance23.BorderColor2 = System.Drawing.Color.Transparent;
            appearance23.BorderColor3DBase = System.Drawing.Color.Transparent;
            appearance23.ImageBackground = global::TouchKeyBoard.Properties.Resources.Key70x140;
            this.BtnSearch.Appearance = appearance23;
            this.BtnSearch.ButtonStyle = Infragistics.Win.UIElementButtonStyle.FlatBorderless;
            this.BtnSearch.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.BtnSearch.Location = new System.Drawing.Point(213, 143);
            this.BtnSearch.Name = "BtnSearch";
            this.BtnSearch.Padding = new System.Drawing.Size(5, 5);
            this.BtnSearch.Size = new System.Drawing.Size(140, 70);
            this.BtnSearch.TabIndex = 81;
            this.BtnSearch.TabStop = false;
            this.BtnSearch.Text = "Search";
            this.BtnSearch.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.BtnSearch.Click += new System.EventHandler(this.BtnSearch_Click);
            // 
            // BtnDelete
            // 
            appearance24.BackColor = System.Drawing.Color.Transparent;
            appearance24.BorderAlpha = Infragistics.Win.Alpha.UseAlphaLevel;
            appearance24.BorderColor = System.Drawing.Color.Transparent;
            appearance24.BorderColor2 = System.Drawing.Color.Transparent;
            appearance24.BorderColor3DBase = System.Drawing.Color.Transparent;
            appearance24.ImageBackground = global::TouchKeyBoard.Properties.Resources.Key70x140;
            this.BtnDelete.Appearance = appearance24;
            this.BtnDelete.ButtonStyle = Infragistics.Win.UIElementButtonStyle.FlatBorderless;
            this.BtnDelete.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.BtnDelete.Location = new System.Drawing.Point(213, 73);
            this.BtnDelete.Name = "BtnDelete";
            this.BtnDelete.Padding = new System.Drawing.Size(5, 5);
            this.BtnDelete.Size = new System.Drawing.Size(140, 70);
            this.BtnDelete.TabIndex = 82;
            this.BtnDelete.TabStop = false;
            this.BtnDelete.Text = "Delete";
            this.BtnDelete.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.BtnDelete.Click += new System.EventHandler(this.BtnDelete_Click);
            // 
            // BtnBackspace
            // 
            appearance25.BackColor = System.Drawing.Color.Transparent;
            appearance25.BorderAlpha = Infragistics.Win.Alpha.UseAlphaLevel;
            appearance25.BorderColor = System.Drawing.Color.Transparent;
            appearance25.BorderColor2 = System.Drawing.Color.Transparent;
            appearance25.BorderColor3DBase = System.Drawing.Color.Transparent;
            appearance25.ImageBackground = global::TouchKeyBoard.Properties.Resources.Key70x140;
            this.BtnBackspace.Appearance = appearance25;
            this.BtnBackspace.ButtonStyle = Infragistics.Win.UIElementButtonStyle.FlatBorderless;
            this.BtnBackspace.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.BtnBackspace.Location = new System.Drawing.Point(213, 213);
            this.BtnBackspace.Name = "BtnBackspace";
            this.BtnBackspace.Padding = new System.Drawing.Size(5, 5);
            this.BtnBackspace.Size = new System.Drawing.Size(140, 70);
            this.BtnBackspace.TabIndex = 83;
            this.BtnBackspace.TabStop = false;
            this.BtnBackspace.Text = "Backspace";
            this.BtnBackspace.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.BtnBackspace.Click += new System.EventHandler(this.BtnBackspace_Click);
            // 
            // BtnEnter
            // 
            appearance26.BackColor = System.Drawing.Color.Transparent;
            appearance26.BorderAlpha = Infragistics.Win.Alpha.UseAlphaLevel;
            appearance26.BorderColor = System.Drawing.Color.Transparent;
            appearance26.BorderColor2 = System.Drawing.Color.Transparent;
            appearance26.BorderColor3DBase = System.Drawing.Color.Transparent;
            appearance26.ImageBackground = global::TouchKeyBoard.Properties.Resources.Key140x140;
            this.BtnEnter.Appearance = appearance26;
            this.BtnEnter.ButtonStyle = Infragistics.Win.UIElementButtonStyle.FlatBorderless;
            this.BtnEnter.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.BtnEnter.Location = new System.Drawing.Point(353, 213);
            this.BtnEnter.Name = "BtnEnter";
            this.BtnEnter.Padding = new System.Drawing.Size(5, 5);
            this.BtnEnter.Size = new System.Drawing.Size(140, 140);
            this.BtnEnter.TabIndex = 84;
            this.BtnEnter.TabStop = false;
            this.BtnEnter.Text = "Enter";
            this.BtnEnter.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.BtnEnter.Click += new System.EventHandler(this.BtnEnter_Click);
            // 
            // pbReturSale
            // 
            this.pbReturSale.BorderShadowColor = System.Drawing.Color.Empty;
            this.pbReturSale.Image = resources.GetObject("pbReturSale.Image");
            this.pbReturSale.Location = new System.Drawing.Point(178, 302);
            this.pbReturSale.Name = "pbReturSale";
            this.pbReturSale.Size = new System.Drawing.Size(32, 32);
            this.pbReturSale.TabIndex = 57;
            this.pbReturSale.Visible = false;
            // 
            // BtnInvoice
            // 
            appearance27.BackColor = System.Drawing.Color.Transparent;
            appearance27.BorderAlpha = Infragistics.Win.Alpha.UseAlphaLevel;
            appearance27.BorderColor = System.Drawing.Color.Transparent;
            appearance27.BorderColor2 = System.Drawing.Color.Transparent;
            appearance27.BorderColor3DBase = System.Drawing.Color.Transparent;
            appearance27.Image = global::TouchKeyBoard.Properties.Resources.Archive;
            appearance27.ImageBackground = global::TouchKeyBoard.Properties.Resources.Key70x140;
            this.BtnInvoice.Appearance = appearance27;
            this.BtnInvoice.ButtonStyle = Infragistics.Win.UIElementButtonStyle.FlatBorderless;
            this.BtnInvoice.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.BtnInvoice.ImageSize = new System.Drawing.Size(32, 32);
            this.BtnInvoice.Location = new System.Drawing.Point(493, 143);
            this.BtnInvoice.Name = "BtnInvoice";
            this.BtnInvoice.Padding = new System.Drawing.Size(5, 5);
            this.BtnInvoice.Size = new System.Drawing.Size(140, 70);
            this.BtnInvoice.TabIndex = 85;
            this.BtnInvoice.TabStop = false;
            this.BtnInvoice.Text = "Faktura betaling";
            this.BtnInvoice.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.BtnInvoice.Click += new System.EventHandler(this.BtnInvoice_Click);
            // 
            // TouchKeyCashRegisterWhite
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.Controls.Add(this.BtnInvoice);
            this.Controls.Add(this.BtnEnter);
            this.Controls.Add(this.BtnBackspace);
            this.Controls.Add(this.BtnSearch);
            this.Controls.Add(this.BtnClearAll);
            this.Controls.Add(this.BtnReturnItem);
            this.Controls.Add(this.BtnPrintLastBon);
            this.Controls.Add(this.BtnParkBon);
            this.Controls.Add(this.BtnPayment);
            this.Controls.Add(this.BtnPayout);
            this.Controls.Add(this.BtnProductSelectionIn);
            this.Controls.Add(this.BtnProductSelectionOut);
            this.Controls.Add(this.BtnGiftCard);
            this.Controls.Add(this.Btn00);
            this.Controls.Add(this.Btn0);
            this.Controls.Add(this.BtnComma);
            this.Controls.Add(this.Btn3);
            this.Controls.Add(this.Btn2);
            this.Controls.Add(this.Btn1);
            this.Controls.Add(this.Btn6);
            this.Controls.Add(this.Btn9);
            this.Controls.Add(this.Btn5);
            this.Controls.Add(this.Btn4);
            this.Controls.Add(this.Btn8);
            this.Controls.Add(this.Btn7);
            this.Controls.Add(this.pbReturSale);
            this.Controls.Add(this.BtnComma00);
            this.Controls.Add(this.BtnDelete);
            this.Name = "TouchKeyCashRegisterWhite";
            this.Size = new System.Drawing.Size(636, 356);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
