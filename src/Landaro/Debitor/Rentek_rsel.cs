/*
 * Loads every debtor and every debtor entry into one DataSet, links them by debtor number, and
 * shows in two grids only the debtors whose total balance and overdue balance are both positive,
 * with the entries of the current debtor in the second grid. On load the form fills its
 * interest-method and reminder-code combos from enums, sets today as posting and annex date, seeds
 * a default rate, fee and day count, and then calls GetData. On first show it closes itself if the
 * fee sales account is empty. GetData rebuilds the DataSet and both binding sources on every call
 * and rebinds the grids itself. The grid handlers fix the visible column order and colour the
 * overdue balance.
 */
using ColumnStyle = Infragistics.Win.UltraWinGrid.ColumnStyle;
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;

using Landaro.DAL;
using Landaro.Utilities;
using Landaro.Functions;
using Landaro.BusinessLogic;

using SplashScreen;

using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinForm;
using Infragistics.Win.UltraWinGrid;

using ToolLib;

namespace Landaro.Debitor
{
    public partial class Rentekørsel : Form
    {
        # region DataObjects

        private DataTable _dtDebitor = new DataTable();
        private DataTable _dtDebitorPoster = new DataTable();
        private DataRelation _relDebitorPoster = null;

        /// <summary>
        /// Holds the tables "Debitor" and "Debpost" and the relation between them. GetData replaces
        /// this set and both binding sources on every call, so anything holding the old instances
        /// no longer sees the grids' data.
        /// </summary>
        private DataSet _dsDebitor = new DataSet();

        private BindingSource _bsDebitor = new BindingSource();
        /// <summary>
        /// Gets _bsDebitor as its DataSource and the relation name as DataMember in GetData, so it
        /// always lists the entries of the debtor that is current in _bsDebitor.
        /// </summary>
        private BindingSource _bsDebitorPoster = new BindingSource();

        #endregion

        /// <summary>
        /// Created, shown, closed and disposed inside each GetData call.
        /// </summary>
        public CWaitFormSmall _runWaitForm;
        private string _reportsPathLocal = @"Reports\";
        private int progresscount = 0;

        private InterestMethod _interestMethod = InterestMethod.Interest_ratio;
        private bool _runBefore = false;

        private int FakHvd_id = 0;
        private int FakHvdTmp_id = 0;
        private string _NewTempBilagFaktura = "";
        private DataTable _FakHvdBookedInvoice = new DataTable();
        /// <summary>
        /// Both account numbers are read from the fixed accounts in the Load handler;
        /// gebyrSalgkonto being empty makes the Shown handler close the form.
        /// </summary>
        private string fejlkonto = "";
        private string gebyrSalgkonto = "";
        private List<int> err_list = new List<int>();
        private bool _PrintRykker = false;
        private bool _PrintRente = false;
        private bool _PDFRykker = false;
        private bool _PDFRente = false;
        private bool _OIORykker = false;
        private bool _OIORente = false;
        
        private string _defaultPrinterRykker = "";
        private string _defaultPrinterRente = "";

        private OutputMetodeRenteRykker _outPutMetodeRykker = OutputMetodeRenteRykker.PRINT;
        private OutputMetodeRenteRykker _outPutMetodeRente = OutputMetodeRenteRykker.PRINT;

        private bool _DoRykker1 = false;
        private bool _DoRykker2 = false;
        private bool _DoRykker3 = false;
        private bool _DoRykker4 = false;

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

        private int OIO = 0;
        private int PDF = 0;
        private int PRINT = 0;
        private int BOOKED = 0;
        private int ERROR = 0;

        private int PDF_RYKKER = 0;
        private int PRINT_RYKKER = 0;
        private int BogfBilagsNr = 0;

        private ReminderCode _RunThisRemienderCode = ReminderCode.codeOne;

        private int _remienderCodesToRun = 0;

        private DateTime rente_rykker_date = DateTime.MinValue;         /////<<<<<<< Day Rente og rykker skal bogføres den 
        /// <summary>
        /// Both dates start at DateTime.MinValue and are set to today's date in the Load handler,
        /// matching the two date pickers.
        /// </summary>
        private DateTime annex_date = DateTime.MinValue;

        private bool calculating = false;

        private bool calculated = false;

