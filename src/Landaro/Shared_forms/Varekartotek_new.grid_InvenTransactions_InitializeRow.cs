/*
 * Fills display-only grid cells for each inventory transaction row and routes toolbar clicks to
 * the form's actions. The row handler reads raw cells such as location_id, line_type, line_status,
 * line_action, order_status and c_by and writes readable text into matching string cells, using
 * the _dtInvenLocations and dt_appusers tables held by the form. Each cell group runs in its own
 * try/catch, so a bad value in one column is logged and the remaining columns are still filled.
 * The toolbar handler lower-cases the tool key and calls one ToolClick_ method or inline action
 * per key.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace Landaro.Shared_forms
{
    public partial class Varekartotek_new : Form
    {
        /// <summary>
        /// Runs once for each grid row as it is set up. The blocks write to different target cells
        /// and do not depend on each other's output, so their order can change freely.
        /// </summary>
        private void grid_InvenTransactions_InitializeRow(object sender, Infragistics.Win.UltraWinGrid.InitializeRowEventArgs e)
        {
            try
            {
                // Location names are filled only when the multi-store module is on. Otherwise
                // location_str is left as it came from the data.
                if (Landaro.Utilities.LicenseUtils.ModMultiStore)
                {
                    if (e.Row.Cells["location_id"].Value != null)
                    { 
                        // Exists is checked because location_str may not be a column in every
                        // layout of this grid.
                        if (e.Row.Cells.Exists("location_str")) {
                            int invenloc_id = 0;
                            // If the value is not an integer, TryParse leaves invenloc_id at 0,
                            // and the lookup is still run with id 0.
                            int.TryParse(e.Row.Cells["location_id"].Value.ToString(), out invenloc_id);
                            e.Row.Cells["location_str"].Value = get_inven_location_name_from_table(_dtInvenLocations, invenloc_id);
                        }
                    }
                }
            }
            catch (Exception vKEx) { Landaro.Utilities.Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "VareKartotek.cs grid_InvenTransactions_InitializeRow (#location_str)", vKEx, ""); }

            try
            {
                Utilities.LagerPostLineTypes _linetype = new Utilities.LagerPostLineTypes();
                // int.Parse throws when line_type is null or not numeric. The catch below then
                // logs it and line_type_str stays unset, while the later blocks still run.
                _linetype = (Utilities.LagerPostLineTypes)int.Parse(e.Row.Cells["line_type"].Value.ToString());
                e.Row.Cells["line_type_str"].Value = Utilities.SystemEnums.GetDescription(_linetype);
            }
            catch (Exception vKEx) { Landaro.Utilities.Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "VareKartotek.cs grid_InvenTransactions_InitializeRow (#line_type_str)", vKEx, ""); }

            try
            {
                Utilities.Inven_trans_line_status _linestatus = new Utilities.Inven_trans_line_status();
                // The same pattern as line_type: the numeric line_status is cast to
                // Inven_trans_line_status and its description goes into line_status_str.
                _linestatus = (Utilities.Inven_trans_line_status)int.Parse(e.Row.Cells["line_status"].Value.ToString());
                e.Row.Cells["line_status_str"].Value = Utilities.SystemEnums.GetDescription(_linestatus);
            }
            catch (Exception vKEx) { Landaro.Utilities.Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "VareKartotek.cs grid_InvenTransactions_InitializeRow (#line_status_str)", vKEx, ""); }

            try
            {
                Utilities.Inven_trans_line_action _lineaction = new Utilities.Inven_trans_line_action();
                // The same pattern for line_action into line_action_str.
                _lineaction = (Utilities.Inven_trans_line_action)int.Parse(e.Row.Cells["line_action"].Value.ToString());
                e.Row.Cells["line_action_str"].Value = Utilities.SystemEnums.GetDescription(_lineaction);
            }
            catch (Exception vKEx) { Landaro.Utilities.Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "VareKartotek.cs grid_InvenTransactions_InitializeRow (#line_action_str)", vKEx, ""); }

            try
            {
                // Convert.ToString turns a null cell into an empty string, so rows without
                // order_status skip this whole block instead of throwing.
                string _orderstatus = Convert.ToString(e.Row.Cells["order_status"].Value);
                if (!string.IsNullOrEmpty(_orderstatus))
                {
                    Utilities.Inven_trans_line_action _lineaction = new Utilities.Inven_trans_line_action();
                    // line_action and line_status are parsed again here rather than read back from
                    // the text cells, because the branch below is chosen on their enum values.
                    _lineaction = (Utilities.Inven_trans_line_action)int.Parse(e.Row.Cells["line_action"].Value.ToString());
                    //Status på transaktionslinje
                    Utilities.Inven_trans_line_status _linestatus = new Utilities.Inven_trans_line_status();
                    _linestatus = (Utilities.Inven_trans_line_status)int.Parse(e.Row.Cells["line_status"].Value.ToString());
                    //Status på Oprfindes
                    Utilities.OrdreStatus _Orderstat = new Utilities.OrdreStatus();
                    Utilities.OpgaveStatusTypes _OpgaveStat = new Utilities.OpgaveStatusTypes();
                    Utilities.PurchStatus _Purchstat = new Utilities.PurchStatus();
                    // The same order_status number means something different depending on the kind
                    // of transaction. These four enums are the possible readings, and only the one
                    // picked by the branches below is used.
                    Utilities.mps_status _mpsstatus = new Utilities.mps_status();
                    //Salg/Svind/Outlet
                    if (_lineaction == Utilities.Inven_trans_line_action.Salg)
                    {
                        // For Salg, the order number is read as OrdreStatus only for these
                        // statuses. For example, order_status "3" with Godkendt shows the
                        // description of (OrdreStatus)3.
                        if (_linestatus == Utilities.Inven_trans_line_status.BekræftetPlukNegativ ||
                            _linestatus == Utilities.Inven_trans_line_status.BekræftetPlukPositiv ||
                            _linestatus == Utilities.Inven_trans_line_status.BekræftetSendt ||
                            _linestatus == Utilities.Inven_trans_line_status.Godkendt ||
                            _linestatus == Utilities.Inven_trans_line_status.AfmeldtAfLager ||
                            _linestatus == Utilities.Inven_trans_line_status.HenstillNegativ ||
                            _linestatus == Utilities.Inven_trans_line_status.HenstillPositiv)
                        {
                            _Orderstat = (Utilities.OrdreStatus)int.Parse(e.Row.Cells["order_status"].Value.ToString());
                            if (e.Row.Cells.Exists("order_status_str")) e.Row.Cells["order_status_str"].Value = Utilities.SystemEnums.GetDescription(_Orderstat);
                        }
                        else if (_linestatus == Utilities.Inven_trans_line_status.Afventknsvar ||
                          _linestatus == Utilities.Inven_trans_line_status.HastrerBekræft ||
                          _linestatus == Utilities.Inven_trans_line_status.ServiceTilslut ||
                          _linestatus == Utilities.Inven_trans_line_status.ServiceTilslutBekr ||
                          _linestatus == Utilities.Inven_trans_line_status.ServAfcmeldt ||
                          _linestatus == Utilities.Inven_trans_line_status.ServCmeldt ||
                          _linestatus == Utilities.Inven_trans_line_status.Reserveret)
                        {
                            // For the second group of Salg statuses, such as Reserveret, the same
                            // "3" would instead be shown as the description of
                            // (OpgaveStatusTypes)3.
                            _OpgaveStat = (Utilities.OpgaveStatusTypes)int.Parse(e.Row.Cells["order_status"].Value.ToString());
                            if (e.Row.Cells.Exists("order_status_str")) e.Row.Cells["order_status_str"].Value = Utilities.SystemEnums.GetDescription(_OpgaveStat);
                        }
                    }
                    //Indkøb/Returnering Indkøb
                    else if (_lineaction == Utilities.Inven_trans_line_action.Indkøb)
                    {//Indkøb/Returnering Indkøb
                        // For Indkøb, only these five line statuses lead to reading order_status
                        // as PurchStatus. Any other status leaves order_status_str untouched.
                        if (_linestatus == Utilities.Inven_trans_line_status.BekræftetModtaget ||
                          _linestatus == Utilities.Inven_trans_line_status.Bestilt ||
                          _linestatus == Utilities.Inven_trans_line_status.Cancellet ||
                          _linestatus == Utilities.Inven_trans_line_status.Hastreret ||
                          _linestatus == Utilities.Inven_trans_line_status.Returneret)
                        {
                            _Purchstat = (Utilities.PurchStatus)int.Parse(e.Row.Cells["order_status"].Value.ToString());
                            if (e.Row.Cells.Exists("order_status_str")) e.Row.Cells["order_status_str"].Value = Utilities.SystemEnums.GetDescription(_Purchstat);
                        }
                    }
                    //Produktion/Produktion Komponent
                    else if (_lineaction == Utilities.Inven_trans_line_action.Produktion || _lineaction == Utilities.Inven_trans_line_action.ProduktionKomponent)
                    {
                        // For Produktion and ProduktionKomponent lines, order_status is read as
                        // mps_status, but only for the statuses listed here.
                        if (_linestatus == Utilities.Inven_trans_line_status.Beregnet ||
                          _linestatus == Utilities.Inven_trans_line_status.Afsluttet ||
                          _linestatus == Utilities.Inven_trans_line_status.Frigivet ||
                          _linestatus == Utilities.Inven_trans_line_status.BekræftetAfsluttet||
                          _linestatus == Utilities.Inven_trans_line_status.BekræftetFrigivet||
                          _linestatus == Utilities.Inven_trans_line_status.BekræftetIgang||
                          _linestatus == Utilities.Inven_trans_line_status.BekræftetTidligstDen||
                          _linestatus == Utilities.Inven_trans_line_status.Blokeret ||
                          _linestatus == Utilities.Inven_trans_line_status.Ikkestartet ||
                          _linestatus == Utilities.Inven_trans_line_status.Planlagt||
                          _linestatus == Utilities.Inven_trans_line_status.PlanlagtVarsel||
                          _linestatus == Utilities.Inven_trans_line_status.Startet
                            )
                        {
                            // Any line_action not matched above, or a status outside the listed
                            // groups, leaves order_status_str as it was.
                            _mpsstatus = (Utilities.mps_status)int.Parse(e.Row.Cells["order_status"].Value.ToString());
                            if (e.Row.Cells.Exists("order_status_str")) e.Row.Cells["order_status_str"].Value = Utilities.SystemEnums.GetDescription(_mpsstatus);
                        }
                    }
                }
            }
            catch (Exception vKEx) { Landaro.Utilities.Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "VareKartotek.cs grid_InvenTransactions_InitializeRow (#order_status_str)", vKEx, ""); }

            try
            {
                int _BookedBy = 0;
                // A null c_by cell makes ToString throw, which the catch below logs. Text that is
                // not numeric gives 0 instead, and the search is then run with id 0.
                int.TryParse(e.Row.Cells["c_by"].Value.ToString(), out _BookedBy);
                // Finds the first dt_appusers row whose id equals the booking user. FirstOrDefault
                // returns null when there is no match, so unknown ids leave AppUserName blank.
                var appusernc_user = dt_appusers.AsEnumerable().Where(b => b.Field<int>("id") == _BookedBy).Select(b => new { Loginname = b.Field<string>("Loginname") }).ToList().FirstOrDefault();
                if (appusernc_user != null)
                {
                    if (e.Row.Cells.Exists("AppUserName")) e.Row.Cells["AppUserName"].Value = appusernc_user.Loginname;
                }
            }
            catch (Exception vKEx) { Landaro.Utilities.Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "sales_order_form.cs gridBilag_InitializeRow (#BookedBy)", vKEx, ""); }

        }

        /// <summary>
        /// Handles every button on the form's toolbar manager. Keys not listed in the switch do
        /// nothing.
        /// </summary>
        private void ultraToolbarsManager1_ToolClick(object sender, Infragistics.Win.UltraWinToolbars.ToolClickEventArgs e)
        {
            //Sætter fokus til tab
            mcTab.Focus();

            try
            {
                // Lower-casing makes the key match regardless of how the tool key is cased.
                switch (e.Tool.Key.ToLower())
                {
                    //Tilføj
                    case "add":
                        ToolClick_add();
                        break;
                    //Slet
                    case "delete":
                        ToolClick_delete();
                        break;
                    //Gem
                    case "save":
                        ToolClick_save();
                        break;
                    //Redigere
                    case "edit":
                        Toolclick_edit();
                        break;
                    //Fortryd
                    case "cancel":
                        ToolClick_cancel();
                        break;
                    //Luk
                    case "exitform":
                        // CausesValidation is turned off on eVareNr and eVarenavn before Close, so
                        // validation handling tied to those two fields is not triggered while the
                        // form closes.
                        eVareNr.CausesValidation = false;
                        eVarenavn.CausesValidation = false;
                        Close();
                        break;
                    //Print
                    case "printform":
                        {
                            // The print preview opens only when gridVare_new has at least one
                            // visible row.
                            if (gridVare_new.Rows.VisibleRowCount > 0)
                            {
                                ultraPrintPreviewDialog1.ShowDialog(this);
                            }
                            break;
                        }
                    //Print
                    case "printlabel":
                        {
                            
                            break;
                        }
                    //Opdatere
                    case "refresh":
                        // Both arguments are passed as true. Their meaning is defined by
                        // ToolClick_refresh.
                        ToolClick_refresh(true, true);
                        break;
                    //ToggelMenu
                    case "localmenu":
                        // Toggles the left menu panel. When the splitter is expanded, focus moves
                        // into ultraExplorerBarLeft so the menu can be used from the keyboard at
                        // once.
                        if (ultraSplitter1.Collapsed)
                        {
                            ultraSplitter1.Collapsed = false;
                            ultraExplorerBarLeft.Focus();
                        }
                        else
                        {
                            ultraSplitter1.Collapsed = true;
                        }
                        break;
                    // The search, transakt, documents and batchserie keys each hand off to a
                    // single helper with no checks here.
                    case "search":
                        SearchItem();
                        break;
                        //Transaktioner
                    case "transakt":
                        ToolClick_transakt();
                        break;
                        //Dokummenter
                    case "documents":
                        ToolClick_documents();
                        break;
                    case "batchserie":
                        ToolClick_batchserie();
                        break;
                }
            }
            catch (Exception vKEx) { Landaro.Utilities.Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "Varekartotek_new.cs ultraToolbarsManager1_ToolClick (#FULL)", vKEx, "e.Tool.Key.ToLower(): " + e.Tool.Key.ToLower() + Environment.NewLine); }

        }
    }
}
