/*
 * Runs the main window's startup: it reads and refreshes the license, finds and encrypts the
 * database settings, and opens a first database connection. It then checks the license key, seat
 * count, expiry, lock state and machine, shows the splash and login, loads the company's lists and
 * settings, and builds the status bar, image lists, menu and MDI background. Each failed check
 * sets the shared abort field and calls Application.Exit, and later blocks test abort before they
 * run. GlobalVar carries the connection string, user, role, company and the LandaroLoad progress
 * marker between these methods and the rest of the program. Mainform_Shown and Mainform_FormClosed
 * act only while abort is still false.
 */
using Landaro.DAL;
using Landaro.Utilities;
using Landaro.Utilities.Database;
using Infragistics.Win;
using Infragistics.Win.Misc;
using LicensLib;
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net;
using System.Threading.Tasks;
using System.Windows.Forms;
using ToolLib;
using GlobalCacheAll;
using Landaro.Functions;
using SplashScreen;

namespace Landaro
{
	public partial class MainformLandaro : Form
	{
		/// <summary>
		/// Startup runs as an async void handler: exceptions after the first await are only caught
		/// by the try blocks below. Each step writes a marker into GlobalVar.LandaroLoad so the
		/// catch can log how far startup got.
		/// </summary>
		private async void Mainform_Load(object sender, EventArgs e)
		{
			// The token from ActionBefore is handed to ActionAfter in the finally block, so memory
			// use is logged for the whole startup, including runs that end in an exception or an
			// abort.
			var memoryLog = Landaro.Utilities.Diagnostics.RuntimeMemoryLogger.ActionBefore();
			try
			{
				try
				{
					this._desktopAlert = new Infragistics.Win.Misc.UltraDesktopAlert();

					// LandaroLoad is overwritten step by step all through this method; the outer
					// catch logs its last value, so a new step should set its own marker before
					// any call that can throw.
					GlobalVar.LandaroLoad = "Error_ step 0";
					// The form stays hidden through every check and the login, and is made visible
					// near the end only when abort is still false.
					Visible = false;
					// load license file from file
					GlobalVar.LicenseAboDetails = LicenseAbo.GetLicense();
					// A remote refresh is tried only when a local license with a key was read;
					// with an empty key this block is skipped and the create or recreate path
					// further down handles it.
					if (!string.IsNullOrEmpty(GlobalVar.LicenseAboDetails.LicenseKey))
					{
						// when a license is present check if its updated local license
						// asume everything went well and overwrite file with remote license
						// NB! in case there is a problem on remote side then local licens will not be overwritten
						var rlD = LicenseAbo.GetRemoteLicense(GlobalVar.LicenseAboDetails.LicenseKey, true);
						// The remote copy replaces the in-memory license and the license file only
						// when its key equals the local key, so a remote reply with an empty or
						// different key leaves the local license untouched.
						if (rlD.LicenseKey == GlobalVar.LicenseAboDetails.LicenseKey)
						{
							GlobalVar.LicenseAboDetails = rlD;
							LicenseAbo.UpdateLicenseFile(GlobalVar.LicenseAboDetails);
						}
					}

					GlobalVar.LandaroLoad = "Error_ step 0.1";

					// The counter is reset before CheckDbConnectAll, which sets DbConnectAll_exist
					// and GlobalVar.ConnectionString; everything after this point reads those two
					// values.
					GlobalVar.Open_DBConnection_count = 0;
					CheckDbConnectAll();
					GlobalVar.LandaroLoad = "Error_ step 0.2";
					// Module initialisation runs after the connection settings are known and
					// before LicenseUtils.LicenseKey is read further down.
					LicenseUtils.InitModules(false);

					GlobalVar.LandaroLoad = "Error_ step 0.3";
					#region SecurityProtokol
					// Nyere servere kræver TLS1.2 hvorfor denne linje er tilføjet.
					ServicePointManager.SecurityProtocol = System.Net.SecurityProtocolType.Tls12;
					#endregion
					// GlobalVar.MainForm is set before the first dialog or connection of this
					// method, so other code that reaches the main form through GlobalVar finds it
					// from here on.
					GlobalVar.LandaroLoad = "Error_ step 1";
					GlobalVar.MainForm = this;
					app_path = AppDomain.CurrentDomain.BaseDirectory;
					// The same four style files are loaded by LoadStyleFiles; they are loaded here
					// even when the database setup is missing, before the first message box is
					// shown.
					Infragistics.Win.AppStyling.StyleManager.Load(app_path + @"\Styles\Vers2_Style.isl");
					Infragistics.Win.AppStyling.StyleManager.Load(app_path + @"\Styles\Vers2_ExploreMenu.isl", true, "ExploreMenu");
					Infragistics.Win.AppStyling.StyleManager.Load(app_path + @"\Styles\Vers2_ExploreSubMenu.isl", true, "ExploreSubMenu");
					Infragistics.Win.AppStyling.StyleManager.Load(app_path + @"\Styles\Vers2_RibbonMenu.isl", true, "RibbonMenu");
					// Without DbConnectAll.xml the user may open DBTOOL.exe from the current
					// directory, but the program exits either way, whatever the answer to the
					// question.
					if (!DbConnectAll_exist)
					{
						if (Landaro.Utilities.LandaroMessageBox.Show("Forbindelse til Databasen er ikke sat op. \n\r Klik OK for at åbne LANDARO Database værktøj.", "Confirm", MessageBoxButtons.OKCancel) == DialogResult.OK)
						{
							Process.Start(System.IO.Directory.GetCurrentDirectory() + "\\DBTOOL.exe");
						}
						this.abort = true;
						// Application.Exit does not return from this method, so the code keeps
						// running; only the blocks that test abort are skipped after this point.
						Application.Exit();
					}
					else
					{
						GlobalVar.LandaroLoad = "Error_ step 2";
						// This first connection is opened only to prove the database can be
						// reached; a null adapter (da) is treated as no connection, and the
						// program then stops.
						using (db_conn c00 = new db_conn(this.Name + " **FIRST DB CONNECT**", false))
						{
							if (c00.da == null)
							{
								string messagefirst = "Der er ikke forbindelse til Databasen og Landaro Business+ kan ikke starte." + Environment.NewLine + Environment.NewLine + "Prøv igen senere og hvis der stadigvæk er problemer med forbindelsen til databasen, skal du tag kontakt til jeres IT-ansvarlig";
								Landaro.Utilities.LandaroMessageBox.Show(messagefirst, "Database forbindelse", MessageBoxButtons.OK, MessageBoxIcon.Warning);
								this.abort = true;
								Application.Exit();
							}
							else
							{
								// Runs only when the first connection succeeded, and uses that
								// connection before it is disposed at the end of the using block.
								_temp_code.SetFinance_KontoNr_to_AccountNo(c00);
							}
						}
						GlobalVar.LandaroLoad = "Error_ step 2.1";
						// Everything from here to the end of the outer else runs only when neither
						// the missing setup nor the failed first connection set abort.
						if (!this.abort)
						{
							GlobalVar.LandaroLoad = "Error_ step 3";
							this.KeyPreview = true;
							this.ResizeRedraw = true;
							// Set only in the grace-period branch below; when true, the program
							// shows the expiry message and exits.
							bool confirm_licenses_update = false;
							GlobalVar.LandaroLoad = "Error_ step 4";
							// A non-empty key means a license is already active: its version and
							// remote state are checked. An empty key leads to the create or
							// recreate path in the else branch.
							if (!string.IsNullOrEmpty(LicenseUtils.LicenseKey))
							{
								GlobalVar.LandaroLoad = "Error_ step 4.0";
								GlobalVar.this_licenseKey = LicenseUtils.LicenseKey;
								GlobalVar.this_licenseType = LicenseUtils.LicenseType;

								// The version text from the license service is stripped of double
								// quotes before it is compared with the running file version.
								string vn = LicenseAbo.GetVersionNo(LicenseUtils.LicenseKey).Replace("\"", "");
								GlobalVar.LandaroLoad = "Error_ step 4.1";
								// A non-empty version means the license service answered. The
								// stored version is then updated when it differs from the running
								// file version, and a remote refresh follows once NextUpdate is
								// reached.
								if (!string.IsNullOrEmpty(vn))
								{
									// update se if version is acutal
									if (vn != MyAssemblyInfo.FileVersion) LicenseAbo.UpdVersionNo(LicenseUtils.LicenseKey, MyAssemblyInfo.FileVersion.ToString());
									GlobalVar.LandaroLoad = "Error_ step 4.2";
									// Before NextUpdate this block is skipped. After it, both
									// calls run on a pool thread while the UI thread blocks on
									// their results, and any exception is swallowed so an offline
									// start goes on.
									if (DateTime.Now >= LicenseUtils.NextUpdate)
									{
										try
										{
											GlobalVar.LandaroLoad = "Error_ step 4.2.1";
											//-- get active license / remote license
											bool license_active = Task.Run(async () => await LicenseAbo.ActiveLicense(LicenseUtils.LicenseKey)).GetAwaiter().GetResult();
											GlobalVar.LandaroLoad = "Error_ step 4.2.2";
											var rLD = Task.Run(() => LicenseAbo.GetRemoteLicense(LicenseUtils.LicenseKey, true)).GetAwaiter().GetResult();
											GlobalVar.LandaroLoad = "Error_ step 4.3";
											rLD = null;
										}
										catch (Exception)
										{
										}
									}
								}
								else
								{
									//-- give a grace periode of 7 days
									if (DateTime.Now >= LicenseUtils.NextUpdate.AddDays(7)) confirm_licenses_update = true;
								}
								// When no version came back, the start is refused once the clock
								// passes NextUpdate plus seven days: with NextUpdate on day 0 the
								// program still starts on day 6 and stops from day 7 on.
								if (confirm_licenses_update)
								{
									Landaro.Utilities.LandaroMessageBox.Show("Opdatering af Landaro Business+ licensen er gået over dato og har brug for en internet forbindelse for at kunne opdatere." + Environment.NewLine + "LANDARO-ERP afbrydes", "Licens opdatering", MessageBoxButtons.OK, MessageBoxIcon.Information);
									this.abort = true;
									Application.Exit();
								}
								GlobalVar.LandaroLoad = "Error_ step 4.4";
								vn = null;
							}
							else
							{
								GlobalVar.LandaroLoad = "Error_ step 4.51";
								// A new license is asked for when LICENSE.SYS or LICENSE.LIS is
								// missing, or when neither the license file nor LicenseUtils holds
								// a key. Otherwise the license is rebuilt from what exists.
								if (!File.Exists(app_path + @"\LICENSE.SYS") || !File.Exists(app_path + @"\LICENSE.LIS") || (string.IsNullOrEmpty(GlobalVar.LicenseAboDetails.LicenseKey) && string.IsNullOrEmpty(LicenseUtils.LicenseKey)))
								{
									// Yes restarts the program so the new license is read from the
									// start; any other answer ends it.
									DialogResult createResult = await LicenseAbo.CreateLicense().ConfigureAwait(false);
									if (createResult == DialogResult.Yes)
									{
										GlobalVar.LandaroLoad = "Error_ step 4.52";
										GlobalVar.LandaroLoad = "Error_ step 4.53";
										this.RestartProgram();
									}
									else
									{
										GlobalVar.LandaroLoad = "Error_ step 4.54";
										this.abort = true;
										Application.Exit();
										GlobalVar.LandaroLoad = "Error_ step 4.55";
									}
								}
								else
								{
									GlobalVar.LandaroLoad = "Error_ step 4.56";
									// The recreated license replaces GlobalVar.LicenseAboDetails,
									// which the machine check further down reads.
									GlobalVar.LicenseAboDetails = await LicenseAbo.ReCreateLicense().ConfigureAwait(true);
								}
								GlobalVar.LandaroLoad = "Error_ step 4.57";
							}

							// c01 stays open for the rest of the license checks, the login-related
							// loading and the seat registration, and is disposed when the using
							// block ends.
							GlobalVar.LandaroLoad = "Error_ step 5";
							//check connect
							using (db_conn c01 = new db_conn(this.Name + " **Licens**"))
							{
								// With still no license key after the create or recreate path, the
								// else branch at the bottom of this block ends the program without
								// a message.
								if (!string.IsNullOrEmpty(LicenseUtils.LicenseKey))
								{
									GlobalVar.LandaroLoad = "Error_ step 5.1";
									// Finder Datasource - Database - AppName
									clsConnectSqlServer clsSQL = new clsConnectSqlServer();
									// Each part of the connection string is split at its first '='
									// and only the listed keys are kept; a value that itself
									// contains ';' is cut at that character.
									string[] words = GlobalVar.ConnectionString.Split(';');
									// Example: "Data Source=srv;Initial Catalog=db;Application
									// Name=APP" sets Datasource to srv, Database to db and AppName
									// to APP. Keys are compared exactly and case-sensitively, so
									// "data source" or a space after ';' is not picked up. When a
									// key occurs twice, the later part wins, and CheckDbConnectAll
									// appends Application Name at the end.
									for (int i = 0; i < words.Count(); i++)
									{
										string[] words1 = words[i].Split(new[] { '=' }, 2);
										switch (words1[0])
										{
											case "Data Source":
												GlobalVar.Datasource = words1[1];
												break;

											case "Initial Catalog":
												GlobalVar.Database = words1[1];
												break;

											case "Application Name":
												GlobalVar.AppName = words1[1];
												break;

											case "User ID":
												GlobalVar.DBUser_ID = words1[1];
												break;

											case "Password":
												GlobalVar.DBPassword = words1[1];
												break;
										}
									}
									//check_database_connection
									GlobalVar.LandaroLoad = "Error_ step 5.2";

									// The seat, expiry, lock and machine checks below all run only
									// when this connection check passes; otherwise the program
									// stops with the message in the else branch.
									if (DB_ToolBox.check_database_connection(c01))
									{
										GlobalVar.LandaroLoad = "Error_ step 6";
										// This client's own connection row is added only after the
										// login further down, so the count here covers the other
										// running clients: with MaxUsers 5 and five rows, the
										// start is refused.
										LicenseUtils.UsersOnline = db_app_users_func.get_all_app_users_conn(c01).Rows.Count;
										// The program exits here only when the message box returns
										// OK; the following checks still run in either case.
										if (LicenseUtils.UsersOnline >= LicenseUtils.MaxUsers)
										{
											DialogResult result = Landaro.Utilities.LandaroMessageBox.Show("Der er ikke licens til flere samtidige brugere, programmet lukkes");
											if (result == DialogResult.OK)
											{
												this.abort = true;
												Application.Exit();
											}
										}
										GlobalVar.LandaroLoad = "Error_ step 6.1";

										// An expired license gets one update attempt first; the
										// test is then repeated, and only a license that is still
										// expired stops the program.
										if (LicenseUtils.CanExpire && LicenseUtils.ExpireDate < DateTime.Now)
										{
											// attempt to update =>
											await LicenseAbo.UpdateLicense(LicenseUtils.LicenseKey);
										}

										GlobalVar.LandaroLoad = "Error_ step 6.2";
										if (LicenseUtils.CanExpire && LicenseUtils.ExpireDate < DateTime.Now)
										{
											Landaro.Utilities.LandaroMessageBox.Show("Licensen er udløbet " + LicenseUtils.ExpireDate.ToShortDateString() + ", programmet lukkes");
											this.abort = true;
											Application.Exit();
										}
										GlobalVar.LandaroLoad = "Error_ step 6.3";
										// Either flag false stops the program: the license itself,
										// or its holder, is not active.
										if (!LicenseUtils.LicenseActive || !LicenseUtils.LicenseHolderActive)
										{
											Landaro.Utilities.LandaroMessageBox.Show("Licensen er spærret, programmet lukkes");
											this.abort = true;
											Application.Exit();
										}
										GlobalVar.LandaroLoad = "Error_ step 6.4";
										// GetMachineChk returns a machine name from the license
										// details and fills LocalIPAddress by reference. A name
										// other than this computer's stops the program, and a
										// missing LICENSE.SYS stops it too.
										if (File.Exists(app_path + @"\LICENSE.SYS"))
										{
											string LocalIPAddress = "";
											if (LicenseAbo.GetMachineChk(GlobalVar.LicenseAboDetails, ref LocalIPAddress) != System.Environment.MachineName)
											{
												Landaro.Utilities.LandaroMessageBox.Show("Ulovlig licens");
												this.abort = true;
												Application.Exit();
											}
											LocalIPAddress = null;
										}
										else
										{
											Landaro.Utilities.LandaroMessageBox.Show("Ulovlig licens" + Environment.NewLine + "LICENSE.SYS mangler");
											this.abort = true;
											Application.Exit();
										}

										GlobalVar.LandaroLoad = "Error_ step 6.5";
										// Records whether every license check above passed, since
										// abort is still false only then.
										LandaroIsActiveted = !abort;

										// The version row is read now, while c01 is open, and
										// evaluated after the splash has been shown.
										DataTable _dt_db_version = db_version_func.get_db_version(c01.da);

										GlobalVar.LandaroLoad = "Error_ step 6.6";
										// Task.WaitAll blocks until ShowSplashStart has returned,
										// so the splash exists before its texts and logo are set
										// below.
										var task = Task.Factory.StartNew(() => ShowSplashStart());
										Task.WaitAll(task);

										GlobalVar.LandaroLoad = "Error_ step 6.7";
										// GlobalCacheMenu copies its path from GlobalCache, so
										// GlobalCache must be set first.
										GlobalCacheAll.GlobalCache.Instance._appPath = this.app_path;
										GlobalVar.LandaroLoad = "Error_ step 6.7.1";
										MenuToolLib.GlobalCacheMenu.Instance._appPath = GlobalCacheAll.GlobalCache.Instance._appPath;

										GlobalVar.LandaroLoad = "Error_ step 6.7.2";

										GlobalCacheAll.GlobalCache.Instance.LanguagePriFix = "GB";
										// OfficeBlue / 2007Blue
										GlobalVar.LandaroLoad = "Error_ step 6.7.3";
										Infragistics.Win.Office2007ColorTable.ColorScheme = Infragistics.Win.Office2007ColorScheme.Blue;

										GlobalVar.LandaroLoad = "Error_ step 6.7.4";
										// This version text is shown on the splash next to the
										// program version.
										GlobalVar._posVersionCertifikat = AssemblyFromDll.GetVersionStringFromAssemblyDLL("Landaro.Dallelix");

										GlobalVar.LandaroLoad = "Error_ step 6.7.5";
										StartSplash.StartPosition = FormStartPosition.CenterScreen;

										GlobalVar.LandaroLoad = "Error_ step 6.7.6";
										StartSplash.Apptext(ToolLib.MyAssemblyInfo.Product, "Version " + ToolLib.MyAssemblyInfo.FileVersion.ToString() + " / POS " + GlobalVar._posVersionCertifikat, 5);
										GlobalVar.LandaroLoad = "Error_ step 6.7.7";
										StartSplash.settext1("Licenshaver   " + LicenseUtils.LicenseHolder, 5);
										GlobalVar.LandaroLoad = "Error_ step 6.7.8";
										StartSplash.settext2("Antal Brugere " + LicenseUtils.MaxUsers, 5);
										GlobalVar.LandaroLoad = "Error_ step 6.7.9";
										GlobalVar.LandaroLoad = "Error_ step 6.8";
										GlobalVar.LandaroLoad = "Error_ step 6.9";
										getdealer = new Landaro.Functions.DealerInfo();
										StartSplash.dealer_logo(getdealer.Logo, 5);

										// Errors from showing the splash or filling the main form
										// data are ignored here; SetMainFormData is called again
										// after the login.
										try { StartSplash.Show(); } catch (Exception) { }
										try { SetMainFormData(); } catch (Exception) { }
										// DoEvents lets the splash paint before the blocking steps
										// that follow.
										Application.DoEvents();
										GlobalVar.LandaroLoad = "Error_ step 6.10";
										// Only the first row is read. The bool fields accept
										// "True" or "False", and anything else, such as an empty
										// value from a database null, stays false.
										if (_dt_db_version.Rows.Count > 0)
										{
											GlobalVar.app_update_has_run = false;
											GlobalVar.app_is_running_update = false;
											bool var_app_update_has_run = false;
											bool var_app_update_is_running = false;
											bool.TryParse(_dt_db_version.Rows[0]["app_update_has_run"].ToString(), out var_app_update_has_run);
											bool.TryParse(_dt_db_version.Rows[0]["app_update_is_running"].ToString(), out var_app_update_is_running);
											int db_version_col_1 = 0; int.TryParse(_dt_db_version.Rows[0]["version_col_1"].ToString(), out db_version_col_1);
											int db_version_col_2 = 0; int.TryParse(_dt_db_version.Rows[0]["version_col_2"].ToString(), out db_version_col_2);
											int db_version_col_3 = 0; int.TryParse(_dt_db_version.Rows[0]["version_col_3"].ToString(), out db_version_col_3);
											int db_version_col_4 = 0; int.TryParse(_dt_db_version.Rows[0]["version_col_4"].ToString(), out db_version_col_4);

											string db_version = _dt_db_version.Rows[0]["version_db"].ToString();
											// The dots are removed before parsing, so "1.2.3"
											// becomes 123; text that is still not a number leaves
											// the value at 0.
											string db_version_strip = db_version.Replace(".", "");
											int db_version_int = 0; int.TryParse(db_version_strip, out db_version_int);

											string version_update_from = _dt_db_version.Rows[0]["version_update_from"].ToString();
											string version_update_from_strip = version_update_from.Replace(".", "");
											int version_update_from_int = 0; int.TryParse(version_update_from_strip, out version_update_from_int);
											GlobalVar.app_update_has_run = var_app_update_has_run;
											GlobalVar.app_is_running_update = var_app_update_is_running;
											// A flag set in the database says an update is
											// running; this client then stops so that it does not
											// start during the update.
											if (GlobalVar.app_is_running_update)
											{
												Landaro.Utilities.LandaroMessageBox.Show("Landaro Business+ er i gang med at blive opdateret" + "\n" + "[Landaro Business+ afbrydes!]", "Opdaterings advarsel!", MessageBoxButtons.OK, MessageBoxIcon.Stop);
												this.abort = true;
												Application.Exit();
											}
										}

										GlobalVar.LandaroLoad = "Error_ step 6.11";
										GlobalVar.LandaroLoad = "Error_ step 6.12";
										// LoginForm sets the user, role, company and UserIsOnline;
										// a cancelled login sets abort, and the block below is
										// then skipped.
										LoginForm();
										GlobalVar.LandaroLoad = "Error_ step 6.13";
										if (!this.abort)
										{
											GlobalVar.LandaroLoad = "Error_ step 6.131";
											// A user who is already marked online must confirm.
											// Answering No ends the program, Yes clears the flag
											// so the setup below runs.
											if (UserIsOnline)
											{
												if (Landaro.Utilities.LandaroMessageBox.Show("Brugeren " + GlobalVar._CurrentUser + " står til at den allerede logget på." + Environment.NewLine + Environment.NewLine + "Ønsker du stadigvæk at logge på med denne bruger ??", "Landaro Software", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk) == DialogResult.No)
												{
													this.abort = true;
													Application.Exit();
												}
												else
												{
													UserIsOnline = false;
												}
											}

											GlobalVar.LandaroLoad = "Error_ step 6.132";
											if (!UserIsOnline)
											{
												// The online mark is set for every user except SYS;
												// a failure only shows a message and the start goes
												// on.
												GlobalVar.LandaroLoad = "Error_ step 6.1321";
												//set user online status
												if (GlobalVar._CurrentUser != "SYS")
												{
													try
													{
														Landaro.Functions.GlobalFunctionsFunc.SetUserOnline(GlobalVar._CurrentUser);
													}
													catch
													{
														Landaro.Utilities.LandaroMessageBox.Show("Fejl i set last");
													}
												}

												// Initialsiere Regskabs år start og slut dato
												DataTable dt_account_year = db_account_year_func.get_account_year(c01.da);
												// Only the first account-year row is used. A date
												// that will not parse stays DateTime.MinValue, so
												// LastActiveFinancialYearId then becomes 1.
												if (dt_account_year.Rows.Count != 0)
												{
													try
													{
														GlobalVar.LandaroLoad = "Error_ step 6.1324_0";
														DateTime d_res_from; DateTime d_res_to;
														DateTime.TryParse(Convert.ToString(dt_account_year.Rows[0]["StartDate"]), out d_res_from);
														DateTime.TryParse(Convert.ToString(dt_account_year.Rows[0]["EndDate"]), out d_res_to);
														GlobalVar.FromYear = Convert.ToString(d_res_from);
														GlobalVar.ToYear = Convert.ToString(d_res_to);
														GlobalVar.LastActiveFinancialYearId = d_res_from.Year;
														GlobalVar.LandaroLoad = "Error_ step 6.1324_1";
														// With POS licensed, the receipt printer of register
														// 1 is taken when exactly one row comes back; none
														// or several rows leave it blank.
														if (LicenseUtils.Pos)
														{
															DataTable dt1 = DBPosFunc.GetPosKasseKartOne(1);
															GlobalVar.LandaroLoad = "Error_ step 6.1325";
															if (dt1.Rows.Count == 1)
																GlobalVar._posKasse1DefaultBonPrinter = dt1.Rows[0]["DefaultBonPrinter"].ToString();
															else
																GlobalVar._posKasse1DefaultBonPrinter = "";
															dt1 = null;
														}
														GlobalVar.LandaroLoad = "Error_ step 6.1326";
													}
													catch (Exception ex)
													{
														// A failure here is logged and shown, but the start
														// goes on with whatever values were set before the
														// error.
														LogFiles.WriteErrorLog("Fejl: Opstart, Init regnskabs år start/slut " + ex.Message);
														Landaro.Utilities.LandaroMessageBox.Show("Fejl: Mangler regnskabs år start/slut");
													}
													GlobalVar.LandaroLoad = "Error_ step 6.1327";
												}

												// The status bar is updated through Invoke when this
												// code runs on a thread other than the one that
												// created it.
												if (this.statusbar1.InvokeRequired)
												{
													this.statusbar1.Invoke(new MethodInvoker(SetStatusBarInfos));
												}
												else
													SetStatusBarInfos();

												// The transparent panel fills the status bar's
												// Notification panel and holds the 23×23 button that
												// opens the messages.
												UltraPanel pnlControl = new UltraPanel();
												pnlControl.Name = "pnl_msg";
												pnlControl.Appearance.BackColor = Color.Transparent;
												statusbar1.Panels["Notification"].Control = pnlControl;

												ControlBase c = new Infragistics.Win.Misc.UltraButton();
												c.Appearance.BorderAlpha = Infragistics.Win.Alpha.Transparent;
												c.Dock = DockStyle.Right;
												c.Location = new System.Drawing.Point(0, 0);
												c.Name = "btn_show_messages";
												c.Size = new System.Drawing.Size(23, 23);
												c.MaximumSize = new System.Drawing.Size(23, 23);
												c.Appearance.BackColor = System.Drawing.Color.FromArgb(98, 98, 98);
												c.Appearance.ForeColor = Color.White;
												c.TabIndex = 0;
												c.Text = "M";
												c.AutoSize = false;
												c.Click += btn_show_messages_Click;
												pnlControl.ClientArea.Controls.Add(c);

												GlobalVar.LandaroLoad = "Error_ step 6.1324";
												SetMainFormData();
												#region imagelist
												// Index 0 holds the closed folder, index 1 the open
												// folder, and indexes 2 to 11 the logo. A missing
												// file throws, and the outer catch then logs the
												// error and stops the program.
												Image imgClosed = Image.FromFile(this.app_path + @"\ModuleIcons\16\folder_closed_16.png");
												this._imagelist.Images.Add(imgClosed);

												Image imgOpen = Image.FromFile(this.app_path + @"\ModuleIcons\16\folder_open_16.png");
												this._imagelist.Images.Add(imgOpen);

												Image img0 = Image.FromFile(this.app_path + @"\ModuleIcons\16\LandaroLogo.png");
												this._imagelist.Images.Add(img0);
												Image img1 = Image.FromFile(this.app_path + @"\ModuleIcons\16\LandaroLogo.png");
												this._imagelist.Images.Add(img1);
												Image img2 = Image.FromFile(this.app_path + @"\ModuleIcons\16\LandaroLogo.png");
												this._imagelist.Images.Add(img2);
												Image img3 = Image.FromFile(this.app_path + @"\ModuleIcons\16\LandaroLogo.png");
												this._imagelist.Images.Add(img3);
												Image img4 = Image.FromFile(this.app_path + @"\ModuleIcons\16\LandaroLogo.png");
												this._imagelist.Images.Add(img4);
												Image img5 = Image.FromFile(this.app_path + @"\ModuleIcons\16\LandaroLogo.png");
												this._imagelist.Images.Add(img5);
												Image img6 = Image.FromFile(this.app_path + @"\ModuleIcons\16\LandaroLogo.png");
												this._imagelist.Images.Add(img6);
												Image img7 = Image.FromFile(this.app_path + @"\ModuleIcons\16\LandaroLogo.png");
												this._imagelist.Images.Add(img7);
												Image img8 = Image.FromFile(this.app_path + @"\ModuleIcons\16\LandaroLogo.png");
												this._imagelist.Images.Add(img8);
												Image img9 = Image.FromFile(this.app_path + @"\ModuleIcons\16\LandaroLogo.png");
												this._imagelist.Images.Add(img9);

												GlobalVar.LandaroLoad = "Error_ step 6.1325";
												// imageList1 is cleared and refilled in the same
												// order, so both lists end with the same twelve
												// images at the same indexes.
												this.imageList1.Images.Clear();
												for (int i = 0; i < this._imagelist.Images.Count; i++)
												{
													this.imageList1.Images.Add(_imagelist.Images[i]);
												}
												#endregion
												GlobalVar.LandaroLoad = "Error_ step 6.1326";
												GlobalVar.LandaroLoad = "Error_ step 6.1327";
												// The menu is built after the image lists are filled
												// and after the login has set the user, role and
												// company.
												CreateMainMenu(false);
												GlobalVar.LandaroLoad = "Error_ step 6.1328";
												GlobalVar.LandaroLoad = "Error_ step 6.1329";

												//------------engelsk resource-------------
												ToolCase.SetInfragisticsResourceCustomizer();

												// Texts in the Infragistics dialogs and the tabbed
												// MDI menu items are replaced by Danish ones; the
												// validation error header gets the fixed text given
												// here.
												var cc4 = Infragistics.Win.SupportDialogs.Resources.Customizer;
												cc4.SetCustomizedString("ConditionalFormatting_Operator_Contains", "Indeholder");
												var cc5 = Infragistics.Win.UltraWinTabbedMdi.Resources.Customizer;
												cc5.SetCustomizedString("MenuItemCancel", "Anuller");
												cc5.SetCustomizedString("MenuItemClose", "Luk");
												cc5.SetCustomizedString("MenuItemMaximize", "Maksimer");
												cc5.SetCustomizedString("MenuItemMoveToNextGroup", "Flyt til næste gruppe");
												cc5.SetCustomizedString("MenuItemMoveToPreviousGroup", "Flyt til forrige gruppe");
												cc5.SetCustomizedString("MenuItemNewHorizontalGroup", "Ny horisontal gruppe");
												cc5.SetCustomizedString("MenuItemNewVerticalGroup", "Ny vertikal gruppe");
												var cc6 = Infragistics.Win.Misc.Resources.Customizer;
												cc6.SetCustomizedString("Validate_ErrorNotificationMessageHeader", "Your message here");

												GlobalVar.LandaroLoad = "Error_ step 6.1330";
												Application.DoEvents();
											}

											GlobalVar.LandaroLoad = "Error_ step 6.133";
											// The general settings are read first because
											// use_user_info decides whether run_globale_value
											// loads the user's info rows.
											Landaro.Parameters.generally_settings.get_settings(GlobalVar.ActiveId, 0, GlobalVar._CurrentUserId);
											if (Landaro.Parameters.generally_settings.use_user_info)
												GlobalVar.use_user_info = true;
											else
												GlobalVar.use_user_info = false;
											GlobalVar.LandaroLoad = "Error_ step 6.134";
											// Fills the lookup lists and settings from c01's
											// adapter while the connection is still open.
											run_globale_value(c01.da);
											GlobalVar.LandaroLoad = "Error_ step 6.135";
											GlobalVar.LandaroLoad = "Error_ step 6.136";
										}
										GlobalVar.LandaroLoad = "Error_ step 6.14";
										// The user connection is registered only when the login
										// went on (Mainform_FormClosed removes it then), and is
										// what the seat count of later starts includes.
										if (!this.abort)
											db_app_users_func.upd_add_app_users_conn(c01);

										// Reached only when the database check passed, whether or
										// not abort was set.
										GlobalVar.LandaroLoad = "Error_ step 6.15";
										GlobalVar.LandaroLoad = "Error_ step 6.16";

										_temp_code.check_account_sum();
										GlobalVar.LandaroLoad = "Error_ step 6.17";
									}
									else
									{
										GlobalVar.LandaroLoad = "Error_ step 7";
										Landaro.Utilities.LandaroMessageBox.Show("Der er ikke forbindelse til Databasen" + Environment.NewLine + Environment.NewLine + "Kontakt vendligst din Landaro forhandler eller prøv igen lidt senere", "Database forbindelse", MessageBoxButtons.OK, MessageBoxIcon.Information);
										this.abort = true;
										Application.Exit();
									}
								}
								else
								{
									this.abort = true;
									Application.Exit();
								}
							}
							GlobalVar.LandaroLoad = "Error_ step 8";
							if (!this.abort)
							{
								// Only role 0 starts the database monitor, and only when its
								// worker is not already busy; a start failure is logged and the
								// program goes on.
								if (GlobalVar._CurrentUserRole == 0)
								{
									try
									{
										if (!this.bw_DbMonitor.IsBusy)
											Start_bw_DbMonitor();
									}
									catch (Exception ex)
									{
										// The current time text, with slashes, spaces and colons
										// removed, is passed as the log call's second argument.
										Log_files.Error_log_email("TryCatch", System.DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "MainFormLandaro.cs bw_DbMonitor (#FULL)", ex, "");
									}
								}

								GlobalVar.LandaroLoad = "Error_ step 8.9";
								// Every role other than 0 loses the two tools for creating and
								// deleting an accounting set.
								if (GlobalVar._CurrentUserRole != 0)
								{
									this.ultraToolbarsManager1.Tools["opretregnskab"].SharedProps.Visible = false;
									this.ultraToolbarsManager1.Tools["sletregnskab"].SharedProps.Visible = false;
								}
								GlobalVar.LandaroLoad = "Error_ step 8.9";
								StartMailService();

								// Set Mdi background
								GlobalVar.LandaroLoad = "Error_ step 9";

								// Each control that is an MdiClient gets the company colour and no
								// border. SetMDIBorderStyle reads the mdiclient field, so it is
								// called while that field holds the client found.
								mdiclient = null;
								Control.ControlCollection controls = this.Controls;
								List<MdiClient> mdiClients = this.Controls.OfType<MdiClient>().ToList();

								for (int i = 0; i < this.Controls.Count; i++)
								{
									mdiclient = this.Controls[i] as MdiClient;
									if (mdiclient != null)
									{
										this.mdiclient.BackColor = GlobalVar.ActiveColor;
										SetMDIBorderStyle(BorderStyle.None);
									}
								}
								// The dock splitter bars are set to 4 pixels wide and drawn
								// without a border.
								this.dockManager.SplitterBarWidth = 4;
								this.dockManager.BorderStyleSplitterBars = Infragistics.Win.UIElementBorderStyle.None;
								mdiClients = null;
								controls = null;
							}
							GlobalVar.LandaroLoad = "Error_ step 10";
						}
					}
					GlobalVar.LandaroLoad = "Error_ step 11";
				}
				catch (Exception ex)
				{
					// The last LandaroLoad marker is logged with the exception so the failing
					// step can be found.
					Landaro.Utilities.Log_files.Error_log_email("TryCatch", System.DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "MainfromLandaro.cs Mainform_Load (#FULL)", ex, "GlobalVar.LandaroLoad: " + GlobalVar.LandaroLoad);
					// Any exception in the steps above ends the program after it has been logged
					// with its step marker.
					this.abort = true;
					Application.Exit();
				}

				// The form becomes visible only after a startup that did not abort.
				if (!this.abort)
					this.Visible = true;
				// RunBg starts true and no shown code sets it false, so the in-memory load runs
				// here only when that field is changed.
				if (!this.RunBg)
					this.Set_InMemory(true);

				// On success the step marker is replaced by OK and the time the startup finished.
				GlobalVar.LandaroLoad = "OK " + System.DateTime.Now.ToString();
			}
			finally
			{
				// Runs after the last await of the handler has finished, so it covers the awaited
				// license calls as well.
				Landaro.Utilities.Diagnostics.RuntimeMemoryLogger.ActionAfter("UI:Main.Startup", memoryLog);
			}
		}
		#region Taken from the older main form (051): constructor, fields and window handlers
		/// <summary>
		/// Standard Win32 indexes for GetWindowLong and SetWindowLong (window style and extended
		/// style) and the bits that SetMDIBorderStyle sets or clears.
		/// </summary>
		const int GWL_STYLE = (-16);
		const int GWL_EXSTYLE = (-20);
		const int WS_BORDER = 0x00800000;
		const int WS_EX_CLIENTEDGE = 0x00000200;
		/// <summary>
		/// SetWindowPos flags: together they keep the size, position, Z order and activation, and
		/// make Windows redraw the frame after a style change.
		/// </summary>
		const uint SWP_NOSIZE = 0x0001;
		const uint SWP_NOMOVE = 0x0002;
		const uint SWP_NOZORDER = 0x0004;
		const uint SWP_NOACTIVATE = 0x0010;
		const uint SWP_FRAMECHANGED = 0x0020;
		const uint SWP_NOOWNERZORDER = 0x0200;
		[System.Runtime.InteropServices.DllImport("user32.dll", CharSet = System.Runtime.InteropServices.CharSet.Auto)]
		private static extern int SetWindowLong(System.IntPtr hWnd, int Index, int Value);
		[System.Runtime.InteropServices.DllImport("user32.dll", CharSet = System.Runtime.InteropServices.CharSet.Auto)]
		private static extern int GetWindowLong(System.IntPtr hWnd, int Index);
		[System.Runtime.InteropServices.DllImport("user32.dll", ExactSpelling = true)]
		private static extern int SetWindowPos(System.IntPtr hWnd, IntPtr hWndInsertAfter, int X, int Y, int cx, int cy, uint uFlags);

