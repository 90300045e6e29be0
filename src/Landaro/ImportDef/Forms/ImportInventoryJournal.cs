/*
 * Imports a file into an inventory journal. The user picks an import profile, a file and a target
 * journal, previews the parsed lines in one grid, and then writes them. Choosing a profile
 * replaces the static InventoryJournalImport._InventoryJournalSettings from the profile's
 * custom-settings XML and reads its file-layout settings. ValidateAddedSettings copies the control
 * values into those same static settings and gates the buttons. BtnShowJournal builds the lines
 * and enables BtnCreateJournal only when no message has BreakSwitch set; BtnCreateJournal builds
 * the lines again from the file and adds them to the journal. GridFileList switches between a
 * raw-file layout and a journal-line layout by swapping its InitializeLayout handler before each
 * rebind.
 */
using ColumnStyle = Infragistics.Win.UltraWinGrid.ColumnStyle;
using Landaro.Utilities;
using Landaro.Utilities.EF;
using Landaro.Utilities.Loader;
using Landaro.Functions;
using Landaro.ImportDef.Classes;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinToolbars;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Renci.SshNet;

using Landaro.DAL;
using GlobalCacheAll;
using Landaro.DAL.InventoryJournal_ClassLibrary;
using Nullable = Infragistics.Win.UltraWinGrid.Nullable;

using GlobalCacheMenu = MenuToolLib.GlobalCacheMenu;
using FilProfileSettings = Landaro.GemDocuments.FilProfileSettings;
using ColumnSettings = Landaro.GemDocuments.ColumnSettings;
using MessageBoxLandaro_popup = Landaro.Utilities.MessageBoxLandaro_popup;
namespace Landaro.ImportDef.Forms
{
    public partial class ImportInventoryJournal : Form
    {
        /// <summary>
        /// Header for the chosen journal. It is rebuilt from the journal id each time CbJournals
        /// takes a non-null value.
        /// </summary>
        InventoryJournal_Header JournalHeader;

        /// <summary>
        /// Lines built by BtnShowJournal and bound to GridFileList as its data source.
        /// BtnCreateJournal builds its own list from the file again instead of reading this field.
        /// </summary>
        private System.Collections.Generic.List<InventoryJournal_Line> Insert_Items = new List<InventoryJournal_Line>();
        /// <summary>
        /// Each long action creates a new wait form here, shows it, then closes and disposes it
        /// when the action finishes.
        /// </summary>
        public WaitFormSmall _runWaitForm;
        /// <summary>
        /// Raw file contents from InventoryJournalImport.BuildFileData. BtnShowFile binds it to the
        /// grid; BtnShowJournal fills it but binds the line list instead.
        /// </summary>
        private System.Data.DataTable _dtFileData = new System.Data.DataTable();
        /// <summary>
        /// Gets its three columns (VarNr, ErrorStatus, Date) once, in the Load handler.
        /// </summary>
        private System.Data.DataTable _dtNotValFileLines = new DataTable();
        /// <summary>
        /// Import profiles of the inventory-journal type and the data source of CbImportProfile.
        /// Later code reads each row's Name, Text, ImportSettingFile, ImportDefFile, ImportFileType
        /// and CustomSettings columns.
        /// </summary>
        private DataTable _dtImportDef = new DataTable();

        /// <summary>
        /// Journals shown in CbJournals. The layout handler expects the columns id, JourName and
        /// annex_no_current.
        /// </summary>
        private System.Data.DataTable dt_Journals = new System.Data.DataTable();
        private System.Data.DataTable dt_Accounts = new System.Data.DataTable();
        private System.Data.DataTable dt_Currentcy = new System.Data.DataTable();
        /// <summary>
        /// Stock locations behind cb_inven_locations, which serves as the value list for both the
        /// location_id and location_to_id grid columns.
        /// </summary>
        private System.Data.DataTable _dtInvenLocation = new System.Data.DataTable();
        /// <summary>
        /// Enum values for the line-type dropdown. After Load's filter, only the "none" entry is
        /// left.
        /// </summary>
        private System.Data.DataTable _dt_inven_jour_entries_line_action = new System.Data.DataTable();

        private List<ColumnSettings> ColumnSettings_list = new List<ColumnSettings>();
        /// <summary>
        /// Replaced by a new stream over the profile's settings bytes on each successful
        /// GetFilProfileSettings parse.
        /// </summary>
        private MemoryStream SettingStream = new MemoryStream();
        private bool import_has_error = false;
        /// <summary>
        /// File-layout settings passed to BuildFileData. Selecting a profile sets them through
        /// InventoryJournalImport.GetFilProfileSettings, and BtnShowJournal sets them again through
        /// the local GetFilProfileSettings. BtnShowFile uses whatever is stored here at the time.
        /// </summary>
        public FilProfileSettings _FileSettings = new FilProfileSettings();
        /// <summary>
        /// Copied from the static settings when a profile is chosen. It controls whether BtnSyncFtp
        /// is visible and sets the start folder of the file dialog.
        /// </summary>
        private FtpSettings _FtpSettings = new FtpSettings();
        /// <summary>
        /// Only its type is used, to build the line-action table in Load.
        /// </summary>
        private Landaro.Utilities.Inven_jour_entries_line_action _Inven_jour_entries_line_action = Landaro.Utilities.Inven_jour_entries_line_action.none;
        /// <summary>
        /// While false, BuildCustomSettings does nothing. The profile handler clears it so that its
        /// own ValidateAddedSettings call cannot overwrite the settings just loaded from the
        /// profile with control values.
        /// </summary>
        private bool allow_BuildCustomSettings = true;

        /// <summary>
        /// Builds the controls, applies the shared styling and creates the ribbon tab. The tab must
        /// contain an "add" tool, because list_has_row looks that tool up by key during Load.
        /// </summary>
        public ImportInventoryJournal()
        {
            InitializeComponent();
            StyleLayout.InitializeControlsLayout(this.Controls);
            GlobalCacheMenu.Instance._appPath = GlobalCache.Instance._appPath;
            // Sets the language prefix on the shared GlobalCache instance, so the change is seen
            // by everything else that reads that singleton.
            GlobalCache.Instance.LanguagePriFix = "GB";
            MenuClass.CreateTab("VareImportLev", ultraToolbarsManager1);
        }

