/*
 * Lists documents fetched from IDSolutionAPI under three statuses in a grid. For the selected row,
 * it checks the purchase database for duplicates and can draw the document's XML as a tree. On
 * load, LoadData fetches, merges and projects the documents and binds them to GridAll. GridAll's
 * InitializeLayout handler then sets the visible columns and captures the code-defined layout, and
 * the Shown handler captures the layout as first displayed. Activating a row runs
 * LoadCurrentDocument, which fills the scan id boxes and warning labels and shows or hides the XML
 * tab; selecting that tab runs it again with tree building on. The seen button writes a new status
 * through the API and reloads the list.
 */
using Landaro.Functions;
using Landaro.ThirdParty.OIO_Purchase;
using Landaro.Utilities;
using Landaro.Utilities.EF;
using Landaro.Utilities.Loader;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Linq;

using GlobalCacheMenu = MenuToolLib.GlobalCacheMenu;
namespace Landaro.ThirdParty.IDSolution
{
    /// <summary>
    /// The fields below hold the state of the last activated row. LoadCurrentDocument writes it,
    /// and the button handlers and later calls read it.
    /// </summary>
    public class ListOfDocuments : Form
    {
        /// <summary>
        /// A new one is created in each XmlTreeDisplay call, read by ConvertXmlNodeToTreeNode while
        /// the tree is built, and disposed when the build finishes.
        /// </summary>
        public WaitFormSmall _runWaitForm;
        /// <summary>
        /// Both layout arrays start empty and are filled from ultragrid.get_displaylayout. They are
        /// handed to GridColumnChooser each time the column chooser opens.
        /// </summary>
        byte[] grid_display = new byte[] { };
        /// <summary>
        /// Filled in GridAll_InitializeLayout just before the saved layout is applied, so it holds
        /// the column setup made in code rather than the user's own.
        /// </summary>
        byte[] df_grid_display = new byte[] { };
        /// <summary>
        /// Set from the active row by LoadCurrentDocument. BtnReload_Click and
        /// BtnChangeStatusToSeen_Click act on the scan id stored here; they do not read the grid
        /// again.
        /// </summary>
        string IDSolutionDocNo = "";
        string IDSolutionScanId = "";
        string IDSolutionDocFormat = "";
        int IDSolutionDocStatus = 0;

        /// <summary>
        /// Cleared at the start of every LoadCurrentDocument call and shown read-only in
        /// TbxFakturaBoksScanId.
        /// </summary>
        string FakturaBoksScanId = "";
        /// <summary>
        /// Scan id of the document whose XML tree is currently drawn. It starts empty, so the first
        /// visit to the XML tab with a non-empty scan id always builds the tree.
        /// </summary>
        string LoadedIDSolutionScanId = "";

        /// <summary>
        /// Builds the controls and applies the shared styling to them. It then copies the
        /// application path into the menu cache and sets the GB language prefix on the global
        /// cache, which every later reader of that cache sees.
        /// </summary>
        public ListOfDocuments()
        {
            // Must run before the styling call, because StyleLayout walks this.Controls, which
            // holds no controls until InitializeComponent has added them.
            InitializeComponent();

            // Initializing styles and layout of all controls
            StyleLayout.InitializeControlsLayout(this.Controls);

            // Set global cache menu settings
            GlobalCacheMenu.Instance._appPath = GlobalCacheAll.GlobalCache.Instance._appPath;
            GlobalCacheAll.GlobalCache.Instance.LanguagePriFix = "GB"; // set language
        }

        /// <summary>
        /// Wired to this form's Load event in InitializeComponent.
        /// </summary>
        private void ListOfShipments_Load(object sender, EventArgs e)
        {
            // Set current culture and UI culture
            System.Threading.Thread.CurrentThread.CurrentCulture = System.Globalization.CultureInfo.GetCultureInfo("da");
            // The Danish culture is set before LoadData, so DateTime.Parse and int.Parse in the
            // projection read the API strings with Danish formatting rules.
            System.Threading.Thread.CurrentThread.CurrentUICulture = System.Globalization.CultureInfo.GetCultureInfo("da");
            // KeyPreview makes the form receive key events before the focused control does.
            KeyPreview = true;
            // LoadData binds the grid during Load, so GridAll_InitializeLayout stores
            // df_grid_display before the Shown handler stores grid_display.
            LoadData();
        }

        /// <summary>
        /// This runs after InitializeLayout and the saved layout have been applied, so it holds the
        /// layout as first shown.
        /// </summary>
        private void ListOfDocuments_Shown(object sender, EventArgs e)
        {
            // Save a copy of the default grid display settings
            grid_display = ultragrid.get_displaylayout(GridAll);
        }

