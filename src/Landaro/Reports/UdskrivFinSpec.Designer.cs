namespace Landaro.Reports
{
    partial class UdskrivFinSpec
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UdskrivFinSpec));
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
            Infragistics.Shared.DateTimeIncrement dateTimeIncrement1 = new Infragistics.Shared.DateTimeIncrement();
            Infragistics.Win.Appearance appearance33 = new Infragistics.Win.Appearance();
            Infragistics.Shared.DateTimeIncrement dateTimeIncrement2 = new Infragistics.Shared.DateTimeIncrement();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("ThisMonth");
            Infragistics.Win.UltraWinToolbars.RibbonTab ribbonTab1 = new Infragistics.Win.UltraWinToolbars.RibbonTab("ribbon1");
            Infragistics.Win.UltraWinToolbars.RibbonGroup ribbonGroup1 = new Infragistics.Win.UltraWinToolbars.RibbonGroup("ribbonGroup1");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool2 = new Infragistics.Win.UltraWinToolbars.ButtonTool("YearToDate");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool3 = new Infragistics.Win.UltraWinToolbars.ButtonTool("LastYear");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool4 = new Infragistics.Win.UltraWinToolbars.ButtonTool("ThisMonth");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool5 = new Infragistics.Win.UltraWinToolbars.ButtonTool("LastMonth");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool6 = new Infragistics.Win.UltraWinToolbars.ButtonTool("ThisQuater");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool7 = new Infragistics.Win.UltraWinToolbars.ButtonTool("LastQuater");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool8 = new Infragistics.Win.UltraWinToolbars.ButtonTool("today");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool9 = new Infragistics.Win.UltraWinToolbars.ButtonTool("exitform");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool10 = new Infragistics.Win.UltraWinToolbars.ButtonTool("YearToDate");
            Infragistics.Win.Appearance appearance34 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool11 = new Infragistics.Win.UltraWinToolbars.ButtonTool("ThisMonth");
            Infragistics.Win.Appearance appearance35 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool12 = new Infragistics.Win.UltraWinToolbars.ButtonTool("LastMonth");
            Infragistics.Win.Appearance appearance36 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool13 = new Infragistics.Win.UltraWinToolbars.ButtonTool("TastDates");
            Infragistics.Win.Appearance appearance37 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool14 = new Infragistics.Win.UltraWinToolbars.ButtonTool("LastYear");
            Infragistics.Win.Appearance appearance38 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool15 = new Infragistics.Win.UltraWinToolbars.ButtonTool("ThisWeek");
            Infragistics.Win.Appearance appearance39 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool16 = new Infragistics.Win.UltraWinToolbars.ButtonTool("LastWeek");
            Infragistics.Win.Appearance appearance40 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool17 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Dagsdato");
            Infragistics.Win.Appearance appearance41 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool18 = new Infragistics.Win.UltraWinToolbars.ButtonTool("tomorrow");
            Infragistics.Win.Appearance appearance42 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool19 = new Infragistics.Win.UltraWinToolbars.ButtonTool("ThisQuater");
            Infragistics.Win.Appearance appearance43 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool20 = new Infragistics.Win.UltraWinToolbars.ButtonTool("LastQuater");
            Infragistics.Win.Appearance appearance44 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool21 = new Infragistics.Win.UltraWinToolbars.ButtonTool("today");
            Infragistics.Win.Appearance appearance45 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool22 = new Infragistics.Win.UltraWinToolbars.ButtonTool("exitform");
            Infragistics.Win.Appearance appearance46 = new Infragistics.Win.Appearance();
            this.UdskrivFinSpec_Fill_Panel = new Infragistics.Win.Misc.UltraPanel();
            this.buOk = new Infragistics.Win.Misc.UltraButton();
            this.buCancel = new Infragistics.Win.Misc.UltraButton();
            this.cbPrintValuta = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.cbAllKonti = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.cbNewPage = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.ultraLabel6 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel5 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel3 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel4 = new Infragistics.Win.Misc.UltraLabel();
            this.cbFinansKontoTil = new Infragistics.Win.UltraWinGrid.UltraCombo();
            this.cbFinansKontoFra = new Infragistics.Win.UltraWinGrid.UltraCombo();
            this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
            this.dtpListSlutDate = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this.ultraLabel2 = new Infragistics.Win.Misc.UltraLabel();
            this.dtpListStartDate = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this.ultraToolbarsManager1 = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(this.components);
            this._SelectFromToDates_Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._SelectFromToDates_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._SelectFromToDates_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._SelectFromToDates_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this.UdskrivFinSpec_Fill_Panel.ClientArea.SuspendLayout();
            this.UdskrivFinSpec_Fill_Panel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbPrintValuta)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbAllKonti)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbNewPage)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbFinansKontoTil)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbFinansKontoFra)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtpListSlutDate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtpListStartDate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager1)).BeginInit();
            this.SuspendLayout();
            // 
            // UdskrivFinSpec_Fill_Panel
            // 
            this.UdskrivFinSpec_Fill_Panel.ClientArea.Controls.Add(this.buOk);
            this.UdskrivFinSpec_Fill_Panel.ClientArea.Controls.Add(this.buCancel);
            this.UdskrivFinSpec_Fill_Panel.ClientArea.Controls.Add(this.cbPrintValuta);
            this.UdskrivFinSpec_Fill_Panel.ClientArea.Controls.Add(this.cbAllKonti);
            this.UdskrivFinSpec_Fill_Panel.ClientArea.Controls.Add(this.cbNewPage);
            this.UdskrivFinSpec_Fill_Panel.ClientArea.Controls.Add(this.ultraLabel6);
            this.UdskrivFinSpec_Fill_Panel.ClientArea.Controls.Add(this.ultraLabel5);
            this.UdskrivFinSpec_Fill_Panel.ClientArea.Controls.Add(this.ultraLabel3);
            this.UdskrivFinSpec_Fill_Panel.ClientArea.Controls.Add(this.ultraLabel4);
            this.UdskrivFinSpec_Fill_Panel.ClientArea.Controls.Add(this.cbFinansKontoTil);
            this.UdskrivFinSpec_Fill_Panel.ClientArea.Controls.Add(this.cbFinansKontoFra);
            this.UdskrivFinSpec_Fill_Panel.ClientArea.Controls.Add(this.ultraLabel1);
            this.UdskrivFinSpec_Fill_Panel.ClientArea.Controls.Add(this.dtpListSlutDate);
            this.UdskrivFinSpec_Fill_Panel.ClientArea.Controls.Add(this.ultraLabel2);
            this.UdskrivFinSpec_Fill_Panel.ClientArea.Controls.Add(this.dtpListStartDate);
            this.UdskrivFinSpec_Fill_Panel.Cursor = System.Windows.Forms.Cursors.Default;
            this.UdskrivFinSpec_Fill_Panel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.UdskrivFinSpec_Fill_Panel.Location = new System.Drawing.Point(8, 162);
            this.UdskrivFinSpec_Fill_Panel.Name = "UdskrivFinSpec_Fill_Panel";
            this.UdskrivFinSpec_Fill_Panel.Size = new System.Drawing.Size(442, 409);
            this.UdskrivFinSpec_Fill_Panel.TabIndex = 8;
            // 
            // buOk
            // 
            appearance1.Image = resources.GetObject("appearance1.Image");
            this.buOk.Appearance = appearance1;
            this.buOk.Cursor = System.Windows.Forms.Cursors.Hand;
            this.buOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buOk.Location = new System.Drawing.Point(110, 333);
            this.buOk.Name = "buOk";
            this.buOk.Padding = new System.Drawing.Size(3, 0);
            this.buOk.ShowOutline = false;
            this.buOk.Size = new System.Drawing.Size(100, 40);
            this.buOk.TabIndex = 80;
            this.buOk.Text = "Ok (F6)";
            this.buOk.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.buOk.Click += new System.EventHandler(this.buOk_Click);
            // 
            // buCancel
            // 
            appearance2.Image = resources.GetObject("appearance2.Image");
            this.buCancel.Appearance = appearance2;
            this.buCancel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.buCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buCancel.Location = new System.Drawing.Point(225, 333);
            this.buCancel.Name = "buCancel";
            this.buCancel.Padding = new System.Drawing.Size(3, 0);
            this.buCancel.ShowOutline = false;
            this.buCancel.Size = new System.Drawing.Size(100, 40);
            this.buCancel.TabIndex = 90;
            this.buCancel.Text = "Fortryd (F7)";
            this.buCancel.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            // 
            // cbPrintValuta
            // 
            appearance3.FontData.SizeInPoints = 12F;
            this.cbPrintValuta.Appearance = appearance3;
            this.cbPrintValuta.Location = new System.Drawing.Point(60, 120);
            this.cbPrintValuta.Name = "cbPrintValuta";
            this.cbPrintValuta.Size = new System.Drawing.Size(316, 26);
            this.cbPrintValuta.TabIndex = 30;
            this.cbPrintValuta.Text = "Udskriv beløb i valuta";
            // 
            // cbAllKonti
            // 
            appearance4.FontData.SizeInPoints = 12F;
            this.cbAllKonti.Appearance = appearance4;
            this.cbAllKonti.Location = new System.Drawing.Point(60, 201);
            this.cbAllKonti.Name = "cbAllKonti";
            this.cbAllKonti.Size = new System.Drawing.Size(316, 26);
            this.cbAllKonti.TabIndex = 50;
            this.cbAllKonti.Text = "Udskriv konti uden bevægelse";
            // 
            // cbNewPage
            // 
            appearance5.FontData.SizeInPoints = 12F;
            this.cbNewPage.Appearance = appearance5;
            this.cbNewPage.Location = new System.Drawing.Point(60, 169);
            this.cbNewPage.Name = "cbNewPage";
            this.cbNewPage.Size = new System.Drawing.Size(156, 26);
            this.cbNewPage.TabIndex = 40;
            this.cbNewPage.Text = "Ny side pr. konto";
            // 
            // ultraLabel6
            // 
            this.ultraLabel6.Location = new System.Drawing.Point(230, 97);
            this.ultraLabel6.Name = "ultraLabel6";
            this.ultraLabel6.Size = new System.Drawing.Size(146, 17);
            this.ultraLabel6.TabIndex = 645;
            this.ultraLabel6.Text = "( F5 for søg konto )";
            // 
            // ultraLabel5
            // 
            this.ultraLabel5.Location = new System.Drawing.Point(60, 97);
            this.ultraLabel5.Name = "ultraLabel5";
            this.ultraLabel5.Size = new System.Drawing.Size(146, 17);
            this.ultraLabel5.TabIndex = 644;
            this.ultraLabel5.Text = "( F5 for søg konto )";
            // 
            // ultraLabel3
            // 
            this.ultraLabel3.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ultraLabel3.Location = new System.Drawing.Point(230, 34);
            this.ultraLabel3.Name = "ultraLabel3";
            this.ultraLabel3.Size = new System.Drawing.Size(146, 20);
            this.ultraLabel3.TabIndex = 641;
            this.ultraLabel3.Text = "Til Konto";
            // 
            // ultraLabel4
            // 
            this.ultraLabel4.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ultraLabel4.Location = new System.Drawing.Point(60, 34);
            this.ultraLabel4.Name = "ultraLabel4";
            this.ultraLabel4.Size = new System.Drawing.Size(146, 20);
            this.ultraLabel4.TabIndex = 640;
            this.ultraLabel4.Text = "Fra Konto";
            // 
            // cbFinansKontoTil
            // 
            appearance6.BackColor = System.Drawing.Color.White;
            appearance6.TextHAlignAsString = "Right";
            this.cbFinansKontoTil.Appearance = appearance6;
            this.cbFinansKontoTil.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.SuggestAppend;
            this.cbFinansKontoTil.AutoSuggestFilterMode = Infragistics.Win.AutoSuggestFilterMode.StartsWith;
            appearance7.BackColor = System.Drawing.SystemColors.Window;
            appearance7.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.cbFinansKontoTil.DisplayLayout.Appearance = appearance7;
            this.cbFinansKontoTil.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.cbFinansKontoTil.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance8.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance8.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance8.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance8.BorderColor = System.Drawing.SystemColors.Window;
            this.cbFinansKontoTil.DisplayLayout.GroupByBox.Appearance = appearance8;
            appearance9.ForeColor = System.Drawing.SystemColors.GrayText;
            this.cbFinansKontoTil.DisplayLayout.GroupByBox.BandLabelAppearance = appearance9;
            this.cbFinansKontoTil.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance10.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance10.BackColor2 = System.Drawing.SystemColors.Control;
            appearance10.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance10.ForeColor = System.Drawing.SystemColors.GrayText;
            this.cbFinansKontoTil.DisplayLayout.GroupByBox.PromptAppearance = appearance10;
            this.cbFinansKontoTil.DisplayLayout.MaxColScrollRegions = 1;
            this.cbFinansKontoTil.DisplayLayout.MaxRowScrollRegions = 1;
            appearance11.BackColor = System.Drawing.SystemColors.Window;
            appearance11.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cbFinansKontoTil.DisplayLayout.Override.ActiveCellAppearance = appearance11;
            appearance12.BackColor = System.Drawing.SystemColors.Highlight;
            appearance12.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.cbFinansKontoTil.DisplayLayout.Override.ActiveRowAppearance = appearance12;
            this.cbFinansKontoTil.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.cbFinansKontoTil.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance13.BackColor = System.Drawing.SystemColors.Window;
            this.cbFinansKontoTil.DisplayLayout.Override.CardAreaAppearance = appearance13;
            appearance14.BorderColor = System.Drawing.Color.Silver;
            appearance14.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.cbFinansKontoTil.DisplayLayout.Override.CellAppearance = appearance14;
            this.cbFinansKontoTil.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.cbFinansKontoTil.DisplayLayout.Override.CellPadding = 0;
            appearance15.BackColor = System.Drawing.SystemColors.Control;
            appearance15.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance15.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance15.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance15.BorderColor = System.Drawing.SystemColors.Window;
            this.cbFinansKontoTil.DisplayLayout.Override.GroupByRowAppearance = appearance15;
            appearance16.TextHAlignAsString = "Left";
            this.cbFinansKontoTil.DisplayLayout.Override.HeaderAppearance = appearance16;
            this.cbFinansKontoTil.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.cbFinansKontoTil.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance17.BackColor = System.Drawing.SystemColors.Window;
            appearance17.BorderColor = System.Drawing.Color.Silver;
            this.cbFinansKontoTil.DisplayLayout.Override.RowAppearance = appearance17;
            this.cbFinansKontoTil.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance18.BackColor = System.Drawing.SystemColors.ControlLight;
            this.cbFinansKontoTil.DisplayLayout.Override.TemplateAddRowAppearance = appearance18;
            this.cbFinansKontoTil.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.cbFinansKontoTil.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.cbFinansKontoTil.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.cbFinansKontoTil.Font = new System.Drawing.Font("Microsoft Sans Serif", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbFinansKontoTil.Location = new System.Drawing.Point(230, 60);
            this.cbFinansKontoTil.Name = "cbFinansKontoTil";
            this.cbFinansKontoTil.Size = new System.Drawing.Size(146, 34);
            this.cbFinansKontoTil.TabIndex = 20;
            this.cbFinansKontoTil.Enter += new System.EventHandler(this.cbFinansKontoTil_Enter);
            this.cbFinansKontoTil.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cbFinansKontoTil_KeyDown);
            // 
            // cbFinansKontoFra
            // 
            appearance19.BackColor = System.Drawing.Color.White;
            appearance19.TextHAlignAsString = "Right";
            this.cbFinansKontoFra.Appearance = appearance19;
            this.cbFinansKontoFra.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.SuggestAppend;
            this.cbFinansKontoFra.AutoSuggestFilterMode = Infragistics.Win.AutoSuggestFilterMode.StartsWith;
            appearance20.BackColor = System.Drawing.SystemColors.Window;
            appearance20.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.cbFinansKontoFra.DisplayLayout.Appearance = appearance20;
            this.cbFinansKontoFra.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.cbFinansKontoFra.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance21.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance21.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance21.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance21.BorderColor = System.Drawing.SystemColors.Window;
            this.cbFinansKontoFra.DisplayLayout.GroupByBox.Appearance = appearance21;
            appearance22.ForeColor = System.Drawing.SystemColors.GrayText;
            this.cbFinansKontoFra.DisplayLayout.GroupByBox.BandLabelAppearance = appearance22;
            this.cbFinansKontoFra.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance23.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance23.BackColor2 = System.Drawing.SystemColors.Control;
            appearance23.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance23.ForeColor = System.Drawing.SystemColors.GrayText;
            this.cbFinansKontoFra.DisplayLayout.GroupByBox.PromptAppearance = appearance23;
            this.cbFinansKontoFra.DisplayLayout.MaxColScrollRegions = 1;
            this.cbFinansKontoFra.DisplayLayout.MaxRowScrollRegions = 1;
            appearance24.BackColor = System.Drawing.SystemColors.Window;
            appearance24.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cbFinansKontoFra.DisplayLayout.Override.ActiveCellAppearance = appearance24;
            appearance25.BackColor = System.Drawing.SystemColors.Highlight;
            appearance25.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.cbFinansKontoFra.DisplayLayout.Override.ActiveRowAppearance = appearance25;
            this.cbFinansKontoFra.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.cbFinansKontoFra.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance26.BackColor = System.Drawing.SystemColors.Window;
            this.cbFinansKontoFra.DisplayLayout.Override.CardAreaAppearance = appearance26;
            appearance27.BorderColor = System.Drawing.Color.Silver;
            appearance27.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.cbFinansKontoFra.DisplayLayout.Override.CellAppearance = appearance27;
            this.cbFinansKontoFra.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.cbFinansKontoFra.DisplayLayout.Override.CellPadding = 0;
            appearance28.BackColor = System.Drawing.SystemColors.Control;
            appearance28.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance28.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance28.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance28.BorderColor = System.Drawing.SystemColors.Window;
            this.cbFinansKontoFra.DisplayLayout.Override.GroupByRowAppearance = appearance28;
            appearance29.TextHAlignAsString = "Left";
            this.cbFinansKontoFra.DisplayLayout.Override.HeaderAppearance = appearance29;
            this.cbFinansKontoFra.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.cbFinansKontoFra.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance30.BackColor = System.Drawing.SystemColors.Window;
            appearance30.BorderColor = System.Drawing.Color.Silver;
            this.cbFinansKontoFra.DisplayLayout.Override.RowAppearance = appearance30;
            this.cbFinansKontoFra.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance31.BackColor = System.Drawing.SystemColors.ControlLight;
            this.cbFinansKontoFra.DisplayLayout.Override.TemplateAddRowAppearance = appearance31;
            this.cbFinansKontoFra.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.cbFinansKontoFra.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.cbFinansKontoFra.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.cbFinansKontoFra.Font = new System.Drawing.Font("Microsoft Sans Serif", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbFinansKontoFra.Location = new System.Drawing.Point(60, 60);
            this.cbFinansKontoFra.Name = "cbFinansKontoFra";
            this.cbFinansKontoFra.Size = new System.Drawing.Size(146, 34);
            this.cbFinansKontoFra.TabIndex = 10;
            this.cbFinansKontoFra.Enter += new System.EventHandler(this.cbFinansKontoFra_Enter);
            this.cbFinansKontoFra.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cbFinansKontoFra_KeyDown);
            // 
            // ultraLabel1
            // 
            this.ultraLabel1.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ultraLabel1.Location = new System.Drawing.Point(230, 248);
            this.ultraLabel1.Name = "ultraLabel1";
            this.ultraLabel1.Size = new System.Drawing.Size(146, 20);
            this.ultraLabel1.TabIndex = 611;
            this.ultraLabel1.Text = "Til Dato";
            // 
            // dtpListSlutDate
            // 
            appearance32.BackColor = System.Drawing.Color.White;
            this.dtpListSlutDate.Appearance = appearance32;
            this.dtpListSlutDate.AutoFillDate = Infragistics.Win.UltraWinMaskedEdit.AutoFillDate.Year;
            this.dtpListSlutDate.BackColor = System.Drawing.Color.White;
            this.dtpListSlutDate.DateTime = new System.DateTime(2009, 2, 8, 0, 0, 0, 0);
            this.dtpListSlutDate.Font = new System.Drawing.Font("Microsoft Sans Serif", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dtpListSlutDate.Location = new System.Drawing.Point(230, 274);
            this.dtpListSlutDate.Name = "dtpListSlutDate";
            this.dtpListSlutDate.NullText = "00-00-0000";
            this.dtpListSlutDate.Size = new System.Drawing.Size(146, 33);
            dateTimeIncrement1.Days = 1;
            this.dtpListSlutDate.SpinIncrement = dateTimeIncrement1;
            this.dtpListSlutDate.TabIndex = 70;
            this.dtpListSlutDate.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            this.dtpListSlutDate.Value = new System.DateTime(2009, 2, 8, 0, 0, 0, 0);
            this.dtpListSlutDate.Enter += new System.EventHandler(this.dtpListSlutDate_Enter);
            // 
            // ultraLabel2
            // 
            this.ultraLabel2.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ultraLabel2.Location = new System.Drawing.Point(60, 248);
            this.ultraLabel2.Name = "ultraLabel2";
            this.ultraLabel2.Size = new System.Drawing.Size(146, 20);
            this.ultraLabel2.TabIndex = 609;
            this.ultraLabel2.Text = "Fra Dato";
            // 
            // dtpListStartDate
            // 
            appearance33.BackColor = System.Drawing.Color.White;
            this.dtpListStartDate.Appearance = appearance33;
            this.dtpListStartDate.AutoFillDate = Infragistics.Win.UltraWinMaskedEdit.AutoFillDate.Year;
            this.dtpListStartDate.BackColor = System.Drawing.Color.White;
            this.dtpListStartDate.DateTime = new System.DateTime(2009, 2, 8, 0, 0, 0, 0);
            this.dtpListStartDate.Font = new System.Drawing.Font("Microsoft Sans Serif", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dtpListStartDate.Location = new System.Drawing.Point(60, 274);
            this.dtpListStartDate.Name = "dtpListStartDate";
            this.dtpListStartDate.NullText = "00-00-0000";
            this.dtpListStartDate.Size = new System.Drawing.Size(146, 33);
            dateTimeIncrement2.Days = 1;
            this.dtpListStartDate.SpinIncrement = dateTimeIncrement2;
            this.dtpListStartDate.TabIndex = 60;
            this.dtpListStartDate.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            this.dtpListStartDate.Value = new System.DateTime(2009, 2, 8, 0, 0, 0, 0);
            this.dtpListStartDate.Enter += new System.EventHandler(this.dtpListStartDate_Enter);
            // 
            // ultraToolbarsManager1
            // 
            this.ultraToolbarsManager1.DesignerFlags = 1;
            this.ultraToolbarsManager1.DockWithinContainer = this;
            this.ultraToolbarsManager1.DockWithinContainerBaseType = typeof(System.Windows.Forms.Form);
            this.ultraToolbarsManager1.Ribbon.ApplicationMenu.ToolAreaLeft.NonInheritedTools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool1});
            this.ultraToolbarsManager1.Ribbon.ApplicationMenu.ToolAreaRight.MaxWidth = 1;
            this.ultraToolbarsManager1.Ribbon.ApplicationMenu.ToolAreaRight.MinWidth = 1;
            ribbonTab1.Caption = "Funktioner";
            ribbonGroup1.Caption = "Valg";
            buttonTool2.InstanceProps.MinimumSizeOnRibbon = Infragistics.Win.UltraWinToolbars.RibbonToolSize.Large;
            buttonTool2.InstanceProps.PreferredSizeOnRibbon = Infragistics.Win.UltraWinToolbars.RibbonToolSize.Large;
            buttonTool3.InstanceProps.MinimumSizeOnRibbon = Infragistics.Win.UltraWinToolbars.RibbonToolSize.Large;
            buttonTool3.InstanceProps.PreferredSizeOnRibbon = Infragistics.Win.UltraWinToolbars.RibbonToolSize.Large;
            buttonTool4.InstanceProps.IsFirstInGroup = true;
            buttonTool4.InstanceProps.MinimumSizeOnRibbon = Infragistics.Win.UltraWinToolbars.RibbonToolSize.Large;
            buttonTool4.InstanceProps.PreferredSizeOnRibbon = Infragistics.Win.UltraWinToolbars.RibbonToolSize.Large;
            buttonTool5.InstanceProps.MinimumSizeOnRibbon = Infragistics.Win.UltraWinToolbars.RibbonToolSize.Large;
            buttonTool5.InstanceProps.PreferredSizeOnRibbon = Infragistics.Win.UltraWinToolbars.RibbonToolSize.Large;
            buttonTool6.InstanceProps.IsFirstInGroup = true;
            buttonTool6.InstanceProps.MinimumSizeOnRibbon = Infragistics.Win.UltraWinToolbars.RibbonToolSize.Large;
            buttonTool6.InstanceProps.PreferredSizeOnRibbon = Infragistics.Win.UltraWinToolbars.RibbonToolSize.Large;
            buttonTool7.InstanceProps.MinimumSizeOnRibbon = Infragistics.Win.UltraWinToolbars.RibbonToolSize.Large;
            buttonTool7.InstanceProps.PreferredSizeOnRibbon = Infragistics.Win.UltraWinToolbars.RibbonToolSize.Large;
            buttonTool8.InstanceProps.IsFirstInGroup = true;
            buttonTool8.InstanceProps.MinimumSizeOnRibbon = Infragistics.Win.UltraWinToolbars.RibbonToolSize.Large;
            buttonTool8.InstanceProps.PreferredSizeOnRibbon = Infragistics.Win.UltraWinToolbars.RibbonToolSize.Large;
            buttonTool9.InstanceProps.IsFirstInGroup = true;
            buttonTool9.InstanceProps.MinimumSizeOnRibbon = Infragistics.Win.UltraWinToolbars.RibbonToolSize.Large;
            buttonTool9.InstanceProps.PreferredSizeOnRibbon = Infragistics.Win.UltraWinToolbars.RibbonToolSize.Large;
            ribbonGroup1.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool2,
            buttonTool3,
            buttonTool4,
            buttonTool5,
            buttonTool6,
            buttonTool7,
            buttonTool8,
            buttonTool9});
            ribbonTab1.Groups.AddRange(new Infragistics.Win.UltraWinToolbars.RibbonGroup[] {
            ribbonGroup1});
            this.ultraToolbarsManager1.Ribbon.NonInheritedRibbonTabs.AddRange(new Infragistics.Win.UltraWinToolbars.RibbonTab[] {
            ribbonTab1});
            this.ultraToolbarsManager1.Ribbon.Visible = true;
            appearance34.Image = resources.GetObject("appearance34.Image");
            buttonTool10.SharedPropsInternal.AppearancesLarge.Appearance = appearance34;
            buttonTool10.SharedPropsInternal.Caption = "Dette år";
            appearance35.Image = resources.GetObject("appearance35.Image");
            buttonTool11.SharedPropsInternal.AppearancesLarge.Appearance = appearance35;
            buttonTool11.SharedPropsInternal.Caption = "Denne måned";
            appearance36.Image = resources.GetObject("appearance36.Image");
            buttonTool12.SharedPropsInternal.AppearancesLarge.Appearance = appearance36;
            buttonTool12.SharedPropsInternal.Caption = "Sidste måned";
            appearance37.Image = resources.GetObject("appearance37.Image");
            buttonTool13.SharedPropsInternal.AppearancesLarge.Appearance = appearance37;
            buttonTool13.SharedPropsInternal.Caption = "Tast dato";
            appearance38.Image = resources.GetObject("appearance38.Image");
            buttonTool14.SharedPropsInternal.AppearancesLarge.Appearance = appearance38;
            buttonTool14.SharedPropsInternal.Caption = "Sidste år";
            appearance39.Image = resources.GetObject("appearance39.Image");
            buttonTool15.SharedPropsInternal.AppearancesLarge.Appearance = appearance39;
            buttonTool15.SharedPropsInternal.Caption = "Denne uge";
            appearance40.Image = resources.GetObject("appearance40.Image");
            buttonTool16.SharedPropsInternal.AppearancesLarge.Appearance = appearance40;
            buttonTool16.SharedPropsInternal.Caption = "Sidste uge";
            appearance41.Image = resources.GetObject("appearance41.Image");
            buttonTool17.SharedPropsInternal.AppearancesLarge.Appearance = appearance41;
            buttonTool17.SharedPropsInternal.Caption = "Dags dato";
            appearance42.Image = resources.GetObject("appearance42.Image");
            buttonTool18.SharedPropsInternal.AppearancesLarge.Appearance = appearance42;
            buttonTool18.SharedPropsInternal.Caption = "I morgen";
            appearance43.Image = resources.GetObject("appearance43.Image");
            buttonTool19.SharedPropsInternal.AppearancesLarge.Appearance = appearance43;
            buttonTool19.SharedPropsInternal.Caption = "Dette kvartal";
            appearance44.Image = resources.GetObject("appearance44.Image");
            buttonTool20.SharedPropsInternal.AppearancesLarge.Appearance = appearance44;
            buttonTool20.SharedPropsInternal.Caption = "Sidste kvartal";
            appearance45.Image = resources.GetObject("appearance45.Image");
            buttonTool21.SharedPropsInternal.AppearancesLarge.Appearance = appearance45;
            buttonTool21.SharedPropsInternal.Caption = "Dags dato";
            appearance46.Image = resources.GetObject("appearance46.Image");
            buttonTool22.SharedPropsInternal.AppearancesLarge.Appearance = appearance46;
            buttonTool22.SharedPropsInternal.Caption = "Luk";
            this.ultraToolbarsManager1.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool10,
            buttonTool11,
            buttonTool12,
            buttonTool13,
            buttonTool14,
            buttonTool15,
            buttonTool16,
            buttonTool17,
            buttonTool18,
            buttonTool19,
            buttonTool20,
            buttonTool21,
            buttonTool22});
            this.ultraToolbarsManager1.ToolClick += new Infragistics.Win.UltraWinToolbars.ToolClickEventHandler(this.ultraToolbarsManager1_ToolClick);
            // 
            // _SelectFromToDates_Toolbars_Dock_Area_Top
            // 
            this._SelectFromToDates_Toolbars_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._SelectFromToDates_Toolbars_Dock_Area_Top.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._SelectFromToDates_Toolbars_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
            this._SelectFromToDates_Toolbars_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
            this._SelectFromToDates_Toolbars_Dock_Area_Top.Location = new System.Drawing.Point(0, 0);
            this._SelectFromToDates_Toolbars_Dock_Area_Top.Name = "_SelectFromToDates_Toolbars_Dock_Area_Top";
            this._SelectFromToDates_Toolbars_Dock_Area_Top.Size = new System.Drawing.Size(458, 162);
            this._SelectFromToDates_Toolbars_Dock_Area_Top.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // _SelectFromToDates_Toolbars_Dock_Area_Bottom
            // 
            this._SelectFromToDates_Toolbars_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._SelectFromToDates_Toolbars_Dock_Area_Bottom.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._SelectFromToDates_Toolbars_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
            this._SelectFromToDates_Toolbars_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
            this._SelectFromToDates_Toolbars_Dock_Area_Bottom.InitialResizeAreaExtent = 8;
            this._SelectFromToDates_Toolbars_Dock_Area_Bottom.Location = new System.Drawing.Point(0, 571);
            this._SelectFromToDates_Toolbars_Dock_Area_Bottom.Name = "_SelectFromToDates_Toolbars_Dock_Area_Bottom";
            this._SelectFromToDates_Toolbars_Dock_Area_Bottom.Size = new System.Drawing.Size(458, 8);
            this._SelectFromToDates_Toolbars_Dock_Area_Bottom.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // _SelectFromToDates_Toolbars_Dock_Area_Left
            // 
            this._SelectFromToDates_Toolbars_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._SelectFromToDates_Toolbars_Dock_Area_Left.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._SelectFromToDates_Toolbars_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
            this._SelectFromToDates_Toolbars_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
            this._SelectFromToDates_Toolbars_Dock_Area_Left.InitialResizeAreaExtent = 8;
            this._SelectFromToDates_Toolbars_Dock_Area_Left.Location = new System.Drawing.Point(0, 162);
            this._SelectFromToDates_Toolbars_Dock_Area_Left.Name = "_SelectFromToDates_Toolbars_Dock_Area_Left";
            this._SelectFromToDates_Toolbars_Dock_Area_Left.Size = new System.Drawing.Size(8, 409);
            this._SelectFromToDates_Toolbars_Dock_Area_Left.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // _SelectFromToDates_Toolbars_Dock_Area_Right
            // 
            this._SelectFromToDates_Toolbars_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._SelectFromToDates_Toolbars_Dock_Area_Right.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._SelectFromToDates_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
            this._SelectFromToDates_Toolbars_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
            this._SelectFromToDates_Toolbars_Dock_Area_Right.InitialResizeAreaExtent = 8;
            this._SelectFromToDates_Toolbars_Dock_Area_Right.Location = new System.Drawing.Point(450, 162);
            this._SelectFromToDates_Toolbars_Dock_Area_Right.Name = "_SelectFromToDates_Toolbars_Dock_Area_Right";
            this._SelectFromToDates_Toolbars_Dock_Area_Right.Size = new System.Drawing.Size(8, 409);
            this._SelectFromToDates_Toolbars_Dock_Area_Right.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // UdskrivFinSpec
            // 
            this.AcceptButton = this.buOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buCancel;
            this.ClientSize = new System.Drawing.Size(458, 579);
            this.Controls.Add(this.UdskrivFinSpec_Fill_Panel);
            this.Controls.Add(this._SelectFromToDates_Toolbars_Dock_Area_Left);
            this.Controls.Add(this._SelectFromToDates_Toolbars_Dock_Area_Right);
            this.Controls.Add(this._SelectFromToDates_Toolbars_Dock_Area_Bottom);
            this.Controls.Add(this._SelectFromToDates_Toolbars_Dock_Area_Top);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "UdskrivFinSpec";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Udskriv konto specifikationer";
            this.Load += new System.EventHandler(this.UdskrivFinSpec_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.UdskrivFinSpec_KeyDown);
            this.UdskrivFinSpec_Fill_Panel.ClientArea.ResumeLayout(false);
            this.UdskrivFinSpec_Fill_Panel.ClientArea.PerformLayout();
            this.UdskrivFinSpec_Fill_Panel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.cbPrintValuta)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbAllKonti)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbNewPage)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbFinansKontoTil)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbFinansKontoFra)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtpListSlutDate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtpListStartDate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private Infragistics.Win.Misc.UltraPanel UdskrivFinSpec_Fill_Panel;
        private Infragistics.Win.Misc.UltraLabel ultraLabel1;
        public Infragistics.Win.UltraWinEditors.UltraDateTimeEditor dtpListSlutDate;
        private Infragistics.Win.Misc.UltraLabel ultraLabel2;
        public Infragistics.Win.UltraWinEditors.UltraDateTimeEditor dtpListStartDate;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsManager ultraToolbarsManager1;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _SelectFromToDates_Toolbars_Dock_Area_Left;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _SelectFromToDates_Toolbars_Dock_Area_Right;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _SelectFromToDates_Toolbars_Dock_Area_Bottom;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _SelectFromToDates_Toolbars_Dock_Area_Top;
        private Infragistics.Win.UltraWinGrid.UltraCombo cbFinansKontoTil;
        private Infragistics.Win.UltraWinGrid.UltraCombo cbFinansKontoFra;
        private Infragistics.Win.Misc.UltraLabel ultraLabel3;
        private Infragistics.Win.Misc.UltraLabel ultraLabel4;
        private Infragistics.Win.Misc.UltraLabel ultraLabel6;
        private Infragistics.Win.Misc.UltraLabel ultraLabel5;
        public Infragistics.Win.UltraWinEditors.UltraCheckEditor cbNewPage;
        public Infragistics.Win.UltraWinEditors.UltraCheckEditor cbAllKonti;
        public Infragistics.Win.UltraWinEditors.UltraCheckEditor cbPrintValuta;
        private Infragistics.Win.Misc.UltraButton buOk;
        private Infragistics.Win.Misc.UltraButton buCancel;
    }
}
