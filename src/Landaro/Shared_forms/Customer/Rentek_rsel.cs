/*
 * Shows the customers due for an interest and reminder run, each with a positive balance and a
 * positive overdue amount, alongside their open posts. On load the form reads the error and fee
 * accounts, fills the interest-method and reminder-code combos from their enums, and sets default
 * dates, rate, fee and day count. It then calls GetData, which builds a DataSet of customers and
 * posts linked from DebitorNr to KontoNr and works out each customer's balance and overdue amount.
 * GetData then drops customers who fail either test, drops posts left without a customer, and
 * binds the two grids as master and detail. Shown runs after Load, so the data is already bound
 * when Shown either closes the form for a missing fee account or captures the grid layouts. The
 * layout and row events set up the customer columns and colour the overdue cell.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Landaro.Utilities;
using Infragistics.Win.UltraWinForm;
using Infragistics.Win.UltraWinGrid;
using System.Drawing;
using System.Windows.Forms;
using Landaro.Utilities.Loader; // WaitFormSmall
using Landaro.Functions;         // StyleLayout, ultragrid
using Landaro.DAL;
using Landaro.Utilities.EF;

namespace Landaro.Shared_forms.Customer
{
    public partial class Rentekørsel : Form
    {
        /// <summary>
        /// Customer rows, replaced on every GetData call and extended there with the selection flag
        /// and the two computed balance columns.
        /// </summary>
        private DataTable _dtDebitor = new DataTable();
        private DataTable _dtDebitorPoster = new DataTable();
        /// <summary>
        /// Holds both the "Debitor" and "Debpost" tables and the relation between them. GetData
        /// creates a new one on each call, and the binding sources are recreated with it.
        /// </summary>
        DataSet _dsDebitor = new DataSet();
        BindingSource _bsDebitor = new BindingSource();
        BindingSource _bsDebitorPoster = new BindingSource();
        /// <summary>
        /// Nested relation from DebitorNr to KontoNr. Its name "Rel_Debitor_Poster" is also used as
        /// the detail binding's DataMember and for the child and parent row lookups.
        /// </summary>
        DataRelation _relDebitorPoster;

        string _reportsPathLocal = @"Reports\";
        string _NewTempBilagFaktura = "";
        DataTable _FakHvdBookedInvoice = new DataTable();
        /// <summary>
        /// Read from DBFaste in Load, together with gebyrSalgkonto. If gebyrSalgkonto is empty,
        /// Shown closes the form.
        /// </summary>
        string fejlkonto = "";
        string gebyrSalgkonto = "";
        int progresscount;
        /// <summary>
        /// Only its runtime type is read here, to build the interest-method combo, so its value
        /// plays no part in the code shown.
        /// </summary>
        InterestMethod _interestMethod;
        bool _printpreview = false;
        bool _runBefore = false;
        int FakHvd_id;
        int FakHvdTmp_id;
        OutputMetodeRenteRykker _outPutMetodeRykker;
        OutputMetodeRenteRykker _outPutMetodeRente;
        bool _DoRykker1 = false;
        bool _DoRykker2 = false;
        bool _DoRykker3 = false;
        bool _DoRykker4 = false;
        int Total;
        int OIO;
        int PDF;
        int PRINT;
        int BOOKED;
        int ERROR;
        int PDF_RYKKER;
        int PRINT_RYKKER;
        List<int> err_list = new List<int>();
        int BogfBilagsNr;
        private string _AllBilagRente = "";
        private string _AllIdRente = "";
        private string _AllBilagRykker1 = "";
        private string _AllIdRykker1 = "";
        private string _AllBilagRykker2 = "";
        private string _AllIdRykker2 = "";
        private string _AllBilagRykker3 = "";
        private string _AllIdRykker3 = "";
        private string _AllBilagRykker4 = "";
        private string _AllIdRykker4 = "";
        private string error_msg = "";
        int _remienderCodesToRun;
        /// <summary>
        /// As with _interestMethod, only GetType() is used, to list the reminder codes in
        /// cbRunThisRykkerKode.
        /// </summary>
        ReminderCode _RunThisRemienderCode = ReminderCode.Rykker1;
        /// <summary>
        /// Both dates are set to today in Load, alongside their date editors.
        /// </summary>
        DateTime rente_rykker_date = DateTime.MinValue;
        DateTime annex_date = DateTime.MinValue;
        private bool calculating;
        private bool calculated;
        /// <summary>
        /// Saved grid layouts. grid_display and grid_display_lines are captured in Shown after
        /// binding. df_grid_display is captured in InitializeLayout after the default column setup
        /// and before sel_displaylayout is applied.
        /// </summary>
        private byte[] grid_display = new byte[0];
        private byte[] df_grid_display = new byte[0];
        private byte[] grid_display_lines = new byte[0];
        private byte[] df_grid_display_lines = new byte[0];

        /// <summary>
        /// A new wait form is created for each GetData call and disposed in its finally block.
        /// </summary>
        public WaitFormSmall _runWaitForm;

        private System.ComponentModel.IContainer components;
        private Infragistics.Win.UltraWinForm.UltraFormManager ultraFormManager1;
        private Infragistics.Win.Misc.UltraPanel AbbCharging_Fill_Panel;
        private Infragistics.Win.UltraWinForm.UltraFormDockArea _AbbCharging_UltraFormManager_Dock_Area_Left;
        private Infragistics.Win.UltraWinForm.UltraFormDockArea _AbbCharging_UltraFormManager_Dock_Area_Right;
        private Infragistics.Win.UltraWinForm.UltraFormDockArea _AbbCharging_UltraFormManager_Dock_Area_Top;
        private Infragistics.Win.UltraWinForm.UltraFormDockArea _AbbCharging_UltraFormManager_Dock_Area_Bottom;
        private System.Windows.Forms.Panel panel4;
        private Infragistics.Win.UltraWinGrid.UltraGrid gridDebitor;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.PictureBox pictureBox9;
        private System.Windows.Forms.PictureBox pictureBox6;
        private System.Windows.Forms.Label label2;
        private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor dtp_rente_rykke_date;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor cbRenteMetode;
        private System.Windows.Forms.Label label3;
        private Infragistics.Win.UltraWinGrid.UltraGrid gridPoster;
        private Infragistics.Win.Misc.UltraPanel panelBund;
        private System.Windows.Forms.Label label4;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor tbRenteGebyr;
        private System.Windows.Forms.Label label1;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor tbRenteSats;
        private System.Windows.Forms.Label label6;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor tbDebitorRenteAll;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor cbRente;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor cbRykker;
        private Infragistics.Win.Misc.UltraPanel ultraPanel3;
        private Infragistics.Win.Misc.UltraPanel ultraPanel2;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label7;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor tbCountDays;
        private Infragistics.Win.Misc.UltraPanel ultraPanel4;
        private System.Windows.Forms.Label label13;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor tbSaldo120;
        private System.Windows.Forms.Label label12;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor tbSaldo91;
        private System.Windows.Forms.Label label11;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor tbSaldo61;
        private System.Windows.Forms.Label label10;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor tbSaldo31;
        private System.Windows.Forms.Label label9;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor tbSaldo30;
        private System.Windows.Forms.Label label14;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor tbSaldoTotal;
        private System.Windows.Forms.Label label15;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor tbGebyrOverAll;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Label label18;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor cbRunThisRykkerKode;
        private Infragistics.Win.Misc.UltraGroupBox gb_reminder;
        private Infragistics.Win.Misc.UltraGroupBox gb_interest;
        private System.Windows.Forms.Label label5;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor tbRenteOverAll;
        private Infragistics.Win.Misc.UltraButton buUnmarkAllFrom;
        private Infragistics.Win.Misc.UltraButton buMarkAllFrom;
        private Infragistics.Win.Misc.UltraGroupBox gb_various;
        private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor dtp_annex_date;
        private System.Windows.Forms.Label label19;
        private Infragistics.Win.Misc.UltraSplitter grid_splitter;
        private Infragistics.Win.Misc.UltraButton buGodkend;
        private Infragistics.Win.Misc.UltraButton buBeregn;
        private Infragistics.Win.Misc.UltraButton buReset;
        private Infragistics.Win.Misc.UltraDesktopAlert ultraDesktopAlert1;

        public Rentekørsel()
        {
            InitializeComponent();
            // Runs after InitializeComponent because the styling walks this.Controls, which is
            // only filled once the designer code has run.
            StyleLayout.InitializeControlsLayout(this.Controls);
        }

        private void Rentekørsel_Load(object sender, EventArgs e)
        {
            // The accounts are looked up once per opening of the form. An empty fee account is
            // caught in Shown rather than here, so GetData still runs first.
            DBFaste F = new DBFaste();
            fejlkonto = F.GetfejlkontoKonto();
            gebyrSalgkonto = F.GetGebyrkontoKontoSalg();

            // Value ID selects the item and Description is what the user sees. SelectedIndex 0
            // picks the first enum entry as the default method.
            _runBefore = false;

            // Build combo for Interest methods
            DataTable dt = Landaro.Utilities.SystemEnums.EnumToDataTable(_interestMethod.GetType()); // method returns DataTable
            cbRenteMetode.DataSource = dt;
            cbRenteMetode.DisplayMember = "Description";
            cbRenteMetode.ValueMember = "ID";
            cbRenteMetode.SelectedIndex = 0;

            // Build combo for Reminder codes
            DataTable dt2 = SystemEnums.EnumToDataTable(_RunThisRemienderCode.GetType());
            cbRunThisRykkerKode.DataSource = dt2;
            cbRunThisRykkerKode.DisplayMember = "Description";
            cbRunThisRykkerKode.ValueMember = "ID";
            // Selects by value, so the reminder code whose ID is 1 is preselected, not the first
            // row.
            cbRunThisRykkerKode.Value = 1;

            //Default todays date
            dtp_annex_date.DateTime = System.DateTime.Today.Date;
            // The editors and the backing fields are both set to today, so the fields hold the
            // date even before the user touches an editor.
            dtp_rente_rykke_date.DateTime = System.DateTime.Today.Date;
            rente_rykker_date = System.DateTime.Today.Date;
            annex_date = System.DateTime.Today.Date;

            // Default run settings: rate 1.50, fee 100.00 and a day count of 10. The balance boxes
            // start at zero.
            tbRenteSats.Value = 1.50M;
            tbRenteGebyr.Value = 100.00M;
            tbCountDays.Value = 10;

            tbSaldo30.Value = 0.00M;
            tbSaldo31.Value = 0.00M;
            tbSaldo61.Value = 0.00M;
            tbSaldo91.Value = 0.00M;
            tbSaldo120.Value = 0.00M;
            tbSaldoTotal.Value = 0.00M;
            tbDebitorRenteAll.Value = 0.00M;

            // The loader text is shown in the wait form and reused as a prefix for the step
            // suffixes ("[Saldo]", "[poster]", "[Display]").
            GetData("Rente/Rykker opstart.");
        }

        private void Rentekørsel_Shown(object sender, EventArgs e)
        {
            // The check runs after Load, so the data is already loaded. Returning straight after
            // Close skips capturing the grid layouts.
            if (gebyrSalgkonto == "")
            {
                Landaro.Utilities.LandaroMessageBox.Show("Gebyrkonto er ikke opsat under faste konti.\n\nGå til Finans/Tilsasning/Fastekonti!\nRente/rykker afbrydes nu", "www.company.example", MessageBoxButtons.OK, MessageBoxIcon.Information);
                this.Close();
                return;
            }

            // Captured here, after GetData has bound both grids, so the snapshots include the
            // columns set up in InitializeLayout.
            grid_display = Landaro.Functions.ultragrid.get_displaylayout(gridDebitor);
            grid_display_lines = Landaro.Functions.ultragrid.get_displaylayout(gridPoster);
        }

        private void GetData(string loader_text)
        {
            _runWaitForm = new WaitFormSmall();
            _runWaitForm.Show();
            _runWaitForm.SetLoaderText(loader_text);

            try
            {
                // Any pending edits on the previous DataSet are accepted before it is replaced
                // below.
                _dsDebitor.AcceptChanges();

                // hent active row index for reselect listen
                int GetRow_index = -1;

                // The position, not the customer key, is remembered. If the rebuilt list has
                // different rows, a different customer can end up selected at the same index.
                if (gridDebitor.ActiveRow != null)
                {
                    GetRow_index = gridDebitor.ActiveRow.Index;
                }

                using (db_conn conn = new db_conn())
                {
                    // Fresh objects are needed on each reload because a DataTable or relation
                    // cannot be added to a second DataSet, and the relation name must be unique
                    // within it.
                    _dsDebitor = new DataSet();
                    _bsDebitor = new BindingSource();
                    _bsDebitorPoster = new BindingSource();

                    //Hent debitorer
                    _dtDebitor = ListConverter.ListConverter_ToDataTable(Landaro.Functions.InMemoryLists.Customers(false).Where(w => w.is_active == 1).ToList(), "Debitor");
                    _dtDebitor.TableName = "Debitor";

                    //Hent debitor poster
                    _dtDebitorPoster = db_debitorpost_func.get_all_debitor_posts(conn.da, true);

                    // MakeThisDebitor is the per-customer selection checkbox, defaulting to false.
                    // DebSaldo and ForfaldenDebSaldo start at 0.00 and are filled by the loop
                    // below.
                    DataColumn col = new DataColumn("MakeThisDebitor");
                    col.DataType = typeof(System.Boolean);
                    col.DefaultValue = false;
                    col.AllowDBNull = true;
                    _dtDebitor.Columns.Add(col);

                    col = new DataColumn("DebSaldo");
                    col.DataType = typeof(System.Decimal);
                    col.DefaultValue = 0.00M;
                    col.AllowDBNull = true;
                    _dtDebitor.Columns.Add(col);

                    col = new DataColumn("ForfaldenDebSaldo");
                    col.DataType = typeof(System.Decimal);
                    col.DefaultValue = 0.00M;
                    col.AllowDBNull = true;
                    _dtDebitor.Columns.Add(col);

                    _dsDebitor.Tables.Add(_dtDebitor);
                    _dsDebitor.Tables.Add(_dtDebitorPoster);

                    // Accepting here leaves every row Unchanged, so the Delete calls inside the
                    // foreach loops below only mark rows as deleted. Deleting an Added row would
                    // remove it from the collection and break the enumeration.
                    _dsDebitor.AcceptChanges();

                    _bsDebitor.DataSource = _dsDebitor;
                    _bsDebitor.DataMember = "Debitor";

                    // Relate
                    _relDebitorPoster = new DataRelation(
                        "Rel_Debitor_Poster",
                        _dsDebitor.Tables["Debitor"].Columns["DebitorNr"],
                        _dsDebitor.Tables["Debpost"].Columns["KontoNr"],
                        false);
                    _relDebitorPoster.Nested = true;
                    _dsDebitor.Relations.Add(_relDebitorPoster);

                    // Binding the child source to the parent source through the relation name
                    // makes gridPoster follow whichever customer is current.
                    _bsDebitorPoster.DataSource = _bsDebitor;
                    _bsDebitorPoster.DataMember = "Rel_Debitor_Poster";

                    // Tæl til saldo og om der er forfaldne poster
                    _runWaitForm.SetLoaderText(loader_text + " [Saldo]");

                    // For each customer, DebSaldo sums BelobRV over all posts. ForfaldenDebSaldo
                    // sums BelobRV minus UdlignetBelobRV over open posts whose due date is before
                    // today.
                    foreach (DataRow mDtRow in _dsDebitor.Tables["Debitor"].Rows)
                    {
                        DataRow[] mChildRows = mDtRow.GetChildRows("Rel_Debitor_Poster");

                        if (mChildRows.Length != 0)
                        {
                            decimal saldo = 0.00M;
                            decimal saldoForfalden = 0.00M;

                            foreach (DataRow mChild in mChildRows)
                            {
                                DateTime dtdato;
                                // A failed parse leaves DateTime.MinValue, which equals 1/1/1.
                                DateTime.TryParse(mChild["Dato"].ToString(), out dtdato);

                                if (mChild["BelobRV"] != DBNull.Value) saldo += Convert.ToDecimal(mChild["BelobRV"].ToString());

                                DateTime dtfdato;
                                DateTime.TryParse(mChild["Forfaldsdato"].ToString(), out dtfdato);

                                // A missing or unreadable due date falls back to the posting date.
                                // If both are unreadable, the date stays at 1/1/1, which counts as
                                // overdue.
                                if (dtfdato == new System.DateTime(1, 1, 1))
                                    dtfdato = dtdato;

                                bool closed = false;
                                // A Closed value that does not parse as a boolean leaves closed
                                // false, so the post counts as open.
                                bool.TryParse(mChild["Closed"].ToString(), out closed);

                                // Example: a post due yesterday with BelobRV 1000.00 and
                                // UdlignetBelobRV 400.00, not closed, adds 600.00 to the overdue
                                // amount. The same post due today adds nothing.
                                if (dtfdato < System.DateTime.Today && !closed)
                                {
                                    decimal belobRV = 0.00M;
                                    decimal udlignetRV = 0.00M;

                                    if (mChild["BelobRV"] != DBNull.Value) decimal.TryParse(mChild["BelobRV"].ToString(), out belobRV);
                                    if (mChild["UdlignetBelobRV"] != DBNull.Value) decimal.TryParse(mChild["UdlignetBelobRV"].ToString(), out udlignetRV);

                                    saldoForfalden += belobRV - udlignetRV;
                                }
                            }

                            mDtRow["DebSaldo"] = saldo;
                            mDtRow["ForfaldenDebSaldo"] = saldoForfalden;

                            // Delete debitors with no balance
                            if (saldoForfalden <= 0.00M || saldo <= 0.00M)
                                mDtRow.Delete();
                        }
                        else
                        {
                            // Customers with no posts at all are removed as well.
                            mDtRow.Delete();
                        }
                    }

                    _dsDebitor.EndInit();
                    // This AcceptChanges physically removes the customer rows marked deleted
                    // above, so later parent lookups no longer find them.
                    _dsDebitor.AcceptChanges();

                    // Commits any pending grid edit before the grid is rebound further down.
                    gridDebitor.UpdateData();

                    //Check om der er nogle spor uden debitor?
                    _runWaitForm.SetLoaderText(loader_text + " [poster]");

                    // Posts whose parent customer was removed above, or never existed, have no
                    // parent row here and are dropped so the detail table holds only posts of
                    // listed customers.
                    foreach (DataRow mDtRow in _dsDebitor.Tables["Debpost"].Rows)
                    {
                        DataRow mParentRow = mDtRow.GetParentRow("Rel_Debitor_Poster");
                        if (mParentRow == null)
                        {
                            mDtRow.Delete();
                        }
                    }

                    _dsDebitor.EndInit();
                    // Removes the post rows marked deleted in the loop above.
                    _dsDebitor.AcceptChanges();

                    // Rebinding triggers InitializeLayout and InitializeRow for the new data.
                    // gridPoster is bound to the child source, so it shows only the active
                    // customer's posts.
                    gridDebitor.SetDataBinding(_bsDebitor, "");
                    gridPoster.SetDataBinding(_bsDebitorPoster, "");

                    _runWaitForm.SetLoaderText(loader_text + " [Display]");

                    _dsDebitor.Tables["Debitor"].AcceptChanges();
                    _dsDebitor.AcceptChanges();

                    // Bring filterrow frem
                    gridDebitor.PerformAction(UltraGridAction.FirstRowInGrid);

                    //reselect row
                    if (GetRow_index == -1 || gridDebitor.Rows.Count <= GetRow_index)
                    {
                        // Filter row
                        gridDebitor.Rows.FilterRow.Activate();
                    }
                    else
                    {
                        // The earlier position still exists in the new row set, so that row is
                        // activated and selected again.
                        gridDebitor.Rows[GetRow_index].Activate();
                        gridDebitor.Rows[GetRow_index].Selected = true;
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors are shown to the user and not rethrown, so the caller carries on with
                // whatever the grids were last bound to.
                _runWaitForm.CloseWaitForm(10);
                _runWaitForm.Dispose();
                Landaro.Utilities.LandaroMessageBox.Show(ex.Message, "Rente/Rykker", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                _runWaitForm.CloseWaitForm(10);
                _runWaitForm.Dispose();
            }
        }

        private void gridDebitor_InitializeLayout(object sender, Infragistics.Win.UltraWinGrid.InitializeLayoutEventArgs e)
        {
            int Position = 0;

            // Row selectors are shown, only one row can be selected, and a cell click selects the
            // whole row.
            gridDebitor.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
            gridDebitor.DisplayLayout.Override.RowSelectorHeaderAppearance.ThemedElementAlpha = Infragistics.Win.Alpha.Opaque;
            e.Layout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
            e.Layout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;

            Infragistics.Win.UltraWinGrid.UltraGridBand ultraBand = gridDebitor.DisplayLayout.Bands[0];

            // Every column, including those that came from the customer list, starts hidden and
            // gets the default filter setting. Only the nine columns set up below are shown again.
            for (int cols = 0; cols <= ultraBand.Columns.Count - 1; cols++)
            {
                ultraBand.Columns[cols].Hidden = true;
                Landaro.Utilities.GridFilter.@default = ultraBand.Columns[cols];
            }

            #region Valgt
            // Valgt
            Position += 1;
            // The selection checkbox comes first. Position counts up from 1 for each column shown,
            // giving the left-to-right order.
            ultraBand.Columns["MakeThisDebitor"].Header.Caption = "Beregn";
            ultraBand.Columns["MakeThisDebitor"].Width = 100;
            ultraBand.Columns["MakeThisDebitor"].Header.VisiblePosition = Position;
            ultraBand.Columns["MakeThisDebitor"].Hidden = false;
            ultraBand.Columns["MakeThisDebitor"].CellDisplayStyle = Infragistics.Win.UltraWinGrid.CellDisplayStyle.FormattedText;
            ultraBand.Columns["MakeThisDebitor"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Center;

            // DebitorNr.
            Position += 1;
            // The identity and address columns are read-only (NoEdit), so only the selection
            // column can be changed from this grid.
            ultraBand.Columns["DebitorNr"].Header.Caption = "DebitorNr.";
            ultraBand.Columns["DebitorNr"].Width = 125;
            ultraBand.Columns["DebitorNr"].Header.VisiblePosition = Position;
            ultraBand.Columns["DebitorNr"].Hidden = false;
            ultraBand.Columns["DebitorNr"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
            ultraBand.Columns["DebitorNr"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;

            // Navn
            Position += 1;
            ultraBand.Columns["Navn"].Header.Caption = "Navn";
            ultraBand.Columns["Navn"].Width = 350;
            ultraBand.Columns["Navn"].Header.VisiblePosition = Position;
            ultraBand.Columns["Navn"].Hidden = false;
            ultraBand.Columns["Navn"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
            ultraBand.Columns["Navn"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;

            // Adresse1
            Position += 1;
            ultraBand.Columns["Adresse1"].Header.Caption = "Adresse1";
            ultraBand.Columns["Adresse1"].Width = 150;
            ultraBand.Columns["Adresse1"].Header.VisiblePosition = Position;
            ultraBand.Columns["Adresse1"].Hidden = false;
            ultraBand.Columns["Adresse1"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
            ultraBand.Columns["Adresse1"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;

            // Adresse2
            Position += 1;
            ultraBand.Columns["Adresse2"].Header.Caption = "Adresse2";
            ultraBand.Columns["Adresse2"].Width = 150;
            ultraBand.Columns["Adresse2"].Header.VisiblePosition = Position;
            ultraBand.Columns["Adresse2"].Hidden = false;
            ultraBand.Columns["Adresse2"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
            ultraBand.Columns["Adresse2"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;

            // PostNr
            Position += 1;
            ultraBand.Columns["PostNr"].Header.Caption = "PostNr";
            ultraBand.Columns["PostNr"].Width = 60;
            ultraBand.Columns["PostNr"].Header.VisiblePosition = Position;
            ultraBand.Columns["PostNr"].Hidden = false;
            ultraBand.Columns["PostNr"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
            ultraBand.Columns["PostNr"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;

            // Bynavn
            Position += 1;
            ultraBand.Columns["Bynavn"].Header.Caption = "Bynavn";
            ultraBand.Columns["Bynavn"].Width = 120;
            ultraBand.Columns["Bynavn"].Header.VisiblePosition = Position;
            ultraBand.Columns["Bynavn"].Hidden = false;
            ultraBand.Columns["Bynavn"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
            ultraBand.Columns["Bynavn"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;

            // Total saldo for debitorerne
            Position += 1;
            // Both balance columns are read-only, right-aligned and formatted "#,##0.00", so
            // 1234.5 displays as 1,234.50.
            ultraBand.Columns["DebSaldo"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.Default;
            ultraBand.Columns["DebSaldo"].CellDisplayStyle = Infragistics.Win.UltraWinGrid.CellDisplayStyle.FormattedText;
            ultraBand.Columns["DebSaldo"].Header.Caption = "Saldo";
            ultraBand.Columns["DebSaldo"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            ultraBand.Columns["DebSaldo"].Width = 100;
            ultraBand.Columns["DebSaldo"].Header.VisiblePosition = Position;
            ultraBand.Columns["DebSaldo"].Hidden = false;
            ultraBand.Columns["DebSaldo"].Format = "#,##0.00";
            ultraBand.Columns["DebSaldo"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Right;

            // Forfaldent for debitorerne
            Position += 1;
            ultraBand.Columns["ForfaldenDebSaldo"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.Default;
            ultraBand.Columns["ForfaldenDebSaldo"].CellDisplayStyle = Infragistics.Win.UltraWinGrid.CellDisplayStyle.FormattedText;
            ultraBand.Columns["ForfaldenDebSaldo"].Header.Caption = "Forfalden";
            ultraBand.Columns["ForfaldenDebSaldo"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            ultraBand.Columns["ForfaldenDebSaldo"].Width = 100;
            ultraBand.Columns["ForfaldenDebSaldo"].Header.VisiblePosition = Position;
            ultraBand.Columns["ForfaldenDebSaldo"].Hidden = false;
            ultraBand.Columns["ForfaldenDebSaldo"].Format = "#,##0.00";
            ultraBand.Columns["ForfaldenDebSaldo"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Right;
            #endregion

            // The same list of visible columns is passed to the helper for both of its column-list
            // arguments.
            string[] lst_column_visible =
            {
                "MakeThisDebitor","DebitorNr","Navn","Adresse1","Adresse2","PostNr","Bynavn","DebSaldo","ForfaldenDebSaldo"
            };
            Landaro.Functions.ultragrid.set_grid_column_default_settings(ultraBand, lst_column_visible, lst_column_visible);
            // Called after the per-column setup, so its settings are applied on top of the ones
            // made above, including the cell click action.
            Landaro.Functions.ultragrid.set_grid_override_settings(gridDebitor, true, true, true, true, AutoFitStyle.ExtendLastColumn, CellClickAction.EditAndSelectText);

            // Snapshots the layout as built here, before sel_displaylayout changes the grid using
            // this form's Name.
            df_grid_display = Landaro.Functions.ultragrid.get_displaylayout(gridDebitor);
            Landaro.Functions.ultragrid.sel_displaylayout(gridDebitor, this.Name);
        }

        private void gridDebitor_InitializeRow(object sender, Infragistics.Win.UltraWinGrid.InitializeRowEventArgs e)
        {
            // A row carrying the "GridStatus 3 Light" style that is not selected gets its checkbox
            // cell colours reset and is switched to "GridStatus 4 Light".
            if (e.Row.Appearance.StyleResourceName == "GridStatus 3 Light" && !Convert.ToBoolean(e.Row.Cells["MakeThisDebitor"].Value))
            {
                e.Row.Cells["MakeThisDebitor"].Appearance.ResetBackColor();
                e.Row.Cells["MakeThisDebitor"].Appearance.ResetForeColor();
                e.Row.Appearance.StyleResourceName = "GridStatus 4 Light";
                e.Row.Refresh();
            }

            // Adds the two columns as unbound columns if the bound data lacks them, so the Cells
            // lookups below cannot fail on a missing key.
            if (!gridDebitor.DisplayLayout.Bands[0].Columns.Exists("ForfaldenDebSaldo"))
            {
                gridDebitor.DisplayLayout.Bands[0].Columns.Add("ForfaldenDebSaldo");
            }
            if (!gridDebitor.DisplayLayout.Bands[0].Columns.Exists("DebSaldo"))
            {
                gridDebitor.DisplayLayout.Bands[0].Columns.Add("DebSaldo");
            }

            decimal Saldo = 0.00M;
            decimal ForfaldenSaldo = 0.00M;

            // A DBNull value turns into an empty string, the parse fails, and the amount stays
            // 0.00.
            decimal.TryParse(e.Row.Cells["DebSaldo"].Value.ToString(), out Saldo);
            decimal.TryParse(e.Row.Cells["ForfaldenDebSaldo"].Value.ToString(), out ForfaldenSaldo);

            // Example: Saldo 800.00 and overdue 300.00 shows 300.00 in red. Saldo 800.00 and
            // overdue 0.00 takes the else branch, which writes 0.00 back into the cell in black on
            // white.
            if (ForfaldenSaldo > 0.00M && Saldo > 0.00M)
            {
                e.Row.Cells["ForfaldenDebSaldo"].Value = ForfaldenSaldo;
                e.Row.Cells["ForfaldenDebSaldo"].Appearance.ForeColor = System.Drawing.Color.Red;
                e.Row.Cells["ForfaldenDebSaldo"].Appearance.StyleResourceName = "GridStatus 2 Light";
            }
            else
            {
                e.Row.Cells["ForfaldenDebSaldo"].Appearance.ForeColor = System.Drawing.Color.Black;
                e.Row.Cells["ForfaldenDebSaldo"].Appearance.BackColor = System.Drawing.Color.White;
                e.Row.Cells["ForfaldenDebSaldo"].Value = 0.00M;
            }
        }
    }
}
