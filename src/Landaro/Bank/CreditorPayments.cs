/*
 * Sets up the creditor payment form: it loads lookup data, restores the saved bank export settings
 * and then calls GetData. Load binds the finance accounts to two combos and reads code pages from
 * XML files under the Reports folder. It fills the payment-form and bank-format combos from enums
 * and reads settings from an INI section named after the active id. The two finance combos share
 * _dtFinans, and their handlers keep them in sync by pairing control names ("Konto" with "Navn").
 * Shown then selects the first row of gridDebitor.
 */
#region Using Directives
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;
using System.Data.OleDb;
using System.Data.SqlClient;
using System.Data;
using SplashScreen;
using ToolLib;

using Landaro.Utilities;
using Landaro.GemDocuments;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.Misc;
using Infragistics.Win;
using System.Data;
using Infragistics.Win.UltraWinGrid;
using System.Windows.Forms;

using Landaro.DAL;
using Landaro.BusinessLogic;
using Landaro.Utilities;
using Landaro.GemDocuments;
using Landaro.Functions;
using System.IO;
using ToolLib;
using System;
using System.Windows.Forms;

using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;

using GemBox.Spreadsheet;

using System.IO;
using SplashScreen;

using System.Data.SqlClient;
using  Landaro.Utilities;
using SplashScreen;
#endregion

namespace Landaro.Bank
{
    public partial class CreditorPayments : Form
    {
        #region Controls

        private Infragistics.Win.Misc.UltraPanel AbbCharging_Fill_Panel;
        private System.Windows.Forms.Panel panel4;
        private Infragistics.Win.UltraWinGrid.UltraGrid gridDebitor;
        private System.Windows.Forms.Panel paTop;
        private System.Windows.Forms.PictureBox pictureBox9;
        private System.Windows.Forms.PictureBox pictureBox6;
        private Infragistics.Win.UltraWinGrid.UltraGrid gridPoster;
        private Infragistics.Win.Misc.UltraPanel panelBund;
        private System.Windows.Forms.Label label6;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor tbCreditorPayAll;
        private Infragistics.Win.Misc.UltraPanel ultraPanel3;
        private Infragistics.Win.Misc.UltraPanel ultraPanel4;
        private System.Windows.Forms.Label label13;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor tbSaldo120;
        private System.Windows.Forms.Label label12;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor tbSaldo91;
        private System.Windows.Forms.Label label11;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor tbSaldo61;
        private System.Windows.Forms.Label label10;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor tbSaldo31;
        private System.Windows.Forms.Label label9;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor tbSaldo30;
        private System.Windows.Forms.Label label14;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor tbSaldoTotal;
        private System.Windows.Forms.Label l_total_std_valuta;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor tbPaymentAllCreditors;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Label label17;
        private Infragistics.Win.UltraWinGrid.UltraCombo cbBetalingsform;
        private System.Windows.Forms.Label label1;
        private Infragistics.Win.UltraWinGrid.UltraCombo cbBankFormat;
        private Infragistics.Win.Misc.UltraButton buOutPutDir;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor tbOutPutDir;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor cbPrisFilDecimal;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor cbPrisFilTegnAdskiller;
        private Infragistics.Win.UltraWinGrid.UltraCombo cbPrisFilTegnsat;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label5;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor tbPayFromRegno;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.Label label20;
        private Infragistics.Win.UltraWinGrid.UltraCombo cbFinansNavn;
        private Infragistics.Win.UltraWinGrid.UltraCombo cbFinansKonto;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor tbPayFromKonto;
        private System.Windows.Forms.Label label2;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor tbTextToReceiver;
        public Infragistics.Win.UltraWinEditors.UltraCheckEditor cbBilagInText;
        private Infragistics.Win.UltraWinToolTip.UltraToolTipManager ToolTips;
        private System.Windows.Forms.Label lValuta;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem mark_lines_pay_together;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem delete_together_payment;
        private Infragistics.Win.UltraWinForm.UltraFormDockArea _CreditorPayments_UltraFormManager_Dock_Area_Left;
        private Infragistics.Win.UltraWinForm.UltraFormManager ultraFormManager1;
        private Infragistics.Win.UltraWinForm.UltraFormDockArea _CreditorPayments_UltraFormManager_Dock_Area_Right;
        private Infragistics.Win.UltraWinForm.UltraFormDockArea _CreditorPayments_UltraFormManager_Dock_Area_Top;
        private Infragistics.Win.UltraWinForm.UltraFormDockArea _CreditorPayments_UltraFormManager_Dock_Area_Bottom;
        private Infragistics.Win.Misc.UltraButton buSaveOpsat;
        private Infragistics.Win.Misc.UltraButton buDanKladde;
        private Infragistics.Win.Misc.UltraButton buBeregn;
        private System.ComponentModel.IContainer components = null;

