/*
 * Connects the FastReport designer hosted on this form to the application's report storage. When
 * the designer opens or saves a layout, the custom handlers use the RepId row in the database if
 * _useDB is set. Otherwise they use file dialogs that accept only the folder for _reporttype.
 * InitializeComponent creates ReportSYS, ReportENV and designerControl1 and attaches every
 * handler, so none of them runs before it. The start, finish and progress events keep Progress and
 * reportprintedok current for the rest of the class, and the login handler gives every layout
 * connection the application's connection string.
 */
using System;
using System.IO;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using Infragistics.Win.UltraWinEditors;
using Landaro.DAL; 
using Landaro.Utilities;

namespace Landaro.Reports
{
    public partial class ReportEditor : Form
    {
        /// <summary>
        /// Replaces the designer's own open step. With _useDB the layout comes from the database
        /// row for RepId. Otherwise the user picks a file, and only files in the folder for the
        /// current report type are accepted.
        /// </summary>
        private void ReportENV_CustomOpenReport(object sender, FastReport.Design.OpenSaveReportEventArgs e)
        {
            if (_useDB)
            {
                DBReports dbR = new DBReports();
                DataTable dtR = dbR.GetReportsById(RepId);
                // RepId must match a row, because an empty result throws here. Only the first row
                // is read.
                e.Report.LoadFromString((string)dtR.Rows[0]["Reportcontent"]);
            }
            else
            {
                OpenFileDialog dialog_load = new OpenFileDialog();
                // With AddExtension off, a name typed without an extension is not given .frx, so
                // DefaultExt does not change the chosen name.
                dialog_load.AddExtension = false;
                dialog_load.Multiselect = false;
                dialog_load.Title = "Indlæs rapport";
                dialog_load.DefaultExt = "frx";

                // BaseDirectory ends in a backslash, so trimming it avoids a doubled separator.
                // Example: a base of X\ becomes X, and type 2 then gives X\Reports\frx\User\.
                string startpath = AppDomain.CurrentDomain.BaseDirectory.TrimEnd('\\');

                // Only types 0, 1 and 2 set a folder. Any other value leaves InitialDirectory
                // empty.
                switch (_reporttype)
                {
                    case 0:
                        dialog_load.InitialDirectory = startpath + "\\Reports\\frx\\Balance\\"; break;
                    case 1:
                        dialog_load.InitialDirectory = startpath + "\\Reports\\frx\\System\\"; break;
                    case 2:
                        dialog_load.InitialDirectory = startpath + "\\Reports\\frx\\User\\"; break;
                }

                // Any result other than OK leaves e.Report as it was.
                DialogResult result = dialog_load.ShowDialog();
                if (result == DialogResult.OK)
                {
                    // The chosen file's folder plus a trailing backslash must equal
                    // InitialDirectory in an exact, case-sensitive string match. If it doesn't,
                    // nothing is loaded and the required folder is shown.
                    if (Path.GetDirectoryName(dialog_load.FileName) + "\\" == dialog_load.InitialDirectory)
                    {
                        // Loads the chosen file into the report that the designer passed in e,
                        // which replaces its current layout.
                        e.Report.Load(dialog_load.FileName);
                    }
                    else
                    {
                        MessageBox.Show("Mappen " + dialog_load.InitialDirectory + " skal benyttes til denne rapporttype");
                    }
                }
            }
        }

        /// <summary>
        /// This mirrors CustomOpenReport. With _useDB the whole layout is serialized and written to
        /// the RepId row. Otherwise it is saved only into the report type's folder.
        /// </summary>
        private void ReportENV_CustomSaveReport(object sender, FastReport.Design.OpenSaveReportEventArgs e)
        {
            if (_useDB)
            {
                string ReportCon = e.Report.SaveToString();
                DBReports dbR = new DBReports();
                dbR.UpdateReport(RepId, ReportCon);
            }
            else
            {
                SaveFileDialog dialog_save = new SaveFileDialog();
                dialog_save.AddExtension = false;
                dialog_save.Title = "Gem rapport";
                dialog_save.DefaultExt = "frx";

                string startpath = AppDomain.CurrentDomain.BaseDirectory.TrimEnd('\\');

                // As in the open handler, any other type leaves InitialDirectory empty. The folder
                // check below then never matches, because its left side always ends in a
                // backslash, so nothing can be saved.
                switch (_reporttype)
                {
                    case 0:
                        dialog_save.InitialDirectory = startpath + "\\Reports\\frx\\Balance\\"; break;
                    case 1:
                        dialog_save.InitialDirectory = startpath + "\\Reports\\frx\\System\\"; break;
                    case 2:
                        dialog_save.InitialDirectory = startpath + "\\Reports\\frx\\User\\"; break;
                }

                DialogResult result = dialog_save.ShowDialog();
                if (result == DialogResult.OK)
                {
                    // Saving follows the same folder rule as loading, so a file outside that
                    // folder is not written.
                    if (Path.GetDirectoryName(dialog_save.FileName) + "\\" == dialog_save.InitialDirectory)
                    {
                        e.Report.Save(dialog_save.FileName);
                    }
                    else
                    {
                        MessageBox.Show("Mappen " + dialog_save.InitialDirectory + " skal benyttes til denne rapporttype");
                    }
                }
            }
        }

        private void ReportENV_DatabaseLogin(object sender, FastReport.DatabaseLoginEventArgs e)
        {
            // Every data connection opened from a layout gets the application's connection string,
            // whatever the layout itself stores.
            e.ConnectionString = GlobalVar.ConnectionString;
        }

