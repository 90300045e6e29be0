/*
 * A filter dialog for a contribution margin report. On load it fills two checkbox lists: task
 * types read from the database and status values taken from an enum. Each list gets a leading "no
 * type" or "no status" entry, and the date range is set to one month back through today. Once the
 * loading flag is cleared, each "Alle" checkbox and its list keep each other in step. The date
 * editors and both list views are public, so the selections can be read from the form after it
 * closes with OK. cal_data fills one row's turnover, cost, DB and DG figures from task lines using
 * the column-sum helpers.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinListView;
using System.Data.SqlClient;
using System.Data;
using Landaro.Utilities;
using Landaro.DAL;
using SplashScreen;

namespace Landaro.Functions
{
    public class Print_work_order_DB_list : Form
    {
        SqlConnection cn;
        SqlDataAdapter da;
        string defaultSQL = "SELECT * FROM FAKHVD_TMP";

        string debitor_no;
        string debitor_name;

        string main_invoice_id;
        string main_invoice_name;

        public CWaitFormSmall _runWaitForm;

        DataTable dt_head_invoice = new DataTable();

        /// <summary>
        /// Stays true until Load has filled both lists. While it is true, the four check handlers
        /// do nothing, so the check states set during population do not cascade into each other.
        /// </summary>
        bool loading = true;
        #region Constructor Area
        public Print_work_order_DB_list()
        {
            InitializeComponent();
        }
        #endregion

        private void Print_work_order_ongoing_Load(object sender, EventArgs e)
        {
            System.Data.DataTable taskTypesTable = new System.Data.DataTable();

            taskTypesTable = DBProjbilagFunc.GetAll_TaskTypes();

            // The extra entry's Tag is the integer -1, while the database entries below get their
            // type_id as a string. Code that reads Tags must therefore handle both types.
            var ekstra1 = lv_work_order_types.Items.Add("null", "Ingen type");
            ekstra1.Tag = -1;
            ekstra1.CheckState = CheckState.Checked;

            foreach (System.Data.DataRow dr in taskTypesTable.Rows)
            {
                var newItem = lv_work_order_types.Items.Add(dr["type_id"].ToString(), dr["name"].ToString());
                newItem.Tag = dr["type_id"].ToString();
                newItem.CheckState = CheckState.Checked;
            }

            // Loading is still true here, so this does not fire the cascade; every item was
            // already checked one by one.
            cb_work_order_types_all.Checked = true;

            OpgaveStatusTypes enumType_WO_S = new OpgaveStatusTypes();

            DataTable typeStatus = new DataTable();
            // The enum is turned into a table with ID and Description columns. ID becomes both the
            // item key and the Tag, as a string.
            typeStatus = SystemEnums.EnumToDataTable(enumType_WO_S.GetType());

            var ekstra2 = lv_work_order_status.Items.Add("null", "Ingen status");
            ekstra2.Tag = -1;
            ekstra2.CheckState = CheckState.Checked;


            foreach (System.Data.DataRow dr in typeStatus.Rows)
            {
                var _id = dr["ID"].ToString();
                var _desc = dr["Description"].ToString();
                
                var newItem = lv_work_order_status.Items.Add(_id, _desc);
                newItem.Tag = _id;
                newItem.CheckState = CheckState.Checked;
            }

            cb_work_order_status_all.Checked = true;

            // Both values are at midnight. AddMonths clamps the day, so from the 31st the start
            // lands on the last day of a shorter previous month.
            cb_start_date.Value = System.DateTime.Now.Date.AddMonths(-1);
            cb_end_date.Value = System.DateTime.Now.Date;

            loading = false;
        }

        /// <summary>
        /// Sets every type item to match the box. Each item change fires
        /// lv_work_order_type_ItemCheckStateChanged, which at most sets the box to the value it
        /// already has, so the cascade ends.
        /// </summary>
        private void cb_work_order_types_all_CheckedChanged(object sender, EventArgs e)
        {
            if (!loading)
            {
                foreach (UltraListViewItem itm in lv_work_order_types.Items)
                {
                    if (cb_work_order_types_all.Checked)
                        itm.CheckState = CheckState.Checked;
                    else
                        itm.CheckState = CheckState.Unchecked;
                }
            }
        }

        private void cb_work_order_status_all_CheckedChanged(object sender, EventArgs e)
        {
            if (!loading)
            {
                foreach (UltraListViewItem itm in lv_work_order_status.Items)
                {
                    if (cb_work_order_status_all.Checked)
                        itm.CheckState = CheckState.Checked;
                    else
                        itm.CheckState = CheckState.Unchecked;
                }
            }
        }

        

        

        /// <summary>
        /// Rule: if every item is checked the "Alle" box turns on; if none are checked it turns
        /// off; otherwise it is left as it was. Example: with 5 items all checked, unchecking one
        /// gives 4, which is neither 5 nor 0, so the box stays checked.
        /// </summary>
        private void lv_work_order_status_ItemCheckStateChanged(object sender, ItemCheckStateChangedEventArgs e)
        {
            if (!loading)
            {
                Int32 checkedCounter = 0;

                foreach (UltraListViewItem itm in lv_work_order_status.Items)
                {
                    if (itm.CheckState == CheckState.Checked)
                        checkedCounter++;
                }

                if (lv_work_order_status.Items.Count == checkedCounter)
                    cb_work_order_status_all.Checked = true;
                else
                    if (checkedCounter == 0)
                        cb_work_order_status_all.Checked = false;
            }
        }

        /// <summary>
        /// Same rule as the status handler, applied to the type list and its "Alle" box.
        /// </summary>
        private void lv_work_order_type_ItemCheckStateChanged(object sender, ItemCheckStateChangedEventArgs e)
        {
            if (!loading)
            {
                Int32 checkedCounter = 0;

                foreach (UltraListViewItem itm in lv_work_order_types.Items)
                {
                    if (itm.CheckState == CheckState.Checked)
                        checkedCounter++;
                }

                if (lv_work_order_types.Items.Count == checkedCounter)
                    cb_work_order_types_all.Checked = true;
                else
                    if (checkedCounter == 0)
                        cb_work_order_types_all.Checked = false;
            }
        }

        #region BUTTONS OPERATION AREA
        private void Btn_submit_Click(object sender, EventArgs e)
        {
            // Setting DialogResult on a form shown modally ends the dialog with OK. No values are
            // checked or gathered here.
            DialogResult = DialogResult.OK;
            Close();
        }
        #endregion

        #region Antal_collunm BeregnSum function
        /// <summary>
        /// Udregn for DataRow
        /// </summary>
        /// <param name="_newRow">Den aktive række, der opdateres</param>

        private void cal_data(DataRow _newRow, int show_doc_type, int show_doc_no, bool get_open_lines)
        {
            DataTable ds = new DataTable();

            // The flag picks which of the two line queries supplies the rows. Both results are
            // processed the same way below.
            if(get_open_lines)
                ds = DBOpgavebilagFunc.get_opglin_type_tmp_no(show_doc_type, show_doc_no);
            else
                ds = DBOpgavebilagFunc.get_opglin_type_no(show_doc_type, show_doc_no);

            // Decimal zero with scale 2, i.e. 0.00.
            decimal _vareForbrugArbejde = new decimal(0, 0, 0, false, 2);
            decimal _saleslp = new decimal(0, 0, 0, false, 2);
            decimal _material_cost = new decimal(0, 0, 0, false, 2);
            decimal _salary_cost = new decimal(0, 0, 0, false, 2);

            // Turnover is the sum of Ialt over all rows, whatever their line type. Costs below
            // come only from rows with LinieType 1.
            _saleslp = SumCollunmInDataTable("Ialt", ds);

            try
            {
                foreach (DataRow dr in ds.Rows)
                {
                    int _lineType = 0;
                    // A LinieType that does not parse leaves 0, so the row adds no cost.
                    int.TryParse(dr["LinieType"].ToString(), out _lineType);

                    if (_lineType == 1)
                    {
                        decimal _amount = new decimal(0, 0, 0, false, 2); decimal.TryParse(dr["Antal"].ToString(), out _amount);
                        // The purchase price is taken as an absolute value, but the quantity keeps
                        // its sign. Example: Antal 2 with VareKøbsPris -50 gives a line cost of
                        // 100, while Antal -2 with price 50 gives -100.
                        decimal _cost = new decimal(0, 0, 0, false, 2); decimal.TryParse(dr["VareKøbsPris"].ToString(), out _cost); _cost = Math.Abs(_cost);

                        decimal _line_cost = _amount * _cost;
                        _vareForbrugArbejde += _line_cost;

                        string _vtypetext = dr["Varetype"].ToString();
                        // Varetype "1" counts as salary cost; any other value, including an empty
                        // one, counts as material cost.
                        if (dr["Varetype"].ToString() != "1")
                            _material_cost += _line_cost;
                        else
                            _salary_cost += _line_cost;
                    }
                }
            }
            catch { }

            _newRow["turnover"] = _saleslp;
            _newRow["material_cost"] = _material_cost;
            _newRow["salary_cost"] = _salary_cost;

            decimal _dbN = new decimal(0, 0, 0, false, 2);
            // DB is turnover minus total line cost, rounded to two decimals by formatting with the
            // current culture and parsing the text back. Example: 1000 - 612.3 formats as "387.70"
            // and reads back as 387.70.
            decimal.TryParse((_saleslp - _vareForbrugArbejde).ToString("#,##0.00"), out _dbN);
            _newRow["DB"] = _dbN;

            // DG is DB as a percentage of turnover. Example: DB 250 on turnover 1000 gives 25.
            // Zero turnover yields 0 instead of dividing.
            decimal _dg = _saleslp != 0 ? (_dbN / _saleslp) * 100 : _saleslp;
            _newRow["DG"] = _dg;
        }
        /// <summary>
        /// DataCollunm SUM fundtion
        /// </summary>
        /// <param name="_collunmName">Collunm name from datatable</param>
        /// <param name="_dtSum">New SQL view</param>
        /// <returns>Returns a decimal from datatable collunm sum</returns>
        public decimal SumCollunmInDataTable(string _collunmName, DataTable _dtSum)
        {
            decimal d = new decimal(0, 0, 0, false, 2);
            //Handles the if something goes wrong or the table is empty
            try
            {
                // An empty filter sums every row. On an empty table Compute returns DBNull, whose
                // text is empty, so TryParse fails and sets d to 0. A missing column throws and
                // falls to the catch.
                object obj = _dtSum.Compute("Sum(" + _collunmName + ")", "");
                decimal.TryParse(obj.ToString(), out d);
            }
            //Secures that it always at least return 0.00
            catch
            {
                d = new decimal(0, 0, 0, false, 2);
            }
            return d;
        }

        public decimal SumCollunmInDataTableWhere(string _collunmName, DataTable _dtSum, string _where)
        {
            decimal d = new decimal(0, 0, 0, false, 2);
            //Handles the if something goes wrong or the table is empty
            try
            {
                // Same as SumCollunmInDataTable, except only rows matching the DataTable filter
                // expression in _where are summed.
                object obj = _dtSum.Compute("Sum(" + _collunmName + ")", _where);
                decimal.TryParse(obj.ToString(), out d);
            }
            //Secures that it always at least return 0.00
            catch
            {
                d = new decimal(0, 0, 0, false, 2);
            }
            return d;
        }
        #endregion

        #region Windows Form Designer generated code
        private System.ComponentModel.IContainer components = null;

        private Infragistics.Win.UltraWinForm.UltraFormManager ultraFormManager1;
        private Infragistics.Win.Misc.UltraPanel FakPrompt_2_Fill_Panel;
        private Infragistics.Win.UltraWinForm.UltraFormDockArea _FakPrompt_2_UltraFormManager_Dock_Area_Left;
        private Infragistics.Win.UltraWinForm.UltraFormDockArea _FakPrompt_2_UltraFormManager_Dock_Area_Right;
        private Infragistics.Win.UltraWinForm.UltraFormDockArea _FakPrompt_2_UltraFormManager_Dock_Area_Top;
        private Infragistics.Win.UltraWinForm.UltraFormDockArea _FakPrompt_2_UltraFormManager_Dock_Area_Bottom;
        private System.Windows.Forms.Label lbl_Debitor;
        private Infragistics.Win.Misc.UltraButton Btn_submit;
        private Infragistics.Win.Misc.UltraGroupBox ugb_ordrestatus;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor cb_work_order_types_all;
        private Infragistics.Win.Misc.UltraPanel ultraPanel2;
        private Infragistics.Win.Misc.UltraGroupBox ultraGroupBox1;
        private Infragistics.Win.Misc.UltraPanel ultraPanel1;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor cb_work_order_status_all;
        public Infragistics.Win.UltraWinEditors.UltraDateTimeEditor cb_end_date;
        private System.Windows.Forms.Label label1;
        public Infragistics.Win.UltraWinEditors.UltraDateTimeEditor cb_start_date;
        public Infragistics.Win.UltraWinListView.UltraListView lv_work_order_types;
        public Infragistics.Win.UltraWinListView.UltraListView lv_work_order_status;

        /// <summary>
        /// Disposes the designer's component container, which holds ultraFormManager1, before the
        /// base form cleans up its controls.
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
        /// Builds the layout and wires the Load, Click, CheckedChanged and ItemCheckStateChanged
        /// handlers defined above. The design-time date values set here are replaced in Load.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Shared.DateTimeIncrement dateTimeIncrement1 = new Infragistics.Shared.DateTimeIncrement();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Shared.DateTimeIncrement dateTimeIncrement2 = new Infragistics.Shared.DateTimeIncrement();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Print_work_order_DB_list));
            this.ultraFormManager1 = new Infragistics.Win.UltraWinForm.UltraFormManager(this.components);
            this.FakPrompt_2_Fill_Panel = new Infragistics.Win.Misc.UltraPanel();
            this.label1 = new System.Windows.Forms.Label();
            this.cb_start_date = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this.cb_end_date = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this.ultraGroupBox1 = new Infragistics.Win.Misc.UltraGroupBox();
            this.lv_work_order_status = new Infragistics.Win.UltraWinListView.UltraListView();
            this.ultraPanel1 = new Infragistics.Win.Misc.UltraPanel();
            this.cb_work_order_status_all = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.ugb_ordrestatus = new Infragistics.Win.Misc.UltraGroupBox();
            this.lv_work_order_types = new Infragistics.Win.UltraWinListView.UltraListView();
            this.ultraPanel2 = new Infragistics.Win.Misc.UltraPanel();
            this.cb_work_order_types_all = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.lbl_Debitor = new System.Windows.Forms.Label();
            this.Btn_submit = new Infragistics.Win.Misc.UltraButton();
            this._FakPrompt_2_UltraFormManager_Dock_Area_Left = new Infragistics.Win.UltraWinForm.UltraFormDockArea();
            this._FakPrompt_2_UltraFormManager_Dock_Area_Right = new Infragistics.Win.UltraWinForm.UltraFormDockArea();
            this._FakPrompt_2_UltraFormManager_Dock_Area_Top = new Infragistics.Win.UltraWinForm.UltraFormDockArea();
            this._FakPrompt_2_UltraFormManager_Dock_Area_Bottom = new Infragistics.Win.UltraWinForm.UltraFormDockArea();
            ((System.ComponentModel.ISupportInitialize)(this.ultraFormManager1)).BeginInit();
            this.FakPrompt_2_Fill_Panel.ClientArea.SuspendLayout();
            this.FakPrompt_2_Fill_Panel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cb_start_date)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cb_end_date)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).BeginInit();
            this.ultraGroupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lv_work_order_status)).BeginInit();
            this.ultraPanel1.ClientArea.SuspendLayout();
            this.ultraPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cb_work_order_status_all)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ugb_ordrestatus)).BeginInit();
            this.ugb_ordrestatus.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lv_work_order_types)).BeginInit();
            this.ultraPanel2.ClientArea.SuspendLayout();
            this.ultraPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cb_work_order_types_all)).BeginInit();
            this.SuspendLayout();
            // 
            // ultraFormManager1
            // 
            this.ultraFormManager1.Form = this;
            // 
            // FakPrompt_2_Fill_Panel
            // 
            this.FakPrompt_2_Fill_Panel.ClientArea.Controls.Add(this.label1);
            this.FakPrompt_2_Fill_Panel.ClientArea.Controls.Add(this.cb_start_date);
            this.FakPrompt_2_Fill_Panel.ClientArea.Controls.Add(this.cb_end_date);
            this.FakPrompt_2_Fill_Panel.ClientArea.Controls.Add(this.ultraGroupBox1);
            this.FakPrompt_2_Fill_Panel.ClientArea.Controls.Add(this.ugb_ordrestatus);
            this.FakPrompt_2_Fill_Panel.ClientArea.Controls.Add(this.lbl_Debitor);
            this.FakPrompt_2_Fill_Panel.ClientArea.Controls.Add(this.Btn_submit);
            this.FakPrompt_2_Fill_Panel.Cursor = System.Windows.Forms.Cursors.Default;
            this.FakPrompt_2_Fill_Panel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.FakPrompt_2_Fill_Panel.Location = new System.Drawing.Point(8, 32);
            this.FakPrompt_2_Fill_Panel.Name = "FakPrompt_2_Fill_Panel";
            this.FakPrompt_2_Fill_Panel.Size = new System.Drawing.Size(508, 357);
            this.FakPrompt_2_Fill_Panel.TabIndex = 0;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Location = new System.Drawing.Point(271, 23);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(52, 13);
            this.label1.TabIndex = 652;
            this.label1.Text = "Slut dato:";
            // 
            // cb_start_date
            // 
            appearance1.BackColor = System.Drawing.Color.White;
            appearance1.TextHAlignAsString = "Center";
            this.cb_start_date.Appearance = appearance1;
            this.cb_start_date.AutoFillDate = Infragistics.Win.UltraWinMaskedEdit.AutoFillDate.MonthAndYear;
            this.cb_start_date.BackColor = System.Drawing.Color.White;
            this.cb_start_date.DateTime = new System.DateTime(2009, 2, 8, 0, 0, 0, 0);
            this.cb_start_date.Location = new System.Drawing.Point(106, 19);
            this.cb_start_date.Name = "cb_start_date";
            this.cb_start_date.NullText = "00-00-0000";
            this.cb_start_date.Size = new System.Drawing.Size(135, 21);
            dateTimeIncrement1.Days = 1;
            this.cb_start_date.SpinIncrement = dateTimeIncrement1;
            this.cb_start_date.TabIndex = 651;
            this.cb_start_date.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            this.cb_start_date.Value = new System.DateTime(2009, 2, 8, 0, 0, 0, 0);
            // 
            // cb_end_date
            // 
            appearance2.BackColor = System.Drawing.Color.White;
            appearance2.TextHAlignAsString = "Center";
            this.cb_end_date.Appearance = appearance2;
            this.cb_end_date.AutoFillDate = Infragistics.Win.UltraWinMaskedEdit.AutoFillDate.MonthAndYear;
            this.cb_end_date.BackColor = System.Drawing.Color.White;
            this.cb_end_date.DateTime = new System.DateTime(2009, 2, 8, 0, 0, 0, 0);
            this.cb_end_date.Location = new System.Drawing.Point(353, 19);
            this.cb_end_date.Name = "cb_end_date";
            this.cb_end_date.NullText = "00-00-0000";
            this.cb_end_date.Size = new System.Drawing.Size(135, 21);
            dateTimeIncrement2.Days = 1;
            this.cb_end_date.SpinIncrement = dateTimeIncrement2;
            this.cb_end_date.TabIndex = 650;
            this.cb_end_date.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            this.cb_end_date.Value = new System.DateTime(2009, 2, 8, 0, 0, 0, 0);
            // 
            // ultraGroupBox1
            // 
            appearance3.BackColor = System.Drawing.Color.White;
            this.ultraGroupBox1.Appearance = appearance3;
            this.ultraGroupBox1.ContentPadding.Bottom = 3;
            this.ultraGroupBox1.ContentPadding.Left = 3;
            this.ultraGroupBox1.ContentPadding.Right = 3;
            this.ultraGroupBox1.ContentPadding.Top = 3;
            this.ultraGroupBox1.Controls.Add(this.lv_work_order_status);
            this.ultraGroupBox1.Controls.Add(this.ultraPanel1);
            this.ultraGroupBox1.Location = new System.Drawing.Point(266, 47);
            this.ultraGroupBox1.Name = "ultraGroupBox1";
            this.ultraGroupBox1.Size = new System.Drawing.Size(222, 247);
            this.ultraGroupBox1.TabIndex = 649;
            this.ultraGroupBox1.Text = "Status";
            // 
            // lv_work_order_status
            // 
            this.lv_work_order_status.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lv_work_order_status.Location = new System.Drawing.Point(6, 39);
            appearance4.Image = Landaro.Opgaver.Properties.Resources._blank;
            this.lv_work_order_status.MainColumn.ItemAppearance = appearance4;
            this.lv_work_order_status.Name = "lv_work_order_status";
            this.lv_work_order_status.Size = new System.Drawing.Size(210, 202);
            this.lv_work_order_status.TabIndex = 647;
            this.lv_work_order_status.Text = "ultraListView1";
            this.lv_work_order_status.View = Infragistics.Win.UltraWinListView.UltraListViewStyle.List;
            this.lv_work_order_status.ViewSettingsList.CheckBoxStyle = Infragistics.Win.UltraWinListView.CheckBoxStyle.CheckBox;
            this.lv_work_order_status.ItemCheckStateChanged += new Infragistics.Win.UltraWinListView.ItemCheckStateChangedEventHandler(this.lv_work_order_status_ItemCheckStateChanged);
            // 
            // ultraPanel1
            // 
            this.ultraPanel1.ClientArea.Controls.Add(this.cb_work_order_status_all);
            this.ultraPanel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.ultraPanel1.Location = new System.Drawing.Point(6, 19);
            this.ultraPanel1.Name = "ultraPanel1";
            this.ultraPanel1.Size = new System.Drawing.Size(210, 20);
            this.ultraPanel1.TabIndex = 648;
            // 
            // cb_work_order_status_all
            // 
            this.cb_work_order_status_all.Location = new System.Drawing.Point(2, 2);
            this.cb_work_order_status_all.Name = "cb_work_order_status_all";
            this.cb_work_order_status_all.Size = new System.Drawing.Size(120, 15);
            this.cb_work_order_status_all.TabIndex = 644;
            this.cb_work_order_status_all.Text = "Alle";
            this.cb_work_order_status_all.CheckedChanged += new System.EventHandler(this.cb_work_order_status_all_CheckedChanged);
            // 
            // ugb_ordrestatus
            // 
            appearance5.BackColor = System.Drawing.Color.White;
            this.ugb_ordrestatus.Appearance = appearance5;
            this.ugb_ordrestatus.ContentPadding.Bottom = 3;
            this.ugb_ordrestatus.ContentPadding.Left = 3;
            this.ugb_ordrestatus.ContentPadding.Right = 3;
            this.ugb_ordrestatus.ContentPadding.Top = 3;
            this.ugb_ordrestatus.Controls.Add(this.lv_work_order_types);
            this.ugb_ordrestatus.Controls.Add(this.ultraPanel2);
            this.ugb_ordrestatus.Location = new System.Drawing.Point(19, 47);
            this.ugb_ordrestatus.Name = "ugb_ordrestatus";
            this.ugb_ordrestatus.Size = new System.Drawing.Size(222, 247);
            this.ugb_ordrestatus.TabIndex = 646;
            this.ugb_ordrestatus.Text = "Type";
            // 
            // lv_work_order_types
            // 
            this.lv_work_order_types.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lv_work_order_types.Location = new System.Drawing.Point(6, 39);
            appearance6.Image = Landaro.Opgaver.Properties.Resources._blank;
            this.lv_work_order_types.MainColumn.ItemAppearance = appearance6;
            this.lv_work_order_types.Name = "lv_work_order_types";
            this.lv_work_order_types.Size = new System.Drawing.Size(210, 202);
            this.lv_work_order_types.TabIndex = 647;
            this.lv_work_order_types.Text = "ultraListView1";
            this.lv_work_order_types.View = Infragistics.Win.UltraWinListView.UltraListViewStyle.List;
            this.lv_work_order_types.ViewSettingsList.CheckBoxStyle = Infragistics.Win.UltraWinListView.CheckBoxStyle.CheckBox;
            this.lv_work_order_types.ItemCheckStateChanged += new Infragistics.Win.UltraWinListView.ItemCheckStateChangedEventHandler(this.lv_work_order_type_ItemCheckStateChanged);
            // 
            // ultraPanel2
            // 
            this.ultraPanel2.ClientArea.Controls.Add(this.cb_work_order_types_all);
            this.ultraPanel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.ultraPanel2.Location = new System.Drawing.Point(6, 19);
            this.ultraPanel2.Name = "ultraPanel2";
            this.ultraPanel2.Size = new System.Drawing.Size(210, 20);
            this.ultraPanel2.TabIndex = 648;
            // 
            // cb_work_order_types_all
            // 
            this.cb_work_order_types_all.Location = new System.Drawing.Point(2, 2);
            this.cb_work_order_types_all.Name = "cb_work_order_types_all";
            this.cb_work_order_types_all.Size = new System.Drawing.Size(120, 15);
            this.cb_work_order_types_all.TabIndex = 644;
            this.cb_work_order_types_all.Text = "Alle";
            this.cb_work_order_types_all.CheckedChanged += new System.EventHandler(this.cb_work_order_types_all_CheckedChanged);
            // 
            // lbl_Debitor
            // 
            this.lbl_Debitor.AutoSize = true;
            this.lbl_Debitor.BackColor = System.Drawing.Color.Transparent;
            this.lbl_Debitor.Location = new System.Drawing.Point(16, 23);
            this.lbl_Debitor.Name = "lbl_Debitor";
            this.lbl_Debitor.Size = new System.Drawing.Size(56, 13);
            this.lbl_Debitor.TabIndex = 63;
            this.lbl_Debitor.Text = "Start dato:";
            // 
            // Btn_submit
            // 
            appearance7.Image = Landaro.Opgaver.Properties.Resources.book;
            this.Btn_submit.Appearance = appearance7;
            this.Btn_submit.Cursor = System.Windows.Forms.Cursors.Hand;
            this.Btn_submit.Location = new System.Drawing.Point(266, 302);
            this.Btn_submit.Name = "Btn_submit";
            this.Btn_submit.Padding = new System.Drawing.Size(10, 0);
            this.Btn_submit.ShowOutline = false;
            this.Btn_submit.Size = new System.Drawing.Size(222, 40);
            this.Btn_submit.TabIndex = 644;
            this.Btn_submit.Text = "Udfør";
            this.Btn_submit.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.Btn_submit.Click += new System.EventHandler(this.Btn_submit_Click);
            // 
            // _FakPrompt_2_UltraFormManager_Dock_Area_Left
            // 
            this._FakPrompt_2_UltraFormManager_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._FakPrompt_2_UltraFormManager_Dock_Area_Left.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._FakPrompt_2_UltraFormManager_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinForm.DockedPosition.Left;
            this._FakPrompt_2_UltraFormManager_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
            this._FakPrompt_2_UltraFormManager_Dock_Area_Left.FormManager = this.ultraFormManager1;
            this._FakPrompt_2_UltraFormManager_Dock_Area_Left.InitialResizeAreaExtent = 8;
            this._FakPrompt_2_UltraFormManager_Dock_Area_Left.Location = new System.Drawing.Point(0, 32);
            this._FakPrompt_2_UltraFormManager_Dock_Area_Left.Name = "_FakPrompt_2_UltraFormManager_Dock_Area_Left";
            this._FakPrompt_2_UltraFormManager_Dock_Area_Left.Size = new System.Drawing.Size(8, 357);
            // 
            // _FakPrompt_2_UltraFormManager_Dock_Area_Right
            // 
            this._FakPrompt_2_UltraFormManager_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._FakPrompt_2_UltraFormManager_Dock_Area_Right.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._FakPrompt_2_UltraFormManager_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinForm.DockedPosition.Right;
            this._FakPrompt_2_UltraFormManager_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
            this._FakPrompt_2_UltraFormManager_Dock_Area_Right.FormManager = this.ultraFormManager1;
            this._FakPrompt_2_UltraFormManager_Dock_Area_Right.InitialResizeAreaExtent = 8;
            this._FakPrompt_2_UltraFormManager_Dock_Area_Right.Location = new System.Drawing.Point(516, 32);
            this._FakPrompt_2_UltraFormManager_Dock_Area_Right.Name = "_FakPrompt_2_UltraFormManager_Dock_Area_Right";
            this._FakPrompt_2_UltraFormManager_Dock_Area_Right.Size = new System.Drawing.Size(8, 357);
            // 
            // _FakPrompt_2_UltraFormManager_Dock_Area_Top
            // 
            this._FakPrompt_2_UltraFormManager_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._FakPrompt_2_UltraFormManager_Dock_Area_Top.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._FakPrompt_2_UltraFormManager_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinForm.DockedPosition.Top;
            this._FakPrompt_2_UltraFormManager_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
            this._FakPrompt_2_UltraFormManager_Dock_Area_Top.FormManager = this.ultraFormManager1;
            this._FakPrompt_2_UltraFormManager_Dock_Area_Top.Location = new System.Drawing.Point(0, 0);
            this._FakPrompt_2_UltraFormManager_Dock_Area_Top.Name = "_FakPrompt_2_UltraFormManager_Dock_Area_Top";
            this._FakPrompt_2_UltraFormManager_Dock_Area_Top.Size = new System.Drawing.Size(524, 32);
            // 
            // _FakPrompt_2_UltraFormManager_Dock_Area_Bottom
            // 
            this._FakPrompt_2_UltraFormManager_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._FakPrompt_2_UltraFormManager_Dock_Area_Bottom.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._FakPrompt_2_UltraFormManager_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinForm.DockedPosition.Bottom;
            this._FakPrompt_2_UltraFormManager_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
            this._FakPrompt_2_UltraFormManager_Dock_Area_Bottom.FormManager = this.ultraFormManager1;
            this._FakPrompt_2_UltraFormManager_Dock_Area_Bottom.InitialResizeAreaExtent = 8;
            this._FakPrompt_2_UltraFormManager_Dock_Area_Bottom.Location = new System.Drawing.Point(0, 389);
            this._FakPrompt_2_UltraFormManager_Dock_Area_Bottom.Name = "_FakPrompt_2_UltraFormManager_Dock_Area_Bottom";
            this._FakPrompt_2_UltraFormManager_Dock_Area_Bottom.Size = new System.Drawing.Size(524, 8);
            // 
            // Print_work_order_DB_list
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(524, 397);
            this.Controls.Add(this.FakPrompt_2_Fill_Panel);
            this.Controls.Add(this._FakPrompt_2_UltraFormManager_Dock_Area_Left);
            this.Controls.Add(this._FakPrompt_2_UltraFormManager_Dock_Area_Right);
            this.Controls.Add(this._FakPrompt_2_UltraFormManager_Dock_Area_Top);
            this.Controls.Add(this._FakPrompt_2_UltraFormManager_Dock_Area_Bottom);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "Print_work_order_DB_list";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Dækningsbidrag";
            this.TopMost = true;
            this.Load += new System.EventHandler(this.Print_work_order_ongoing_Load);
            ((System.ComponentModel.ISupportInitialize)(this.ultraFormManager1)).EndInit();
            this.FakPrompt_2_Fill_Panel.ClientArea.ResumeLayout(false);
            this.FakPrompt_2_Fill_Panel.ClientArea.PerformLayout();
            this.FakPrompt_2_Fill_Panel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.cb_start_date)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cb_end_date)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).EndInit();
            this.ultraGroupBox1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.lv_work_order_status)).EndInit();
            this.ultraPanel1.ClientArea.ResumeLayout(false);
            this.ultraPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.cb_work_order_status_all)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ugb_ordrestatus)).EndInit();
            this.ugb_ordrestatus.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.lv_work_order_types)).EndInit();
            this.ultraPanel2.ClientArea.ResumeLayout(false);
            this.ultraPanel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.cb_work_order_types_all)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion
    }
}