        /// <summary>
        /// Fetches three status lists, merges them, projects each document into flat grid columns
        /// and rebinds GridAll. Any exception, from the API calls or from parsing a date or status,
        /// is reported through Log_files.DebugErrorDialoge. If it happens before the data source is
        /// cleared, the previous rows stay in the grid.
        /// </summary>
        private void LoadData()
        {
            try
            {
                List<IDS_Document> DataOpen = IDSolutionAPI.DocumentsGet(Landaro.Parameters.company_settings.idsolution_status_get_purchase_order, false);
                // BtnChangeStatusToSeen_Click writes this after-import status too, so a document
                // marked as seen stays in the list after the reload.
                List<IDS_Document> DataImportEd = IDSolutionAPI.DocumentsGet(Landaro.Parameters.company_settings.idsolution_status_after_get_purchase_order, false);
                // Status 2000 is fetched in addition to the two configured statuses. All three
                // lists are concatenated, so a document returned by more than one call appears
                // more than once.
                List<IDS_Document> DataErrors = IDSolutionAPI.DocumentsGet(2000, false);

                // The order of AddRange sets the row order before any sort: open, then imported,
                // then the status 2000 list.
                List<IDS_Document> DataAll = new List<IDS_Document>();
                DataAll.AddRange(DataOpen);
                DataAll.AddRange(DataImportEd);
                DataAll.AddRange(DataErrors);

                // The anonymous type's property names become the grid column keys.
                // GridAll_InitializeLayout and LoadCurrentDocument address those keys by string,
                // so renaming a property here needs the same change in both places.
                var query = (from Document in DataAll
                             select new
                             {
                                 // Empty date strings become DateTime.MinValue and sort first
                                 // under the ascending date sort, and an empty status code becomes
                                 // 0. A non-empty value that does not parse throws and aborts the
                                 // whole load.
                                 Id = Document.id,
                                 DocumentNumber = Document.documentNumber,
                                 DocumentType = Document.documentType,
                                 DocumentFormat = Document.documentFormat,
                                 DocumentDate = string.IsNullOrEmpty(Document.documentDate) ? DateTime.MinValue : DateTime.Parse(Document.documentDate),
                                 SenderIdent = Document.senderIdent,
                                 SenderName = Document.senderName,
                                 SenderReference = Document.senderReference,
                                 ReceiverIdent = Document.receiverIdent,
                                 ReceiverName = Document.receiverName,
                                 ReceiverReference = Document.receiverReference,
                                 InsertionDate = string.IsNullOrEmpty(Document.insertionDate) ? DateTime.MinValue : DateTime.Parse(Document.insertionDate),
                                 StatusCode = string.IsNullOrEmpty(Document.statusCode) ? 0 : int.Parse(Document.statusCode),
                                 StatusText = Document.statusText
                             }).ToList();

                // Clearing the data source first makes the rebind run InitializeLayout again,
                // which reapplies the column setup below.
                GridAll.DataSource = null;
                // An empty data member binds the list itself as the single band.
                GridAll.SetDataBinding(query, "");
            }
            catch (Exception t)
            {
                // Handle exception
                Log_files.DebugErrorDialoge("", t);
            }
        }

        /// <summary>
        /// Runs each time GridAll is bound. It hides every column, then gives each projected column
        /// a caption, width, alignment and visible position. After that it applies the shared
        /// column and override settings and the default sort, and finally loads the saved per-user
        /// layout over this setup.
        /// </summary>
        private void GridAll_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            // The counter is advanced before each column set up below, so the 14 visible columns
            // get positions 1 through 14 in the order they appear here.
            int Move_VisiblePosition = 0;
            var Band = GridAll.DisplayLayout.Bands[0];
            // Example: with 14 columns, the loop gives the first column position 13 and the last
            // position 0. Each of those positions is then overwritten, because every projected
            // column is set up explicitly below.
            int i = Band.Columns.Count;

            // Every column is first hidden and excluded from the chooser, with visible positions
            // counted down from the column count. Only the columns set up explicitly below become
            // visible again.
            for (int x = 0; x <= Band.Columns.Count - 1; x++)
            {
                Band.Columns[x].Hidden = true;
                GridFilter.set_default(Band.Columns[x], true);
                Band.Columns[x].Header.VisiblePosition = i = i - 1;
                Band.Columns[x].ExcludeFromColumnChooser = ExcludeFromColumnChooser.True;
                // A 20-pixel floor for every column. Id, DocumentNumber, SenderReference and
                // ReceiverIdent raise it below to their own widths.
                Band.Columns[x].MinWidth = 20;
            }

            Move_VisiblePosition += 1;
            // Id holds the document id from the API and is captioned as the scan id.
            // LoadCurrentDocument reads this cell as the scan id for the API call and the
            // duplicate checks.
            Band.Columns["Id"].Header.Caption = "Scan id";
            Band.Columns["Id"].Width = 120;
            Band.Columns["Id"].MinWidth = 120;
            Band.Columns["Id"].Header.VisiblePosition = Move_VisiblePosition;
            Band.Columns["Id"].Hidden = false;
            Band.Columns["Id"].CellAppearance.TextHAlign = HAlign.Center;

            //Vis FakturaNr med Filter mulighed! 
            Move_VisiblePosition += 1;
            // LoadCurrentDocument reads this cell as the invoice number for the invoice-number
            // duplicate check.
            Band.Columns["DocumentNumber"].Header.Caption = "FakturaNr.";
            Band.Columns["DocumentNumber"].Width = 50;
            Band.Columns["DocumentNumber"].MinWidth = 50;
            // The filter row cell of this column shows neither a clear button nor an operator
            // selector, so only the filter value can be typed.
            Band.Columns["DocumentNumber"].FilterClearButtonVisible = DefaultableBoolean.False;
            Band.Columns["DocumentNumber"].FilterOperatorLocation = FilterOperatorLocation.Hidden;
            Band.Columns["DocumentNumber"].Header.VisiblePosition = Move_VisiblePosition;
            Band.Columns["DocumentNumber"].Hidden = false;
            Band.Columns["DocumentNumber"].CellAppearance.TextHAlign = HAlign.Center;

            Move_VisiblePosition += 1;
            Band.Columns["DocumentType"].Header.Caption = "Type";
            Band.Columns["DocumentType"].Width = 100;
            Band.Columns["DocumentType"].Header.VisiblePosition = Move_VisiblePosition;
            Band.Columns["DocumentType"].Hidden = false;
            Band.Columns["DocumentType"].CellAppearance.TextHAlign = HAlign.Center;

            Move_VisiblePosition += 1;
            Band.Columns["DocumentFormat"].Header.Caption = "Format";
            Band.Columns["DocumentFormat"].Width = 100;
            Band.Columns["DocumentFormat"].Header.VisiblePosition = Move_VisiblePosition;
            Band.Columns["DocumentFormat"].Hidden = false;
            Band.Columns["DocumentFormat"].CellAppearance.TextHAlign = HAlign.Center;

            Move_VisiblePosition += 1;
            // The projection makes this a DateTime, so the column sorts and filters by date rather
            // than as text.
            Band.Columns["DocumentDate"].Header.Caption = "Fakturadato";
            Band.Columns["DocumentDate"].Width = 100;
            Band.Columns["DocumentDate"].Header.VisiblePosition = Move_VisiblePosition;
            Band.Columns["DocumentDate"].Hidden = false;
            Band.Columns["DocumentDate"].CellAppearance.TextHAlign = HAlign.Center;

            Move_VisiblePosition += 1;
            Band.Columns["SenderIdent"].Header.Caption = "Afsender";
            Band.Columns["SenderIdent"].Width = 100;
            Band.Columns["SenderIdent"].Header.VisiblePosition = Move_VisiblePosition;
            Band.Columns["SenderIdent"].Hidden = false;
            Band.Columns["SenderIdent"].CellAppearance.TextHAlign = HAlign.Center;

