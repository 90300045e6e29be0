/*
 * A Windows Forms window for sales documents, built on Infragistics grids, combos and toolbars.
 * Each constructor stores the caller's form type, customer (debitor) number, order-status id and
 * optional CRM data in fields. Each one also registers a toolbar tab through MenuToolLib, and one
 * of them picks between two pairs of head and line table names depending on archive mode. On Load
 * the form hides the editing toolbar tools when in archive mode and shows a small wait form. It
 * then fills the reference tables and the header list through a single database connection that is
 * disposed as soon as both loads return.
 */
using System;
using System.Collections.Generic;

using System.Windows.Forms;
using System.Data;

using Infragistics.Win.UltraWinEditors;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinListView;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinTabControl;


using Landaro.Utilities;
using Landaro.DAL;
using Landaro.BusinessLogic;
using Landaro.EDI;

namespace Landaro.Salg
{
    public partial class sales_order_form_dev : Form
    {
        /// <summary>
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Form type string handed to every constructor; it starts empty and is always overwritten
		/// by the first constructor parameter.
		/// </summary>
		private System.String _form_type = string.Empty;

		/// <summary>
		/// Integer form type, separate from the string above; nothing in these constructors assigns
		/// it, so it keeps 0 here.
		/// </summary>
		private Int32 formType = 0;
		/// <summary>
		/// Order-status id. The two-string and archive constructors reset it to -1, while the two
		/// longer constructors copy the caller's value unchanged.
		/// </summary>
		private Int32 _OrdreStatus_id = -1;

		/// <summary>
		/// Customer number for the document. It stays String.Empty when a constructor gets an empty
		/// string or does not take the parameter at all.
		/// </summary>
		private System.String _debitor_no = string.Empty;

        /// <summary>
        /// Optional CRM data for building a sales order. Only the four-argument constructor can
        /// leave a non-null value here; the other constructors end with it set to null.
        /// </summary>
        private Landaro.Utilities.Enities.crm_class.crm_to_sales_order _crm_info;
        private System.Drawing.Image _image_documents_exits;
        private System.Drawing.Image _image_documents;
		/// <summary>
		/// The head and line table names form a pair and are always switched together. The
		/// temporary pair is the default, and only the archive constructor with _is_archive true
		/// changes both to the non-temporary names.
		/// </summary>
		private System.String _head_table_name = "FAKHVD_TMP";
		private System.String _line_table_name = "FAKLIN_TMP";
		/// <summary>
		/// Holds account text as a string; it starts empty rather than null, so string operations
		/// on it do not need a null check.
		/// </summary>
		private System.String _error_accont = System.String.Empty;
		/// <summary>
		/// Integer appendix type, preset to 4 by this initializer; the constructors never change
		/// it.
		/// </summary>
		private System.Int32 _appendix_type = 4;
		/// <summary>
		/// Every DataTable below is created empty by its field initializer. Code that reads them
		/// before loading therefore sees zero rows rather than a null reference.
		/// </summary>
		private System.Data.DataTable _dt_debitor = new System.Data.DataTable();
		private System.Data.DataTable _dt_deb_group = new System.Data.DataTable();
		private System.Data.DataTable _dt_payment = new System.Data.DataTable();
		private System.Data.DataTable _dt_accounting = new System.Data.DataTable();
		private System.Data.DataTable _dt_inven_locations = new System.Data.DataTable();
		private System.Data.DataTable _dt_dimesions = new System.Data.DataTable();
		private System.Data.DataTable _dt_departments = new System.Data.DataTable();
		private System.Data.DataTable _dt_sales_price_code = new System.Data.DataTable();
		private System.Data.DataTable _dt_currency = new System.Data.DataTable();
		private System.Data.DataTable _dt_faktura_line_types = new System.Data.DataTable();
		private System.Data.DataTable _dt_tax_code = new System.Data.DataTable();
        private System.Data.DataTable _dt_countries = new System.Data.DataTable();

