/*
 * Shows a dialog for choosing a financial account of type "Konto" and, on confirmation, sets that
 * account's BankReconciliation flag to true in the database. Two combos are bound to separately
 * built copies of the same filtered list, ordered by account number: one shows the number and the
 * other the description. Selecting a row in either combo selects the same row index in the other,
 * and clearing one clears the other. OK (button, F6 or Return) writes using the text of the number
 * combo, F7 cancels, and F5 inside a combo opens an account search.
 */
using System;
using System.Data;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Landaro.Utilities.EF;

namespace Landaro.Functions
{
    public partial class SetAccountBank : Form
    {
        public Landaro.Utilities.Loader.WaitFormSmall _runWaitForm;


        public SetAccountBank()
        {
            InitializeComponent();
            // Runs after InitializeComponent so that the controls passed in already exist.
            StyleLayout.InitializeControlsLayout(Controls);

        }
        

        private void SetAccountBank_Load(object sender, EventArgs e)
        {

            // Both combos use KontoNr as the value. Each call builds the list with the same filter
            // and order, so row i refers to the same account in both combos, which cb_RowSelected
            // relies on.
            BindUltraCombo(cbAccountKonto, "KontoNr", "KontoNr");

            BindUltraCombo(cbAccountNavn, "Beskrivelse", "KontoNr");
        }


