/*
 * Shows one scanned voucher, chosen by the id passed to the constructor, so it can be checked
 * before import. The constructor sets shared globals and the menu tab. The Load handler binds the
 * line-type, payment-kind and payment-term combos, defines the columns of the line table and then
 * calls get_voucher. The line grid's layout hides every column and shows a fixed set again in
 * order, adding an unbound str_LinieType column that InitializeRow fills with the line type's enum
 * name. F5 in the grid opens a product search for product lines, backed by a product cache kept in
 * GlobalVar, while other form keys go to the general shortcut handler; two helpers map status
 * strings to the status label and wrap a string in a readable stream.
 */
using ColumnStyle = Infragistics.Win.UltraWinGrid.ColumnStyle;
using Landaro.DAL;
using Landaro.Functions;
using Landaro.Parameters;
using Landaro.Reports;
using Landaro.Utilities;
using Infragistics.Shared;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using MenuToolLib;
using SplashScreen;
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using ToolLib;

namespace Landaro.Kob
{
    public partial class Bilagscan_import_check : Form
    {
        /// <summary>
        /// Wait dialog used only around the product cache load in grid_KeyDown; a new one is
        /// created, closed and disposed there on each F5 lookup of a product line.
        /// </summary>
        public CWaitFormSmall _runWaitForm;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsManager Bilagscan;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _Bilagscan_import_check_Toolbars_Dock_Area_Left;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _Bilagscan_import_check_Toolbars_Dock_Area_Right;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _Bilagscan_import_check_Toolbars_Dock_Area_Bottom;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _Bilagscan_import_check_Toolbars_Dock_Area_Top;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private Infragistics.Win.Misc.UltraButton buOk;
        private Infragistics.Win.Misc.UltraButton buCancel;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label34;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private Infragistics.Win.Misc.UltraButton buIgnore;
        private Infragistics.Win.Misc.UltraPanel ultraPanel1;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor cbDanOCRLinje;
        private System.Windows.Forms.Label label53;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor tbFIK_ID;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor tbCreditorNoOCR;
        private Infragistics.Win.UltraWinGrid.UltraCombo cbIndbetalArt;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor tbBankRegNr;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor tbBankSWITFT;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor tbBankIBAN;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor tbBankkonto;
        private System.Windows.Forms.Label label54;
        private System.Windows.Forms.Label label55;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor tbBankNavn;
        private System.Windows.Forms.Label label56;
        private System.Windows.Forms.Label label49;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor tbEksterntBilagsNr;
        private System.Windows.Forms.Label label50;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor tbFakLand;
        private System.Windows.Forms.Label label47;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor tbAlfa1;
        private System.Windows.Forms.Label label45;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor tbKundeRef;
        private System.Windows.Forms.Label label41;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor tbOrdreReference;
        private System.Windows.Forms.Label label16;
        private Infragistics.Win.UltraWinSchedule.UltraCalendarCombo cbLevDato;
        private System.Windows.Forms.Label label23;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor tbFakBy;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor tbFakPostNr;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor tbFakAdr2;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor tbFakAdr1;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor tbFakAtt;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor tbFakNavn;
        private Infragistics.Win.UltraWinSchedule.UltraCalendarCombo cbForfald;
        private Infragistics.Win.UltraWinSchedule.UltraCalendarCombo cbBilagsDato;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label1;
        private Infragistics.Win.UltraWinGrid.UltraCombo cbFakKundeNr;
        private System.Windows.Forms.Label label18;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor tb_added_from;
        private System.Windows.Forms.Label label40;
        private System.Windows.Forms.Label lbl_status;
        private Infragistics.Win.Misc.UltraPanel ultraPanel2;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor tbSubtotal;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor tbTotal;
        private System.Windows.Forms.Label label7;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor tbMoms;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label label17;
        private Infragistics.Win.UltraWinGrid.UltraCombo cbLinjeType;
        private Infragistics.Win.Misc.UltraGroupBox gb_header;
        private Infragistics.Win.Misc.UltraPanel ultraPanel3;
        private Infragistics.Win.UltraWinGrid.UltraGrid grid_bilagscan_lines;
        private Infragistics.Win.Misc.UltraGroupBox gb_totals;
        private System.Windows.Forms.Label label8;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor tbFakKundeGruppe;
        private System.Windows.Forms.Label label12;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor tbFakValuta;
        private System.Windows.Forms.Label label9;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor tbFakCVR;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor tbx_bilascan_status;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor cb_HDR_scanning;
        private Infragistics.Win.UltraWinGrid.UltraCombo cbBetaling;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label59;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor tbx_scan_id;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Only stores the voucher id; nothing is loaded until the Load event passes it to
        /// get_voucher. The language prefix "GB" is written to the shared GlobalCache instance, so
        /// it applies beyond this form, and the menu tab is built from the form's Name and the
        /// Bilagscan toolbar manager.
        /// </summary>
        public Bilagscan_import_check(int _voucher_id)
        {
            InitializeComponent();
            // The app path is copied into the menu cache before MenuClass.CreateTab is called two
            // lines below.
            GlobalCacheMenu.Instance._appPath = GlobalCacheAll.GlobalCache.Instance._appPath;
            GlobalCacheAll.GlobalCache.Instance.LanguagePriFix = "GB";
            MenuClass.CreateTab(this.Name, Bilagscan);
            voucher_id = _voucher_id;
        }
        /// <summary>
        /// Starts with no columns; Load adds the schema, so any reader before Load sees an empty
        /// table.
        /// </summary>
        DataTable dt_lines = new DataTable();
        /// <summary>
        /// Stays 0 until the constructor assigns the id that Load hands to get_voucher.
        /// </summary>
        int voucher_id = 0;
        byte[] voucher_file_byte = null;

