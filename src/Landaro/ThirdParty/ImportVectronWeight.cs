/*
 * Sets up a form for importing Vectron cash register data into a general journal, where the user
 * maps each payment type and gift-card flow to a financial account. On load it shows a wait form,
 * fills one account table and one journal table, and binds them to the combo boxes. It then calls
 * BuildCustomSettings and fills the register selector from VectronWeightImport.VectronWeightList.
 * The journal and import folder are copied straight from VectronWeightImport only when that list
 * is empty. Two grid layout handlers prepare GridFileList: one only applies the shared grid
 * overrides, the other shapes the grid as a journal-line view whose columns depend on global flags
 * and kk_settings.
 */
using ColumnStyle = Infragistics.Win.UltraWinGrid.ColumnStyle;
using Infragistics.Win.UltraWinGrid;

using LicensLib;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;

using Landaro.DAL;
using Landaro.Utilities;
using Landaro.Utilities.Loader;
using Landaro.Functions;
using Landaro.DAL.LedgerJournal_ClassLibrary;
using Landaro.Parameters;
using GlobalCacheAll;

using GlobalCacheMenu = MenuToolLib.GlobalCacheMenu;
namespace Landaro.ThirdParty
{
    public partial class ImportVectronWeight : Form
    {
        /// <summary>
        /// Journal column settings read by GridFileList_InitializeLayout_Ledger without a null
        /// check, so it must be assigned before that layout event fires.
        /// </summary>
        private LedgerJournal_Header kk_settings;
        /// <summary>
        /// Created and disposed within ImportVectronWeight_Load on both the success and the error
        /// path.
        /// </summary>
        public WaitFormSmall _runWaitForm;

        private Infragistics.Win.Misc.UltraPanel ImportVectronWeight_Fill_Panel;
        private UltraGrid GridFileList;
        private Infragistics.Win.Misc.UltraGroupBox ultraGroupBox1;
        private Infragistics.Win.Misc.UltraLabel ultraLabel1;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor TbxImportFolder;
        private UltraCombo CbGeneralJournal;
        private Label label4;
        private PictureBox pictureBox1;
        private Infragistics.Win.Misc.UltraPanel ultraPanel1;
        private Infragistics.Win.Misc.UltraButton BtnShowFiles;
        private Infragistics.Win.Misc.UltraPanel ultraPanel4;
        private PictureBox pictureBox9;
        private Infragistics.Win.Misc.UltraButton BtnLocateFolder;
        private Infragistics.Win.Misc.UltraDesktopAlert ultraDesktopAlert1;
        private Infragistics.Win.UltraWinToolTip.UltraToolTipManager ultraToolTipManager1;
        private ListView LVFiles;
        private Infragistics.Win.Misc.UltraGroupBox ultraGroupBox2;
        private PictureBox pictureBox4;
        private Infragistics.Win.Misc.UltraButton BtnAddGeneralJournal;
        private Infragistics.Win.Misc.UltraButton BtnShowGeneralJournal;
        private Infragistics.Win.Misc.UltraButton BtnUpdateFiles;
        private UltraCombo CbMobilPay;
        private Label label5;
        private UltraCombo CbCreditCard;
        private Label label3;
        private UltraCombo CbCash;
        private Label label2;
        private UltraCombo CbRevenue;
        private Label label1;
        private UltraCombo CbOffsetAcount;
        private Label label6;
        private Infragistics.Win.Misc.UltraButton BtnSaveSettings;
        private Infragistics.Win.Misc.UltraPanel PnlLeft;
        private Infragistics.Win.Misc.UltraGroupBox ultraGroupBox3;
        private UltraCombo CbGiftCardRedeemAccount;
        private Label label8;
        private UltraCombo CbGiftCardSaleAccount;
        private Label label7;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor CbGiftCardSaleGroup;
        private Label label9;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor CbGiftCardRedeemGroup;
        private Label label10;
        private Label label11;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor TbxName;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor CbCashRegister;
        private Infragistics.Win.Misc.UltraButton BtnAddWeight;
        private Label label12;
        private UltraCombo CbMasterCard;
        private UltraCombo CbDankort;
        private Label label13;
        private Label label14;
        private UltraCombo CbVisa;

        /// <summary>
        /// Filled from DBKassekladderFunc.GetKladder and bound to CbGeneralJournal, which shows the
        /// Kladdenavn column and stores the id column as its value.
        /// </summary>
        DataTable dt_Ledgers = new DataTable();

