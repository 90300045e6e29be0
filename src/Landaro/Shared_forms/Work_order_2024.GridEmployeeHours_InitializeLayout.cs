/*
 * Sets up and fills the employee hours grid, and handles several other events on the work order
 * form. InitializeLayout first hides every column the data source supplies. It then shows fourteen
 * columns in a fixed order, some bound and some added without data. InitializeRow fills those
 * unbound cells for each row from the row's own values, the time entry type list and the current
 * work order header. The three Leave handlers copy one header field into the matching temporary
 * order line and save it. The other handlers browse for the document folder, pick a contact
 * address and dispose the form's components.
 */
#pragma warning disable 168

using System;
using System.Linq;
using System.Data;
using System.Windows.Forms;
using Landaro.Utilities;
using Infragistics.Win.UltraWinGrid;
using System.Data.Entity;
using Landaro.Utilities.EF;
using Landaro.DAL;
using Infragistics.Win;
using Landaro.Functions;
using RoundingFunctions;

#pragma warning restore 168
namespace Landaro.Shared_forms
{
    public partial class Work_order_2024 : Form
    {
        /// <summary>
        /// Runs when the grid builds its layout. Steps run in order: first hide and style every
        /// column, then reveal each wanted column with the next visible position, then hand the
        /// band to the shared default and override helpers. Columns added here carry no data until
        /// GridEmployeeHours_InitializeRow writes their values for each row.
        /// </summary>
        private void GridEmployeeHours_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            // The counter goes up by one before each shown column, so "registered" gets position 1
            // and "quantity" ends at 14; inserting a column means adding one more increment at its
            // place.
            int column_visible_pos = 0;
            UltraGridBand band = e.Layout.Bands[0];
            #region Hidden columns
            // Counts only the columns that exist at this point, which are the ones from the data
            // source; the unbound columns added below are not hidden or header-styled by this
            // loop.
            for (int col_ = 0; col_ <= band.Columns.Count - 1; col_++)
            {
                band.Columns[col_].Hidden = true;
                GridFilter.set_header_style(band.Columns[col_]);
            }
            #endregion
            #region Show columns
            column_visible_pos += 1;
            // "registered" comes from the data source, so it is only re-captioned and revealed;
            // indexing by key needs that column to exist in the bound data.
            band.Columns["registered"].Header.Caption = "B";
            band.Columns["registered"].Width = 50;
            band.Columns["registered"].ColumnChooserCaption = "Bogført";
            band.Columns["registered"].Header.VisiblePosition = column_visible_pos;
            band.Columns["registered"].Hidden = false;
            band.Columns["registered"].CellAppearance.TextHAlign = HAlign.Center;

