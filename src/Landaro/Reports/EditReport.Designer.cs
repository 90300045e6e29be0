using System;
using System.Data;
using System.Windows.Forms;
using Landaro.DAL;
using Landaro.Utilities;

namespace Landaro.Reports
{
    partial class EditReport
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
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EditReport));
            FastReport.Design.DesignerSettings designerSettings1 = new FastReport.Design.DesignerSettings();
            FastReport.Design.DesignerRestrictions designerRestrictions1 = new FastReport.Design.DesignerRestrictions();
            FastReport.Export.Email.EmailSettings emailSettings1 = new FastReport.Export.Email.EmailSettings();
            FastReport.PreviewSettings previewSettings1 = new FastReport.PreviewSettings();
            FastReport.ReportSettings reportSettings1 = new FastReport.ReportSettings();
            this.designerControl1 = new FastReport.Design.StandardDesigner.DesignerControl();
            this.ReportSYS = new FastReport.Report();
            this.ReportENV = new FastReport.EnvironmentSettings();
            this.ultraToolbarsManager1 = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(this.components);
            this._EditerSalgsBilag_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._EditerSalgsBilag_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._EditerSalgsBilag_Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._EditerSalgsBilag_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            ((System.ComponentModel.ISupportInitialize)(this.designerControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ReportSYS)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager1)).BeginInit();
            this.SuspendLayout();
            // 
            // designerControl1
            // 
            this.designerControl1.AskSave = true;
            this.designerControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.designerControl1.LayoutState = resources.GetString("designerControl1.LayoutState");
            this.designerControl1.Location = new System.Drawing.Point(8, 55);
            this.designerControl1.Name = "designerControl1";
            this.designerControl1.ShowMainMenu = false;
            this.designerControl1.Size = new System.Drawing.Size(992, 666);
            this.designerControl1.TabIndex = 0;
            this.designerControl1.UIStyle = FastReport.Utils.UIStyle.Office2007Black;
            // 
            // ReportSYS
            // 
            this.ReportSYS.ReportResourceString = resources.GetString("ReportSYS.ReportResourceString");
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
            this.ReportENV.UIStyle = FastReport.Utils.UIStyle.Office2007Black;
            this.ReportENV.DatabaseLogin += new FastReport.DatabaseLoginEventHandler(this.ReportENV_DatabaseLogin);
            this.ReportENV.CustomOpenReport += new FastReport.Design.OpenSaveReportEventHandler(this.ReportENV_CustomOpenReport);
            this.ReportENV.CustomSaveReport += new FastReport.Design.OpenSaveReportEventHandler(this.ReportENV_CustomSaveReport);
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
            // _EditerSalgsBilag_Toolbars_Dock_Area_Left
            // 
            this._EditerSalgsBilag_Toolbars_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._EditerSalgsBilag_Toolbars_Dock_Area_Left.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._EditerSalgsBilag_Toolbars_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
            this._EditerSalgsBilag_Toolbars_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
            this._EditerSalgsBilag_Toolbars_Dock_Area_Left.InitialResizeAreaExtent = 8;
            this._EditerSalgsBilag_Toolbars_Dock_Area_Left.Location = new System.Drawing.Point(0, 55);
            this._EditerSalgsBilag_Toolbars_Dock_Area_Left.Name = "_EditerSalgsBilag_Toolbars_Dock_Area_Left";
            this._EditerSalgsBilag_Toolbars_Dock_Area_Left.Size = new System.Drawing.Size(8, 666);
            this._EditerSalgsBilag_Toolbars_Dock_Area_Left.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // _EditerSalgsBilag_Toolbars_Dock_Area_Right
            // 
            this._EditerSalgsBilag_Toolbars_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._EditerSalgsBilag_Toolbars_Dock_Area_Right.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._EditerSalgsBilag_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
            this._EditerSalgsBilag_Toolbars_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
            this._EditerSalgsBilag_Toolbars_Dock_Area_Right.InitialResizeAreaExtent = 8;
            this._EditerSalgsBilag_Toolbars_Dock_Area_Right.Location = new System.Drawing.Point(1000, 55);
            this._EditerSalgsBilag_Toolbars_Dock_Area_Right.Name = "_EditerSalgsBilag_Toolbars_Dock_Area_Right";
            this._EditerSalgsBilag_Toolbars_Dock_Area_Right.Size = new System.Drawing.Size(8, 666);
            this._EditerSalgsBilag_Toolbars_Dock_Area_Right.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // _EditerSalgsBilag_Toolbars_Dock_Area_Top
            // 
            this._EditerSalgsBilag_Toolbars_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._EditerSalgsBilag_Toolbars_Dock_Area_Top.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._EditerSalgsBilag_Toolbars_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
            this._EditerSalgsBilag_Toolbars_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
            this._EditerSalgsBilag_Toolbars_Dock_Area_Top.Location = new System.Drawing.Point(0, 0);
            this._EditerSalgsBilag_Toolbars_Dock_Area_Top.Name = "_EditerSalgsBilag_Toolbars_Dock_Area_Top";
            this._EditerSalgsBilag_Toolbars_Dock_Area_Top.Size = new System.Drawing.Size(1008, 55);
            this._EditerSalgsBilag_Toolbars_Dock_Area_Top.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // _EditerSalgsBilag_Toolbars_Dock_Area_Bottom
            // 
            this._EditerSalgsBilag_Toolbars_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._EditerSalgsBilag_Toolbars_Dock_Area_Bottom.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._EditerSalgsBilag_Toolbars_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
            this._EditerSalgsBilag_Toolbars_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
            this._EditerSalgsBilag_Toolbars_Dock_Area_Bottom.InitialResizeAreaExtent = 8;
            this._EditerSalgsBilag_Toolbars_Dock_Area_Bottom.Location = new System.Drawing.Point(0, 721);
            this._EditerSalgsBilag_Toolbars_Dock_Area_Bottom.Name = "_EditerSalgsBilag_Toolbars_Dock_Area_Bottom";
            this._EditerSalgsBilag_Toolbars_Dock_Area_Bottom.Size = new System.Drawing.Size(1008, 8);
            this._EditerSalgsBilag_Toolbars_Dock_Area_Bottom.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // EditReport
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1008, 729);
            this.Controls.Add(this.designerControl1);
            this.Controls.Add(this._EditerSalgsBilag_Toolbars_Dock_Area_Left);
            this.Controls.Add(this._EditerSalgsBilag_Toolbars_Dock_Area_Right);
            this.Controls.Add(this._EditerSalgsBilag_Toolbars_Dock_Area_Bottom);
            this.Controls.Add(this._EditerSalgsBilag_Toolbars_Dock_Area_Top);
            this.Name = "EditReport";
            this.Text = "EditerRapporter";
            this.Load += new System.EventHandler(this.EditerRapport_Load);
            ((System.ComponentModel.ISupportInitialize)(this.designerControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ReportSYS)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private FastReport.Design.StandardDesigner.DesignerControl designerControl1;
        private FastReport.Report ReportSYS;
        private FastReport.EnvironmentSettings ReportENV;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsManager ultraToolbarsManager1;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _EditerSalgsBilag_Toolbars_Dock_Area_Left;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _EditerSalgsBilag_Toolbars_Dock_Area_Right;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _EditerSalgsBilag_Toolbars_Dock_Area_Bottom;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _EditerSalgsBilag_Toolbars_Dock_Area_Top;

        public class OLD_ReportDetail
        {
            public static string GetReportPath(string ReportName, int ReportType, int FileInUse, string ShortLang, bool _otherLayoutPDF, bool _usePDF)
            {
                string reportpath = "";
                string filename = "";

                string reporttype = Enum.GetName(typeof(ReportTypes), ReportType);
                if (_usePDF)
                {
                    switch (FileInUse)
                    {
                        case 0:
                            reportpath = "\\Reports\\frx\\_Org\\" + reporttype + "\\";
                            filename = ReportName + "_" + ShortLang;
                            break;
                        case 1:
                            if (_otherLayoutPDF)
                            {
                                reportpath = "\\Reports\\frx\\" + reporttype + "\\PDF\\";
                                filename = ReportName + "_" + ShortLang;
                            }
                            else if (!_otherLayoutPDF)
                            {
                                reportpath = "\\Reports\\frx\\" + reporttype + "\\";
                                filename = ReportName + "_" + ShortLang;
                            }
                            break;
                        case 2:
                            if (_otherLayoutPDF)
                            {
                                reportpath = "\\Reports\\frx\\" + reporttype + "\\PDF\\";
                            }
                            else if (!_otherLayoutPDF)
                            {
                                reportpath = "\\Reports\\frx\\" + reporttype + "\\";
                            }
                            filename = GlobalVar.ActiveId + "_" + ReportName + "_" + ShortLang;
                            break;
                    }
                }
                else if (!_usePDF)
                {
                    switch (FileInUse)
                    {
                        case 0:
                            reportpath = "\\Reports\\frx\\_Org\\" + reporttype + "\\";
                            filename = ReportName + "_" + ShortLang;
                            break;
                        case 1:
                            reportpath = "\\Reports\\frx\\" + reporttype + "\\";
                            filename = ReportName + "_" + ShortLang;
                            break;
                        case 2:
                            reportpath = "\\Reports\\frx\\" + reporttype + "\\";
                            filename = GlobalVar.ActiveId + "_" + ReportName + "_" + ShortLang;
                            break;
                    }
                }

                string startupPath = AppDomain.CurrentDomain.BaseDirectory;
                return startupPath + reportpath + filename + ".frx";
            }

            public static bool ReportExist(string ReportName, int ReportType, int FileInUse, string ShortLang, bool _OtherLayoutPDF, bool _usePDF)
            {
                string _in = "dk";
                bool ReportExist = true;

                string _written_file = "";

                string ordinal = Enum.GetName(typeof(ReportTypes), ReportType);

                _written_file = GetReportPath(ReportName, ReportType, FileInUse, ShortLang, _OtherLayoutPDF, _usePDF);

                if (!System.IO.File.Exists(_written_file))
                {
                    //Org
                    string OrgReportPath = "";
                    string ToReportPath = "";

                    string OrgReportFile = ReportName + "_" + ShortLang;
                    string OrgReportFileEng = ReportName + "_" + _in;

                    string startupPath = AppDomain.CurrentDomain.BaseDirectory;
                    OrgReportPath = startupPath + "\\Reports\\frx\\_Org\\" + ordinal + "\\";
                    if (_usePDF)
                    {
                        if (_OtherLayoutPDF)
                        {
                            ToReportPath = startupPath + "\\Reports\\frx\\" + ordinal + "\\PDF\\";
                        }
                        else
                        {
                            ToReportPath = startupPath + "\\Reports\\frx\\" + ordinal + "\\";
                        }
                    }
                    else { ToReportPath = startupPath + "\\Reports\\frx\\" + ordinal + "\\"; }


                    if (!System.IO.Directory.Exists(ToReportPath))
                        System.IO.Directory.CreateDirectory(ToReportPath);

                    bool ExistReporFileInOrg = System.IO.File.Exists(System.IO.Path.Combine(OrgReportPath, OrgReportFile + ".frx"));
                    if (ExistReporFileInOrg)
                        System.IO.File.Copy(System.IO.Path.Combine(OrgReportPath, OrgReportFile + ".frx"), System.IO.Path.Combine(ToReportPath, _written_file), true);
                    else if (!ExistReporFileInOrg && ShortLang != _in)
                    {
                        ExistReporFileInOrg = System.IO.File.Exists(System.IO.Path.Combine(OrgReportPath, OrgReportFileEng + ".frx"));
                        if (ExistReporFileInOrg)
                            System.IO.File.Copy(System.IO.Path.Combine(OrgReportPath, OrgReportFileEng + ".frx"), System.IO.Path.Combine(ToReportPath, _written_file), true);
                    }

                    if (!ExistReporFileInOrg)
                    {
                        DialogResult result = MessageBox.Show("Der findes ingen rapportfiler med navnet: " + ReportName + "\n\rØnsker du at oprette en ny rapportfil", "Title",
                                     MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk);
                        if (result == DialogResult.Yes)
                        {
                            System.IO.File.Copy(System.IO.Path.Combine(startupPath + "\\Reports\\frx\\_Org\\", "_Blank.frx"), System.IO.Path.Combine(ToReportPath, _written_file), true);
                            AddReportToDB(ReportName, ReportType);
                        }
                        else
                        {
                            ReportExist = false;
                        }
                    }
                }
                return ReportExist;
            }

            public static void ReplaceReportWithOrg(int ReportId)
            {
                string _in = "dk";
                ReportDetail aReportDetail = new ReportDetail(ReportId, null, null, null, null, _in);

                if (aReportDetail.FileInUse != 0)
                {
                    DialogResult result = MessageBox.Show("Ønsker du at overskrive " + aReportDetail.ReportName +
                                                          "\n\r med den orginale LANDARO version af " +
                                                          aReportDetail.ReportName + "?", "Title",
                                        MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk);
                    if (result == DialogResult.Yes)
                    {
                        string ordinal = Enum.GetName(typeof(ReportTypes), aReportDetail.ReportType);
                        string fullpath = GetReportPath(aReportDetail.ReportName, aReportDetail.ReportType, aReportDetail.FileInUse, _in, aReportDetail.OtherLayoutToPDF, false);

                        string startupPath = AppDomain.CurrentDomain.BaseDirectory;
                        string OrgReportPath = startupPath + "\\Reports\\frx\\_Org\\" + ordinal + "\\";
                        string ToReportPath = startupPath + "\\Reports\\frx\\" + ordinal + "\\";
                        string ToReportPathPdf = startupPath + "\\Reports\\frx\\" + ordinal + "\\PDF\\";
                        string OrgReportFile = aReportDetail.ReportName + "_" + _in;

                        if (!System.IO.Directory.Exists(ToReportPath))
                            System.IO.Directory.CreateDirectory(ToReportPath);

                        if (!System.IO.Directory.Exists(ToReportPathPdf))
                            System.IO.Directory.CreateDirectory(ToReportPathPdf);

                        if (System.IO.File.Exists(System.IO.Path.Combine(OrgReportPath, OrgReportFile + ".frx")))
                        {
                            System.IO.File.Copy(
                                System.IO.Path.Combine(OrgReportPath, OrgReportFile + ".frx"),
                                System.IO.Path.Combine(fullpath), true);
                            if (aReportDetail.OtherLayoutToPDF)
                            {
                                string fullpathPdf = GetReportPath(aReportDetail.ReportName, aReportDetail.ReportType, aReportDetail.FileInUse, _in, true, true);
                                System.IO.File.Copy(
                                    System.IO.Path.Combine(OrgReportPath, OrgReportFile + ".frx"),
                                    System.IO.Path.Combine(fullpathPdf), true);
                            }
                        }
                        else
                        {
                            MessageBox.Show("Der findes ikke nogen orginal Landaro rapport for " + aReportDetail.ReportName);
                        }
                    }
                }
                else
                    MessageBox.Show("Der er ikke muligt at erstatte en orginal Landaro rapport med en orginal Landaro rapport");
            }

            public static void AddReportToDB(string ReportName, int DocumentType)
            {
                DataTable dtReport;
                DBReports dbReport = new DBReports();
                dtReport = dbReport.GetReportByName(ReportName, DocumentType);
                if (dtReport.Rows.Count == 0)
                {
                    dbReport.CopyReport(ReportName, 1, DocumentType);
                }
            }

            public static string get_report_suffix(string filename)
            {
                string startingDelimeter = "_";
                string endingDelimeter = ".";

                int startingDelimeterLength = startingDelimeter.Length;
                int startIndex = filename.IndexOf(startingDelimeter) + startingDelimeterLength;
                int endIndex = filename.LastIndexOf(endingDelimeter);
                return filename.Substring(startIndex, endIndex - startIndex);
            }

            string _status = "";

            int _Report_id = 0;
            int _Company = 0;
            int _ReportType = 0;
            int _ReportGroup = 0;
            int _DocumentType = 0;
            string _ReportName = "";
            int _NumCopies = 0;
            bool _AllowEdit = true;
            int _FileInUse = 0;
            string _FilePath = "";
            string _RaportDefaultPrinter = "";
            bool _printer_dialog = false;
            bool _OtherLayoutToPDF = false;
            bool _UseWindowsDefault = false;

            public OLD_ReportDetail(int? Report_Id, string Report_Name, int? Report_DocumentType, int? Report_Type, int? Report_Group, string report_lang)
            {
                int dt = 0;
                if ((Report_Name != null))
                    Int32.TryParse(Report_DocumentType.ToString(), out dt);

                if ((Report_Name != null))
                    AddReportToDB(Report_Name, dt);

                Landaro.Utilities.Database.clsConnectSqlServer connTran = new Landaro.Utilities.Database.clsConnectSqlServer();
                string sqlGetAllFromDB = "SELECT * FROM Rapporter WHERE Company = @Company ";
                if ((Report_Id != null))
                    sqlGetAllFromDB = sqlGetAllFromDB + "AND Report_Id = @Report_Id ";

                if ((Report_Name != null))
                    sqlGetAllFromDB = sqlGetAllFromDB + "AND ReportName = @ReportName ";

                if ((Report_DocumentType != null))
                    sqlGetAllFromDB = sqlGetAllFromDB + "AND DocumentType = @DocumentType ";

                if ((Report_Type != null))
                    sqlGetAllFromDB = sqlGetAllFromDB + "AND ReportType = @ReportType ";

                if ((Report_Group != null))
                    sqlGetAllFromDB = sqlGetAllFromDB + "AND ReportGroup = @ReportGroup ";

                _status = sqlGetAllFromDB;

                DataTable dtRapport = new DataTable("Rapport");
                System.Data.SqlClient.SqlCommand cmdGetAllFromDB = new System.Data.SqlClient.SqlCommand(sqlGetAllFromDB, connTran.sqlCon);
                cmdGetAllFromDB.Parameters.AddWithValue("@Company", GlobalVar.ActiveId);
                if ((Report_Id != null))
                    cmdGetAllFromDB.Parameters.AddWithValue("@Report_Id", Report_Id.Value);
                if ((Report_Name != null))
                    cmdGetAllFromDB.Parameters.AddWithValue("@ReportName", Report_Name);
                if ((Report_DocumentType != null))
                    cmdGetAllFromDB.Parameters.AddWithValue("@DocumentType", Report_DocumentType.Value);
                if ((Report_Type != null))
                    cmdGetAllFromDB.Parameters.AddWithValue("@ReportType", Report_Type.Value);
                if ((Report_Group != null))
                    cmdGetAllFromDB.Parameters.AddWithValue("@ReportGroup", Report_Group.Value);
                try
                {
                    //connect
                    connTran.connect();
                    cmdGetAllFromDB.Connection = connTran.sqlCon;
                    System.Data.SqlClient.SqlDataReader myReaderGetAllFromDB = cmdGetAllFromDB.ExecuteReader();
                    dtRapport.Load(myReaderGetAllFromDB);
                    if (dtRapport.Rows.Count != 0)
                    {
                        if ((dtRapport.Rows[0]["Report_id"] != System.DBNull.Value))
                            _Report_id = (int)dtRapport.Rows[0]["Report_id"];
                        if ((dtRapport.Rows[0]["Company"] != System.DBNull.Value))
                            _Company = (int)dtRapport.Rows[0]["Company"];
                        if ((dtRapport.Rows[0]["ReportType"] != System.DBNull.Value))
                            _ReportType = (int)dtRapport.Rows[0]["ReportType"];
                        if ((dtRapport.Rows[0]["ReportGroup"] != System.DBNull.Value))
                            _ReportGroup = (int)dtRapport.Rows[0]["ReportGroup"];
                        if ((dtRapport.Rows[0]["DocumentType"] != System.DBNull.Value))
                            _DocumentType = (int)dtRapport.Rows[0]["DocumentType"];
                        _ReportName = dtRapport.Rows[0]["ReportName"].ToString();
                        if ((dtRapport.Rows[0]["NumCopies"] != System.DBNull.Value))
                            _NumCopies = (int)dtRapport.Rows[0]["NumCopies"];
                        if ((dtRapport.Rows[0]["AllowEdit"] != System.DBNull.Value))
                            _AllowEdit = (bool)dtRapport.Rows[0]["AllowEdit"];
                        if ((dtRapport.Rows[0]["FileInUse"] != System.DBNull.Value))
                            _FileInUse = (int)dtRapport.Rows[0]["FileInUse"];
                        if ((dtRapport.Rows[0]["OtherLayoutToPDF"] != System.DBNull.Value))
                            _OtherLayoutToPDF = (bool)dtRapport.Rows[0]["OtherLayoutToPDF"];
                        if ((dtRapport.Rows[0]["UseWindowsDefault"] != System.DBNull.Value))
                            _UseWindowsDefault = (bool)dtRapport.Rows[0]["UseWindowsDefault"];
                        if (_UseWindowsDefault)
                        {
                            System.Drawing.Printing.PrinterSettings sDefault = new System.Drawing.Printing.PrinterSettings();
                            _RaportDefaultPrinter = sDefault.PrinterName;
                        }
                        else
                            _RaportDefaultPrinter = dtRapport.Rows[0]["RaportDefaultPrinter"].ToString();

                        if (String.IsNullOrEmpty(_RaportDefaultPrinter))
                            _printer_dialog = true;

                        _FilePath = GetReportPath(_ReportName, _ReportType, _FileInUse, report_lang, _OtherLayoutToPDF, false);
                    }
                }
                catch (Exception ex)
                {
                    LogFile aErrorLog = new LogFile(AppDomain.CurrentDomain.BaseDirectory);
                    aErrorLog.WriteToErrorFile("GetSystemFileReports: " + ex.Message);
                    aErrorLog.WriteToErrorFile(cmdGetAllFromDB.CommandText);
                    throw;
                }
                finally
                {
                    connTran.disConnect();
                    cmdGetAllFromDB.Dispose();
                }
            }

            public string status
            {
                get { return _status; }
                set { _status = value; }
            }
            public int Report_id
            {
                get { return _Report_id; }
                set { _Report_id = value; }
            }
            public int Company
            {
                get { return _Company; }
                set { _Company = value; }
            }
            public int ReportType
            {
                get { return _ReportType; }
                set { _ReportType = value; }
            }
            public int ReportGroup
            {
                get { return _ReportGroup; }
                set { _ReportGroup = value; }
            }
            public int DocumentType
            {
                get { return _DocumentType; }
                set { _DocumentType = value; }
            }
            public string ReportName
            {
                get { return _ReportName; }
                set { _ReportName = value; }
            }
            public int NumCopies
            {
                get { return _NumCopies; }
                set { _NumCopies = value; }
            }
            public bool AllowEdit
            {
                get { return _AllowEdit; }
                set { _AllowEdit = value; }
            }
            public int FileInUse
            {
                get { return _FileInUse; }
                set { _FileInUse = value; }
            }
            public string RaportDefaultPrinter
            {
                get { return _RaportDefaultPrinter; }
                set { _RaportDefaultPrinter = value; }
            }
            public bool printer_dialog
            {
                get { return _printer_dialog; }
                set { _printer_dialog = value; }
            }
            public string FilePath
            {
                get { return _FilePath; }
                set { _FilePath = value; }
            }
            public bool OtherLayoutToPDF
            {
                get { return _OtherLayoutToPDF; }
                set { _OtherLayoutToPDF = value; }
            }
        }
    }
}