        /// <summary>
        /// One DataTable instance is the DataSource of every account combo, so all of them list the
        /// same accounts.
        /// </summary>
        DataTable dt_Accounts = new DataTable();
        DataTable dt_Currentcy = new DataTable();

        /// <summary>
        /// Import settings whose VectronWeightList fills CbCashRegister. Its GeneralJournal and
        /// ImportFolder are used directly only when that list is empty.
        /// </summary>
        Landaro.ImportDef.Forms.VectronWeightImportSettings VectronWeightImport = new ImportDef.Forms.VectronWeightImportSettings();
        Landaro.ImportDef.Forms.VectronWeightSettings CurrentVectronWeight = new ImportDef.Forms.VectronWeightSettings();

        List<TransaktionEntry> AllLineData = new List<TransaktionEntry>();

        List<CashRegisterData> AllCashRegisterData = new List<CashRegisterData>();

        List<LedgerJournal_Line> Insert_Items = new List<LedgerJournal_Line>();

        DataTable _dtNotValFileLines = new DataTable();

        private List<Landaro.Utilities.EF.Debitor> CustomerList = new List<Landaro.Utilities.EF.Debitor>();
        private List<Landaro.Utilities.EF.Kreditor> SupplierList = new List<Landaro.Utilities.EF.Kreditor>();
        private List<Landaro.Utilities.EF.FinansKonti> AccountList = new List<Landaro.Utilities.EF.FinansKonti>();
        private List<Landaro.Utilities.EF.BETALBET> PaymentTermsList = new List<Landaro.Utilities.EF.BETALBET>();


        private int LineNo = 0;
        private int EntryNo = 0;
        private string CurrentWeightId = "";
        private bool _internalUpdate = false;

        private IContainer components = null;



        /// <summary>
        /// InitializeComponent must run first, because the list view fallback and StyleLayout both
        /// work on controls it creates.
        /// </summary>
        public ImportVectronWeight()
        {
            InitializeComponent();

            SetupListViewFallback();
            StyleLayout.InitializeControlsLayout(this.Controls);

            // Copies the application path into the menu cache so both caches point at the same
            // folder.
            GlobalCacheMenu.Instance._appPath = GlobalCache.Instance._appPath;

            // Sets the language prefix on the shared GlobalCache instance, so any code that reads
            // LanguagePriFix after this form is constructed sees "GB".
            GlobalCache.Instance.LanguagePriFix = "GB";
        }

