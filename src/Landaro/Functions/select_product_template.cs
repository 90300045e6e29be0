/*
 * Shows a modal prompt for picking a product template from a caller-supplied table. The caller
 * fills dt_product_templates, Load binds it to cb_product_templates, and after an OK result the
 * caller reads the choice from that public combo box. F6 or Enter confirms and F7 cancels through
 * the key handler.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win.UltraWinForm;

namespace Landaro.Functions
{
public class select_product_template : System.Windows.Forms.Form
{
	private Infragistics.Win.UltraWinForm.UltraFormManager ultraFormManager1;
	private Infragistics.Win.Misc.UltraPanel FakPrompt_Fill_Panel;
	private Infragistics.Win.UltraWinForm.UltraFormDockArea _FakPrompt_UltraFormManager_Dock_Area_Left;
	private Infragistics.Win.UltraWinForm.UltraFormDockArea _FakPrompt_UltraFormManager_Dock_Area_Right;
	private Infragistics.Win.UltraWinForm.UltraFormDockArea _FakPrompt_UltraFormManager_Dock_Area_Top;
	private Infragistics.Win.UltraWinForm.UltraFormDockArea _FakPrompt_UltraFormManager_Dock_Area_Bottom;
	private Infragistics.Win.Misc.UltraButton buCancel;
	private Infragistics.Win.Misc.UltraButton buOk;
	public Infragistics.Win.UltraWinEditors.UltraComboEditor cb_product_templates;
	private Infragistics.Win.Misc.UltraLabel ultraLabel1;
	/// <summary>
	/// Bound in Load, so it needs Navn and VareNr columns, which become the shown text and the
	/// selected value.
	/// </summary>
	public DataTable dt_product_templates = new DataTable();
	
	private System.ComponentModel.IContainer components = null;

	public select_product_template()
	{
		// Required for Windows Form Designer support.
		//
		InitializeComponent();
	}

	private void select_product_template_Load(object sender, EventArgs e)
	{
		cb_product_templates.DataSource = dt_product_templates;
		cb_product_templates.DisplayMember = "Navn";
		cb_product_templates.ValueMember = "VareNr";
		// Selects the first row, so a value is set even if the user never opens the list.
		cb_product_templates.SelectedIndex = 0;
	}

	private void select_product_template_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
	{
		// KeyPreview is true, so these keys reach the form before the focused control handles
		// them.
		if ((e.KeyCode == Keys.F6) | (e.KeyCode == Keys.Return))
		{
			// Setting DialogResult before Close makes ShowDialog return OK to the caller.
			this.DialogResult = System.Windows.Forms.DialogResult.OK;
			Close();
		}
		else if (e.KeyCode == Keys.F7)
		{
			this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			Close();
		}
	}
	// Dispose method is used to clean up the resources after use.
	protected override void Dispose(bool disposing)
	{
		if (disposing)
		{
			if (! (components == null))
			{
				components.Dispose();
			}
		}
		base.Dispose(disposing);
	}

	#region Windows Form Designer generated code
	// Required method for Designer support - do not modify
	// the contents of this method with the code editor.
	private void InitializeComponent()
	{
		this.components = new System.ComponentModel.Container();
		Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
		Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
		System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(select_product_template));
		Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
		Infragistics.Win.ValueListItem valueListItem1 = new Infragistics.Win.ValueListItem();
		Infragistics.Win.ValueListItem valueListItem2 = new Infragistics.Win.ValueListItem();
		Infragistics.Win.ValueListItem valueListItem3 = new Infragistics.Win.ValueListItem();
		this.ultraFormManager1 = new Infragistics.Win.UltraWinForm.UltraFormManager(this.components);
		this.FakPrompt_Fill_Panel = new Infragistics.Win.Misc.UltraPanel();
		this.buCancel = new Infragistics.Win.Misc.UltraButton();
		this.buOk = new Infragistics.Win.Misc.UltraButton();
		this.cb_product_templates = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
		this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
		this._FakPrompt_UltraFormManager_Dock_Area_Left = new Infragistics.Win.UltraWinForm.UltraFormDockArea();
		this._FakPrompt_UltraFormManager_Dock_Area_Right = new Infragistics.Win.UltraWinForm.UltraFormDockArea();
		this._FakPrompt_UltraFormManager_Dock_Area_Top = new Infragistics.Win.UltraWinForm.UltraFormDockArea();
		this._FakPrompt_UltraFormManager_Dock_Area_Bottom = new Infragistics.Win.UltraWinForm.UltraFormDockArea();
		((System.ComponentModel.ISupportInitialize)(this.ultraFormManager1)).BeginInit();
		this.FakPrompt_Fill_Panel.ClientArea.SuspendLayout();
		this.FakPrompt_Fill_Panel.SuspendLayout();
		((System.ComponentModel.ISupportInitialize)(this.cb_product_templates)).BeginInit();
		this.SuspendLayout();
		//
		//ultraFormManager1
		//
		this.ultraFormManager1.Form = this;
		//
		//FakPrompt_Fill_Panel.ClientArea
		//
		this.FakPrompt_Fill_Panel.ClientArea.Controls.Add(this.buCancel);
		this.FakPrompt_Fill_Panel.ClientArea.Controls.Add(this.buOk);
		this.FakPrompt_Fill_Panel.ClientArea.Controls.Add(this.cb_product_templates);
		this.FakPrompt_Fill_Panel.ClientArea.Controls.Add(this.ultraLabel1);
		this.FakPrompt_Fill_Panel.Cursor = Cursors.Default;
		this.FakPrompt_Fill_Panel.Dock = DockStyle.Fill;
		this.FakPrompt_Fill_Panel.Location = new System.Drawing.Point(8, 32);
		this.FakPrompt_Fill_Panel.Name = "FakPrompt_Fill_Panel";
		this.FakPrompt_Fill_Panel.Size = new System.Drawing.Size(320, 124);
		this.FakPrompt_Fill_Panel.TabIndex = 0;
		//
		//buCancel
		//
		this.buCancel.Anchor = AnchorStyles.Bottom;
		appearance2.Image = ((object)(resources.GetObject("appearance2.Image")));
		this.buCancel.Appearance = appearance2;
		this.buCancel.Cursor = Cursors.Hand;
		this.buCancel.DialogResult = DialogResult.Cancel;
		this.buCancel.Location = new System.Drawing.Point(169, 67);
		this.buCancel.Name = "buCancel";
		this.buCancel.Padding = new System.Drawing.Size(3, 0);
		this.buCancel.ShowOutline = false;
		this.buCancel.Size = new System.Drawing.Size(120, 40);
		this.buCancel.TabIndex = 635;
		this.buCancel.Text = "Fortryd (F7)";
		this.buCancel.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
		//
		//buOk
		//
		this.buOk.Anchor = AnchorStyles.Bottom;
		appearance1.Image = ((object)(resources.GetObject("appearance1.Image")));
		this.buOk.Appearance = appearance1;
		this.buOk.Cursor = Cursors.Hand;
		this.buOk.DialogResult = DialogResult.OK;
		this.buOk.Location = new System.Drawing.Point(33, 67);
		this.buOk.Name = "buOk";
		this.buOk.Padding = new System.Drawing.Size(3, 0);
		this.buOk.ShowOutline = false;
		this.buOk.Size = new System.Drawing.Size(120, 40);
		this.buOk.TabIndex = 634;
		this.buOk.Text = "Ok (F6)";
		this.buOk.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
		//
		//cb_product_templates
		//
		appearance3.BackColor = System.Drawing.Color.White;
		appearance3.BackColorDisabled = System.Drawing.Color.White;
		appearance3.ForeColor = System.Drawing.Color.FromArgb(0, 132, 200);
		appearance3.ForeColorDisabled = System.Drawing.Color.FromArgb(0, 132, 200);
		appearance3.TextHAlignAsString = "Center";
		this.cb_product_templates.Appearance = appearance3;
		this.cb_product_templates.BackColor = System.Drawing.Color.White;
		this.cb_product_templates.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
		valueListItem1.DataValue = ((short)(0));
		valueListItem1.DisplayText = "Alt";
		valueListItem2.DataValue = ((short)(1));
		valueListItem2.DisplayText = "Følgeseddel";
		valueListItem3.DataValue = ((short)(2));
		valueListItem3.DisplayText = "Lever nu";
		this.cb_product_templates.Items.AddRange(new Infragistics.Win.ValueListItem[] {
			valueListItem1,
			valueListItem2,
			valueListItem3});
		this.cb_product_templates.LimitToList = true;
		this.cb_product_templates.Location = new System.Drawing.Point(129, 23);
		this.cb_product_templates.Name = "cb_product_templates";
		this.cb_product_templates.Size = new System.Drawing.Size(160, 21);
		this.cb_product_templates.SyncWithCurrencyManager = true;
		this.cb_product_templates.TabIndex = 107;
		this.cb_product_templates.UseAppStyling = false;
		//
		//ultraLabel1
		//
		this.ultraLabel1.Location = new System.Drawing.Point(33, 27);
		this.ultraLabel1.Name = "ultraLabel1";
		this.ultraLabel1.Size = new System.Drawing.Size(89, 21);
		this.ultraLabel1.TabIndex = 639;
		this.ultraLabel1.Text = "Vælg skabelon";
		//
		//_FakPrompt_UltraFormManager_Dock_Area_Left
		//
		this._FakPrompt_UltraFormManager_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
		this._FakPrompt_UltraFormManager_Dock_Area_Left.BackColor = System.Drawing.Color.FromArgb(191, 219, 255);
		this._FakPrompt_UltraFormManager_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinForm.DockedPosition.Left;
		this._FakPrompt_UltraFormManager_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
		this._FakPrompt_UltraFormManager_Dock_Area_Left.FormManager = this.ultraFormManager1;
		this._FakPrompt_UltraFormManager_Dock_Area_Left.InitialResizeAreaExtent = 8;
		this._FakPrompt_UltraFormManager_Dock_Area_Left.Location = new System.Drawing.Point(0, 32);
		this._FakPrompt_UltraFormManager_Dock_Area_Left.Name = "_FakPrompt_UltraFormManager_Dock_Area_Left";
		this._FakPrompt_UltraFormManager_Dock_Area_Left.Size = new System.Drawing.Size(8, 124);
		this._FakPrompt_UltraFormManager_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
		this._FakPrompt_UltraFormManager_Dock_Area_Right.BackColor = System.Drawing.Color.FromArgb(191, 219, 255);
		this._FakPrompt_UltraFormManager_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinForm.DockedPosition.Right;
		this._FakPrompt_UltraFormManager_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
		this._FakPrompt_UltraFormManager_Dock_Area_Right.FormManager = this.ultraFormManager1;
		this._FakPrompt_UltraFormManager_Dock_Area_Right.InitialResizeAreaExtent = 8;
		this._FakPrompt_UltraFormManager_Dock_Area_Right.Location = new System.Drawing.Point(328, 32);
		this._FakPrompt_UltraFormManager_Dock_Area_Right.Name = "_FakPrompt_UltraFormManager_Dock_Area_Right";
		this._FakPrompt_UltraFormManager_Dock_Area_Right.Size = new System.Drawing.Size(8, 124);
		this._FakPrompt_UltraFormManager_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
		this._FakPrompt_UltraFormManager_Dock_Area_Top.BackColor = System.Drawing.Color.FromArgb(191, 219, 255);
		this._FakPrompt_UltraFormManager_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinForm.DockedPosition.Top;
		this._FakPrompt_UltraFormManager_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
		this._FakPrompt_UltraFormManager_Dock_Area_Top.FormManager = this.ultraFormManager1;
		this._FakPrompt_UltraFormManager_Dock_Area_Top.Location = new System.Drawing.Point(0, 0);
		this._FakPrompt_UltraFormManager_Dock_Area_Top.Name = "_FakPrompt_UltraFormManager_Dock_Area_Top";
		this._FakPrompt_UltraFormManager_Dock_Area_Top.Size = new System.Drawing.Size(336, 32);
		this._FakPrompt_UltraFormManager_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
		this._FakPrompt_UltraFormManager_Dock_Area_Bottom.BackColor = System.Drawing.Color.FromArgb(191, 219, 255);
		this._FakPrompt_UltraFormManager_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinForm.DockedPosition.Bottom;
		this._FakPrompt_UltraFormManager_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
		this._FakPrompt_UltraFormManager_Dock_Area_Bottom.FormManager = this.ultraFormManager1;
		this._FakPrompt_UltraFormManager_Dock_Area_Bottom.InitialResizeAreaExtent = 8;
		this._FakPrompt_UltraFormManager_Dock_Area_Bottom.Location = new System.Drawing.Point(0, 156);
		this._FakPrompt_UltraFormManager_Dock_Area_Bottom.Name = "_FakPrompt_UltraFormManager_Dock_Area_Bottom";
		this._FakPrompt_UltraFormManager_Dock_Area_Bottom.Size = new System.Drawing.Size(336, 8);
		//
		//select_product_template
		//
		this.AcceptButton = this.buOk;
		this.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
		this.AutoScaleMode = AutoScaleMode.Font;
		this.CancelButton = this.buCancel;
		this.ClientSize = new System.Drawing.Size(336, 164);
		this.Controls.Add(this.FakPrompt_Fill_Panel);
		this.Controls.Add(this._FakPrompt_UltraFormManager_Dock_Area_Left);
		this.Controls.Add(this._FakPrompt_UltraFormManager_Dock_Area_Right);
		this.Controls.Add(this._FakPrompt_UltraFormManager_Dock_Area_Top);
		this.Controls.Add(this._FakPrompt_UltraFormManager_Dock_Area_Bottom);
		this.Icon = (System.Drawing.Icon)resources.GetObject("$this.Icon");
		this.KeyPreview = true;
		this.MaximizeBox = false;
		this.MinimizeBox = false;
		this.Name = "select_product_template";
		this.StartPosition = FormStartPosition.CenterParent;
		this.Text = "Vare skabelon";
		this.Load += new System.EventHandler(select_product_template_Load);
		this.KeyDown += new System.Windows.Forms.KeyEventHandler(select_product_template_KeyDown);
		((System.ComponentModel.ISupportInitialize)(this.ultraFormManager1)).EndInit();
		this.FakPrompt_Fill_Panel.ClientArea.ResumeLayout(false);
		this.FakPrompt_Fill_Panel.ClientArea.PerformLayout();
		this.FakPrompt_Fill_Panel.ResumeLayout(false);
		((System.ComponentModel.ISupportInitialize)(this.cb_product_templates)).EndInit();
		this.ResumeLayout(false);
	}
	#endregion
}




}
