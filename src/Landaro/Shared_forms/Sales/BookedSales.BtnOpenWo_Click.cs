/*
 * Opens a work order from the booked-sales form, loads detail data when the second tab is
 * selected, and sets up the payment-type grid so that only its description column shows. To open a
 * work order, the code reads the customer number, name and status from OPGHVD_TMP and falls back
 * to OPGHVD when no row is found. The status and a developer setting then decide which editor
 * window opens. The lookup uses the WorkOrderNo member, not a value from the active grid row; the
 * active row only decides whether anything happens. Dispose releases the designer components
 * container before the base form cleans up.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using System.Linq;
using Infragistics.Win.UltraWinTabControl;
using Newtonsoft.Json.Linq;
using Landaro.Utilities.EF;
using Landaro.Utilities;
using ToolLib;
using System.Net.Mail;
using Landaro.Functions;
using Landaro.ImportDef.BLLib;
using Infragistics.Win.UltraWinEditors;
using Landaro.Parameters;

namespace Landaro.Shared_forms.Sales
{
    public partial class BookedSales : System.Windows.Forms.Form
    {
        #region Windows Form Designer generated code

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Components are released only on an explicit dispose, not when Dispose is reached
            // from a finalizer with disposing false.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #endregion

        #region Buttons
        /// <summary>
        /// Does nothing unless a grid row is active and the work order license is on. Any exception
        /// inside is passed to the error log instead of being shown, so a failed lookup simply
        /// leaves no window open.
        /// </summary>
        private void BtnOpenWo_Click(object sender, EventArgs e)
        {
            if (gridBookedSales.ActiveRow != null && gridBookedSales.ActiveRow.Index != -1)
            {
                if (LicenseUtils.WorkOrder)
                {
                    // These defaults mean an unmatched work order leaves KundeNr empty, and both
                    // branches below require a non-empty customer number, so nothing opens in that
                    // case.
                    string KundeNr = "";
                    string debName = "";
                    int status = 0;
                    try
                    {
                        using (new DAL.db_conn(Name)) // Kald til SQL for at fremkalde login window hvis man ikke er logget ind.
                        {
                            // The entity context uses a connection string adjusted by
                            // EF_Tools.ChangeConnStr, and both lookups below share this one
                            // context.
                            using (LandaroStdDirectoriesEntities db_std_dir = new LandaroStdDirectoriesEntities(Landaro.Utilities.EF.EF_Tools.ChangeConnStr("LandaroStdDirectoriesEntities")))
                            {
                                // The projection maps nulls to an empty string or 0, so the
                                // customer number and status used later are never null.
                                // FirstOrDefault returns the first match, or null when the company
                                // and voucher number have no row.
                                var OPGHVD_TMP = db_std_dir.OPGHVD_TMP.Where(w => w.Company == GlobalVar.ActiveId && w.BilagsNr == WorkOrderNo).Select(p => new
                                {
                                    FakKundeNr = p.FakKundeNr == null ? "" : p.FakKundeNr,
                                    FakKundeNavn = p.FakKundeNavn == null ? "" : p.FakKundeNavn,
                                    OpgStatus = p.OpgStatus == null ? 0 : (int)p.OpgStatus
                                }).FirstOrDefault();
                                if (OPGHVD_TMP != null)
                                {
                                    KundeNr = OPGHVD_TMP.FakKundeNr;
                                    debName = OPGHVD_TMP.FakKundeNavn;
                                    // OpgStatus is already an int, so converting it to a string
                                    // and parsing it back only copies it into status.
                                    Int32.TryParse(Convert.ToString(OPGHVD_TMP.OpgStatus), out status);

                                }
                                else
                                {
                                    // This table is read only when the temporary table had no row,
                                    // so a row in OPGHVD_TMP always wins over one in OPGHVD.
                                    var OPGHVD = db_std_dir.OPGHVD.Where(w => w.Company == GlobalVar.ActiveId && w.BilagsNr == WorkOrderNo).Select(p => new
                                    {
                                        FakKundeNr = p.FakKundeNr == null ? "" : p.FakKundeNr,
                                        FakKundeNavn = p.FakKundeNavn == null ? "" : p.FakKundeNavn,
                                        OpgStatus = p.OpgStatus == null ? 0 : (int)p.OpgStatus
                                    }).FirstOrDefault();
                                    if (OPGHVD != null)
                                    {
                                        KundeNr = OPGHVD.FakKundeNr;
                                        debName = OPGHVD.FakKundeNavn;
                                        Int32.TryParse(Convert.ToString(OPGHVD.OpgStatus), out status);
                                    }
                                }
                                // Statuses below 6 open a newer editor. For example, status 3 with
                                // customer "100" opens Work_order_2021, or Work_order_2024 when
                                // the 2024 customer setting is on. A status above 6 falls through
                                // both branches and opens nothing.
                                if (KundeNr != "" && status < 6)
                                {
                                    if (!developer_settings.CustomerSettingLormebexWo2024)
                                    {
                                        Work_order_2021 f = new Work_order_2021(WorkOrderNo.ToString(), KundeNr,true);
                                        f.Text = "Arbejdsordre (" + KundeNr + ") " + debName;
                                        f.MdiParent = this.MdiParent;
                                        f.StartPosition = FormStartPosition.CenterScreen;
                                        f.Top = 0;
                                        f.Left = 0;
                                        f.Show();
                                    }
                                    else
                                    {
                                        Work_order_2024 f = new Work_order_2024(WorkOrderNo.ToString(), KundeNr, true,true);
                                        f.Text = "Arbejdsordre (" + KundeNr + ") " + debName;
                                        f.MdiParent = this.MdiParent;
                                        f.StartPosition = FormStartPosition.CenterScreen;
                                        f.Top = 0;
                                        f.Left = 0;
                                        f.Show();
                                    }
                                   
                                }
                                else if (KundeNr != "" && status == 6)
                                {

                                    work_order f = new work_order("", WorkOrderNo.ToString(), true, KundeNr);
                                    f.Text = "Arbejdsordre (" + KundeNr + ") " + debName;
                                    f.MdiParent = this.MdiParent;
                                    f.StartPosition = FormStartPosition.CenterScreen;
                                    f.Top = 0;
                                    f.Left = 0;
                                    f.Show();
                                }
                            }
                        }
                    }
                    catch (Exception err)
                    {
                        // The current time is turned into a tag for the log entry by replacing
                        // slashes and spaces with underscores and removing colons.
                        Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "BookedSales.cs BtnOpenWo_Click (#FULL)", err, "");
                    }
                }
            }
        }

        #endregion

        #region Funktioner og procedurer
        /// <summary>
        /// Details load only when the tab at index 1 becomes selected while a row is active. The
        /// row's id cell is parsed to an int, so a missing or non-numeric id passes 0 to
        /// GetDataDetails.
        /// </summary>
        private void TcMain_SelectedTabChanged(object sender, SelectedTabChangedEventArgs e)
        {
           
            if (TcMain.SelectedTab.Index == 1)
            {
                if (gridBookedSales.ActiveRow != null && gridBookedSales.ActiveRow.Index != -1)
                {
                    // The connection is opened here and handed to GetDataDetails, so that method
                    // runs on it and it is disposed as soon as the call returns.
                    using (DAL.db_conn conn = new DAL.db_conn(Name))
                    {
                        int.TryParse(Convert.ToString(gridBookedSales.ActiveRow.Cells["id"].Value), out int Id);
                        GetDataDetails(Id, conn);
                    }
                }
            }
        }

        #endregion

        #region EventHandlers og Init
        /// <summary>
        /// Every column is hidden first and then only Description is shown, so any column added to
        /// the data source stays hidden until it is set up here.
        /// </summary>
        private void eBilagsType_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            int PositionCounter = 0;
            this.eBilagsType.DisplayLayout.Override.RowSelectors = DefaultableBoolean.True;
            eBilagsType.DisplayLayout.Override.RowSelectorHeaderAppearance.ThemedElementAlpha = Infragistics.Win.Alpha.Transparent;
            // Extended selection with row-select clicks lets users pick several rows with Ctrl or
            // Shift, while a click on any cell selects its whole row.
            e.Layout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Extended;
            e.Layout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;

            UltraGridBand Bands0 = e.Layout.Bands[0];

            for (int i = 0; i <= Bands0.Columns.Count - 1; i++)
            {
                Bands0.Columns[i].Hidden = true;
            }

            // PositionCounter starts at 0 and is incremented before use, so Description gets
            // visible position 1.
            PositionCounter++;
            Bands0.Columns["Description"].Header.Caption = "Betalingstype";
            Bands0.Columns["Description"].Width = 180;
            Bands0.Columns["Description"].Header.VisiblePosition = PositionCounter;
            Bands0.Columns["Description"].Hidden = false;
            Bands0.Columns["Description"].CellDisplayStyle = Infragistics.Win.UltraWinGrid.CellDisplayStyle.FormattedText;
            Bands0.Columns["Description"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
            // ActivateOnly lets the cell take focus and have its text selected, but not be edited.
            Bands0.Columns["Description"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.ActivateOnly;
        }

        #endregion
    }
}
