/*
 * Runs a dialog that adds or edits one employee work-hours entry: a work order, an employee, a
 * date and a start and end time. On load it reads the entry for work_hours_id and the full
 * employee and work-order lists over one connection, binds the two combos, then either restores
 * the entry (edit) or fills defaults and first rows (add). Leaving any of the three date/time
 * editors re-joins the date with both times, so the end never falls before the start. Changing
 * either combo rebuilds work_hours_subject. F5 in a combo opens a searchable grid picker, F6 or
 * Return closes with OK, and F7 closes with Cancel.
 */
using System;
using System.Windows.Forms;
using System.Data;

using Infragistics.Win.UltraWinToolbars;
using ToolLib;
using SplashScreen;
using GlobalFormLib;
using MailBee;
using MailBee.Mime;
using MailBee.SmtpMail;
using MenuToolLib;
using Ionic.Zip;

using Landaro.Utilities;
using Landaro.DAL;
using Landaro.Parameters;


namespace Landaro.Functions
{
    public class Work_hour_change_data : Form
    {
        /// <summary>
        /// Must be set before the form loads, because Load uses it to fetch the entry; if no row
        /// comes back, the editors keep their designer values and both ids stay 0.
        /// </summary>
        public int work_hours_id = 0;
        /// <summary>
        /// Rebuilt by set_subject_description from the combos' display texts, in the form "work
        /// order (employee)".
        /// </summary>
        public string work_hours_subject = "";
        /// <summary>
        /// Reset to an empty string on every subject rebuild.
        /// </summary>
        public string work_hours_description = "";
        /// <summary>
        /// Created fresh and disposed inside each F5 handler; it holds a disposed form once a
        /// handler has finished.
        /// </summary>
        public SplashScreen.CWaitFormSmall _runWaitForm;

        /// <summary>
        /// Set once in the constructor; Load compares it with edit and add to choose between
        /// restoring the stored entry and filling defaults.
        /// </summary>
        private add_edit_delete action;
        private DataTable dt_work_hours = new DataTable();
        private DataTable dt_work_order = new DataTable();
        /// <summary>
        /// Filled in Load and bound to cb_work_orders; the F5 handler reloads it only when it has
        /// no rows.
        /// </summary>
        private DataTable dt_work_orders = new DataTable();
        /// <summary>
        /// Filled in Load and bound to cb_employees; the F5 handler reloads it only when it has no
        /// rows.
        /// </summary>
        private DataTable dt_employee = new DataTable();
        /// <summary>
        /// Holds the employee display text from the last subject rebuild.
        /// </summary>
        private string employee_name = "";

        private System.ComponentModel.IContainer components = null;
        private Infragistics.Win.Misc.UltraPanel pBund;
        private Infragistics.Win.Misc.UltraButton buCancel;
        private Infragistics.Win.Misc.UltraButton buOk;
        private Infragistics.Win.UltraWinForm.UltraFormManager ultraFormManager1;
        private Infragistics.Win.UltraWinForm.UltraFormDockArea _Work_hour_change_data_UltraFormManager_Dock_Area_Left;
        private Infragistics.Win.UltraWinForm.UltraFormDockArea _Work_hour_change_data_UltraFormManager_Dock_Area_Right;
        private Infragistics.Win.UltraWinForm.UltraFormDockArea _Work_hour_change_data_UltraFormManager_Dock_Area_Top;
        private Infragistics.Win.UltraWinForm.UltraFormDockArea _Work_hour_change_data_UltraFormManager_Dock_Area_Bottom;
        public Infragistics.Win.UltraWinEditors.UltraDateTimeEditor cb_start_time;
        public Infragistics.Win.UltraWinEditors.UltraDateTimeEditor cb_end_time;
        private Infragistics.Win.Misc.UltraLabel ultraLabel2;
        private Infragistics.Win.Misc.UltraLabel ultraLabel3;
        private Infragistics.Win.Misc.UltraLabel lbl_work_order;
        private Infragistics.Win.Misc.UltraLabel ultraLabel1;
        public Infragistics.Win.UltraWinGrid.UltraCombo cb_work_orders;
        public Infragistics.Win.UltraWinGrid.UltraCombo cb_employees;
        public Infragistics.Win.UltraWinEditors.UltraDateTimeEditor cb_date;
        private Infragistics.Win.Misc.UltraPanel ultraPanel1;
        private Infragistics.Win.Misc.UltraLabel ultraLabel6;
        private Infragistics.Win.Misc.UltraLabel ultraLabel5;
        private Infragistics.Win.Misc.UltraLabel ultraLabel4;
        
        public Work_hour_change_data(add_edit_delete _action)
        {
            InitializeComponent();
            action = _action;
        }

