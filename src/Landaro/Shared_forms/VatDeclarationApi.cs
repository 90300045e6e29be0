/*
 * Lets the user pick a declaration period, enter amounts and send them to a web service, keeping
 * the accepted result in the database. On load, CallApi fetches a deadline calendar into
 * _VirksomhedKalenderHent_O, and the form turns each deadline into a five-string row bound to
 * CbVatPeriod. Sending reads the selected row and the numeric editors, calls the service and, if
 * the response has no errors, stores a VatDeclaration and shows the returned transaction
 * identifier in TbxKvitteringID. That text is then used by the receipt query. The calendar must be
 * bound before sending, because CallApi reads the row cells "item3" to "item5".
 */
using Landaro.DAL;
using Landaro.Functions;
using Landaro.Parameters;
using Landaro.ThirdParty;
using static Landaro.ThirdParty.ReadXml;
using Landaro.Utilities;
using Landaro.Utilities.EF;
using Landaro.Utilities.Loader;
using GlobalCacheAll;
using GlobalFormLib;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinToolbars;
using LicensLib;
using Microsoft.Extensions.Configuration;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing.Printing;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using System.Windows.Threading;

using GlobalCacheMenu = MenuToolLib.GlobalCacheMenu;
namespace Landaro.Shared_forms
{
    public partial class VatDeclarationApi : Form
    {
        public WaitFormSmall _runWaitForm = null;
        /// <summary>
        /// Holds the last parsed calendar response. It starts as an empty object, so Load can read
        /// it even when CallApi returned early and never replaced it.
        /// </summary>
        public VirksomhedKalenderHent_O _VirksomhedKalenderHent_O = new VirksomhedKalenderHent_O();
        /// <summary>
        /// Holds the last parsed response to the declaration call; CallApi reads its error list and
        /// TransaktionIdentifier right after assigning it.
        /// </summary>
        public ModtagMomsangivelseForeloebig_O _ModtagMomsangivelseForeloebig_O = new ModtagMomsangivelseForeloebig_O();

