/*
 * Shows booked purchase documents in a master grid, for one creditor or for all, with the selected
 * document's header fields, totals and item lines shown beside it. The constructor stores a
 * creditor number and a document number. The Load handler uses them to choose which headers to
 * fetch, fills the lookup combos, puts headers and lines into one DataSet joined by a relation,
 * and binds the form through a parent and a child BindingSource. BindingTable must run after _bs
 * has its data source. GetLines swaps in the lines for one header id and updates the documents
 * toolbar image.
 */
#region

using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Landaro.DAL;
using Landaro.Functions;
using Landaro.Reports;
using Landaro.Utilities;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinGrid;
using ToolLib;
using SplashScreen;
using Button = Infragistics.Win.Misc.UltraButton;
using GlobalCache = GlobalCacheAll.GlobalCache;
using GlobalCacheMenu = MenuToolLib.GlobalCacheMenu;


#endregion

namespace Landaro.Kreditor
{
    public partial class PurchBooked : Form
    {
        #region Controls
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsManager ultraToolbarsManager1;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage4;
        private Infragistics.Win.UltraWinGrid.UltraGrid gridBookedBuy;
        private System.Windows.Forms.TabPage tabPage1;
        private Infragistics.Win.Misc.UltraGroupBox gbStamdata;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _BookedBuy_Toolbars_Dock_Area_Left;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _BookedBuy_Toolbars_Dock_Area_Right;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _BookedBuy_Toolbars_Dock_Area_Bottom;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _BookedBuy_Toolbars_Dock_Area_Top;
        private Infragistics.Win.Misc.UltraGroupBox ultraGroupBox1;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.TextBox eIalt;
        private System.Windows.Forms.TextBox eMoms;
        private System.Windows.Forms.TextBox eMomsPct;
        private System.Windows.Forms.TextBox eMomspligtigt;
        private System.Windows.Forms.TextBox eFragt;
        private System.Windows.Forms.TextBox eBunRabatPct;
        private System.Windows.Forms.TextBox eSubtotal;
        private Infragistics.Win.UltraWinGrid.UltraGrid gridVarelinjer;
        private Infragistics.Win.Misc.UltraButton btn_find_invoice_error;
        private Infragistics.Win.Misc.UltraButton btn_find_invoice_error_all;
        private Infragistics.Win.Misc.UltraButton buInvoiceToPurch;
        private Infragistics.Win.Misc.UltraButton buOpenToPurch;
        private Infragistics.Win.UltraWinGrid.UltraGridPrintDocument ultraGridPrintDocument1;
        private Infragistics.Win.Printing.UltraPrintPreviewDialog ultraPrintPreviewDialog1;
        private Infragistics.Win.Misc.UltraSplitter local_menu_splitter;
        private Infragistics.Win.Misc.UltraPanel ultraPanel1;
        private Infragistics.Win.UltraWinExplorerBar.UltraExplorerBar local_menu;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor tbFakLand;
        private System.Windows.Forms.Label label47;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor tbFakBy;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor tbFakPostNr;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor tbFakAdr2;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor tbFakAdr1;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor tbFakAtt;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor tbFakNavn;
        private Infragistics.Win.UltraWinGrid.UltraCombo cbFakKundeNr;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.Label label21;
        private Infragistics.Win.UltraWinGrid.UltraCombo cbDim;
        private System.Windows.Forms.Label lDim;
        private System.Windows.Forms.Label label57;
        private System.Windows.Forms.Label label52;
        private System.Windows.Forms.Label label51;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor tbValutaInvoice;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor tb_added_from;
        private System.Windows.Forms.Label label40;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor tbEksterntBilagsNr;
        private System.Windows.Forms.Label label50;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor tbAlfa1;
        private System.Windows.Forms.Label label45;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor cbOrdreStatus;
        private System.Windows.Forms.Label label43;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor tbKundeRef;
        private System.Windows.Forms.Label label41;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor tbPDFMail;
        private Infragistics.Win.UltraWinGrid.UltraCombo cbPrisKode;
        private System.Windows.Forms.Label label25;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor tbOrdreReference;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.Label label38;
        private Infragistics.Win.UltraWinSchedule.UltraCalendarCombo cbLevDato;
        private System.Windows.Forms.Label label23;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor tbBilagsnr;
        private Infragistics.Win.UltraWinSchedule.UltraCalendarCombo cbForfald;
        private Infragistics.Win.UltraWinSchedule.UltraCalendarCombo cbBilagsDato;
        private Infragistics.Win.UltraWinGrid.UltraCombo cbBetaling;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.Label label26;
        private System.Windows.Forms.Label label27;
        private System.Windows.Forms.Label label28;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor tbRound;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor tbx_ship_to_id;
        private System.Windows.Forms.Label label35;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor tbLevBy;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor tbLevPostNr;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor tbLevAdr2;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor tbLevAdr1;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor tbLevAtt;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor tbLevNavn;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label32;
        private System.ComponentModel.IContainer components = null;
        #endregion