		/// <summary>
		/// Holds the MDI client found in Mainform_Load; SetMDIBorderStyle works on its handle.
		/// </summary>
		MdiClient mdiclient;
		/// <summary>
		/// Filled once after login and copied into imageList1, so both lists keep the same order.
		/// </summary>
		private ImageList _imagelist = new ImageList();
		/// <summary>
		/// Created with the form, shown during startup and closed and disposed in Mainform_Shown.
		/// </summary>
		SplashScreen.StartSplash_form StartSplash = new SplashScreen.StartSplash_form();
		LicenseAbo_WS LicenseAbo = new LicenseAbo_WS();
		private Landaro.Functions.DealerInfo getdealer;
		/// <summary>
		/// Set by every failed check, by a cancelled login and by the outer catch; Mainform_Shown
		/// and Mainform_FormClosed return early or do nothing while it is true.
		/// </summary>
		private bool abort;
		/// <summary>
		/// Set from the login form's InUse and cleared when the user confirms logging in anyway.
		/// </summary>
		private bool UserIsOnline;
		private Form _BeforeDachboard = new Form();
		private string app_path = AppDomain.CurrentDomain.BaseDirectory;
		/// <summary>
		/// CheckDbConnectAll sets this to false when DbConnectAll.xml is missing, and startup then
		/// stops.
		/// </summary>
		private bool DbConnectAll_exist = true;
		/// <summary>
		/// Decides whether Set_InMemory runs at the end of startup; it runs only when this is
		/// false.
		/// </summary>
		private bool RunBg = true;
		/// <summary>
		/// True only when the license checks in Mainform_Load left abort false.
		/// </summary>
		private bool LandaroIsActiveted;
		private bool TriedToCloseLandaro;
		private Infragistics.Win.Misc.UltraDesktopAlert _desktopAlert;
		private Infragistics.Win.UltraWinExplorerBar.UltraExplorerBar FavExploreBar;
		private Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup FavGroup;
		private Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup FavGroup02;
		private Landaro.MailService.QueueRunner _qr;
		private System.ComponentModel.BackgroundWorker bw_DataImport = new System.ComponentModel.BackgroundWorker();
		private System.ComponentModel.BackgroundWorker bw_BigTasksLoop = new System.ComponentModel.BackgroundWorker();
		/// <summary>
		/// Started in Mainform_Load for role 0 only, when it is not already busy.
		/// </summary>
		private System.ComponentModel.BackgroundWorker bw_DbMonitor = new System.ComponentModel.BackgroundWorker();
		private System.ComponentModel.BackgroundWorker bw_MailServerSender = new System.ComponentModel.BackgroundWorker();
		private System.ComponentModel.BackgroundWorker bw_MailServerStatus = new System.ComponentModel.BackgroundWorker();
		private Timer StatusMonitorTimer = new Timer();