        #endregion

        #region DataTable 'Konstanter'

        /// <summary>
        /// These tables start out empty, so they are never null before they are loaded; Load later
        /// replaces _dtFinans and _dtUdligninger_2Kladde with the tables that the data functions
        /// return.
        /// </summary>
        DataTable _dtCreditor = new DataTable();
        DataTable _dtCreditorPoster = new DataTable();
        DataTable _dtPurchTable = new DataTable();
        DataTable _dtCodePage = new DataTable();
        DataTable _dtFinans = new DataTable();
        DataTable _dtUdligninger_2Kladde = new DataTable();
        DataSet _dsCreditor = new DataSet();
        DataRelation _relCreditorPoster;
        BindingSource _bsCreditor = new BindingSource();
        BindingSource _bsCreditorPoster = new BindingSource();
        UdligningsPostType _UdligningsType;

        string _reportsPathLocal = @"Reports\";

        #endregion

        /// <summary>
        /// Filled in Load from DBFaste.GetfejlkontoKonto.
        /// </summary>
        private string fejlkonto = "";
        /// <summary>
        /// Created in Load only when the INI file exists; otherwise it stays null, so code that
        /// uses it must check for that.
        /// </summary>
        public ToolLib.IniFile Ini;
        private string error_msg = "";

        private BetalingsForm _betalingsForm = new BetalingsForm();
        private LandaroBankFormater _LandaroBankFormater = new LandaroBankFormater();

        /// <summary>
        /// The leading backslash is needed because Application.StartupPath has no trailing
        /// separator, and Load joins the two strings directly.
        /// </summary>
        string _iniFileName = @"\Landaro_Bank.INI";
        /// <summary>
        /// Reset to zero in Load and shown in tbPaymentAllCreditors.
        /// </summary>
        decimal _totalCreditorPayment = 0.00m;

        string _FIK_ID = "";  // FIK'en som evt. er fundet på en kreditorpost
        string _KreBilagsNr = "";  // Bilagsnr på kreditor betalingen

        bool _BankOcrLinje = false;
        int _BankOcrArtId = 0;
        string _BankCreditorNoOCR = "";
        string _BankRegNr = "";
        string _BankKontoNr = "";
        string _BankIBAN = "";
        string _BankSWITFT = "";
        string _BankNavn = "";

        int _kasseNummerUsedInt = 0;
        public SplashScreen.CWaitFormSmall _runWaitForm;

        string BilagsNummerSerie = "";

        string _fileName = "";
        string _kladdeName = "";

    

        #region CreditorPayments Constructor

        /// <summary>
        /// Only builds the controls; all data and settings are loaded in CreditorPayments_Load.
        /// </summary>
        public CreditorPayments()
        {
            InitializeComponent();
        }
        #endregion

        #region CreditorPayments_Load