        #region Variable
        public SplashScreen.CWaitFormSmall _runWaitForm;
        /// <summary>
        /// Holds the header table at index 0 and the line table at index 1, linked by
        /// _LineRelationType; GetLines relies on this index order when it removes the line table.
        /// </summary>
        private readonly DataSet _ds = new DataSet();
        private DataTable _dt = new DataTable();
        /// <summary>
        /// Parent binding source over the header table; the master grid, every field binding and
        /// the child source bsl all follow its current row.
        /// </summary>
        private readonly BindingSource _bs = new BindingSource();

        private DataTable _dtBetaling = new DataTable();
        private readonly BindingSource _bsBetaling = new BindingSource();

        private DataTable _dt_dimesions = new DataTable();

        private DataTable _dtLines = new DataTable();
        /// <summary>
        /// Child binding source whose DataMember is the relation name, so it lists only the lines
        /// whose Hvd_id matches the id of _bs's current header row.
        /// </summary>
        private readonly BindingSource bsl = new BindingSource();

        /// <summary>
        /// Grid layout bytes captured in the Shown handler, after the grid has been bound and
        /// drawn.
        /// </summary>
        private byte[] grid_display = new byte[0];
        /// <summary>
        /// Layout bytes captured in gridBookedBuy_reset_displaylayout_old after the default columns
        /// are set, before ultragrid.sel_displaylayout is applied with the form name.
        /// </summary>
        private byte[] df_grid_display = new byte[0];

        /// <summary>
        /// Kept as a field so GetLines can remove this exact relation before it removes the line
        /// table it depends on.
        /// </summary>
        private DataRelation _LineRelationType;

        /// <summary>
        /// An empty string loads purchase headers with no creditor filter; any other value limits
        /// the headers to that creditor.
        /// </summary>
        private string _thisKreditorNr = "";
        /// <summary>
        /// Only read when a creditor number is given: 0 means all documents of that creditor, a
        /// positive value means one document, a negative value yields the table schema with no
        /// rows.
        /// </summary>
        private int _this_bilag_nr = 0;

        /// <summary>
        /// Image for the documents tool when a document is attached to the active purchase invoice;
        /// _image_documents is used otherwise.
        /// </summary>
        private Image _image_documents_exits;
        private Image _image_documents;

        private List<Tuple<int, int, string>> err = new List<Tuple<int, int, string>>();

        #endregion

        /// <summary>
        /// Only stores the filter values; no data is read until the Load handler runs.
        /// </summary>
        public PurchBooked(string _kreditorNr, int _bilag_nr)
        {
            InitializeComponent();
            GlobalCacheMenu.Instance._appPath = GlobalCacheAll.GlobalCache.Instance._appPath;
            GlobalCache.Instance.LanguagePriFix = "GB";
            // Builds the toolbar tab from the form's Name, so the form's Name must match what
            // MenuClass.CreateTab expects.
            MenuToolLib.MenuClass.CreateTab(Name, ultraToolbarsManager1);

            _thisKreditorNr = _kreditorNr;
            _this_bilag_nr = _bilag_nr;
        }

