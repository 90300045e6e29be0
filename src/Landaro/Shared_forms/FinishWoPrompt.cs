/*
 * Dialog that gathers the choices for turning a work order into an invoice: invoice kind, amount
 * type, an optional free line, payment terms with due date, documents to attach and line-merging
 * options. The public fields (WoHeader, WoLines, _GridLinesCount, the totals, AcontoInvoiceOnly,
 * _dtOpgTypes) must be filled before the form loads, because Load reads them to set enabled
 * states, load work-order settings and bind every option control. Documents come from the database
 * plus files in the work order folder into _dtDocuments. Ticked documents are mirrored into
 * _dtDocumentsValg by the ItemCheck handler, with OkSelected muting that sync while the list is
 * refilled by code. Results stay in public controls and tables, and closing with OK is refused
 * when a free line type is chosen without an item number.
 */
using Landaro.DAL;
using Landaro.Functions;
using Landaro.Utilities;
using Infragistics.Win.UltraWinGrid;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Windows.Forms;

using SelectSearchFromGridForm_3 = GlobalFormLib.SelectSearchFromGridForm_3;
using EF = Landaro.Utilities.EF;
namespace Landaro.Shared_forms
{
    public partial class FinishWoPrompt : Form
    {
        /// <summary>
        /// Guard flag for LbxDocuments_ItemCheck: while it is non-zero, check changes are not
        /// copied into _dtDocumentsValg. SetDocuments() raises it to 1 only while it refills the
        /// list and drops it back to 0 afterwards, also on exceptions.
        /// </summary>
        private int OkSelected = 0;
        /// <summary>
        /// Number of work order lines supplied by the caller; together with _fakturaSubTotal it
        /// selects the branch in ControlsActiveStatus, where zero lines and a zero subtotal give
        /// the no-lines text.
        /// </summary>
        public int _GridLinesCount = 0;
        /// <summary>
        /// Read in Load and SetControlContent, so it must be set before the form is shown. When
        /// true, Slut_Faktura is removed from the invoice kinds, Aconto_Faktura is forced, and the
        /// amount types Faktura_indestå and Overfør_sælg_ordre are removed.
        /// </summary>
        public bool AcontoInvoiceOnly = false;

        /// <summary>
        /// Supplies FakKundeNr, BilagsNr, ProjType and doc_folder_path for the document lookup and
        /// the wildcard search in SetControlContent.
        /// </summary>
        public EF.OPGHVD_TMP WoHeader = new EF.OPGHVD_TMP();
        /// <summary>
        /// Source for dt_WoMarkedLines when the amount type Overfør_sælg_ordre is chosen; an empty
        /// list makes that choice fall back to Ingen_beløb_total.
        /// </summary>
        public List<EF.OPGLIN_TMP> WoLines = new List<EF.OPGLIN_TMP>();
        public List<EF.OPGLIN_TMP> WoMarkedLines = new List<EF.OPGLIN_TMP>();
        /// <summary>
        /// Built from WoLines plus a boolean is_selected column and bound to the line-selection
        /// dialog's grid; the marked count and amount are summed from rows whose is_selected parses
        /// as true, using their Ialt value.
        /// </summary>
        public System.Data.DataTable dt_WoMarkedLines = new System.Data.DataTable();

        /// <summary>
        /// All candidate documents, database rows first and folder files after them. LbxDocuments
        /// is filled from these rows in the same order, and the ItemCheck handler finds a row by
        /// list index, so both must stay in step.
        /// </summary>
        System.Data.DataTable _dtDocuments = new System.Data.DataTable();
        /// <summary>
        /// Empty table with the same columns as _dtDocuments, made by Copy then Clear, so rows
        /// imported from _dtDocuments fit it; holds the documents currently ticked.
        /// </summary>
        public System.Data.DataTable _dtDocumentsValg = new System.Data.DataTable();
        /// <summary>
        /// Work order type rows with ID and doc_type_with_end_invoice columns, read when looking up
        /// the file wildcard for a Slut_Faktura; when it has no rows, no documents are ticked
        /// automatically.
        /// </summary>
        public System.Data.DataTable _dtOpgTypes = new System.Data.DataTable();
        /// <summary>
        /// Module and sub-module used both in the document query and in the rows made for folder
        /// files; SetControlContent sets the sub-module to Send_WoToInvoice before the query.
        /// </summary>
        private DocumentFromModule _documentFromModule = DocumentFromModule.Modul_Salg;
        private DocumentFromSubModule _documentFromSumModule = DocumentFromSubModule.Salgsordre;
        /// <summary>
        /// Appended to the marked-amount label and passed to the line-selection dialog as
        /// kurs_label.
        /// </summary>
        string DisplayCurrency = GlobalVar.ActiveStdValuta;
        /// <summary>
        /// Semicolon-separated patterns taken from the work order type. While it is empty,
        /// RdoInvoiceTypeSelected skips all automatic ticking and the prompts about ticked
        /// documents.
        /// </summary>
        string FileWildcard = "";

        /// <summary>
        /// Caller-supplied totals shown in lFakturaTotaler; the Rest pair is shown instead whenever
        /// the subtotal and the rest subtotal differ.
        /// </summary>
        public decimal _fakturaTotal = 0.00M;
        public decimal _fakturaTotalRest = 0.00M;
        public decimal _fakturaSubTotal = 0.00M;
        public decimal _fakturaSubTotalRest = 0.00M;

        /// <summary>
        /// Already realised amounts, always shown with the format #,##0.00 in
        /// lFakturaTotalerIsDone.
        /// </summary>
        public decimal _fakturaIsSubTotal = 0.00M;
        public decimal _fakturaIsIalt = 0.00M;

        /// <summary>
        /// Amount type put into CbInvoiceType each time the invoice kind changes; Load reassigns it
        /// from AcontoInvoiceOnly, so this initial value only holds until then.
        /// </summary>
        int StandardInvoiceType = (int)WorkOrderInvoiceAmountType.Samle_linjer_til_en;

        /// <summary>
        /// InitializeComponent has to run first because StyleLayout styles the controls it creates.
        /// </summary>
        public FinishWoPrompt()
        {
            InitializeComponent();
            StyleLayout.InitializeControlsLayout(this.Controls);
        }

        /// <summary>
        /// Order matters here: StandardInvoiceType is chosen before SetControlContent binds
        /// CbInvoiceType to it, and settings are loaded before SetControlContent reads them.
        /// Several checkboxes set in ControlsActiveStatus (line description, attach files, zero
        /// invoice) are then overwritten from the stored settings.
        /// </summary>
        private void FinishWoPrompt_Load(object sender, EventArgs e)
        {

            if (AcontoInvoiceOnly)
            {
                StandardInvoiceType = (int)WorkOrderInvoiceAmountType.Samle_linjer_til_en;
            }
            else
            {
                StandardInvoiceType = (int)WorkOrderInvoiceAmountType.Faktura_indestå;
            }


            // Kept hidden while the controls are bound and filled, which can raise events and
            // dialogs, and shown again at the end.
            this.Visible = false;
            this.SendToBack();

            ControlsActiveStatus();

            Parameters.workorder_settings.get_settings(GlobalVar.ActiveId, 0, GlobalVar._CurrentUserId);
            SetControlContent();

            this.Visible = true;
            this.BringToFront();

        }