        private void Work_hour_change_data_Load(object sender, EventArgs e)
        {
            // Loads the general settings for the active id and current user; both F5 handlers
            // later read F5_searchtext_method from them.
            generally_settings.get_settings(GlobalVar.ActiveId, 0, GlobalVar._CurrentUserId);

            // One connection serves all three reads and is disposed when the block ends, after the
            // combos are bound.
            using (db_conn conn = new db_conn())
            {
                dt_work_hours = db_work_order_func.select_employee_work_hours_by_id(work_hours_id, conn.da);

                dt_employee = db_employees_func.get_all_employees(conn.da);
                dt_work_orders = db_work_order_func.get_all_opghvd_tmp(0, conn.da);
            
                int employee_id = 0;
                int work_order_no = 0;
                if (dt_work_hours.Rows.Count != 0)
                {
                    // TryParse leaves 0 when the cell is DBNull or not numeric, because
                    // DBNull.ToString() gives an empty string.
                    int.TryParse(dt_work_hours.Rows[0]["work_order_no"].ToString(), out work_order_no);
                    int.TryParse(dt_work_hours.Rows[0]["employee_id"].ToString(), out employee_id);

                    // The date editor and the start editor both get the full start timestamp; the
                    // date mask and the hh:mm mask each show only their own part.
                    cb_date.Value = dt_work_hours.Rows[0]["start_date"];
                    cb_start_time.Value = dt_work_hours.Rows[0]["start_date"];
                    cb_end_time.Value = dt_work_hours.Rows[0]["end_date"];
                }


                // The data sources are bound before any Value is assigned, so each assigned value
                // can be matched against the bound rows.
                cb_employees.DataSource = dt_employee;
                cb_employees.DisplayMember = "Name";
                cb_employees.ValueMember = "Id";

                cb_work_orders.DataSource = dt_work_orders;
                cb_work_orders.DisplayMember = "OpgTitle";
                cb_work_orders.ValueMember = "BilagsNr";

                if (action == add_edit_delete.edit)
                {
                    // In edit mode the combos are selected by the stored employee id and
                    // work-order number.
                    cb_employees.Value = employee_id;
                    cb_work_orders.Value = work_order_no;
                }

                if (action == add_edit_delete.add)
                {
                    // Defaults apply only to editors that are still null: today's date, 08:00
                    // start and 16:00 end.
                    if (cb_date.Value == null)
                        cb_date.Value = DateTime.Now.Date;

                    if (cb_start_time.Value == null)
                        cb_start_time.Value = DateTime.Now.Date.AddHours(8);

                    if (cb_end_time.Value == null)
                        cb_end_time.Value = DateTime.Now.Date.AddHours(16);

                    // In add mode both tables need at least one row; Rows[0] on an empty table
                    // throws. Here the first rows are chosen, passed as strings rather than ints.
                    cb_employees.Value = dt_employee.Rows[0]["Id"].ToString();
                    cb_work_orders.Value = dt_work_orders.Rows[0]["BilagsNr"].ToString();
                }

                // Builds the subject once after every value is in place, so it matches the final
                // selections.
                set_subject_description();
            }
        }

        private void buOk_Click(object sender, EventArgs e)
        {
            // buOk has no DialogResult in the designer, so it is set here before closing.
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void buCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        /// <summary>
        /// Shared Validating handler for all three editors. It takes the day from cb_date and the
        /// time of day from each time editor. If the end comes out earlier than the start, the end
        /// becomes start plus one hour. Example: start 23:30 and end 00:15 give end &lt; start, so
        /// the end is set to 00:30 on the next day. e.Cancel is never set, so focus always moves
        /// on.
        /// </summary>
        private void cb_time_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            DateTime d = cb_date.DateTime.Date;
            TimeSpan ts = cb_start_time.DateTime.TimeOfDay;
            TimeSpan te = cb_end_time.DateTime.TimeOfDay;

            DateTime ds = d.Add(ts);
            DateTime de = d.Add(te);

            if (de < ds)    de = ds.AddHours(1);

            // Writing the combined values back keeps all three editors on the start's day.
            cb_date.DateTime = ds;
            cb_start_time.DateTime = ds;
            cb_end_time.DateTime = de;
        }

        private void cb_start_time_Enter(object sender, EventArgs e)
        {
            // Selecting the whole text on entry lets typing replace the time instead of inserting
            // into it.
            cb_start_time.SelectAll();
        }

        private void cb_end_time_Enter(object sender, EventArgs e)
        {
            cb_end_time.SelectAll();
        }

        private void Work_hour_change_data_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyPreview is enabled, so this form handler sees keys before the focused control.
            // Return closes with OK from any field, and F5 falls through to the combo handlers.
            if (e.KeyCode == Keys.F6 || e.KeyCode == Keys.Return)
            {
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
            else if (e.KeyCode == Keys.F7)
            {
                this.DialogResult = DialogResult.Cancel;
                this.Close();
            }
        }