        private void ImportInventoryJournal_Load(object sender, EventArgs e)
        {
            // Lets the form's KeyDown handler see keys before the focused child control does; the
            // shortcut handling relies on this.
            this.KeyPreview = true;
            Z.BulkOperations.LicenseManager.AddLicense("<license-name>", "<license-key>");
            Infragistics.Win.Office2007ColorTable.ColorScheme = Infragistics.Win.Office2007ColorScheme.Blue;

            // Runs before any data source is bound, so the grid has no rows and the "add" tool
            // starts disabled. Nothing else in this form calls it again.
            list_has_row();

            _runWaitForm = new WaitFormSmall();
            _runWaitForm.Show();
            _runWaitForm.SetLoaderText("Loading.. [ Import (Lagerkladde) ]..", 500);

            // If any load step throws, the error is shown and the wait form is closed. Controls
            // bound before the failure keep their data; later ones stay unbound.
            try
            {
                dt_Currentcy = ListConverter.ListConverter_ToDataTable<VALUTA>(
                            InMemoryLists.Currencies(), "VALUTA");

                // Both queries share one connection, which the using block disposes.
                using (db_conn conn = new db_conn())
                {
                    dt_Journals = db_inven_journal_func.get_all_inven_journal_name(conn.da);
                    _dtInvenLocation = db_inven_locations_func.get_all_inven_locations(conn.da);
                }

                // The resulting table has ID and Description columns, which become the combo's
                // value and display members below.
                _dt_inven_jour_entries_line_action = SystemEnums.EnumToDataTable(_Inven_jour_entries_line_action.GetType());
                for (int i = 0; i < _dt_inven_jour_entries_line_action.Rows.Count; i++)
                {
                    // TryParse overwrites the -1 with 0 when the text is not a number, so an
                    // unparsable ID is compared as 0.
                    int int_tmp = -1;
                    int.TryParse(_dt_inven_jour_entries_line_action.Rows[i]["ID"].ToString(), out int_tmp);
                    if (int_tmp != (int)Landaro.Utilities.Inven_jour_entries_line_action.none)
                    {
                        // Stepping i back re-examines the same index. This assumes Delete removes
                        // the row from Rows at once, which DataTable does for rows added and not
                        // yet accepted. Example: with rows none, A and B, rows A and B are removed
                        // in turn, and only none remains.
                        _dt_inven_jour_entries_line_action.Rows[i].Delete();
                        i--;
                    }                    
                }
                
                // Hidden combo that the grid's line_type column uses as its value list; the cell
                // stores the ID and displays the Description.
                cb_inven_jour_entries_line_action.DataSource = _dt_inven_jour_entries_line_action;
                cb_inven_jour_entries_line_action.DisplayMember = "Description";
                cb_inven_jour_entries_line_action.ValueMember = "ID";

                cb_inven_locations.DataSource = _dtInvenLocation;
                cb_inven_locations.DisplayMember = "LocationName";
                cb_inven_locations.ValueMember = "id";


                // Journal picker. Its ValueChanged handler rebuilds JournalHeader and revalidates
                // the inputs.
                CbJournals.DataSource = dt_Journals;
                CbJournals.DisplayMember = "JourName";
                CbJournals.ValueMember = "id";

                //Dt til not valid Linjer ved import
                _dtNotValFileLines.Columns.Add("VarNr", typeof(string));
                _dtNotValFileLines.Columns.Add("ErrorStatus", typeof(string));
                _dtNotValFileLines.Columns.Add("Date", typeof(DateTime));

                // Loads only profiles of the inventory-journal import type. Binding them makes
                // them selectable, which drives CbImpoertProfile_ValueChanged.
                _dtImportDef = DBImportDefFunc.GetImportDefByType(ImportDefType.ImportFileSelect_InventoryJournal, "Name");
                CbImportProfile.DataSource = _dtImportDef;
                CbImportProfile.DisplayMember = "Name";
                CbImportProfile.ValueMember = "Id";
                // On success the wait form closes after a short delay and is disposed.
                _runWaitForm.SetLoaderText("Loading.. Succesfuldt..  [ 'ok' ]", 200);
                _runWaitForm.CloseWaitForm(200);
                _runWaitForm.Dispose();
            }
            catch (Exception err)
            {
                // The error path shows only the exception message.
                LandaroMessageBox.Show("Error: " + err.Message);
                _runWaitForm.SetLoaderText("Loading.. Lukker ned..  [ 'Fejl' ]", 500);
                _runWaitForm.CloseWaitForm(1000);
                _runWaitForm.Dispose();
            }
        }

        //Kontroller fra menu
        private void ImportInventoryJournal_KeyDown(object sender, KeyEventArgs e)
        {
            // Passes the form name and the pressed keys to the shared shortcut handler, which
            // decides what each key does.
            shortcuts shortcut = new shortcuts();
            shortcut.name = this.Name;
            shortcut.keys_pressed = e;
            shortcuts.run_general_shortcuts(shortcut);
        }

        private void ultraToolbarsManager1_ToolClick(object sender, ToolClickEventArgs e)
        {
            // The tool key is lowercased, so "add" and "exitform" match regardless of how the
            // ribbon spells them.
            switch (e.Tool.Key.ToLower())
            {
                case "add":
                    // Requires a profile row and a non-empty profile text, then an existing file
                    // on disk; otherwise a stop message is shown.
                    if (CbImportProfile.ActiveRow != null && CbImportProfile.Text != "")
                    {
                        if (this.tbFileName.Text != "" && System.IO.File.Exists(tbFileName.Text))
                        {
                            this._runWaitForm = new WaitFormSmall();
                            this._runWaitForm.SetLoaderText("Henter vare [START]");
                            this._runWaitForm.Show(this);
                            // Disables this form, as the wait form's owner, while the wait form is
                            // up.
                            this._runWaitForm.Owner.Enabled = false;
                        }
                        else
                        {
                            LandaroMessageBox.Show("Ingen fil valgt, eller filen findes ikke!", "www.vendor.example", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Stop);
                        }
                    }
                    else
                    {
                        LandaroMessageBox.Show("Ingen leverandør valgt!", "www.vendor.example", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Stop);
                    }
                    return;
                // Case order has no effect in C#: default only catches keys that are neither "add"
                // nor "exitform".
                default: break;
                case "exitform":
                    this.Close();
                    return;
            }
        }

        #region For Grids START

        /// <summary>
        /// Layout for the raw-file view. It applies only the shared grid settings and leaves the
        /// columns from the file table as they are.
        /// </summary>
        private void GridFileList_InitializeLayout_File(object sender, InitializeLayoutEventArgs e)
        {
            Infragistics.Win.UltraWinGrid.UltraGridBand band = GridFileList.DisplayLayout.Bands[0];

            ultragrid.set_grid_override_settings(GridFileList, true, true, true, false, 0, AutoFitStyle.ExtendLastColumn, null, null, RowSelectorNumberStyle.VisibleIndex,
                          0, true, GridNumberColorStyle.AllNegativeRed, null);
        }


