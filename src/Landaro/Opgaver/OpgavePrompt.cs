/*
 * Runs the closing dialog for a work order or project task, where the user picks the invoice type,
 * how the amount is carried over, an optional extra account or product line, the dates and payment
 * term, and which attached documents go along. The constructor only stores the project flag and
 * keys. FakPrompt_Load then binds the three enum-backed type combos, restores the saved prompt
 * settings and fills the document list, reading the public tables _dtOpgHvd and _dtOpgTypes, which
 * the caller fills first. The type handlers cascade: the invoice type resets the amount type, and
 * the amount type locks or opens the line type, which loads and binds accounts or products.
 * Document choices are mirrored into _dtDocumentsValg by lbcDocuments_ItemCheck, which the
 * OkSelected flag mutes while the list is rebuilt. The choices are left in public controls and
 * tables, and Ok/Cancel or F6/F7 close the form with a DialogResult.
 */
using SelectSearchFromGridForm_3 = GlobalFormLib.SelectSearchFromGridForm_3;
namespace Landaro.Opgaver {
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Data;
    using System.Diagnostics;
    using System.Drawing;
    using System.Windows.Forms;

    using Infragistics.Win;
    using Infragistics.Win.UltraWinToolTip;

    using SplashScreen;

    using ToolLib;

    using Landaro.DAL;
    using Landaro.Functions;
    using Landaro.Parameters;
    using Landaro.Utilities;
    using Landaro.Shared_forms;

    /// <summary>
    /// Spørgsmålet til afslutning på opgave prompten.
    /// </summary>
    public class OpgavePrompt : System.Windows.Forms.Form {
        private DataTable _dtMetode = new DataTable();
        private InvoiceMethod _InvoiceMethod = new InvoiceMethod();
        /// <summary>
        /// All documents attached to the work order, as returned by GetDocuments in Load. Its row
        /// order is also the item order of lbcDocuments, and lbcDocuments_ItemCheck maps a list
        /// index straight to a row here.
        /// </summary>
        private DataTable _dtDocuments = new DataTable();
        /// <summary>
        /// Small wait window shown while accounts or products load. A new one is created and
        /// disposed on each load, so the field only holds the latest.
        /// </summary>
        private CWaitFormSmall _runWaitForm;
        /// <summary>
        /// Enum tables built in Load by SystemEnums.EnumToDataTable and bound to the invoice type,
        /// line type and amount type combos through their ID and Description columns.
        /// </summary>
        DataTable _dtProjectInvoiceType = new DataTable();
        DataTable _dtProjectInvoiceLineType = new DataTable();
        DataTable _dtProjektInvoiceAmountType = new DataTable();

        /// <summary>
        /// Chosen documents. It starts as an empty table with the columns of _dtDocuments. Only
        /// lbcDocuments_ItemCheck adds or removes rows, and the Clear calls in
        /// cbInvoiceType_ValueChanged empty it.
        /// </summary>
        public DataTable _dtDocumentsValg = new DataTable();
        /// <summary>
        /// Task lines offered for line-based transfer. Nothing in this form fills it. When it is
        /// empty, choosing the line option shows a message and switches to the typed amount.
        /// </summary>
        public DataTable _dtOpgLinjer = new DataTable();
        /// <summary>
        /// Copy of _dtOpgLinjer with an extra boolean is_selected column. It is rebuilt each time
        /// the line option is chosen, and the selection form edits it through its grid binding.
        /// </summary>
        public DataTable _dtOpgLinjerMarked = new DataTable();
        /// <summary>
        /// Work order header rows. Only ProjType of the first row is read, in Load, to find the
        /// work order type.
        /// </summary>
        public DataTable _dtOpgHvd = new DataTable();
        /// <summary>
        /// Work order types with ID and doc_type_with_end_invoice columns. Load searches it for the
        /// header's type to get the document mask.
        /// </summary>
        public DataTable _dtOpgTypes = new DataTable();
        /// <summary>
        /// Cache of active products. It is loaded on the first use of the product line type and
        /// kept for the life of the form.
        /// </summary>
        public DataTable _dtVare = new DataTable();
        /// <summary>
        /// Cache of finance accounts. It is loaded on the first use of the account line type and
        /// also feeds the F5 account search.
        /// </summary>
        public DataTable _dtFinans = new DataTable();

        /// <summary>
        /// These instances are only used for GetType, so the enum tables can be built from their
        /// types.
        /// </summary>
        private ProjectInvoiceType _ProjectInvoiceType = new ProjectInvoiceType();
        private ProjectInvoiceLineType _ProjectInvoiceLineType = new ProjectInvoiceLineType();
        private ProjektInvoiceAmountType _ProjektInvoiceAmountType = new ProjektInvoiceAmountType();

        /// <summary>
        /// Set by the constructor. A project keeps the full invoice type list with the combo
        /// locked, while a work order loses the id 3 entry.
        /// </summary>
        private bool _isProject = false;
        private int _projectNo = 0;
        /// <summary>
        /// _kontoNr and _bilagsNr are the keys Load passes to GetDocuments to find the attached
        /// documents.
        /// </summary>
        private string _kontoNr = "";
        private string _bilagsNr = "";
        /// <summary>
        /// Module and sub module codes passed to GetDocuments. Load sets both again right before
        /// that call.
        /// </summary>
        DocumentFromModule _documentFromModule = DocumentFromModule.OpgaveHvd;
        DocumentFromSubModule _documentFromSumModule = (DocumentFromSubModule)1;

        /// <summary>
        /// Mute flag for lbcDocuments_ItemCheck: 1 while SetDocuments fills the list, 0 otherwise.
        /// Every path that sets it to 1 sets it back to 0, including the catch blocks.
        /// </summary>
        private int OkSelected = 0;

        /// <summary>
        /// Currency text appended to the marked amount labels and handed on to the line selection
        /// form. It is empty unless set from outside.
        /// </summary>
        public string kurs_label = "";

        /// <summary>
        /// Document mask found in Load for the work order type, or empty.
        /// cbInvoiceType_ValueChanged only redoes or undoes the type-based marking when this is not
        /// empty.
        /// </summary>
        private string _file_wildcard = "";


        /// <summary>
        /// Infragistics form manager that draws the frame. The four dock areas below belong to it.
        /// </summary>
        private Infragistics.Win.UltraWinForm.UltraFormManager ultraFormManager1;
        private Infragistics.Win.Misc.UltraPanel FakPrompt_Fill_Panel;
        private Infragistics.Win.UltraWinForm.UltraFormDockArea _FakPrompt_UltraFormManager_Dock_Area_Left;
        private Infragistics.Win.UltraWinForm.UltraFormDockArea _FakPrompt_UltraFormManager_Dock_Area_Right;
        private Infragistics.Win.UltraWinForm.UltraFormDockArea _FakPrompt_UltraFormManager_Dock_Area_Top;
        private Infragistics.Win.UltraWinForm.UltraFormDockArea _FakPrompt_UltraFormManager_Dock_Area_Bottom;

        private System.Windows.Forms.Label label10;
        private Infragistics.Win.Misc.UltraButton buCancel;
        /// <summary>
        /// buOk and buCancel carry DialogResult OK and Cancel and are also the form's AcceptButton
        /// and CancelButton, so Enter and Escape close the form the same way.
        /// </summary>
        private Infragistics.Win.Misc.UltraButton buOk;

        /// <summary>
        /// Voucher date. Its Text goes through DateTime.Parse when the due date is computed, so the
        /// date must read in the current culture.
        /// </summary>
        public Infragistics.Win.UltraWinSchedule.UltraCalendarCombo cbBilagsDato;
        private System.Windows.Forms.Label label2;
        /// <summary>
        /// Due date. It is read-only in the designer, so it only changes through the two
        /// AfterCloseUp handlers that call GetdueDate.
        /// </summary>
        public Infragistics.Win.UltraWinSchedule.UltraCalendarCombo cbForfald;

        /// <summary>
        /// Payment terms grid combo. InitializeLayout shows only its Nr and Tekst columns, and the
        /// selected row's Nr goes into GetdueDate.
        /// </summary>
        public Infragistics.Win.UltraWinGrid.UltraCombo cbBetaling;
        private System.Windows.Forms.Label label13;

        /// <summary>
        /// Files option. It gates the document group box through cbFiles_CheckedChanged, and Load
        /// only enables it when the work order has documents.
        /// </summary>
        public Infragistics.Win.UltraWinEditors.UltraCheckEditor cbFiles;

        /// <summary>
        /// Task number option. It is usable only while cbBeskrivelse is checked, because that
        /// handler locks and clears it.
        /// </summary>
        public Infragistics.Win.UltraWinEditors.UltraCheckEditor cbOpgaveNo;

        public Infragistics.Win.UltraWinEditors.UltraCheckEditor cbBeskrivelse;

        /// <summary>
        /// Archive option. Its state is forced by the invoice type: checked for the fastpris and
        /// none types, unchecked for invoice, and disabled in every case.
        /// </summary>
        public Infragistics.Win.UltraWinEditors.UltraCheckEditor cbOpgaveAkiver;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        public Infragistics.Win.UltraWinEditors.UltraTextEditor tbOpgLoesning;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label7;
        public Infragistics.Win.UltraWinEditors.UltraTextEditor tbOpgBeskrivelse;

        public Infragistics.Win.UltraWinEditors.UltraTextEditor tbOpgInternTxt;
        /// <summary>
        /// Public total labels. This form never writes their text, so only the designer captions
        /// appear unless code outside sets them.
        /// </summary>
        public Label lFakturaTotaler;

        /// <summary>
        /// Zero invoice option. Its CheckStateChanged handler opens or locks the carry-over options
        /// and the date and payment fields together.
        /// </summary>
        public Infragistics.Win.UltraWinEditors.UltraCheckEditor cbOverforNulFaktura;
        /// <summary>
        /// Designer container that owns components such as the form manager and the tooltip
        /// manager. Dispose releases it.
        /// </summary>
        private IContainer components = null;

        /// <summary>
        /// Assemble equal lines option. Load restores it from the settings, every amount type
        /// change resets it to unchecked, and only the typed amount type disables it.
        /// </summary>
        public Infragistics.Win.UltraWinEditors.UltraCheckEditor cb_assembly_lines;
        public Label label3;
        public Label label1;
        private Infragistics.Win.Misc.UltraGroupBox gbDocuments;
        /// <summary>
        /// Items correspond to _dtDocuments rows by index. CheckOnClick is on in the designer, so
        /// one click toggles an item and raises ItemCheck.
        /// </summary>
        private CheckedListBox lbcDocuments;
        /// <summary>
        /// Invoice type combo, bound by ID to the ProjectInvoiceType table. Its ValueChanged
        /// handler stays attached during Load.
        /// </summary>
        public Infragistics.Win.UltraWinEditors.UltraComboEditor cbInvoiceType;
        private Label lbl_cb_proj_invoicetype;
        public Infragistics.Win.UltraWinEditors.UltraTextEditor tbOpgInfoToThisInvoiceTxt;
        private Label label9;
        private Label label14;
        /// <summary>
        /// Typed amount excluding VAT. It is enabled with the typed amount type or a chosen line
        /// type, and it is reset to 0 whenever those fields are reset.
        /// </summary>
        public Infragistics.Win.UltraWinEditors.UltraNumericEditor tbAmountTastInvoice;
        /// <summary>
        /// Account or product number. cbLineItemType_ValueChanged binds it to _dtFinans, to _dtVare
        /// or to nothing, and F5 opens a search that fills it.
        /// </summary>
        public Infragistics.Win.UltraWinEditors.UltraComboEditor cbLineItem;
        private Label label12;
        /// <summary>
        /// Line type combo, with the Ingen, Konto and Vare choices handled. Only the typed amount
        /// type enables it.
        /// </summary>
        public Infragistics.Win.UltraWinEditors.UltraComboEditor cbLineItemType;
        private Label label11;
        /// <summary>
        /// Amount type combo. Its handler sets up the line fields and, for line-based transfer,
        /// opens the line selection form at once.
        /// </summary>
        public Infragistics.Win.UltraWinEditors.UltraComboEditor cbInvoiceAmountType;
        private Label label15;
        public Label lFakturaTotalerIsDone;
        /// <summary>
        /// Line text. It is filled from the chosen account's Beskrivelse or product's Navn, and the
        /// designer limits it to 100 characters.
        /// </summary>
        public Infragistics.Win.UltraWinEditors.UltraTextEditor tbVareText;
        private Label label16;
        public Label lCountRowsToInvoice;
        private Label lValgAfLinjer;
        /// <summary>
        /// Reopens the line selection. It is only visible while the line-based amount type is
        /// chosen.
        /// </summary>
        private Infragistics.Win.Misc.UltraButton buValgAfLinjer;
        /// <summary>
        /// Count and sum labels for the marked lines. They are rewritten every time a line
        /// selection form closes.
        /// </summary>
        private Label lLinjerMarkeret;
        private Label lLinjerMarkeretAmount;

        private UltraToolTipManager ToolTips;
        private Infragistics.Win.Misc.UltraButton btn_web_support;

        /// <summary>
        /// Text for the assembled service line, restored from the settings in Load.
        /// </summary>
        public Infragistics.Win.UltraWinEditors.UltraTextEditor tb_txt_service_line;
        private Label label17;
        /// <summary>
        /// Assemble service lines option. It can only stay checked while a service product is set
        /// in workorder_settings.
        /// </summary>
        public Infragistics.Win.UltraWinEditors.UltraCheckEditor cb_assembly_service_lines;



        /// <summary>
        /// Only the project flag, the project number, the account and the voucher number are taken
        /// here. Everything that needs data is done in Load.
        /// </summary>
        public OpgavePrompt(bool _thisIsProjekt, int _thisProjectNo, string _kontoNrIn, string _bilagsNrIn) {
            // Creates the controls and attaches the designer event handlers. No data is loaded
            // until FakPrompt_Load.
            this.InitializeComponent();
            //
            this._isProject = _thisIsProjekt;
            this._projectNo = _thisProjectNo;
            this._kontoNr = _kontoNrIn;
            this._bilagsNr = _bilagsNrIn;

        }