        private void FinishWoPrompt_Shown(object sender, EventArgs e)
        {

        }

        private void FinishWoPrompt_Activated(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// KeyPreview is on, so F6 and F7 reach this handler even when a child control has focus.
        /// F6 closes with OK, which FinishWoPrompt_FormClosing can still cancel; F7 closes with
        /// Cancel.
        /// </summary>
        private void FinishWoPrompt_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F6)
            {
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
            if (e.KeyCode == Keys.F7)
            {
                this.DialogResult = DialogResult.Cancel;
                this.Close();
            }
        }

        /// <summary>
        /// Sets labels and enabled states from _fakturaSubTotal and _GridLinesCount. Example:
        /// subtotal 0 with 3 lines gives red totals and the line-description box ticked; subtotal 0
        /// with 0 lines gives the blue no-lines text and disables invoice date, terms and due date;
        /// any non-zero subtotal gives blue totals. A negative line count with a zero subtotal
        /// matches no branch and leaves the designer state.
        /// </summary>
        private void ControlsActiveStatus()
        {
            if (_fakturaSubTotal == 0.00M && _GridLinesCount > 0)
            {
                // The subtotal is 0 inside this branch, so the rest text is shown whenever the
                // rest subtotal is non-zero, for example a rest of 250.
                if (_fakturaSubTotal != _fakturaSubTotalRest)
                {
                    // Plain decimal.ToString() with the current culture and no fixed format,
                    // unlike the realised-amount line below.
                    lFakturaTotaler.Text = @"Fakturatotaler (rest): " + _fakturaSubTotalRest.ToString() + @" + evt. Afgift (" + _fakturaTotalRest.ToString() + ")";
                }
                else
                {
                    lFakturaTotaler.Text = @"Fakturatotaler: " + _fakturaSubTotal.ToString() + @" + evt. Afgift (" + _fakturaTotal.ToString() + ")";
                }
                lFakturaTotaler.ForeColor = System.Drawing.Color.Red;
                lFakturaTotalerIsDone.Text = @"Realiseret Faktura beløb: " + _fakturaIsSubTotal.ToString("#,##0.00") + @" (" + _fakturaIsIalt.ToString("#,##0.00") + ")";
                lFakturaTotalerIsDone.ForeColor = System.Drawing.Color.Green;
                TbxWoInfoToThisInvoiceTxt.Text = "";
                TbxWoInfoToThisInvoiceTxt.Enabled = true;
                CbxZeroLineInvoice.Enabled = true;
                CbxZeroLineInvoice.Checked = false;
                CbxAttachFiles.Enabled = true;
                CbxAttachFiles.Checked = false;
                CbxSoTextLineDesciption.Enabled = true;
                CbxSoTextLineDesciption.Checked = true;
                CbInvoiceDate.Enabled = true;
                CbTermsOfPayment.Enabled = true;
                cbForfald.Enabled = true;
                // Every branch ticks the archive checkbox, which the designer leaves disabled.
                cbOpgaveAkiver.Checked = true;
            }
            else if (_fakturaSubTotal == 0.00M && _GridLinesCount == 0)
            {
                lFakturaTotaler.Text = @"Ingen linjer! Opgave afsluttes, ingen Faktura oprettes?";
                lFakturaTotaler.ForeColor = System.Drawing.Color.Blue;
                lFakturaTotalerIsDone.Text = @"Realiseret Faktura beløb: " + _fakturaIsSubTotal.ToString("#,##0.00") + @" (" + _fakturaIsIalt.ToString("#,##0.00") + ")";
                lFakturaTotalerIsDone.ForeColor = System.Drawing.Color.Green;
                TbxWoInfoToThisInvoiceTxt.Text = "";
                TbxWoInfoToThisInvoiceTxt.Enabled = true;
                CbxZeroLineInvoice.Enabled = true;
                CbxZeroLineInvoice.Checked = false;
                CbxSoTextLineDesciption.Enabled = true;
                CbxSoTextLineDesciption.Checked = false;
                CbxAttachFiles.Enabled = true;
                CbxAttachFiles.Checked = false;
                CbInvoiceDate.Enabled = false;
                CbTermsOfPayment.Enabled = false;
                cbForfald.Enabled = false;
                cbOpgaveAkiver.Checked = true;
            }
            else if (_fakturaSubTotal != 0.00M)
            {
                // Example: subtotal 1000 and rest 400 differ, so the text shows 400 and
                // _fakturaTotalRest; equal values show the full totals.
                if (_fakturaSubTotal != _fakturaSubTotalRest)
                {
                    lFakturaTotaler.Text = @"Fakturatotaler (rest): " + _fakturaSubTotalRest.ToString() + @" + evt. Afgift (" + _fakturaTotalRest.ToString() + ")";
                }
                else
                {
                    lFakturaTotaler.Text = @"Fakturatotaler: " + _fakturaSubTotal.ToString() + @" + evt. Afgift (" + _fakturaTotal.ToString() + ")";
                }
                lFakturaTotaler.ForeColor = System.Drawing.Color.Blue;
                lFakturaTotalerIsDone.Text = @"Realiseret Faktura beløb: " + _fakturaIsSubTotal.ToString("#,##0.00") + @" (" + _fakturaIsIalt.ToString("#,##0.00") + ")";
                lFakturaTotalerIsDone.ForeColor = System.Drawing.Color.Green;

                TbxWoInfoToThisInvoiceTxt.Text = "";
                TbxWoInfoToThisInvoiceTxt.Enabled = true;
                CbxZeroLineInvoice.Enabled = true;
                CbxZeroLineInvoice.Checked = false;
                CbxAttachFiles.Enabled = true;
                CbxAttachFiles.Checked = false;
                CbxSoTextLineDesciption.Enabled = true;
                CbxSoTextLineDesciption.Checked = false;
                CbInvoiceDate.Enabled = true;
                CbTermsOfPayment.Enabled = true;
                cbForfald.Enabled = true;
                cbOpgaveAkiver.Checked = true;
            }
        }