		public MainformLandaro()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Does nothing after an aborted startup. Otherwise it closes and disposes the splash,
		/// maximises the window, may show the user info form, and then starts the start-up forms
		/// and the two background workers.
		/// </summary>
		private void Mainform_Shown(object sender, EventArgs e)
		{
			if (abort)
				return;
			StartSplash.CloseWaitForm(0);
			StartSplash.Dispose();
			this.ShowInTaskbar = true;
			WindowState = FormWindowState.Maximized;
			this.Focus();
			// The flag comes from the user's row in LoginForm; when the value is missing or cannot
			// be read, the form is not shown.
			if (GlobalVar.show_user_info_at_start)
			{
				Landaro.Shared_forms.user_info_landaro_business fA = new Landaro.Shared_forms.user_info_landaro_business();
				fA.Text = "Min Landaro Business+ ( " + GlobalVar._CurrentUser + " )";
				fA.ShowDialog();
			}
			OpenSetStartUpForms();
			Run_bw_DataImport();
			Run_bw_BigTasksLoop();
		}

		/// <summary>
		/// Cleanup runs only after a startup that did not abort and for a named user other than
		/// SYS, so aborted or SYS sessions leave no rows to remove.
		/// </summary>
		private void Mainform_FormClosed(object sender, FormClosedEventArgs e)
		{
			if (abort == false)
			{
				if (GlobalVar._CurrentUser != "SYS" && GlobalVar._CurrentUser != null)
				{
					using (DAL.db_conn db = new DAL.db_conn(this.Name))
					{
						// Removes this client's row from the table that counts concurrent users.
						DAL.db_app_users_func.del_app_users_conn(true, true, db.da, db.cn);
						GlobalFunctionsFunc.SetUserOffline(GlobalVar._CurrentUser);
						// Writes the session's user info back only when the feature is on and the
						// list has entries.
						if (GlobalVar.use_user_info && GlobalVar.user_info_list.Count() > 0)
						{
							// The empty user_info table supplies the columns; the list is then
							// converted into rows of that table.
							DataTable dt_user_info = DAL.db_get_empty_tables_func.get_empty_table(db.da, "user_info");
							dt_user_info = list_converter.convert_list_to_datatable_insert(GlobalVar.user_info_list, dt_user_info);
							for (int i = 0; i <= dt_user_info.Rows.Count - 1; i++)
							{
								int tmp_id = -1;
								// An id that does not parse stays -1 and counts as an existing
								// row, so it goes to the update branch.
								int.TryParse(dt_user_info.Rows[i]["id"].ToString(), out tmp_id);
								// Id 0 marks a row made in this session (insert); others are updated.
								if (tmp_id == 0)
									ToolLib.DbFunctionsAll.DoInsert_WOC(dt_user_info, i, 1, true, db.cn);
								else
									ToolLib.DbFunctionsAll.DoUpdate_WOC(dt_user_info, i, 1, true, "id", db.cn);
							}
						}
					}
				}
			}
		}