        private void CreditorPayments_Load(object sender, EventArgs e)
        {
            // The label text carries the active standard currency, for example "Betalinger i alt
            // (DKK)" when GlobalVar.ActiveStdValuta is "DKK".
            l_total_std_valuta.Text = "Betalinger i alt (" + GlobalVar.ActiveStdValuta + ")";

            _UdligningsType = UdligningsPostType.Kreditor;

            _dtUdligninger_2Kladde = DBUdlignFunc.GetUdlignKladdeByLine(0, 0);
            // This must run before BindUltraCombo, because SetDataBinding binds the table object
            // held at that moment. Binding first would leave both combos on the empty table from
            // the field initializer.
            _dtFinans = DBFinansKontiFunc.GetAllFianskonti();

            #region Binding af Finans Kontoer
            BindUltraCombo(cbFinansKonto, "KontoNr", "KontoNr");
            BindUltraCombo(cbFinansNavn, "Beskrivelse", "KontoNr");
            #endregion

            // The schema is read first so that the columns exist with their declared types before
            // ReadXml adds rows; otherwise ReadXml would infer the columns. Neither read is
            // guarded, so a missing or malformed file throws out of Load.
            _dtCodePage.ReadXmlSchema(Application.StartupPath + @"\Reports\CodepageLayout.xml");
            _dtCodePage.ReadXml(Application.StartupPath + @"\Reports\CodePage.xml");

            // Both display and value use the "No" column; the saved "Tegnsat" setting (default
            // "1252") is later matched against it through the combo's Text.
            cbPrisFilTegnsat.DataSource = _dtCodePage;
            cbPrisFilTegnsat.DisplayMember = "No";
            cbPrisFilTegnsat.ValueMember = "No";

            DBFaste _dbF = new DBFaste();
            fejlkonto = _dbF.GetfejlkontoKonto();

            // The separator is restored by index from the "Adskiller" key, so saved values depend
            // on the order in which CsvType declares its members.
            cbPrisFilTegnAdskiller.DataSource = Enum.GetValues(typeof(CsvType));

            // EnumToDataTable gives a table whose "ID" and "Description" columns serve as the
            // value and display members here and for the bank format combo.
            DataTable _dt_BetalingsForm = Landaro.Utilities.SystemEnums.EnumToDataTable(_betalingsForm.GetType());

            cbBetalingsform.DataSource = _dt_BetalingsForm;
            cbBetalingsform.DisplayMember = "Description";
            cbBetalingsform.ValueMember = "ID";

            DataTable _dt_BankFormater = Landaro.Utilities.SystemEnums.EnumToDataTable(_LandaroBankFormater.GetType());

            cbBankFormat.DataSource = _dt_BankFormater;
            cbBankFormat.DisplayMember = "Description";
            cbBankFormat.ValueMember = "ID";

            // Format 0 is the default, and the saved "Format" value overrides it when the INI file
            // exists.
            cbBankFormat.Value = 0;

            _totalCreditorPayment = 0.00m;
            tbPaymentAllCreditors.Value = _totalCreditorPayment;

            // Without the INI file, none of the settings are read or written, and the controls
            // keep their defaults.
            if (System.IO.File.Exists(Application.StartupPath + _iniFileName))
            {
                #region Read ini file
                try
                {
                    int gtr = 0;
                    Ini = new IniFile(Application.StartupPath + _iniFileName);
                    // Each missing key gets a default value, so the reads below always find an
                    // entry. Note that Write takes (key, value, section) while IniReadValue takes
                    // (section, key). Each active id has its own section, for example
                    // "SettingLandaroBank3".
                    if (!Ini.KeyExists("ExportDir", "SettingLandaroBank" + GlobalVar.ActiveId))
                    {
                        Ini.Write("ExportDir", "''", "SettingLandaroBank" + GlobalVar.ActiveId);
                    }
                    if (!Ini.KeyExists("Adskiller", "SettingLandaroBank" + GlobalVar.ActiveId))
                    {
                        Ini.Write("Adskiller", "0", "SettingLandaroBank" + GlobalVar.ActiveId);
                    }
                    if (!Ini.KeyExists("Tegnsat", "SettingLandaroBank" + GlobalVar.ActiveId))
                    {
                        Ini.Write("Tegnsat", "1252", "SettingLandaroBank" + GlobalVar.ActiveId);
                    }
                    if (!Ini.KeyExists("Decimal", "SettingLandaroBank" + GlobalVar.ActiveId))
                    {
                        Ini.Write("Decimal", ".", "SettingLandaroBank" + GlobalVar.ActiveId);
                    }
                    if (!Ini.KeyExists("Format", "SettingLandaroBank" + GlobalVar.ActiveId))
                    {
                        Ini.Write("Format", "0", "SettingLandaroBank" + GlobalVar.ActiveId);
                    }
                    if (!Ini.KeyExists("RegNr", "SettingLandaroBank" + GlobalVar.ActiveId))
                    {
                        Ini.Write("RegNr", "0000", "SettingLandaroBank" + GlobalVar.ActiveId);
                    }
                    if (!Ini.KeyExists("Konto", "SettingLandaroBank" + GlobalVar.ActiveId))
                    {
                        Ini.Write("Konto", "0000000000", "SettingLandaroBank" + GlobalVar.ActiveId);
                    }
                    if (!Ini.KeyExists("Finanskonto", "SettingLandaroBank" + GlobalVar.ActiveId))
                    {
                        Ini.Write("Finanskonto", "''", "SettingLandaroBank" + GlobalVar.ActiveId);
                    }
                    if (!Ini.KeyExists("FinanskontoNavn", "SettingLandaroBank" + GlobalVar.ActiveId))
                    {
                        Ini.Write("FinanskontoNavn", "''", "SettingLandaroBank" + GlobalVar.ActiveId);
                    }
                    if (!Ini.KeyExists("TextReceiver", "SettingLandaroBank" + GlobalVar.ActiveId))
                    {
                        Ini.Write("TextReceiver", "''", "SettingLandaroBank" + GlobalVar.ActiveId);
                    }
                    if (!Ini.KeyExists("BilagInText", "SettingLandaroBank" + GlobalVar.ActiveId))
                    {
                        Ini.Write("BilagInText", "0", "SettingLandaroBank" + GlobalVar.ActiveId);
                    }

                    // The reads run in order inside one try, so a failed parse skips every
                    // assignment after it. For example, if "RegNr" holds "12a", int.Parse throws,
                    // and the account, finance combos, receiver text and check box keep their
                    // defaults.
                    tbOutPutDir.Text = Ini.IniReadValue("SettingLandaroBank" + GlobalVar.ActiveId, "ExportDir");
                    // The saved value must be a valid index into the CsvType list; an index out of
                    // range throws and is swallowed like any other error here.
                    cbPrisFilTegnAdskiller.SelectedIndex = int.Parse(Ini.IniReadValue("SettingLandaroBank" + GlobalVar.ActiveId, "Adskiller"));
                    cbPrisFilTegnsat.Text = Ini.IniReadValue("SettingLandaroBank" + GlobalVar.ActiveId, "Tegnsat");
                    cbPrisFilDecimal.Value = Ini.IniReadValue("SettingLandaroBank" + GlobalVar.ActiveId, "Decimal");
                    cbBankFormat.Value = Ini.IniReadValue("SettingLandaroBank" + GlobalVar.ActiveId, "Format");
                    tbPayFromRegno.Value = int.Parse(Ini.IniReadValue("SettingLandaroBank" + GlobalVar.ActiveId, "RegNr"));
                    // The account is parsed as a long so that the ten-digit default "0000000000"
                    // and real account numbers fit; non-digit text throws.
                    tbPayFromKonto.Value = long.Parse(Ini.IniReadValue("SettingLandaroBank" + GlobalVar.ActiveId, "Konto"));
                    // Both finance combos are set from the "Finanskonto" key because both use
                    // KontoNr as their ValueMember. The name combo then shows the description of
                    // the same account.
                    cbFinansKonto.Value = Ini.IniReadValue("SettingLandaroBank" + GlobalVar.ActiveId, "Finanskonto");
                    cbFinansNavn.Value = Ini.IniReadValue("SettingLandaroBank" + GlobalVar.ActiveId, "Finanskonto");
                    tbTextToReceiver.Text = Ini.IniReadValue("SettingLandaroBank" + GlobalVar.ActiveId, "TextReceiver");

                    // Only the value 1 checks the box; 0 or any other number leaves it unchecked.
                    gtr = int.Parse(Ini.IniReadValue("SettingLandaroBank" + GlobalVar.ActiveId, "BilagInText"));
                    if (gtr == 1)
                    {
                        cbBilagInText.Checked = true;
                    }
                    else
                    {
                        cbBilagInText.Checked = false;
                    }
                }
                catch 
                {
                }
                #endregion
            }

            // The balance fields and the pay-all field are zeroed before GetData, so they show
            // 0.00 until GetData fills them.
            tbSaldo30.Value = 0.00m;
            tbSaldo31.Value = 0.00m;
            tbSaldo61.Value = 0.00m;
            tbSaldo91.Value = 0.00m;
            tbSaldo120.Value = 0.00m;
            tbSaldoTotal.Value = 0.00m;
            tbCreditorPayAll.Value = 0.00m;

            // GetData is called last, after the lookups and settings are in place.
            GetData();
        }
        #endregion