        private UltraFormManager ultraFormManager1;
        private UltraPanel AbbCharging_Fill_Panel;
        private UltraFormDockArea _AbbCharging_UltraFormManager_Dock_Area_Left;
        private UltraFormDockArea _AbbCharging_UltraFormManager_Dock_Area_Right;
        private UltraFormDockArea _AbbCharging_UltraFormManager_Dock_Area_Top;
        private UltraFormDockArea _AbbCharging_UltraFormManager_Dock_Area_Bottom;
        private Panel panel4;
        private UltraGrid gridDebitor;
        private PictureBox pictureBox1;
        private Panel panel3;
        private PictureBox pictureBox9;
        private PictureBox pictureBox6;
        private Label label2;
        private UltraDateTimeEditor dtp_rente_rykke_date;
        private UltraComboEditor cbRenteMetode;
        private Label label3;
        private UltraGrid gridPoster;
        private UltraPanel panelBund;
        private Label label4;
        private UltraNumericEditor tbRenteGebyr;
        private Label label1;
        private UltraNumericEditor tbRenteSats;
        private Label label6;
        private UltraNumericEditor tbDebitorRenteAll;
        private UltraCheckEditor cbRente;
        private UltraCheckEditor cbRykker;
        private UltraPanel ultraPanel3;
        private UltraPanel ultraPanel2;
        private Label label8;
        private Label label7;
        private UltraNumericEditor tbCountDays;
        private UltraPanel ultraPanel4;
        private Label label13;
        private UltraNumericEditor tbSaldo120;
        private Label label12;
        private UltraNumericEditor tbSaldo91;
        private Label label11;
        private UltraNumericEditor tbSaldo61;
        private Label label10;
        private UltraNumericEditor tbSaldo31;
        private Label label9;
        private UltraNumericEditor tbSaldo30;
        private Label label14;
        private UltraNumericEditor tbSaldoTotal;
        private Label label15;
        private UltraNumericEditor tbGebyrOverAll;
        private Label label16;
        private Label label17;
        private Label label18;
        private UltraComboEditor cbRunThisRykkerKode;
        private UltraGroupBox gb_reminder;
        private UltraGroupBox gb_interest;
        private Label label5;
        private UltraNumericEditor tbRenteOverAll;
        private UltraButton buUnmarkAllFrom;
        private UltraButton buMarkAllFrom;
        private UltraGroupBox gb_various;
        private UltraDateTimeEditor dtp_annex_date;
        private Label label19;
        private UltraSplitter grid_splitter;
        private UltraButton buGodkend;
        private UltraButton buBeregn;
        private UltraButton buReset;
        private System.ComponentModel.IContainer components = null;

        public Rentekørsel()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Sets up defaults before the first data load; GetData runs last so the combos, dates and
        /// numeric fields already hold their start values when the grids are filled.
        /// </summary>
        private void Rentekørsel_Load(object sender, EventArgs e)
        {  
            Landaro.DAL.DBFaste faste = new Landaro.DAL.DBFaste();
            fejlkonto = faste.GetfejlkontoKonto();
            gebyrSalgkonto = faste.GetGebyrkontoKontoSalg();
            
            _runBefore = false;

            // Each combo is bound to a table built from its enum type, showing the Description
            // column and using the ID column as value.
            DataTable dtIm = SystemEnums.EnumToDataTable(_interestMethod.GetType());
            cbRenteMetode.DataSource = dtIm;
            cbRenteMetode.DisplayMember = "Description";
            cbRenteMetode.ValueMember = "ID";
            cbRenteMetode.SelectedIndex = 0;

            DataTable dtCB = SystemEnums.EnumToDataTable(_RunThisRemienderCode.GetType());
            cbRunThisRykkerKode.DataSource = dtCB;
            cbRunThisRykkerKode.DisplayMember = "Description";
            cbRunThisRykkerKode.ValueMember = "ID";
            // Selects by value rather than by index, so the entry whose ID is 1 is chosen whatever
            // its position in the list.
            cbRunThisRykkerKode.Value = 1;

            dtp_annex_date.DateTime = DateTime.Today.Date;
            dtp_rente_rykke_date.DateTime = DateTime.Today.Date;

            rente_rykker_date = DateTime.Today.Date;
            annex_date = DateTime.Today.Date;

            // Default interest rate 1.5, fee 100.00 and a day count of 10; the user can change
            // them before running.
            tbRenteSats.Value = 1.5m;
            tbRenteGebyr.Value = 100.00m;
            tbCountDays.Value = 10;

            // The ageing buckets, total and interest summary start at zero.
            tbSaldo30.Value = 0.00m;
            tbSaldo31.Value = 0.00m;
            tbSaldo61.Value = 0.00m;
            tbSaldo91.Value = 0.00m;
            tbSaldo120.Value = 0.00m;
            tbSaldoTotal.Value = 0.00m;
            tbDebitorRenteAll.Value = 0.00m;

            GetData("Rente/Rykker opstart.");
        }

