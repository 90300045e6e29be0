/*
 * Drives the posting workflow and grid setup for a journal form. A toolbar click handler moves the
 * user through checking the balance, printing, posting, deleting and closing, and it does this by
 * turning toolbar tools on and off; BogFoerNow repeats the balance check and the print step for a
 * caller that wants both together. The cell and row helpers walk the grid in display order to
 * decide whether any editable cell comes after the current one. Form size and column widths are
 * read from and written back to the executable's appSettings through shared GlobalVar fields. The
 * grid's InitializeLayout handler either loads a saved XML layout or builds the columns and value
 * lists itself.
 */
using ColumnStyle = Infragistics.Win.UltraWinGrid.ColumnStyle;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using Landaro.Utilities;
using Landaro.Functions;
using ToolLib;
using GlobalCacheAll;
using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;
using System.IO;
using System.Configuration;

namespace NorraRix
{
    public partial class FinansOpenKladde : Form
    {
        /// <summary>
        /// Returns true only when _Bogfoer is set, the balance box reads as zero and
        /// UdskrivKladde(true) then succeeds; with _Bogfoer false it does nothing and returns
        /// false. It sets the same toolbar states as the "checkkladde" click handler, so the two
        /// blocks must be kept in step when either changes.
        /// </summary>
        private bool BogFoerNow(bool _Bogfoer)
        {
            bool _BogfoerBalOK = false;
            decimal decbalance;

            decbalance = 0;

            if (_Bogfoer)
            {
                if (ToolCase.IsNumeric(tbBalanceSaldo.Text)) decbalance = Convert.ToDecimal(tbBalanceSaldo.Text);

                // Decimal equality ignores scale, so 0m, 0.00m and the parsed text "0,00" all
                // match here, while any non-zero amount such as "-0,50" takes the unbalanced
                // branch.
                if (decbalance == new decimal(0.00))
                {
                    // In the balanced state, checking and deleting are locked and printing is
                    // offered; this matches the "checkkladde" branch of the toolbar handler.
                    ultraToolbarsManager1.Tools["checkkladde"].SharedProps.Enabled = false;
                    ultraToolbarsManager1.Tools["udskrivkladde"].SharedProps.Enabled = true;
                    ultraToolbarsManager1.Tools["deletedbooksheet"].SharedProps.Enabled = false;
                    _BogfoerBalOK = true;
                }
                else
                {
                    // In the unbalanced state, checking and deleting stay available so the user
                    // can correct the sheet or discard it, and the result stays false.
                    ultraToolbarsManager1.Tools["checkkladde"].SharedProps.Enabled = true;
                    ultraToolbarsManager1.Tools["deletedbooksheet"].SharedProps.Enabled = true;
                    MessageBox.Show("Der er en ubalance på " + tbBalanceSaldo.Text + " og kladden kan IKKE bogføres");
                    _BogfoerBalOK = false;
                }

                // The print step runs only after the balance test has passed, and its outcome
                // replaces the balance result, so a failed print also makes the method return
                // false.
                if (_BogfoerBalOK)
                {
                    if (UdskrivKladde(true))
                    {
                        _BogfoerBalOK = true;
                    }
                    else
                    {
                        _BogfoerBalOK = false;
                    }
                }
            }

            return _BogfoerBalOK;
        }
        /// <summary>
        /// Toolbar dispatch. The tool key is lowercased before matching, so each case label must be
        /// written in lowercase. The enabled flags form a sequence: a passed check enables
        /// printing, a successful print enables posting and disables printing, and a successful
        /// posting disables posting.
        /// </summary>
        private void ultraToolbarsManager1_ToolClick(object sender, Infragistics.Win.UltraWinToolbars.ToolClickEventArgs e)
        {
            decimal decbalance;

            switch (e.Tool.Key.ToLower())
            {
                case "checkkladde":
                    // The balance is reset on every click so that a non-numeric box never reuses a
                    // value from an earlier click.
                    decbalance = 0;

                    if (ToolCase.IsNumeric(tbBalanceSaldo.Text)) decbalance = Convert.ToDecimal(tbBalanceSaldo.Text);

                    if (decbalance == new decimal(0.00))
                    {
                        ultraToolbarsManager1.Tools["checkkladde"].SharedProps.Enabled = false;
                        ultraToolbarsManager1.Tools["udskrivkladde"].SharedProps.Enabled = true;
                        ultraToolbarsManager1.Tools["deletedbooksheet"].SharedProps.Enabled = false;
                        System.Windows.Forms.MessageBox.Show("Kladden er i balance. Det er muligt at printe og bogføre kladden.");
                    }
                    else
                    {
                        ultraToolbarsManager1.Tools["checkkladde"].SharedProps.Enabled = true;
                        ultraToolbarsManager1.Tools["deletedbooksheet"].SharedProps.Enabled = true;
                        System.Windows.Forms.MessageBox.Show("Der er en ubalance på " + tbBalanceSaldo.Text + " og kladden kan IKKE bogføres");
                    }
                    break;
                case "udskrivkladde":
                    // UdskrivKladde is called with false here, while BogFoerNow passes true;
                    // posting is unlocked only when the call returns true.
                    if (UdskrivKladde(false))
                    {
                        ultraToolbarsManager1.Tools["bogforkladde"].SharedProps.Enabled = true;
                        ultraToolbarsManager1.Tools["udskrivkladde"].SharedProps.Enabled = false;
                    }
                    break;
                case "bogforkladde":
                    // The posting tool is disabled only on success, so a failed BogførKladde
                    // leaves it enabled and the user can try again.
                    if (BogførKladde())
                    {
                        ultraToolbarsManager1.Tools["bogforkladde"].SharedProps.Enabled = false;
                    }
                    break;
                case "deletedbooksheet":
                    SletKasseKladde();
                    break;
                case "exitform":
                    this.Close();
                    break;
                default:
                    break;
            }
        }
        /// <summary>
        /// This overload uses the grid's active cell. A grid with no active cell gives null, and
        /// the overload below returns false for null.
        /// </summary>
        public bool IsLastEditableCellInGrid(UltraGrid _thisGrid)
        {
            return this.IsLastEditableCellInGrid(_thisGrid.ActiveCell, _thisGrid);
        }
        /// <summary>
        /// Returns true when no visible, editable cell follows the given cell in display order. It
        /// scans the remaining columns of the active row, then every column of each row that
        /// GetNextRow returns, and stops at the first cell that passes IsCellEditable. For example,
        /// with 10 columns and the cell in column 3, it checks columns 4 to 9 of the active row and
        /// then columns 0 to 9 of the next accessible row.
        /// </summary>
        public bool IsLastEditableCellInGrid(UltraGridCell cell, UltraGrid _thisGrid)
        {
            if (cell != null)
            {
                // The scan starts from the grid's active row, not from cell.Row, so the two are
                // expected to be the same row.
                UltraGridRow row = _thisGrid.ActiveRow;
                // The column count is taken once from the starting cell's band and is then used
                // for every later row as well.
                int dataColumnsCount = cell.Column.Band.Columns.Count;
                int colIdx = cell.Column.Index + 1;
                while (row != null)
                {
                    for (int i = colIdx; i < dataColumnsCount; i++)
                    {
                        UltraGridCell c = row.Cells[i];
                        // Both the cell's Hidden flag and its column's Hidden flag must be false,
                        // so a cell hidden at either level never counts as a following editable
                        // cell.
                        if (!c.Hidden && !c.Column.Hidden && this.IsCellEditable(c, _thisGrid))
                        {
                            return false;
                        }
                    }
                    row = GetNextRow(row);
                    // After the first row, scanning starts again from the first column.
                    colIdx = 0;
                }
                return true;
            }
            return false;
        }
        /// <summary>
        /// A cell counts as editable only if all four conditions hold: the form is enabled, the
        /// grid's AllowUpdate is anything but an explicit False (so Default still allows editing),
        /// and both the cell's and its column's activation are AllowEdit. Disabled or NoEdit at
        /// either of the last two levels blocks editing.
        /// </summary>
        public bool IsCellEditable(UltraGridCell cell, UltraGrid _thisGrid)
        {
            if (!(((this.Enabled && (_thisGrid.DisplayLayout.Override.AllowUpdate != Infragistics.Win.DefaultableBoolean.False)) && (cell.Activation == Activation.AllowEdit)) && (cell.Column.CellActivation == Activation.AllowEdit)))
            {
                return false;
            }
            return true;
        }
        /// <summary>
        /// Returns the next row in depth-first order: first child, otherwise next sibling,
        /// otherwise the next sibling of the nearest ancestor that has one. Rows that are not
        /// accessible are skipped. It returns null when it runs out of rows or comes back to
        /// initialRow.
        /// </summary>
        public UltraGridRow GetNextRow(UltraGridRow initialRow)
        {
            UltraGridRow nextRow = null;
            UltraGridRow currentRow = initialRow;
            if (currentRow.HasChild())
            {
                nextRow = currentRow.GetChild(ChildRow.First);
            }
            else if (currentRow.HasNextSibling())
            {
                nextRow = currentRow.GetSibling(SiblingRow.Next);
            }
            else if (currentRow.ParentRow != null)
            {
                // This climbs through the parents until it reaches one with a next sibling, or a
                // root row, which ends the climb with break. If the root has no next sibling
                // either, nextRow stays null.
                do
                {
                    if (currentRow.ParentRow != null)
                    {
                        currentRow = currentRow.ParentRow;
                    }
                    else
                    {
                        break;
                    }
                }
                while (!currentRow.HasNextSibling());
                if (currentRow.HasNextSibling())
                {
                    nextRow = currentRow.GetSibling(SiblingRow.Next);
                }
            }
            // When the candidate is collapsed, hidden or filtered out, the search continues from
            // it by recursion. Because the recursion also descends into that candidate's children,
            // each skipped row adds one level of call depth.
            if ((nextRow != null) && (nextRow != initialRow) && !IsRowAccessible(nextRow))
            {
                nextRow = GetNextRow(nextRow);
            }
            // Accessibility is checked again because the recursive call may have returned null.
            if (((nextRow != null) && (nextRow != initialRow)) && IsRowAccessible(nextRow))
            {
                return nextRow;
            }
            return null;
        }
        /// <summary>
        /// A row is reachable only when every ancestor is expanded, the row is not hidden after
        /// inherited settings are applied, and the row is not removed by a filter.
        /// </summary>
        public bool IsRowAccessible(UltraGridRow row)
        {
            if (!(row.AllAncestorsExpanded && !row.HiddenResolved) || row.IsFilteredOut)
            {
                return false;
            }
            return true;
        }
        /// <summary>
        /// Loads the form size and the journal column widths from the executable's appSettings into
        /// shared GlobalVar fields. The keys must match those written by SaveKladdeConfig,
        /// including the spelling "Formheigth".
        /// </summary>
        void LoadKladdeConfig()
        {
            Configuration _config = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
            AppSettingsSection _section = (AppSettingsSection)_config.GetSection("appSettings");
            // A missing key makes .Value throw on null, and a non-integer value makes
            // Convert.ToInt32 throw. Either one jumps to the catch, which then overwrites every
            // field, including those already read.
            try
            {
                GlobalVar.Kladde_FormWidth = Convert.ToInt32(_section.Settings["FormWidth"].Value);
                GlobalVar.Kladde_Formheigth = Convert.ToInt32(_section.Settings["Formheigth"].Value);
                GlobalVar.Kladdedato_Width = Convert.ToInt32(_section.Settings["Kladdedato"].Value);
                GlobalVar.BilagsNr_Width = Convert.ToInt32(_section.Settings["BilagsNr"].Value);
                GlobalVar.DType_Width = Convert.ToInt32(_section.Settings["DType"].Value);
                GlobalVar.DKontoNr_Width = Convert.ToInt32(_section.Settings["DKontoNr"].Value);
                GlobalVar.Dim_Width = Convert.ToInt32(_section.Settings["Dim"].Value);
                GlobalVar.DebetKreditTekst_Width = Convert.ToInt32(_section.Settings["DebetKreditTekst"].Value);
                GlobalVar.DebetBeløb_Width = Convert.ToInt32(_section.Settings["DebetBeløb"].Value);
                GlobalVar.KreditBeløb_Width = Convert.ToInt32(_section.Settings["KreditBeløb"].Value);
                GlobalVar.DebetKreditMK_Width = Convert.ToInt32(_section.Settings["DebetKreditMK"].Value);
                GlobalVar.Tekst_Width = Convert.ToInt32(_section.Settings["Tekst"].Value);
                GlobalVar.MK_Width = Convert.ToInt32(_section.Settings["MK"].Value);
                GlobalVar.Beløb_Width = Convert.ToInt32(_section.Settings["Beløb"].Value);
                GlobalVar.MType_Width = Convert.ToInt32(_section.Settings["MType"].Value);
                GlobalVar.MKonto_Width = Convert.ToInt32(_section.Settings["MKonto"].Value);
            }
            catch
            {
                // create default Settings.
                System.Windows.Forms.MessageBox.Show("Fejl i opsætnings fil " + Environment.NewLine + "Forsøger at gendanne standard");

                // When reading fails, the built-in defaults are written back to the file. The next
                // load then finds every key, unless the save itself fails, in which case the
                // application exits.
                try
                {
                    GlobalVar.Kladde_FormWidth = 884;
                    GlobalVar.Kladde_Formheigth = 631;
                    GlobalVar.Kladdedato_Width = 90;
                    GlobalVar.BilagsNr_Width = 50;
                    GlobalVar.DType_Width = 50; 
                    GlobalVar.DKontoNr_Width = 80;
                    GlobalVar.Dim_Width = 50;
                    GlobalVar.DebetKreditTekst_Width = 200;
                    GlobalVar.DebetBeløb_Width = 80;
                    GlobalVar.KreditBeløb_Width = 80;
                    GlobalVar.DebetKreditMK_Width = 40;
                    GlobalVar.Tekst_Width = 200;
                    GlobalVar.MK_Width = 40;
                    GlobalVar.Beløb_Width = 100;
                    GlobalVar.MType_Width = 50;
                    GlobalVar.MKonto_Width = 80;

                    SaveKladdeConfig();
                }
                catch
                {
                    System.Windows.Forms.MessageBox.Show("Kunne ikke retablere opsætnings fil " + Environment.NewLine + "Geninstaller LANDARO !!");
                    System.Windows.Forms.Application.Exit();
                }
            }
        }
        /// <summary>
        /// Writes all sixteen GlobalVar sizes to the executable's appSettings as strings. Each key
        /// is removed before it is added, so the key holds only the new value, whether or not it
        /// already existed.
        /// </summary>
        void SaveKladdeConfig()
        {
            Configuration _config = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);