        private void ImportVectronWeight_Load(object sender, EventArgs e)
        {
            // With KeyPreview on, the form receives key presses before the focused control, which
            // lets ImportVectronWeight_KeyDown run the general shortcuts from anywhere on the
            // form.
            this.KeyPreview = true;
            // The color scheme is a static Infragistics setting, so this affects every
            // Infragistics control in the process, not only this form.
            Infragistics.Win.Office2007ColorTable.ColorScheme = Infragistics.Win.Office2007ColorScheme.Custom;

            // The wait form is shown before the try block, so it already exists when the catch
            // block closes and disposes it.
            _runWaitForm = new WaitFormSmall();
            _runWaitForm.Show();
            _runWaitForm.SetLoaderText("Loading.. [ Import (Kassekladde) ]..", 500);

            try
            {
                // Keeps only accounts of the active company whose KontoType is "Konto", sorted by
                // account_no, and converts them to a DataTable named "Finanskonti" whose KontoNr
                // column the combos below use.
                dt_Accounts = Landaro.Utilities.ListConverter.ListConverter_ToDataTable(InMemoryLists.FinancialAccounts().Where(w => w.Company == GlobalVar.ActiveId && w.KontoType == "Konto").OrderBy(ob => ob.account_no).ToList(), "Finanskonti");

                dt_Ledgers = DAL.DBKassekladderFunc.GetKladder();
                CbGeneralJournal.DataSource = dt_Ledgers;
                CbGeneralJournal.DisplayMember = "Kladdenavn";
                CbGeneralJournal.ValueMember = "id";

                // Each account combo uses KontoNr as both display and value, so the value a combo
                // holds is the account number itself rather than a row id.
                CbRevenue.DataSource = dt_Accounts;
                CbRevenue.DisplayMember = "KontoNr";
                CbRevenue.ValueMember = "KontoNr";

                CbCash.DataSource = dt_Accounts;
                CbCash.DisplayMember = "KontoNr";
                CbCash.ValueMember = "KontoNr";

                CbCreditCard.DataSource = dt_Accounts;
                CbCreditCard.DisplayMember = "KontoNr";
                CbCreditCard.ValueMember = "KontoNr";

                CbDankort.DataSource = dt_Accounts;
                CbDankort.DisplayMember = "KontoNr";
                CbDankort.ValueMember = "KontoNr";

                CbVisa.DataSource = dt_Accounts;
                CbVisa.DisplayMember = "KontoNr";
                CbVisa.ValueMember = "KontoNr";

                CbMasterCard.DataSource = dt_Accounts;
                CbMasterCard.DisplayMember = "KontoNr";
                CbMasterCard.ValueMember = "KontoNr";

                CbMobilPay.DataSource = dt_Accounts;
                CbMobilPay.DisplayMember = "KontoNr";
                CbMobilPay.ValueMember = "KontoNr";

                CbOffsetAcount.DataSource = dt_Accounts;
                CbOffsetAcount.DisplayMember = "KontoNr";
                CbOffsetAcount.ValueMember = "KontoNr";

                CbGiftCardSaleAccount.DataSource = dt_Accounts;
                CbGiftCardSaleAccount.DisplayMember = "KontoNr";
                CbGiftCardSaleAccount.ValueMember = "KontoNr";

                CbGiftCardRedeemAccount.DataSource = dt_Accounts;
                CbGiftCardRedeemAccount.DisplayMember = "KontoNr";
                CbGiftCardRedeemAccount.ValueMember = "KontoNr";

                // Runs before the register loop, which reads
                // VectronWeightImport.VectronWeightList, so the register list reflects the state
                // after BuildCustomSettings returns.
                BuildCustomSettings();

                // Clearing first keeps a repeated load from adding every register a second time.
                CbCashRegister.Items.Clear();
                foreach (Landaro.ImportDef.Forms.VectronWeightSettings item in VectronWeightImport.VectronWeightList)
                {
                    // Each entry stores the settings Id as its value and the VectronWeightName as
                    // its text, so CbCashRegister.Value yields the Id.
                    Infragistics.Win.ValueListItem _CR = new Infragistics.Win.ValueListItem
                    {
                        DataValue = item.Id,
                        DisplayText = item.VectronWeightName,
                    };

                    CbCashRegister.Items.Add(_CR);               
                }

                // When at least one register exists, only the first one is selected here and the
                // journal and folder fields are left untouched. They are filled from
                // VectronWeightImport only in the empty case.
                if (CbCashRegister.Items.Count > 0) CbCashRegister.SelectedIndex = 0;
                else
                {
                    CbGeneralJournal.Value = VectronWeightImport.GeneralJournal;
                    TbxImportFolder.Text = VectronWeightImport.ImportFolder;
                }

                // On success the wait form shows a short confirmation, then is closed and
                // disposed.
                _runWaitForm.SetLoaderText("Loading.. Succesfuldt..  [ 'ok' ]", 200);
                _runWaitForm.CloseWaitForm(200);
                _runWaitForm.Dispose();
            }
            catch (Exception ex)
            {
                // Any failure while loading lists or binding combos ends here: the message is
                // shown, the wait form closes after a longer delay, and the form stays open with
                // whatever was bound before the error.
                LandaroMessageBox.Show("Error: " + ex.Message);
                _runWaitForm.SetLoaderText("Loading.. Lukker ned..  [ 'Fejl' ]", 500);
                _runWaitForm.CloseWaitForm(1000);
                _runWaitForm.Dispose();
            }

        }

        /// <summary>
        /// For each key press, builds a shortcuts object that carries the form name and the key
        /// arguments and passes it to run_general_shortcuts, which decides what the key does.
        /// </summary>
        private void ImportVectronWeight_KeyDown(object sender, KeyEventArgs e)
        {
            Landaro.Utilities.shortcuts _shortcutObj = new Landaro.Utilities.shortcuts();
            _shortcutObj.name = this.Name;
            _shortcutObj.keys_pressed = e;
            Landaro.Utilities.shortcuts.run_general_shortcuts(_shortcutObj);
        }