        /// <summary>
        /// Layout for the journal-line view. It hides every column and then reveals the wanted ones
        /// in order, numbering their positions with int_counter. Each key used below must be a
        /// column of the bound line list, or the lookup fails.
        /// </summary>
        private void GridFileList_InitializeLayout_Journal(object sender, InitializeLayoutEventArgs e)
        {
            UltraGridLayout oLayout = e.Layout;
            int int_counter = 0;

            GridFileList.DisplayLayout.CaptionVisible = DefaultableBoolean.False;
            GridFileList.DisplayLayout.Override.RowSelectors = DefaultableBoolean.True;
            GridFileList.DisplayLayout.Override.RowSelectorHeaderAppearance.ThemedElementAlpha = Infragistics.Win.Alpha.Transparent;
            GridFileList.DisplayLayout.TabNavigation = TabNavigation.NextControl;

            UltraGridBand band = oLayout.Bands[0];
            // Hides every column and disables its sort indicator, so only the columns set up below
            // are visible.
            for (int i = 0; i <= band.Columns.Count - 1; i++)
            {
                band.Columns[i].Hidden = true;
                GridFilter.Set_Grid_ColumnAppearanceAndFilter(band.Columns[i]);
                band.Columns[i].SortIndicator = SortIndicator.Disabled;
            }

            //Dato
            int_counter++;
            // Visible order: dato 1, line_type 2, item_number 3, posting_text 4, quantity 5,
            // location_id 6, amount 7, amount_total 8, annex_no 9, location_to_id 10; line_number
            // 11 stays hidden.
            band.Columns["dato"].Header.Caption = "Dato";
            band.Columns["dato"].Width = 90;
            band.Columns["dato"].Header.VisiblePosition = int_counter;
            band.Columns["dato"].Hidden = false;
            band.Columns["dato"].CellAppearance.TextHAlign = HAlign.Right;
            band.Columns["dato"].Style = ColumnStyle.Date;
            band.Columns["dato"].SortIndicator = SortIndicator.Disabled;
            band.Columns["dato"].CellActivation = Activation.ActivateOnly;

            //Line type
            int_counter++;
            band.Columns["line_type"].Header.Caption = "Linietype";
            band.Columns["line_type"].Width = 90;
            band.Columns["line_type"].Header.VisiblePosition = int_counter;
            band.Columns["line_type"].Hidden = false;
            band.Columns["line_type"].CellAppearance.TextHAlign = HAlign.Left;
            // Shares the hidden line-action combo. Its AfterCloseUp handler writes the picked ID
            // back into this cell.
            band.Columns["line_type"].ValueList = cb_inven_jour_entries_line_action;
            band.Columns["line_type"].Nullable = Nullable.Nothing;
            band.Columns["line_type"].NullText = " ";
            band.Columns["line_type"].SortIndicator = SortIndicator.Disabled;
            band.Columns["line_type"].Style = ColumnStyle.DropDownList;
            band.Columns["line_type"].CellActivation = Activation.ActivateOnly;

            //item_number
            int_counter++;
            band.Columns["item_number"].Header.Caption = "Varenummer";
            band.Columns["item_number"].Width = 150;
            band.Columns["item_number"].Header.VisiblePosition = int_counter;
            band.Columns["item_number"].Hidden = false;
            band.Columns["item_number"].CellAppearance.TextHAlign = HAlign.Left;
            // Set to null explicitly so the item number shows no dropdown.
            band.Columns["item_number"].ValueList = null;
            band.Columns["item_number"].SortIndicator = SortIndicator.Disabled;
            band.Columns["item_number"].CellActivation = Activation.ActivateOnly;

            //posting_text
            int_counter++;
            band.Columns["posting_text"].Header.Caption = "Tekst";
            band.Columns["posting_text"].Width = 250;
            band.Columns["posting_text"].Header.VisiblePosition = int_counter;
            band.Columns["posting_text"].Hidden = false;
            band.Columns["posting_text"].CellAppearance.TextHAlign = HAlign.Left;
            band.Columns["posting_text"].CellAppearance.TextVAlign = VAlign.Middle;
            band.Columns["posting_text"].CellDisplayStyle = Infragistics.Win.UltraWinGrid.CellDisplayStyle.FormattedText;
            band.Columns["posting_text"].CellActivation = Activation.AllowEdit;
            band.Columns["posting_text"].SortIndicator = SortIndicator.Disabled;

            //antal
            int_counter++;
            band.Columns["quantity"].Header.Caption = "Antal";
            band.Columns["quantity"].Width = 100;
            band.Columns["quantity"].Header.VisiblePosition = int_counter;
            band.Columns["quantity"].Hidden = false;
            band.Columns["quantity"].SortIndicator = SortIndicator.Disabled;
            band.Columns["quantity"].CellActivation = Activation.AllowEdit;

            //location_id
            int_counter++;
            band.Columns["location_id"].Header.Caption = "Lagersted";
            band.Columns["location_id"].Width = 100;
            band.Columns["location_id"].Header.VisiblePosition = int_counter;
            band.Columns["location_id"].Hidden = false;
            band.Columns["location_id"].CellAppearance.TextHAlign = HAlign.Left;
            // Both location columns use the same combo. Its AfterCloseUp handler uses the active
            // cell's key to decide which column to write.
            band.Columns["location_id"].ValueList = cb_inven_locations;
            band.Columns["location_id"].Nullable = Nullable.Nothing;
            band.Columns["location_id"].NullText = " ";
            band.Columns["location_id"].SortIndicator = SortIndicator.Disabled;
            band.Columns["location_id"].TabStop = true;
            band.Columns["location_id"].CellActivation = Activation.AllowEdit;

            //amount            
            int_counter++;
            band.Columns["amount"].Header.Caption = "Kostpris";
            band.Columns["amount"].Width = 100;
            band.Columns["amount"].Header.VisiblePosition = int_counter;
            band.Columns["amount"].Hidden = false;
            band.Columns["amount"].TabStop = true;
            band.Columns["amount"].CellActivation = Activation.AllowEdit;
            
            //amount_total
            int_counter++;
            band.Columns["amount_total"].Header.Caption = "Beløb";
            band.Columns["amount_total"].Width = 100;
            band.Columns["amount_total"].Header.VisiblePosition = int_counter;
            band.Columns["amount_total"].Hidden = false;
            band.Columns["amount_total"].TabStop = true;
            band.Columns["amount_total"].CellAppearance.TextHAlign = HAlign.Center;
            band.Columns["amount_total"].Format = "#,##0.00";
            band.Columns["amount_total"].CellDisplayStyle = CellDisplayStyle.FormattedText;
            // The later CellActivation and TabStop settings below replace these, so the column
            // ends up ActivateOnly and is not a tab stop.
            band.Columns["amount_total"].CellActivation = Activation.Disabled;
            band.Columns["amount_total"].SortIndicator = SortIndicator.Disabled;
            band.Columns["amount_total"].TabStop = false;
            band.Columns["amount_total"].CellActivation = Activation.ActivateOnly;            

            //annex_no
            int_counter++;
            band.Columns["annex_no"].Header.Caption = "Bilag";
            band.Columns["annex_no"].Width = 120;
            band.Columns["annex_no"].Header.VisiblePosition = int_counter;
            band.Columns["annex_no"].Hidden = false;
            band.Columns["annex_no"].TabStop = true;
            band.Columns["annex_no"].CellAppearance.TextHAlign = HAlign.Center;
            band.Columns["annex_no"].CellDisplayStyle = CellDisplayStyle.FormattedText;
            band.Columns["annex_no"].SortIndicator = SortIndicator.Disabled;
            band.Columns["annex_no"].CellActivation = Activation.ActivateOnly;

            //location_to_id
            int_counter++;
            band.Columns["location_to_id"].Header.Caption = "2.Lagersted";
            band.Columns["location_to_id"].Width = 100;
            band.Columns["location_to_id"].Header.VisiblePosition = int_counter;
            band.Columns["location_to_id"].Hidden = false;
            band.Columns["location_to_id"].CellAppearance.TextHAlign = HAlign.Left;
            band.Columns["location_to_id"].ValueList = cb_inven_locations;
            band.Columns["location_to_id"].Nullable = Nullable.Nothing;
            band.Columns["location_to_id"].NullText = " ";
            band.Columns["location_to_id"].SortIndicator = SortIndicator.Disabled;
            band.Columns["location_to_id"].CellActivation = Activation.ActivateOnly;

            //line_number
            int_counter++;
            band.Columns["line_number"].Header.Caption = "LinieNr";
            band.Columns["line_number"].Width = 120;
            band.Columns["line_number"].Header.VisiblePosition = int_counter;
            band.Columns["line_number"].Hidden = true;
            band.Columns["line_number"].TabStop = false;
            band.Columns["line_number"].CellAppearance.TextHAlign = HAlign.Center;
            band.Columns["line_number"].CellDisplayStyle = CellDisplayStyle.FormattedText;
            // Although the column is hidden, its ascending sort indicator orders the rows by line
            // number.
            band.Columns["line_number"].SortIndicator = SortIndicator.Ascending;

            //Sæt Grid Settings
            oLayout.Override.SelectTypeRow = SelectType.Extended;
            // Applied after the column setup, through the same shared helper the file layout uses.
            ultragrid.set_grid_override_settings(GridFileList, true, true, true, false, 0, AutoFitStyle.ExtendLastColumn, null, null, RowSelectorNumberStyle.VisibleIndex,
                          0, true, GridNumberColorStyle.AllNegativeRed, null);

            // Quantity and cost price get the shared decimal-column formatting.
            GridValues.amount_decimal_column(band.Columns["quantity"],false);
            GridValues.amount_decimal_column(band.Columns["amount"], false);

        }

