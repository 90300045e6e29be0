/*
 * Searches purchase documents by free text and shows the matches in gridFaq, with a totals panel
 * bound to the same data. GetData asks db_purchase_func for matches in the headers of
 * PurchTable_TMP and PurchTable and in the lines of PurchLine_TMP and PurchLine, merges the four
 * results into _dtFAQSearch and keeps one row per BilagsNr and BilagsDato. It binds the result
 * through one BindingSource to both the grid and the totals editors, so the totals show the grid's
 * current row. Each search rebuilds the DataSet, the BindingSource and every binding from scratch.
 * OrdreStatus_id decides row styling, the selection colour and which PurchaseOrder form a
 * double-click opens.
 */
using Landaro.DAL;
using Landaro.Functions;
using Landaro.Utilities;
using Landaro.Utilities.Loader;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using ToolLib;
using FastReport;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win;
using HAlign = Infragistics.Win.HAlign;
using Infragistics.Win.UltraWinListView;
using Button = System.Windows.Forms.Button;
using TextBox = System.Windows.Forms.TextBox;

namespace Landaro.Shared_forms
{
    public partial class LandaroSearchInPurchase : Form
    {
        /// <summary>
        /// Holds the merged search result; it is replaced on every search, not refilled.
        /// </summary>
        DataTable _dtFAQSearch = new DataTable();
        /// <summary>
        /// A new DataSet is made for each search, and it holds only the table from the current
        /// search.
        /// </summary>
        DataSet _dsFAQSearch = new DataSet();

        /// <summary>
        /// Created in GetData for each search and disposed on both the success path and the failure
        /// path.
        /// </summary>
        Landaro.Utilities.Loader.WaitFormSmall _runWaitForm;

        #region _bindSource_and_Dataset

        /// <summary>
        /// Shared currency source for gridFaq and the totals editors. Moving the grid's active row
        /// moves its Position, so the bound editors show that row's values.
        /// </summary>
        BindingSource _bsFAQSearch = new BindingSource();

        #endregion

        #region __dataTables_

        /// <summary>
        /// Only GetMedarbejderUserNameFromId reads this, through DataTable.Select. No code in this
        /// class adds rows to it.
        /// </summary>
        DataTable _dtRessource = new DataTable();

        #endregion

        public LandaroSearchInPurchase()
        {
            // Designer setup must run first because the lines below use tbFaqSearch and
            // this.Controls.
            InitializeComponent();

            List<Control> _fragtControls = new List<Control>();
            // tbFaqSearch is the only control in the list handed to the styling call below.
            _fragtControls.Add(tbFaqSearch);

            StyleLayout.InitializeControlsLayout(this.Controls, _fragtControls, true);

            // Runs after the styling call, so this 14-point font in GlobalVar.FontName is the last
            // font applied to the search box.
            tbFaqSearch.Font = new Font(GlobalVar.FontName, 14f);
        }

        private void LandaroFAQ_Load(object sender, EventArgs e)
        {
            // With KeyPreview on, LandaroFAQ_KeyDown gets key presses before the focused control
            // does, including presses inside the grid and the search box.
            KeyPreview = true;
            // Replaces the group box caption set in the designer with a list of the searchable
            // fields.
            ultraGroupBox1.Text = "Udvidet søgning på kreditor faktura eller ordre: Nummer, Adresse, Postnummer, Postby, Navn, Kreditornummer, Ordretekst, Varenr., Varenavn, Arbejdsordre/projek nr., Batch/Serie nr.";
        }

        private void LandaroFAQ_KeyDown(object sender, KeyEventArgs e)
        {
            // this.Name is the string set in InitializeComponent ("LandaroSearchMoreKreFak"), not
            // the class name. The same string is the key for the saved grid layout below.
            Landaro.Utilities.shortcuts g_shortcuts = new shortcuts()
            {
                name = this.Name,
                keys_pressed = e
            };

            Landaro.Utilities.shortcuts.run_general_shortcuts(g_shortcuts);
        }