		/// <summary>
		/// The header list, the single head and the lines each get their own DataTable,
		/// BindingSource and DataSet, declared below, so the three views can be bound and refreshed
		/// separately.
		/// </summary>
		private System.Data.DataTable _dt_heads_list = new System.Data.DataTable();
		private System.Data.DataTable _dt_head = new System.Data.DataTable();
		private System.Data.DataTable _dt_lines = new System.Data.DataTable();
		
		

		/// <summary>
		/// One BindingSource per data set, so that each grid or control group tracks its own
		/// current position.
		/// </summary>
		private System.Windows.Forms.BindingSource _bs_heads_list = new System.Windows.Forms.BindingSource();
		private System.Windows.Forms.BindingSource _bs_head = new System.Windows.Forms.BindingSource();
		private System.Windows.Forms.BindingSource _bs_lines = new System.Windows.Forms.BindingSource();

		/// <summary>
		/// One DataSet per area, matching the three tables above.
		/// </summary>
		private System.Data.DataSet _ds_heads_list = new System.Data.DataSet();
		private System.Data.DataSet _ds_head = new System.Data.DataSet();
		private System.Data.DataSet _ds_lines = new System.Data.DataSet();

		private System.Windows.Forms.Label label31;
		private Infragistics.Win.UltraWinGrid.UltraCombo cbDim;


		private Infragistics.Win.UltraWinGrid.UltraCombo cb_inven_locations;
		private Infragistics.Win.UltraWinGrid.UltraGrid Head;
		private Infragistics.Win.UltraWinGrid.UltraGrid Line;
		private Infragistics.Win.UltraWinGrid.UltraGrid samle_items;
		private System.Data.DataTable _dt_inven_transact = new System.Data.DataTable();
		private System.Data.DataTable _dt_inven_sum = new System.Data.DataTable();


        /// <summary>
        /// The Decimal constructor takes lo, mid and hi integer parts, a sign flag and a scale.
        /// With 10000 and scale 2 the value is 10000 / 10^2 = 100.00, which keeps two fractional
        /// digits.
        /// </summary>
        private System.Decimal _valuta_kurs = new System.Decimal(10000, 0, 0, false, (Byte)(2));
        /// <summary>
        /// Same constructor form with 100 and scale 2, giving 100 / 10^2 = 1.00 with two fractional
        /// digits.
        /// </summary>
        private System.Decimal _valuta_kurs_decimal = new System.Decimal(100, 0, 0, false, (Byte)(2));

		private System.String _valuta_label = "";

		/// <summary>
		/// Both byte arrays start empty (length zero), not null, so a length check is enough before
		/// using them.
		/// </summary>
		private Byte[] grid_display = new Byte[] { };
		private Byte[] df_grid_display = new Byte[] { };
		/// <summary>
		/// Three separate FakturaLineTypes instances, each created up front. Keeping them as
		/// distinct objects lets a value be held in one while another changes.
		/// </summary>
		private Landaro.Utilities.FakturaLineTypes _FakturaLineTypes = new Landaro.Utilities.FakturaLineTypes();
		private Landaro.Utilities.FakturaLineTypes _FakturaLineTypes_before = new Landaro.Utilities.FakturaLineTypes();
		private Landaro.Utilities.FakturaLineTypes _FakturaLineTypes_now = new Landaro.Utilities.FakturaLineTypes();

		/// <summary>
		/// The two Boolean flags below start true and the one after them starts false. They are
		/// plain switches that event-driven code can set to suppress or allow work; no constructor
		/// here changes them.
		/// </summary>
		private System.Boolean cal_line = true;
		private System.Boolean _change_vare = false;
		private System.String _change_vareNr = "";
		




		/// <summary>
		/// Flag that starts true; like cal_line, it is not touched by the constructors or by Load.
		/// </summary>
		private System.Boolean upd_line = true;

		private Infragistics.Win.Misc.UltraSplitter splitter_line;
		private System.Windows.Forms.Panel pLinjer;


