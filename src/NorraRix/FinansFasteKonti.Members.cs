/*
 * Loads the company's fixed-accounts row, creating it first when it is missing, and puts it in a
 * one-table DataSet. One BindingSource binds that row to the number and name combos, the three
 * keep-account checkboxes and the ten user-defined account and text fields. Every binding writes
 * back as the value changes, so the row holds edits at once. The ribbon tools switch between
 * browse and edit mode and either write the row or roll it back through DbFunctionsAll with the
 * key "Company|id". A save also refreshes the in-memory fixed-account list, and F5 in an open
 * account field starts the account search.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinToolbars;
using Landaro.DAL;
using Landaro.Functions;
using Landaro.Utilities;
using MenuToolLib;
using SplashScreen;
using ToolLib;
using MenuClass = MenuToolLib.MenuClass;

namespace NorraRix
{
    // The company's fixed accounts (its FasteKonti row, id 0): each setting's number and name combo bound to the
    // row's column, the stock accounts of the cash journal (UserDef1..10 with their texts UserTxt1..10), edited
    // and saved through the ribbon.
    public partial class FinansFasteKonti : Form
    {
        public CWaitFormSmall _runWaitForm;
        /// <summary>
        /// Holds only the "FasteKonti" table; save and cancel work on it through the table name.
        /// </summary>
        private DataSet _ds = new DataSet();
        private BindingSource bs = new BindingSource();
        /// <summary>
        /// The account list that every combo pair is bound to; SearchAccount reloads it when it has
        /// no rows.
        /// </summary>
        private DataTable dt_finans = new DataTable();

        public FinansFasteKonti()
        {
            InitializeComponent();
            MenuClass.CreateTab(this.Name, ultraToolbarsManager1);
        }

        private void FinansFasteKonti_Load(object sender, EventArgs e)
        {
            // Lets the form see keys before the focused control, so KeyDown can run the general
            // shortcuts.
            this.KeyPreview = true;
            DBFaste faste = new DBFaste();
            if (!faste.FasteKontiExists()) faste.CreateFasteKonti();
            DataTable dt = faste.GetFasteKonti();
            dt.TableName = "FasteKonti";
            _ds.Tables.Add(dt);
            // Marks the freshly loaded row as unchanged, so save and cancel only see edits made
            // after loading.
            _ds.AcceptChanges();
            bs.DataSource = dt;
            // Must be loaded before the BindAccount calls, because each call binds its combos to
            // whatever table dt_finans holds at that moment.
            dt_finans = DBFinansKontiFunc.GetFinansKontoList();
            BindAccount("Kasse", cbKasseKonto, cbKasseNavn);
            BindAccount("Bank", cbBankKonto, cbBankNavn);
            BindAccount("Giro", cbGiroKonto, cbGiroNavn);
            BindAccount("GebyrSalg", cbGebyrSalgKonto, cbGebyrSalgNavn);
            BindAccount("GebyrKøb", cbGebyrKobKonto, cbGebyrKobNavn);
            BindAccount("MedSamle", cbMedlemSamleKonto, cbMedlemSamleNavn);
            BindAccount("MedKontingent", cbMedlemKontingentKonto, cbMedlemKontingentNavn);
            BindAccount("UdgMoms", cbUMomsKonto, cbUMomsNavn);
            BindAccount("IndgMoms", cbIMomsKonto, cbIMomsNavn);
            BindAccount("MomsAfr", cbMomsAfregnKonto, cbMomsAfregnNavn);
            BindAccount("OvfRes", cbResultatKonto, cbResultatNavn);
            BindAccount("Fejlkonto", cbFejlKonto, cbFejlNavn);
            BindAccount("BundRabatSalg", cbBRabatSalgKonto, cbBRabatSalgNavn);
            BindAccount("BundRabatKob", cbBRabatKobKonto, cbBRabatKobNavn);
            BindAccount("LinjeRabatSalg", cbLRabatSalgKonto, cbLRabatSalgNavn);
            BindAccount("LinjeRabatKob", cbLRabatKobKonto, cbLRabatKobNavn);
            BindAccount("LagFinansKontoAfgang", cbVaerdiAfgangKonto, cbVaerdiAfgangNavn);
            BindAccount("LagFinansKontoTilgang", cbVaerdiTilgangKonto, cbVaerdiTilgangNavn);
            BindAccount("LagRegFinansKontoAfgang", cbRegVaerdiAfgangKonto, cbRegVaerdiAfgangNavn);
            BindAccount("LagRegFinansKontoTilgang", cbRegVaerdiTilgangKonto, cbRegVaerdiTilgangNavn);
            BindAccount("RoundingAccount", cbAfrundingsKonto, cbAfrundingsNavn);
            // The last argument makes a DBNull column show as unchecked instead of failing to
            // format.
            cbBeholdKasse.DataBindings.Add("Checked", bs, "BeholdKontoKasse", true, DataSourceUpdateMode.OnPropertyChanged, false);
            cbBeholdBank.DataBindings.Add("Checked", bs, "BeholdKontoBank", true, DataSourceUpdateMode.OnPropertyChanged, false);
            cbBeholdGiro.DataBindings.Add("Checked", bs, "BeholdKontoGiro", true, DataSourceUpdateMode.OnPropertyChanged, false);
            // The fields write to the row as they change: those of the tab not shown are not validated.
            for (int i = 1; i <= 10; i++)
            {
                // The controls are found by their names in the group box; these fields get no name
                // partner, so only the number is bound.
                BindAccount("UserDef" + i, (UltraCombo)gbBeholdningsKonti.Controls["cbBeholdKonto" + i], null);
                gbBeholdningsKonti.Controls["cbBeholdText" + i].DataBindings.Add("Text", bs, "UserTxt" + i, true, DataSourceUpdateMode.OnPropertyChanged);
            }
            // The form always opens in browse mode.
            ToolsMode(false);
        }

        // The number combo shows KontoNr and holds the column's account number; its name partner shows Beskrivelse
        // and follows it both ways.
        private void BindAccount(string column, UltraCombo konto, UltraCombo navn)
        {
            konto.SetDataBinding(dt_finans, null);
            konto.DisplayMember = "KontoNr";
            konto.ValueMember = "KontoNr";
            konto.DataBindings.Add("Value", bs, column, true, DataSourceUpdateMode.OnPropertyChanged);
            // A null name combo, as used for UserDef1..10, binds only the number.
            if (navn == null) return;
            navn.SetDataBinding(dt_finans, null);
            navn.DisplayMember = "Beskrivelse";
            navn.ValueMember = "KontoNr";
            // Puts the name in step with the loaded number before the sync handlers are attached.
            navn.Value = konto.Value;
            // The Equals checks stop the two handlers from calling each other endlessly. For
            // example, picking 1000 in the number combo sets the name combo to 1000, whose handler
            // then finds both equal and stops.
            konto.ValueChanged += (s, e) => { if (!Equals(navn.Value, konto.Value)) navn.Value = konto.Value; };
            navn.ValueChanged += (s, e) => { if (!Equals(konto.Value, navn.Value)) konto.Value = navn.Value; };
        }

        private void FinansFasteKonti_Shown(object sender, EventArgs e)
        {
            tcSalgPrisKode.Focus();
        }

        private void FinansFasteKonti_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Releases the binding source and data set that the form created itself.
            bs.Dispose();
            _ds.Dispose();
        }

        private void FinansFasteKonti_KeyDown(object sender, KeyEventArgs e)
        {
            // Passes the form name and the pressed keys to the shared shortcut handler.
            shortcuts _shortcuts = new shortcuts();
            _shortcuts.name = this.Name;
            _shortcuts.keys_pressed = e;
            shortcuts.run_general_shortcuts(_shortcuts);
        }

        private void ultraToolbarsManager1_ToolClick(object sender, ToolClickEventArgs e)
        {
            // The tool key is lower-cased, so the cases below match whatever casing the ribbon
            // keys use.
            switch (e.Tool.Key.ToLower())
            {
                case "exitform":
                    this.Close();
                    break;
                case "edit":
                    ToolsMode(true);
                    break;
                case "cancel":
                    // Rolls the row back in the data set and database, and ResetBindings then
                    // redraws every bound control with the restored values.
                    DbFunctionsAll.DoInsertUpdateCancel("Cancel", bs, _ds, "FasteKonti", 1, false, "Company|id");
                    bs.ResetBindings(false);
                    ToolsMode(false);
                    break;
                case "save":
                    Cursor.Current = Cursors.WaitCursor;
                    // Validates the child controls so their current values are committed before
                    // the row is written.
                    this.ValidateChildren();
                    DbFunctionsAll.DoInsertUpdateCancel("save", bs, _ds, "FasteKonti", 1, false, "Company|id");
                    // The postings read the fixed accounts from the in-memory copy.
                    UpdInMemoryLists.upd_FixedAccounts(true);
                    // Returns to browse mode after the save.
                    ToolsMode(false);
                    break;
            }
        }

        // Browse: the accounts read-only, edit on; edit: the accounts open, save and cancel on.
        private void ToolsMode(bool edit)
        {
            // Both account group boxes follow the edit flag through the same helper call.
            DbFunctionsAll.SetMemGroupEnable(gbFasteKonti, edit ? "enable" : "");
            DbFunctionsAll.SetMemGroupEnable(gbBeholdningsKonti, edit ? "enable" : "");
            cbBeholdKasse.Enabled = cbBeholdBank.Enabled = cbBeholdGiro.Enabled = edit;
            // The edit tool is the opposite of save and cancel, so only one set can be used at a
            // time.
            ultraToolbarsManager1.Tools["edit"].SharedProps.Enabled = !edit;
            ultraToolbarsManager1.Tools["save"].SharedProps.Enabled = edit;
            ultraToolbarsManager1.Tools["cancel"].SharedProps.Enabled = edit;
        }

        // A Giro account emptied clears its name too.
        private void cbGiroKonto_Leave(object sender, EventArgs e)
        {
            if (cbGiroKonto.Text == "") cbGiroNavn.Text = "";
        }

        private void account_KeyDown(object sender, KeyEventArgs e)
        {
            // Number combos search on the account number.
            SearchAccount((UltraCombo)sender, e, "KontoNr");
        }

        private void account_text_KeyDown(object sender, KeyEventArgs e)
        {
            // Name combos search on the description.
            SearchAccount((UltraCombo)sender, e, "Beskrivelse");
        }

        // F5 in an open account field: the account search on the number or the name; its choice is taken.
        private void SearchAccount(UltraCombo temp_account, KeyEventArgs e, string field)
        {
            // Ignores every key except F5, and does nothing while the combo is read-only.
            if (e.KeyCode != Keys.F5 || temp_account.ReadOnly) return;
            _runWaitForm = new CWaitFormSmall();
            _runWaitForm.Show();
            _runWaitForm.settext1("Indlæser.. [ Konti ]..", 100);
            // Loads the accounts only when the current list has no rows.
            if (dt_finans.Rows.Count == 0) dt_finans = DBFinansKontiFunc.GetAllFianskonti();
            _runWaitForm.CloseWaitForm(200);
            _runWaitForm.Dispose();
            // A new DialogResult is None, so only an explicit OK from the search counts as a
            // choice.
            DialogResult _interrupt = new DialogResult();
            string temp_str = F5_search.search_of_accounts(dt_finans, temp_account.Text, ref _interrupt, field);
            // An empty result or a cancelled search leaves the field unchanged.
            if (_interrupt == DialogResult.OK && temp_str != "") temp_account.Text = temp_str;
        }
    }
}