        private void BookedBuy_Load(object sender, EventArgs e)
        {

            // The error-search and convert-to-purchase buttons are shown only when master status
            // is on; otherwise they keep their designer visibility.
            if (GlobalVar.MasterInfo.MasterStatus)
            {
                btn_find_invoice_error.Visible = true;
                buInvoiceToPurch.Visible = true;
                buOpenToPurch.Visible = true;

            }

            // KeyPreview lets the form see key presses before the focused control does.
            KeyPreview = true;
            Infragistics.Win.Office2007ColorTable.ColorScheme = Infragistics.Win.Office2007ColorScheme.Silver;


            ReportDocTyper rpt =  ReportDocTyper.Faktura;
            _image_documents_exits = ToolCase.GetImagesFromFileBig("documents_has.png", GlobalCache.Instance._appPath + "\\MenuImages");
            _image_documents = ToolCase.GetImagesFromFileBig("documents.png", GlobalCache.Instance._appPath + "\\MenuImages");

            if (_thisKreditorNr == "")
            {
                // Lines are loaded for header id 0 here and in the other branch; the lines for a
                // real header come from GetLines, which only reloads for ids above 0.
                _dt = DBPurchFunc.GetPurchTable();
                _dtLines = DBPurchFunc.GetPurchLine_ByPurchTableId(0);
            }
            else if (_thisKreditorNr != "")
            {
                // For example, ("100", 0) loads every header of creditor 100, ("100", 25) loads
                // document 25 of that creditor, and ("100", -1) uses Clone, which copies the
                // columns but no rows.
                if (_this_bilag_nr == 0)
                    _dt = DBPurchFunc.GetPurchTable_ByKreditorNo(_thisKreditorNr);
                else if (_this_bilag_nr > 0)
                    _dt = DBPurchFunc.GetPurchTable_ByKreditorNo_bilagNo(_thisKreditorNr, _this_bilag_nr);
                else
                    _dt = DBPurchFunc.GetPurchTable_ByKreditorNo(_thisKreditorNr).Clone();
                _dtLines = DBPurchFunc.GetPurchLine_ByPurchTableId(0);
            }


            PurchStatus st = PurchStatus.Bogføres;
            var table = new DataTable();
            // Turns the PurchStatus enum into rows with id and Description columns; st is used
            // only for its type.
            table = SystemEnums.EnumToDataTable(st.GetType());
            // Runs from the last row to the first, so deleting a row does not shift the index of
            // rows not yet checked.
            for ( int i = table.Rows.Count-1; i >= 0; i-- )
            {
                DataRow rw = table.Rows[i];
                // The status with id 5 is removed, so it cannot be chosen in the status combo.
                if ( (int)rw["id"] == 5 )
                    rw.Delete();
            }
            cbOrdreStatus.DataSource = table;
            cbOrdreStatus.DisplayMember = "Description";
            cbOrdreStatus.ValueMember = "ID";

            // -- cbBetaling ---------------
            using (db_conn conn = new db_conn())
            {
                // The db_conn is disposed at the end of the using block, after both the payment
                // terms and the dimensions are read.
                _dtBetaling = db_payment_func.get_all_payment_terms(conn.da);
                _bsBetaling.DataMember = "BETALBET";

                cbBetaling.DataSource = _dtBetaling;
                cbBetaling.DisplayMember = "Tekst";
                cbBetaling.ValueMember = "Nr";


                //dimensions
                _dt_dimesions = DBDimensionerFunc.GetDimensioner();

                cbDim.DataSource = _dt_dimesions;
                cbDim.DisplayMember = "Value";
                cbDim.ValueMember = "id";

                // The dimension combo is always filled; the ModDim license only decides whether
                // the user can change it.
                if (LicenseUtils.ModDim)
                {
                    cbDim.Enabled = true;
                     
                }
                else
                {
                    cbDim.Enabled = false;
                }
            }//cbBetaling

            // -- _ds ---------------
            _bs.DataSource = _dt;
            // _bs gets its data source before the table goes into _ds; both point to the same
            // DataTable object, which the relation later needs.
            _ds.Tables.Add(_dt);

            _ds.Tables.Add(_dtLines);


            // Marks every loaded row as unchanged, so only later edits count as changes.
            _ds.AcceptChanges();

            DataColumn[] parentColumn = null;
            DataColumn[] childColumn = null;

            parentColumn = new DataColumn[] { _ds.Tables[0].Columns["id"] };
            childColumn = new DataColumn[] { _ds.Tables[1].Columns["Hvd_id"] };

            // The last argument false creates no constraints, so lines whose Hvd_id has no
            // matching header id do not raise an error.
            _LineRelationType = new DataRelation("Rel_PurchTable_PurchLine", parentColumn, childColumn, false);
            // Nested marks the lines as children of their header row for the DataSet's XML
            // handling; it does not change the binding.
            _LineRelationType.Nested = true;
            _ds.Relations.Add(_LineRelationType);

            bsl.DataSource = _bs;
            // A relation name as DataMember on a source bound to _bs makes bsl show the child rows
            // of _bs's current row and follow every row change.
            bsl.DataMember = "Rel_PurchTable_PurchLine";


            gridVarelinjer.SetDataBinding(bsl, "");
            // Both grids are bound only after the relation exists, since bsl can only resolve its
            // DataMember once the relation is in _ds.
            gridBookedBuy.SetDataBinding(_bs, "");

            BindingTable();
        } //BookedBuy_Load