        /// <summary>
        /// A single order_processing instance is created with the form and lives as long as the
        /// form does.
        /// </summary>
        private Landaro.Utilities.order_processing this_order_processing = new Landaro.Utilities.order_processing();
        private System.Int32 _currentStatus = 0;
        
        /// <summary>
        /// Grid column key held as text, preset to "RabatPct".
        /// </summary>
        private System.String last_line_col = "RabatPct";
        
        /// <summary>
        /// Cell value, text and key are kept as strings starting empty, so they can be compared
        /// before any cell has been visited.
        /// </summary>
        private System.String current_cell_value = "";
        private System.String current_cell_text = "";
        private System.String current_cell_key = "";
        /// <summary>
        /// A field initializer runs when the instance is created, before the constructor body. This
        /// timestamp is therefore the moment the form object was constructed, not the time Load
        /// ran.
        /// </summary>
        private System.DateTime Addrow_date = System.DateTime.Now;

        private System.Boolean RowMoved = false;

        /// <summary>
        /// All the head and line lists start null rather than empty. Any reader must check for null
        /// before iterating until they are assigned.
        /// </summary>
        private System.Collections.Generic.List<Landaro.Utilities.Enities.sales_head_class.sales_head_data> _head_list = null;
        private System.Collections.Generic.List<Landaro.Utilities.Enities.sales_line_class.sales_line_data> _line_list  = null;
        private System.Collections.Generic.List<Landaro.Utilities.Enities.sales_line_class.sales_line_data> _line_list_calc = null;
        private System.Collections.Generic.List<Landaro.Utilities.Enities.sales_line_class.sales_line_data> _line_list_samle_list = null;
        private System.Collections.Generic.List<Landaro.Utilities.Enities.sales_line_class.sales_line_data> _line_list_insert_in_list = null;
        private System.Collections.Generic.List<Landaro.Utilities.Enities.sales_head_class.sales_head_data> _head_grid_list = null;
        
        /// <summary>
        /// Row index starts at 0 and the current cell at null, meaning no cell is remembered yet.
        /// </summary>
        private System.Int32 _row_index = 0;
        private Infragistics.Win.UltraWinGrid.UltraGridCell _current_cell = null;
        private Landaro.Utilities.assemble_product_salesprice_method _assemble_product_salesprice_method;
        /// <summary>
        /// 64-bit identification id, starting at 0.
        /// </summary>
        private System.Int64 _identification_id = 0;
        private System.Data.DataTable _product = new System.Data.DataTable();
        private System.Boolean _product_active_if_not_active = false;

        private System.Data.DataTable _dt_account = new System.Data.DataTable();

        /// <summary>
        /// Two integer counters, both starting at 0.
        /// </summary>
        private System.Int32 _counter = 0;
        private System.Int32 _counter_this = 0;

        /// <summary>
        /// Filled by every constructor from GlobalVar.MasterInfo.MasterStatus, so it mirrors that
        /// global flag as it was when the form was created.
        /// </summary>
        private System.Boolean _help_grids_visible = false;
        private System.Boolean _cell_is_ok = true;
        private System.Boolean line_price_with_VAT = false;
        private Infragistics.Win.Misc.UltraButton buMakeOneLineInvoice;