            Move_VisiblePosition += 1;
            Band.Columns["SenderName"].Header.Caption = "Afsender navn";
            Band.Columns["SenderName"].Width = 75;
            Band.Columns["SenderName"].Header.VisiblePosition = Move_VisiblePosition;
            Band.Columns["SenderName"].Hidden = false;
            Band.Columns["SenderName"].CellAppearance.TextHAlign = HAlign.Center;

            Move_VisiblePosition += 1;
            Band.Columns["SenderReference"].Header.Caption = "Afsender ref.";
            Band.Columns["SenderReference"].Width = 100;
            Band.Columns["SenderReference"].MinWidth = 100;
            Band.Columns["SenderReference"].Header.VisiblePosition = Move_VisiblePosition;
            Band.Columns["SenderReference"].Hidden = false;
            Band.Columns["SenderReference"].CellAppearance.TextHAlign = HAlign.Center;

            Move_VisiblePosition += 1;
            Band.Columns["ReceiverIdent"].Header.Caption = "Modtager";
            Band.Columns["ReceiverIdent"].Width = 100;
            Band.Columns["ReceiverIdent"].MinWidth = 100;
            Band.Columns["ReceiverIdent"].Header.VisiblePosition = Move_VisiblePosition;
            Band.Columns["ReceiverIdent"].Hidden = false;
            Band.Columns["ReceiverIdent"].CellAppearance.TextHAlign = HAlign.Center;

            Move_VisiblePosition += 1;
            Band.Columns["ReceiverName"].Header.Caption = "Modtager navn";
            Band.Columns["ReceiverName"].Width = 150;
            Band.Columns["ReceiverName"].Header.VisiblePosition = Move_VisiblePosition;
            Band.Columns["ReceiverName"].Hidden = false;
            Band.Columns["ReceiverName"].CellAppearance.TextHAlign = HAlign.Center;

            Move_VisiblePosition += 1;
            Band.Columns["ReceiverReference"].Header.Caption = "Modtager ref.";
            Band.Columns["ReceiverReference"].Width = 150;
            Band.Columns["ReceiverReference"].Header.VisiblePosition = Move_VisiblePosition;
            Band.Columns["ReceiverReference"].Hidden = false;
            Band.Columns["ReceiverReference"].CellAppearance.TextHAlign = HAlign.Center;

            Move_VisiblePosition += 1;
            Band.Columns["InsertionDate"].Header.Caption = "Indsendt dato";
            Band.Columns["InsertionDate"].Width = 60;
            Band.Columns["InsertionDate"].Header.VisiblePosition = Move_VisiblePosition;
            Band.Columns["InsertionDate"].Hidden = false;
            Band.Columns["InsertionDate"].CellAppearance.TextHAlign = HAlign.Center;

            Move_VisiblePosition += 1;
            // StatusCode is an int after projection, so it sorts numerically. LoadCurrentDocument
            // converts it back to text before TryParse, where a value of 1100 hides the seen
            // button.
            Band.Columns["StatusCode"].Header.Caption = "Status kode";
            Band.Columns["StatusCode"].Width = 150;
            Band.Columns["StatusCode"].Header.VisiblePosition = Move_VisiblePosition;
            Band.Columns["StatusCode"].Hidden = false;
            Band.Columns["StatusCode"].CellAppearance.TextHAlign = HAlign.Center;

            Move_VisiblePosition += 1;
            Band.Columns["StatusText"].Header.Caption = "Status tekst";
            Band.Columns["StatusText"].Width = 150;
            Band.Columns["StatusText"].Header.VisiblePosition = Move_VisiblePosition;
            Band.Columns["StatusText"].Hidden = false;
            Band.Columns["StatusText"].CellAppearance.TextHAlign = HAlign.Center;

            // MustBeVisible is a subset of CanBeVisible. SenderReference, ReceiverReference and
            // StatusCode may be hidden by the user; the rest may not.
            string[] MustBeVisible = { "Id", "DocumentNumber", "DocumentType", "DocumentFormat", "DocumentDate", "SenderIdent", "SenderName", "ReceiverIdent", "ReceiverName", "InsertionDate", "StatusText" };
            string[] CanBeVisible = { "Id", "DocumentNumber", "DocumentType", "DocumentFormat", "DocumentDate", "SenderIdent", "SenderName", "SenderReference", "ReceiverIdent", "ReceiverName", "ReceiverReference", "InsertionDate", "StatusCode", "StatusText" };
            // Both arrays are passed with the band to the shared helper, which receives the
            // user-hideable and the fixed columns separately.
            ultragrid.set_grid_column_default_settings(Band, CanBeVisible, MustBeVisible);
            ultragrid.set_grid_override_settings(GridAll, true, true, true, true);

            //sort order
            Band.Columns["DocumentDate"].SortIndicator = SortIndicator.Ascending;


            // Set default grid values
            df_grid_display = ultragrid.get_displaylayout(GridAll);
            // The saved per-user layout is looked up under the form name.
            ultragrid.sel_displaylayout(GridAll, this.Name);
        }

        /// <summary>
        /// Attached to GridAll.InitializeRow in InitializeComponent.
        /// </summary>
        private void GridAll_InitializeRow(object sender, InitializeRowEventArgs e)
        {
        }

        /// <summary>
        /// The helper receives both stored layouts and the form name, which is the key for the
        /// saved layout.
        /// </summary>
        private void GridAll_BeforeColumnChooserDisplayed(object sender, BeforeColumnChooserDisplayedEventArgs e)
        {
            // show and allow a dialog for resetting defaults
            GridColumnChooser.BeforeColumnChooserDisplayed(grid_display, GridAll, this.Name, e, df_grid_display);
        }

        /// <summary>
        /// Passes false so a row change never rebuilds the XML tree; only the tab handler asks for
        /// that.
        /// </summary>
        private void GridAll_AfterRowActivate(object sender, EventArgs e)
        {
            // Every row change refreshes the duplicate warnings and makes one API call plus
            // several database queries. GridAll.ActiveRow is assumed non-null.
            LoadCurrentDocument(false);
        }