        /// <summary>
        /// Indlaes formen.
        /// </summary>
        private void FakPrompt_Load(object sender, System.EventArgs e) {
            //
            workorder_settings.get_settings(GlobalVar.ActiveId, 0, GlobalVar._CurrentUserId);
            //
            this.cbFiles.Enabled = false;
            // The document group starts locked. Only checking cbFiles opens it.
            this.gbDocuments.Enabled = false;
            //
            
            cbInvoiceAmountType.ValueChanged -= new System.EventHandler(this.cbInvoiceAmountType_ValueChanged);
            // The amount and line type handlers can show message boxes, open the line selection
            // dialog, show the wait form and query the database. They are detached so that binding
            // the combos and setting the start indexes runs none of that.
            cbLineItemType.ValueChanged -= new System.EventHandler(this.cbLineItemType_ValueChanged);

            // The rows come straight from the enum, in its declaration order, which the fixed
            // SelectedIndex values below depend on.
            _dtProjectInvoiceType = SystemEnums.EnumToDataTable(_ProjectInvoiceType.GetType());
            //Fjern selecteinterval ikke Sag fra udvalget til SAG, for der er ikke en aconto tpos oprettet endnu.
            if (!_isProject) {
                // Counts down because removing a row shifts the later rows back, and counting down
                // keeps the indices still to be visited valid.
                for (int i = _dtProjectInvoiceType.Rows.Count - 1; i >= 0; i--) {//der startes bagfra KUN fordi vi sleter her.. Ellers skal bruges en for each ( maste godt nok også komme bagfra for at slette)
                    DataRow _row = _dtProjectInvoiceType.Rows[i];
                    // Outside a project the entry with id 3 is taken out of the choices, so the
                    // combo never offers it for a plain work order.
                    if ((int)_row["id"] == 3)//Ingen faktura fjernes..
                        _row.Delete();
                }
            }
            // The DataSource is set after the id 3 row is removed, so the combo only lists the
            // remaining entries.
            this.cbInvoiceType.DataSource = _dtProjectInvoiceType;
            this.cbInvoiceType.DisplayMember = "Description";
            this.cbInvoiceType.ValueMember = "ID";
            if (!_isProject) {
                // Index 2 counts positions in the list after the id 3 row is gone, so it only
                // points at end invoice as long as the enum keeps its order.
                this.cbInvoiceType.SelectedIndex = 2;//Slut faktura
            }
            else {
                // A project keeps all rows, so index 3 is the id 3 entry. The combo is then locked
                // so that entry is the only one possible.
                this.cbInvoiceType.SelectedIndex = 3;//Ingen faktura Sag..
                this.cbInvoiceType.Enabled = false; //SKal ikke være mulig at vælge den slags type, KUN ingen faktura.
            }

            // The amount type starts at its first row and stays enabled. Its handler is detached
            // at this point, so no message or selection form appears.
            _dtProjektInvoiceAmountType = SystemEnums.EnumToDataTable(_ProjektInvoiceAmountType.GetType());
            this.cbInvoiceAmountType.DataSource = _dtProjektInvoiceAmountType;
            this.cbInvoiceAmountType.DisplayMember = "Description";
            this.cbInvoiceAmountType.ValueMember = "ID";
            this.cbInvoiceAmountType.SelectedIndex = 0;
            this.cbInvoiceAmountType.Enabled = true;

            // The line type starts at its first row but locked, and the line text starts empty.
            // The amount type handler unlocks them only for the typed amount.
            _dtProjectInvoiceLineType = SystemEnums.EnumToDataTable(_ProjectInvoiceLineType.GetType());
            this.cbLineItemType.DataSource = _dtProjectInvoiceLineType;
            this.cbLineItemType.DisplayMember = "Description";
            this.cbLineItemType.ValueMember = "ID";
            this.cbLineItemType.SelectedIndex = 0;

            this.cbLineItemType.Enabled = false;

            this.tbVareText.Enabled = false;
            this.tbVareText.Text = "";


            // Hooked again only after every combo has its start value, so later user changes are
            // the first to trigger the handlers.
            cbInvoiceAmountType.ValueChanged += new System.EventHandler(this.cbInvoiceAmountType_ValueChanged);
            cbLineItemType.ValueChanged += new System.EventHandler(this.cbLineItemType_ValueChanged);

            // These restore the last saved prompt choices from the settings fetched at the top of
            // Load. The description is restored before the task number because its
            // CheckStateChanged handler enables, or unchecks and locks, cbOpgaveNo whenever it
            // changes.
            cbBeskrivelse.Checked = Landaro.Parameters.workorder_settings.wo_prompt_description;
            cbOpgaveNo.Checked = Landaro.Parameters.workorder_settings.wo_prompt_no_1_line;
            cb_assembly_lines.Checked = Landaro.Parameters.workorder_settings.wo_prompt_assembly_lines;

            // The assembled service line setting is only restored when a service product is
            // configured. Checking the box without one would fire its CheckedChanged handler,
            // which shows a message and unchecks it again.
            if (!string.IsNullOrEmpty(Landaro.Parameters.workorder_settings.wo_prompt_assembly_service_product))
                cb_assembly_service_lines.Checked = Landaro.Parameters.workorder_settings.wo_prompt_assembly_service_lines;

            // The text is restored whether or not a service product is configured, unlike the
            // checkbox above.
            tb_txt_service_line.Text = Landaro.Parameters.workorder_settings.wo_prompt_assembly_service_text;

            // Both codes are set right before the query, so GetDocuments always gets these values
            // whatever the field initializers held.
            _documentFromModule = DocumentFromModule.OpgaveHvd;
            _documentFromSumModule = (DocumentFromSubModule)3;


            // The returned table is the source for both the list items and the rows copied into
            // _dtDocumentsValg.
            _dtDocuments = DBDocumentsFunc.GetDocuments(_kontoNr, (int)_documentFromModule, (int)_documentFromSumModule, _bilagsNr);
            // Copy then Clear gives an empty table with the same columns as the source. Chosen
            // documents are imported into it row by row.
            _dtDocumentsValg = _dtDocuments.Copy();
            _dtDocumentsValg.Clear();

            // With no documents the whole marking block is skipped, and the files option is locked
            // off.
            if (_dtDocuments.Rows.Count > 0) {
                // Documents are only marked from the work order type when the end invoice entry is
                // selected. _dtOpgHvd and _dtOpgTypes are public and read here in Load, so the
                // caller has to fill them before showing the form; if either is empty, nothing is
                // marked.
                if (this.cbInvoiceType.SelectedIndex == 2 && _dtOpgTypes.Rows.Count > 0 && _dtOpgHvd.Rows.Count > 0) {
                    //Dokumenttyper ud fra arbejdsordretypen..
                    int _projType = 0;
                    // A null ProjType leaves _projType at 0, and the type lookup below is skipped.
                    if (_dtOpgHvd.Rows[0]["ProjType"] != DBNull.Value)
                        int.TryParse(_dtOpgHvd.Rows[0]["ProjType"].ToString(), out _projType);
                    // Reset first, so a failed type lookup cannot leave an earlier mask behind.
                    _file_wildcard = "";
                    if (_projType > 0) {
                        // Linear scan comparing parsed IDs. For example, a ProjType of "4" parses
                        // to 4 and matches the type row whose ID text parses to 4. A row whose ID
                        // does not parse gets 0 and can never match, since _projType is above 0
                        // here.
                        foreach (DataRow _typeRow in _dtOpgTypes.Rows) {
                            int _typeId = 0;
                            int.TryParse(_typeRow["ID"].ToString(), out _typeId);
                            if (_typeId == _projType) {
                                // A type without doc_type_with_end_invoice gives an empty mask,
                                // and then the list is filled with nothing checked.
                                if (_typeRow["doc_type_with_end_invoice"] != DBNull.Value)
                                    _file_wildcard = _typeRow["doc_type_with_end_invoice"].ToString();
                                else
                                    _file_wildcard = "";
                                // The scan stops at the first matching type, so a later row with
                                // the same ID is ignored.
                                break;
                            }
                        }
                    }
                    // _file_wildcard is kept in a field because cbInvoiceType_ValueChanged uses it
                    // again to redo or undo the marking.
                    if (_file_wildcard != "")
                        SetDocuments(_file_wildcard);
                    else
                        SetDocuments();
                }
                else {
                    // Any other selected invoice type lists the documents with nothing checked.
                    SetDocuments();
                }
                // The files checkbox is only enabled when the work order has attached documents.
                // With none, it stays unchecked and disabled.
                this.cbFiles.Enabled = true;
                // The saved files choice is only restored when documents exist. Its handler then
                // opens the document group or keeps it locked.
                this.cbFiles.Checked = Landaro.Parameters.workorder_settings.wo_prompt_files;
            }
            else {
                this.cbFiles.Checked = false;
                this.cbFiles.Enabled = false;
            }

        }


        /// <summary>
        /// Sæt docs, i kolonne ud fra funktioner der viser filens hefte..
        /// </summary>
        private void SetDocuments() {
            // Rebuilds lbcDocuments from _dtDocuments with every item unchecked. It leaves
            // _dtDocumentsValg as it is, so callers that want a fresh start clear that table
            // first, as cbInvoiceType_ValueChanged does.
            try {
                this.lbcDocuments.Items.Clear();
                // OkSelected = 1 mutes lbcDocuments_ItemCheck, so adding items does not touch
                // _dtDocumentsValg. It must be reset to 0 afterwards, including in the catch, or
                // later user clicks would no longer be recorded.
                this.OkSelected = 1;//ingen indkis på sættning af checked...

                // A null FileName becomes an empty item text, because DBNull.ToString gives an
                // empty string.
                foreach (DataRow _line in _dtDocuments.Rows) {
                    // Items are added in the same order as the rows of _dtDocuments.
                    // lbcDocuments_ItemCheck relies on an item index being the matching row index
                    // in that table.
                    lbcDocuments.Items.Add(_line["FileName"].ToString(), CheckState.Unchecked);
                }

                this.OkSelected = 0;//indkis på checked...
            }
            catch {
                // On an error the list may be only partly filled, but the flag is still restored
                // so user clicks keep being recorded.
                this.OkSelected = 0;//indkis på checked...
            }
        }



        /// <summary>
        /// Sæt docs, i kolonne ud fra funktioner der viser filens hefte..
        /// Indsættelse med en mask..
        /// </summary>
        private void SetDocuments(string _file_wildcard_parm) {
            // Lists the documents, then checks every item whose file name matches one of the mask
            // parts. OkSelected is left at 0 for the checks, so each check goes through
            // lbcDocuments_ItemCheck and imports the matching row into _dtDocumentsValg.
            try {
                //
                SetDocuments();
                //
                this.OkSelected = 0;//indkis på checked...

                // The mask is a semicolon separated list, and each part is tested against every
                // file name. An empty part between two semicolons still becomes a mask of its own.
                string[] _file_wildcars = _file_wildcard_parm.Split(';');
                // Example: a mask with two parts A and B builds two FileWildcard objects. An item
                // matched by A is checked in A's pass and skipped in B's pass, because it is
                // already checked by then.
                foreach (string _file_wildcar_row in _file_wildcars) {
                    // The part text goes in as split, without trimming, so any spaces around a
                    // part stay in the mask.
                    FileWildcard _file_mask = new FileWildcard(_file_wildcar_row);//valideret_wildcars
                    int _loop = 0;
                    // _loop and i advance together, so both address the same item.
                    for (int i = 0; i < lbcDocuments.Items.Count; i++) {
                        string _row_str = lbcDocuments.Items[i].ToString();
                        // The state is read before the match test, so an item that is already
                        // checked is not checked a second time.
                        CheckState _row_checked = lbcDocuments.GetItemCheckState(_loop);
                        //
                        string _tjeck_str = _row_str;
                        if (_file_mask.IsMatch(_tjeck_str)) {
                            // Items already checked by an earlier mask are skipped, so a file
                            // matching two masks is imported into _dtDocumentsValg only once.
                            if (_row_checked != CheckState.Checked) {
                                // SelectedIndex is set before the check because
                                // lbcDocuments_ItemCheck looks up the row through SelectedIndex,
                                // not through the event's index.
                                this.lbcDocuments.SelectedIndex = _loop;
                                // Checking raises ItemCheck while OkSelected is 0, and that
                                // handler imports the selected row.
                                lbcDocuments.SetItemChecked(_loop, true);
                            }
                        }
                        //
                        _loop++;
                    }
                    //
                }

                this.OkSelected = 0;//indkis på checked...
            }
            catch {
                // An error stops the marking halfway. Items checked so far stay checked, and their
                // rows stay imported.
                this.OkSelected = 0;//indkis på checked...
            }
        }