        /// <summary>
        /// Attached only for the journal view; it does nothing per row.
        /// </summary>
        private void GridFileList_InitializeRow(object sender, InitializeRowEventArgs e)
        {           
        }

        
        #endregion For Grids END

        /// <summary>
        /// Opens the dialog in the local FTP folder of the current profile's settings. Choosing a
        /// file sets tbFileName, whose ValueChanged handler revalidates the inputs; cancelling
        /// leaves the field unchanged.
        /// </summary>
        private void BtnLocateFile_Click(object sender, EventArgs e)
        {
            OpenFileDialog openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            openFileDialog1.Title = "Angiv sti og navn på import fil";
            openFileDialog1.InitialDirectory = _FtpSettings.Ftp_LocalFolder;
            openFileDialog1.FileName = "";
            if (openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                tbFileName.Text = openFileDialog1.FileName;
            }
           
        }

        private void BtnShowFile_Click(object sender, EventArgs e)
        {
            // All three handlers are detached first, which is a no-op for any that are not
            // attached, so the file layout handler ends up attached exactly once and the journal
            // handlers not at all.
            GridFileList.InitializeLayout -= new InitializeLayoutEventHandler(GridFileList_InitializeLayout_Journal);
            GridFileList.InitializeLayout -= new InitializeLayoutEventHandler(GridFileList_InitializeLayout_File);
            GridFileList.InitializeRow -= new InitializeRowEventHandler(GridFileList_InitializeRow);
            
            GridFileList.InitializeLayout += new InitializeLayoutEventHandler(GridFileList_InitializeLayout_File);

            // Reads the file named in the static settings, using the current _FileSettings as they
            // are.
            _dtFileData = InventoryJournalImport.BuildFileData(InventoryJournalImport._InventoryJournalSettings.ImporFile, _FileSettings);
            this.GridFileList.DataSource = _dtFileData;
            // Creation stays off because the grid now shows raw file data rather than journal
            // lines.
            BtnCreateJournal.Enabled = false;            
        }