        private Infragistics.Win.Misc.UltraGroupBox gbDebinfoLev;
        private Infragistics.Win.UltraWinGrid.UltraCombo cb_vat_code;
        private System.Windows.Forms.Label label63;
        private System.Windows.Forms.Label label58;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor cb_order_processing;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor tbAlfa3;
        private System.Windows.Forms.Label label37;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor tbAlfa2;
        private System.Windows.Forms.Label label36;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label label78;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor tbLevBy;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor tbLevPostNr;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor tbLevAdr2;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor tbLevAdr1;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor tbLevAtt;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor tbLevNavn;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.TextBox eCompany;
        private System.Windows.Forms.ComboBox cbLevering;
        private System.Windows.Forms.Label label21;
        public Infragistics.Win.UltraWinEditors.UltraTextEditor tbOpgInfoToThisInvoiceTxt;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl4;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor rb_no_excise_tax;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor cb_invoice_type;
        private Infragistics.Win.UltraWinGrid.UltraCombo cbBetaling;
        private Infragistics.Win.UltraWinGrid.UltraCombo cbFakKundeNr;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Panel panel1;
        private Infragistics.Win.Misc.UltraGroupBox gbTotaler;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor tbValutaInvoice;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor cbGruppe;
        private Infragistics.Win.Misc.UltraButton btn_change_debitor;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor tbEanFinKonto;
        private System.Windows.Forms.Label label47;
        private System.Windows.Forms.Label label46;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor tbAlfa1;
        private System.Windows.Forms.Label label42;
        private System.Windows.Forms.Label label45;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor cbOrdreStatus;
        private System.Windows.Forms.Label label43;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor tbKundeRef;
        private System.Windows.Forms.Label label41;
        private System.Windows.Forms.Label label40;
        private System.Windows.Forms.CheckBox cb_PrintFak;
        private System.Windows.Forms.CheckBox cb_EFak;
        private System.Windows.Forms.CheckBox cb_PDFFak;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor tbPDFMail_tmp;
        private System.Windows.Forms.Label label38;
        private Infragistics.Win.UltraWinGrid.UltraCombo cbPrisKode;
        private System.Windows.Forms.Label label25;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor tbEankontakt;
        private System.Windows.Forms.Label label49;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor tbEAN;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor tbOrdreReference;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label34;
        private System.Windows.Forms.Label label33;
        private Infragistics.Win.UltraWinSchedule.UltraCalendarCombo cbLevDato;
        private System.Windows.Forms.Label label23;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor tbBilagsnr;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor tbFakBy;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor tbFakPostNr;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor tbFakAdr2;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor tbFakAdr1;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor tbFakAtt;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor tbFakNavn;
        private Infragistics.Win.UltraWinSchedule.UltraCalendarCombo cbForfald;
        private Infragistics.Win.UltraWinSchedule.UltraCalendarCombo cbBilagsDato;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor tbRabatblb;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor cbBilagsType;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label7;
        private Infragistics.Win.Misc.UltraLabel lErrorText;
        private Infragistics.Win.Misc.UltraLabel l_not_detail_invoice;
        private System.Windows.Forms.Label l_invoice_amount;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor tb_invoice_amount;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor tb_invoice_text;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor rbNotDetailInvoice;
        private System.Windows.Forms.Label lKeyPressed;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor tbLinjeLeveret;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor tbLinjeFaktureret;
        private Infragistics.Win.Misc.UltraButton ultraButton1;
        private Infragistics.Win.UltraWinGrid.UltraCombo cbDepartments;
        private System.Windows.Forms.Label lblDepartments;
        private Infragistics.Win.UltraWinGrid.UltraCombo cbDimension;
        private System.Windows.Forms.Label label39;
        private System.Windows.Forms.ContextMenuStrip context_menu_lines;
        private System.Windows.Forms.ToolStripMenuItem insert_line_under;
        private Infragistics.Win.Misc.UltraDesktopAlert ultraDesktopAlert1;
        private System.Windows.Forms.ToolStripSeparator Separator1;
        private System.Windows.Forms.ToolStripMenuItem PartlisteDone;
        private System.Windows.Forms.ToolStripSeparator Separator2;
        private System.Windows.Forms.ToolStripSeparator Separator4;
        private System.Windows.Forms.ToolStripMenuItem change_location;
        private System.Windows.Forms.ToolStripMenuItem change_value_on_field;
        private System.Windows.Forms.ToolStripSeparator Separator5;
        private System.Windows.Forms.ToolStripMenuItem show_batch;
        private System.Windows.Forms.ToolStripMenuItem show_serie;