        private void BtnReload_Click(object sender, EventArgs e)
        {
            // Uses the scan id of the last activated row, which is empty before any row has been
            // selected.
            IDSolutionFiles.GetDocument(IDSolutionScanId);
        }

        private void mcTab_SelectedTabChanged(object sender, Infragistics.Win.UltraWinTabControl.SelectedTabChangedEventArgs e)
        {
            // Index 0 is the grid tab (key Loaded) and index 1 the XML tab (key OioViewer),
            // matching the order the tabs are added in InitializeComponent.
            if (mcTab.SelectedTab != null && mcTab.SelectedTab.Index == 0) //Loaded
            {
            }
            else if (mcTab.SelectedTab != null && mcTab.SelectedTab.Index == 1) //ViewOIO
            {
                // Reached only when the XML tab is selected. The tab is visible only when the
                // current row has parsed XML.
                LoadCurrentDocument(true);
            }
            else
            {
            }
        }

        /// <summary>
        /// Reads the active row, decides whether the seen button is shown, and fills the
        /// duplicate-warning labels by scan id and by invoice number. When BuildOIO is true, it
        /// also draws the XML tree.
        /// </summary>
        private void LoadCurrentDocument(bool BuildOIO)
        {
            XDocument oiodoc = null;
            // The invoice number, scan id and format are stored in fields, so the button handlers
            // and the next call see the values of this row.
            IDSolutionDocNo = Convert.ToString(GridAll.ActiveRow.Cells["DocumentNumber"].Value);
            IDSolutionScanId = Convert.ToString(GridAll.ActiveRow.Cells["Id"].Value);
            IDSolutionDocFormat = Convert.ToString(GridAll.ActiveRow.Cells["documentFormat"].Value);
            // Declares a method-local status that hides the field of the same name. An empty or
            // non-numeric StatusCode parses to 0, which counts as "not 1100" below.
            int.TryParse(Convert.ToString(GridAll.ActiveRow.Cells["StatusCode"].Value), out int IDSolutionDocStatus);

            // The two message strings start empty and are set only when a duplicate is found.
            // Assigning them to the labels at the end therefore clears any warning left by the
            // previous row.
            FakturaBoksScanId = "";
            string TotalDocSaveAllready = "";
            string TotalDocDocNoSaveAllready = "";
            // The button is hidden first, so a non-master user or a status-1100 row never keeps it
            // visible from a previously activated row.
            BtnChangeStatusToSeen.Visible = false;
            BtnChangeStatusToSeen.Enabled = false;
            if (GlobalVar.MasterInfo.MasterStatus == true)
            {
                // Only master users see the seen button, and never for a document already at
                // status 1100.
                if (IDSolutionDocStatus != 1100)
                {
                    BtnChangeStatusToSeen.Visible = true;
                    BtnChangeStatusToSeen.Enabled = true;
                }
            }
            // An empty scan id skips the API call and every database query. The boxes and labels
            // are still written below, so they end up empty.
            if (!string.IsNullOrEmpty(IDSolutionScanId))
            {
                // When the API returns no details, both warnings and the FakturaBoks id stay empty
                // and the XML tab is hidden.
                IDS_Document DocumentDetails = IDSolutionAPI.DocumentGet(IDSolutionScanId);

                if (DocumentDetails != null)
                {
                    // Uses the first instance that carries a document value; the other instances
                    // are ignored.
                    IDS_DocumentInstances xml = DocumentDetails.instances.FirstOrDefault(w => w.documentValue != null);
                    // Created even when no XML instance is found. Its AccountingSupplierParty then
                    // stays unset, and the supplier lookups below handle that through the
                    // null-conditional.
                    PurchaseOIOdata OIOdata = new PurchaseOIOdata();
                    if (xml != null)
                    {
                        try
                        {
                            oiodoc = XDocument.Parse(xml.documentValue);
                            // The document type read here decides whether the supplier party and
                            // additional references are filled in the next step.
                            OIOdata.DocumentSettings = PurchaseOIOdata.Fill_DocumentSettings(oiodoc);

                            // Supplier party and references are read only for Invoice and
                            // CreditNote documents.
                            if (OIOdata.DocumentSettings.doc_type == "Invoice" || OIOdata.DocumentSettings.doc_type == "CreditNote")
                            {
                                OIOdata.AccountingSupplierParty = PurchaseOIOdata.Fill_AccountingSupplierParty(oiodoc);
                                OIOdata.AdditionalDocumentReference = PurchaseOIOdata.Fill_AdditionalDocumentReference(oiodoc);
                                if (!string.IsNullOrEmpty(OIOdata.DocumentSettings.UUID) && OIOdata.AdditionalDocumentReference != null)
                                {
                                    // The FakturaBoks id is filled only when the format contains
                                    // FAKTURABOKS, the XML has a UUID and an additional document
                                    // reference is present. Otherwise the box stays empty, because
                                    // the field was cleared at the start of this method.
                                    if (IDSolutionDocFormat.Contains("FAKTURABOKS")) FakturaBoksScanId = OIOdata.DocumentSettings.UUID;
                                }
                            }
                        }
                        catch (Exception ex)
                        {
                            // Slashes, spaces and colons are stripped from the timestamp so it can
                            // be used as an identifier. A parse failure is only logged; oiodoc may
                            // still be set if XDocument.Parse succeeded before a later step threw.
                            Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "ListOfDocuments.cs GridStatus1100_AfterRowActivate (#UUID)", ex, "");
                        }
                    }
                    //Check for id find

                    using (LandaroPurchaseOrdersEntities context = new LandaroPurchaseOrdersEntities(EF_Tools.ChangeConnStr("LandaroPurchaseOrdersEntities")))
                    {
                        // Open (unposted) purchases are checked first. Posted purchases are
                        // queried only when no open one shares the scan id, so at most one of the
                        // two messages appears.
                        List<PurchTable_TMP> TMP = context.PurchTable_TMP.Where(w => w.Company == GlobalVar.ActiveId && w.scan_id == IDSolutionScanId).ToList();
                        // The message wording is singular for a count of 1 and plural otherwise.
                        // Example: three open rows give the plural text with the number 3.
                        if (TMP.Count != 0)
                        {
                            if (TMP.Count == 1)
                                TotalDocSaveAllready = "Der ligger allerede " + TMP.Count.ToString() + " åben faktura med samme scannet id";
                            else
                                TotalDocSaveAllready = "Der ligger allerede " + TMP.Count.ToString() + " åbne faktura med samme scannet id";
                        }
                        else
                        {
                            // This uses the same company and scan id filter as the open check,
                            // applied to the posted table.
                            List<PurchTable> Posted = context.PurchTable.Where(w => w.Company == GlobalVar.ActiveId && w.scan_id == IDSolutionScanId).ToList();
                            if (Posted.Count != 0)
                            {
                                if (Posted.Count == 1)
                                    TotalDocSaveAllready = "Der ligger allerede " + Posted.Count.ToString() + " bogført faktura med samme scannet id";
                                else
                                    TotalDocSaveAllready = "Der ligger allerede " + Posted.Count.ToString() + " bogførte faktura med samme scannet id";
                            }
                        }

                        // Supplier starts as an empty instance, not null. When senderIdent is
                        // empty, the first lookup is skipped and the later ones, which require
                        // null, are skipped too, so the invoice-number check runs against this
                        // empty instance.
                        Landaro.Utilities.EF.Kreditor Supplier = new Landaro.Utilities.EF.Kreditor();

                        // Supplier lookup order: sender ident as given, then with "DK" removed,
                        // then the XML supplier party id, then that id with "DK" removed. Each id
                        // is matched against both SECVR and KreditorNr. Example: "DK12345678" is
                        // retried as "12345678". Replace removes every "DK", not only a prefix.
                        if (!string.IsNullOrEmpty(DocumentDetails.senderIdent)) Supplier = context.Kreditor.Where(w => w.Company == GlobalVar.ActiveId && (w.SECVR == DocumentDetails.senderIdent || w.KreditorNr == DocumentDetails.senderIdent)).FirstOrDefault();
                        if (Supplier == null && !string.IsNullOrEmpty(DocumentDetails.senderIdent)) Supplier = context.Kreditor.Where(w => w.Company == GlobalVar.ActiveId && (w.SECVR == DocumentDetails.senderIdent.Replace("DK", "") || w.KreditorNr == DocumentDetails.senderIdent.Replace("DK", ""))).FirstOrDefault();
                        // The null-conditional handles XML that was missing, failed to parse, or
                        // was not an Invoice/CreditNote, so AccountingSupplierParty was never
                        // filled.
                        if (Supplier == null && !string.IsNullOrEmpty(OIOdata.AccountingSupplierParty?.ID)) Supplier = context.Kreditor.Where(w => w.Company == GlobalVar.ActiveId && (w.SECVR == OIOdata.AccountingSupplierParty.ID || w.KreditorNr == OIOdata.AccountingSupplierParty.ID)).FirstOrDefault();
                        if (Supplier == null && !string.IsNullOrEmpty(OIOdata.AccountingSupplierParty?.ID)) Supplier = context.Kreditor.Where(w => w.Company == GlobalVar.ActiveId && (w.SECVR == OIOdata.AccountingSupplierParty.ID.Replace("DK", "") || w.KreditorNr == OIOdata.AccountingSupplierParty.ID.Replace("DK", ""))).FirstOrDefault();

                        // When Supplier is non-null, its KreditorNr is matched against FakKundeNr
                        // on open purchases, so only that supplier's open invoices with this
                        // number count.
                        if (Supplier != null)
                        {
                            // Open duplicates by invoice number are limited to this supplier.
                            List<PurchTable_TMP> TMPDocNo = context.PurchTable_TMP.Where(w => w.Company == GlobalVar.ActiveId && w.FakKundeNr == Supplier.KreditorNr && w.KreBilagsNr == IDSolutionDocNo).ToList();
                            // Example: two open rows with this supplier and number give the plural
                            // message with count 2. No open rows fall through to the posted check
                            // below.
                            if (TMPDocNo.Count != 0)
                            {
                                if (TMPDocNo.Count == 1)
                                    TotalDocDocNoSaveAllready = "Der ligger allerede " + TMPDocNo.Count.ToString() + " åben faktura med Ekst. fakturaNr. " + IDSolutionDocNo;
                                else
                                    TotalDocDocNoSaveAllready = "Der ligger allerede " + TMPDocNo.Count.ToString() + " åbne faktura med Ekst. fakturaNr. " + IDSolutionDocNo;
                            }
                            else
                            {
                                // The posted check by invoice number filters only on company and
                                // KreBilagsNr, not on supplier, so the same number from any
                                // supplier is reported.
                                List<PurchTable> Posted = context.PurchTable.Where(w => w.Company == GlobalVar.ActiveId && w.KreBilagsNr == IDSolutionDocNo).ToList();
                                if (Posted.Count != 0)
                                {
                                    if (Posted.Count == 1)
                                        TotalDocDocNoSaveAllready = "Der ligger allerede " + Posted.Count.ToString() + " bogført faktura med Ekst. fakturaNr. " + IDSolutionDocNo;
                                    else
                                        TotalDocDocNoSaveAllready = "Der ligger allerede " + Posted.Count.ToString() + " bogførte faktura med Ekst. fakturaNr. " + IDSolutionDocNo;
                                }
                            }
                        }
                    }
                }
            }
            // All outputs are written after every lookup has finished, so a row without a scan id
            // or without details resets both boxes and both labels.
            TbxIDSolutionScanId.Text = IDSolutionScanId;
            TbxFakturaBoksScanId.Text = FakturaBoksScanId;
            LblSameScanId.Text = TotalDocSaveAllready;
            LblSameDocNo.Text = TotalDocDocNoSaveAllready;
            if (oiodoc != null)
            {
                // The XML tab is shown only when the document XML parsed. Otherwise it is hidden
                // again, even if it was visible for the previous row.
                mcTab.Tabs["OioViewer"].Visible = true;
                // The tree is rebuilt only when the XML tab asked for it and the scan differs from
                // the one already drawn. This avoids redrawing a large tree on every tab switch.
                if (BuildOIO && LoadedIDSolutionScanId != IDSolutionScanId)
                {
                    XmlTreeDisplay(oiodoc);
                    // This is recorded even when XmlTreeDisplay returned early after a conversion
                    // error, because that error is handled inside it. The same scan is then not
                    // redrawn until a different scan has been drawn.
                    LoadedIDSolutionScanId = IDSolutionScanId;
                }
            }
            else
                mcTab.Tabs["OioViewer"].Visible = false;
        }

        /// <summary>
        /// Clears the tree and converts the XDocument to an XmlDocument. It then shows a wait form
        /// while ConvertXmlNodeToTreeNode adds every node under treeXml, closes and disposes that
        /// form, and expands the top levels.
        /// </summary>
        public void XmlTreeDisplay(XDocument OIOxml)
        {
            treeXml.Nodes.Clear();
            XmlDocument xmlDocument = new XmlDocument();
            try
            {
                // Converts to XmlDocument so the tree can be walked by XmlNodeType. A conversion
                // error is shown to the user and leaves the tree empty, because it was cleared
                // first.
                using (XmlReader xmlReader = OIOxml.CreateReader())
                {
                    xmlDocument.Load(xmlReader);
                }
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message);
                return;
            }


            //Mandatory loader
            _runWaitForm = new WaitFormSmall();
            // The wait form is shown before the walk, because each element the walk visits updates
            // its text.
            _runWaitForm.Show();
            //Mandatory loader end

            //build tree

            ConvertXmlNodeToTreeNode(xmlDocument, treeXml.Nodes);

            //Mandatory loader
            _runWaitForm.CloseWaitForm(0);
            _runWaitForm.Dispose();
            //Mandatory loader end
            treeXml.Nodes[0].Collapse();
            // Nodes[0] is the single #document node. It is expanded, then its first child is
            // expanded one level further.
            treeXml.Nodes[0].Expand();
            treeXml.Nodes[0].Nodes[0].Expand();
        }

        /// <summary>
        /// Recursive. The Document node keeps its "#document" text as the single top node.
        /// Attributes and unlisted node types are removed from the tree after being added, before
        /// their children are visited.
        /// </summary>
        private void ConvertXmlNodeToTreeNode(XmlNode xmlNode, TreeNodeCollection treeNodes)
        {
            // Each node is first added with its Name as text. The switch then replaces that text
            // according to the node type, or removes the node again.
            var newTreeNode = treeNodes.Add(xmlNode.Name);
            switch (xmlNode.NodeType)
            {
                case XmlNodeType.ProcessingInstruction:
                case XmlNodeType.XmlDeclaration:
                    // Example: for an XML declaration, Name is xml and Value is its version text,
                    // so the tree shows the declaration back in its <?xml ...?> form.
                    newTreeNode.Text = "<?" + xmlNode.Name + " " + xmlNode.Value + "?>";
                    break;
                case XmlNodeType.Element:
                    // Requires _runWaitForm to be created before the walk starts; XmlTreeDisplay
                    // does this.
                    _runWaitForm.SetLoaderText("Opretter " + xmlNode.Name);
                    // Only the tag name is shown; attribute values are not written into the node
                    // text.
                    newTreeNode.Text = "<" + xmlNode.Name + ">";
                    break;
                case XmlNodeType.Attribute:
                    treeNodes.Remove(newTreeNode);
                    break;
                case XmlNodeType.Text:
                case XmlNodeType.CDATA:
                    // Text and CDATA nodes are named #text and #cdata-section, so their content
                    // replaces that name.
                    newTreeNode.Text = xmlNode.Value;
                    break;
                case XmlNodeType.Comment:
                    newTreeNode.Text = "<!--" + xmlNode.Value + "-->";
                    break;
                case XmlNodeType.Document:
                    break;
                default:
                    // Other node types, for example a document type node, are removed. Their
                    // children are still walked, but into the detached node, so none of them
                    // appear in the tree.
                    treeNodes.Remove(newTreeNode);
                    break;
            }

            // Children are visited in document order, so the tree order follows the XML.
            foreach (XmlNode childNode in xmlNode.ChildNodes)
            {
                ConvertXmlNodeToTreeNode(childNode, newTreeNode.Nodes);
            }
        }

        private void BtnChangeStatusToSeen_Click(object sender, EventArgs e)
        {
            // Marking as seen sets the status to the configured after-import status, then reloads
            // the whole list from the API.
            IDSolutionAPI.DocumentStatuscodeUpdate(IDSolutionScanId, Landaro.Parameters.company_settings.idsolution_status_after_get_purchase_order);
            // The fields keep the last row's values until LoadCurrentDocument runs again.
            LoadData();
        }

        /// <summary>
        /// The fields below are the designer controls. mcTab holds the grid page and the XML tree
        /// page, and ultraPanel1 holds the buttons, the two read-only id boxes and the two warning
        /// labels.
        /// </summary>
        private Infragistics.Win.Misc.UltraPanel PnlMain;
        private Infragistics.Win.UltraWinToolTip.UltraToolTipManager ToolTipManager;
        private System.Windows.Forms.TableLayoutPanel TblLayout;
        private Infragistics.Win.Misc.UltraPanel BackPanel4;
        private Infragistics.Win.UltraWinTabControl.UltraTabControl mcTab;
        private Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage ultraTabSharedControlsPage1;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl1;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl2;
        private Infragistics.Win.UltraWinGrid.UltraGrid GridAll;
        private Infragistics.Win.Misc.UltraPanel ultraPanel1;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor TbxIDSolutionScanId;
        private System.Windows.Forms.Label label2;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor TbxFakturaBoksScanId;
        private System.Windows.Forms.Label label1;
        private Infragistics.Win.Misc.UltraButton BtnViewOIO;
        private Infragistics.Win.Misc.UltraButton BtnReload;
        private Infragistics.Win.Misc.UltraButton BtnViewPDF;
        private Infragistics.Win.Misc.UltraLabel LblSameDocNo;
        private Infragistics.Win.Misc.UltraLabel LblSameScanId;
        private System.Windows.Forms.TreeView treeXml;
        private Infragistics.Win.Misc.UltraButton BtnChangeStatusToSeen;
        /// <summary>
        /// Holds the designer components, such as the tooltip manager, and is released in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Disposes the designer container only when disposing explicitly, then lets the base form
        /// release its controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates the controls, applies their sizes and texts from the form's resource file and
        /// wires the event handlers used above. It adds the grid tab first and the XML tab second,
        /// with the XML tab hidden until LoadCurrentDocument shows it.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ListOfDocuments));
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab2 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab1 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            this.ultraTabPageControl2 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.GridAll = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.ultraTabPageControl1 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.treeXml = new System.Windows.Forms.TreeView();
            this.PnlMain = new Infragistics.Win.Misc.UltraPanel();
            this.TblLayout = new System.Windows.Forms.TableLayoutPanel();
            this.BackPanel4 = new Infragistics.Win.Misc.UltraPanel();
            this.mcTab = new Infragistics.Win.UltraWinTabControl.UltraTabControl();
            this.ultraTabSharedControlsPage1 = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
            this.ultraPanel1 = new Infragistics.Win.Misc.UltraPanel();
            this.BtnChangeStatusToSeen = new Infragistics.Win.Misc.UltraButton();
            this.LblSameDocNo = new Infragistics.Win.Misc.UltraLabel();
            this.LblSameScanId = new Infragistics.Win.Misc.UltraLabel();
            this.BtnViewOIO = new Infragistics.Win.Misc.UltraButton();
            this.BtnReload = new Infragistics.Win.Misc.UltraButton();
            this.BtnViewPDF = new Infragistics.Win.Misc.UltraButton();
            this.TbxFakturaBoksScanId = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.label1 = new System.Windows.Forms.Label();
            this.TbxIDSolutionScanId = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.label2 = new System.Windows.Forms.Label();
            this.ToolTipManager = new Infragistics.Win.UltraWinToolTip.UltraToolTipManager(this.components);
            this.ultraTabPageControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.GridAll)).BeginInit();
            this.ultraTabPageControl1.SuspendLayout();
            this.PnlMain.ClientArea.SuspendLayout();
            this.PnlMain.SuspendLayout();
            this.TblLayout.SuspendLayout();
            this.BackPanel4.ClientArea.SuspendLayout();
            this.BackPanel4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.mcTab)).BeginInit();
            this.mcTab.SuspendLayout();
            this.ultraPanel1.ClientArea.SuspendLayout();
            this.ultraPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.TbxFakturaBoksScanId)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TbxIDSolutionScanId)).BeginInit();
            this.SuspendLayout();
            // 
            // ultraTabPageControl2
            // 
            this.ultraTabPageControl2.Controls.Add(this.GridAll);
            resources.ApplyResources(this.ultraTabPageControl2, "ultraTabPageControl2");
            this.ultraTabPageControl2.Name = "ultraTabPageControl2";
            // 
            // GridAll
            // 
            this.GridAll.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
            this.GridAll.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.GridAll.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            this.GridAll.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.GridAll.DisplayLayout.GroupByBox.Hidden = true;
            this.GridAll.DisplayLayout.MaxColScrollRegions = 1;
            this.GridAll.DisplayLayout.MaxRowScrollRegions = 1;
            this.GridAll.DisplayLayout.Override.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.True;
            this.GridAll.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.None;
            this.GridAll.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.None;
            this.GridAll.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.CellSelect;
            this.GridAll.DisplayLayout.Override.CellPadding = 0;
            this.GridAll.DisplayLayout.Override.FilterUIType = Infragistics.Win.UltraWinGrid.FilterUIType.FilterRow;
            this.GridAll.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.GridAll.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            this.GridAll.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            this.GridAll.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToLastItem;
            this.GridAll.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            resources.ApplyResources(this.GridAll, "GridAll");
            this.GridAll.Name = "GridAll";
            this.GridAll.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.GridAll_InitializeLayout);
            this.GridAll.InitializeRow += new Infragistics.Win.UltraWinGrid.InitializeRowEventHandler(this.GridAll_InitializeRow);
            this.GridAll.AfterRowActivate += new System.EventHandler(this.GridAll_AfterRowActivate);
            this.GridAll.BeforeColumnChooserDisplayed += new Infragistics.Win.UltraWinGrid.BeforeColumnChooserDisplayedEventHandler(this.GridAll_BeforeColumnChooserDisplayed);
            // 
            // ultraTabPageControl1
            // 
            this.ultraTabPageControl1.Controls.Add(this.treeXml);
            resources.ApplyResources(this.ultraTabPageControl1, "ultraTabPageControl1");
            this.ultraTabPageControl1.Name = "ultraTabPageControl1";
            // 
            // treeXml
            // 
            resources.ApplyResources(this.treeXml, "treeXml");
            this.treeXml.Name = "treeXml";
            // 
            // PnlMain
            // 
            this.PnlMain.ClientArea.Controls.Add(this.TblLayout);
            this.PnlMain.Cursor = System.Windows.Forms.Cursors.Default;
            resources.ApplyResources(this.PnlMain, "PnlMain");
            this.PnlMain.Name = "PnlMain";
            // 
            // TblLayout
            // 
            resources.ApplyResources(this.TblLayout, "TblLayout");
            this.TblLayout.BackColor = System.Drawing.Color.White;
            this.TblLayout.Controls.Add(this.BackPanel4, 1, 0);
            this.TblLayout.Controls.Add(this.ultraPanel1, 0, 0);
            this.TblLayout.Name = "TblLayout";
            // 
            // BackPanel4
            // 
            this.BackPanel4.ClientArea.Controls.Add(this.mcTab);
            resources.ApplyResources(this.BackPanel4, "BackPanel4");
            this.BackPanel4.Name = "BackPanel4";
            // 
            // mcTab
            // 
            this.mcTab.Controls.Add(this.ultraTabSharedControlsPage1);
            this.mcTab.Controls.Add(this.ultraTabPageControl1);
            this.mcTab.Controls.Add(this.ultraTabPageControl2);
            resources.ApplyResources(this.mcTab, "mcTab");
            this.mcTab.Name = "mcTab";
            this.mcTab.SharedControlsPage = this.ultraTabSharedControlsPage1;
            ultraTab2.Key = "Loaded";
            ultraTab2.TabPage = this.ultraTabPageControl2;
            resources.ApplyResources(ultraTab2, "ultraTab2");
            ultraTab2.ForceApplyResources = "";
            ultraTab1.Key = "OioViewer";
            ultraTab1.TabPage = this.ultraTabPageControl1;
            resources.ApplyResources(ultraTab1, "ultraTab1");
            ultraTab1.Visible = false;
            ultraTab1.ForceApplyResources = "";
            this.mcTab.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] {
            ultraTab2,
            ultraTab1});
            this.mcTab.SelectedTabChanged += new Infragistics.Win.UltraWinTabControl.SelectedTabChangedEventHandler(this.mcTab_SelectedTabChanged);
            // 
            // ultraTabSharedControlsPage1
            // 
            resources.ApplyResources(this.ultraTabSharedControlsPage1, "ultraTabSharedControlsPage1");
            this.ultraTabSharedControlsPage1.Name = "ultraTabSharedControlsPage1";
            // 
            // ultraPanel1
            // 
            this.ultraPanel1.ClientArea.Controls.Add(this.BtnChangeStatusToSeen);
            this.ultraPanel1.ClientArea.Controls.Add(this.LblSameDocNo);
            this.ultraPanel1.ClientArea.Controls.Add(this.LblSameScanId);
            this.ultraPanel1.ClientArea.Controls.Add(this.BtnViewOIO);
            this.ultraPanel1.ClientArea.Controls.Add(this.BtnReload);
            this.ultraPanel1.ClientArea.Controls.Add(this.BtnViewPDF);
            this.ultraPanel1.ClientArea.Controls.Add(this.TbxFakturaBoksScanId);
            this.ultraPanel1.ClientArea.Controls.Add(this.label1);
            this.ultraPanel1.ClientArea.Controls.Add(this.TbxIDSolutionScanId);
            this.ultraPanel1.ClientArea.Controls.Add(this.label2);
            resources.ApplyResources(this.ultraPanel1, "ultraPanel1");
            this.ultraPanel1.Name = "ultraPanel1";
            // 
            // BtnChangeStatusToSeen
            // 
            appearance1.StyleResourceName = "btn_red_120_40";
            this.BtnChangeStatusToSeen.Appearance = appearance1;
            resources.ApplyResources(this.BtnChangeStatusToSeen, "BtnChangeStatusToSeen");
            this.BtnChangeStatusToSeen.Name = "BtnChangeStatusToSeen";
            this.BtnChangeStatusToSeen.Padding = new System.Drawing.Size(3, 0);
            this.BtnChangeStatusToSeen.ShowOutline = false;
            this.BtnChangeStatusToSeen.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.BtnChangeStatusToSeen.Click += new System.EventHandler(this.BtnChangeStatusToSeen_Click);
            // 
            // LblSameDocNo
            // 
            resources.ApplyResources(this.LblSameDocNo, "LblSameDocNo");
            this.LblSameDocNo.Name = "LblSameDocNo";
            // 
            // LblSameScanId
            // 
            resources.ApplyResources(this.LblSameScanId, "LblSameScanId");
            this.LblSameScanId.Name = "LblSameScanId";
            // 
            // BtnViewOIO
            // 
            appearance2.StyleResourceName = "btn_yellow_120_40";
            this.BtnViewOIO.Appearance = appearance2;
            resources.ApplyResources(this.BtnViewOIO, "BtnViewOIO");
            this.BtnViewOIO.Name = "BtnViewOIO";
            this.BtnViewOIO.Padding = new System.Drawing.Size(15, 0);
            this.BtnViewOIO.ShowOutline = false;
            this.BtnViewOIO.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            // 
            // BtnReload
            // 
            appearance3.StyleResourceName = "btn_green_120_40";
            this.BtnReload.Appearance = appearance3;
            resources.ApplyResources(this.BtnReload, "BtnReload");
            this.BtnReload.Name = "BtnReload";
            this.BtnReload.Padding = new System.Drawing.Size(15, 0);
            this.BtnReload.ShowOutline = false;
            this.BtnReload.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.BtnReload.Click += new System.EventHandler(this.BtnReload_Click);
            // 
            // BtnViewPDF
            // 
            appearance4.StyleResourceName = "btn_red_120_40";
            this.BtnViewPDF.Appearance = appearance4;
            resources.ApplyResources(this.BtnViewPDF, "BtnViewPDF");
            this.BtnViewPDF.Name = "BtnViewPDF";
            this.BtnViewPDF.Padding = new System.Drawing.Size(3, 0);
            this.BtnViewPDF.ShowOutline = false;
            this.BtnViewPDF.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            // 
            // TbxFakturaBoksScanId
            // 
            resources.ApplyResources(this.TbxFakturaBoksScanId, "TbxFakturaBoksScanId");
            this.TbxFakturaBoksScanId.Name = "TbxFakturaBoksScanId";
            this.TbxFakturaBoksScanId.ReadOnly = true;
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // TbxIDSolutionScanId
            // 
            resources.ApplyResources(this.TbxIDSolutionScanId, "TbxIDSolutionScanId");
            this.TbxIDSolutionScanId.Name = "TbxIDSolutionScanId";
            this.TbxIDSolutionScanId.ReadOnly = true;
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // ToolTipManager
            // 
            this.ToolTipManager.ContainingControl = this;
            // 
            // ListOfDocuments
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.PnlMain);
            this.Name = "ListOfDocuments";
            this.Load += new System.EventHandler(this.ListOfShipments_Load);
            this.Shown += new System.EventHandler(this.ListOfDocuments_Shown);
            this.ultraTabPageControl2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.GridAll)).EndInit();
            this.ultraTabPageControl1.ResumeLayout(false);
            this.PnlMain.ClientArea.ResumeLayout(false);
            this.PnlMain.ClientArea.PerformLayout();
            this.PnlMain.ResumeLayout(false);
            this.TblLayout.ResumeLayout(false);
            this.BackPanel4.ClientArea.ResumeLayout(false);
            this.BackPanel4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.mcTab)).EndInit();
            this.mcTab.ResumeLayout(false);
            this.ultraPanel1.ClientArea.ResumeLayout(false);
            this.ultraPanel1.ClientArea.PerformLayout();
            this.ultraPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.TbxFakturaBoksScanId)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TbxIDSolutionScanId)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