		private void Mainform_FormClosing(object sender, FormClosingEventArgs e)
		{
		}

		/// <summary>
		/// Both size handlers repaint the whole form so the layout is redrawn after a resize.
		/// </summary>
		private void Mainform_ResizeEnd(object sender, EventArgs e)
		{
			this.Refresh();
		}

		private void Mainform_SizeChanged(object sender, EventArgs e)
		{
			this.Refresh();
		}

		private void Mainform_KeyDown(object sender, KeyEventArgs e)
		{
		}

		/// <summary>
		/// Removes the dots and parses the rest: "2.10.5" gives 2105, and text that is not a number
		/// gives 0. A null argument throws in Replace and the catch returns 0.
		/// </summary>
		private int create_version_int(string _version_string)
		{
			int res_int = 0;
			try
			{
				int.TryParse(_version_string.Replace(".", ""), out res_int);
			}
			catch
			{
				res_int = 0;
			}

			return res_int;
		}

		/// <summary>
		/// Reads both style words of the MDI client, sets or clears the sunken edge and the single
		/// border by the chosen style, writes them back, and calls SetWindowPos so the frame is
		/// redrawn. None clears both bits.
		/// </summary>
		private void SetMDIBorderStyle(BorderStyle value)
		{
			int style = GetWindowLong(mdiclient.Handle, GWL_STYLE);
			int exStyle = GetWindowLong(mdiclient.Handle, GWL_EXSTYLE);
			switch (value)
			{
				case BorderStyle.Fixed3D:
					exStyle |= WS_EX_CLIENTEDGE;
					style &= ~WS_BORDER;
					break;
				case BorderStyle.FixedSingle:
					exStyle &= ~WS_EX_CLIENTEDGE;
					style |= WS_BORDER;
					break;
				case BorderStyle.None:
					style &= ~WS_BORDER;
					exStyle &= ~WS_EX_CLIENTEDGE;
					break;
			}
			SetWindowLong(mdiclient.Handle, GWL_STYLE, style);
			SetWindowLong(mdiclient.Handle, GWL_EXSTYLE, exStyle);
			SetWindowPos(mdiclient.Handle, IntPtr.Zero, 0, 0, 0, 0,
				SWP_NOACTIVATE | SWP_NOMOVE | SWP_NOSIZE | SWP_NOZORDER | SWP_NOOWNERZORDER | SWP_FRAMECHANGED);
		}

