/*
 * Shows a small modal dialog whose combo box lists either rows loaded from the database or three
 * fixed choices set up in the designer. On Load, show_data receives dt_data_templates, and that
 * table's TableName decides which query, if any, fills the combo. The dialog closes with OK
 * through the OK button, Enter or F6, and with Cancel through the Cancel button, Escape or F7.
 * After it closes, the caller reads the selection from the public combo.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win;
using Landaro.DAL;
using System.Data;
using System.Drawing.Imaging;

namespace Landaro.Functions.prompt
{
    /// <summary>
    /// Modal picker: the caller sets dt_data_templates.TableName before showing, then reads
    /// cb_row_select's value after an OK result.
    /// </summary>
    public class prompt_select_row : System.Windows.Forms.Form
    {

        #region ctor
        // Constructor
        public prompt_select_row()
        {
            //
            // Required for Win Form Designer support
            //
            InitializeComponent();
        }

        #endregion ctor

        #region Variables
        private Infragistics.Win.UltraWinForm.UltraFormManager ultraFormManager1;
        private Infragistics.Win.UltraWinForm.UltraFormDockArea _FakPrompt_UltraFormManager_Dock_Area_Top;
        private Infragistics.Win.UltraWinForm.UltraFormDockArea _FakPrompt_UltraFormManager_Dock_Area_Bottom;
        private Infragistics.Win.UltraWinForm.UltraFormDockArea _FakPrompt_UltraFormManager_Dock_Area_Left;
        private Infragistics.Win.UltraWinForm.UltraFormDockArea _FakPrompt_UltraFormManager_Dock_Area_Right;
        private Infragistics.Win.Misc.UltraPanel prompt_select_row_Fill_Panel;
        private Infragistics.Win.Misc.UltraButton buCancel;
        private Infragistics.Win.Misc.UltraButton buOk;
        /// <summary>
        /// Public so the caller can read the selection after the dialog closes. Its Value is the id
        /// column for loaded locations, or the short 0, 1 or 2 of a fixed item.
        /// </summary>
        public Infragistics.Win.UltraWinEditors.UltraComboEditor cb_row_select;
        public Infragistics.Win.Misc.UltraLabel l_select_from; 
        /// <summary>
        /// Starts as an empty, unnamed table, so a caller that sets no name gets the default branch
        /// of show_data. After an InvenLocation load it holds the query result rather than the
        /// caller's table.
        /// </summary>
        public DataTable dt_data_templates = new DataTable();
        private System.ComponentModel.IContainer components = null;
        #endregion Variables

        #region Form_events

        private void prompt_select_row_Load(object sender, System.EventArgs e)
        {
            // KeyPreview lets the form see F6, F7 and Enter before the focused combo handles them.
            this.KeyPreview = true;
            // Load runs once, before the form is first shown, so the table name must be set before
            // ShowDialog is called.
            show_data(dt_data_templates);
        }

        #endregion Form_events

        #region Handling_data
        private void show_data(DataTable _dt)
        {
            // The connection is disposed when the switch ends, after the query has already
            // produced the table that the combo binds to.
            using (db_conn conn = new db_conn())
            {
                // Only the TableName of the passed table matters; its rows are discarded and
                // replaced by a fresh query. Any other name leaves the designer's three fixed
                // items in the list.
                switch (_dt.TableName)
                {
                    case "InvenLocation":
                        this.dt_data_templates = db_inven_locations_func.get_all_inven_locations(conn.da);
                        // Binding the DataSource replaces the designer-defined items, so the list
                        // then holds only the loaded locations.
                        this.cb_row_select.DataSource = this.dt_data_templates;
                        // Both column names must exist in the returned table: LocationName gives
                        // the text shown, and id becomes the combo's Value.
                        this.cb_row_select.DisplayMember = "LocationName";
                        this.cb_row_select.ValueMember = "id";
                        // Index 0 is selected only when the query returned at least one row; an
                        // empty table gives no valid first item.
                        if (this.dt_data_templates.Rows.Count > 0)
                            this.cb_row_select.SelectedIndex = 0;
                        break;


                    default:
                        break;
                }
            }
        }

        #endregion Handling_data

        #region Key_press_events
        private void prompt_select_row_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter also closes with OK here, as well as through AcceptButton, so the result is OK
            // even when the combo has focus.
            if (e.KeyCode == System.Windows.Forms.Keys.F6 || e.KeyCode == System.Windows.Forms.Keys.Return)
            {
                // Setting DialogResult before Close is what makes ShowDialog return OK to the
                // caller.
                this.DialogResult = System.Windows.Forms.DialogResult.OK;
                this.Close();
            }

            // F7 mirrors the Cancel button and CancelButton (Escape) for keyboard-only use.
            if (e.KeyCode == System.Windows.Forms.Keys.F7)
            {
                // Same pattern with Cancel. Both checks run for every key, but F6, Enter and F7
                // are distinct, so at most one matches.
                this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
                this.Close();
            }
        }


        #endregion Key_press_events

        #region Windows Form Designer generated code
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // components holds the form manager, which was created with it, so disposing it
                // also releases that manager.
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. DropDownList together with LimitToList keeps the combo's value to a
        /// listed item: for an unknown table name, one of 0 Alt, 1 Følgeseddel or 2 Lever nu.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(prompt_select_row));
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.ValueListItem valueListItem1 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem2 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem3 = new Infragistics.Win.ValueListItem();
            this.ultraFormManager1 = new Infragistics.Win.UltraWinForm.UltraFormManager(this.components);
            this._FakPrompt_UltraFormManager_Dock_Area_Top = new Infragistics.Win.UltraWinForm.UltraFormDockArea();
            this._FakPrompt_UltraFormManager_Dock_Area_Bottom = new Infragistics.Win.UltraWinForm.UltraFormDockArea();
            this._FakPrompt_UltraFormManager_Dock_Area_Left = new Infragistics.Win.UltraWinForm.UltraFormDockArea();
            this._FakPrompt_UltraFormManager_Dock_Area_Right = new Infragistics.Win.UltraWinForm.UltraFormDockArea();
            this.prompt_select_row_Fill_Panel = new Infragistics.Win.Misc.UltraPanel();
            this.buCancel = new Infragistics.Win.Misc.UltraButton();
            this.buOk = new Infragistics.Win.Misc.UltraButton();
            this.cb_row_select = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.l_select_from = new Infragistics.Win.Misc.UltraLabel();
            ((System.ComponentModel.ISupportInitialize)(this.ultraFormManager1)).BeginInit();
            this.prompt_select_row_Fill_Panel.ClientArea.SuspendLayout();
            this.prompt_select_row_Fill_Panel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cb_row_select)).BeginInit();
            this.SuspendLayout();
            // 
            // ultraFormManager1
            // 
            this.ultraFormManager1.Form = this;
            // 
            // _FakPrompt_UltraFormManager_Dock_Area_Top
            // 
            this._FakPrompt_UltraFormManager_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._FakPrompt_UltraFormManager_Dock_Area_Top.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._FakPrompt_UltraFormManager_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinForm.DockedPosition.Top;
            this._FakPrompt_UltraFormManager_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
            this._FakPrompt_UltraFormManager_Dock_Area_Top.FormManager = this.ultraFormManager1;
            this._FakPrompt_UltraFormManager_Dock_Area_Top.Location = new System.Drawing.Point(0, 0);
            this._FakPrompt_UltraFormManager_Dock_Area_Top.Name = "_FakPrompt_UltraFormManager_Dock_Area_Top";
            this._FakPrompt_UltraFormManager_Dock_Area_Top.Size = new System.Drawing.Size(336, 32);
            // 
            // _FakPrompt_UltraFormManager_Dock_Area_Bottom
            // 
            this._FakPrompt_UltraFormManager_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._FakPrompt_UltraFormManager_Dock_Area_Bottom.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._FakPrompt_UltraFormManager_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinForm.DockedPosition.Bottom;
            this._FakPrompt_UltraFormManager_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
            this._FakPrompt_UltraFormManager_Dock_Area_Bottom.FormManager = this.ultraFormManager1;
            this._FakPrompt_UltraFormManager_Dock_Area_Bottom.InitialResizeAreaExtent = 8;
            this._FakPrompt_UltraFormManager_Dock_Area_Bottom.Location = new System.Drawing.Point(0, 176);
            this._FakPrompt_UltraFormManager_Dock_Area_Bottom.Name = "_FakPrompt_UltraFormManager_Dock_Area_Bottom";
            this._FakPrompt_UltraFormManager_Dock_Area_Bottom.Size = new System.Drawing.Size(336, 8);
            // 
            // _FakPrompt_UltraFormManager_Dock_Area_Left
            // 
            this._FakPrompt_UltraFormManager_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._FakPrompt_UltraFormManager_Dock_Area_Left.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._FakPrompt_UltraFormManager_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinForm.DockedPosition.Left;
            this._FakPrompt_UltraFormManager_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
            this._FakPrompt_UltraFormManager_Dock_Area_Left.FormManager = this.ultraFormManager1;
            this._FakPrompt_UltraFormManager_Dock_Area_Left.InitialResizeAreaExtent = 8;
            this._FakPrompt_UltraFormManager_Dock_Area_Left.Location = new System.Drawing.Point(0, 32);
            this._FakPrompt_UltraFormManager_Dock_Area_Left.Name = "_FakPrompt_UltraFormManager_Dock_Area_Left";
            this._FakPrompt_UltraFormManager_Dock_Area_Left.Size = new System.Drawing.Size(8, 144);
            // 
            // _FakPrompt_UltraFormManager_Dock_Area_Right
            // 
            this._FakPrompt_UltraFormManager_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._FakPrompt_UltraFormManager_Dock_Area_Right.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._FakPrompt_UltraFormManager_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinForm.DockedPosition.Right;
            this._FakPrompt_UltraFormManager_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
            this._FakPrompt_UltraFormManager_Dock_Area_Right.FormManager = this.ultraFormManager1;
            this._FakPrompt_UltraFormManager_Dock_Area_Right.InitialResizeAreaExtent = 8;
            this._FakPrompt_UltraFormManager_Dock_Area_Right.Location = new System.Drawing.Point(328, 32);
            this._FakPrompt_UltraFormManager_Dock_Area_Right.Name = "_FakPrompt_UltraFormManager_Dock_Area_Right";
            this._FakPrompt_UltraFormManager_Dock_Area_Right.Size = new System.Drawing.Size(8, 144);
            // 
            // prompt_select_row_Fill_Panel
            // 
            // 
            // prompt_select_row_Fill_Panel.ClientArea
            // 
            this.prompt_select_row_Fill_Panel.ClientArea.Controls.Add(this.buCancel);
            this.prompt_select_row_Fill_Panel.ClientArea.Controls.Add(this.buOk);
            this.prompt_select_row_Fill_Panel.ClientArea.Controls.Add(this.cb_row_select);
            this.prompt_select_row_Fill_Panel.ClientArea.Controls.Add(this.l_select_from);
            this.prompt_select_row_Fill_Panel.Cursor = System.Windows.Forms.Cursors.Default;
            this.prompt_select_row_Fill_Panel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.prompt_select_row_Fill_Panel.Location = new System.Drawing.Point(8, 32);
            this.prompt_select_row_Fill_Panel.Name = "prompt_select_row_Fill_Panel";
            this.prompt_select_row_Fill_Panel.Size = new System.Drawing.Size(320, 144);
            this.prompt_select_row_Fill_Panel.TabIndex = 8;
            // 
            // buCancel
            // 
            this.buCancel.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom));
            appearance2.Image = ((object)(resources.GetObject("appearance2.Image")));
            this.buCancel.Appearance = appearance2;
            this.buCancel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.buCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buCancel.Location = new System.Drawing.Point(168, 84);
            this.buCancel.Name = "buCancel";
            this.buCancel.Padding = new System.Drawing.Size(3, 0);
            this.buCancel.ShowOutline = false;
            this.buCancel.Size = new System.Drawing.Size(120, 40);
            this.buCancel.TabIndex = 642;
            this.buCancel.Text = "Fortryd (F7)";
            this.buCancel.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            // 
            // buOk
            // 
            this.buOk.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom));
            appearance1.Image = ((object)(resources.GetObject("appearance1.Image")));
            this.buOk.Appearance = appearance1;
            this.buOk.Cursor = System.Windows.Forms.Cursors.Hand;
            this.buOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buOk.Location = new System.Drawing.Point(32, 84);
            this.buOk.Name = "buOk";
            this.buOk.Padding = new System.Drawing.Size(3, 0);
            this.buOk.ShowOutline = false;
            this.buOk.Size = new System.Drawing.Size(120, 40);
            this.buOk.TabIndex = 641;
            this.buOk.Text = "Ok (F6)";
            this.buOk.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            // 
            // cb_row_select
            // 
            appearance4.BackColor = System.Drawing.Color.White;
            appearance4.BackColorDisabled = System.Drawing.Color.White;
            appearance4.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(132)))), ((int)(((byte)(200)))));
            appearance4.ForeColorDisabled = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(132)))), ((int)(((byte)(200)))));
            appearance4.TextHAlignAsString = "Center";
            this.cb_row_select.Appearance = appearance4;
            this.cb_row_select.BackColor = System.Drawing.Color.White;
            this.cb_row_select.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.cb_row_select.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            valueListItem1.DataValue = ((short)(0));
            valueListItem1.DisplayText = "Alt";
            valueListItem2.DataValue = ((short)(1));
            valueListItem2.DisplayText = "Følgeseddel";
            valueListItem3.DataValue = ((short)(2));
            valueListItem3.DisplayText = "Lever nu";
            this.cb_row_select.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem1,
            valueListItem2,
            valueListItem3});
            this.cb_row_select.LimitToList = true;
            this.cb_row_select.Location = new System.Drawing.Point(32, 39);
            this.cb_row_select.Name = "cb_row_select";
            this.cb_row_select.Size = new System.Drawing.Size(256, 28);
            this.cb_row_select.SyncWithCurrencyManager = true;
            this.cb_row_select.TabIndex = 640;
            this.cb_row_select.UseAppStyling = false;
            // 
            // l_select_from
            // 
            this.l_select_from.AutoSize = true;
            this.l_select_from.Location = new System.Drawing.Point(32, 19);
            this.l_select_from.Name = "l_select_from";
            this.l_select_from.Size = new System.Drawing.Size(65, 14);
            this.l_select_from.TabIndex = 643;
            this.l_select_from.Text = "Vælg række";
            // 
            // prompt_select_row
            // 
            this.AcceptButton = this.buOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buCancel;
            this.ClientSize = new System.Drawing.Size(336, 184);
            this.Controls.Add(this.prompt_select_row_Fill_Panel);
            this.Controls.Add(this._FakPrompt_UltraFormManager_Dock_Area_Left);
            this.Controls.Add(this._FakPrompt_UltraFormManager_Dock_Area_Right);
            this.Controls.Add(this._FakPrompt_UltraFormManager_Dock_Area_Top);
            this.Controls.Add(this._FakPrompt_UltraFormManager_Dock_Area_Bottom);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "prompt_select_row";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Vælg data";
            this.Load += new System.EventHandler(this.prompt_select_row_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.prompt_select_row_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.ultraFormManager1)).EndInit();
            this.prompt_select_row_Fill_Panel.ClientArea.ResumeLayout(false);
            this.prompt_select_row_Fill_Panel.ClientArea.PerformLayout();
            this.prompt_select_row_Fill_Panel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.cb_row_select)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion Windows Form Designer generated code


    }
}
