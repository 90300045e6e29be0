using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinTabControl;

namespace Landaro.Shared_forms
{
  public partial class BankReconciliation
  {
    private void InitializeComponent()
    {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance14 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance15 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance16 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BankReconciliation));
            Infragistics.Win.Appearance appearance17 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance18 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance19 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance20 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance21 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance22 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance23 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance24 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance25 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance26 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance27 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance28 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance29 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance30 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance31 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance32 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance33 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance34 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance35 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance36 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance37 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance38 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance39 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance40 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance41 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance42 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance43 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance44 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance45 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance46 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance47 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance48 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance49 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance50 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance51 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance52 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance53 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance54 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance55 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance56 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance57 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance58 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance59 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance60 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance61 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance62 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance63 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance64 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance65 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance66 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance67 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance68 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance69 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance70 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance71 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance72 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance73 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance74 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance75 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance76 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance77 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance78 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance79 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance80 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance81 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance82 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance83 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance84 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance85 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance86 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab1 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab2 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            this.ultraTabPageControl1 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.TableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.PnlRight04 = new Infragistics.Win.Misc.UltraPanel();
            this.GridFileSelected = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.PnlLeft04 = new Infragistics.Win.Misc.UltraPanel();
            this.GridSystemSelected = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.PnlRight03 = new Infragistics.Win.Misc.UltraPanel();
            this.ultraLabel5 = new Infragistics.Win.Misc.UltraLabel();
            this.PnlLeft03 = new Infragistics.Win.Misc.UltraPanel();
            this.ultraLabel4 = new Infragistics.Win.Misc.UltraLabel();
            this.PnlRight02 = new Infragistics.Win.Misc.UltraPanel();
            this.GridFileList = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.PnlLeft02 = new Infragistics.Win.Misc.UltraPanel();
            this.GridSystemList = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.PnlLeft01 = new Infragistics.Win.Misc.UltraPanel();
            this.RdoGridFilterSelected = new Infragistics.Win.UltraWinEditors.UltraRadioButton();
            this.RdoGroupSelected = new Infragistics.Win.UltraWinEditors.UltraRadioButtonGroupManager(this.components);
            this.RdoGridFilterNotSelected = new Infragistics.Win.UltraWinEditors.UltraRadioButton();
            this.RdoGridFilterReconcile = new Infragistics.Win.UltraWinEditors.UltraRadioButton();
            this.RdoGroupReconcile = new Infragistics.Win.UltraWinEditors.UltraRadioButtonGroupManager(this.components);
            this.RdoGridFilterOpen = new Infragistics.Win.UltraWinEditors.UltraRadioButton();
            this.RdoGridFilterAll = new Infragistics.Win.UltraWinEditors.UltraRadioButton();
            this.ultraLabel2 = new Infragistics.Win.Misc.UltraLabel();
            this.PnlRight01 = new Infragistics.Win.Misc.UltraPanel();
            this.ultraLabel3 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraPanel8 = new Infragistics.Win.Misc.UltraPanel();
            this.ultraGroupBox1 = new Infragistics.Win.Misc.UltraGroupBox();
            this.BtnOpenInPeriod = new Infragistics.Win.Misc.UltraButton();
            this.ultraLabel6 = new Infragistics.Win.Misc.UltraLabel();
            this.TbxTotalSelectedSum = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.label9 = new System.Windows.Forms.Label();
            this.TbxFileSelectedSum = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.label8 = new System.Windows.Forms.Label();
            this.TbxSystemSelectedSum = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.label37 = new System.Windows.Forms.Label();
            this.BtnReconcile = new Infragistics.Win.Misc.UltraButton();
            this.pictureBox3 = new System.Windows.Forms.PictureBox();
            this.ultraPanel6 = new Infragistics.Win.Misc.UltraPanel();
            this.BtnGoToLedger = new Infragistics.Win.Misc.UltraButton();
            this.label7 = new System.Windows.Forms.Label();
            this.CbxCheckText = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.CbxCheckDate = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.CbxChangeSign = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.ultraPanel5 = new Infragistics.Win.Misc.UltraPanel();
            this.TbxDaySpan = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.label6 = new System.Windows.Forms.Label();
            this.BtnAutoReconcile = new Infragistics.Win.Misc.UltraButton();
            this.pictureBox4 = new System.Windows.Forms.PictureBox();
            this.ultraPanel2 = new Infragistics.Win.Misc.UltraPanel();
            this.BtnCalendar = new Infragistics.Win.Misc.UltraButton();
            this.label3 = new System.Windows.Forms.Label();
            this.dtpToDate = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this.dtpFromDate = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this.BtnLoadData = new Infragistics.Win.Misc.UltraButton();
            this.BtnLocateFile = new Infragistics.Win.Misc.UltraButton();
            this.BtnSaveSettings = new Infragistics.Win.Misc.UltraButton();
            this.CbBankAcounts = new Infragistics.Win.UltraWinGrid.UltraCombo();
            this.label1 = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.ultraPanel1 = new Infragistics.Win.Misc.UltraPanel();
            this.BtnShowFile = new Infragistics.Win.Misc.UltraButton();
            this.ultraPanel4 = new Infragistics.Win.Misc.UltraPanel();
            this.pictureBox9 = new System.Windows.Forms.PictureBox();
            this.ultraPanel3 = new Infragistics.Win.Misc.UltraPanel();
            this.pictureBox6 = new System.Windows.Forms.PictureBox();
            this.CbImpoertProfile = new Infragistics.Win.UltraWinGrid.UltraCombo();
            this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
            this.tbFileName = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.label2 = new System.Windows.Forms.Label();
            this.ultraTabPageControl2 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.ultraPanel18 = new Infragistics.Win.Misc.UltraPanel();
            this.GridJournal = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.ultraPanel19 = new Infragistics.Win.Misc.UltraPanel();
            this.ultraLabel8 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraGroupBox2 = new Infragistics.Win.Misc.UltraGroupBox();
            this.ultraPanel13 = new Infragistics.Win.Misc.UltraPanel();
            this.ultraPanel14 = new Infragistics.Win.Misc.UltraPanel();
            this.ultraPanel12 = new Infragistics.Win.Misc.UltraPanel();
            this.ultraPanel9 = new Infragistics.Win.Misc.UltraPanel();
            this.buUnmarkAllFrom = new Infragistics.Win.Misc.UltraButton();
            this.buMarkAllFrom = new Infragistics.Win.Misc.UltraButton();
            this.BtnSelectInPeriod = new Infragistics.Win.Misc.UltraButton();
            this.pictureBox5 = new System.Windows.Forms.PictureBox();
            this.BtnShowJounalLines = new Infragistics.Win.Misc.UltraButton();
            this.label4 = new System.Windows.Forms.Label();
            this.CbJournal = new Infragistics.Win.UltraWinGrid.UltraCombo();
            this.BtnGoToReconcile = new Infragistics.Win.Misc.UltraButton();
            this.BtnSaveSettings02_Click = new Infragistics.Win.Misc.UltraButton();
            this.CbJournalForcedZeroVat = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.CbJournalAccount = new Infragistics.Win.UltraWinGrid.UltraCombo();
            this.label18 = new System.Windows.Forms.Label();
            this.CbxJournalChangeSign = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.BtnCreateJournal = new Infragistics.Win.Misc.UltraButton();
            this.pictureBox10 = new System.Windows.Forms.PictureBox();
            this.pictureBox11 = new System.Windows.Forms.PictureBox();
            this.pictureBox12 = new System.Windows.Forms.PictureBox();
            this.BankReconciliation_Fill_Panel = new Infragistics.Win.Misc.UltraPanel();
            this.TcGrids = new Infragistics.Win.UltraWinTabControl.UltraTabControl();
            this.ultraTabSharedControlsPage1 = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
            this.DesktopAlert_header = new Infragistics.Win.Misc.UltraDesktopAlert(this.components);
            this.ultraToolTipManager1 = new Infragistics.Win.UltraWinToolTip.UltraToolTipManager(this.components);
            this.ultraTabPageControl1.SuspendLayout();
            this.TableLayoutPanel.SuspendLayout();
            this.PnlRight04.ClientArea.SuspendLayout();
            this.PnlRight04.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.GridFileSelected)).BeginInit();
            this.PnlLeft04.ClientArea.SuspendLayout();
            this.PnlLeft04.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.GridSystemSelected)).BeginInit();
            this.PnlRight03.ClientArea.SuspendLayout();
            this.PnlRight03.SuspendLayout();
            this.PnlLeft03.ClientArea.SuspendLayout();
            this.PnlLeft03.SuspendLayout();
            this.PnlRight02.ClientArea.SuspendLayout();
            this.PnlRight02.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.GridFileList)).BeginInit();
            this.PnlLeft02.ClientArea.SuspendLayout();
            this.PnlLeft02.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.GridSystemList)).BeginInit();
            this.PnlLeft01.ClientArea.SuspendLayout();
            this.PnlLeft01.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.RdoGridFilterSelected)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RdoGroupSelected)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RdoGridFilterNotSelected)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RdoGridFilterReconcile)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RdoGroupReconcile)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RdoGridFilterOpen)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RdoGridFilterAll)).BeginInit();
            this.PnlRight01.ClientArea.SuspendLayout();
            this.PnlRight01.SuspendLayout();
            this.ultraPanel8.ClientArea.SuspendLayout();
            this.ultraPanel8.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).BeginInit();
            this.ultraGroupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.TbxTotalSelectedSum)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TbxFileSelectedSum)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TbxSystemSelectedSum)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).BeginInit();
            this.ultraPanel6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.CbxCheckText)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CbxCheckDate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CbxChangeSign)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            this.ultraPanel5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.TbxDaySpan)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).BeginInit();
            this.ultraPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dtpToDate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtpFromDate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CbBankAcounts)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.ultraPanel1.SuspendLayout();
            this.ultraPanel4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox9)).BeginInit();
            this.ultraPanel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CbImpoertProfile)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbFileName)).BeginInit();
            this.ultraTabPageControl2.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.ultraPanel18.ClientArea.SuspendLayout();
            this.ultraPanel18.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.GridJournal)).BeginInit();
            this.ultraPanel19.ClientArea.SuspendLayout();
            this.ultraPanel19.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox2)).BeginInit();
            this.ultraGroupBox2.SuspendLayout();
            this.ultraPanel13.SuspendLayout();
            this.ultraPanel14.SuspendLayout();
            this.ultraPanel12.SuspendLayout();
            this.ultraPanel9.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CbJournal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CbJournalForcedZeroVat)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CbJournalAccount)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CbxJournalChangeSign)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox11)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox12)).BeginInit();
            this.BankReconciliation_Fill_Panel.ClientArea.SuspendLayout();
            this.BankReconciliation_Fill_Panel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.TcGrids)).BeginInit();
            this.TcGrids.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DesktopAlert_header)).BeginInit();
            this.SuspendLayout();
            // 
            // ultraTabPageControl1
            // 
            this.ultraTabPageControl1.Controls.Add(this.TableLayoutPanel);
            this.ultraTabPageControl1.Controls.Add(this.ultraPanel8);
            this.ultraTabPageControl1.Location = new System.Drawing.Point(0, 0);
            this.ultraTabPageControl1.Name = "ultraTabPageControl1";
            this.ultraTabPageControl1.Size = new System.Drawing.Size(1764, 687);
            // 
            // TableLayoutPanel
            // 
            this.TableLayoutPanel.ColumnCount = 2;
            this.TableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.TableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.TableLayoutPanel.Controls.Add(this.PnlRight04, 1, 3);
            this.TableLayoutPanel.Controls.Add(this.PnlLeft04, 0, 3);
            this.TableLayoutPanel.Controls.Add(this.PnlRight03, 1, 2);
            this.TableLayoutPanel.Controls.Add(this.PnlLeft03, 0, 2);
            this.TableLayoutPanel.Controls.Add(this.PnlRight02, 1, 1);
            this.TableLayoutPanel.Controls.Add(this.PnlLeft02, 0, 1);
            this.TableLayoutPanel.Controls.Add(this.PnlLeft01, 0, 0);
            this.TableLayoutPanel.Controls.Add(this.PnlRight01, 1, 0);
            this.TableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TableLayoutPanel.Location = new System.Drawing.Point(0, 170);
            this.TableLayoutPanel.Name = "TableLayoutPanel";
            this.TableLayoutPanel.RowCount = 4;
            this.TableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.TableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.TableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.TableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 150F));
            this.TableLayoutPanel.Size = new System.Drawing.Size(1764, 517);
            this.TableLayoutPanel.TabIndex = 645;
            // 
            // PnlRight04
            // 
            // 
            // PnlRight04.ClientArea
            // 
            this.PnlRight04.ClientArea.Controls.Add(this.GridFileSelected);
            this.PnlRight04.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PnlRight04.Location = new System.Drawing.Point(885, 370);
            this.PnlRight04.Name = "PnlRight04";
            this.PnlRight04.Size = new System.Drawing.Size(876, 144);
            this.PnlRight04.TabIndex = 651;
            // 
            // GridFileSelected
            // 
            this.GridFileSelected.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
            this.GridFileSelected.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.GridFileSelected.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            this.GridFileSelected.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.GridFileSelected.DisplayLayout.GroupByBox.Hidden = true;
            this.GridFileSelected.DisplayLayout.MaxColScrollRegions = 1;
            this.GridFileSelected.DisplayLayout.MaxRowScrollRegions = 1;
            this.GridFileSelected.DisplayLayout.Override.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.True;
            this.GridFileSelected.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.GridFileSelected.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.GridFileSelected.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.GridFileSelected.DisplayLayout.Override.CellPadding = 0;
            this.GridFileSelected.DisplayLayout.Override.FilterClearButtonLocation = Infragistics.Win.UltraWinGrid.FilterClearButtonLocation.RowAndCell;
            this.GridFileSelected.DisplayLayout.Override.FilterEvaluationTrigger = Infragistics.Win.UltraWinGrid.FilterEvaluationTrigger.OnCellValueChange;
            this.GridFileSelected.DisplayLayout.Override.FilterUIType = Infragistics.Win.UltraWinGrid.FilterUIType.FilterRow;
            this.GridFileSelected.DisplayLayout.Override.FixedRowSortOrder = Infragistics.Win.UltraWinGrid.FixedRowSortOrder.Sorted;
            this.GridFileSelected.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.GridFileSelected.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            this.GridFileSelected.DisplayLayout.Override.RowFilterMode = Infragistics.Win.UltraWinGrid.RowFilterMode.AllRowsInBand;
            this.GridFileSelected.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
            this.GridFileSelected.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
            this.GridFileSelected.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.GridFileSelected.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.GridFileSelected.DisplayLayout.UseFixedHeaders = true;
            this.GridFileSelected.DisplayLayout.ViewStyle = Infragistics.Win.UltraWinGrid.ViewStyle.SingleBand;
            this.GridFileSelected.Dock = System.Windows.Forms.DockStyle.Fill;
            this.GridFileSelected.Location = new System.Drawing.Point(0, 0);
            this.GridFileSelected.Name = "GridFileSelected";
            this.GridFileSelected.Size = new System.Drawing.Size(876, 144);
            this.GridFileSelected.TabIndex = 647;
            this.GridFileSelected.Text = "ultraGrid2";
            this.GridFileSelected.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.GridFileSelected_InitializeLayout);
            // 
            // PnlLeft04
            // 
            // 
            // PnlLeft04.ClientArea
            // 
            this.PnlLeft04.ClientArea.Controls.Add(this.GridSystemSelected);
            this.PnlLeft04.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PnlLeft04.Location = new System.Drawing.Point(3, 370);
            this.PnlLeft04.Name = "PnlLeft04";
            this.PnlLeft04.Size = new System.Drawing.Size(876, 144);
            this.PnlLeft04.TabIndex = 650;
            // 
            // GridSystemSelected
            // 
            this.GridSystemSelected.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
            this.GridSystemSelected.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.GridSystemSelected.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            this.GridSystemSelected.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.GridSystemSelected.DisplayLayout.GroupByBox.Hidden = true;
            this.GridSystemSelected.DisplayLayout.MaxColScrollRegions = 1;
            this.GridSystemSelected.DisplayLayout.MaxRowScrollRegions = 1;
            this.GridSystemSelected.DisplayLayout.Override.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.True;
            this.GridSystemSelected.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.GridSystemSelected.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.GridSystemSelected.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.GridSystemSelected.DisplayLayout.Override.CellPadding = 0;
            this.GridSystemSelected.DisplayLayout.Override.FilterClearButtonLocation = Infragistics.Win.UltraWinGrid.FilterClearButtonLocation.RowAndCell;
            this.GridSystemSelected.DisplayLayout.Override.FilterEvaluationTrigger = Infragistics.Win.UltraWinGrid.FilterEvaluationTrigger.OnCellValueChange;
            this.GridSystemSelected.DisplayLayout.Override.FilterUIType = Infragistics.Win.UltraWinGrid.FilterUIType.FilterRow;
            this.GridSystemSelected.DisplayLayout.Override.FixedRowSortOrder = Infragistics.Win.UltraWinGrid.FixedRowSortOrder.Sorted;
            this.GridSystemSelected.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.GridSystemSelected.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            this.GridSystemSelected.DisplayLayout.Override.RowFilterMode = Infragistics.Win.UltraWinGrid.RowFilterMode.AllRowsInBand;
            this.GridSystemSelected.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
            this.GridSystemSelected.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
            this.GridSystemSelected.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.GridSystemSelected.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.GridSystemSelected.DisplayLayout.UseFixedHeaders = true;
            this.GridSystemSelected.DisplayLayout.ViewStyle = Infragistics.Win.UltraWinGrid.ViewStyle.SingleBand;
            this.GridSystemSelected.Dock = System.Windows.Forms.DockStyle.Fill;
            this.GridSystemSelected.Location = new System.Drawing.Point(0, 0);
            this.GridSystemSelected.Name = "GridSystemSelected";
            this.GridSystemSelected.Size = new System.Drawing.Size(876, 144);
            this.GridSystemSelected.TabIndex = 646;
            this.GridSystemSelected.Text = "ultraGrid2";
            this.GridSystemSelected.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.GridSystemSelected_InitializeLayout);
            // 
            // PnlRight03
            // 
            // 
            // PnlRight03.ClientArea
            // 
            this.PnlRight03.ClientArea.Controls.Add(this.ultraLabel5);
            this.PnlRight03.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PnlRight03.Location = new System.Drawing.Point(885, 340);
            this.PnlRight03.Name = "PnlRight03";
            this.PnlRight03.Size = new System.Drawing.Size(876, 24);
            this.PnlRight03.TabIndex = 649;
            // 
            // ultraLabel5
            // 
            appearance1.TextVAlignAsString = "Middle";
            this.ultraLabel5.Appearance = appearance1;
            this.ultraLabel5.AutoSize = true;
            this.ultraLabel5.Dock = System.Windows.Forms.DockStyle.Left;
            this.ultraLabel5.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ultraLabel5.Location = new System.Drawing.Point(0, 0);
            this.ultraLabel5.Name = "ultraLabel5";
            this.ultraLabel5.Size = new System.Drawing.Size(125, 24);
            this.ultraLabel5.TabIndex = 2;
            this.ultraLabel5.Text = "Valgte Bank poster";
            // 
            // PnlLeft03
            // 
            // 
            // PnlLeft03.ClientArea
            // 
            this.PnlLeft03.ClientArea.Controls.Add(this.ultraLabel4);
            this.PnlLeft03.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PnlLeft03.Location = new System.Drawing.Point(3, 340);
            this.PnlLeft03.Name = "PnlLeft03";
            this.PnlLeft03.Size = new System.Drawing.Size(876, 24);
            this.PnlLeft03.TabIndex = 648;
            // 
            // ultraLabel4
            // 
            appearance2.TextVAlignAsString = "Middle";
            this.ultraLabel4.Appearance = appearance2;
            this.ultraLabel4.AutoSize = true;
            this.ultraLabel4.Dock = System.Windows.Forms.DockStyle.Left;
            this.ultraLabel4.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ultraLabel4.Location = new System.Drawing.Point(0, 0);
            this.ultraLabel4.Name = "ultraLabel4";
            this.ultraLabel4.Size = new System.Drawing.Size(89, 24);
            this.ultraLabel4.TabIndex = 1;
            this.ultraLabel4.Text = "Valgte poster";
            // 
            // PnlRight02
            // 
            // 
            // PnlRight02.ClientArea
            // 
            this.PnlRight02.ClientArea.Controls.Add(this.GridFileList);
            this.PnlRight02.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PnlRight02.Location = new System.Drawing.Point(885, 33);
            this.PnlRight02.Name = "PnlRight02";
            this.PnlRight02.Size = new System.Drawing.Size(876, 301);
            this.PnlRight02.TabIndex = 647;
            // 
            // GridFileList
            // 
            this.GridFileList.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
            this.GridFileList.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.GridFileList.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            this.GridFileList.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.GridFileList.DisplayLayout.GroupByBox.Hidden = true;
            this.GridFileList.DisplayLayout.MaxColScrollRegions = 1;
            this.GridFileList.DisplayLayout.MaxRowScrollRegions = 1;
            this.GridFileList.DisplayLayout.Override.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.True;
            this.GridFileList.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.GridFileList.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.GridFileList.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.GridFileList.DisplayLayout.Override.CellPadding = 0;
            this.GridFileList.DisplayLayout.Override.FilterClearButtonLocation = Infragistics.Win.UltraWinGrid.FilterClearButtonLocation.RowAndCell;
            this.GridFileList.DisplayLayout.Override.FilterEvaluationTrigger = Infragistics.Win.UltraWinGrid.FilterEvaluationTrigger.OnCellValueChange;
            this.GridFileList.DisplayLayout.Override.FilterUIType = Infragistics.Win.UltraWinGrid.FilterUIType.FilterRow;
            this.GridFileList.DisplayLayout.Override.FixedRowSortOrder = Infragistics.Win.UltraWinGrid.FixedRowSortOrder.Sorted;
            this.GridFileList.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.GridFileList.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            this.GridFileList.DisplayLayout.Override.RowFilterMode = Infragistics.Win.UltraWinGrid.RowFilterMode.AllRowsInBand;
            this.GridFileList.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
            this.GridFileList.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
            this.GridFileList.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.GridFileList.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.GridFileList.DisplayLayout.UseFixedHeaders = true;
            this.GridFileList.DisplayLayout.ViewStyle = Infragistics.Win.UltraWinGrid.ViewStyle.SingleBand;
            this.GridFileList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.GridFileList.Location = new System.Drawing.Point(0, 0);
            this.GridFileList.Name = "GridFileList";
            this.GridFileList.Size = new System.Drawing.Size(876, 301);
            this.GridFileList.TabIndex = 644;
            this.GridFileList.Text = "ultraGrid2";
            this.GridFileList.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.GridFileList_InitializeLayout);
            this.GridFileList.InitializeRow += new Infragistics.Win.UltraWinGrid.InitializeRowEventHandler(this.GridFileList_InitializeRow);
            this.GridFileList.ClickCell += new Infragistics.Win.UltraWinGrid.ClickCellEventHandler(this.GridFileList_ClickCell);
            this.GridFileList.BeforeColumnChooserDisplayed += new Infragistics.Win.UltraWinGrid.BeforeColumnChooserDisplayedEventHandler(this.GridFileList_BeforeColumnChooserDisplayed);
            // 
            // PnlLeft02
            // 
            // 
            // PnlLeft02.ClientArea
            // 
            this.PnlLeft02.ClientArea.Controls.Add(this.GridSystemList);
            this.PnlLeft02.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PnlLeft02.Location = new System.Drawing.Point(3, 33);
            this.PnlLeft02.Name = "PnlLeft02";
            this.PnlLeft02.Size = new System.Drawing.Size(876, 301);
            this.PnlLeft02.TabIndex = 646;
            // 
            // GridSystemList
            // 
            this.GridSystemList.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
            this.GridSystemList.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.GridSystemList.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            this.GridSystemList.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.GridSystemList.DisplayLayout.GroupByBox.Hidden = true;
            this.GridSystemList.DisplayLayout.MaxColScrollRegions = 1;
            this.GridSystemList.DisplayLayout.MaxRowScrollRegions = 1;
            this.GridSystemList.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.GridSystemList.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.GridSystemList.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.GridSystemList.DisplayLayout.Override.CellPadding = 0;
            this.GridSystemList.DisplayLayout.Override.FilterClearButtonLocation = Infragistics.Win.UltraWinGrid.FilterClearButtonLocation.RowAndCell;
            this.GridSystemList.DisplayLayout.Override.FilterEvaluationTrigger = Infragistics.Win.UltraWinGrid.FilterEvaluationTrigger.OnCellValueChange;
            this.GridSystemList.DisplayLayout.Override.FilterUIType = Infragistics.Win.UltraWinGrid.FilterUIType.FilterRow;
            this.GridSystemList.DisplayLayout.Override.FixedRowSortOrder = Infragistics.Win.UltraWinGrid.FixedRowSortOrder.Sorted;
            this.GridSystemList.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.GridSystemList.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            this.GridSystemList.DisplayLayout.Override.RowFilterMode = Infragistics.Win.UltraWinGrid.RowFilterMode.AllRowsInBand;
            this.GridSystemList.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
            this.GridSystemList.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
            this.GridSystemList.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.GridSystemList.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.GridSystemList.DisplayLayout.UseFixedHeaders = true;
            this.GridSystemList.DisplayLayout.ViewStyle = Infragistics.Win.UltraWinGrid.ViewStyle.SingleBand;
            this.GridSystemList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.GridSystemList.Location = new System.Drawing.Point(0, 0);
            this.GridSystemList.Name = "GridSystemList";
            this.GridSystemList.Size = new System.Drawing.Size(876, 301);
            this.GridSystemList.TabIndex = 645;
            this.GridSystemList.Text = "ultraGrid2";
            this.GridSystemList.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.GridSystemList_InitializeLayout);
            this.GridSystemList.InitializeRow += new Infragistics.Win.UltraWinGrid.InitializeRowEventHandler(this.GridSystemList_InitializeRow);
            this.GridSystemList.ClickCell += new Infragistics.Win.UltraWinGrid.ClickCellEventHandler(this.GridSystemList_ClickCell);
            this.GridSystemList.BeforeColumnChooserDisplayed += new Infragistics.Win.UltraWinGrid.BeforeColumnChooserDisplayedEventHandler(this.GridSystemList_BeforeColumnChooserDisplayed);
            // 
            // PnlLeft01
            // 
            // 
            // PnlLeft01.ClientArea
            // 
            this.PnlLeft01.ClientArea.Controls.Add(this.RdoGridFilterSelected);
            this.PnlLeft01.ClientArea.Controls.Add(this.RdoGridFilterNotSelected);
            this.PnlLeft01.ClientArea.Controls.Add(this.RdoGridFilterReconcile);
            this.PnlLeft01.ClientArea.Controls.Add(this.RdoGridFilterOpen);
            this.PnlLeft01.ClientArea.Controls.Add(this.RdoGridFilterAll);
            this.PnlLeft01.ClientArea.Controls.Add(this.ultraLabel2);
            this.PnlLeft01.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PnlLeft01.Location = new System.Drawing.Point(3, 3);
            this.PnlLeft01.Name = "PnlLeft01";
            this.PnlLeft01.Size = new System.Drawing.Size(876, 24);
            this.PnlLeft01.TabIndex = 0;
            // 
            // RdoGridFilterSelected
            // 
            this.RdoGridFilterSelected.AutoSize = true;
            this.RdoGridFilterSelected.GroupManager = this.RdoGroupSelected;
            this.RdoGridFilterSelected.Location = new System.Drawing.Point(347, 4);
            this.RdoGridFilterSelected.Name = "RdoGridFilterSelected";
            this.RdoGridFilterSelected.Size = new System.Drawing.Size(47, 17);
            this.RdoGridFilterSelected.TabIndex = 5;
            this.RdoGridFilterSelected.TabStop = false;
            this.RdoGridFilterSelected.Text = "Valgt";
            this.RdoGridFilterSelected.MouseDown += new System.Windows.Forms.MouseEventHandler(this.RdoGridFilterSelected_MouseDown);
            // 
            // RdoGridFilterNotSelected
            // 
            this.RdoGridFilterNotSelected.AutoSize = true;
            this.RdoGridFilterNotSelected.GroupManager = this.RdoGroupSelected;
            this.RdoGridFilterNotSelected.Location = new System.Drawing.Point(410, 4);
            this.RdoGridFilterNotSelected.Name = "RdoGridFilterNotSelected";
            this.RdoGridFilterNotSelected.Size = new System.Drawing.Size(69, 17);
            this.RdoGridFilterNotSelected.TabIndex = 4;
            this.RdoGridFilterNotSelected.TabStop = false;
            this.RdoGridFilterNotSelected.Text = "Ikke valgt";
            this.RdoGridFilterNotSelected.MouseDown += new System.Windows.Forms.MouseEventHandler(this.RdoGridFilterNotSelected_MouseDown);
            // 
            // RdoGridFilterReconcile
            // 
            this.RdoGridFilterReconcile.AutoSize = true;
            this.RdoGridFilterReconcile.GroupManager = this.RdoGroupReconcile;
            this.RdoGridFilterReconcile.Location = new System.Drawing.Point(271, 4);
            this.RdoGridFilterReconcile.Name = "RdoGridFilterReconcile";
            this.RdoGridFilterReconcile.Size = new System.Drawing.Size(60, 17);
            this.RdoGridFilterReconcile.TabIndex = 3;
            this.RdoGridFilterReconcile.TabStop = false;
            this.RdoGridFilterReconcile.Text = "Afstemt";
            this.RdoGridFilterReconcile.MouseDown += new System.Windows.Forms.MouseEventHandler(this.RdoGridFilterReconcile_MouseDown);
            // 
            // RdoGridFilterOpen
            // 
            this.RdoGridFilterOpen.AutoSize = true;
            this.RdoGridFilterOpen.GroupManager = this.RdoGroupReconcile;
            this.RdoGridFilterOpen.Location = new System.Drawing.Point(173, 4);
            this.RdoGridFilterOpen.Name = "RdoGridFilterOpen";
            this.RdoGridFilterOpen.Size = new System.Drawing.Size(82, 17);
            this.RdoGridFilterOpen.TabIndex = 2;
            this.RdoGridFilterOpen.TabStop = false;
            this.RdoGridFilterOpen.Text = "Ikke afstemt";
            this.RdoGridFilterOpen.MouseDown += new System.Windows.Forms.MouseEventHandler(this.RdoGridFilterOpen_MouseDown);
            // 
            // RdoGridFilterAll
            // 
            this.RdoGridFilterAll.AutoSize = true;
            this.RdoGridFilterAll.Checked = true;
            this.RdoGridFilterAll.Location = new System.Drawing.Point(117, 4);
            this.RdoGridFilterAll.Name = "RdoGridFilterAll";
            this.RdoGridFilterAll.Size = new System.Drawing.Size(40, 17);
            this.RdoGridFilterAll.TabIndex = 1;
            this.RdoGridFilterAll.Text = "Alle";
            this.RdoGridFilterAll.MouseDown += new System.Windows.Forms.MouseEventHandler(this.RdoGridFilterAll_MouseDown);
            // 
            // ultraLabel2
            // 
            appearance3.TextVAlignAsString = "Middle";
            this.ultraLabel2.Appearance = appearance3;
            this.ultraLabel2.AutoSize = true;
            this.ultraLabel2.Dock = System.Windows.Forms.DockStyle.Left;
            this.ultraLabel2.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ultraLabel2.Location = new System.Drawing.Point(0, 0);
            this.ultraLabel2.Name = "ultraLabel2";
            this.ultraLabel2.Size = new System.Drawing.Size(103, 24);
            this.ultraLabel2.TabIndex = 0;
            this.ultraLabel2.Text = "Bogførte poster";
            // 
            // PnlRight01
            // 
            // 
            // PnlRight01.ClientArea
            // 
            this.PnlRight01.ClientArea.Controls.Add(this.ultraLabel3);
            this.PnlRight01.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PnlRight01.Location = new System.Drawing.Point(885, 3);
            this.PnlRight01.Name = "PnlRight01";
            this.PnlRight01.Size = new System.Drawing.Size(876, 24);
            this.PnlRight01.TabIndex = 1;
            // 
            // ultraLabel3
            // 
            appearance4.TextVAlignAsString = "Middle";
            this.ultraLabel3.Appearance = appearance4;
            this.ultraLabel3.AutoSize = true;
            this.ultraLabel3.Dock = System.Windows.Forms.DockStyle.Left;
            this.ultraLabel3.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ultraLabel3.Location = new System.Drawing.Point(0, 0);
            this.ultraLabel3.Name = "ultraLabel3";
            this.ultraLabel3.Size = new System.Drawing.Size(81, 24);
            this.ultraLabel3.TabIndex = 1;
            this.ultraLabel3.Text = "Bank poster";
            // 
            // ultraPanel8
            // 
            this.ultraPanel8.AutoScroll = true;
            // 
            // ultraPanel8.ClientArea
            // 
            this.ultraPanel8.ClientArea.Controls.Add(this.ultraGroupBox1);
            this.ultraPanel8.Dock = System.Windows.Forms.DockStyle.Top;
            this.ultraPanel8.Location = new System.Drawing.Point(0, 0);
            this.ultraPanel8.Name = "ultraPanel8";
            this.ultraPanel8.Size = new System.Drawing.Size(1764, 170);
            this.ultraPanel8.TabIndex = 646;
            // 
            // ultraGroupBox1
            // 
            this.ultraGroupBox1.Controls.Add(this.BtnOpenInPeriod);
            this.ultraGroupBox1.Controls.Add(this.ultraLabel6);
            this.ultraGroupBox1.Controls.Add(this.TbxTotalSelectedSum);
            this.ultraGroupBox1.Controls.Add(this.label9);
            this.ultraGroupBox1.Controls.Add(this.TbxFileSelectedSum);
            this.ultraGroupBox1.Controls.Add(this.label8);
            this.ultraGroupBox1.Controls.Add(this.TbxSystemSelectedSum);
            this.ultraGroupBox1.Controls.Add(this.label37);
            this.ultraGroupBox1.Controls.Add(this.BtnReconcile);
            this.ultraGroupBox1.Controls.Add(this.pictureBox3);
            this.ultraGroupBox1.Controls.Add(this.ultraPanel6);
            this.ultraGroupBox1.Controls.Add(this.BtnGoToLedger);
            this.ultraGroupBox1.Controls.Add(this.label7);
            this.ultraGroupBox1.Controls.Add(this.CbxCheckText);
            this.ultraGroupBox1.Controls.Add(this.CbxCheckDate);
            this.ultraGroupBox1.Controls.Add(this.CbxChangeSign);
            this.ultraGroupBox1.Controls.Add(this.pictureBox2);
            this.ultraGroupBox1.Controls.Add(this.ultraPanel5);
            this.ultraGroupBox1.Controls.Add(this.TbxDaySpan);
            this.ultraGroupBox1.Controls.Add(this.label6);
            this.ultraGroupBox1.Controls.Add(this.BtnAutoReconcile);
            this.ultraGroupBox1.Controls.Add(this.pictureBox4);
            this.ultraGroupBox1.Controls.Add(this.ultraPanel2);
            this.ultraGroupBox1.Controls.Add(this.BtnCalendar);
            this.ultraGroupBox1.Controls.Add(this.label3);
            this.ultraGroupBox1.Controls.Add(this.dtpToDate);
            this.ultraGroupBox1.Controls.Add(this.dtpFromDate);
            this.ultraGroupBox1.Controls.Add(this.BtnLoadData);
            this.ultraGroupBox1.Controls.Add(this.BtnLocateFile);
            this.ultraGroupBox1.Controls.Add(this.BtnSaveSettings);
            this.ultraGroupBox1.Controls.Add(this.CbBankAcounts);
            this.ultraGroupBox1.Controls.Add(this.label1);
            this.ultraGroupBox1.Controls.Add(this.pictureBox1);
            this.ultraGroupBox1.Controls.Add(this.ultraPanel1);
            this.ultraGroupBox1.Controls.Add(this.BtnShowFile);
            this.ultraGroupBox1.Controls.Add(this.ultraPanel4);
            this.ultraGroupBox1.Controls.Add(this.pictureBox9);
            this.ultraGroupBox1.Controls.Add(this.ultraPanel3);
            this.ultraGroupBox1.Controls.Add(this.pictureBox6);
            this.ultraGroupBox1.Controls.Add(this.CbImpoertProfile);
            this.ultraGroupBox1.Controls.Add(this.ultraLabel1);
            this.ultraGroupBox1.Controls.Add(this.tbFileName);
            this.ultraGroupBox1.Controls.Add(this.label2);
            this.ultraGroupBox1.Dock = System.Windows.Forms.DockStyle.Left;
            this.ultraGroupBox1.Location = new System.Drawing.Point(0, 0);
            this.ultraGroupBox1.Name = "ultraGroupBox1";
            this.ultraGroupBox1.Size = new System.Drawing.Size(1496, 170);
            this.ultraGroupBox1.TabIndex = 559;
            this.ultraGroupBox1.Text = "Bankafstemning";
            // 
            // BtnOpenInPeriod
            // 
            appearance5.StyleResourceName = "btn_grey";
            this.BtnOpenInPeriod.Appearance = appearance5;
            this.BtnOpenInPeriod.Enabled = false;
            this.BtnOpenInPeriod.Location = new System.Drawing.Point(409, 128);
            this.BtnOpenInPeriod.Name = "BtnOpenInPeriod";
            this.BtnOpenInPeriod.Padding = new System.Drawing.Size(3, 0);
            this.BtnOpenInPeriod.ShowOutline = false;
            this.BtnOpenInPeriod.Size = new System.Drawing.Size(274, 25);
            this.BtnOpenInPeriod.TabIndex = 1056;
            this.BtnOpenInPeriod.Text = "Ophæve afstemte poster i valgte periode";
            this.BtnOpenInPeriod.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.BtnOpenInPeriod.Click += new System.EventHandler(this.BtnOpenInPeriod_Click);
            // 
            // ultraLabel6
            // 
            this.ultraLabel6.AutoSize = true;
            this.ultraLabel6.Location = new System.Drawing.Point(34, 39);
            this.ultraLabel6.Name = "ultraLabel6";
            this.ultraLabel6.Size = new System.Drawing.Size(64, 14);
            this.ultraLabel6.TabIndex = 1055;
            this.ultraLabel6.Text = "Import profil";
            // 
            // TbxTotalSelectedSum
            // 
            appearance6.TextHAlignAsString = "Right";
            this.TbxTotalSelectedSum.Appearance = appearance6;
            this.TbxTotalSelectedSum.BorderStyle = Infragistics.Win.UIElementBorderStyle.InsetSoft;
            this.TbxTotalSelectedSum.Location = new System.Drawing.Point(1228, 86);
            this.TbxTotalSelectedSum.Name = "TbxTotalSelectedSum";
            this.TbxTotalSelectedSum.ReadOnly = true;
            this.TbxTotalSelectedSum.Size = new System.Drawing.Size(85, 19);
            this.TbxTotalSelectedSum.TabIndex = 1054;
            this.TbxTotalSelectedSum.TabStop = false;
            this.TbxTotalSelectedSum.Text = "0.00";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label9.Location = new System.Drawing.Point(1178, 89);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(28, 13);
            this.label9.TabIndex = 1053;
            this.label9.Text = "Sum";
            // 
            // TbxFileSelectedSum
            // 
            appearance7.TextHAlignAsString = "Right";
            this.TbxFileSelectedSum.Appearance = appearance7;
            this.TbxFileSelectedSum.Location = new System.Drawing.Point(1228, 59);
            this.TbxFileSelectedSum.Name = "TbxFileSelectedSum";
            this.TbxFileSelectedSum.ReadOnly = true;
            this.TbxFileSelectedSum.Size = new System.Drawing.Size(85, 21);
            this.TbxFileSelectedSum.TabIndex = 1052;
            this.TbxFileSelectedSum.TabStop = false;
            this.TbxFileSelectedSum.Text = "0.00";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label8.Location = new System.Drawing.Point(1178, 62);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(32, 13);
            this.label8.TabIndex = 1051;
            this.label8.Text = "Bank";
            // 
            // TbxSystemSelectedSum
            // 
            appearance8.TextHAlignAsString = "Right";
            this.TbxSystemSelectedSum.Appearance = appearance8;
            this.TbxSystemSelectedSum.BorderStyle = Infragistics.Win.UIElementBorderStyle.InsetSoft;
            this.TbxSystemSelectedSum.Location = new System.Drawing.Point(1228, 34);
            this.TbxSystemSelectedSum.Name = "TbxSystemSelectedSum";
            this.TbxSystemSelectedSum.ReadOnly = true;
            this.TbxSystemSelectedSum.Size = new System.Drawing.Size(85, 19);
            this.TbxSystemSelectedSum.TabIndex = 1050;
            this.TbxSystemSelectedSum.TabStop = false;
            this.TbxSystemSelectedSum.Text = "0.00";
            // 
            // label37
            // 
            this.label37.AutoSize = true;
            this.label37.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label37.Location = new System.Drawing.Point(1178, 37);
            this.label37.Name = "label37";
            this.label37.Size = new System.Drawing.Size(37, 13);
            this.label37.TabIndex = 1049;
            this.label37.Text = "Poster";
            // 
            // BtnReconcile
            // 
            appearance9.StyleResourceName = "btn_green_120_40";
            this.BtnReconcile.Appearance = appearance9;
            this.BtnReconcile.Enabled = false;
            this.BtnReconcile.Location = new System.Drawing.Point(1189, 113);
            this.BtnReconcile.Name = "BtnReconcile";
            this.BtnReconcile.Padding = new System.Drawing.Size(3, 0);
            this.BtnReconcile.ShowOutline = false;
            this.BtnReconcile.Size = new System.Drawing.Size(120, 40);
            this.BtnReconcile.TabIndex = 1048;
            this.BtnReconcile.Text = "Afstem";
            this.BtnReconcile.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.BtnReconcile.Click += new System.EventHandler(this.BtnReconcile_Click);
            // 
            // pictureBox3
            // 
            this.pictureBox3.Image = global::Landaro.Shared_forms.Properties.Resources.Orange_20x20_6;
            this.pictureBox3.Location = new System.Drawing.Point(1330, 25);
            this.pictureBox3.Name = "pictureBox3";
            this.pictureBox3.Size = new System.Drawing.Size(20, 20);
            this.pictureBox3.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox3.TabIndex = 1046;
            this.pictureBox3.TabStop = false;
            // 
            // ultraPanel6
            // 
            appearance10.StyleResourceName = "DefaultLineSeparator";
            this.ultraPanel6.Appearance = appearance10;
            this.ultraPanel6.Location = new System.Drawing.Point(1330, 49);
            this.ultraPanel6.Name = "ultraPanel6";
            this.ultraPanel6.Size = new System.Drawing.Size(2, 105);
            this.ultraPanel6.TabIndex = 1047;
            // 
            // BtnGoToLedger
            // 
            appearance11.StyleResourceName = "btn_blue_120_40";
            this.BtnGoToLedger.Appearance = appearance11;
            this.BtnGoToLedger.Enabled = false;
            this.BtnGoToLedger.Location = new System.Drawing.Point(1358, 113);
            this.BtnGoToLedger.Name = "BtnGoToLedger";
            this.BtnGoToLedger.Padding = new System.Drawing.Size(3, 0);
            this.BtnGoToLedger.ShowOutline = false;
            this.BtnGoToLedger.Size = new System.Drawing.Size(120, 40);
            this.BtnGoToLedger.TabIndex = 1045;
            this.BtnGoToLedger.Text = "Opret kladde";
            this.BtnGoToLedger.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.BtnGoToLedger.Click += new System.EventHandler(this.BtnShowLedger_Click);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(964, 40);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(28, 13);
            this.label7.TabIndex = 1044;
            this.label7.Text = "Tjek";
            // 
            // CbxCheckText
            // 
            this.CbxCheckText.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.CbxCheckText.Location = new System.Drawing.Point(1081, 37);
            this.CbxCheckText.Name = "CbxCheckText";
            this.CbxCheckText.Size = new System.Drawing.Size(49, 20);
            this.CbxCheckText.TabIndex = 1042;
            this.CbxCheckText.Text = "Tekst";
            // 
            // CbxCheckDate
            // 
            this.CbxCheckDate.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.CbxCheckDate.Location = new System.Drawing.Point(1023, 37);
            this.CbxCheckDate.Name = "CbxCheckDate";
            this.CbxCheckDate.Size = new System.Drawing.Size(49, 20);
            this.CbxCheckDate.TabIndex = 1041;
            this.CbxCheckDate.Text = "Dato";
            this.CbxCheckDate.CheckedChanged += new System.EventHandler(this.CbxCheckDate_CheckedChanged);
            // 
            // CbxChangeSign
            // 
            this.CbxChangeSign.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.CbxChangeSign.Location = new System.Drawing.Point(406, 89);
            this.CbxChangeSign.Name = "CbxChangeSign";
            this.CbxChangeSign.Size = new System.Drawing.Size(340, 20);
            this.CbxChangeSign.TabIndex = 1040;
            this.CbxChangeSign.Text = "Beløb fra banken har modsat fortegn";
            this.CbxChangeSign.Visible = false;
            this.CbxChangeSign.CheckedChanged += new System.EventHandler(this.CbxChangeSign_CheckedChanged);
            // 
            // pictureBox2
            // 
            this.pictureBox2.Image = global::Landaro.Shared_forms.Properties.Resources.Orange_20x20_5;
            this.pictureBox2.Location = new System.Drawing.Point(1157, 25);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(20, 20);
            this.pictureBox2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox2.TabIndex = 1038;
            this.pictureBox2.TabStop = false;
            // 
            // ultraPanel5
            // 
            appearance12.StyleResourceName = "DefaultLineSeparator";
            this.ultraPanel5.Appearance = appearance12;
            this.ultraPanel5.Location = new System.Drawing.Point(1157, 49);
            this.ultraPanel5.Name = "ultraPanel5";
            this.ultraPanel5.Size = new System.Drawing.Size(2, 105);
            this.ultraPanel5.TabIndex = 1039;
            // 
            // TbxDaySpan
            // 
            appearance13.BackColor = System.Drawing.Color.White;
            this.TbxDaySpan.Appearance = appearance13;
            this.TbxDaySpan.BackColor = System.Drawing.Color.White;
            this.TbxDaySpan.Location = new System.Drawing.Point(1023, 63);
            this.TbxDaySpan.MaskInput = "nnnnnnnnn";
            this.TbxDaySpan.MaxValue = 10;
            this.TbxDaySpan.MinValue = 0;
            this.TbxDaySpan.Name = "TbxDaySpan";
            this.TbxDaySpan.NullText = "0";
            this.TbxDaySpan.PromptChar = ' ';
            this.TbxDaySpan.ReadOnly = true;
            this.TbxDaySpan.Size = new System.Drawing.Size(77, 21);
            this.TbxDaySpan.SpinButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.Always;
            this.TbxDaySpan.TabIndex = 1037;
            this.TbxDaySpan.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextSection;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(964, 67);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(50, 13);
            this.label6.TabIndex = 704;
            this.label6.Text = "Dage +/-";
            // 
            // BtnAutoReconcile
            // 
            appearance14.StyleResourceName = "btn_blue_120_40";
            this.BtnAutoReconcile.Appearance = appearance14;
            this.BtnAutoReconcile.Enabled = false;
            this.BtnAutoReconcile.Location = new System.Drawing.Point(1010, 113);
            this.BtnAutoReconcile.Name = "BtnAutoReconcile";
            this.BtnAutoReconcile.Padding = new System.Drawing.Size(3, 0);
            this.BtnAutoReconcile.ShowOutline = false;
            this.BtnAutoReconcile.Size = new System.Drawing.Size(120, 40);
            this.BtnAutoReconcile.TabIndex = 703;
            this.BtnAutoReconcile.Text = "Afstem automatisk";
            this.BtnAutoReconcile.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.BtnAutoReconcile.Click += new System.EventHandler(this.BtnAutoReconcile_Click);
            // 
            // pictureBox4
            // 
            this.pictureBox4.Image = global::Landaro.Shared_forms.Properties.Resources.Orange_20x20_4;
            this.pictureBox4.Location = new System.Drawing.Point(938, 25);
            this.pictureBox4.Name = "pictureBox4";
            this.pictureBox4.Size = new System.Drawing.Size(20, 20);
            this.pictureBox4.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox4.TabIndex = 701;
            this.pictureBox4.TabStop = false;
            // 
            // ultraPanel2
            // 
            appearance15.StyleResourceName = "DefaultLineSeparator";
            this.ultraPanel2.Appearance = appearance15;
            this.ultraPanel2.Location = new System.Drawing.Point(938, 49);
            this.ultraPanel2.Name = "ultraPanel2";
            this.ultraPanel2.Size = new System.Drawing.Size(2, 105);
            this.ultraPanel2.TabIndex = 702;
            // 
            // BtnCalendar
            // 
            appearance16.Image = resources.GetObject("appearance16.Image");
            this.BtnCalendar.Appearance = appearance16;
            this.BtnCalendar.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Borderless;
            this.BtnCalendar.Location = new System.Drawing.Point(721, 34);
            this.BtnCalendar.Margin = new System.Windows.Forms.Padding(0);
            this.BtnCalendar.Name = "BtnCalendar";
            this.BtnCalendar.Size = new System.Drawing.Size(25, 23);
            this.BtnCalendar.TabIndex = 80;
            this.BtnCalendar.Click += new System.EventHandler(this.BtnCalendar_Click);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(406, 39);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(43, 13);
            this.label3.TabIndex = 699;
            this.label3.Text = "Periode";
            // 
            // dtpToDate
            // 
            appearance17.BackColor = System.Drawing.Color.White;
            this.dtpToDate.Appearance = appearance17;
            this.dtpToDate.AutoFillDate = Infragistics.Win.UltraWinMaskedEdit.AutoFillDate.MonthAndYear;
            this.dtpToDate.BackColor = System.Drawing.Color.White;
            this.dtpToDate.DateTime = new System.DateTime(2009, 2, 8, 0, 0, 0, 0);
            this.dtpToDate.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dtpToDate.Location = new System.Drawing.Point(622, 34);
            this.dtpToDate.Name = "dtpToDate";
            this.dtpToDate.NullText = "00-00-0000";
            this.dtpToDate.Size = new System.Drawing.Size(96, 23);
            this.dtpToDate.TabIndex = 70;
            this.dtpToDate.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            this.dtpToDate.Value = new System.DateTime(2009, 2, 8, 0, 0, 0, 0);
            this.dtpToDate.Click += new System.EventHandler(this.DateTime_on_Enter);
            this.dtpToDate.Enter += new System.EventHandler(this.DateTime_on_Enter);
            this.dtpToDate.Leave += new System.EventHandler(this.Fill_rest_date);
            // 
            // dtpFromDate
            // 
            appearance18.BackColor = System.Drawing.Color.White;
            this.dtpFromDate.Appearance = appearance18;
            this.dtpFromDate.AutoFillDate = Infragistics.Win.UltraWinMaskedEdit.AutoFillDate.MonthAndYear;
            this.dtpFromDate.BackColor = System.Drawing.Color.White;
            this.dtpFromDate.DateTime = new System.DateTime(2009, 2, 8, 0, 0, 0, 0);
            this.dtpFromDate.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dtpFromDate.Location = new System.Drawing.Point(512, 34);
            this.dtpFromDate.Name = "dtpFromDate";
            this.dtpFromDate.NullText = "00-00-0000";
            this.dtpFromDate.Size = new System.Drawing.Size(96, 23);
            this.dtpFromDate.TabIndex = 60;
            this.dtpFromDate.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            this.dtpFromDate.Value = new System.DateTime(2009, 2, 8, 0, 0, 0, 0);
            this.dtpFromDate.Click += new System.EventHandler(this.DateTime_on_Enter);
            this.dtpFromDate.Enter += new System.EventHandler(this.DateTime_on_Enter);
            this.dtpFromDate.Leave += new System.EventHandler(this.Fill_rest_date);
            // 
            // BtnLoadData
            // 
            appearance19.StyleResourceName = "btn_blue_120_40";
            this.BtnLoadData.Appearance = appearance19;
            this.BtnLoadData.Enabled = false;
            this.BtnLoadData.Location = new System.Drawing.Point(796, 113);
            this.BtnLoadData.Name = "BtnLoadData";
            this.BtnLoadData.Padding = new System.Drawing.Size(3, 0);
            this.BtnLoadData.ShowOutline = false;
            this.BtnLoadData.Size = new System.Drawing.Size(120, 40);
            this.BtnLoadData.TabIndex = 695;
            this.BtnLoadData.Text = "Indlæs";
            this.BtnLoadData.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.BtnLoadData.Click += new System.EventHandler(this.BtnLoadData_Click);
            // 
            // BtnLocateFile
            // 
            appearance20.Image = global::Landaro.Shared_forms.Properties.Resources.Add;
            appearance20.ImageHAlign = Infragistics.Win.HAlign.Center;
            appearance20.ImageVAlign = Infragistics.Win.VAlign.Middle;
            this.BtnLocateFile.Appearance = appearance20;
            this.BtnLocateFile.Location = new System.Drawing.Point(337, 63);
            this.BtnLocateFile.Name = "BtnLocateFile";
            this.BtnLocateFile.ShowOutline = false;
            this.BtnLocateFile.Size = new System.Drawing.Size(21, 21);
            this.BtnLocateFile.TabIndex = 688;
            this.BtnLocateFile.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
            this.BtnLocateFile.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.BtnLocateFile.Click += new System.EventHandler(this.BtnLocateFile_Click);
            // 
            // BtnSaveSettings
            // 
            appearance21.StyleResourceName = "btn_yellow_120_40";
            this.BtnSaveSettings.Appearance = appearance21;
            this.BtnSaveSettings.Enabled = false;
            this.BtnSaveSettings.Location = new System.Drawing.Point(796, 49);
            this.BtnSaveSettings.Name = "BtnSaveSettings";
            this.BtnSaveSettings.Padding = new System.Drawing.Size(3, 0);
            this.BtnSaveSettings.ShowOutline = false;
            this.BtnSaveSettings.Size = new System.Drawing.Size(120, 40);
            this.BtnSaveSettings.TabIndex = 50;
            this.BtnSaveSettings.Text = "Gem opsætning";
            this.BtnSaveSettings.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.BtnSaveSettings.Click += new System.EventHandler(this.BtnSaveSettings_Click);
            // 
            // CbBankAcounts
            // 
            appearance22.BackColor = System.Drawing.SystemColors.Window;
            appearance22.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.CbBankAcounts.DisplayLayout.Appearance = appearance22;
            this.CbBankAcounts.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.CbBankAcounts.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance23.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance23.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance23.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance23.BorderColor = System.Drawing.SystemColors.Window;
            this.CbBankAcounts.DisplayLayout.GroupByBox.Appearance = appearance23;
            appearance24.ForeColor = System.Drawing.SystemColors.GrayText;
            this.CbBankAcounts.DisplayLayout.GroupByBox.BandLabelAppearance = appearance24;
            this.CbBankAcounts.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance25.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance25.BackColor2 = System.Drawing.SystemColors.Control;
            appearance25.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance25.ForeColor = System.Drawing.SystemColors.GrayText;
            this.CbBankAcounts.DisplayLayout.GroupByBox.PromptAppearance = appearance25;
            this.CbBankAcounts.DisplayLayout.MaxColScrollRegions = 1;
            this.CbBankAcounts.DisplayLayout.MaxRowScrollRegions = 1;
            appearance26.BackColor = System.Drawing.SystemColors.Window;
            appearance26.ForeColor = System.Drawing.SystemColors.ControlText;
            this.CbBankAcounts.DisplayLayout.Override.ActiveCellAppearance = appearance26;
            appearance27.BackColor = System.Drawing.SystemColors.Highlight;
            appearance27.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.CbBankAcounts.DisplayLayout.Override.ActiveRowAppearance = appearance27;
            this.CbBankAcounts.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.CbBankAcounts.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance28.BackColor = System.Drawing.SystemColors.Window;
            this.CbBankAcounts.DisplayLayout.Override.CardAreaAppearance = appearance28;
            appearance29.BorderColor = System.Drawing.Color.Silver;
            appearance29.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.CbBankAcounts.DisplayLayout.Override.CellAppearance = appearance29;
            this.CbBankAcounts.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.CbBankAcounts.DisplayLayout.Override.CellPadding = 0;
            appearance30.BackColor = System.Drawing.SystemColors.Control;
            appearance30.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance30.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance30.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance30.BorderColor = System.Drawing.SystemColors.Window;
            this.CbBankAcounts.DisplayLayout.Override.GroupByRowAppearance = appearance30;
            appearance31.TextHAlignAsString = "Left";
            this.CbBankAcounts.DisplayLayout.Override.HeaderAppearance = appearance31;
            this.CbBankAcounts.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.CbBankAcounts.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance32.BackColor = System.Drawing.SystemColors.Window;
            appearance32.BorderColor = System.Drawing.Color.Silver;
            this.CbBankAcounts.DisplayLayout.Override.RowAppearance = appearance32;
            this.CbBankAcounts.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance33.BackColor = System.Drawing.SystemColors.ControlLight;
            this.CbBankAcounts.DisplayLayout.Override.TemplateAddRowAppearance = appearance33;
            this.CbBankAcounts.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.CbBankAcounts.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.CbBankAcounts.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.CbBankAcounts.DropDownStyle = Infragistics.Win.UltraWinGrid.UltraComboStyle.DropDownList;
            this.CbBankAcounts.Location = new System.Drawing.Point(512, 63);
            this.CbBankAcounts.Name = "CbBankAcounts";
            this.CbBankAcounts.Size = new System.Drawing.Size(96, 22);
            this.CbBankAcounts.TabIndex = 40;
            this.CbBankAcounts.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.CbAcounts_InitializeLayout);
            this.CbBankAcounts.ValueChanged += new System.EventHandler(this.CbAcounts_ValueChanged);
            this.CbBankAcounts.KeyDown += new System.Windows.Forms.KeyEventHandler(this.CbAcounts_KeyDown);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(406, 68);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(102, 13);
            this.label1.TabIndex = 685;
            this.label1.Text = "Bankkonto (F5-Søg)";
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = global::Landaro.Shared_forms.Properties.Resources.Orange_20x20_3;
            this.pictureBox1.Location = new System.Drawing.Point(765, 25);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(20, 20);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox1.TabIndex = 679;
            this.pictureBox1.TabStop = false;
            // 
            // ultraPanel1
            // 
            appearance34.StyleResourceName = "DefaultLineSeparator";
            this.ultraPanel1.Appearance = appearance34;
            this.ultraPanel1.Location = new System.Drawing.Point(765, 49);
            this.ultraPanel1.Name = "ultraPanel1";
            this.ultraPanel1.Size = new System.Drawing.Size(2, 105);
            this.ultraPanel1.TabIndex = 682;
            // 
            // BtnShowFile
            // 
            appearance35.StyleResourceName = "btn_blue_120_40";
            this.BtnShowFile.Appearance = appearance35;
            this.BtnShowFile.Location = new System.Drawing.Point(1358, 49);
            this.BtnShowFile.Name = "BtnShowFile";
            this.BtnShowFile.Padding = new System.Drawing.Size(3, 0);
            this.BtnShowFile.ShowOutline = false;
            this.BtnShowFile.Size = new System.Drawing.Size(120, 40);
            this.BtnShowFile.TabIndex = 90;
            this.BtnShowFile.Text = "Vis filen";
            this.BtnShowFile.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.BtnShowFile.Visible = false;
            this.BtnShowFile.Click += new System.EventHandler(this.BtnShowFile_Click);
            // 
            // ultraPanel4
            // 
            appearance36.StyleResourceName = "DefaultLineSeparator";
            this.ultraPanel4.Appearance = appearance36;
            this.ultraPanel4.Location = new System.Drawing.Point(376, 49);
            this.ultraPanel4.Name = "ultraPanel4";
            this.ultraPanel4.Size = new System.Drawing.Size(2, 105);
            this.ultraPanel4.TabIndex = 681;
            // 
            // pictureBox9
            // 
            this.pictureBox9.Image = global::Landaro.Shared_forms.Properties.Resources.Orange_20x20_2;
            this.pictureBox9.Location = new System.Drawing.Point(376, 25);
            this.pictureBox9.Name = "pictureBox9";
            this.pictureBox9.Size = new System.Drawing.Size(20, 20);
            this.pictureBox9.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox9.TabIndex = 680;
            this.pictureBox9.TabStop = false;
            // 
            // ultraPanel3
            // 
            appearance37.StyleResourceName = "DefaultLineSeparator";
            this.ultraPanel3.Appearance = appearance37;
            this.ultraPanel3.Location = new System.Drawing.Point(6, 49);
            this.ultraPanel3.Name = "ultraPanel3";
            this.ultraPanel3.Size = new System.Drawing.Size(2, 105);
            this.ultraPanel3.TabIndex = 672;
            // 
            // pictureBox6
            // 
            this.pictureBox6.Image = global::Landaro.Shared_forms.Properties.Resources.Orange_20x20_1;
            this.pictureBox6.Location = new System.Drawing.Point(6, 25);
            this.pictureBox6.Name = "pictureBox6";
            this.pictureBox6.Size = new System.Drawing.Size(20, 20);
            this.pictureBox6.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox6.TabIndex = 671;
            this.pictureBox6.TabStop = false;
            // 
            // CbImpoertProfile
            // 
            appearance38.BackColor = System.Drawing.SystemColors.Window;
            appearance38.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.CbImpoertProfile.DisplayLayout.Appearance = appearance38;
            this.CbImpoertProfile.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.CbImpoertProfile.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance39.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance39.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance39.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance39.BorderColor = System.Drawing.SystemColors.Window;
            this.CbImpoertProfile.DisplayLayout.GroupByBox.Appearance = appearance39;
            appearance40.ForeColor = System.Drawing.SystemColors.GrayText;
            this.CbImpoertProfile.DisplayLayout.GroupByBox.BandLabelAppearance = appearance40;
            this.CbImpoertProfile.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance41.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance41.BackColor2 = System.Drawing.SystemColors.Control;
            appearance41.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance41.ForeColor = System.Drawing.SystemColors.GrayText;
            this.CbImpoertProfile.DisplayLayout.GroupByBox.PromptAppearance = appearance41;
            this.CbImpoertProfile.DisplayLayout.MaxColScrollRegions = 1;
            this.CbImpoertProfile.DisplayLayout.MaxRowScrollRegions = 1;
            appearance42.BackColor = System.Drawing.SystemColors.Window;
            appearance42.ForeColor = System.Drawing.SystemColors.ControlText;
            this.CbImpoertProfile.DisplayLayout.Override.ActiveCellAppearance = appearance42;
            appearance43.BackColor = System.Drawing.SystemColors.Highlight;
            appearance43.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.CbImpoertProfile.DisplayLayout.Override.ActiveRowAppearance = appearance43;
            this.CbImpoertProfile.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.CbImpoertProfile.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance44.BackColor = System.Drawing.SystemColors.Window;
            this.CbImpoertProfile.DisplayLayout.Override.CardAreaAppearance = appearance44;
            appearance45.BorderColor = System.Drawing.Color.Silver;
            appearance45.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.CbImpoertProfile.DisplayLayout.Override.CellAppearance = appearance45;
            this.CbImpoertProfile.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.CbImpoertProfile.DisplayLayout.Override.CellPadding = 0;
            appearance46.BackColor = System.Drawing.SystemColors.Control;
            appearance46.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance46.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance46.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance46.BorderColor = System.Drawing.SystemColors.Window;
            this.CbImpoertProfile.DisplayLayout.Override.GroupByRowAppearance = appearance46;
            appearance47.TextHAlignAsString = "Left";
            this.CbImpoertProfile.DisplayLayout.Override.HeaderAppearance = appearance47;
            this.CbImpoertProfile.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.CbImpoertProfile.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance48.BackColor = System.Drawing.SystemColors.Window;
            appearance48.BorderColor = System.Drawing.Color.Silver;
            this.CbImpoertProfile.DisplayLayout.Override.RowAppearance = appearance48;
            this.CbImpoertProfile.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance49.BackColor = System.Drawing.SystemColors.ControlLight;
            this.CbImpoertProfile.DisplayLayout.Override.TemplateAddRowAppearance = appearance49;
            this.CbImpoertProfile.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.CbImpoertProfile.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.CbImpoertProfile.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.CbImpoertProfile.DropDownStyle = Infragistics.Win.UltraWinGrid.UltraComboStyle.DropDownList;
            this.CbImpoertProfile.Location = new System.Drawing.Point(132, 34);
            this.CbImpoertProfile.Name = "CbImpoertProfile";
            this.CbImpoertProfile.Size = new System.Drawing.Size(226, 22);
            this.CbImpoertProfile.TabIndex = 10;
            this.CbImpoertProfile.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.CbImpoertProfile_InitializeLayout);
            this.CbImpoertProfile.ValueChanged += new System.EventHandler(this.CbImpoertProfile_ValueChanged);
            // 
            // ultraLabel1
            // 
            this.ultraLabel1.AutoSize = true;
            this.ultraLabel1.Location = new System.Drawing.Point(34, 66);
            this.ultraLabel1.Name = "ultraLabel1";
            this.ultraLabel1.Size = new System.Drawing.Size(62, 14);
            this.ultraLabel1.TabIndex = 649;
            this.ultraLabel1.Text = "Fil til import";
            // 
            // tbFileName
            // 
            this.tbFileName.Location = new System.Drawing.Point(132, 63);
            this.tbFileName.Name = "tbFileName";
            this.tbFileName.Size = new System.Drawing.Size(199, 21);
            this.tbFileName.TabIndex = 20;
            this.tbFileName.ValueChanged += new System.EventHandler(this.tbFileName_ValueChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(610, 40);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(10, 13);
            this.label2.TabIndex = 700;
            this.label2.Text = "-";
            // 
            // ultraTabPageControl2
            // 
            this.ultraTabPageControl2.Controls.Add(this.tableLayoutPanel1);
            this.ultraTabPageControl2.Controls.Add(this.ultraGroupBox2);
            this.ultraTabPageControl2.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl2.Name = "ultraTabPageControl2";
            this.ultraTabPageControl2.Size = new System.Drawing.Size(1764, 687);
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel1.Controls.Add(this.ultraPanel18, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.ultraPanel19, 0, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 149);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(1764, 538);
            this.tableLayoutPanel1.TabIndex = 647;
            // 
            // ultraPanel18
            // 
            // 
            // ultraPanel18.ClientArea
            // 
            this.ultraPanel18.ClientArea.Controls.Add(this.GridJournal);
            this.ultraPanel18.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ultraPanel18.Location = new System.Drawing.Point(3, 33);
            this.ultraPanel18.Name = "ultraPanel18";
            this.ultraPanel18.Size = new System.Drawing.Size(1758, 502);
            this.ultraPanel18.TabIndex = 646;
            // 
            // GridJournal
            // 
            this.GridJournal.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
            this.GridJournal.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.GridJournal.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            this.GridJournal.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.GridJournal.DisplayLayout.GroupByBox.Hidden = true;
            this.GridJournal.DisplayLayout.MaxColScrollRegions = 1;
            this.GridJournal.DisplayLayout.MaxRowScrollRegions = 1;
            this.GridJournal.DisplayLayout.Override.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.True;
            this.GridJournal.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.GridJournal.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.GridJournal.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.GridJournal.DisplayLayout.Override.CellPadding = 0;
            this.GridJournal.DisplayLayout.Override.FilterClearButtonLocation = Infragistics.Win.UltraWinGrid.FilterClearButtonLocation.RowAndCell;
            this.GridJournal.DisplayLayout.Override.FilterEvaluationTrigger = Infragistics.Win.UltraWinGrid.FilterEvaluationTrigger.OnCellValueChange;
            this.GridJournal.DisplayLayout.Override.FilterUIType = Infragistics.Win.UltraWinGrid.FilterUIType.FilterRow;
            this.GridJournal.DisplayLayout.Override.FixedRowSortOrder = Infragistics.Win.UltraWinGrid.FixedRowSortOrder.Sorted;
            this.GridJournal.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.GridJournal.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            this.GridJournal.DisplayLayout.Override.RowFilterMode = Infragistics.Win.UltraWinGrid.RowFilterMode.AllRowsInBand;
            this.GridJournal.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
            this.GridJournal.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
            this.GridJournal.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.GridJournal.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.GridJournal.DisplayLayout.UseFixedHeaders = true;
            this.GridJournal.DisplayLayout.ViewStyle = Infragistics.Win.UltraWinGrid.ViewStyle.SingleBand;
            this.GridJournal.Dock = System.Windows.Forms.DockStyle.Fill;
            this.GridJournal.Location = new System.Drawing.Point(0, 0);
            this.GridJournal.Name = "GridJournal";
            this.GridJournal.Size = new System.Drawing.Size(1758, 502);
            this.GridJournal.TabIndex = 645;
            this.GridJournal.Text = "ultraGrid2";
            this.GridJournal.ClickCell += new Infragistics.Win.UltraWinGrid.ClickCellEventHandler(this.GridJournal_ClickCell);
            this.GridJournal.BeforeColumnChooserDisplayed += new Infragistics.Win.UltraWinGrid.BeforeColumnChooserDisplayedEventHandler(this.GridJournal_BeforeColumnChooserDisplayed);
            // 
            // ultraPanel19
            // 
            // 
            // ultraPanel19.ClientArea
            // 
            this.ultraPanel19.ClientArea.Controls.Add(this.ultraLabel8);
            this.ultraPanel19.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ultraPanel19.Location = new System.Drawing.Point(3, 3);
            this.ultraPanel19.Name = "ultraPanel19";
            this.ultraPanel19.Size = new System.Drawing.Size(1758, 24);
            this.ultraPanel19.TabIndex = 0;
            // 
            // ultraLabel8
            // 
            appearance50.TextVAlignAsString = "Middle";
            this.ultraLabel8.Appearance = appearance50;
            this.ultraLabel8.AutoSize = true;
            this.ultraLabel8.Dock = System.Windows.Forms.DockStyle.Left;
            this.ultraLabel8.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ultraLabel8.Location = new System.Drawing.Point(0, 0);
            this.ultraLabel8.Name = "ultraLabel8";
            this.ultraLabel8.Size = new System.Drawing.Size(87, 24);
            this.ultraLabel8.TabIndex = 0;
            this.ultraLabel8.Text = "Kassekladde";
            // 
            // ultraGroupBox2
            // 
            this.ultraGroupBox2.Controls.Add(this.ultraPanel13);
            this.ultraGroupBox2.Controls.Add(this.ultraPanel14);
            this.ultraGroupBox2.Controls.Add(this.ultraPanel12);
            this.ultraGroupBox2.Controls.Add(this.ultraPanel9);
            this.ultraGroupBox2.Controls.Add(this.buUnmarkAllFrom);
            this.ultraGroupBox2.Controls.Add(this.buMarkAllFrom);
            this.ultraGroupBox2.Controls.Add(this.BtnSelectInPeriod);
            this.ultraGroupBox2.Controls.Add(this.pictureBox5);
            this.ultraGroupBox2.Controls.Add(this.BtnShowJounalLines);
            this.ultraGroupBox2.Controls.Add(this.label4);
            this.ultraGroupBox2.Controls.Add(this.CbJournal);
            this.ultraGroupBox2.Controls.Add(this.BtnGoToReconcile);
            this.ultraGroupBox2.Controls.Add(this.BtnSaveSettings02_Click);
            this.ultraGroupBox2.Controls.Add(this.CbJournalForcedZeroVat);
            this.ultraGroupBox2.Controls.Add(this.CbJournalAccount);
            this.ultraGroupBox2.Controls.Add(this.label18);
            this.ultraGroupBox2.Controls.Add(this.CbxJournalChangeSign);
            this.ultraGroupBox2.Controls.Add(this.BtnCreateJournal);
            this.ultraGroupBox2.Controls.Add(this.pictureBox10);
            this.ultraGroupBox2.Controls.Add(this.pictureBox11);
            this.ultraGroupBox2.Controls.Add(this.pictureBox12);
            this.ultraGroupBox2.Dock = System.Windows.Forms.DockStyle.Top;
            this.ultraGroupBox2.Location = new System.Drawing.Point(0, 0);
            this.ultraGroupBox2.Name = "ultraGroupBox2";
            this.ultraGroupBox2.Size = new System.Drawing.Size(1764, 149);
            this.ultraGroupBox2.TabIndex = 646;
            this.ultraGroupBox2.Text = "Kassekladde";
            // 
            // ultraPanel13
            // 
            appearance51.StyleResourceName = "DefaultLineSeparator";
            this.ultraPanel13.Appearance = appearance51;
            this.ultraPanel13.Location = new System.Drawing.Point(262, 49);
            this.ultraPanel13.Name = "ultraPanel13";
            this.ultraPanel13.Size = new System.Drawing.Size(2, 92);
            this.ultraPanel13.TabIndex = 1073;
            // 
            // ultraPanel14
            // 
            appearance52.StyleResourceName = "DefaultLineSeparator";
            this.ultraPanel14.Appearance = appearance52;
            this.ultraPanel14.Location = new System.Drawing.Point(447, 49);
            this.ultraPanel14.Name = "ultraPanel14";
            this.ultraPanel14.Size = new System.Drawing.Size(2, 92);
            this.ultraPanel14.TabIndex = 1073;
            // 
            // ultraPanel12
            // 
            appearance53.StyleResourceName = "DefaultLineSeparator";
            this.ultraPanel12.Appearance = appearance53;
            this.ultraPanel12.Location = new System.Drawing.Point(620, 49);
            this.ultraPanel12.Name = "ultraPanel12";
            this.ultraPanel12.Size = new System.Drawing.Size(2, 92);
            this.ultraPanel12.TabIndex = 1073;
            // 
            // ultraPanel9
            // 
            appearance54.StyleResourceName = "DefaultLineSeparator";
            this.ultraPanel9.Appearance = appearance54;
            this.ultraPanel9.Location = new System.Drawing.Point(6, 49);
            this.ultraPanel9.Name = "ultraPanel9";
            this.ultraPanel9.Size = new System.Drawing.Size(2, 92);
            this.ultraPanel9.TabIndex = 1072;
            // 
            // buUnmarkAllFrom
            // 
            appearance55.Image = resources.GetObject("appearance55.Image");
            this.buUnmarkAllFrom.Appearance = appearance55;
            this.buUnmarkAllFrom.ButtonStyle = Infragistics.Win.UIElementButtonStyle.WindowsVistaButton;
            this.buUnmarkAllFrom.Location = new System.Drawing.Point(537, 49);
            this.buUnmarkAllFrom.Name = "buUnmarkAllFrom";
            this.buUnmarkAllFrom.Padding = new System.Drawing.Size(3, 0);
            this.buUnmarkAllFrom.ShowOutline = false;
            this.buUnmarkAllFrom.Size = new System.Drawing.Size(30, 27);
            this.buUnmarkAllFrom.TabIndex = 1071;
            this.buUnmarkAllFrom.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.buUnmarkAllFrom.Click += new System.EventHandler(this.buUnmarkAllFrom_Click);
            // 
            // buMarkAllFrom
            // 
            appearance56.Image = resources.GetObject("appearance56.Image");
            this.buMarkAllFrom.Appearance = appearance56;
            this.buMarkAllFrom.ButtonStyle = Infragistics.Win.UIElementButtonStyle.WindowsVistaButton;
            this.buMarkAllFrom.Location = new System.Drawing.Point(501, 49);
            this.buMarkAllFrom.Name = "buMarkAllFrom";
            this.buMarkAllFrom.Padding = new System.Drawing.Size(3, 0);
            this.buMarkAllFrom.ShowOutline = false;
            this.buMarkAllFrom.Size = new System.Drawing.Size(30, 27);
            this.buMarkAllFrom.TabIndex = 1070;
            this.buMarkAllFrom.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.buMarkAllFrom.Click += new System.EventHandler(this.buMarkAllFrom_Click);
            // 
            // BtnSelectInPeriod
            // 
            appearance57.StyleResourceName = "btn_blue_120_40";
            this.BtnSelectInPeriod.Appearance = appearance57;
            this.BtnSelectInPeriod.Location = new System.Drawing.Point(473, 91);
            this.BtnSelectInPeriod.Name = "BtnSelectInPeriod";
            this.BtnSelectInPeriod.Padding = new System.Drawing.Size(3, 0);
            this.BtnSelectInPeriod.ShowOutline = false;
            this.BtnSelectInPeriod.Size = new System.Drawing.Size(120, 40);
            this.BtnSelectInPeriod.TabIndex = 1069;
            this.BtnSelectInPeriod.Text = "Vælg i en periode";
            this.BtnSelectInPeriod.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.BtnSelectInPeriod.Click += new System.EventHandler(this.BtnSelectInPeriod_Click);
            // 
            // pictureBox5
            // 
            this.pictureBox5.Image = global::Landaro.Shared_forms.Properties.Resources.Orange_20x20_4;
            this.pictureBox5.Location = new System.Drawing.Point(620, 25);
            this.pictureBox5.Name = "pictureBox5";
            this.pictureBox5.Size = new System.Drawing.Size(20, 20);
            this.pictureBox5.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox5.TabIndex = 1067;
            this.pictureBox5.TabStop = false;
            // 
            // BtnShowJounalLines
            // 
            appearance58.StyleResourceName = "btn_blue_120_40";
            this.BtnShowJounalLines.Appearance = appearance58;
            this.BtnShowJounalLines.Location = new System.Drawing.Point(303, 91);
            this.BtnShowJounalLines.Name = "BtnShowJounalLines";
            this.BtnShowJounalLines.Padding = new System.Drawing.Size(3, 0);
            this.BtnShowJounalLines.ShowOutline = false;
            this.BtnShowJounalLines.Size = new System.Drawing.Size(120, 40);
            this.BtnShowJounalLines.TabIndex = 1066;
            this.BtnShowJounalLines.Text = "Vis kladde";
            this.BtnShowJounalLines.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.BtnShowJounalLines.Click += new System.EventHandler(this.BtnShowJounalLines_Click);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(31, 38);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(68, 13);
            this.label4.TabIndex = 669;
            this.label4.Text = "Kassekladde";
            // 
            // CbJournal
            // 
            appearance59.BackColor = System.Drawing.SystemColors.Window;
            appearance59.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.CbJournal.DisplayLayout.Appearance = appearance59;
            this.CbJournal.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.CbJournal.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance60.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance60.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance60.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance60.BorderColor = System.Drawing.SystemColors.Window;
            this.CbJournal.DisplayLayout.GroupByBox.Appearance = appearance60;
            appearance61.ForeColor = System.Drawing.SystemColors.GrayText;
            this.CbJournal.DisplayLayout.GroupByBox.BandLabelAppearance = appearance61;
            this.CbJournal.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance62.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance62.BackColor2 = System.Drawing.SystemColors.Control;
            appearance62.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance62.ForeColor = System.Drawing.SystemColors.GrayText;
            this.CbJournal.DisplayLayout.GroupByBox.PromptAppearance = appearance62;
            this.CbJournal.DisplayLayout.MaxColScrollRegions = 1;
            this.CbJournal.DisplayLayout.MaxRowScrollRegions = 1;
            appearance63.BackColor = System.Drawing.SystemColors.Window;
            appearance63.ForeColor = System.Drawing.SystemColors.ControlText;
            this.CbJournal.DisplayLayout.Override.ActiveCellAppearance = appearance63;
            appearance64.BackColor = System.Drawing.SystemColors.Highlight;
            appearance64.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.CbJournal.DisplayLayout.Override.ActiveRowAppearance = appearance64;
            this.CbJournal.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.CbJournal.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance65.BackColor = System.Drawing.SystemColors.Window;
            this.CbJournal.DisplayLayout.Override.CardAreaAppearance = appearance65;
            appearance66.BorderColor = System.Drawing.Color.Silver;
            appearance66.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.CbJournal.DisplayLayout.Override.CellAppearance = appearance66;
            this.CbJournal.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.CbJournal.DisplayLayout.Override.CellPadding = 0;
            appearance67.BackColor = System.Drawing.SystemColors.Control;
            appearance67.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance67.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance67.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance67.BorderColor = System.Drawing.SystemColors.Window;
            this.CbJournal.DisplayLayout.Override.GroupByRowAppearance = appearance67;
            appearance68.TextHAlignAsString = "Left";
            this.CbJournal.DisplayLayout.Override.HeaderAppearance = appearance68;
            this.CbJournal.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.CbJournal.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance69.BackColor = System.Drawing.SystemColors.Window;
            appearance69.BorderColor = System.Drawing.Color.Silver;
            this.CbJournal.DisplayLayout.Override.RowAppearance = appearance69;
            this.CbJournal.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance70.BackColor = System.Drawing.SystemColors.ControlLight;
            this.CbJournal.DisplayLayout.Override.TemplateAddRowAppearance = appearance70;
            this.CbJournal.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.CbJournal.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.CbJournal.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.CbJournal.DropDownStyle = Infragistics.Win.UltraWinGrid.UltraComboStyle.DropDownList;
            this.CbJournal.Location = new System.Drawing.Point(105, 35);
            this.CbJournal.Name = "CbJournal";
            this.CbJournal.Size = new System.Drawing.Size(135, 22);
            this.CbJournal.TabIndex = 30;
            this.CbJournal.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.CbJournals_InitializeLayout);
            this.CbJournal.ValueChanged += new System.EventHandler(this.CbJournals_ValueChanged);
            // 
            // BtnGoToReconcile
            // 
            appearance71.StyleResourceName = "btn_blue_120_40";
            this.BtnGoToReconcile.Appearance = appearance71;
            this.BtnGoToReconcile.Location = new System.Drawing.Point(648, 36);
            this.BtnGoToReconcile.Name = "BtnGoToReconcile";
            this.BtnGoToReconcile.Padding = new System.Drawing.Size(3, 0);
            this.BtnGoToReconcile.ShowOutline = false;
            this.BtnGoToReconcile.Size = new System.Drawing.Size(120, 40);
            this.BtnGoToReconcile.TabIndex = 1065;
            this.BtnGoToReconcile.Text = "Gå til afstemning";
            this.BtnGoToReconcile.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.BtnGoToReconcile.Click += new System.EventHandler(this.BtnGoToReconcile_Click);
            // 
            // BtnSaveSettings02_Click
            // 
            appearance72.StyleResourceName = "btn_yellow_120_40";
            this.BtnSaveSettings02_Click.Appearance = appearance72;
            this.BtnSaveSettings02_Click.Location = new System.Drawing.Point(303, 36);
            this.BtnSaveSettings02_Click.Name = "BtnSaveSettings02_Click";
            this.BtnSaveSettings02_Click.Padding = new System.Drawing.Size(3, 0);
            this.BtnSaveSettings02_Click.ShowOutline = false;
            this.BtnSaveSettings02_Click.Size = new System.Drawing.Size(120, 40);
            this.BtnSaveSettings02_Click.TabIndex = 1064;
            this.BtnSaveSettings02_Click.Text = "Gem opsætning";
            this.BtnSaveSettings02_Click.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.BtnSaveSettings02_Click.Click += new System.EventHandler(this.BtnSaveSettings_Click);
            // 
            // CbJournalForcedZeroVat
            // 
            this.CbJournalForcedZeroVat.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.CbJournalForcedZeroVat.Location = new System.Drawing.Point(34, 91);
            this.CbJournalForcedZeroVat.Name = "CbJournalForcedZeroVat";
            this.CbJournalForcedZeroVat.Size = new System.Drawing.Size(206, 20);
            this.CbJournalForcedZeroVat.TabIndex = 1063;
            this.CbJournalForcedZeroVat.Text = "Set alle linjer til momsfri";
            // 
            // CbJournalAccount
            // 
            appearance73.BackColor = System.Drawing.Color.White;
            this.CbJournalAccount.Appearance = appearance73;
            appearance74.BackColor = System.Drawing.SystemColors.Window;
            appearance74.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.CbJournalAccount.DisplayLayout.Appearance = appearance74;
            this.CbJournalAccount.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.CbJournalAccount.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance75.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance75.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance75.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance75.BorderColor = System.Drawing.SystemColors.Window;
            this.CbJournalAccount.DisplayLayout.GroupByBox.Appearance = appearance75;
            appearance76.ForeColor = System.Drawing.SystemColors.GrayText;
            this.CbJournalAccount.DisplayLayout.GroupByBox.BandLabelAppearance = appearance76;
            this.CbJournalAccount.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance77.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance77.BackColor2 = System.Drawing.SystemColors.Control;
            appearance77.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance77.ForeColor = System.Drawing.SystemColors.GrayText;
            this.CbJournalAccount.DisplayLayout.GroupByBox.PromptAppearance = appearance77;
            this.CbJournalAccount.DisplayLayout.MaxColScrollRegions = 1;
            this.CbJournalAccount.DisplayLayout.MaxRowScrollRegions = 1;
            appearance78.BackColor = System.Drawing.SystemColors.Window;
            appearance78.ForeColor = System.Drawing.SystemColors.ControlText;
            this.CbJournalAccount.DisplayLayout.Override.ActiveCellAppearance = appearance78;
            appearance79.BackColor = System.Drawing.SystemColors.Highlight;
            appearance79.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.CbJournalAccount.DisplayLayout.Override.ActiveRowAppearance = appearance79;
            this.CbJournalAccount.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.CbJournalAccount.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance80.BackColor = System.Drawing.SystemColors.Window;
            this.CbJournalAccount.DisplayLayout.Override.CardAreaAppearance = appearance80;
            appearance81.BorderColor = System.Drawing.Color.Silver;
            appearance81.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.CbJournalAccount.DisplayLayout.Override.CellAppearance = appearance81;
            this.CbJournalAccount.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.CbJournalAccount.DisplayLayout.Override.CellPadding = 0;
            appearance82.BackColor = System.Drawing.SystemColors.Control;
            appearance82.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance82.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance82.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance82.BorderColor = System.Drawing.SystemColors.Window;
            this.CbJournalAccount.DisplayLayout.Override.GroupByRowAppearance = appearance82;
            appearance83.TextHAlignAsString = "Left";
            this.CbJournalAccount.DisplayLayout.Override.HeaderAppearance = appearance83;
            this.CbJournalAccount.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.CbJournalAccount.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance84.BackColor = System.Drawing.SystemColors.Window;
            appearance84.BorderColor = System.Drawing.Color.Silver;
            this.CbJournalAccount.DisplayLayout.Override.RowAppearance = appearance84;
            this.CbJournalAccount.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance85.BackColor = System.Drawing.SystemColors.ControlLight;
            this.CbJournalAccount.DisplayLayout.Override.TemplateAddRowAppearance = appearance85;
            this.CbJournalAccount.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.CbJournalAccount.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.CbJournalAccount.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.CbJournalAccount.DropDownStyle = Infragistics.Win.UltraWinGrid.UltraComboStyle.DropDownList;
            this.CbJournalAccount.Location = new System.Drawing.Point(105, 63);
            this.CbJournalAccount.Name = "CbJournalAccount";
            this.CbJournalAccount.Size = new System.Drawing.Size(135, 22);
            this.CbJournalAccount.TabIndex = 1056;
            this.CbJournalAccount.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.CbAcounts_InitializeLayout);
            this.CbJournalAccount.ValueChanged += new System.EventHandler(this.CbAcounts_ValueChanged);
            this.CbJournalAccount.KeyDown += new System.Windows.Forms.KeyEventHandler(this.CbAcounts_KeyDown);
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(31, 67);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(78, 13);
            this.label18.TabIndex = 1061;
            this.label18.Text = "Konto (F5-Søg)";
            // 
            // CbxJournalChangeSign
            // 
            this.CbxJournalChangeSign.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.CbxJournalChangeSign.Location = new System.Drawing.Point(34, 118);
            this.CbxJournalChangeSign.Name = "CbxJournalChangeSign";
            this.CbxJournalChangeSign.Size = new System.Drawing.Size(206, 20);
            this.CbxJournalChangeSign.TabIndex = 1059;
            this.CbxJournalChangeSign.Text = "Skift fortegn på beløb";
            // 
            // BtnCreateJournal
            // 
            appearance86.StyleResourceName = "btn_green_120_40";
            this.BtnCreateJournal.Appearance = appearance86;
            this.BtnCreateJournal.Enabled = false;
            this.BtnCreateJournal.Location = new System.Drawing.Point(648, 91);
            this.BtnCreateJournal.Name = "BtnCreateJournal";
            this.BtnCreateJournal.Padding = new System.Drawing.Size(3, 0);
            this.BtnCreateJournal.ShowOutline = false;
            this.BtnCreateJournal.Size = new System.Drawing.Size(120, 40);
            this.BtnCreateJournal.TabIndex = 1045;
            this.BtnCreateJournal.Text = "Opret kladde";
            this.BtnCreateJournal.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.BtnCreateJournal.Click += new System.EventHandler(this.BtnCreateJournal_Click);
            // 
            // pictureBox10
            // 
            this.pictureBox10.Image = global::Landaro.Shared_forms.Properties.Resources.Orange_20x20_3;
            this.pictureBox10.Location = new System.Drawing.Point(447, 25);
            this.pictureBox10.Name = "pictureBox10";
            this.pictureBox10.Size = new System.Drawing.Size(20, 20);
            this.pictureBox10.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox10.TabIndex = 679;
            this.pictureBox10.TabStop = false;
            // 
            // pictureBox11
            // 
            this.pictureBox11.Image = global::Landaro.Shared_forms.Properties.Resources.Orange_20x20_2;
            this.pictureBox11.Location = new System.Drawing.Point(262, 25);
            this.pictureBox11.Name = "pictureBox11";
            this.pictureBox11.Size = new System.Drawing.Size(20, 20);
            this.pictureBox11.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox11.TabIndex = 680;
            this.pictureBox11.TabStop = false;
            // 
            // pictureBox12
            // 
            this.pictureBox12.Image = global::Landaro.Shared_forms.Properties.Resources.Orange_20x20_1;
            this.pictureBox12.Location = new System.Drawing.Point(6, 25);
            this.pictureBox12.Name = "pictureBox12";
            this.pictureBox12.Size = new System.Drawing.Size(20, 20);
            this.pictureBox12.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox12.TabIndex = 671;
            this.pictureBox12.TabStop = false;
            // 
            // BankReconciliation_Fill_Panel
            // 
            // 
            // BankReconciliation_Fill_Panel.ClientArea
            // 
            this.BankReconciliation_Fill_Panel.ClientArea.Controls.Add(this.TcGrids);
            this.BankReconciliation_Fill_Panel.Cursor = System.Windows.Forms.Cursors.Default;
            this.BankReconciliation_Fill_Panel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.BankReconciliation_Fill_Panel.Location = new System.Drawing.Point(0, 0);
            this.BankReconciliation_Fill_Panel.Name = "BankReconciliation_Fill_Panel";
            this.BankReconciliation_Fill_Panel.Size = new System.Drawing.Size(1764, 687);
            this.BankReconciliation_Fill_Panel.TabIndex = 0;
            // 
            // TcGrids
            // 
            this.TcGrids.Controls.Add(this.ultraTabSharedControlsPage1);
            this.TcGrids.Controls.Add(this.ultraTabPageControl1);
            this.TcGrids.Controls.Add(this.ultraTabPageControl2);
            this.TcGrids.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TcGrids.Location = new System.Drawing.Point(0, 0);
            this.TcGrids.Name = "TcGrids";
            this.TcGrids.SharedControlsPage = this.ultraTabSharedControlsPage1;
            this.TcGrids.Size = new System.Drawing.Size(1764, 687);
            this.TcGrids.Style = Infragistics.Win.UltraWinTabControl.UltraTabControlStyle.OneNote;
            this.TcGrids.TabIndex = 646;
            ultraTab1.TabPage = this.ultraTabPageControl1;
            ultraTab1.Text = "tab1";
            ultraTab2.TabPage = this.ultraTabPageControl2;
            ultraTab2.Text = "tab2";
            this.TcGrids.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] {
            ultraTab1,
            ultraTab2});
            // 
            // ultraTabSharedControlsPage1
            // 
            this.ultraTabSharedControlsPage1.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabSharedControlsPage1.Name = "ultraTabSharedControlsPage1";
            this.ultraTabSharedControlsPage1.Size = new System.Drawing.Size(1764, 687);
            // 
            // ultraToolTipManager1
            // 
            this.ultraToolTipManager1.ContainingControl = this;
            // 
            // BankReconciliation
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1764, 687);
            this.Controls.Add(this.BankReconciliation_Fill_Panel);
            this.Name = "BankReconciliation";
            this.Text = "Vareimport (Leverandør)";
            this.Load += new System.EventHandler(this.BankReconciliation_Load);
            this.Shown += new System.EventHandler(this.BankReconciliation_Shown);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.BankReconciliation_KeyDown);
            this.ultraTabPageControl1.ResumeLayout(false);
            this.TableLayoutPanel.ResumeLayout(false);
            this.PnlRight04.ClientArea.ResumeLayout(false);
            this.PnlRight04.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.GridFileSelected)).EndInit();
            this.PnlLeft04.ClientArea.ResumeLayout(false);
            this.PnlLeft04.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.GridSystemSelected)).EndInit();
            this.PnlRight03.ClientArea.ResumeLayout(false);
            this.PnlRight03.ClientArea.PerformLayout();
            this.PnlRight03.ResumeLayout(false);
            this.PnlLeft03.ClientArea.ResumeLayout(false);
            this.PnlLeft03.ClientArea.PerformLayout();
            this.PnlLeft03.ResumeLayout(false);
            this.PnlRight02.ClientArea.ResumeLayout(false);
            this.PnlRight02.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.GridFileList)).EndInit();
            this.PnlLeft02.ClientArea.ResumeLayout(false);
            this.PnlLeft02.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.GridSystemList)).EndInit();
            this.PnlLeft01.ClientArea.ResumeLayout(false);
            this.PnlLeft01.ClientArea.PerformLayout();
            this.PnlLeft01.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.RdoGridFilterSelected)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RdoGroupSelected)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RdoGridFilterNotSelected)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RdoGridFilterReconcile)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RdoGroupReconcile)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RdoGridFilterOpen)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RdoGridFilterAll)).EndInit();
            this.PnlRight01.ClientArea.ResumeLayout(false);
            this.PnlRight01.ClientArea.PerformLayout();
            this.PnlRight01.ResumeLayout(false);
            this.ultraPanel8.ClientArea.ResumeLayout(false);
            this.ultraPanel8.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).EndInit();
            this.ultraGroupBox1.ResumeLayout(false);
            this.ultraGroupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.TbxTotalSelectedSum)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TbxFileSelectedSum)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TbxSystemSelectedSum)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).EndInit();
            this.ultraPanel6.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.CbxCheckText)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CbxCheckDate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CbxChangeSign)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            this.ultraPanel5.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.TbxDaySpan)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).EndInit();
            this.ultraPanel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dtpToDate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtpFromDate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CbBankAcounts)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ultraPanel1.ResumeLayout(false);
            this.ultraPanel4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox9)).EndInit();
            this.ultraPanel3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CbImpoertProfile)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbFileName)).EndInit();
            this.ultraTabPageControl2.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.ultraPanel18.ClientArea.ResumeLayout(false);
            this.ultraPanel18.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.GridJournal)).EndInit();
            this.ultraPanel19.ClientArea.ResumeLayout(false);
            this.ultraPanel19.ClientArea.PerformLayout();
            this.ultraPanel19.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox2)).EndInit();
            this.ultraGroupBox2.ResumeLayout(false);
            this.ultraGroupBox2.PerformLayout();
            this.ultraPanel13.ResumeLayout(false);
            this.ultraPanel14.ResumeLayout(false);
            this.ultraPanel12.ResumeLayout(false);
            this.ultraPanel9.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CbJournal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CbJournalForcedZeroVat)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CbJournalAccount)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CbxJournalChangeSign)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox11)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox12)).EndInit();
            this.BankReconciliation_Fill_Panel.ClientArea.ResumeLayout(false);
            this.BankReconciliation_Fill_Panel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.TcGrids)).EndInit();
            this.TcGrids.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.DesktopAlert_header)).EndInit();
            this.ResumeLayout(false);

    }

    }

}