        /// <summary>
        /// Binds each option control to a table made by SystemEnums.EnumToDataTable, drops the rows
        /// that are not allowed, sets defaults from settings, and then loads and possibly
        /// auto-ticks the documents. The two ValueChanged handlers are detached while binding so
        /// their resets and dialogs do not run midway, and they are attached again before
        /// RdoInvoiceTypeSelected changes CbInvoiceType.
        /// </summary>
        private void SetControlContent()
        {
            //Fakturatype
            CbInvoiceType.ValueChanged -= CbInvoiceType_ValueChanged;
            CbLineItemType.ValueChanged -= CbLineItemType_ValueChanged;
            WorkOrderInvoiceType fit = new WorkOrderInvoiceType();
            System.Data.DataTable dtfit = SystemEnums.EnumToDataTable(fit.GetType());

            RdoInvoiceType.Controls.Clear();

            // Walks from the end so that removing a row does not shift rows still to be visited.
            for (int i = dtfit.Rows.Count - 1; i >= 0; i--)
            {
                System.Data.DataRow row = dtfit.Rows[i];
                // The id 0 row is always removed; Slut_Faktura is removed only for aconto-only
                // use. The column is read as "id" while ValueMember is "ID", which works because
                // DataTable column lookup ignores case when the name is unique.
                if ((int)row["id"] == 0)
                {
                    row.Delete();
                }
                else if ((int)row["id"] == (int)WorkOrderInvoiceType.Slut_Faktura && AcontoInvoiceOnly)
                {
                    row.Delete();
                }
            }

            // ToTable returns the current rows in view order, so deleted rows are left out and the
            // options appear sorted by Description, descending.
            System.Data.DataView dvfit = new System.Data.DataView(dtfit);
            dvfit.Sort = "Description DESC";
            RdoInvoiceType.DataSource = dvfit.ToTable();
            RdoInvoiceType.DisplayMember = "Description"; ;
            RdoInvoiceType.ValueMember = "ID";

            // The starting kind comes from the stored wo_invoice_method unless only aconto
            // invoices are allowed.
            if (AcontoInvoiceOnly)
            {
                RdoInvoiceType.Value = (int)WorkOrderInvoiceType.Aconto_Faktura;
            }
            else
            {
                RdoInvoiceType.Value = Parameters.workorder_settings.wo_invoice_method;
            }
            RdoInvoiceType.Enabled = true;

            //Angiv beløb type
            WorkOrderInvoiceAmountType fat = new WorkOrderInvoiceAmountType();
            System.Data.DataTable dtfat = SystemEnums.EnumToDataTable(fat.GetType());

            CbInvoiceType.Controls.Clear();

            // Samle_linjer_pr_enhed is always removed; for aconto-only use, Faktura_indestå and
            // Overfør_sælg_ordre are removed as well.
            for (int i = dtfat.Rows.Count - 1; i >= 0; i--)
            {
                System.Data.DataRow row = dtfat.Rows[i];
                if ((int)row["id"] == (int)WorkOrderInvoiceAmountType.Samle_linjer_pr_enhed)
                {
                    row.Delete();
                }
                else if ((int)row["id"] == (int)WorkOrderInvoiceAmountType.Faktura_indestå && AcontoInvoiceOnly)
                {
                    row.Delete();
                }
                else if ((int)row["id"] == (int)WorkOrderInvoiceAmountType.Overfør_sælg_ordre && AcontoInvoiceOnly)
                {
                    row.Delete();
                }
            }

            CbInvoiceType.DataSource = dtfat;
            CbInvoiceType.DisplayMember = "Description";
            CbInvoiceType.ValueMember = "ID";
            // Starts disabled; RdoInvoiceTypeSelected enables it only for Aconto_Faktura.
            CbInvoiceType.Value = StandardInvoiceType;
            CbInvoiceType.Enabled = false;

            //Angiv beløb linjetype
            WorkOrderInvoiceLineType flt = new WorkOrderInvoiceLineType();
            System.Data.DataTable dtflt = SystemEnums.EnumToDataTable(flt.GetType());
            CbLineItemType.DataSource = dtflt;
            CbLineItemType.DisplayMember = "Description";
            CbLineItemType.ValueMember = "ID";
            // Angiv_Intet keeps the free line item, description and amount disabled until another
            // line type is picked.
            CbLineItemType.Value = (int)WorkOrderInvoiceLineType.Angiv_Intet;
            CbLineItemType.Enabled = false;

            //Angiv status
            OrdreStatus fos = new OrdreStatus();
            System.Data.DataTable dtfos = new System.Data.DataTable();
            dtfos = SystemEnums.EnumToDataTable(fos.GetType());

            // Removes the Vedligeholdelse status so it cannot be chosen; the default becomes
            // Kunde_ordre.
            for (int i = dtfos.Rows.Count - 1; i >= 0; i--)
            {
                System.Data.DataRow row = dtfos.Rows[i];
                if ((int)row["id"] == (int)OrdreStatus.Vedligeholdelse)
                {
                    row.Delete();
                }
            }

            CbInvoiceStatus.DataSource = dtfos;
            CbInvoiceStatus.DisplayMember = "Description";
            CbInvoiceStatus.ValueMember = "ID";
            CbInvoiceStatus.Value = (int)OrdreStatus.Kunde_ordre;

            TbxLineDescription.Enabled = false;
            TbxLineDescription.Text = "";

            CbInvoiceType.ValueChanged += CbInvoiceType_ValueChanged;
            CbLineItemType.ValueChanged += CbLineItemType_ValueChanged;

            // Runs before the documents are loaded, so FileWildcard is still empty and
            // _dtDocumentsValg has no rows; on first load the wildcard branches inside it are
            // therefore skipped.
            RdoInvoiceTypeSelected();

            // These stored settings override the values ControlsActiveStatus set earlier in Load.
            CbxSoTextLineDesciption.Checked = Parameters.workorder_settings.wo_prompt_description;
            CbxAssemblyLines.Checked = Parameters.workorder_settings.wo_prompt_assembly_lines;
            // The stored service-line choice is applied only when a service product is configured;
            // ticking it without one triggers the message and untick in
            // CbAssemblyServiceLines_CheckedChanged.
            if (!string.IsNullOrEmpty(Parameters.workorder_settings.wo_prompt_assembly_service_product))
            {
                CbxAssemblyServiceLines.Checked = Parameters.workorder_settings.wo_prompt_assembly_service_lines;
            }
            TbxServiceLineText.Text = Parameters.workorder_settings.wo_prompt_assembly_service_text;
            TbxWoLineDescription.Text = Parameters.workorder_settings.wo_prompt_line_description;


            _documentFromModule = DocumentFromModule.Modul_Salg;
            _documentFromSumModule = DocumentFromSubModule.Send_WoToInvoice;

            // Database documents for this customer and BilagsNr come first, then
            // FilesFromFolderToList appends the files found in the work order folder.
            _dtDocuments = DBDocumentsFunc.GetDocuments(WoHeader.FakKundeNr, (int)_documentFromModule, (int)_documentFromSumModule, WoHeader.BilagsNr.ToString());
            FilesFromFolderToList();
            // Copy then Clear leaves an empty table with the full schema, so ImportRow in the
            // ItemCheck handler keeps every column.
            _dtDocumentsValg = _dtDocuments.Copy();
            _dtDocumentsValg.Clear();

            if (_dtDocuments.Rows.Count > 0)
            {
                // Automatic ticking applies only to Slut_Faktura and only when work order types
                // were supplied.
                int.TryParse(Convert.ToString(RdoInvoiceType.Value), out int invtype);
                if (invtype == (int)WorkOrderInvoiceType.Slut_Faktura && _dtOpgTypes.Rows.Count > 0 && WoHeader != null)
                {
                    // The first _dtOpgTypes row whose ID equals ProjType decides. A DBNull
                    // doc_type_with_end_invoice, or a ProjType of 0 or one that does not parse,
                    // leaves FileWildcard empty. Example: a ProjType matching a row whose value
                    // holds two patterns separated by ';' makes SetDocuments tick every file
                    // matching either pattern.
                    int.TryParse(Convert.ToString(WoHeader.ProjType), out int _projtype);
                    this.FileWildcard = "";
                    if (_projtype > 0)
                    {
                        foreach (System.Data.DataRow _dr in _dtOpgTypes.Rows)
                        {
                            int.TryParse(_dr["ID"].ToString(), out int id);
                            if (id == _projtype)
                            {
                                if (_dr["doc_type_with_end_invoice"] != DBNull.Value)
                                {
                                    this.FileWildcard = _dr["doc_type_with_end_invoice"].ToString();
                                    break;
                                }
                                this.FileWildcard = "";
                                break;
                            }
                        }
                    }
                    if (FileWildcard != "")
                    {
                        SetDocuments(this.FileWildcard);
                    }
                    else
                    {
                        SetDocuments();
                    }
                }
                else
                {
                    SetDocuments();
                }
                // SetDocuments already set these when rows exist; they are set again here in every
                // branch that reaches this point.
                CbxAttachFiles.Enabled = true;
                CbxAttachFiles.Checked = Parameters.workorder_settings.wo_prompt_files;
            }
            else
            {
                // With no documents, attaching is switched off and cannot be enabled.
                CbxAttachFiles.Checked = false;
                CbxAttachFiles.Enabled = false;
            }

            CbxZeroLineInvoice.Checked = Parameters.workorder_settings.wo_prompt_zeroinvoice;

        }

