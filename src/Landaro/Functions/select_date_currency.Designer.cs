using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Shared;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinForm;

namespace Landaro.Functions
{
	public class select_date_currency : Form
	{
		public string selected_currency;

		public DateTime selected_full_date;

		private UltraPanel SelectFromToDates_Fill_Panel;

		private UltraFormManager ultraFormManager1;

		private UltraFormDockArea _select_date_currency_UltraFormManager_Dock_Area_Left;

		private UltraFormDockArea _select_date_currency_UltraFormManager_Dock_Area_Right;

		private UltraFormDockArea _select_date_currency_UltraFormManager_Dock_Area_Top;

		private UltraFormDockArea _select_date_currency_UltraFormManager_Dock_Area_Bottom;

		public UltraLabel ultraLabel1;

		private UltraButton ultraButton1;

		private UltraButton buOk;

		public UltraLabel ultraLabel2;

		public UltraDateTimeEditor dtpList_date;

		public UltraComboEditor eValuta;

		private IContainer components = null;

		public select_date_currency()
		{
			this.InitializeComponent();
		}

		private void select_date_currency_Load(object sender, EventArgs e)
		{
			using (Landaro.DAL.db_conn dbconn = new Landaro.DAL.db_conn())
			{
				DataTable allCurrency = Landaro.DAL.db_currency_func.get_all_currency(dbconn.da);
				DataRow newRow = allCurrency.NewRow();
				newRow["Valuta"] = "Alle valuta";
				allCurrency.Rows.InsertAt(newRow, 0);
				this.eValuta.DataSource = allCurrency;
				this.eValuta.DisplayMember = "Valuta";
				this.eValuta.ValueMember = "Valuta";
				this.eValuta.SelectedIndex = 0;
			}
		}

		private void buLogin_Click(object sender, EventArgs e)
		{
			if (this.eValuta.SelectedIndex > 0)
			{
				this.selected_currency = this.eValuta.SelectedItem.DisplayText;
				this.eValuta.Value = this.eValuta.SelectedItem.DisplayText;
			}
			this.dtpList_date.Value = this.dtpList_date.DateTime;
			this.selected_full_date = this.dtpList_date.DateTime.AddDays(1.0);
			base.DialogResult = DialogResult.OK;
			base.Close();
		}

		private void buCancel_Click(object sender, EventArgs e)
		{
			base.DialogResult = DialogResult.Cancel;
			base.Close();
		}

