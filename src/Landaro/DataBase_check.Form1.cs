/*
 * Builds a window holding two multiline, vertically scrolling text editors; the constructor
 * creates and places them through InitializeComponent, and Dispose releases the component
 * container.
 */
using System.Windows.Forms;

namespace Landaro
{
    public partial class DataBase_check : Form
    {
    }

    public class Form1 : Form
    {
        private Infragistics.Win.UltraWinEditors.UltraTextEditor tbOpgBeskrivelse01;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor tbOpgBeskrivelse02;

        private System.ComponentModel.IContainer components = null;

        public Form1()
        {
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The BeginInit/EndInit and SuspendLayout/ResumeLayout pairs bracket the settings, so the
        /// editors and the layout apply them together once all are set.
        /// </summary>
        private void InitializeComponent()
        {
            this.tbOpgBeskrivelse01 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.tbOpgBeskrivelse02 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            ((System.ComponentModel.ISupportInitialize)(this.tbOpgBeskrivelse01)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbOpgBeskrivelse02)).BeginInit();
            this.SuspendLayout();
            // 
            // tbOpgBeskrivelse01
            // 
            this.tbOpgBeskrivelse01.AcceptsReturn = true;
            this.tbOpgBeskrivelse01.AccessibleDescription = "";
            this.tbOpgBeskrivelse01.AccessibleName = "";
            this.tbOpgBeskrivelse01.Location = new System.Drawing.Point(12, 24);
            this.tbOpgBeskrivelse01.Multiline = true;
            this.tbOpgBeskrivelse01.Name = "tbOpgBeskrivelse01";
            this.tbOpgBeskrivelse01.Scrollbars = System.Windows.Forms.ScrollBars.Vertical;
            this.tbOpgBeskrivelse01.ShowOverflowIndicator = true;
            this.tbOpgBeskrivelse01.Size = new System.Drawing.Size(269, 98);
            this.tbOpgBeskrivelse01.TabIndex = 131;
            // 
            // tbOpgBeskrivelse02
            // 
            this.tbOpgBeskrivelse02.AccessibleDescription = "";
            this.tbOpgBeskrivelse02.AccessibleName = "";
            this.tbOpgBeskrivelse02.AlwaysInEditMode = true;
            this.tbOpgBeskrivelse02.Location = new System.Drawing.Point(449, 24);
            this.tbOpgBeskrivelse02.Multiline = true;
            this.tbOpgBeskrivelse02.Name = "tbOpgBeskrivelse02";
            this.tbOpgBeskrivelse02.Scrollbars = System.Windows.Forms.ScrollBars.Vertical;
            this.tbOpgBeskrivelse02.ShowOverflowIndicator = true;
            this.tbOpgBeskrivelse02.Size = new System.Drawing.Size(339, 232);
            this.tbOpgBeskrivelse02.TabIndex = 1066;
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(800, 450);
            this.Controls.Add(this.tbOpgBeskrivelse02);
            this.Controls.Add(this.tbOpgBeskrivelse01);
            this.Name = "Form1";
            this.Text = "Form1";
            ((System.ComponentModel.ISupportInitialize)(this.tbOpgBeskrivelse01)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbOpgBeskrivelse02)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
