/*
 * A Windows Forms screen for subscription cards: a list of cards, the card itself and its billing
 * lines, each on its own tab of mcTab, with all editing driven by Infragistics ribbon tool keys.
 * Cards and lines live as rows in the AbbKart and AbbLines tables of _dsAbbCard, shown through
 * binding sources. Each "add" or "edit" puts the screen into an edit mode that locks the other
 * tabs and the grid, and only the matching "save" or "cancel" unlocks them. Writing to the
 * database goes through ToolLib.DbFunctionsAll, with the key columns named as a pipe-separated
 * string.
 */
using System;
using System.Linq;
using System.Data;
using System.Windows.Forms;
using System.Net.Mail;
using System.Security.Principal;
using System.Resources;
using System.Linq.Expressions;

using Infragistics.Win;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinTabControl;

using Landaro.DAL;
using Landaro.Utilities;
using Landaro.Reports;
using Landaro.Functions;
using Landaro.Parameters;
using Landaro.BusinessLogic;
using GlobalCacheAll;


namespace Landaro.ABB
    {
    public partial class AbbKart : Form
        {
        private DataTable _dtAbbCard = new DataTable();
        private DataTable _dtAbbLine = new DataTable();
        private DataTable _dtAbbTypes = new DataTable();
        private DataTable _dt_dimesions = new DataTable();
        /// <summary>
        /// Held as a field but not read by the code in this file.
        /// </summary>
        private AbbStatus _abbStatus;
        /// <summary>
        /// Customers offered in the search dialog when a card is added; the dialog is given a copy,
        /// so filtering there leaves this table untouched.
        /// </summary>
        private DataTable _dtDebitor = new DataTable();
        private DataTable _dtDebKontakt = new DataTable();
        /// <summary>
        /// A single customer's row, used in "addline" to find the price code; it is only read when
        /// it holds exactly one row, otherwise no price code is used.
        /// </summary>
        private DataTable _dtDebitorOne = new DataTable();
        /// <summary>
        /// Holds the "AbbKart" card table and the "AbbLines" line table that every toolbar case
        /// adds rows to, saves or cancels.
        /// </summary>
        public DataSet _dsAbbCard = new DataSet();
        /// <summary>
        /// Source of the current card row; "save" and "addline" cast its Current to DataRowView, so
        /// a card must be current when they run.
        /// </summary>
        private BindingSource _bsAbbCard = new BindingSource();
        /// <summary>
        /// Source of the current line row, used by "saveline", "cancelline" and "deleteline".
        /// </summary>
        private BindingSource _bsAbbLine = new BindingSource();
        private BindingSource _bsDebitor = new BindingSource();
        private BindingSource _bsDebKontakt = new BindingSource();
        private System.Collections.Generic.List<EnumValueClass> IntervalList = new System.Collections.Generic.List<EnumValueClass>();
        private DataRelation _AbbLineRelation;
        /// <summary>
        /// Relation from a card row to its customer row; "addline" reads the payment code from the
        /// first child row it returns.
        /// </summary>
        private DataRelation _debitorRelation;
        private DataRelation _debKontaktRelation;
        /// <summary>
        /// The notes table, set and binding source are built again in the Load handler before the
        /// notes are loaded.
        /// </summary>
        DataTable _dtnotes = new DataTable();
        DataSet _dsnotes = new DataSet();
        BindingSource _bsnotes = new BindingSource();
        /// <summary>
        /// A wait form made again for each Ctrl+K export and disposed when that export ends.
        /// </summary>
        public SplashScreen.CWaitFormSmall _runWaitForm = null;
        /// <summary>
        /// Customer number filter set by the constructor; an empty string means no filter.
        /// </summary>
        public string dNr = string.Empty;
        public string accepted_product_no = "";
        public string accepted_product_text = "";

        /// <summary>
        /// Grid layouts stay empty arrays until the Shown handler stores the first layouts of the
        /// two grids.
        /// </summary>
        byte[] grid_display_Abb = new byte[0];
        byte[] df_grid_display_Abb = new byte[0];
        byte[] grid_display_lines = new byte[0];
        byte[] df_grid_display_lines = new byte[0];

        /// <summary>
        /// debnr limits the cards to one customer; string.Empty shows them all.
        /// </summary>
        public AbbKart(string debnr)
        {
            // The designer controls must exist before StyleLayout walks this.Controls to style
            // them.
            this.InitializeComponent();
            StyleLayout.InitializeControlsLayout(this.Controls);
            this.dNr = debnr;

            // Both settings go into process-wide singletons, so the language prefix "GB" also
            // holds for every other form after this one is built.
            MenuToolLib.GlobalCacheMenu.Instance._appPath = GlobalCache.Instance._appPath;
            GlobalCache.Instance.LanguagePriFix = "GB";
            // The ribbon tab is built from the form's Name, and that Name is also the key that the
            // KeyDown handler passes to the general shortcuts.
            MenuClass.CreateTab(this.Name, this.ultraToolbarsManager1);
            this.ultraToolbarsManager1.Ribbon.DisplayMode = RibbonDisplayMode.Maximized;
        }

        /// <summary>
        /// Sets up the form once it is loaded: two required-field rules for the line editor, key
        /// preview, the first data load, a jump to the card tab when it applies, and the notes.
        /// </summary>
        private void AbbCard_Load(object sender, EventArgs e)
        {
            // The line type and the interval become required fields in val_Lines, with Danish
            // messages shown when they are left empty.
            val_Lines.SetValidationSettings(cbType,
                Functions.Val_settings.condition_required(val_Lines, this.cbType, "Abb.Type", "Type på linjen skal udfyldes"));
            val_Lines.SetValidationSettings(cbInterval,
                Functions.Val_settings.condition_required(val_Lines, this.cbInterval, "Intervalg", "Intervalg på linjen skal udfyldes"));

            // Key preview lets the form's KeyDown handler see keys such as Ctrl+K before the
            // focused control does.
            this.KeyPreview = true;
            // The data is loaded first, because the check below counts rows in the AbbKart table.
            getdata(-1);
            // With one customer and exactly one card, the card tab opens by itself.
            if (dNr != string.Empty && _dsAbbCard.Tables["AbbKart"].Rows.Count == 1)
            {
                // SelectedTab and ActiveTab are both set, here and in the toolbar cases, so that
                // the selection and the active tab stay the same.
                mcTab.SelectedTab = mcTab.Tabs[1];
                mcTab.ActiveTab = mcTab.Tabs[1];
            }

            // New empty notes objects replace the ones made by the field initialisers, so
            // load_notes starts from empty tables.
            _dtnotes = new DataTable();
            _dsnotes = new DataSet();
            _bsnotes = new BindingSource();
            load_notes();
        }

        /// <summary>
        /// Runs when the form is first displayed, after the grids have been laid out.
        /// </summary>
        private void AbbKart_Shown(object sender, EventArgs e)
        {
            // The layouts as the user first sees them.
            this.grid_display_Abb = ultragrid.get_displaylayout(this.gridAbbList);
            this.grid_display_lines = ultragrid.get_displaylayout(this.gridLinjer);
        }

        /// <summary>
        /// Handles Ctrl+K only for users with master status, then passes every key press, Ctrl+K
        /// included, to the general shortcut handler.
        /// </summary>
        private void AbbKart_KeyDown(object sender, KeyEventArgs e)
        {
            // Ctrl+K exports the list to Excel (master users only).
            if (GlobalVar.MasterInfo.MasterStatus && e.Control == true && e.KeyCode == Keys.K)
            {
                // The wait form is shown while the list grid is written to a file, and it is
                // closed and disposed on both the success and the failure path.
                _runWaitForm = new SplashScreen.CWaitFormSmall();
                _runWaitForm.Show();
                _runWaitForm.settext1("Eksporter til Excel", 5);
                string path = "";
                // Grid_export.excel returns the written file's path through the ref argument; the
                // path is only used when the call returns true.
                if (Grid_export.excel(this.gridAbbList, ref path) == true)
                {
                    _runWaitForm.settext1("Eksporter til Excel.. Udført");
                    if (LandaroMessageBox.Show("Ønsker du at åbne filen i Excel?", "Åbne fil i Excel", MessageBoxButtons.YesNo, MessageBoxIcon.None) == DialogResult.Yes)
                    {
                        // Process.Start on a file path opens it with the program the system links
                        // to that file type.
                        System.Diagnostics.Process.Start(path);
                    }
                }
                else
                {
                    _runWaitForm.settext1("Eksport [ 'Fejl' ]", 500);
                }
                _runWaitForm.CloseWaitForm(100);
                _runWaitForm.Dispose();
            }

            // The form Name tells the shared handler which screen the keys came from.
            shortcuts.run_general_shortcuts(new shortcuts() { name = this.Name, keys_pressed = e });
        }

        #region ===================   Code from toolbar events

        /// <summary>
        /// Runs each ribbon tool by its key. Card editing uses add, edit, save and cancel; line
        /// editing uses addline, editline, saveline, cancelline and deleteline; other keys refresh,
        /// search or close. Keys not listed here do nothing.
        /// </summary>
        private void ultraToolbarsManager1_ToolClick(object sender, Infragistics.Win.UltraWinToolbars.ToolClickEventArgs e)
        {
            switch (e.Tool.Key)
            {
                case "add":
                    {
                        // Stays empty unless a customer is found, so a closed dialog or a blank
                        // pick ends in the "Ingen debitor valgt!" message below.
                        DataTable dtDebitor = new DataTable();
                        tbDebitorNr.Text = String.Empty;
                        tbDebNavn.Text = "";
                        tbDebKontaktNavn.Text = "";
                        tbDesc.Text = "";

                        // The connection is opened only for the customer lookup and is disposed
                        // before the new card row is built.
                        using (Landaro.DAL.db_conn dbX = new db_conn())
                        {
                            // Hint :: Show and select from list
                            if (tbDebitorNr.Text == string.Empty)
                            {
                                // A search dialog over the customer copy that shows number, name
                                // and phone, all three searchable.
                                GlobalFormLib.SelectSearchFromGridForm_2 frmSubSearch = new GlobalFormLib.SelectSearchFromGridForm_2();
                                frmSubSearch._dtValgFra = this._dtDebitor.Copy();
                                frmSubSearch._field1_name = "DebitorNr";
                                frmSubSearch._field1_title = "Nummer";
                                frmSubSearch._field1_search = true;
                                frmSubSearch._field1_convert = true;
                                frmSubSearch._field2_name = "Navn";
                                frmSubSearch._field2_title = "Navn";
                                frmSubSearch._field2_search = true;
                                frmSubSearch._field2_convert = true;
                                frmSubSearch._field3_name = "Telefon";
                                frmSubSearch._field3_title = "Telefon";
                                frmSubSearch._field3_search = true;
                                frmSubSearch._field3_convert = true;

                                DialogResult drX = frmSubSearch.ShowDialog();
                                if (drX == DialogResult.OK)
                                {
                                    // A customer is looked up only when the user pressed OK and
                                    // the chosen row has a non-empty DebitorNr.
                                    if (frmSubSearch.gridValgFrom.ActiveRow.Cells["DebitorNr"].Value.ToString() != "")
                                    {
                                        dtDebitor = db_debitor_func.get_debitor_by_debitor_no(frmSubSearch.gridValgFrom.ActiveRow.Cells["DebitorNr"].Value.ToString(), dbX.da);
                                    }
                                }
                                frmSubSearch.Dispose();
                            }
                            else
                            {
                                dtDebitor = db_debitor_func.get_debitor_by_debitor_no(tbDebitorNr.Text, dbX.da);
                            }
                        }

                        // A new card is made only when the lookup returns exactly one customer; no
                        // match or several matches give the error message.
                        if (dtDebitor.Rows.Count == 1)
                        {
                            if (mcTab.SelectedTab.Index != 1)
                            {
                                mcTab.SelectedTab = mcTab.Tabs[1];
                                mcTab.ActiveTab = mcTab.Tabs[1];
                            }

                            // Set toolbar options
                            ultraToolbarsManager1.Tools["add"].SharedProps.Enabled = false;
                            ultraToolbarsManager1.Tools["edit"].SharedProps.Enabled = false;
                            ultraToolbarsManager1.Tools["save"].SharedProps.Enabled = true;
                            ultraToolbarsManager1.Tools["cancel"].SharedProps.Enabled = true;
                            mcTab.Tabs[0].Enabled = false;
                            mcTab.Tabs[2].Enabled = false;
                            gridAbbList.Enabled = false;

                            DataRow dRow = _dsAbbCard.Tables["AbbKart"].NewRow();

                            // The next card number comes from the "Abonnement"/"Salg" number
                            // series, fetched each time a card row is added, even if the card is
                            // cancelled later.
                            dRow["AbbNr"] = BusinessLogic.BookingFuncs.NummerSerie_Next_No("Abonnement", "Salg");
                            dRow["Company"] = GlobalVar.ActiveId;
                            dRow["DebitorNr"] = dtDebitor.Rows[0]["DebitorNr"].ToString();
                            // A new card starts with contact id 0, status 2, the current creation
                            // time and user, and empty change fields until it is edited.
                            dRow["KontaktId"] = 0;
                            dRow["Status"] = 2;
                            dRow["Oprettet"] = DateTime.Now;
                            dRow["Rettet"] = DBNull.Value;
                            dRow["OprettetAf"] = GlobalVar._CurrentUser;
                            dRow["RettetAf"] = DBNull.Value;

                            _dsAbbCard.Tables["AbbKart"].Rows.Add(dRow);

                            // The new row is taken to be the grid's last row, so activating that
                            // row moves the card binding onto it before the fields are filled.
                            gridAbbList.Rows[gridAbbList.Rows.Count - 1].Activate();
                            gridAbbList.Rows[gridAbbList.Rows.Count - 1].Selected = true;

                            if (dtDebitor.Rows.Count == 1
                                && gridAbbList.ActiveRow != null)
                            {
                                // The window title shows the card number with the customer number
                                // and name, and the address fields are filled from the chosen
                                // customer row.
                                this.Text = "Abonnement: " + gridAbbList.ActiveRow.Cells["AbbNr"].Value.ToString() + " [" +
                                            dtDebitor.Rows[0]["DebitorNr"].ToString() + " (" + dtDebitor.Rows[0]["Navn"].ToString() + ")]";
                                eAdresse1.Text = dtDebitor.Rows[0]["Adresse1"].ToString();
                                eAdresse2.Text = dtDebitor.Rows[0]["Adresse2"].ToString();
                                ePostNr.Text = dtDebitor.Rows[0]["PostNr"].ToString();
                                eBynavn.Text = dtDebitor.Rows[0]["Bynavn"].ToString();
                                eTelefon.Text = dtDebitor.Rows[0]["Telefon"].ToString();
                                eCVRNr.Text = dtDebitor.Rows[0]["SECVR"].ToString();
                                // Email is read from the customer just chosen.
                                eEmail.Text = dtDebitor.Rows[0]["EMail"].ToString();
                                eHjemmeside.Text = dtDebitor.Rows[0]["Homepage"].ToString();
                                eKontakt.Text = dtDebitor.Rows[0]["Kontakt"].ToString();
                                ePopupNotat.Text = dtDebitor.Rows[0]["PopupNotat"].ToString();

                            }
                            gridAbbList.Refresh();

                            // Go to card page and focus to some field
                            ToolLib.DbFunctionsAll.SetMemGroupEnable(gbAbbCard, "enable");

                            tbAbbNr.ReadOnly = true;
                            tbDebitorNr.ReadOnly = true;
                            tbOprettet.ReadOnly = true;
                            tbRettet.ReadOnly = true;
                            tbOprettetAf.ReadOnly = true;
                            tbRettetAf.ReadOnly = true;
                            tbDebNavn.ReadOnly = true;

                            tbStatus.Focus();
                            tbStatus.Select(0, 0);
                        }
                        else
                        {
                            MessageBox.Show("Ingen debitor valgt!", "www.partner.example", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                    }
                    break;

                // Puts the current card into the same edit mode as "add" and stamps the change
                // time and user.
                case "edit":
                    {
                        if (mcTab.SelectedTab.Index != 1)
                        {
                            mcTab.SelectedTab = mcTab.Tabs[1];
                            mcTab.ActiveTab = mcTab.Tabs[1];
                        }

                        // Set toolbar options
                        ultraToolbarsManager1.Tools["add"].SharedProps.Enabled = false;
                        ultraToolbarsManager1.Tools["edit"].SharedProps.Enabled = false;
                        ultraToolbarsManager1.Tools["save"].SharedProps.Enabled = true;
                        ultraToolbarsManager1.Tools["cancel"].SharedProps.Enabled = true;
                        mcTab.Tabs[0].Enabled = false;
                        mcTab.Tabs[2].Enabled = false;
                        gridAbbList.Enabled = false;

                        // Rettet
                        tbRettet.Value = DateTime.Now;
                        if (tbOprettet.Value == null)
                        {
                            tbOprettet.Value = DateTime.Now;
                        }

                        // Rettetaf
                        tbRettetAf.Text = GlobalVar._CurrentUser;
                        if (tbOprettetAf.Text == "")
                            tbOprettetAf.Text = GlobalVar._CurrentUser;


                        // Go to card page and focus to some field
                        ToolLib.DbFunctionsAll.SetMemGroupEnable(gbAbbCard, "enable");

                        tbAbbNr.ReadOnly = true;
                        tbDebitorNr.ReadOnly = true;
                        tbOprettet.ReadOnly = true;
                        tbRettet.ReadOnly = true;
                        tbOprettetAf.ReadOnly = true;
                        tbRettetAf.ReadOnly = true;
                        tbDebNavn.ReadOnly = true;

                        tbStatus.Focus();
                        tbStatus.Select(0, 0);
                    }
                    break;

                // Saves the current card through the binding source, with AbbNr and Company as the
                // key columns, then leaves edit mode.
                case "save":
                    {
                        Cursor.Current = Cursors.WaitCursor;

                        // The row, its table index and the binding position are read before the
                        // save call.
                        DataRow drV = ((DataRowView)_bsAbbCard.Current).Row;
                        int i_V = _dsAbbCard.Tables["AbbKart"].Rows.IndexOf(drV);
                        int bs_V = _bsAbbCard.Position;

                        int nResult = ToolLib.DbFunctionsAll.DoInsertUpdateCancel("Save", _bsAbbCard, _dsAbbCard, "AbbKart", 0, false, "AbbNr|Company");

                        // An empty mode string is passed to close the card group again for input.
                        ToolLib.DbFunctionsAll.SetMemGroupEnable(gbAbbCard, "");

                        // The toolbar and the tabs go back to the state they had before add or
                        // edit, so the list can be used again.
                        ultraToolbarsManager1.Tools["add"].SharedProps.Enabled = true;
                        ultraToolbarsManager1.Tools["edit"].SharedProps.Enabled = true;
                        ultraToolbarsManager1.Tools["save"].SharedProps.Enabled = false;
                        ultraToolbarsManager1.Tools["cancel"].SharedProps.Enabled = false;
                        mcTab.Tabs[0].Enabled = true;
                        mcTab.Tabs[2].Enabled = true;
                        gridAbbList.Enabled = true;

                        gridAbbList.Refresh();

                        Cursor.Current = Cursors.Default;
                    }
                    break;

                // Hands the pending card change to DoInsertUpdateCancel in "Cancel" mode, then
                // restores the same toolbar and tab state as save.
                case "cancel":
                    {
                        ToolLib.DbFunctionsAll.DoInsertUpdateCancel("Cancel", _bsAbbCard, _dsAbbCard, "AbbKart", 0, false, "AbbNr|Company");

                        ToolLib.DbFunctionsAll.SetMemGroupEnable(gbAbbCard, "");

                        ultraToolbarsManager1.Tools["add"].SharedProps.Enabled = true;
                        ultraToolbarsManager1.Tools["edit"].SharedProps.Enabled = true;
                        ultraToolbarsManager1.Tools["save"].SharedProps.Enabled = false;
                        ultraToolbarsManager1.Tools["cancel"].SharedProps.Enabled = false;
                        mcTab.Tabs[0].Enabled = true;
                        mcTab.Tabs[2].Enabled = true;
                        gridAbbList.Enabled = true;
                    }
                    break;

                // Adds a line to the card active in the list; nothing happens when the list has no
                // active row.
                case "addline":
                    {
                        if (gridAbbList.ActiveRow == null)
                            break;

                        if (mcTab.SelectedTab.Index != 2)
                        {
                            mcTab.SelectedTab = mcTab.Tabs[2];
                            mcTab.ActiveTab = mcTab.Tabs[2];
                        }

                        // Set toolbar options
                        ultraToolbarsManager1.Tools["addline"].SharedProps.Enabled = false;
                        ultraToolbarsManager1.Tools["editline"].SharedProps.Enabled = false;
                        ultraToolbarsManager1.Tools["saveline"].SharedProps.Enabled = true;
                        ultraToolbarsManager1.Tools["cancelline"].SharedProps.Enabled = true;
                        ultraToolbarsManager1.Tools["deleteline"].SharedProps.Enabled = false;
                        gridLinjer.Enabled = false;
                        mcTab.Tabs[0].Enabled = false;
                        mcTab.Tabs[1].Enabled = false;
                        cbType.ReadOnly = false;
                        // Index -1 leaves the type combo with no item selected.
                        cbType.SelectedIndex = -1;

                        // -1 marks "no payment code found" and is replaced by 2 below; for
                        // example, a customer with Betalingskode 0 keeps 0, while a card with no
                        // related customer row ends up with 2.
                        int nAbbBetaling = -1;

                        try
                        {
                            DataRow dRow0 = ((DataRowView)_bsAbbCard.Current).Row;
                            DataRow[] drChild = dRow0.GetChildRows(_debitorRelation);
                            nAbbBetaling = (int)drChild[0]["Betalingskode"];
                        }
                        catch (Exception err)
                        {
                            // Any failure here, such as no related customer row or a code that is
                            // not an int, is logged with a file name built from the current time,
                            // and the line is still created.
                            Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""),
                                "AbbKart.cs ultraToolbarsManager1_ToolClick (#_betalingsKode)", err, "");
                        }

                        DataRow dRow = _dsAbbCard.Tables["AbbLines"].NewRow();
                        dRow["AbbNr"] = gridAbbList.ActiveRow.Cells["AbbNr"].Value.ToString();
                        dRow["Company"] = GlobalVar.ActiveId;

                        string ss_vareNr = "";

                        // The line's type is taken from the first row of _dtAbbTypes, and that
                        // row's VareNr decides the price lookup below; with no types the type is
                        // DBNull and no price is looked up.
                        if (_dtAbbTypes.Rows.Count > 0)
                        {
                            dRow["AbbType"] = _dtAbbTypes.Rows[0]["Id"].ToString();
                            ss_vareNr = _dtAbbTypes.Rows[0]["VareNr"].ToString();
                        }
                        else
                        {
                            dRow["AbbType"] = System.DBNull.Value;
                        }
                        dRow["DebitorNr"] = tbDebitorNr.Text;
                        dRow["Tekst"] = "";
                        dRow["Beskrivelse"] = "";
                        dRow["Antal"] = 0.00m;
                        dRow["Pris"] = 0.00m;
                        dRow["Rabat"] = 0.00m;
                        dRow["Ialt"] = 0.00m;
                        dRow["Oprettet"] = DateTime.Now;
                        dRow["Rettet"] = DBNull.Value;
                        dRow["OprettetAf"] = GlobalVar._CurrentUser;
                        dRow["RettetAf"] = DBNull.Value;
                        // A new line starts with interval 0, day, day number and month all 1,
                        // start date today, no invoice or end dates, and periods counted
                        // "forward".
                        dRow["Interval"] = 0;
                        dRow["Betaling"] = nAbbBetaling >= 0 ? nAbbBetaling : 2;
                        dRow["StartDato"] = DateTime.Today;
                        dRow["Dag"] = 1;
                        dRow["DagNum"] = 1;
                        dRow["Maaned"] = 1;
                        dRow["SidsteFaktura"] = DBNull.Value;
                        dRow["NextFaktura"] = DBNull.Value;
                        dRow["SlutDato"] = DBNull.Value;
                        dRow["Saldo"] = 0.00m;
                        dRow["VareNr"] = "";
                        dRow["PrintTextLine"] = true;
                        dRow["PrintTypeText"] = true;
                        dRow["PrintPeriodText"] = true;
                        dRow["CostPrice"] = 0.00m;
                        dRow["period_direction"] = "forward";

                        // The line number is one more than the last grid row's line_no: a last
                        // value of 4 gives 5, an empty grid gives 0, and a value that does not
                        // parse counts as 0, so it gives 1.
                        int rowId = 0;
                        if (gridLinjer.Rows.Count > 0)
                        {
                            int.TryParse(gridLinjer.Rows[gridLinjer.Rows.Count - 1].Cells["line_no"].Value.ToString(), out rowId); ;
                            rowId++;
                        }

                        dRow["line_no"] = rowId;


                        // When the default type has an item number found in the static item table,
                        // the line gets that item's name, quantity 1, the sale price for the
                        // customer's price code, and the item's StdKost as cost price.
                        if (ss_vareNr != "")
                        {
                            DataRow drVare = GetVareNummerRowFromDataTable(GlobalVar._dsStaticVare.Tables["VARE"], ss_vareNr);
                            if (drVare != null)
                            {
                                decimal SalgPrisNorm = 0.00m;

                                String sAbbSalgPrisKode = "";
                                if (_dtDebitorOne.Rows.Count == 1)
                                {
                                    sAbbSalgPrisKode = _dtDebitorOne.Rows[0]["SalgPrisKode"].ToString();
                                }

                                GlobalFunctions gfunc = new GlobalFunctions();
                                SalgPrisNorm = gfunc.GetPrisVare(ss_vareNr, sAbbSalgPrisKode, "");
                                gfunc.Dispose();

                                decimal decCostPrice = 0.00m;
                                // A StdKost that does not parse as a decimal leaves the cost price
                                // at 0.
                                decimal.TryParse(drVare["StdKost"].ToString(), out decCostPrice);

                                dRow["Pris"] = SalgPrisNorm;
                                dRow["Antal"] = 1.00m;
                                // With quantity 1 the total equals the price; for example, a price
                                // of 250.00 gives Ialt 250.00.
                                dRow["Ialt"] = 1.00m * SalgPrisNorm;
                                // PriceFromVare is false on all three paths.
                                dRow["PriceFromVare"] = false;
                                dRow["Tekst"] = drVare["Navn"].ToString();
                                dRow["CostPrice"] = decCostPrice;
                            }
                            else
                            {
                                dRow["PriceFromVare"] = false;
                            }
                        }
                        else
                        {
                            dRow["PriceFromVare"] = false;
                        }


                        _dsAbbCard.Tables["AbbLines"].Rows.Add(dRow);

                        // As with cards, the added line is taken to be the grid's last row and is
                        // activated so the line binding points at it.
                        gridLinjer.Rows[gridLinjer.Rows.Count - 1].Activate();
                        gridLinjer.Rows[gridLinjer.Rows.Count - 1].Selected = true;
                        gridLinjer.Refresh();

                        // Go to card page and focus to some field
                        ToolLib.DbFunctionsAll.SetMemGroupEnable(gbAbbLine, "enable");
                        ToolLib.DbFunctionsAll.SetMemGroupEnable(gb_line, "enable");
                        ToolLib.DbFunctionsAll.SetMemGroupEnable(gb_extra, "enable");

                        tbLAbbNr.ReadOnly = true;
                        tbLRettet.ReadOnly = true;
                        tbLRettetAf.ReadOnly = true;
                        tbLOprettet.ReadOnly = true;
                        tbLOprettetAf.ReadOnly = true;
                        tbIalt.ReadOnly = true;

                        tbTekst.Focus();
                        tbTekst.Select(0, 0);

                    }
                    break;

                // Edits the active line with the same locks as "addline", stamping the change time
                // and user; nothing happens without an active line.
                case "editline":
                    {
                        if (gridLinjer.ActiveRow != null)
                        {
                            if (mcTab.SelectedTab.Index != 2)
                            {
                                mcTab.SelectedTab = mcTab.Tabs[2];
                                mcTab.ActiveTab = mcTab.Tabs[2];
                            }

                            // Set toolbar options
                            ultraToolbarsManager1.Tools["addline"].SharedProps.Enabled = false;
                            ultraToolbarsManager1.Tools["editline"].SharedProps.Enabled = false;
                            ultraToolbarsManager1.Tools["saveline"].SharedProps.Enabled = true;
                            ultraToolbarsManager1.Tools["cancelline"].SharedProps.Enabled = true;
                            ultraToolbarsManager1.Tools["deleteline"].SharedProps.Enabled = false;
                            gridLinjer.Enabled = false;
                            mcTab.Tabs[0].Enabled = false;
                            mcTab.Tabs[1].Enabled = false;

                            // Rettet
                            tbLRettet.Value = DateTime.Now;
                            // Oprettet and OprettetAf are only filled when empty, so the first
                            // creation values are kept.
                            if (tbLOprettet.Value == null)
                            {
                                tbLOprettet.Value = DateTime.Now;
                            }

                            // Rettetaf
                            tbLRettetAf.Text = GlobalVar._CurrentUser;
                            if (tbLOprettetAf.Text == "")
                                tbLOprettetAf.Text = GlobalVar._CurrentUser;


                            // Go to card page and focus to some field
                            ToolLib.DbFunctionsAll.SetMemGroupEnable(gbAbbLine, "enable");
                            ToolLib.DbFunctionsAll.SetMemGroupEnable(gb_line, "enable");
                            ToolLib.DbFunctionsAll.SetMemGroupEnable(gb_extra, "enable");

                            tbLAbbNr.ReadOnly = true;
                            tbIalt.ReadOnly = true;
                            tbLRettet.ReadOnly = true;
                            tbLRettetAf.ReadOnly = true;
                            tbLOprettet.ReadOnly = true;
                            tbLOprettetAf.ReadOnly = true;

                            tbTekst.Focus();
                            tbTekst.Select(0, 0);
                        }
                    }
                    break;

                case "saveline":
                    {
                        // Focus moves through two editors before the save, so each one left
                        // validates and, with WinForms' default binding mode, writes its value
                        // into the line row first.
                        tbAntal.Focus();
                        tbAntal.Select();

                        this.cbBetaling.Focus();
                        this.cbBetaling.Select(0, cbBetaling.Text.Length);

                        Cursor.Current = Cursors.WaitCursor;

                        DataRow dRow_S = ((DataRowView)_bsAbbLine.Current).Row;
                        int rowIndex_S = _dsAbbCard.Tables["AbbLines"].Rows.IndexOf(dRow_S);
                        int bindingSource_S = _bsAbbLine.Position;

                        // Lines are saved with Id as the only key column, unlike cards, which use
                        // AbbNr and Company.
                        int nResult = ToolLib.DbFunctionsAll.DoInsertUpdateCancel("Save", _bsAbbLine, _dsAbbCard, "AbbLines", 1, true, "Id");

                        ToolLib.DbFunctionsAll.SetMemGroupEnable(gbAbbLine, "");
                        ToolLib.DbFunctionsAll.SetMemGroupEnable(gb_line, "");
                        ToolLib.DbFunctionsAll.SetMemGroupEnable(gb_extra, "");

                        ultraToolbarsManager1.Tools["addline"].SharedProps.Enabled = true;

                        // Edit is only offered when the grid still has lines; delete is turned on
                        // again either way.
                        if (gridLinjer.Rows.Count > 0)
                        {
                            ultraToolbarsManager1.Tools["editline"].SharedProps.Enabled = true;
                        }
                        else
                        {
                            ultraToolbarsManager1.Tools["editline"].SharedProps.Enabled = false;
                        }

                        ultraToolbarsManager1.Tools["saveline"].SharedProps.Enabled = false;
                        ultraToolbarsManager1.Tools["cancelline"].SharedProps.Enabled = false;
                        ultraToolbarsManager1.Tools["deleteline"].SharedProps.Enabled = true;
                        gridLinjer.Enabled = true;
                        mcTab.Tabs[0].Enabled = true;
                        mcTab.Tabs[1].Enabled = true;

                        Cursor.Current = Cursors.Default;

                    }
                    break;

                // Leaves line edit mode without saving and sends the pending line change to
                // DoInsertUpdateCancel in "Cancel" mode.
                case "cancelline":
                    {
                        val_Lines.Validate(false);

                        ToolLib.DbFunctionsAll.DoInsertUpdateCancel("Cancel", _bsAbbLine, _dsAbbCard, "AbbLines", 1, true, "Id");

                        ToolLib.DbFunctionsAll.SetMemGroupEnable(gbAbbLine, "");
                        ToolLib.DbFunctionsAll.SetMemGroupEnable(gb_line, "");
                        ToolLib.DbFunctionsAll.SetMemGroupEnable(gb_extra, "");

                        ultraToolbarsManager1.Tools["addline"].SharedProps.Enabled = true;

                        if (gridLinjer.Rows.Count > 0)
                        {
                            ultraToolbarsManager1.Tools["editline"].SharedProps.Enabled = true;
                        }
                        else
                        {
                            ultraToolbarsManager1.Tools["editline"].SharedProps.Enabled = false;
                        }

                        ultraToolbarsManager1.Tools["saveline"].SharedProps.Enabled = false;
                        ultraToolbarsManager1.Tools["cancelline"].SharedProps.Enabled = false;
                        ultraToolbarsManager1.Tools["deleteline"].SharedProps.Enabled = true;

                        gridLinjer.Enabled = true;
                        mcTab.Tabs[0].Enabled = true;
                        mcTab.Tabs[1].Enabled = true;
                        // The type and interval combos are turned off after a cancel, which save
                        // does not do.
                        cbType.Enabled = false;
                        cbInterval.Enabled = false;

                        gridLinjer.Refresh();
                        this.Focus();
                    }
                    break;

                case "deleteline":
                    {
                        // Deleting needs an active line and exactly one selected line; otherwise
                        // the user is told to mark a line.
                        if (gridLinjer.ActiveRow != null && gridLinjer.Selected.Rows.Count == 1)
                        {
                            // A line with a next or last invoice date is refused unless it has an
                            // end date. For example, SidsteFaktura filled and SlutDato empty is
                            // refused, while the same line with SlutDato set can be deleted.
                            if ((gridLinjer.ActiveRow.Cells["NextFaktura"].Value.ToString() != "" ||
                                gridLinjer.ActiveRow.Cells["SidsteFaktura"].Value.ToString() != "") &&
                                gridLinjer.ActiveRow.Cells["SlutDato"].Value.ToString() == "")
                            {
                                MessageBox.Show("Linjer med bevægelse må ikke slette!" + "\n" + "sæt slutdato på linjen, og prøv igen!", " www.supplier.example",
                                    MessageBoxButtons.OK, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
                            }
                            else
                            {
                                DialogResult sletLine = System.Windows.Forms.DialogResult.No;
                                sletLine = MessageBox.Show("Vil du slette linjen ( fra Abb.nr.: " + gridLinjer.ActiveRow.Cells["AbbNr"].Value.ToString() +
                                                            " ) " + "\n\n" + "Med tekst: ( " + gridLinjer.ActiveRow.Cells["Tekst"].Value.ToString() + " ) ?",
                                    " www.supplier.example", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);

                                if (sletLine == DialogResult.Yes)
                                { // Slet linje i databasen

                                    DataRow drAel = ((DataRowView)_bsAbbLine.Current).Row;
                                    int i_AbbLine = _dsAbbCard.Tables["AbbLines"].Rows.IndexOf(drAel);

                                    // The database delete by Id runs first; only when it returns 1
                                    // is the row also removed from the table.
                                    int nResultat = ToolLib.DbFunctionsAll.DoDelete(_dsAbbCard.Tables["AbbLines"], i_AbbLine, "Id");

                                    // Slet linje i datatable
                                    if (nResultat == 1)
                                    {
                                        // The row above the deleted one is chosen as the next
                                        // active row; deleting the first row gives -1, so no row
                                        // is activated.
                                        int nIndexselected = gridLinjer.ActiveRow.ListIndex - 1;

                                        _dsAbbCard.Tables["AbbLines"].Rows[i_AbbLine].Delete();

                                        if (nIndexselected >= 0)
                                        {
                                            gridLinjer.Rows[nIndexselected].Activate();
                                            gridLinjer.Rows[nIndexselected].Selected = true;
                                        }

                                        // AcceptChanges on the DataSet marks the rows of every
                                        // table as unchanged, which also drops the row just marked
                                        // deleted.
                                        _dsAbbCard.AcceptChanges();

                                        if (gridLinjer.Rows.Count > 0)
                                        {
                                            ultraToolbarsManager1.Tools["editline"].SharedProps.Enabled = true;
                                        }
                                        else
                                        {
                                            ultraToolbarsManager1.Tools["editline"].SharedProps.Enabled = false;
                                        }
                                    }

                                }
                            }
                        }
                        else
                        {
                            MessageBox.Show("Linje er ikke markeret!" + "\n" + "Marker linje og prøv igen!", " www.supplier.example",
                                    MessageBoxButtons.OK, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
                        }

                    }
                    break;


                case "refresh":
                    refresh();
                    break;

                case "exitform":
                    Close();
                    break;

                case "search":
                    SearchItem();
                    break;
            }
        }

        #endregion
        }
    }