        private void SetAccountBank_Shown(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// KeyPreview is on, so these keys reach the form even while a combo has focus. Unlike
        /// btn_ok_Click, this path does not require a selected row; the write goes by
        /// cbAccountKonto's text.
        /// </summary>
        private void SetAccountBank_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F6 || e.KeyCode == Keys.Return)
            {
                DialogResult = DialogResult.OK;
                SetAccountToBank();
                Close();
            }
            else if (e.KeyCode == Keys.F7)
            {
                DialogResult = DialogResult.Cancel;
                Close();
            }
            else if (e.KeyCode == Keys.F5)
            {

            }
        }
        /// <summary>
        /// Marking Return as an input key makes it raise KeyDown, so it is handled above.
        /// </summary>
        private void SetAccountBank_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            switch (e.KeyCode)
            {
                case Keys.Return:
                    e.IsInputKey = true;
                    break;
            }
        }

        /// <summary>
        /// Called once per combo from Load, so each handler is attached once. InitializeLayout is
        /// hooked before SetDataBinding so that the layout handler runs for this binding.
        /// </summary>
        private void BindUltraCombo(UltraCombo _cb, string _display, string _value)
        {
            _cb.DisplayLayout.Override.RowSelectors = DefaultableBoolean.True;
            _cb.DisplayLayout.Override.RowSelectorHeaderAppearance.ThemedElementAlpha = Alpha.Transparent;

            _cb.InitializeLayout += new InitializeLayoutEventHandler(cb_InitializeLayout);

            _cb.RowSelected += new RowSelectedEventHandler(cb_RowSelected);

            _cb.Leave += new EventHandler(cb_Leave);

            _cb.SetDataBinding(
                    InMemoryLists.
                        FinancialAccounts()
                        .Where(w => w.KontoType == "Konto")
                        .OrderBy(ob => ob.account_no).ToList(), null);

            _cb.DisplayMember = _display;
            _cb.ValueMember = _value;
        }

        /// <summary>
        /// Hides every column, then shows only KontoNr (position 1) and Beskrivelse (position 2),
        /// both read-only and unsortable, so the two combos keep the same row order.
        /// </summary>
        private void cb_InitializeLayout(Object sender, InitializeLayoutEventArgs e)
        {
            int pos = 0;

            UltraGridBand band = e.Layout.Bands[0];

            for (int i = 0; i <= band.Columns.Count - 1; i++)
            {
                band.Columns[i].Hidden = true;

                Landaro.Utilities.GridFilter.@default = band.Columns[i];
            }

            #region Konto
            pos += 1;

            band.Columns["KontoNr"].Header.Caption = "Konto";
            band.Columns["KontoNr"].Width = 100;

            band.Columns["KontoNr"].Header.VisiblePosition = pos;
            band.Columns["KontoNr"].Hidden = false;

            band.Columns["KontoNr"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;

            band.Columns["KontoNr"].CellActivation = Activation.NoEdit;
            band.Columns["KontoNr"].SortIndicator = SortIndicator.Disabled;
            #endregion

            #region Konto_Navn
            pos += 1;

            band.Columns["Beskrivelse"].Header.Caption = "Kontonavn";
            band.Columns["Beskrivelse"].Width = 250;

            band.Columns["Beskrivelse"].Header.VisiblePosition = pos;
            band.Columns["Beskrivelse"].Hidden = false;

            band.Columns["Beskrivelse"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;

            band.Columns["Beskrivelse"].CellActivation = Activation.NoEdit;
            band.Columns["Beskrivelse"].SortIndicator = SortIndicator.Disabled;
            #endregion

            e.Layout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Extended;
            e.Layout.Override.CellClickAction = CellClickAction.RowSelect;

        }

        /// <summary>
        /// Finds the partner combo by swapping "Konto" and "Navn" in the sender's name
        /// (cbAccountKonto becomes cbAccountNavn and the reverse). The partner's handler is
        /// detached while its row is selected so that the selection does not echo back, and it is
        /// reattached after the try. Any exception, such as an index that is out of range, is
        /// ignored.
        /// </summary>
        private void cb_RowSelected(object sender, Infragistics.Win.UltraWinGrid.RowSelectedEventArgs e)
        {
            Control cco = new Control();

            UltraCombo cb = (UltraCombo)sender;

            if (cb.Name.Contains("Konto"))
                cco = Fill_Panel.ClientArea.Controls[cb.Name.Replace("Konto", "Navn")];
            else
                cco = Fill_Panel.ClientArea.Controls[cb.Name.Replace("Navn", "Konto")];


            UltraCombo cbn = (UltraCombo)cco;
            cbn.RowSelected -= cb_RowSelected;
            try
            {
                if (cb.SelectedRow != null)
                    if (cb.SelectedRow.Index > -1)
                    {
                        int r = cb.SelectedRow.Index;

                        cbn.Rows[r].Activate();
                        cbn.Rows[r].Selected = true;
                    }
            }
            catch
            { }


            cbn.RowSelected += cb_RowSelected;
        }

        /// <summary>
        /// Uses the same name swap as cb_Leave's sibling handler. Leaving a combo with empty text
        /// also empties its partner.
        /// </summary>
        private void cb_Leave(object sender, EventArgs e)
        {
            Control cco = new Control();

            UltraCombo cb = (UltraCombo)sender;

            if (cb.Name.Contains("Konto"))
                cco = Fill_Panel.ClientArea.Controls[cb.Name.Replace("Konto", "Navn")];
            else
                cco = Fill_Panel.ClientArea.Controls[cb.Name.Replace("Navn", "Konto")];


            UltraCombo cbn = (UltraCombo)cco;

            if (cb.Text == "")
                cbn.Text = "";
        }
        
        
        /// <summary>
        /// With no row selected in the number combo, nothing happens and the dialog stays open.
        /// When the dialog is shown with ShowDialog, setting DialogResult closes it.
        /// </summary>
        private void btn_ok_Click(object sender, EventArgs e)
        {

            if (cbAccountKonto.SelectedRow != null )
            {
                SetAccountToBank();
                DialogResult = DialogResult.OK;
            }
        }

        private void btn_cancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            return;
        }

        /// <summary>
        /// If the text does not parse as an integer, AccountNo is 0 and the lookup uses 0. When no
        /// FinansKonti row matches, nothing is changed or saved.
        /// </summary>
        private void SetAccountToBank()
        {
            using (LandaroStdDirectoriesEntities _tiEnt = new LandaroStdDirectoriesEntities(EF_Tools.ChangeConnStr("LandaroStdDirectoriesEntities")))
            {
                int AccountNo;
                int.TryParse(cbAccountKonto.Text, out AccountNo);

                FinansKonti vacat = _tiEnt.FinansKonti
                                                .Where(w => w.account_no == AccountNo)
                                                .FirstOrDefault();

                if (vacat != null)
                {
                    vacat.BankReconciliation = true;

                    _tiEnt.SaveChanges();
                }
            }
        }


        /// <summary>
        /// The TopMost form is sent back for the duration of any key press in a combo and brought
        /// to the front again at the end.
        /// </summary>
        private void account_KeyDown(object sender, KeyEventArgs e)
        {
            SendToBack();

            UltraCombo account = (UltraCombo)sender;

            if (e.KeyCode == Keys.F5 && account.ReadOnly == false)
            {
                string newAccount = "";
                DialogResult search_result = new DialogResult();

                // The search receives the same filtered, ordered list as the combos. The combo's
                // text is replaced only when the search returns OK with a non-empty account;
                // read-only combos never open the search.
                newAccount = F5_search.search_of_accounts(
                                                  InMemoryLists
                                                    .FinancialAccounts()
                                                    .Where(w => w.KontoType == "Konto")
                                                    .OrderBy(ob => ob.account_no).ToList(),
                                                  account.Text, ref search_result, "KontoNr");

                if (search_result == DialogResult.OK && newAccount != "")
                {
                    account.Text = newAccount;
                }
            }

            BringToFront();
        }
    }
}
