namespace Landaro.Kob
{
    partial class buy_order
    {
/// <summary>
/// Required method for Designer support - do not modify
/// the contents of this method with the code editor.
/// </summary>
private void InitializeComponentPart6()
        {
            Infragistics.Win.Appearance appearance195 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance196 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance197 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance202 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance203 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance204 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance205 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance206 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance207 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance208 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance209 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance210 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance211 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance212 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance213 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance215 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance216 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance217 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance214 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance218 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance219 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance224 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance225 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance230 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance231 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance232 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance237 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance238 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance239 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance240 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance241 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance242 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance243 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance244 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance245 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance246 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance247 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance254 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance255 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance261 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance262 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance263 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance264 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance265 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance266 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance267 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinEditors.UltraWinCalc.CalculatorButton calculatorButton15 = new Infragistics.Win.UltraWinEditors.UltraWinCalc.CalculatorButton(15);
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab3 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab1 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab2 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab4 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            // 
            // cbLinjeType
            // 
            appearance195.BackColor = System.Drawing.SystemColors.Window;
            appearance195.BorderColor = System.Drawing.Color.Silver;
            this.cbLinjeType.DisplayLayout.Override.RowAppearance = appearance195;
            this.cbLinjeType.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance196.BackColor = System.Drawing.SystemColors.ControlLight;
            this.cbLinjeType.DisplayLayout.Override.TemplateAddRowAppearance = appearance196;
            this.cbLinjeType.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.cbLinjeType.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.cbLinjeType.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.cbLinjeType.DropDownStyle = Infragistics.Win.UltraWinGrid.UltraComboStyle.DropDownList;
            this.cbLinjeType.Location = new System.Drawing.Point(85, 0);
            this.cbLinjeType.Name = "cbLinjeType";
            this.cbLinjeType.Size = new System.Drawing.Size(60, 23);
            this.cbLinjeType.TabIndex = 2;
            this.cbLinjeType.UseAppStyling = false;
            this.cbLinjeType.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.cbLinjeType_InitializeLayout);
            this.cbLinjeType.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cbLinjeType_KeyDown);
            this.cbLinjeType.Leave += new System.EventHandler(this.cbLinjeType_Leave);
            // 
            // cbart_id
            // 
            appearance197.BackColor = System.Drawing.Color.White;
            appearance197.BackColorDisabled = System.Drawing.Color.White;
            appearance197.ForeColor = System.Drawing.Color.Black;
            appearance197.ForeColorDisabled = System.Drawing.Color.Black;
            appearance197.TextHAlignAsString = "Left";
            this.cbart_id.Appearance = appearance197;
            this.cbart_id.AutoSize = false;
            this.cbart_id.BorderStyle = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance202.BackColor = System.Drawing.SystemColors.Window;
            appearance202.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.cbart_id.DisplayLayout.Appearance = appearance202;
            this.cbart_id.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.cbart_id.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance203.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance203.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance203.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance203.BorderColor = System.Drawing.SystemColors.Window;
            this.cbart_id.DisplayLayout.GroupByBox.Appearance = appearance203;
            appearance204.ForeColor = System.Drawing.SystemColors.GrayText;
            this.cbart_id.DisplayLayout.GroupByBox.BandLabelAppearance = appearance204;
            this.cbart_id.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance205.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance205.BackColor2 = System.Drawing.SystemColors.Control;
            appearance205.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance205.ForeColor = System.Drawing.SystemColors.GrayText;
            this.cbart_id.DisplayLayout.GroupByBox.PromptAppearance = appearance205;
            this.cbart_id.DisplayLayout.MaxColScrollRegions = 1;
            this.cbart_id.DisplayLayout.MaxRowScrollRegions = 1;
            appearance206.BackColor = System.Drawing.SystemColors.Window;
            appearance206.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cbart_id.DisplayLayout.Override.ActiveCellAppearance = appearance206;
            appearance207.BackColor = System.Drawing.SystemColors.Highlight;
            appearance207.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.cbart_id.DisplayLayout.Override.ActiveRowAppearance = appearance207;
            this.cbart_id.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.cbart_id.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance208.BackColor = System.Drawing.SystemColors.Window;
            this.cbart_id.DisplayLayout.Override.CardAreaAppearance = appearance208;
            appearance209.BorderColor = System.Drawing.Color.Silver;
            appearance209.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.cbart_id.DisplayLayout.Override.CellAppearance = appearance209;
            this.cbart_id.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.cbart_id.DisplayLayout.Override.CellPadding = 0;
            appearance210.BackColor = System.Drawing.SystemColors.Control;
            appearance210.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance210.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance210.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance210.BorderColor = System.Drawing.SystemColors.Window;
            this.cbart_id.DisplayLayout.Override.GroupByRowAppearance = appearance210;
            appearance211.TextHAlignAsString = "Left";
            this.cbart_id.DisplayLayout.Override.HeaderAppearance = appearance211;
            this.cbart_id.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.cbart_id.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance212.BackColor = System.Drawing.SystemColors.Window;
            appearance212.BorderColor = System.Drawing.Color.Silver;
            this.cbart_id.DisplayLayout.Override.RowAppearance = appearance212;
            this.cbart_id.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance213.BackColor = System.Drawing.SystemColors.ControlLight;
            this.cbart_id.DisplayLayout.Override.TemplateAddRowAppearance = appearance213;
            this.cbart_id.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.cbart_id.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.cbart_id.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.cbart_id.DropDownButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.Always;
            this.cbart_id.Location = new System.Drawing.Point(1100, 0);
            this.cbart_id.Name = "cbart_id";
            this.cbart_id.Size = new System.Drawing.Size(90, 23);
            this.cbart_id.TabIndex = 13;
            this.cbart_id.UseAppStyling = false;
            this.cbart_id.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.cbart_id_InitializeLayout);
            this.cbart_id.Enter += new System.EventHandler(this.tb_enter);
            this.cbart_id.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cbart_id_KeyDown);
            // 
            // tbProjectId
            // 
            appearance215.BackColor = System.Drawing.Color.White;
            appearance215.BackColor2 = System.Drawing.Color.White;
            appearance215.BackColorDisabled = System.Drawing.Color.White;
            appearance215.BackColorDisabled2 = System.Drawing.Color.White;
            appearance215.TextHAlignAsString = "Left";
            this.tbProjectId.Appearance = appearance215;
            this.tbProjectId.BackColor = System.Drawing.Color.White;
            this.tbProjectId.BorderStyle = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.tbProjectId.ColumnKey = "Proj_hvd_id";
            this.tbProjectId.Location = new System.Drawing.Point(1020, 40);
            this.tbProjectId.Name = "tbProjectId";
            this.tbProjectId.Size = new System.Drawing.Size(80, 12);
            this.tbProjectId.TabIndex = 5000;
            this.tbProjectId.TabStop = false;
            this.tbProjectId.Text = "Band or column does not exist.";
            this.tbProjectId.UseAppStyling = false;
            this.tbProjectId.Visible = false;
            // 
            // cbProj_hvd_id
            // 
            appearance216.BackColor = System.Drawing.Color.White;
            appearance216.BackColorDisabled = System.Drawing.Color.White;
            appearance216.ForeColor = System.Drawing.Color.Black;
            appearance216.ForeColorDisabled = System.Drawing.Color.Black;
            appearance216.TextHAlignAsString = "Left";
            this.cbProj_hvd_id.Appearance = appearance216;
            this.cbProj_hvd_id.AutoSize = false;
            this.cbProj_hvd_id.BorderStyle = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance217.BackColor = System.Drawing.SystemColors.Window;
            appearance217.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.cbProj_hvd_id.DisplayLayout.Appearance = appearance217;
            this.cbProj_hvd_id.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.cbProj_hvd_id.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance214.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance214.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance214.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance214.BorderColor = System.Drawing.SystemColors.Window;
            this.cbProj_hvd_id.DisplayLayout.GroupByBox.Appearance = appearance214;
            appearance218.ForeColor = System.Drawing.SystemColors.GrayText;
            this.cbProj_hvd_id.DisplayLayout.GroupByBox.BandLabelAppearance = appearance218;
            this.cbProj_hvd_id.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance219.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance219.BackColor2 = System.Drawing.SystemColors.Control;
            appearance219.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance219.ForeColor = System.Drawing.SystemColors.GrayText;
            this.cbProj_hvd_id.DisplayLayout.GroupByBox.PromptAppearance = appearance219;
            this.cbProj_hvd_id.DisplayLayout.MaxColScrollRegions = 1;
            this.cbProj_hvd_id.DisplayLayout.MaxRowScrollRegions = 1;
            appearance224.BackColor = System.Drawing.SystemColors.Window;
            appearance224.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cbProj_hvd_id.DisplayLayout.Override.ActiveCellAppearance = appearance224;
            appearance225.BackColor = System.Drawing.SystemColors.Highlight;
            appearance225.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.cbProj_hvd_id.DisplayLayout.Override.ActiveRowAppearance = appearance225;
            this.cbProj_hvd_id.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.cbProj_hvd_id.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance230.BackColor = System.Drawing.SystemColors.Window;
            this.cbProj_hvd_id.DisplayLayout.Override.CardAreaAppearance = appearance230;
            appearance231.BorderColor = System.Drawing.Color.Silver;
            appearance231.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.cbProj_hvd_id.DisplayLayout.Override.CellAppearance = appearance231;
            this.cbProj_hvd_id.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.cbProj_hvd_id.DisplayLayout.Override.CellPadding = 0;
            appearance232.BackColor = System.Drawing.SystemColors.Control;
            appearance232.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance232.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance232.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance232.BorderColor = System.Drawing.SystemColors.Window;
            this.cbProj_hvd_id.DisplayLayout.Override.GroupByRowAppearance = appearance232;
            appearance237.TextHAlignAsString = "Left";
            this.cbProj_hvd_id.DisplayLayout.Override.HeaderAppearance = appearance237;
            this.cbProj_hvd_id.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.cbProj_hvd_id.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance238.BackColor = System.Drawing.SystemColors.Window;
            appearance238.BorderColor = System.Drawing.Color.Silver;
            this.cbProj_hvd_id.DisplayLayout.Override.RowAppearance = appearance238;
            this.cbProj_hvd_id.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance239.BackColor = System.Drawing.SystemColors.ControlLight;
            this.cbProj_hvd_id.DisplayLayout.Override.TemplateAddRowAppearance = appearance239;
            this.cbProj_hvd_id.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.cbProj_hvd_id.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.cbProj_hvd_id.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.cbProj_hvd_id.DropDownButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.Always;
            this.cbProj_hvd_id.Location = new System.Drawing.Point(1020, 0);
            this.cbProj_hvd_id.Name = "cbProj_hvd_id";
            this.cbProj_hvd_id.Size = new System.Drawing.Size(80, 23);
            this.cbProj_hvd_id.TabIndex = 12;
            this.cbProj_hvd_id.UseAppStyling = false;
            this.cbProj_hvd_id.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.cbProj_hvd_id_InitializeLayout);
            this.cbProj_hvd_id.Enter += new System.EventHandler(this.cbProj_hvd_id_Enter);
            this.cbProj_hvd_id.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cbProj_hvd_id_KeyDown);
            this.cbProj_hvd_id.Leave += new System.EventHandler(this.cbProj_hvd_id_Leave);
            // 
            // tbPris
            // 
            appearance240.BackColor = System.Drawing.Color.White;
            appearance240.BackColor2 = System.Drawing.Color.White;
            appearance240.BackColorDisabled = System.Drawing.Color.White;
            appearance240.BackColorDisabled2 = System.Drawing.Color.White;
            appearance240.TextHAlignAsString = "Right";
            this.tbPris.Appearance = appearance240;
            this.tbPris.BackColor = System.Drawing.Color.White;
            this.tbPris.BorderStyle = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.tbPris.ColumnKey = "Pris";
            this.tbPris.Location = new System.Drawing.Point(715, 40);
            this.tbPris.Name = "tbPris";
            this.tbPris.Size = new System.Drawing.Size(85, 12);
            this.tbPris.TabIndex = 5000;
            this.tbPris.TabStop = false;
            this.tbPris.Text = "Band or column does not exist.";
            this.tbPris.UseAppStyling = false;
            this.tbPris.Visible = false;
            // 
            // tblist_price
            // 
            appearance241.BackColor = System.Drawing.Color.White;
            appearance241.BackColor2 = System.Drawing.Color.White;
            appearance241.BackColorDisabled = System.Drawing.Color.White;
            appearance241.BackColorDisabled2 = System.Drawing.Color.White;
            appearance241.TextHAlignAsString = "Right";
            this.tblist_price.Appearance = appearance241;
            this.tblist_price.BackColor = System.Drawing.Color.White;
            this.tblist_price.BorderStyle = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.tblist_price.ColumnKey = "list_price";
            this.tblist_price.Location = new System.Drawing.Point(1335, 40);
            this.tblist_price.Name = "tblist_price";
            this.tblist_price.Size = new System.Drawing.Size(80, 12);
            this.tblist_price.TabIndex = 5000;
            this.tblist_price.TabStop = false;
            this.tblist_price.Text = "Band or column does not exist.";
            this.tblist_price.UseAppStyling = false;
            this.tblist_price.Visible = false;
            this.tblist_price.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tblist_price_KeyDown);
            this.tblist_price.Leave += new System.EventHandler(this.tblist_price_Leave);
            // 
            // tbLinieMedarIni
            // 
            appearance242.BackColor = System.Drawing.Color.White;
            appearance242.BackColor2 = System.Drawing.Color.White;
            appearance242.BackColorDisabled = System.Drawing.Color.White;
            appearance242.BackColorDisabled2 = System.Drawing.Color.White;
            appearance242.TextHAlignAsString = "Left";
            this.tbLinieMedarIni.Appearance = appearance242;
            this.tbLinieMedarIni.BackColor = System.Drawing.Color.White;
            this.tbLinieMedarIni.BorderStyle = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.tbLinieMedarIni.ColumnKey = "Employee_id";
            this.tbLinieMedarIni.Location = new System.Drawing.Point(1276, 40);
            this.tbLinieMedarIni.Name = "tbLinieMedarIni";
            this.tbLinieMedarIni.Size = new System.Drawing.Size(60, 12);
            this.tbLinieMedarIni.TabIndex = 5000;
            this.tbLinieMedarIni.TabStop = false;
            this.tbLinieMedarIni.Text = "Band or column does not exist.";
            this.tbLinieMedarIni.UseAppStyling = false;
            this.tbLinieMedarIni.Visible = false;
            // 
            // tbVarreNr
            // 
            appearance243.BackColor = System.Drawing.Color.White;
            appearance243.BackColor2 = System.Drawing.Color.White;
            appearance243.BackColorDisabled = System.Drawing.Color.White;
            appearance243.BackColorDisabled2 = System.Drawing.Color.White;
            appearance243.TextHAlignAsString = "Left";
            this.tbVarreNr.Appearance = appearance243;
            this.tbVarreNr.BackColor = System.Drawing.Color.White;
            this.tbVarreNr.BorderStyle = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.tbVarreNr.ColumnKey = "VareNr";
            this.tbVarreNr.Location = new System.Drawing.Point(145, 40);
            this.tbVarreNr.Name = "tbVarreNr";
            this.tbVarreNr.Size = new System.Drawing.Size(120, 12);
            this.tbVarreNr.TabIndex = 5000;
            this.tbVarreNr.TabStop = false;
            this.tbVarreNr.Text = "Band or column does not exist.";
            this.tbVarreNr.UseAppStyling = false;
            this.tbVarreNr.Visible = false;
            // 
            // tbVareNrEdit
            // 
            appearance244.BackColor = System.Drawing.Color.White;
            this.tbVareNrEdit.Appearance = appearance244;
            this.tbVareNrEdit.AutoSize = false;
            this.tbVareNrEdit.BackColor = System.Drawing.Color.White;
            this.tbVareNrEdit.BorderStyle = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.tbVareNrEdit.Location = new System.Drawing.Point(145, 0);
            this.tbVareNrEdit.Name = "tbVareNrEdit";
            this.tbVareNrEdit.Size = new System.Drawing.Size(120, 23);
            this.tbVareNrEdit.TabIndex = 3;
            this.tbVareNrEdit.UseAppStyling = false;
            this.tbVareNrEdit.Enter += new System.EventHandler(this.tbVareNrEdit_Enter);
            this.tbVareNrEdit.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tbVareNrEdit_KeyDown);
            this.tbVareNrEdit.Leave += new System.EventHandler(this.tbVareNrEdit_Leave);
            // 
            // ultraLabel3
            // 
            appearance245.BackColor = System.Drawing.Color.Transparent;
            this.ultraLabel3.Appearance = appearance245;
            this.ultraLabel3.AutoSize = true;
            this.ultraLabel3.Font = new System.Drawing.Font("Microsoft Sans Serif", 7F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ultraLabel3.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.ultraLabel3.Location = new System.Drawing.Point(265, 25);
            this.ultraLabel3.Name = "ultraLabel3";
            this.ultraLabel3.Size = new System.Drawing.Size(107, 12);
            this.ultraLabel3.TabIndex = 5000;
            this.ultraLabel3.Tag = "F5";
            this.ultraLabel3.Text = "Tryk Ctrl+N = Multi notat";
            this.ultraLabel3.UseAppStyling = false;
            // 
            // ultraLabel2
            // 
            this.ultraLabel2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            appearance246.BackColor = System.Drawing.Color.Transparent;
            this.ultraLabel2.Appearance = appearance246;
            this.ultraLabel2.AutoSize = true;
            this.ultraLabel2.Font = new System.Drawing.Font("Microsoft Sans Serif", 7F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ultraLabel2.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.ultraLabel2.Location = new System.Drawing.Point(1356, 25);
            this.ultraLabel2.Name = "ultraLabel2";
            this.ultraLabel2.Size = new System.Drawing.Size(136, 12);
            this.ultraLabel2.TabIndex = 5000;
            this.ultraLabel2.Tag = "";
            this.ultraLabel2.Text = "Tryk F3 = Gem, ESC  = Fortryd";
            this.ultraLabel2.UseAppStyling = false;
            // 
            // ultraLabel1
            // 
            appearance247.BackColor = System.Drawing.Color.Transparent;
            this.ultraLabel1.Appearance = appearance247;
            this.ultraLabel1.AutoSize = true;
            this.ultraLabel1.Font = new System.Drawing.Font("Microsoft Sans Serif", 7F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ultraLabel1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.ultraLabel1.Location = new System.Drawing.Point(0, 25);
            this.ultraLabel1.Name = "ultraLabel1";
            this.ultraLabel1.Size = new System.Drawing.Size(136, 12);
            this.ultraLabel1.TabIndex = 5000;
            this.ultraLabel1.Tag = "";
            this.ultraLabel1.Text = "Tryk F3 = Gem, ESC  = Fortryd";
            this.ultraLabel1.UseAppStyling = false;
            // 
            // tbAntal
            // 
            appearance254.BackColor = System.Drawing.Color.White;
            appearance254.BackColor2 = System.Drawing.Color.White;
            appearance254.BackColorDisabled = System.Drawing.Color.White;
            appearance254.BackColorDisabled2 = System.Drawing.Color.White;
            appearance254.TextHAlignAsString = "Right";
            this.tbAntal.Appearance = appearance254;
            this.tbAntal.BackColor = System.Drawing.Color.White;
            this.tbAntal.BorderStyle = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.tbAntal.ColumnKey = "Antal";
            this.tbAntal.Location = new System.Drawing.Point(475, 40);
            this.tbAntal.Name = "tbAntal";
            this.tbAntal.Size = new System.Drawing.Size(80, 12);
            this.tbAntal.TabIndex = 5;
            this.tbAntal.Text = "Band or column does not exist.";
            this.tbAntal.UseAppStyling = false;
            this.tbAntal.Visible = false;
            // 
            // tbRabatPct
            // 
            appearance255.BackColor = System.Drawing.Color.White;
            appearance255.BackColor2 = System.Drawing.Color.White;
            appearance255.BackColorDisabled = System.Drawing.Color.White;
            appearance255.BackColorDisabled2 = System.Drawing.Color.White;
            appearance255.TextHAlignAsString = "Right";
            this.tbRabatPct.Appearance = appearance255;
            this.tbRabatPct.BackColor = System.Drawing.Color.White;
            this.tbRabatPct.BorderStyle = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.tbRabatPct.ColumnKey = "RabatPct";
            this.tbRabatPct.Location = new System.Drawing.Point(800, 40);
            this.tbRabatPct.Name = "tbRabatPct";
            this.tbRabatPct.Size = new System.Drawing.Size(70, 12);
            this.tbRabatPct.TabIndex = 5000;
            this.tbRabatPct.Text = "Band or column does not exist.";
            this.tbRabatPct.UseAppStyling = false;
            this.tbRabatPct.Visible = false;
            // 
            // tbIalt
            // 
            appearance261.BackColor = System.Drawing.Color.White;
            appearance261.BackColor2 = System.Drawing.Color.White;
            appearance261.BackColorDisabled = System.Drawing.Color.White;
            appearance261.BackColorDisabled2 = System.Drawing.Color.White;
            appearance261.TextHAlignAsString = "Right";
            this.tbIalt.Appearance = appearance261;
            this.tbIalt.BackColor = System.Drawing.Color.White;
            this.tbIalt.BorderStyle = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.tbIalt.ColumnKey = "I alt";
            this.tbIalt.Enabled = false;
            this.tbIalt.Location = new System.Drawing.Point(870, 40);
            this.tbIalt.Name = "tbIalt";
            this.tbIalt.Size = new System.Drawing.Size(100, 12);
            this.tbIalt.TabIndex = 5000;
            this.tbIalt.TabStop = false;
            this.tbIalt.Text = "Band or column does not exist.";
            this.tbIalt.UseAppStyling = false;
            this.tbIalt.Visible = false;
            // 
            // buSave
            // 
            appearance262.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            appearance262.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            appearance262.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.buSave.Appearance = appearance262;
            this.buSave.ButtonStyle = Infragistics.Win.UIElementButtonStyle.FlatBorderless;
            this.buSave.Location = new System.Drawing.Point(646, 3);
            this.buSave.Name = "buSave";
            this.buSave.Padding = new System.Drawing.Size(3, 0);
            this.buSave.Size = new System.Drawing.Size(10, 10);
            this.buSave.TabIndex = 15;
            this.buSave.UseAppStyling = false;
            this.buSave.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.buSave.Click += new System.EventHandler(this.buSave_Click);
            this.buSave.Enter += new System.EventHandler(buSave_Enter);
            // 
            // buCancel
            // 
            appearance263.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            appearance263.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            appearance263.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.buCancel.Appearance = appearance263;
            this.buCancel.ButtonStyle = Infragistics.Win.UIElementButtonStyle.FlatBorderless;
            this.buCancel.Location = new System.Drawing.Point(662, 3);
            this.buCancel.Name = "buCancel";
            this.buCancel.Padding = new System.Drawing.Size(3, 0);
            this.buCancel.Size = new System.Drawing.Size(10, 10);
            this.buCancel.TabIndex = 16;
            this.buCancel.TabStop = false;
            this.buCancel.Text = "Cancel";
            this.buCancel.UseAppStyling = false;
            this.buCancel.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.buCancel.Click += new System.EventHandler(this.buCancel_Click);
            // 
            // tbart_id
            // 
            appearance264.BackColor = System.Drawing.Color.White;
            appearance264.BackColor2 = System.Drawing.Color.White;
            appearance264.BackColorDisabled = System.Drawing.Color.White;
            appearance264.BackColorDisabled2 = System.Drawing.Color.White;
            appearance264.TextHAlignAsString = "Left";
            this.tbart_id.Appearance = appearance264;
            this.tbart_id.BackColor = System.Drawing.Color.White;
            this.tbart_id.BorderStyle = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.tbart_id.ColumnKey = "art_id";
            this.tbart_id.Location = new System.Drawing.Point(1100, 40);
            this.tbart_id.Name = "tbart_id";
            this.tbart_id.Size = new System.Drawing.Size(90, 12);
            this.tbart_id.TabIndex = 5000;
            this.tbart_id.TabStop = false;
            this.tbart_id.Text = "Band or column does not exist.";
            this.tbart_id.UseAppStyling = false;
            this.tbart_id.Visible = false;
            // 
            // tbLeveringsDato
            // 
            appearance265.BackColor = System.Drawing.Color.White;
            appearance265.BackColor2 = System.Drawing.Color.White;
            appearance265.BackColorDisabled = System.Drawing.Color.White;
            appearance265.BackColorDisabled2 = System.Drawing.Color.White;
            appearance265.TextHAlignAsString = "Left";
            appearance265.TextVAlignAsString = "Middle";
            this.tbLeveringsDato.Appearance = appearance265;
            this.tbLeveringsDato.BackColor = System.Drawing.Color.White;
            this.tbLeveringsDato.BorderStyle = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.tbLeveringsDato.ColumnKey = "LeveringsDato";
            this.tbLeveringsDato.Location = new System.Drawing.Point(0, 40);
            this.tbLeveringsDato.Name = "tbLeveringsDato";
            this.tbLeveringsDato.Size = new System.Drawing.Size(85, 12);
            this.tbLeveringsDato.TabIndex = 5000;
            this.tbLeveringsDato.TabStop = false;
            this.tbLeveringsDato.Text = "Band or column does not exist.";
            this.tbLeveringsDato.UseAppStyling = false;
            this.tbLeveringsDato.Visible = false;
            // 
            // tbBetegnelse
            // 
            appearance266.BackColor = System.Drawing.Color.White;
            appearance266.BackColor2 = System.Drawing.Color.White;
            appearance266.BackColorDisabled = System.Drawing.Color.White;
            appearance266.BackColorDisabled2 = System.Drawing.Color.White;
            appearance266.TextHAlignAsString = "Left";
            this.tbBetegnelse.Appearance = appearance266;
            this.tbBetegnelse.BackColor = System.Drawing.Color.White;
            this.tbBetegnelse.BorderStyle = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.tbBetegnelse.ColumnKey = "Betegnelse";
            this.tbBetegnelse.Location = new System.Drawing.Point(265, 40);
            this.tbBetegnelse.Name = "tbBetegnelse";
            this.tbBetegnelse.Size = new System.Drawing.Size(210, 12);
            this.tbBetegnelse.TabIndex = 4;
            this.tbBetegnelse.Text = "Band or column does not exist.";
            this.tbBetegnelse.UseAppStyling = false;
            this.tbBetegnelse.Visible = false;
            // 
            // ultraLabel5
            // 
            appearance267.BackColor = System.Drawing.Color.Transparent;
            this.ultraLabel5.Appearance = appearance267;
            this.ultraLabel5.AutoSize = true;
            this.ultraLabel5.Font = new System.Drawing.Font("Microsoft Sans Serif", 7F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ultraLabel5.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.ultraLabel5.Location = new System.Drawing.Point(145, 25);
            this.ultraLabel5.Name = "ultraLabel5";
            this.ultraLabel5.Size = new System.Drawing.Size(64, 12);
            this.ultraLabel5.TabIndex = 5000;
            this.ultraLabel5.Tag = "F5";
            this.ultraLabel5.Text = "Tryk F5 = Søg";
            this.ultraLabel5.UseAppStyling = false;
            // 
            // ultraCalculator1
            // 
            calculatorButton15.Key = ".";
            calculatorButton15.KeyCodeAlternateValue = System.Windows.Forms.Keys.OemPeriod;
            calculatorButton15.KeyCodeValue = System.Windows.Forms.Keys.Decimal;
            calculatorButton15.Text = ",";
            this.ultraCalculator1.Buttons.AddRange(new Infragistics.Win.UltraWinEditors.UltraWinCalc.CalculatorButton[] {
            calculatorButton15});
            this.ultraCalculator1.Location = new System.Drawing.Point(14, 12);
            this.ultraCalculator1.Name = "ultraCalculator1";
            this.ultraCalculator1.Size = new System.Drawing.Size(30, 24);
            this.ultraCalculator1.TabIndex = 643;
            this.ultraCalculator1.Text = "0,";
            this.ultraCalculator1.Visible = false;
            // 
            // _OpgaveListe_Toolbars_Dock_Area_Top
            // 
            this._OpgaveListe_Toolbars_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._OpgaveListe_Toolbars_Dock_Area_Top.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._OpgaveListe_Toolbars_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
            this._OpgaveListe_Toolbars_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
            this._OpgaveListe_Toolbars_Dock_Area_Top.Location = new System.Drawing.Point(0, 0);
            this._OpgaveListe_Toolbars_Dock_Area_Top.Name = "_OpgaveListe_Toolbars_Dock_Area_Top";
            this._OpgaveListe_Toolbars_Dock_Area_Top.Size = new System.Drawing.Size(1480, 55);
            this._OpgaveListe_Toolbars_Dock_Area_Top.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // ultraToolbarsManager1
            // 
            this.ultraToolbarsManager1.DesignerFlags = 1;
            this.ultraToolbarsManager1.DockWithinContainer = this;
            this.ultraToolbarsManager1.DockWithinContainerBaseType = typeof(System.Windows.Forms.Form);
            this.ultraToolbarsManager1.MdiMergeable = false;
            this.ultraToolbarsManager1.Office2007UICompatibility = false;
            this.ultraToolbarsManager1.Ribbon.Visible = true;
            this.ultraToolbarsManager1.ToolClick += new Infragistics.Win.UltraWinToolbars.ToolClickEventHandler(this.ultraToolbarsManager1_ToolClick);
            // 
            // _OpgaveListe_Toolbars_Dock_Area_Bottom
            // 
            this._OpgaveListe_Toolbars_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._OpgaveListe_Toolbars_Dock_Area_Bottom.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._OpgaveListe_Toolbars_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
            this._OpgaveListe_Toolbars_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
            this._OpgaveListe_Toolbars_Dock_Area_Bottom.InitialResizeAreaExtent = 8;
            this._OpgaveListe_Toolbars_Dock_Area_Bottom.Location = new System.Drawing.Point(0, 692);
            this._OpgaveListe_Toolbars_Dock_Area_Bottom.Name = "_OpgaveListe_Toolbars_Dock_Area_Bottom";
            this._OpgaveListe_Toolbars_Dock_Area_Bottom.Size = new System.Drawing.Size(1480, 8);
            this._OpgaveListe_Toolbars_Dock_Area_Bottom.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // _OpgaveListe_Toolbars_Dock_Area_Left
            // 
            this._OpgaveListe_Toolbars_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._OpgaveListe_Toolbars_Dock_Area_Left.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._OpgaveListe_Toolbars_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
            this._OpgaveListe_Toolbars_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
            this._OpgaveListe_Toolbars_Dock_Area_Left.InitialResizeAreaExtent = 8;
            this._OpgaveListe_Toolbars_Dock_Area_Left.Location = new System.Drawing.Point(0, 55);
            this._OpgaveListe_Toolbars_Dock_Area_Left.Name = "_OpgaveListe_Toolbars_Dock_Area_Left";
            this._OpgaveListe_Toolbars_Dock_Area_Left.Size = new System.Drawing.Size(8, 637);
            this._OpgaveListe_Toolbars_Dock_Area_Left.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // _OpgaveListe_Toolbars_Dock_Area_Right
            // 
            this._OpgaveListe_Toolbars_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._OpgaveListe_Toolbars_Dock_Area_Right.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._OpgaveListe_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
            this._OpgaveListe_Toolbars_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
            this._OpgaveListe_Toolbars_Dock_Area_Right.InitialResizeAreaExtent = 8;
            this._OpgaveListe_Toolbars_Dock_Area_Right.Location = new System.Drawing.Point(1472, 55);
            this._OpgaveListe_Toolbars_Dock_Area_Right.Name = "_OpgaveListe_Toolbars_Dock_Area_Right";
            this._OpgaveListe_Toolbars_Dock_Area_Right.Size = new System.Drawing.Size(8, 637);
            this._OpgaveListe_Toolbars_Dock_Area_Right.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // BuyOrderNew_Fill_Panel.ClientArea
            // 
            this.BuyOrderNew_Fill_Panel.ClientArea.Controls.Add(this.mcTab);
            this.BuyOrderNew_Fill_Panel.ClientArea.Controls.Add(this.ultraSplitter1);
            this.BuyOrderNew_Fill_Panel.ClientArea.Controls.Add(this.pBund);
            this.BuyOrderNew_Fill_Panel.Cursor = System.Windows.Forms.Cursors.Default;
            this.BuyOrderNew_Fill_Panel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.BuyOrderNew_Fill_Panel.Location = new System.Drawing.Point(8, 55);
            this.BuyOrderNew_Fill_Panel.Name = "BuyOrderNew_Fill_Panel";
            this.BuyOrderNew_Fill_Panel.Size = new System.Drawing.Size(1464, 637);
            this.BuyOrderNew_Fill_Panel.TabIndex = 8;
            // 
            // mcTab
            // 
            this.mcTab.Controls.Add(this.ultraTabSharedControlsPage1);
            this.mcTab.Controls.Add(this.ultraTabPageControl1);
            this.mcTab.Controls.Add(this.ultraTabPageControl2);
            this.mcTab.Controls.Add(this.ultraTabPageControl4);
            this.mcTab.Controls.Add(this.ultraTabPageControl3);
            this.mcTab.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mcTab.Location = new System.Drawing.Point(0, 0);
            this.mcTab.Name = "mcTab";
            this.mcTab.SharedControlsPage = this.ultraTabSharedControlsPage1;
            this.mcTab.Size = new System.Drawing.Size(1464, 594);
            this.mcTab.TabIndex = 26;
            ultraTab3.TabPage = this.ultraTabPageControl1;
            ultraTab3.Text = "Liste";
            ultraTab1.TabPage = this.ultraTabPageControl2;
            ultraTab1.Text = "Bilag";
            ultraTab2.TabPage = this.ultraTabPageControl3;
            ultraTab2.Text = "Generelt";
            ultraTab4.TabPage = this.ultraTabPageControl4;
            ultraTab4.Text = "VisIkkeDenne";
            ultraTab4.Visible = false;
            this.mcTab.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] {
            ultraTab3,
            ultraTab1,
            ultraTab2,
            ultraTab4});
            this.mcTab.TabStop = false;
            this.mcTab.SelectedTabChanged += new Infragistics.Win.UltraWinTabControl.SelectedTabChangedEventHandler(this.mcTab_SelectedTabChanged);
            // 
            // ultraTabSharedControlsPage1
            // 
            this.ultraTabSharedControlsPage1.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabSharedControlsPage1.Name = "ultraTabSharedControlsPage1";
            this.ultraTabSharedControlsPage1.Size = new System.Drawing.Size(1460, 568);
            // 
            // ultraSplitter1
            // 
            this.ultraSplitter1.BackColor = System.Drawing.Color.White;
            this.ultraSplitter1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.ultraSplitter1.Location = new System.Drawing.Point(0, 594);
            this.ultraSplitter1.Name = "ultraSplitter1";
            this.ultraSplitter1.RestoreExtent = 60;
            this.ultraSplitter1.Size = new System.Drawing.Size(1464, 8);
            this.ultraSplitter1.TabIndex = 571;
            // 
            // pBund
            // 
            this.pBund.Controls.Add(this.gbTotaler);
            this.pBund.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pBund.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.pBund.Location = new System.Drawing.Point(0, 602);
            this.pBund.Name = "pBund";
            this.pBund.Size = new System.Drawing.Size(1464, 35);
            this.pBund.TabIndex = 570;
            // 
            // gbTotaler
            // 
            this.gbTotaler.Controls.Add(this.tbSubtotal);
            this.gbTotaler.Controls.Add(this.tbTotal);
            this.gbTotaler.Controls.Add(this.label7);
            this.gbTotaler.Controls.Add(this.tbMoms);
            this.gbTotaler.Controls.Add(this.label12);
            this.gbTotaler.Controls.Add(this.tbMomsPct);
            this.gbTotaler.Controls.Add(this.label14);
            this.gbTotaler.Controls.Add(this.tbMomspligtigt);
            this.gbTotaler.Controls.Add(this.label15);
            this.gbTotaler.Controls.Add(this.tbFragt);
            this.gbTotaler.Controls.Add(this.label17);
            this.gbTotaler.Controls.Add(this.tbBundRabatPct);
        }
        }
}
