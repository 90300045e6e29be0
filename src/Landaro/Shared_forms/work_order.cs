/*
 * Declares the state of a Windows Forms window and its constructor. The state covers Infragistics
 * and standard controls, and DataTables, BindingSources and DataSets for header rows, line rows,
 * notes and lookup data. It also holds editing, validation and search flags. Field initializers
 * run before the constructor body, so every field already has its default when the constructor
 * starts. The constructor builds the controls, writes two values into shared global caches and
 * records its four arguments. It then picks archive or working table names from the archive flag,
 * and last builds a menu tab on the toolbar manager, which must already exist at that point.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms.VisualStyles;
using System.Net.Mail;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinEditors;
using MenuToolLib;
using GlobalCacheAll;
using Landaro.Utilities;
using Landaro.BusinessLogic;
using Landaro.Functions;
using Landaro.Parameters;
using Landaro.BusinessLogic.Debtors;
using Landaro.BusinessLogic.Withdraws;
using Landaro.BusinessLogic.Projects;
using Landaro.BusinessLogic.Employees;
using Landaro.BusinessLogic.OpenSales;

namespace Landaro.Shared_forms {
    public partial class work_order : Form {
        /// <summary>
        /// Starts as null, like the next three image fields. Code that draws a grid cell or button
        /// with one of them gets null until an image is assigned.
        /// </summary>
        private System.Drawing.Image _imageDeleteLine = null;
        private System.Drawing.Image _imageMoveLine = null;
        private System.Drawing.Image _image_documents_exits = null;
        private System.Drawing.Image _image_documents = null;

        /// <summary>
        /// Not assigned by any initializer, so it holds null until code stores a grid column in it.
        /// </summary>
        private Infragistics.Win.UltraWinGrid.UltraGridColumn m_oColumn;
        /// <summary>
        /// Public, so code outside the form can reach the wait form through it; it is null until a
        /// wait form is assigned.
        /// </summary>
        public SplashScreen.CWaitFormSmall _runWaitForm;
        private Infragistics.Win.Misc.UltraPanel work_order_Fill_Panel;
        private Infragistics.Win.UltraWinTabControl.UltraTabControl mcTab;
        private Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage ultraTabSharedControlsPage1;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl1;
        private Infragistics.Win.UltraWinGrid.UltraGrid grid_list;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl2;
        private Infragistics.Win.UltraWinGrid.UltraGrid grid_lines;
        private Infragistics.Win.Misc.UltraSplitter ultraSplitter1;
        private System.Windows.Forms.Panel pLinjer;
        private System.Windows.Forms.Panel pBund;
        private Infragistics.Win.Misc.UltraGroupBox gbTotaler;
        private Infragistics.Win.UltraWinTabControl.UltraTabControl tcThisBilag;
        private Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage ultraTabSharedControlsPage2;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl5;
        private Infragistics.Win.Misc.UltraGroupBox gbDebinfo;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor tbAlfa1;
        private System.Windows.Forms.Label label39;
        private Infragistics.Win.Misc.UltraButton ultraButton1;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor tbRabatblb;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor tbPDFMail;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor tbLockedBy;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor cbBilagsType;
        private Infragistics.Win.UltraWinGrid.UltraCombo cbPrisKode;
        private System.Windows.Forms.Label label25;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor tbEankontakt;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor tbEAN;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor tbOrdreReference;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Label label38;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.CheckBox cb_PDFFak;
        private System.Windows.Forms.Label label34;
        private System.Windows.Forms.Label label33;
        private Infragistics.Win.UltraWinSchedule.UltraCalendarCombo cbLevDato;
        private System.Windows.Forms.Label label23;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor tbBilagsNr;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor tbFakBy;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor tbFakPostNr;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor tbFakAdr2;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor tbFakAdr1;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor tbFakAtt;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor tbFakNavn;
        private System.Windows.Forms.CheckBox cbLocked;
        private Infragistics.Win.UltraWinSchedule.UltraCalendarCombo cbForfald;
        private System.Windows.Forms.Label label35;
        private Infragistics.Win.UltraWinGrid.UltraCombo cbBetaling;
        private Infragistics.Win.UltraWinGrid.UltraCombo cbFakKundeNr;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl6;
        private Infragistics.Win.Misc.UltraGroupBox gbAndreOpgaver;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl3;
        private Infragistics.Win.Misc.UltraGroupBox gbOpgaveInfo;
        private Infragistics.Win.UltraWinTabControl.UltraTabControl tcOpgaveTekster;
        private Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage ultraTabSharedControlsPage3;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl8;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor tbOpgBeskrivelse;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl4;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl9;
        private Infragistics.Win.Misc.UltraGroupBox ultraGroupBox2;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor tbOpgLoesning;
        private System.Windows.Forms.Label label19;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor cbOpgaveStatus;
        private System.Windows.Forms.Label label18;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor tbOprettetAf;
        private Infragistics.Win.UltraWinSchedule.UltraCalendarCombo cbOprettetDato;
        private System.Windows.Forms.Label label20;
        private Infragistics.Win.UltraWinSchedule.UltraCalendarCombo cbBilagsDato;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label21;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor tbOpgInternTxt;
        private System.Windows.Forms.Label label22;
        private Infragistics.Win.UltraWinGrid.UltraCombo cbResponsible;
        private Infragistics.Win.UltraWinSchedule.UltraCalendarCombo cbPlanlagtSlut_date;
        private System.Windows.Forms.Label label31;
        private Infragistics.Win.UltraWinSchedule.UltraCalendarCombo cbPlanlagtStart_date;
        private System.Windows.Forms.Label label24;
        private Infragistics.Win.Misc.UltraGroupBox ultraGroupBox1;
        private System.Windows.Forms.CheckedListBox lbcMedarbejder;
        private Infragistics.Win.UltraWinGrid.UltraGrid gridAndreOpgaver;
        private System.Windows.Forms.Label lOpgaveOgKunde;
        private System.Windows.Forms.Label label41;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl7;
        private Infragistics.Win.Misc.UltraGroupBox gbDebinfoLev;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor tbLevBy;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor tbLevPostNr;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor tbLevAdr2;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor tbLevAdr1;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor tbLevAtt;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor tbLevNavn;
        private System.Windows.Forms.Label label42;
        private System.Windows.Forms.Label label43;
        private System.Windows.Forms.Label label44;
        private System.Windows.Forms.Label label45;
        private System.Windows.Forms.Label label46;
        private System.Windows.Forms.Label label47;
        private System.Windows.Forms.TextBox eCompany;
        private Infragistics.Win.UltraWinGrid.UltraCombo cbLevNr;
        private System.Windows.Forms.ComboBox cbLevering;
        private System.Windows.Forms.Label label48;
        private Infragistics.Win.Misc.UltraButton ultraButton2;
        private System.Windows.Forms.Label label49;
        private System.Windows.Forms.Label label50;
        private Infragistics.Win.UltraWinGrid.UltraCombo cbType;
        private Infragistics.Win.Misc.UltraDesktopAlert ultraDesktopAlert1;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor tbKundeRef;
        private System.Windows.Forms.Label label51;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor tbFakLand;
        private System.Windows.Forms.Label label52;
        private System.Windows.Forms.Label label53;
        private System.Windows.Forms.CheckBox cb_PrintFak;
        private System.Windows.Forms.Label label54;
        private System.Windows.Forms.CheckBox cb_EFak;
        private System.Windows.Forms.Label label55;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor tbEanFinKonto;
        private Infragistics.Win.Misc.UltraButton btn_change_debitor;
        private Infragistics.Win.UltraWinSchedule.UltraCalendarCombo cbBilagsDato_info;
        private System.Windows.Forms.Label label56;
        private System.Windows.Forms.Label label57;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor tbProjektNummer;
        private Infragistics.Win.UltraWinGrid.UltraCombo cbProjArter;
        private System.Windows.Forms.Label label58;
        private Infragistics.Win.UltraWinGrid.UltraCombo cbProjArterLinjer;
        private System.Windows.Forms.CheckBox cb_sync_to_mobil;
        private System.Windows.Forms.Label label59;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor tbAlfa5;
        private System.Windows.Forms.Label label63;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor tbAlfa4;
        private System.Windows.Forms.Label label64;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor tbAlfa3;
        private System.Windows.Forms.Label label62;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor tbAlfa2;
        private System.Windows.Forms.Label label61;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl10;
        private Infragistics.Win.UltraWinGrid.UltraGrid grid_notes;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor tbx_full_text;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor tbx_opg_title;
        private System.Windows.Forms.Label label65;
        private Infragistics.Win.Misc.UltraPanel ultraPanel1;
        private Infragistics.Win.Misc.UltraSplitter local_menu_splitter;
        private Infragistics.Win.UltraWinExplorerBar.UltraExplorerBar local_menu;
        private System.Windows.Forms.ContextMenuStrip context_menu_lines;
        private System.Windows.Forms.ToolStripMenuItem sort_lines_date;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem collect_lines;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl11;
        private Infragistics.Win.Misc.UltraGroupBox ultraGroupBox3;
        private Infragistics.Win.UltraWinGrid.UltraGrid gridInvoices;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        /// <summary>
        /// The constructor passes this manager to MenuClass.CreateTab and then hides its listview
        /// tool, so the manager must exist when InitializeComponent returns.
        /// </summary>
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsManager ultraToolbarsManager1;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _work_order_Toolbars_Dock_Area_Left;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _work_order_Toolbars_Dock_Area_Right;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _work_order_Toolbars_Dock_Area_Bottom;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _work_order_Toolbars_Dock_Area_Top;
        private System.Windows.Forms.ToolStripMenuItem show_or_noshow_invoiced_lines;
        private System.Windows.Forms.Label label76;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor tb_ydelser_price;
        private System.Windows.Forms.Label label75;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor tb_material_price;
        private System.Windows.Forms.Label label74;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor tb_fixed_price;
        private System.Windows.Forms.CheckBox cb_is_fixed_price;
        private System.Windows.Forms.Label label78;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl12;
        private Infragistics.Win.Misc.UltraGroupBox ultraGroupBox4;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor tbNettoBudget;
        private System.Windows.Forms.Label label79;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor tb_invVareBudget;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor tbNettoRealiseret;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor tb_invYdelseBudget;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor tb_invVareAfvProcent;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor tb_invYdelseAfvProcent;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor ultraNumericEditor6;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor ultraNumericEditor3;
        private System.Windows.Forms.Label label77;
        private System.Windows.Forms.Label label87;
        private System.Windows.Forms.Label label86;
        private System.Windows.Forms.Label label85;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor tbNettoAfvProcent;
        private System.Windows.Forms.Label label84;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor tbNettoAfvigelse;
        private System.Windows.Forms.Label label83;
        private System.Windows.Forms.Label label82;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor ultraNumericEditor11;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor tb_invFinansAfvigelse;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor tb_invYdelseAfvigelse;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor tb_invVareAfvigelse;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor ultraNumericEditor10;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor tb_invFinansSales;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor tb_invYdelseSales;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor tb_invVareSales;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor tb_invFinansAfvProcent;
        private System.Windows.Forms.Label label80;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor tb_invFinansBudget;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor tb_invFinansDG;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor tb_invVareDG;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor tb_invYdelseDG;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor ultraNumericEditor18;
        private System.Windows.Forms.Label label89;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor tbNettoDG;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor ultraNumericEditor8;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor tb_invFinansDB;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor tb_invYdelseDB;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor tb_invVareDB;
        private System.Windows.Forms.Label label88;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor tbNettoDB;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor ultraNumericEditor1;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor tb_invFinansCost;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor tb_invYdelseCost;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor tb_invVareCost;
        private System.Windows.Forms.Label label81;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor tbNettoCost;
        private System.Windows.Forms.Label label90;
        private Infragistics.Win.Misc.UltraButton buGenberegn;
        private System.Windows.Forms.Label label91;
        private System.Windows.Forms.Label label95;
        private System.Windows.Forms.Label label94;
        private System.Windows.Forms.Label label93;
        private System.Windows.Forms.Label label92;
        private Infragistics.Win.Misc.UltraPanel ultraPanel7;
        private Infragistics.Win.Misc.UltraPanel ultraPanel3;
        private Infragistics.Win.Misc.UltraPanel ultraPanel6;
        private Infragistics.Win.Misc.UltraPanel ultraPanel5;
        private Infragistics.Win.Misc.UltraPanel ultraPanel2;
        private Infragistics.Win.Misc.UltraPanel ultraPanel4;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripMenuItem move_line_to_another_wo;
        private System.Windows.Forms.Label label99;
        private System.Windows.Forms.Label label96;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor tbLinjeSubtotal;
        private System.Windows.Forms.Label label97;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor tbAfgiftPrLinje;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor tbAfgiftPrEnhed;
        private System.Windows.Forms.Label label98;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor tbLinjeVareType;
        private System.Windows.Forms.Label label60;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor tbLinjeKostPris;
        private System.Windows.Forms.Label label32;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor tbLinjeRabatBelob;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor tbLinjeTotalBelobInklMoms;
        private System.Windows.Forms.Label label26;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor tbLinjeMomsBelob;
        private System.Windows.Forms.Label label27;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor tbLinjeMomsProcent;
        private System.Windows.Forms.Label label28;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor tbLinjeMomsPligtigBelob;
        private System.Windows.Forms.Label label29;
        private System.Windows.Forms.Label label30;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor tbAfgiftPrFaktura;
        private System.Windows.Forms.Label label70;
        private System.Windows.Forms.Label label73;
        private System.Windows.Forms.Label label40;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor tbAmountIsInvoiced;
        private System.Windows.Forms.Label label71;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor tbSubtotalRest;
        private System.Windows.Forms.Label label69;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor tbTotalRest;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor tbMomsRest;
        private System.Windows.Forms.Label label66;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor tbMomspligtigtRest;
        private System.Windows.Forms.Label label67;
        private System.Windows.Forms.Label label68;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor tbSubtotal;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor tbTotal;
        private System.Windows.Forms.Label label7;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor tbMoms;
        private System.Windows.Forms.Label label12;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor tbMomsPct;
        private System.Windows.Forms.Label label14;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor tbMomspligtigt;
        private System.Windows.Forms.Label label15;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor tbFragt;
        private System.Windows.Forms.Label label17;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor tbBundRabatPct;
        private System.Windows.Forms.Label label36;
        private System.Windows.Forms.Label label37;
        private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor cbPlanlagtSlut_time;
        private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor cbPlanlagtStart_time;
        private Infragistics.Win.UltraWinSchedule.UltraCalendarInfo cal_info_end;
        private System.Windows.Forms.ContextMenuStrip context_menu_employees;
        private System.Windows.Forms.ToolStripMenuItem btn_employee_work_time;
        private Infragistics.Win.UltraWinGrid.UltraCombo cb_inven_locations;
        private Infragistics.Win.UltraWinGrid.UltraCombo cbDimension;
        private System.Windows.Forms.Label label72;
        private Infragistics.Win.UltraWinGrid.UltraCombo cbDim;
        private Infragistics.Win.UltraWinGrid.UltraCombo cbDepartments;
        private System.Windows.Forms.Label lblDepartments;
        private System.Windows.Forms.Label label100;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor tbKundeRef_fp;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripMenuItem change_location;
        private System.Windows.Forms.ContextMenuStrip context_realiseret_fak;
        private System.Windows.Forms.ToolStripMenuItem Goto_invoice;
        private System.Windows.Forms.ToolStripMenuItem sort_lines_type_01;
        private Infragistics.Win.Misc.UltraLabel ultraLabel2;
        private Infragistics.Win.Misc.UltraLabel ultraLabel1;
        private System.Windows.Forms.ToolStripMenuItem sort_lines_type_02;
        /// <summary>
        /// Holds null until a container is assigned; nothing in the constructor body reads it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// These flags and counters begin false, empty or zero for each new form instance. They are
        /// instance fields, so two open forms never share them.
        /// </summary>
        bool RowMoved = false;
        /// <summary>
        /// Filled by the constructor from its type argument. Until then it is the empty string, not
        /// null.
        /// </summary>
        string handletype = "";
        int BilagsNr;
        string fejlkonto = "";
        bool OkToBook = false;
        bool Rettelinje = false;
        /// <summary>
        /// Starts at zero on each new form instance.
        /// </summary>
        int _currentrecord = 0;
        bool upd_line = true;
        /// <summary>
        /// One declaration sets five decimals: four start at zero and kurs starts at 100.00M. The M
        /// suffix keeps them decimal, so later arithmetic on them is not rounded the way double
        /// arithmetic would be.
        /// </summary>
        decimal pris = 0.00M,
                antal = 0.00M,
                rabat = 0.00M,
                ialt = 0.00M,
                kurs = 100.00M;
        /// <summary>
        /// Starts as the literal code shown and changes only when code assigns it.
        /// </summary>
        string kurs_label = "DKK";
        /// <summary>
        /// The initializer reads GlobalVar.ActiveStdValuta once, when the form object is created. A
        /// later change to that global does not reach this field unless code copies it again.
        /// </summary>
        string _debitorValuta = GlobalVar.ActiveStdValuta;
        /// <summary>
        /// These two values start at 100.00M and 1.00M. They are separate fields, so changing one
        /// does not update the other.
        /// </summary>
        decimal _valuta_Kurs = 100.00M;
        decimal _valuta_KursDecimal = 1.00M;
        /// <summary>
        /// Starts at zero for every instance.
        /// </summary>
        private int bilagstype = 0;
        /// <summary>
        /// Public and initialised to string.Empty rather than null, so callers can read or
        /// concatenate it before anything assigns it.
        /// </summary>
        public string _thisFormText = string.Empty;

        /// <summary>
        /// Null until a DataRelation is created and stored here.
        /// </summary>
        private DataRelation _LineRelation;

        /// <summary>
        /// Each lookup and working table below is a separate empty DataTable with no columns,
        /// created per form instance. Code that reads a column or row from one before it is filled
        /// will find none.
        /// </summary>
        System.Data.DataTable _dtDebitor = new System.Data.DataTable();
        System.Data.DataTable _dtBetaling = new System.Data.DataTable();
        System.Data.DataTable _dtVare = new System.Data.DataTable();
        System.Data.DataTable _dtRessource = new System.Data.DataTable();
        System.Data.DataTable _dtFinans = new System.Data.DataTable();
        System.Data.DataTable _dtSalgPrisKode = new System.Data.DataTable();
        System.Data.DataTable _dtOpgaveStatus = new System.Data.DataTable();
        System.Data.DataTable _dtAndreOpgaveHvd = new System.Data.DataTable();
        System.Data.DataTable _dtType = new System.Data.DataTable();
        System.Data.DataTable _dtDepartments = new System.Data.DataTable();
        System.Data.DataTable _dtInvoice_workorder = new System.Data.DataTable();
        System.Data.DataTable _dtValuta = new System.Data.DataTable();
        System.Data.DataTable _dt_inven_locations = new System.Data.DataTable();
        System.Data.DataTable _dt_inven_transact = new System.Data.DataTable();
        System.Data.DataTable _dt_inven_sum = new System.Data.DataTable();
        System.Data.DataTable _dtProjArter = new System.Data.DataTable();
        /// <summary>
        /// One instance of each is created with the form and lives as long as the form does.
        /// </summary>
        OpgaveStatusTypes _OpgaveStatusTypes = new OpgaveStatusTypes();
        ProjectInvoiceType _ProjectInvoiceType = new ProjectInvoiceType();
        /// <summary>
        /// Left empty by its initializer; the constructor always assigns both table names from the
        /// archive flag. Any code that runs before the constructor body would see the empty string.
        /// </summary>
        private string header_tbl_name = "";
        private string lines_tbl_name = "";

        /// <summary>
        /// Created empty per instance, like the lookup tables above.
        /// </summary>
        System.Data.DataTable dt_employees = new System.Data.DataTable();

        /// <summary>
        /// The header data has a table, a binding source and a dataset. None of them are linked to
        /// each other here: the binding source has no DataSource set, and the table is not added to
        /// the dataset.
        /// </summary>
        System.Data.DataTable dt_headers = new System.Data.DataTable();
        BindingSource bs_headers = new System.Windows.Forms.BindingSource();
        System.Data.DataSet ds_headers = new System.Data.DataSet();

        /// <summary>
        /// The line rows use the same three-part layout as the header rows. They start just as
        /// unlinked and empty.
        /// </summary>
        System.Data.DataTable dt_lines = new System.Data.DataTable();
        BindingSource bs_lines = new System.Windows.Forms.BindingSource();
        System.Data.DataSet ds_lines = new System.Data.DataSet();

        /// <summary>
        /// Created without a DataSource, so they expose no rows until one is assigned.
        /// </summary>
        private BindingSource _bsDebitor = new BindingSource();
        private BindingSource _bsBetaling = new BindingSource();

        /// <summary>
        /// Starts at -1 rather than the zero default of the other int fields.
        /// </summary>
        int _currentStatus = -1;
        /// <summary>
        /// Starts false.
        /// </summary>
        bool _isAllLinesOk = false;

        /// <summary>
        /// A single instance is created with the form and kept for its lifetime.
        /// </summary>
        order_processing this_order_processing = new order_processing();

        /// <summary>
        /// The notes data uses the same three-part layout as the headers and lines. All three parts
        /// are empty and unlinked here.
        /// </summary>
        System.Data.DataTable _dtnotes = new System.Data.DataTable();
        System.Data.DataSet _dsnotes = new System.Data.DataSet();
        BindingSource _bsnotes = new System.Windows.Forms.BindingSource();

        /// <summary>
        /// Both arrays start empty rather than null. Reading Length gives 0 instead of throwing a
        /// NullReferenceException before any content is stored.
        /// </summary>
        byte[] grid_display = new byte[] { };
        byte[] df_grid_display = new byte[] { };

        /// <summary>
        /// Starts true. This flag and the menu item show_or_noshow_invoiced_lines are separate
        /// members, and nothing here keeps them in step.
        /// </summary>
        private bool _show_noshow_invoiced_lines = true;

        /// <summary>
        /// Starts true.
        /// </summary>
        bool cal_line = true;
        /// <summary>
        /// Holds a column key as a literal string. If the matching grid column is renamed, this
        /// string must change too, because the compiler cannot check it.
        /// </summary>
        string last_line_col = "RabatPct";
        /// <summary>
        /// The three current-cell strings start empty, not null, so comparing them with another
        /// string never dereferences null.
        /// </summary>
        string current_cell_value = "";
        string current_cell_text = "";
        string current_cell_key = "";

        /// <summary>
        /// The list period of the order list; set on load and by the period tool.
        /// </summary>
        DateTime StartDate;
        /// <summary>
        /// DateTime is a value type, so until code assigns it this holds DateTime.MinValue.
        /// </summary>
        DateTime EndDate;
        /// <summary>
        /// Both tables are created empty per instance.
        /// </summary>
        DataTable _dt_SalesPersons = new DataTable();
        DataTable dt_appusers = new DataTable();

        /// <summary>
        /// Default search options are set here: search all rows, match from the start of a field,
        /// and ignore letter case. Changing them here changes the starting behaviour of every
        /// search in a new form.
        /// </summary>
        SearchDirectionEnum searchDirection = SearchDirectionEnum.All;
        SearchContentEnum searchContent = SearchContentEnum.StartOfField;
        bool matchCase = false;

        /// <summary>
        /// The search text starts empty.
        /// </summary>
        string _searchString = "";
        /// <summary>
        /// Starts at zero.
        /// </summary>
        int OkSelected = 0;

        /// <summary>
        /// Starts at zero.
        /// </summary>
        int _foundMedarbejder = 0;

        /// <summary>
        /// Filled by the constructor from its second argument. An empty argument leaves it empty.
        /// </summary>
        string _findBilag = "";
        /// <summary>
        /// DateTime.Now is evaluated once, when the form is constructed. The field keeps that
        /// moment until code assigns a new value, not the time a row is added later.
        /// </summary>
        DateTime Addrow_date = DateTime.Now;

        /// <summary>
        /// Starts true.
        /// </summary>
        bool Validate_active = true;

        /// <summary>
        /// Both start cleared, false and the empty string.
        /// </summary>
        bool _change_vare = false;
        string _change_vareNr = "";

        /// <summary>
        /// The constructor sets this from its third argument and uses it to choose the table names.
        /// </summary>
        bool is_archive = false;
        /// <summary>
        /// Starts as string.Empty. The constructor then overwrites it with the debtor argument or
        /// with string.Empty.
        /// </summary>
        string _debitor_no = "";

        /// <summary>
        /// Starts at -1, which is below the first visible index of zero.
        /// </summary>
        int activerow_visible_index = -1;
        /// <summary>
        /// Starts false.
        /// </summary>
        bool _is_add_row = false;

        /// <summary>
        /// Starts false.
        /// </summary>
        bool _product_active_if_not_active = false;

        /// <summary>
        /// Starts false.
        /// </summary>
        bool employee_is_beeing_set = false;
        /// <summary>
        /// The parameters are a type string, the number to look up, whether to use the archive
        /// tables, and a debtor number. The body runs in a fixed order: controls, global caches,
        /// stored arguments, table names, then the menu tab.
        /// </summary>
        public work_order(string type, string _bilagsNo, bool _archive, string _debitor_no_parm) {
            // Must run first, because it creates the controls. Before this call
            // ultraToolbarsManager1 and the other control fields are null, and the menu tab step
            // at the end would fail on them.
            InitializeComponent();
            // Copies the application path from GlobalCache into the GlobalCacheMenu singleton.
            // This happens each time a form is constructed, and it changes state shared by every
            // user of that singleton.
            GlobalCacheMenu.Instance._appPath = GlobalCache.Instance._appPath;
            // Sets the language prefix on the shared GlobalCache instance. The value therefore
            // applies to everything that reads GlobalCache.Instance, not only this form.
            GlobalCache.Instance.LanguagePriFix = "GB";

            // The three arguments are stored as passed, with no check for null or empty values.
            handletype = type;
            _findBilag = _bilagsNo;
            is_archive = _archive;
            // The archive flag chooses the table pair. true gives OPGHVD and OPGLIN; false gives
            // OPGHVD_TMP and OPGLIN_TMP. Both names are always set together, so the header and
            // line tables always come from the same pair.
            if (is_archive) {
                header_tbl_name = "OPGHVD";
                lines_tbl_name = "OPGLIN";
            } else {
                header_tbl_name = "OPGHVD_TMP";
                lines_tbl_name = "OPGLIN_TMP";
            }
            // A non-empty argument is copied as is. An empty one gives string.Empty. A null
            // argument passes the != "" test, so _debitor_no becomes null rather than empty.
            if (_debitor_no_parm != "") _debitor_no = _debitor_no_parm;
            else _debitor_no = string.Empty;

            // Passes the form's Name and the toolbar manager to MenuClass.CreateTab. Both are set
            // by InitializeComponent, so this line cannot move above that call.
            MenuToolLib.MenuClass.CreateTab(this.Name, ultraToolbarsManager1);
            // Work_order_2024's list/tree view key, built from the same rows, has no view switch here.
            ultraToolbarsManager1.Tools["listview"].SharedProps.Visible = false;
        }
    }
}