        /// <summary>
        /// Designer-managed controls, created and arranged by InitializeComponent.
        /// </summary>
        private IContainer components;
        private UltraGroupBox GbVatDeclarationApi;
        private UltraToolbarsManager ultraToolbarsManager1;
        private UltraPanel PnlMain;
        private UltraToolbarsDockArea _VatDeclarationApi_Toolbars_Dock_Area_Left;
        private UltraToolbarsDockArea _VatDeclarationApi_Toolbars_Dock_Area_Right;
        private UltraToolbarsDockArea _VatDeclarationApi_Toolbars_Dock_Area_Bottom;
        private UltraToolbarsDockArea _VatDeclarationApi_Toolbars_Dock_Area_Top;
        private UltraTabControl TabControl;
        private UltraTabSharedControlsPage ultraTabSharedControlsPage1;
        private UltraTabPageControl ultraTabPageControl1;
        private UltraDesktopAlert DesktopAlert;
        private UltraPanel PnlTableLayoutPanel;
        private TableLayoutPanel TableLayoutPanel;
        private UltraLabel ultraLabel87;
        private UltraLabel ultraLabel83;
        private UltraLabel ultraLabel80;
        private UltraLabel ultraLabel77;
        private UltraLabel ultraLabel74;
        private UltraLabel ultraLabel71;
        private UltraLabel ultraLabel65;
        private UltraLabel ultraLabel62;
        private UltraLabel ultraLabel59;
        private UltraLabel ultraLabel56;
        private UltraLabel ultraLabel53;
        private UltraLabel ultraLabel50;
        private UltraLabel ultraLabel47;
        private UltraLabel ultraLabel44;
        private UltraLabel ultraLabel41;
        private UltraLabel ultraLabel35;
        private UltraLabel ultraLabel32;
        private UltraLabel LblHeaderAmount;
        private UltraLabel ultraLabel24;
        private UltraLabel ultraLabel23;
        private UltraLabel LblHeaderArt;
        private UltraLabel ultraLabel2;
        private UltraLabel LblSubHeader01;
        private UltraLabel ultraLabel4;
        private UltraLabel ultraLabel5;
        private UltraLabel LblSubHeader02;
        private UltraLabel ultraLabel7;
        private UltraLabel ultraLabel8;
        private UltraLabel ultraLabel9;
        private UltraLabel ultraLabel10;
        private UltraLabel ultraLabel11;
        private UltraLabel ultraLabel12;
        private UltraLabel ultraLabel13;
        private UltraLabel ultraLabel14;
        private UltraLabel LblSubHeader03;
        private UltraLabel ultraLabel16;
        private UltraLabel ultraLabel17;
        private UltraLabel ultraLabel18;
        private UltraLabel ultraLabel19;
        private UltraLabel ultraLabel20;
        private UltraLabel ultraLabel21;
        private UltraLabel ultraLabel22;
        private UltraLabel ultraLabel27;
        private UltraPanel ultraPanel1;
        private UltraPanel ultraPanel2;
        private UltraPanel ultraPanel3;
        private UltraPanel ultraPanel4;
        private UltraPanel ultraPanel5;
        private UltraPanel ultraPanel6;
        private UltraPanel ultraPanel7;
        private UltraPanel ultraPanel8;
        private UltraPanel ultraPanel9;
        private UltraPanel ultraPanel10;
        private UltraPanel ultraPanel11;
        private UltraPanel ultraPanel12;
        private UltraPanel ultraPanel13;
        private UltraPanel ultraPanel14;
        private UltraPanel ultraPanel15;
        private UltraPanel ultraPanel16;
        private UltraPanel ultraPanel18;
        /// <summary>
        /// Each editor's Value becomes one amount of the declaration in CallApi; an empty editor
        /// counts as 0.
        /// </summary>
        private UltraNumericEditor Tbx_SalgsMomsBeloeb;
        private UltraNumericEditor Tbx_KoebsMomsBeloeb;
        private UltraNumericEditor Tbx_MomsEUKoebBeloeb;
        private UltraNumericEditor Tbx_MomsEUYdelserBeloeb;
        private UltraNumericEditor Tbx_EUKoebBeloeb;
        private UltraNumericEditor Tbx_EUKoebYdelseBeloeb;
        private UltraNumericEditor Tbx_EUSalgBeloebVarerBeloeb;
        private UltraNumericEditor Tbx_IkkeEUSalgBeloebVarerBeloeb;
        private UltraNumericEditor Tbx_EUSalgYdelseBeloeb;
        private UltraNumericEditor Tbx_EksportOmsaetningBeloeb;
        private UltraNumericEditor Tbx_OlieAfgiftBeloeb;
        private UltraNumericEditor Tbx_ElAfgiftBeloeb;
        private UltraNumericEditor Tbx_GasAfgiftBeloeb;
        private UltraNumericEditor Tbx_KulAfgiftBeloeb;
        private UltraNumericEditor Tbx_CO2AfgiftBeloeb;
        private UltraNumericEditor Tbx_VandAfgiftBeloeb;
        private UltraNumericEditor Tbx_AfgiftTilsvarBeloeb;
        private UltraPanel ultraPanel19;
        private UltraButton BtnSend;
        private UltraGroupBox GbSelectPeriod;
        /// <summary>
        /// Bound in Load to a list of five-string tuples; its columns are read back by the keys
        /// "item3", "item4" and "item5".
        /// </summary>
        private UltraCombo CbVatPeriod;
        private System.Windows.Forms.Label LblSelectPeriod;
        private UltraButton BtnKvittering;
        private UltraButton BtnPeriode;
        private UltraPanel PnlTop;
        private UltraPanel ultraPanel20;
        private UltraPanel PnlTab01;
        private UltraPanel PnlFill;
        private UltraPanel ultraPanel17;
        private UltraPanel ultraPanel21;
        private UltraPanel ultraPanel22;
        private UltraPanel ultraPanel23;
        private UltraPanel ultraPanel24;
        private UltraPanel ultraPanel25;
        private UltraPanel ultraPanel26;
        private UltraPanel ultraPanel27;
        private UltraPanel ultraPanel28;
        private UltraPanel ultraPanel29;
        private UltraPanel ultraPanel30;
        private UltraPanel ultraPanel31;
        private UltraPanel ultraPanel32;
        private UltraPanel ultraPanel33;
        private UltraPanel ultraPanel34;
        private UltraPanel ultraPanel35;
        private UltraPanel ultraPanel36;
        private UltraPanel ultraPanel37;
        private UltraPanel ultraPanel38;
        private UltraPanel ultraPanel39;
        /// <summary>
        /// Filled with the transaction identifier after a declaration is stored; the receipt query
        /// sends whatever text it holds.
        /// </summary>
        private UltraTextEditor TbxKvitteringID;
        private UltraGroupBox ultraGroupBox1;
        private System.Windows.Forms.Label LblDisplayPeriod;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label LblDisplayDeadline;
        private System.Windows.Forms.Label label4;
        private UltraTabPageControl ultraTabPageControl2;