            column_visible_pos += 1;
            // An unbound display column; NoEdit keeps its derived value from being typed over, and
            // the cell is filled from start_datetime in InitializeRow.
            band.Columns.Add("DayText");
            band.Columns["DayText"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.Default;
            band.Columns["DayText"].CellDisplayStyle = Infragistics.Win.UltraWinGrid.CellDisplayStyle.FormattedText;
            band.Columns["DayText"].DataType = typeof(string);
            band.Columns["DayText"].Hidden = false;
            band.Columns["DayText"].Header.VisiblePosition = column_visible_pos;
            band.Columns["DayText"].Header.Caption = "Ugedag";
            band.Columns["DayText"].Width = 80;
            band.Columns["DayText"].CellAppearance.TextHAlign = HAlign.Center;
            band.Columns["DayText"].CellActivation = Activation.NoEdit;

            column_visible_pos += 1;
            band.Columns.Add("DatoStart");
            band.Columns["DatoStart"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.Default;
            band.Columns["DatoStart"].CellDisplayStyle = Infragistics.Win.UltraWinGrid.CellDisplayStyle.FormattedText;
            // Typed as DateTime because InitializeRow stores the parsed start_datetime here, not a
            // formatted string.
            band.Columns["DatoStart"].DataType = typeof(DateTime);
            band.Columns["DatoStart"].Hidden = false;
            band.Columns["DatoStart"].Header.VisiblePosition = column_visible_pos;
            band.Columns["DatoStart"].Header.Caption = "Dato";
            band.Columns["DatoStart"].Width = 60;
            band.Columns["DatoStart"].CellAppearance.TextHAlign = HAlign.Left;
            band.Columns["DatoStart"].CellActivation = Activation.NoEdit;

            column_visible_pos += 1;
            // Typed as string because InitializeRow stores the week number as text.
            band.Columns.Add("WeekNo");
            band.Columns["WeekNo"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.Default;
            band.Columns["WeekNo"].CellDisplayStyle = Infragistics.Win.UltraWinGrid.CellDisplayStyle.FormattedText;
            band.Columns["WeekNo"].DataType = typeof(string);
            band.Columns["WeekNo"].Hidden = false;
            band.Columns["WeekNo"].Header.VisiblePosition = column_visible_pos;
            band.Columns["WeekNo"].Header.Caption = "Uge nr.";
            band.Columns["WeekNo"].Width = 60;
            band.Columns["WeekNo"].CellAppearance.TextHAlign = HAlign.Center;
            band.Columns["WeekNo"].CellActivation = Activation.NoEdit;

            column_visible_pos += 1;
            // Receives the description of the line_invoiceType enum value, set in InitializeRow.
            band.Columns.Add("PType");
            band.Columns["PType"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.Default;
            band.Columns["PType"].CellDisplayStyle = Infragistics.Win.UltraWinGrid.CellDisplayStyle.FormattedText;
            band.Columns["PType"].DataType = typeof(string);
            band.Columns["PType"].Hidden = false;
            band.Columns["PType"].Header.VisiblePosition = column_visible_pos;
            band.Columns["PType"].Header.Caption = "Type";
            band.Columns["PType"].Width = 60;
            band.Columns["PType"].CellAppearance.TextHAlign = HAlign.Left;
            band.Columns["PType"].CellActivation = Activation.NoEdit;

            column_visible_pos += 1;
            // Receives the name looked up in list_time_entry by time_entry_types_id, or an empty
            // string when there is no match.
            band.Columns.Add("TimeEntryType");
            band.Columns["TimeEntryType"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.Default;
            band.Columns["TimeEntryType"].CellDisplayStyle = Infragistics.Win.UltraWinGrid.CellDisplayStyle.FormattedText;
            band.Columns["TimeEntryType"].DataType = typeof(string);
            band.Columns["TimeEntryType"].Hidden = false;
            band.Columns["TimeEntryType"].Header.VisiblePosition = column_visible_pos;
            band.Columns["TimeEntryType"].Header.Caption = "Timetype";
            band.Columns["TimeEntryType"].Width = 60;
            band.Columns["TimeEntryType"].CellAppearance.TextHAlign = HAlign.Left;
            band.Columns["TimeEntryType"].CellActivation = Activation.NoEdit;

            column_visible_pos += 1;
            // Only filled for Produktion rows with a work order id while a header is loaded; other
            // rows leave it empty.
            band.Columns.Add("PStatus");
            band.Columns["PStatus"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.Default;
            band.Columns["PStatus"].CellDisplayStyle = Infragistics.Win.UltraWinGrid.CellDisplayStyle.FormattedText;
            band.Columns["PStatus"].DataType = typeof(string);
            band.Columns["PStatus"].Hidden = false;
            band.Columns["PStatus"].Header.VisiblePosition = column_visible_pos;
            band.Columns["PStatus"].Header.Caption = "Status";
            band.Columns["PStatus"].Width = 60;
            band.Columns["PStatus"].CellAppearance.TextHAlign = HAlign.Left;
            band.Columns["PStatus"].CellActivation = Activation.NoEdit;

            column_visible_pos += 1;
            // Like PStatus, this holds header text (BilagsNr and OpgBeskrivelse) and is only set
            // on Produktion rows.
            band.Columns.Add("PName");
            band.Columns["PName"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.Default;
            band.Columns["PName"].CellDisplayStyle = Infragistics.Win.UltraWinGrid.CellDisplayStyle.FormattedText;
            band.Columns["PName"].DataType = typeof(string);
            band.Columns["PName"].Hidden = false;
            band.Columns["PName"].Header.VisiblePosition = column_visible_pos;
            band.Columns["PName"].Header.Caption = "Arbejdsordre/Salgsordre";
            band.Columns["PName"].Width = 150;
            band.Columns["PName"].CellAppearance.TextHAlign = HAlign.Left;
            band.Columns["PName"].CellActivation = Activation.NoEdit;

            column_visible_pos += 1;
            band.Columns.Add("KName");
            band.Columns["KName"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.Default;
            band.Columns["KName"].CellDisplayStyle = Infragistics.Win.UltraWinGrid.CellDisplayStyle.FormattedText;
            band.Columns["KName"].DataType = typeof(string);
            band.Columns["KName"].Hidden = false;
            band.Columns["KName"].Header.VisiblePosition = column_visible_pos;
            band.Columns["KName"].Header.Caption = "Kunde";
            band.Columns["KName"].Width = 150;
            band.Columns["KName"].CellAppearance.TextHAlign = HAlign.Left;
            band.Columns["KName"].CellActivation = Activation.NoEdit;

            column_visible_pos += 1;
            // Bound column; unlike the unbound ones it keeps its default activation, so it stays
            // editable unless the default helper changes that.
            band.Columns["descriptionMore"].Header.Caption = "Beskrivelse";
            band.Columns["descriptionMore"].Width = 150;
            band.Columns["descriptionMore"].Header.VisiblePosition = column_visible_pos;
            band.Columns["descriptionMore"].Hidden = false;
            band.Columns["descriptionMore"].CellAppearance.TextHAlign = HAlign.Left;

            column_visible_pos += 1;
            band.Columns["internal_note"].Header.Caption = "Intern beskrivelse";
            band.Columns["internal_note"].Width = 150;
            band.Columns["internal_note"].Header.VisiblePosition = column_visible_pos;
            band.Columns["internal_note"].Hidden = false;
            band.Columns["internal_note"].CellAppearance.TextHAlign = HAlign.Left;

            column_visible_pos += 1;
            band.Columns["start_datetime"].Header.Caption = "Start";
            band.Columns["start_datetime"].Width = 70;
            band.Columns["start_datetime"].Header.VisiblePosition = column_visible_pos;
            band.Columns["start_datetime"].Hidden = false;
            // HH:mm shows only the time of day, so 08:00 on any date looks the same here; the date
            // itself is shown through DatoStart.
            band.Columns["start_datetime"].Format = @"HH:mm";
            // Sets the ascending sort indicator on the start time column.
            band.Columns["start_datetime"].SortIndicator = SortIndicator.Ascending;
            band.Columns["start_datetime"].CellAppearance.TextHAlign = HAlign.Center;

            column_visible_pos += 1;
            band.Columns["end_datetime"].Header.Caption = "Stop";
            band.Columns["end_datetime"].Width = 70;
            band.Columns["end_datetime"].Header.VisiblePosition = column_visible_pos;
            band.Columns["end_datetime"].Hidden = false;
            band.Columns["end_datetime"].Format = @"HH:mm";
            band.Columns["end_datetime"].CellAppearance.TextHAlign = HAlign.Center;

            column_visible_pos += 1;
            band.Columns["quantity"].Header.Caption = "Tid i decimal";
            band.Columns["quantity"].Width = 70;
            band.Columns["quantity"].Header.VisiblePosition = column_visible_pos;
            band.Columns["quantity"].Hidden = false;
            // Shows two decimals with group separators, for example 7.5 hours as 7.50 with the
            // current culture's decimal sign.
            band.Columns["quantity"].Format = @"#,##0.00";
            band.Columns["quantity"].CellAppearance.TextHAlign = HAlign.Center;
            #endregion

            //Default columns edit style
            string[] except ={ "registered", "DayText", "DatoStart", "WeekNo", "PType", "TimeEntryType", "PStatus", "PName", "KName", "descriptionMore",
                                 "internal_note", "start_datetime", "end_datetime", "quantity" };
            // The two arrays are the same except that "internal_note" is in except but not in
            // not_hidden; keep both lists in step when a shown column is added or removed.
            string[] not_hidden ={ "registered", "DayText", "DatoStart", "WeekNo", "PType", "TimeEntryType", "PStatus", "PName", "KName", "descriptionMore",
                                     "start_datetime", "end_datetime", "quantity"};
            // Called last, after the custom captions, widths and positions are set, with both
            // lists passed along.
            ultragrid.set_grid_column_default_settings(band, except, not_hidden);
            // Applies the shared override settings to the whole GridEmployeeHours control rather
            // than to one band.
            ultragrid.set_grid_override_settings(GridEmployeeHours);
        }

        /// <summary>
        /// Runs for each row and fills the unbound columns. The default style is set first and then
        /// overridden for Produktion rows and for day names containing "ø", so that order must be
        /// kept. DayText must be set before its "ø" check, or ToString would run on an empty cell.
        /// </summary>
        private void GridEmployeeHours_InitializeRow(object sender, InitializeRowEventArgs e)
        {
            // A null or non-numeric id parses to 0, which skips the lookup and leaves the type
            // name empty.
            Int32.TryParse(Convert.ToString(e.Row.Cells["time_entry_types_id"].Value), out int time_entry_types_id);

            string TimeEntryTypeName = "";
            if (time_entry_types_id > 0)
            {
                // Matches on id in the in-memory list_time_entry; an id with no entry also gives
                // an empty name.
                var type = list_time_entry.Where(w => w.id == time_entry_types_id)
                          .FirstOrDefault();
                if (type != null)
                {
                    TimeEntryTypeName = type.name;
                }                
            }            
            e.Row.Cells["TimeEntryType"].Value = TimeEntryTypeName;

            // Base style for every row, so rows that are not Produktion still get a defined look.
            e.Row.Appearance.StyleResourceName = "GridStatus 1";
            e.Row.Cells["PType"].Appearance.StyleResourceName = "GridStatus 1";
            e.Row.Cells["DayText"].Appearance.StyleResourceName = "GridStatus 1";

            // If the value cannot be parsed, start_datetime stays DateTime.MinValue, and date,
            // week and day name are then derived from that value.
            DateTime.TryParse(Convert.ToString(e.Row.Cells["start_datetime"].Value), out DateTime start_datetime);
            e.Row.Cells["DatoStart"].Value = start_datetime;
            // Convert.ToDateTime on a DateTime returns the same value; the week number is stored
            // as text to match the column's string type.
            int weeks = ToolLib.DatesClass.WeekNum(Convert.ToDateTime(start_datetime));
            e.Row.Cells["WeekNo"].Value = weeks.ToString();
            // The direct cast needs the cell to hold a boxed int; a null or DBNull value would
            // make it throw instead of falling back.
            MedarbejderInvoceLineTypes EnumTypes = (MedarbejderInvoceLineTypes)(int)e.Row.Cells["line_invoiceType"].Value;
            e.Row.Cells["PType"].Value = EnumTypes.GetDescription();
            e.Row.Cells["DayText"].Value = ToolLib.DatesClass.GetDayNameThisDateDanish(start_datetime);
            //Line info
            Int32.TryParse(Convert.ToString(e.Row.Cells["work_order_id"].Value), out int ts_parent_no);
            Int32.TryParse(Convert.ToString(e.Row.Cells["hvd_id"].Value), out int Log_hvd_id);

            // Produktion lines get the "GridStatus 4" styles. With a nonzero work order id and a
            // loaded header, they also get the name, status and customer of CurrentWo_TmpHeader,
            // so every such row shows the same header's values.
            if ((int)e.Row.Cells["line_invoiceType"].Value == (int)MedarbejderInvoceLineTypes.Produktion)
            {
                e.Row.Appearance.StyleResourceName = "GridStatus 4 Light";
                e.Row.Cells["DayText"].Appearance.StyleResourceName = "GridStatus 4 Light";
                e.Row.Cells["PType"].Appearance.StyleResourceName = "GridStatus 4";
                if (ts_parent_no != 0)
                {
                    Int32.TryParse(Convert.ToString(e.Row.Cells["hvd_company"].Value), out int Log_hvd_company);
                    if (CurrentWo_TmpHeader != null)
                    {
                        // PName is built as BilagsNr, then " - ", then the task description; KName
                        // below is built the same way from customer name and number.
                        e.Row.Cells["PName"].Value = CurrentWo_TmpHeader.BilagsNr.ToString() + " - " + CurrentWo_TmpHeader.OpgBeskrivelse; ;
                        OpgaveStatusTypes EnumType = OpgaveStatusTypes.Arbejdsseddel;
                        // OpgStatus goes through a string to int.Parse, so it must hold a numeric
                        // value or this throws; the Arbejdsseddel initial value is always
                        // overwritten.
                        EnumType = (OpgaveStatusTypes)int.Parse(Convert.ToString(CurrentWo_TmpHeader.OpgStatus));
                        e.Row.Cells["PStatus"].Value = EnumType.GetDescription();
                        e.Row.Cells["KName"].Value = CurrentWo_TmpHeader.FakKundeNavn + " - " + CurrentWo_TmpHeader.FakKundeNr;
                    }
                }
            }

            // Checks the day name text set at the top of this method for the letter "ø" and gives
            // matching cells the GridStatus 5 style.
            if (e.Row.Cells["DayText"].Value.ToString().Contains("ø"))
            {
                e.Row.Cells["DayText"].Appearance.StyleResourceName = "GridStatus 5";
            }

            // Unboxes straight to bool, so the cell must hold a real bool; registered rows get a
            // black cell background.
            if ((bool)e.Row.Cells["registered"].Value)
            {
                e.Row.Cells["registered"].Appearance.BackColor = System.Drawing.Color.Black;
            }
        }

        /// <summary>
        /// Opens the folder dialog at the deepest folder of the current text that still exists. On
        /// OK it writes the chosen folder with a trailing backslash, then lets CheckIfFolderChanged
        /// replace it when its result differs.
        /// </summary>
        private void BtnChangeDocPath_Click(object sender, EventArgs e)
        {
            string path = TbxDocFolderPath.Text;
            // Trims the typed path back to an existing folder so the dialog opens at a valid
            // starting point.
            path = Document_tools.GetLastExistingFolderPath(path);

            FolderBrowserDialog fbd = new FolderBrowserDialog();
            fbd.RootFolder = Environment.SpecialFolder.Desktop;
            fbd.Description = "Angiv sti og navn på export fil";
            fbd.SelectedPath = path;

            if (fbd.ShowDialog() == DialogResult.OK)
            {
                // Adds a trailing separator, so choosing C:\Docs stores C:\Docs\; this runs before
                // CheckIfFolderChanged, whose result is compared with the new text.
                TbxDocFolderPath.Text = fbd.SelectedPath + @"\";
                string FolderCheck = CheckIfFolderChanged();
                if (FolderCheck != TbxDocFolderPath.Text)
                {
                    TbxDocFolderPath.Text = FolderCheck;
                }
            }
            // Releases the dialog after both OK and cancel.
            fbd.Dispose();
        }

        /// <summary>
        /// Calls FolderControlReadOnlyStatus when the pointer enters the button; the message it
        /// returns through the ref argument is not used here.
        /// </summary>
        private void BtnChangeDocPath_MouseEnter(object sender, EventArgs e)
        {
            string ResultMsg = "";
            FolderControlReadOnlyStatus(ref ResultMsg);
        }

        /// <summary>
        /// Same call as for the change-path button, so both folder buttons get the same status
        /// update on hover.
        /// </summary>
        private void BtnOpenDocFolder_MouseEnter(object sender, EventArgs e)
        {
            string ResultMsg = "";
            FolderControlReadOnlyStatus(ref ResultMsg);
        }

        /// <summary>
        /// Runs only when the current order has a parent (ParentNo above 0). It finds the parent's
        /// type 4 line in the active company whose VareNr equals this order's BilagsNr. It copies
        /// the description into that line, saves, then calls SaveWorkOrderContext; if no line is
        /// found, nothing is saved.
        /// </summary>
        private void tbOpgBeskrivelse_Leave(object sender, EventArgs e)
        {
            // CurrentWo_TmpHeader is read directly and must be loaded; a null or non-numeric
            // ParentNo parses to 0 and skips the update.
            int.TryParse(Convert.ToString(CurrentWo_TmpHeader.ParentNo), out int ParentNo);
            if (ParentNo > 0)
            {
                // A new context is opened for each leave event and disposed by the using block, so
                // the change is saved on its own, apart from any other context.
                using (LandaroStdDirectoriesEntities landaroStdDirectoriesEntities = new LandaroStdDirectoriesEntities(EF_Tools.ChangeConnStr("LandaroStdDirectoriesEntities")))
                {
                    // The order number is turned into a string before the query, so LINQ to
                    // Entities compares VareNr against a plain captured value.
                    string WorkOrderNo = Convert.ToString(CurrentWo_TmpHeader.BilagsNr);
                    var work_order_line_tmp = landaroStdDirectoriesEntities.OPGLIN_TMP
                    .Where(w => w.Company == GlobalVar.ActiveId
                    && w.LinieType == 4
                    && w.VareNr == WorkOrderNo
                    && w.BilagsNr == ParentNo)
                    .FirstOrDefault();
                    if (work_order_line_tmp != null)
                    {
                        work_order_line_tmp.description = CurrentWo_TmpHeader.OpgBeskrivelse;
                        // This line's changes are saved before SaveWorkOrderContext runs, and only
                        // when a matching line exists.
                        landaroStdDirectoriesEntities.SaveChanges();

                        SaveWorkOrderContext();
                    }
                }
            }
        }

        /// <summary>
        /// Same lookup and save sequence as for the description, but copies OpgInternTxt into the
        /// line's note field.
        /// </summary>
        private void tbOpgInternTxt_Leave(object sender, EventArgs e)
        {
            // ParentNo of 0 or unparseable means there is no parent line to update.
            int.TryParse(Convert.ToString(CurrentWo_TmpHeader.ParentNo), out int ParentNo);
            if (ParentNo > 0)
            {
                using (LandaroStdDirectoriesEntities landaroStdDirectoriesEntities = new LandaroStdDirectoriesEntities(EF_Tools.ChangeConnStr("LandaroStdDirectoriesEntities")))
                {
                    string WorkOrderNo = Convert.ToString(CurrentWo_TmpHeader.BilagsNr);
                    var work_order_line_tmp = landaroStdDirectoriesEntities.OPGLIN_TMP
                    .Where(w => w.Company == GlobalVar.ActiveId
                    && w.LinieType == 4
                    && w.VareNr == WorkOrderNo
                    && w.BilagsNr == ParentNo)
                    .FirstOrDefault();
                    if (work_order_line_tmp != null)
                    {
                        work_order_line_tmp.note = CurrentWo_TmpHeader.OpgInternTxt;
                        landaroStdDirectoriesEntities.SaveChanges();

                        SaveWorkOrderContext();
                    }
                }
            }
        }

        /// <summary>
        /// Same sequence again, copying LeveringsDato from the header to the parent's line.
        /// </summary>
        private void cbLevDato_Leave(object sender, EventArgs e)
        {
            int.TryParse(Convert.ToString(CurrentWo_TmpHeader.ParentNo), out int ParentNo);
            if (ParentNo > 0)
            {
                using (LandaroStdDirectoriesEntities landaroStdDirectoriesEntities = new LandaroStdDirectoriesEntities(EF_Tools.ChangeConnStr("LandaroStdDirectoriesEntities")))
                {
                    string WorkOrderNo = Convert.ToString(CurrentWo_TmpHeader.BilagsNr);
                    var work_order_line_tmp = landaroStdDirectoriesEntities.OPGLIN_TMP
                    .Where(w => w.Company == GlobalVar.ActiveId
                    && w.LinieType == 4
                    && w.VareNr == WorkOrderNo
                    && w.BilagsNr == ParentNo)
                    .FirstOrDefault();
                    if (work_order_line_tmp != null)
                    {
                        // The header value is copied as it stands, including a null date if the
                        // header holds one.
                        work_order_line_tmp.LeveringsDato = CurrentWo_TmpHeader.LeveringsDato;
                        landaroStdDirectoriesEntities.SaveChanges();

                        SaveWorkOrderContext();
                    }
                }
            }
        }

        /// <summary>
        /// Lets the user pick a debitor address for the invoice customer and copies its name, att,
        /// phone, mobile and email into the contact boxes. RemoveTmpLine(false) and the focus
        /// change run after the connection block on every path.
        /// </summary>
        private void BtnContact_Click(object sender, EventArgs e)
        {
            //Get database connection
            using (db_conn conn = new db_conn(Name))
            {
                // Needs an editable contact box and an active row in Grid_list; otherwise the user
                // gets the message in the else branch and no dialog opens.
                if (TbxContactName.ReadOnly == false && Grid_list.ActiveRow != null)
                {
                    // The picker is opened for CurrentWo_TmpHeader.FakKundeNr with the "debitor"
                    // address type.
                    AddressesForm addr = new AddressesForm(CurrentWo_TmpHeader.FakKundeNr, "debitor", -1);

                    if (addr.ShowDialog() == DialogResult.OK)
                    {
                        if (addr.GridAddresses.ActiveRow != null)
                        {
                            // Reads the chosen address by the picker's addresse_id through the
                            // open connection's adapter, which is why this runs inside the using
                            // block.
                            DataTable dt = db_addresses_func.get_addresse_by_id(addr.GridAddresses.ActiveRow.Cells["addresse_id"].Value.ToString(), "debitor", conn.da);

                            // Boxes are filled only when the lookup returns exactly one row; any
                            // exception while reading the columns is caught and ignored, so some
                            // boxes may already have changed.
                            try
                            {
                                if (dt.Rows.Count == 1)
                                {
                                    TbxContactName.Text = dt.Rows[0]["name"].ToString();
                                    TbxContactAtt.Text = dt.Rows[0]["att"].ToString();
                                    TbxContactPhone.Text = dt.Rows[0]["phone"].ToString();
                                    TbxContactMobile.Text = dt.Rows[0]["mobil"].ToString();
                                    TbxContactEmail.Text = dt.Rows[0]["email"].ToString();
                                }
                            }
                            catch { }
                        }
                        else
                        {
                            LandaroMessageBox.Show("Leveringsadresse fejl. Prøv igen!", "www.vendor.example",
                                       MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                    }
                    // Disposed whether the dialog returned OK or not.
                    addr.Dispose();
                }
                else
                {
                    LandaroMessageBox.Show("Debitor fakturaadresse, skal vælges før leveringsadresse kan vælges!",
                                        "www.vendor.example", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            // Runs after the connection is disposed, whichever branch was taken.
            RemoveTmpLine(false);
            mcTab.Focus();
        }

        /// <summary>
        /// Disposes the designer components container only on an explicit dispose with components
        /// present, then lets the base form release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