        /// <summary>
        /// Fires when the grid binds to a new data source, which happens on each search through
        /// SetDataBinding. Every column key used here must exist in _dtFAQSearch, or the
        /// Columns[...] indexer throws.
        /// </summary>
        private void gridFaq_InitializeLayout(object sender, Infragistics.Win.UltraWinGrid.InitializeLayoutEventArgs e)
        {
            int columnCounter = 0;
            // Only band 0 is set up, because the grid is bound to a single flat table.
            UltraGridBand grid_column_setup = e.Layout.Bands[0];

            // Fix/change following columns:
            string[] arrFixGridLayout =
                {
                        "FakKundeAdr1",
                        "FakKundeBy",
                        "BilagsDato",
                        "BilagsNr",
                        "FakKundeNr",
                        "FakKundeNavn",
                        "LockedBy",
                        "FakKundePostNr",
                        "OrdreStatus",
                        "FakUdlaest",
                        "Moms",
                        "Subtotal",
                        "Ialt",
                        "OrdreReference",
                        "KundeReference"
                };

            // First pass hides every column and removes it from the column chooser. Only keys
            // listed in arrFixGridLayout are put back into the chooser, so hidden ones such as
            // Moms or Ialt can still be turned on by the user. Columns shown below but not in the
            // list, such as Locked, LeveringsDato and Alfa1, stay visible but cannot be toggled in
            // the chooser.
            for (int i = 0; i <= grid_column_setup.Columns.Count - 1; i++)
            {
                grid_column_setup.Columns[i].Hidden = true;
                grid_column_setup.Columns[i].ExcludeFromColumnChooser = ExcludeFromColumnChooser.True;

                // Key.Equals used as a method group makes this an exact, case-sensitive match on
                // the column key.
                if (arrFixGridLayout.Any(grid_column_setup.Columns[i].Key.Equals))
                {
                    grid_column_setup.Columns[i].ExcludeFromColumnChooser = ExcludeFromColumnChooser.Default;
                }

                GridFilter.@default = grid_column_setup.Columns[i];
            }

            // The counter becomes 1 here, and each later increment moves one step. The visible
            // order is BilagsNr 1, BilagsDato 2, FakKundeNr 3, FakKundeNavn 4, FakKundeAdr1 5,
            // FakKundePostNr 6, FakKundeBy 7, LeveringsDato 8, Alfa1 9, Locked 10 and LockedBy 11.
            columnCounter++;

            grid_column_setup.Columns["BilagsNr"].Header.Caption = "Bilag";
            grid_column_setup.Columns["BilagsNr"].Width = 50;
            grid_column_setup.Columns["BilagsNr"].MinWidth = 50;
            // BilagsNr is the only column whose filter-row clear button and operator selector are
            // hidden.
            grid_column_setup.Columns["BilagsNr"].FilterClearButtonVisible = Infragistics.Win.DefaultableBoolean.False;
            grid_column_setup.Columns["BilagsNr"].FilterOperatorLocation = FilterOperatorLocation.Hidden;
            grid_column_setup.Columns["BilagsNr"].Header.VisiblePosition = columnCounter;
            grid_column_setup.Columns["BilagsNr"].Hidden = false;
            grid_column_setup.Columns["BilagsNr"].CellAppearance.TextHAlign = HAlign.Center;

            columnCounter++;

            grid_column_setup.Columns["BilagsDato"].Header.Caption = "Dato";
            grid_column_setup.Columns["BilagsDato"].Width = 75;
            grid_column_setup.Columns["BilagsDato"].Header.VisiblePosition = columnCounter;
            grid_column_setup.Columns["BilagsDato"].Hidden = false;
            grid_column_setup.Columns["BilagsDato"].CellAppearance.TextHAlign = HAlign.Right;

            columnCounter++;

            grid_column_setup.Columns["FakKundeNr"].Header.Caption = "Kreditor";
            grid_column_setup.Columns["FakKundeNr"].Width = 75;
            grid_column_setup.Columns["FakKundeNr"].Header.VisiblePosition = columnCounter;
            grid_column_setup.Columns["FakKundeNr"].Hidden = false;
            grid_column_setup.Columns["FakKundeNr"].CellAppearance.TextHAlign = HAlign.Left;

            columnCounter++;

            grid_column_setup.Columns["FakKundeNavn"].Header.Caption = "Kreditornavn";
            grid_column_setup.Columns["FakKundeNavn"].Width = 150;
            grid_column_setup.Columns["FakKundeNavn"].Header.VisiblePosition = columnCounter;
            grid_column_setup.Columns["FakKundeNavn"].Hidden = false;
            grid_column_setup.Columns["FakKundeNavn"].CellAppearance.TextHAlign = HAlign.Left;

            columnCounter++;

            grid_column_setup.Columns["FakKundeAdr1"].Header.Caption = "Adresse";
            grid_column_setup.Columns["FakKundeAdr1"].Width = 150;
            grid_column_setup.Columns["FakKundeAdr1"].Header.VisiblePosition = columnCounter;
            grid_column_setup.Columns["FakKundeAdr1"].Hidden = false;
            grid_column_setup.Columns["FakKundeAdr1"].CellAppearance.TextHAlign = HAlign.Left;

            columnCounter++;

            grid_column_setup.Columns["FakKundePostNr"].Header.Caption = "Postnr.";
            grid_column_setup.Columns["FakKundePostNr"].Width = 60;
            grid_column_setup.Columns["FakKundePostNr"].Header.VisiblePosition = columnCounter;
            grid_column_setup.Columns["FakKundePostNr"].Hidden = false;
            grid_column_setup.Columns["FakKundePostNr"].CellAppearance.TextHAlign = HAlign.Center;

            columnCounter++;

            grid_column_setup.Columns["FakKundeBy"].Header.Caption = "By";
            grid_column_setup.Columns["FakKundeBy"].Width = 150;
            grid_column_setup.Columns["FakKundeBy"].Header.VisiblePosition = columnCounter;
            grid_column_setup.Columns["FakKundeBy"].Hidden = false;
            grid_column_setup.Columns["FakKundeBy"].CellAppearance.TextHAlign = HAlign.Left;

            columnCounter++;

            grid_column_setup.Columns["LeveringsDato"].Header.Caption = "Lev.dato";
            grid_column_setup.Columns["LeveringsDato"].Width = 75;
            grid_column_setup.Columns["LeveringsDato"].Header.VisiblePosition = columnCounter;
            grid_column_setup.Columns["LeveringsDato"].Hidden = false;
            grid_column_setup.Columns["LeveringsDato"].CellAppearance.TextHAlign = HAlign.Right;

            columnCounter++;

            grid_column_setup.Columns["Alfa1"].Header.Caption = "Ordretekst";
            grid_column_setup.Columns["Alfa1"].Width = 150;
            grid_column_setup.Columns["Alfa1"].Header.VisiblePosition = columnCounter;
            grid_column_setup.Columns["Alfa1"].Hidden = false;
            grid_column_setup.Columns["Alfa1"].CellAppearance.TextHAlign = HAlign.Left;

            columnCounter++;

            grid_column_setup.Columns["Locked"].Header.Caption = "Låst";
            grid_column_setup.Columns["Locked"].Width = 50;
            grid_column_setup.Columns["Locked"].Header.VisiblePosition = columnCounter;
            grid_column_setup.Columns["Locked"].Hidden = false;
            grid_column_setup.Columns["Locked"].CellAppearance.TextHAlign = HAlign.Center;

            columnCounter++;

            grid_column_setup.Columns["LockedBy"].Header.Caption = "Låst af";
            grid_column_setup.Columns["LockedBy"].Width = 75;
            grid_column_setup.Columns["LockedBy"].Header.VisiblePosition = columnCounter;
            grid_column_setup.Columns["LockedBy"].Hidden = false;
            grid_column_setup.Columns["LockedBy"].CellAppearance.TextHAlign = HAlign.Left;

            // These three columns get captions but stay hidden; they appear only if the user picks
            // them in the column chooser.
            grid_column_setup.Columns["Ialt"].Header.Caption = "I alt";
            grid_column_setup.Columns["OrdreReference"].Header.Caption = "Ordre reference";
            grid_column_setup.Columns["OrdreStatus"].Header.Caption = "Ordre status";

            // These settings replace the designer's EditAndSelectText click action, so a click
            // selects whole rows and several rows can be selected.
            e.Layout.Override.SelectTypeRow = SelectType.Extended;
            e.Layout.Override.CellClickAction = CellClickAction.RowSelect;

            ultragrid.set_grid_override_settings(gridFaq, true);

            // Taken before sel_displaylayout runs, so this snapshot is the layout built by this
            // method. The column chooser receives it as df_grid_display.
            df_grid_display = Landaro.Functions.ultragrid.get_displaylayout(gridFaq);

            ultragrid.sel_displaylayout(gridFaq, this.Name);
        }