        /// <summary>
        /// Each control gets its binding to _bs here, so changing rows in the master grid refreshes
        /// every field.
        /// </summary>
        private void BindingTable()
        {
            try
            {
                // Removes any existing bindings in both group boxes first, since adding a second
                // binding for the same property of a control raises an error.
                DbFunctionsAll.ClearBindingInControl(gbStamdata);
                DbFunctionsAll.ClearBindingInControl(ultraGroupBox1);
                // ReadValue pushes the current row's value into the control at once instead of
                // waiting for the next position change.
                cbFakKundeNr.DataBindings.Add("Text", _bs, "FakKundeNr").ReadValue();
                tbFakNavn.DataBindings.Add("Text", _bs, "FakKundeNavn").ReadValue();
                tbFakAtt.DataBindings.Add("Text", _bs, "FakKundeAtt").ReadValue();
                tbFakAdr1.DataBindings.Add("Text", _bs, "FakKundeAdr1").ReadValue();
                tbFakAdr2.DataBindings.Add("Text", _bs, "FakKundeAdr2").ReadValue();
                tbFakPostNr.DataBindings.Add("Text", _bs, "FakKundePostNr").ReadValue();
                tbFakBy.DataBindings.Add("Text", _bs, "FakKundeBy").ReadValue();
                tbFakLand.DataBindings.Add("Text", _bs, "FakKundeLand").ReadValue();

                tbBilagsnr.DataBindings.Add("Text", _bs, "BilagsNr").ReadValue();
                // The calendar combos clear their own bindings here as well.
                cbBilagsDato.DataBindings.Clear();
                cbBilagsDato.DataBindings.Add("Value", _bs, "BilagsDato").ReadValue();

                // The status combo is bound twice, Text to the status text and Value to its id, so
                // both columns show in one control.
                cbOrdreStatus.DataBindings.Add("Text", _bs, "OrdreStatus").ReadValue();
                cbOrdreStatus.DataBindings.Add("Value", _bs, "OrdreStatus_id").ReadValue();

                cbBetaling.DataBindings.Add("Text", _bs, "BetalBetTxt").ReadValue();
                cbBetaling.DataBindings.Add("Value", _bs, "BetalBetNr").ReadValue();

                cbPrisKode.DataBindings.Add("Text", _bs, "KrePrisKode").ReadValue();

                cbDim.DataBindings.Add("Value", _bs, "Dim").ReadValue();
                tb_added_from.DataBindings.Add("Text", _bs, "added_from").ReadValue();

                cbForfald.DataBindings.Clear();
                cbForfald.DataBindings.Add("Value", _bs, "ForfaldsDato").ReadValue();

                tbPDFMail.DataBindings.Add("Text", _bs, "PDFEmail").ReadValue();
                tbOrdreReference.DataBindings.Add("Text", _bs, "OrdreReference").ReadValue();
                tbKundeRef.DataBindings.Add("Text", _bs, "KundeReference").ReadValue();

                //Eksterntbilag
                tbEksterntBilagsNr.DataBindings.Add("Text", _bs, "KreBilagsNr").ReadValue();

                tbLevNavn.DataBindings.Add("Text", _bs, "LevKundeNavn").ReadValue();
                tbLevAtt.DataBindings.Add("Text", _bs, "LevKundeAtt").ReadValue();
                tbLevAdr1.DataBindings.Add("Text", _bs, "LevKundeAdr1").ReadValue();
                tbLevAdr2.DataBindings.Add("Text", _bs, "LevKundeAdr2").ReadValue();
                tbLevPostNr.DataBindings.Add("Text", _bs, "LevKundePostNr").ReadValue();
                tbLevBy.DataBindings.Add("Text", _bs, "LevKundeBy").ReadValue();
                //Ship-to-id
                tbx_ship_to_id.DataBindings.Add("Text", _bs, "ship_to_id").ReadValue();
                cbLevDato.DataBindings.Clear();
                cbLevDato.DataBindings.Add("Value", _bs, "LeveringsDato").ReadValue();

                tbAlfa1.DataBindings.Add("Text", _bs, "Alfa1").ReadValue();

                //Valuta
                tbValutaInvoice.DataBindings.Add("Text", _bs, "Valuta").ReadValue();
                //Afrunding
                tbRound.DataBindings.Add("Text", _bs, "RoundingAmount").ReadValue();

                // The totals are bound without ReadValue, so they show their values when the
                // binding next pushes from the data source.
                eSubtotal.DataBindings.Add("Text", _bs, "Subtotal");
                eBunRabatPct.DataBindings.Add("Text", _bs, "BundRabatPct");
                eFragt.DataBindings.Add("Text", _bs, "Fragt");
                eMomspligtigt.DataBindings.Add("Text", _bs, "Momspligtigt");
                eMomsPct.DataBindings.Add("Text", _bs, "MomsPct");
                eMoms.DataBindings.Add("Text", _bs, "Moms");
                eIalt.DataBindings.Add("Text", _bs, "Ialt");
            }
            catch (Exception ex)
            {
                // Any binding error, such as a column missing from the header table, stops the
                // remaining bindings and shows only the message text.
                MessageBox.Show(ex.Message);
            }



        } //BindingTable