        /// <summary>
        /// The wait form starts null and is only created in Load, just before the database reads.
        /// </summary>
        private  SplashScreen.CWaitFormSmall _runWaitForm = null;
        private Infragistics.Win.UltraWinToolTip.UltraToolTipInfo infoRow = null;
        private Infragistics.Win.UltraWinGrid.CellUIElement currentCell = null;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsManager ultraToolbarsManager1;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _SalgsBilagNew_Toolbars_Dock_Area_Top;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _SalgsBilagNew_Toolbars_Dock_Area_Bottom;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _SalgsBilagNew_Toolbars_Dock_Area_Left;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _SalgsBilagNew_Toolbars_Dock_Area_Right;
        private Infragistics.Win.Misc.UltraPanel sales_order_form_dev_Fill_Panel;

        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label lTotalFakInklMomsFirstLine;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor tbLinjeRabatBelob;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor tbLinjeTotalBelobInklMoms;
        private System.Windows.Forms.Label label26;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor tbLinjeMomsBelob;
        private System.Windows.Forms.Label label27;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor tbLinjeMomsProcent;
        private System.Windows.Forms.Label label28;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor tbLinjeMomsPligtigBelob;
        private System.Windows.Forms.Label label29;
        private System.Windows.Forms.Label lTotalFakInklMomsLine;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor tbLinjeSubtotal;
        private System.Windows.Forms.Label label30;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor tbAfgiftPrLinje;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor tbAfgiftPrEnhed;
        private System.Windows.Forms.Label label32;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor tbMomspligtigt;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor tbTotal;
        private System.Windows.Forms.Label lTotalFakInklMomsFirst;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor tbSubtotal;
        private System.Windows.Forms.Label label50;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor tbMoms;
        private System.Windows.Forms.Label label51;
        private System.Windows.Forms.Label label52;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor tbMomsPct;
        private System.Windows.Forms.Label label53;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor tbFragt;
        private System.Windows.Forms.Label lTotalFakInklMoms;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor tbBundRabatPct;
        private System.Windows.Forms.Label label55;
        private System.Windows.Forms.Label label56;
        private System.Windows.Forms.Label lvaluta;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor tbAfgiftPrFaktura;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Label l_LinjeTotalFakAntal;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor tbLinjeTotalFakAntal;
        private System.Windows.Forms.Label l_LinjeTotalLevAntal;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor tbLinjeTotalLevAntal;
        private Infragistics.Win.UltraWinGrid.UltraCombo cb_land;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl3;
        private Infragistics.Win.Misc.UltraGroupBox gb_emailadr;
        private System.Windows.Forms.Label label70;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor tbx_email_s_book;
        private System.Windows.Forms.Label label69;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor tbx_email_s_delivery_note;
        private System.Windows.Forms.Label label67;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor tbx_email_s_order;
        private System.Windows.Forms.Label label68;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor tbx_email_s_offer;
        private System.Windows.Forms.Label label66;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor tbx_email_s_default;
        private System.Windows.Forms.Label label65;
        private System.Windows.Forms.ToolStripMenuItem create_mps;
		

        /// <summary>
        /// Two separate LagerBatch_SerieNrkoder instances, one for the batch field and one for the
        /// serial field, each created with the form.
        /// </summary>
        private Landaro.Utilities.LagerBatch_SerieNrkoder _item_batch_no_code = new Landaro.Utilities.LagerBatch_SerieNrkoder();
        private Landaro.Utilities.LagerBatch_SerieNrkoder _item_serie_no_code = new Landaro.Utilities.LagerBatch_SerieNrkoder();
        /// <summary>
        /// Created as an empty list, not null, so items can be added without a prior check.
        /// </summary>
        private System.Collections.Generic.List<Landaro.Utilities.Enities.mps_class.mps_sales_pick_list> _mps_salesline_pick_list = new System.Collections.Generic.List<Landaro.Utilities.Enities.mps_class.mps_sales_pick_list>();