        #region -- Screen / Modul unique Properties -----
        /// <summary>
        /// Table form of the FakturaLineTypes enum; cbLinjeType shows its Description column and
        /// stores its ID column.
        /// </summary>
        DataTable _dtFakturaLineTypes = new DataTable();
        FakturaLineTypes _FakturaLineTypes;
        /// <summary>
        /// Filled in Load from db_payment_func.get_all_payment_terms and bound directly to
        /// cbBetaling.
        /// </summary>
        DataTable _dtBetaling = new DataTable();
        BindingSource _bsBetaling = new BindingSource();
        #endregion

        #region ----- General ---
        /// <summary>
        /// The last step depends on the order: get_voucher runs only after every combo has its data
        /// source and dt_lines has its columns. DataTable.Columns.Add throws on a duplicate column
        /// name, so this handler relies on running once per form instance.
        /// </summary>
        private void Bilagscan_import_check_Load(object sender, EventArgs e)
        {
            _FakturaLineTypes = new FakturaLineTypes();
            // EnumToDataTable gets the enum's Type through an instance; the combo binding below
            // expects its result to have Description and ID columns.
            _dtFakturaLineTypes = SystemEnums.EnumToDataTable(_FakturaLineTypes.GetType());
            this.cbLinjeType.DataSource = _dtFakturaLineTypes;
            this.cbLinjeType.DisplayMember = "Description";
            this.cbLinjeType.ValueMember = "ID";

            DataTable dt = new DataTable();
            // hent indbetalinsart fra db
            dt = Landaro.DAL.DBDebitorFunc.GetIndbetalArtAll();
            // Payment kinds read from the database: ArtEnumDesc is displayed and ArtEnumId is the
            // stored value.
            cbIndbetalArt.DataSource = dt;
            cbIndbetalArt.DisplayMember = "ArtEnumDesc";
            cbIndbetalArt.ValueMember = "ArtEnumId";


            DbFunctionsAll.SetMemGroupEnable(gb_header, "enable");
            // Comes after the group call, so this one checkbox ends up disabled whatever that call
            // set on it.
            cb_HDR_scanning.Enabled = false;

            DbFunctionsAll.SetMemGroupEnable(gb_totals, "enable");
            grid_bilagscan_lines.Enabled = true;

            // c1 is disposed when the block ends, so the payment terms are fetched through its
            // data adapter inside it; cbBetaling shows Tekst and stores Nr.
            using (db_conn c1 = new db_conn())
            {
                _dtBetaling = Landaro.DAL.db_payment_func.get_all_payment_terms(c1.da);
                _bsBetaling.DataMember = "BETALBET";
                this.cbBetaling.DataSource = _dtBetaling;
                this.cbBetaling.DisplayMember = "Tekst";
                this.cbBetaling.ValueMember = "Nr";
            }

            // Eleven columns. LeveringsDato and LinieType are strings, so a date or a line-type
            // code is held as text, and InitializeRow parses LinieType back to an int. The grid
            // layout addresses nine of these by name; MomsPct and Note are never shown again and
            // stay hidden.
            dt_lines.Columns.Add("LeveringsDato", typeof(string));
            dt_lines.Columns.Add("LinieType", typeof(string));
            dt_lines.Columns.Add("LVareNr", typeof(string));
            dt_lines.Columns.Add("VareNr", typeof(string));
            dt_lines.Columns.Add("Betegnelse", typeof(string));
            dt_lines.Columns.Add("Antal", typeof(decimal));
            dt_lines.Columns.Add("Pris", typeof(decimal));
            dt_lines.Columns.Add("RabatPct", typeof(decimal));
            dt_lines.Columns.Add("Ialt", typeof(decimal));
            dt_lines.Columns.Add("MomsPct", typeof(decimal));
            dt_lines.Columns.Add("Note", typeof(decimal));

            get_voucher(voucher_id);
        }

