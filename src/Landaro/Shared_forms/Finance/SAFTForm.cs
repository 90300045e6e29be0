/*
 * Shows a form with a company-name text box and a button labelled SAF-T; clicking the button
 * builds the export through SAFT.ExportToSAFT and writes it to a fixed file name.
 */
using Landaro.Functions;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace Landaro.Shared_forms.Finance
{
    public class SAFTForm : System.Windows.Forms.Form
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private UltraTextEditor companyNameTextBox;
        private UltraButton generateButton;

        public SAFTForm()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
        }

        private void generateButton_Click(object sender, EventArgs e)
        {
            var saft = Landaro.Functions.SAFT.ExportToSAFT();
            // The file name is relative, so the file lands in the process's current working
            // directory.
            saft.Save("_SAFT_test.xml");
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The components field starts as null and nothing in this form assigns it, so the
            // check avoids a null dereference.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.companyNameTextBox = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.generateButton = new Infragistics.Win.Misc.UltraButton();
            ((System.ComponentModel.ISupportInitialize)(this.companyNameTextBox)).BeginInit();
            this.SuspendLayout();
            // 
            // companyNameTextBox
            // 
            this.companyNameTextBox.Location = new System.Drawing.Point(12, 21);
            this.companyNameTextBox.Name = "companyNameTextBox";
            this.companyNameTextBox.Size = new System.Drawing.Size(406, 21);
            this.companyNameTextBox.TabIndex = 0;
            // 
            // generateButton
            // 
            this.generateButton.Location = new System.Drawing.Point(343, 48);
            this.generateButton.Name = "generateButton";
            this.generateButton.Size = new System.Drawing.Size(75, 23);
            this.generateButton.TabIndex = 1;
            this.generateButton.Text = "SAF-T";
            this.generateButton.Click += new System.EventHandler(this.generateButton_Click);
            // 
            // SAFT
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(800, 450);
            this.Controls.Add(this.generateButton);
            this.Controls.Add(this.companyNameTextBox);
            this.Name = "SAFT";
            this.Text = "SAFT";
            ((System.ComponentModel.ISupportInitialize)(this.companyNameTextBox)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