        private void gridFaq_InitializeRow(object sender, Infragistics.Win.UltraWinGrid.InitializeRowEventArgs e)
        {
            try
            {
                int intOrdreStatus = 0;
                // A DBNull cell gives "" from ToString, so TryParse fails and the status stays 0.
                // Such a row therefore gets the highlight. A null Value throws instead, and the
                // catch below logs it.
                int.TryParse(e.Row.Cells["OrdreStatus_id"].Value.ToString(), out intOrdreStatus);

                // Every row whose status is not 5 gets the "GridStatus 3 Light" style on its
                // BilagsNr cell and its row selector. gridFaq_AfterRowActivate later reads the
                // style name back from the BilagsNr cell.
                if (intOrdreStatus != 5)
                {
                    e.Row.Cells["BilagsNr"].Appearance.StyleResourceName = "GridStatus 3 Light";
                    e.Row.RowSelectorAppearance.StyleResourceName = "GridStatus 3 Light";
                }
            }
            catch (Exception ex)
            {
                // The timestamp argument is DateTime.Now as text with "/" and spaces turned into
                // "_" and ":" removed. The exact result depends on the current culture's date
                // format.
                Landaro.Utilities.Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "LandaroSearchMoreKreFak.cs gridFaq_InitializeRow (#RowColor)", ex, "");
            }
        }

