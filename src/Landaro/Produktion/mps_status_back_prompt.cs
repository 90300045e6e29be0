/*
 * A small dialog for choosing a status to set back to. It shows a current-status label, a
 * drop-down of target statuses, and Ok and Cancel buttons that close the form with the matching
 * DialogResult. The label and combo fields are public, so code outside the form can set their text
 * and data. When the combo's data is bound, its InitializeLayout handler hides every column except
 * "Description".
 */
#region Using directives

using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Infragistics.Shared;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinSchedule;
using Infragistics.Win.UltraWinExplorerBar;

using Landaro.Utilities;

#endregion Using directives

namespace Landaro.Produktion
{
public class mps_status_back_prompt : System.Windows.Forms.Form
{
    private System.ComponentModel.IContainer components = null;

    public mps_status_back_prompt()
    {
        InitializeComponent();
    }

    #region Infragistics Windows Designer generated code

    /// <summary>
    /// Besides building the controls, this wires the combo's InitializeLayout handler, which
    /// reshapes the drop-down once data is bound.
    /// </summary>
    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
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
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(mps_status_back_prompt));
        this.ultraFormManager1 = new Infragistics.Win.UltraWinForm.UltraFormManager(this.components);
        this._FaerdigmeldStyklistePrompt_UltraFormManager_Dock_Area_Top = new Infragistics.Win.UltraWinForm.UltraFormDockArea();
        this._FaerdigmeldStyklistePrompt_UltraFormManager_Dock_Area_Bottom = new Infragistics.Win.UltraWinForm.UltraFormDockArea();
        this._FaerdigmeldStyklistePrompt_UltraFormManager_Dock_Area_Left = new Infragistics.Win.UltraWinForm.UltraFormDockArea();
        this._FaerdigmeldStyklistePrompt_UltraFormManager_Dock_Area_Right = new Infragistics.Win.UltraWinForm.UltraFormDockArea();
        this.mps_status_back_prompt_Fill_Panel = new Infragistics.Win.Misc.UltraPanel();
        this.l_mps_status = new Infragistics.Win.Misc.UltraLabel();
        this.cb_mps_status = new Infragistics.Win.UltraWinGrid.UltraCombo();
        this.buCancel = new Infragistics.Win.Misc.UltraButton();
        this.buOk = new Infragistics.Win.Misc.UltraButton();
        this.l_mps_status_now = new Infragistics.Win.Misc.UltraLabel();
        ((System.ComponentModel.ISupportInitialize)(this.ultraFormManager1)).BeginInit();
        this.mps_status_back_prompt_Fill_Panel.ClientArea.SuspendLayout();
        this.mps_status_back_prompt_Fill_Panel.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.cb_mps_status)).BeginInit();
        this.SuspendLayout();
        // 
        // ultraFormManager1
        // 
        this.ultraFormManager1.Form = this;
        // 
        // _FaerdigmeldStyklistePrompt_UltraFormManager_Dock_Area_Top
        // 
        this._FaerdigmeldStyklistePrompt_UltraFormManager_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
        this._FaerdigmeldStyklistePrompt_UltraFormManager_Dock_Area_Top.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
        this._FaerdigmeldStyklistePrompt_UltraFormManager_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinForm.DockedPosition.Top;
        this._FaerdigmeldStyklistePrompt_UltraFormManager_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
        this._FaerdigmeldStyklistePrompt_UltraFormManager_Dock_Area_Top.FormManager = this.ultraFormManager1;
        this._FaerdigmeldStyklistePrompt_UltraFormManager_Dock_Area_Top.Location = new System.Drawing.Point(0, 0);
        this._FaerdigmeldStyklistePrompt_UltraFormManager_Dock_Area_Top.Name = "_FaerdigmeldStyklistePrompt_UltraFormManager_Dock_Area_Top";
        this._FaerdigmeldStyklistePrompt_UltraFormManager_Dock_Area_Top.Size = new System.Drawing.Size(431, 32);
        // 
        // _FaerdigmeldStyklistePrompt_UltraFormManager_Dock_Area_Bottom
        // 
        this._FaerdigmeldStyklistePrompt_UltraFormManager_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
        this._FaerdigmeldStyklistePrompt_UltraFormManager_Dock_Area_Bottom.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
        this._FaerdigmeldStyklistePrompt_UltraFormManager_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinForm.DockedPosition.Bottom;
        this._FaerdigmeldStyklistePrompt_UltraFormManager_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
        this._FaerdigmeldStyklistePrompt_UltraFormManager_Dock_Area_Bottom.FormManager = this.ultraFormManager1;
        this._FaerdigmeldStyklistePrompt_UltraFormManager_Dock_Area_Bottom.InitialResizeAreaExtent = 8;
        this._FaerdigmeldStyklistePrompt_UltraFormManager_Dock_Area_Bottom.Location = new System.Drawing.Point(0, 225);
        this._FaerdigmeldStyklistePrompt_UltraFormManager_Dock_Area_Bottom.Name = "_FaerdigmeldStyklistePrompt_UltraFormManager_Dock_Area_Bottom";
        this._FaerdigmeldStyklistePrompt_UltraFormManager_Dock_Area_Bottom.Size = new System.Drawing.Size(431, 8);
        // 
        // _FaerdigmeldStyklistePrompt_UltraFormManager_Dock_Area_Left
        // 
        this._FaerdigmeldStyklistePrompt_UltraFormManager_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
        this._FaerdigmeldStyklistePrompt_UltraFormManager_Dock_Area_Left.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
        this._FaerdigmeldStyklistePrompt_UltraFormManager_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinForm.DockedPosition.Left;
        this._FaerdigmeldStyklistePrompt_UltraFormManager_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
        this._FaerdigmeldStyklistePrompt_UltraFormManager_Dock_Area_Left.FormManager = this.ultraFormManager1;
        this._FaerdigmeldStyklistePrompt_UltraFormManager_Dock_Area_Left.InitialResizeAreaExtent = 8;
        this._FaerdigmeldStyklistePrompt_UltraFormManager_Dock_Area_Left.Location = new System.Drawing.Point(0, 32);
        this._FaerdigmeldStyklistePrompt_UltraFormManager_Dock_Area_Left.Name = "_FaerdigmeldStyklistePrompt_UltraFormManager_Dock_Area_Left";
        this._FaerdigmeldStyklistePrompt_UltraFormManager_Dock_Area_Left.Size = new System.Drawing.Size(8, 193);
        // 
        // _FaerdigmeldStyklistePrompt_UltraFormManager_Dock_Area_Right
        // 
        this._FaerdigmeldStyklistePrompt_UltraFormManager_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
        this._FaerdigmeldStyklistePrompt_UltraFormManager_Dock_Area_Right.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
        this._FaerdigmeldStyklistePrompt_UltraFormManager_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinForm.DockedPosition.Right;
        this._FaerdigmeldStyklistePrompt_UltraFormManager_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
        this._FaerdigmeldStyklistePrompt_UltraFormManager_Dock_Area_Right.FormManager = this.ultraFormManager1;
        this._FaerdigmeldStyklistePrompt_UltraFormManager_Dock_Area_Right.InitialResizeAreaExtent = 8;
        this._FaerdigmeldStyklistePrompt_UltraFormManager_Dock_Area_Right.Location = new System.Drawing.Point(423, 32);
        this._FaerdigmeldStyklistePrompt_UltraFormManager_Dock_Area_Right.Name = "_FaerdigmeldStyklistePrompt_UltraFormManager_Dock_Area_Right";
        this._FaerdigmeldStyklistePrompt_UltraFormManager_Dock_Area_Right.Size = new System.Drawing.Size(8, 193);
        // 
        // mps_status_back_prompt_Fill_Panel
        // 
        // 
        // mps_status_back_prompt_Fill_Panel.ClientArea
        // 
        this.mps_status_back_prompt_Fill_Panel.ClientArea.Controls.Add(this.l_mps_status_now);
        this.mps_status_back_prompt_Fill_Panel.ClientArea.Controls.Add(this.l_mps_status);
        this.mps_status_back_prompt_Fill_Panel.ClientArea.Controls.Add(this.cb_mps_status);
        this.mps_status_back_prompt_Fill_Panel.ClientArea.Controls.Add(this.buCancel);
        this.mps_status_back_prompt_Fill_Panel.ClientArea.Controls.Add(this.buOk);
        this.mps_status_back_prompt_Fill_Panel.Cursor = System.Windows.Forms.Cursors.Default;
        this.mps_status_back_prompt_Fill_Panel.Dock = System.Windows.Forms.DockStyle.Fill;
        this.mps_status_back_prompt_Fill_Panel.Location = new System.Drawing.Point(8, 32);
        this.mps_status_back_prompt_Fill_Panel.Name = "mps_status_back_prompt_Fill_Panel";
        this.mps_status_back_prompt_Fill_Panel.Size = new System.Drawing.Size(415, 193);
        this.mps_status_back_prompt_Fill_Panel.TabIndex = 8;
        // 
        // l_mps_status
        // 
        this.l_mps_status.AutoSize = true;
        this.l_mps_status.Font = new System.Drawing.Font("Microsoft Sans Serif", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.l_mps_status.Location = new System.Drawing.Point(33, 58);
        this.l_mps_status.Name = "l_mps_status";
        this.l_mps_status.Size = new System.Drawing.Size(90, 26);
        this.l_mps_status.TabIndex = 12;
        this.l_mps_status.Text = "Til status";
        this.l_mps_status.UseAppStyling = false;
        // 
        // cb_mps_status
        // 
        appearance2.BackColor = System.Drawing.Color.White;
        appearance2.BackColorDisabled = System.Drawing.Color.White;
        appearance2.ForeColor = System.Drawing.Color.Black;
        appearance2.ForeColorDisabled = System.Drawing.Color.Black;
        appearance2.TextHAlignAsString = "Left";
        this.cb_mps_status.Appearance = appearance2;
        this.cb_mps_status.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
        appearance3.BackColor = System.Drawing.SystemColors.Window;
        appearance3.BorderColor = System.Drawing.SystemColors.InactiveCaption;
        this.cb_mps_status.DisplayLayout.Appearance = appearance3;
        this.cb_mps_status.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Dotted;
        this.cb_mps_status.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
        appearance4.BackColor = System.Drawing.SystemColors.ActiveBorder;
        appearance4.BackColor2 = System.Drawing.SystemColors.ControlDark;
        appearance4.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
        appearance4.BorderColor = System.Drawing.SystemColors.Window;
        this.cb_mps_status.DisplayLayout.GroupByBox.Appearance = appearance4;
        appearance5.ForeColor = System.Drawing.SystemColors.GrayText;
        this.cb_mps_status.DisplayLayout.GroupByBox.BandLabelAppearance = appearance5;
        this.cb_mps_status.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Dotted;
        appearance6.BackColor = System.Drawing.SystemColors.ControlLightLight;
        appearance6.BackColor2 = System.Drawing.SystemColors.Control;
        appearance6.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
        appearance6.ForeColor = System.Drawing.SystemColors.GrayText;
        this.cb_mps_status.DisplayLayout.GroupByBox.PromptAppearance = appearance6;
        this.cb_mps_status.DisplayLayout.MaxColScrollRegions = 1;
        this.cb_mps_status.DisplayLayout.MaxRowScrollRegions = 1;
        appearance7.BackColor = System.Drawing.SystemColors.Window;
        appearance7.ForeColor = System.Drawing.SystemColors.ControlText;
        this.cb_mps_status.DisplayLayout.Override.ActiveCellAppearance = appearance7;
        appearance8.BackColor = System.Drawing.SystemColors.Highlight;
        appearance8.ForeColor = System.Drawing.SystemColors.HighlightText;
        this.cb_mps_status.DisplayLayout.Override.ActiveRowAppearance = appearance8;
        this.cb_mps_status.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Solid;
        this.cb_mps_status.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Solid;
        appearance9.BackColor = System.Drawing.SystemColors.Window;
        this.cb_mps_status.DisplayLayout.Override.CardAreaAppearance = appearance9;
        appearance10.BorderColor = System.Drawing.Color.Silver;
        appearance10.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
        this.cb_mps_status.DisplayLayout.Override.CellAppearance = appearance10;
        this.cb_mps_status.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
        this.cb_mps_status.DisplayLayout.Override.CellPadding = 0;
        appearance11.BackColor = System.Drawing.SystemColors.Control;
        appearance11.BackColor2 = System.Drawing.SystemColors.ControlDark;
        appearance11.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
        appearance11.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
        appearance11.BorderColor = System.Drawing.SystemColors.Window;
        this.cb_mps_status.DisplayLayout.Override.GroupByRowAppearance = appearance11;
        appearance12.TextHAlignAsString = "Left";
        this.cb_mps_status.DisplayLayout.Override.HeaderAppearance = appearance12;
        this.cb_mps_status.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortSingle;
        this.cb_mps_status.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
        appearance13.BackColor = System.Drawing.SystemColors.Window;
        appearance13.BorderColor = System.Drawing.Color.Silver;
        this.cb_mps_status.DisplayLayout.Override.RowAppearance = appearance13;
        this.cb_mps_status.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
        appearance14.BackColor = System.Drawing.SystemColors.ControlLight;
        this.cb_mps_status.DisplayLayout.Override.TemplateAddRowAppearance = appearance14;
        this.cb_mps_status.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
        this.cb_mps_status.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
        this.cb_mps_status.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
        this.cb_mps_status.DropDownStyle = Infragistics.Win.UltraWinGrid.UltraComboStyle.DropDownList;
        this.cb_mps_status.Font = new System.Drawing.Font("Microsoft Sans Serif", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.cb_mps_status.LimitToList = true;
        this.cb_mps_status.Location = new System.Drawing.Point(138, 54);
        this.cb_mps_status.Name = "cb_mps_status";
        this.cb_mps_status.Size = new System.Drawing.Size(186, 32);
        this.cb_mps_status.TabIndex = 11;
        this.cb_mps_status.UseAppStyling = false;
        this.cb_mps_status.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.cb_mps_status_InitializeLayout);
        // 
        // buCancel
        // 
        appearance15.Image = ((object)(resources.GetObject("appearance2.Image")));
        appearance15.ImageBackground = ((System.Drawing.Image)(resources.GetObject("appearance2.ImageBackground")));
        this.buCancel.Appearance = appearance15;
        this.buCancel.ButtonStyle = Infragistics.Win.UIElementButtonStyle.WindowsXPCommandButton;
        this.buCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
        this.buCancel.Location = new System.Drawing.Point(216, 128);
        this.buCancel.Name = "buCancel";
        this.buCancel.Padding = new System.Drawing.Size(3, 0);
        this.buCancel.ShowOutline = false;
        this.buCancel.Size = new System.Drawing.Size(100, 40);
        this.buCancel.TabIndex = 10;
        this.buCancel.Text = "Fortryd";
        this.buCancel.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
        // 
        // buOk
        // 
        appearance16.Image = ((object)(resources.GetObject("appearance1.Image")));
        appearance16.ImageBackground = ((System.Drawing.Image)(resources.GetObject("appearance1.ImageBackground")));
        this.buOk.Appearance = appearance16;
        this.buOk.ButtonStyle = Infragistics.Win.UIElementButtonStyle.WindowsXPCommandButton;
        this.buOk.DialogResult = System.Windows.Forms.DialogResult.OK;
        this.buOk.Location = new System.Drawing.Point(101, 128);
        this.buOk.Name = "buOk";
        this.buOk.Padding = new System.Drawing.Size(3, 0);
        this.buOk.ShowOutline = false;
        this.buOk.Size = new System.Drawing.Size(100, 40);
        this.buOk.TabIndex = 9;
        this.buOk.Text = "Ok";
        this.buOk.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
        // 
        // l_mps_status_now
        // 
        this.l_mps_status_now.AutoSize = true;
        this.l_mps_status_now.Font = new System.Drawing.Font("Microsoft Sans Serif", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.l_mps_status_now.Location = new System.Drawing.Point(33, 17);
        this.l_mps_status_now.Name = "l_mps_status_now";
        this.l_mps_status_now.Size = new System.Drawing.Size(217, 26);
        this.l_mps_status_now.TabIndex = 13;
        this.l_mps_status_now.Text = "Nuværende status (##)";
        this.l_mps_status_now.UseAppStyling = false;
        // 
        // mps_status_back_prompt
        // 
        this.AcceptButton = this.buOk;
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.CancelButton = this.buCancel;
        this.ClientSize = new System.Drawing.Size(431, 233);
        this.Controls.Add(this.mps_status_back_prompt_Fill_Panel);
        this.Controls.Add(this._FaerdigmeldStyklistePrompt_UltraFormManager_Dock_Area_Left);
        this.Controls.Add(this._FaerdigmeldStyklistePrompt_UltraFormManager_Dock_Area_Right);
        this.Controls.Add(this._FaerdigmeldStyklistePrompt_UltraFormManager_Dock_Area_Top);
        this.Controls.Add(this._FaerdigmeldStyklistePrompt_UltraFormManager_Dock_Area_Bottom);
        this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
        this.MaximizeBox = false;
        this.MinimizeBox = false;
        this.Name = "mps_status_back_prompt";
        this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
        this.Text = "Sæt (Status tilbage)";
        ((System.ComponentModel.ISupportInitialize)(this.ultraFormManager1)).EndInit();
        this.mps_status_back_prompt_Fill_Panel.ClientArea.ResumeLayout(false);
        this.mps_status_back_prompt_Fill_Panel.ClientArea.PerformLayout();
        this.mps_status_back_prompt_Fill_Panel.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.cb_mps_status)).EndInit();
        this.ResumeLayout(false);

    }

    private Infragistics.Win.UltraWinForm.UltraFormManager ultraFormManager1;
    private Infragistics.Win.UltraWinForm.UltraFormDockArea _FaerdigmeldStyklistePrompt_UltraFormManager_Dock_Area_Top;
    private Infragistics.Win.UltraWinForm.UltraFormDockArea _FaerdigmeldStyklistePrompt_UltraFormManager_Dock_Area_Bottom;
    private Infragistics.Win.UltraWinForm.UltraFormDockArea _FaerdigmeldStyklistePrompt_UltraFormManager_Dock_Area_Left;
    private Infragistics.Win.UltraWinForm.UltraFormDockArea _FaerdigmeldStyklistePrompt_UltraFormManager_Dock_Area_Right;
    private Infragistics.Win.Misc.UltraPanel mps_status_back_prompt_Fill_Panel;
    public Infragistics.Win.Misc.UltraLabel l_mps_status;
    /// <summary>
    /// DropDownList style with LimitToList means only rows from the bound list can be chosen. The
    /// handler below expects that list to have a column named "Description".
    /// </summary>
    public Infragistics.Win.UltraWinGrid.UltraCombo cb_mps_status;
    private Infragistics.Win.Misc.UltraButton buCancel;
    private Infragistics.Win.Misc.UltraButton buOk;
    public Infragistics.Win.Misc.UltraLabel l_mps_status_now;
    #endregion

    #region Standard class framework code
    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      // components holds the objects built with this.components, such as ultraFormManager1, so
      // disposing it releases them too.
      if (disposing && components != null)
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    #endregion

    private void cb_mps_status_InitializeLayout(object sender, InitializeLayoutEventArgs e)
    {
      int cntr = 0;

      // This overrides the designer's RowSelectors = False once data is bound.
      this.cb_mps_status.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;

      this.cb_mps_status.DisplayLayout.Override.RowSelectorHeaderAppearance.ThemedElementAlpha = Infragistics.Win.Alpha.Transparent;

      UltraGridBand band0 = e.Layout.Bands[0];
      // Each column is locked against editing and hidden first, so only columns re-enabled
      // afterwards appear in the list.
      for (Int32 i = 0; i <= band0.Columns.Count - 1; i++)
      {
          band0.Columns[i].CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;

          band0.Columns[i].Hidden = true;

          GridFilter.@default = band0.Columns[i];
          band0.Columns[i].SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;

      }
      // cntr goes from 0 to 1, so "Description" is given visible position 1.
      cntr++;

      band0.Columns["Description"].Header.Caption = "Status";
      band0.Columns["Description"].Width = 180;
      band0.Columns["Description"].Header.VisiblePosition = cntr;
      band0.Columns["Description"].Hidden = false;
      band0.Columns["Description"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
      band0.Columns["Description"].Nullable = Infragistics.Win.UltraWinGrid.Nullable.EmptyString;
      band0.Columns["Description"].NullText = " ";
      band0.Columns["Description"].SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Ascending;

      // A click selects the whole row and only one row can be selected. With column headers
      // hidden, the drop-down shows a plain list of status descriptions.
      e.Layout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
      e.Layout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;

      e.Layout.Bands[0].ColHeadersVisible = false;
    }

    }
}