        private void ReportENV_CustomOpenDialog(object sender, FastReport.Design.OpenSaveDialogEventArgs e)
        {        
        }

        private void ReportENV_CustomSaveDialog(object sender, FastReport.Design.OpenSaveDialogEventArgs e)
        {
        }

        private void ReportSYS_FinishReport(object sender, EventArgs e)
        {
            // This is set when ReportSYS finishes a run. ReportSYS_StartReport resets only
            // Progress, so nothing in this file clears this flag again.
            reportprintedok = true;
        }

        private void ReportENV_Progress(object sender, FastReport.ProgressEventArgs e)
        {
            Progress = e.Progress;
        }

        /// <summary>
        /// Progress is reset when a run starts and then updated by ReportENV_Progress.
        /// reportprintedok is set when the run finishes.
        /// </summary>
        private void ReportSYS_StartReport(object sender, EventArgs e)
        {
            Progress = 0;
        }

        protected override void Dispose(bool disposing)
        {
            // components is disposed only on an explicit Dispose, when disposing is true, and
            // never on the finalizer path.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Creates ReportSYS, ReportENV and designerControl1 and configures them between
        /// BeginInit/SuspendLayout and EndInit/ResumeLayout, so the property changes take effect
        /// together. The report layout, the designer layout state and the icons are read from the
        /// form's resources. It attaches the start, finish, progress, login and custom open/save
        /// handlers defined above, so renaming or removing any of them requires the matching change
        /// here.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ReportEditor));
            FastReport.Design.DesignerSettings designerSettings1 = new FastReport.Design.DesignerSettings();
            FastReport.Design.DesignerRestrictions designerRestrictions1 = new FastReport.Design.DesignerRestrictions();
            FastReport.Export.Email.EmailSettings emailSettings1 = new FastReport.Export.Email.EmailSettings();
            FastReport.PreviewSettings previewSettings1 = new FastReport.PreviewSettings();
            FastReport.ReportSettings reportSettings1 = new FastReport.ReportSettings();
            this.ReportSYS = new FastReport.Report();
            this.ReportENV = new FastReport.EnvironmentSettings();
            this.designerControl1 = new FastReport.Design.StandardDesigner.DesignerControl();
            ((System.ComponentModel.ISupportInitialize)(this.ReportSYS)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.designerControl1)).BeginInit();
            this.SuspendLayout();
            // 
            // ReportSYS
            // 
            this.ReportSYS.ReportResourceString = resources.GetString("ReportSYS.ReportResourceString");
            this.ReportSYS.StartReport += new System.EventHandler(this.ReportSYS_StartReport);
            this.ReportSYS.FinishReport += new System.EventHandler(this.ReportSYS_FinishReport);
            // 
            // ReportENV
            // 
            designerSettings1.ApplicationConnection = null;
            designerSettings1.DefaultFont = new System.Drawing.Font("Arial", 10F);
            designerSettings1.Icon = ((System.Drawing.Icon)(resources.GetObject("designerSettings1.Icon")));
            designerSettings1.Restrictions = designerRestrictions1;
            designerSettings1.Text = "";
            this.ReportENV.DesignerSettings = designerSettings1;

            emailSettings1.Address = "";
            emailSettings1.Host = "";
            emailSettings1.MessageTemplate = "";
            emailSettings1.Name = "";
            emailSettings1.Password = "";
            emailSettings1.UserName = "";
            this.ReportENV.EmailSettings = emailSettings1;
            previewSettings1.Icon = ((System.Drawing.Icon)(resources.GetObject("previewSettings1.Icon")));
            previewSettings1.Text = "";
            this.ReportENV.PreviewSettings = previewSettings1;
            this.ReportENV.ReportSettings = reportSettings1;
            this.ReportENV.UIStyle = FastReport.Utils.UIStyle.Office2007Blue;
            this.ReportENV.Progress += new FastReport.ProgressEventHandler(this.ReportENV_Progress);
            this.ReportENV.DatabaseLogin += new FastReport.DatabaseLoginEventHandler(this.ReportENV_DatabaseLogin);
            this.ReportENV.CustomOpenDialog += new FastReport.Design.OpenSaveDialogEventHandler(this.ReportENV_CustomOpenDialog);
            this.ReportENV.CustomSaveDialog += new FastReport.Design.OpenSaveDialogEventHandler(this.ReportENV_CustomSaveDialog);
            this.ReportENV.CustomOpenReport += new FastReport.Design.OpenSaveReportEventHandler(this.ReportENV_CustomOpenReport);
            this.ReportENV.CustomSaveReport += new FastReport.Design.OpenSaveReportEventHandler(this.ReportENV_CustomSaveReport);
            // 
            // designerControl1
            // 
            this.designerControl1.AskSave = true;
            this.designerControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.designerControl1.LayoutState = resources.GetString("designerControl1.LayoutState");
            this.designerControl1.Location = new System.Drawing.Point(0, 0);
            this.designerControl1.Name = "designerControl1";
            this.designerControl1.Size = new System.Drawing.Size(1125, 593);
            this.designerControl1.TabIndex = 0;
            // 
            // ReportEditor
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1125, 593);
            this.Controls.Add(this.designerControl1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "ReportEditor";
            this.Text = "Udskriftsdesigner";
            this.Load += new System.EventHandler(this.ReportEditor_Load);
            ((System.ComponentModel.ISupportInitialize)(this.ReportSYS)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.designerControl1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