        /// <summary>
        /// Rebuilds LbxDocuments from _dtDocuments in row order with every item unchecked.
        /// OkSelected is 1 during the fill so ItemCheck does not touch _dtDocumentsValg; callers
        /// clear that table themselves when needed. The catch resets the flag so later ticks are
        /// still tracked.
        /// </summary>
        private void SetDocuments()
        {
            try
            {
                LbxDocuments.Items.Clear();
                this.OkSelected = 1;

                if (_dtDocuments.Rows.Count > 0)
                {
                    CbxAttachFiles.Enabled = true;
                    CbxAttachFiles.Checked = Parameters.workorder_settings.wo_prompt_files;
                    LbxDocuments.Enabled = true;
                    foreach (System.Data.DataRow _dr in _dtDocuments.Rows)
                    {
                        LbxDocuments.Items.Add(_dr["FileName"].ToString(), CheckState.Unchecked);
                    }
                }
                else
                {
                    CbxAttachFiles.Checked = false;
                    CbxAttachFiles.Enabled = false;
                    LbxDocuments.Enabled = false;
                }
                this.OkSelected = 0;
            }
            catch
            {
                this.OkSelected = 0;
            }
        }

        /// <summary>
        /// Rebuilds the list, then ticks every item that matches any pattern. OkSelected is 0 while
        /// ticking, so each SetItemChecked raises ItemCheck, which imports the row into
        /// _dtDocumentsValg. SelectedIndex is set first because that handler finds the row through
        /// SelectedIndex.
        /// </summary>
        private void SetDocuments(string _file_wildcard_parm)
        {
            try
            {
                this.SetDocuments();
                this.OkSelected = 0;

                string[] arrayWildcards = _file_wildcard_parm.Split(new char[] { ';' });

                foreach (string s in arrayWildcards)
                {
                    FileWildcard fw = new FileWildcard(s);

                    // ix always equals i; both index the item being tested.
                    int ix = 0;
                    for (int i = 0; i < LbxDocuments.Items.Count; i++)
                    {
                        string fileName = LbxDocuments.Items[i].ToString();
                        CheckState cs = LbxDocuments.GetItemCheckState(ix);

                        string textParm = fileName;
                        // Items already checked are skipped, so a file matching two patterns is
                        // imported only once.
                        if (fw.IsMatch(textParm) && cs != CheckState.Checked)
                        {
                            LbxDocuments.SelectedIndex = ix;
                            LbxDocuments.SetItemChecked(ix, true);
                        }
                        ix++;
                    }
                }
                this.OkSelected = 0;
            }
            catch
            {
                this.OkSelected = 0;
            }
        }