		/// <summary>
		/// Each list is first set to a new empty list, so an empty table leaves an empty list and
		/// not the previous contents.
		/// </summary>
		private void run_globale_value(System.Data.SqlClient.SqlDataAdapter da)
		{
			Utilities.GlobalVar.user_info_list = new List<Utilities.Enities.user_info_class.user_info>();
			// User info rows are loaded only when use_user_info was set from the general settings
			// before this call.
			if (Utilities.GlobalVar.use_user_info)
			{
				DataTable user_info = DAL.db_app_users_func.get_user_info_current_user(Utilities.GlobalVar._CurrentUserId, da);

				if (user_info.Rows.Count > 0)
				{
					Utilities.GlobalVar.user_info_list = Utilities.list_converter.create_user_info_list_from_table(user_info);
				}
			}

			Utilities.GlobalVar.finance_period_list = new List<Utilities.Enities.finance_period_class.finance_period_data>();

			DataTable finance_period = DAL.db_finance_period_func.get_finance_period(da);

			if (finance_period.Rows.Count > 0)
			{
				Utilities.GlobalVar.finance_period_list = Utilities.list_converter.make_finance_period_list_from_table(finance_period);
			}

			Utilities.GlobalVar.zip_code_list = new List<Utilities.Enities.zip_class>();

			DataTable tmp_zip_list = DAL.db_addresses_func.get_all_zip_codes(da);

			if (tmp_zip_list.Rows.Count > 0)
			{
				Utilities.GlobalVar.zip_code_list = Utilities.list_converter.create_zip_list_from_table(tmp_zip_list);
			}

			Utilities.GlobalVar.tax_code_list = new List<Utilities.Enities.tax_code_class.tax_code_data>();
			DataTable tmp_tax_code_list = DAL.db_tax_code_func.get_all_tax_code(da);

			if (tmp_tax_code_list.Rows.Count > 0)
			{
				Utilities.GlobalVar.tax_code_list = Utilities.list_converter.create_tax_code_list_from_table(tmp_tax_code_list);
			}

			Utilities.GlobalVar.currency_list = new List<Utilities.Enities.currency_class.currency_data>();
			DataTable tmp_currency_list = DAL.db_currency_func.get_all_currency(da);

			if (tmp_currency_list.Rows.Count > 0)
			{
				Utilities.GlobalVar.currency_list = Utilities.list_converter.create_currency_list_from_table(tmp_currency_list);
			}

			Utilities.GlobalVar.momskont_list_to_book = new List<Utilities.Enities.kont_sale.KONTMOMS>();
			DataTable dt_VAT = DAL.db_VAT_accounts_func.get_all_VAT_accounts(da);

			if (dt_VAT.Rows.Count > 0)
			{
				Utilities.GlobalVar.momskont_list_to_book = Utilities.Enities.kont_sale.gen_kont_moms_list(dt_VAT);
			}

			// load and save settings
			Landaro.Parameters.company_settings.settings = Utilities.GlobalVar.ActiveId;

			Landaro.Parameters.generally_settings.set_settings(Utilities.GlobalVar.ActiveId, 0);

			Landaro.Parameters.inventory_settings.set_settings(Utilities.GlobalVar.ActiveId, 0);

			Landaro.Parameters.pos_settings.set_settings(Utilities.GlobalVar.ActiveId,0);

			Landaro.Parameters.workorder_settings.get_settings(Utilities.GlobalVar.ActiveId, 0, Utilities.GlobalVar._CurrentUserId);

			Landaro.Parameters.sales_settings.set_settings(Utilities.GlobalVar.ActiveId, 0);

			Landaro.Parameters.finance_settings.set_settings(Utilities.GlobalVar.ActiveId, 0);

			Landaro.Parameters.creditor_settings.set_settings(Utilities.GlobalVar.ActiveId, 0);

			Landaro.Parameters.mailservice_settings.set_settings(Utilities.GlobalVar.ActiveId, 0);

			Landaro.Parameters.mps_settings.set_settings(Utilities.GlobalVar.ActiveId, 0);

			Landaro.Parameters.crm_settings.set_settings(Utilities.GlobalVar.ActiveId, 0);

			// The defaults use two decimals; the working values are overwritten below from the
			// general settings.
			Utilities.GlobalVar.use_decimals_format_default = "#,##0.00";
			Utilities.GlobalVar.use_decimals_maskinput_default = "{double:-9.2}";
			Utilities.GlobalVar.use_double_maskinput_default = "{double:-9.2}";
			Utilities.GlobalVar.use_currency_format_default = "#,##0.00";
			Utilities.GlobalVar.use_decimals_format = "#,##0.00";
			Utilities.GlobalVar.use_decimals_maskinput = "{double:-9.2}";
			Utilities.GlobalVar.use_double_maskinput = "{double:-9.2}";
			Utilities.GlobalVar.use_currency_format = "#,##0.00";
			// use_decimals from the settings decides the rounding and the number patterns; when it
			// does not parse, TryParse leaves 0.
			int round_decimals = 2;
			int.TryParse(Landaro.Parameters.generally_settings.use_decimals.ToString(), out round_decimals);
			// "#,##0.00" is 8 characters long, so PadRight(6 + n) only grows it when n is above 2:
			// n = 3 gives "#,##0.000". PadRight never shortens, so n below 2 keeps two decimals in
			// the pattern, while the mask for n = 3 reads {double:-9.3}.
			Utilities.GlobalVar.use_decimals_format = Utilities.GlobalVar.use_decimals_format.PadRight(6 + round_decimals, '0');
			Utilities.GlobalVar.use_decimals_maskinput = "{double:-9." + round_decimals.ToString() + "}";
			Utilities.GlobalVar.use_double_maskinput = "{double:-9." + round_decimals.ToString() + "}";
			// The currency pattern is padded as the decimal pattern above.
			Utilities.GlobalVar.use_currency_format = Utilities.GlobalVar.use_currency_format.PadRight(6 + round_decimals, '0');
			// Later code reads the rounding count from here, separate from the display patterns.
			Utilities.GlobalVar.round_decimals_to = round_decimals;

			Utilities.GlobalVar.use_decimals_format_purch = "#,##0.00###";
			Utilities.GlobalVar.use_decimals_maskinput_purch = "{double:-9.2}";
			Utilities.GlobalVar.use_double_maskinput_purch = "{double:-9.2}";
			Utilities.GlobalVar.use_currency_format_purch = "#,##0.00###";
			int round_decimals_purch = 2;
			int.TryParse(Landaro.Parameters.generally_settings.use_decimals_purch.ToString(), out round_decimals_purch);
			// "#,##0.00###" is 11 characters long, so PadRight(6 + n) leaves it unchanged for any
			// n up to 5; only the masks and round_decimals_purch_to follow n directly.
			Utilities.GlobalVar.use_decimals_format_purch = Utilities.GlobalVar.use_decimals_format_purch.PadRight(6 + round_decimals_purch, '0');
			Utilities.GlobalVar.use_decimals_maskinput_purch = "{double:-9." + round_decimals_purch.ToString() + "}";
			Utilities.GlobalVar.use_double_maskinput_purch = "{double:-9." + round_decimals_purch.ToString() + "}";
			Utilities.GlobalVar.use_currency_format_purch = Utilities.GlobalVar.use_currency_format_purch.PadRight(6 + round_decimals_purch, '0');
			Utilities.GlobalVar.round_decimals_purch_to = round_decimals_purch;
		}
		#endregion

