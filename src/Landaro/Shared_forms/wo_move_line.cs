/*
 * Moves chosen lines of one work order to another work order. The caller passes the source work
 * order number and title, and fills _dtOpgLinjerMarked with that order's lines. The user ticks
 * lines through a selection dialog, which writes an is_selected flag into that table, and picks
 * the target through an F5 search over a cached work order list. On confirmation (OK button,
 * Return or F6) the target is checked for existence. Each ticked line is then inserted under the
 * target head with a new line number, the target's lines are renumbered, and the target's totals
 * are recalculated inside a tracked transaction.
 */
using Landaro.DAL;
using System;
using System.Data;
using System.Windows.Forms;
using Landaro.Functions;
using Infragistics.Win.UltraWinSchedule;
using System.Linq;
using Landaro.Parameters;
using Landaro.Utilities;
using Landaro.Utilities.Loader;
using ToolLib;

namespace Landaro.Shared_forms
{
    public partial class wo_move_line : Form
    {
        private int work_order_no;
        private string work_order_name = "";
        /// <summary>
        /// Holds the target number typed in the box, set only after a successful move, so the
        /// caller should read it only when DialogResult is OK.
        /// </summary>
        public string new_work_order = "";

        /// <summary>
        /// If the caller sets this above zero, the target head is looked up by this id; otherwise
        /// it is looked up by number, and the id found is stored here.
        /// </summary>
        public int to_wo_head_id = 0;
        /// <summary>
        /// Filled on the first search only; later F5 searches reuse it while it has rows.
        /// </summary>
        DataTable dt_work_orders = new DataTable();

        public WaitFormSmall _runWaitForm;

        /// <summary>
        /// The caller fills this table; rows need "id" and "Ialt", and the selection button adds
        /// the boolean "is_selected" column if it is missing.
        /// </summary>
        public DataTable _dtOpgLinjerMarked = new DataTable();

        public wo_move_line(int _work_order_no, string _work_order_name)
        {
            InitializeComponent();

            // Runs after InitializeComponent, because the styling walks the controls that it
            // creates.
            Functions.StyleLayout.InitializeControlsLayout(this.Controls);

            work_order_no = _work_order_no;
            work_order_name = _work_order_name;
        }

        private void wo_move_line_Load(object sender, EventArgs e)
        {
            generally_settings.get_settings(GlobalVar.ActiveId, 0, GlobalVar._CurrentUserId);
          
            // Registers a required-value rule on the target box; the existence check is added on
            // top of it in val_work_order_Validating.
            val_work_order.SetValidationSettings(tbx_to_work_order, Val_settings.condition_required(val_work_order, tbx_to_work_order, "Arbejdsordre Nr.", "Arbejdsordre nr. skal udfyldes"));
            tbx_from_work_order.Text = "Arbejdsordre nr: " + work_order_no.ToString() + Environment.NewLine +
                                       "Arbejdsordre title: " + work_order_name + Environment.NewLine;

            // The target search opens as soon as the form loads, before it is first shown.
            wo_move_line_KeyDown_F5();                     
        }

        private void wo_move_line_Shown(object sender, EventArgs e)
        {
            int ant = 0;
            // Counts rows whose is_selected text parses as true; a DBNull or empty value parses as
            // false. For example, 3 ticked rows out of 10 gives "Linjer markeret 3 af (10)".
            foreach (DataRow dtRow in _dtOpgLinjerMarked.Rows)
            {
                bool _IsMarked = false;
                bool.TryParse(dtRow["is_selected"].ToString(), out _IsMarked);
                if (_IsMarked)
                {
                    decimal _Ialt = 0.00M;
                    decimal.TryParse(dtRow["Ialt"].ToString(), out _Ialt);
                    ant++;
                }
            }
            lLinjerMarkeret.Text = "Linjer markeret " + ant + " af (" + _dtOpgLinjerMarked.Rows.Count.ToString() + ")";
            lLinjerMarkeret.Visible = true;
        }