        private void gridFaq_DoubleClickRow(object sender, Infragistics.Win.UltraWinGrid.DoubleClickRowEventArgs e)
        {
            // The license flag picks between two sets of rules for opening a row. In both sets the
            // status is read from e.Row, while the creditor number and BilagsNr are read from
            // gridFaq.ActiveRow.
            if (LicenseUtils.PurchaseOrderflow)
            {
                string _thisKreNumber = "";
                int _thisKreAnnexNumber = 0;

                // Opening needs an active row and exactly one selected row, so a double-click
                // while several rows are selected opens nothing.
                if (gridFaq.ActiveRow != null && gridFaq.Selected.Rows.Count == 1)
                {
                    int intOrdreStatus = 0;
                    int.TryParse(e.Row.Cells["OrdreStatus_id"].Value.ToString(), out intOrdreStatus);

                    if (intOrdreStatus != 5) // OpgStatus_id = 5 .. Faktura !!
                    {
                        _thisKreNumber = gridFaq.ActiveRow.Cells["FakKundeNr"].Value.ToString();
                        gridFaq.ActiveRow.Cells["FakKundeNavn"].Value.ToString();
                        // If BilagsNr does not parse, _thisKreAnnexNumber stays 0. This branch
                        // checks only the creditor number, so the form can open with annex number
                        // 0.
                        int.TryParse(gridFaq.ActiveRow.Cells["BilagsNr"].Value.ToString(), out _thisKreAnnexNumber);

                        if (_thisKreNumber != "")
                        {
                            // Each opened form gets a new stamp from tools.UnikFormStamp as its
                            // Tag. It opens as an MDI child of GlobalVar.MainForm at the top-left
                            // corner.
                            string GUIID = tools.UnikFormStamp();
                            PurchaseOrder frmThis = new Landaro.Shared_forms.PurchaseOrder()
                            {
                                OrderFormType = OrderFormType.Bevilling,
                                SingleCreditorNo = _thisKreNumber,
                                SingleAnnexNo = _thisKreAnnexNumber,
                                IsArchive = false,
                                Text = "Købsordre",
                                Tag = GUIID,
                                MdiParent = GlobalVar.MainForm,
                                StartPosition = FormStartPosition.Manual,
                                Top = 0,
                                Left = 0,
                            };
                            frmThis.Show();
                        }
                        else
                        {
                            LandaroMessageBox.Show("Den markeret kan ikke åbnes!", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                    }
                    else
                    {
                        _thisKreNumber = gridFaq.ActiveRow.Cells["FakKundeNr"].Value.ToString();
                        gridFaq.ActiveRow.Cells["FakKundeNavn"].Value.ToString();
                        int.TryParse(gridFaq.ActiveRow.Cells["BilagsNr"].Value.ToString(), out _thisKreAnnexNumber);

                        // The archive (IsArchive = true) Faktura view also needs a positive
                        // BilagsNr. For example, a BilagsNr cell of "" parses to 0 and leads to
                        // the message instead.
                        if (_thisKreNumber != "" && _thisKreAnnexNumber > 0)
                        {
                            string GUIID = tools.UnikFormStamp();
                            PurchaseOrder frmThis = new Landaro.Shared_forms.PurchaseOrder()
                            {
                                OrderFormType = OrderFormType.Faktura,
                                SingleCreditorNo = _thisKreNumber,
                                SingleAnnexNo = _thisKreAnnexNumber,
                                IsArchive = true,
                                Text = "Faktura",
                                Tag = GUIID,
                                MdiParent = GlobalVar.MainForm,
                                StartPosition = FormStartPosition.Manual,
                                Top = 0,
                                Left = 0,
                            };
                            frmThis.Show();
                        }
                        else
                        {
                            LandaroMessageBox.Show("Den markeret kan ikke åbnes!", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                    }
                }
            }
            else
            {
                string _thisKreNumber = "";
                int _thisKreAnnexNumber = 0;
                if (gridFaq.ActiveRow != null && gridFaq.Selected.Rows.Count == 1)
                {
                    int intOrdreStatus = 0;
                    // Without the license flag, only rows whose status is not 5 lead to a form; a
                    // status-5 row falls through without opening anything.
                    int.TryParse(e.Row.Cells["OrdreStatus_id"].Value.ToString(), out intOrdreStatus);

                    if (intOrdreStatus != 5) // Ordre
                    {
                        _thisKreNumber = gridFaq.ActiveRow.Cells["FakKundeNr"].Value.ToString();
                        gridFaq.ActiveRow.Cells["FakKundeNavn"].Value.ToString();
                        int.TryParse(gridFaq.ActiveRow.Cells["BilagsNr"].Value.ToString(), out _thisKreAnnexNumber);

                        if (_thisKreNumber != "")
                        {
                            string GUIID = tools.UnikFormStamp();
                            // Opens as Faktura with IsArchive false, unlike the licensed branch,
                            // which opens the same kind of row as Bevilling.
                            PurchaseOrder frmThis = new Landaro.Shared_forms.PurchaseOrder()
                            {
                                OrderFormType = OrderFormType.Faktura,
                                SingleCreditorNo = _thisKreNumber,
                                SingleAnnexNo = _thisKreAnnexNumber,
                                IsArchive = false,
                                Text = "Faktura",
                                Tag = GUIID,
                                MdiParent = GlobalVar.MainForm,
                                StartPosition = FormStartPosition.Manual,
                                Top = 0,
                                Left = 0,
                            };
                            frmThis.Show();
                            return;
                        }
                        else
                        {
                            _thisKreNumber = gridFaq.ActiveRow.Cells["FakKundeNr"].Value.ToString();
                            gridFaq.ActiveRow.Cells["FakKundeNavn"].Value.ToString();
                            int.TryParse(gridFaq.ActiveRow.Cells["BilagsNr"].Value.ToString(), out _thisKreAnnexNumber);

                            if (_thisKreNumber != "" && _thisKreAnnexNumber > 0)
                            {
                                string GUIID = tools.UnikFormStamp();
                                PurchaseOrder frmThis = new Landaro.Shared_forms.PurchaseOrder()
                                {
                                    OrderFormType = OrderFormType.Faktura,
                                    SingleCreditorNo = _thisKreNumber,
                                    SingleAnnexNo = _thisKreAnnexNumber,
                                    IsArchive = true,
                                    Text = "Faktura",
                                    Tag = GUIID,
                                    MdiParent = GlobalVar.MainForm,
                                    StartPosition = FormStartPosition.Manual,
                                    Top = 0,
                                    Left = 0,
                                };
                                frmThis.Show();
                                return;
                            }
                            else
                            {
                                LandaroMessageBox.Show("Den markeret kan ikke åbnes!", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            }
                        }
                    }
                }
                else
                {
                    LandaroMessageBox.Show("Den markeret ordre/faktura er bogført, og der kan ikke ændres i den!", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
        }

        /// <summary>
        /// Empty until LandaroSearchMoreKreFak_Shown stores a layout snapshot; it is passed to the
        /// column chooser together with df_grid_display.
        /// </summary>
        byte[] grid_display = new byte[] { };
        byte[] df_grid_display = new byte[] { };

        private void gridFaq_BeforeColumnChooserDisplayed(object sender, BeforeColumnChooserDisplayedEventArgs e)
        {
            // Both snapshots and this.Name go to GridColumnChooser, which handles the chooser
            // event from them.
            Landaro.Functions.GridColumnChooser.BeforeColumnChooserDisplayed(grid_display, this.gridFaq, this.Name, e, df_grid_display);
        }

        private void gridFaq_AfterRowActivate(object sender, EventArgs e)
        {

            // Used when there is no active row or the active row has status 5.
            string CellColorDefault = "GridRowSelected";
            if (gridFaq.ActiveRow != null && gridFaq.ActiveRow.Index >= 0)
            {

                int intOrdreStatus = 0;
                int.TryParse(gridFaq.ActiveRow.Cells["OrdreStatus_id"].Value.ToString(), out intOrdreStatus);

                if (intOrdreStatus != 5) // Ordre
                {
                    // For rows whose status is not 5, this copies the style set by
                    // gridFaq_InitializeRow, so the active row keeps its status colour instead of
                    // the plain selection colour.
                    CellColorDefault = gridFaq.ActiveRow.Cells["BilagsNr"].Appearance.StyleResourceName;
                }
            }
            // These are band-wide overrides set again on every activation. With extended
            // selection, every selected row takes the style chosen for the row that was just
            // activated.
            this.gridFaq.DisplayLayout.Bands[0].Override.SelectedRowAppearance.StyleResourceName = CellColorDefault;
            this.gridFaq.DisplayLayout.Bands[0].Override.ActiveRowAppearance.StyleResourceName = CellColorDefault;
            this.gridFaq.DisplayLayout.Bands[0].Override.ActiveRowCellAppearance.StyleResourceName = CellColorDefault;

        }


        /// <summary>
        /// Copies every row of _dtSource into _dtDest through ImportRow, which matches columns by
        /// name. AcceptChanges then marks the copied rows unchanged. On an exception it logs and
        /// returns false, and rows already imported stay in _dtDest.
        /// </summary>
        public static bool DataTableMergeRows(DataTable _dtSource, DataTable _dtDest)
        {
            try
            {
                foreach (DataRow _row in _dtSource.Rows)
                {
                    _dtDest.ImportRow(_row);
                }

                _dtDest.AcceptChanges();

                return true;
            }
            catch (Exception ex)
            {
                Landaro.Utilities.Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "LandaroSearchMoreKreFak.cs DataTableMergeRows (#_dtDest)", ex, "");

                return false;
            }
        }

        private void GetData(string _searchText)
        {
            // The wait form is shown before the try, so both the success path and the catch path
            // below close and dispose it.
            _runWaitForm = new WaitFormSmall();
            _runWaitForm.Show();
            _runWaitForm.SetLoaderText("Søgning.. [ Poster ]..", 500);

            try
            {
                // Runs before the text editor bindings are added again further down; WinForms does
                // not accept two bindings to the same property of one control.
                DbFunctionsAll.ClearBindingInControl(gbTotaler);

                _dsFAQSearch = new DataSet();

                _bsFAQSearch = new BindingSource();
                // Detaches the grid from the previous BindingSource before a new one is built.
                gridFaq.DataSource = null;

                using (Landaro.DAL.db_conn db_conn = new Landaro.DAL.db_conn())
                {
                    // An empty search text returns no rows but keeps the table's columns.
                    // gridFaq_InitializeLayout still finds every column key it sets up, and the
                    // totals bindings still find their members. Only an exactly empty string takes
                    // this path; a single space runs the full search.
                    if (_searchText == "")
                    {
                        _dtFAQSearch = Landaro.DAL.db_purchase_func.GetAllFakturaFAQ(_searchText, "PurchTable_TMP", db_conn.da);

                        _dtFAQSearch.Clear();
                    }
                    else
                    {
                        _dtFAQSearch = Landaro.DAL.db_purchase_func.GetAllFakturaFAQ(_searchText, "PurchTable_TMP", db_conn.da);

                        // The merge order is TMP headers, then posted headers, then TMP lines,
                        // then posted lines. This order decides which duplicate survives the
                        // grouping below.
                        DataTableMergeRows(Landaro.DAL.db_purchase_func.GetAllFakturaFAQ(_searchText, "PurchTable", db_conn.da), _dtFAQSearch);

                        DataTableMergeRows(Landaro.DAL.db_purchase_func.GetAllFakturaLinesFAQ(_searchText, "PurchTable_TMP", "PurchLine_TMP", db_conn.da), _dtFAQSearch);

                        DataTableMergeRows(Landaro.DAL.db_purchase_func.GetAllFakturaLinesFAQ(_searchText, "PurchTable", "PurchLine", db_conn.da), _dtFAQSearch);

                    }
                }

                // CopyToDataTable throws on an empty sequence, so grouping is skipped when nothing
                // matched.
                if (_dtFAQSearch.Rows.Count > 0)
                {
                    // Keeps one row per pair of BilagsNr and BilagsDato. Within a group all dates
                    // are equal and OrderBy is stable, so First returns the earliest merged row.
                    // For example, a document matched in its PurchTable_TMP header and in two
                    // PurchLine_TMP lines gives three rows, and the TMP header row is kept.
                    _dtFAQSearch = _dtFAQSearch.AsEnumerable().GroupBy(r => new { Col1 = r["BilagsNr"], Col2 = r["BilagsDato"] })
                     .Select(g => g.OrderBy(r => r["BilagsDato"]).First()).CopyToDataTable();
                }

                // The table gets the name that DataMember points to just below.
                _dtFAQSearch.TableName = "PurchTable_TMP";
                _dsFAQSearch.Tables.Add(_dtFAQSearch);

                _dsFAQSearch.AcceptChanges();
                _bsFAQSearch.DataSource = _dsFAQSearch;
                _bsFAQSearch.DataMember = "PurchTable_TMP";

                // ReadValue pushes the current row's value into the editor at once instead of
                // waiting for the next position change.
                tbSubtotal.DataBindings.Add("Text", _bsFAQSearch, "Subtotal").ReadValue();
                FormatBoundUltraTextEditor(tbSubtotal);

                tbBundRabatPct.DataBindings.Add("Text", _bsFAQSearch, "BundRabatPct").ReadValue();
                FormatBoundUltraTextEditor(tbBundRabatPct);

                tbFragt.DataBindings.Add("Text", _bsFAQSearch, "Fragt").ReadValue();
                FormatBoundUltraTextEditor(tbFragt);

                tbMomspligtigt.DataBindings.Add("Text", _bsFAQSearch, "Momspligtigt").ReadValue();
                FormatBoundUltraTextEditor(tbMomspligtigt);

                tbMomsPct.DataBindings.Add("Text", _bsFAQSearch, "MomsPct").ReadValue();
                FormatBoundUltraTextEditor(tbMomsPct);

                tbMoms.DataBindings.Add("Text", _bsFAQSearch, "Moms").ReadValue();
                FormatBoundUltraTextEditor(tbMoms);

                tbTotal.DataBindings.Add("Text", _bsFAQSearch, "Ialt").ReadValue();
                FormatBoundUltraTextEditor(tbTotal);

                // The grid uses the same BindingSource as the editors, so selecting a grid row
                // updates the totals.
                gridFaq.SetDataBinding(_bsFAQSearch, "");

                // Focus goes back to the search box so the next search can be typed right away.
                this.ActiveControl = tbFaqSearch;

                _runWaitForm.SetLoaderText("Indlæsning.. Succesfuldt..  [ 'ok' ]", 200);
                _runWaitForm.CloseWaitForm(200);
                _runWaitForm.Dispose();
            }
            catch (Exception _ex)
            {
                Landaro.Utilities.Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "LandaroSearchInPurchase.cs GetData", _ex, "");
                _runWaitForm.SetLoaderText("Indlæsning...  [ 'fejl' ]", 200);
                _runWaitForm.CloseWaitForm(200);
                _runWaitForm.Dispose();
            }
        }

        /// <summary>
        /// Assumes the binding just added is at index 0, which holds only while each editor has a
        /// single binding. "#,##0.00" gives grouped thousands and two decimals, for example 1234.5
        /// becomes 1,234.50, with separators taken from the current culture.
        /// </summary>
        private void FormatBoundUltraTextEditor(Infragistics.Win.UltraWinEditors.UltraTextEditor _thisTextBox)
        {
            _thisTextBox.DataBindings[0].FormattingEnabled = true;
            _thisTextBox.DataBindings[0].FormatString = "#,##0.00";
        }

        private void uBuSearch_Click(object sender, EventArgs e)
        {
            // The search box text is passed as typed, without trimming.
            GetData(tbFaqSearch.Text);
        }

        private string GetMedarbejderUserNameFromId(int _medarbejderId)
        {
            string _medarbejderUserName = "";

            try
            {
                // Builds the filter expression "Id=" plus the number. No match returns "", and any
                // exception from Select is caught and also returns "".
                DataRow[] _medarbejder = _dtRessource.Select("Id=" + _medarbejderId.ToString());

                if (_medarbejder.Length > 0)
                {
                    _medarbejderUserName = _medarbejder[0]["Username"].ToString();
                }
            }
            catch
            {
                _medarbejderUserName = "";
            }

            return _medarbejderUserName;
        }

        private void tbFaqSearch_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter in the search box goes through the button, so both ways of starting a search
            // run the same handler.
            if (e.KeyCode == Keys.Return || e.KeyCode == Keys.Enter) uBuSearch.PerformClick();
        }

        private void LandaroSearchMoreKreFak_Shown(object sender, EventArgs e)
        {
            // Shown happens before the button can be clicked, and GetData is the only place that
            // binds data. This snapshot is therefore taken before any search has bound data to the
            // grid.
            grid_display = Landaro.Functions.ultragrid.get_displaylayout(gridFaq);
        }
    }
}