        /// <summary>
        /// Sæt nr.
        /// </summary>
        private void cbBetaling_InitializeLayout(object sender, Infragistics.Win.UltraWinGrid.InitializeLayoutEventArgs e) {
            // _line_nr sets the visible order: Nr gets position 1 and Tekst gets position 2.
            int _line_nr = 0;
            Infragistics.Win.UltraWinGrid.UltraGridBand _band = e.Layout.Bands[0];
            // Every column is hidden first, and only Nr and Tekst are shown again below, so new
            // columns in the payment terms source stay hidden.
            for (int i = 0; i <= _band.Columns.Count - 1; i++) {
                _band.Columns[i].Hidden = true;
                GridFilter.@default = _band.Columns[i];
            }
            //NR..
            _line_nr += 1;
            _band.Columns["Nr"].Header.Caption = "Nr";
            _band.Columns["Nr"].Width = 70;
            _band.Columns["Nr"].Header.VisiblePosition = _line_nr;
            _band.Columns["Nr"].Hidden = false;
            _band.Columns["Nr"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;

            //Tekst..
            _line_nr += 1;
            _band.Columns["Tekst"].Header.Caption = "Tekst";
            _band.Columns["Tekst"].Width = 270;
            _band.Columns["Tekst"].Header.VisiblePosition = _line_nr;
            _band.Columns["Tekst"].Hidden = false;
            _band.Columns["Tekst"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
            //
            //
            e.Layout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
            // Single row selection with row click, so SelectedRow holds the one term that the
            // close-up handlers read.
            e.Layout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;

        }

        /// <summary>
        /// Recomputes the due date from the chosen payment term's Nr and the voucher date each time
        /// the term dropdown closes.
        /// </summary>
        private void cbBetaling_AfterCloseUp(object sender, System.EventArgs e) {
            // If no row is selected or the date text does not parse, the exception is passed to
            // Log_files.Error_log_email and the due date keeps its value.
            try {
                //Der sættes forfaldsdato..
                cbForfald.Value = GlobalFunctionsFunc.GetdueDate((int)cbBetaling.SelectedRow.Cells["Nr"].Value, DateTime.Parse(this.cbBilagsDato.Text));
            }
            catch (Exception ex) {
                // The timestamp has '/', ' ' and ':' stripped or replaced so it can be used in a
                // name.
                Log_files.Error_log_email("TryCatch", System.DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "OpgavePrompt.cs cbBetaling_AfterCloseUp (#cbForfald)", ex);
            }
        }

        /// <summary>
        /// Same computation as the payment term handler, run when the voucher date dropdown closes.
        /// Only AfterCloseUp is handled, so a date typed without opening the dropdown leaves the
        /// due date as it was.
        /// </summary>
        private void cbBilagsDato_AfterCloseUp(object sender, System.EventArgs e) {
            try {
                //Der sættes forfaldsdato..
                cbForfald.Value = GlobalFunctionsFunc.GetdueDate((int)cbBetaling.SelectedRow.Cells["Nr"].Value, DateTime.Parse(this.cbBilagsDato.Text));
            }
            catch (Exception ex) {
                Log_files.Error_log_email("TryCatch", System.DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "OpgavePrompt.cs cbBilagsDato_AfterCloseUp (#cbForfald)", ex);
            }
        }



        #region checked



        /// <summary>
        /// Carrying the task number only makes sense along with the description, so unchecking the
        /// description also unchecks and locks the number.
        /// </summary>
        private void cbBeskrivelse_CheckStateChanged(object sender, System.EventArgs e) {
            if (this.cbBeskrivelse.Checked) {
                this.cbOpgaveNo.Enabled = true;
            }
            else if (!this.cbBeskrivelse.Checked) {
                this.cbOpgaveNo.Enabled = false;
                this.cbOpgaveNo.Checked = false;
            }
        }

        /// <summary>
        /// Checking the zero invoice box opens the description and date fields but clears all
        /// carry-over choices, so the user has to pick them again.
        /// </summary>
        private void cbOverforNulFaktura_CheckStateChanged(object sender, System.EventArgs e) {
            if (this.cbOverforNulFaktura.Checked) {
                this.cbOpgaveNo.Enabled = true;
                this.cbBeskrivelse.Enabled = true;
                this.cbOpgaveNo.Checked = false;
                this.cbBeskrivelse.Checked = false;
                this.cbFiles.Checked = false;
                //
                this.cbBilagsDato.Enabled = true;
                // The voucher date, payment term and due date controls are opened and locked
                // together with the zero invoice choice.
                this.cbBetaling.Enabled = true;
                this.cbForfald.Enabled = true;
            }
            else if (!this.cbOverforNulFaktura.Checked) {
                // Unchecking locks and clears the same controls, including the files box, which
                // Load may have enabled.
                this.cbOpgaveNo.Enabled = false;
                this.cbBeskrivelse.Enabled = false;
                this.cbFiles.Enabled = false;
                this.cbOpgaveNo.Checked = false;
                this.cbBeskrivelse.Checked = false;
                this.cbFiles.Checked = false;
                //
                this.cbBilagsDato.Enabled = false;
                this.cbBetaling.Enabled = false;
                this.cbForfald.Enabled = false;
            }
        }

        /// <summary>
        /// Mirrors the files choice onto the document group, so documents can only be ticked while
        /// files are carried over. Unticking cbFiles leaves the choices already in _dtDocumentsValg
        /// unchanged.
        /// </summary>
        private void cbFiles_CheckedChanged(object sender, System.EventArgs e) {
            if (this.cbFiles.Checked) {
                this.gbDocuments.Enabled = true;
            }
            else if (!this.cbFiles.Checked) {
                this.gbDocuments.Enabled = false;
            }
        }



        #endregion



        /// <summary>
        /// Keeps _dtDocumentsValg in step with the ticks. A tick imports the matching _dtDocuments
        /// row, and an untick deletes the matching row by DocumentId. Both find the source row
        /// through lbcDocuments.SelectedIndex, so the ticked item has to be the selected one.
        /// </summary>
        private void lbcDocuments_ItemCheck(object sender, ItemCheckEventArgs e) {
            // Any error, such as SelectedIndex being -1, is swallowed, and the tick is then not
            // recorded.
            try {
                // Only user changes count. While OkSelected is 1 the list is being rebuilt and
                // _dtDocumentsValg must not change.
                if (this.OkSelected == 0) {
                    // ItemCheck fires before the check state changes, so NewValue is the state the
                    // item is about to get.
                    if (e.NewValue == CheckState.Checked) {
                        // The row is picked through SelectedIndex, which matches because the list
                        // items follow the row order of _dtDocuments.
                        _dtDocumentsValg.ImportRow(_dtDocuments.Rows[this.lbcDocuments.SelectedIndex]);
                        // AcceptChanges right after the import keeps the row Unchanged, so a later
                        // Delete can be committed at once instead of leaving a row in the Deleted
                        // state.
                        _dtDocumentsValg.AcceptChanges();
                    }
                    else if (e.NewValue == CheckState.Unchecked) {
                        // The match is by DocumentId. If the same id was imported more than once,
                        // only the last copy is removed.
                        int _deleterow = -1;
                        int _loop = -1;
                        foreach (DataRow _row in _dtDocumentsValg.Rows) {
                            _loop += 1;
                            // Ids are compared as text. For example, an int 12 and a string "12"
                            // count as the same document.
                            if (_row["DocumentId"].ToString() == _dtDocuments.Rows[this.lbcDocuments.SelectedIndex]["DocumentId"].ToString()) {
                                _deleterow = _loop;
                            }
                        }
                        //
                        if (_deleterow > -1) {
                            _dtDocumentsValg.Rows[_deleterow].Delete();
                            // Without this the deleted row would stay in the table in the Deleted
                            // state and still be counted in Rows.Count, which
                            // cbInvoiceType_ValueChanged tests.
                            _dtDocumentsValg.AcceptChanges();
                        }
                    }
                }
            }
            catch {
            }
        }



        #region "Registrering af fakturaoplysninger etc"


        /// <summary>
        /// Faktura type.
        /// </summary>
        private void cbLineItemType_ValueChanged(object sender, System.EventArgs e) {
            // An unparsable value gives 0, which is handled like the "no type" case.
            int _tempcbLineItemTypeInt = 0;
            int.TryParse(cbLineItemType.Value.ToString(), out _tempcbLineItemTypeInt);
            // An int that is not defined in the enum still casts without error. No branch below
            // then matches, and the fields stay as they are.
            ProjectInvoiceLineType _tempcbLineItemType = (ProjectInvoiceLineType)_tempcbLineItemTypeInt;

            if (_tempcbLineItemType == ProjectInvoiceLineType.Ingen) {
                // DataSource is cleared before rebinding, so the old list of accounts or products
                // is never shown with the new type.
                this.cbLineItem.DataSource = null;
                // The combo is made read-only and disabled together, so neither typing nor the
                // dropdown can pick a value.
                this.cbLineItem.ReadOnly = true;
                this.cbLineItem.Enabled = false;
                this.cbLineItem.SelectedIndex = -1;
                this.cbLineItem.Text = "";
                //
                this.tbVareText.Enabled = false;
                this.tbVareText.Text = "";
                this.tbAmountTastInvoice.Enabled = false;
                // The typed amount goes back to 0 whenever no line type is chosen.
                this.tbAmountTastInvoice.Value = 0.00M;
            }
            else if (_tempcbLineItemType == ProjectInvoiceLineType.Konto) {
                // The steps run in this order: drop the old source, open the fields, load the
                // cache if it is empty, then bind and clear the selection.
                this.cbLineItem.DataSource = null;
                this.cbLineItem.ReadOnly = false;
                this.cbLineItem.Enabled = true;
                this.tbVareText.Enabled = true;
                this.tbVareText.Text = "";
                this.tbAmountTastInvoice.Enabled = true;

                // The wait form is created, shown and disposed inside this branch, around the
                // account load only.
                _runWaitForm = new CWaitFormSmall();
                _runWaitForm.Show();
                _runWaitForm.Apptext(Application.ProductName, "Version: " + Application.ProductVersion + " ... " + MyAssemblyInfo.Copyright, 100);
                _runWaitForm.settext1("Indlæser.. [ Finanskonti ]..", 500);
                // The accounts are loaded once per dialog and then reused. Switching type back and
                // forth does not query again.
                if (_dtFinans.Rows.Count == 0)
                    _dtFinans = DBFinansKontiFunc.GetAllFianskonti();
                _runWaitForm.settext1("Indlæser.. Succesfuldt..  [ 'ok' ]", 200);
                _runWaitForm.CloseWaitForm(100);
                _runWaitForm.Dispose();

                // The cached table is bound after the load. Display and value are both KontoNr, so
                // Value is the account number itself.
                this.cbLineItem.DataSource = _dtFinans;
                this.cbLineItem.DisplayMember = "KontoNr";
                this.cbLineItem.ValueMember = "KontoNr";
                // With no preselection the line text starts empty. Picking an entry fills it
                // through cbLineItem_ValueChanged.
                this.cbLineItem.SelectedIndex = -1;
                // Focus moves to the item box, so F5 works at once. cbLineItem_KeyDown only
                // searches while this box has focus.
                this.cbLineItem.Focus();
            }
            else if (_tempcbLineItemType == ProjectInvoiceLineType.Vare) {
                this.cbLineItem.DataSource = null;
                this.cbLineItem.ReadOnly = false;
                this.cbLineItem.Enabled = true;
                this.tbVareText.Enabled = true;
                this.tbVareText.Text = "";
                this.tbAmountTastInvoice.Enabled = true;

                // The wait form is used the same way as in the account branch.
                _runWaitForm = new CWaitFormSmall();
                _runWaitForm.Show();
                _runWaitForm.Apptext(Application.ProductName, "Version: " + Application.ProductVersion + " ... " + MyAssemblyInfo.Copyright, 100);
                _runWaitForm.settext1("Indlæser.. [ Vare ]..", 500);
                // Products are cached like the accounts, and only active ones are loaded.
                if (_dtVare.Rows.Count == 0)
                    _dtVare = DBVareFunc.GetVareNewList(active_status.Active);
                _runWaitForm.settext1("Indlæser.. Succesfuldt..  [ 'ok' ]", 200);
                _runWaitForm.CloseWaitForm(100);
                _runWaitForm.Dispose();

                // Display and value are both VareNr. cbLineItem_ValueChanged reads Navn from the
                // same row index of _dtVare.
                this.cbLineItem.DataSource = _dtVare;
                this.cbLineItem.DisplayMember = "VareNr";
                this.cbLineItem.ValueMember = "VareNr";
                this.cbLineItem.SelectedIndex = -1;
                this.cbLineItem.Focus();
            }
        }

        /// <summary>
        /// Faktura type.
        /// </summary>
        private void cbInvoiceAmountType_ValueChanged(object sender, System.EventArgs e) {

            // Sets up the line fields for the chosen amount type. Choosing line-based transfer
            // also opens the line selection form at once.
            int _tempcbInvoiceAmountTypeInt = 0;
            int.TryParse(cbInvoiceAmountType.Value.ToString(), out _tempcbInvoiceAmountTypeInt);
            ProjektInvoiceAmountType _tempcbInvoiceAmountType = (ProjektInvoiceAmountType)_tempcbInvoiceAmountTypeInt;

            // The full amount leaves no room for an extra line or typed amount, so those fields
            // are cleared and locked, and the line selection labels are hidden.
            if (_tempcbInvoiceAmountType == ProjektInvoiceAmountType.FuldtBeloeb) {
                this.cbLineItemType.Enabled = false;
                this.cbLineItemType.Value = 0;//ingen type.
                this.tbVareText.Enabled = false;
                this.tbVareText.Text = "";
                this.cbLineItem.Enabled = false;
                this.cbLineItem.Value = "";
                this.tbAmountTastInvoice.Enabled = false;
                this.tbAmountTastInvoice.Value = 0.00M;
                //
                this.cb_assembly_lines.Enabled = true;
                this.cb_assembly_lines.CheckState = CheckState.Unchecked;
                //
                this.lValgAfLinjer.Visible = false;
                this.buValgAfLinjer.Visible = false;
                // No line table applies to this type, so the count text shows empty parentheses.
                this.lLinjerMarkeret.Text = "- Linjer markeret 0 af ()";
                this.lLinjerMarkeret.Visible = false;
                this.lLinjerMarkeretAmount.Text = "- Beløb markeret = 0,00 " + kurs_label;
                this.lLinjerMarkeretAmount.Visible = false;
            }
            else if (_tempcbInvoiceAmountType == ProjektInvoiceAmountType.FuldtBeloebEtterSalgsOrdrelinjer) {
                //Der skal være registreret opgavelinjer, vi skal kunne vælge mellem disse..
                //dvs. ang valg faktura i etapper, så vælges her..
                if (this._dtOpgLinjer.Rows.Count > 0) {
                    this.cbLineItemType.Enabled = false;
                    this.cbLineItemType.Value = 0;//ingen type.
                    this.tbVareText.Enabled = false;
                    this.tbVareText.Text = "";
                    this.cbLineItem.Enabled = false;
                    this.cbLineItem.Value = "";
                    this.tbAmountTastInvoice.Enabled = false;
                    this.tbAmountTastInvoice.Value = 0.00M;
                    //
                    this.cb_assembly_lines.Enabled = true;
                    this.cb_assembly_lines.CheckState = CheckState.Unchecked;
                    //
                    this.lValgAfLinjer.Visible = true;
                    this.buValgAfLinjer.Visible = true;

                    // The copy is taken anew every time this type is selected, so earlier line
                    // markings are lost. The added is_selected column starts false on every row.
                    this._dtOpgLinjerMarked = this._dtOpgLinjer.Copy();
                    // The column is a non-nullable Boolean that defaults to false, so every copied
                    // row starts unselected.
                    DataColumn _addColumn = new DataColumn("is_selected");
                    _addColumn.DataType = System.Type.GetType("System.Boolean");
                    _addColumn.AllowDBNull = false;
                    _addColumn.DefaultValue = false;
                    // The column is added only to the copy. _dtOpgLinjer stays without it, so the
                    // next copy starts from the untouched source.
                    this._dtOpgLinjerMarked.Columns.Add(_addColumn);

                    // Example: with 7 task lines this reads "- Linjer markeret 0 af (7)" until the
                    // selection form closes.
                    this.lLinjerMarkeret.Text = "- Linjer markeret 0 af (" + this._dtOpgLinjerMarked.Rows.Count.ToString() + ")";
                    this.lLinjerMarkeret.Visible = true;
                    this.lLinjerMarkeretAmount.Text = "- Beløb markeret = 0,00 " + kurs_label;
                    this.lLinjerMarkeretAmount.Visible = true;

                    //Der åbnes for valg af linjer..
                    Work_order_select_lines_to_invoice _Work_order_select_lines_to_invoice = new Work_order_select_lines_to_invoice();
                    _Work_order_select_lines_to_invoice.kurs_label = this.kurs_label;
                    // The selection form edits _dtOpgLinjerMarked directly through the binding.
                    _Work_order_select_lines_to_invoice.grid_list_lines.DataSource = this._dtOpgLinjerMarked;
                    //
                    DialogResult _returnfromform = _Work_order_select_lines_to_invoice.ShowDialog();
                    // Both outcomes recount the lines, because the bound table may already hold
                    // changes made before the selection form was cancelled.
                    if (_returnfromform == DialogResult.OK) {
                        //roter igennem de lnijer der er blevet markeret...
                        decimal _sum_selected_amounts = 0.00M;
                        // Counts and sums the rows whose is_selected parses as true, adding each
                        // row's Ialt value.
                        int _selected_rows = 0;
                        foreach (DataRow _dr_temp in _dtOpgLinjerMarked.Rows) {
                            bool _row_selected = false;
                            // The text of a Boolean cell is True or False, which TryParse reads.
                            // Any other text counts as not selected.
                            bool.TryParse(_dr_temp["is_selected"].ToString(), out _row_selected);
                            //
                            if (_row_selected) {
                                decimal _line_amount = 0.00M;
                                // A line total that cannot be parsed counts as 0 in the sum, but
                                // the line is still counted as marked.
                                decimal.TryParse(_dr_temp["Ialt"].ToString(), out _line_amount);
                                _sum_selected_amounts += _line_amount;
                                _selected_rows++;
                            }
                        }

                        this.lLinjerMarkeret.Text = "- Linjer markeret " + _selected_rows.ToString() + " af (" + this._dtOpgLinjerMarked.Rows.Count.ToString() + ")";
                        // Example: marked lines of 1200.5 and 300 give 1500.5, shown with a group
                        // separator and two decimals in the current culture.
                        this.lLinjerMarkeretAmount.Text = "- Beløb markeret = " + _sum_selected_amounts.ToString("#,##0.00") + " " + kurs_label;
                        // The selection form is disposed on both paths once the labels have been
                        // updated.
                        _Work_order_select_lines_to_invoice.Dispose();
                    }
                    else {
                        //roter igennem de lnijer der er blevet markeret...
                        decimal _sum_selected_amounts = 0.00M;
                        // This count is a full copy of the one in the OK path and of the one in
                        // buValgAfLinjer_Click, so a change to the counting rules has to be made
                        // in all of them.
                        int _selected_rows = 0;
                        foreach (DataRow _dr_temp in _dtOpgLinjerMarked.Rows) {
                            bool _row_selected = false;
                            bool.TryParse(_dr_temp["is_selected"].ToString(), out _row_selected);
                            //
                            if (_row_selected) {
                                decimal _line_amount = 0.00M;
                                decimal.TryParse(_dr_temp["Ialt"].ToString(), out _line_amount);
                                _sum_selected_amounts += _line_amount;
                                _selected_rows++;
                            }
                        }

                        this.lLinjerMarkeret.Text = "- Linjer markeret " + _selected_rows.ToString() + " af (" + this._dtOpgLinjerMarked.Rows.Count.ToString() + ")";
                        this.lLinjerMarkeretAmount.Text = "- Beløb markeret = " + _sum_selected_amounts.ToString("#,##0.00") + " " + kurs_label;
                        _Work_order_select_lines_to_invoice.Dispose();
                    }

                }
                else {
                    // Without task lines the line option cannot be used, so the user is told and
                    // the typed amount type, named in the message, is selected instead.
                    MessageBoxLandaro.Show("Overførtype!", "Der findes ikke linjer, som kan overføres, Kun [Angiv beløb] kan vælges på arbejdsordre!\n\n[Angiv beløb] vælges!", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    // Setting the value runs this handler again for the new type, and that run
                    // sets up the fields.
                    this.cbInvoiceAmountType.Value = 2;
                }

            }
            else if (_tempcbInvoiceAmountType == ProjektInvoiceAmountType.OenketBeloeb) {
                // With a typed amount the user picks a line type, an account or product, and an
                // amount. Assembling equal lines is switched off because there are no carried
                // lines.
                this.cbLineItemType.Enabled = true;
                this.cbLineItemType.Value = 0;//ingen type.
                this.cbLineItem.Enabled = true;
                this.cbLineItem.Value = "";
                this.tbVareText.Enabled = true;
                this.tbVareText.Text = "";
                this.tbAmountTastInvoice.Enabled = true;
                this.tbAmountTastInvoice.Value = 0.00M;
                //
                this.cb_assembly_lines.Enabled = false;
                this.cb_assembly_lines.CheckState = CheckState.Unchecked;
                //
                this.lValgAfLinjer.Visible = false;
                this.buValgAfLinjer.Visible = false;
                this.lLinjerMarkeret.Text = "- Linjer markeret 0 af ()";
                this.lLinjerMarkeret.Visible = false;
                this.lLinjerMarkeretAmount.Text = "- Beløb markeret = 0,00 " + kurs_label;
                this.lLinjerMarkeretAmount.Visible = false;
            }
            else if (_tempcbInvoiceAmountType == ProjektInvoiceAmountType.IngenFaktura) {
                // No invoice is only allowed with the fastpris invoice type, which the message
                // calls end invoice. With any other type the amount type is set back to the value
                // 0, which runs this handler again.
                int _tempcbInvoiceTypeInt = 0;
                int.TryParse(cbInvoiceType.Value.ToString(), out _tempcbInvoiceTypeInt);
                ProjectInvoiceType _tempcbInvoiceType = (ProjectInvoiceType)_tempcbInvoiceTypeInt;
                //
                if (_tempcbInvoiceType != ProjectInvoiceType.fastpris) {
                    MessageBoxLandaro.Show("Ingen faktura!", "Kun [Slut faktura] kan vælge [Ingen Faktura]!", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    this.cbInvoiceAmountType.Value = 0;
                }
            }
        }


        /// <summary>
        /// Faktura type.
        /// </summary>
        private void cbInvoiceType_ValueChanged(object sender, System.EventArgs e) {

            // Reacts to the invoice type. fastpris and none share one branch, invoice has its own,
            // and any other value changes nothing.
            int _tempcbInvoiceTypeInt = 0;
            int.TryParse(cbInvoiceType.Value.ToString(), out _tempcbInvoiceTypeInt);
            ProjectInvoiceType _tempcbInvoiceType = (ProjectInvoiceType)_tempcbInvoiceTypeInt;

            if (_tempcbInvoiceType == ProjectInvoiceType.none || _tempcbInvoiceType == ProjectInvoiceType.fastpris) {
                if (_tempcbInvoiceType == ProjectInvoiceType.none) {
                    MessageBoxLandaro.Show("Fakturatype!", "Kun [Slut faktura] eller [Aconto faktura] kan vælges på arbejdsordre!\n\n[Slut faktura] vælges!", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    // Setting the value runs this handler again with the new type. When that
                    // returns, the rest of this branch still runs for the original call.
                    this.cbInvoiceType.Value = 2;
                }

                // The type-based document marking is redone only for fastpris, and only when Load
                // found a mask.
                if (_tempcbInvoiceType == ProjectInvoiceType.fastpris && _file_wildcard != "") {
                    //
                    if (this._dtDocumentsValg.Rows.Count == 0) {
                        // The table is already empty here. Clear and AcceptChanges make sure no
                        // rows remain before SetDocuments imports the matches.
                        this._dtDocumentsValg.Clear();
                        this._dtDocumentsValg.AcceptChanges();
                        SetDocuments(_file_wildcard);
                    }
                    else if (this._dtDocumentsValg.Rows.Count > 0) {
                        // With documents already chosen, the user decides. Yes clears the choices
                        // and marks by the mask again, while No leaves both the list and the
                        // choices as they are.
                        if (MessageBoxLandaroUtil.Show("Advarsel!", "Der er valgt dokumenter til overførsel!\nArbejdsordretypen er opsat til at tjekke for bestemte dokumenttype(r)!\n\nDin Handling?\nJa = Nuværende markering fjernes, og markering udføres efter arbejdsordretype opsætning.\nNej= Nuværende markering ændres ikke!", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk) == DialogResult.Yes) {
                            this._dtDocumentsValg.Clear();
                            this._dtDocumentsValg.AcceptChanges();
                            SetDocuments(_file_wildcard);
                        }
                    }
                }

                // Any change of invoice type resets the amount type and the line fields to their
                // start state.
                this.cbInvoiceAmountType.Enabled = true;
                this.cbInvoiceAmountType.Value = 0;
                this.cbLineItemType.Enabled = false;
                this.cbLineItemType.Value = 0;//ingen type.
                this.cbLineItem.Enabled = false;
                this.cbLineItem.Value = "";
                this.tbVareText.Enabled = false;
                this.tbVareText.Text = "";
                this.tbAmountTastInvoice.Enabled = false;
                this.tbAmountTastInvoice.Value = 0.00M;
                //
                this.cbOpgaveAkiver.CheckState = CheckState.Checked;//Der skal altid akiveres ved bogføring
                // The archive box is set and then locked, so the user cannot change it for these
                // types.
                this.cbOpgaveAkiver.Enabled = false;
            }
            else if (_tempcbInvoiceType == ProjectInvoiceType.invoice) {
                // For an aconto invoice, documents marked by the type mask can be dropped after
                // asking the user. Clearing the choices and rebuilding the list leaves every item
                // unchecked.
                if (this._dtDocumentsValg.Rows.Count > 0 && _file_wildcard != "") {
                    if (MessageBoxLandaroUtil.Show("Advarsel!", "Der er valgt dokumenter til overførsel automatisk udfra arbejdsordretypen\n\nSkal disse dokumenter fravælges, ved denne acontofaktura?", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk) == DialogResult.Yes) {
                        this._dtDocumentsValg.Clear();
                        this._dtDocumentsValg.AcceptChanges();
                        
                        SetDocuments();

                    }
                }

                // The same reset of the amount and line fields as in the branch above.
                this.cbInvoiceAmountType.Enabled = true;
                this.cbInvoiceAmountType.Value = 0;
                this.cbLineItemType.Enabled = false;
                this.cbLineItemType.Value = 0;//ingen type.
                this.cbLineItem.Enabled = false;
                this.cbLineItem.Value = "";
                this.tbVareText.Enabled = false;
                this.tbVareText.Text = "";
                this.tbAmountTastInvoice.Enabled = false;
                this.tbAmountTastInvoice.Value = 0.00M;
                //
                this.cbOpgaveAkiver.CheckState = CheckState.Unchecked;
                // Unlike the fastpris branch, the archive box ends up unchecked here, and it is
                // locked as well.
                this.cbOpgaveAkiver.Enabled = false;
            }
        }


        #endregion


        /// <summary>
        /// Henter konto/varenr
        /// </summary>
        private void cbLineItem_KeyDown(object sender, KeyEventArgs e) {

            // F5 opens a search for the current line type and writes the picked number into
            // cbLineItem.
            int _tempcbLineItemTypeInt = 0;
            int.TryParse(cbLineItemType.Value.ToString(), out _tempcbLineItemTypeInt);
            ProjectInvoiceLineType _tempcbLineItemType = (ProjectInvoiceLineType)_tempcbLineItemTypeInt;

            // F5 search only works while the item box has focus and a line type other than none is
            // chosen.
            if (cbLineItem.Focused && _tempcbLineItemType != ProjectInvoiceLineType.Ingen) {
                if (e.KeyCode == Keys.F5) {
                    if (_tempcbLineItemType == ProjectInvoiceLineType.Konto) {
                        string _searchresult = "";

                        // A generic grid search form set up through its field settings, with three
                        // searchable columns, KontoNr, Beskrivelse and KontoType, and their
                        // widths.
                        SelectSearchFromGridForm_3 _finansFind = new SelectSearchFromGridForm_3();
                        // The search form gets a copy, so filtering there leaves the cached
                        // account table alone.
                        _finansFind._dtValgFra = _dtFinans.Copy();
                        
                        _finansFind._field1_name = "KontoNr";
                        _finansFind._field1_title = "Konto";
                        _finansFind._field1_search = true;
                        _finansFind._field1_width = 100;
                        _finansFind._field2_name = "Beskrivelse";
                        _finansFind._field2_title = "Beskrivelse";
                        _finansFind._field2_search = true;
                        _finansFind._field2_width = 200;
                        _finansFind._field3_name = "KontoType";
                        _finansFind._field3_title = "Konto type";
                        _finansFind._field3_search = true;
                        _finansFind._field3_width = 75;


                        _finansFind.tbSearchText.Focus();

                        // The search method and the single field mode come from
                        // generally_settings. The form width and empty_grid are fixed here.
                        _finansFind.searchtext_method.Value = generally_settings.F5_searchtext_method;
                        _finansFind.empty_grid = false;
                        _finansFind.form_width = 443;
                        _finansFind.use_single_search_field = generally_settings.F5_single_search_field;
                        //
                        //
                        DialogResult _returnfromform = _finansFind.ShowDialog();
                        if (_returnfromform == DialogResult.OK) {
                            // Cell 1 is taken as the result. This depends on the column order the
                            // search form builds from the field settings above.
                            _searchresult = _finansFind.gridValgFrom.ActiveRow.Cells[1].Value.ToString();
                        }
                        // Disposed right after the result is read, because the grid row is no
                        // longer needed after that.
                        _finansFind.Dispose();
                        _finansFind = null;

                        // A cancelled or empty search leaves the current value in place.
                        if (_searchresult != "") {
                            // Setting Value runs cbLineItem_ValueChanged, which then fills the
                            // line text from the account row.
                            cbLineItem.Value = _searchresult;
                        }
                    }
                    else if (_tempcbLineItemType == ProjectInvoiceLineType.Vare) {
                        // The product search goes through the shared F5_search helper with an
                        // empty start text and this form's name. The helper reports the outcome
                        // through the ref argument.
                        DialogResult _returnfromform = new DialogResult();
                        string _searchresult = Landaro.Functions.F5_search.search_of_products("", ref _returnfromform, this.Name);
                        if (_returnfromform == DialogResult.OK) {
                            // Only a non-empty result replaces the current product.
                            if (_searchresult != "")
                            cbLineItem.Value = _searchresult;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// vareText..
        /// </summary>
        private void cbLineItem_ValueChanged(object sender, System.EventArgs e) {
            // SelectedIndex is used as a row index into the cached table. This holds because that
            // table is the DataSource, in the same order.
            if (this.cbLineItem.SelectedIndex > -1) {
                int _tempcbLineItemTypeInt = 0;
                int.TryParse(cbLineItemType.Value.ToString(), out _tempcbLineItemTypeInt);
                ProjectInvoiceLineType _tempcbLineItemType = (ProjectInvoiceLineType)_tempcbLineItemTypeInt;

                // Example: choosing the third account (SelectedIndex 2) copies Beskrivelse from
                // row 2 of _dtFinans into the line text.
                if (_tempcbLineItemType == ProjectInvoiceLineType.Konto) {
                    this.tbVareText.Text = this._dtFinans.Rows[this.cbLineItem.SelectedIndex]["Beskrivelse"].ToString();
                }
                else if (_tempcbLineItemType == ProjectInvoiceLineType.Vare) {
                    this.tbVareText.Text = this._dtVare.Rows[this.cbLineItem.SelectedIndex]["Navn"].ToString();
                }
            }
            else {
                // With nothing selected, the line text is cleared as well.
                this.tbVareText.Text = "";
            }
        }

        /// <summary>
        /// Vis valgte linjer, og muliegheden for at vælge linjer..
        /// </summary>
        private void buValgAfLinjer_Click(object sender, System.EventArgs e) {

            // With no marked table, which only gets filled when selecting lines as the amount
            // type, the button does nothing.
            if (this._dtOpgLinjerMarked.Rows.Count > 0) {

                // The count label is reset before the selection form opens, and set to the real
                // count once it closes.
                this.lLinjerMarkeret.Text = "- Linjer markeret 0 af (" + this._dtOpgLinjerMarked.Rows.Count.ToString() + ")";

                decimal _sum_selected_amounts = 0.00M;

                //Der åbnes for valg af linjer..
                Work_order_select_lines_to_invoice _Work_order_select_lines_to_invoice = new Work_order_select_lines_to_invoice();
                _Work_order_select_lines_to_invoice.kurs_label = this.kurs_label;
                _Work_order_select_lines_to_invoice.grid_list_lines.DataSource = this._dtOpgLinjerMarked;
                //
                DialogResult _returnfromform = _Work_order_select_lines_to_invoice.ShowDialog();
                // OK and cancel end the same way here. The labels depend only on the is_selected
                // values left in _dtOpgLinjerMarked.
                if (_returnfromform == DialogResult.OK) {
                    //roter igennem de lnijer der er blevet markeret...
                    int _selected_rows = 0;
                    foreach (DataRow _dr_temp in _dtOpgLinjerMarked.Rows) {
                        bool _row_selected = false;
                        bool.TryParse(_dr_temp["is_selected"].ToString(), out _row_selected);
                        //
                        if (_row_selected) {
                            decimal _line_amount = 0.00M;
                            decimal.TryParse(_dr_temp["Ialt"].ToString(), out _line_amount);
                            _sum_selected_amounts += _line_amount;
                            _selected_rows++;
                        }
                    }
                    //
                    this.lLinjerMarkeret.Text = "- Linjer markeret " + _selected_rows.ToString() + " af (" + this._dtOpgLinjerMarked.Rows.Count.ToString() + ")";
                    // Example: two marked lines with Ialt 250 and 99.95 give a sum of 349.95,
                    // shown with the current culture's separators followed by kurs_label.
                    this.lLinjerMarkeretAmount.Text = "- Beløb markeret = " + _sum_selected_amounts.ToString("#,##0.00") + " " + kurs_label;
                    _Work_order_select_lines_to_invoice.Dispose();
                }
                else {
                    //roter igennem de lnijer der er blevet markeret...
                    int _selected_rows = 0;
                    foreach (DataRow _dr_temp in _dtOpgLinjerMarked.Rows) {
                        bool _row_selected = false;
                        bool.TryParse(_dr_temp["is_selected"].ToString(), out _row_selected);
                        //
                        if (_row_selected) {
                            decimal _line_amount = 0.00M;
                            decimal.TryParse(_dr_temp["Ialt"].ToString(), out _line_amount);
                            _sum_selected_amounts += _line_amount;
                            _selected_rows++;
                        }
                    }
                    //
                    this.lLinjerMarkeret.Text = "- Linjer markeret " + _selected_rows.ToString() + " af (" + this._dtOpgLinjerMarked.Rows.Count.ToString() + ")";
                    this.lLinjerMarkeretAmount.Text = "- Beløb markeret = " + _sum_selected_amounts.ToString("#,##0.00") + " " + kurs_label;
                    _Work_order_select_lines_to_invoice.Dispose();
                }
            }

        }




        #region "keydown - kommandoer"

        private void btn_web_support_Click(object sender, EventArgs e) {
            // Opens the help address through the shell, which passes it to the default browser.
            System.Diagnostics.Process.Start("http://www.support-vendor.example/Support/work_order/");
        }


        /// <summary>
        /// F6 and F7 work from any control because KeyPreview is on. They close the form just like
        /// the Ok and Cancel buttons.
        /// </summary>
        private void OpgavePrompt_KeyDown(object sender, KeyEventArgs e) {
            if (e.KeyCode == Keys.F6) {
                this.DialogResult = System.Windows.Forms.DialogResult.OK;
                // Setting DialogResult before Close makes ShowDialog return that value, just as
                // the Ok and Cancel buttons do.
                this.Close();
            }
            else if (e.KeyCode == Keys.F7) {
                this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
                this.Close();
            }
        }

        private void cb_assembly_service_lines_CheckedChanged(object sender, EventArgs e) {
            // Assembling service lines needs a product set up to carry the combined line. Without
            // one, the box is unchecked again right away.
            if (this.cb_assembly_service_lines.Checked && String.IsNullOrEmpty(Landaro.Parameters.workorder_settings.wo_prompt_assembly_service_product)) {
                MessageBox.Show("For at kunne samle ydelse linjer skal der i firmaopsætning være valgt en vare der skal bruges på den samlet linje");
                // Unchecking raises CheckedChanged again, but with Checked false the test fails,
                // so the handler does not loop.
                this.cb_assembly_service_lines.Checked = false;
            }
        }


        #endregion


        #region Windows Form Designer generated code

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing) {
            // Disposing the container also disposes the form manager and the tooltip manager that
            // were created on it.
            if (disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates every control, sets its position and look, and attaches the handlers used above,
        /// including Load and the form's KeyDown with KeyPreview on. The amount and line type
        /// handlers are first attached here, which is why Load detaches them while it binds the
        /// combos.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance14 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance24 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance23 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance34 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance31 = new Infragistics.Win.Appearance();
            Infragistics.Win.ValueListItem valueListItem1 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem2 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem3 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem4 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem5 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem6 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.Appearance appearance47 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance46 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance44 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance51 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance49 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance52 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance48 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance61 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance64 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance74 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance67 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance65 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance66 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance62 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance76 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance79 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance78 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance63 = new Infragistics.Win.Appearance();
            UltraToolTipInfo _utt_tb_txt_service_line = new UltraToolTipInfo("Tekst der bliver vist på ydelseslinjen efter den er samlet", Infragistics.Win.ToolTipImage.Default, "Linje tekst", Infragistics.Win.DefaultableBoolean.Default);
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OpgavePrompt));
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance77 = new Infragistics.Win.Appearance();
            this.ultraFormManager1 = new Infragistics.Win.UltraWinForm.UltraFormManager(this.components);
            this.FakPrompt_Fill_Panel = new Infragistics.Win.Misc.UltraPanel();
            this.tb_txt_service_line = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.label17 = new System.Windows.Forms.Label();
            this.cb_assembly_service_lines = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.btn_web_support = new Infragistics.Win.Misc.UltraButton();
            this.lLinjerMarkeretAmount = new System.Windows.Forms.Label();
            this.lLinjerMarkeret = new System.Windows.Forms.Label();
            this.lValgAfLinjer = new System.Windows.Forms.Label();
            this.buValgAfLinjer = new Infragistics.Win.Misc.UltraButton();
            this.lCountRowsToInvoice = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.tbVareText = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.lFakturaTotalerIsDone = new System.Windows.Forms.Label();
            this.cbInvoiceAmountType = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.label15 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.tbAmountTastInvoice = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.cbLineItem = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.label12 = new System.Windows.Forms.Label();
            this.cbLineItemType = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.label11 = new System.Windows.Forms.Label();
            this.tbOpgInfoToThisInvoiceTxt = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.label9 = new System.Windows.Forms.Label();
            this.cbInvoiceType = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.lbl_cb_proj_invoicetype = new System.Windows.Forms.Label();
            this.gbDocuments = new Infragistics.Win.Misc.UltraGroupBox();
            this.lbcDocuments = new System.Windows.Forms.CheckedListBox();
            this.cb_assembly_lines = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.lFakturaTotaler = new System.Windows.Forms.Label();
            this.cbOverforNulFaktura = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.tbOpgInternTxt = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.label8 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.tbOpgBeskrivelse = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.label6 = new System.Windows.Forms.Label();
            this.tbOpgLoesning = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.label5 = new System.Windows.Forms.Label();
            this.cbOpgaveAkiver = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.label4 = new System.Windows.Forms.Label();
            this.cbFiles = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.cbOpgaveNo = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.cbBeskrivelse = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.label3 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.cbBetaling = new Infragistics.Win.UltraWinGrid.UltraCombo();
            this.label13 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.cbForfald = new Infragistics.Win.UltraWinSchedule.UltraCalendarCombo();
            this.buCancel = new Infragistics.Win.Misc.UltraButton();
            this.buOk = new Infragistics.Win.Misc.UltraButton();
            this.label10 = new System.Windows.Forms.Label();
            this.cbBilagsDato = new Infragistics.Win.UltraWinSchedule.UltraCalendarCombo();
            this._FakPrompt_UltraFormManager_Dock_Area_Left = new Infragistics.Win.UltraWinForm.UltraFormDockArea();
            this._FakPrompt_UltraFormManager_Dock_Area_Right = new Infragistics.Win.UltraWinForm.UltraFormDockArea();
            this._FakPrompt_UltraFormManager_Dock_Area_Top = new Infragistics.Win.UltraWinForm.UltraFormDockArea();
            this._FakPrompt_UltraFormManager_Dock_Area_Bottom = new Infragistics.Win.UltraWinForm.UltraFormDockArea();
            this.ToolTips = new Infragistics.Win.UltraWinToolTip.UltraToolTipManager(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.ultraFormManager1)).BeginInit();
            this.FakPrompt_Fill_Panel.ClientArea.SuspendLayout();
            this.FakPrompt_Fill_Panel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tb_txt_service_line)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cb_assembly_service_lines)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbVareText)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbInvoiceAmountType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbAmountTastInvoice)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbLineItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbLineItemType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbOpgInfoToThisInvoiceTxt)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbInvoiceType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gbDocuments)).BeginInit();
            this.gbDocuments.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cb_assembly_lines)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbOverforNulFaktura)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbOpgInternTxt)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbOpgBeskrivelse)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbOpgLoesning)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbOpgaveAkiver)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbFiles)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbOpgaveNo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbBeskrivelse)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbBetaling)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbForfald)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbBilagsDato)).BeginInit();
            this.SuspendLayout();
            // 
            // ultraFormManager1
            // 
            this.ultraFormManager1.Form = this;
            // 
            // FakPrompt_Fill_Panel
            // 
            this.FakPrompt_Fill_Panel.ClientArea.Controls.Add(this.tb_txt_service_line);
            this.FakPrompt_Fill_Panel.ClientArea.Controls.Add(this.label17);
            this.FakPrompt_Fill_Panel.ClientArea.Controls.Add(this.cb_assembly_service_lines);
            this.FakPrompt_Fill_Panel.ClientArea.Controls.Add(this.btn_web_support);
            this.FakPrompt_Fill_Panel.ClientArea.Controls.Add(this.lLinjerMarkeretAmount);
            this.FakPrompt_Fill_Panel.ClientArea.Controls.Add(this.lLinjerMarkeret);
            this.FakPrompt_Fill_Panel.ClientArea.Controls.Add(this.lValgAfLinjer);
            this.FakPrompt_Fill_Panel.ClientArea.Controls.Add(this.buValgAfLinjer);
            this.FakPrompt_Fill_Panel.ClientArea.Controls.Add(this.lCountRowsToInvoice);
            this.FakPrompt_Fill_Panel.ClientArea.Controls.Add(this.label16);
            this.FakPrompt_Fill_Panel.ClientArea.Controls.Add(this.tbVareText);
            this.FakPrompt_Fill_Panel.ClientArea.Controls.Add(this.lFakturaTotalerIsDone);
            this.FakPrompt_Fill_Panel.ClientArea.Controls.Add(this.cbInvoiceAmountType);
            this.FakPrompt_Fill_Panel.ClientArea.Controls.Add(this.label15);
            this.FakPrompt_Fill_Panel.ClientArea.Controls.Add(this.label14);
            this.FakPrompt_Fill_Panel.ClientArea.Controls.Add(this.tbAmountTastInvoice);
            this.FakPrompt_Fill_Panel.ClientArea.Controls.Add(this.cbLineItem);
            this.FakPrompt_Fill_Panel.ClientArea.Controls.Add(this.label12);
            this.FakPrompt_Fill_Panel.ClientArea.Controls.Add(this.cbLineItemType);
            this.FakPrompt_Fill_Panel.ClientArea.Controls.Add(this.label11);
            this.FakPrompt_Fill_Panel.ClientArea.Controls.Add(this.tbOpgInfoToThisInvoiceTxt);
            this.FakPrompt_Fill_Panel.ClientArea.Controls.Add(this.label9);
            this.FakPrompt_Fill_Panel.ClientArea.Controls.Add(this.cbInvoiceType);
            this.FakPrompt_Fill_Panel.ClientArea.Controls.Add(this.lbl_cb_proj_invoicetype);
            this.FakPrompt_Fill_Panel.ClientArea.Controls.Add(this.gbDocuments);
            this.FakPrompt_Fill_Panel.ClientArea.Controls.Add(this.cb_assembly_lines);
            this.FakPrompt_Fill_Panel.ClientArea.Controls.Add(this.lFakturaTotaler);
            this.FakPrompt_Fill_Panel.ClientArea.Controls.Add(this.cbOverforNulFaktura);
            this.FakPrompt_Fill_Panel.ClientArea.Controls.Add(this.tbOpgInternTxt);
            this.FakPrompt_Fill_Panel.ClientArea.Controls.Add(this.label8);
            this.FakPrompt_Fill_Panel.ClientArea.Controls.Add(this.label7);
            this.FakPrompt_Fill_Panel.ClientArea.Controls.Add(this.tbOpgBeskrivelse);
            this.FakPrompt_Fill_Panel.ClientArea.Controls.Add(this.label6);
            this.FakPrompt_Fill_Panel.ClientArea.Controls.Add(this.tbOpgLoesning);
            this.FakPrompt_Fill_Panel.ClientArea.Controls.Add(this.label5);
            this.FakPrompt_Fill_Panel.ClientArea.Controls.Add(this.cbOpgaveAkiver);
            this.FakPrompt_Fill_Panel.ClientArea.Controls.Add(this.label4);
            this.FakPrompt_Fill_Panel.ClientArea.Controls.Add(this.cbFiles);
            this.FakPrompt_Fill_Panel.ClientArea.Controls.Add(this.cbOpgaveNo);
            this.FakPrompt_Fill_Panel.ClientArea.Controls.Add(this.cbBeskrivelse);
            this.FakPrompt_Fill_Panel.ClientArea.Controls.Add(this.label3);
            this.FakPrompt_Fill_Panel.ClientArea.Controls.Add(this.label1);
            this.FakPrompt_Fill_Panel.ClientArea.Controls.Add(this.cbBetaling);
            this.FakPrompt_Fill_Panel.ClientArea.Controls.Add(this.label13);
            this.FakPrompt_Fill_Panel.ClientArea.Controls.Add(this.label2);
            this.FakPrompt_Fill_Panel.ClientArea.Controls.Add(this.cbForfald);
            this.FakPrompt_Fill_Panel.ClientArea.Controls.Add(this.buCancel);
            this.FakPrompt_Fill_Panel.ClientArea.Controls.Add(this.buOk);
            this.FakPrompt_Fill_Panel.ClientArea.Controls.Add(this.label10);
            this.FakPrompt_Fill_Panel.ClientArea.Controls.Add(this.cbBilagsDato);
            this.FakPrompt_Fill_Panel.Cursor = System.Windows.Forms.Cursors.Default;
            this.FakPrompt_Fill_Panel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.FakPrompt_Fill_Panel.Location = new System.Drawing.Point(8, 32);
            this.FakPrompt_Fill_Panel.Name = "FakPrompt_Fill_Panel";
            this.FakPrompt_Fill_Panel.Size = new System.Drawing.Size(914, 609);
            this.FakPrompt_Fill_Panel.TabIndex = 0;
            // 
            // tb_txt_service_line
            // 
            this.tb_txt_service_line.AcceptsReturn = true;
            this.tb_txt_service_line.AccessibleDescription = "";
            this.tb_txt_service_line.AccessibleName = "";
            this.tb_txt_service_line.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tb_txt_service_line.Location = new System.Drawing.Point(324, 431);
            this.tb_txt_service_line.Multiline = true;
            this.tb_txt_service_line.Name = "tb_txt_service_line";
            this.tb_txt_service_line.Scrollbars = System.Windows.Forms.ScrollBars.Vertical;
            this.tb_txt_service_line.Size = new System.Drawing.Size(241, 53);
            this.tb_txt_service_line.TabIndex = 1052;
            _utt_tb_txt_service_line.ToolTipText = "Tekst der bliver vist på ydelseslinjen efter den er samlet";
            _utt_tb_txt_service_line.ToolTipTitle = "Linje tekst";
            this.ToolTips.SetUltraToolTip(this.tb_txt_service_line, _utt_tb_txt_service_line);
            this.tb_txt_service_line.UseAppStyling = false;
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.BackColor = System.Drawing.Color.Transparent;
            this.label17.Location = new System.Drawing.Point(321, 414);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(61, 13);
            this.label17.TabIndex = 1051;
            this.label17.Text = "Linje tekst: ";
            // 
            // cb_assembly_service_lines
            // 
            this.cb_assembly_service_lines.AutoSize = true;
            this.cb_assembly_service_lines.Location = new System.Drawing.Point(306, 394);
            this.cb_assembly_service_lines.Name = "cb_assembly_service_lines";
            this.cb_assembly_service_lines.Size = new System.Drawing.Size(239, 17);
            this.cb_assembly_service_lines.TabIndex = 1050;
            this.cb_assembly_service_lines.Text = "Samle ydelse linjer med samme salgspris ?";
            this.cb_assembly_service_lines.CheckedChanged += new System.EventHandler(this.cb_assembly_service_lines_CheckedChanged);
            // 
            // btn_web_support
            // 
            appearance3.Image = global::Landaro.Opgaver.Properties.Resources.web_help_icon;
            this.btn_web_support.Appearance = appearance3;
            this.btn_web_support.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_web_support.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btn_web_support.ImageSize = new System.Drawing.Size(21, 25);
            this.btn_web_support.Location = new System.Drawing.Point(791, 541);
            this.btn_web_support.Name = "btn_web_support";
            this.btn_web_support.Padding = new System.Drawing.Size(3, 0);
            this.btn_web_support.ShowOutline = false;
            this.btn_web_support.Size = new System.Drawing.Size(100, 40);
            this.btn_web_support.TabIndex = 1046;
            this.btn_web_support.Text = "Hjælp";
            this.btn_web_support.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.btn_web_support.Click += new System.EventHandler(this.btn_web_support_Click);
            // 
            // lLinjerMarkeretAmount
            // 
            this.lLinjerMarkeretAmount.AutoSize = true;
            this.lLinjerMarkeretAmount.BackColor = System.Drawing.Color.Transparent;
            this.lLinjerMarkeretAmount.Location = new System.Drawing.Point(12, 124);
            this.lLinjerMarkeretAmount.Name = "lLinjerMarkeretAmount";
            this.lLinjerMarkeretAmount.Size = new System.Drawing.Size(111, 13);
            this.lLinjerMarkeretAmount.TabIndex = 1045;
            this.lLinjerMarkeretAmount.Text = "Beløb markeret = 0,00";
            this.lLinjerMarkeretAmount.Visible = false;
            // 
            // lLinjerMarkeret
            // 
            this.lLinjerMarkeret.AutoSize = true;
            this.lLinjerMarkeret.BackColor = System.Drawing.Color.Transparent;
            this.lLinjerMarkeret.Location = new System.Drawing.Point(12, 111);
            this.lLinjerMarkeret.Name = "lLinjerMarkeret";
            this.lLinjerMarkeret.Size = new System.Drawing.Size(94, 13);
            this.lLinjerMarkeret.TabIndex = 1044;
            this.lLinjerMarkeret.Text = "Linjer markeret = 0";
            this.lLinjerMarkeret.Visible = false;
            // 
            // lValgAfLinjer
            // 
            this.lValgAfLinjer.AutoSize = true;
            this.lValgAfLinjer.BackColor = System.Drawing.Color.Transparent;
            this.lValgAfLinjer.Location = new System.Drawing.Point(158, 97);
            this.lValgAfLinjer.Name = "lValgAfLinjer";
            this.lValgAfLinjer.Size = new System.Drawing.Size(56, 13);
            this.lValgAfLinjer.TabIndex = 1043;
            this.lValgAfLinjer.Text = "Vælg linjer";
            this.lValgAfLinjer.Visible = false;
            // 
            // buValgAfLinjer
            // 
            appearance4.Image = ((object)(resources.GetObject("appearance4.Image")));
            appearance4.ImageBackground = ((System.Drawing.Image)(resources.GetObject("appearance4.ImageBackground")));
            this.buValgAfLinjer.Appearance = appearance4;
            this.buValgAfLinjer.ButtonStyle = Infragistics.Win.UIElementButtonStyle.ImageOnlyControl;
            this.buValgAfLinjer.Location = new System.Drawing.Point(220, 97);
            this.buValgAfLinjer.Name = "buValgAfLinjer";
            this.buValgAfLinjer.Padding = new System.Drawing.Size(3, 0);
            this.buValgAfLinjer.ShowOutline = false;
            this.buValgAfLinjer.Size = new System.Drawing.Size(30, 27);
            this.buValgAfLinjer.TabIndex = 1042;
            this.buValgAfLinjer.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.buValgAfLinjer.Visible = false;
            this.buValgAfLinjer.Click += new System.EventHandler(this.buValgAfLinjer_Click);
            // 
            // lCountRowsToInvoice
            // 
            this.lCountRowsToInvoice.AutoSize = true;
            this.lCountRowsToInvoice.BackColor = System.Drawing.Color.Transparent;
            this.lCountRowsToInvoice.Location = new System.Drawing.Point(12, 418);
            this.lCountRowsToInvoice.Name = "lCountRowsToInvoice";
            this.lCountRowsToInvoice.Size = new System.Drawing.Size(104, 13);
            this.lCountRowsToInvoice.TabIndex = 1041;
            this.lCountRowsToInvoice.Text = "Antal linjer til faktura:";
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.BackColor = System.Drawing.Color.Transparent;
            this.label16.Location = new System.Drawing.Point(11, 202);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(163, 13);
            this.label16.TabIndex = 1040;
            this.label16.Text = "Fakturalinje tekst (max. 100 tegn)";
            // 
            // tbVareText
            // 
            appearance51.BackColor = System.Drawing.Color.White;
            appearance51.BackColorDisabled = System.Drawing.Color.White;
            this.tbVareText.Appearance = appearance51;
            this.tbVareText.BackColor = System.Drawing.Color.White;
            this.tbVareText.Enabled = false;
            this.tbVareText.Location = new System.Drawing.Point(14, 218);
            this.tbVareText.MaxLength = 100;
            this.tbVareText.Name = "tbVareText";
            this.tbVareText.Size = new System.Drawing.Size(236, 21);
            this.tbVareText.TabIndex = 5;
            // 
            // lFakturaTotalerIsDone
            // 
            this.lFakturaTotalerIsDone.AutoSize = true;
            this.lFakturaTotalerIsDone.BackColor = System.Drawing.Color.Transparent;
            this.lFakturaTotalerIsDone.Location = new System.Drawing.Point(12, 457);
            this.lFakturaTotalerIsDone.Name = "lFakturaTotalerIsDone";
            this.lFakturaTotalerIsDone.Size = new System.Drawing.Size(128, 13);
            this.lFakturaTotalerIsDone.TabIndex = 1038;
            this.lFakturaTotalerIsDone.Text = "Realiseret Faktura beløb: ";
            // 
            // cbInvoiceAmountType
            // 
            appearance13.BackColor = System.Drawing.Color.White;
            appearance13.BackColorDisabled = System.Drawing.Color.White;
            appearance13.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(132)))), ((int)(((byte)(200)))));
            appearance13.ForeColorDisabled = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(132)))), ((int)(((byte)(200)))));
            appearance13.TextHAlignAsString = "Center";
            this.cbInvoiceAmountType.Appearance = appearance13;
            this.cbInvoiceAmountType.BackColor = System.Drawing.Color.White;
            this.cbInvoiceAmountType.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.cbInvoiceAmountType.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbInvoiceAmountType.LimitToList = true;
            this.cbInvoiceAmountType.Location = new System.Drawing.Point(115, 70);
            this.cbInvoiceAmountType.Name = "cbInvoiceAmountType";
            this.cbInvoiceAmountType.Size = new System.Drawing.Size(135, 21);
            this.cbInvoiceAmountType.SyncWithCurrencyManager = true;
            this.cbInvoiceAmountType.TabIndex = 2;
            this.cbInvoiceAmountType.ValueChanged += new System.EventHandler(this.cbInvoiceAmountType_ValueChanged);
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.BackColor = System.Drawing.Color.Transparent;
            this.label15.Location = new System.Drawing.Point(11, 74);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(65, 13);
            this.label15.TabIndex = 1037;
            this.label15.Text = "Overfør type";
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.BackColor = System.Drawing.Color.Transparent;
            this.label14.Location = new System.Drawing.Point(11, 249);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(87, 13);
            this.label14.TabIndex = 1035;
            this.label14.Text = "Beløb eks. moms";
            // 
            // tbAmountTastInvoice
            // 
            appearance31.BackColor = System.Drawing.Color.White;
            appearance31.ForeColor = System.Drawing.Color.DarkGreen;
            appearance31.ForeColorDisabled = System.Drawing.Color.DarkGreen;
            this.tbAmountTastInvoice.Appearance = appearance31;
            this.tbAmountTastInvoice.BackColor = System.Drawing.Color.White;
            this.tbAmountTastInvoice.Enabled = false;
            this.tbAmountTastInvoice.Location = new System.Drawing.Point(115, 245);
            this.tbAmountTastInvoice.MaskInput = "{double:9.2}";
            this.tbAmountTastInvoice.Name = "tbAmountTastInvoice";
            this.tbAmountTastInvoice.Nullable = true;
            this.tbAmountTastInvoice.NullText = "0";
            this.tbAmountTastInvoice.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.tbAmountTastInvoice.PromptChar = ' ';
            this.tbAmountTastInvoice.Size = new System.Drawing.Size(135, 21);
            this.tbAmountTastInvoice.TabIndex = 6;
            this.tbAmountTastInvoice.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            this.tbAmountTastInvoice.UseAppStyling = false;
            // 
            // cbLineItem
            // 
            appearance24.BackColor = System.Drawing.Color.White;
            appearance24.BackColorDisabled = System.Drawing.Color.White;
            appearance24.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(132)))), ((int)(((byte)(200)))));
            appearance24.ForeColorDisabled = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(132)))), ((int)(((byte)(200)))));
            appearance24.TextHAlignAsString = "Center";
            this.cbLineItem.Appearance = appearance24;
            this.cbLineItem.BackColor = System.Drawing.Color.White;
            this.cbLineItem.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.cbLineItem.Enabled = false;
            this.cbLineItem.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            valueListItem1.DataValue = "0";
            valueListItem1.DisplayText = "Ingen type";
            valueListItem2.DataValue = ((short)(1));
            valueListItem2.DisplayText = "Tilbud";
            valueListItem3.DataValue = ((short)(2));
            valueListItem3.DisplayText = "Ordre";
            valueListItem4.DataValue = ((short)(3));
            valueListItem4.DisplayText = "Arbejdsordre";
            valueListItem5.DataValue = ((short)(4));
            valueListItem5.DisplayText = "Faktura";
            valueListItem6.DataValue = ((short)(5));
            valueListItem6.DisplayText = "Kreditnota";
            this.cbLineItem.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem1,
            valueListItem2,
            valueListItem3,
            valueListItem4,
            valueListItem5,
            valueListItem6});
            this.cbLineItem.Location = new System.Drawing.Point(115, 178);
            this.cbLineItem.Name = "cbLineItem";
            this.cbLineItem.ReadOnly = true;
            this.cbLineItem.Size = new System.Drawing.Size(135, 21);
            this.cbLineItem.SyncWithCurrencyManager = true;
            this.cbLineItem.TabIndex = 4;
            this.cbLineItem.ValueChanged += new System.EventHandler(this.cbLineItem_ValueChanged);
            this.cbLineItem.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cbLineItem_KeyDown);
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.BackColor = System.Drawing.Color.Transparent;
            this.label12.Location = new System.Drawing.Point(11, 182);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(98, 13);
            this.label12.TabIndex = 1034;
            this.label12.Text = "Varenr/Konto ( F5 )";
            // 
            // cbLineItemType
            // 
            appearance23.BackColor = System.Drawing.Color.White;
            appearance23.BackColorDisabled = System.Drawing.Color.White;
            appearance23.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(132)))), ((int)(((byte)(200)))));
            appearance23.ForeColorDisabled = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(132)))), ((int)(((byte)(200)))));
            appearance23.TextHAlignAsString = "Center";
            this.cbLineItemType.Appearance = appearance23;
            this.cbLineItemType.BackColor = System.Drawing.Color.White;
            this.cbLineItemType.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.cbLineItemType.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbLineItemType.LimitToList = true;
            this.cbLineItemType.Location = new System.Drawing.Point(115, 151);
            this.cbLineItemType.Name = "cbLineItemType";
            this.cbLineItemType.Size = new System.Drawing.Size(135, 21);
            this.cbLineItemType.SyncWithCurrencyManager = true;
            this.cbLineItemType.TabIndex = 3;
            this.cbLineItemType.ValueChanged += new System.EventHandler(this.cbLineItemType_ValueChanged);
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.BackColor = System.Drawing.Color.Transparent;
            this.label11.Location = new System.Drawing.Point(11, 155);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(74, 13);
            this.label11.TabIndex = 1033;
            this.label11.Text = "Opret linjetype";
            // 
            // tbOpgInfoToThisInvoiceTxt
            // 
            this.tbOpgInfoToThisInvoiceTxt.AcceptsReturn = true;
            this.tbOpgInfoToThisInvoiceTxt.AccessibleDescription = "";
            this.tbOpgInfoToThisInvoiceTxt.AccessibleName = "";
            appearance62.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            appearance62.ForeColor = System.Drawing.Color.Red;
            appearance62.TextHAlignAsString = "Left";
            this.tbOpgInfoToThisInvoiceTxt.Appearance = appearance62;
            this.tbOpgInfoToThisInvoiceTxt.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.tbOpgInfoToThisInvoiceTxt.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbOpgInfoToThisInvoiceTxt.Location = new System.Drawing.Point(267, 28);
            this.tbOpgInfoToThisInvoiceTxt.Multiline = true;
            this.tbOpgInfoToThisInvoiceTxt.Name = "tbOpgInfoToThisInvoiceTxt";
            this.tbOpgInfoToThisInvoiceTxt.Scrollbars = System.Windows.Forms.ScrollBars.Vertical;
            this.tbOpgInfoToThisInvoiceTxt.Size = new System.Drawing.Size(312, 110);
            this.tbOpgInfoToThisInvoiceTxt.TabIndex = 25;
            this.tbOpgInfoToThisInvoiceTxt.UseAppStyling = false;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.BackColor = System.Drawing.Color.Transparent;
            this.label9.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label9.Location = new System.Drawing.Point(264, 12);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(148, 13);
            this.label9.TabIndex = 685;
            this.label9.Text = "Faktura besked (Popup vises)";
            // 
            // cbInvoiceType
            // 
            appearance14.BackColor = System.Drawing.Color.White;
            appearance14.BackColorDisabled = System.Drawing.Color.White;
            appearance14.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(132)))), ((int)(((byte)(200)))));
            appearance14.ForeColorDisabled = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(132)))), ((int)(((byte)(200)))));
            appearance14.TextHAlignAsString = "Center";
            this.cbInvoiceType.Appearance = appearance14;
            this.cbInvoiceType.BackColor = System.Drawing.Color.White;
            this.cbInvoiceType.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.cbInvoiceType.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbInvoiceType.LimitToList = true;
            this.cbInvoiceType.Location = new System.Drawing.Point(115, 43);
            this.cbInvoiceType.Name = "cbInvoiceType";
            this.cbInvoiceType.Size = new System.Drawing.Size(135, 21);
            this.cbInvoiceType.SyncWithCurrencyManager = true;
            this.cbInvoiceType.TabIndex = 1;
            this.cbInvoiceType.ValueChanged += new System.EventHandler(this.cbInvoiceType_ValueChanged);
            // 
            // lbl_cb_proj_invoicetype
            // 
            this.lbl_cb_proj_invoicetype.AutoSize = true;
            this.lbl_cb_proj_invoicetype.BackColor = System.Drawing.Color.Transparent;
            this.lbl_cb_proj_invoicetype.Location = new System.Drawing.Point(11, 47);
            this.lbl_cb_proj_invoicetype.Name = "lbl_cb_proj_invoicetype";
            this.lbl_cb_proj_invoicetype.Size = new System.Drawing.Size(63, 13);
            this.lbl_cb_proj_invoicetype.TabIndex = 683;
            this.lbl_cb_proj_invoicetype.Text = "Fakturatype";
            // 
            // gbDocuments
            // 
            appearance5.BackColor = System.Drawing.Color.White;
            this.gbDocuments.Appearance = appearance5;
            this.gbDocuments.ContentPadding.Bottom = 3;
            this.gbDocuments.ContentPadding.Left = 3;
            this.gbDocuments.ContentPadding.Right = 3;
            this.gbDocuments.ContentPadding.Top = 3;
            this.gbDocuments.Controls.Add(this.lbcDocuments);
            this.gbDocuments.Location = new System.Drawing.Point(585, 276);
            this.gbDocuments.Name = "gbDocuments";
            this.gbDocuments.Size = new System.Drawing.Size(312, 208);
            this.gbDocuments.TabIndex = 657;
            this.gbDocuments.Text = "Tilgængelige dokumenter";
            this.gbDocuments.UseAppStyling = false;
            // 
            // lbcDocuments
            // 
            this.lbcDocuments.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbcDocuments.CheckOnClick = true;
            this.lbcDocuments.ColumnWidth = 145;
            this.lbcDocuments.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbcDocuments.Location = new System.Drawing.Point(6, 19);
            this.lbcDocuments.Margin = new System.Windows.Forms.Padding(5);
            this.lbcDocuments.Name = "lbcDocuments";
            this.lbcDocuments.Size = new System.Drawing.Size(300, 183);
            this.lbcDocuments.TabIndex = 120;
            this.lbcDocuments.TabStop = false;
            this.lbcDocuments.ThreeDCheckBoxes = true;
            this.lbcDocuments.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.lbcDocuments_ItemCheck);
            // 
            // cb_assembly_lines
            // 
            this.cb_assembly_lines.AutoSize = true;
            this.cb_assembly_lines.Location = new System.Drawing.Point(306, 371);
            this.cb_assembly_lines.Name = "cb_assembly_lines";
            this.cb_assembly_lines.Size = new System.Drawing.Size(161, 17);
            this.cb_assembly_lines.TabIndex = 60;
            this.cb_assembly_lines.Text = "Samle ens linjer til en linje ?";
            // 
            // lFakturaTotaler
            // 
            this.lFakturaTotaler.AutoSize = true;
            this.lFakturaTotaler.BackColor = System.Drawing.Color.Transparent;
            this.lFakturaTotaler.Location = new System.Drawing.Point(11, 401);
            this.lFakturaTotaler.Name = "lFakturaTotaler";
            this.lFakturaTotaler.Size = new System.Drawing.Size(72, 13);
            this.lFakturaTotaler.TabIndex = 655;
            this.lFakturaTotaler.Text = "Faktura total: ";
            // 
            // cbOverforNulFaktura
            // 
            this.cbOverforNulFaktura.AutoSize = true;
            this.cbOverforNulFaktura.Location = new System.Drawing.Point(14, 434);
            this.cbOverforNulFaktura.Name = "cbOverforNulFaktura";
            this.cbOverforNulFaktura.Size = new System.Drawing.Size(129, 17);
            this.cbOverforNulFaktura.TabIndex = 20;
            this.cbOverforNulFaktura.Text = "Overfør NUL faktura?";
            this.cbOverforNulFaktura.CheckStateChanged += new System.EventHandler(this.cbOverforNulFaktura_CheckStateChanged);
            // 
            // tbOpgInternTxt
            // 
            this.tbOpgInternTxt.AcceptsReturn = true;
            this.tbOpgInternTxt.AccessibleDescription = "";
            this.tbOpgInternTxt.AccessibleName = "";
            appearance74.BackColor = System.Drawing.Color.White;
            appearance74.ForeColor = System.Drawing.Color.Red;
            appearance74.TextHAlignAsString = "Left";
            this.tbOpgInternTxt.Appearance = appearance74;
            this.tbOpgInternTxt.BackColor = System.Drawing.Color.White;
            this.tbOpgInternTxt.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbOpgInternTxt.Location = new System.Drawing.Point(267, 157);
            this.tbOpgInternTxt.Multiline = true;
            this.tbOpgInternTxt.Name = "tbOpgInternTxt";
            this.tbOpgInternTxt.Scrollbars = System.Windows.Forms.ScrollBars.Vertical;
            this.tbOpgInternTxt.Size = new System.Drawing.Size(312, 110);
            this.tbOpgInternTxt.TabIndex = 90;
            this.tbOpgInternTxt.UseAppStyling = false;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.BackColor = System.Drawing.Color.Transparent;
            this.label8.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label8.Location = new System.Drawing.Point(264, 141);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(145, 13);
            this.label8.TabIndex = 652;
            this.label8.Text = "Opgave INTERN beskrivelse";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.BackColor = System.Drawing.Color.Transparent;
            this.label7.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label7.Location = new System.Drawing.Point(582, 141);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(159, 13);
            this.label7.TabIndex = 651;
            this.label7.Text = "Opgave LØSNINGS beskrivelse";
            // 
            // tbOpgBeskrivelse
            // 
            this.tbOpgBeskrivelse.AcceptsReturn = true;
            this.tbOpgBeskrivelse.AccessibleDescription = "";
            this.tbOpgBeskrivelse.AccessibleName = "";
            appearance76.BackColor = System.Drawing.Color.White;
            appearance76.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(132)))), ((int)(((byte)(200)))));
            appearance76.TextHAlignAsString = "Left";
            this.tbOpgBeskrivelse.Appearance = appearance76;
            this.tbOpgBeskrivelse.BackColor = System.Drawing.Color.White;
            this.tbOpgBeskrivelse.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbOpgBeskrivelse.Location = new System.Drawing.Point(585, 28);
            this.tbOpgBeskrivelse.Multiline = true;
            this.tbOpgBeskrivelse.Name = "tbOpgBeskrivelse";
            this.tbOpgBeskrivelse.Scrollbars = System.Windows.Forms.ScrollBars.Vertical;
            this.tbOpgBeskrivelse.Size = new System.Drawing.Size(312, 110);
            this.tbOpgBeskrivelse.TabIndex = 80;
            this.tbOpgBeskrivelse.UseAppStyling = false;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.BackColor = System.Drawing.Color.Transparent;
            this.label6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label6.Location = new System.Drawing.Point(582, 12);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(291, 13);
            this.label6.TabIndex = 649;
            this.label6.Text = "Opgave BESKRIVELSE ( Dette kan blive faktura tekst linje )";
            // 
            // tbOpgLoesning
            // 
            this.tbOpgLoesning.AcceptsReturn = true;
            this.tbOpgLoesning.AccessibleDescription = "";
            this.tbOpgLoesning.AccessibleName = "";
            appearance46.BackColor = System.Drawing.Color.White;
            appearance46.ForeColor = System.Drawing.Color.Green;
            appearance46.TextHAlignAsString = "Left";
            this.tbOpgLoesning.Appearance = appearance46;
            this.tbOpgLoesning.BackColor = System.Drawing.Color.White;
            this.tbOpgLoesning.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbOpgLoesning.Location = new System.Drawing.Point(585, 157);
            this.tbOpgLoesning.Multiline = true;
            this.tbOpgLoesning.Name = "tbOpgLoesning";
            this.tbOpgLoesning.Scrollbars = System.Windows.Forms.ScrollBars.Vertical;
            this.tbOpgLoesning.Size = new System.Drawing.Size(312, 110);
            this.tbOpgLoesning.TabIndex = 100;
            this.tbOpgLoesning.UseAppStyling = false;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.BackColor = System.Drawing.Color.Transparent;
            this.label5.Location = new System.Drawing.Point(304, 533);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(244, 13);
            this.label5.TabIndex = 647;
            this.label5.Text = "( Opgave fjernes fra denne liste [SLETTES IKKE] )";
            // 
            // cbOpgaveAkiver
            // 
            this.cbOpgaveAkiver.AutoSize = true;
            this.cbOpgaveAkiver.Enabled = false;
            this.cbOpgaveAkiver.Location = new System.Drawing.Point(307, 515);
            this.cbOpgaveAkiver.Name = "cbOpgaveAkiver";
            this.cbOpgaveAkiver.Size = new System.Drawing.Size(200, 17);
            this.cbOpgaveAkiver.TabIndex = 70;
            this.cbOpgaveAkiver.Text = "Akivering af opgave ved afslutning?";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.BackColor = System.Drawing.Color.Transparent;
            this.label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.Location = new System.Drawing.Point(290, 497);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(150, 13);
            this.label4.TabIndex = 645;
            this.label4.Text = "Opgaveoplysninger handlinger";
            // 
            // cbFiles
            // 
            this.cbFiles.AutoSize = true;
            this.cbFiles.Location = new System.Drawing.Point(306, 348);
            this.cbFiles.Name = "cbFiles";
            this.cbFiles.Size = new System.Drawing.Size(149, 17);
            this.cbFiles.TabIndex = 50;
            this.cbFiles.Text = "Overfør vedhæftede filer?";
            this.cbFiles.CheckedChanged += new System.EventHandler(this.cbFiles_CheckedChanged);
            // 
            // cbOpgaveNo
            // 
            this.cbOpgaveNo.AutoSize = true;
            this.cbOpgaveNo.Location = new System.Drawing.Point(306, 325);
            this.cbOpgaveNo.Name = "cbOpgaveNo";
            this.cbOpgaveNo.Size = new System.Drawing.Size(235, 17);
            this.cbOpgaveNo.TabIndex = 40;
            this.cbOpgaveNo.Text = "Overfør opgave nr. som linje i beskrivelse?";
            // 
            // cbBeskrivelse
            // 
            this.cbBeskrivelse.AutoSize = true;
            this.cbBeskrivelse.Location = new System.Drawing.Point(306, 302);
            this.cbBeskrivelse.Name = "cbBeskrivelse";
            this.cbBeskrivelse.Size = new System.Drawing.Size(125, 17);
            this.cbBeskrivelse.TabIndex = 30;
            this.cbBeskrivelse.Text = "Overfør beskrivelse?";
            this.cbBeskrivelse.CheckStateChanged += new System.EventHandler(this.cbBeskrivelse_CheckStateChanged);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.BackColor = System.Drawing.Color.Transparent;
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.Location = new System.Drawing.Point(290, 277);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(173, 13);
            this.label3.TabIndex = 641;
            this.label3.Text = "Opgaveoplysninger til faktura/ordre";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(11, 12);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(177, 13);
            this.label1.TabIndex = 640;
            this.label1.Text = "Fakturaoplysninger Dato og betaling";
            // 
            // cbBetaling
            // 
            appearance47.BackColor = System.Drawing.Color.White;
            appearance47.BackColorDisabled = System.Drawing.Color.White;
            appearance47.ForeColor = System.Drawing.Color.Black;
            appearance47.ForeColorDisabled = System.Drawing.Color.Black;
            this.cbBetaling.Appearance = appearance47;
            appearance48.BackColor = System.Drawing.SystemColors.Window;
            appearance48.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.cbBetaling.DisplayLayout.Appearance = appearance48;
            this.cbBetaling.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.cbBetaling.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance49.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance49.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance49.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance49.BorderColor = System.Drawing.SystemColors.Window;
            this.cbBetaling.DisplayLayout.GroupByBox.Appearance = appearance49;
            appearance44.ForeColor = System.Drawing.SystemColors.GrayText;
            this.cbBetaling.DisplayLayout.GroupByBox.BandLabelAppearance = appearance44;
            this.cbBetaling.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance52.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance52.BackColor2 = System.Drawing.SystemColors.Control;
            appearance52.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance52.ForeColor = System.Drawing.SystemColors.GrayText;
            this.cbBetaling.DisplayLayout.GroupByBox.PromptAppearance = appearance52;
            this.cbBetaling.DisplayLayout.MaxColScrollRegions = 1;
            this.cbBetaling.DisplayLayout.MaxRowScrollRegions = 1;
            appearance61.BackColor = System.Drawing.SystemColors.Window;
            appearance61.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cbBetaling.DisplayLayout.Override.ActiveCellAppearance = appearance61;
            appearance64.BackColor = System.Drawing.SystemColors.Highlight;
            appearance64.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.cbBetaling.DisplayLayout.Override.ActiveRowAppearance = appearance64;
            this.cbBetaling.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.cbBetaling.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance65.BackColor = System.Drawing.SystemColors.Window;
            this.cbBetaling.DisplayLayout.Override.CardAreaAppearance = appearance65;
            appearance66.BorderColor = System.Drawing.Color.Silver;
            appearance66.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.cbBetaling.DisplayLayout.Override.CellAppearance = appearance66;
            this.cbBetaling.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.cbBetaling.DisplayLayout.Override.CellPadding = 0;
            appearance67.BackColor = System.Drawing.SystemColors.Control;
            appearance67.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance67.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance67.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance67.BorderColor = System.Drawing.SystemColors.Window;
            this.cbBetaling.DisplayLayout.Override.GroupByRowAppearance = appearance67;
            appearance78.TextHAlignAsString = "Left";
            this.cbBetaling.DisplayLayout.Override.HeaderAppearance = appearance78;
            this.cbBetaling.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.cbBetaling.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance63.BackColor = System.Drawing.SystemColors.Window;
            appearance63.BorderColor = System.Drawing.Color.Silver;
            this.cbBetaling.DisplayLayout.Override.RowAppearance = appearance63;
            this.cbBetaling.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance79.BackColor = System.Drawing.SystemColors.ControlLight;
            this.cbBetaling.DisplayLayout.Override.TemplateAddRowAppearance = appearance79;
            this.cbBetaling.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.cbBetaling.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.cbBetaling.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.cbBetaling.Location = new System.Drawing.Point(115, 331);
            this.cbBetaling.Name = "cbBetaling";
            this.cbBetaling.Size = new System.Drawing.Size(135, 22);
            this.cbBetaling.TabIndex = 9;
            this.cbBetaling.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.cbBetaling_InitializeLayout);
            this.cbBetaling.AfterCloseUp += new System.EventHandler(this.cbBetaling_AfterCloseUp);
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.BackColor = System.Drawing.Color.Transparent;
            this.label13.Location = new System.Drawing.Point(11, 337);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(45, 13);
            this.label13.TabIndex = 639;
            this.label13.Text = "Betaling";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Location = new System.Drawing.Point(11, 362);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(65, 13);
            this.label2.TabIndex = 637;
            this.label2.Text = "Forfaldsdato";
            // 
            // cbForfald
            // 
            appearance34.BackColor = System.Drawing.Color.White;
            appearance34.BackColorDisabled = System.Drawing.Color.White;
            appearance34.ForeColorDisabled = System.Drawing.Color.Black;
            appearance34.TextHAlignAsString = "Center";
            this.cbForfald.Appearance = appearance34;
            this.cbForfald.BackColor = System.Drawing.Color.White;
            this.cbForfald.Location = new System.Drawing.Point(115, 359);
            this.cbForfald.Name = "cbForfald";
            this.cbForfald.NonAutoSizeHeight = 21;
            this.cbForfald.ReadOnly = true;
            this.cbForfald.Size = new System.Drawing.Size(135, 21);
            this.cbForfald.TabIndex = 10;
            this.cbForfald.Value = new System.DateTime(2013, 9, 28, 0, 0, 0, 0);
            // 
            // buCancel
            // 
            appearance2.Image = ((object)(resources.GetObject("appearance2.Image")));
            this.buCancel.Appearance = appearance2;
            this.buCancel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.buCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buCancel.Location = new System.Drawing.Point(146, 541);
            this.buCancel.Name = "buCancel";
            this.buCancel.Padding = new System.Drawing.Size(3, 0);
            this.buCancel.ShowOutline = false;
            this.buCancel.Size = new System.Drawing.Size(100, 40);
            this.buCancel.TabIndex = 76;
            this.buCancel.Text = "Fortryd (F7)";
            this.buCancel.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            // 
            // buOk
            // 
            appearance1.Image = ((object)(resources.GetObject("appearance1.Image")));
            this.buOk.Appearance = appearance1;
            this.buOk.Cursor = System.Windows.Forms.Cursors.Hand;
            this.buOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buOk.Location = new System.Drawing.Point(31, 541);
            this.buOk.Name = "buOk";
            this.buOk.Padding = new System.Drawing.Size(3, 0);
            this.buOk.ShowOutline = false;
            this.buOk.Size = new System.Drawing.Size(100, 40);
            this.buOk.TabIndex = 75;
            this.buOk.Text = "Ok (F6)";
            this.buOk.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.BackColor = System.Drawing.Color.Transparent;
            this.label10.Location = new System.Drawing.Point(11, 297);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(56, 13);
            this.label10.TabIndex = 61;
            this.label10.Text = "Bilagsdato";
            // 
            // cbBilagsDato
            // 
            appearance77.BackColor = System.Drawing.Color.White;
            appearance77.BackColorDisabled = System.Drawing.Color.White;
            appearance77.ForeColorDisabled = System.Drawing.Color.Black;
            appearance77.TextHAlignAsString = "Center";
            this.cbBilagsDato.Appearance = appearance77;
            this.cbBilagsDato.BackColor = System.Drawing.Color.White;
            this.cbBilagsDato.Location = new System.Drawing.Point(115, 294);
            this.cbBilagsDato.Name = "cbBilagsDato";
            this.cbBilagsDato.NonAutoSizeHeight = 21;
            this.cbBilagsDato.Size = new System.Drawing.Size(135, 21);
            this.cbBilagsDato.TabIndex = 8;
            this.cbBilagsDato.Value = new System.DateTime(2013, 9, 28, 0, 0, 0, 0);
            this.cbBilagsDato.AfterCloseUp += new System.EventHandler(this.cbBilagsDato_AfterCloseUp);
            // 
            // _FakPrompt_UltraFormManager_Dock_Area_Left
            // 
            this._FakPrompt_UltraFormManager_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._FakPrompt_UltraFormManager_Dock_Area_Left.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._FakPrompt_UltraFormManager_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinForm.DockedPosition.Left;
            this._FakPrompt_UltraFormManager_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
            this._FakPrompt_UltraFormManager_Dock_Area_Left.FormManager = this.ultraFormManager1;
            this._FakPrompt_UltraFormManager_Dock_Area_Left.InitialResizeAreaExtent = 8;
            this._FakPrompt_UltraFormManager_Dock_Area_Left.Location = new System.Drawing.Point(0, 32);
            this._FakPrompt_UltraFormManager_Dock_Area_Left.Name = "_FakPrompt_UltraFormManager_Dock_Area_Left";
            this._FakPrompt_UltraFormManager_Dock_Area_Left.Size = new System.Drawing.Size(8, 609);
            // 
            // _FakPrompt_UltraFormManager_Dock_Area_Right
            // 
            this._FakPrompt_UltraFormManager_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._FakPrompt_UltraFormManager_Dock_Area_Right.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._FakPrompt_UltraFormManager_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinForm.DockedPosition.Right;
            this._FakPrompt_UltraFormManager_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
            this._FakPrompt_UltraFormManager_Dock_Area_Right.FormManager = this.ultraFormManager1;
            this._FakPrompt_UltraFormManager_Dock_Area_Right.InitialResizeAreaExtent = 8;
            this._FakPrompt_UltraFormManager_Dock_Area_Right.Location = new System.Drawing.Point(922, 32);
            this._FakPrompt_UltraFormManager_Dock_Area_Right.Name = "_FakPrompt_UltraFormManager_Dock_Area_Right";
            this._FakPrompt_UltraFormManager_Dock_Area_Right.Size = new System.Drawing.Size(8, 609);
            // 
            // _FakPrompt_UltraFormManager_Dock_Area_Top
            // 
            this._FakPrompt_UltraFormManager_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._FakPrompt_UltraFormManager_Dock_Area_Top.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._FakPrompt_UltraFormManager_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinForm.DockedPosition.Top;
            this._FakPrompt_UltraFormManager_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
            this._FakPrompt_UltraFormManager_Dock_Area_Top.FormManager = this.ultraFormManager1;
            this._FakPrompt_UltraFormManager_Dock_Area_Top.Location = new System.Drawing.Point(0, 0);
            this._FakPrompt_UltraFormManager_Dock_Area_Top.Name = "_FakPrompt_UltraFormManager_Dock_Area_Top";
            this._FakPrompt_UltraFormManager_Dock_Area_Top.Size = new System.Drawing.Size(930, 32);
            // 
            // _FakPrompt_UltraFormManager_Dock_Area_Bottom
            // 
            this._FakPrompt_UltraFormManager_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._FakPrompt_UltraFormManager_Dock_Area_Bottom.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._FakPrompt_UltraFormManager_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinForm.DockedPosition.Bottom;
            this._FakPrompt_UltraFormManager_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
            this._FakPrompt_UltraFormManager_Dock_Area_Bottom.FormManager = this.ultraFormManager1;
            this._FakPrompt_UltraFormManager_Dock_Area_Bottom.InitialResizeAreaExtent = 8;
            this._FakPrompt_UltraFormManager_Dock_Area_Bottom.Location = new System.Drawing.Point(0, 641);
            this._FakPrompt_UltraFormManager_Dock_Area_Bottom.Name = "_FakPrompt_UltraFormManager_Dock_Area_Bottom";
            this._FakPrompt_UltraFormManager_Dock_Area_Bottom.Size = new System.Drawing.Size(930, 8);
            // 
            // ToolTips
            // 
            this.ToolTips.ContainingControl = this;
            this.ToolTips.ToolTipImage = Infragistics.Win.ToolTipImage.Info;
            // 
            // OpgavePrompt
            // 
            this.AcceptButton = this.buOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buCancel;
            this.ClientSize = new System.Drawing.Size(930, 649);
            this.Controls.Add(this.FakPrompt_Fill_Panel);
            this.Controls.Add(this._FakPrompt_UltraFormManager_Dock_Area_Left);
            this.Controls.Add(this._FakPrompt_UltraFormManager_Dock_Area_Right);
            this.Controls.Add(this._FakPrompt_UltraFormManager_Dock_Area_Top);
            this.Controls.Add(this._FakPrompt_UltraFormManager_Dock_Area_Bottom);
            this.HelpButton = true;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Name = "OpgavePrompt";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Opgave afslutning";
            this.Load += new System.EventHandler(this.FakPrompt_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.OpgavePrompt_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.ultraFormManager1)).EndInit();
            this.FakPrompt_Fill_Panel.ClientArea.ResumeLayout(false);
            this.FakPrompt_Fill_Panel.ClientArea.PerformLayout();
            this.FakPrompt_Fill_Panel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.tb_txt_service_line)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cb_assembly_service_lines)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbVareText)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbInvoiceAmountType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbAmountTastInvoice)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbLineItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbLineItemType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbOpgInfoToThisInvoiceTxt)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbInvoiceType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gbDocuments)).EndInit();
            this.gbDocuments.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.cb_assembly_lines)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbOverforNulFaktura)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbOpgInternTxt)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbOpgBeskrivelse)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbOpgLoesning)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbOpgaveAkiver)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbFiles)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbOpgaveNo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbBeskrivelse)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbBetaling)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbForfald)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbBilagsDato)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion



    }
}