        /// <summary>
        /// Applies only the shared grid override settings and leaves the columns as they come from
        /// the data source.
        /// </summary>
        private void GridFileList_InitializeLayout_File(object sender, InitializeLayoutEventArgs e)
        {
            UltraGridBand band = GridFileList.DisplayLayout.Bands[0];

            ultragrid.set_grid_override_settings(GridFileList);
        }

        /// <summary>
        /// Shapes GridFileList as a journal-line view: every column is hidden and locked first,
        /// then a fixed set is shown in order, with captions, alignment and formats.
        /// </summary>
        private void GridFileList_InitializeLayout_Ledger(object sender, InitializeLayoutEventArgs e)
        {
            // VisPos is incremented before each visible column, so positions start at 1. With
            // debit and credit in use, the order is Dato 1, BilagsNr 2, Eksternt_BilagsNr 3, DType
            // 4, DKontoNr 5, Valuta 6, Tekst 7, BelobDebit 8, BelobKredit 9, post_type 10,
            // tax_code_str 11, Mkonto 12. Without them, Belob takes 8 and the last three shift
            // down to 9–11.
            int VisPos = 0;
            UltraGridBand band = GridFileList.DisplayLayout.Bands[0];

            // Any column not named again below stays hidden, read-only and out of the column
            // chooser. Columns shown later keep the NoEdit activation set here, because only their
            // visibility and look change afterwards.
            for (int i = 0; i <= band.Columns.Count - 1; i++)
            {
                band.Columns[i].Hidden = true;

                GridFilter.@default = band.Columns[i];

                band.Columns[i].ExcludeFromColumnChooser = ExcludeFromColumnChooser.True;
                band.Columns[i].CellActivation = Activation.NoEdit;
            }

            VisPos = VisPos + 1;
            // Dato, BilagsNr, DType, DKontoNr, Valuta, Tekst, Belob, post_type, Mkonto and Dim are
            // looked up by key and never created here, so the bound source must supply them.
            // BelobDebit, BelobKredit and tax_code_str are added when missing.
            band.Columns["Dato"].Header.Caption = "Dato";
            band.Columns["Dato"].Header.VisiblePosition = VisPos;
            band.Columns["Dato"].Hidden = false;
            band.Columns["Dato"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Center;
            band.Columns["Dato"].Style = ColumnStyle.Date;
            band.Columns["Dato"].SortIndicator = SortIndicator.Disabled;

            VisPos = VisPos + 1;
            band.Columns["BilagsNr"].Header.Caption = "Bilag";
            band.Columns["BilagsNr"].Header.VisiblePosition = VisPos;
            band.Columns["BilagsNr"].Hidden = false;
            band.Columns["BilagsNr"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
            band.Columns["BilagsNr"].SortIndicator = SortIndicator.Disabled;

            VisPos = VisPos + 1;
            band.Columns["Eksternt_BilagsNr"].Header.Caption = "Eksternt bilag";
            band.Columns["Eksternt_BilagsNr"].Header.VisiblePosition = VisPos;
            // The first loop has already hidden this column, so it becomes visible only through
            // kk_settings.external_annex_col further down. It is the only column put back into the
            // column chooser.
            if (!GlobalVar.MasterInfo.MasterStatus) band.Columns["Eksternt_BilagsNr"].Hidden = true;
            band.Columns["Eksternt_BilagsNr"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
            band.Columns["Eksternt_BilagsNr"].SortIndicator = SortIndicator.Disabled;
            band.Columns["Eksternt_BilagsNr"].ExcludeFromColumnChooser = ExcludeFromColumnChooser.False;
            band.Columns["Eksternt_BilagsNr"].ColumnChooserCaption = "Eksternt bilag";

            VisPos = VisPos + 1;
            band.Columns["DType"].Header.Caption = "Type";
            band.Columns["DType"].Header.VisiblePosition = VisPos;
            band.Columns["DType"].Hidden = false;
            band.Columns["DType"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
            band.Columns["DType"].DefaultCellValue = "";
            band.Columns["DType"].Nullable = Infragistics.Win.UltraWinGrid.Nullable.EmptyString;
            band.Columns["DType"].NullText = "";
            band.Columns["DType"].SortIndicator = SortIndicator.Disabled;
            band.Columns["DType"].Style = ColumnStyle.DropDownList;

            VisPos = VisPos + 1;
            band.Columns["DKontoNr"].Header.Caption = "Konto";
            band.Columns["DKontoNr"].Header.VisiblePosition = VisPos;
            band.Columns["DKontoNr"].Hidden = false;
            band.Columns["DKontoNr"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
            band.Columns["DKontoNr"].DefaultCellValue = "";
            band.Columns["DKontoNr"].Nullable = Infragistics.Win.UltraWinGrid.Nullable.EmptyString;
            band.Columns["DKontoNr"].NullText = "";
            band.Columns["DKontoNr"].SortIndicator = SortIndicator.Disabled;

            VisPos = VisPos + 1;
            band.Columns["Valuta"].Header.Caption = "Valuta.";
            band.Columns["Valuta"].Header.VisiblePosition = VisPos;
            // Like Eksternt_BilagsNr, this stays hidden from the first loop unless
            // kk_settings.valuta_col reveals it.
            if (!GlobalVar.MasterInfo.MasterStatus) band.Columns["Valuta"].Hidden = true;
            band.Columns["Valuta"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
            band.Columns["Valuta"].DefaultCellValue = "";
            band.Columns["Valuta"].Nullable = Infragistics.Win.UltraWinGrid.Nullable.EmptyString;
            band.Columns["Valuta"].NullText = "";
            band.Columns["Valuta"].SortIndicator = SortIndicator.Disabled;
            band.Columns["Valuta"].Style = ColumnStyle.DropDown;
            band.Columns["Valuta"].TabStop = true;

            VisPos = VisPos + 1;
            band.Columns["Tekst"].Header.Caption = "Tekst";
            band.Columns["Tekst"].Header.VisiblePosition = VisPos;
            band.Columns["Tekst"].Hidden = false;
            band.Columns["Tekst"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
            band.Columns["Tekst"].DefaultCellValue = "";
            band.Columns["Tekst"].Nullable = Infragistics.Win.UltraWinGrid.Nullable.EmptyString;
            band.Columns["Tekst"].NullText = "";
            band.Columns["Tekst"].SortIndicator = SortIndicator.Disabled;
            band.Columns["Tekst"].Width = 250;

            // The global flag picks between two decimal amount columns, Debet and Kredit, and the
            // single Belob column. Only one of the two layouts is configured on each run.
            if (GlobalVar.UseDebitCredit)
            {

                VisPos = VisPos + 1;
                // Added as an unbound column when the data has no such field, so its values come
                // from outside the binding.
                if (!band.Columns.Exists("BelobDebit")) band.Columns.Add("BelobDebit");
                band.Columns["BelobDebit"].Style = ColumnStyle.Default;
                band.Columns["BelobDebit"].CellDisplayStyle = CellDisplayStyle.FullEditorDisplay;
                band.Columns["BelobDebit"].DataType = typeof(decimal);
                band.Columns["BelobDebit"].Hidden = false;
                band.Columns["BelobDebit"].Header.VisiblePosition = VisPos;
                band.Columns["BelobDebit"].Header.Caption = "Debet";
                band.Columns["BelobDebit"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Right;
                // Two decimals with grouping under the current culture, for example 1234.5 shows
                // as 1,234.50 in an English culture.
                band.Columns["BelobDebit"].Format = "#,##0.00";
                // This later CellDisplayStyle assignment replaces the FullEditorDisplay set above,
                // so cells show formatted text.
                band.Columns["BelobDebit"].CellDisplayStyle = Infragistics.Win.UltraWinGrid.CellDisplayStyle.FormattedText;
                band.Columns["BelobDebit"].SortIndicator = SortIndicator.Disabled;
                band.Columns["BelobDebit"].ExcludeFromColumnChooser = ExcludeFromColumnChooser.True;
                // With Nullable.Nothing an empty cell holds no value, and NullText makes it show
                // as blank.
                band.Columns["BelobDebit"].Nullable = Infragistics.Win.UltraWinGrid.Nullable.Nothing;
                band.Columns["BelobDebit"].NullText = "";

                VisPos = VisPos + 1;
                if (!band.Columns.Exists("BelobKredit")) band.Columns.Add("BelobKredit");
                band.Columns["BelobKredit"].Style = ColumnStyle.Default;
                band.Columns["BelobKredit"].CellDisplayStyle = CellDisplayStyle.FullEditorDisplay;
                band.Columns["BelobKredit"].DataType = typeof(decimal);
                band.Columns["BelobKredit"].Hidden = false;
                band.Columns["BelobKredit"].Header.VisiblePosition = VisPos;
                band.Columns["BelobKredit"].Header.Caption = "Kredit";
                band.Columns["BelobKredit"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Right;
                band.Columns["BelobKredit"].Format = "#,##0.00";
                band.Columns["BelobKredit"].CellDisplayStyle = Infragistics.Win.UltraWinGrid.CellDisplayStyle.FormattedText;
                band.Columns["BelobKredit"].SortIndicator = SortIndicator.Disabled;
                band.Columns["BelobKredit"].ExcludeFromColumnChooser = ExcludeFromColumnChooser.True;
                band.Columns["BelobKredit"].Nullable = Infragistics.Win.UltraWinGrid.Nullable.Nothing;
                band.Columns["BelobKredit"].NullText = "";
            }
            else if (!GlobalVar.UseDebitCredit)
            {
                VisPos = VisPos + 1;
                band.Columns["Belob"].Header.Caption = "Beløb";
                band.Columns["Belob"].Header.VisiblePosition = VisPos;
                band.Columns["Belob"].Hidden = false;
                band.Columns["Belob"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Right;
                band.Columns["Belob"].Format = "#,##0.00";
                band.Columns["Belob"].CellDisplayStyle = Infragistics.Win.UltraWinGrid.CellDisplayStyle.FormattedText;
                band.Columns["Belob"].SortIndicator = SortIndicator.Disabled;
            }
            


            VisPos = VisPos + 1;
            band.Columns["post_type"].Header.Caption = "Posttype";
            band.Columns["post_type"].Header.VisiblePosition = VisPos;
            band.Columns["post_type"].Hidden = false;
            band.Columns["post_type"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
            band.Columns["post_type"].CellDisplayStyle = Infragistics.Win.UltraWinGrid.CellDisplayStyle.FormattedText;
            band.Columns["post_type"].SortIndicator = SortIndicator.Disabled;
            // This DBNull default is replaced by "Finance" at the end of the method, so new rows
            // get "Finance" as their posting type.
            band.Columns["post_type"].DefaultCellValue = DBNull.Value;
            band.Columns["post_type"].Nullable = Infragistics.Win.UltraWinGrid.Nullable.EmptyString;
            band.Columns["post_type"].NullText = "";
            band.Columns["post_type"].SortIndicator = SortIndicator.Disabled;
            band.Columns["post_type"].Style = ColumnStyle.DropDownList;

            VisPos = VisPos + 1;
            // Added as an unbound column when missing, so the tax code text is not stored in the
            // bound source by this grid.
            if (!band.Columns.Exists("tax_code_str")) band.Columns.Add("tax_code_str");
            band.Columns["tax_code_str"].Header.Caption = "Momskode";
            band.Columns["tax_code_str"].Width = 100;
            band.Columns["tax_code_str"].Header.VisiblePosition = VisPos;
            band.Columns["tax_code_str"].Hidden = false;
            band.Columns["tax_code_str"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
            band.Columns["tax_code_str"].SortIndicator = SortIndicator.Disabled;
            band.Columns["tax_code_str"].Style = ColumnStyle.DropDownList;

            VisPos = VisPos + 1;
            band.Columns["Mkonto"].Header.Caption = "Modkonto";
            band.Columns["Mkonto"].Header.VisiblePosition = VisPos;
            band.Columns["Mkonto"].Hidden = false;
            band.Columns["Mkonto"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
            band.Columns["Mkonto"].Nullable = Infragistics.Win.UltraWinGrid.Nullable.EmptyString;
            band.Columns["Mkonto"].NullText = "";
            band.Columns["Mkonto"].SortIndicator = SortIndicator.Disabled;

            // These journal settings can only reveal columns, never hide them. "Dim" is not styled
            // above, so when shown it keeps the loop defaults: read-only and out of the column
            // chooser.
            if (kk_settings.external_annex_col == true) band.Columns["Eksternt_BilagsNr"].Hidden = false;
            if (kk_settings.post_type_col == true) band.Columns["post_type"].Hidden = false;
            if (kk_settings.valuta_col == true) band.Columns["Valuta"].Hidden = false;
            if (kk_settings.dim_col == true) band.Columns["Dim"].Hidden = false;
            band.Columns["post_type"].DefaultCellValue = "Finance";

            // Applied last, so the shared override settings act on the finished column layout.
            ultragrid.set_grid_override_settings(GridFileList);
        }
    }

}
