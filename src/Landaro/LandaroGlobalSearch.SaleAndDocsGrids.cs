/*
 * Handlers for three result grids of the global search form: sales documents, stored documents and
 * finance postings. GetDataDoc and GetDataFinance each build a new DataSet and BindingSource, bind
 * them to their grid and show a small wait form while loading. The grids' InitializeLayout and
 * InitializeRow events then shape the columns and fill the computed cells. Double-click handlers
 * open the chosen row: a sales row opens an order or booked-sales child form, and a document row
 * writes its stored bytes to disk and starts the file. The fields _searchText, _bsDocuments and
 * _dsDocuments are shared between the loading and opening steps.
 */
using System;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using Landaro.Functions;
using Landaro.DAL;
using Landaro.Utilities.Loader;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Shared;

namespace Landaro
{
    public partial class LandaroGlobalSearch : Form
    {
        /// <summary>
        /// The handler only acts when exactly one row is selected and an active row exists. The
        /// status is read from the clicked row (e.Row), and the account, name and voucher number
        /// are read from GridSale.ActiveRow. When SalesOrderflow is set, the order form is titled
        /// "Ordre"; otherwise the same form is titled "Faktura".
        /// </summary>
        private void GridSale_DoubleClickRow(object sender, Infragistics.Win.UltraWinGrid.DoubleClickRowEventArgs e)
        {
            // Both branches route on the same status test and open the same two forms. They differ
            // in the window title, and in which failures show a message to the user.
            if (Utilities.LicenseUtils.SalesOrderflow)
            {
                string kontnr = "";
                string kontonavn = "";
                int BilagsNr = 0;

                if (GridSale.ActiveRow != null && GridSale.Selected.Rows.Count == 1)
                {
                    // If the status cell does not parse, TryParse leaves _statusId at 0. Because 0
                    // is not 5, an unreadable status always takes the SalesOrder path.
                    int.TryParse(e.Row.Cells["OrdreStatus_id"].Value.ToString(), out int _statusId);
                    if (_statusId != 5)
                    {
                        // ToString on the cell value requires a non-null Value. DBNull.Value turns
                        // into an empty string here, so an empty account falls through to the
                        // message below.
                        kontnr = GridSale.ActiveRow.Cells["FakKundeNr"].Value.ToString();
                        kontonavn = GridSale.ActiveRow.Cells["FakKundeNavn"].Value.ToString();
                        // An unparsable voucher number becomes 0. The SalesOrder path still opens
                        // in that case, because it checks only the account.
                        int.TryParse(GridSale.ActiveRow.Cells["BilagsNr"].Value.ToString(), out BilagsNr);
                        if (kontnr != "")
                        {
                            // The form is parented to this form's MDI parent, so it opens as a
                            // sibling child window rather than as a child of the search form.
                            Shared_forms.SalesOrder frm = new Shared_forms.SalesOrder(kontnr, BilagsNr)
                            {
                                Text = "Ordre (Salg) [" + kontnr + "] " + kontonavn,
                                MdiParent = this.MdiParent,
                                StartPosition = FormStartPosition.CenterScreen,
                                Top = 0,
                                Left = 0
                            };
                            frm.Show();
                            // The return skips the "cannot be opened" message, which is reached
                            // only when the account number is empty.
                            return;
                        }
                        Utilities.LandaroMessageBox.Show("Den markeret kan ikke åbnes!", "Information", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                    else
                    {
                        kontnr = GridSale.ActiveRow.Cells["FakKundeNr"].Value.ToString();
                        kontonavn = GridSale.ActiveRow.Cells["FakKundeNavn"].Value.ToString();
                        int.TryParse(GridSale.ActiveRow.Cells["BilagsNr"].Value.ToString(), out BilagsNr);

                        // The booked form needs both an account and a positive voucher number. For
                        // example, account "1001" with BilagsNr "abc" gives 0, and the user gets
                        // the message instead of the form.
                        if (kontnr != "" && BilagsNr > 0)
                        {
                            // The start position is Manual, so the Top = 0 and Left = 0 values
                            // place the window at the top-left corner.
                            Shared_forms.Sales.BookedSales frm = new Shared_forms.Sales.BookedSales(kontnr, BilagsNr)
                            {
                                Text = "Bogførte Salgsbilag [" + kontnr + "] " + kontonavn,
                                MdiParent = this.MdiParent,
                                StartPosition = FormStartPosition.Manual,
                                Top = 0,
                                Left = 0
                            };
                            frm.Show();
                            return;
                        }
                        Utilities.LandaroMessageBox.Show("Den markeret kan ikke åbnes!", "Information", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                }
            }
            else
            {
                string kontnr = "";
                string kontonavn = "";
                int BilagsNr = 0;

                if (GridSale.ActiveRow != null && GridSale.Selected.Rows.Count == 1)
                {
                    int.TryParse(e.Row.Cells["OrdreStatus_id"].Value.ToString(), out int _statusId);
                    if (_statusId != 5)
                    {
                        kontnr = GridSale.ActiveRow.Cells["FakKundeNr"].Value.ToString();
                        kontonavn = GridSale.ActiveRow.Cells["FakKundeNavn"].Value.ToString();
                        int.TryParse(GridSale.ActiveRow.Cells["BilagsNr"].Value.ToString(), out BilagsNr);
                        // In this branch, an empty account on a non-5 status shows no message. The
                        // handler just ends.
                        if (kontnr != "")
                        {
                            Shared_forms.SalesOrder frm = new Shared_forms.SalesOrder(kontnr, BilagsNr)
                            {
                                Text = "Faktura (Salg) [" + kontnr + "] " + kontonavn,
                                MdiParent = this.MdiParent,
                                StartPosition = FormStartPosition.CenterScreen,
                                Top = 0,
                                Left = 0
                            };
                            frm.Show();
                            return;
                        }
                    }
                    else
                    {
                        kontnr = GridSale.ActiveRow.Cells["FakKundeNr"].Value.ToString();
                        kontonavn = GridSale.ActiveRow.Cells["FakKundeNavn"].Value.ToString();
                        int.TryParse(GridSale.ActiveRow.Cells["BilagsNr"].Value.ToString(), out BilagsNr);

                        if (kontnr != "" && BilagsNr > 0)
                        {
                            Shared_forms.Sales.BookedSales frm = new Shared_forms.Sales.BookedSales(kontnr, BilagsNr)
                            {
                                Text = "Bogførte Salgsbilag [" + kontnr + "] " + kontonavn,
                                MdiParent = this.MdiParent,
                                StartPosition = FormStartPosition.Manual,
                                Top = 0,
                                Left = 0
                            };
                            frm.Show();
                            return;
                        }
                        Utilities.LandaroMessageBox.Show("Den markeret kan ikke åbnes!", "Information", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                }
                else
                {
                    // This message is shown when there is no active row or when the selection is
                    // not exactly one row.
                    Utilities.LandaroMessageBox.Show("Den markeret ordre/faktura er bogført, og der kan ikke ændres i den!", "Information", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
        }

        /// <summary>
        /// The saved default layout df_grid_display_sales, the grid and the form name are handed to
        /// the shared column chooser helper.
        /// </summary>
        private void GridSale_BeforeColumnChooserDisplayed(object sender, Infragistics.Win.UltraWinGrid.BeforeColumnChooserDisplayedEventArgs e)
        {
            GridColumnChooser.BeforeColumnChooserDisplayed(df_grid_display_sales, GridSale, Name, e, df_grid_display_sales);
        }

        /// <summary>
        /// Sets the selection and active-row style for band 0 after each row activation. It starts
        /// from "GridRowSelected" and copies the BilagsNr cell's style only for rows whose status
        /// is not 5.
        /// </summary>
        private void GridSale_AfterRowActivate(object sender, EventArgs e)
        {
            string strStyle = "GridRowSelected";

            if (GridSale.ActiveRow != null)
            {
                // A negative index is skipped, so such rows keep the default style.
                if (GridSale.ActiveRow.Index >= 0)
                {
                    int.TryParse(GridSale.ActiveRow.Cells["OrdreStatus_id"].Value.ToString(), out int _statusId);
                    if (_statusId != 5)
                    {
                        // The selected row takes on whatever style resource is set on its BilagsNr
                        // cell, so the highlight matches that row's own coloring.
                        strStyle = GridSale.ActiveRow.Cells["BilagsNr"].Appearance.StyleResourceName;
                    }
                }
            }

            // All three appearances get the same style name, so selected, active, and active-cell
            // rendering stay consistent.
            GridSale.DisplayLayout.Bands[0].Override.SelectedRowAppearance.StyleResourceName = strStyle;
            GridSale.DisplayLayout.Bands[0].Override.ActiveRowAppearance.StyleResourceName = strStyle;
            GridSale.DisplayLayout.Bands[0].Override.ActiveRowCellAppearance.StyleResourceName = strStyle;
        }

        /////
        ///// ########### Documents ##########
        /////
        private void GetDataDoc()
        {
            // A new wait form is created on every call. It is disposed in both the success and the
            // failure path, so it is never reused.
            _runWaitForm = new WaitFormSmall();
            _runWaitForm.Show();
            _runWaitForm.SetLoaderText("Landaro Søgning.. [ Dokumenter ]..", 500);

            try
            {
                // A fresh DataSet and BindingSource replace the previous ones.
                // GridDocs_DoubleClickRow reads these same fields, so it always sees the latest
                // search result.
                _dsDocuments = new DataSet();
                _bsDocuments = new BindingSource();
                // The grid is unbound first, so the old binding source is released before the new
                // one is attached.
                GridDocs.DataSource = null;

                using (db_conn dbconn = new db_conn())
                {
                    // The table is requested with the name "DocHistory". The DataMember below and
                    // every Tables["DocHistory"] lookup in GridDocs_DoubleClickRow depend on that
                    // exact name.
                    _dtDocuments = DAL.db_salgsbilag_func.GetAllDocHistoryFAQ_sales(_searchText, "DocHistory", dbconn.da);
                    _dtDocuments = DAL.db_salgsbilag_func.GetAllDocHistoryFAQ_sales(_searchText, "DocHistory", dbconn.da);

                    _dsDocuments.Tables.Add(_dtDocuments);
                    // AcceptChanges marks the loaded rows as unchanged, so later edits to computed
                    // cells are not treated as data loaded from the database.
                    _dsDocuments.AcceptChanges();

                    _bsDocuments.DataSource = _dsDocuments;
                    _bsDocuments.DataMember = "DocHistory";
                    // Binding the grid raises InitializeLayout and InitializeRow. The db_conn is
                    // still open at this point.
                    GridDocs.SetDataBinding(_bsDocuments, "");
                }

                _runWaitForm.SetLoaderText("Indlæsning.. Succesfuldt..  [ 'ok' ]", 200);
                _runWaitForm.CloseWaitForm(200);
                _runWaitForm.Dispose();
            }
            catch (Exception ex)
            {
                _runWaitForm.SetLoaderText("Indlæsning...  [ 'fejl' ]", 200);
                _runWaitForm.CloseWaitForm(200);
                _runWaitForm.Dispose();
                // The log entry name is built from the current time, with slashes and spaces
                // turned into underscores and colons removed, so it contains no path separators.
                Utilities.Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "LandaroGlobalSearch.cs GetDataDoc", ex);
                Utilities.LandaroMessageBox.Show("Error: " + ex.Message);
            }
        }

        /// <summary>
        /// Hides every column, then shows a fixed set in a fixed order. nextVisiblePosition is
        /// incremented before each column, so Images gets position 1, c_date 2, KontoLink 3, the
        /// three text columns 4 to 6, DocTextLong 7, DocTextShort 8 and DocHistory_Id 9.
        /// </summary>
        private void GridDocs_InitializeLayout(object sender, Infragistics.Win.UltraWinGrid.InitializeLayoutEventArgs e)
        {
            int nextVisiblePosition = 0;
            UltraGridBand band = GridDocs.DisplayLayout.Bands[0];

            for (int i = 0; i <= band.Columns.Count - 1; i++)
            {
                band.Columns[i].Hidden = true;
            }

            nextVisiblePosition++;
            // The unbound columns are added only if they are missing. Each GetDataDoc rebinds the
            // grid and can raise this event again, and adding a key that already exists would
            // fail.
            if (!band.Columns.Exists("Images"))
                band.Columns.Add("Images");
            band.Columns["Images"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.Image;
            // Setting the data type to Bitmap with the Image style lets InitializeRow put image
            // objects straight into the cell.
            band.Columns["Images"].DataType = typeof(System.Drawing.Bitmap);
            band.Columns["Images"].Hidden = false;
            band.Columns["Images"].Header.Caption = "fil type";
            band.Columns["Images"].Header.VisiblePosition = nextVisiblePosition;
            band.Columns["Images"].Width = 50;
            band.Columns["Images"].CellAppearance.ImageHAlign = Infragistics.Win.HAlign.Center;
            band.Columns["Images"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.AllowEdit;
            band.Columns["Images"].ExcludeFromColumnChooser = Infragistics.Win.UltraWinGrid.ExcludeFromColumnChooser.True;

            nextVisiblePosition++;
            // Bound columns such as c_date are accessed without an Exists check, so the DocHistory
            // table must contain them, or the indexer fails.
            band.Columns["c_date"].Width = 75;
            band.Columns["c_date"].Header.VisiblePosition = nextVisiblePosition;
            band.Columns["c_date"].Hidden = false;
            band.Columns["c_date"].Header.Caption = "Dato";
            band.Columns["c_date"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;

            nextVisiblePosition++;
            band.Columns["KontoLink"].Width = 75;
            band.Columns["KontoLink"].Header.VisiblePosition = nextVisiblePosition;
            band.Columns["KontoLink"].Hidden = false;
            band.Columns["KontoLink"].Header.Caption = "Debitornr.";
            band.Columns["KontoLink"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;

            nextVisiblePosition++;
            if (!band.Columns.Exists("TxtFromModule"))
                band.Columns.Add("TxtFromModule");
            band.Columns["TxtFromModule"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.EditButton;
            band.Columns["TxtFromModule"].CellDisplayStyle = Infragistics.Win.UltraWinGrid.CellDisplayStyle.FormattedText;
            band.Columns["TxtFromModule"].DataType = typeof(System.String);
            band.Columns["TxtFromModule"].Hidden = false;
            band.Columns["TxtFromModule"].Header.VisiblePosition = nextVisiblePosition;
            band.Columns["TxtFromModule"].Header.Caption = "HvdModul";
            band.Columns["TxtFromModule"].Width = 75;
            band.Columns["TxtFromModule"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
            band.Columns["TxtFromModule"].CellActivation = Activation.AllowEdit;

            nextVisiblePosition++;
            if (!band.Columns.Exists("TxtFromSubModule"))
                band.Columns.Add("TxtFromSubModule");
            band.Columns["TxtFromSubModule"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.EditButton;
            band.Columns["TxtFromSubModule"].CellDisplayStyle = Infragistics.Win.UltraWinGrid.CellDisplayStyle.FormattedText;
            band.Columns["TxtFromSubModule"].DataType = typeof(System.String);
            band.Columns["TxtFromSubModule"].Hidden = false;
            band.Columns["TxtFromSubModule"].Header.VisiblePosition = nextVisiblePosition;
            band.Columns["TxtFromSubModule"].Header.Caption = "SubModul";
            band.Columns["TxtFromSubModule"].Width = 75;
            band.Columns["TxtFromSubModule"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
            band.Columns["TxtFromSubModule"].CellActivation = Activation.AllowEdit;

            nextVisiblePosition++;
            if (!band.Columns.Exists("TxtDocType"))
                band.Columns.Add("TxtDocType");
            band.Columns["TxtDocType"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.EditButton;
            band.Columns["TxtDocType"].CellDisplayStyle = Infragistics.Win.UltraWinGrid.CellDisplayStyle.FormattedText;
            band.Columns["TxtDocType"].DataType = typeof(System.String);
            band.Columns["TxtDocType"].Hidden = false;
            band.Columns["TxtDocType"].Header.VisiblePosition = nextVisiblePosition;
            band.Columns["TxtDocType"].Header.Caption = "DocType";
            band.Columns["TxtDocType"].Width = 75;
            band.Columns["TxtDocType"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
            band.Columns["TxtDocType"].CellActivation = Activation.AllowEdit;

            nextVisiblePosition++;
            band.Columns["DocTextLong"].Width = 150;
            band.Columns["DocTextLong"].Header.VisiblePosition = nextVisiblePosition;
            band.Columns["DocTextLong"].Hidden = false;
            band.Columns["DocTextLong"].Header.Caption = "Lang beskrivelse";
            band.Columns["DocTextLong"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;

            nextVisiblePosition++;
            band.Columns["DocTextShort"].Width = 200;
            band.Columns["DocTextShort"].Header.VisiblePosition = nextVisiblePosition;
            band.Columns["DocTextShort"].Hidden = false;
            band.Columns["DocTextShort"].Header.Caption = "Kort beskrivelse";
            band.Columns["DocTextShort"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;

            nextVisiblePosition++;
            band.Columns["DocHistory_Id"].Width = 75;
            band.Columns["DocHistory_Id"].Header.VisiblePosition = nextVisiblePosition;
            band.Columns["DocHistory_Id"].Hidden = false;
            band.Columns["DocHistory_Id"].Header.Caption = "Historie id";
            band.Columns["DocHistory_Id"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;

            // The override settings are applied before the layout is captured. The captured
            // df_grid_display_doc is therefore the default that the column chooser handler later
            // receives, and sel_displaylayout then applies the layout stored under this form's
            // name.
            Functions.ultragrid.set_grid_override_settings(GridDocs, true, true, true, true);
            df_grid_display_doc = Functions.ultragrid.get_displaylayout(GridDocs);
            Functions.ultragrid.sel_displaylayout(GridDocs, Name);
        }

        /// <summary>
        /// Fills the three text columns and the icon column for each row as it is bound. The work
        /// is split into two independent try blocks, so a failure in the first still lets the icon
        /// be set.
        /// </summary>
        private void GridDocs_InitializeRow(object sender, Infragistics.Win.UltraWinGrid.InitializeRowEventArgs e)
        {
            try
            {
                Utilities.DocumentFromModule moduleId = 0;
                Utilities.DocumentFromSubModule subSubModuleId = 0;

                // An empty DocType leaves TxtDocType untouched. A value that is not numeric makes
                // int.Parse throw, and the catch then also skips the module captions for that row.
                if (e.Row.Cells["DocType"].Value.ToString() != "")
                {
                    Utilities.DocHistoryDocTypes DocType = 0;
                    // The stored integer is cast to the enum without a range check. GetDescription
                    // receives whatever value results.
                    DocType = (Utilities.DocHistoryDocTypes)int.Parse(e.Row.Cells["DocType"].Value.ToString());
                    e.Row.Cells["TxtDocType"].Value = Utilities.SystemEnums.GetDescription(DocType);
                }

                moduleId = 0;
                subSubModuleId = 0;

                // The module comes from the form-level _documentFromModule field, and the
                // submodule is always Salgsbilag. Every row therefore shows the same two captions,
                // whatever its content.
                moduleId = _documentFromModule;
                subSubModuleId = Utilities.DocumentFromSubModule.Salgsbilag;

                e.Row.Cells["TxtFromModule"].Value = Utilities.SystemEnums.GetDescription(moduleId);
                e.Row.Cells["TxtFromSubModule"].Value = Utilities.SystemEnums.GetDescription(subSubModuleId);
            }
            catch (Exception ex)
            {
                Utilities.Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "LandaroGlobalSearch.cs gridDocuments_InitializeRow (#FromModule)", ex);
            }

            try
            {
                // fileType is fixed to "pdf", so every row gets img_pdf. The other cases are
                // reached only if fileType is taken from the row.
                string fileType = "pdf";

                switch (fileType.ToLower())
                {
                    case "doc":
                    case "docx":
                        e.Row.Cells["Images"].Value = img_word;
                        break;
                    case "xls":
                    case "xlsx":
                    case "xlsm":
                        e.Row.Cells["Images"].Value = img_excel;
                        break;
                    case "pdf":
                        e.Row.Cells["Images"].Value = img_pdf;
                        break;
                    case "ppt":
                    case "pptx":
                        e.Row.Cells["Images"].Value = img_powerpoint;
                        break;
                    case "eml":
                    case "msg":
                        e.Row.Cells["Images"].Value = img_email;
                        break;
                    case "txt":
                        e.Row.Cells["Images"].Value = img_txt;
                        break;
                    case "html":
                    case "htm":
                        e.Row.Cells["Images"].Value = img_html;
                        break;
                    case "xml":
                        e.Row.Cells["Images"].Value = img_xml;
                        break;
                    case "bmp":
                    case "jpg":
                    case "jpeg":
                    case "gif":
                    case "png":
                        e.Row.Cells["Images"].Value = img_images;
                        break;
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Writes the current document's stored bytes to a file under the application folder and
        /// starts it. If there is no current item or active row, the handler reports whether the
        /// list is empty or just has no selection.
        /// </summary>
        private void GridDocs_DoubleClickRow(object sender, Infragistics.Win.UltraWinGrid.DoubleClickRowEventArgs e)
        {
            if (_bsDocuments.Current != null && GridDocs.ActiveRow != null)
            {
                try
                {
                    // The row is taken from the binding source's current item and mapped back to
                    // its index in the DocHistory table. This keeps the lookup correct when the
                    // grid is sorted or filtered differently from the table.
                    DataRow row = ((DataRowView)_bsDocuments.Current).Row;
                    int currentRow = _dsDocuments.Tables["DocHistory"].Rows.IndexOf(row);
                    int curentPos = _bsDocuments.Position;

                    string path1 = AppDomain.CurrentDomain.BaseDirectory;
                    // The target folder is BaseDirectory + Doc\<ActiveId>\Documents\.
                    // BaseDirectory normally ends with a separator, which is why no separator is
                    // added before Doc.
                    string path = path1 + @"Doc\" + Utilities.GlobalVar.ActiveId + @"\Documents\";
                    // The file name is the user id, an underscore, DocTextShort and ".pdf", with
                    // spaces and invalid file-name characters replaced by underscores. For
                    // example, user 7 and "Faktura A/B" give "7_Faktura_A_B.pdf".
                    string fileName = Utilities.GlobalVar._CurrentUserId + "_" + _dsDocuments.Tables["DocHistory"].Rows[currentRow]["DocTextShort"] + ".pdf";
                    fileName = fileName.Replace(" ", "_");
                    foreach (char c in Path.GetInvalidFileNameChars())
                        fileName = fileName.Replace(c, '_');

                    // Rows without FileData are reported to the user, and nothing is written.
                    if (_dsDocuments.Tables["DocHistory"].Rows[currentRow]["FileData"] != DBNull.Value)
                    {
                        if (!System.IO.Directory.Exists(path))
                            System.IO.Directory.CreateDirectory(path);

                        // The cast assumes FileData holds a byte array. Any other type throws, and
                        // the outer catch shows the error.
                        byte[] bytes = (byte[])_dsDocuments.Tables["DocHistory"].Rows[currentRow]["FileData"];
                        int ID = 0;
                        int.TryParse(_dsDocuments.Tables["DocHistory"].Rows[currentRow]["Id"].ToString(), out ID);

                        // The file is started only when ByteArrayToFile reports success. A file
                        // with the same name from an earlier open is written over.
                        if (ByteArrayToFile(path + fileName, bytes))
                        {
                            ProcessStartInfo startInfo = new ProcessStartInfo();
                            startInfo.FileName = path + fileName;
                            startInfo.CreateNoWindow = false;
                            try
                            {
                                DateTime bt = File.GetLastWriteTime(path + fileName);
                                DateTime at;
                                at = new DateTime();
                                bool _break = true;
                                using (Process process = Process.Start(startInfo))
                                {
                                    // The name always ends in ".pdf", so this check is true and
                                    // the process is not waited on. The handler returns right
                                    // after starting the viewer.
                                    if (!fileName.ToLower().Contains(".pdf"))
                                    {
                                        // Process.Start can return null when no new process is
                                        // created, so the wait is guarded.
                                        if (process != null)
                                        {
                                            process.WaitForExit();
                                            int exitCode = process.ExitCode;

                                            at = File.GetLastWriteTime(path + fileName);
                                        }
                                    }
                                }
                            }
                            catch (Exception ex)
                            {
                                Utilities.Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "Document.cs ultraToolbarsManager1_ToolClick (#editopen)", ex);
                            }
                        }
                    }
                    else
                        Utilities.LandaroMessageBox.Show("Dokument er ikke gemt, og kan derfor ikke vises!", "Information", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                catch (Exception ex)
                {
                    Utilities.LandaroMessageBox.Show("Error: " + ex.Message);
                }
            }
            else
            {
                // Count distinguishes an empty result from a missing selection when the
                // double-click finds no current document.
                if (_bsDocuments.Count == 0)
                    Utilities.LandaroMessageBox.Show("Der er ikke oprettet nogen dokumenter");
                else
                    Utilities.LandaroMessageBox.Show("Der er ikke valgt noget dokument");
            }
        }

        private void GridDocs_BeforeColumnChooserDisplayed(object sender, Infragistics.Win.UltraWinGrid.BeforeColumnChooserDisplayedEventArgs e)
        {
            // Passes the layout captured in GridDocs_InitializeLayout to the shared column chooser
            // helper.
            GridColumnChooser.BeforeColumnChooserDisplayed(df_grid_display_doc, GridDocs, Name, e, df_grid_display_doc);
        }

        /////
        ///// ########### #Finance ######### ######### ######### ######### ###
        /////
        private void GetDataFinance()
        {
            // Follows the same wait-form, DataSet and BindingSource pattern as GetDataDoc. This
            // one calls DBFinansposterFunc directly, without opening a db_conn here.
            _runWaitForm = new WaitFormSmall();
            _runWaitForm.Show();
            _runWaitForm.SetLoaderText("Landaro Søgning.. [ Finans ]..", 500);

            try
            {
                _dsSearchFinance = new DataSet();
                _bsSearchFinance = new BindingSource();
                GridFinance.DataSource = null;

                // On an empty search the query still runs, and the result is then cleared. Clear
                // removes the rows but keeps the columns, so the grid binds to an empty table with
                // its full schema.
                if (_searchText == "")
                {
                    _dtSearchFinance = DBFinansposterFunc.GetAllFinPosterFAQ(_searchText, "Finansposter");
                    _dtSearchFinance.Clear();
                }
                else
                {
                    _dtSearchFinance = DBFinansposterFunc.GetAllFinPosterFAQ(_searchText, "Finansposter");
                }

                // The table name "Finansposter" must match the DataMember set on the binding
                // source below.
                _dsSearchFinance.Tables.Add(_dtSearchFinance);
                _dsSearchFinance.AcceptChanges();

                _bsSearchFinance.DataSource = _dsSearchFinance;
                _bsSearchFinance.DataMember = "Finansposter";
                GridFinance.SetDataBinding(_bsSearchFinance, "");

                _runWaitForm.SetLoaderText("Indlæsning.. Succesfuldt..  [ 'ok' ]", 200);
                _runWaitForm.CloseWaitForm(200);
                _runWaitForm.Dispose();
            }
            catch (Exception ex)
            {
                _runWaitForm.SetLoaderText("Indlæsning...  [ 'fejl' ]", 200);
                _runWaitForm.CloseWaitForm(200);
                _runWaitForm.Dispose();
                // The log entry name is built from the timestamp in the same way as in GetDataDoc.
                Utilities.Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "LandaroGlobalSearch.cs GetDataFinance", ex);
                Utilities.LandaroMessageBox.Show("Error: " + ex.Message);
            }
        }
    }
}
