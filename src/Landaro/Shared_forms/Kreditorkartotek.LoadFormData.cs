/*
 * Event handlers for the creditor card form's postings grid (gridPoster), its right-click menu and
 * its notes grid (grid_notes), plus LoadFormData, which fills the form's lookup combos. A
 * right-click on a posting sets the text and visibility of the context menu items. The
 * change-due-date and note handlers then act on that posting: each reads bs_Poster.Current, finds
 * the matching Krepost row for GlobalVar.ActiveId through a short-lived
 * LandaroStdDirectoriesEntities context, and saves. Notes rows are saved through DbFunctionsAll
 * after each row update. LoadFormData binds enum, in-memory and database lookup tables only when
 * asked to, and always ends by calling LoadFormDataRefresh.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

using Landaro.Functions;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinEditors;
using System.Data.SqlClient;

using Landaro.Parameters;
using Landaro.Utilities;
using Landaro.Utilities.Helpers;
using Landaro.DAL;
using Landaro.Utilities.Enities;
using Landaro.Utilities.EF;
using static Landaro.Utilities.Enities.creditor_transactions;
using Landaro.Functions.procedures;
using Landaro.Functions.prompt;
using StartConsole;
using ToolLib;
using FastReport;
using static Landaro.DAL.DataTableService;
using GlobalCacheAll;
using MessageBoxLandaro_popup = Landaro.Utilities.MessageBoxLandaro_popup;

namespace Landaro.Shared_forms
{
    public partial class Kreditorkartotek : Form
    {
        private void gridPoster_BeforeColumnChooserDisplayed(object sender, BeforeColumnChooserDisplayedEventArgs e)
        {
            // Passes both grid display objects and the form Name so the shared chooser can work
            // out which postings columns it offers.
            GridColumnChooser.BeforeColumnChooserDisplayed(grid_display_poster, gridPoster, Name, e, df_grid_display_poster);
        }
        private void gridPoster_AfterRowActivate(object sender, EventArgs e)
        {
            // Each time a posting becomes active, CheckContainDocument runs again so the document
            // state follows the current row.
            CheckContainDocument();

        }

        private void gridPoster_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            // Hit-tests the mouse position before the button check, so the column and row under
            // the pointer are known for the right-click logic below.
            Infragistics.Win.UIElement oElement = gridPoster.DisplayLayout.UIElement.ElementFromPoint(e.Location);
            UltraGridColumn oColumn = (UltraGridColumn)oElement.GetContext(typeof(UltraGridColumn));
            UltraGridRow oRow = oElement.GetContext(typeof(UltraGridRow)) as UltraGridRow;
            var xx = e.Button;

            // Only a right-click adjusts the context menu; other buttons leave the grid's normal
            // handling alone.
            if (e.Button != System.Windows.Forms.MouseButtons.Right)
                return;

            if (oRow != null && oRow.IsDataRow == true)
            {
                // Select/activate the row where the right click occurred
                oRow.Selected = true;
                // A disabled row can still be selected but is not made active, so ActiveRow may
                // stay on an earlier row.
                if (oRow.Activation != Infragistics.Win.UltraWinGrid.Activation.Disabled)
                    oRow.Activated = true;

                if (gridPoster.ActiveRow != null)
                {
                    // This branch only sets open_annex; change_pay_date keeps whatever visibility
                    // it already had.
                    contextMenuStrip1.Items["open_annex"].Visible = true;

                    string _ValType = Convert.ToString(gridPoster.ActiveRow.Cells["BilagsType"].Value);

                    // BilagsType picks the menu text: "K" opens a cash journal, "L" opens an
                    // invoice, and any other value, including empty, hides the item.
                    switch (_ValType)
                    {
                        case "K":
                            contextMenuStrip1.Items["open_annex"].Text = "Åben kassekladde";
                            break;
                        case "L":
                            contextMenuStrip1.Items["open_annex"].Text = "Åbne faktura";
                            break;
                        default: //"B"
                            contextMenuStrip1.Items["open_annex"].Visible = false;
                            break;
                    }


                }

            }
            else
            {
                // A right-click outside a data row, such as on a header or empty space, hides both
                // posting-specific menu items.
                contextMenuStrip1.Items["change_pay_date"].Visible = false;
                contextMenuStrip1.Items["open_annex"].Visible = false;
            }
        }

        private void change_pay_date_Click(object sender, EventArgs e)
        {
            // The numeric value 1 is cast to book_exchange_diff_type and handed to the due-date
            // prompt.
            book_exchange_diff_type bookingType = (book_exchange_diff_type)1;

            if (gridPoster.ActiveRow != null)
            {
                try
                {
                    string _ValType = gridPoster.ActiveRow.Cells["BilagsType"].Value.ToString();
                    int _doc_type = 0;
                    // If TryParse fails, _doc_type becomes 0; the value is read but not used
                    // below.
                    Int32.TryParse(gridPoster.ActiveRow.Cells["doc_type"].Value.ToString(), out _doc_type);
                    bool _closed = true;
                    // Boolean.TryParse writes false when it fails, so a Closed cell that does not
                    // parse counts as open despite the starting value true.
                    Boolean.TryParse(gridPoster.ActiveRow.Cells["Closed"].Value.ToString(), out _closed);

                    int _id = 0;
                    Int32.TryParse(gridPoster.ActiveRow.Cells["id"].Value.ToString(), out _id);

                    DateTime _new_pay_date = DateTime.Today;
                    // DateTime.TryParse writes DateTime.MinValue when it fails, so the Today
                    // default only holds when the parse succeeds.
                    DateTime.TryParse(gridPoster.ActiveRow.Cells["Forfaldsdato"].Value.ToString(), out _new_pay_date);

                    // Only open postings with a positive id can change their due date; for
                    // example, Closed "True" or id 0 leads to the refusal message.
                    if (!_closed && _id > 0)
                    {
                        Prompt_pay_date_changed _pay = new Prompt_pay_date_changed(bookingType);
                        // Both date pickers start at the posting's current due date; only
                        // cb_pay_date_to is read back as the new date.
                        _pay.cb_pay_date_now.Value = _new_pay_date;
                        _pay.cb_pay_date_to.Value = _new_pay_date;


                        if (_pay.ShowDialog() == DialogResult.OK)
                        {

                            bool _status = true;
                            DateTime _pay_change_now = DateTime.Now;
                            int _User_id = GlobalVar._CurrentUserId;
                            DateTime _pay_change_to_date = _pay.cb_pay_date_to.DateTime;
                            string _pay_change_note = _pay.tb_pay_change_note.Value.ToString();

                            // The database lookup uses the bound CreditorTransaction's id, not the
                            // id cell parsed above; the two agree only while the grid and binding
                            // source point to the same row.
                            CreditorTransaction drv = (CreditorTransaction)bs_Poster.Current;

                            bool bSaveIsOK = true;
                            using (LandaroStdDirectoriesEntities database = new LandaroStdDirectoriesEntities(EF_Tools.ChangeConnStr("LandaroStdDirectoriesEntities")))
                            {
                                try
                                {
                                    // Filtering on GlobalVar.ActiveId as well keeps the update
                                    // inside the active company even if ids repeat across
                                    // companies.
                                    Krepost dr = database.Krepost.Where(w => w.Company == GlobalVar.ActiveId && w.id == drv.id).FirstOrDefault();

                                    if (dr != null)
                                    {
                                        // The change is stored with an audit trail: flag,
                                        // timestamp, user id and note are written together with
                                        // the new Forfaldsdato in one SaveChanges.
                                        dr.pay_date_changed = _status;
                                        dr.pay_date_changed_date = _pay_change_now;
                                        dr.pay_date_changed_by = _User_id;
                                        dr.pay_date_changed_note = _pay_change_note;
                                        dr.Forfaldsdato = _pay_change_to_date;
                                        database.SaveChanges();
                                        bSaveIsOK = true;
                                    }
                                    else
                                    {
                                        bSaveIsOK = false;
                                    }
                                }
                                catch
                                {
                                    // Any exception while loading or saving only sets the failure
                                    // flag, so the user sees the generic "IKKE ændret" alert
                                    // without details.
                                    bSaveIsOK = false;
                                }
                            }
                            if (bSaveIsOK)
                            {
                                MessageBoxLandaro_popup.Show(ultraDesktopAlert1,"Ændre forfaldsdato", "Forfaldsdato er ændret!", "ÆndreForfaldsdato", "KreditorKartotek", new Size(300, 200));
                                // After a successful save the grid is reloaded so the new due date
                                // and flags appear.
                                refresh_grid(true, false);
                            }

                            else
                            {
                                MessageBoxLandaro_popup.Show(ultraDesktopAlert1, "Ændre forfaldsdato", "Forfaldsdato er IKKE ændret!", "ÆndreForfaldsdato", "KreditorKartotek", new Size(300, 200));
                            }

                        }
                        // The prompt is disposed after either outcome, but only on this path; the
                        // refusal branch never creates one.
                        _pay.Dispose();
                    }
                    else
                    {
                        MessageBoxLandaro_popup.Show(ultraDesktopAlert1, "Ændre forfaldsdato", "Forfaldsdato kan ikke ændre på denne post!" + Environment.NewLine + "Post skal være Faktura eller Kreditonota og åben",
                            "ÆndreForfaldsdato", "KreditorKartotek", new Size(300, 200));
                    }
                }
                catch (Exception _err)
                {
                    // Covers errors outside the database block, such as a null cell Value whose
                    // ToString throws.
                    LandaroMessageBox.Show("Forfaldsdato er IKKE ændret!" + "\n" + "Følgende fejl beskrivelse" + "\n" + _err.Message,
                                               "Information!", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
        }

        private void open_annex_Click(object sender, EventArgs e)
        {
            if (gridPoster.ActiveRow != null)
            {
                // Uses the same BilagsType codes as the context menu; rows of any other type do
                // nothing here.
                string _ValType = Convert.ToString(gridPoster.ActiveRow.Cells["BilagsType"].Value);
                switch (_ValType)
                {
                    case "K":
                        // The cash journal is found by the posting's unique_guid and opens as a
                        // child of this form's MDI parent at the top-left corner.
                        BookedFinans bf = new BookedFinans(gridPoster.ActiveRow.Cells["unique_guid"].Value.ToString());
                        bf.Text = "Bogført kassekladde";
                        bf.MdiParent = this.MdiParent;
                        bf.StartPosition = FormStartPosition.Manual;
                        bf.Top = 0;
                        bf.Left = 0;
                        bf.Show();
                        break;
                    case "L":
                        string _suppliers_no = gridPoster.ActiveRow.Cells["KontoNr"].Value.ToString();
                        int _annex_no = 0;
                        // An unparsable BilagsNr leaves the annex number at 0, and the invoice
                        // form still opens for that creditor.
                        int.TryParse(gridPoster.ActiveRow.Cells["BilagsNr"].Value.ToString(), out _annex_no);
                        // Without a creditor account number the invoice cannot be found, so the
                        // user gets a message instead.
                        if (_suppliers_no != "")
                        {
                            // A unique stamp goes into the form's Tag so each opened invoice
                            // window can be told apart.
                            var _lookFurForm_Id = tools.UnikFormStamp();

                            PurchaseOrder _supplier_item = new PurchaseOrder();
                            _supplier_item.OrderFormType = OrderFormType.Faktura;
                            _supplier_item.SingleCreditorNo = _suppliers_no;
                            _supplier_item.SingleAnnexNo = _annex_no;
                            // IsArchive and SingleCreditorNo/SingleAnnexNo make PurchaseOrder show
                            // one booked invoice for viewing, under the main MDI form.
                            _supplier_item.IsArchive = true;
                            _supplier_item.Text = "Faktura";
                            _supplier_item.Tag = _lookFurForm_Id;
                            _supplier_item.MdiParent = GlobalVar.MainForm;
                            _supplier_item.StartPosition = FormStartPosition.Manual;
                            _supplier_item.Top = 0;
                            _supplier_item.Left = 0;
                            _supplier_item.Show();
                        }
                        else
                        {
                            LandaroMessageBox.Show("Den markeret kan ikke åbnes!", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                        break;
                }
            }
        }

        private void note_Click(object sender, EventArgs e)
        {
            // Relies on bs_Poster.Current being a CreditorTransaction; with no current row nothing
            // is done.
            CreditorTransaction drv = (CreditorTransaction)bs_Poster.Current;
            if (drv == null)
                return;

            NotatForm _notat = new NotatForm();
            _notat.Text = "Note";
            _notat.tbNotat.Text = drv.note;
            // Sets the caret to the start of the text with nothing selected, so the note is not
            // highlighted when the dialog opens.
            _notat.tbNotat.Select(0, 0);

            if (_notat.ShowDialog() == DialogResult.OK)
            {
                using (LandaroStdDirectoriesEntities database = new LandaroStdDirectoriesEntities(EF_Tools.ChangeConnStr("LandaroStdDirectoriesEntities")))
                {
                    try
                    {
                        // Looked up again by company and id so the note is written to the stored
                        // posting, not only to the bound object.
                        Krepost dr = database.Krepost.Where(w => w.Company == GlobalVar.ActiveId && w.id == drv.id).FirstOrDefault();

                        if (dr != null)
                        {
                            dr.note = _notat.tbNotat.Text;
                            database.SaveChanges();
                            // The grid cell is updated by hand so the new note shows without
                            // reloading the postings.
                            gridPoster.ActiveRow.Cells["note"].Value = _notat.tbNotat.Text;

                        }
                    }
                    catch (Exception _err)
                    {
                        // The timestamp has "/", spaces and ":" replaced or removed so it can be
                        // used as a log identifier.
                        Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "KreditorKartotek.cs note_Click (#FULL)", _err);
                        LandaroMessageBox.Show("Note er IKKE gemt!" + "\n" + "Følgende fejl beskrivelse" + "\n" + _err.Message,
                                               "Information!", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                }
            }
            // The note dialog is disposed whether it was confirmed or cancelled.
            _notat.Dispose();

        }

        private void grid_notes_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            int _POS = 0;
            var _Band = grid_notes.DisplayLayout.Bands[0];
            // First hides every column, passes each to GridFilter.@default and makes it editable;
            // only the columns shown below become visible again.
            for (int i = 0; i <= _Band.Columns.Count - 1; i++)
            {
                _Band.Columns[i].Hidden = true;
                GridFilter.@default = _Band.Columns[i];
                _Band.Columns[i].CellActivation = Infragistics.Win.UltraWinGrid.Activation.AllowEdit;
            }

            // _POS rises before each column, so Dato, Title and Tekst get visible positions 1, 2
            // and 3 in that order.
            _POS = _POS + 1;

            _Band.Columns["c_date"].Header.Caption = "Dato";
            _Band.Columns["c_date"].Width = 100;
            _Band.Columns["c_date"].Header.VisiblePosition = _POS;
            _Band.Columns["c_date"].Hidden = false;
            _Band.Columns["c_date"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;

            _POS = _POS + 1;

            _Band.Columns["text"].Header.Caption = "Title";
            _Band.Columns["text"].Width = 200;
            _Band.Columns["text"].Header.VisiblePosition = _POS;
            _Band.Columns["text"].Hidden = false;
            _Band.Columns["text"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;

            _POS = _POS + 1;

            _Band.Columns["longtext"].Header.Caption = "Tekst";
            _Band.Columns["longtext"].Width = 350;
            _Band.Columns["longtext"].Header.VisiblePosition = _POS;
            _Band.Columns["longtext"].Hidden = false;
            _Band.Columns["longtext"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;

            // Applies the shared override settings; EditAndSelectText means a click starts editing
            // and selects the cell text.
            ultragrid.set_grid_override_settings(grid_notes, true, true, true, false, null, CellClickAction.EditAndSelectText);
        }

        private void grid_notes_AfterRowUpdate(object sender, RowEventArgs e)
        {
            UltraGridRow oSelectedRow = (UltraGridRow)e.Row;
            // Every committed row change writes the notes binding source and dataset back to table
            // TextArchiv, keyed on "id".
            DbFunctionsAll.DoInsertUpdateCancel("save", _bsnotes, _dsnotes, "TextArchiv", 1, true, "id");
        }

        private void grid_notes_BeforeRowActivate(object sender, RowEventArgs e)
        {
            // Activating the add row or a template add row creates an empty notes row first, so
            // the user edits a real data row.
            if (e.Row.IsAddRow == true ||
                e.Row.IsTemplateAddRow == true ||
                e.Row.IsUnmodifiedTemplateAddRow == true)
            {
                add_empty_row();
            }

        }

        private void grid_notes_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Control && e.KeyCode == Keys.N)
            {
                // Ctrl+N is swallowed anywhere in the notes grid, but the note popup opens only
                // when the active cell is in the longtext column.
                e.SuppressKeyPress = true;
                if (grid_notes.ActiveCell != null)
                {
                    if (grid_notes.ActiveCell.Column.Key == "longtext")
                    {
                        note_dialog_popup();
                    }
                }
            }
        }
        private void grid_notes_AfterRowActivate(object sender, EventArgs e)
        {
            var _row = grid_notes.ActiveRow;
            // Null cell values become empty strings through ?., so the preview shows the title, a
            // line break, then the long text.
            tbx_full_text.Value = _row.Cells["text"].Value?.ToString() + Environment.NewLine +
                                          _row.Cells["longtext"].Value?.ToString();
        }

        private void LoadFormData(SqlDataAdapter da, bool _with_help_data)
        {
            // Lookup tables are built only when _with_help_data is true; the show_on_list copy and
            // LoadFormDataRefresh below run on every call.
            if (_with_help_data)
            {
                // The enum is turned into a DataTable with ID and Description columns through the
                // type of the _BetalingsForslagKreditor field.
                _dtCreditorBetalingsForslag = SystemEnums.EnumToDataTable(_BetalingsForslagKreditor.GetType());
                cbBankThisCreditor.DataSource = _dtCreditorBetalingsForslag;
                cbBankThisCreditor.DisplayMember = "Description";
                cbBankThisCreditor.ValueMember = "ID";


                _dtCreditorBetalingsForm = SystemEnums.EnumToDataTable(_BetalingsForm.GetType());

                #region fjern unødvendige

                // The loop runs over a copy so rows can be deleted from the real table while it is
                // being walked; only IDs 1, 2 and 3 are kept, so for IDs 0 to 5 the rows 0, 4 and
                // 5 are removed.
                foreach (DataRow _copydr in _dtCreditorBetalingsForm.Copy().Rows)
                {
                    int _id = -1;
                    Int32.TryParse(_copydr["ID"].ToString(), out _id);

                    switch (_id)
                    {
                        case 1:
                        case 3:
                        case 2:
                            break;
                        default:
                            foreach (DataRow dr in _dtCreditorBetalingsForm.Rows)
                            {
                                int _bnr = -1;
                                Int32.TryParse(dr["ID"].ToString(), out _bnr);
                                if (_bnr == _id)
                                {
                                    dr.Delete();
                                    _dtCreditorBetalingsForm.EndInit();
                                    // AcceptChanges removes the deleted row at once; otherwise a
                                    // later inner scan would read ID from a deleted row and throw
                                    // DeletedRowInaccessibleException.
                                    _dtCreditorBetalingsForm.AcceptChanges();
                                    break;
                                }
                            }
                            break;
                    }
                }

                #endregion fjern unødvendige


                cbBankPaymentProposals.DataSource = _dtCreditorBetalingsForm;
                cbBankPaymentProposals.DisplayMember = "Description";
                cbBankPaymentProposals.ValueMember = "ID";

                //Billeder til note/addannex
                _image_documents_exits = ToolCase.GetImagesFromFileBig("documents_has.png", GlobalCache.Instance._appPath + "\\MenuImages");
                _image_documents = ToolCase.GetImagesFromFileBig("documents.png", GlobalCache.Instance._appPath + "\\MenuImages");

                DataTable dt2 = new DataTable();
                // The in-memory currency list becomes a table named VALUTA, which is bound to
                // eValuta further down.
                dt2 = ListConverter.ListConverter_ToDataTable (InMemoryLists.Currencies(),"VALUTA");

                // _dt_tax_code holds every cached VAT code, with no company filter, unlike
                // _dt_vat_code below.
                _dt_tax_code = ListConverter.ListConverter_ToDataTable(InMemoryLists.VatCodes(), "tax_code");

                // The enum value 0 is only a way to get the PaymentCardType type for the
                // conversion.
                PaymentCardType _PaymentCardType = (PaymentCardType)0;
                DataTable _dt_PaymentCardType = SystemEnums.EnumToDataTable(_PaymentCardType.GetType());
                cbIndbetalArt.DataSource = _dt_PaymentCardType;
                cbIndbetalArt.DisplayMember = "Description";
                cbIndbetalArt.ValueMember = "Id";

                DataTable dt3 = new DataTable();
                // Countries, payment terms and creditor groups come from the database through the
                // caller's SqlDataAdapter, so da must be usable when help data is requested.
                dt3 = db_addresses_func.get_active_countries(da);
                eLand.DataSource = dt3;
                eLand.DisplayMember = "Name";
                eLand.ValueMember = "Country_ShortName";

                DataTable dt4 = new DataTable();
                dt4 = db_payment_func.get_all_payment_terms(da);
                eBetalingskode.DataSource = dt4;
                eBetalingskode.DisplayMember = "Tekst";
                eBetalingskode.ValueMember = "Nr";

                DataTable dt5 = new DataTable();
                dt5 = db_creditor_func.get_all_creditor_groups(da);
                eGruppe.DataSource = dt5;
                eGruppe.DisplayMember = "Navn";
                eGruppe.ValueMember = "GruppeNr";

                eValuta.DataSource = dt2;
                eValuta.DisplayMember = "Valuta";
                eValuta.ValueMember = "Valuta";

                // Only VAT codes of the active company with vat_type 0 or 2 are offered, sorted by
                // vat_code_txt, and the combo stores the code's id.
                _dt_vat_code =ListConverter.ListConverter_ToDataTable(InMemoryLists.VatCodes().Where
                (w => w.Company ==GlobalVar.ActiveId && (w.vat_type == 0 || w.vat_type == 2)).OrderBy(ob => ob.vat_code_txt).ToList(),"tax_code");

                cb_vat_code.DataSource = _dt_vat_code;
                cb_vat_code.DisplayMember = "vat_short_code";
                cb_vat_code.ValueMember = "id";

                enum_invoice_line_types = 0;
                dt_invoice_line_types = SystemEnums.EnumToDataTable(enum_invoice_line_types.GetType());

                // Walks backwards so deleting a row does not shift the rows still to be checked;
                // the row with ID "0" is removed from the line-type list.
                for (int i = dt_invoice_line_types.Rows.Count - 1; i >= 0; i--)
                {
                    DataRow dr = dt_invoice_line_types.Rows[i];
                    if (Convert.ToString(dr["ID"]) == "0")
                        dr.Delete();
                }
                // Commits the deletion so the bound combo never shows the deleted row.
                dt_invoice_line_types.AcceptChanges();
                cb_invoice_line_types.DataSource = dt_invoice_line_types;
                cb_invoice_line_types.DisplayMember = "Description";
                cb_invoice_line_types.ValueMember = "ID";

                // Dimensions are always loaded and bound; the license flag only decides whether
                // the user can change eDim.
                if (LicenseUtils.Dimensions)
                {
                    DataTable dt6 = new DataTable();
                    dt6 = GlobalFunctionsFunc.get_dimensioner(da);
                    eDim.DataSource = dt6;
                    eDim.DisplayMember = "Value";
                    eDim.ValueMember = "Id";
                    eDim.Enabled = true;
                }
                else
                {
                    DataTable dt6 = new DataTable();
                    dt6 = GlobalFunctionsFunc.get_dimensioner(da);
                    eDim.DataSource = dt6;
                    eDim.DisplayMember = "Value";
                    eDim.ValueMember = "Id";
                    eDim.Enabled = false;
                }

            }

            // The instance's show_on_list value is copied to the static GlobalVar field before the
            // form's data is refreshed.
            GlobalVar.show_on_kre_list_static = show_on_list;
            LoadFormDataRefresh();
        }
    }
}