        /// <summary>
        /// Archive mode. Only the archive constructor sets it, and Load reads it to hide the
        /// editing tools and enable the tabs.
        /// </summary>
        private System.Boolean is_archive = false;
        /// <summary>
        /// Starts true; it is not changed in the constructors or in Load.
        /// </summary>
        private System.Boolean below_lines_clicked = true;
        /// <summary>
        /// Tab indexes for a tab change, from and to, both starting at 0.
        /// </summary>
        private System.Int32 TabChangedFrom = 0;
        private System.Int32 TabChangedTo = 0;
			
        private System.Windows.Forms.ToolStripMenuItem insert_line_at_bottom;
        private System.Windows.Forms.ToolStripMenuItem delete_line;

        private System.Windows.Forms.ToolStripMenuItem sort_lines_date;
        private System.Windows.Forms.ToolStripMenuItem sort_lines_type_01;
        private System.Windows.Forms.ToolStripMenuItem sort_lines_type_02;
        private System.Windows.Forms.ToolStripMenuItem collect_lines;
        private System.Windows.Forms.ToolStripSeparator Separator3;
        private Infragistics.Win.Misc.UltraPanel local_menu_pnl;
        private Infragistics.Win.UltraWinExplorerBar.UltraExplorerBar local_menu;
        private Infragistics.Win.UltraWinToolTip.UltraToolTipManager ToolTipManager;
        private Infragistics.Win.Misc.UltraSplitter local_menu_splitter;
        private Infragistics.Win.UltraWinTabControl.UltraTabControl mcTab;
        private Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage ultraTabSharedControlsPage1;
        private Infragistics.Win.Misc.UltraPanel ultraPanel1;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl1;
        private Infragistics.Win.UltraWinGrid.UltraGrid grid_sales_order_list;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl2;
        private Infragistics.Win.UltraWinGrid.UltraGrid gridLines;
        private Infragistics.Win.UltraWinGrid.UltraCombo cb_delivery;
        private System.Windows.Forms.Label l_delivery;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor Tbx_LevEmail;
        private System.Windows.Forms.Label label103;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor Tbx_LevMobil;
        private System.Windows.Forms.Label label102;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor Tbx_LevTlf;
        private System.Windows.Forms.Label label101;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor Tbx_LevKundeNr;
        private Infragistics.Win.Misc.UltraGroupBox gbDebinfo;
        private Infragistics.Win.Misc.UltraGroupBox gb_detail_fak;

        #region internal constructors
        /// <summary>
        /// Constructor for a form type plus a customer number. It keeps the default temporary table
        /// names and resets the order status to -1.
        /// </summary>
        public sales_order_form_dev(System.String _form_type_parm, System.String _debitor_no_parm)
        {
            // InitializeComponent must run first. It creates ultraToolbarsManager1 and the other
            // controls that the CreateTab call below passes on or relies on.
            InitializeComponent();
            // Copies the application path from the general global cache into the menu library's
            // cache. Doing this before CreateTab means the menu cache holds the path when the tab
            // is built.
            MenuToolLib.GlobalCacheMenu.Instance._appPath = GlobalCacheAll.GlobalCache.Instance._appPath;

            // GlobalCache.Instance is shared, so this sets the language prefix to "GB" beyond this
            // form as well. It does so again each time a form is constructed.
            GlobalCacheAll.GlobalCache.Instance.LanguagePriFix = "GB";

            // After these two lines _crm_info is null, so this constructor carries no CRM data.
            _crm_info = new Landaro.Utilities.Enities.crm_class.crm_to_sales_order();
            _crm_info = null;

            _OrdreStatus_id = -1;

            // Only the empty string is mapped to String.Empty, and any other value is copied as
            // given. A null argument is therefore stored as null, because null == "" is false.
            if (_debitor_no_parm == "") _debitor_no = System.String.Empty; else _debitor_no = _debitor_no_parm;
            _form_type = _form_type_parm;

            // Uses the form's Name with "_dev" removed as the tab key. For example, a Name of
            // "sales_order_form_dev" becomes "sales_order_form".
            MenuToolLib.MenuClass.CreateTab(this.Name.Replace("_dev", ""), this.ultraToolbarsManager1);

            // Equivalent to assigning MasterStatus directly: true gives true and false gives
            // false.
            if (Landaro.Utilities.GlobalVar.MasterInfo.MasterStatus) _help_grids_visible = true; else _help_grids_visible = false;
        }