		#region Start: connection, splash, styles, login
		/// <summary>
		/// DbConnectAll.xml in the current directory is the signal that the database is set up.
		/// A plain connection string is encrypted and written back on the first start.
		/// </summary>
		private void CheckDbConnectAll()
		{
			// The file is looked for in the current directory, not in app_path, so the working
			// directory at start matters.
			if (File.Exists(Path.Combine(Directory.GetCurrentDirectory(), "DbConnectAll.xml")))
			{
				GlobalVar.VariantSkilleTegn = ",";
				GlobalVar.AppName = Path.GetFileNameWithoutExtension(ToolLib.MyAssemblyInfo.FileName.ToUpper());
				MenuToolLib.GlobalCacheMenu._database = "DBCON";
				MenuFormToolLib.Menuglobals._database = "DBCON";
				ToolLib.DatabaseAll.DatabaseName = "DBCON";
				ToolLib.DatabaseAll.GetConnectionString("DBCON");
				// A plain connection string is encrypted and written back, so this happens on the
				// first start that finds it unencrypted.
				if (ToolLib.DatabaseAll.ConnectionIsEncryptet("DBCON") == false)
				{
					string connstr = ToolLib.DatabaseAll.GetEncryptetConnectionString("DBCON");
					ToolLib.DatabaseAll.SaveConnectionString("DBCON", connstr);
				}
				GlobalVar.ConnectionString = ToolLib.DatabaseAll.GetConnectionString("DBCON");
				// Application Name and Pooling=false are appended. Mainform_Load reads AppName
				// back from this string, and with pooling off ADO.NET opens a new physical
				// connection for each open.
				GlobalVar.ConnectionString = GlobalVar.ConnectionString + ";Application Name=" + GlobalVar.AppName + ";Pooling=false";
				// DataRemote is taken from the DBRemote setting, read as a bool.
				GlobalVar.DataRemote = ToolLib.ToolCase.StringIsBool(ToolLib.DbConnectAll.GetAppSetting("DBRemote"));
				DbConnectAll_exist = true;
			}
			else
			{
				DbConnectAll_exist = false;
			}
		}