        #region CreditorPayments_Shown

        /// <summary>
        /// Clearing the selection and active row first means that at most the first row is selected
        /// afterwards. With zero rows, nothing is active.
        /// </summary>
        private void CreditorPayments_Shown(object sender, EventArgs e)
        {
            gridDebitor.Selected.Rows.Clear();
            gridDebitor.ActiveRow = null;
            if (gridDebitor.Rows.Count > 0)
            {
                gridDebitor.Rows[0].Activate();
                gridDebitor.Rows[0].Selected = true;
            }

        }
        #endregion

        #region Finans combo settings

        /// <summary>
        /// Attaches the layout, selection and leave handlers, and then binds the combo to the
        /// shared _dtFinans table. Load calls it once per combo; a second call on the same combo
        /// would attach each handler again.
        /// </summary>
        private void BindUltraCombo(UltraCombo _cb, string _display, string _value)
        {
            _cb.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
            _cb.DisplayLayout.Override.RowSelectorHeaderAppearance.ThemedElementAlpha = Infragistics.Win.Alpha.UseAlphaLevel;
            _cb.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(cb_InitializeLayout);
            _cb.RowSelected += new RowSelectedEventHandler(cb_RowSelected);
            _cb.Leave += new EventHandler(cb_Leave);
            _cb.SetDataBinding(_dtFinans, null);
            _cb.DisplayMember = _display;
            _cb.ValueMember = _value;
        }