        /// <summary>
        /// Archive-aware constructor. It takes no customer number, so _debitor_no keeps its
        /// String.Empty initializer, and the order status is reset to -1.
        /// </summary>
        public sales_order_form_dev(System.String _form_type_parm, System.Boolean _is_archive)
        {
            InitializeComponent();
            MenuToolLib.GlobalCacheMenu.Instance._appPath = GlobalCacheAll.GlobalCache.Instance._appPath;

            GlobalCacheAll.GlobalCache.Instance.LanguagePriFix = "GB";

            _crm_info = new Landaro.Utilities.Enities.crm_class.crm_to_sales_order();
            _crm_info = null;

            _OrdreStatus_id = -1;
            _form_type = _form_type_parm;

            MenuToolLib.MenuClass.CreateTab(this.Name.Replace("_dev", ""), this.ultraToolbarsManager1);

            if (Landaro.Utilities.GlobalVar.MasterInfo.MasterStatus) _help_grids_visible = true; else _help_grids_visible = false;

            // The archive flag is stored before the branch so that Load can read the same value
            // later.
            is_archive = _is_archive;
            // true selects the non-temporary pair "FAKHVD"/"FAKLIN", and false sets the temporary
            // pair "FAKHVD_TMP"/"FAKLIN_TMP" again, which matches the field defaults.
            if (is_archive)
            {
                _head_table_name = "FAKHVD";
                _line_table_name = "FAKLIN";
            }
            else
            {
                _head_table_name = "FAKHVD_TMP";
                _line_table_name = "FAKLIN_TMP";
            }
        }

        /// <summary>
        /// Constructor for a form type, a customer number and a given order-status id. It leaves
        /// is_archive false, so the temporary table names stay in effect.
        /// </summary>
        public sales_order_form_dev(System.String _form_type_parm, System.String _debitor_no_parm, System.Int32 _OrdreStatus_id_parm)
        {
            InitializeComponent();
            MenuToolLib.GlobalCacheMenu.Instance._appPath = GlobalCacheAll.GlobalCache.Instance._appPath;

            GlobalCacheAll.GlobalCache.Instance.LanguagePriFix = "GB";

            _crm_info = new Landaro.Utilities.Enities.crm_class.crm_to_sales_order();
            _crm_info = null;
            // Same rule as the first constructor: "" becomes String.Empty and null stays null.
            if (_debitor_no_parm == "") _debitor_no = System.String.Empty; else _debitor_no = _debitor_no_parm;
            // The status id is copied as given, with no range check, so any integer, including -1,
            // is stored.
            _OrdreStatus_id = _OrdreStatus_id_parm;
            _form_type = _form_type_parm;

            // This constructor and the next pass this.Name unchanged as the tab key, without
            // removing "_dev".
            MenuToolLib.MenuClass.CreateTab(this.Name, this.ultraToolbarsManager1);

            if (Landaro.Utilities.GlobalVar.MasterInfo.MasterStatus) _help_grids_visible = true; else _help_grids_visible = false;
        }