        /// <summary>
        /// Shown fires after Load has finished, so the data has already been loaded when the
        /// missing fee account closes the form.
        /// </summary>
        private void Rentekørsel_Shown(object sender, EventArgs e)
        {
            if (gebyrSalgkonto == "")
            {
                MessageBox.Show("Gebyrkonto er ikke opsat under faste konti.\n\nGå til Finans/Tilsasning/Fastekonti!\nRente/rykker afbrydes nu", "www.softwarehouse.example", MessageBoxButtons.OK, MessageBoxIcon.Information);
                this.Close();
            }
        }

        /// <summary>
        /// Reads all debtors and all entries, computes for each debtor the total balance (DebSaldo)
        /// and the overdue balance (ForfaldenDebSaldo), removes debtors where either is not above
        /// zero, removes entries left without a debtor, then binds both grids and restores the
        /// previously active row. The wait form shows loader_text plus a stage suffix while this
        /// runs.
        /// </summary>
        private void GetData(string loader_text)
        {
            _runWaitForm = new CWaitFormSmall();
            _runWaitForm.Show();
            _runWaitForm.Apptext(Application.ProductName, "Version: " + Application.ProductVersion + " ... " + MyAssemblyInfo.Copyright, 10);
            _runWaitForm.settext1(loader_text);
            try
            {
                // Commits pending edits on the current set before it is thrown away and rebuilt
                // below.
                _dsDebitor.AcceptChanges();
                // Remembers only the position of the active row, so after a reload the same index
                // may point at a different debtor.
                int oldGridActiveRow = -1;
                if (gridDebitor.ActiveRow != null) oldGridActiveRow = gridDebitor.ActiveRow.Index;
                using (db_conn conn = new db_conn())
                {
                    _dsDebitor = new DataSet();
                    _bsDebitor = new BindingSource();
                    _bsDebitorPoster = new BindingSource();
                    // Both tables come through the same connection's data adapter, which is
                    // disposed with the using block.
                    _dtDebitor = db_debitor_func.get_all_debitor(active_status.both, null, conn.da);
                    _dtDebitorPoster = db_debitorpost_func.get_all_debitor_posts(conn.da);                   
                    // Three local columns are added to the debtor table: the "Beregn" check flag
                    // (default false) and the two balances (default 0.00), which are filled in the
                    // loop below.
                    DataColumn _Column = new DataColumn("MakeThisDebitor");
                    _Column.DataType = typeof(bool);
                    _Column.DefaultValue = false;
                    _Column.AllowDBNull = true;
                    _dtDebitor.Columns.Add(_Column);
                    _Column = new DataColumn("DebSaldo");
                    _Column.DataType = typeof(decimal);
                    _Column.DefaultValue = 0.00m;
                    _Column.AllowDBNull = true;
                    _dtDebitor.Columns.Add(_Column); 
                    _Column = new DataColumn("ForfaldenDebSaldo");
                    _Column.DataType = typeof(decimal);
                    _Column.DefaultValue = 0.00m;
                    _Column.AllowDBNull = true;
                    _dtDebitor.Columns.Add(_Column);                                  
                    // Later lookups use the table names "Debitor" and "Debpost", so the tables
                    // returned by the two reads must carry exactly those names.
                    _dsDebitor.Tables.Add(_dtDebitor);
                    _dsDebitor.Tables.Add(_dtDebitorPoster);
                    // Accepting here makes every row Unchanged, so the Delete calls in the loops
                    // below only mark rows as Deleted instead of removing them, which keeps the
                    // foreach over Rows valid.
                    _dsDebitor.AcceptChanges();
                    _bsDebitor.DataSource = _dsDebitor;
                    _bsDebitor.DataMember = "Debitor";
                    // Parent is DebitorNr, child is the entry's KontoNr; constraints are not
                    // created, so entries whose account number matches no debtor are allowed in
                    // the set.
                    _relDebitorPoster = new DataRelation("Rel_Debitor_Poster", _dsDebitor.Tables["Debitor"].Columns["DebitorNr"], _dsDebitor.Tables["Debpost"].Columns["KontoNr"], false);
                    _relDebitorPoster.Nested = true;
                    _dsDebitor.Relations.Add(_relDebitorPoster);
                    _bsDebitorPoster.DataSource = _bsDebitor;
                    _bsDebitorPoster.DataMember = "Rel_Debitor_Poster";
                    _runWaitForm.settext1(loader_text + " [Saldo]");
                    // For each debtor, DebSaldo sums BelobRV over all its entries, while
                    // ForfaldenDebSaldo sums BelobRV minus UdlignetBelobRV over entries that are
                    // not closed and whose due date is before today. Example: an open entry of
                    // 1000 due last month with 400 settled plus an entry of 500 due next week
                    // gives DebSaldo 1500 and ForfaldenDebSaldo 600.
                    foreach (DataRow item in _dsDebitor.Tables["Debitor"].Rows)
                    {
                        var childRows = item.GetChildRows("Rel_Debitor_Poster");
                        DataTable childTable = new DataTable();
                        if (childRows.Length > 0)
                        {
                            decimal _debitorSaldo = 0.00m;
                            decimal _debitorForfaldenSaldo = 0.00m;
                            foreach (DataRow childRow in childRows)
                            {
                                DateTime _date;
                                // If the date cannot be parsed, TryParse leaves DateTime.MinValue
                                // in _date.
                                DateTime.TryParse(childRow["Dato"].ToString(), out _date);
                                if (childRow["BelobRV"] != DBNull.Value) _debitorSaldo = _debitorSaldo + Convert.ToDecimal(childRow["BelobRV"].ToString());                               
                                DateTime _forfaldsdate;
                                DateTime.TryParse(childRow["Forfaldsdato"].ToString(), out _forfaldsdate);
                                // An unparsable or empty due date falls back to the entry date;
                                // when both are unparsable the value stays at DateTime.MinValue,
                                // which is before today, so the entry counts as overdue.
                                if (_forfaldsdate == new DateTime(1, 1, 1, 0, 0, 0, 0))   // hvis der er sat en tom dato !!
                                {
                                    _forfaldsdate = _date;
                                }                                
                                bool _cl = false;
                                // Anything that does not parse as a boolean leaves _cl false, so
                                // the entry is treated as open.
                                bool.TryParse(childRow["Closed"].ToString(), out _cl);
                                if (_forfaldsdate < DateTime.Today && !_cl)
                                {
                                    decimal _posamount = 0.00m;
                                    decimal _udliQint = 0.00m;
                                    // Null amounts count as zero here, and null amounts are also
                                    // skipped in the total above.
                                    if (childRow["BelobRV"] != DBNull.Value) decimal.TryParse(childRow["BelobRV"].ToString(), out _posamount);
                                    if (childRow["UdlignetBelobRV"] != DBNull.Value) decimal.TryParse(childRow["UdlignetBelobRV"].ToString(), out _udliQint);
                                    _debitorForfaldenSaldo = _debitorForfaldenSaldo + (_posamount - _udliQint);
                                };
                            }
                            item["DebSaldo"] = _debitorSaldo;
                            item["ForfaldenDebSaldo"] = _debitorForfaldenSaldo;
                            // A debtor is kept only when both sums are above zero; one with a
                            // credit or fully settled overdue balance is marked for deletion, as
                            // is a debtor with no entries at all.
                            if (_debitorForfaldenSaldo > 0.00m && _debitorSaldo > 0.00m)
                            {
                                ;
                            }
                            else
                            {
                                item.Delete();
                            }
                        }
                        else
                        {
                            item.Delete();
                        }
                    }
                    _dsDebitor.EndInit();
                    // AcceptChanges physically removes the rows marked Deleted above, so the
                    // second pass sees only the kept debtors as parents.
                    _dsDebitor.AcceptChanges();
                    gridDebitor.UpdateData();
                    _runWaitForm.settext1(loader_text + " [poster]");
                    // Entries whose debtor was just removed, or whose KontoNr never matched a
                    // debtor, have no parent row and are marked for deletion here, then removed by
                    // the following AcceptChanges.
                    foreach (DataRow item in _dsDebitor.Tables["Debpost"].Rows)
                    {
                        DataRow parentRows = item.GetParentRow("Rel_Debitor_Poster");
                        if (parentRows == null)
                        {
                            item.Delete();
                        }
                    }
                    _dsDebitor.EndInit();
                    _dsDebitor.AcceptChanges();
                    // Binding happens only after both cleanup passes, so the grids never show the
                    // removed rows.
                    gridDebitor.SetDataBinding(_bsDebitor, "");
                    gridPoster.SetDataBinding(_bsDebitorPoster, "");
                    _runWaitForm.settext1(loader_text + " [Display]");
                    _dsDebitor.Tables["Debitor"].AcceptChanges();
                    _dsDebitor.AcceptChanges();
                    gridDebitor.PerformAction(UltraGridAction.ClearSortColumns);
                    // The old position is restored only when it is still within the new row count;
                    // otherwise the filter row gets focus.
                    if (oldGridActiveRow == -1 || gridDebitor.Rows.Count <= oldGridActiveRow)
                    {
                        gridDebitor.Rows.FilterRow.Activate();
                    }
                    else
                    {
                        gridDebitor.Rows[oldGridActiveRow].Activate();
                        gridDebitor.Rows[oldGridActiveRow].Selected = true;
                    }
                }
            }
            catch (Exception ex)
            {                
                _runWaitForm.CloseWaitForm(10);
                _runWaitForm.Dispose();
                MessageBox.Show(ex.Message, "Rente/Rykker", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                _runWaitForm.CloseWaitForm(10);
                _runWaitForm.Dispose();
            }
        }

        private void buPrint_Click(object sender, EventArgs e)
        {
        }

        private void buPrintList_Click(object sender, EventArgs e)
        {   
            
        }

        /// <summary>
        /// Asks for confirmation (No is the default button), then walks every row of the debtor
        /// grid. For each row progresscount grows by one, and AbbOldNo takes the row's AbbNr
        /// whenever it differs from the previous value. Either answer closes the form.
        /// </summary>
        private void uBuGodkend_Click(object sender, EventArgs e)
        {
            string AbbOldNo = "";
            DialogResult result = MessageBox.Show("Er du sikker på du vil starte opkrævningskørslen ?", "Opkrævningskørsel", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
            if (result == DialogResult.Yes)
            {                
                for (int i = 0; i < gridDebitor.Rows.Count; i++)
                {
                    progresscount = progresscount + 1;

                    // Reading the AbbNr cell requires an AbbNr column in the debtor band; a
                    // missing column or a null value throws here.
                    if (AbbOldNo != gridDebitor.Rows[i].Cells["AbbNr"].Value.ToString() || AbbOldNo == "")
                    {
                        AbbOldNo = gridDebitor.Rows[i].Cells["AbbNr"].Value.ToString();                        
                    }
                }
                MessageBox.Show("Opkrævningskørsel færdig");
                this.Close();
            }
            else
            {
                MessageBox.Show("Opkrævning annulleret");
                this.Close();
            }
        }

        /// <summary>
        /// Sums a column of a DataTable over the rows matching a filter expression, using
        /// DataTable.Compute. When no row matches, Compute returns DBNull, whose text does not
        /// parse, so the result is 0.00; an invalid column name or filter also ends in 0.00 through
        /// the catch. The column name is inserted as it stands, so a name with spaces or special
        /// characters must be bracketed by the caller, e.g. "[Belob RV]".
        /// </summary>
        public decimal SumCollunmInDataTable(string _collunmName, DataTable _dtSum, string _where)
        {
            decimal sumValue = 0.00m;
            try
            {
                object sumObject;
                sumObject = _dtSum.Compute("Sum(" + _collunmName + ")", _where);
                sumValue = 0.00m;
                decimal.TryParse(sumObject.ToString(), out sumValue);
            }
            catch
            {
                sumValue = 0.00m;
            }
            return sumValue;
        }

        /// <summary>
        /// Hides every column of the debtor band, then reveals a fixed set in order, each block
        /// taking the next VisiblePosition from post, starting at 1 for the check column.
        /// </summary>
        private void gridDebitor_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            int post = 0;
            gridDebitor.DisplayLayout.Override.RowSelectors = DefaultableBoolean.True;
            gridDebitor.DisplayLayout.Override.RowSelectorHeaderAppearance.ThemedElementAlpha = Alpha.Transparent;
            // Extended selection with row-select on click lets the user pick several debtors at
            // once with Shift or Ctrl.
            e.Layout.Override.SelectTypeRow = SelectType.Extended;
            e.Layout.Override.CellClickAction = CellClickAction.RowSelect;

            UltraGridBand band = gridDebitor.DisplayLayout.Bands[0];


            for (int i = 0; i <= band.Columns.Count - 1; i++)
            {
                band.Columns[i].Hidden = true;

                GridFilter.filterDefault = band.Columns[i];
            }
            ++post;  // Beregn

            // The check column is the only shown column not set to NoEdit, so it is the one cell
            // the user can change in this grid.
            band.Columns["MakeThisDebitor"].Header.Caption = "Beregn";
            band.Columns["MakeThisDebitor"].Width = 100;
            band.Columns["MakeThisDebitor"].Header.VisiblePosition = post;
            band.Columns["MakeThisDebitor"].Hidden = false;
            band.Columns["MakeThisDebitor"].CellDisplayStyle = Infragistics.Win.UltraWinGrid.CellDisplayStyle.FormattedText;
            band.Columns["MakeThisDebitor"].CellAppearance.TextHAlign = HAlign.Center;

            ++post;  // DebitorNr.

            band.Columns["DebitorNr"].Header.Caption = "DebitorNr.";
            band.Columns["DebitorNr"].Width = 125;
            band.Columns["DebitorNr"].Header.VisiblePosition = post;
            band.Columns["DebitorNr"].Hidden = false;
            band.Columns["DebitorNr"].CellAppearance.TextHAlign = HAlign.Left;
            band.Columns["DebitorNr"].CellActivation = Activation.NoEdit;
            
            ++post;  // debitorNavn

            band.Columns["Navn"].Header.Caption = "Navn";
            band.Columns["Navn"].Width = 350;
            band.Columns["Navn"].Header.VisiblePosition = post;
            band.Columns["Navn"].Hidden = false;
            band.Columns["Navn"].CellAppearance.TextHAlign = HAlign.Left;
            band.Columns["Navn"].CellActivation = Activation.NoEdit;

            ++post;  // Adresse 1

            band.Columns["Adresse1"].Header.Caption = "Adresse1";
            band.Columns["Adresse1"].Width = 150;
            band.Columns["Adresse1"].Header.VisiblePosition = post;
            band.Columns["Adresse1"].Hidden = false;
            band.Columns["Adresse1"].CellAppearance.TextHAlign = HAlign.Left;
            band.Columns["Adresse1"].CellActivation = Activation.NoEdit;

            ++post;  // Adresse 2

            band.Columns["Adresse2"].Header.Caption = "Adresse2";
            band.Columns["Adresse2"].Width = 150;
            band.Columns["Adresse2"].Header.VisiblePosition = post;
            band.Columns["Adresse2"].Hidden = false;
            band.Columns["Adresse2"].CellAppearance.TextHAlign = HAlign.Left;
            band.Columns["Adresse2"].CellActivation = Activation.NoEdit;

            ++post;   // postNr

            band.Columns["PostNr"].Header.Caption = "PostNr";
            band.Columns["PostNr"].Width = 60;
            band.Columns["PostNr"].Header.VisiblePosition = post;
            band.Columns["PostNr"].Hidden = false;
            band.Columns["PostNr"].CellAppearance.TextHAlign = HAlign.Left;
            band.Columns["PostNr"].CellActivation = Activation.NoEdit;

            ++post;  // bynavn

            band.Columns["Bynavn"].Header.Caption = "Bynavn";
            band.Columns["Bynavn"].Width = 120;
            band.Columns["Bynavn"].Header.VisiblePosition = post;
            band.Columns["Bynavn"].Hidden = false;
            band.Columns["Bynavn"].CellAppearance.TextHAlign = HAlign.Left;
            band.Columns["Bynavn"].CellActivation = Activation.NoEdit;

            ++post;   // bynavn

            band.Columns["Bynavn"].Header.Caption = "Bynavn";
            band.Columns["Bynavn"].Width = 120;
            band.Columns["Bynavn"].Header.VisiblePosition = post;
            band.Columns["Bynavn"].Hidden = false;
            band.Columns["Bynavn"].CellAppearance.TextHAlign = HAlign.Left;
            band.Columns["Bynavn"].CellActivation = Activation.NoEdit;

            ++post;   // saldo

            // Both balance columns are read-only, right-aligned and shown with thousands
            // separators and two decimals, e.g. 12345.5 as "12,345.50" in an English culture.
            band.Columns["DebSaldo"].Style = ColumnStyle.Default;
            band.Columns["DebSaldo"].CellDisplayStyle = CellDisplayStyle.FormattedText;
            band.Columns["DebSaldo"].Header.Caption = "Saldo";
            band.Columns["DebSaldo"].CellActivation = Activation.NoEdit;
            band.Columns["DebSaldo"].Width = 100;
            band.Columns["DebSaldo"].Header.VisiblePosition = post;
            band.Columns["DebSaldo"].Hidden = false;
            band.Columns["DebSaldo"].Format = "#,##0.00";
            band.Columns["DebSaldo"].CellAppearance.TextHAlign = HAlign.Right;                   
  
            ++post;   // forfalden saldo

            band.Columns["ForfaldenDebSaldo"].Style = ColumnStyle.Default;
            band.Columns["ForfaldenDebSaldo"].CellDisplayStyle = CellDisplayStyle.FormattedText;
            band.Columns["ForfaldenDebSaldo"].Header.Caption = "Forfalden";
            band.Columns["ForfaldenDebSaldo"].CellActivation = Activation.NoEdit;
            band.Columns["ForfaldenDebSaldo"].Width = 100;
            band.Columns["ForfaldenDebSaldo"].Header.VisiblePosition = post;
            band.Columns["ForfaldenDebSaldo"].Hidden = false;
            band.Columns["ForfaldenDebSaldo"].Format = "#,##0.00";
            band.Columns["ForfaldenDebSaldo"].CellAppearance.TextHAlign = HAlign.Right;

            ultragrid.set_grid_override_settings(gridDebitor, true, true, true, false);
        }    

        /// <summary>
        /// Runs for each debtor row as it is initialised or refreshed. A row styled "Rainbow 12
        /// Light Green" whose check flag is false has its check cell colours reset and is restyled
        /// "Rainbow 15 Light Yellow"; the bool cast is only evaluated when the style matches.
        /// </summary>
        private void gridDebitor_InitializeRow(object sender, InitializeRowEventArgs e)
        {            
            if (e.Row.Appearance.StyleResourceName == "Rainbow 12 Light Green" && !(bool)e.Row.Cells["MakeThisDebitor"].Value)
            { 
                e.Row.Cells["MakeThisDebitor"].Appearance.ResetBackColor();
                e.Row.Cells["MakeThisDebitor"].Appearance.ResetForeColor();
                e.Row.Appearance.StyleResourceName = "Rainbow 15 Light Yellow";
                e.Row.Refresh();
            }

            // Adds the two balance columns as unbound columns when the bound source lacks them, so
            // the cell lookups below do not fail.
            if (!gridDebitor.DisplayLayout.Bands[0].Columns.Exists("ForfaldenDebSaldo")) gridDebitor.DisplayLayout.Bands[0].Columns.Add("ForfaldenDebSaldo");
            if (!gridDebitor.DisplayLayout.Bands[0].Columns.Exists("DebSaldo")) gridDebitor.DisplayLayout.Bands[0].Columns.Add("DebSaldo");    // Debitors debitorSaldo

            decimal _DebSaldo = 0.00m;
            // A null or unparsable cell value leaves the local balance at 0.00.
            decimal.TryParse(e.Row.Cells["DebSaldo"].Value.ToString(), out _DebSaldo);
            decimal _Forfaldendebsaldo = 0.00m;
            decimal.TryParse(e.Row.Cells["ForfaldenDebSaldo"].Value.ToString(), out _Forfaldendebsaldo);
            // Uses the same rule as the keep test in GetData: only when both balances are above
            // zero is the overdue amount shown in red on the light red style; otherwise the cell
            // is shown black on white and set to 0.00.
            if (_Forfaldendebsaldo > 0.00m && _DebSaldo > 0.00m)
            {
                e.Row.Cells["ForfaldenDebSaldo"].Value = _Forfaldendebsaldo;
                e.Row.Cells["ForfaldenDebSaldo"].Appearance.ForeColor = System.Drawing.Color.Red;
                e.Row.Cells["ForfaldenDebSaldo"].Appearance.StyleResourceName = "Rainbow 02 Light Red";
            }
            else
            {
                e.Row.Cells["ForfaldenDebSaldo"].Appearance.ForeColor = System.Drawing.Color.Black;
                e.Row.Cells["ForfaldenDebSaldo"].Appearance.BackColor = System.Drawing.Color.White;
                e.Row.Cells["ForfaldenDebSaldo"].Value = 0.00m;
            }
        }




    }
}