        private void wo_move_line_KeyDown_F5()
        {
            // The wait form only covers the possible database load, and it is closed and disposed
            // before the search dialog opens.
            _runWaitForm = new WaitFormSmall();
            _runWaitForm.Show();
            _runWaitForm.SetLoaderText("Indlæser.. [ Arbejdsordre ]..", 500);

            if (dt_work_orders.Rows.Count == 0)
            {                
                using (db_conn conn = new db_conn())
                {
                    dt_work_orders = Landaro.DAL.db_work_order_func.get_all_opghvd_tmp(0, conn.da);
                }
            }

            _runWaitForm.SetLoaderText("Indlæser.. Succesfuldt..  [ 'ok' ]", 200);
            _runWaitForm.CloseWaitForm(200);
            _runWaitForm.Dispose();

            DialogResult tmpDialog = DialogResult.None;
            
            int _fromSelct = 0;
            string tmpSelectedRowID = "";
            // The current box text is passed as the starting filter, and "BilagsNr" is the column
            // whose value comes back as the selected ID string.
            tmpSelectedRowID = F5_search.search_of_work_orders(dt_work_orders, tbx_to_work_order.Text, ref tmpDialog, "BilagsNr", false, "", "");
            if (tmpDialog == DialogResult.OK)
            {
              // Only an OK result is used; a result that isn't numeric leaves _fromSelct at 0.
              int.TryParse(tmpSelectedRowID, out _fromSelct);                            
            }
            
            // Zero means nothing was picked, so the box keeps whatever the user typed.
            if (_fromSelct != 0)
            {
                tbx_to_work_order.Text = Convert.ToString(_fromSelct);
                var production_id = dt_work_orders.AsEnumerable().Where(p => p.Field<Int32>("BilagsNr") == _fromSelct).Select(p => p.Field<Int32>("id")).FirstOrDefault();
            }

            BringToFront();
        }

        private void wo_move_line_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyPreview is set on the form, so these keys reach it even while a child control has
            // focus.
            if (e.KeyCode == Keys.F5)
            {
                e.Handled = true;
                wo_move_line_KeyDown_F5();
            }
            else if (e.KeyCode == Keys.Return || e.KeyCode == Keys.Return || e.KeyCode == Keys.F6)
            {
                // Validation runs the required rule and then val_work_order_Validating; the move
                // is tried only if both pass.
                if (val_work_order.Validate(true, true).IsValid)
                {
                    if (move_work_order_lines())
                    {
                        // The form closes with OK only after a successful move; on failure it
                        // stays open so the user can pick another target.
                        new_work_order = tbx_to_work_order.Text;
                        this.DialogResult = DialogResult.OK;
                        Close();
                    }
                    else
                    {
                        LandaroMessageBox.Show("Linje kunne ikke kopieres/flyttes fra " + 
                            work_order_no.ToString() + " til arbejdsordre: " 
                            + tbx_to_work_order.Text, 
                            "Fejl!",
                            MessageBoxButtons.OK, 
                            MessageBoxIcon.Error);
                    }
                }
                
            }
            else if (e.KeyCode == Keys.F7)
            {
                this.DialogResult = DialogResult.Cancel;
                Close();
            }
        }

