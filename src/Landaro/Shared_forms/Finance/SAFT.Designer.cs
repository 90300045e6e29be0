namespace Landaro.Shared_forms.Finance
{
    partial class SAFT
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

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

        private Infragistics.Win.UltraWinEditors.UltraTextEditor companyNameTextBox;
        private Infragistics.Win.Misc.UltraButton generateButton;
    }
}