        private void cb_work_ordres_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F5)
            {
                // Pushes this dialog back so the modal picker opened below shows in front of it;
                // BringToFront restores the order at the end.
                this.SendToBack();
                e.Handled = true;
                SelectSearchFromGridForm_3 searchfrom = new SelectSearchFromGridForm_3();

                //Start WaitForm *******************************************************************

                _runWaitForm = new CWaitFormSmall();
                _runWaitForm.Show();

                _runWaitForm.Apptext(Application.ProductName, 
                    "Version: " + Application.ProductVersion + " ... " + MyAssemblyInfo.Copyright, 100);
                _runWaitForm.settext1("Indlæser.. [ Arbejdsordre ]..", 500);

                DialogResult result;

                // Hits the database only when the table is empty, which normally happens only if
                // Load returned no rows.
                if (dt_work_orders.Rows.Count == 0)
                {
                    using (db_conn conn = new db_conn())
                    {
                        dt_work_orders = db_work_order_func.get_all_opghvd_tmp(0, conn.da);
                    }
                }

                _runWaitForm.settext1("Indlæser.. Succesfuldt..  [ 'ok' ]", 200);
                // The wait form is closed and then disposed before the picker opens, so the two
                // never overlap.
                _runWaitForm.CloseWaitForm(200);

                //Slut WaitForm *******************************************************************
                _runWaitForm.Dispose();

                searchfrom._dtValgFra = dt_work_orders;

                // Field names must match columns of dt_work_orders; each of the four fields is
                // searchable, and form_width is set to 670.
                searchfrom._field1_name = "BilagsNr";
                searchfrom._field1_title = "Arbejdsordre nr.";
                searchfrom._field1_search = true;
                searchfrom._field1_convert = true;
                searchfrom._field1_width = 100;

                searchfrom._field2_name = "FakKundeNr";
                searchfrom._field2_title = "Debitor";
                searchfrom._field2_search = true;
                searchfrom._field2_convert = true;
                searchfrom._field2_width = 100;

                searchfrom._field3_name = "FakKundeNavn";
                searchfrom._field3_title = "Debitor navn";
                searchfrom._field3_search = true;
                searchfrom._field3_convert = true;
                searchfrom._field3_width = 200;

                searchfrom._field4_name = "OPGTitle";
                searchfrom._field4_title = "Opgave title";
                searchfrom._field4_search = true;
                searchfrom._field4_convert = true;
                searchfrom._field4_width = 200;

                searchfrom.searchtext_method.Value = generally_settings.F5_searchtext_method;
                searchfrom.empty_grid = false;
                searchfrom.form_width = 670;
                searchfrom.tbSearchText.Focus();
                result = searchfrom.ShowDialog();

                // Assigning the picked BilagsNr raises ValueChanged on the combo, which rebuilds
                // the subject.
                if (result == DialogResult.OK)
                    cb_work_orders.Value = searchfrom.gridValgFrom.ActiveRow.Cells["BilagsNr"].Value.ToString();

                // The picker is disposed whatever the result.
                searchfrom.Dispose();
                this.BringToFront();
            }
        }

        private void cb_work_ordres_InitializeLayout(object sender, Infragistics.Win.UltraWinGrid.InitializeLayoutEventArgs e)
        {
            int index = 0;

            // Overrides the designer's RowSelectors False for this combo's drop-down.
            this.cb_work_orders.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
            this.cb_work_orders.DisplayLayout.Override.RowSelectorHeaderAppearance.ThemedElementAlpha = Infragistics.Win.Alpha.UseAlphaLevel;
            this.cb_work_orders.DisplayLayout.Override.CellDisplayStyle = Infragistics.Win.UltraWinGrid.CellDisplayStyle.PlainText;

            Infragistics.Win.UltraWinGrid.UltraGridBand band = e.Layout.Bands[0];

            // Hides every column first, so only the four shown below appear, whatever else the
            // work-order query returns.
            for (int ci = 0; ci <= band.Columns.Count - 1; ci++)
            {
                band.Columns[ci].Hidden = true;
                GridFilter.@default = band.Columns[ci];
            }

            //BilagsNr
            index++;
            // index starts at 0 and is bumped before each column, giving visible positions 1
            // through 4.
            band.Columns["BilagsNr"].Header.Caption = "Nr.";
            band.Columns["BilagsNr"].Width = 80;
            band.Columns["BilagsNr"].Header.VisiblePosition = index;
            band.Columns["BilagsNr"].Hidden = false;
            band.Columns["BilagsNr"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;

            index++;
            band.Columns["OpgTitle"].Header.Caption = "opgave title";
            band.Columns["OpgTitle"].Width = 160;
            band.Columns["OpgTitle"].Header.VisiblePosition = index;
            band.Columns["OpgTitle"].Hidden = false;
            band.Columns["OpgTitle"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;

            index++;
            band.Columns["FakKundeNr"].Header.Caption = "Debitor";
            band.Columns["FakKundeNr"].Width = 100;
            band.Columns["FakKundeNr"].Header.VisiblePosition = index;
            band.Columns["FakKundeNr"].Hidden = false;
            band.Columns["FakKundeNr"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;

            index++;
            band.Columns["FakKundeNavn"].Header.Caption = "Debitor navn";
            band.Columns["FakKundeNavn"].Width = 160;
            band.Columns["FakKundeNavn"].Header.VisiblePosition = index;
            band.Columns["FakKundeNavn"].Hidden = false;
            band.Columns["FakKundeNavn"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;


            // Clicking any cell selects the whole row, and only one row at a time.
            e.Layout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
            e.Layout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
        }

        /// <summary>
        /// Same pattern as the work-order F5 handler, but over dt_employee, showing name, username
        /// and initials and returning the Id column.
        /// </summary>
        private void cb_employees_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F5)
            {
                this.SendToBack();
                e.Handled = true;
                SelectSearchFromGridForm_3 searchfrom = new SelectSearchFromGridForm_3();

                //Start WaitForm *******************************************************************

                _runWaitForm = new CWaitFormSmall();
                _runWaitForm.Show();

                _runWaitForm.Apptext(Application.ProductName,
                    "Version: " + Application.ProductVersion + " ... " + MyAssemblyInfo.Copyright, 100);
                _runWaitForm.settext1("Indlæser.. [ Medarbejder ]..", 500);

                DialogResult result;

                // Reloads employees only when the table is empty.
                if (dt_employee.Rows.Count == 0)
                {
                    using (db_conn conn = new db_conn())
                    {
                        dt_employee = db_employees_func.get_all_employees(conn.da);
                    }
                }

                _runWaitForm.settext1("Indlæser.. Succesfuldt..  [ 'ok' ]", 200);
                _runWaitForm.CloseWaitForm(200);

                //Slut WaitForm *******************************************************************
                _runWaitForm.Dispose();

                searchfrom._dtValgFra = dt_employee;

                searchfrom._field1_name = "Name";
                searchfrom._field1_title = "Navn";
                searchfrom._field1_search = true;
                searchfrom._field1_convert = true;
                searchfrom._field1_width = 150;

                searchfrom._field2_name = "Username";
                searchfrom._field2_title = "Brugernavn";
                searchfrom._field2_search = true;
                searchfrom._field2_convert = true;
                searchfrom._field2_width = 150;

                searchfrom._field3_name = "Initials";
                searchfrom._field3_title = "Initialer";
                searchfrom._field3_search = true;
                searchfrom._field3_convert = true;
                searchfrom._field3_width = 70;

                searchfrom.searchtext_method.Value = generally_settings.F5_searchtext_method;
                searchfrom.empty_grid = false;
                searchfrom.form_width = 438;
                searchfrom.tbSearchText.Focus();
                result = searchfrom.ShowDialog();

                if (result == DialogResult.OK)
                    cb_employees.Value = searchfrom.gridValgFrom.ActiveRow.Cells["Id"].Value.ToString();

                searchfrom.Dispose();
                this.BringToFront();
            }
        }

        private void cb_employees_InitializeLayout(object sender, Infragistics.Win.UltraWinGrid.InitializeLayoutEventArgs e)
        {
            int index = 0;

            this.cb_employees.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
            this.cb_employees.DisplayLayout.Override.RowSelectorHeaderAppearance.ThemedElementAlpha = Infragistics.Win.Alpha.UseAlphaLevel;
            this.cb_employees.DisplayLayout.Override.CellDisplayStyle = Infragistics.Win.UltraWinGrid.CellDisplayStyle.PlainText;

            Infragistics.Win.UltraWinGrid.UltraGridBand band = e.Layout.Bands[0];

            // Hides every column so that only Name is left visible in the employee drop-down.
            for (int ci = 0; ci <= band.Columns.Count - 1; ci++)
            {
                band.Columns[ci].Hidden = true;
                GridFilter.@default = band.Columns[ci];
            }

            index++;
            band.Columns["Name"].Header.Caption = "Navn";
            band.Columns["Name"].Width = 160;
            band.Columns["Name"].Header.VisiblePosition = index;
            band.Columns["Name"].Hidden = false;
            band.Columns["Name"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;


            e.Layout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
            e.Layout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
        }

        private void cb_work_orders_ValueChanged(object sender, EventArgs e)
        {
            // Keeps work_hours_subject in step with the selected work order.
            set_subject_description();
        }

        private void cb_employees_ValueChanged(object sender, EventArgs e)
        {
            // Keeps work_hours_subject in step with the selected employee.
            set_subject_description();
        }

        /// <summary>
        /// Uses the combos' display texts rather than their values. Example: work-order text "A"
        /// and employee text "B" give the subject "A (B)".
        /// </summary>
        private void set_subject_description()
        {
            employee_name = cb_employees.Text;
            string work_order = cb_work_orders.Text;

            this.work_hours_subject = work_order + " (" + employee_name + ")";
            this.work_hours_description = "";
        }

        protected override void Dispose(bool disposing)
        {
            // Disposing components releases the form manager registered in that container, and
            // base then disposes the child controls.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout and wires every event. The time editors use an hh:mm mask with
        /// 15-minute spin steps, buCancel returns Cancel as the CancelButton, buOk is the
        /// AcceptButton, and KeyPreview lets the form-level key handler run first.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Work_hour_change_data));
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Shared.DateTimeIncrement dateTimeIncrement1 = new Infragistics.Shared.DateTimeIncrement();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Shared.DateTimeIncrement dateTimeIncrement2 = new Infragistics.Shared.DateTimeIncrement();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Shared.DateTimeIncrement dateTimeIncrement3 = new Infragistics.Shared.DateTimeIncrement();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance14 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance15 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance16 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance17 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance18 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance19 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance20 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance21 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance22 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance23 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance24 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance25 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance26 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance27 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance28 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance29 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance30 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance31 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance32 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance33 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance34 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance35 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance36 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance37 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance38 = new Infragistics.Win.Appearance();
            this.pBund = new Infragistics.Win.Misc.UltraPanel();
            this.buCancel = new Infragistics.Win.Misc.UltraButton();
            this.buOk = new Infragistics.Win.Misc.UltraButton();
            this.ultraFormManager1 = new Infragistics.Win.UltraWinForm.UltraFormManager(this.components);
            this._Work_hour_change_data_UltraFormManager_Dock_Area_Left = new Infragistics.Win.UltraWinForm.UltraFormDockArea();
            this._Work_hour_change_data_UltraFormManager_Dock_Area_Right = new Infragistics.Win.UltraWinForm.UltraFormDockArea();
            this._Work_hour_change_data_UltraFormManager_Dock_Area_Top = new Infragistics.Win.UltraWinForm.UltraFormDockArea();
            this._Work_hour_change_data_UltraFormManager_Dock_Area_Bottom = new Infragistics.Win.UltraWinForm.UltraFormDockArea();
            this.cb_end_time = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this.cb_start_time = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this.cb_date = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this.lbl_work_order = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel2 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel3 = new Infragistics.Win.Misc.UltraLabel();
            this.cb_employees = new Infragistics.Win.UltraWinGrid.UltraCombo();
            this.cb_work_orders = new Infragistics.Win.UltraWinGrid.UltraCombo();
            this.ultraPanel1 = new Infragistics.Win.Misc.UltraPanel();
            this.ultraLabel6 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel5 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel4 = new Infragistics.Win.Misc.UltraLabel();
            this.pBund.ClientArea.SuspendLayout();
            this.pBund.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraFormManager1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cb_end_time)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cb_start_time)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cb_date)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cb_employees)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cb_work_orders)).BeginInit();
            this.ultraPanel1.ClientArea.SuspendLayout();
            this.ultraPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // pBund
            // 
            this.pBund.ClientArea.Controls.Add(this.buCancel);
            this.pBund.ClientArea.Controls.Add(this.buOk);
            this.pBund.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pBund.Location = new System.Drawing.Point(8, 235);
            this.pBund.Name = "pBund";
            this.pBund.Size = new System.Drawing.Size(293, 79);
            this.pBund.TabIndex = 1;
            // 
            // buCancel
            // 
            this.buCancel.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            appearance1.Image = resources.GetObject("appearance1.Image");
            this.buCancel.Appearance = appearance1;
            this.buCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buCancel.Location = new System.Drawing.Point(157, 20);
            this.buCancel.Name = "buCancel";
            this.buCancel.Padding = new System.Drawing.Size(3, 0);
            this.buCancel.ShowOutline = false;
            this.buCancel.Size = new System.Drawing.Size(100, 40);
            this.buCancel.TabIndex = 50;
            this.buCancel.Text = "Fortryd (F7)";
            this.buCancel.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.buCancel.Click += new System.EventHandler(this.buCancel_Click);
            // 
            // buOk
            // 
            this.buOk.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            appearance2.Image = resources.GetObject("appearance2.Image");
            this.buOk.Appearance = appearance2;
            this.buOk.Location = new System.Drawing.Point(42, 20);
            this.buOk.Name = "buOk";
            this.buOk.Padding = new System.Drawing.Size(3, 0);
            this.buOk.ShowOutline = false;
            this.buOk.Size = new System.Drawing.Size(100, 40);
            this.buOk.TabIndex = 40;
            this.buOk.Text = "Ok (F6)";
            this.buOk.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.buOk.Click += new System.EventHandler(this.buOk_Click);
            // 
            // ultraFormManager1
            // 
            this.ultraFormManager1.Form = this;
            // 
            // _Work_hour_change_data_UltraFormManager_Dock_Area_Left
            // 
            this._Work_hour_change_data_UltraFormManager_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._Work_hour_change_data_UltraFormManager_Dock_Area_Left.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._Work_hour_change_data_UltraFormManager_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinForm.DockedPosition.Left;
            this._Work_hour_change_data_UltraFormManager_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
            this._Work_hour_change_data_UltraFormManager_Dock_Area_Left.FormManager = this.ultraFormManager1;
            this._Work_hour_change_data_UltraFormManager_Dock_Area_Left.InitialResizeAreaExtent = 8;
            this._Work_hour_change_data_UltraFormManager_Dock_Area_Left.Location = new System.Drawing.Point(0, 32);
            this._Work_hour_change_data_UltraFormManager_Dock_Area_Left.Name = "_Work_hour_change_data_UltraFormManager_Dock_Area_Left";
            this._Work_hour_change_data_UltraFormManager_Dock_Area_Left.Size = new System.Drawing.Size(8, 282);
            // 
            // _Work_hour_change_data_UltraFormManager_Dock_Area_Right
            // 
            this._Work_hour_change_data_UltraFormManager_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._Work_hour_change_data_UltraFormManager_Dock_Area_Right.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._Work_hour_change_data_UltraFormManager_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinForm.DockedPosition.Right;
            this._Work_hour_change_data_UltraFormManager_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
            this._Work_hour_change_data_UltraFormManager_Dock_Area_Right.FormManager = this.ultraFormManager1;
            this._Work_hour_change_data_UltraFormManager_Dock_Area_Right.InitialResizeAreaExtent = 8;
            this._Work_hour_change_data_UltraFormManager_Dock_Area_Right.Location = new System.Drawing.Point(301, 32);
            this._Work_hour_change_data_UltraFormManager_Dock_Area_Right.Name = "_Work_hour_change_data_UltraFormManager_Dock_Area_Right";
            this._Work_hour_change_data_UltraFormManager_Dock_Area_Right.Size = new System.Drawing.Size(8, 282);
            // 
            // _Work_hour_change_data_UltraFormManager_Dock_Area_Top
            // 
            this._Work_hour_change_data_UltraFormManager_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._Work_hour_change_data_UltraFormManager_Dock_Area_Top.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._Work_hour_change_data_UltraFormManager_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinForm.DockedPosition.Top;
            this._Work_hour_change_data_UltraFormManager_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
            this._Work_hour_change_data_UltraFormManager_Dock_Area_Top.FormManager = this.ultraFormManager1;
            this._Work_hour_change_data_UltraFormManager_Dock_Area_Top.Location = new System.Drawing.Point(0, 0);
            this._Work_hour_change_data_UltraFormManager_Dock_Area_Top.Name = "_Work_hour_change_data_UltraFormManager_Dock_Area_Top";
            this._Work_hour_change_data_UltraFormManager_Dock_Area_Top.Size = new System.Drawing.Size(309, 32);
            // 
            // _Work_hour_change_data_UltraFormManager_Dock_Area_Bottom
            // 
            this._Work_hour_change_data_UltraFormManager_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._Work_hour_change_data_UltraFormManager_Dock_Area_Bottom.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._Work_hour_change_data_UltraFormManager_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinForm.DockedPosition.Bottom;
            this._Work_hour_change_data_UltraFormManager_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
            this._Work_hour_change_data_UltraFormManager_Dock_Area_Bottom.FormManager = this.ultraFormManager1;
            this._Work_hour_change_data_UltraFormManager_Dock_Area_Bottom.InitialResizeAreaExtent = 8;
            this._Work_hour_change_data_UltraFormManager_Dock_Area_Bottom.Location = new System.Drawing.Point(0, 314);
            this._Work_hour_change_data_UltraFormManager_Dock_Area_Bottom.Name = "_Work_hour_change_data_UltraFormManager_Dock_Area_Bottom";
            this._Work_hour_change_data_UltraFormManager_Dock_Area_Bottom.Size = new System.Drawing.Size(309, 8);
            // 
            // cb_end_time
            // 
            appearance3.BackColor = System.Drawing.Color.White;
            this.cb_end_time.Appearance = appearance3;
            this.cb_end_time.BackColor = System.Drawing.Color.White;
            this.cb_end_time.DateTime = new System.DateTime(2009, 2, 8, 0, 0, 0, 0);
            this.cb_end_time.DropDownButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.Never;
            this.cb_end_time.Location = new System.Drawing.Point(91, 168);
            this.cb_end_time.MaskInput = "{LOC}hh:mm";
            this.cb_end_time.Name = "cb_end_time";
            this.cb_end_time.NullText = "00:00";
            this.cb_end_time.Size = new System.Drawing.Size(88, 21);
            this.cb_end_time.SpinButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.Always;
            dateTimeIncrement1.Minutes = 15;
            this.cb_end_time.SpinIncrement = dateTimeIncrement1;
            this.cb_end_time.TabIndex = 30;
            this.cb_end_time.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextSection;
            this.cb_end_time.Value = new System.DateTime(2009, 2, 8, 0, 0, 0, 0);
            this.cb_end_time.Enter += new System.EventHandler(this.cb_end_time_Enter);
            this.cb_end_time.Validating += new System.ComponentModel.CancelEventHandler(this.cb_time_Validating);
            // 
            // cb_start_time
            // 
            appearance4.BackColor = System.Drawing.Color.White;
            this.cb_start_time.Appearance = appearance4;
            this.cb_start_time.BackColor = System.Drawing.Color.White;
            this.cb_start_time.DateTime = new System.DateTime(2009, 2, 8, 0, 0, 0, 0);
            this.cb_start_time.DropDownButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.Never;
            this.cb_start_time.Location = new System.Drawing.Point(91, 141);
            this.cb_start_time.MaskInput = "{LOC}hh:mm";
            this.cb_start_time.Name = "cb_start_time";
            this.cb_start_time.NullText = "00:00";
            this.cb_start_time.Size = new System.Drawing.Size(88, 21);
            this.cb_start_time.SpinButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.Always;
            dateTimeIncrement2.Minutes = 15;
            this.cb_start_time.SpinIncrement = dateTimeIncrement2;
            this.cb_start_time.TabIndex = 20;
            this.cb_start_time.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextSection;
            this.cb_start_time.Value = new System.DateTime(2009, 2, 8, 0, 0, 0, 0);
            this.cb_start_time.Enter += new System.EventHandler(this.cb_start_time_Enter);
            this.cb_start_time.Validating += new System.ComponentModel.CancelEventHandler(this.cb_time_Validating);
            // 
            // cb_date
            // 
            appearance5.BackColor = System.Drawing.Color.White;
            this.cb_date.Appearance = appearance5;
            this.cb_date.AutoFillDate = Infragistics.Win.UltraWinMaskedEdit.AutoFillDate.MonthAndYear;
            this.cb_date.BackColor = System.Drawing.Color.White;
            this.cb_date.DateTime = new System.DateTime(2009, 2, 8, 0, 0, 0, 0);
            this.cb_date.Location = new System.Drawing.Point(91, 114);
            this.cb_date.MaskInput = "{date}";
            this.cb_date.Name = "cb_date";
            this.cb_date.NullText = "00-00-0000";
            this.cb_date.Size = new System.Drawing.Size(88, 21);
            dateTimeIncrement3.Days = 1;
            this.cb_date.SpinIncrement = dateTimeIncrement3;
            this.cb_date.TabIndex = 10;
            this.cb_date.Value = new System.DateTime(2009, 2, 8, 0, 0, 0, 0);
            this.cb_date.Validating += new System.ComponentModel.CancelEventHandler(this.cb_time_Validating);
            // 
            // lbl_work_order
            // 
            appearance6.TextVAlignAsString = "Middle";
            this.lbl_work_order.Appearance = appearance6;
            this.lbl_work_order.Location = new System.Drawing.Point(6, 22);
            this.lbl_work_order.Name = "lbl_work_order";
            this.lbl_work_order.Size = new System.Drawing.Size(79, 21);
            this.lbl_work_order.TabIndex = 1041;
            this.lbl_work_order.Text = "Arbejdsordre";
            // 
            // ultraLabel1
            // 
            appearance7.TextVAlignAsString = "Middle";
            this.ultraLabel1.Appearance = appearance7;
            this.ultraLabel1.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ultraLabel1.Location = new System.Drawing.Point(91, 42);
            this.ultraLabel1.Name = "ultraLabel1";
            this.ultraLabel1.Size = new System.Drawing.Size(89, 16);
            this.ultraLabel1.TabIndex = 1043;
            this.ultraLabel1.Text = "Tryk F5 for søg.";
            // 
            // ultraLabel2
            // 
            appearance8.TextVAlignAsString = "Middle";
            this.ultraLabel2.Appearance = appearance8;
            this.ultraLabel2.Location = new System.Drawing.Point(6, 64);
            this.ultraLabel2.Name = "ultraLabel2";
            this.ultraLabel2.Size = new System.Drawing.Size(79, 21);
            this.ultraLabel2.TabIndex = 1044;
            this.ultraLabel2.Text = "Medarbejder";
            // 
            // ultraLabel3
            // 
            appearance9.TextVAlignAsString = "Middle";
            this.ultraLabel3.Appearance = appearance9;
            this.ultraLabel3.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ultraLabel3.Location = new System.Drawing.Point(91, 84);
            this.ultraLabel3.Name = "ultraLabel3";
            this.ultraLabel3.Size = new System.Drawing.Size(89, 16);
            this.ultraLabel3.TabIndex = 1046;
            this.ultraLabel3.Text = "Tryk F5 for søg.";
            // 
            // cb_employees
            // 
            appearance10.BackColor = System.Drawing.Color.White;
            appearance10.BackColorDisabled = System.Drawing.Color.White;
            appearance10.ForeColor = System.Drawing.Color.Black;
            appearance10.ForeColorDisabled = System.Drawing.Color.Black;
            appearance10.TextHAlignAsString = "Left";
            this.cb_employees.Appearance = appearance10;
            appearance11.BackColor = System.Drawing.SystemColors.Window;
            appearance11.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.cb_employees.DisplayLayout.Appearance = appearance11;
            this.cb_employees.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.cb_employees.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance12.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance12.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance12.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance12.BorderColor = System.Drawing.SystemColors.Window;
            this.cb_employees.DisplayLayout.GroupByBox.Appearance = appearance12;
            appearance13.ForeColor = System.Drawing.SystemColors.GrayText;
            this.cb_employees.DisplayLayout.GroupByBox.BandLabelAppearance = appearance13;
            this.cb_employees.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance14.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance14.BackColor2 = System.Drawing.SystemColors.Control;
            appearance14.BackGradientStyle = Infragistics.Win.GradientStyle.Elliptical;
            appearance14.ForeColor = System.Drawing.SystemColors.GrayText;
            this.cb_employees.DisplayLayout.GroupByBox.PromptAppearance = appearance14;
            this.cb_employees.DisplayLayout.MaxColScrollRegions = 1;
            this.cb_employees.DisplayLayout.MaxRowScrollRegions = 1;
            appearance15.BackColor = System.Drawing.SystemColors.Window;
            appearance15.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cb_employees.DisplayLayout.Override.ActiveCellAppearance = appearance15;
            appearance16.BackColor = System.Drawing.SystemColors.Highlight;
            appearance16.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.cb_employees.DisplayLayout.Override.ActiveRowAppearance = appearance16;
            this.cb_employees.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.cb_employees.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance17.BackColor = System.Drawing.SystemColors.Window;
            this.cb_employees.DisplayLayout.Override.CardAreaAppearance = appearance17;
            appearance18.BorderColor = System.Drawing.Color.Silver;
            appearance18.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.cb_employees.DisplayLayout.Override.CellAppearance = appearance18;
            this.cb_employees.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.cb_employees.DisplayLayout.Override.CellPadding = 0;
            appearance19.BackColor = System.Drawing.SystemColors.Control;
            appearance19.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance19.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance19.BackGradientStyle = Infragistics.Win.GradientStyle.Elliptical;
            appearance19.BorderColor = System.Drawing.SystemColors.Window;
            this.cb_employees.DisplayLayout.Override.GroupByRowAppearance = appearance19;
            appearance20.TextHAlignAsString = "Left";
            this.cb_employees.DisplayLayout.Override.HeaderAppearance = appearance20;
            this.cb_employees.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.cb_employees.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance21.BackColor = System.Drawing.SystemColors.Window;
            appearance21.BorderColor = System.Drawing.Color.Silver;
            this.cb_employees.DisplayLayout.Override.RowAppearance = appearance21;
            this.cb_employees.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance22.BackColor = System.Drawing.SystemColors.ControlLight;
            this.cb_employees.DisplayLayout.Override.TemplateAddRowAppearance = appearance22;
            this.cb_employees.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.cb_employees.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.cb_employees.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.cb_employees.Location = new System.Drawing.Point(91, 63);
            this.cb_employees.Name = "cb_employees";
            this.cb_employees.Size = new System.Drawing.Size(193, 22);
            this.cb_employees.TabIndex = 1047;
            this.cb_employees.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.cb_employees_InitializeLayout);
            this.cb_employees.ValueChanged += new System.EventHandler(this.cb_employees_ValueChanged);
            this.cb_employees.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cb_employees_KeyDown);
            // 
            // cb_work_orders
            // 
            appearance23.BackColor = System.Drawing.Color.White;
            appearance23.BackColorDisabled = System.Drawing.Color.White;
            appearance23.ForeColor = System.Drawing.Color.Black;
            appearance23.ForeColorDisabled = System.Drawing.Color.Black;
            appearance23.TextHAlignAsString = "Left";
            this.cb_work_orders.Appearance = appearance23;
            appearance24.BackColor = System.Drawing.SystemColors.Window;
            appearance24.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.cb_work_orders.DisplayLayout.Appearance = appearance24;
            this.cb_work_orders.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.cb_work_orders.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance25.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance25.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance25.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance25.BorderColor = System.Drawing.SystemColors.Window;
            this.cb_work_orders.DisplayLayout.GroupByBox.Appearance = appearance25;
            appearance26.ForeColor = System.Drawing.SystemColors.GrayText;
            this.cb_work_orders.DisplayLayout.GroupByBox.BandLabelAppearance = appearance26;
            this.cb_work_orders.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance27.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance27.BackColor2 = System.Drawing.SystemColors.Control;
            appearance27.BackGradientStyle = Infragistics.Win.GradientStyle.Elliptical;
            appearance27.ForeColor = System.Drawing.SystemColors.GrayText;
            this.cb_work_orders.DisplayLayout.GroupByBox.PromptAppearance = appearance27;
            this.cb_work_orders.DisplayLayout.MaxColScrollRegions = 1;
            this.cb_work_orders.DisplayLayout.MaxRowScrollRegions = 1;
            appearance28.BackColor = System.Drawing.SystemColors.Window;
            appearance28.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cb_work_orders.DisplayLayout.Override.ActiveCellAppearance = appearance28;
            appearance29.BackColor = System.Drawing.SystemColors.Highlight;
            appearance29.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.cb_work_orders.DisplayLayout.Override.ActiveRowAppearance = appearance29;
            this.cb_work_orders.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.cb_work_orders.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance30.BackColor = System.Drawing.SystemColors.Window;
            this.cb_work_orders.DisplayLayout.Override.CardAreaAppearance = appearance30;
            appearance31.BorderColor = System.Drawing.Color.Silver;
            appearance31.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.cb_work_orders.DisplayLayout.Override.CellAppearance = appearance31;
            this.cb_work_orders.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.cb_work_orders.DisplayLayout.Override.CellPadding = 0;
            appearance32.BackColor = System.Drawing.SystemColors.Control;
            appearance32.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance32.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance32.BackGradientStyle = Infragistics.Win.GradientStyle.Elliptical;
            appearance32.BorderColor = System.Drawing.SystemColors.Window;
            this.cb_work_orders.DisplayLayout.Override.GroupByRowAppearance = appearance32;
            appearance33.TextHAlignAsString = "Left";
            this.cb_work_orders.DisplayLayout.Override.HeaderAppearance = appearance33;
            this.cb_work_orders.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.cb_work_orders.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance34.BackColor = System.Drawing.SystemColors.Window;
            appearance34.BorderColor = System.Drawing.Color.Silver;
            this.cb_work_orders.DisplayLayout.Override.RowAppearance = appearance34;
            this.cb_work_orders.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance35.BackColor = System.Drawing.SystemColors.ControlLight;
            this.cb_work_orders.DisplayLayout.Override.TemplateAddRowAppearance = appearance35;
            this.cb_work_orders.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.cb_work_orders.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.cb_work_orders.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.cb_work_orders.Location = new System.Drawing.Point(91, 21);
            this.cb_work_orders.Name = "cb_work_orders";
            this.cb_work_orders.Size = new System.Drawing.Size(193, 22);
            this.cb_work_orders.TabIndex = 1048;
            this.cb_work_orders.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.cb_work_ordres_InitializeLayout);
            this.cb_work_orders.ValueChanged += new System.EventHandler(this.cb_work_orders_ValueChanged);
            this.cb_work_orders.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cb_work_ordres_KeyDown);
            // 
            // ultraPanel1
            // 
            this.ultraPanel1.ClientArea.Controls.Add(this.ultraLabel6);
            this.ultraPanel1.ClientArea.Controls.Add(this.ultraLabel5);
            this.ultraPanel1.ClientArea.Controls.Add(this.ultraLabel4);
            this.ultraPanel1.ClientArea.Controls.Add(this.cb_work_orders);
            this.ultraPanel1.ClientArea.Controls.Add(this.lbl_work_order);
            this.ultraPanel1.ClientArea.Controls.Add(this.cb_employees);
            this.ultraPanel1.ClientArea.Controls.Add(this.ultraLabel2);
            this.ultraPanel1.ClientArea.Controls.Add(this.ultraLabel3);
            this.ultraPanel1.ClientArea.Controls.Add(this.cb_end_time);
            this.ultraPanel1.ClientArea.Controls.Add(this.ultraLabel1);
            this.ultraPanel1.ClientArea.Controls.Add(this.cb_start_time);
            this.ultraPanel1.ClientArea.Controls.Add(this.cb_date);
            this.ultraPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ultraPanel1.Location = new System.Drawing.Point(8, 32);
            this.ultraPanel1.Name = "ultraPanel1";
            this.ultraPanel1.Size = new System.Drawing.Size(293, 282);
            this.ultraPanel1.TabIndex = 1053;
            // 
            // ultraLabel6
            // 
            appearance36.TextVAlignAsString = "Middle";
            this.ultraLabel6.Appearance = appearance36;
            this.ultraLabel6.Location = new System.Drawing.Point(6, 168);
            this.ultraLabel6.Name = "ultraLabel6";
            this.ultraLabel6.Size = new System.Drawing.Size(79, 21);
            this.ultraLabel6.TabIndex = 1051;
            this.ultraLabel6.Text = "Sluttid";
            // 
            // ultraLabel5
            // 
            appearance37.TextVAlignAsString = "Middle";
            this.ultraLabel5.Appearance = appearance37;
            this.ultraLabel5.Location = new System.Drawing.Point(6, 141);
            this.ultraLabel5.Name = "ultraLabel5";
            this.ultraLabel5.Size = new System.Drawing.Size(79, 21);
            this.ultraLabel5.TabIndex = 1050;
            this.ultraLabel5.Text = "Starttid";
            // 
            // ultraLabel4
            // 
            appearance38.TextVAlignAsString = "Middle";
            this.ultraLabel4.Appearance = appearance38;
            this.ultraLabel4.Location = new System.Drawing.Point(6, 114);
            this.ultraLabel4.Name = "ultraLabel4";
            this.ultraLabel4.Size = new System.Drawing.Size(79, 21);
            this.ultraLabel4.TabIndex = 1049;
            this.ultraLabel4.Text = "Dato";
            // 
            // Work_hour_change_data
            // 
            this.AcceptButton = this.buOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buCancel;
            this.ClientSize = new System.Drawing.Size(309, 322);
            this.Controls.Add(this.pBund);
            this.Controls.Add(this.ultraPanel1);
            this.Controls.Add(this._Work_hour_change_data_UltraFormManager_Dock_Area_Left);
            this.Controls.Add(this._Work_hour_change_data_UltraFormManager_Dock_Area_Right);
            this.Controls.Add(this._Work_hour_change_data_UltraFormManager_Dock_Area_Top);
            this.Controls.Add(this._Work_hour_change_data_UltraFormManager_Dock_Area_Bottom);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Work_hour_change_data";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Ændre data";
            this.Load += new System.EventHandler(this.Work_hour_change_data_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Work_hour_change_data_KeyDown);
            this.pBund.ClientArea.ResumeLayout(false);
            this.pBund.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ultraFormManager1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cb_end_time)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cb_start_time)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cb_date)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cb_employees)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cb_work_orders)).EndInit();
            this.ultraPanel1.ClientArea.ResumeLayout(false);
            this.ultraPanel1.ClientArea.PerformLayout();
            this.ultraPanel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