		/// <summary>
		/// Shows the start splash; it is closed in Mainform_Shown.
		/// </summary>
		private void ShowSplashStart()
		{
			// Called through Task.Factory.StartNew in Mainform_Load, and StartSplash.Show is also
			// called directly after its texts have been set.
			StartSplash.Show();
		}

		/// <summary>
		/// Loads the style sets of the user's colour theme (the files of Mainform_Load are the defaults).
		/// </summary>
		private void LoadStyleFiles()
		{
			Infragistics.Win.AppStyling.StyleManager.Load(app_path + @"\Styles\Vers2_Style.isl");
			Infragistics.Win.AppStyling.StyleManager.Load(app_path + @"\Styles\Vers2_ExploreMenu.isl", true, "ExploreMenu");
			Infragistics.Win.AppStyling.StyleManager.Load(app_path + @"\Styles\Vers2_ExploreSubMenu.isl", true, "ExploreSubMenu");
			Infragistics.Win.AppStyling.StyleManager.Load(app_path + @"\Styles\Vers2_RibbonMenu.isl", true, "RibbonMenu");
		}

		/// <summary>
		/// Fills the in-memory lists and settings of the active company.
		/// </summary>
		private void Set_InMemory(bool SkipTblCheck)
		{
			// The lists are refreshed first and the settings last; every call gets the same
			// SkipTblCheck value.
			UpdInMemoryLists.upd_CompanyInfo(SkipTblCheck);
			UpdInMemoryLists.upd_EmployeeList(SkipTblCheck);
			UpdInMemoryLists.upd_AppUser(SkipTblCheck);
			UpdInMemoryLists.upd_UserInfoList(SkipTblCheck);
			UpdInMemoryLists.upd_FinancialAccountList(SkipTblCheck);
			UpdInMemoryLists.upd_FinancePeriodList(SkipTblCheck);
			UpdInMemoryLists.upd_ZipCodeList(SkipTblCheck);
			UpdInMemoryLists.upd_VatCodeList(SkipTblCheck);
			UpdInMemoryLists.upd_CurrencyList(SkipTblCheck);
			UpdInMemoryLists.upd_FixedAccounts(SkipTblCheck);
			UpdInMemoryLists.upd_TermsOfPayment(SkipTblCheck);
			UpdInMemoryLists.upd_ProductList(SkipTblCheck);
			UpdInMemoryLists.upd_CustomerList(SkipTblCheck);
			Set_InMemoryParameters(SkipTblCheck);
		}

