/*
 * Handles the customer register form's two grids. Activating a customer row reloads that customer
 * into a new data set and binding source, sets the window title, balance, overdue balance and
 * last-movement fields, and sets the ribbon's documents, booked, transaction, settlement and
 * period tools. The postings grid is laid out in a fixed column order, coloured per row by its
 * closed and settled state, and drives the posting documents tool and the right-click menu.
 * Database lookups open a db_conn that lasts only for the handler that opened it. The fields
 * _dsdebitor, _bsdebitor and ThisCustomerRecordExits are replaced on every customer activation and
 * read by the rest of the form.
 */
using ColumnStyle = Infragistics.Win.UltraWinGrid.ColumnStyle;
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

using System.Runtime.InteropServices;


using Infragistics.Win;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinMaskedEdit;

using Landaro.Utilities;
using Landaro.DAL;
using Landaro.Functions;
using GemBox.Spreadsheet;


using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using static Landaro.Functions.ultragrid_valuelist;
using System.Linq;
using MessageBoxLandaro_popup = Landaro.Utilities.MessageBoxLandaro_popup;

namespace Landaro.Shared_forms.Customer
{
    public partial class Debitorkartotek : Form
    {
        #region Events
        /// <summary>
        /// Rebuilds everything the form shows for the newly active customer. errorstep is advanced
        /// between stages so the log written in the catch shows how far the handler got. Exceptions
        /// are logged and swallowed, so a failure part-way leaves the form partly updated for the
        /// new customer instead of closing it.
        /// </summary>
        private void gridDebitor_AfterRowActivate(object sender, EventArgs e)
        {
            string errorstep = "0";
            try
            {
                // Nothing is reloaded unless the active row has a non-negative index.
                if (gridDebitor.ActiveRow.Index >= 0)
                {
                    errorstep = "1";
                    // One connection serves every lookup in this block. It is disposed before the
                    // balance and date fields are filled, because those come from the grid row
                    // itself.
                    using (db_conn conn = new db_conn(this.Name))
                    {
                        // Names longer than 20 characters are cut for the title. For example, a
                        // 25-character name shows its first 20 characters followed by "...", while
                        // a 20-character name is shown whole.
                        string debitor_name = gridDebitor.ActiveRow.Cells["Navn"].Value.ToString().Length > 20 ? gridDebitor.ActiveRow.Cells["Navn"].Value.ToString().Substring(0, 20) + "..." : gridDebitor.ActiveRow.Cells["Navn"].Value.ToString();
                        // The customer number from the active row is the key for every lookup that
                        // follows.
                        string searchKeyword = gridDebitor.ActiveRow.Cells["DebitorNr"].Value.ToString();

                        // Sæt overskrift
                        this.Text = "Debitor (" + searchKeyword + ") " + debitor_name;

                        errorstep = "2";
                        // Udfyld debitor datatable
                        _dtdebitor = new DataTable();

                        // A fresh DataSet and BindingSource are created on each activation, so
                        // anything still bound to the previous objects keeps showing the previous
                        // customer. bindingdata is called only after the new source is fully set
                        // up below.
                        _dsdebitor = new DataSet();
                        _bsdebitor = new BindingSource();

                        // The table returned here replaces the empty one created just above.
                        _dtdebitor = db_debitor_func.get_debitor_by_debitor_no(searchKeyword, conn.da);

                        _dsdebitor.Tables.Add(_dtdebitor);
                        // AcceptChanges marks the freshly loaded rows as unchanged, so only edits
                        // made after loading count as pending changes.
                        _dsdebitor.AcceptChanges();

                        _bsdebitor.DataSource = _dsdebitor;
                        // With a DataSet as the source, DataMember names a table. "Debitor" must
                        // match the name of the table returned by get_debitor_by_debitor_no, or
                        // the binding source finds no list to bind.
                        _bsdebitor.DataMember = "Debitor";

                        errorstep = "3";

                        // Binding runs only once _bsdebitor points at the new customer's data.
                        bindingdata();

                        errorstep = "4";

                        bool doc_exits = false;
                        int docCount = 0;

                        // document_exist is called with module argument 1 and writes the number of
                        // documents found into docCount. That count and the returned flag decide
                        // which image and count the documents tool shows.
                        doc_exits = db_documents_func.document_exist(gridDebitor.ActiveRow.Cells["DebitorNr"].Value.ToString(), 1, conn.da, ref docCount);

                        errorstep = "5";
                        // Documents
                        RibbonMenu.Documents(ultraToolbarsManager1, "documents", doc_exits, docCount, _image_documents_exits, _image_documents);

                        // The booked tool reuses the two documents images as an on/off indicator.
                        // It shows the "exists" image when debitor_has_fakhvd returns true for
                        // this customer and the plain image otherwise.
                        bool ThisCustomerRecordExits_Booked = db_salgsbilag_func.debitor_has_fakhvd(gridDebitor.ActiveRow.Cells["DebitorNr"].Value.ToString(), conn.da);

                        errorstep = "6";
                        if (ThisCustomerRecordExits_Booked)
                        {
                            ultraToolbarsManager1.Tools["booked"].SharedProps.AppearancesLarge.Appearance.Image = _image_documents_exits;
                        }
                        else
                        {
                            ultraToolbarsManager1.Tools["booked"].SharedProps.AppearancesLarge.Appearance.Image = _image_documents;
                        }

                        errorstep = "7";
                        // Notes are loaded through the same data adapter, before the connection is
                        // closed.
                        load_notes(conn.da);

                        errorstep = "8";

                        // Check whether there are transactions for this debtor. If so, they should not be possible to change currency.
                        ThisCustomerRecordExits = db_debitorpost_func.debitor_has_poster(gridDebitor.ActiveRow.Cells["DebitorNr"].Value.ToString(), conn.da);

                        // ThisCustomerRecordExits is a form field, so the result stays available
                        // to other handlers. With postings, the currency editor is locked and the
                        // transactions, settlements and period tools are enabled. Without
                        // postings, the currency can be edited and those three tools are disabled.
                        if (ThisCustomerRecordExits)
                        {
                            eValuta.Enabled = false;
                            ultraToolbarsManager1.Tools["transakt"].SharedProps.Enabled = true;
                            ultraToolbarsManager1.Tools["udligninger"].SharedProps.Enabled = true;
                            ultraToolbarsManager1.Tools["period"].SharedProps.Enabled = true;
                        }
                        else
                        {
                            eValuta.Enabled = true;
                            ultraToolbarsManager1.Tools["transakt"].SharedProps.Enabled = false;
                            ultraToolbarsManager1.Tools["udligninger"].SharedProps.Enabled = false;
                            ultraToolbarsManager1.Tools["period"].SharedProps.Enabled = false;
                        }

                        errorstep = "9";
                    }
                    
                    // Sæt saldo på debitor
                    decimal deposit = 0.00m;
                    // TryParse leaves 0 when the cell text is not a number, so a blank balance
                    // shows as 0.00. The pattern groups thousands with the current culture's
                    // separators; for example, 1234567.5 shows as 1,234,567.50 under comma
                    // grouping.
                    decimal.TryParse(gridDebitor.ActiveRow.Cells["DebSaldo"].Value.ToString(), out deposit);
                    eSaldo.Text = deposit.ToString("#,##0.00");

                    // Sæt forfaldne saldo på debitor
                    decimal forfalden = 0.00m;
                    decimal.TryParse(gridDebitor.ActiveRow.Cells["ForfaldenDebSaldo"].Value.ToString(), out forfalden);
                    tbForfaldenSaldo.Text = forfalden.ToString("#,##0.00");

                    errorstep = "10";

                    //Sæt sidst bevægelse på debitor
                    eSidstebevægelse.Text = "";

                    // A DBNull cell passes this null check, but its empty text fails to parse. A
                    // failed TryParse gives DateTime.MinValue (year 1), which falls into the
                    // 00-00-0000 branch below. That branch also catches any real date in or before
                    // 1900.
                    if (gridDebitor.ActiveRow.Cells["SidsteBevaegelse"].Value != null)
                    {
                        DateTime SbTime;

                        DateTime.TryParse(gridDebitor.ActiveRow.Cells["SidsteBevaegelse"].Value.ToString(), out SbTime);

                        if (SbTime.Year > 1900)
                        {
                            eSidstebevægelse.Text = SbTime.ToShortDateString();
                        }
                        else
                        {
                            eSidstebevægelse.Text = "00-00-0000";
                        }

                    }
                    else
                    {
                        eSidstebevægelse.Text = "00-00-0000";
                    }

                    errorstep = "11";

                    // Settings are filled last, after the database connection above has been
                    // disposed.
                    fill_settings();

                    errorstep = "12";

                }
            }
            catch (Exception ex)
            {
                // The log entry name is a timestamp with slashes and spaces turned into
                // underscores and colons removed. The message carries the last errorstep reached
                // and the active row index.
                Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), @"DebitorKartotek.cs gridDebitor_AfterRowActivate (#FULL)", ex, "errorstep:" + errorstep + Environment.NewLine + "gridDebitor.ActiveRow.Index: " + gridDebitor.ActiveRow.Index);

            }
        }

        // Drop an row in grid, but only when the row is marked as active.
        // If there is more than one row selected, so that the row that should be deleted is not sufficient marked, there will be an error message
        private void gridDebitor_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == System.Windows.Forms.Keys.Delete)
            {

                if (gridDebitor.ActiveRow != null && gridDebitor.ActiveRow.Index != -1)
                {

                    // While a cell is being edited, the key is left unhandled so the editor treats
                    // Delete as text editing rather than a row action.
                    if (gridDebitor.ActiveCell != null && gridDebitor.ActiveCell.IsInEditMode)
                    {
                        e.Handled = false;
                        return;
                    }

                    // With exactly one selected row, the key is marked handled and the method
                    // returns with no further action here. A selection of zero or several rows
                    // shows the warning popup instead.
                    if (gridDebitor.ActiveRow != null && gridDebitor.Selected.Rows.Count == 1)
                    {

                        e.Handled = true;

                        return;
                    }
                    else
                    {
                        MessageBoxLandaro_popup.Show(ultraDesktopAlert1, "Slet debitor", "Den linje som skal slettes, skal være fuldt markeret!", "Slet", "DebitorKartotek", new Size(300, 200));
                        return;
                    }
                }
            }
            else if (e.KeyCode == Keys.Return || (e.KeyCode == Keys.Return && gridDebitor.Focused == true))
            {
                // Enter switches to the tab at index 1 and then calls fnDisplayPosition.
                mcTab.SelectedTab = mcTab.Tabs[1];
                fnDisplayPosition();

            }

        }

        private void gridDebitor_Leave(object sender, EventArgs e)
        {
            // When focus leaves the grid, the active row is activated again and selected, so the
            // current customer stays marked.
            if (gridDebitor.ActiveRow != null)
            {
                gridDebitor.ActiveRow.Activate();
                gridDebitor.ActiveRow.Selected = true;
            }
        }

        private void gridDebitor_BeforeColumnChooserDisplayed(object sender, BeforeColumnChooserDisplayedEventArgs e)
        {
            // The saved display table, the grid, the form name and the default layout captured for
            // the customer grid are handed to the shared column chooser helper.
            GridColumnChooser.BeforeColumnChooserDisplayed(grid_display_deb, gridDebitor, this.Name, e, df_grid_display_deb);
        }

        /// <summary>
        /// Lays out the postings grid. Every column is first hidden and given the shared header and
        /// decimal settings, then the named columns are shown in a fixed order. no_of_column counts
        /// the visible positions up from 1. RunningTotal is the only column checked with Exists
        /// before use; every other named column is indexed directly.
        /// </summary>
        private void gridPoster_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            int no_of_column = 0;

            UltraGridBand band = e.Layout.Bands[0];
            int ColumnCount = band.Columns.Count;
            for (int i = 0; i <= ColumnCount - 1; i++)
            {
                band.Columns[i].Hidden = true;

                GridFilter.setcolumn_header_func(band.Columns[i]);
                // Decimal formatting is first applied to every column with false. The amount
                // columns get it again with true after the saved layout is loaded.
                GridValues.amount_decimal_column(band.Columns[i], false);

            }

            // A band with no columns is left as it is.
            if (ColumnCount > 0)
            {
                no_of_column = no_of_column + 1;
                band.Columns["Dato"].Header.Caption = "Dato";
                band.Columns["Dato"].Width = 60;
                band.Columns["Dato"].Header.VisiblePosition = no_of_column;
                band.Columns["Dato"].Hidden = false;
                band.Columns["Dato"].CellAppearance.TextHAlign = HAlign.Left;

                no_of_column = no_of_column + 1;
                band.Columns["Forfaldsdato"].Header.Caption = "Forfald";
                band.Columns["Forfaldsdato"].Width = 60;
                band.Columns["Forfaldsdato"].Header.VisiblePosition = no_of_column;
                band.Columns["Forfaldsdato"].Hidden = false;
                band.Columns["Forfaldsdato"].CellAppearance.TextHAlign = HAlign.Left;

                no_of_column = no_of_column + 1;
                band.Columns["BilagsNr"].Header.Caption = "BilagsNr";
                band.Columns["BilagsNr"].Width = 60;
                band.Columns["BilagsNr"].Header.VisiblePosition = no_of_column;
                band.Columns["BilagsNr"].Hidden = false;
                band.Columns["BilagsNr"].CellAppearance.TextHAlign = HAlign.Right;

                no_of_column = no_of_column + 1;
                band.Columns["Tekst"].Header.Caption = "Tekst";
                band.Columns["Tekst"].Width = 200;
                band.Columns["Tekst"].Header.VisiblePosition = no_of_column;
                band.Columns["Tekst"].Hidden = false;
                band.Columns["Tekst"].CellAppearance.TextHAlign = HAlign.Left;


                no_of_column = no_of_column + 1;
                band.Columns["BelobVAL"].Header.Caption = "Beløb i Valuta";
                band.Columns["BelobVAL"].Width = 70;
                band.Columns["BelobVAL"].Header.VisiblePosition = no_of_column;
                band.Columns["BelobVAL"].Hidden = false;
                band.Columns["BelobVAL"].CellAppearance.TextHAlign = HAlign.Right;

                no_of_column = no_of_column + 1;
                band.Columns["Valuta"].Header.Caption = "Valuta";
                band.Columns["Valuta"].Width = 40;
                band.Columns["Valuta"].Header.VisiblePosition = no_of_column;
                band.Columns["Valuta"].Hidden = false;
                band.Columns["Valuta"].CellAppearance.TextHAlign = HAlign.Left;

                no_of_column = no_of_column + 1;
                band.Columns["Kurs"].Header.Caption = "Kurs";
                band.Columns["Kurs"].Width = 40;
                band.Columns["Kurs"].Header.VisiblePosition = no_of_column;
                band.Columns["Kurs"].Hidden = false;
                band.Columns["Kurs"].CellAppearance.TextHAlign = HAlign.Left;

                no_of_column = no_of_column + 1;
                band.Columns["BelobRV"].Header.Caption = "Beløb";
                band.Columns["BelobRV"].Width = 70;
                band.Columns["BelobRV"].Header.VisiblePosition = no_of_column;
                band.Columns["BelobRV"].Hidden = false;
                band.Columns["BelobRV"].CellAppearance.TextHAlign = HAlign.Right;

                no_of_column = no_of_column + 1;
                band.Columns["TransAkt"].Header.Caption = "Takt.Nr.";
                band.Columns["TransAkt"].Width = 70;
                band.Columns["TransAkt"].Header.VisiblePosition = no_of_column;
                band.Columns["TransAkt"].Hidden = false;
                band.Columns["TransAkt"].CellAppearance.TextHAlign = HAlign.Center;

                no_of_column = no_of_column + 1;
                band.Columns["UdlignetBelobRV"].Header.Caption = "Udlign";
                band.Columns["UdlignetBelobRV"].Width = 70;
                band.Columns["UdlignetBelobRV"].Header.VisiblePosition = no_of_column;
                band.Columns["UdlignetBelobRV"].Hidden = false;
                band.Columns["UdlignetBelobRV"].CellAppearance.TextHAlign = HAlign.Right;

                no_of_column = no_of_column + 1;
                band.Columns["Closed"].Header.Caption = "Lukket";
                band.Columns["Closed"].Width = 70;
                band.Columns["Closed"].Header.VisiblePosition = no_of_column;
                band.Columns["Closed"].Hidden = false;
                band.Columns["Closed"].CellAppearance.TextHAlign = HAlign.Center;

                no_of_column = no_of_column + 1;
                band.Columns["pay_date_changed"].Header.Caption = "Rettet";
                band.Columns["pay_date_changed"].Width = 70;
                band.Columns["pay_date_changed"].Header.VisiblePosition = no_of_column;
                // The four pay_date_changed columns get captions, widths and positions, but they
                // stay hidden.
                band.Columns["pay_date_changed"].Hidden = true;
                band.Columns["pay_date_changed"].CellAppearance.TextHAlign = HAlign.Center;

                no_of_column = no_of_column + 1;
                band.Columns["pay_date_changed_date"].Header.Caption = "R.Dato";
                band.Columns["pay_date_changed_date"].Width = 70;
                band.Columns["pay_date_changed_date"].Header.VisiblePosition = no_of_column;
                band.Columns["pay_date_changed_date"].Hidden = true;
                band.Columns["pay_date_changed_date"].CellAppearance.TextHAlign = HAlign.Left;

                no_of_column = no_of_column + 1;
                band.Columns["pay_date_changed_by"].Header.Caption = "R.Af_ID";
                band.Columns["pay_date_changed_by"].Width = 70;
                band.Columns["pay_date_changed_by"].Header.VisiblePosition = no_of_column;
                band.Columns["pay_date_changed_by"].Hidden = true;
                band.Columns["pay_date_changed_by"].CellAppearance.TextHAlign = HAlign.Left;

                no_of_column = no_of_column + 1;
                band.Columns["pay_date_changed_note"].Header.Caption = "R.Note";
                band.Columns["pay_date_changed_note"].Width = 100;
                band.Columns["pay_date_changed_note"].Header.VisiblePosition = no_of_column;
                band.Columns["pay_date_changed_note"].Hidden = true;
                band.Columns["pay_date_changed_note"].CellAppearance.TextHAlign = HAlign.Left;

                no_of_column = no_of_column + 1;
                band.Columns["tax_code"].Header.Caption = "Momskode";
                band.Columns["tax_code"].Width = 80;
                band.Columns["tax_code"].Header.VisiblePosition = no_of_column;
                band.Columns["tax_code"].Hidden = false;
                band.Columns["tax_code"].CellAppearance.TextHAlign = HAlign.Left;
                band.Columns["tax_code"].ValueList = null; // to refresh valuelist
                // The drop-down is rebuilt from _dt_vat_code, showing vat_short_code for each
                // stored id. Empty values are kept as empty strings and display as a single space.
                band.Columns["tax_code"].ValueList = ultragrid_valuelist.datatable_to_valuelist(_dt_vat_code, "vat_short_code", "id", true);
                band.Columns["tax_code"].Nullable = Infragistics.Win.UltraWinGrid.Nullable.EmptyString;
                band.Columns["tax_code"].NullText = " ";
                band.Columns["tax_code"].SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Descending;
                band.Columns["tax_code"].Style = ColumnStyle.DropDown;
                band.Columns["tax_code"].TabStop = false;
                band.Columns["tax_code"].MinWidth = 80;


                // The position counter advances even when RunningTotal is absent, which leaves one
                // unused position.
                no_of_column = no_of_column + 1;
                if (band.Columns.Exists("RunningTotal"))
                {
                    band.Columns["RunningTotal"].Header.Caption = "Løbende Total";
                    band.Columns["RunningTotal"].Width = 70;
                    band.Columns["RunningTotal"].Header.VisiblePosition = no_of_column;
                    band.Columns["RunningTotal"].Hidden = false;
                    band.Columns["RunningTotal"].CellAppearance.TextHAlign = HAlign.Right;
                }

                // These four columns stay hidden from the loop above; only their captions are set
                // here.
                band.Columns["MomsbelobRV"].Header.Caption = "Moms";
                band.Columns["MomsbelobVAL"].Header.Caption = "Moms i valuta";
                band.Columns["MomsPct"].Header.Caption = "Moms %";
                band.Columns["note"].Header.Caption = "Note";

                // Default columns in table for 1: grid display, 2: ignore columns in stretch columns
                string[] grid_defaul_columns = { "Dato", "Forfaldsdato", "BilagsNr", "Tekst", "BelobVAL", "Valuta", "Kurs", "BelobRV", "TransAkt", "UdlignetBelobRV", "Closed", "pay_date_changed", "pay_date_changed_date", "pay_date_changed_by", "pay_date_changed_note", "tax_code", "RunningTotal", "MomsbelobRV", "MomsbelobVAL", "MomsPct", "note" };
                string[] ignore_columns_in_stretch = { "Dato", "Forfaldsdato", "BilagsNr", "Tekst", "BelobVAL", "Valuta", "Kurs", "BelobRV", "TransAkt", "UdlignetBelobRV", "Closed", "pay_date_changed", "pay_date_changed_date", "pay_date_changed_by", "pay_date_changed_note", "tax_code", "RunningTotal" };

                ultragrid.set_grid_column_default_settings(band, grid_defaul_columns, ignore_columns_in_stretch);
                ultragrid.set_grid_override_settings(gridPoster, true, true, true, true, AutoFitStyle.None, CellClickAction.CellSelect);

                // The layout is captured as the default before the user's saved layout for this
                // form is applied. As a result, df_grid_display_poster holds the layout defined in
                // code, which is what the column chooser helper receives.
                df_grid_display_poster = ultragrid.get_displaylayout(gridPoster);
                ultragrid.sel_displaylayout(gridPoster, this.Name);

                // These amount settings are applied after the saved layout is loaded, so they hold
                // whatever the stored layout contains.
                GridValues.amount_decimal_column(band.Columns["MomsbelobRV"], true);
                GridValues.amount_decimal_column(band.Columns["BelobRV"], true);

                if (band.Columns.Exists("RunningTotal"))
                {
                    GridValues.amount_decimal_column(band.Columns["RunningTotal"], true);
                }

                GridValues.amount_decimal_column(band.Columns["BelobVAL"], true);
                GridValues.amount_decimal_column(band.Columns["MomsbelobVAL"], true);
                GridValues.amount_decimal_column(band.Columns["Kurs"], true);
                GridValues.amount_decimal_column(band.Columns["MomsPct"], true);
            }
        }

        /// <summary>
        /// Closed rows are styled GridStatus 3. Open rows with a non-zero settled amount are styled
        /// GridStatus 4, and open unsettled rows keep the default style. For example, an open row
        /// with UdlignetBelobRV 250.00 gets GridStatus 4, while one with 0.00 or unparsable text
        /// stays default.
        /// </summary>
        private void gridPoster_InitializeRow(object sender, InitializeRowEventArgs e)
        {
            if ((bool)e.Row.Cells["Closed"].Value == true)
            {
                e.Row.Appearance.StyleResourceName = "GridStatus 3 Light";
                e.Row.Cells["BilagsNr"].Appearance.StyleResourceName = "GridStatus 3";
            }
            else
            {
                // Parse the string to decimal
                if (!decimal.TryParse(e.Row.Cells["UdlignetBelobRV"].Value.ToString(), out decimal _udlignetbelob))
                {
                    _udlignetbelob = 0.00m;
                }
                if (_udlignetbelob != 0.00m)
                {
                    // Set the appearance for the entire row
                    e.Row.Appearance.StyleResourceName = "GridStatus 4 Light";
                    e.Row.Cells["BilagsNr"].Appearance.StyleResourceName = "GridStatus 4";
                    e.Row.Cells["UdlignetBelobRV"].Appearance.StyleResourceName = "GridStatus 4 Light";
                }
            }
        }

        private void gridPoster_BeforeColumnChooserDisplayed(object sender, BeforeColumnChooserDisplayedEventArgs e)
        {
            // Same column chooser hand-off as the customer grid, using the postings grid's saved
            // display table and its captured default layout.
            GridColumnChooser.BeforeColumnChooserDisplayed(grid_display_poster, gridPoster, this.Name, e, df_grid_display_poster);

        }

        private void gridPoster_AfterRowActivate(object sender, EventArgs e)
        {
            CheckContainDocument();
        }

        /// <summary>
        /// Sets the ribbon's posting documents tool to show whether the active invoice posting
        /// ("F") has documents, found by customer and voucher number as the documents tool finds
        /// them.
        /// </summary>
        private void CheckContainDocument()
        {
            // The documents tool is left untouched when documents are not licensed or no data row
            // is active.
            if (!LicenseUtils.Documents || gridPoster.ActiveRow == null || gridPoster.ActiveRow.Index < 0)
                return;
            using (db_conn conn = new db_conn(this.Name))
            {
                bool contains = false;
                int numberDocs = 0;
                string ThisDocType = Convert.ToString(gridPoster.ActiveRow.Cells["BilagsType"].Value);
                // Only type "F" postings are looked up, by account number, the Debitor/Salgsbilag
                // module pair and the voucher number. Any other type leaves contains false and
                // numberDocs 0, so the tool shows the plain image.
                if (ThisDocType == "F")
                    contains = db_documents_func.document_exist(Convert.ToString(gridPoster.ActiveRow.Cells["KontoNr"].Value), (int)DocumentFromModule.Debitor, (int)DocumentFromSubModule.Salgsbilag, Convert.ToString(gridPoster.ActiveRow.Cells["BilagsNr"].Value), conn.da, ref numberDocs);
                RibbonMenu.Documents(ultraToolbarsManager1, "records_documents", contains, numberDocs, _image_documents_exits, _image_documents);
            }
        }


        private void _gridPoster_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == System.Windows.Forms.MouseButtons.Right)
            {
                UltraGridRow row = gridPoster.DisplayLayout.UIElement.ElementFromPoint(e.Location).GetContext(typeof(UltraGridRow)) as UltraGridRow;

                if (row != null && row.IsDataRow)
                {
                    row.Selected = true;

                    if (row.Activation != Activation.ActivateOnly)
                        row.Activated = true;
                }
            }
        }

        /// <summary>
        /// A right click on a data row selects it and activates it, unless its Activation is
        /// ActivateOnly. A right click outside a data row hides both the change_pay_date and
        /// open_annex menu items.
        /// </summary>
        private void gridPoster_MouseDown(object sender, MouseEventArgs e)
        {

            UIElement elementUnderMouse = gridPoster.DisplayLayout.UIElement.ElementFromPoint(e.Location);

            UltraGridColumn column = elementUnderMouse.GetContext(typeof(UltraGridColumn)) as UltraGridColumn;
            UltraGridRow row = elementUnderMouse.GetContext(typeof(UltraGridRow)) as UltraGridRow;

            if (e.Button == System.Windows.Forms.MouseButtons.Right)
            {
                if (row != null && row.IsDataRow)
                {
                    row.Selected = true;

                    if (row.Activation != Activation.ActivateOnly)
                        row.Activated = true;

                    if (gridPoster.ActiveRow != null)
                    {
                        contextMenuStrip1.Items["open_annex"].Visible = true;
                        // The open_annex item is labelled for a cash journal on type "K", for an
                        // invoice on type "F", and hidden for any other voucher type.
                        if ((string)Convert.ToString(gridPoster.ActiveRow.Cells["BilagsType"].Value) == "K") { contextMenuStrip1.Items["open_annex"].Text = "Åben kassekladde"; }
                        else if ((string)Convert.ToString(gridPoster.ActiveRow.Cells["BilagsType"].Value) == "F") { contextMenuStrip1.Items["open_annex"].Text = "Åbne faktura"; }
                        else { contextMenuStrip1.Items["open_annex"].Visible = false; }
                    }
                }
                else
                {
                    contextMenuStrip1.Items["change_pay_date"].Visible = false;
                    contextMenuStrip1.Items["open_annex"].Visible = false;
                }

            }
        }




        #endregion
    }
}