        /// <summary>
        /// Runs once the form is first shown, after Load has bound the grid.
        /// </summary>
        private void BookedBuy_Shown(object sender, EventArgs e)
        {

            grid_display = ultragrid.get_displaylayout(gridBookedBuy);
            ultragrid.set_filter_focus(gridBookedBuy, "BilagsNr");
            // Clears the active and selected rows first, so that only row 0 ends up active and
            // selected.
            gridBookedBuy.ActiveRow = null;
            gridBookedBuy.Selected.Rows.Clear();
            // An empty result leaves the grid with no active row.
            if (gridBookedBuy.Rows.Count > 0)
            {
                gridBookedBuy.Rows[0].Activate();
                gridBookedBuy.Rows[0].Selected = true;
            }



        } //BookedBuy_Shown



        /// <summary>
        /// Does nothing for ids of 0 or less, so the lines, the relation and the toolbar image stay
        /// as they were.
        /// </summary>
        private void GetLines(int hvd_id)
        {
            if ( hvd_id > 0 )
            {
                // Drops the bindings of the line grid so it is not bound to the relation while the
                // relation is rebuilt.
                gridVarelinjer.DataBindings.Clear();

                // The relation is removed before the line table, because a DataSet will not remove
                // a table that takes part in a relation.
                _ds.Relations.Remove(_LineRelationType);
                // Index 1 is the line table, since Load added the header table first.
                _ds.Tables.RemoveAt(1);

                _ds.AcceptChanges();

                //Tabel til linjer
                _dtLines = DBPurchFunc.GetPurchLine_ByPurchTableId(hvd_id);
                _ds.Tables.Add(_dtLines);
                _ds.AcceptChanges();

                DataColumn[] parentColumn = null;
                DataColumn[] childColumn = null;

                // The relation is rebuilt on the same columns, id to Hvd_id, with the same name,
                // so bsl's DataMember stays valid.
                parentColumn = new DataColumn[] { _ds.Tables[0].Columns["id"] };
                childColumn = new DataColumn[] { _ds.Tables[1].Columns["Hvd_id"] };

                _LineRelationType = new DataRelation("Rel_PurchTable_PurchLine", parentColumn, childColumn, false);
                _LineRelationType.Nested = true;
                _ds.Relations.Add(_LineRelationType);

                // DataSource and DataMember are set again, so bsl picks up the new relation
                // instead of the removed one.
                bsl.DataSource = _bs;
                bsl.DataMember = "Rel_PurchTable_PurchLine";
                gridVarelinjer.SetDataBinding(bsl, "");

                using (db_conn conn = new db_conn())
                {
                    bool retur = false;

                    // Uses gridBookedBuy.ActiveRow, so a grid row must be active when this runs;
                    // the creditor number and document number of that row pick the document to
                    // look up.
                    retur = db_documents_func.document_exist(gridBookedBuy.ActiveRow.Cells["FakKundeNr"].Value.ToString(), (int)DocumentType.KreditorNr, (int)DocumentRegarding.PurchInvoice,  gridBookedBuy.ActiveRow.Cells["BilagsNr"].Value.ToString(), conn.da);
                    if ( retur )
                    {

                        // The documents tool shows _image_documents_exits when a document exists
                        // and _image_documents when none does.
                        ultraToolbarsManager1.Tools["documents"].SharedProps.AppearancesLarge.Appearance.Image = _image_documents_exits;

                    }
                    else
                    {
                        ultraToolbarsManager1.Tools["documents"].SharedProps.AppearancesLarge.Appearance.Image = _image_documents;
                    }
                }
            }
        } //GetLines