        /// <summary>
        /// Most complete constructor: form type, customer number, status id and optional CRM data.
        /// It also leaves archive mode off.
        /// </summary>
        public sales_order_form_dev(System.String _form_type_parm, System.String _debitor_no_parm, System.Int32 _OrdreStatus_id_parm, Landaro.Utilities.Enities.crm_class.crm_to_sales_order _crm_info_parm)
        {
            InitializeComponent();
            MenuToolLib.GlobalCacheMenu.Instance._appPath = GlobalCacheAll.GlobalCache.Instance._appPath;

            GlobalCacheAll.GlobalCache.Instance.LanguagePriFix = "GB";

            // A fresh object is created first, but the next line always replaces it. The caller's
            // object is kept when it is non-null, and the field is null otherwise.
            _crm_info = new Landaro.Utilities.Enities.crm_class.crm_to_sales_order();
            // The caller's CRM object is stored by reference, not copied.
            if (_crm_info_parm != null) _crm_info = _crm_info_parm; else _crm_info = null;

            if (_debitor_no_parm == "") _debitor_no = System.String.Empty; else _debitor_no = _debitor_no_parm;
            _OrdreStatus_id = _OrdreStatus_id_parm;
            _form_type = _form_type_parm;

            MenuToolLib.MenuClass.CreateTab(this.Name, this.ultraToolbarsManager1);


            if (Landaro.Utilities.GlobalVar.MasterInfo.MasterStatus) _help_grids_visible = true; else _help_grids_visible = false;
        }
        #endregion

        #region UI_load

        /// <summary>
        /// Load handler. It adjusts the toolbar for archive mode, shows the wait form, hides one
        /// menu group, loads all data and finally collapses the side-menu splitter.
        /// </summary>
        private void sales_order_form_dev_Load(object sender, EventArgs e)
        {
            // With KeyPreview set, the form receives key events before the focused control does.
            // Form-level key handlers can therefore react to keys pressed inside the grids and
            // editors.
            this.KeyPreview = true;
            // In archive mode six toolbar tools are hidden by their keys. A key missing from the
            // Tools collection would make this indexer fail at load.
            if (is_archive)
            {
                ultraToolbarsManager1.Tools["add"].SharedProps.Visible = false;
                ultraToolbarsManager1.Tools["delline"].SharedProps.Visible = false;
                ultraToolbarsManager1.Tools["book"].SharedProps.Visible = false;
                ultraToolbarsManager1.Tools["Print draft"].SharedProps.Visible = false;
                ultraToolbarsManager1.Tools["ordreflow"].SharedProps.Visible = false;
                ultraToolbarsManager1.Tools["add_to_workorder"].SharedProps.Visible = false;
                // All four tabs, indexes 0 to 3, are enabled in archive mode, so mcTab must hold
                // at least four tabs. The non-archive branch leaves the tabs as the designer set
                // them.
                mcTab.Tabs[0].Enabled = true;
                mcTab.Tabs[1].Enabled = true;
                mcTab.Tabs[2].Enabled = true;
                mcTab.Tabs[3].Enabled = true;
            }
            else
            {
            }
            // The wait form is shown before the database work below, so the user sees progress
            // while the reference data and the list load.
            _runWaitForm  = new SplashScreen.CWaitFormSmall();
            _runWaitForm.Show();
            _runWaitForm.Apptext(System.Windows.Forms.Application.ProductName, "Version: " + System.Windows.Forms.Application.ProductVersion + " ... " + ToolLib.MyAssemblyInfo.Copyright, 50);
            _runWaitForm.settext1("Indlæser.. [ Salgsmodul ]..", 50);

            // The "upd_lines" group of the explorer-bar menu is hidden on every load, in both
            // archive and normal mode.
            local_menu.Groups["upd_lines"].Visible = false;

            // One connection object serves both loads. get_data runs first for the reference data
            // and get_data_list second for the header list, and both receive the same s.da. The
            // using block disposes the connection even if either call throws.
            using (Landaro.DAL.db_conn s = new Landaro.DAL.db_conn(this.Name))
            {
                //Get reference data
                get_data(s.da);
                //Get haders for grid list
                get_data_list(-1, s.da);
            }

            // Collapsing the splitter after the data has loaded leaves the side menu folded away
            // when the form first appears.
            local_menu_splitter.Collapsed = true;
        }

        #endregion
    }
}