        /// <summary>
        /// Previews the journal lines. It rebinds the grid with the journal layout, rebuilds the
        /// file settings and the static settings, builds the lines, and enables creation only if no
        /// message has BreakSwitch set.
        /// </summary>
        private void BtnShowJournal_Click(object sender, EventArgs e)
        {
            _runWaitForm = new WaitFormSmall();
            _runWaitForm.Show();
            _runWaitForm.SetLoaderText("Lagerkladded import", 5);
            //Hvis grid er udfyldt først
            this.GridFileList.DataSource = null;

            // The handlers are swapped after clearing DataSource, so the journal layout runs on
            // the next bind instead of the file layout.
            GridFileList.InitializeLayout -= new InitializeLayoutEventHandler(GridFileList_InitializeLayout_Journal);
            GridFileList.InitializeLayout -= new InitializeLayoutEventHandler(GridFileList_InitializeLayout_File);
            GridFileList.InitializeRow -= new InitializeRowEventHandler(GridFileList_InitializeRow);

            GridFileList.InitializeLayout += new InitializeLayoutEventHandler(GridFileList_InitializeLayout_Journal);
            GridFileList.InitializeRow += new InitializeRowEventHandler(GridFileList_InitializeRow);

            // Rebuilds the file settings from the selected profile's settings XML and the current
            // file name.
            _FileSettings = GetFilProfileSettings();
            _dtFileData = InventoryJournalImport.BuildFileData(InventoryJournalImport._InventoryJournalSettings.ImporFile, _FileSettings);
            // Copies the profile id, file name, journal id and opposite-sign choice into the
            // static settings before BuildLineList reads them.
            BuildCustomSettings(true);
            // Fresh list, so only messages from this run are counted and shown.
            InventoryJournalImport.SingleFileMsgList = new List<MsgList>();
            Insert_Items = InventoryJournalImport.BuildLineList(InventoryJournalImport._InventoryJournalSettings.ImporFile, _runWaitForm, "AmnualImport");
            // Only messages with BreakSwitch set block creation; other messages are still shown in
            // the log window below.
            List<MsgList> _BreaksList = (from w in InventoryJournalImport.SingleFileMsgList
                                         where w.BreakSwitch
                                         select w).ToList();

            // With any break message the grid stays empty, because DataSource was cleared above.
            // Example: two messages, one of which is a break, give an empty grid, a disabled
            // create button, and a log showing both messages.
            if (_BreaksList.Count() == 0)
            {
                this.GridFileList.DataSource = Insert_Items;
                BtnCreateJournal.Enabled = true;
            }
            else
                BtnCreateJournal.Enabled = false;

            _runWaitForm.CloseWaitForm(100);
            _runWaitForm.Dispose();

            //Hvis fejllog visning skal vises
            if (InventoryJournalImport.SingleFileMsgList.Count > 0)
            {
                // The log form lists every message of the run. It is TopMost and this form is sent
                // back, so the log appears in front.
                DebugForm DebugForm = new DebugForm()
                {
                    Text = "Lagerkladde Error log",
                    Tag = "",
                    StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen,
                    MsgList = InventoryJournalImport.SingleFileMsgList,
                    TopMost = true
                };
                this.SendToBack();
                DebugForm.BringToFront();
                DebugForm.Show();
            }
        }

        //Extra JournalHeader events
        private void CbJournals_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            // Hides all columns and then shows id, JourName and annex_no_current, in that order,
            // each with an ascending sort indicator.
            int int_counter = 0;

            CbJournals.DisplayLayout.Override.RowSelectors = DefaultableBoolean.True;
            CbJournals.DisplayLayout.Override.RowSelectorHeaderAppearance.ThemedElementAlpha = Infragistics.Win.Alpha.Transparent;
            
            UltraGridBand band = e.Layout.Bands[0];
            for (int i = 0; i <= band.Columns.Count - 1; i++)
            {
                band.Columns[i].Hidden = true;
                GridFilter.Set_Grid_ColumnAppearanceAndFilter(band.Columns[i]);
            }

            int_counter++;
            band.Columns["id"].Header.Caption = "Id";
            band.Columns["id"].Width = 50;
            band.Columns["id"].Header.VisiblePosition = int_counter;
            band.Columns["id"].Hidden = false;
            band.Columns["id"].CellAppearance.TextHAlign = HAlign.Left;
            band.Columns["id"].SortIndicator = SortIndicator.Ascending;

            int_counter++;
            band.Columns["JourName"].Header.Caption = "Navn";
            band.Columns["JourName"].Width = 250;
            band.Columns["JourName"].Header.VisiblePosition = int_counter;
            band.Columns["JourName"].Hidden = false;
            band.Columns["JourName"].CellAppearance.TextHAlign = HAlign.Left;
            band.Columns["JourName"].SortIndicator = SortIndicator.Ascending;

            int_counter++;
            band.Columns["annex_no_current"].Header.Caption = "Bilagsnr.";
            band.Columns["annex_no_current"].Width = 80;
            band.Columns["annex_no_current"].Header.VisiblePosition = int_counter;
            band.Columns["annex_no_current"].Hidden = false;
            band.Columns["annex_no_current"].CellAppearance.TextHAlign = HAlign.Left;
            band.Columns["annex_no_current"].SortIndicator = SortIndicator.Ascending;

            e.Layout.Override.SelectTypeRow = SelectType.Extended;
            e.Layout.Override.CellClickAction = CellClickAction.RowSelect;
        }

        private void CbJournals_ValueChanged(object sender, EventArgs e)
        {
            // Runs first, so the new journal id is copied into the static settings and the buttons
            // are re-gated.
            ValidateAddedSettings();
            // The header is rebuilt only while a journal is selected.
            if (CbJournals.Value != null)
                JournalHeader = new InventoryJournal_Header((int)CbJournals.Value);
        }


        //Extra KreditorImport events
        private void CbImpoertProfile_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            // Hides all columns and then shows only Name and Text, with clicks selecting whole
            // rows.
            int int_counter = 0;
            CbImportProfile.DisplayLayout.Override.RowSelectors = DefaultableBoolean.True;
            CbImportProfile.DisplayLayout.Override.RowSelectorHeaderAppearance.ThemedElementAlpha = Infragistics.Win.Alpha.Transparent;
            CbImportProfile.DisplayLayout.Override.CellDisplayStyle = CellDisplayStyle.FormattedText;

            UltraGridBand band = e.Layout.Bands[0];
            for (int i = 0; i <= band.Columns.Count - 1; i++)
            {
                band.Columns[i].Hidden = true;
                GridFilter.Set_Grid_ColumnAppearanceAndFilter(band.Columns[i]);
            }

            int_counter++;
            band.Columns["Name"].Header.Caption = "Navn";
            band.Columns["Name"].Width = 200;
            band.Columns["Name"].Header.VisiblePosition = int_counter;
            band.Columns["Name"].Hidden = false;
            band.Columns["Name"].CellAppearance.TextHAlign = HAlign.Left;

            int_counter++;
            band.Columns["Text"].Header.Caption = "Bemærkninger";
            band.Columns["Text"].Width = 200;
            band.Columns["Text"].Header.VisiblePosition = int_counter;
            band.Columns["Text"].Hidden = false;
            band.Columns["Text"].CellAppearance.TextHAlign = HAlign.Left;

