/*
 * Shows a license information window. On load it displays a small wait form, sets the group box
 * caption with the file version and POS certificate, and fills read-only fields from LicenseUtils
 * and a panel of module checkboxes built from GlobalVar.LicenseAboDetails. The wait form lives
 * from Load until Shown, where it is closed and disposed. The ribbon's UpdateLicense tool reruns
 * the fill after fetching fresh license details remotely, and an optional timer closes the window
 * by itself.
 */
using System;
using System.Diagnostics;
using System.Windows.Forms;
using Landaro.Functions;
using Landaro.Utilities;
using Infragistics.Win;
using Infragistics.Win.UltraWinToolbars;
using LicensLib;

using GlobalCacheMenu = MenuToolLib.GlobalCacheMenu;
namespace Landaro.Shared_forms
{
    public partial class LicenseAboInfo : Form
    {
        /// <summary>
        /// Created and shown in the Load handler and disposed in the Shown handler, so it is only
        /// usable between those two events.
        /// </summary>
        public Utilities.Loader.WaitFormSmall _runWaitForm;
        /// <summary>
        /// Replaced with a new instance at each fill that finds a license key.
        /// </summary>
        private LicenseAbo_WS LicenseAbo = new LicenseAbo_WS();
        private string _hovedmodul = "";
        private bool licens_db_conn = true;


        /// <summary>
        /// When timeron is true, the timer is enabled here, so the form closes itself on the first
        /// tick, 3000 ms after the designer's interval setting.
        /// </summary>
        public LicenseAboInfo(bool timeron)
        {
            InitializeComponent();
            StyleLayout.InitializeControlsLayout(Controls);

            GlobalCacheMenu.Instance._appPath = GlobalCacheAll.GlobalCache.Instance._appPath;

            // Set before the ribbon tab is built from the "LicensInfo" menu.
            GlobalCacheAll.GlobalCache.Instance.LanguagePriFix = "GB";

            MenuClass.CreateTab("LicensInfo", ultraToolbarsManager1);

            timer1.Enabled = timeron;
        }

        private void LicenseAboInfo_Load(object sender, EventArgs e)
        {
            // KeyPreview lets the form's KeyDown handler see keys pressed in any child control,
            // which the shortcut routing below relies on.
            KeyPreview = true;
            Infragistics.Win.Office2007ColorTable.ColorScheme = Infragistics.Win.Office2007ColorScheme.Custom;

            _runWaitForm = new Utilities.Loader.WaitFormSmall();
            _runWaitForm.Show();
            _runWaitForm.SetLoaderText("Indlæser.. [ Licens informationer ]..", 500);

            // The beta caption differs from the normal one only by the appended beta label.
            if (GlobalVar.IsBetaVers)
            {
                gbLicensStamData.Text = "Licens Stamdata Version " + ToolLib.MyAssemblyInfo.FileVersion.ToString() + " / POS "+GlobalVar._posVersionCertifikat+" " +GlobalVar.BetaVersLabel;
            }
            else
            {
                gbLicensStamData.Text = "Licens Stamdata Version "+ToolLib.MyAssemblyInfo.FileVersion.ToString()+" / POS "+GlobalVar._posVersionCertifikat;
            }

            // Load passes false, so the first fill uses the cached license details without a
            // remote call.
            FillLicense(false);   
        }

        private void LicenseAboInfo_KeyDown(object sender, KeyEventArgs e)
        {
            // Packs the form name and the pressed keys so the shared shortcut handler can decide
            // per form what to run.
            shortcuts incomming = new shortcuts
            {
                name = Name,
                keys_pressed = e
            };
            shortcuts.run_general_shortcuts(incomming);
        }

        private void linkLabel1_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            Process.Start("IExplore", "http://www.vendor.example");
        }

        private async void FillLicense(bool _remoteUpdate)
        {
            // With no license key the method does nothing, and the fields keep their designer
            // text.
            if (LicenseUtils.LicenseKey != string.Empty)
            {
                LicenseAbo = new LicenseAbo_WS();

                // det er kun når knappen Opdater Licens er aktiv koden køres istedet for at tage fra cache
                if (_remoteUpdate)
                {
                    // The refreshed details replace the global ones first, so the dealer update
                    // and the module boxes below use the key and module list the service returned.
                    GlobalVar.LicenseAboDetails = await LicenseAbo.UpdateLicense(GlobalVar.LicenseAboDetails.LicenseKey).ConfigureAwait(false);
                    var Dealerupdate = new DealerUtil();

                    Dealerupdate.Update_Landaro_dealer(GlobalVar.LicenseAboDetails.LicenseKey);
                }

                DAL.db_app_users_func.del_process_older_then();

                LicenseUtils.InitModules(true);

                lCopyRight.Text = ToolLib.MyAssemblyInfo.Copyright;
                linkLabel1.Text = "www.vendor.example";

                tbLicenseHolder.Text = LicenseUtils.LicenseHolder;
                tbSerieNumber.Text = LicenseUtils.LicenseKey;
                tbLicensOutDate.Text = LicenseUtils.LicensExpiereDate;
                tbLicensMaxUsers.Text = LicenseUtils.MaxUsers.ToString();
                tbLicensUsers.Text = LicenseUtils.UsersOnline.ToString();
                tbLicensMaxAcounts.Text = LicenseUtils.MaxAccounts.ToString();
                // After the awaited update with ConfigureAwait(false), the method may resume on
                // another thread; in that case this check runs the checkbox build on the panel's
                // own thread.
                if (PnlLicensGroups.InvokeRequired)
                {
                    PnlLicensGroups.Invoke(new MethodInvoker(delegate
                    {
                        // create licens majors system...
                        LicenseSelection.BuildLicensCheckBoxes(PnlLicensGroups, 7, CbxModule_CheckedChanged);
                        LicenseSelection.FillLicenseBoxes(PnlLicensGroups, GlobalVar.LicenseAboDetails.LicenseList, true);
                    }));
                }
                else
                {
                    LicenseSelection.BuildLicensCheckBoxes(PnlLicensGroups, 7, CbxModule_CheckedChanged);
                    LicenseSelection.FillLicenseBoxes(PnlLicensGroups, GlobalVar.LicenseAboDetails.LicenseList, true);
                }
            }
        }

        private void CbxModule_CheckedChanged(object sender, EventArgs e)
        {
        }

        private void ultraToolbarsManager1_ToolClick(object sender, ToolClickEventArgs e)
        {
            // Keys are lower-cased, so tool keys match regardless of case; any other key is
            // ignored.
            switch (e.Tool.Key.ToLower())
            {   
                case "exitform":
                    Close();
                    break;
                case "updatelicense":
                    // Passing true forces the remote refresh in FillLicense before the fields are
                    // refilled.
                    FillLicense(true);
                    break;
            }

        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            Close();
        }

        private void LicenseAboInfo_Shown(object sender, EventArgs e)
        {
            // Shown fires after Load, so the wait form created there exists here and is closed and
            // released once the window is visible.
            _runWaitForm.SetLoaderText("Indlæser.. Succesfuldt..  [ 'ok' ]", 200);
            _runWaitForm.CloseWaitForm(200);
            _runWaitForm.Dispose();
        }
    }
}
