/*
 * Gives the user two CSV exports of finance data, and each export is wired to two buttons: a
 * styled visible button and a small hidden one that share one Click handler. Each handler asks for
 * a target path with a SaveFileDialog and builds a ReportDetail from a fixed report key. It then
 * passes that detail's values to report_classes.ReportToCSVFile, which writes the file, and names
 * the path in a message box on success. Any exception is logged through Log_files.Error_log_email
 * with a tag that tells an export failure apart from a dialog or setup failure. The two handlers
 * differ only in their key, their report name string and their log text, so a change to one
 * usually belongs in the other too.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Landaro.Utilities;

namespace Landaro.Reports
{
	/// <summary>
	/// Summary description for Datamanipulation.
	/// </summary>
	public class Datamanipulation : System.Windows.Forms.Form
    {
        /// <summary>
        /// The manager is created with the components container, so Dispose releases it, and the
        /// four dock areas below point back to it.
        /// </summary>
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsManager ultraToolbarsManager1;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _Udligninger_Toolbars_Dock_Area_Left;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _Udligninger_Toolbars_Dock_Area_Right;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _Udligninger_Toolbars_Dock_Area_Bottom;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _Udligninger_Toolbars_Dock_Area_Top;
        private Infragistics.Win.Misc.UltraPanel pnTop;
        private Infragistics.Win.Misc.UltraGroupBox ultraGroupBox1;
        /// <summary>
        /// Hidden (Visible is false) and wired to the same handler as buExportFinPost.
        /// </summary>
        private Infragistics.Win.Misc.UltraButton buFinansPoster;
        /// <summary>
        /// Hidden and wired to the same handler as buExportFinkart.
        /// </summary>
        private Infragistics.Win.Misc.UltraButton buFinansKartotek;
        /// <summary>
        /// Public, unlike the other controls; it holds only the static heading text set in
        /// InitializeComponent.
        /// </summary>
        public System.Windows.Forms.Label lNavnDocumentFrom;
        private Infragistics.Win.Misc.UltraButton buExportFinPost;
        private Infragistics.Win.Misc.UltraButton buExportFinkart;
        
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

        /// <summary>
        /// Every control and every Click hookup exists only after InitializeComponent returns.
        /// </summary>
        public Datamanipulation()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		/// <summary>
		/// Exports the posted ledger entries to a CSV file the user names. Both the visible "Finans
		/// Poster" button and the hidden "Poster" button call this handler.
		/// </summary>
		private void buFinansPoster_Click(object sender, System.EventArgs e)
        {
            string str = "";
            SaveFileDialog myStream = new SaveFileDialog();
            try
            {
                myStream.Filter = "CSV files (*.csv)|*.csv";
                myStream.RestoreDirectory = true;
                myStream.Title = "Angiv filnavn";

                // On Cancel the handler ends here with nothing written, shown or logged.
                if (myStream.ShowDialog() == DialogResult.OK)
                {
                    // The wait cursor is set back to default only on the success path.
                    Cursor.Current = Cursors.WaitCursor;
                    // Only the last path in FileNames is kept in str, and that path is where the
                    // CSV is written.
                    foreach (string name in myStream.FileNames)
                    {
                        str = name;
                    }
                    Landaro.DAL.DBReports dbRep = new Landaro.DAL.DBReports();
                    DataTable db_getLayout = new DataTable();

                    // ReportToCSVFile gets its own literal "dk" as well, so changing the language
                    // means editing both places.
                    string Language = "dk"; 
                    // The ReportDetail built from the "FinansPosterExp" key supplies the report
                    // name, document type and file-in-use values passed to the export below.
                    ReportDetail par = new ReportDetail((int?)null, "FinansPosterExp", (int?)0, (int?)null, (int?)0, Language);
                    db_getLayout = dbRep.GetSystemFileReportToPrint(par.DocumentType, par.ReportType, par.ReportGroup);

                    // The exporter takes the same ReportDetail, so its settings and the arguments
                    // passed below come from one source.
                    report_classes rp = new report_classes(par, false, false);
                    // This inner try keeps export failures apart from dialog and setup failures.
                    // The confirmation box appears only if ReportToCSVFile returns without
                    // throwing.
                    try
                    {
                        // "FinansPoster" here is a different string from the "FinansPosterExp" key
                        // used to build par. Keep each one where it is when renaming.
                        rp.ReportToCSVFile(par.ReportName, "FinansPoster", par.DocumentType, 0, 1, par.FileInUse, "dk", "csv", str, par.OtherLayoutToPDF);
                        // The cursor is reset before the modal box, so the box does not appear
                        // under a wait cursor.
                        Cursor.Current = Cursors.Default;
                        // The message holds the full chosen path.
                        MessageBox.Show("Filen " + str + " er oprettet", "www.landaro.example", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    catch (Exception ex)
                    {
                        // The timestamp has slashes, spaces and colons replaced or removed, so the
                        // logged value holds no path or time separators.
                        Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "Datamanipulation.cs buFinansPoster_Click (#ReportToCSVFile)", ex, "");
                    }
                }
            }
            catch (Exception ex)
            {
                // Only failures before or around the export call reach this handler, because the
                // inner catch has already taken export errors.
                Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "Datamanipulation.cs buFinansPoster_Click (#CSVfiles)", ex, "");
            }
        }

        /// <summary>
        /// Exports the chart of accounts to a CSV file the user names. Both the visible "Finans
        /// Kontoplan" button and the hidden "Kartotek" button call this handler.
        /// </summary>
        private void buFinansKartotek_Click(object sender, System.EventArgs e)
        {
            string str = "";
            SaveFileDialog myStream = new SaveFileDialog();
            try
            {
                myStream.Filter = "CSV files (*.csv)|*.csv";
                myStream.RestoreDirectory = true;
                myStream.Title = "Angiv filnavn";

                // A cancelled dialog skips the export and the confirmation entirely.
                if (myStream.ShowDialog() == DialogResult.OK)
                {
                    Cursor.Current = Cursors.WaitCursor;
                    // As in the entries export, only the last entry in FileNames becomes the
                    // target path.
                    foreach (string name in myStream.FileNames)
                    {
                        str = name;
                    }
                    Landaro.DAL.DBReports dbRep = new Landaro.DAL.DBReports();
                    DataTable db_getLayout = new DataTable();

                    // Used for the ReportDetail only, while ReportToCSVFile again receives a
                    // separate "dk" literal.
                    string Language = "dk";
                    // The "FinansKartotekExp" key selects the report whose settings are passed on
                    // to ReportToCSVFile.
                    ReportDetail par = new ReportDetail((int?)null, "FinansKartotekExp", (int?)0, (int?)null, (int?)0, Language);
                    db_getLayout = dbRep.GetSystemFileReportToPrint(par.DocumentType, par.ReportType, par.ReportGroup);

                    // The exporter is built from the same par whose fields feed the call below.
                    report_classes rp = new report_classes(par, false, false);
                    try
                    {
                        // "Finanskartotek" is spelled differently from the key in par. Keep both
                        // spellings as they are.
                        rp.ReportToCSVFile(par.ReportName, "Finanskartotek", par.DocumentType, 0, 1, par.FileInUse, "dk", "csv", str, par.OtherLayoutToPDF);
                        // The default cursor is restored only when the export returns normally.
                        Cursor.Current = Cursors.Default;
                        MessageBox.Show("Filen " + str + " er oprettet", "www.landaro.example", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    catch (Exception ex)
                    {
                        // Export errors are logged under the "#ReportToCSVFile" tag, and no
                        // confirmation is shown for them.
                        Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "Datamanipulation.cs buFinansKartotek_Click (#ReportToCSVFile)", ex, "");
                    }
                }
            }
            catch (Exception ex)
            {
                // The "#CSVfiles" tag marks failures raised outside the export call, such as
                // failures in the dialog or report setup.
                Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "Datamanipulation.cs buFinansKartotek_Click (#CSVfiles)", ex, "");
            }
        }

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Owned components are disposed only on an explicit Dispose, not from the finalizer
			// path.
			if( disposing )
			{
				// components stays null until InitializeComponent assigns it, so this guard covers
				// a form whose setup never got that far.
				if(components != null)
				{
					// This releases the toolbars manager and any other component registered with
					// the container.
					components.Dispose();
				}
			}
			// The base call runs on both the explicit and the finalizer path and releases the
			// form's own controls.
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Datamanipulation));
            this.ultraToolbarsManager1 = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(this.components);
            this._Udligninger_Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._Udligninger_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._Udligninger_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._Udligninger_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this.pnTop = new Infragistics.Win.Misc.UltraPanel();
            this.ultraGroupBox1 = new Infragistics.Win.Misc.UltraGroupBox();
            this.lNavnDocumentFrom = new System.Windows.Forms.Label();
            this.buFinansKartotek = new Infragistics.Win.Misc.UltraButton();
            this.buFinansPoster = new Infragistics.Win.Misc.UltraButton();
            this.buExportFinkart = new Infragistics.Win.Misc.UltraButton();
            this.buExportFinPost = new Infragistics.Win.Misc.UltraButton();
            ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager1)).BeginInit();
            this.pnTop.ClientArea.SuspendLayout();
            this.pnTop.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).BeginInit();
            this.ultraGroupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // ultraToolbarsManager1
            // 
            this.ultraToolbarsManager1.DesignerFlags = 1;
            this.ultraToolbarsManager1.DockWithinContainer = this;
            this.ultraToolbarsManager1.DockWithinContainerBaseType = typeof(System.Windows.Forms.Form);
            this.ultraToolbarsManager1.MdiMergeable = false;
            this.ultraToolbarsManager1.Office2007UICompatibility = false;
            this.ultraToolbarsManager1.Ribbon.Visible = true;
            // 
            // _Udligninger_Toolbars_Dock_Area_Top
            // 
            this._Udligninger_Toolbars_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._Udligninger_Toolbars_Dock_Area_Top.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._Udligninger_Toolbars_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
            this._Udligninger_Toolbars_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
            this._Udligninger_Toolbars_Dock_Area_Top.Location = new System.Drawing.Point(0, 0);
            this._Udligninger_Toolbars_Dock_Area_Top.Name = "_Udligninger_Toolbars_Dock_Area_Top";
            this._Udligninger_Toolbars_Dock_Area_Top.Size = new System.Drawing.Size(367, 55);
            this._Udligninger_Toolbars_Dock_Area_Top.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // _Udligninger_Toolbars_Dock_Area_Bottom
            // 
            this._Udligninger_Toolbars_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._Udligninger_Toolbars_Dock_Area_Bottom.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._Udligninger_Toolbars_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
            this._Udligninger_Toolbars_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
            this._Udligninger_Toolbars_Dock_Area_Bottom.InitialResizeAreaExtent = 8;
            this._Udligninger_Toolbars_Dock_Area_Bottom.Location = new System.Drawing.Point(0, 236);
            this._Udligninger_Toolbars_Dock_Area_Bottom.Name = "_Udligninger_Toolbars_Dock_Area_Bottom";
            this._Udligninger_Toolbars_Dock_Area_Bottom.Size = new System.Drawing.Size(367, 8);
            this._Udligninger_Toolbars_Dock_Area_Bottom.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // _Udligninger_Toolbars_Dock_Area_Left
            // 
            this._Udligninger_Toolbars_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._Udligninger_Toolbars_Dock_Area_Left.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._Udligninger_Toolbars_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
            this._Udligninger_Toolbars_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
            this._Udligninger_Toolbars_Dock_Area_Left.InitialResizeAreaExtent = 8;
            this._Udligninger_Toolbars_Dock_Area_Left.Location = new System.Drawing.Point(0, 55);
            this._Udligninger_Toolbars_Dock_Area_Left.Name = "_Udligninger_Toolbars_Dock_Area_Left";
            this._Udligninger_Toolbars_Dock_Area_Left.Size = new System.Drawing.Size(8, 181);
            this._Udligninger_Toolbars_Dock_Area_Left.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // _Udligninger_Toolbars_Dock_Area_Right
            // 
            this._Udligninger_Toolbars_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._Udligninger_Toolbars_Dock_Area_Right.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._Udligninger_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
            this._Udligninger_Toolbars_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
            this._Udligninger_Toolbars_Dock_Area_Right.InitialResizeAreaExtent = 8;
            this._Udligninger_Toolbars_Dock_Area_Right.Location = new System.Drawing.Point(359, 55);
            this._Udligninger_Toolbars_Dock_Area_Right.Name = "_Udligninger_Toolbars_Dock_Area_Right";
            this._Udligninger_Toolbars_Dock_Area_Right.Size = new System.Drawing.Size(8, 181);
            this._Udligninger_Toolbars_Dock_Area_Right.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // pnTop
            // 
            // 
            // pnTop.ClientArea
            // 
            this.pnTop.ClientArea.Controls.Add(this.ultraGroupBox1);
            this.pnTop.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnTop.Location = new System.Drawing.Point(8, 55);
            this.pnTop.Name = "pnTop";
            this.pnTop.Size = new System.Drawing.Size(351, 181);
            this.pnTop.TabIndex = 8;
            // 
            // ultraGroupBox1
            // 
            this.ultraGroupBox1.Controls.Add(this.buExportFinPost);
            this.ultraGroupBox1.Controls.Add(this.buExportFinkart);
            this.ultraGroupBox1.Controls.Add(this.lNavnDocumentFrom);
            this.ultraGroupBox1.Controls.Add(this.buFinansKartotek);
            this.ultraGroupBox1.Controls.Add(this.buFinansPoster);
            this.ultraGroupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            appearance1.FontData.SizeInPoints = 10F;
            appearance1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(132)))), ((int)(((byte)(200)))));
            this.ultraGroupBox1.HeaderAppearance = appearance1;
            this.ultraGroupBox1.Location = new System.Drawing.Point(0, 0);
            this.ultraGroupBox1.Name = "ultraGroupBox1";
            this.ultraGroupBox1.Size = new System.Drawing.Size(351, 181);
            this.ultraGroupBox1.TabIndex = 564;
            this.ultraGroupBox1.Text = "Datamanipulation";
            // 
            // lNavnDocumentFrom
            // 
            this.lNavnDocumentFrom.AutoSize = true;
            this.lNavnDocumentFrom.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lNavnDocumentFrom.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(132)))), ((int)(((byte)(200)))));
            this.lNavnDocumentFrom.Location = new System.Drawing.Point(67, 35);
            this.lNavnDocumentFrom.Name = "lNavnDocumentFrom";
            this.lNavnDocumentFrom.Size = new System.Drawing.Size(224, 17);
            this.lNavnDocumentFrom.TabIndex = 629;
            this.lNavnDocumentFrom.Text = "Finans eksport til revisor (csv filer)";
            // 
            // buFinansKartotek
            // 
            this.buFinansKartotek.Location = new System.Drawing.Point(256, 81);
            this.buFinansKartotek.Name = "buFinansKartotek";
            this.buFinansKartotek.Size = new System.Drawing.Size(25, 23);
            this.buFinansKartotek.TabIndex = 2;
            this.buFinansKartotek.Text = "Kartotek";
            this.buFinansKartotek.Visible = false;
            this.buFinansKartotek.Click += new System.EventHandler(this.buFinansKartotek_Click);
            // 
            // buFinansPoster
            // 
            this.buFinansPoster.Location = new System.Drawing.Point(256, 110);
            this.buFinansPoster.Name = "buFinansPoster";
            this.buFinansPoster.Size = new System.Drawing.Size(25, 23);
            this.buFinansPoster.TabIndex = 1;
            this.buFinansPoster.Text = "Poster";
            this.buFinansPoster.Visible = false;
            this.buFinansPoster.Click += new System.EventHandler(this.buFinansPoster_Click);
            // 
            // buExportFinkart
            // 
            appearance2.StyleLibraryName = "LandaroStyle";
            appearance2.StyleResourceName = "btn_blue_120_40";
            this.buExportFinkart.Appearance = appearance2;
            this.buExportFinkart.Location = new System.Drawing.Point(110, 64);
            this.buExportFinkart.Name = "buExportFinkart";
            this.buExportFinkart.Padding = new System.Drawing.Size(3, 0);
            this.buExportFinkart.ShowOutline = false;
            this.buExportFinkart.Size = new System.Drawing.Size(120, 40);
            this.buExportFinkart.TabIndex = 630;
            this.buExportFinkart.Text = "Finans Kontoplan";
            this.buExportFinkart.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.buExportFinkart.Click += new System.EventHandler(this.buFinansKartotek_Click);
            // 
            // buExportFinPost
            // 
            appearance3.StyleLibraryName = "LandaroStyle";
            appearance3.StyleResourceName = "btn_blue_120_40";
            this.buExportFinPost.Appearance = appearance3;
            this.buExportFinPost.Location = new System.Drawing.Point(110, 119);
            this.buExportFinPost.Name = "buExportFinPost";
            this.buExportFinPost.Padding = new System.Drawing.Size(3, 0);
            this.buExportFinPost.ShowOutline = false;
            this.buExportFinPost.Size = new System.Drawing.Size(120, 40);
            this.buExportFinPost.TabIndex = 631;
            this.buExportFinPost.Text = "Finans Poster";
            this.buExportFinPost.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.buExportFinPost.Click += new System.EventHandler(this.buFinansPoster_Click);
            // 
            // Datamanipulation
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(367, 244);
            this.Controls.Add(this.pnTop);
            this.Controls.Add(this._Udligninger_Toolbars_Dock_Area_Left);
            this.Controls.Add(this._Udligninger_Toolbars_Dock_Area_Right);
            this.Controls.Add(this._Udligninger_Toolbars_Dock_Area_Bottom);
            this.Controls.Add(this._Udligninger_Toolbars_Dock_Area_Top);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "Datamanipulation";
            this.Text = "Datamanipulation";
            ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager1)).EndInit();
            this.pnTop.ClientArea.ResumeLayout(false);
            this.pnTop.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).EndInit();
            this.ultraGroupBox1.ResumeLayout(false);
            this.ultraGroupBox1.PerformLayout();
            this.ResumeLayout(false);

		}
		#endregion
    }
}