            e.Layout.Override.SelectTypeRow = SelectType.Extended;
            e.Layout.Override.CellClickAction = CellClickAction.RowSelect;
        }

        private void CbImpoertProfile_ValueChanged(object sender, EventArgs e)
        {
            // A cleared selection only re-gates the buttons; everything below needs an active
            // profile row.
            if (CbImportProfile.ActiveRow == null) { ValidateAddedSettings(); return; }
            // Runs while the guard is still true, replacing the whole static settings object from
            // the profile id and its CustomSettings XML.
            BuildCustomSettings(false);
            allow_BuildCustomSettings = false;

            // Read from the settings just loaded, so the FTP button reflects the new profile.
            _FtpSettings = InventoryJournalImport._InventoryJournalSettings.FtpSettings;
            if (_FtpSettings.Ftp_UseFtpImport)
                this.BtnSyncFtp.Visible = true;
            else
                this.BtnSyncFtp.Visible = false;


            // BuildCustomSettings is skipped inside this call because the guard is off; only the
            // button gating runs.
            ValidateAddedSettings();
            byte[] Settings_file = null;
            // DBNull columns leave these variables null or 0 instead of failing the cast.
            if (CbImportProfile.ActiveRow.Cells["ImportSettingFile"].Value != System.DBNull.Value)
                Settings_file = (byte[])CbImportProfile.ActiveRow.Cells["ImportSettingFile"].Value;
            byte[] Def_file = null;
            if (CbImportProfile.ActiveRow.Cells["ImportDefFile"].Value != System.DBNull.Value)
                Def_file = (byte[])CbImportProfile.ActiveRow.Cells["ImportDefFile"].Value;
            int Def_filetype = 0;
            if (CbImportProfile.ActiveRow.Cells["ImportFileType"].Value != System.DBNull.Value)
                int.TryParse(Convert.ToString(CbImportProfile.ActiveRow.Cells["ImportFileType"].Value), out Def_filetype);

            // Passes the file name held in the freshly loaded static settings, not the text box
            // value.
            _FileSettings = InventoryJournalImport.GetFilProfileSettings(
                Settings_file, Def_file, Def_filetype, InventoryJournalImport._InventoryJournalSettings.ImporFile); ;

            allow_BuildCustomSettings = true;
        }

        /// <summary>
        /// Writes the location picked in the shared combo into whichever location column holds the
        /// active cell. The value is written only if it differs from the cell's current value.
        /// Example: combo 3 and cell 5 give a write of 3. An empty cell parses as 0, so picking a
        /// value that also parses as 0 writes nothing.
        /// </summary>
        private void cb_inven_locations_AfterCloseUp(object sender, EventArgs e)
        {
            //Hvis cellen der skal "Kompare" er valgt i gridden, tillad ændringer til AktivGrid
            string tmp_key = GridFileList.ActiveCell.Column.Key.ToString();
            if (tmp_key == "location_id")
            {
                int tmp_new_location = 0;
                int.TryParse(cb_inven_locations.Value.ToString(), out tmp_new_location);

                int tmp_old_location = -1;
                int.TryParse(GridFileList.ActiveRow.Cells["location_id"].Value.ToString(), out tmp_old_location);

                if (tmp_new_location != tmp_old_location)
                    GridFileList.ActiveRow.Cells["location_id"].Value = tmp_new_location;
            }
            if (tmp_key == "location_to_id")
            {
                int tmp_new_location = 0;
                int.TryParse(cb_inven_locations.Value.ToString(), out tmp_new_location);

                int tmp_old_location = -1;
                int.TryParse(GridFileList.ActiveRow.Cells["location_to_id"].Value.ToString(), out tmp_old_location);

                if (tmp_new_location != tmp_old_location)
                    GridFileList.ActiveRow.Cells["location_to_id"].Value = tmp_new_location;
            }
        }

        /// <summary>
        /// Shows only LocationName, with no headers and with every cell disabled, so the dropdown
        /// serves just for picking a row.
        /// </summary>
        private void cb_inven_locations_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            int int_counter = 0;
            cb_inven_locations.DisplayLayout.Override.RowSelectors = DefaultableBoolean.True;
            cb_inven_locations.DisplayLayout.Override.RowSelectorHeaderAppearance.ThemedElementAlpha = Infragistics.Win.Alpha.Transparent;

            UltraGridBand band = e.Layout.Bands[0];
            for (int i = 0; i <= band.Columns.Count - 1; i++)
            {
                band.Columns[i].CellActivation = Activation.Disabled;
                band.Columns[i].Hidden = true;
                GridFilter.Set_Grid_ColumnAppearanceAndFilter(band.Columns[i]);
                band.Columns[i].SortIndicator = SortIndicator.Disabled;
            }

            int_counter++;
            band.Columns["LocationName"].Header.Caption = "Lagersted";
            band.Columns["LocationName"].Width = 150;
            band.Columns["LocationName"].Header.VisiblePosition = int_counter;
            band.Columns["LocationName"].Hidden = false;
            band.Columns["LocationName"].CellAppearance.TextHAlign = HAlign.Left;
            band.Columns["LocationName"].Nullable = Nullable.Nothing;
            band.Columns["LocationName"].NullText = " ";
            band.Columns["LocationName"].SortIndicator = SortIndicator.Ascending;

            e.Layout.Override.SelectTypeRow = SelectType.Extended;
            e.Layout.Override.CellClickAction = CellClickAction.RowSelect;
            e.Layout.Bands[0].ColHeadersVisible = false;

        }

        /// <summary>
        /// Same write-back as the location combo, but only for the line_type column. Any exception,
        /// such as one from a missing active cell, is caught and ignored, leaving the cell
        /// unchanged.
        /// </summary>
        private void cb_inven_jour_entries_line_action_AfterCloseUp(object sender, EventArgs e)
        {
            try
            {
                string tmp_key = GridFileList.ActiveCell.Column.Key.ToString();
                if (tmp_key == "line_type")
                {

                    int tmp_new_line_type = 0;
                    int.TryParse(cb_inven_jour_entries_line_action.Value.ToString(), out tmp_new_line_type);

                    int tmp_old_line_type = -1;
                    int.TryParse(GridFileList.ActiveRow.Cells["line_type"].Value.ToString(), out tmp_old_line_type);

                    if (tmp_new_line_type != tmp_old_line_type)
                        GridFileList.ActiveRow.Cells["line_type"].Value = tmp_new_line_type;
                }
            }
            catch
            {
                
            }
        }

        /// <summary>
        /// Shows only the Description column, with no headers, for picking a line type.
        /// </summary>
        private void cb_inven_jour_entries_line_action_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            int int_counter = 0;
            cb_inven_jour_entries_line_action.DisplayLayout.Override.RowSelectors = DefaultableBoolean.True;
            cb_inven_jour_entries_line_action.DisplayLayout.Override.RowSelectorHeaderAppearance.ThemedElementAlpha = Infragistics.Win.Alpha.Transparent;

            UltraGridBand band = e.Layout.Bands[0];
            for (int i = 0; i <= band.Columns.Count - 1; i++)
            {
                band.Columns[i].CellActivation = Activation.Disabled;
                band.Columns[i].Hidden = true;
                GridFilter.Set_Grid_ColumnAppearanceAndFilter(band.Columns[i]);
                band.Columns[i].SortIndicator = SortIndicator.Disabled;
            }

            int_counter++;
            band.Columns["Description"].Header.Caption = "Linietype";
            band.Columns["Description"].Width = 150;
            band.Columns["Description"].Header.VisiblePosition = int_counter;
            band.Columns["Description"].Hidden = false;
            band.Columns["Description"].CellAppearance.TextHAlign = HAlign.Left;
            band.Columns["Description"].Nullable = Nullable.Nothing;
            band.Columns["Description"].NullText = " ";
            band.Columns["Description"].SortIndicator = SortIndicator.Ascending;

            e.Layout.Override.SelectTypeRow = SelectType.Extended;
            e.Layout.Override.CellClickAction = CellClickAction.RowSelect;
            e.Layout.Bands[0].ColHeadersVisible = false;
        }

        private void tbFileName_ValueChanged(object sender, EventArgs e)
        {
            // Any change to the file name re-gates the buttons and disables creation until the
            // journal is previewed again.
            ValidateAddedSettings();
        }

        /// <summary>
        /// Writes the journal lines. It rebuilds them from the file and the static settings, adds
        /// them through AddToLinesJounal, and on success clears the file name and the grid.
        /// </summary>
        private void BtnCreateJournal_Click(object sender, EventArgs e)
        {
            _runWaitForm = new WaitFormSmall();
            _runWaitForm.Show();
            _runWaitForm.SetLoaderText("Lagerkladded import", 5);

            // Disabled at once so the same lines cannot be added twice. Only a new preview turns
            // it back on.
            BtnCreateJournal.Enabled = false;
            InventoryJournalImport.SingleFileMsgList = new List<MsgList>();
            // Built again from the file rather than taken from the grid rows.
            List<InventoryJournal_Line> create_items = InventoryJournalImport.BuildLineList(InventoryJournalImport._InventoryJournalSettings.ImporFile, _runWaitForm, "AmnualImport");
            if(InventoryJournalImport.AddToLinesJounal(create_items, _runWaitForm))
            {
                // Clearing the text fires its ValueChanged handler, which re-gates the buttons.
                this.tbFileName.Text = "";
                this.GridFileList.DataSource = null;
                // The popup key includes today's date.
                MessageBoxLandaro_popup.Show(ultraDesktopAlert1, "Kladdeposter oprettet",
                            "Kladdeposter er oprettet!", "Lagerkladde Import", "KKImport " + DateTime.Now.Date.ToString(), new Size(300, 200));
                
            }

            _runWaitForm.CloseWaitForm(100);
            _runWaitForm.Dispose();

            //Hvis fejllog visning skal vises
            if (InventoryJournalImport.SingleFileMsgList.Count > 0)
            {
                DebugForm DebugForm = new DebugForm()
                {
                    Text = "Lagerkladde Error log",
                    Tag = "",
                    StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen,
                    MsgList = InventoryJournalImport.SingleFileMsgList,
                    TopMost = true
                };
                this.SendToBack();
                DebugForm.BringToFront();
                DebugForm.Show();
            }
        }

        /// <summary>
        /// Downloads waiting files from FTP and reports how many came. Errors close the wait form
        /// and are logged through the error-mail log; the user gets no message.
        /// </summary>
        private void BtnSyncFtp_Click(object sender, EventArgs e)
        {
            _runWaitForm = new WaitFormSmall();
            _runWaitForm.Show();
            _runWaitForm.SetLoaderText("Henter.. [ Filer fra Ftp) ]..");

            int ant = 0;
            try
            {
                ant = InventoryJournalImport.GetFilesFromFTP();

                if (ant > 0)
                {
                    MessageBoxLandaro_popup.Show(ultraDesktopAlert1, "Filer fra ftp.",
                        "Der er hentet " + ant.ToString() + " filer fra ftp.", "Lagerkladde Import", "LagerkladdeImport " + DateTime.Now.Date.ToString(), new Size(300, 200));
                }
                else
                {
                    MessageBoxLandaro_popup.Show(ultraDesktopAlert1, "Filer fra ftp.",
                        "Der ligger ingen filer klar til hentning på ftp'en.", "Lagerkladde Import", "LagerkladdeImport " + DateTime.Now.Date.ToString(), new Size(300, 200));
                }

                _runWaitForm.SetLoaderText("Filer hentet", 200);
                _runWaitForm.CloseWaitForm(200);
                _runWaitForm.Dispose();
            }
            catch (Exception err)
            {
                _runWaitForm.SetLoaderText("Loading.. Lukker ned..  [ 'Fejl' ]", 500);
                _runWaitForm.CloseWaitForm(1000);
                _runWaitForm.Dispose();
                // The log name is the current date and time with / and spaces turned into _ and
                // colons removed.
                Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "ImportInventoryJournal.cs BtnSyncFtp_Click (#FULL)", err, "");
            }
        }

        /// <summary>
        /// In control mode it copies the current control values into the existing static settings.
        /// Otherwise it replaces the static settings with ones built from the profile's
        /// CustomSettings XML. Both modes do nothing while allow_BuildCustomSettings is false.
        /// </summary>
        private void BuildCustomSettings(bool BuildFromControls)
        {
            if (allow_BuildCustomSettings)
            {
                if (BuildFromControls)
                {
                    //Get Values from controls
                    int iTmp;
                    // A null or non-numeric value parses as 0, so with no profile chosen the id
                    // becomes 0.
                    int.TryParse(Convert.ToString(this.CbImportProfile.Value), out iTmp);
                    InventoryJournalImport._InventoryJournalSettings.ImportProfil_Id = iTmp;
                    InventoryJournalImport._InventoryJournalSettings.ImporFile = Convert.ToString(this.tbFileName.Value);
                    int JournalId;
                    int.TryParse(Convert.ToString(this.CbJournals.Value), out JournalId);
                    InventoryJournalImport._InventoryJournalSettings.Journal_Id = JournalId;
                    InventoryJournalImport._InventoryJournalSettings.OppositeSign = this.CbxAutoOppositeSign.Checked;
                    

                }
                else
                {
                    int ImportProfile_Id;
                    int.TryParse(Convert.ToString(this.CbImportProfile.Value), out ImportProfile_Id);
                    // Needs an active profile row; the profile handler checks for one before
                    // calling this mode.
                    string CustomSettings_xmlDoc = Convert.ToString(this.CbImportProfile.ActiveRow.Cells["CustomSettings"].Value);

                    //Pass control to build custom fields
                    InventoryJournalImport._InventoryJournalSettings = ImportCustomSettings.get_InventoryJournalSettings(
                        ImportProfile_Id, CustomSettings_xmlDoc);

                }
            }
        }

        /// <summary>
        /// Refreshes the static settings from the controls and then gates the buttons. Show-journal
        /// is enabled only when the profile, file and journal values are all non-null. Create is
        /// disabled on every call, so any change forces a new preview.
        /// </summary>
        private void ValidateAddedSettings()
        {
            BuildCustomSettings(true);

            bool initialized = true;
            if (CbImportProfile.Value == null) initialized = false;
            if (tbFileName.Value == null && initialized) initialized = false;
            if (CbJournals.Value == null && initialized) initialized = false;

            if (initialized)
            {
                this.BtnShowJournal.Enabled = true;
            }
            else
            {
                this.BtnShowJournal.Enabled = false;
            }
            BtnCreateJournal.Enabled = false;
        }

        /// <summary>
        /// The "add" tool is enabled only when the grid has rows.
        /// </summary>
        private void list_has_row()
        {
            if (GridFileList.Rows.Count == 0)
                ultraToolbarsManager1.Tools["add"].SharedProps.Enabled = false;
            else
                ultraToolbarsManager1.Tools["add"].SharedProps.Enabled = true;
        }

        /// <summary>
        /// Parses the selected profile's ImportSettingFile bytes as an XML DataTable and copies the
        /// first row's fields into a new settings object. The result is both stored in
        /// _FileSettings and returned. With no settings bytes, the new object comes back with its
        /// defaults.
        /// </summary>
        private FilProfileSettings GetFilProfileSettings()
        {
            _FileSettings = new FilProfileSettings();
            byte[] Settings_file = null;
            if (CbImportProfile.ActiveRow.Cells["ImportSettingFile"].Value != System.DBNull.Value)
                Settings_file = (byte[])CbImportProfile.ActiveRow.Cells["ImportSettingFile"].Value;
            DataTable tmp_LandaroFileDef = new DataTable();
            
            
            if (Settings_file != null)
            {
                try
                {
                    byte[] streamBytes = Settings_file;
                    SettingStream = new MemoryStream(streamBytes);
                    tmp_LandaroFileDef.ReadXml(SettingStream);
                    // A definition with no rows only shows a message, and the defaults are
                    // returned.
                    if (tmp_LandaroFileDef.Rows.Count == 0)
                    {
                        LandaroMessageBox.Show("Der mangler en fil definition for denne import profil!", "www.vendor.example", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Stop);
                    }
                    else
                    {
                        _FileSettings.SelectedFileToImport = Convert.ToString(this.tbFileName.Value);
                        int Def_filetype = 0;
                        int.TryParse(Convert.ToString((ImportFileTypes)this.CbImportProfile.ActiveRow.Cells["ImportFileType"].Value), out Def_filetype);
                        if (CbImportProfile.ActiveRow.Cells["ImportDefFile"].Value != System.DBNull.Value)
                            _FileSettings.ImportDefFile = (byte[])CbImportProfile.ActiveRow.Cells["ImportDefFile"].Value;


                        int TypeSCV;
                        // Maps 0 to a comma, 1 to a semicolon and 2 to a tab. An unparsable value
                        // becomes 0, giving a comma; any other number leaves the separator at its
                        // default.
                        int.TryParse(Convert.ToString(tmp_LandaroFileDef.Rows[0]["TypeSCV"]), out TypeSCV);
                        _FileSettings.TypeSCV = TypeSCV;
                        if (TypeSCV == 0) _FileSettings.ColumnSeperator = ",";
                        else if (TypeSCV == 1) _FileSettings.ColumnSeperator = ";";
                        else if (TypeSCV == 2) _FileSettings.ColumnSeperator = "\t";

                        _FileSettings.DecimalSeperator = Convert.ToString(tmp_LandaroFileDef.Rows[0]["DecimalSeperator"]);

                        int CodePage;
                        int.TryParse(Convert.ToString(tmp_LandaroFileDef.Rows[0]["CodePage"]), out CodePage);
                        _FileSettings.CodePage = CodePage;

                        bool ParseNumbers;
                        bool.TryParse(Convert.ToString(tmp_LandaroFileDef.Rows[0]["ParseNumbers"]), out ParseNumbers);
                        _FileSettings.ParseNumbers = ParseNumbers;

                        _FileSettings.ReadToTable = Convert.ToString(tmp_LandaroFileDef.Rows[0]["ReadToTable"]);

                        int CountLinesToDef;
                        int.TryParse(Convert.ToString(tmp_LandaroFileDef.Rows[0]["CountLinesToDef"]), out CountLinesToDef);
                        _FileSettings.CountLinesToDef = CountLinesToDef;

                        _FileSettings.FileNameToRead = Convert.ToString(tmp_LandaroFileDef.Rows[0]["FileNameToRead"]);
                        // Byte columns are copied only when present; a DBNull value keeps the
                        // default.
                        if (tmp_LandaroFileDef.Rows[0]["FileToRead"] != DBNull.Value)
                            _FileSettings.FileToRead = (byte[])tmp_LandaroFileDef.Rows[0]["FileToRead"];
                        if (tmp_LandaroFileDef.Rows[0]["ActionSettings"] != DBNull.Value)
                            _FileSettings.ActionSettings = (byte[])tmp_LandaroFileDef.Rows[0]["ActionSettings"];
                        bool ColumnHeaders;
                        bool.TryParse(Convert.ToString(tmp_LandaroFileDef.Rows[0]["ColumnHeaders"]), out ColumnHeaders);
                        _FileSettings.ColumnHeaders = ColumnHeaders;

                        int NumberOfColumns;
                        int.TryParse(Convert.ToString(tmp_LandaroFileDef.Rows[0]["NumberOfColumns"]), out NumberOfColumns);
                        _FileSettings.NumberOfColumns = NumberOfColumns;

                        int NumberOfRows;
                        int.TryParse(Convert.ToString(tmp_LandaroFileDef.Rows[0]["NumberOfRows"]), out NumberOfRows);
                        _FileSettings.NumberOfRows = NumberOfRows;

                        _FileSettings.Resolution = Convert.ToString(tmp_LandaroFileDef.Rows[0]["Resolution"]);

                        int StartRow;
                        int.TryParse(Convert.ToString(tmp_LandaroFileDef.Rows[0]["StartRow"]), out StartRow);
                        _FileSettings.StartRow = StartRow;

                        int StartColumn;
                        int.TryParse(Convert.ToString(tmp_LandaroFileDef.Rows[0]["StartColumn"]), out StartColumn);
                        _FileSettings.StartColumn = StartColumn;

                    }
                }
                catch (Exception err)
                {
                    // Parse errors go to the debug dialog. Fields set before the failure are kept
                    // in the returned settings.
                    Log_files.DebugErrorDialoge("", err);
                }
            }
            return _FileSettings;
        }
    }
}