		/// <summary>
		/// Reloads the settings (Parameters.*) of the company, the user and the employee.
		/// </summary>
		private void Set_InMemoryParameters(bool SkipTblCheck)
		{
			// Company, developer, employee and user settings come first, then each module's
			// settings, all with the same SkipTblCheck value.
			UpdInMemoryLists.upd_company_settings(SkipTblCheck);
			UpdInMemoryLists.upd_developer_settings(SkipTblCheck);
			UpdInMemoryLists.upd_current_employee(SkipTblCheck);
			UpdInMemoryLists.upd_current_user(SkipTblCheck);
			UpdInMemoryLists.upd_creditor_settings(SkipTblCheck);
			UpdInMemoryLists.upd_crm_settings(SkipTblCheck);
			UpdInMemoryLists.upd_finance_settings(SkipTblCheck);
			UpdInMemoryLists.upd_generally_settings(SkipTblCheck);
			UpdInMemoryLists.upd_inventory_settings(SkipTblCheck);
			UpdInMemoryLists.upd_mailservice_settings(SkipTblCheck);
			UpdInMemoryLists.upd_mps_settings(SkipTblCheck);
			UpdInMemoryLists.upd_pos_settings(SkipTblCheck);
			UpdInMemoryLists.upd_sales_settings(SkipTblCheck);
			UpdInMemoryLists.upd_workorder_settings(SkipTblCheck);
			UpdInMemoryLists.upd_ShipmondoParameters(SkipTblCheck);
		}

		/// <summary>
		/// Shows the login; sets the user, role and company of the session and loads the
		/// company's and user's settings. A cancelled login ends the program.
		/// </summary>
		private void LoginForm()
		{
			// Only OK goes on; any other result shows the message at the end and sets abort.
			UserLogin.LoginForm loginForm = new UserLogin.LoginForm();
			if (loginForm.ShowDialog() == DialogResult.OK)
			{
				using (Landaro.Utilities.EF.LandaroGeneralDataEntities EFUsers = new Landaro.Utilities.EF.LandaroGeneralDataEntities(Landaro.Utilities.EF.EF_Tools.ChangeConnStr("LandaroGeneralDataEntities")))
				{
					GlobalVar._UserRole = loginForm.UserRole;
					GlobalVar.ActiveId = loginForm.ActiveCompany;
					string active_user_name = loginForm.LoginName;
					// The user row is found by login name; without a row, the id and role come
					// from the login form.
					Landaro.Utilities.EF.AppUsers dr_appuser = EFUsers.AppUsers.Where(w => w.Loginname == active_user_name).FirstOrDefault();
					int pro_UserId = dr_appuser != null ? dr_appuser.Id : loginForm.LoginId;
					int pro_user_role;
					// A role that does not parse becomes 0, the same value that unlocks the
					// monitor and the accounting tools in Mainform_Load.
					int.TryParse(dr_appuser != null ? dr_appuser.UserRole : loginForm.UserRole, out pro_user_role);
					bool show_user_info;
					// A null row or null value gives an empty string, which parses to false.
					bool.TryParse(Convert.ToString(dr_appuser?.show_user_info_at_start), out show_user_info);
					GlobalVar.show_user_info_at_start = show_user_info;
					GlobalVar._CurrentUser = active_user_name;
					GlobalVar._CurrentUserId = pro_UserId;
					GlobalVar._CurrentUserRole = pro_user_role;

					// The employee must belong both to this user and to the active company; when
					// there is none, the id becomes 0.
					Landaro.Utilities.EF.Medarbejder dr_medarbejdere = EFUsers.Medarbejder.Where(w => w.user_id == GlobalVar._CurrentUserId && w.Company == GlobalVar.ActiveId).FirstOrDefault();
					GlobalVar._CurrentMedarbejderId = dr_medarbejdere != null ? dr_medarbejdere.Id : 0;
					Landaro.Utilities.EF.FIRMINFO dr_frimainfo = EFUsers.FIRMINFO.Where(w => w.Company == GlobalVar.ActiveId).FirstOrDefault();
					Landaro.Utilities.EF.Companies dr_company = EFUsers.Companies.Where(w => w.id == GlobalVar.ActiveId).FirstOrDefault();

					// A user with no employee in the company is asked to link one or create one.
					if (GlobalVar._CurrentMedarbejderId == 0)
					{
						// Cancelling the dialog leaves the employee id at 0 and login goes on.
						Functions.Prompt_select_employee form_select_employe = new Functions.Prompt_select_employee();
						form_select_employe.head_description = "Brugeren " + GlobalVar._CurrentUser + " er ikke tilknyttet nogen medarbejder i dette regnskab" + Environment.NewLine + Environment.NewLine +
															   "Dette kan i vise områder give problem !!";
						if (form_select_employe.ShowDialog() == DialogResult.OK)
						{
							// A new employee is created only when the user row was found; it takes
							// the user's login name and name and is linked to the user and
							// company.
							if (form_select_employe.cbx_auto_create_employee.CheckState == CheckState.Checked)
							{
								if (dr_appuser != null)
								{
									dr_medarbejdere = new Landaro.Utilities.EF.Medarbejder() { Company = GlobalVar.ActiveId, Username = dr_appuser.Loginname, Name = dr_appuser.Name, IsActive = true, user_id = dr_appuser.Id };
									EFUsers.Medarbejder.Add(dr_medarbejdere);
									EFUsers.SaveChanges();
								}
							}
							else
							{
								// A selected employee row is linked to the current user; a value
								// that does not parse gives 0, and when no row matches the id
								// stays 0.
								int tmp_newemployeid = 0;
								int.TryParse(Convert.ToString(form_select_employe.cb_landaro_user.Value), out tmp_newemployeid);
								dr_medarbejdere = EFUsers.Medarbejder.Where(w => w.Id == tmp_newemployeid).FirstOrDefault();
								if (dr_medarbejdere != null)
								{
									dr_medarbejdere.user_id = GlobalVar._CurrentUserId;
									EFUsers.SaveChanges();
								}
							}
							GlobalVar._CurrentMedarbejderId = dr_medarbejdere != null ? dr_medarbejdere.Id : 0;
						}
					}

					int department_id;
					// The department comes from the employee row; without a row or a readable
					// value it is 0.
					int.TryParse(Convert.ToString(dr_medarbejdere?.department), out department_id);
					// Settings are loaded from the JSON-like settings fields of the rows found,
					// with null passed when a row is missing.
					Parameters.company_settings.set_settings(GlobalVar.ActiveId, dr_frimainfo?.settings);
					Parameters.current_user.set_settings(pro_UserId, dr_appuser?.settings, pro_user_role);
					Parameters.current_employee.set_settings(GlobalVar._CurrentMedarbejderId, dr_medarbejdere?.settings, department_id);
					Parameters.developer_settings.set_settings(GlobalVar.ActiveId, dr_frimainfo?.dev_settings);

					GlobalVar.UseDebitCredit = loginForm.UseDebitCredit;
					// InUse tells Mainform_Load whether the user is already online, which makes it
					// ask for confirmation.
					UserIsOnline = loginForm.InUse;
					try
					{
						int tmp_color;
						// With no company info row this throws, and the catch then logs it and
						// shows that no accounting sets exist.
						int.TryParse(Convert.ToString(dr_frimainfo.color), out tmp_color);
						int tmp_standardmomskode;
						int.TryParse(Convert.ToString(dr_frimainfo.StdMomsKode), out tmp_standardmomskode);
						GlobalVar.ActiveCompanyName = dr_company.NAME;
						// The stored integer is read as ARGB, so 0 gives a fully transparent black
						// as the MDI background.
						GlobalVar.ActiveColor = Color.FromArgb(tmp_color);
						GlobalVar.ActiveStdMomsKode = tmp_standardmomskode;
						GlobalVar.ActiveStdValuta = dr_frimainfo.Valuta;
					}
					catch (Exception ex)
					{
						Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "MainFormLandaro.cs LoginForm (#DerFindesIngenRegnskaber)", ex, "");
						Landaro.Utilities.LandaroMessageBox.Show("Der findes ingen regnskaber");
					}
				}
			}
			else
			{
				Landaro.Utilities.LandaroMessageBox.Show("Der kunne ikke logges på LANDARO-ERP, programmet afbrydes");
				abort = true;
				Application.Exit();
			}
		}
		#endregion
	}
}
