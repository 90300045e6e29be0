/*
 * Sets up the form's line-edit fields, key-hint labels, toolbar dock areas, main tab control and
 * desktop alert, and wires their event handlers.
 */
#region Using

using System;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinSchedule;
using Infragistics.Win.UltraWinMaskedEdit;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinListView;
using Infragistics.Win.UltraWinExplorerBar;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinTabControl;

using Landaro.BusinessLogic;
using System.Net.Mail;
using System.Collections.Generic;

#endregion

namespace Landaro.Projekt
{
	public partial class ProjectTable  : System.Windows.Forms.Form
	{
	
	
	/// <summary>
	/// It ends with EndInit and ResumeLayout calls on many of the form's controls, so their other
	/// setup must already be done when this runs.
	/// </summary>
	private void InitializeComponentPart8()
	{
		Infragistics.Win.Appearance appearance382 = new Infragistics.Win.Appearance();
		Infragistics.Win.Appearance appearance383 = new Infragistics.Win.Appearance();
		Infragistics.Win.Appearance appearance384 = new Infragistics.Win.Appearance();
		Infragistics.Win.Appearance appearance385 = new Infragistics.Win.Appearance();
		Infragistics.Win.Appearance appearance386 = new Infragistics.Win.Appearance();
		Infragistics.Win.Appearance appearance387 = new Infragistics.Win.Appearance();
		Infragistics.Win.Appearance appearance388 = new Infragistics.Win.Appearance();
		Infragistics.Win.Appearance appearance389 = new Infragistics.Win.Appearance();
		Infragistics.Win.Appearance appearance390 = new Infragistics.Win.Appearance();
		Infragistics.Win.Appearance appearance391 = new Infragistics.Win.Appearance();
		Infragistics.Win.Appearance appearance392 = new Infragistics.Win.Appearance();
		Infragistics.Win.Appearance appearance393 = new Infragistics.Win.Appearance();
		Infragistics.Win.Appearance appearance394 = new Infragistics.Win.Appearance();
		Infragistics.Win.Appearance appearance395 = new Infragistics.Win.Appearance();
		Infragistics.Win.Appearance appearance396 = new Infragistics.Win.Appearance();
		Infragistics.Win.UltraWinTabControl.UltraTab ultraTab1 = new Infragistics.Win.UltraWinTabControl.UltraTab();
		Infragistics.Win.UltraWinTabControl.UltraTab ultraTab2 = new Infragistics.Win.UltraWinTabControl.UltraTab();
		Infragistics.Win.UltraWinTabControl.UltraTab ultraTab3 = new Infragistics.Win.UltraWinTabControl.UltraTab();
		Infragistics.Win.UltraWinTabControl.UltraTab ultraTab4 = new Infragistics.Win.UltraWinTabControl.UltraTab();
		Infragistics.Win.UltraWinTabControl.UltraTab ultraTab5 = new Infragistics.Win.UltraWinTabControl.UltraTab();
		Infragistics.Win.UltraWinTabControl.UltraTab ultraTab6 = new Infragistics.Win.UltraWinTabControl.UltraTab();
		Infragistics.Win.UltraWinTabControl.UltraTab ultraTab7 = new Infragistics.Win.UltraWinTabControl.UltraTab();
		Infragistics.Win.UltraWinTabControl.UltraTab ultraTab8 = new Infragistics.Win.UltraWinTabControl.UltraTab();
		Infragistics.Win.Appearance appearance402 = new Infragistics.Win.Appearance();
		//
		// tbVareNrEdit
		//
		this.tbVareNrEdit.TabIndex = 5;
		this.tbVareNrEdit.UseAppStyling = false;
		this.tbVareNrEdit.Enter += new System.EventHandler(this.tbVareNrEdit_Enter);
		this.tbVareNrEdit.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tbVareNrEdit_KeyDown);
		this.tbVareNrEdit.Leave += new System.EventHandler(this.tbVareNrEdit_Leave);
		// 
		// ultraLabel3
		//
		appearance382.BackColor = System.Drawing.Color.Transparent;
		this.ultraLabel3.Appearance = appearance382;
 		this.ultraLabel3.AutoSize = true;
 		this.ultraLabel3.Font = new System.Drawing.Font("Microsoft Sans Serif", 7F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.ultraLabel3.ImeMode = System.Windows.Forms.ImeMode.NoControl;
		this.ultraLabel3.Location = new System.Drawing.Point(405, 25);
		this.ultraLabel3.Name = "ultraLabel3";
 		this.ultraLabel3.Size = new System.Drawing.Size(107, 12);
		this.ultraLabel3.TabIndex = 21;
		this.ultraLabel3.Tag = "F5";
		this.ultraLabel3.Text = "Tryk Ctrl+N = Multi notat";
		this.ultraLabel3.UseAppStyling = false;
		// 
		// ultraLabel2
		//
		this.ultraLabel2.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right));
		appearance383.BackColor = System.Drawing.Color.Transparent;
		this.ultraLabel2.Appearance = appearance383;
 		this.ultraLabel2.AutoSize = true;
 		this.ultraLabel2.Font = new System.Drawing.Font("Microsoft Sans Serif", 7F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.ultraLabel2.ImeMode = System.Windows.Forms.ImeMode.NoControl;
		this.ultraLabel2.Location = new System.Drawing.Point(1041, 25);
		this.ultraLabel2.Name = "ultraLabel2";
 		this.ultraLabel2.Size = new System.Drawing.Size(136, 12);
		this.ultraLabel2.TabIndex = 20;
		this.ultraLabel2.Tag = "";
		this.ultraLabel2.Text = "Tryk F3 = Gem, ESC  = Fortryd";
		this.ultraLabel2.UseAppStyling = false;
		// 
		// ultraLabel1
		//
		appearance384.BackColor = System.Drawing.Color.Transparent;
		this.ultraLabel1.Appearance = appearance384;
 		this.ultraLabel1.AutoSize = true;
 		this.ultraLabel1.Font = new System.Drawing.Font("Microsoft Sans Serif", 7F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.ultraLabel1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
		this.ultraLabel1.Location = new System.Drawing.Point(0, 25);
		this.ultraLabel1.Name = "ultraLabel1";
 		this.ultraLabel1.Size = new System.Drawing.Size(136, 12);
		this.ultraLabel1.TabIndex = 19;
		this.ultraLabel1.Tag = "";
		this.ultraLabel1.Text = "Tryk F3 = Gem, ESC  = Fortryd";
		this.ultraLabel1.UseAppStyling = false;
		// 
		// tbAntal
		//
		appearance385.BackColor = System.Drawing.Color.White;
		appearance385.BackColor2 = System.Drawing.Color.White;
		appearance385.BackColorDisabled = System.Drawing.Color.White;
		appearance385.BackColorDisabled2 = System.Drawing.Color.White;
		appearance385.TextHAlign = Infragistics.Win.HAlign.Right;
		this.tbAntal.Appearance = appearance385;
		this.tbAntal.BackColor = System.Drawing.Color.White;
		this.tbAntal.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
		this.tbAntal.ColumnKey = "Antal";
 		this.tbAntal.Location = new System.Drawing.Point(615, 0);
		this.tbAntal.Name = "tbAntal";
 		this.tbAntal.Size = new System.Drawing.Size(80, 23);
		this.tbAntal.TabIndex = 7;
		this.tbAntal.Text = "Band or column does not exist.";
		this.tbAntal.UseAppStyling = false;
		this.tbAntal.Enter += new System.EventHandler(this.tbAntal_Enter);
		this.tbAntal.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tbAntal_KeyDown);
		this.tbAntal.Leave += new System.EventHandler(this.tbAntal_Leave);
		// 
		// tbRabatPct
		//
		appearance386.BackColor = System.Drawing.Color.White;
		appearance386.BackColor2 = System.Drawing.Color.White;
		appearance386.BackColorDisabled = System.Drawing.Color.White;
		appearance386.BackColorDisabled2 = System.Drawing.Color.White;
		appearance386.TextHAlign = Infragistics.Win.HAlign.Right;
		this.tbRabatPct.Appearance = appearance386;
		this.tbRabatPct.BackColor = System.Drawing.Color.White;
		this.tbRabatPct.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
		this.tbRabatPct.ColumnKey = "RabatPct";
 		this.tbRabatPct.Location = new System.Drawing.Point(780, 0);
		this.tbRabatPct.Name = "tbRabatPct";
 		this.tbRabatPct.Size = new System.Drawing.Size(70, 23);
		this.tbRabatPct.TabIndex = 9;
		this.tbRabatPct.Text = "Band or column does not exist.";
		this.tbRabatPct.UseAppStyling = false;
		this.tbRabatPct.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tbRabatPct_KeyDown);
		this.tbRabatPct.Leave += new System.EventHandler(this.tbRabatPct_Leave);
		// 
		// tbAvance
		//
		appearance387.BackColor = System.Drawing.Color.White;
		appearance387.BackColor2 = System.Drawing.Color.White;
		appearance387.BackColorDisabled = System.Drawing.Color.White;
		appearance387.BackColorDisabled2 = System.Drawing.Color.White;
		appearance387.TextHAlign = Infragistics.Win.HAlign.Right;
		this.tbAvance.Appearance = appearance387;
		this.tbAvance.BackColor = System.Drawing.Color.White;
		this.tbAvance.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
		this.tbAvance.ColumnKey = "Avance";
 		this.tbAvance.Location = new System.Drawing.Point(930, 0);
		this.tbAvance.Name = "tbAvance";
 		this.tbAvance.Size = new System.Drawing.Size(70, 23);
		this.tbAvance.TabIndex = 11;
		this.tbAvance.Text = "Band or column does not exist.";
		this.tbAvance.UseAppStyling = false;
		this.tbAvance.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tbAvance_KeyDown);
		this.tbAvance.Leave += new System.EventHandler(this.tbAvance_Leave);
		// 
		// tbIalt
		//
		appearance388.BackColor = System.Drawing.Color.White;
		appearance388.BackColor2 = System.Drawing.Color.White;
		appearance388.BackColorDisabled = System.Drawing.Color.White;
		appearance388.BackColorDisabled2 = System.Drawing.Color.White;
		appearance388.TextHAlign = Infragistics.Win.HAlign.Right;
		this.tbIalt.Appearance = appearance388;
		this.tbIalt.BackColor = System.Drawing.Color.White;
		this.tbIalt.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
		this.tbIalt.ColumnKey = "I alt";
		this.tbIalt.Enabled = false;
 		this.tbIalt.Location = new System.Drawing.Point(1000, 0);
		this.tbIalt.Name = "tbIalt";
 		this.tbIalt.Size = new System.Drawing.Size(100, 23);
		this.tbIalt.TabIndex = 12;
		this.tbIalt.TabStop = false;
		this.tbIalt.Text = "Band or column does not exist.";
		this.tbIalt.UseAppStyling = false;
		//
		// buSave
		//
		appearance389.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
		appearance389.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
		appearance389.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
		this.buSave.Appearance = appearance389;
		this.buSave.ButtonStyle = Infragistics.Win.UIElementButtonStyle.FlatBorderless;
		this.buSave.Location = new System.Drawing.Point(646, 3);
		this.buSave.Name = "buSave";
		this.buSave.Padding = new System.Drawing.Size(3, 0);
		this.buSave.Size = new System.Drawing.Size(10, 10);
		this.buSave.TabIndex = 15;
		this.buSave.UseAppStyling = false;
		this.buSave.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
		this.buSave.Click += new System.EventHandler(this.buSave_Click);
		this.buSave.Enter += new System.EventHandler(this.buSave_Enter);
		// 
		// buCancel
		//
		appearance390.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
		appearance390.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
		appearance390.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
		this.buCancel.Appearance = appearance390;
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
		// tbPris
		//
		appearance391.BackColor = System.Drawing.Color.White;
		appearance391.BackColor2 = System.Drawing.Color.White;
		appearance391.BackColorDisabled = System.Drawing.Color.White;
		appearance391.BackColorDisabled2 = System.Drawing.Color.White;
		appearance391.TextHAlign = Infragistics.Win.HAlign.Right;
		this.tbPris.Appearance = appearance391;
		this.tbPris.BackColor = System.Drawing.Color.White;
		this.tbPris.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
		this.tbPris.ColumnKey = "Pris";
 		this.tbPris.Location = new System.Drawing.Point(695, 0);
		this.tbPris.Name = "tbPris";
 		this.tbPris.Size = new System.Drawing.Size(85, 23);
		this.tbPris.TabIndex = 8;
		this.tbPris.Text = "Band or column does not exist.";
		this.tbPris.UseAppStyling = false;
		this.tbPris.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tbPris_KeyDown);
		this.tbPris.Leave += new System.EventHandler(this.tbPris_Leave);
		// 
		// tbart_id
		//
		appearance392.BackColor = System.Drawing.Color.White;
		appearance392.BackColor2 = System.Drawing.Color.White;
		appearance392.BackColorDisabled = System.Drawing.Color.White;
		appearance392.BackColorDisabled2 = System.Drawing.Color.White;
		appearance392.TextHAlign = Infragistics.Win.HAlign.Left;
		this.tbart_id.Appearance = appearance392;
		this.tbart_id.BackColor = System.Drawing.Color.White;
		this.tbart_id.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
		this.tbart_id.ColumnKey = "art_id";
 		this.tbart_id.Location = new System.Drawing.Point(205, 0);
		this.tbart_id.Name = "tbart_id";
 		this.tbart_id.Size = new System.Drawing.Size(80, 23);
		this.tbart_id.TabIndex = 4;
		this.tbart_id.Text = "Band or column does not exist.";
		this.tbart_id.UseAppStyling = false;
		this.tbart_id.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tbart_id_KeyDown);
		// 
		// tbLeveringsDato
		//
		appearance393.BackColor = System.Drawing.Color.White;
		appearance393.BackColor2 = System.Drawing.Color.White;
		appearance393.BackColorDisabled = System.Drawing.Color.White;
		appearance393.BackColorDisabled2 = System.Drawing.Color.White;
		appearance393.TextHAlign = Infragistics.Win.HAlign.Left;
		appearance393.TextVAlign = Infragistics.Win.VAlign.Middle;
		this.tbLeveringsDato.Appearance = appearance393;
		this.tbLeveringsDato.BackColor = System.Drawing.Color.White;
		this.tbLeveringsDato.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
		this.tbLeveringsDato.ColumnKey = "LeveringsDato";
 		this.tbLeveringsDato.Location = new System.Drawing.Point(0, 0);
		this.tbLeveringsDato.Name = "tbLeveringsDato";
 		this.tbLeveringsDato.Size = new System.Drawing.Size(85, 23);
		this.tbLeveringsDato.TabIndex = 1;
		this.tbLeveringsDato.Text = "Band or column does not exist.";
		this.tbLeveringsDato.UseAppStyling = false;
		this.tbLeveringsDato.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tbLeveringsDato_KeyDown);
		// 
		// tbLinieType
		//
		appearance394.BackColor = System.Drawing.Color.White;
		appearance394.BackColor2 = System.Drawing.Color.White;
		appearance394.BackColorDisabled = System.Drawing.Color.White;
		appearance394.BackColorDisabled2 = System.Drawing.Color.White;
		appearance394.TextHAlign = Infragistics.Win.HAlign.Left;
		this.tbLinieType.Appearance = appearance394;
		this.tbLinieType.BackColor = System.Drawing.Color.White;
		this.tbLinieType.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
		this.tbLinieType.ColumnKey = "LinieType";
 		this.tbLinieType.Location = new System.Drawing.Point(85, 0);
		this.tbLinieType.Name = "tbLinieType";
 		this.tbLinieType.Size = new System.Drawing.Size(60, 23);
		this.tbLinieType.TabIndex = 2;
		this.tbLinieType.Text = "Band or column does not exist.";
		this.tbLinieType.UseAppStyling = false;
		this.tbLinieType.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tbLinieType_KeyDown);
		// 
		// tbBetegnelse
		//
		appearance395.BackColor = System.Drawing.Color.White;
		appearance395.BackColor2 = System.Drawing.Color.White;
		appearance395.BackColorDisabled = System.Drawing.Color.White;
		appearance395.BackColorDisabled2 = System.Drawing.Color.White;
		appearance395.TextHAlign = Infragistics.Win.HAlign.Left;
		this.tbBetegnelse.Appearance = appearance395;
		this.tbBetegnelse.BackColor = System.Drawing.Color.White;
		this.tbBetegnelse.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
		this.tbBetegnelse.ColumnKey = "Betegnelse";
 		this.tbBetegnelse.Location = new System.Drawing.Point(405, 0);
		this.tbBetegnelse.Name = "tbBetegnelse";
 		this.tbBetegnelse.Size = new System.Drawing.Size(210, 23);
		this.tbBetegnelse.TabIndex = 6;
		this.tbBetegnelse.Text = "Band or column does not exist.";
		this.tbBetegnelse.UseAppStyling = false;
		this.tbBetegnelse.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tbBetegnelse_KeyDown);
		this.tbBetegnelse.Leave += new System.EventHandler(this.tbBetegnelse_Leave);
		// 
		// ultraLabel5
		//
		appearance396.BackColor = System.Drawing.Color.Transparent;
		this.ultraLabel5.Appearance = appearance396;
 		this.ultraLabel5.AutoSize = true;
 		this.ultraLabel5.Font = new System.Drawing.Font("Microsoft Sans Serif", 7F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.ultraLabel5.ImeMode = System.Windows.Forms.ImeMode.NoControl;
		this.ultraLabel5.Location = new System.Drawing.Point(285, 25);
		this.ultraLabel5.Name = "ultraLabel5";
 		this.ultraLabel5.Size = new System.Drawing.Size(64, 12);
		this.ultraLabel5.TabIndex = 12;
		this.ultraLabel5.Tag = "F5";
		this.ultraLabel5.Text = "Tryk F5 = Søg";
		this.ultraLabel5.UseAppStyling = false;
		// 
		// _OpgaveListe_Toolbars_Dock_Area_Top
		//
        this._OpgaveListe_Toolbars_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
this._OpgaveListe_Toolbars_Dock_Area_Top.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
		this._OpgaveListe_Toolbars_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
		this._OpgaveListe_Toolbars_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
		this._OpgaveListe_Toolbars_Dock_Area_Top.Location = new System.Drawing.Point(0, 0);
		this._OpgaveListe_Toolbars_Dock_Area_Top.Name = "_OpgaveListe_Toolbars_Dock_Area_Top";
 		this._OpgaveListe_Toolbars_Dock_Area_Top.Size = new System.Drawing.Size(1330, 55);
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
		this._OpgaveListe_Toolbars_Dock_Area_Bottom.Location = new System.Drawing.Point(0, 717);
		this._OpgaveListe_Toolbars_Dock_Area_Bottom.Name = "_OpgaveListe_Toolbars_Dock_Area_Bottom";
		this._OpgaveListe_Toolbars_Dock_Area_Bottom.Size = new System.Drawing.Size(1330, 8);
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
		this._OpgaveListe_Toolbars_Dock_Area_Left.Size = new System.Drawing.Size(8, 662);
		this._OpgaveListe_Toolbars_Dock_Area_Left.ToolbarsManager = this.ultraToolbarsManager1;
		// 
		// _OpgaveListe_Toolbars_Dock_Area_Right
		//
		this._OpgaveListe_Toolbars_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
		this._OpgaveListe_Toolbars_Dock_Area_Right.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
		this._OpgaveListe_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
		this._OpgaveListe_Toolbars_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
		this._OpgaveListe_Toolbars_Dock_Area_Right.InitialResizeAreaExtent = 8;
		this._OpgaveListe_Toolbars_Dock_Area_Right.Location = new System.Drawing.Point(1322, 55);
		this._OpgaveListe_Toolbars_Dock_Area_Right.Name = "_OpgaveListe_Toolbars_Dock_Area_Right";
		this._OpgaveListe_Toolbars_Dock_Area_Right.Size = new System.Drawing.Size(8, 662);
		this._OpgaveListe_Toolbars_Dock_Area_Right.ToolbarsManager = this.ultraToolbarsManager1;
		// 
		// ProjectTable_Fill_Panel
		//
		this.ProjectTable_Fill_Panel.ClientArea.Controls.Add(this.tab_control_main);
		this.ProjectTable_Fill_Panel.Cursor = System.Windows.Forms.Cursors.Default;
		this.ProjectTable_Fill_Panel.Dock = System.Windows.Forms.DockStyle.Fill;
		this.ProjectTable_Fill_Panel.Location = new System.Drawing.Point(8, 55);
		this.ProjectTable_Fill_Panel.Name = "ProjectTable_Fill_Panel";
		this.ProjectTable_Fill_Panel.Size = new System.Drawing.Size(1314, 662);
		this.ProjectTable_Fill_Panel.TabIndex = 8;
		// 
		// tab_control_main
		//
		this.tab_control_main.Controls.Add(this.ultraTabSharedControlsPage1);
		this.tab_control_main.Controls.Add(this.TabPage_projects);
		this.tab_control_main.Controls.Add(this.TabPage_proj_lines);
		this.tab_control_main.Controls.Add(this.TabPage_task);
		this.tab_control_main.Controls.Add(this.TabPage_budget);
		this.tab_control_main.Controls.Add(this.ultraTabPageControl2);
		this.tab_control_main.Controls.Add(this.ultraTabPageControl9);
		this.tab_control_main.Controls.Add(this.ultraTabPageControl6);
		this.tab_control_main.Controls.Add(this.ultraTabPageControl8);
		this.tab_control_main.Dock = System.Windows.Forms.DockStyle.Fill;
		this.tab_control_main.Location = new System.Drawing.Point(0, 0);
		this.tab_control_main.Name = "tab_control_main";
		this.tab_control_main.SharedControlsPage = this.ultraTabSharedControlsPage1;
		this.tab_control_main.Size = new System.Drawing.Size(1314, 662);
		this.tab_control_main.TabIndex = 27;
		ultraTab1.TabPage = this.TabPage_projects;
		ultraTab1.Text = "Projekter";
		ultraTab2.TabPage = this.ultraTabPageControl9;
		ultraTab2.Text = "Stamdata";
		ultraTab3.TabPage = this.ultraTabPageControl2;
		ultraTab3.Text = "Overblik";
		ultraTab4.TabPage = this.TabPage_proj_lines;
		ultraTab4.Text = "Linjer";
		ultraTab5.TabPage = this.TabPage_budget;
		ultraTab5.Text = "Materiale- Budget- linjer";
		ultraTab6.TabPage = this.TabPage_task;
		ultraTab6.Text = "Åbne arbejdsordre";
		ultraTab7.TabPage = this.ultraTabPageControl8;
		ultraTab7.Text = "Realiserede faktura";
		ultraTab8.TabPage = this.ultraTabPageControl6;
		ultraTab8.Text = "VisIkkeDenne";
		ultraTab8.Visible = false;
		this.tab_control_main.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] {
			ultraTab1,
			ultraTab2,
			ultraTab3,
			ultraTab4,
			ultraTab5,
			ultraTab6,
			ultraTab7,
			ultraTab8});
		this.tab_control_main.TabStop = false;
		this.tab_control_main.SelectedTabChanged += new Infragistics.Win.UltraWinTabControl.SelectedTabChangedEventHandler(this.tab_control_main_SelectedTabChanged);
		// 
		// ultraTabSharedControlsPage1
		//
		this.ultraTabSharedControlsPage1.Location = new System.Drawing.Point(-10000, -10000);
		this.ultraTabSharedControlsPage1.Name = "ultraTabSharedControlsPage1";
		this.ultraTabSharedControlsPage1.Size = new System.Drawing.Size(1310, 636);
		// 
		// ultraDesktopAlert1
		//
		this.ultraDesktopAlert1.AnimationSpeed = Infragistics.Win.Misc.AnimationSpeed.Fast;
		this.ultraDesktopAlert1.AnimationStyleAutoClose = Infragistics.Win.Misc.AnimationStyle.Scroll;
		this.ultraDesktopAlert1.AnimationStyleShow = Infragistics.Win.Misc.AnimationStyle.Scroll;
		appearance402.BackColor = System.Drawing.Color.Yellow;
		this.ultraDesktopAlert1.Appearance = appearance402;
		this.ultraDesktopAlert1.AutoClose = Infragistics.Win.DefaultableBoolean.False;
		this.ultraDesktopAlert1.DropDownButtonVisible = Infragistics.Win.DefaultableBoolean.True;
		this.ultraDesktopAlert1.MultipleWindowDisplayStyle = Infragistics.Win.Misc.MultipleWindowDisplayStyle.Tiled;
		this.ultraDesktopAlert1.Style = Infragistics.Win.Misc.DesktopAlertStyle.Office2007;
		this.ultraDesktopAlert1.UseAppStyling = false;
		this.ultraDesktopAlert1.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
		// 
		// ProjectTable
		//
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
ClientSize = new System.Drawing.Size(1330, 725);
        this.Controls.Add(this.ProjectTable_Fill_Panel);
        this.Controls.Add(this._OpgaveListe_Toolbars_Dock_Area_Left);
        this.Controls.Add(this._OpgaveListe_Toolbars_Dock_Area_Right);
		this.Controls.Add(this._OpgaveListe_Toolbars_Dock_Area_Bottom);
		this.Controls.Add(this._OpgaveListe_Toolbars_Dock_Area_Top);
 		this.Name = "ProjectTable";
		this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
		this.Text = "ProjectTable";
		this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ProjectTable_FormClosing);
		this.Load += new System.EventHandler(this.ProjectTable_Load);
		this.Shown += new System.EventHandler(this.ProjectTable_Shown);
		this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ProjectTable_KeyDown);
		this.ultraTabPageControl4.ResumeLayout(false);
		this.ultraTabPageControl4.PerformLayout();
		((System.ComponentModel.ISupportInitialize)(this.tb_task_description)).EndInit();
		this.ultraTabPageControl5.ResumeLayout(false);
		this.ultraTabPageControl5.PerformLayout();
		((System.ComponentModel.ISupportInitialize)(this.tb_task_solution)).EndInit();
		this.TabPage_proj_description.ResumeLayout(false);
		this.TabPage_proj_description.PerformLayout();
		((System.ComponentModel.ISupportInitialize)(this.tab_proj_description)).EndInit();
		this.TabPage_proj_solution.ResumeLayout(false);
		this.TabPage_proj_solution.PerformLayout();
		((System.ComponentModel.ISupportInitialize)(this.tab_proj_solution)).EndInit();
		this.ultraTabPageControl3.ResumeLayout(false);
		((System.ComponentModel.ISupportInitialize)(this.gb_task_Info)).EndInit();
		this.gb_task_Info.ResumeLayout(false);
		this.gb_task_Info.PerformLayout();
		((System.ComponentModel.ISupportInitialize)(this.tb_task_Intern_txt)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.tc_task_tekster)).EndInit();
		this.tc_task_tekster.ResumeLayout(false);
		this.TabPage_projects.ResumeLayout(false);
		((System.ComponentModel.ISupportInitialize)(this.gridProject)).EndInit();
		this.ultraTabPageControl9.ResumeLayout(false);
		((System.ComponentModel.ISupportInitialize)(this.gb_proj_DebinfoLev)).EndInit();
		this.gb_proj_DebinfoLev.ResumeLayout(false);
		this.gb_proj_DebinfoLev.PerformLayout();
		((System.ComponentModel.ISupportInitialize)(this.tb_proj_LevBy)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.tb_proj_LevPostNr)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.tb_proj_LevAdr2)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.tb_proj_LevAdr1)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.tb_proj_LevAtt)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.tb_proj_LevNavn)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.cb_proj_LevNr)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.gb_proj_invoice)).EndInit();
		this.gb_proj_invoice.ResumeLayout(false);
		this.gb_proj_invoice.PerformLayout();
		((System.ComponentModel.ISupportInitialize)(this.cb_proj_arter_invoice)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.cb_proj_arter)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.cb_proj_Linje_Meda)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.cb_proj_LinjeArter)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.tbProjTotalAmount)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.cb_proj_BilagsDato)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.cb_proj_LevDato)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.cb_proj_Forfald)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.tb_proj_EanFinKonto)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.tb_proj_KundeRef)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.tb_proj_OrdreReference)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.tb_proj_FakLand)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.cb_proj_BilagsType)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.tb_proj_BilagsNr)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.tb_proj_Alfa1)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.tb_proj_Rabatblb)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.tb_proj_PDFMail)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.tb_proj_LockedBy)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.cb_proj_PrisKode)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.tb_proj_Eankontakt)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.tb_proj_EAN)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.tb_proj_FakBy)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.tb_proj_FakPostNr)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.tb_proj_FakAdr2)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.tb_proj_FakAdr1)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.tb_proj_FakAtt)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.tb_proj_FakNavn)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.cb_proj_Betaling)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.cb_proj_FakKundeNr)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.gb_proj_Info)).EndInit();
		this.gb_proj_Info.ResumeLayout(false);
		this.gb_proj_Info.PerformLayout();
		((System.ComponentModel.ISupportInitialize)(this.cbProjekt)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.cb_proj_type)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.gb_proj_employees)).EndInit();
		this.gb_proj_employees.ResumeLayout(false);
		((System.ComponentModel.ISupportInitialize)(this.cb_proj_planlagt_slut)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.tab_proj_Intern_txt)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.cb_proj_planlagt_start)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.cb_proj_responsible)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.tb_proj_oprettet_af)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.cb_proj_oprettet_dato)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.cb_proj_status)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.tc_proj_tekster)).EndInit();
		this.tc_proj_tekster.ResumeLayout(false);
		this.ultraTabPageControl2.ResumeLayout(false);
		((System.ComponentModel.ISupportInitialize)(this.grid_Project_Status)).EndInit();
		this.pBundStatusFaktura.ResumeLayout(false);
		((System.ComponentModel.ISupportInitialize)(this.gbStatusFaktura)).EndInit();
		this.gbStatusFaktura.ResumeLayout(false);
		this.gbStatusFaktura.PerformLayout();
		((System.ComponentModel.ISupportInitialize)(this.tbProjNowAmountTotalDG)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.tbProjNowAmountTotalStatus)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.tbProjForbrugTotalStatus)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.tbProjRestAmountTotalStatus)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.tbProjIsAmountTotalStatus)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.tbProjAmountTotalStatus)).EndInit();
		this.TabPage_proj_lines.ResumeLayout(false);
		((System.ComponentModel.ISupportInitialize)(this.grid_proj_lines)).EndInit();
		this.pLinjer.ResumeLayout(false);
		this.pLinjer.PerformLayout();
		((System.ComponentModel.ISupportInitialize)(this.tbKreditorNr)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.tbBilagsNummer)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.tbLinjeKostPris)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.tbLinjeRabatBelob)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.tbLinjeTotalBelobInklMoms)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.tbLinjeMomsBelob)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.tbLinjeMomsProcent)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.tbLinjeMomsPligtigBelob)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.ultraTextEditor6)).EndInit();
		this.pBund.ResumeLayout(false);
		((System.ComponentModel.ISupportInitialize)(this.gb_proj_Totaler)).EndInit();
		this.gb_proj_Totaler.ResumeLayout(false);
		this.gb_proj_Totaler.PerformLayout();
		((System.ComponentModel.ISupportInitialize)(this.tb_proj_Subtotal)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.tb_proj_Total)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.tb_proj_Moms)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.tb_proj_MomsPct)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.tb_proj_Momspligtigt)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.tb_proj_Fragt)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.tb_proj_BundRabatPct)).EndInit();
		this.TabPage_budget.ResumeLayout(false);
		((System.ComponentModel.ISupportInitialize)(this.grid_proj_budget_invoice)).EndInit();
		this.pBudgetInvoiceLinjer.ResumeLayout(false);
		this.pBudgetInvoiceLinjer.PerformLayout();
		((System.ComponentModel.ISupportInitialize)(this.tbTotalInvoice)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.grid_proj_budget)).EndInit();
		this.pBudgetMaterialeLinjer.ResumeLayout(false);
		this.pBudgetMaterialeLinjer.PerformLayout();
		((System.ComponentModel.ISupportInitialize)(this.tbTotalMateriale)).EndInit();
		this.TabPage_task.ResumeLayout(false);
		((System.ComponentModel.ISupportInitialize)(this.grid_task_list)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.ultraTabControl1)).EndInit();
		this.ultraTabControl1.ResumeLayout(false);
		this.ultraTabPageControl8.ResumeLayout(false);
		((System.ComponentModel.ISupportInitialize)(this.grid_proj_invoice)).EndInit();
		this.panel1.ResumeLayout(false);
		((System.ComponentModel.ISupportInitialize)(this.gbFakturaAmountTotals)).EndInit();
		this.gbFakturaAmountTotals.ResumeLayout(false);
		this.gbFakturaAmountTotals.PerformLayout();
		((System.ComponentModel.ISupportInitialize)(this.ultraTextEditor7)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.ultraTextEditor1)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.ultraTextEditor2)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.ultraTextEditor3)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.ultraTextEditor4)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.ultraTextEditor5)).EndInit();
		this.ultraTabPageControl6.ResumeLayout(false);
		((System.ComponentModel.ISupportInitialize)(this.rowEditInvoiceTemLine)).EndInit();
		this.rowEditInvoiceTemLine.ResumeLayout(false);
		this.rowEditInvoiceTemLine.PerformLayout();
		((System.ComponentModel.ISupportInitialize)(this.rowEditMateialeTemLine)).EndInit();
		this.rowEditMateialeTemLine.ResumeLayout(false);
		this.rowEditMateialeTemLine.PerformLayout();
		((System.ComponentModel.ISupportInitialize)(this.ultraGridRowEditTemplate1)).EndInit();
		this.ultraGridRowEditTemplate1.ResumeLayout(false);
		this.ultraGridRowEditTemplate1.PerformLayout();
		((System.ComponentModel.ISupportInitialize)(this.ultraCalculator1)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.rowEditTemplateLine)).EndInit();
		this.rowEditTemplateLine.ResumeLayout(false);
		this.rowEditTemplateLine.PerformLayout();
		((System.ComponentModel.ISupportInitialize)(this.tbVareNrEdit)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager1)).EndInit();
		this.ProjectTable_Fill_Panel.ClientArea.ResumeLayout(false);
		this.ProjectTable_Fill_Panel.ResumeLayout(false);
		((System.ComponentModel.ISupportInitialize)(this.tab_control_main)).EndInit();
		this.tab_control_main.ResumeLayout(false);
		((System.ComponentModel.ISupportInitialize)(this.ultraDesktopAlert1)).EndInit();
		this.ResumeLayout(false);
	}
	
	
	
	}
}