        /// <summary>
        /// Hides every column and builds a GridFilter for each one, then shows only KontoNr and
        /// Beskrivelse at visible positions 1 and 2. If _dtFinans lacks either column, the name
        /// lookup throws.
        /// </summary>
        private void cb_InitializeLayout(object sender, Infragistics.Win.UltraWinGrid.InitializeLayoutEventArgs e)
        {
            int i = 0;
            UltraGridBand band = e.Layout.Bands[0];
            for (int n = 0; n <= band.Columns.Count-1; n++)
            {
                band.Columns[n].Hidden = true;
                GridFilter gridFilter = new GridFilter(band.Columns[n]);
            }
            // i counts up to give the visible positions in order: KontoNr gets 1 and Beskrivelse
            // gets 2.
            i += 1;
            band.Columns["KontoNr"].Header.Caption = "Konto";
            band.Columns["KontoNr"].Width = 100;
            band.Columns["KontoNr"].Header.VisiblePosition = i;
            band.Columns["KontoNr"].Hidden = false;
            band.Columns["KontoNr"].CellAppearance.TextHAlign = HAlign.Left;
            band.Columns["KontoNr"].CellActivation = Activation.NoEdit;
            // With sorting disabled, both combos keep the table's row order, and cb_RowSelected
            // relies on that when it copies a row index from one combo to the other.
            band.Columns["KontoNr"].SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;

            i += 1;
            band.Columns["Beskrivelse"].Header.Caption = "Kontonavn";
            band.Columns["Beskrivelse"].Width = 250;
            band.Columns["Beskrivelse"].Header.VisiblePosition = i;
            band.Columns["Beskrivelse"].Hidden = false;
            band.Columns["Beskrivelse"].CellAppearance.TextHAlign = HAlign.Left;
            band.Columns["Beskrivelse"].CellActivation = Activation.NoEdit;
            band.Columns["Beskrivelse"].SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;

            // Clicking any cell selects the whole row, so a pick in either combo raises
            // RowSelected.
            e.Layout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Extended;
            e.Layout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
        }

        /// <summary>
        /// Finds the partner combo by swapping "Konto" and "Navn" in the sender's name; for
        /// example, cbFinansKonto maps to cbFinansNavn and back. The partner must be a direct child
        /// of paTop, otherwise the lookup returns null.
        /// </summary>
        private void cb_RowSelected(object sender, Infragistics.Win.UltraWinGrid.RowSelectedEventArgs e)
        {
            Control cb = new Control();
            UltraCombo combo = (UltraCombo)sender;
            if (combo.Name.Contains("Konto"))
            {
                cb = paTop.Controls[combo.Name.Replace("Konto", "Navn")];
            }
            else
            {
                cb = paTop.Controls[combo.Name.Replace("Navn", "Konto")];
            }

            UltraCombo cb2 = (UltraCombo)cb;
            // The handler is removed from the partner while its row is set, so that the partner's
            // RowSelected does not call back into this method and bounce between the two combos.
            cb2.RowSelected -= new RowSelectedEventHandler(cb_RowSelected);
            try
            {
                // When the selection is cleared, SelectedRow is null and reading Index throws; the
                // empty catch swallows that, and the partner is left as it was.
                if (combo.SelectedRow.Index > -1)
                {
                    // The same index is valid in both combos because they are bound to the same
                    // _dtFinans rows in the same order.
                    int i = combo.SelectedRow.Index;
                    cb2.Rows[i].Activate();
                    cb2.Rows[i].Selected = true;
                }
            }
            catch
            { 
            }
            // The handler is attached again outside the try, so the partner keeps syncing even
            // when the selection above failed.
            cb2.RowSelected += new RowSelectedEventHandler(cb_RowSelected);
        }

        /// <summary>
        /// Uses the same name pairing as cb_RowSelected to find the partner combo.
        /// </summary>
        private void cb_Leave(object sender, EventArgs e)
        {
            Control cb = new Control();
            UltraCombo combo = (UltraCombo)sender;
            if (combo.Name.Contains("Konto"))
            {
                cb = paTop.Controls[combo.Name.Replace("Konto", "Navn")];
            }
            else
            {
                cb = paTop.Controls[combo.Name.Replace("Navn", "Konto")];
            }

            UltraCombo cb2 = (UltraCombo)cb;

            // Emptying one combo and leaving it empties the partner as well, so an account number
            // is never shown next to a blank name or the reverse. Text that is not empty is left
            // for cb_RowSelected to sync.
            if (combo.Text == "") { cb2.Text = ""; }

        }

        #endregion

    }

}
