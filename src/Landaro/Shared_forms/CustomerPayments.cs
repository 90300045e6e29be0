/*
 * Lets the user pick customers enrolled in supplier_payment_service and their open receivables for
 * a date period, then writes a fixed-width payment file of 80-character lines. GetCustomerList
 * loads and caches the receivables and fills the customer grid. Ticking a customer rebuilds the
 * item grid from that cache through GetCustomerItemList, and ticking items enables BtnCreateFile.
 * BtnCreateFile_Click nets the ticked items per customer and writes a 000 start line, a 001 date
 * line, one 580 collection or 585 disbursement line per customer, and a 999 end line with the
 * count and totals. Two parsers split incoming 002 and 042 lines into fields by fixed widths, and
 * the settings button stores the folder, period and journals per company in an ini file.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinToolbars;
using ToolLib;
using Infragistics.Documents.Excel;
using LicensLib;
using Landaro.Utilities.EF;
using Landaro.Utilities;
using Landaro.Functions;
using Landaro.DAL;


namespace Landaro.Shared_forms
{
    public partial class CustomerPayments : Form
    {
        /// <summary>
        /// Runs when the item grid is bound. Every column is first hidden and given the shared
        /// filter, then only the tick column and KontoNr are placed and shown here, before the
        /// shared helpers handle the other listed columns.
        /// </summary>
        private void GridCustomerItems_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            // Raised before each placed column, so the tick column gets header position 1 and
            // KontoNr gets position 2.
            int visible_position_column = 0;

            GridCustomerItems.DisplayLayout.Override.RowSelectors = DefaultableBoolean.True;
            GridCustomerItems.DisplayLayout.Override.RowSelectorHeaderAppearance.ThemedElementAlpha = Alpha.Transparent;
            GridCustomerItems.DisplayLayout.Override.CellDisplayStyle = CellDisplayStyle.FullEditorDisplay;
            e.Layout.Override.SelectTypeRow = SelectType.Single;
            e.Layout.Override.CellClickAction = CellClickAction.RowSelect;

            var b = e.Layout.Bands[0];

            // Hiding everything first means a column stays out of view unless a later step shows
            // it.
            for (int i = 0; i <= b.Columns.Count - 1; i++)
            {
                b.Columns[i].Hidden = true;

                GridFilter.Apply_to_column(b.Columns[i]);
            }

            visible_position_column++;


            #region MakeThisCustomerItemCheckBox
            // The Exists check keeps a second Add from running when the band already has a column
            // of this name, whether from the bound data or from an earlier layout pass.
            if (!b.Columns.Exists("MakeThisCustomerItem"))
            {
                b.Columns.Add("MakeThisCustomerItem");
            }

            // Typed as bool so the cell draws a checkbox and its value reads as True or False,
            // which is what the TryParse and true.Equals checks elsewhere expect.
            b.Columns["MakeThisCustomerItem"].DataType = typeof(bool);
            b.Columns["MakeThisCustomerItem"].Width = 100;
            b.Columns["MakeThisCustomerItem"].Header.VisiblePosition = visible_position_column;
            b.Columns["MakeThisCustomerItem"].Hidden = false;
            b.Columns["MakeThisCustomerItem"].CellDisplayStyle = CellDisplayStyle.FullEditorDisplay;
            b.Columns["MakeThisCustomerItem"].CellAppearance.TextHAlign = HAlign.Center;
            // AllowEdit lets the checkbox take clicks; the toggle itself runs through
            // GridCustomerItems_MouseUp and DoubleClickLineRow.
            b.Columns["MakeThisCustomerItem"].CellActivation = Activation.AllowEdit;
            b.Columns["MakeThisCustomerItem"].ExcludeFromColumnChooser = ExcludeFromColumnChooser.True;
            b.Columns["MakeThisCustomerItem"].SortIndicator = SortIndicator.Disabled;
            b.Columns["MakeThisCustomerItem"].AllowRowFiltering = DefaultableBoolean.False;
            #endregion

            visible_position_column++;
            // KontoNr is the only data column given a fixed width and position directly in this
            // method.
            b.Columns["KontoNr"].Width = 125;
            b.Columns["KontoNr"].Header.VisiblePosition = visible_position_column;
            b.Columns["KontoNr"].Hidden = false;
            b.Columns["KontoNr"].CellAppearance.TextHAlign = HAlign.Left;

            // Settable_columns leaves out MakeThisCustomerItem, while sequence_columns has it
            // right after KontoNr. Both go to the shared grid helper, so every name here has to
            // match a bound Debpost column or the tick column added above.
            string[] Settable_columns = { "KontoNr", "Dato", "Forfaldsdato", "PayDate", "BilagsNr", "KreBilagsNr", "Tekst", "Betalingsform", "BelobVAL", "BelobRV", "PayBelobVAL", "PayBelobRV", "PayText", "Valuta", "Kurs", "UdlignetAmountVAL", "UdlignetAmountRV", "ErrorText", "pay_together", "MakeCreditorLineIsOk" };
            string[] sequence_columns = { "KontoNr","MakeThisCustomerItem", "Dato", "Forfaldsdato", "PayDate", "BilagsNr", "KreBilagsNr", "Tekst", "Betalingsform", "BelobVAL", "BelobRV", "PayBelobVAL", "PayBelobRV", "PayText", "Valuta", "Kurs", "UdlignetAmountVAL", "UdlignetAmountRV", "ErrorText", "pay_together", "MakeCreditorLineIsOk" };

            ultragrid.set_grid_column_default_settings(b, Settable_columns, sequence_columns);

            ultragrid.set_grid_override_settings(GridCustomerItems, false, false, false, false, 0, AutoFitStyle.ResizeAllColumns, CellClickAction.CellSelect, SelectType.SingleAutoDrag, RowSelectorNumberStyle.VisibleIndex, 0, true, GridNumberColorStyle.Both);

            // The layout is captured before the saved layout for this form name is applied, and
            // this copy is what GridCustomerItems_BeforeColumnChooserDisplayed later hands to the
            // column chooser.
            df_grid_display_posts = ultragrid.get_displaylayout(GridCustomerItems);
            ultragrid.sel_displaylayout(GridCustomerItems, this.Name);

            // Assigned after all the helper calls, so none of them runs after this caption is set.
            b.Columns["MakeThisCustomerItem"].Header.Caption = "Valgt";
        }

        /// <summary>
        /// Runs for each row as it is initialized and only styles the tick cell. Boolean.TryParse
        /// yields false for anything but True or False text, so only a ticked row gets the
        /// GridStatus 3 style, and this method never clears a style from an unticked row.
        /// </summary>
        private void GridCustomerItems_InitializeRow(object sender, InitializeRowEventArgs e)
        {
            DateTime myDate;
            DateTime.TryParse(e.Row.Cells["Forfaldsdato"].Value.ToString(), out myDate);

            bool make_this_row;
            Boolean.TryParse(e.Row.Cells["MakeThisCustomerItem"].Value.ToString(), out make_this_row);
            if (make_this_row)
            {
                e.Row.Cells["MakeThisCustomerItem"].Appearance.StyleResourceName = "GridStatus 3";
            }

            GridCustomerItems.UpdateData();
        }

        /// <summary>
        /// A double-click on a data row toggles its item tick; the filter row is skipped because it
        /// holds filter criteria, not a receivable.
        /// </summary>
        private void GridCustomerItems_DoubleClickRow(object sender, DoubleClickRowEventArgs e)
        {
            if (!e.Row.IsFilterRow)
            {
                DoubleClickLineRow(e.Row);
                GridCustomerItems.Refresh();
            }
        }

        /// <summary>
        /// Lets a single click on a checkbox toggle the tick. On mouse up it checks that the
        /// element the pointer last entered is a check indicator inside a cell, then toggles the
        /// active row through the same DoubleClickLineRow path that a double-click uses.
        /// </summary>
        private void GridCustomerItems_MouseUp(object sender, MouseEventArgs e)
        {
            if (GridCustomerItems.ActiveRow != null && (GridCustomerItems.ActiveRow.Index != -1))
            {
                Infragistics.Win.UIElement element = ((UltraGrid)sender).DisplayLayout.UIElement.LastElementEntered;

                if (element is CheckIndicatorUIElement && element.GetContext(typeof(UltraGridCell)) is UltraGridCell)
                {
                    DoubleClickLineRow(GridCustomerItems.ActiveRow);
                    GridCustomerItems.Refresh();
                }
            }
        }

        /// <summary>
        /// Passes the live grid, this form's name and the default layout captured in
        /// GridCustomerItems_InitializeLayout to the shared column chooser handler.
        /// </summary>
        private void GridCustomerItems_BeforeColumnChooserDisplayed(object sender, BeforeColumnChooserDisplayedEventArgs e)
        {
            GridColumnChooser.BeforeColumnChooserDisplayed(grid_display_posts, GridCustomerItems, this.Name, e, df_grid_display_posts);
        }

        /// <summary>
        /// Reloads everything shown: the enrolled customer numbers of the active company, their
        /// open receivables dated within the chosen period, and the customers that have at least
        /// one such receivable. The receivables are cached in CustomersReceivables, which
        /// GetCustomerItemList filters without another query, so the cache reflects the dates as
        /// they were at this call.
        /// </summary>
        private void GetCustomerList()
        {
            CustomerNoList = (from o in Landaro.Functions.InMemoryLists.Customers(false) where o.Company == GlobalVar.ActiveId && o.supplier_payment_service == true orderby o.DebitorNr select o.DebitorNr).ToList();

            // When no customers are enrolled, CustomerList and CustomersReceivables are emptied,
            // so the grid shows no earlier data.
            if (CustomerNoList.Count > 0)
            {
                // The context is disposed at the end of the block. Both lists are materialized
                // with ToList inside it, so the grids bind to loaded objects, not to a live query.
                using (var context = new LandaroStdDirectoriesEntities(EF_Tools.ChangeConnStr("LandaroStdDirectoriesEntities")))
                {
                    var _startDate = dtpFromDate.DateTime;
                    // One day is added and compared with <, so the whole To day counts whatever
                    // the time of day. For example, 1 May to 31 May selects Dato from 1 May up to,
                    // but not including, 1 June at 00:00.
                    var _endDate = dtpToDate.DateTime.AddDays(1);

                    // Closed == false keeps only open items, and Entity Framework turns
                    // CustomerNoList.Contains into an IN list in the query.
                    CustomersReceivables = context.Debpost.Where(w => w.Company == GlobalVar.ActiveId && w.Closed == false && w.Dato >= _startDate && w.Dato < _endDate && CustomerNoList.Contains(w.KontoNr)).ToList();

                    if (CustomersReceivables.Count > 0)
                    {
                        // Keeps each customer from the in-memory list whose DebitorNr appears as
                        // KontoNr on at least one loaded receivable, so customers with nothing
                        // open in the period are not offered.
                        CustomerList = Landaro.Functions.InMemoryLists.Customers(false).Where(w => CustomersReceivables.Select(s => s.KontoNr).ToList().Contains(w.DebitorNr)).ToList();
                    }
                    else
                    {
                        CustomerList = new List<Landaro.Utilities.EF.Debitor>();
                    }
                }
            }
            else
            {
                // With no enrolled customers the database is not queried at all.
                CustomersReceivables = new List<Debpost>();
                CustomerList = new List<Landaro.Utilities.EF.Debitor>();
            }

            // The order matters: the customer grid is rebound first, then the item grid is rebuilt
            // from its ticks, then the button state is read from the item grid.
            bs_Customers.DataSource = CustomerList;
            GridCustomers.SetDataBinding(bs_Customers, "");

            GetCustomerItemList();
            CreateFileBtn_Status();
        }

        /// <summary>
        /// Rebuilds the item grid from the cached receivables, keeping only items whose KontoNr
        /// belongs to a ticked customer row. Convert.ToString turns a null or DBNull tick into an
        /// empty string, which TryParse reads as false. With no ticked customer, the item grid is
        /// bound to an empty list.
        /// </summary>
        private void GetCustomerItemList()
        {
            List<string> SelectedCustomers = new List<string>();

            foreach (UltraGridRow thisRow in GridCustomers.Rows)
            {
                bool make_this_customer;
                Boolean.TryParse(Convert.ToString(thisRow.Cells["MakeThisCustomer"].Value), out make_this_customer);
                if (make_this_customer)
                {
                    string CustomerNo = Convert.ToString(thisRow.Cells["DebitorNr"].Value);
                    // Empty customer numbers are skipped and a number already collected is not
                    // added twice.
                    if (CustomerNo.Length > 0 && !SelectedCustomers.Contains(CustomerNo))
                    {
                        SelectedCustomers.Add(CustomerNo);
                    }
                }
            }

            // This filters the cache only, so the items show the period and Closed state from the
            // last GetCustomerList call.
            List<Debpost> CustomerItemList = CustomersReceivables.Where(w => SelectedCustomers.Contains(w.KontoNr)).ToList();

            bs_CustomerItems.DataSource = CustomerItemList;
            GridCustomerItems.SetDataBinding(bs_CustomerItems, "");
        }

        /// <summary>
        /// Builds the bank file from the ticked rows of the item grid. Afterwards the user sees a
        /// success message, or, on any exception, the error is logged and the user sees no message.
        /// </summary>
        private void BtnCreateFile_Click(object sender, EventArgs e)
        {
            try
            {
                // The lines are first written to a temp file with a relative name, so it lands in
                // the process's current directory. The text is then copied into the output folder
                // and the temp file is deleted.
                string TempFile = "temp" + DateTime.Now.ToString("yyyyMMddHHmmss") + ".tmp";
                // The name carries the date and time to the second. A second file made within the
                // same second gets the same name, and StreamWriter overwrites the earlier file.
                string BankFileName = TbxOutputDir.Text + "/" + "LS_" + DateTime.Now.ToString("yyyyMMdd_HHmmss") + ".dat";
                // Date only; it supplies the creation date of the 000 line and is the base for the
                // payment date in the 001 line.
                DateTime ThisDate = DateTime.Now.Date;

                using (StreamWriter outputFile = new StreamWriter(TempFile))
                {
                    outputFile.WriteLine(RecordType000_Debtorinfo_DataDeliveryStart(ThisDate));
                    outputFile.WriteLine(RecordType001_Creditor(ThisDate));

                    List<Tuple<string, decimal>> CustomerPostList = new List<Tuple<string, decimal>>();
                    
                    // Nets the BelobRV of every ticked item per KontoNr. For example, items of
                    // 500.00 and -200.00 for customer 100 and -150.00 for customer 200 give (100,
                    // 300.00) and (200, -150.00). A BelobRV that does not parse counts as 0.
                    foreach (UltraGridRow thisRow in GridCustomerItems.Rows)
                    {
                        bool make_this_customer;
                        Boolean.TryParse(thisRow.Cells["MakeThisCustomerItem"].Value.ToString(), out make_this_customer);
                        if (make_this_customer)
                        {
                            string CustomerNo = Convert.ToString(thisRow.Cells["KontoNr"].Value);
                            decimal receivable_amount;
                            decimal.TryParse(Convert.ToString(thisRow.Cells["BelobRV"].Value), out receivable_amount);

                            // A Tuple cannot be changed, hence the remove and re-add. The re-added
                            // tuple goes to the end, so items ticked in the order A, B, A list
                            // customer B before customer A in the file.
                            Tuple<string, decimal> PostExists = CustomerPostList.FirstOrDefault(w => w.Item1 == CustomerNo); // Check if the item already exists

                            
                            if (PostExists != null)
                            {
                                decimal customer_amount = PostExists.Item2; // Get the current amount
                                receivable_amount += customer_amount;
                                CustomerPostList.Remove(PostExists); // Remove the existing tuple
                            }

                            // Create a new tuple with the added amount and add it back to the list
                            Tuple<string, decimal> newTuple = Tuple.Create(CustomerNo, receivable_amount);
                            CustomerPostList.Add(newTuple);
                        }
                    }

                    // The disbursement total collects negative nets and is turned positive with
                    // Math.Abs only when passed to the 999 line.
                    decimal ThisAmountCollection = new decimal(0.00);
                    decimal ThisAmountDisbursement = new decimal(0.00);
                    
                    foreach (var thisPost in CustomerPostList)
                    {
                        // A positive net is collected, a negative net is paid out; a net of
                        // exactly zero writes no record and is not counted in the 999 total.
                        if (thisPost.Item2 > 0)
                        {
                            ThisAmountCollection = ThisAmountCollection + thisPost.Item2;
                            outputFile.WriteLine(RecordType580_Collection(thisPost.Item1, thisPost.Item2));
                        }
                        else if (thisPost.Item2 < 0)
                        {
                            ThisAmountDisbursement = ThisAmountDisbursement + thisPost.Item2;
                            outputFile.WriteLine(RecordType585_Disbursement(thisPost.Item1, thisPost.Item2));
                        }
                    }

                    // In the example above, the count is 2, the collection total is 300.00 and the
                    // disbursement total is 150.00.
                    outputFile.WriteLine(RecordType999_Debtorinfo_DataDeliveryEnd(CustomerPostList.Count(w => w.Item2 != 0), Math.Abs(ThisAmountCollection), Math.Abs(ThisAmountDisbursement)));
                }

                // ReadAllText and Write copy the text as written, including the line breaks that
                // WriteLine added.
                string content = File.ReadAllText(TempFile);

                using (StreamWriter sw = new StreamWriter(BankFileName))
                {
                    sw.Write(content);
                }
                // This line is reached only when every earlier step succeeded, so after an
                // exception the temp file stays in the current directory.
                File.Delete(TempFile);

                LandaroMessageBox.Show("Filen til Leverandørservice er blevet oprettet.", "Leverandørservice", MessageBoxButtons.OK, MessageBoxIcon.None);
            }
            catch (Exception ex)
            {
                Landaro.Utilities.Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace(@"/", "_").Replace(" ", "_").Replace(":", ""), "DebitorPayments.cs BtnCreateFile_Click(#FULL)", ex);
            }
        }

        /// <summary>
        /// Toggles the MakeThisCustomer tick of a customer-grid row and styles the cell to match.
        /// The cast to bool throws when the cell holds null or DBNull. With IsInALoop true, the
        /// item grid rebuild and button update are skipped, leaving them to the caller. Always
        /// returns true.
        /// </summary>
        private bool DoubleClickRow(UltraGridRow _thisRow, bool IsInALoop)
        {
            bool WeStillAllowEditing = true;
            if (!_thisRow.IsFilterRow)
            {

                if (!(bool)_thisRow.Cells["MakeThisCustomer"].Value)
                {
                    _thisRow.Cells["MakeThisCustomer"].Value = true;

                    _thisRow.Cells["MakeThisCustomer"].Appearance.StyleResourceName = "GridStatus 3";
                    _thisRow.Refresh();

                    // Ticking a customer resets the item grid's selection and active row to its
                    // first row; this runs before GetCustomerItemList rebinds that grid.
                    GridCustomerItems.Selected.Rows.Clear();
                    GridCustomerItems.ActiveRow = null;
                    if (GridCustomerItems.Rows.Count > 0)
                    {
                        GridCustomerItems.Rows[0].Activate();
                        GridCustomerItems.Rows[0].Selected = true;
                    }
                }
                else
                {
                    _thisRow.Cells["MakeThisCustomer"].Value = false;

                    // A null style name removes the GridStatus 3 highlight set when the row was
                    // ticked.
                    _thisRow.Cells["MakeThisCustomer"].Appearance.StyleResourceName = null;
                    _thisRow.Refresh();
                }

                // Runs before GetCustomerItemList reads the ticks back from the customer grid's
                // rows.
                GridCustomers.PerformAction(UltraGridAction.AcceptChanges);
                if (!IsInALoop)
                {
                    GetCustomerItemList();
                    CreateFileBtn_Status();
                }
            }
            return WeStillAllowEditing;
        }

        /// <summary>
        /// Toggles the item tick of one item-grid row. Unlike DoubleClickRow it never rebinds a
        /// grid; it only updates BtnCreateFile. Always returns true.
        /// </summary>
        private bool DoubleClickLineRow(UltraGridRow _thisRow)
        {
            bool WeStillAllowEditing = true;
            if (!_thisRow.IsFilterRow)
            {

                // Unlike above, an empty item checkbox cell counts as unticked.
                if (!true.Equals(_thisRow.Cells["MakeThisCustomerItem"].Value))
                {
                    _thisRow.Cells["MakeThisCustomerItem"].Value = true;

                    _thisRow.Cells["MakeThisCustomerItem"].Appearance.StyleResourceName = "GridStatus 3";
                    _thisRow.Refresh();

                    // After ticking, the selection moves to the first item row, so the active row
                    // no longer points at the row just ticked.
                    GridCustomerItems.Selected.Rows.Clear();
                    GridCustomerItems.ActiveRow = null;
                    if (GridCustomerItems.Rows.Count > 0)
                    {
                        GridCustomerItems.Rows[0].Activate();
                        GridCustomerItems.Rows[0].Selected = true;
                    }
                }
                else
                {
                    _thisRow.Cells["MakeThisCustomerItem"].Value = false;

                    _thisRow.Cells["MakeThisCustomerItem"].Appearance.StyleResourceName = null;
                    _thisRow.Refresh();
                }

                // Runs before CreateFileBtn_Status reads the ticks of every item row.
                GridCustomerItems.PerformAction(UltraGridAction.AcceptChanges);

                CreateFileBtn_Status();
            }
            return WeStillAllowEditing;
        }

        /// <summary>
        /// Enables BtnCreateFile while at least one item row is ticked. The button starts disabled
        /// and the loop returns at the first ticked row, so an empty grid leaves it disabled.
        /// </summary>
        private void CreateFileBtn_Status()
        {
            BtnCreateFile.Enabled = false;
            foreach (UltraGridRow thisRow in GridCustomerItems.Rows)
            {
                bool make_this_customer;
                Boolean.TryParse(Convert.ToString(thisRow.Cells["MakeThisCustomerItem"].Value), out make_this_customer);
                if (make_this_customer)
                {
                    BtnCreateFile.Enabled = true;
                    return;
                }
            }
        }

        /// <summary>
        /// Opens the folder picker at the current output folder and stores the choice with a
        /// trailing backslash; Cancel leaves the text as it was.
        /// </summary>
        private void BtnOutputDir_Click(object sender, EventArgs e)
        {
            FolderBrowserDialog dlg = new FolderBrowserDialog();
            dlg.RootFolder = Environment.SpecialFolder.Desktop;
            dlg.Description = "Angiv sti og navn på export fil";
            dlg.SelectedPath = TbxOutputDir.Text;
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                TbxOutputDir.Text = dlg.SelectedPath + "\\";
            }
        }

        /// <summary>
        /// Stores the output folder, period and journal choices under an ini section named per
        /// active company, so each company keeps its own values. Dates are written as
        /// day-month-year with a four-digit year. Any exception is discarded without a message.
        /// </summary>
        private void BtnSaveSettings_Click(object sender, EventArgs e)
        {
            try
            {
                DateTime FraDato = dtpFromDate.DateTime;
                DateTime TilDato = dtpToDate.DateTime;

                Ini.IniWriteValue("SettingLandaroBank" + GlobalVar.ActiveId.ToString(), "ExportDir", TbxOutputDir.Text);
                Ini.IniWriteValue("SettingLandaroBank" + GlobalVar.ActiveId.ToString(), "PeriodStart", FraDato.ToString("dd-MM-yyyy"));
                // Code reading this value back has to use the key spelled PeriodeEnd exactly as
                // written here.
                Ini.IniWriteValue("SettingLandaroBank" + GlobalVar.ActiveId.ToString(), "PeriodeEnd", TilDato.ToString("dd-MM-yyyy"));

                Ini.IniWriteValue("SettingLandaroBank" + GlobalVar.ActiveId.ToString(), "FinanceJournal", Convert.ToString(CbJournals.Value));
                Ini.IniWriteValue("SettingLandaroBank" + GlobalVar.ActiveId.ToString(), "FinanceJournalAccount", Convert.ToString(CbJournalAccount.Value));
            }
            catch { }
        }

        /// <summary>
        /// Sets up the bank-format dropdown. Every column is disabled, hidden and unsortable, then
        /// only Description is shown, captioned Bank and sorted ascending, with the column headers
        /// turned off. A null description is shown as a single space.
        /// </summary>
        private void CbFileFormat_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            int visible_position_column = 0;

            CbFileFormat.DisplayLayout.Override.RowSelectors = DefaultableBoolean.True;
            CbFileFormat.DisplayLayout.Override.RowSelectorHeaderAppearance.ThemedElementAlpha = Alpha.Transparent;

            var b = e.Layout.Bands[0];

            for (int i = 0; i <= b.Columns.Count - 1; i++)
            {
                b.Columns[i].CellActivation = Activation.Disabled;
                b.Columns[i].Hidden = true;

                GridFilter.Apply_to_column(b.Columns[i]);
                b.Columns[i].SortIndicator = SortIndicator.Disabled;
            }

            visible_position_column++;

            #region Description
            b.Columns["Description"].Header.Caption = "Bank";
            b.Columns["Description"].Width = 170;
            b.Columns["Description"].Header.VisiblePosition = visible_position_column;
            b.Columns["Description"].Hidden = false;
            b.Columns["Description"].CellAppearance.TextHAlign = HAlign.Left;
            b.Columns["Description"].Nullable = Infragistics.Win.UltraWinGrid.Nullable.EmptyString;
            b.Columns["Description"].NullText = " ";
            b.Columns["Description"].SortIndicator = SortIndicator.Ascending;
            #endregion

            e.Layout.Override.SelectTypeRow = SelectType.Single;
            e.Layout.Override.CellClickAction = CellClickAction.EditAndSelectText;
            e.Layout.Bands[0].ColHeadersVisible = false;
        }

        //                           RecordType000_Debtorinfo_DataDeliveryStart (Indbetalingskort)
        //                                          DebitorinfoStart
        // Positions 1-3                NS-Transaktionskode = 000
        // 4-8                          Leverandørspecifik kode =  5 positioner til fri afbenyttelse hos leverandøren 
        // 9-23                         Aftalenr = ‭000000000000000‬
        // 24-30                        Filler = 7 mellemrum
        // 31-36                        Filler = 6 mellemrum
        // 37-38                        Dataformat = 40
        // 39-40                        Oprettelsesdato: År = '2-cifret år, fx. 22, 23'
        // 41-42                        Oprettelsesdato: Måned = '2-cifret måned, fx. 09, 12'
        // 43-44                        Oprettelsesdato: Dato = '2-cifret dato, fx. 16, 20'
        // 45                           Regnskabsafslutning = Mellemrum    (ikke relevant)
        // 46-49                        Filler = 4 mellemrum   (are reserved)
        // 50-51                        Status = _ _  (kun for TEST = TE)
        // 52-54                        Valuta = DAN
        // 55-63                        Filler = 9 mellemrum   (are reserved)
        // 64-71                        Leverandørens CVR-nr.
        // 72-72                        Identifikation: Niveau = X
        // 73-80                        Filler = 8 mellemrum   (are reserved)
        private string RecordType000_Debtorinfo_DataDeliveryStart(DateTime ThisDateTime)
        {
            // Joins fixed pieces with today's date and the company CVR number; the pieces add up
            // to an 80-character line.
            string RecordType = "000";   //Position 1-3
            string CreditorNo = "00000";   // Leverandørens 5 pos leverandørkode
            string PayAgreement = "000000000000000"; //Indbetalingsaftalenr. Positsion 9-23
            string Filler01 = "       ";     //Filler 7 Mellemrum   Positions 24-30
            string Filler02 = "      ";       //Filler 6 Mellemrum   Positions 31-36
            string DataDeliveryType = "40";  //Dataformat fast værdi = '40'  Positions 37-38
            // yy, MM and dd give two digits each, so a file made on the 7th of March reads yy0307
            // in this part.
            string Year = ThisDateTime.ToString("yy");     //Oprettelsesdato: År = '2-cifret år, fx. 22, 23'  Positions 39-40
            string Month = ThisDateTime.ToString("MM");    //Oprettelsesdato: Måned = '2-cifret måned, fx. 09, 12'  Positions 41-42
            string Day = ThisDateTime.ToString("dd");      //Oprettelsesdato: Dato = '2-cifret dato, fx. 16, 20'  Positions 43-44
            string Filler03 = " ";        //Filler = 1 mellemrum   Positions 45
            string Filler04 = "    ";     //Filler = 4 mellemrum   Positions 46-49
            string FillerTest = " ";     //Filler = 1 mellemrum   (teststatusværdi=TE)
            string Valuta = "DAN";       //Valutakode = 'DAN'
            string Filler05 = "         ";  //Filler = 9 mellemrum
            // Substring(0, 8) takes the first eight characters of the CVR number and throws when
            // there are fewer, which stops file creation through the catch in BtnCreateFile_Click.
            string CompanyCVRNo = Landaro.Functions.InMemoryLists.CompanyInfo().CvrNr.Substring(0, 8);  //Leverandørens CVR nummer
            string IdentificationLevel = "X"; //Identifikationsniveau = 'X'
            string Filler06 = "         ";  //Filler = 9 mellemrum

            return RecordType + CreditorNo + PayAgreement + Filler01 + Filler02 + DataDeliveryType + Year + Month + Day + Filler03 + Filler04 + FillerTest + Valuta + Filler05 + CompanyCVRNo + IdentificationLevel + Filler06;
        }

        /// <summary>
        /// Builds the 001 line from the creditor code, zero agreement digits, the payment date as
        /// yyMMdd, and zero and space fillers, which add up to 80 characters.
        /// </summary>
        private string RecordType001_Creditor(DateTime ThisDateTime)
        {
            // The payment day is the 15th when the file is made before the 15th, otherwise the day
            // after today, moving into the next month when today is the last day of a month.
            int LsBetalingsDato = 15;
            // Examples: a file made on the 3rd pays on the 15th of the same month, one made on the
            // 20th pays on the 21st, and one made on the 31st of December pays on 01 January, with
            // the year digits taken from the new year.
            DateTime PayDate = ThisDateTime;
            if (ThisDateTime.Day >= 15)
            {
                PayDate = ThisDateTime.AddDays(1);
                LsBetalingsDato = PayDate.Day;
            }

            string RecordType = "001";   //Position 1-3
            // Takes the first five characters of the sales setting and throws if it is shorter.
            // Every record builder except 000 makes the same call; the 000 line writes 00000
            // instead.
            string CreditorNo = Landaro.Parameters.sales_settings.ls_payment_creditor_no.Substring(0, 5);   // Leverandørens 5 pos leverandørkode
            string PayAgreement = "000000000000000"; //Indbetalingsaftalenr. Positsion 9-23
            string Year = PayDate.ToString("yy");     //Oprettelsesdato: År = '2-cifret år, fx. 22, 23'  Positions 24-25
            string Month = PayDate.ToString("MM");    //Oprettelsesdato: Måned = '2-cifret måned, fx. 09, 12'  Positions 26-27
            // PadLeft only matters for single-digit values, such as the 1st after a month
            // change.
            string Day = LsBetalingsDato.ToString().PadLeft(2, '0');       //Betalingsdato: Dato = '2-cifret dato, fx. 15, 20'  Positions 28-29
            string Filler04 = "00000000000000";     //Filler = 14 nuller   Positions 30-43
            string Filler05 = "                                     ";  //Filler = 37 mellemrum   Positions 44-80

            return RecordType + CreditorNo + PayAgreement + Year + Month + Day + Filler04 + Filler05;
        }

        //                                          CancellationOfMandate_Cancellation of direct debit mandat (Indbetalingskort)
        //                                          540
        // Positions 1-3                NS-Transaktionskode = 540
        // 4-8                          Leverandørspecifik kode =  5 positioner til fri afbenyttelse hos leverandøren 
        // 9-23                         Debitors nr.
        // 24-56                       Filler = 33 nuller
        // 57-80                         Filler = 24 mellemrum
        private string RecordType540_CancellationOfMandate(string ThisCustomerNo)
        {
            string RecordType = "540";   //Position 1-3
            string CreditorNo = Landaro.Parameters.sales_settings.ls_payment_creditor_no.Substring(0, 5);   // Leverandørens 5 pos leverandørkode
            // Right-aligned in 15 spaces, so customer 1234 becomes eleven spaces then 1234.
            // PadLeft never shortens, so a number longer than 15 characters makes the line longer
            // than 80.
            string CustomerNo = ThisCustomerNo.PadLeft(15, ' '); //DebitorNo Positsion 9-23
            string Filler01 = "000000000000000000000000000000000";  //Filler 33 nuller   Positions 24-56
            string Filler02 = "                        ";  //Filler 24 Mellemrum   Positions 57-80
            return RecordType + CreditorNo + CustomerNo + Filler01 + Filler02;
        }

        //                                          Collection (Indbetalingskort)
        //                                          580
        // Positions 1-3                NS-Transaktionskode = 580
        // 4-8                          Leverandørspecifik kode =  5 positioner til fri afbenyttelse hos leverandøren 
        // 9-23                         Debitors nr.
        // 24-45                        Filler = 22 nuller
        // 46-56                        Beløb
        // 57-80                         Filler = 24 mellemrum
        // OBS! 11 pos total beløb skal i tilfælde af indbetalinger være medsendt. Da der i f.eks. Landaro ikke eksisterer et samlet totalbeløb er dette tillagt det sidste record (Record 999) med et 13 pos værdi.
        // Hvis det mod forventning viser sig at der er 11 pos der skal medsendes, skal værdien i feltet 53-55 sættes til 538900000000.
        private string RecordType580_Collection(string ThisCustomerNo, decimal ThisAmount)
        {
            // Builds one collection line for a customer with a positive net; the pieces add up to
            // 80 characters when the customer number fits in 15.
            string RecordType = "580";   //Position 1-3
            string CreditorNo = Landaro.Parameters.sales_settings.ls_payment_creditor_no.Substring(0, 5);   // Leverandørens 5 pos leverandørkode
            string CustomerNo = ThisCustomerNo.PadLeft(15, ' ');
            string Filler01 = "0000000000000000000000";  //Filler 22 nuller   Positions 24-45
            // The amount is rounded to two decimals, scaled to hundredths and written as 11
            // digits: 1234.567 becomes 1234.57, then 123457, then 00000123457. Math.Round on a
            // decimal rounds halves to even, so 10.125 gives 10.12. Convert.ToInt32 throws above
            // 21,474,836.47.
            string AmountOrder = Convert.ToString(Math.Abs(Convert.ToInt32(Math.Round(ThisAmount, 2) * 100))).PadLeft(11, '0');
            string Filler02 = "                        ";  //Filler 24 Mellemrum   Positions 57-80
            return RecordType + CreditorNo + CustomerNo + Filler01 + AmountOrder + Filler02;
        }

        /// <summary>
        /// Builds one disbursement line with the same layout and amount handling as the 580 line;
        /// only the record code differs.
        /// </summary>
        private string RecordType585_Disbursement(string ThisCustomerNo, decimal ThisAmount)
        {
            string RecordType = "585";   //Position 1-3
            string CreditorNo = Landaro.Parameters.sales_settings.ls_payment_creditor_no.Substring(0, 5);   // Leverandørens 5 pos leverandørkode
            string CustomerNo = ThisCustomerNo.PadLeft(15, ' ');
            string Filler01 = "0000000000000000000000";  //Filler 22 nuller   Positions 24-45
            // Math.Abs drops the sign, so a net of -150.00 is written as 00000015000.
            string AmountOrder = Convert.ToString(Math.Abs(Convert.ToInt32(Math.Round(ThisAmount, 2) * 100))).PadLeft(11, '0');
            // Like the 580 line, the 585 line ends in 24 spaces for positions 57-80.
            string Filler02 = "                        ";  //Filler 24 Mellemrum   Positions 57-80
            return RecordType + CreditorNo + CustomerNo + Filler01 + AmountOrder + Filler02;
        }

        //                                          ChangeToMandate   (Indbetalingskort)
        //                                          595
        // Positions 1-3                NS-Transaktionskode = 595
        // 4-8                          Leverandørspecifik kode =  5 positioner til fri afbenyttelse hos leverandøren 
        // 9-23                         Debitors nr.
        // 24-28                        Filler = 5 nuller
        // 29-43                        Debitors nr. - Hvis oplysninger om debitors nr. på det nye Indbetalingskort ikke er opgivet,
        //                              skal de resterende positioner udfyldes med nulstil.

        private string RecordType595_ChangeToMandate(string ThisCustomerNo, string ThisNewCustomerNo)
        {
            string RecordType = "595";   //Position 1-3
            string CreditorNo = Landaro.Parameters.sales_settings.ls_payment_creditor_no.Substring(0, 5);   // Leverandørens 5 pos leverandørkode
            // The old customer number is padded with spaces and the new one with zeros, so new
            // number 42 becomes thirteen zeros then 42. The pieces add up to 80 characters when
            // both numbers fit in 15.
            string CustomerNo = ThisCustomerNo.PadLeft(15, ' ');  //DebitorNo Positsion 9-23
            string Filler01 = "00000";      //Filler 5 nuller    Positions 24-28
            string NewCustomerNo = ThisNewCustomerNo.PadLeft(15, '0');
            string Filler02 = "                                     ";  //Filler 37 Mellemrum    Positions 44-80
            return RecordType + CreditorNo + CustomerNo + Filler01 + NewCustomerNo + Filler02;
        }

        //                                          DebitorinfoSlut  (Indbetalingskort)
        //                                          999
        // Positions 1-3                NS-Transaktionskode = 999
        // 4-8                          Leverandørspecifik kode =  5 positioner til fri afbenyttelse hos leverandøren 
        // 9-23                         Filler = 15 mellemrum eller nuller (999999999999999=nuller ‭000000000000000‬=mellemrum)
        // 24-30                        Antal debitorer i filen
        private string RecordType999_Debtorinfo_DataDeliveryEnd(int ThisNumberOfDebtors, decimal ThisAmountCollection, decimal ThisAmountDisbursement)
        {
            // Builds the end line: 15 nines, the customer count and the two totals, 80 characters
            // in all.
            string RecordType = "999";   //Position 1-3
            string CreditorNo = Landaro.Parameters.sales_settings.ls_payment_creditor_no.Substring(0, 5);   // Leverandørens 5 pos leverandørkode
            string Filler01 = "999999999999999";   //Filler 15 tegn   Positions 9-23
            // The count is the number of distinct customers in the file, zero-padded to 7 digits.
            // Customers whose net amount was exactly zero get no 580 or 585 line and are not
            // counted.
            string NumberOfDebitors = Convert.ToString(ThisNumberOfDebtors).PadLeft(7, '0');     //Antal debitorer i filen Positions 24-30
            // Rounded and scaled like the 580 amount, but held in a 64-bit integer and padded to
            // 13 digits, so 300.00 becomes 0000000030000.
            string AmountCollection = Convert.ToString(Convert.ToInt64(Math.Round(ThisAmountCollection, 2) * 100)).PadLeft(13, '0'); //Total beløb summeret af alle 580 records inden for filen
            string AmountDisbursement = Convert.ToString(Convert.ToInt64(Math.Round(ThisAmountDisbursement, 2) * 100)).PadLeft(13, '0');    //Total beløb summeret af alle 585 records inden for filen
            string Filler02 = "                        ";  //Filler 24 Mellemrum
            return RecordType + CreditorNo + Filler01 + NumberOfDebitors + AmountCollection + AmountDisbursement + Filler02;
        }

        /// <summary>
        /// Splits a fixed-width 002 line into named text fields. A running offset starts at 0 and
        /// adds each width in turn, so SystemID is characters 0-1 and RecordType is 2-4; the widths
        /// total 128. A null line throws at Length.
        /// </summary>
        private Type002_PaymentInformationStart RecordType002_PaymentInformationStart(string LineString)
        {
            Dictionary<string, int> Splitlst = new Dictionary<string, int>();
            Splitlst.Add("SystemID", 2);   // 2
            Splitlst.Add("RecordType", 3);   // 3
            Splitlst.Add("DataSupplierNo", 8);   // 8
            Splitlst.Add("Filler01", 3);   // 3
            Splitlst.Add("DataDeliveryType", 4);   // 4
            Splitlst.Add("Filler02", 25);   // 25
            Splitlst.Add("FillerTest", 4);   // 4
            Splitlst.Add("Date", 6);   // 6
            Splitlst.Add("Filler03", 73);   // 73
            
            int currentPosition = 0;
            var data = new Dictionary<string, string>();

            // A field that would run past the end of the line is stored as an empty string instead
            // of throwing. For example, a 60-character line fills every field through Date at
            // offsets 49-54 and leaves Filler03 empty, since Filler03 would need 128 characters.
            foreach (var item in Splitlst)
            {
                if (LineString.Length < currentPosition + item.Value)
                {
                    data[item.Key] = "";
                }
                else
                {
                    data[item.Key] = LineString.Substring(currentPosition, item.Value);
                    currentPosition += item.Value;
                }
            }

            // Every field is copied as raw text with its padding; nothing is trimmed or parsed
            // into a number here.
            var result = new Type002_PaymentInformationStart()
            {
                SystemID = data["SystemID"],
                RecordType = data["RecordType"],
                DataSupplierNo = data["DataSupplierNo"],
                Filler01 = data["Filler01"],
                DataDeliveryType = data["DataDeliveryType"],
                Filler02 = data["Filler02"],
                FillerTest = data["FillerTest"],
                Date = data["Date"],
                Filler03 = data["Filler03"],
            };
            return result;
        }

        /// <summary>
        /// Splits a 042 completed-payments line in the same way; the widths total 148. A line too
        /// short for a field stores that field as an empty string, and the amounts stay as text.
        /// </summary>
        private Type042_CompletedPayments_0500 RecordType042CompletedPayments(string LineString)
        {
            Dictionary<string, int> Splitlst = new Dictionary<string, int>();
            Splitlst.Add("SystemID", 2);   // 2
            Splitlst.Add("RecordType", 3);   // 3
            Splitlst.Add("Filler01", 3);   // 3
            Splitlst.Add("CreditorNo", 5);   // 5
            Splitlst.Add("TransactionCode", 4);   // 4
            Splitlst.Add("TaskNo", 8);   // 8
            Splitlst.Add("Filler02", 15);   // 15
            // Offsets from 0: Sign01 at 40, Amount01 at 41-53, Sign02 at 54, Amount02 at 55-67,
            // Sign03 at 68, Amount03 at 69-81, RegistrationNo at 82-85, Account at 86-95 and
            // Filler03 at 96-147.
            Splitlst.Add("Sign01", 1);   // 1
            Splitlst.Add("Amount01", 13);   // 13
            Splitlst.Add("Sign02", 1);   // 1
            Splitlst.Add("Amount02", 13);   // 13
            Splitlst.Add("Sign03", 1);   // 1
            Splitlst.Add("Amount03", 13);   // 13
            Splitlst.Add("RegistrationNo", 4);   // 4
            Splitlst.Add("Account", 10);   // 10
            Splitlst.Add("Filler03", 52);   // 52

            int currentPosition = 0;
            var data = new Dictionary<string, string>();

            foreach (var item in Splitlst)
            {
                if (LineString.Length < currentPosition + item.Value)
                {
                    data[item.Key] = "";
                }
                else
                {
                    data[item.Key] = LineString.Substring(currentPosition, item.Value);
                    currentPosition += item.Value;
                }
            }

            // The one-character sign fields and the 13-character amounts are passed on as raw
            // text; nothing here checks or combines them into numbers.
            var result = new Type042_CompletedPayments_0500()
            {
                SystemID = data["SystemID"],
                RecordType = data["RecordType"],
                Filler01 = data["Filler01"],
                CreditorNo = data["CreditorNo"],
                TransactionCode = data["TransactionCode"],
                TaskNo = data["TaskNo"],
                Filler02 = data["Filler02"],
                Sign01 = data["Sign01"],
                Amount01 = data["Amount01"],
                Sign02 = data["Sign02"],
                Amount02 = data["Amount02"],
                Sign03 = data["Sign03"],
                Amount03 = data["Amount03"],
                RegistrationNo = data["RegistrationNo"],
                Account = data["Account"],
                Filler03 = data["Filler03"],
            };
            return result;
        }
    }
}