            _config.AppSettings.Settings.Remove("FormWidth");
            _config.AppSettings.Settings.Add("FormWidth", GlobalVar.Kladde_FormWidth.ToString());
            _config.AppSettings.Settings.Remove("Formheigth");
            _config.AppSettings.Settings.Add("Formheigth", GlobalVar.Kladde_Formheigth.ToString());
            _config.AppSettings.Settings.Remove("Kladdedato");
            _config.AppSettings.Settings.Add("Kladdedato", GlobalVar.Kladdedato_Width.ToString());
            _config.AppSettings.Settings.Remove("BilagsNr");
            _config.AppSettings.Settings.Add("BilagsNr", GlobalVar.BilagsNr_Width.ToString());
            _config.AppSettings.Settings.Remove("DType");
            _config.AppSettings.Settings.Add("DType", GlobalVar.DType_Width.ToString());
            _config.AppSettings.Settings.Remove("DKontoNr");
            _config.AppSettings.Settings.Add("DKontoNr", GlobalVar.DKontoNr_Width.ToString());
            _config.AppSettings.Settings.Remove("Dim");
            _config.AppSettings.Settings.Add("Dim", GlobalVar.Dim_Width.ToString());
            _config.AppSettings.Settings.Remove("DebetKreditTekst");
            _config.AppSettings.Settings.Add("DebetKreditTekst", GlobalVar.DebetKreditTekst_Width.ToString());
            _config.AppSettings.Settings.Remove("DebetKreditMK");
            _config.AppSettings.Settings.Add("DebetKreditMK", GlobalVar.DebetKreditMK_Width.ToString());
            _config.AppSettings.Settings.Remove("DebetBeløb");
            _config.AppSettings.Settings.Add("DebetBeløb", GlobalVar.DebetBeløb_Width.ToString());
            _config.AppSettings.Settings.Remove("KreditBeløb");
            _config.AppSettings.Settings.Add("KreditBeløb", GlobalVar.KreditBeløb_Width.ToString());
            _config.AppSettings.Settings.Remove("Tekst");
            _config.AppSettings.Settings.Add("Tekst", GlobalVar.Tekst_Width.ToString());
            _config.AppSettings.Settings.Remove("MK");
            _config.AppSettings.Settings.Add("MK", GlobalVar.MK_Width.ToString());
            _config.AppSettings.Settings.Remove("Beløb");
            _config.AppSettings.Settings.Add("Beløb", GlobalVar.Beløb_Width.ToString());
            _config.AppSettings.Settings.Remove("MType");
            _config.AppSettings.Settings.Add("MType", GlobalVar.MType_Width.ToString());
            _config.AppSettings.Settings.Remove("MKonto");
            _config.AppSettings.Settings.Add("MKonto", GlobalVar.MKonto_Width.ToString());