        /// <summary>
        /// Appends one row to _dtDocuments for each file directly in WoHeader.doc_folder_path,
        /// without subfolders. These rows carry DocumentId 0 and no DocumentData and keep the
        /// folder in file_path; an extension such as ".pdf" is stored as "pdf". The columns must
        /// already exist from GetDocuments. Any exception, such as an unreadable folder or a
        /// missing column, is swallowed, and rows already added remain.
        /// </summary>
        private void FilesFromFolderToList()
        {
            try
            {
                string _folderPname = WoHeader.doc_folder_path;

                // An empty or missing folder path, or an empty folder, adds nothing.
                if (!string.IsNullOrEmpty(_folderPname) && !Document_tools.IsDirectoryEmpty(_folderPname))
                {
                    var dir = new System.IO.DirectoryInfo(_folderPname);
                    var files = dir.GetFiles().ToList();
                    foreach (FileInfo fileInfo in files)
                    {
                        System.Data.DataRow _dr = _dtDocuments.NewRow();

                        _dr["DocumentId"] = 0;
                        _dr["Company"] = GlobalVar.ActiveId;
                        _dr["DocumentTypesId"] = 0;
                        _dr["DocumentData"] = DBNull.Value;
                        _dr["FromModule"] = (int)_documentFromModule;
                        _dr["FromSubModule"] = (int)_documentFromSumModule;
                        _dr["FromLinkId"] = WoHeader.BilagsNr.ToString();
                        _dr["KontoNr"] = WoHeader.FakKundeNr;
                        _dr["FileName"] = fileInfo.Name;
                        _dr["FileExtension"] = fileInfo.Extension.Replace(".", "");
                        _dr["FileSize"] = fileInfo.Length;
                        _dr["Description"] = DBNull.Value; ;
                        _dr["CreatedDate"] = fileInfo.CreationTime;
                        _dr["ModifiedDate"] = fileInfo.LastWriteTime;
                        _dr["CreatedBy"] = DBNull.Value;
                        _dr["ModifiedBy"] = DBNull.Value;
                        _dr["Locked"] = false;
                        _dr["LockedBy"] = DBNull.Value;
                        _dr["mobil_id"] = DBNull.Value;
                        _dr["file_path"] = _folderPname;

                        _dtDocuments.Rows.Add(_dr);

                    }
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Hides every column and shows only Nr and Tekst as the first two columns, with single-row
        /// selection. The data source must have both columns, or this throws; Nr is read later to
        /// compute the due date.
        /// </summary>
        private void CbTermsOfPayment_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            int cnt = 0;
            UltraGridBand band = e.Layout.Bands[0];
            for (int i = 0; i <= band.Columns.Count - 1; i++)
            {
                band.Columns[i].Hidden = true;
                GridFilter.@default = band.Columns[i];
            }

            cnt = cnt + 1;
            band.Columns["Nr"].Header.Caption = "Nr";
            band.Columns["Nr"].Width = 70;
            band.Columns["Nr"].Header.VisiblePosition = cnt;
            band.Columns["Nr"].Hidden = false;
            band.Columns["Nr"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;

            cnt = cnt + 1;
            band.Columns["Tekst"].Header.Caption = "Tekst";
            band.Columns["Tekst"].Width = 270;
            band.Columns["Tekst"].Header.VisiblePosition = cnt;
            band.Columns["Tekst"].Hidden = false;
            band.Columns["Tekst"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;

            e.Layout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
            e.Layout.Override.CellClickAction = CellClickAction.RowSelect;
        }

        /// <summary>
        /// The due date comes from the selected term's Nr and the invoice date text. With no row
        /// selected or a date that does not parse, the exception is logged and cbForfald keeps its
        /// value.
        /// </summary>
        private void CbTermsOfPayment_AfterCloseUp(object sender, EventArgs e)
        {
            try
            {
                cbForfald.Value = GlobalFunctionsFunc.GetdueDate((int)CbTermsOfPayment.SelectedRow.Cells["Nr"].Value, DateTime.Parse(CbInvoiceDate.Text));
            }
            catch (Exception ex)
            {
                // The log entry name is the current time with '/', ' ' and ':' replaced or removed
                // so that it can serve as a file-name part.
                Utilities.Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace(@"/", "_").Replace(" ", "_").Replace(":", ""), "FinishWoPrompt.cs cbBetaling_AfterCloseUp (#cbForfald)", ex, "");
                return;
            }
        }

        /// <summary>
        /// Shows only the Description column, captioned Status, with single-row selection.
        /// </summary>
        private void CbInvoiceStatus_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            int cnt = 0;
            UltraGridBand band = e.Layout.Bands[0];
            for (int i = 0; i <= band.Columns.Count - 1; i++)
            {
                band.Columns[i].Hidden = true;
                GridFilter.@default = band.Columns[i];
            }

            cnt = cnt + 1;
            band.Columns["Description"].Header.Caption = "Status";
            band.Columns["Description"].Width = 200;
            band.Columns["Description"].Header.VisiblePosition = cnt;
            band.Columns["Description"].Hidden = false;
            band.Columns["Description"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;

            e.Layout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
            e.Layout.Override.CellClickAction = CellClickAction.RowSelect;
        }

        /// <summary>
        /// Repeats the due-date calculation so that the due date follows whichever of the date and
        /// the payment term changed last.
        /// </summary>
        private void CbInvoiceDate_AfterCloseUp(object sender, EventArgs e)
        {
            try
            {
                cbForfald.Value = GlobalFunctionsFunc.GetdueDate((int)CbTermsOfPayment.SelectedRow.Cells["Nr"].Value, DateTime.Parse(CbInvoiceDate.Text));
            }
            catch (Exception ex)
            {
                Utilities.Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace(@"/", "_").Replace(" ", "_").Replace(":", ""), "FinishWoPrompt.cs cbBilagsDato_AfterCloseUp (#cbForfald)", ex, "");
                return;
            }
        }

        private void CbxZeroLineInvoice_CheckStateChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Only enables or disables the list; ticked items and _dtDocumentsValg are left as they
        /// are.
        /// </summary>
        private void CbxAttachFiles_CheckedChanged(object sender, EventArgs e)
        {
            if (CbxAttachFiles.Checked)
            {
                LbxDocuments.Enabled = true;
            }
            else if (!CbxAttachFiles.Checked)
            {
                LbxDocuments.Enabled = false;
            }
        }

        /// <summary>
        /// Keeps _dtDocumentsValg in step with the ticks. A check imports the row at SelectedIndex;
        /// an uncheck deletes the selection row with the same DocumentId and FileName. The last such row wins
        /// when several match. Changes are ignored while OkSelected is non-zero.
        /// </summary>
        private void LbxDocuments_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            // ItemCheck fires before the state changes, so e.NewValue is the state being applied.
            // The row is found through SelectedIndex, which CheckOnClick sets to the clicked item;
            // exceptions, for example with no selection, are swallowed.
            try
            {
                if (this.OkSelected == 0)
                {
                    if (e.NewValue == CheckState.Checked)
                    {
                        _dtDocumentsValg.ImportRow(_dtDocuments.Rows[LbxDocuments.SelectedIndex]);
                        // AcceptChanges keeps the row Unchanged, so a later Delete followed by
                        // AcceptChanges removes it outright and Rows.Count stays accurate for
                        // RdoInvoiceTypeSelected.
                        _dtDocumentsValg.AcceptChanges();
                    }
                    else if (e.NewValue == CheckState.Unchecked)
                    {
                        int intrec = -1;
                        int ix = -1;
                        foreach (System.Data.DataRow _dr in _dtDocumentsValg.Rows)
                        {
                            ix = ix + 1;
                            // Values are compared as strings; folder files all have DocumentId 0,
                            // so FileName is what tells them apart.
                            if (_dr["DocumentId"].ToString() == _dtDocuments.Rows[LbxDocuments.SelectedIndex]["DocumentId"].ToString()
                                && _dr["FileName"].ToString() == _dtDocuments.Rows[LbxDocuments.SelectedIndex]["FileName"].ToString())
                            {
                                intrec = ix;
                            }
                        }
                        if (intrec > -1)
                        {
                            _dtDocumentsValg.Rows[intrec].Delete();
                            _dtDocumentsValg.AcceptChanges();
                        }
                    }
                }
            }
            catch
            {

            }
        }

        /// <summary>
        /// Angiv_Intet disables and clears the item, description and amount. Konto_nr and Varenr
        /// enable them but leave the item box read-only, so it can be filled only through the F5
        /// search in TbxLineItem_KeyDown. The amount keeps its value in those two branches.
        /// </summary>
        private void CbLineItemType_ValueChanged(object sender, EventArgs e)
        {
            int.TryParse(CbLineItemType.Value.ToString(), out int selectType);
            WorkOrderInvoiceLineType _it = (WorkOrderInvoiceLineType)selectType;
            if (_it == WorkOrderInvoiceLineType.Angiv_Intet)
            {
                TbxLineItem.ReadOnly = true;
                TbxLineItem.Enabled = false;
                TbxLineItem.Text = "";
                TbxLineDescription.Enabled = false;
                TbxLineDescription.Text = "";
                TbxLineAmount.Enabled = false;
                TbxLineAmount.Value = 0.00M;
            }
            else if (_it == WorkOrderInvoiceLineType.Konto_nr)
            {
                TbxLineItem.ReadOnly = true;
                TbxLineItem.Enabled = true;
                TbxLineItem.Text = "";
                TbxLineDescription.Enabled = true;
                TbxLineDescription.Text = "";
                TbxLineAmount.Enabled = true;
            }
            else if (_it == WorkOrderInvoiceLineType.Varenr)
            {
                TbxLineItem.ReadOnly = true;
                TbxLineItem.Enabled = true;
                TbxLineItem.Text = "";
                TbxLineDescription.Enabled = true;
                TbxLineDescription.Text = "";
                TbxLineAmount.Enabled = true;
            }
        }

        /// <summary>
        /// Resets everything to a base state first: free line fields disabled and cleared, line
        /// selection disabled, and the document, merge and zero-invoice options re-read from
        /// settings. The branch for the chosen type then enables what that type needs. For
        /// aconto-only use, Faktura_indestå is treated as Ingen_beløb_total.
        /// </summary>
        private void CbInvoiceType_ValueChanged(object sender, EventArgs e)
        {
            int.TryParse(Convert.ToString(CbInvoiceType.Value), out int selectType);
            if (AcontoInvoiceOnly && selectType == (int)WorkOrderInvoiceAmountType.Faktura_indestå)
            {
                selectType = (int)WorkOrderInvoiceAmountType.Ingen_beløb_total;
            }
            WorkOrderInvoiceAmountType _it = (WorkOrderInvoiceAmountType)selectType;

            LblEnterAmount.Enabled = false;

            LblLineItemType.Enabled = false;
            CbLineItemType.Enabled = false;
            // Resetting the line type to Angiv_Intet also clears the free line through
            // CbLineItemType_ValueChanged when the value actually changes.
            CbLineItemType.Value = (int)WorkOrderInvoiceLineType.Angiv_Intet;
            LblLineItem.Enabled = false;
            TbxLineItem.Enabled = false;
            TbxLineItem.Value = "";
            LblLineDescription.Enabled = false;
            TbxLineDescription.Enabled = false;
            TbxLineDescription.Text = "";
            LblLineAmount.Enabled = false;
            TbxLineAmount.Enabled = false;
            TbxLineAmount.Value = 0.00M;
            LblMarkLines.Enabled = false;
            BtnMarkLines.Enabled = false;

            CbxSoTextLineDesciption.Enabled = true;
            CbxSoTextLineDesciption.Checked = Parameters.workorder_settings.wo_prompt_description;

            if (_dtDocuments.Rows.Count > 0)
            {
                CbxAttachFiles.Enabled = true;
                CbxAttachFiles.Checked = Parameters.workorder_settings.wo_prompt_files;
                LbxDocuments.Enabled = true;
            }
            else
            {
                CbxAttachFiles.Checked = false;
                CbxAttachFiles.Enabled = false;
                LbxDocuments.Enabled = false;
            }

            CbxAssemblyLines.Enabled = true;
            CbxAssemblyLines.Checked = Parameters.workorder_settings.wo_prompt_assembly_lines;

            CbxAssemblyServiceLines.Enabled = true;
            CbxAssemblyServiceLines.Checked = Parameters.workorder_settings.wo_prompt_assembly_service_lines;
            LblServiceLineText.Enabled = true;
            TbxServiceLineText.Enabled = true;
            TbxServiceLineText.Text = Parameters.workorder_settings.wo_prompt_assembly_service_text;

            CbxZeroLineInvoice.Enabled = true;
            CbxZeroLineInvoice.Checked = Parameters.workorder_settings.wo_prompt_zeroinvoice;

            if (_it == WorkOrderInvoiceAmountType.Faktura_indestå)
            {
                lLinjerMarkeret.Text = @"- Linjer markeret 0 af ()";
                lLinjerMarkeret.Visible = false;
                lLinjerMarkeretAmount.Text = @"- Beløb markeret = 0,00 " + DisplayCurrency;
                lLinjerMarkeretAmount.Visible = false;
            }
            else if (_it == WorkOrderInvoiceAmountType.Overfør_sælg_ordre)
            {
                // Each time this type is chosen, dt_WoMarkedLines is rebuilt from WoLines, so
                // earlier marks are dropped, and the selection dialog opens at once. Example:
                // lines with Ialt 100, 250 and 50, with the first two marked, give "2 af (3)" and
                // 350,00.
                if (WoLines.Count > 0)
                {
                    LblMarkLines.Enabled = true;
                    BtnMarkLines.Enabled = true;

                    // Local list; the public WoMarkedLines field is left unchanged here.
                    List<EF.OPGLIN_TMP> WoMarkedLines = new List<EF.OPGLIN_TMP>();
                    WoLines.ForEach(item => { WoMarkedLines.Add(item); });

                    dt_WoMarkedLines = ListConverter.ListConverter_ToDataTable(WoMarkedLines, "OPHLIN_TMP");
                    // Non-null with default false, so every line starts unmarked and bool.TryParse
                    // reads "False".
                    System.Data.DataColumn _dc = new System.Data.DataColumn("is_selected")
                    {
                        DataType = typeof(bool),
                        AllowDBNull = false,
                        DefaultValue = false
                    };
                    dt_WoMarkedLines.Columns.Add(_dc);

                    lLinjerMarkeret.Text = @"- Linjer markeret 0 af (" + dt_WoMarkedLines.Rows.Count + ")";
                    lLinjerMarkeret.Visible = true;
                    lLinjerMarkeretAmount.Text = @"- Beløb markeret = 0,00 " + DisplayCurrency;
                    lLinjerMarkeretAmount.Visible = true;

                    Work_order_select_lines_to_invoice Work_order_select_lines_to_invoice = new Work_order_select_lines_to_invoice
                    {
                        kurs_label = this.DisplayCurrency
                    };
                    Work_order_select_lines_to_invoice.grid_list_lines.DataSource = dt_WoMarkedLines;
                    // The dialog edits dt_WoMarkedLines through its grid binding, so both outcomes
                    // recount the marks from the table.
                    if (Work_order_select_lines_to_invoice.ShowDialog() == DialogResult.OK)
                    {
                        decimal ialtamount = 0.00M;
                        int cnt_marked_Lines = 0;
                        foreach (System.Data.DataRow _dr in this.dt_WoMarkedLines.Rows)
                        {
                            bool.TryParse(_dr["is_selected"].ToString(), out bool marked);
                            if (marked)
                            {
                                decimal.TryParse(_dr["Ialt"].ToString(), out decimal _ialt);
                                ialtamount = ialtamount + _ialt;
                                cnt_marked_Lines++;
                            }
                        }

                        lLinjerMarkeret.Text = @"- Linjer markeret " + cnt_marked_Lines + @" af (" + dt_WoMarkedLines.Rows.Count + ")";
                        lLinjerMarkeretAmount.Text = @"- Beløb markeret = " + ialtamount.ToString("#,##0.00") + @" " + DisplayCurrency;

                        Work_order_select_lines_to_invoice.Dispose();
                    }
                    else
                    {
                        decimal ialtamount = 0.00M;
                        int cnt_marked_Lines = 0;
                        foreach (System.Data.DataRow _dr in this.dt_WoMarkedLines.Rows)
                        {
                            bool.TryParse(_dr["is_selected"].ToString(), out bool marked);
                            if (marked)
                            {
                                decimal.TryParse(_dr["Ialt"].ToString(), out decimal _ialt);
                                ialtamount = ialtamount + _ialt;
                                cnt_marked_Lines++;
                            }
                        }

                        lLinjerMarkeret.Text = @"- Linjer markeret " + cnt_marked_Lines + @" af (" + dt_WoMarkedLines.Rows.Count + ")";
                        lLinjerMarkeretAmount.Text = @"- Beløb markeret = " + ialtamount.ToString("#,##0.00") + @" " + DisplayCurrency;

                        Work_order_select_lines_to_invoice.Dispose();
                    }
                }
                else
                {
                    // With no lines, the type is switched to Ingen_beløb_total, which raises this
                    // handler again and runs that branch.
                    LandaroMessageBox.Show("Overførtype!", @"Der findes ikke linjer, som kan overføres, Kun [Angiv beløb] kan vælges på arbejdsordre!" + "\n\n" + @"[Angiv beløb] vælges!", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    CbInvoiceType.Value = (int)WorkOrderInvoiceAmountType.Ingen_beløb_total;
                }
            }
            else if (_it == WorkOrderInvoiceAmountType.Ingen_beløb_total)
            {
                // A manually entered amount: the free line fields are enabled, and merging and the
                // zero-invoice option are turned off and cleared.
                LblEnterAmount.Enabled = true;

                LblLineItemType.Enabled = true;
                CbLineItemType.Enabled = true;
                LblLineItem.Enabled = true;
                TbxLineItem.Enabled = true;
                LblLineDescription.Enabled = true;
                TbxLineDescription.Enabled = true;
                LblLineAmount.Enabled = true;
                TbxLineAmount.Enabled = true;

                CbxAssemblyLines.Enabled = false;
                CbxAssemblyLines.CheckState = CheckState.Unchecked;
                CbxAssemblyServiceLines.Enabled = false;
                CbxAssemblyServiceLines.CheckState = CheckState.Unchecked;
                LblServiceLineText.Enabled = false;
                TbxServiceLineText.Enabled = false;
                TbxServiceLineText.Text = "";

                CbxZeroLineInvoice.Enabled = false;
                CbxZeroLineInvoice.CheckState = CheckState.Unchecked;

                lLinjerMarkeret.Text = @"- Linjer markeret 0 af ()";
                lLinjerMarkeret.Visible = false;
                lLinjerMarkeretAmount.Text = @"- Beløb markeret = 0,00 " + DisplayCurrency;
                lLinjerMarkeretAmount.Visible = false;
            }
            else if (_it == WorkOrderInvoiceAmountType.Samle_linjer_pr_enhed || _it == WorkOrderInvoiceAmountType.Samle_linjer_til_en)
            {
                // Merging and the zero-invoice option are turned off; the free line stays disabled
                // from the reset above.
                CbxAssemblyLines.Enabled = false;
                CbxAssemblyLines.CheckState = CheckState.Unchecked;
                CbxAssemblyServiceLines.Enabled = false;
                CbxAssemblyServiceLines.CheckState = CheckState.Unchecked;
                LblServiceLineText.Enabled = false;
                TbxServiceLineText.Enabled = false;
                TbxServiceLineText.Text = "";

                CbxZeroLineInvoice.Enabled = false;
                CbxZeroLineInvoice.CheckState = CheckState.Unchecked;
            }
        }

        private void RdoInvoiceType_ValueChanged(object sender, EventArgs e)
        {
            RdoInvoiceTypeSelected();
        }

        /// <summary>
        /// ANTAL_STK_AUTO_SALGSORDRE is refused and replaced with Slut_Faktura, which raises
        /// ValueChanged and runs this method again. For Slut_Faktura, or the refused value, the
        /// amount type is locked to StandardInvoiceType; Aconto_Faktura unlocks it. Any other value
        /// changes nothing.
        /// </summary>
        private void RdoInvoiceTypeSelected()
        {
            int.TryParse(Convert.ToString(RdoInvoiceType.Value), out int invtype);
            int.TryParse(RdoInvoiceType.Value.ToString(), out int selectType);
            WorkOrderInvoiceType _it = (WorkOrderInvoiceType)selectType;

            // After the refusal, the rest of this block still runs with the old value, so the
            // wildcard part is skipped in that pass and done in the nested call.
            if (_it == WorkOrderInvoiceType.ANTAL_STK_AUTO_SALGSORDRE || _it == WorkOrderInvoiceType.Slut_Faktura)
            {
                if (_it == WorkOrderInvoiceType.ANTAL_STK_AUTO_SALGSORDRE)
                {
                    LandaroMessageBox.Show(@"Kun [Slut faktura] eller [Aconto faktura] kan vælges på arbejdsordre!" + "\n\n" + @"[Slut faktura] vælges!", "Fakturatype!", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    RdoInvoiceType.Value = (int)WorkOrderInvoiceType.Slut_Faktura;
                }

                if (_it == WorkOrderInvoiceType.Slut_Faktura && this.FileWildcard != "")
                {
                    // An empty selection is refilled by wildcard without asking; an existing
                    // selection is replaced only if the user answers Yes.
                    if (_dtDocumentsValg.Rows.Count == 0)
                    {
                        // Cleared first because SetDocuments only resets the list, and the
                        // re-ticking imports every matching row again.
                        _dtDocumentsValg.Clear();
                        _dtDocumentsValg.AcceptChanges();
                        SetDocuments(this.FileWildcard);
                    }
                    else if (_dtDocumentsValg.Rows.Count > 0)
                    {
                        if (LandaroMessageBox.Show("Der er valgt dokumenter til overførsel!\nArbejdsordretypen er opsat til at tjekke for bestemte dokumenttype(r)!\n\nDin Handling?\nJa = Nuværende markering fjernes, og markering udføres efter arbejdsordretype opsætning.\nNej= Nuværende markering ændres ikke!", "Advarsel!", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk) == DialogResult.Yes)
                        {
                            _dtDocumentsValg.Clear();
                            _dtDocumentsValg.AcceptChanges();
                            SetDocuments(this.FileWildcard);
                        }
                    }
                }

                CbInvoiceType.Enabled = false;
                // When this differs from the current value, CbInvoiceType_ValueChanged runs and
                // resets the amount options.
                CbInvoiceType.Value = StandardInvoiceType;
            }
            else if (_it == WorkOrderInvoiceType.Aconto_Faktura)
            {
                // Offers to drop the automatic picks only when a wildcard exists and something is
                // ticked; on Yes, the table and the list are both emptied.
                if (_dtDocumentsValg.Rows.Count > 0 && this.FileWildcard != "")
                {
                    if (LandaroMessageBox.Show("Der er valgt dokumenter til overførsel automatisk udfra arbejdsordretypen" + "\n\n" + "Skal disse dokumenter fravælges, ved denne acontofaktura?", "Advarsel!", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk) == DialogResult.Yes)
                    {
                        _dtDocumentsValg.Clear();
                        _dtDocumentsValg.AcceptChanges();
                        SetDocuments();
                    }
                }
                CbInvoiceType.Enabled = true;
                CbInvoiceType.Value = StandardInvoiceType;
            }
        }

        /// <summary>
        /// F5 works only while the item box has focus and a line type other than Angiv_Intet is
        /// chosen. Konto_nr opens a search over financial accounts sorted by account_no; Varenr
        /// opens the product search. A chosen value is written to TbxLineItem.Value, which raises
        /// TbxLineItem_ValueChanged and fills in the description. Cancelling leaves the box
        /// unchanged.
        /// </summary>
        private void TbxLineItem_KeyDown(object sender, KeyEventArgs e)
        {

            int.TryParse((CbLineItemType.Value).ToString(), out int selectType);
            WorkOrderInvoiceLineType _it = (WorkOrderInvoiceLineType)selectType;

            if (TbxLineItem.Focused && _it != WorkOrderInvoiceLineType.Angiv_Intet)
            {
                if (e.KeyCode == Keys.F5)
                {
                    if (_it == WorkOrderInvoiceLineType.Konto_nr)
                    {
                        string selectedStr = "";

                        SelectSearchFromGridForm_3 search = new SelectSearchFromGridForm_3
                        {
                            _dtValgFra = ListConverter.ListConverter_ToDataTable(InMemoryLists.FinancialAccounts().OrderBy(ob => ob.account_no).ToList(), "Finanskonto"),

                            _field1_name = "KontoNr",
                            _field1_title = "Konto",
                            _field1_search = true,
                            _field1_width = 100,

                            _field2_name = "Beskrivelse",
                            _field2_title = "Beskrivelse",
                            _field2_search = true,
                            _field2_width = 200,

                            _field3_name = "KontoType",
                            _field3_title = "Konto type",
                            _field3_search = true,
                            _field3_width = 75
                        };
                        search.tbSearchText.Focus();
                        search.searchtext_method.Value = Landaro.Parameters.generally_settings.F5_searchtext_method;
                        search.empty_grid = false;
                        search.form_width = 443;
                        search.use_single_search_field = Parameters.generally_settings.F5_single_search_field;
                        if (search.ShowDialog() == DialogResult.OK)
                        {
                            // Takes the second cell of the active row, so the result depends on
                            // the column order ListConverter gives the account table.
                            selectedStr = search.gridValgFrom.ActiveRow.Cells[1].Value.ToString();
                        }

                        search.Dispose();

                        if (selectedStr != "")
                        {
                            TbxLineItem.Value = selectedStr;
                        }
                    }
                    else if (_it == WorkOrderInvoiceLineType.Varenr)
                    {
                        var popup = DialogResult.None;
                        // The product search reports its outcome through popup; only OK with a
                        // non-empty number is used.
                        var artNr = F5_search.search_of_products("", ref popup, this.Name);

                        if (popup == DialogResult.OK && artNr != "")
                        {
                            TbxLineItem.Value = artNr;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Fills the description from the item number and overwrites anything typed there. For
        /// Konto_nr the text is parsed as an int, so non-numeric text is looked up as account 0.
        /// For Varenr the product is fetched by its number. When nothing is found, or the box is
        /// empty, the description is cleared.
        /// </summary>
        private void TbxLineItem_ValueChanged(object sender, EventArgs e)
        {
            if (!string.IsNullOrEmpty(TbxLineItem.Text))
            {
                int.TryParse(CbLineItemType.Value.ToString(), out int selectType);
                WorkOrderInvoiceLineType _it = (WorkOrderInvoiceLineType)selectType;

                if (_it == WorkOrderInvoiceLineType.Konto_nr)
                {
                    int.TryParse(Convert.ToString(TbxLineItem.Value), out int selectedItem);

                    EF.FinansKonti finacc = InMemoryLists.FinancialAccounts().Where(w => w.account_no == selectedItem).FirstOrDefault();
                    if (finacc != null)
                    {
                        TbxLineDescription.Text = finacc.Beskrivelse;
                    }
                    else
                    {
                        TbxLineDescription.Text = "";
                    }
                }
                else if (_it == WorkOrderInvoiceLineType.Varenr)
                {
                    ProductEnities.product_static_list pList = ProductTools.GetStaticProduct(Convert.ToString(TbxLineItem.Value));
                    if (pList != null)
                    {
                        TbxLineDescription.Text = pList.Navn;
                    }
                    else
                    {
                        TbxLineDescription.Text = "";
                    }
                }
            }
            else
            {
                TbxLineDescription.Text = "";
            }
        }

        /// <summary>
        /// Reopens the selection dialog on the existing dt_WoMarkedLines, so earlier marks are
        /// kept, unlike a type change, which rebuilds the table. The button is enabled only after
        /// the Overfør_sælg_ordre branch has built the table. Both outcomes recount the marked
        /// lines and their Ialt sum.
        /// </summary>
        private void BtnSelectLines_Click(object sender, EventArgs e)
        {
            decimal ialtamount = 0.00M;
            lLinjerMarkeret.Text = @"- Linjer markeret 0 af (" + dt_WoMarkedLines.Rows.Count + ")";

            Work_order_select_lines_to_invoice Work_order_select_lines_to_invoice = new Work_order_select_lines_to_invoice
            {
                kurs_label = this.DisplayCurrency
            };
            Work_order_select_lines_to_invoice.grid_list_lines.DataSource = dt_WoMarkedLines;
            if (Work_order_select_lines_to_invoice.ShowDialog() == DialogResult.OK)
            {

                int cnt_marked_Lines = 0;
                foreach (System.Data.DataRow _dr in dt_WoMarkedLines.Rows)
                {
                    bool.TryParse(_dr["is_selected"].ToString(), out bool marked);
                    if (marked)
                    {
                        decimal.TryParse(_dr["Ialt"].ToString(), out decimal _ialt);
                        ialtamount = ialtamount + _ialt;
                        cnt_marked_Lines++;
                    }
                }

                lLinjerMarkeret.Text = @"- Linjer markeret " + cnt_marked_Lines + @" af (" + dt_WoMarkedLines.Rows.Count + ")";
                lLinjerMarkeretAmount.Text = @"- Beløb markeret = " + ialtamount.ToString("#,##0.00") + @" " + DisplayCurrency;

                Work_order_select_lines_to_invoice.Dispose();
            }
            else
            {
                int cnt_marked_Lines = 0;
                foreach (System.Data.DataRow _dr in dt_WoMarkedLines.Rows)
                {
                    bool.TryParse(_dr["is_selected"].ToString(), out bool marked);
                    if (marked)
                    {
                        decimal.TryParse(_dr["Ialt"].ToString(), out decimal _ialt);
                        ialtamount = ialtamount + _ialt;
                        cnt_marked_Lines++;
                    }
                }

                lLinjerMarkeret.Text = @"- Linjer markeret " + cnt_marked_Lines + @" af (" + dt_WoMarkedLines.Rows.Count + ")";
                lLinjerMarkeretAmount.Text = @"- Beløb markeret = " + ialtamount.ToString("#,##0.00") + @" " + DisplayCurrency;

                Work_order_select_lines_to_invoice.Dispose();
            }
        }

        /// <summary>
        /// Refuses the tick when no service product is configured. Setting Checked to false raises
        /// this handler again, but it then does nothing because the box is unchecked.
        /// </summary>
        private void CbAssemblyServiceLines_CheckedChanged(object sender, EventArgs e)
        {
            if (CbxAssemblyServiceLines.Checked && String.IsNullOrEmpty(Parameters.workorder_settings.wo_prompt_assembly_service_product))
            {
                LandaroMessageBox.Show("For at kunne samle ydelse linjer skal der i firmaopsætning være valgt en vare der skal bruges på den samlet linje");
                CbxAssemblyServiceLines.Checked = false;
            }
        }

        private void buOk_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Only an OK close is checked, whether it comes from buOk or F6. If any line type
        /// numerically above Angiv_Intet is chosen and the item box is empty, the close is
        /// cancelled and a message is shown; Cancel and F7 are never blocked.
        /// </summary>
        private void FinishWoPrompt_FormClosing(object sender, FormClosingEventArgs e)
        {
            int.TryParse(Convert.ToString(CbLineItemType.Value), out int line_item_type);
            if (line_item_type > (int)WorkOrderInvoiceLineType.Angiv_Intet && this.DialogResult == DialogResult.OK && String.IsNullOrEmpty(TbxLineItem.Text))
            {
                e.Cancel = true;
                LandaroMessageBox.Show("Hvis der i Angivet beløb er valgt varelinje eller finanslinje, skal der også være udfylde et varenr/kontonr", "Angivet beløb", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }
    }
}
