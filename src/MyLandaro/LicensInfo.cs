/*
 * Shows the current licence in a window: holder, serial number, expiry check text, user and
 * account limits, and a grid of product modules, each marked licensed or not. The constructor sets
 * shared globals and, when DbConnectAll.xml is present, builds GlobalVar.ConnectionString. Load
 * opens a wait form, sets the group box caption and calls FillLicense(false), and Shown later
 * closes that wait form. FillLicense creates a fresh LicenseUtil, fills the text boxes through
 * LicenseUtils and binds the module table to the grid. Binding makes InitializeLayout add the H/U
 * and Licens columns and InitializeRow fill them, using TjekLicens and _hovedmodul. The ribbon's
 * "updatelicense" tool calls FillLicense(true), which updates the licence first and shows a
 * confirmation afterwards.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinToolbars;

using ToolLib;
using Landaro.Utilities;
using LicensLib;
using SplashScreen;

namespace MyLandaro
{
    /// <summary>
    /// Licence information window: shows holder, serial number, expiry check, user and account
    /// limits, and a grid of product modules marked licensed or not.
    /// </summary>
    public class LicensInfo : Form
    {
        #region VarRegion
        /// <summary>
        /// Wait form shared by Load, Shown and the remote branch of FillLicense. Each opening
        /// creates a new instance, and each closing disposes it, so a close must follow the
        /// matching creation.
        /// </summary>
        public CWaitFormSmall _runWaitForm;
        /// <summary>
        /// Replaced at the start of every FillLicense, so TjekLicens always reads the module
        /// strings of the most recent fill.
        /// </summary>
        private LicenseUtil Licens = new LicenseUtil();

        /// <summary>
        /// Name of the last main module row seen by InitializeRow. It is not reset when the grid is
        /// rebound, so it keeps the previous binding's last main module name until a new ModuleId 0
        /// row arrives.
        /// </summary>
        private string _hovedmodul = "";

        #endregion VarRegion

        #region Init

        /// <summary>
        /// Sets the app path and language prefix on the shared caches before CreateTab builds the
        /// ribbon tab for this form's Name.
        /// </summary>
        public LicensInfo()
        {
            InitializeComponent();

            MenuToolLib.GlobalCacheMenu.Instance._appPath = GlobalCacheAll.GlobalCache.Instance._appPath;

            GlobalCacheAll.GlobalCache.Instance.LanguagePriFix = "GB";

            MenuToolLib.MenuClass.CreateTab(this.Name, ultraToolbarsManager1);


            // Resets the shared open-connection counter each time this form is constructed.
            GlobalVar.Open_DBConnection_count = 0;

            // Connection setup only runs when DbConnectAll.xml is in the current directory.
            // Otherwise the GlobalVar connection settings are left as they were.
            if (File.Exists(Directory.GetCurrentDirectory() + @"\DbConnectAll.xml"))
            {

                GlobalVar.VariantSkilleTegn = ",";

                // AppName is the upper-cased assembly file name without its extension, for example
                // "Tool.exe" gives "TOOL". It is appended to the connection string below.
                GlobalVar.AppName = Path.GetFileNameWithoutExtension(ToolLib.MyAssemblyInfo.FileName.ToUpper());

                // The menu libraries and DatabaseAll are all pointed at the same named connection
                // "DBCON".
                MenuToolLib.GlobalCacheMenu._database = "DBCON";
                MenuFormToolLib.Menuglobals._database = "DBCON";
               

                ToolLib.DatabaseAll.DatabaseName = "DBCON";
                string connectionString = ToolLib.DatabaseAll.GetConnectionString("DBCON");


                // An unencrypted connection string is encrypted and saved back. After this it
                // reads as encrypted on later runs.
                if (!ToolLib.DatabaseAll.ConnectionIsEncryptet("DBCON"))
                {
                    string StringEncrypter = ToolLib.DatabaseAll.GetEncryptetConnectionString("DBCON");
                    ToolLib.DatabaseAll.SaveConnectionString("DBCON", StringEncrypter);
                }
                // It is read again after the possible save. Pooling is off and the app name is
                // appended so the database connection can be identified.
                GlobalVar.ConnectionString = ToolLib.DatabaseAll.GetConnectionString("DBCON");
                // With AppName "TOOL" the string ends in ";Application Name=TOOL;Pooling=false".
                GlobalVar.ConnectionString = GlobalVar.ConnectionString + ";Application Name=" + GlobalVar.AppName + ";Pooling=false";

                // Read as text so it can be checked before the conversion to bool.
                string DataRemote = ToolLib.DbConnectAll.GetAppSetting("DBRemote");
                // A DBRemote value that is not a bool reads as false.
                GlobalVar.DataRemote = ToolLib.ToolCase.StringIsBool(DataRemote) ? Convert.ToBoolean(DataRemote) : false;

            
            }
        }

        private void LicensInfo_Load(object sender, EventArgs e)
        {
            // Routes key presses to the form's KeyDown handler before they reach the focused
            // control.
            this.KeyPreview = true;

            Office2007ColorTable.ColorScheme = Infragistics.Win.Office2007ColorScheme.Custom; ;

             // The wait form stays open through FillLicense and is closed in LicensInfo_Shown.
             _runWaitForm = new SplashScreen.CWaitFormSmall();
            _runWaitForm.Show();
            _runWaitForm.Apptext(Application.ProductName, "Version: " + Application.ProductVersion + " ... " + ToolLib.MyAssemblyInfo.Copyright, 100);
            _runWaitForm.settext1("Indlæser.. [ Licens informationer ]..", 500);

            gbLicensStamData.Text = "Licens Stamdata Version " + ToolLib.MyAssemblyInfo.FileVersion.ToString() + " / POS "  +   GlobalVar._posVersionCertifikat;

            // False skips the remote update and leaves the wait form open for LicensInfo_Shown to
            // close.
            FillLicense(false);
        }

        private void LicensInfo_KeyDown(object sender, KeyEventArgs e)
        {
           
        }

        #endregion Init

        #region LicensFunktioner


       /// <summary>
       /// Runs when the module table is bound. It shows only the H/U, Modulnavn and Licens columns,
       /// in that order, and makes clicks select rows. The bound table must have a Name column, or
       /// the indexer below throws.
       /// </summary>
       private void gridModules_InitializeLayout(object sender, InitializeLayoutEventArgs e)
       {
           int colIndex = 0;

           // Row selectors and formatted text are the grid defaults; the two added columns
           // override the display style with PlainText.
           this.gridModules.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
           this.gridModules.DisplayLayout.Override.RowSelectorHeaderAppearance.ThemedElementAlpha = Infragistics.Win.Alpha.Transparent;
           this.gridModules.DisplayLayout.Override.CellDisplayStyle = CellDisplayStyle.FormattedText;



           // Only the first band is configured.
           Infragistics.Win.UltraWinGrid.UltraGridBand band = e.Layout.Bands[0];

           // Hides every bound column, so only the columns made visible below are shown.
           for (int f = 0; f <= band.Columns.Count - 1; f++)
           {
               band.Columns[f].Hidden = true;
           }

           // Visible positions start at 1 and go up one per shown column: H/U = 1, Modulnavn = 2,
           // Licens = 3.
           colIndex = colIndex + 1;
           // Unbound column; InitializeRow fills its text for each row.
           band.Columns.Add("TypeNameParent");
           band.Columns["TypeNameParent"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.Default;
           band.Columns["TypeNameParent"].CellDisplayStyle = CellDisplayStyle.PlainText;
           band.Columns["TypeNameParent"].DataType = typeof(string);
           band.Columns["TypeNameParent"].Hidden = false;
           band.Columns["TypeNameParent"].Header.VisiblePosition = colIndex;
           band.Columns["TypeNameParent"].Header.Caption = "H/U"; 
           band.Columns["TypeNameParent"].Width = 60;
           band.Columns["TypeNameParent"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
           band.Columns["TypeNameParent"].CellActivation = Activation.Disabled;
           band.Columns["TypeNameParent"].SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;

           colIndex = colIndex + 1;
           // Name is the only bound column made visible again after the loop hid them all.
           band.Columns["Name"].Header.Caption = "Modulnavn";
           band.Columns["Name"].Width = 250;
           band.Columns["Name"].Header.VisiblePosition = colIndex;
           band.Columns["Name"].Hidden = false;
           band.Columns["Name"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
           band.Columns["Name"].SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;

           colIndex = colIndex + 1;
           // Unbound bool column shown as a checkbox. InitializeRow sets its value from
           // TjekLicens, and it is disabled so it cannot be edited.
           band.Columns.Add("LicensTrue");
           band.Columns["LicensTrue"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.CheckBox;
           band.Columns["LicensTrue"].CellDisplayStyle = CellDisplayStyle.PlainText;
           band.Columns["LicensTrue"].DataType = typeof(bool);
           band.Columns["LicensTrue"].Hidden = false;
           band.Columns["LicensTrue"].Header.Caption = "Licens";
           band.Columns["LicensTrue"].Width = 55;
           band.Columns["LicensTrue"].Header.VisiblePosition = colIndex;
           band.Columns["LicensTrue"].CellAppearance.ImageHAlign = Infragistics.Win.HAlign.Center;
           band.Columns["LicensTrue"].CellActivation = Activation.Disabled;
           band.Columns["LicensTrue"].SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;


           // Only one row can be selected at a time.
           e.Layout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
           // Clicking any cell selects the whole row instead of editing, which overrides the
           // designer's EditAndSelectText.
           e.Layout.Override.CellClickAction = CellClickAction.RowSelect;
       }

       /// <summary>
       /// Runs once per bound row and fills the two added columns. Example: a row with Moduleset 2,
       /// ModuleId 0, Name "Finans" gets Licens from TjekLicens(2, 0), H/U text "Hovedmodul" and
       /// silver colours. A following row with Moduleset 2, ModuleId 3 gets "=&gt; Finans" and
       /// Licens from the fourth character of set 2's string.
       /// </summary>
       private void gridModules_InitializeRow(object sender, InitializeRowEventArgs e)
       {
           // Moduleset and ModuleId come from the data table and are parsed as integers; a null or
           // non-numeric value throws here.
           e.Row.Cells["LicensTrue"].Value = TjekLicens(Convert.ToInt32(e.Row.Cells["Moduleset"].Value.ToString()), Convert.ToInt32(e.Row.Cells["ModuleId"].Value.ToString()));

           // ModuleId 0 marks a main module row. Its name is remembered so the sub module rows
           // that follow can show "=> name" in the H/U column. This relies on the rows arriving
           // with each main module before its sub modules.
           if (e.Row.Cells["ModuleId"].Value.ToString() == "0")
           {
               // _hovedmodul carries over between rows, so a sub module row shown before any main
               // module gets "=> " with an empty name.
               _hovedmodul = e.Row.Cells["Name"].Value.ToString();

               // Main module rows are silver with white text, in both the row and its row
               // selector.
               e.Row.Appearance.BackColor = Color.Silver;
               e.Row.Appearance.ForeColor = Color.White;

               e.Row.RowSelectorAppearance.BackColor = Color.Silver;
               e.Row.RowSelectorAppearance.ForeColor = Color.White;

               e.Row.Cells["TypeNameParent"].Value = "Hovedmodul";
           }
           else
           {
               e.Row.Cells["TypeNameParent"].Value = "=> " + _hovedmodul;
           }

       }

       /// <summary>
       /// Returns true only when the character at position _modul in the chosen set's string is
       /// "1". Example: if _modules1 is "1011", TjekLicens(1, 2) reads "1" and returns true, and
       /// TjekLicens(1, 1) reads "0" and returns false.
       /// </summary>
       private bool TjekLicens(int _mainModul, int _modul)
       {

           string _modules = "";
           bool _result = false;


           // Module sets 0 to 14 each map to their own string on Licens. Any other set leaves
           // _modules empty, so the Substring below throws.
           switch (_mainModul)
           {
               case 0:
                   _modules = Licens._modules0;
                   break;
               case 1:
                   _modules = Licens._modules1;
                   break;
               case 2:
                   _modules = Licens._modules2;
                   break;
               case 3:
                   _modules = Licens._modules3;
                   break;
               case 4:
                   _modules = Licens._modules4;
                   break;
               case 5:
                   _modules = Licens._modules5;
                   break;
               case 6:
                   _modules = Licens._modules6;
                   break;
               case 7:
                   _modules = Licens._modules7;
                   break;
               case 8:
                   _modules = Licens._modules8;
                   break;
               case 9:
                   _modules = Licens._modules9;
                   break;
               case 10:
                   _modules = Licens._modules10;
                   break;
               case 11:
                   _modules = Licens._modules11;
                   break;
               case 12:
                   _modules = Licens._modules12;
                   break;
               case 13:
                   _modules = Licens._modules13;
                   break;
               case 14:
                   _modules = Licens._modules14;
                   break;
           }

           // Looks up one character of the module set's string. Position _modul is the module id,
           // so id 0 reads the first character; only "1" counts as licensed. An id at or past the
           // string's length makes Substring throw.
           if (_modules.Substring(_modul,1) == "1")
           {
              _result = true;
           }


           return _result;
       }

       private void linkLabel1_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
       {
           // Starts the program named "IExplore" with the vendor web page as its argument.
           System.Diagnostics.Process.Start("IExplore", "http://www.softwarevendor.example");
       }


       /// <summary>
       /// _remoteUpdate chooses between a plain display fill (false) and an update of the licence,
       /// its re-read and a dealer update before display, ending with a confirmation (true).
       /// </summary>
       private void FillLicense(bool _remoteUpdate)
       {

           // A new LicenseUtil is created on every fill, so TjekLicens reads the module strings of
           // this fill and not those from the field initializer.
           Licens = new LicenseUtil();

           // The returned flag is not tested; only the licence key check below decides whether
           // anything is filled.
           bool _result = Licens.GetLicense();
           // With no licence key, nothing is filled and the grid keeps its previous source. With
           // _remoteUpdate the wait form is still closed below, even though it was never reopened
           // for this call.
           if (Licens._LicenseKey != string.Empty)
           {
               if (_remoteUpdate)
               {

                   //WaitForm
                   _runWaitForm = new SplashScreen.CWaitFormSmall();
                   _runWaitForm.Show();
                   _runWaitForm.Apptext(Application.ProductName, "Version: " + Application.ProductVersion + " ... " + ToolLib.MyAssemblyInfo.Copyright, 100);
                   _runWaitForm.settext1("Indlæser.. [ Licens informationer ]..", 500);
                   
                   


                   // The grid is unbound before the licence is updated, so InitializeRow does not
                   // run TjekLicens against the replaced licence data.
                   gridModules.DataSource = null;
                   // The update is keyed by the licence key read just above.
                   Licens.UpdateeLicense(Licens._LicenseKey);
                   // Reads the licence again after the update so the values below are the
                   // refreshed ones.
                   Licens.GetLicense(); //opdater klientens limens

                   LicensLib.DealerUtil dealer = new LicensLib.DealerUtil();

                   // The dealer update uses the same key, after the licence has been read again.
                   dealer.Update_Landaro_dealer(Licens._LicenseKey);
               }

               // The text boxes below read the LicenseUtils properties after InitModules has been
               // given the current Licens.
               LicenseUtils.InitModules(Licens);
               lCopyRight.Text = ToolLib.MyAssemblyInfo.Copyright;
               linkLabel1.Text = "www.softwarevendor.example";
               tbLicenseHolder.Text = LicenseUtils.LicenseHolder;
               // The serial number box shows the same key that is used for the holder table lookup
               // below.
               tbSerieNumber.Text = LicenseUtils.LicenseKey;
               tbLicensOutDate.Text = LicenseUtils.LicensExpiereDate;
               // The numeric limits and the online count are shown through ToString, without
               // formatting.
               tbLicensMaxUsers.Text = LicenseUtils.MaxUsers.ToString();
               tbLicensUsers.Text = LicenseUtils.UsersOnline.ToString();
               tbLicensMaxAcounts.Text = LicenseUtils.MaxAccounts.ToString();


               // Looked up by the key from LicenseUtils, which is the key shown in the serial
               // number box.
               DataTable dtLicense = Licens.GetRemoteLicenseHolderTable(LicenseUtils.LicenseKey);

               // Only the first row of the holder table is used. If the table is empty, Rows[0]
               // throws; ProductId must parse as an int.
               DataTable dtModules = Licens.GetRemoteProductModulesTable(int.Parse(dtLicense.Rows[0]["ProductId"].ToString()));

               // Binding fires InitializeLayout and then InitializeRow for each row, which fills
               // the added H/U and Licens columns.
               gridModules.DataSource = dtModules;

               // Clears the selection and active row so no module appears picked after binding.
               gridModules.Selected.Rows.Clear();
               gridModules.ActiveRow = null;
           }

           // The wait form is closed only on a remote update. On first load it is closed in
           // LicensInfo_Shown instead.
           if (_remoteUpdate)
           {
               _runWaitForm.settext1("Indlæser.. Succesfuldt..  [ 'ok' ]", 200);
               _runWaitForm.CloseWaitForm(200);
               _runWaitForm.Dispose();
               // The confirmation is shown only after the wait form has been closed and disposed.
               MessageBox.Show("Licensen er opdateret.", "www.softwarevendor.example", MessageBoxButtons.OK, MessageBoxIcon.Information);
           }

       }

       #endregion LicensFunktioner

       #region EventRegion

       private void ultraToolbarsManager1_ToolClick(object sender, ToolClickEventArgs e)
       {
           // Keys are lower-cased before matching, and a tool with any other key does nothing.
           switch (e.Tool.Key.ToLower())
           {
               case "exitform":
                   // Closing goes through the normal Form close, so Dispose runs for the form's
                   // components.
                   this.Close();
                   break;

               // Tool keys are compared in lower case, matching the button keys "updatelicense"
               // and "exitform".
               case "updatelicense":
                   // True makes FillLicense open its own wait form, update the licence and show
                   // the confirmation.
                   FillLicense(true);
                   break;
           }

       }

       private void timer1_Tick(object sender, EventArgs e)
       {
          // Each tick of timer1 closes the form.
          this.Close();
       }

        #endregion EventRegion

        /// <summary>
        /// Closes the wait form opened in LicensInfo_Load. This runs once, after the form is first
        /// shown, so it depends on Load having created _runWaitForm.
        /// </summary>
        private void LicensInfo_Shown(object sender, EventArgs e)
        {
            // Same closing sequence as the remote branch of FillLicense: final text, close, then
            // dispose.
            _runWaitForm.settext1("Indlæser.. Succesfuldt..  [ 'ok' ]", 200);
            _runWaitForm.CloseWaitForm(200);
            _runWaitForm.Dispose();
        }

        /// <summary>
        /// Hidden button. It loads finance accounts with balances by both the current and the _org
        /// method for the same dates and shows the row counts.
        /// </summary>
        private void ultraButton1_Click(object sender, EventArgs e)
        {

            // Both loads below get the same start and end dates, so their row counts can be
            // compared directly.
            DateTime _Startdato = new DateTime(2017, 7, 1);
          DateTime  _Slutdato = new DateTime(201, 6,  30);

            DataTable _dtFinans = Landaro.DAL.DBFinansKontiFunc.GetFinansKontiWithSaldo(Convert.ToDateTime(_Startdato).Date, Convert.ToDateTime(_Slutdato).Date);

            MessageBox.Show("GetFinansKontiWithSaldo " + Environment.NewLine + "_dtFinans.Rows.Count: " + _dtFinans.Rows.Count);

            // Same dates as the call above, passed through the same Date conversion.
            DataTable _dtFinans_org = Landaro.DAL.DBFinansKontiFunc.GetFinansKontiWithSaldo_org(Convert.ToDateTime(_Startdato).Date, Convert.ToDateTime(_Slutdato).Date);

            MessageBox.Show("GetFinansKontiWithSaldo_ org " + Environment.NewLine + "_dtFinans_org.Rows.Count: " + _dtFinans_org.Rows.Count);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Holds the toolbars manager, which is constructed with this container, so disposing the
        /// container disposes it too.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private Infragistics.Win.UltraWinToolbars.UltraToolbarsManager ultraToolbarsManager1;
        private Infragistics.Win.Misc.UltraPanel LicensInfo_Fill_Panel;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _LicensInfo_Toolbars_Dock_Area_Left;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _LicensInfo_Toolbars_Dock_Area_Right;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _LicensInfo_Toolbars_Dock_Area_Bottom;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _LicensInfo_Toolbars_Dock_Area_Top;
        private Infragistics.Win.Misc.UltraPanel panelTopLicensHolder;
        private Infragistics.Win.UltraWinTabControl.UltraTabControl tcLicensModules;
        private Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage ultraTabSharedControlsPage1;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl6;
        private Infragistics.Win.UltraWinGrid.UltraGrid gridModules;
        private Infragistics.Win.Misc.UltraGroupBox gbLicensStamData;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor tbLicenseHolder;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label7;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor tbSerieNumber;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor tbLicensMaxAcounts;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor tbLicensMaxUsers;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor tbLicensUsers;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor tbLicensOutDate;
        private System.Windows.Forms.Label lCopyRight;
        private System.Windows.Forms.LinkLabel linkLabel1;
        private Infragistics.Win.Misc.UltraButton ultraButton1;

        /// <summary>
        /// Disposes the components container only on an explicit dispose with a non-null container,
        /// then lets Form release the rest.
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
        /// Builds the layout and wires the handlers used above: Load, Shown, KeyDown, the grid's
        /// InitializeLayout and InitializeRow, ToolClick, the link and the hidden button. The
        /// ribbon group holds the "updatelicense" and "exitform" tools. CellClickAction is set here
        /// to EditAndSelectText, which InitializeLayout then replaces with RowSelect.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab1 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance14 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance15 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance16 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance17 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance18 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.RibbonTab ribbonTab1 = new Infragistics.Win.UltraWinToolbars.RibbonTab("ribbon1");
            Infragistics.Win.UltraWinToolbars.RibbonGroup ribbonGroup1 = new Infragistics.Win.UltraWinToolbars.RibbonGroup("ribbonGroup1");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("updatelicense");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool2 = new Infragistics.Win.UltraWinToolbars.ButtonTool("exitform");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool3 = new Infragistics.Win.UltraWinToolbars.ButtonTool("updatelicense");
            Infragistics.Win.Appearance appearance19 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance20 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool4 = new Infragistics.Win.UltraWinToolbars.ButtonTool("exitform");
            Infragistics.Win.Appearance appearance21 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance22 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LicensInfo));
            this.ultraTabPageControl6 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.gridModules = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.LicensInfo_Fill_Panel = new Infragistics.Win.Misc.UltraPanel();
            this.tcLicensModules = new Infragistics.Win.UltraWinTabControl.UltraTabControl();
            this.ultraTabSharedControlsPage1 = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
            this.panelTopLicensHolder = new Infragistics.Win.Misc.UltraPanel();
            this.gbLicensStamData = new Infragistics.Win.Misc.UltraGroupBox();
            this.lCopyRight = new System.Windows.Forms.Label();
            this.linkLabel1 = new System.Windows.Forms.LinkLabel();
            this.tbLicensMaxAcounts = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.tbLicensMaxUsers = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.tbLicensUsers = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.tbLicensOutDate = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.tbSerieNumber = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.label13 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.tbLicenseHolder = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this._LicensInfo_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this.ultraToolbarsManager1 = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(this.components);
            this._LicensInfo_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._LicensInfo_Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._LicensInfo_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this.ultraButton1 = new Infragistics.Win.Misc.UltraButton();
            this.ultraTabPageControl6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridModules)).BeginInit();
            this.LicensInfo_Fill_Panel.ClientArea.SuspendLayout();
            this.LicensInfo_Fill_Panel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tcLicensModules)).BeginInit();
            this.tcLicensModules.SuspendLayout();
            this.panelTopLicensHolder.ClientArea.SuspendLayout();
            this.panelTopLicensHolder.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gbLicensStamData)).BeginInit();
            this.gbLicensStamData.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tbLicensMaxAcounts)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbLicensMaxUsers)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbLicensUsers)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbLicensOutDate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbSerieNumber)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbLicenseHolder)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager1)).BeginInit();
            this.SuspendLayout();
            // 
            // ultraTabPageControl6
            // 
            this.ultraTabPageControl6.Controls.Add(this.gridModules);
            this.ultraTabPageControl6.Location = new System.Drawing.Point(1, 23);
            this.ultraTabPageControl6.Name = "ultraTabPageControl6";
            this.ultraTabPageControl6.Size = new System.Drawing.Size(630, 374);
            // 
            // gridModules
            // 
            appearance1.BackColor = System.Drawing.SystemColors.Window;
            appearance1.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.gridModules.DisplayLayout.Appearance = appearance1;
            this.gridModules.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
            this.gridModules.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.gridModules.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance2.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance2.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance2.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance2.BorderColor = System.Drawing.SystemColors.Window;
            this.gridModules.DisplayLayout.GroupByBox.Appearance = appearance2;
            appearance3.ForeColor = System.Drawing.SystemColors.GrayText;
            this.gridModules.DisplayLayout.GroupByBox.BandLabelAppearance = appearance3;
            this.gridModules.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.gridModules.DisplayLayout.GroupByBox.Hidden = true;
            appearance4.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance4.BackColor2 = System.Drawing.SystemColors.Control;
            appearance4.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance4.ForeColor = System.Drawing.SystemColors.GrayText;
            this.gridModules.DisplayLayout.GroupByBox.PromptAppearance = appearance4;
            this.gridModules.DisplayLayout.MaxColScrollRegions = 1;
            this.gridModules.DisplayLayout.MaxRowScrollRegions = 1;
            this.gridModules.DisplayLayout.Override.AllowColMoving = Infragistics.Win.UltraWinGrid.AllowColMoving.NotAllowed;
            this.gridModules.DisplayLayout.Override.AllowColSizing = Infragistics.Win.UltraWinGrid.AllowColSizing.None;
            this.gridModules.DisplayLayout.Override.AllowColSwapping = Infragistics.Win.UltraWinGrid.AllowColSwapping.NotAllowed;
            this.gridModules.DisplayLayout.Override.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.False;
            this.gridModules.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.gridModules.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance5.BackColor = System.Drawing.SystemColors.Window;
            this.gridModules.DisplayLayout.Override.CardAreaAppearance = appearance5;
            appearance6.BorderColor = System.Drawing.Color.Silver;
            appearance6.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.gridModules.DisplayLayout.Override.CellAppearance = appearance6;
            this.gridModules.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.gridModules.DisplayLayout.Override.CellPadding = 0;
            this.gridModules.DisplayLayout.Override.FilterClearButtonLocation = Infragistics.Win.UltraWinGrid.FilterClearButtonLocation.RowAndCell;
            this.gridModules.DisplayLayout.Override.FilterEvaluationTrigger = Infragistics.Win.UltraWinGrid.FilterEvaluationTrigger.OnCellValueChange;
            this.gridModules.DisplayLayout.Override.FilterUIType = Infragistics.Win.UltraWinGrid.FilterUIType.FilterRow;
            this.gridModules.DisplayLayout.Override.FixedRowSortOrder = Infragistics.Win.UltraWinGrid.FixedRowSortOrder.FixOrder;
            appearance7.BackColor = System.Drawing.SystemColors.Control;
            appearance7.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance7.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance7.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance7.BorderColor = System.Drawing.SystemColors.Window;
            this.gridModules.DisplayLayout.Override.GroupByRowAppearance = appearance7;
            appearance8.TextHAlignAsString = "Left";
            this.gridModules.DisplayLayout.Override.HeaderAppearance = appearance8;
            this.gridModules.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.gridModules.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance9.BackColor = System.Drawing.SystemColors.Window;
            appearance9.BorderColor = System.Drawing.Color.Silver;
            this.gridModules.DisplayLayout.Override.RowAppearance = appearance9;
            this.gridModules.DisplayLayout.Override.RowFilterMode = Infragistics.Win.UltraWinGrid.RowFilterMode.AllRowsInBand;
            this.gridModules.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
            this.gridModules.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
            appearance10.BackColor = System.Drawing.SystemColors.ControlLight;
            this.gridModules.DisplayLayout.Override.TemplateAddRowAppearance = appearance10;
            this.gridModules.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.gridModules.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.gridModules.DisplayLayout.UseFixedHeaders = true;
            this.gridModules.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridModules.Location = new System.Drawing.Point(0, 0);
            this.gridModules.Name = "gridModules";
            this.gridModules.Size = new System.Drawing.Size(630, 374);
            this.gridModules.TabIndex = 6;
            this.gridModules.Text = "ultraGrid1";
            this.gridModules.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.gridModules_InitializeLayout);
            this.gridModules.InitializeRow += new Infragistics.Win.UltraWinGrid.InitializeRowEventHandler(this.gridModules_InitializeRow);
            // 
            // LicensInfo_Fill_Panel
            // 
            this.LicensInfo_Fill_Panel.ClientArea.Controls.Add(this.tcLicensModules);
            this.LicensInfo_Fill_Panel.ClientArea.Controls.Add(this.panelTopLicensHolder);
            this.LicensInfo_Fill_Panel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.LicensInfo_Fill_Panel.Location = new System.Drawing.Point(8, 162);
            this.LicensInfo_Fill_Panel.Name = "LicensInfo_Fill_Panel";
            this.LicensInfo_Fill_Panel.Size = new System.Drawing.Size(634, 530);
            this.LicensInfo_Fill_Panel.TabIndex = 0;
            // 
            // tcLicensModules
            // 
            appearance11.BackColor = System.Drawing.Color.White;
            appearance11.TextHAlignAsString = "Right";
            this.tcLicensModules.Appearance = appearance11;
            this.tcLicensModules.Controls.Add(this.ultraTabSharedControlsPage1);
            this.tcLicensModules.Controls.Add(this.ultraTabPageControl6);
            this.tcLicensModules.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tcLicensModules.Location = new System.Drawing.Point(0, 130);
            this.tcLicensModules.Name = "tcLicensModules";
            this.tcLicensModules.SharedControlsPage = this.ultraTabSharedControlsPage1;
            this.tcLicensModules.Size = new System.Drawing.Size(634, 400);
            this.tcLicensModules.TabIndex = 15;
            ultraTab1.TabPage = this.ultraTabPageControl6;
            ultraTab1.Text = "Liste";
            this.tcLicensModules.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] {
            ultraTab1});
            // 
            // ultraTabSharedControlsPage1
            // 
            this.ultraTabSharedControlsPage1.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabSharedControlsPage1.Name = "ultraTabSharedControlsPage1";
            this.ultraTabSharedControlsPage1.Size = new System.Drawing.Size(630, 374);
            // 
            // panelTopLicensHolder
            // 
            this.panelTopLicensHolder.ClientArea.Controls.Add(this.gbLicensStamData);
            this.panelTopLicensHolder.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelTopLicensHolder.Location = new System.Drawing.Point(0, 0);
            this.panelTopLicensHolder.Name = "panelTopLicensHolder";
            this.panelTopLicensHolder.Size = new System.Drawing.Size(634, 130);
            this.panelTopLicensHolder.TabIndex = 0;
            // 
            // gbLicensStamData
            // 
            this.gbLicensStamData.Controls.Add(this.ultraButton1);
            this.gbLicensStamData.Controls.Add(this.lCopyRight);
            this.gbLicensStamData.Controls.Add(this.linkLabel1);
            this.gbLicensStamData.Controls.Add(this.tbLicensMaxAcounts);
            this.gbLicensStamData.Controls.Add(this.tbLicensMaxUsers);
            this.gbLicensStamData.Controls.Add(this.tbLicensUsers);
            this.gbLicensStamData.Controls.Add(this.tbLicensOutDate);
            this.gbLicensStamData.Controls.Add(this.tbSerieNumber);
            this.gbLicensStamData.Controls.Add(this.label13);
            this.gbLicensStamData.Controls.Add(this.label12);
            this.gbLicensStamData.Controls.Add(this.label11);
            this.gbLicensStamData.Controls.Add(this.label10);
            this.gbLicensStamData.Controls.Add(this.label9);
            this.gbLicensStamData.Controls.Add(this.label7);
            this.gbLicensStamData.Controls.Add(this.tbLicenseHolder);
            this.gbLicensStamData.Dock = System.Windows.Forms.DockStyle.Fill;
            appearance12.FontData.SizeInPoints = 10F;
            appearance12.ForeColor = System.Drawing.Color.Blue;
            this.gbLicensStamData.HeaderAppearance = appearance12;
            this.gbLicensStamData.Location = new System.Drawing.Point(0, 0);
            this.gbLicensStamData.Name = "gbLicensStamData";
            this.gbLicensStamData.Size = new System.Drawing.Size(634, 130);
            this.gbLicensStamData.TabIndex = 558;
            this.gbLicensStamData.Text = "Licens Stamdata";
            // 
            // lCopyRight
            // 
            this.lCopyRight.AutoSize = true;
            this.lCopyRight.ForeColor = System.Drawing.Color.Red;
            this.lCopyRight.Location = new System.Drawing.Point(91, 22);
            this.lCopyRight.Name = "lCopyRight";
            this.lCopyRight.Size = new System.Drawing.Size(35, 13);
            this.lCopyRight.TabIndex = 49;
            this.lCopyRight.Text = "label6";
            // 
            // linkLabel1
            // 
            this.linkLabel1.AutoSize = true;
            this.linkLabel1.Location = new System.Drawing.Point(481, 22);
            this.linkLabel1.Name = "linkLabel1";
            this.linkLabel1.Size = new System.Drawing.Size(55, 13);
            this.linkLabel1.TabIndex = 48;
            this.linkLabel1.TabStop = true;
            this.linkLabel1.Text = "linkLabel1";
            this.linkLabel1.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel1_LinkClicked);
            // 
            // tbLicensMaxAcounts
            // 
            appearance13.ForeColorDisabled = System.Drawing.Color.Black;
            appearance13.TextHAlignAsString = "Center";
            this.tbLicensMaxAcounts.Appearance = appearance13;
            this.tbLicensMaxAcounts.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this.tbLicensMaxAcounts.Enabled = false;
            this.tbLicensMaxAcounts.HideSelection = false;
            this.tbLicensMaxAcounts.Location = new System.Drawing.Point(484, 98);
            this.tbLicensMaxAcounts.Name = "tbLicensMaxAcounts";
            this.tbLicensMaxAcounts.ReadOnly = true;
            this.tbLicensMaxAcounts.Size = new System.Drawing.Size(134, 17);
            this.tbLicensMaxAcounts.TabIndex = 47;
            this.tbLicensMaxAcounts.TabStop = false;
            // 
            // tbLicensMaxUsers
            // 
            appearance14.ForeColorDisabled = System.Drawing.Color.Black;
            appearance14.TextHAlignAsString = "Center";
            this.tbLicensMaxUsers.Appearance = appearance14;
            this.tbLicensMaxUsers.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this.tbLicensMaxUsers.Enabled = false;
            this.tbLicensMaxUsers.HideSelection = false;
            this.tbLicensMaxUsers.Location = new System.Drawing.Point(484, 44);
            this.tbLicensMaxUsers.Name = "tbLicensMaxUsers";
            this.tbLicensMaxUsers.ReadOnly = true;
            this.tbLicensMaxUsers.Size = new System.Drawing.Size(134, 17);
            this.tbLicensMaxUsers.TabIndex = 46;
            this.tbLicensMaxUsers.TabStop = false;
            // 
            // tbLicensUsers
            // 
            appearance15.ForeColorDisabled = System.Drawing.Color.Black;
            appearance15.TextHAlignAsString = "Center";
            this.tbLicensUsers.Appearance = appearance15;
            this.tbLicensUsers.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this.tbLicensUsers.Enabled = false;
            this.tbLicensUsers.HideSelection = false;
            this.tbLicensUsers.Location = new System.Drawing.Point(484, 71);
            this.tbLicensUsers.Name = "tbLicensUsers";
            this.tbLicensUsers.ReadOnly = true;
            this.tbLicensUsers.Size = new System.Drawing.Size(134, 17);
            this.tbLicensUsers.TabIndex = 45;
            this.tbLicensUsers.TabStop = false;
            // 
            // tbLicensOutDate
            // 
            appearance16.ForeColorDisabled = System.Drawing.Color.Black;
            appearance16.TextHAlignAsString = "Center";
            this.tbLicensOutDate.Appearance = appearance16;
            this.tbLicensOutDate.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this.tbLicensOutDate.Enabled = false;
            this.tbLicensOutDate.HideSelection = false;
            this.tbLicensOutDate.Location = new System.Drawing.Point(94, 98);
            this.tbLicensOutDate.Name = "tbLicensOutDate";
            this.tbLicensOutDate.ReadOnly = true;
            this.tbLicensOutDate.Size = new System.Drawing.Size(268, 17);
            this.tbLicensOutDate.TabIndex = 44;
            this.tbLicensOutDate.TabStop = false;
            // 
            // tbSerieNumber
            // 
            appearance17.ForeColorDisabled = System.Drawing.Color.Black;
            this.tbSerieNumber.Appearance = appearance17;
            this.tbSerieNumber.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this.tbSerieNumber.HideSelection = false;
            this.tbSerieNumber.Location = new System.Drawing.Point(94, 71);
            this.tbSerieNumber.Name = "tbSerieNumber";
            this.tbSerieNumber.ReadOnly = true;
            this.tbSerieNumber.Size = new System.Drawing.Size(268, 17);
            this.tbSerieNumber.TabIndex = 43;
            this.tbSerieNumber.TabStop = false;
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(9, 100);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(61, 13);
            this.label13.TabIndex = 42;
            this.label13.Text = "Licens tjek:";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(368, 73);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(85, 13);
            this.label12.TabIndex = 41;
            this.label12.Text = "Aktive bruger(e):";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(368, 100);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(110, 13);
            this.label11.TabIndex = 40;
            this.label11.Text = "Maximale regnskaber:";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(368, 46);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(101, 13);
            this.label10.TabIndex = 39;
            this.label10.Text = "Samtidige bruger(e):";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(9, 46);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(68, 13);
            this.label9.TabIndex = 38;
            this.label9.Text = "Licenshaver:";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(9, 73);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(71, 13);
            this.label7.TabIndex = 37;
            this.label7.Text = "Serienummer:";
            // 
            // tbLicenseHolder
            // 
            appearance18.ForeColorDisabled = System.Drawing.Color.Black;
            this.tbLicenseHolder.Appearance = appearance18;
            this.tbLicenseHolder.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this.tbLicenseHolder.HideSelection = false;
            this.tbLicenseHolder.Location = new System.Drawing.Point(94, 44);
            this.tbLicenseHolder.Name = "tbLicenseHolder";
            this.tbLicenseHolder.ReadOnly = true;
            this.tbLicenseHolder.Size = new System.Drawing.Size(268, 17);
            this.tbLicenseHolder.TabIndex = 36;
            this.tbLicenseHolder.TabStop = false;
            // 
            // _LicensInfo_Toolbars_Dock_Area_Left
            // 
            this._LicensInfo_Toolbars_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._LicensInfo_Toolbars_Dock_Area_Left.BackColor = System.Drawing.Color.FromArgb(191, 219, 255);
            this._LicensInfo_Toolbars_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
            this._LicensInfo_Toolbars_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
            this._LicensInfo_Toolbars_Dock_Area_Left.InitialResizeAreaExtent = 8;
            this._LicensInfo_Toolbars_Dock_Area_Left.Location = new System.Drawing.Point(0, 162);
            this._LicensInfo_Toolbars_Dock_Area_Left.Name = "_LicensInfo_Toolbars_Dock_Area_Left";
            this._LicensInfo_Toolbars_Dock_Area_Left.Size = new System.Drawing.Size(8, 530);
            this._LicensInfo_Toolbars_Dock_Area_Left.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // ultraToolbarsManager1
            // 
            this.ultraToolbarsManager1.DesignerFlags = 1;
            this.ultraToolbarsManager1.DockWithinContainer = this;
            this.ultraToolbarsManager1.DockWithinContainerBaseType = typeof(System.Windows.Forms.Form);
            this.ultraToolbarsManager1.Ribbon.ApplicationMenu.ToolAreaRight.MaxWidth = 1;
            this.ultraToolbarsManager1.Ribbon.ApplicationMenu.ToolAreaRight.MinWidth = 1;
            ribbonTab1.Caption = "ribbon1";
            ribbonGroup1.Caption = "Funktioner";
            buttonTool1.InstanceProps.MinimumSizeOnRibbon = Infragistics.Win.UltraWinToolbars.RibbonToolSize.Large;
            buttonTool2.InstanceProps.MinimumSizeOnRibbon = Infragistics.Win.UltraWinToolbars.RibbonToolSize.Large;
            ribbonGroup1.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool1,
            buttonTool2});
            ribbonTab1.Groups.AddRange(new Infragistics.Win.UltraWinToolbars.RibbonGroup[] {
            ribbonGroup1});
            this.ultraToolbarsManager1.Ribbon.NonInheritedRibbonTabs.AddRange(new Infragistics.Win.UltraWinToolbars.RibbonTab[] {
            ribbonTab1});
            this.ultraToolbarsManager1.Ribbon.Visible = true;
            appearance19.Image = global::MyLandaro.Properties.Resources.Refresh;
            buttonTool3.SharedPropsInternal.AppearancesLarge.Appearance = appearance19;
            appearance20.Image = global::MyLandaro.Properties.Resources.Refresh1;
            buttonTool3.SharedPropsInternal.AppearancesSmall.Appearance = appearance20;
            buttonTool3.SharedPropsInternal.Caption = "Opdater";
            buttonTool3.SharedPropsInternal.Category = "Funktioner";
            buttonTool3.SharedPropsInternal.CustomizerCaption = "Opdater";
            appearance21.Image = global::MyLandaro.Properties.Resources.PowerOff;
            buttonTool4.SharedPropsInternal.AppearancesLarge.Appearance = appearance21;
            appearance22.Image = global::MyLandaro.Properties.Resources.PowerOff1;
            buttonTool4.SharedPropsInternal.AppearancesSmall.Appearance = appearance22;
            buttonTool4.SharedPropsInternal.Caption = "Luk";
            buttonTool4.SharedPropsInternal.Category = "Funktioner";
            buttonTool4.SharedPropsInternal.CustomizerCaption = "Luk";
            this.ultraToolbarsManager1.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool3,
            buttonTool4});
            this.ultraToolbarsManager1.ToolClick += new Infragistics.Win.UltraWinToolbars.ToolClickEventHandler(this.ultraToolbarsManager1_ToolClick);
            // 
            // _LicensInfo_Toolbars_Dock_Area_Right
            // 
            this._LicensInfo_Toolbars_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._LicensInfo_Toolbars_Dock_Area_Right.BackColor = System.Drawing.Color.FromArgb(191, 219, 255);
            this._LicensInfo_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
            this._LicensInfo_Toolbars_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
            this._LicensInfo_Toolbars_Dock_Area_Right.InitialResizeAreaExtent = 8;
            this._LicensInfo_Toolbars_Dock_Area_Right.Location = new System.Drawing.Point(642, 162);
            this._LicensInfo_Toolbars_Dock_Area_Right.Name = "_LicensInfo_Toolbars_Dock_Area_Right";
            this._LicensInfo_Toolbars_Dock_Area_Right.Size = new System.Drawing.Size(8, 530);
            this._LicensInfo_Toolbars_Dock_Area_Right.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // _LicensInfo_Toolbars_Dock_Area_Top
            // 
            this._LicensInfo_Toolbars_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._LicensInfo_Toolbars_Dock_Area_Top.BackColor = System.Drawing.Color.FromArgb(191, 219, 255);
            this._LicensInfo_Toolbars_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
            this._LicensInfo_Toolbars_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
            this._LicensInfo_Toolbars_Dock_Area_Top.Location = new System.Drawing.Point(0, 0);
            this._LicensInfo_Toolbars_Dock_Area_Top.Name = "_LicensInfo_Toolbars_Dock_Area_Top";
            this._LicensInfo_Toolbars_Dock_Area_Top.Size = new System.Drawing.Size(650, 162);
            this._LicensInfo_Toolbars_Dock_Area_Top.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // _LicensInfo_Toolbars_Dock_Area_Bottom
            // 
            this._LicensInfo_Toolbars_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._LicensInfo_Toolbars_Dock_Area_Bottom.BackColor = System.Drawing.Color.FromArgb(191, 219, 255);
            this._LicensInfo_Toolbars_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
            this._LicensInfo_Toolbars_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
            this._LicensInfo_Toolbars_Dock_Area_Bottom.InitialResizeAreaExtent = 8;
            this._LicensInfo_Toolbars_Dock_Area_Bottom.Location = new System.Drawing.Point(0, 692);
            this._LicensInfo_Toolbars_Dock_Area_Bottom.Name = "_LicensInfo_Toolbars_Dock_Area_Bottom";
            this._LicensInfo_Toolbars_Dock_Area_Bottom.Size = new System.Drawing.Size(650, 8);
            this._LicensInfo_Toolbars_Dock_Area_Bottom.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // ultraButton1
            // 
            this.ultraButton1.Location = new System.Drawing.Point(283, 11);
            this.ultraButton1.Name = "ultraButton1";
            this.ultraButton1.Size = new System.Drawing.Size(75, 23);
            this.ultraButton1.TabIndex = 50;
            this.ultraButton1.Text = "ultraButton1";
            this.ultraButton1.Visible = false;
            this.ultraButton1.Click += new System.EventHandler(this.ultraButton1_Click);
            // 
            // LicensInfo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(650, 700);
            this.Controls.Add(this.LicensInfo_Fill_Panel);
            this.Controls.Add(this._LicensInfo_Toolbars_Dock_Area_Left);
            this.Controls.Add(this._LicensInfo_Toolbars_Dock_Area_Right);
            this.Controls.Add(this._LicensInfo_Toolbars_Dock_Area_Bottom);
            this.Controls.Add(this._LicensInfo_Toolbars_Dock_Area_Top);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "LicensInfo";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Licens informationer";
            this.Load += new System.EventHandler(this.LicensInfo_Load);
            this.Shown += new System.EventHandler(this.LicensInfo_Shown);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.LicensInfo_KeyDown);
            this.ultraTabPageControl6.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridModules)).EndInit();
            this.LicensInfo_Fill_Panel.ClientArea.ResumeLayout(false);
            this.LicensInfo_Fill_Panel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.tcLicensModules)).EndInit();
            this.tcLicensModules.ResumeLayout(false);
            this.panelTopLicensHolder.ClientArea.ResumeLayout(false);
            this.panelTopLicensHolder.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gbLicensStamData)).EndInit();
            this.gbLicensStamData.ResumeLayout(false);
            this.gbLicensStamData.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tbLicensMaxAcounts)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbLicensMaxUsers)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbLicensUsers)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbLicensOutDate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbSerieNumber)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbLicenseHolder)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