            // Save the configuration file.
            _config.Save(ConfigurationSaveMode.Modified);

            // Force a reload of a changed section.
            ConfigurationManager.RefreshSection("applicationSettings");
        }
        /// <summary>
        /// Configures the journal grid when its layout initialises. A saved XML layout in the
        /// application folder, chosen by the debit/credit mode, replaces all manual setup. Only
        /// when that file is missing are the columns and value lists built here. In both cases the
        /// selection and click behaviour and the shared grid formatting are applied at the end.
        /// </summary>
        private void gridFinansLinje_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            string _gridLayoutPath="";

            if (GlobalVar.UseDebitCredit)
            {
                // The file name begins with a separator and is appended directly to _appPath, so
                // _appPath is expected to have no trailing separator.
                _gridLayoutPath = "\\fkladgrid_1.xml";
            }
            else if (!GlobalVar.UseDebitCredit)
            {
                _gridLayoutPath = "\\fkladgrid_2.xml";
            }
            if (File.Exists(GlobalCache.Instance._appPath + _gridLayoutPath))
            {
                // A loaded layout covers every property category, so none of the column setup
                // below runs in that case.
                this.gridFinansLinje.DisplayLayout.LoadFromXml(GlobalCache.Instance._appPath + _gridLayoutPath, Infragistics.Win.UltraWinGrid.PropertyCategories.All); 
            }
            else
            {
                ValueList vlDType;
                ValueList vlMType;

                // Each value list is created only if it does not already exist, so a second layout
                // pass does not fail or add a second list with the same name.
                if (!e.Layout.ValueLists.Exists("ValueListDType"))
                {
                    vlDType = e.Layout.ValueLists.Add("ValueListDType");
                    // Which counterpart types are offered depends on the license flags, so with
                    // none of them set the type list is empty.
                    if (LicenseUtils.ModSalg)
                    {
                        vlDType.ValueListItems.Add("Debitor", "Debitor");
                    }
                    if (LicenseUtils.ModKøb)
                    {
                        vlDType.ValueListItems.Add("Kreditor", "Kreditor");
                    }
                    if (LicenseUtils.ModProjekt)
                    {
                        vlDType.ValueListItems.Add("Medlem", "Medlem");
                    }
                }
                if (!e.Layout.ValueLists.Exists("ValueListMType"))
                {
                    vlMType = e.Layout.ValueLists.Add("ValueListMType");
                    // An empty first item lets the user leave the tax type blank.
                    vlMType.ValueListItems.Add("", "");
                    vlMType.ValueListItems.Add("Finans", "Finans");
                }

                int i = 0;
                // uitilies - bands
                this.gridFinansLinje.DisplayLayout.Override.RowSelectors = DefaultableBoolean.True;
                this.gridFinansLinje.DisplayLayout.Override.RowSelectorHeaderAppearance.ThemedElementAlpha = Alpha.Opaque;

                UltraGridBand band = e.Layout.Bands[0];
                // Hidden all cells 
                for (int j = 0; j <= band.Columns.Count - 1; j++)
                {
                    // Every column is hidden first. Each block below then shows only its own
                    // column, so any bound column not named here stays out of view.
                    band.Columns[j].Hidden = true;
                    GridFilter.@default = band.Columns[j];
                }

                 // Posteringsdato
                 i = i + 1;
                 band.Columns["Dato"].Header.Caption = "Dato";
                 band.Columns["Dato"].Width = 90;
                 band.Columns["Dato"].Header.VisiblePosition = i;
                 band.Columns["Dato"].Hidden = false;
                 band.Columns["Dato"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Center;
                 band.Columns["Dato"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.Date;
                 band.Columns["Dato"].SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
                 band.Columns["Dato"].CellActivation = Activation.AllowEdit;
                 band.Columns["Dato"].TabStop = false;

                // Bilagsnummer
                i = i + 1;
                band.Columns["BilagsNr"].Header.Caption = "Bilag";
                band.Columns["BilagsNr"].Width = 50;
                band.Columns["BilagsNr"].Header.VisiblePosition = i;
                band.Columns["BilagsNr"].Hidden = false;
                band.Columns["BilagsNr"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
                band.Columns["BilagsNr"].SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;

                // dType
                i = i + 1;
                band.Columns["DType"].Header.Caption = "Type";
                band.Columns["DType"].Width = 50;
                band.Columns["DType"].Header.VisiblePosition = i;
                band.Columns["DType"].Hidden = false;
                band.Columns["DType"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
                band.Columns["DType"].ValueList = e.Layout.ValueLists["ValueListDType"];
                band.Columns["DType"].DefaultCellValue = "";
                band.Columns["DType"].Nullable = Infragistics.Win.UltraWinGrid.Nullable.EmptyString;
                band.Columns["DType"].NullText = "";
                band.Columns["DType"].SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;

                // dKonto
                i = i + 1;
                band.Columns["DKontoNr"].Header.Caption = "Konto";
                band.Columns["DKontoNr"].Width = 80;
                band.Columns["DKontoNr"].Header.VisiblePosition = i;
                band.Columns["DKontoNr"].Hidden = false;
                band.Columns["DKontoNr"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
                band.Columns["DKontoNr"].DefaultCellValue = "";
                band.Columns["DKontoNr"].Nullable = Infragistics.Win.UltraWinGrid.Nullable.EmptyString;
                band.Columns["DKontoNr"].NullText = "";
                band.Columns["DKontoNr"].SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;

                // The dimension column is shown only when the license flag is set, and its choices
                // come from the cbDimension control.
                if (LicenseUtils.ModDim)
                {
                    i = i + 1;
                    band.Columns["Dim"].Header.Caption = "Dim";
                    band.Columns["Dim"].Width = 50;
                    band.Columns["Dim"].Header.VisiblePosition = i;
                    band.Columns["Dim"].Hidden = false;
                    band.Columns["Dim"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
                    band.Columns["Dim"].ValueList = this.cbDimension;
                    band.Columns["Dim"].DefaultCellValue = "";
                    band.Columns["Dim"].Nullable = Infragistics.Win.UltraWinGrid.Nullable.EmptyString;
                    band.Columns["Dim"].NullText = "";
                    band.Columns["Dim"].SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
                }



                if (GlobalVar.UseDebitCredit)
                {
                    // Tekst
                    i = i + 1;
                    band.Columns["Tekst"].Header.Caption = "Tekst";
                    band.Columns["Tekst"].Width = 200;
                    band.Columns["Tekst"].Header.VisiblePosition = i;
                    band.Columns["Tekst"].Hidden = false;
                    band.Columns["Tekst"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
                    band.Columns["Tekst"].DefaultCellValue = "";
                    band.Columns["Tekst"].Nullable = Infragistics.Win.UltraWinGrid.Nullable.EmptyString;
                    band.Columns["Tekst"].NullText = "";
                    band.Columns["Tekst"].SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
                    
                    // Debit
                    i = i + 1;
                    // The debit and credit columns are added as unbound columns when the data
                    // source does not supply them, and they are then typed as decimal.
                    if (!band.Columns.Exists("BelobDebit"))
                        band.Columns.Add("BelobDebit");
                    band.Columns["BelobDebit"].Style = ColumnStyle.Default;
                    // CellDisplayStyle is set again further down, and that later FormattedText
                    // value is the one that applies.
                    band.Columns["BelobDebit"].CellDisplayStyle = CellDisplayStyle.FullEditorDisplay;
                    band.Columns["BelobDebit"].DataType = typeof(decimal);
                    band.Columns["BelobDebit"].Hidden = false;
                    band.Columns["BelobDebit"].Header.VisiblePosition = i;
                    band.Columns["BelobDebit"].Header.Caption = "Debet";
                    band.Columns["BelobDebit"].Width = 80;
                    band.Columns["BelobDebit"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Right;
                    band.Columns["BelobDebit"].CellActivation = Activation.AllowEdit;
                    band.Columns["BelobDebit"].Format = "#,##0.00";
                    band.Columns["BelobDebit"].CellDisplayStyle = CellDisplayStyle.FormattedText;
                    band.Columns["BelobDebit"].SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;

                    // Credit
                    i = i + 1;
                    if (!band.Columns.Exists("BelobKredit"))
                        band.Columns.Add("BelobKredit");
                    band.Columns["BelobKredit"].Style = ColumnStyle.Default;
                    band.Columns["BelobKredit"].CellDisplayStyle = CellDisplayStyle.FullEditorDisplay;
                    band.Columns["BelobKredit"].DataType = typeof(decimal);
                    band.Columns["BelobKredit"].Hidden = false;
                    band.Columns["BelobKredit"].Header.VisiblePosition = i;
                    band.Columns["BelobKredit"].Header.Caption = "Kredit";
                    band.Columns["BelobKredit"].Width = 80;
                    band.Columns["BelobKredit"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Right;
                    band.Columns["BelobKredit"].CellActivation = Activation.AllowEdit;
                    band.Columns["BelobKredit"].Format = "#,##0.00";
                    band.Columns["BelobKredit"].CellDisplayStyle = CellDisplayStyle.FormattedText;
                    band.Columns["BelobKredit"].SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;

                }
                else if (!GlobalVar.UseDebitCredit)
                {
                    // Tekst
                    i = i + 1;
                    band.Columns["Tekst"].Header.Caption = "Tekst";
                    band.Columns["Tekst"].Width = 200;
                    band.Columns["Tekst"].Header.VisiblePosition = i;
                    band.Columns["Tekst"].Hidden = false;
                    band.Columns["Tekst"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
                    band.Columns["Tekst"].DefaultCellValue = "";
                    band.Columns["Tekst"].Nullable = Infragistics.Win.UltraWinGrid.Nullable.EmptyString;
                    band.Columns["Tekst"].NullText = "";
                    band.Columns["Tekst"].SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;

                    // Beløb
                    i = i + 1;
                    band.Columns["Belob"].Header.Caption = "Beløb";
                    band.Columns["Belob"].Width = 100;
                    band.Columns["Belob"].Header.VisiblePosition = i;
                    band.Columns["Belob"].Hidden = false;
                    band.Columns["Belob"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Right;
                    band.Columns["Belob"].Format = "#,##0.00";
                    band.Columns["Belob"].CellDisplayStyle = CellDisplayStyle.FormattedText;
                    band.Columns["Belob"].SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
                }


                // Moms Type
                i = i + 1;
                band.Columns["MType"].Header.Caption = "Type";
                band.Columns["MType"].Width = 50;
                band.Columns["MType"].Header.VisiblePosition = i;
                band.Columns["MType"].Hidden = false;
                band.Columns["MType"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
                band.Columns["MType"].ValueList = e.Layout.ValueLists["ValueListMType"];
                band.Columns["MType"].DefaultCellValue = "";
                band.Columns["MType"].Nullable = Infragistics.Win.UltraWinGrid.Nullable.EmptyString;
                band.Columns["MType"].NullText = "";
                band.Columns["MType"].SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;

                // Moms Konto
                i = i + 1;
                band.Columns["Mkonto"].Header.Caption = "Konto";
                band.Columns["Mkonto"].Width = 80;
                band.Columns["Mkonto"].Header.VisiblePosition = i;
                band.Columns["Mkonto"].Hidden = false;
                band.Columns["Mkonto"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
                band.Columns["Mkonto"].DefaultCellValue = "";
                band.Columns["Mkonto"].Nullable = Infragistics.Win.UltraWinGrid.Nullable.EmptyString;
                band.Columns["Mkonto"].NullText = "";
                band.Columns["Mkonto"].SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;

                // Netto
                i = i + 1;
                band.Columns["Netto"].Header.Caption = "Brutto";
                band.Columns["Netto"].Width = 90;
                band.Columns["Netto"].Header.VisiblePosition = i;
                // This column is given a position and a format but stays hidden.
                band.Columns["Netto"].Hidden = true;
                band.Columns["Netto"].Format = "#,##0.00";
                band.Columns["Netto"].CellDisplayStyle = CellDisplayStyle.FormattedText;
                band.Columns["Netto"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Right;
                band.Columns["Netto"].SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            }
            // These overrides sit outside the if/else, so they apply even after a saved layout has
            // been loaded.
            e.Layout.Override.SelectTypeRow = SelectType.Single;
            e.Layout.Override.CellClickAction = CellClickAction.EditAndSelectText;

            // set formatting 
            ultragrid.set_grid_override_settings(gridFinansLinje, true, true, true, false); 
            // The flag is set only after the layout work has finished.
            _isLoaded = true;
        }
    }
}