        /// <summary>
        /// F6 acts as a click on OK, and F7 closes the form with DialogResult.Abort. For those keys
        /// and for every other key, the event then goes on to the general shortcut handler,
        /// identified by this form's Name.
        /// </summary>
        private void Bilagscan_import_check_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F6)
                this.buOk.PerformClick();
            else if (e.KeyCode == Keys.F7)
            {
                this.DialogResult = DialogResult.Abort;
                this.Close();
            }

            using (db_conn c1 = new db_conn())
            {
                // Carries the form name and the raw key event into
                // shortcuts.run_general_shortcuts.
                shortcuts s = new shortcuts();
                s.name = this.Name;
                s.keys_pressed = e;
                shortcuts.run_general_shortcuts(s);
            }
        }
        #endregion ----------------------------------

        #region ---Init form ---
        private void Bilagscan_import_check_Shown(object sender, EventArgs e)
        {
        }
        #endregion ----------------------------------

        #region ------ MenuBar / Toolbar - events -------------
        private void Bilagscan_import_check_FormClosing(object sender, FormClosingEventArgs e)
        {

        }
        private void ultraToolbarsManager1_ToolClick(object sender, Infragistics.Win.UltraWinToolbars.ToolClickEventArgs e)
        {
        }
        #endregion ----------------------------------

        #region ------- grid Setting -----

        /// <summary>
        /// Runs from InitializeLayout, so it is applied each time the grid initialises its layout.
        /// First every column of band 0 is hidden with an ascending sort indicator, then a fixed
        /// list is shown again. positions is raised before each column, so LeveringsDato gets
        /// visible position 1, LinieType 2, str_LinieType 3 and Ialt 9.
        /// </summary>
        void grid_reset_displaylayout_new(UltraGrid grid)
        {
            Int32 positions = 0;
            grid.DisplayLayout.CaptionVisible = DefaultableBoolean.True;
            grid.DisplayLayout.Override.RowSelectors = DefaultableBoolean.True;
            grid.DisplayLayout.Override.RowSelectorHeaderAppearance.ThemedElementAlpha = Alpha.Transparent;
            grid.DisplayLayout.TabNavigation = TabNavigation.NextCell;

            UltraGridBand band = grid.DisplayLayout.Bands[0];

            for (int j = 0; j <= band.Columns.Count - 1; j++)
            {
                band.Columns[j].Hidden = true;
                GridFilter.@default = band.Columns[j];
                band.Columns[j].SortIndicator = SortIndicator.Ascending;
            }

            positions++;
            band.Columns["LeveringsDato"].Header.Caption = "Lev.dato";
            band.Columns["LeveringsDato"].Width = 90;
            band.Columns["LeveringsDato"].Header.VisiblePosition = positions;
            band.Columns["LeveringsDato"].Hidden = false;
            band.Columns["LeveringsDato"].CellAppearance.TextHAlign = HAlign.Center;
            // Edited as a date with a spin editor even though the bound dt_lines column is a
            // string.
            band.Columns["LeveringsDato"].Style = ColumnStyle.DateWithSpin;
            band.Columns["LeveringsDato"].SortIndicator = SortIndicator.Ascending;


            positions++;
            band.Columns["LinieType"].Header.Caption = "Linietype";
            band.Columns["LinieType"].Width = 90;
            band.Columns["LinieType"].Header.VisiblePosition = positions;
            // Keeps its visible position but stays hidden; the readable name is shown in
            // str_LinieType instead.
            band.Columns["LinieType"].Hidden = true;

            positions++;
            // str_LinieType is not a column of dt_lines, so it is added as an unbound column; the
            // Exists check stops a second layout pass from adding it twice.
            if (!band.Columns.Exists("str_LinieType")) band.Columns.Add("str_LinieType");
            band.Columns["str_LinieType"].Header.Caption = "Linietype";
            band.Columns["str_LinieType"].Width = 90;
            band.Columns["str_LinieType"].Header.VisiblePosition = positions;
            band.Columns["str_LinieType"].Hidden = false;
            band.Columns["str_LinieType"].CellAppearance.TextHAlign = HAlign.Left;

            positions++;
            band.Columns["LVareNr"].Header.Caption = "L.varenr";
            band.Columns["LVareNr"].Width = 150;
            band.Columns["LVareNr"].Header.VisiblePosition = positions;
            band.Columns["LVareNr"].Hidden = false;
            band.Columns["LVareNr"].CellAppearance.TextHAlign = HAlign.Left;
            // Clearing ValueList makes the cell show and edit the raw text rather than a list
            // entry; VareNr below does the same.
            band.Columns["LVareNr"].ValueList = null;
            band.Columns["LVareNr"].SortIndicator = SortIndicator.Ascending;

            positions++;
            band.Columns["VareNr"].Header.Caption = "VareNr";
            band.Columns["VareNr"].Width = 150;
            band.Columns["VareNr"].Header.VisiblePosition = positions;
            band.Columns["VareNr"].Hidden = false;
            band.Columns["VareNr"].CellAppearance.TextHAlign = HAlign.Left;
            band.Columns["VareNr"].ValueList = null;
            band.Columns["VareNr"].SortIndicator = SortIndicator.Ascending;

            positions++;
            band.Columns["Betegnelse"].Header.Caption = "Betegnelse";
            band.Columns["Betegnelse"].Width = 250;
            band.Columns["Betegnelse"].Header.VisiblePosition = positions;
            band.Columns["Betegnelse"].Hidden = false;
            band.Columns["Betegnelse"].CellAppearance.TextHAlign = HAlign.Left;
            band.Columns["Betegnelse"].CellAppearance.TextVAlign = VAlign.Middle;
            band.Columns["Betegnelse"].CellDisplayStyle = CellDisplayStyle.FullEditorDisplay;


            positions++;
            band.Columns["Antal"].Header.Caption = "Antal";
            band.Columns["Antal"].Width = 100;
            band.Columns["Antal"].Header.VisiblePosition = positions;
            band.Columns["Antal"].Hidden = false;
            band.Columns["Antal"].CellAppearance.TextHAlign = HAlign.Right;
            band.Columns["Antal"].Format = "#,##0.00";
            band.Columns["Antal"].CellDisplayStyle = CellDisplayStyle.FullEditorDisplay;
            band.Columns["Antal"].SortIndicator = SortIndicator.Ascending;

            positions++;
            band.Columns["Pris"].Header.Caption = "Pris";
            band.Columns["Pris"].Width = 100;
            band.Columns["Pris"].Header.VisiblePosition = positions;
            band.Columns["Pris"].Hidden = false;
            band.Columns["Pris"].CellAppearance.TextHAlign = HAlign.Right;
            // Shows two to six decimals: 12.5 shows as "12.50" and 1.234567 as "1.234567".
            band.Columns["Pris"].Format = "#,##0.00####";
            band.Columns["Pris"].CellDisplayStyle = CellDisplayStyle.FullEditorDisplay;
            band.Columns["Pris"].SortIndicator = SortIndicator.Ascending;

            positions++;
            band.Columns["RabatPct"].Header.Caption = "Rabat %";
            band.Columns["RabatPct"].Width = 80;
            band.Columns["RabatPct"].Header.VisiblePosition = positions;
            band.Columns["RabatPct"].Hidden = false;
            band.Columns["RabatPct"].CellAppearance.TextHAlign = HAlign.Right;
            // Shows two to five decimals: 5 shows as "5.00" and 2.12345 as "2.12345".
            band.Columns["RabatPct"].Format = "#,##0.00###";
            band.Columns["RabatPct"].CellDisplayStyle = CellDisplayStyle.FullEditorDisplay;
            band.Columns["RabatPct"].SortIndicator = SortIndicator.Ascending;

            positions++;
            band.Columns["Ialt"].Header.Caption = "I alt";
            band.Columns["Ialt"].Width = 120;
            band.Columns["Ialt"].Header.VisiblePosition = positions;
            band.Columns["Ialt"].Hidden = false;
            band.Columns["Ialt"].CellAppearance.TextHAlign = HAlign.Right;
            band.Columns["Ialt"].Format = "#,##0.00";
            band.Columns["Ialt"].CellDisplayStyle = CellDisplayStyle.FullEditorDisplay;
            band.Columns["Ialt"].SortIndicator = SortIndicator.Ascending;

            // hvilke aktionsmuligheder skal der være overridet i griddet.
            // første value = allowed,  2. value=Edit, 3. value= delete 
            grid.DisplayLayout.Override.SelectTypeRow = SelectType.Single;

            ultragrid.set_grid_override_settings(grid_bilagscan_lines, true, true, true, false, null, null);
        }

        private void grid_bilagscan_lines_InitializeLayout(object sender, Infragistics.Win.UltraWinGrid.InitializeLayoutEventArgs e)
        {
            grid_reset_displaylayout_new(grid_bilagscan_lines);
        }
        /// <summary>
        /// Fills the unbound name column as the grid initialises each row. A LinieType that is
        /// empty or not an integer parses to 0, so the row shows the name of the enum member with
        /// value 0, if any. Enum.GetName returns null when no member has the parsed value, and the
        /// cell is then left empty.
        /// </summary>
        private void grid_bilagscan_lines_InitializeRow(object sender, Infragistics.Win.UltraWinGrid.InitializeRowEventArgs e)
        {
            object o = e.Row.Cells["LinieType"].Value;
            int linien = 0;
            int.TryParse(Convert.ToString(o), out linien);
            e.Row.Cells["str_LinieType"].Value = Enum.GetName(typeof(FakturaLineTypes), linien);

        }

        private void grid_InitializeRow(object sender, Infragistics.Win.UltraWinGrid.InitializeRowEventArgs e)
        {

        }
        /// <summary>
        /// Only F5 is handled; every other key passes through with no effect here.
        /// </summary>
        private void grid_KeyDown(object sender, KeyEventArgs e)
        {
            string sVareNr = "";
            // er det F5 opkald dvs. søgning ?
            if (e.KeyCode == Keys.F5)
            {
                string returnStr = "";
                if (grid_bilagscan_lines.ActiveRow != null && grid_bilagscan_lines.ActiveCell != null)
                {
                    // The comparison is on the cell Text, so the lookup only opens for lines whose
                    // line type code is that of "Vare"; other line types ignore F5 without a
                    // message.
                    if (grid_bilagscan_lines.ActiveRow.Cells["LinieType"].Text == ((int)FakturaLineTypes.Vare).ToString())
                    {
                        _runWaitForm = new CWaitFormSmall();
                        _runWaitForm.Show();
                        _runWaitForm.Apptext(Application.ProductName, "Version: " + Application.ProductVersion + " ... " + MyAssemblyInfo.Copyright, 100);
                        _runWaitForm.settext1("Indlæser.. [ Vare ]..");
                        // The cache is rebuilt only when the shared dataset has no table named
                        // VARE. In that case a new DataSet replaces the old one and is filled with
                        // products of every active status, so later F5 lookups reuse it without
                        // loading again.
                        if (!GlobalVar._dsStaticVare.Tables.Contains("VARE"))
                        {
                            GlobalVar._dsStaticVare = new DataSet();
                            GlobalVar._dtStaticVare = DBVareFunc.GetVareNewList(active_status.All);
                            GlobalVar._dsStaticVare.Tables.Add(GlobalVar._dtStaticVare);
                            GlobalVar._dsStaticVare.AcceptChanges();
                        }
                        _runWaitForm.settext1("Indlæser.. Succesfuldt..  [ 'ok' ]", 200);
                        _runWaitForm.CloseWaitForm(200);
                        _runWaitForm.Dispose();

                        System.Windows.Forms.DialogResult diaResult = System.Windows.Forms.DialogResult.None;
                        // The search starts from the row's current VareNr text and also receives
                        // this form's Name; diaResult is filled through ref and decides whether
                        // the result is used.
                        string searchResult = F5_search.search_of_products(grid_bilagscan_lines.ActiveRow.Cells["VareNr"].Text, ref diaResult, Name);
                        if (diaResult == System.Windows.Forms.DialogResult.OK)
                        {
                            returnStr = searchResult;
                        }

                        // returnStr stays empty when the dialog did not return OK or returned
                        // nothing, and the cell is then left unchanged; otherwise VareNr is
                        // activated before its value is written.
                        if (returnStr != "")
                        {
                            grid_bilagscan_lines.ActiveRow.Cells["VareNr"].Activate();
                            grid_bilagscan_lines.ActiveRow.Cells["VareNr"].Value = returnStr;
                        }
                    }
                }
                else
                {
                    // Reached when F5 is pressed with no active row or no active cell in the grid.
                    MessageBoxLandaro.Show("Ændrings advarsel!", "Linjer sendt til faktura,\nkan ikke ændres!", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                }
            }
        }
        #endregion ----------------------------------
        #region ------- set status text -----

        /// <summary>
        /// Only the three status strings shown change the label. Any other value, including null,
        /// falls to default and leaves the label's text and colour as they were.
        /// </summary>
        void status_translate(string status)
        {
            switch (status)
            {
                case "successful":
                    lbl_status.Text = "Status:" + Environment.NewLine + "Vellykket";
                    lbl_status.ForeColor = Color.FromArgb(6, 115, 2);
                    break;
                case "hdr_processing":
                    lbl_status.Text = "Status:" + Environment.NewLine + "Scannes for 100% korrekt";
                    lbl_status.ForeColor = Color.FromArgb(0, 132, 200);
                    break;
                case "processing_failed":
                    lbl_status.Text = "Status:" + Environment.NewLine + "Fejl i scannet bilag";
                    lbl_status.ForeColor = Color.FromArgb(164, 13, 18);
                    break;
                default:
                    break;
            }

        }

        /// <summary>
        /// Writes s with the StreamWriter default encoding, UTF-8 without a byte-order mark, then
        /// rewinds to position 0 so the caller reads from the start; an empty string gives a
        /// zero-length stream. The writer is not disposed because disposing it would also close the
        /// returned stream, which the caller then owns.
        /// </summary>
        public static MemoryStream GenerateStreamFromString(string s)
        {
            var stream = new MemoryStream();
            var writer = new StreamWriter(stream);
            writer.Write(s);
            writer.Flush();
            stream.Position = 0;
            return stream;
        }
        #endregion
    }
}