        private void gridBookedBuy_reset_displaylayout_old()
        {
            int VisiblePosition = 0;

            // Sets up only the header band; the line grid is not touched.
            UltraGridBand band = gridBookedBuy.DisplayLayout.Bands[0];

            string[] Field_expt = { "FakKundeAdr1", "FakKundeBy", "BilagsDato", "BilagsNr", "FakKundeNr", "FakKundeNavn", "LeveringsDato", "Locked", "LockedBy",
                                    "FakKundePostNr", "OrdreStatus", "FakUdlaest", "Subtotal", "Moms", "Ialt", "KreBilagsNr", "OrdreReference" };

            DataView view = new DataView();
            view = DBLabelsFunc.get_form_labels(Name, "dk");

            // Every column is first hidden and removed from the column chooser; the ones named in
            // Field_expt are put back in the chooser with a caption read from the form labels.
            for (int col = 0; col <= band.Columns.Count - 1; col++)
            {
                band.Columns[col].Hidden = true;
                band.Columns[col].ExcludeFromColumnChooser = ExcludeFromColumnChooser.True;


                if ((Field_expt.Any(band.Columns[col].Key.Equals)))
                {
                    // Filters the label view to the row for this column key; when no label
                    // matches, the column keeps its current caption.
                    view.RowFilter = "label_name = '" + band.Columns[col].Key + "'";

                    if (view.Count != 0)
                    {
                        var textcaption = view[0]["text"].ToString();

                        band.Columns[col].Header.Caption = textcaption;
                        band.Columns[col].ColumnChooserCaption = textcaption;
                    }
                    band.Columns[col].ExcludeFromColumnChooser = ExcludeFromColumnChooser.False;
                }
                GridFilter.@default = band.Columns[col];

            }

            // BilagsType takes position 0 but stays hidden, so Btype at position 1 is the first
            // column the user sees.
            band.Columns["BilagsType"].Width = 80;
            band.Columns["BilagsType"].Header.VisiblePosition = VisiblePosition;
            band.Columns["BilagsType"].Hidden = true;
            band.Columns["BilagsType"].CellAppearance.TextHAlign = HAlign.Left;
            VisiblePosition = VisiblePosition + 1;
            // Btype is added as an unbound column only when it is missing, so calling this method
            // again does not add a duplicate.
            if ( !band.Columns.Exists( "Btype" ) )
                band.Columns.Add( "Btype" );

            band.Columns["Btype"].Header.Caption = "Bilagstype";
            band.Columns["Btype"].Width = 80;
            band.Columns["Btype"].Header.VisiblePosition = VisiblePosition;
            band.Columns["Btype"].Hidden = false;
            band.Columns["Btype"].CellAppearance.TextHAlign = HAlign.Left;
            VisiblePosition = VisiblePosition + 1;


            band.Columns["BilagsDato"].Width = 60;
            band.Columns["BilagsDato"].Header.VisiblePosition = VisiblePosition;
            band.Columns["BilagsDato"].Hidden = false;
            band.Columns["BilagsDato"].CellAppearance.TextHAlign = HAlign.Left;

            VisiblePosition = VisiblePosition + 1;

            band.Columns["BilagsNr"].Width = 60;
            band.Columns["BilagsNr"].Header.VisiblePosition = VisiblePosition;
            band.Columns["BilagsNr"].Hidden = false;
            band.Columns["BilagsNr"].CellAppearance.TextHAlign = HAlign.Right;

            VisiblePosition = VisiblePosition + 1;

            band.Columns["FakKundeNr"].Width = 60;
            band.Columns["FakKundeNr"].Header.VisiblePosition = VisiblePosition;
            band.Columns["FakKundeNr"].Hidden = false;
            band.Columns["FakKundeNr"].CellAppearance.TextHAlign = HAlign.Right;

            VisiblePosition = VisiblePosition + 1;

            band.Columns["FakKundeNavn"].Width = 200;
            band.Columns["FakKundeNavn"].Header.VisiblePosition = VisiblePosition;
            band.Columns["FakKundeNavn"].Hidden = false;
            band.Columns["FakKundeNavn"].CellAppearance.TextHAlign = HAlign.Left;

            // Applies the grid-wide override settings, then captures the layout as it stands after
            // the column setup.
            ultragrid.set_grid_override_settings(gridBookedBuy, true, true, true, true);

            df_grid_display = ultragrid.get_displaylayout(gridBookedBuy);
            ultragrid.sel_displaylayout(gridBookedBuy, Name);

            // The money columns are formatted after the saved layout for the form name has been
            // applied.
            GridValues.currency_column(band.Columns["Subtotal"], true);
            GridValues.currency_column(band.Columns["Moms"], true);
            GridValues.currency_column(band.Columns["Ialt"], true);
        } //gridBookedBuy_reset_displaylayout_old

    } //PurchBooked
} //namespace
