/*
 * Shows a modal Yes/No question in a form styled through an Infragistics form manager and returns
 * the user's choice as a DialogResult. PromptMsg.yes_no builds a PromptMessage, puts the header
 * into the caption and the text into lbl_message, and then blocks in ShowDialog until a result
 * comes back. PromptMsg_doublecheck chains these calls: a Yes is followed by a fixed confirmation
 * prompt. Its overload with a check option asks one more question and writes that answer into a
 * ref flag.
 */
using Infragistics.Win;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Landaro.Functions
{
    /// <summary>
    /// Modal Yes/No dialog. The buttons, F6/Return and F7 all end it through DialogResult.
    /// </summary>
    public class PromptMessage : System.Windows.Forms.Form
    {
        /// <summary>
        /// Created inside components and bound to this form; the four dock areas below reference it
        /// and frame the client panel.
        /// </summary>
        private Infragistics.Win.UltraWinForm.UltraFormManager ultraFormManager1;
        private Infragistics.Win.Misc.UltraPanel FakPrompt_Fill_Panel;
        private Infragistics.Win.UltraWinForm.UltraFormDockArea _FakPrompt_UltraFormManager_Dock_Area_Left;
        private Infragistics.Win.UltraWinForm.UltraFormDockArea _FakPrompt_UltraFormManager_Dock_Area_Right;
        private Infragistics.Win.UltraWinForm.UltraFormDockArea _FakPrompt_UltraFormManager_Dock_Area_Top;
        private Infragistics.Win.UltraWinForm.UltraFormDockArea _FakPrompt_UltraFormManager_Dock_Area_Bottom;
        private Infragistics.Win.Misc.UltraButton buCancel;
        private Infragistics.Win.Misc.UltraButton buOk;
        /// <summary>
        /// Public so callers can set the message before ShowDialog; it is read-only and multiline,
        /// so long text wraps and cannot be edited.
        /// </summary>
        public Infragistics.Win.UltraWinEditors.UltraTextEditor lbl_message;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Every control field is null until InitializeComponent runs, so lbl_message can only be
        /// set after construction.
        /// </summary>
        public PromptMessage()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
        }

        private void PromptMessage_Load(object sender, System.EventArgs e)
        {
        }

        private void PromptMessage_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            // Key presses reach this handler before the focused control because KeyPreview is set.
            // Escape needs no case here because CancelButton buCancel already returns No.
            if (e.KeyCode == Keys.F6 || e.KeyCode == Keys.Return)
            {
                // On a modal form, setting DialogResult already ends ShowDialog.
                this.DialogResult = System.Windows.Forms.DialogResult.Yes;
                this.Close();
            }
            else if (e.KeyCode == Keys.F7)
            {
                // Gives F7 the same result as clicking buCancel.
                this.DialogResult = System.Windows.Forms.DialogResult.No;
                this.Close();
            }
        }

        /// <summary>
        /// With disposing false, as when called from a finalizer, only the base class cleanup runs
        /// and components is left alone.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // components owns ultraFormManager1, so disposing it also releases the form
                // manager.
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }


        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PromptMessage));
            Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
            this.ultraFormManager1 = new Infragistics.Win.UltraWinForm.UltraFormManager(this.components);
            this.FakPrompt_Fill_Panel = new Infragistics.Win.Misc.UltraPanel();
            this.buCancel = new Infragistics.Win.Misc.UltraButton();
            this.buOk = new Infragistics.Win.Misc.UltraButton();
            this.lbl_message = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this._FakPrompt_UltraFormManager_Dock_Area_Left = new Infragistics.Win.UltraWinForm.UltraFormDockArea();
            this._FakPrompt_UltraFormManager_Dock_Area_Right = new Infragistics.Win.UltraWinForm.UltraFormDockArea();
            this._FakPrompt_UltraFormManager_Dock_Area_Top = new Infragistics.Win.UltraWinForm.UltraFormDockArea();
            this._FakPrompt_UltraFormManager_Dock_Area_Bottom = new Infragistics.Win.UltraWinForm.UltraFormDockArea();
            ((System.ComponentModel.ISupportInitialize)(this.ultraFormManager1)).BeginInit();
            this.FakPrompt_Fill_Panel.ClientArea.SuspendLayout();
            this.FakPrompt_Fill_Panel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lbl_message)).BeginInit();
            this.SuspendLayout();
            // 
            // ultraFormManager1
            // 
            this.ultraFormManager1.Form = this;
            // 
            // FakPrompt_Fill_Panel
            // 
            // 
            // FakPrompt_Fill_Panel.ClientArea
            // 
            this.FakPrompt_Fill_Panel.ClientArea.Controls.Add(this.buCancel);
            this.FakPrompt_Fill_Panel.ClientArea.Controls.Add(this.buOk);
            this.FakPrompt_Fill_Panel.ClientArea.Controls.Add(this.lbl_message);
            this.FakPrompt_Fill_Panel.Cursor = System.Windows.Forms.Cursors.Default;
            this.FakPrompt_Fill_Panel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.FakPrompt_Fill_Panel.Location = new System.Drawing.Point(8, 32);
            this.FakPrompt_Fill_Panel.Name = "FakPrompt_Fill_Panel";
            this.FakPrompt_Fill_Panel.Size = new System.Drawing.Size(296, 177);
            this.FakPrompt_Fill_Panel.TabIndex = 0;
            // 
            // buCancel
            // 
            appearance2.Image = ((object)(resources.GetObject("appearance2.Image")));
            this.buCancel.Appearance = appearance2;
            this.buCancel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.buCancel.DialogResult = System.Windows.Forms.DialogResult.No;
            this.buCancel.Location = new System.Drawing.Point(156, 122);
            this.buCancel.Name = "buCancel";
            this.buCancel.Padding = new System.Drawing.Size(3, 0);
            this.buCancel.ShowOutline = false;
            this.buCancel.Size = new System.Drawing.Size(120, 40);
            this.buCancel.TabIndex = 635;
            this.buCancel.Text = "Nej (F7)";
            this.buCancel.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            // 
            // buOk
            // 
            appearance1.Image = ((object)(resources.GetObject("appearance1.Image")));
            this.buOk.Appearance = appearance1;
            this.buOk.Cursor = System.Windows.Forms.Cursors.Hand;
            this.buOk.DialogResult = System.Windows.Forms.DialogResult.Yes;
            this.buOk.Location = new System.Drawing.Point(20, 122);
            this.buOk.Name = "buOk";
            this.buOk.Padding = new System.Drawing.Size(3, 0);
            this.buOk.ShowOutline = false;
            this.buOk.Size = new System.Drawing.Size(120, 40);
            this.buOk.TabIndex = 634;
            this.buOk.Text = "Ja (F6)";
            this.buOk.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            // 
            // lbl_message
            // 
            appearance12.BackColor = System.Drawing.Color.White;
            appearance12.BorderColor = System.Drawing.Color.White;
            appearance12.BorderColor2 = System.Drawing.Color.White;
            appearance12.BorderColor3DBase = System.Drawing.Color.White;
            appearance12.FontData.SizeInPoints = 12F;
            appearance12.TextVAlignAsString = "Middle";
            this.lbl_message.Appearance = appearance12;
            this.lbl_message.BackColor = System.Drawing.Color.White;
            this.lbl_message.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this.lbl_message.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2000;
            this.lbl_message.Location = new System.Drawing.Point(20, 21);
            this.lbl_message.Multiline = true;
            this.lbl_message.Name = "lbl_message";
            this.lbl_message.ReadOnly = true;
            this.lbl_message.Size = new System.Drawing.Size(256, 95);
            this.lbl_message.TabIndex = 637;
            this.lbl_message.Text = "sdfsdf ælkjlkj dflkgj ldkfg jd fdlgk jdf dflkd fgdf glj d";
            this.lbl_message.UseAppStyling = false;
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
            this._FakPrompt_UltraFormManager_Dock_Area_Left.Size = new System.Drawing.Size(8, 177);
            // 
            // _FakPrompt_UltraFormManager_Dock_Area_Right
            // 
            this._FakPrompt_UltraFormManager_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._FakPrompt_UltraFormManager_Dock_Area_Right.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._FakPrompt_UltraFormManager_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinForm.DockedPosition.Right;
            this._FakPrompt_UltraFormManager_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
            this._FakPrompt_UltraFormManager_Dock_Area_Right.FormManager = this.ultraFormManager1;
            this._FakPrompt_UltraFormManager_Dock_Area_Right.InitialResizeAreaExtent = 8;
            this._FakPrompt_UltraFormManager_Dock_Area_Right.Location = new System.Drawing.Point(304, 32);
            this._FakPrompt_UltraFormManager_Dock_Area_Right.Name = "_FakPrompt_UltraFormManager_Dock_Area_Right";
            this._FakPrompt_UltraFormManager_Dock_Area_Right.Size = new System.Drawing.Size(8, 177);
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
            this._FakPrompt_UltraFormManager_Dock_Area_Top.Size = new System.Drawing.Size(312, 32);
            // 
            // _FakPrompt_UltraFormManager_Dock_Area_Bottom
            // 
            this._FakPrompt_UltraFormManager_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._FakPrompt_UltraFormManager_Dock_Area_Bottom.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._FakPrompt_UltraFormManager_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinForm.DockedPosition.Bottom;
            this._FakPrompt_UltraFormManager_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
            this._FakPrompt_UltraFormManager_Dock_Area_Bottom.FormManager = this.ultraFormManager1;
            this._FakPrompt_UltraFormManager_Dock_Area_Bottom.InitialResizeAreaExtent = 8;
            this._FakPrompt_UltraFormManager_Dock_Area_Bottom.Location = new System.Drawing.Point(0, 209);
            this._FakPrompt_UltraFormManager_Dock_Area_Bottom.Name = "_FakPrompt_UltraFormManager_Dock_Area_Bottom";
            this._FakPrompt_UltraFormManager_Dock_Area_Bottom.Size = new System.Drawing.Size(312, 8);
            // 
            // PromptMessage
            // 
            this.AcceptButton = this.buOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buCancel;
            this.ClientSize = new System.Drawing.Size(312, 217);
            this.Controls.Add(this.FakPrompt_Fill_Panel);
            this.Controls.Add(this._FakPrompt_UltraFormManager_Dock_Area_Left);
            this.Controls.Add(this._FakPrompt_UltraFormManager_Dock_Area_Right);
            this.Controls.Add(this._FakPrompt_UltraFormManager_Dock_Area_Top);
            this.Controls.Add(this._FakPrompt_UltraFormManager_Dock_Area_Bottom);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "PromptMessage";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Print output";
            this.Load += new System.EventHandler(this.PromptMessage_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.PromptMessage_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.ultraFormManager1)).EndInit();
            this.FakPrompt_Fill_Panel.ClientArea.ResumeLayout(false);
            this.FakPrompt_Fill_Panel.ClientArea.PerformLayout();
            this.FakPrompt_Fill_Panel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.lbl_message)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion
    }

    public class PromptMsg
    {
        /// <summary>
        /// Show "Is this correct" Yes/no prompt - 27/9 2015 
        /// </summary>
        /// <param name="header">Header</param>
        /// <param name="text">Text</param>
        /// <returns>DialogResult</returns>
        /// CAPTION:Show "Yes/No" prompt
        public static DialogResult yes_no(string header, string text)
        {
            // Stays None if anything in the try throws, so callers must treat None as no answer,
            // not as No.
            DialogResult retval = DialogResult.None;
            try
            {
                // A form shown with ShowDialog is not disposed by closing it, so the using block
                // releases it once the result has been read.
                using (PromptMessage prompt = new PromptMessage())
                {
                prompt.Text = header;
                prompt.lbl_message.Text = text;
                // Blocks until a button or key sets the result. Closing from the caption bar
                // yields Cancel.
                retval = prompt.ShowDialog();
                }
            }
            catch (Exception fejl)
            {
                // After the report, the method returns None.
                MessageBox.Show("Fejl: " + fejl.StackTrace);
            }
            return retval;
        }
    }

    /// <summary>
    /// Yes/no prompt that is confirmed twice: the answer is Yes only when the second prompt is answered Yes too.
    /// </summary>
    public class PromptMsg_doublecheck
    {
        /// <summary>
        /// The double-checked prompt with a check option (check_text) whose answer comes back in
        /// is_checked; show_checked_only_on_yes is kept for the callers' form of the call.
        /// </summary>
        public static DialogResult yes_no(string header, string text, string check_text, bool show_checked_only_on_yes, ref bool is_checked)
        {
            // Uses this class's two-step prompt, so the check question appears only after two Yes
            // answers; on any other answer is_checked keeps the caller's value.
            DialogResult retval = yes_no(header, text);
            // An empty or null check_text also leaves is_checked untouched.
            if (retval == DialogResult.Yes && !string.IsNullOrEmpty(check_text))
                is_checked = PromptMsg.yes_no(header, check_text) == DialogResult.Yes;
            return retval;
        }

        public static DialogResult yes_no(string header, string text)
        {
            DialogResult retval = PromptMsg.yes_no(header, text);
            // No, Cancel or None from the first prompt is returned without asking again; after a
            // Yes the second answer decides, so Yes then No gives No.
            if (retval == DialogResult.Yes)
                retval = PromptMsg.yes_no(header, "Er du sikker?");
            return retval;
        }
    }
}
