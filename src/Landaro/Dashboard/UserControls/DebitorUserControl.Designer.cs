namespace Landaro.Dashboard.UserControls
{
    partial class DebitorUserControl
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            this.ultraLiveTileView1 = new Infragistics.Win.UltraWinLiveTileView.UltraLiveTileView();
            this.ultraPanelLineChart = new Infragistics.Win.Misc.UltraPanel();
            ((System.ComponentModel.ISupportInitialize)(this.ultraLiveTileView1)).BeginInit();
            this.ultraPanelLineChart.SuspendLayout();
            this.SuspendLayout();
            // 
            // ultraLiveTileView1
            // 
            appearance1.BackColor = System.Drawing.Color.Transparent;
            this.ultraLiveTileView1.Appearance = appearance1;
            this.ultraLiveTileView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ultraLiveTileView1.Location = new System.Drawing.Point(0, 0);
            this.ultraLiveTileView1.Name = "ultraLiveTileView1";
            this.ultraLiveTileView1.ResolutionScale = Infragistics.Win.UltraWinLiveTileView.ResolutionScale.Default;
            this.ultraLiveTileView1.Size = new System.Drawing.Size(640, 351);
            this.ultraLiveTileView1.TabIndex = 0;
            this.ultraLiveTileView1.Text = "ultraLiveTileView1";
            this.ultraLiveTileView1.UseAppStyling = false;
            // 
            // ultraPanelLineChart
            // 
            this.ultraPanelLineChart.Location = new System.Drawing.Point(425, 237);
            this.ultraPanelLineChart.Name = "ultraPanelLineChart";
            this.ultraPanelLineChart.Size = new System.Drawing.Size(200, 100);
            this.ultraPanelLineChart.TabIndex = 1;
            this.ultraPanelLineChart.Visible = false;
            // 
            // DebitorUserControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.ultraPanelLineChart);
            this.Controls.Add(this.ultraLiveTileView1);
            this.Name = "DebitorUserControl";
            this.Size = new System.Drawing.Size(640, 351);
            this.Load += new System.EventHandler(this.finansUserControl_Load);
            ((System.ComponentModel.ISupportInitialize)(this.ultraLiveTileView1)).EndInit();
            this.ultraPanelLineChart.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

       
       
        public Infragistics.Win.UltraWinLiveTileView.TileGroup tileGroupFinans;
        public Infragistics.Win.UltraWinLiveTileView.UltraLiveTileView ultraLiveTileView1;
        private Infragistics.Win.Misc.UltraPanel ultraPanelLineChart;
   
        
        public System.Data.DataTable _dtFinans = new System.Data.DataTable();
        
   
   
        
    }
}