        public VatDeclarationApi()
        {
            InitializeComponent();
            // These header labels are passed to StyleLayout.InitializeControlsLayout as a separate
            // list, alongside the form's whole control collection.
            List<Control> ExistingControlList = new List<Control>
            {
              LblHeaderArt
             ,LblHeaderAmount
             ,LblSubHeader01
             ,LblSubHeader02
             ,LblSubHeader03
            };
            StyleLayout.InitializeControlsLayout(this.Controls, ExistingControlList, false);
            GlobalCacheMenu.Instance._appPath = GlobalCacheAll.GlobalCache.Instance._appPath;
            // Sets the process-wide language prefix each time the form is constructed, so it
            // affects every other reader of GlobalCache.
            GlobalCacheAll.GlobalCache.Instance.LanguagePriFix = "GB";
            // Builds the toolbar tab for this form, keyed by the form's Name.
            MenuClass.CreateTab(this.Name, ultraToolbarsManager1);
        }

        /// <summary>
        /// Also called directly by BtnPeriode_Click, so every step here runs again on a refresh. As
        /// an async void handler it returns to its caller at the first await.
        /// </summary>
        private async void VatDeclarationApi_Load(object sender, EventArgs e)
        {
            // KeyPreview lets the form's KeyDown handler see keys before the focused control does,
            // which the shortcut handler depends on.
            this.KeyPreview = true;
            Infragistics.Win.Office2007ColorTable.ColorScheme = Infragistics.Win.Office2007ColorScheme.Silver;

            // Task.Run unwraps the Task from CallApi, so the await finishes only after the service
            // call completes. The code after it resumes on the UI thread, where the combo's
            // DataSource is set.
            await Task.Run(() => CallApi("VirksomhedKalenderHent"));

            // The null-conditional chain yields null when CallApi left the initial object, so no
            // message is shown in that case. After the message, binding continues with whatever
            // data is present.
            if (_VirksomhedKalenderHent_O.HovedOplysningerSvar?.FejlStruktur?.Count > 0)
            {
                LandaroMessageBox.Show("Momsperioderne kunne ikke hentes.", "www.landaro.dk", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            if (_VirksomhedKalenderHent_O.AngivelseFrekvensListe != null)
            {
                // Only the first frequency entry is used; its deadline list provides every row.
                var AngivelseFrekvensListe = _VirksomhedKalenderHent_O.AngivelseFrekvensListe.FirstOrDefault();
                if (AngivelseFrekvensListe != null)
                {
                    var AngivelseFrekvensTypeCode = default(AngivelseFrekvensTypeKode);
                    // A code that does not parse as an integer leaves 0, which is then cast to the
                    // enum.
                    Int32.TryParse(Convert.ToString(AngivelseFrekvensListe.AngivelseFrekvensTypeCode), out int IntAngivelseFrekvensTypeCode);
                    AngivelseFrekvensTypeCode = (AngivelseFrekvensTypeKode)IntAngivelseFrekvensTypeCode;

                    List<AngivelseBetalingFristDato> AngivelseBetalingFristDato = AngivelseFrekvensListe.AngivelseBetalingFristDatoListe;

                    var rows = new List<Tuple<string, string, string, string, string>>();
                    foreach (var AngivelseBetalingFristDatoList in AngivelseBetalingFristDato)
                    {
                        string Period = "";
                        string PeriodMonth = "";
                        string Deadline = "";
                        string PeriodStart = "";
                        string PeriodEnd = "";

                        // A deadline that fails to parse leaves DateTime.MinValue, and the later
                        // date arithmetic works on that value.
                        DateTime.TryParse(Convert.ToString(AngivelseBetalingFristDatoList.AngivelseFristKalenderFristDato), out DateTime AngivelseFristKalenderFristDato);
                        DateTime.TryParse(Convert.ToString(AngivelseBetalingFristDatoList.AngivelseFristKalenderBetalingDato), out DateTime AngivelseFristKalenderBetalingDato);

                        // Only Kvartalsvis fills the five strings. The other named members leave
                        // all five strings empty, so their rows stay blank; only a value outside
                        // the named members reaches default.
                        switch (AngivelseFrekvensTypeCode)
                        {
                            case AngivelseFrekvensTypeKode.Kvartalsvis:
                                // The quarter comes from the deadline's own month. Example: month
                                // 5 gives (5-1)/3+1 = 2, the start month is (2-1)*3+1 = 4, and the
                                // end is the start plus three months minus one day, the last day
                                // of month 6.
                                var Quarter = (AngivelseFristKalenderFristDato.Month - 1) / 3 + 1;
                                var startDateOfQuarter = new DateTime(AngivelseFristKalenderFristDato.Year, ((Quarter - 1) * 3) + 1, 1);
                                var endDateOfQuarter = startDateOfQuarter.AddMonths(3).AddDays(-1);

                                Period = Quarter.ToString() + ". Kvartal " + AngivelseFristKalenderFristDato.ToString("yyyy");
                                PeriodMonth = startDateOfQuarter.ToString("dd.MM.yyyy") + " - " + endDateOfQuarter.ToString("dd.MM.yyyy");
                                Deadline = AngivelseBetalingFristDatoList.AngivelseFristKalenderFristDato;
                                // ISO-style strings, because CallApi sends these values unchanged
                                // and also parses them back into DateTime.
                                PeriodStart = startDateOfQuarter.ToString("yyyy-MM-dd");
                                PeriodEnd = endDateOfQuarter.ToString("yyyy-MM-dd");
                                break;
                            case AngivelseFrekvensTypeKode.Maanedlig:
                                break;
                            case AngivelseFrekvensTypeKode.Halvårlig:
                                break;
                            case AngivelseFrekvensTypeKode.Halvaars:
                                break;
                            case AngivelseFrekvensTypeKode.Aarligt:
                                break;
                            case AngivelseFrekvensTypeKode.UdenAngivelsePligt:
                                break;
                            case AngivelseFrekvensTypeKode.Ukendt:
                                break;
                            default:
                                // Here start and end are both taken from the payment date, not the
                                // deadline, so the row covers a single day.
                                Period = AngivelseFrekvensTypeKode.Ukendt.ToString() + AngivelseFristKalenderFristDato.ToString("yyyy");
                                PeriodMonth = AngivelseFristKalenderFristDato.ToString("dd.MM.yyyy");
                                Deadline = AngivelseBetalingFristDatoList.AngivelseFristKalenderFristDato;
                                PeriodStart = AngivelseFristKalenderBetalingDato.ToString("yyyy-MM-dd");
                                PeriodEnd = AngivelseFristKalenderBetalingDato.ToString("yyyy-MM-dd");
                                break;
                        }

                        // The tuple's Item1 to Item5 become the combo's columns: period label,
                        // date range, deadline, start and end.
                        var row = new Tuple<string, string, string, string, string>(Period, PeriodMonth, Deadline, PeriodStart, PeriodEnd);

                        rows.Add(row);
                    }
                    // Replaces the data source on each run, so a refresh discards the previous
                    // rows and selection.
                    this.CbVatPeriod.DataSource = rows;
                }
            }
        }

        private void VatDeclarationApi_KeyDown(object sender, KeyEventArgs e)
        {
            // The form name and the raw key event go to the shared shortcut handler, which decides
            // what the key does.
            shortcuts sc = new shortcuts();
            sc.name = this.Name;
            sc.keys_pressed = e;
            shortcuts.run_general_shortcuts(sc);
        }

        private void ultraToolbarsManager1_ToolClick(object sender, ToolClickEventArgs e)
        {
            // Focus leaves the current editor before any tool action runs.
            TabControl.Focus();
            // Tool keys are compared in lower case, so the case labels must stay lower case.
            switch (e.Tool.Key.ToLower())
            {
                case "exitform":
                    this.Close();
                    break;
                case "save":
                    // Confirming only writes a log entry; nothing else is saved here.
                    if (LandaroMessageBox.Show("Vil du opdatere ændring?", "www.landaro.dk", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.Yes)
                    {
                        Log_files.AddToLandaroLog(MainModuls.Accounting, "VatDeclarationApi", "Firmaoplysinger er blevet gemt");
                    }
                    break;
                case "edit":
                    // Edit enables the group's controls and disables exitform until save or
                    // cancel; cancel restores the opposite states.
                    ToolLib.DbFunctionsAll.SetMemGroupEnable(this.GbVatDeclarationApi, "enable");
                    this.ultraToolbarsManager1.Tools["edit"].SharedProps.Enabled = false;
                    this.ultraToolbarsManager1.Tools["save"].SharedProps.Enabled = true;
                    this.ultraToolbarsManager1.Tools["exitform"].SharedProps.Enabled = false;
                    this.ultraToolbarsManager1.Tools["cancel"].SharedProps.Enabled = true;
                    break;
                case "cancel":
                    ToolLib.DbFunctionsAll.SetMemGroupEnable(this.GbVatDeclarationApi, "");
                    this.ultraToolbarsManager1.Tools["edit"].SharedProps.Enabled = true;
                    this.ultraToolbarsManager1.Tools["save"].SharedProps.Enabled = false;
                    this.ultraToolbarsManager1.Tools["exitform"].SharedProps.Enabled = true;
                    this.ultraToolbarsManager1.Tools["cancel"].SharedProps.Enabled = false;
                    break;
                case "refresh":
                    break;
            }
        }

        private async void BtnSend_Click(object sender, EventArgs e)
        {
            // CallApi reads ActiveRow cells without checking for null, so this guard must stay in
            // front of the send call.
            if (CbVatPeriod.ActiveRow == null)
            {
                LandaroMessageBox.Show("Vælg en momsperiode.", "www.landaro.dk", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            // Awaited directly rather than through Task.Run, so the reads of the editors and the
            // writes to TbxKvitteringID in CallApi start on the UI thread.
            await CallApi("ModtagMomsangivelseForeloebig");
        }

        private async Task CallApi(string command)
        {
            // Configuration is rebuilt on every call. The JSON file is optional, and environment
            // variables, added later, override values of the same key.
            IConfigurationRoot configuration = new ConfigurationBuilder()
                .AddJsonFile(AppDomain.CurrentDomain.BaseDirectory + "\\Certifikat\\MomsAPI\\appsettings.json", true, true)
                .AddEnvironmentVariables()
                .Build();

            var settings = configuration.GetSection("Settings").Get<Settings>();
            var endpoints = configuration.GetSection("Endpoints").Get<Endpoints>();

            // The configured certificate names are taken as file names under Certifikat\MomsAPI in
            // the application's base directory.
            settings.PathPEM = AppDomain.CurrentDomain.BaseDirectory + "\\Certifikat\\MomsAPI\\" + settings.PathPEM;
            settings.PathPKCS12 = AppDomain.CurrentDomain.BaseDirectory + "\\Certifikat\\MomsAPI\\" + settings.PathPKCS12;
            
            // These diagnostics go only to the console; the user sees nothing from them.
            Console.WriteLine("Path to PCKS#12 file = " + settings.PathPKCS12);
            Console.WriteLine("Path to PEM file = " + settings.PathPEM);
            Console.WriteLine("VirksomhedKalenderHent = " + endpoints.VirksomhedKalenderHent);
            Console.WriteLine("MomsangivelseKvitteringHent = " + endpoints.MomsangivelseKvitteringHent);
            Console.WriteLine("ModtagMomsangivelseForeloebig = " + endpoints.ModtagMomsangivelseForeloebig);

            // If either certificate file is missing, the method returns without calling the
            // service or showing a message. The response fields then keep their previous values.
            if (!File.Exists(settings.PathPKCS12))
            {
                Console.WriteLine("Cannot find " + settings.PathPKCS12);
                Console.WriteLine("Aborting run...");
                return;
            }

            if (!File.Exists(settings.PathPEM))
            {
                Console.WriteLine("Cannot find " + settings.PathPEM);
                Console.WriteLine("Aborting run...");
                return;
            }

            IApiClient client = new ApiClient(settings);
            var CompanyInfo = InMemoryLists.CompanyInfo().CvrNr;
            // Spaces and "DK" are removed, so for example "DK 12 34 56 78" becomes "12345678".
            var CvrNr = CompanyInfo.Replace(" ", "").Replace("DK", "").Trim();
            
            switch (command)
            {
                case "VirksomhedKalenderHent":
                    // A year value that fails to parse leaves DateTime.MinValue, which is sent as
                    // "0001-01-01".
                    DateTime.TryParse(GlobalVar.FromYear, out var FromYearDate);
                    DateTime.TryParse(GlobalVar.ToYear, out var ToYearDate);

                    var AngivelsePeriodeFraDato = FromYearDate.ToString("yyyy-MM-dd");
                    var AngivelsePeriodeTilDato = ToYearDate.ToString("yyyy-MM-dd");

                    var VirksomhedKalenderHent = new VirksomhedKalenderHentWriter(CvrNr, AngivelsePeriodeFraDato, AngivelsePeriodeTilDato);
                    // The raw service reply is parsed by ReadXml and replaces the whole calendar
                    // field that Load reads afterwards.
                    var VirksomhedKalenderHentResponse = ReadXml.VirksomhedKalenderHentBody(await client.CallService(VirksomhedKalenderHent, endpoints.VirksomhedKalenderHent));
                    _VirksomhedKalenderHent_O = VirksomhedKalenderHentResponse;

                    var Error = _VirksomhedKalenderHent_O.HovedOplysningerSvar.FejlStruktur.Count;
                    Console.WriteLine("Finished");
                    break;
                case "ModtagMomsangivelseForeloebig":
                    // Cells 3 to 5 hold the deadline, start and end built in Load. For a blank row
                    // they are empty, the parses fail and the dates stay DateTime.MinValue.
                    DateTime.TryParse(Convert.ToString(CbVatPeriod.ActiveRow.Cells["item3"].Value), out var DeclarationDeadline);
                    var AngivelsePeriodeStart = Convert.ToString(CbVatPeriod.ActiveRow.Cells["item4"].Value);
                    DateTime.TryParse(AngivelsePeriodeStart, out var PeriodStart);
                    var AngivelsePeriodeSlut = Convert.ToString(CbVatPeriod.ActiveRow.Cells["item5"].Value);
                    DateTime.TryParse(AngivelsePeriodeSlut, out DateTime PeriodEnd);
                    var SalgsMomsBeloeb = Tbx_SalgsMomsBeloeb.Value ?? 0;
                    var KoebsMomsBeloeb = Tbx_KoebsMomsBeloeb.Value ?? 0;
                    var MomsEUYdelserBeloeb = Tbx_MomsEUYdelserBeloeb.Value ?? 0;
                    var MomsEUKoebBeloeb = Tbx_MomsEUKoebBeloeb.Value ?? 0;
                    var EUKoebBeloeb = Tbx_EUKoebBeloeb.Value ?? 0;
                    var EUKoebYdelseBeloeb = Tbx_EUKoebYdelseBeloeb.Value ?? 0;
                    var EUSalgBeloebVarerBeloeb = Tbx_EUSalgBeloebVarerBeloeb.Value ?? 0;
                    var IkkeEUSalgBeloebVarerBeloeb = Tbx_IkkeEUSalgBeloebVarerBeloeb.Value ?? 0;
                    var EUSalgYdelseBeloeb = Tbx_EUSalgYdelseBeloeb.Value ?? 0;
                    var EksportOmsaetningBeloeb = Tbx_EksportOmsaetningBeloeb.Value ?? 0;
                    var OlieAfgiftBeloeb = Tbx_OlieAfgiftBeloeb.Value ?? 0;
                    var ElAfgiftBeloeb = Tbx_ElAfgiftBeloeb.Value ?? 0;
                    var GasAfgiftBeloeb = Tbx_GasAfgiftBeloeb.Value ?? 0;
                    var KulAfgiftBeloeb = Tbx_KulAfgiftBeloeb.Value ?? 0;
                    var CO2AfgiftBeloeb = Tbx_CO2AfgiftBeloeb.Value ?? 0;
                    var VandAfgiftBeloeb = Tbx_VandAfgiftBeloeb.Value ?? 0;
                    var AfgiftTilsvarBeloeb = Tbx_AfgiftTilsvarBeloeb.Value ?? 0;

                    // The record is built before the call because it is also part of the request.
                    // Both creation and modification get the current time and user, and
                    // declaration_id is set only after success.
                    var NewVatDeclaration = new VatDeclaration()
                    {
                        company = GlobalVar.ActiveId,
                        c_date = DateTime.Now,
                        c_by = GlobalVar._CurrentUserId,
                        m_date = DateTime.Now,
                        m_by = GlobalVar._CurrentUserId,
                        declaration_id = "", //Returned transaction id
                        period_start = PeriodStart,
                        period_end = PeriodEnd,
                        declaration_deadline = DeclarationDeadline,
                        SalgsMomsBeloeb = (int)SalgsMomsBeloeb,
                        KoebsMomsBeloeb = (int)KoebsMomsBeloeb,
                        MomsEUYdelserBeloeb = (int)MomsEUYdelserBeloeb,
                        MomsEUKoebBeloeb = (int)MomsEUKoebBeloeb,
                        EUKoebBeloeb = (int)EUKoebBeloeb,
                        EUKoebYdelseBeloeb = (int)EUKoebYdelseBeloeb,
                        EUSalgBeloebVarerBeloeb = (int)EUSalgBeloebVarerBeloeb,
                        IkkeEUSalgBeloebVarerBeloeb = (int)IkkeEUSalgBeloebVarerBeloeb,
                        EUSalgYdelseBeloeb = (int)EUSalgYdelseBeloeb,
                        EksportOmsaetningBeloeb = (int)EksportOmsaetningBeloeb,
                        OlieAfgiftBeloeb = (int)OlieAfgiftBeloeb,
                        ElAfgiftBeloeb = (int)ElAfgiftBeloeb,
                        GasAfgiftBeloeb = (int)GasAfgiftBeloeb,
                        KulAfgiftBeloeb = (int)KulAfgiftBeloeb,
                        CO2AfgiftBeloeb = (int)CO2AfgiftBeloeb,
                        VandAfgiftBeloeb = (int)VandAfgiftBeloeb,
                        AfgiftTilsvarBeloeb = (int)AfgiftTilsvarBeloeb,
                    };

                    // The period goes to the service as the row's raw strings, while the record
                    // holds the parsed DateTime values.
                    var ModtagMomsangivelseForeloebig = new ModtagMomsangivelseForeloebig(CvrNr, AngivelsePeriodeStart, AngivelsePeriodeSlut, NewVatDeclaration);
                    var ModtagMomsangivelseForeloebigResponse = ReadXml.ModtagMomsangivelseForeloebigBody(await client.CallService(ModtagMomsangivelseForeloebig, endpoints.ModtagMomsangivelseForeloebig));
                    _ModtagMomsangivelseForeloebig_O = ModtagMomsangivelseForeloebigResponse;

                    var Error2 = _ModtagMomsangivelseForeloebig_O.HovedOplysningerSvar.FejlStruktur;

                    // Success means the response's error list is empty; only then is the database
                    // touched.
                    if (Error2.Count == 0)
                    {
                        using (LandaroFinanceEntities ent_landaro = new LandaroFinanceEntities(EF_Tools.ChangeConnStr("LandaroFinanceEntities")))
                        {
                            // Looks for an existing declaration of the active company with the
                            // same start and end. If one exists, nothing is saved and
                            // TbxKvitteringID keeps its old text.
                            var result = ent_landaro.VatDeclaration
                          .Where(w => w.company == Landaro.Utilities.GlobalVar.ActiveId)
                          .Where(w => w.period_start == PeriodStart && w.period_end == PeriodEnd)
                          .FirstOrDefault();

                            if (result == null)
                            {
                                // The service's transaction identifier becomes the stored
                                // declaration_id and is shown for the later receipt query.
                                NewVatDeclaration.declaration_id = _ModtagMomsangivelseForeloebig_O.TransaktionIdentifier;
                                ent_landaro.VatDeclaration.Add(NewVatDeclaration);
                                ent_landaro.SaveChanges();
                                TbxKvitteringID.Text = _ModtagMomsangivelseForeloebig_O.TransaktionIdentifier;
                            }
                        }
                    }
                    else
                    {
                        LandaroMessageBox.Show("Momsangivelsen blev afvist.", "www.landaro.dk", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    Console.WriteLine("Finished");
                    break;
                case "MomsangivelseKvitteringHent":
                    // Sends the identifier currently in TbxKvitteringID; the reply is not parsed
                    // or stored.
                    var MomsangivelseKvitteringHent = new MomsangivelseKvitteringHent(CvrNr, TbxKvitteringID.Text);
                    await client.CallService(MomsangivelseKvitteringHent, endpoints.MomsangivelseKvitteringHent);
                    Console.WriteLine("Finished");
                    break;
                default:
                    // Any other command only writes a usage line to the console.
                    Console.WriteLine("Invalid command");
                    Console.WriteLine("dotnet run [VirksomhedKalenderHent]");
                    break;
            }
            return;
        }

        private async void BtnKvittering_Click(object sender, EventArgs e)
        {
            // Runs the receipt query on the UI thread, like the send button.
            await CallApi("MomsangivelseKvitteringHent");
        }

        /// <summary>
        /// Fetches the calendar again into _VirksomhedKalenderHent_O and rebinds the period list.
        /// </summary>
        private void BtnPeriode_Click(object sender, EventArgs e)
        {
            // The Load handler returns at its first await, so this click handler ends before the
            // new calendar arrives; KeyPreview and the color scheme are set again as well.
            VatDeclarationApi_Load(sender, e);
        }
    }
}
