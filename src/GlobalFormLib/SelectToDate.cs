/*
 * Shows a modal dialog where the user types or picks one date, and hands that date plus one day to
 * the caller through the public field selected_full_date. The Ok button, F6 or Enter confirm: they
 * set the field, set DialogResult.OK and close. The cancel button or F7 set DialogResult.Cancel
 * and close without touching the field. KeyPreview is enabled in InitializeComponent, so the
 * form's KeyDown handler sees these keys before the focused editor does. Callers should read the
 * field only after ShowDialog returns OK.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win;
using Infragistics.Shared;

namespace GlobalFormLib
{
    /// <summary>
    /// Asks for an end date and returns it as an exclusive limit.
    /// </summary>
    public class SelectToDate : Form
    {
        public SelectToDate()
        {
            // This must run before any handler, because every handler reads dtpList_date, which is
            // created here.
            InitializeComponent();
        }

        private void buLogin_Click(object sender, EventArgs e)
        {
            bool check = true;
            dtpList_date.Value = dtpList_date.DateTime;
            // Adds one day so callers get an exclusive upper limit. For example, picking
            // 2009-02-08 yields 2009-02-09 00:00, which still includes the whole of the 8th.
            // AddDays throws on the last representable day.
            selected_full_date = dtpList_date.DateTime.AddDays(1);
            if (check)
            {
                this.DialogResult = DialogResult.OK;
                Close();
            }
            else
            {
                MessageBox.Show("Fejl i valgte dato!", "www.vendor.example", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
        }

        private void buCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            Close();
        }

        private void SelectToDate_KeyDown(object sender, KeyEventArgs e)
        {
            // These keys match the button captions "Ok (F6)" and "Fortryd (F7)".
            if (e.KeyCode == Keys.F6 || e.KeyCode == Keys.Enter)
            {
                // F6 and Enter must set the same value as the Ok button, because callers read
                // selected_full_date once the dialog returns OK.
                selected_full_date = dtpList_date.DateTime.AddDays(1);
                this.DialogResult = DialogResult.OK;
                Close();
            }
            else if (e.KeyCode == Keys.F7)
            {
                this.DialogResult = DialogResult.Cancel;
                Close();
            }

        }

        /// <summary>
        /// Assigned only on confirm. After a cancel it keeps its earlier value, or
        /// default(DateTime) if never confirmed.
        /// </summary>
        public DateTime selected_full_date;

        private Infragistics.Win.Misc.UltraPanel SelectFromToDates_Fill_Panel;
        /// <summary>
        /// Public, so code outside the form can preset or read the date before or after showing the
        /// dialog.
        /// </summary>
        public Infragistics.Win.UltraWinEditors.UltraDateTimeEditor dtpList_date;
        private Infragistics.Win.UltraWinForm.UltraFormManager ultraFormManager1;
        private Infragistics.Win.UltraWinForm.UltraFormDockArea _SelectToDate_UltraFormManager_Dock_Area_Left;
        private Infragistics.Win.UltraWinForm.UltraFormDockArea _SelectToDate_UltraFormManager_Dock_Area_Right;
        private Infragistics.Win.UltraWinForm.UltraFormDockArea _SelectToDate_UltraFormManager_Dock_Area_Top;
        private Infragistics.Win.UltraWinForm.UltraFormDockArea _SelectToDate_UltraFormManager_Dock_Area_Bottom;
        public Infragistics.Win.Misc.UltraLabel ultraLabel1;
        private Infragistics.Win.Misc.UltraButton ultraButton1;
        private Infragistics.Win.Misc.UltraButton buOk;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// ultraFormManager1 is created with the components container, so disposing the container
        /// releases it too.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Each new instance starts the editor at 2009-02-08 with a spin step of one day. Layout
        /// stays suspended until all child controls have been added.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Shared.DateTimeIncrement dateTimeIncrement1 = new Infragistics.Shared.DateTimeIncrement();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SelectToDate));
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            this.SelectFromToDates_Fill_Panel = new Infragistics.Win.Misc.UltraPanel();
            this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
            this.dtpList_date = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this.ultraFormManager1 = new Infragistics.Win.UltraWinForm.UltraFormManager(this.components);
            this._SelectToDate_UltraFormManager_Dock_Area_Left = new Infragistics.Win.UltraWinForm.UltraFormDockArea();
            this._SelectToDate_UltraFormManager_Dock_Area_Right = new Infragistics.Win.UltraWinForm.UltraFormDockArea();
            this._SelectToDate_UltraFormManager_Dock_Area_Top = new Infragistics.Win.UltraWinForm.UltraFormDockArea();
            this._SelectToDate_UltraFormManager_Dock_Area_Bottom = new Infragistics.Win.UltraWinForm.UltraFormDockArea();
            this.ultraButton1 = new Infragistics.Win.Misc.UltraButton();
            this.buOk = new Infragistics.Win.Misc.UltraButton();
            this.SelectFromToDates_Fill_Panel.ClientArea.SuspendLayout();
            this.SelectFromToDates_Fill_Panel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dtpList_date)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraFormManager1)).BeginInit();
            this.SuspendLayout();
            // 
            // SelectFromToDates_Fill_Panel
            // 
            this.SelectFromToDates_Fill_Panel.ClientArea.Controls.Add(this.ultraButton1);
            this.SelectFromToDates_Fill_Panel.ClientArea.Controls.Add(this.buOk);
            this.SelectFromToDates_Fill_Panel.ClientArea.Controls.Add(this.ultraLabel1);
            this.SelectFromToDates_Fill_Panel.ClientArea.Controls.Add(this.dtpList_date);
            this.SelectFromToDates_Fill_Panel.Cursor = System.Windows.Forms.Cursors.Default;
            this.SelectFromToDates_Fill_Panel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.SelectFromToDates_Fill_Panel.Location = new System.Drawing.Point(8, 32);
            this.SelectFromToDates_Fill_Panel.Name = "SelectFromToDates_Fill_Panel";
            this.SelectFromToDates_Fill_Panel.Size = new System.Drawing.Size(364, 158);
            this.SelectFromToDates_Fill_Panel.TabIndex = 0;
            // 
            // ultraLabel1
            // 
            this.ultraLabel1.AutoSize = true;
            this.ultraLabel1.Location = new System.Drawing.Point(45, 30);
            this.ultraLabel1.Name = "ultraLabel1";
            this.ultraLabel1.Size = new System.Drawing.Size(106, 14);
            this.ultraLabel1.TabIndex = 62;
            this.ultraLabel1.Text = "Tast / Vælg tildato";
            // 
            // dtpList_date
            // 
            appearance1.BackColor = System.Drawing.Color.White;
            this.dtpList_date.Appearance = appearance1;
            this.dtpList_date.AutoFillDate = Infragistics.Win.UltraWinMaskedEdit.AutoFillDate.Year;
            this.dtpList_date.BackColor = System.Drawing.Color.White;
            this.dtpList_date.DateTime = new System.DateTime(2009, 2, 8, 0, 0, 0, 0);
            this.dtpList_date.Location = new System.Drawing.Point(45, 50);
            this.dtpList_date.Name = "dtpList_date";
            this.dtpList_date.NullText = "00-00-0000";
            this.dtpList_date.Size = new System.Drawing.Size(157, 21);
            dateTimeIncrement1.Days = 1;
            this.dtpList_date.SpinIncrement = dateTimeIncrement1;
            this.dtpList_date.TabIndex = 61;
            this.dtpList_date.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            this.dtpList_date.Value = new System.DateTime(2009, 2, 8, 0, 0, 0, 0);
            // 
            // ultraFormManager1
            // 
            this.ultraFormManager1.Form = this;
            // 
            // _SelectToDate_UltraFormManager_Dock_Area_Left
            // 
            this._SelectToDate_UltraFormManager_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._SelectToDate_UltraFormManager_Dock_Area_Left.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._SelectToDate_UltraFormManager_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinForm.DockedPosition.Left;
            this._SelectToDate_UltraFormManager_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
            this._SelectToDate_UltraFormManager_Dock_Area_Left.FormManager = this.ultraFormManager1;
            this._SelectToDate_UltraFormManager_Dock_Area_Left.InitialResizeAreaExtent = 8;
            this._SelectToDate_UltraFormManager_Dock_Area_Left.Location = new System.Drawing.Point(0, 32);
            this._SelectToDate_UltraFormManager_Dock_Area_Left.Name = "_SelectToDate_UltraFormManager_Dock_Area_Left";
            this._SelectToDate_UltraFormManager_Dock_Area_Left.Size = new System.Drawing.Size(8, 158);
            // 
            // _SelectToDate_UltraFormManager_Dock_Area_Right
            // 
            this._SelectToDate_UltraFormManager_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._SelectToDate_UltraFormManager_Dock_Area_Right.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._SelectToDate_UltraFormManager_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinForm.DockedPosition.Right;
            this._SelectToDate_UltraFormManager_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
            this._SelectToDate_UltraFormManager_Dock_Area_Right.FormManager = this.ultraFormManager1;
            this._SelectToDate_UltraFormManager_Dock_Area_Right.InitialResizeAreaExtent = 8;
            this._SelectToDate_UltraFormManager_Dock_Area_Right.Location = new System.Drawing.Point(372, 32);
            this._SelectToDate_UltraFormManager_Dock_Area_Right.Name = "_SelectToDate_UltraFormManager_Dock_Area_Right";
            this._SelectToDate_UltraFormManager_Dock_Area_Right.Size = new System.Drawing.Size(8, 158);
            // 
            // _SelectToDate_UltraFormManager_Dock_Area_Top
            // 
            this._SelectToDate_UltraFormManager_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._SelectToDate_UltraFormManager_Dock_Area_Top.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._SelectToDate_UltraFormManager_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinForm.DockedPosition.Top;
            this._SelectToDate_UltraFormManager_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
            this._SelectToDate_UltraFormManager_Dock_Area_Top.FormManager = this.ultraFormManager1;
            this._SelectToDate_UltraFormManager_Dock_Area_Top.Location = new System.Drawing.Point(0, 0);
            this._SelectToDate_UltraFormManager_Dock_Area_Top.Name = "_SelectToDate_UltraFormManager_Dock_Area_Top";
            this._SelectToDate_UltraFormManager_Dock_Area_Top.Size = new System.Drawing.Size(380, 32);
            // 
            // _SelectToDate_UltraFormManager_Dock_Area_Bottom
            // 
            this._SelectToDate_UltraFormManager_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._SelectToDate_UltraFormManager_Dock_Area_Bottom.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._SelectToDate_UltraFormManager_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinForm.DockedPosition.Bottom;
            this._SelectToDate_UltraFormManager_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
            this._SelectToDate_UltraFormManager_Dock_Area_Bottom.FormManager = this.ultraFormManager1;
            this._SelectToDate_UltraFormManager_Dock_Area_Bottom.InitialResizeAreaExtent = 8;
            this._SelectToDate_UltraFormManager_Dock_Area_Bottom.Location = new System.Drawing.Point(0, 190);
            this._SelectToDate_UltraFormManager_Dock_Area_Bottom.Name = "_SelectToDate_UltraFormManager_Dock_Area_Bottom";
            this._SelectToDate_UltraFormManager_Dock_Area_Bottom.Size = new System.Drawing.Size(380, 8);
            // 
            // ultraButton1
            // 
            appearance4.Image = resources.GetObject("appearance4.Image");
            this.ultraButton1.Appearance = appearance4;
            this.ultraButton1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ultraButton1.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.ultraButton1.Location = new System.Drawing.Point(188, 96);
            this.ultraButton1.Name = "ultraButton1";
            this.ultraButton1.Padding = new System.Drawing.Size(3, 0);
            this.ultraButton1.ShowOutline = false;
            this.ultraButton1.Size = new System.Drawing.Size(120, 40);
            this.ultraButton1.TabIndex = 639;
            this.ultraButton1.Text = "Fortryd (F7)";
            this.ultraButton1.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.ultraButton1.Click += new System.EventHandler(this.buCancel_Click);
            // 
            // buOk
            // 
            appearance5.Image = resources.GetObject("appearance5.Image");
            this.buOk.Appearance = appearance5;
            this.buOk.Cursor = System.Windows.Forms.Cursors.Hand;
            this.buOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buOk.Location = new System.Drawing.Point(52, 96);
            this.buOk.Name = "buOk";
            this.buOk.Padding = new System.Drawing.Size(3, 0);
            this.buOk.ShowOutline = false;
            this.buOk.Size = new System.Drawing.Size(120, 40);
            this.buOk.TabIndex = 638;
            this.buOk.Text = "Ok (F6)";
            this.buOk.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.buOk.Click += new System.EventHandler(this.buLogin_Click);
            // 
            // SelectToDate
            // 
            this.AcceptButton = this.buOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(380, 198);
            this.Controls.Add(this.SelectFromToDates_Fill_Panel);
            this.Controls.Add(this._SelectToDate_UltraFormManager_Dock_Area_Left);
            this.Controls.Add(this._SelectToDate_UltraFormManager_Dock_Area_Right);
            this.Controls.Add(this._SelectToDate_UltraFormManager_Dock_Area_Top);
            this.Controls.Add(this._SelectToDate_UltraFormManager_Dock_Area_Bottom);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "SelectToDate";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Vælg dato";
            this.KeyPreview = true;
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.SelectToDate_KeyDown);
            this.SelectFromToDates_Fill_Panel.ClientArea.ResumeLayout(false);
            this.SelectFromToDates_Fill_Panel.ClientArea.PerformLayout();
            this.SelectFromToDates_Fill_Panel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dtpList_date)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraFormManager1)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