        private void wo_move_line_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            // Marking Return as an input key lets it reach wo_move_line_KeyDown and take the same
            // move path as F6.
            if (e.KeyCode == Keys.Return)
            {
                e.IsInputKey = true;
            }
        }

        private void val_work_order_Validating(object sender, Infragistics.Win.Misc.ValidatingEventArgs e)
        {
            switch (e.Control.Name)
            {
                case "tbx_to_wo":
                    if (!tbx_to_work_order.ReadOnly && e.IsValid)
                    {
                        int _workOrderID = 0;
                        int.TryParse(tbx_to_work_order.Text, out _workOrderID);

                        if (!Functions.Validatecontent.ValidateWorkOrderExist(_workOrderID))
                        {
                            e.IsValid = false;
                            e.ValidationSettings.NotificationSettings.Action = Infragistics.Win.Misc.NotificationAction.MessageBoxAndErrorIcon;
                            e.ValidationSettings.NotificationSettings.Caption = "Arbejdsordre!";
                            e.ValidationSettings.NotificationSettings.Text = "Arbejdersordre " + tbx_to_work_order.Text + " findes ikke!";
                        }
                    }
                    break;

                // Runs only when the required rule has already passed and the box is editable.
                // Text that isn't numeric parses to 0 and is then checked for existence like any
                // other number.
                case "tbx_to_work_order":

                    if (!tbx_to_work_order.ReadOnly && e.IsValid)
                    {
                        int _workOrderID = 0;
                        int.TryParse(tbx_to_work_order.Text, out _workOrderID);

                        if (!Functions.Validatecontent.ValidateWorkOrderExist(_workOrderID))
                        {
                            e.IsValid = false;
                            e.ValidationSettings.NotificationSettings.Action = Infragistics.Win.Misc.NotificationAction.MessageBoxAndErrorIcon;
                            e.ValidationSettings.NotificationSettings.Caption = "Arbejdsordre!";
                            e.ValidationSettings.NotificationSettings.Text = "Arbejdersordre " + tbx_to_work_order.Text + " findes ikke!";
                        }
                    }

                    break;
            }
        }

        /// <summary>
        /// Same path as Return/F6 without an explicit Close: btn_ok has no DialogResult of its own,
        /// so setting the form's DialogResult is what ends the modal dialog.
        /// </summary>
        private void btn_ok_Click(object sender, EventArgs e)
        {
            if (val_work_order.Validate(true, true).IsValid)
            {
                if (move_work_order_lines())
                {
                    new_work_order = tbx_to_work_order.Text;
                    this.DialogResult = DialogResult.OK;
                }
                else
                {
                    LandaroMessageBox.Show("Linje kunne ikke kopieres/flyttes fra " + work_order_no.ToString() + " til arbejdsordre: " + tbx_to_work_order.Text, "Fejl!",
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        /// <summary>
        /// btn_cancel's DialogResult closes the form. Removing the handler here keeps the existence
        /// check from running on the target box while the form closes.
        /// </summary>
        private void btn_cancel_Click(object sender, EventArgs e)
        {
            val_work_order.Validating -= new Infragistics.Win.Misc.ValidatingHandler(val_work_order_Validating);
        }

        //######### Methods for work_order #########//       

        private bool move_work_order_lines()
        {
            // Returns true only when at least one ticked line was inserted; renumbering and totals
            // failures do not change the result.
            bool _IsMoved = false;
            int _toWO = 0;
            // A non-numeric target parses to 0.
            int.TryParse(tbx_to_work_order.Text, out _toWO);
            try
            {
                // A target equal to the source is refused, and nothing is written.
                if (_toWO != work_order_no)
                {
                    using (db_conn conn = new db_conn())
                    {
                        DataTable dt_wo_head_to = new DataTable();
                        if (to_wo_head_id > 0)
                        {
                            dt_wo_head_to = Landaro.DAL.db_work_order_func.get_OPGHVD_TMP_by_id(to_wo_head_id, conn.da);
                        }
                        else
                        {
                            dt_wo_head_to = Landaro.DAL.db_work_order_func.get_OPGHVD_TMP(0, _toWO, conn.da);
                        }

                        // Anything other than exactly one head row skips all writes, and the
                        // method returns false.
                        if (dt_wo_head_to.Rows.Count == 1)
                        {
                            if (to_wo_head_id == 0)
                            {
                                int.TryParse(dt_wo_head_to.Rows[0]["id"].ToString(), out to_wo_head_id);
                            }

                            DataTable dt_wo_lines_to = Landaro.DAL.db_work_order_func.get_OPGLIN_TMP_by_wo_head_id(to_wo_head_id, conn.da);
                            int _lineIndex = 1;
                            if (dt_wo_lines_to.Rows.Count > 0)
                            {
                                int.TryParse(dt_wo_lines_to.Rows[(dt_wo_lines_to.Rows.Count - 1)]["LinieNr"].ToString(), out _lineIndex);
                            
                                _lineIndex++;
                            }

                            // Every row's line is fetched by id, but only ticked ones are
                            // re-tagged with the new line number, target BilagsNr and head id,
                            // then handed to DoInsert. Rows[0] assumes the fetch found the line.
                            foreach (DataRow dtRow in _dtOpgLinjerMarked.Rows)
                            {
                                bool _IsMarked = false;
                                bool.TryParse(dtRow["is_selected"].ToString(),out _IsMarked);
                                int _IDofWOLine = 0;
                                int.TryParse(dtRow["id"].ToString(), out _IDofWOLine);
                                DataTable dt_wo_line = Landaro.DAL.db_work_order_func.get_opglin_tmp_by_id(_IDofWOLine, conn.da);
                                if (_IsMarked)
                                {
                                    dt_wo_line.Rows[0]["LinieNr"] = _lineIndex;
                                    dt_wo_line.Rows[0]["BilagsNr"] = _toWO;
                                    dt_wo_line.Rows[0]["wo_head_id"] = to_wo_head_id;
                                    DbFunctionsAll.DoInsert(dt_wo_line, 0,1,true);
                                    _IsMoved = true;
                                    _lineIndex++;
                                }
                            }

                            // Renumbers all target lines of the active company from 1, in their
                            // current LinieNr order. For example, 1, 2, 5, 8, 9 becomes 1, 2, 3,
                            // 4, 5, which closes gaps and duplicates left by the inserts.
                            string updateCommandText = "With cte As ( SELECT *, ROW_NUMBER() OVER (ORDER BY LinieNr) "
                                        + "AS RN FROM OPGLIN_TMP WHERE (BilagsNr = @BilagsNr"
                                + ") AND (Company = @Company) )"
                                + "UPDATE cte SET LinieNr = RN;";
                            // The command is built on the connection's own data adapter, with both
                            // values passed as parameters rather than joined into the SQL text.
                            conn.da.UpdateCommand = conn.cn.CreateCommand();
                            conn.da.UpdateCommand.CommandText = updateCommandText;
                            var bilagsNrParameter = conn.da.UpdateCommand.CreateParameter();
                            bilagsNrParameter.ParameterName = "@BilagsNr";
                            bilagsNrParameter.Value = _toWO;
                            conn.da.UpdateCommand.Parameters.Add(bilagsNrParameter);
                            var companyParameter = conn.da.UpdateCommand.CreateParameter();
                            companyParameter.ParameterName = "@Company";
                            companyParameter.Value = GlobalVar.ActiveId;
                            conn.da.UpdateCommand.Parameters.Add(companyParameter);
                            // A failure here is swallowed, so the move still counts as done.
                            try { conn.da.UpdateCommand.ExecuteNonQuery(); } catch (Exception) { }

                            try
                            {
                                // The lines are reloaded after renumbering so the recalculation
                                // sees the new lines and numbers. It is committed when it returns
                                // true, and rolled back when it returns false or throws.
                                DataTable _dt_To_OPGLIN_TMP = Landaro.DAL.db_work_order_func.get_OPGLIN_TMP_by_wo_head_id(to_wo_head_id, conn.da);
                                SqlTracking.StartTracking();
                                if (GlobalFunctionsFunc.CalculateUpdateWorkOrder(dt_wo_head_to, _dt_To_OPGLIN_TMP,SqlConnectTranactionsType.Update))
                                {
                                    SqlTracking.CommitTransAction();
                                }
                                else
                                {
                                    SqlTracking.RollBackTracking();
                                }
                            }
                            catch
                            {
                                SqlTracking.RollBackTracking();
                            }

                        }
                    }
                }
                else
                {
                    _IsMoved = false;
                }
            }
            catch(Exception ex)
            {
                // Any exception raised before the result is set reports the move as not done.
                _IsMoved = false;
            }

            return _IsMoved;
        }

        private void buValgAfLinjer_Click(object sender, EventArgs e)
        {
            // The column is boolean, not null, and defaults to false, so existing rows read as
            // unticked and the counting loops can parse every row.
            if (!_dtOpgLinjerMarked.Columns.Contains("is_selected"))
            {
                DataColumn is_selected = new DataColumn("is_selected");
                is_selected.DataType = typeof(System.Boolean);
                is_selected.AllowDBNull = false;
                is_selected.DefaultValue = false;
                
                _dtOpgLinjerMarked.Columns.Add(is_selected);
            }
            
            
            lLinjerMarkeret.Text = "Linjer markeret 0 af (" + _dtOpgLinjerMarked.Rows.Count.ToString() + ")";
            lLinjerMarkeret.Visible = true;
            Work_order_select_lines_to_invoice frm = new Work_order_select_lines_to_invoice();

            // This form is TopMost, so it is pushed back to let the selection dialog appear in
            // front.
            this.SendToBack();
            frm.BringToFront();

            frm.kurs_label = "SDFSFSDSDF";
            // The grid is bound straight to the shared table, so ticks are written into
            // _dtOpgLinjerMarked itself, and move_work_order_lines later reads them from there.
            frm.grid_list_lines.DataSource = _dtOpgLinjerMarked;

            if (frm.ShowDialog() == DialogResult.OK)
            {
                decimal _ialt = 0.00M;
                int ant = 0;
                // The ticked rows are recounted for the label in either outcome, because ticks
                // made in the bound grid stay in the table even when the dialog is not closed with
                // OK.
                foreach (DataRow dtRow in _dtOpgLinjerMarked.Rows)
                {
                    bool _IsMarked = false;
                    bool.TryParse(dtRow["is_selected"].ToString(), out _IsMarked);
                    if (_IsMarked)
                    {
                        decimal _Ialt = 0.00M;
                        decimal.TryParse(dtRow["Ialt"].ToString(), out _Ialt);
                        _ialt = _ialt + _Ialt;
                        ant = ant + 1;
                    }
                }

                lLinjerMarkeret.Text = "Linjer markeret " + ant + " af (" + _dtOpgLinjerMarked.Rows.Count.ToString() + ")";
                frm.Dispose();
            }
            else
            {
                decimal _ialt = 0.00M;
                int ant = 0;
                foreach (DataRow dtRow in _dtOpgLinjerMarked.Rows)
                {
                    bool _IsMarked = false;
                    bool.TryParse(dtRow["is_selected"].ToString(), out _IsMarked);
                    if (_IsMarked)
                    {
                        decimal _Ialt = 0.00M;
                        decimal.TryParse(dtRow["Ialt"].ToString(), out _Ialt);
                        _ialt = _ialt + _Ialt;
                        ant = ant + 1;
                    }
                }

                lLinjerMarkeret.Text = "Linjer markeret " + ant + " af (" + _dtOpgLinjerMarked.Rows.Count.ToString() + ")";

                frm.Dispose();
            }

            // Restores this form to the front after the selection dialog closes.
            this.BringToFront();
        }
    }
}