		private void select_date_currency_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.F6 || e.KeyCode == Keys.Return)
			{
				base.DialogResult = DialogResult.OK;
				base.Close();
				return;
			}
			if (e.KeyCode == Keys.F7)
			{
				base.DialogResult = DialogResult.Cancel;
				base.Close();
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.components = new Container();
			Infragistics.Win.Appearance appearance = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
			ComponentResourceManager componentResourceManager = new ComponentResourceManager(typeof(select_date_currency));
			Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
			DateTimeIncrement dateTimeIncrement = new DateTimeIncrement();
			this.SelectFromToDates_Fill_Panel = new UltraPanel();
			this.ultraLabel2 = new UltraLabel();
			this.eValuta = new UltraComboEditor();
			this.ultraButton1 = new UltraButton();
			this.buOk = new UltraButton();
			this.ultraLabel1 = new UltraLabel();
			this.ultraFormManager1 = new UltraFormManager(this.components);
			this._select_date_currency_UltraFormManager_Dock_Area_Left = new UltraFormDockArea();
			this._select_date_currency_UltraFormManager_Dock_Area_Right = new UltraFormDockArea();
			this._select_date_currency_UltraFormManager_Dock_Area_Top = new UltraFormDockArea();
			this._select_date_currency_UltraFormManager_Dock_Area_Bottom = new UltraFormDockArea();
			this.dtpList_date = new UltraDateTimeEditor();
			this.SelectFromToDates_Fill_Panel.ClientArea.SuspendLayout();
			this.SelectFromToDates_Fill_Panel.SuspendLayout();
			((ISupportInitialize)this.eValuta).BeginInit();
			((ISupportInitialize)this.ultraFormManager1).BeginInit();
			((ISupportInitialize)this.dtpList_date).BeginInit();
			base.SuspendLayout();
			this.SelectFromToDates_Fill_Panel.ClientArea.Controls.Add(this.dtpList_date);
			this.SelectFromToDates_Fill_Panel.ClientArea.Controls.Add(this.ultraLabel2);
			this.SelectFromToDates_Fill_Panel.ClientArea.Controls.Add(this.eValuta);
			this.SelectFromToDates_Fill_Panel.ClientArea.Controls.Add(this.ultraButton1);
			this.SelectFromToDates_Fill_Panel.ClientArea.Controls.Add(this.buOk);
			this.SelectFromToDates_Fill_Panel.ClientArea.Controls.Add(this.ultraLabel1);
			this.SelectFromToDates_Fill_Panel.Cursor = Cursors.Default;
			this.SelectFromToDates_Fill_Panel.Dock = DockStyle.Fill;
			this.SelectFromToDates_Fill_Panel.Location = new Point(8, 32);
			this.SelectFromToDates_Fill_Panel.Name = "SelectFromToDates_Fill_Panel";
			this.SelectFromToDates_Fill_Panel.Size = new Size(348, 154);
			this.SelectFromToDates_Fill_Panel.TabIndex = 0;
			this.ultraLabel2.AutoSize = true;
			this.ultraLabel2.Location = new Point(182, 30);
			this.ultraLabel2.Name = "ultraLabel2";
			this.ultraLabel2.Size = new Size(101, 14);
			this.ultraLabel2.TabIndex = 642;
			this.ultraLabel2.Text = "Debitor med Valuta";
			appearance.BackColor = Color.White;
			this.eValuta.Appearance = appearance;
			this.eValuta.BackColor = Color.White;
			this.eValuta.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
			this.eValuta.Font = new Font("Microsoft Sans Serif", 12f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.eValuta.Location = new Point(182, 47);
			this.eValuta.Name = "eValuta";
			this.eValuta.Size = new Size(118, 28);
			this.eValuta.TabIndex = 641;
			this.eValuta.Tag = "Generalt - Valuta";
			this.ultraButton1.Anchor = AnchorStyles.Bottom;
			appearance2.Image = componentResourceManager.GetObject("appearance3.Image");
			this.ultraButton1.Appearance = appearance2;
			this.ultraButton1.Cursor = Cursors.Hand;
			this.ultraButton1.DialogResult = DialogResult.Cancel;
			this.ultraButton1.Location = new Point(180, 92);
			this.ultraButton1.Name = "ultraButton1";
			this.ultraButton1.Padding = new Size(3, 0);
			this.ultraButton1.ShowOutline = false;
			this.ultraButton1.Size = new Size(120, 40);
			this.ultraButton1.TabIndex = 639;
			this.ultraButton1.Text = "Fortryd (F7)";
			this.ultraButton1.UseOsThemes = DefaultableBoolean.False;
			this.ultraButton1.Click += new EventHandler(this.buCancel_Click);
			this.buOk.Anchor = AnchorStyles.Bottom;
			appearance3.Image = componentResourceManager.GetObject("appearance4.Image");
			this.buOk.Appearance = appearance3;
			this.buOk.Cursor = Cursors.Hand;
			this.buOk.DialogResult = DialogResult.OK;
			this.buOk.Location = new Point(44, 92);
			this.buOk.Name = "buOk";
			this.buOk.Padding = new Size(3, 0);
			this.buOk.ShowOutline = false;
			this.buOk.Size = new Size(120, 40);
			this.buOk.TabIndex = 638;
			this.buOk.Text = "Ok (F6)";
			this.buOk.UseOsThemes = DefaultableBoolean.False;
			this.buOk.Click += new EventHandler(this.buLogin_Click);
			this.ultraLabel1.AutoSize = true;
			this.ultraLabel1.Location = new Point(45, 30);
			this.ultraLabel1.Name = "ultraLabel1";
			this.ultraLabel1.Size = new Size(95, 14);
			this.ultraLabel1.TabIndex = 62;
			this.ultraLabel1.Text = "Tast / Vælg tildato";
			this.ultraFormManager1.Form = this;
			this._select_date_currency_UltraFormManager_Dock_Area_Left.AccessibleRole = AccessibleRole.Grouping;
			this._select_date_currency_UltraFormManager_Dock_Area_Left.BackColor = Color.FromArgb(191, 219, 255);
			this._select_date_currency_UltraFormManager_Dock_Area_Left.DockedPosition = DockedPosition.Left;
			this._select_date_currency_UltraFormManager_Dock_Area_Left.ForeColor = SystemColors.ControlText;
			this._select_date_currency_UltraFormManager_Dock_Area_Left.FormManager = this.ultraFormManager1;
			this._select_date_currency_UltraFormManager_Dock_Area_Left.InitialResizeAreaExtent = 8;
			this._select_date_currency_UltraFormManager_Dock_Area_Left.Location = new Point(0, 32);
			this._select_date_currency_UltraFormManager_Dock_Area_Left.Name = "_select_date_currency_UltraFormManager_Dock_Area_Left";
			this._select_date_currency_UltraFormManager_Dock_Area_Left.Size = new Size(8, 154);
			this._select_date_currency_UltraFormManager_Dock_Area_Right.AccessibleRole = AccessibleRole.Grouping;
			this._select_date_currency_UltraFormManager_Dock_Area_Right.BackColor = Color.FromArgb(191, 219, 255);
			this._select_date_currency_UltraFormManager_Dock_Area_Right.DockedPosition = DockedPosition.Right;
			this._select_date_currency_UltraFormManager_Dock_Area_Right.ForeColor = SystemColors.ControlText;
			this._select_date_currency_UltraFormManager_Dock_Area_Right.FormManager = this.ultraFormManager1;
			this._select_date_currency_UltraFormManager_Dock_Area_Right.InitialResizeAreaExtent = 8;
			this._select_date_currency_UltraFormManager_Dock_Area_Right.Location = new Point(356, 32);
			this._select_date_currency_UltraFormManager_Dock_Area_Right.Name = "_select_date_currency_UltraFormManager_Dock_Area_Right";
			this._select_date_currency_UltraFormManager_Dock_Area_Right.Size = new Size(8, 154);
			this._select_date_currency_UltraFormManager_Dock_Area_Top.AccessibleRole = AccessibleRole.Grouping;
			this._select_date_currency_UltraFormManager_Dock_Area_Top.BackColor = Color.FromArgb(191, 219, 255);
			this._select_date_currency_UltraFormManager_Dock_Area_Top.DockedPosition = DockedPosition.Top;
			this._select_date_currency_UltraFormManager_Dock_Area_Top.ForeColor = SystemColors.ControlText;
			this._select_date_currency_UltraFormManager_Dock_Area_Top.FormManager = this.ultraFormManager1;
			this._select_date_currency_UltraFormManager_Dock_Area_Top.Location = new Point(0, 0);
			this._select_date_currency_UltraFormManager_Dock_Area_Top.Name = "_select_date_currency_UltraFormManager_Dock_Area_Top";
			this._select_date_currency_UltraFormManager_Dock_Area_Top.Size = new Size(364, 32);
			this._select_date_currency_UltraFormManager_Dock_Area_Bottom.AccessibleRole = AccessibleRole.Grouping;
			this._select_date_currency_UltraFormManager_Dock_Area_Bottom.BackColor = Color.FromArgb(191, 219, 255);
			this._select_date_currency_UltraFormManager_Dock_Area_Bottom.DockedPosition = DockedPosition.Bottom;
			this._select_date_currency_UltraFormManager_Dock_Area_Bottom.ForeColor = SystemColors.ControlText;
			this._select_date_currency_UltraFormManager_Dock_Area_Bottom.FormManager = this.ultraFormManager1;
			this._select_date_currency_UltraFormManager_Dock_Area_Bottom.InitialResizeAreaExtent = 8;
			this._select_date_currency_UltraFormManager_Dock_Area_Bottom.Location = new Point(0, 186);
			this._select_date_currency_UltraFormManager_Dock_Area_Bottom.Name = "_select_date_currency_UltraFormManager_Dock_Area_Bottom";
			this._select_date_currency_UltraFormManager_Dock_Area_Bottom.Size = new Size(364, 8);
			appearance4.BackColor = Color.White;
			this.dtpList_date.Appearance = appearance4;
			this.dtpList_date.AutoFillDate = Infragistics.Win.UltraWinMaskedEdit.AutoFillDate.MonthAndYear;
			this.dtpList_date.BackColor = Color.White;
			this.dtpList_date.DateTime = new DateTime(2009, 2, 8, 0, 0, 0, 0);
			this.dtpList_date.Font = new Font("Microsoft Sans Serif", 12f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.dtpList_date.Location = new Point(45, 47);
			this.dtpList_date.Name = "dtpList_date";
			this.dtpList_date.NullText = "00-00-0000";
			this.dtpList_date.Size = new Size(119, 28);
			dateTimeIncrement.Days = 1;
			this.dtpList_date.SpinIncrement = dateTimeIncrement;
			this.dtpList_date.TabIndex = 643;
			this.dtpList_date.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
			this.dtpList_date.Value = new DateTime(2009, 2, 8, 0, 0, 0, 0);
			base.AcceptButton = this.buOk;
			base.AutoScaleDimensions = new SizeF(6f, 13f);
			base.AutoScaleMode = AutoScaleMode.Font;
			base.ClientSize = new Size(364, 194);
			base.Controls.Add(this.SelectFromToDates_Fill_Panel);
			base.Controls.Add(this._select_date_currency_UltraFormManager_Dock_Area_Left);
			base.Controls.Add(this._select_date_currency_UltraFormManager_Dock_Area_Right);
			base.Controls.Add(this._select_date_currency_UltraFormManager_Dock_Area_Top);
			base.Controls.Add(this._select_date_currency_UltraFormManager_Dock_Area_Bottom);
			base.Icon = (Icon)componentResourceManager.GetObject("$this.Icon");
			base.Name = "select_date_currency";
			base.StartPosition = FormStartPosition.CenterScreen;
			this.Text = "Vælg dato";
			base.Load += new EventHandler(this.select_date_currency_Load);
			base.KeyDown += new KeyEventHandler(this.select_date_currency_KeyDown);
			this.SelectFromToDates_Fill_Panel.ClientArea.ResumeLayout(false);
			this.SelectFromToDates_Fill_Panel.ClientArea.PerformLayout();
			this.SelectFromToDates_Fill_Panel.ResumeLayout(false);
			((ISupportInitialize)this.eValuta).EndInit();
			((ISupportInitialize)this.ultraFormManager1).EndInit();
			((ISupportInitialize)this.dtpList_date).EndInit();
			base.ResumeLayout(false);
		}
	}
}
