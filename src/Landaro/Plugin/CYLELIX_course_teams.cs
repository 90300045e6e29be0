/*
 * Lists course teams from the database in an Infragistics grid and lets the user add or edit them
 * through a modeless row edit template. On load, the grid is bound through one BindingSource to a
 * DataSet holding the table from DB_CYLELIX_Func.select_all_course_teams, and the two time editors
 * are bound to the same source so they follow the current row. Pressing Down on an empty grid, or
 * on its last visible row, adds a row and records it in addedRow, and that marker makes the
 * template fill the new row's defaults when it opens. Save and Cancel close the template, then
 * pass the BindingSource and DataSet to ToolLib.DbFunctionsAll.DoInsertUpdateCancel. Grid columns
 * are editable only while the template is open.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Data.SqlClient;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.Misc;
using Landaro.Functions;
using Landaro.Utilities;


namespace Landaro.Plugin
{
    public partial class CYLELIX_course_teams : Form
    {
        /// <summary>
        /// Replaced on every BindingForm call, so a reference held to an earlier table no longer
        /// reaches the grid after a rebind.
        /// </summary>
        DataTable dt_course_teams = new DataTable();
        /// <summary>
        /// Holds dt_course_teams and is what DoInsertUpdateCancel receives, together with the table
        /// name "CYLELIX_course_teams".
        /// </summary>
        DataSet ds_course_teams = new DataSet();

        /// <summary>
        /// The single binding source shared by the grid and both time editors. Its Current row is
        /// the row the template edits. The object itself is kept across rebinds, and only its
        /// DataSource changes.
        /// </summary>
        BindingSource bs_course_teams = new BindingSource();
        /// <summary>
        /// Set by the KeyDown handler when it adds a row and cleared after the defaults are
        /// written, so each added row gets its defaults once.
        /// </summary>
        UltraGridRow addedRow = null;
        public CYLELIX_course_teams()
        {
            InitializeComponent();
        }
        private void FakPrompt_Load(object sender, EventArgs e)
        {
            // Band 0 uses row_edit_temp_course_teams for editing. InitializeLayout assigns it
            // again whenever binding rebuilds the layout.
            this.grid_course_teams.DisplayLayout.Bands[0].RowEditTemplate = this.row_edit_temp_course_teams;
            BindingForm();

        }
        private void BindingForm()
        {
            // Dropping the old source first makes the grid rebuild its layout, and run
            // InitializeLayout, for the new DataSet.
            this.grid_course_teams.DataSource = null;
            ds_course_teams = new DataSet();
            // The returned table must be named "CYLELIX_course_teams", because the DataMember
            // below and the save code look it up by that name.
            dt_course_teams = DB_CYLELIX_Func.select_all_course_teams("no", "");
            ds_course_teams.Tables.Add(dt_course_teams);
            // Marks all loaded rows as Unchanged, so only edits made after loading count as
            // pending changes.
            ds_course_teams.AcceptChanges();
            bs_course_teams.DataSource = ds_course_teams;
            bs_course_teams.DataMember = "CYLELIX_course_teams";
            this.grid_course_teams.SetDataBinding(bs_course_teams, "");
            this.grid_course_teams.DataBindings.Clear();
            this.grid_course_teams.SetDataBinding(bs_course_teams, "");

            this.tb_starttime_edit.DataBindings.Clear();
            // Binds the editor's Text to the current row's starttime. ReadValue pushes the value
            // at once, so the editor shows the first row before any navigation.
            this.tb_starttime_edit.DataBindings.Add("Text", bs_course_teams, "starttime").ReadValue();

            this.tb_endtime_edit.DataBindings.Clear();
            this.tb_endtime_edit.DataBindings.Add("Text", bs_course_teams, "endtime").ReadValue();
        }
        private void grid_course_teams_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            // Running display order, one more for each shown column: no=1, name=2, starttime=3,
            // endtime=4.
            int VisiblePosition = 0;
            this.grid_course_teams.DisplayLayout.Bands[0].RowEditTemplate = this.row_edit_temp_course_teams;
            UltraGridBand band = this.grid_course_teams.DisplayLayout.Bands[0];
            //Hide all columns
            for (int index = 0; index <= band.Columns.Count - 1; index++)
            {
                band.Columns[index].Hidden = true;
                GridFilter.default_settings(band.Columns[index]);
            }

            VisiblePosition = VisiblePosition + 1;
            band.Columns["no"].Header.Caption = "Hold nummer";
            band.Columns["no"].Width = 180;
            band.Columns["no"].Header.VisiblePosition = VisiblePosition;
            band.Columns["no"].Hidden = false;
            band.Columns["no"].CellAppearance.TextHAlign = HAlign.Left;

            VisiblePosition = VisiblePosition + 1;
            band.Columns["name"].Header.Caption = "Navn";
            band.Columns["name"].Width = 200;
            band.Columns["name"].Header.VisiblePosition = VisiblePosition;
            band.Columns["name"].Hidden = false;
            band.Columns["name"].CellAppearance.TextHAlign = HAlign.Left;



            VisiblePosition = VisiblePosition + 1;
            band.Columns["starttime"].Header.Caption = "Start tid";
            band.Columns["starttime"].Width = 100;
            band.Columns["starttime"].Header.VisiblePosition = VisiblePosition;
            band.Columns["starttime"].Hidden = false;
            band.Columns["starttime"].CellAppearance.TextHAlign = HAlign.Center;
            // Shows only hours and minutes of the stored DateTime, matching the time editors'
            // hh:mm mask.
            band.Columns["starttime"].Format = "HH:mm";


            VisiblePosition = VisiblePosition + 1;
            band.Columns["endtime"].Header.Caption = "Slut tid";
            band.Columns["endtime"].Width = 100;
            band.Columns["endtime"].Header.VisiblePosition = VisiblePosition;
            band.Columns["endtime"].Hidden = false;
            band.Columns["endtime"].CellAppearance.TextHAlign = HAlign.Center;
            band.Columns["endtime"].Format = "HH:mm";

            //Gemmer grid indstillinger
            ultragrid.set_grid_override_settings(grid_course_teams, true, true, true, false, null, null);
        }
        private void buPrisCancel_Click(object sender, EventArgs e)
        {
            //"Luk" row temlate - ikke før ændringerne er hentet 
            this.row_edit_temp_course_teams.Close(false);
            // Passes the mode "cancel", the binding source, the DataSet, the table name and the
            // key column "id" to the shared helper.
            int ok = ToolLib.DbFunctionsAll.DoInsertUpdateCancel("cancel", bs_course_teams, ds_course_teams, "CYLELIX_course_teams", 1, true, "id");

        }
        private void buPrisSave_Click(object sender, EventArgs e)
        {
            bool chk_status = true;
            string err_msg = "";
            if (chk_status)
            {

                //"Luk" row temlate - ikke før ændringerne er hentet 
                this.row_edit_temp_course_teams.Close(true);
                // The edited row is taken from the binding source's Current item, which the bound
                // grid keeps in step with its active row.
                DataRow row = ((DataRowView)bs_course_teams.Current).Row;
                // The table key "CYLELIX_course_teams" must be the same name used as the
                // BindingSource's DataMember.
                int rowindex = this.ds_course_teams.Tables["CYLELIX_course_teams"].Rows.IndexOf(row);
                int currentIndex = bs_course_teams.Position;
                // The same helper as Cancel, called with "Save" after Close(true) has written the
                // template's values to the row.
                int ok = ToolLib.DbFunctionsAll.DoInsertUpdateCancel("Save", bs_course_teams, ds_course_teams, "CYLELIX_course_teams", 1, true, "id");

            }
            else
            {
                MessageBox.Show(err_msg, "www.vendor.example", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
        }
        /// <summary>
        /// Columns are made editable only while the template is open. AfterRowEditTemplateClosed
        /// sets them back to ActivateOnly, so the template's cell proxies can write to the row
        /// while direct grid editing stays off at other times.
        /// </summary>
        private void grid_course_teams_BeforeRowEditTemplateDisplayed(object sender, BeforeRowEditTemplateDisplayedEventArgs e)
        {
            //Input felter kan ændres mens edittemplate vises
            this.grid_course_teams.DisplayLayout.Bands[0].Columns["no"].CellActivation = Activation.AllowEdit;
            this.grid_course_teams.DisplayLayout.Bands[0].Columns["name"].CellActivation = Activation.AllowEdit;
            this.grid_course_teams.DisplayLayout.Bands[0].Columns["starttime"].CellActivation = Activation.AllowEdit;
            this.grid_course_teams.DisplayLayout.Bands[0].Columns["endtime"].CellActivation = Activation.AllowEdit;
        }
        private void grid_course_teams_AfterRowEditTemplateDisplayed(object sender, AfterRowEditTemplateDisplayedEventArgs e)
        {
            if (addedRow != null)
            {
                // Defaults for a row added by KeyDown. company takes GlobalVar.ActiveId, both
                // times and both audit dates take the current moment, and the creator and modifier
                // are the current user.
                this.grid_course_teams.ActiveRow.Cells["company"].Value = GlobalVar.ActiveId;
                this.grid_course_teams.ActiveRow.Cells["no"].Value = 0;
                this.grid_course_teams.ActiveRow.Cells["name"].Value = "";
                this.grid_course_teams.ActiveRow.Cells["starttime"].Value = DateTime.Now;
                this.grid_course_teams.ActiveRow.Cells["endtime"].Value = DateTime.Now;
                this.grid_course_teams.ActiveRow.Cells["c_date"].Value = DateTime.Now;
                this.grid_course_teams.ActiveRow.Cells["c_by"].Value = GlobalVar._CurrentUserId;
                this.grid_course_teams.ActiveRow.Cells["m_date"].Value = DateTime.Now;
                this.grid_course_teams.ActiveRow.Cells["m_by"].Value = GlobalVar._CurrentUserId;
                // The time editors bound to the row show its defaults (under Mono a value set on the current row reaches no
                // binding, where under .NET it does).
                this.tb_starttime_edit.DataBindings["Text"].ReadValue();
                this.tb_endtime_edit.DataBindings["Text"].ReadValue();

                // The time editors become reachable by Tab and editable for the new row.
                this.tb_starttime_edit.TabStop = true;
                this.tb_starttime_edit.Enabled = true;
                this.tb_endtime_edit.TabStop = true;
                this.tb_endtime_edit.Enabled = true;

                // Clearing the marker stops later openings of the template from overwriting an
                // existing row's values.
                addedRow = null;
            }

            // Highlight style used while the template is open. AfterRowEditTemplateClosed resets
            // it to "Rainbow 01 White".
            this.grid_course_teams.ActiveRow.Appearance.StyleResourceName = "Rainbow 15 Light Yellow";
            if (this.grid_course_teams.ActiveRow != null && this.grid_course_teams.ActiveCell != null)
            {
                UltraGridCell activeCell = this.grid_course_teams.ActiveCell;
                // Focus goes to the time editor that matches the cell that opened the template.
                // For no and name, nothing is focused explicitly.
                if (activeCell.Column.Key == "no")
                {
                }
                else if (activeCell.Column.Key == "name")
                {
                }
                else if (activeCell.Column.Key == "starttime")
                {
                    tb_starttime_edit.Focus();
                }
                else if (activeCell.Column.Key == "endtime")
                {
                    tb_endtime_edit.Focus();
                }
            }


        }
        private void grid_course_teams_AfterRowEditTemplateClosed(object sender, AfterRowEditTemplateClosedEventArgs e)
        {
            //Alle input felter tilgængelig og skrive beskyttet efter edttemplate lukket - er først sat på ny Afterrowtemplatedisplayed
            this.grid_course_teams.DisplayLayout.Bands[0].Columns["no"].CellActivation = Activation.ActivateOnly;
            this.grid_course_teams.DisplayLayout.Bands[0].Columns["name"].CellActivation = Activation.ActivateOnly;
            this.grid_course_teams.DisplayLayout.Bands[0].Columns["starttime"].CellActivation = Activation.ActivateOnly;
            this.grid_course_teams.DisplayLayout.Bands[0].Columns["endtime"].CellActivation = Activation.ActivateOnly;

            // A failure while resetting the row style is only logged. The log name comes from
            // DateTime.Now with slashes and spaces turned into underscores and colons removed.
            try
            {
                if (this.grid_course_teams.ActiveRow != null)
                {
                    this.grid_course_teams.ActiveRow.Appearance.StyleResourceName = "Rainbow 01 White";
                }
            }
            catch (Exception ex)
            {
                Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "CYLELIX_course_teams.cs grid_course_teams_AfterRowEditTemplateClosed (#RowColor)", ex, "");
            }
        }
        private void tb_starttime_edit_Enter(object sender, EventArgs e)
        {
            // Selecting all text lets a typed time replace the old one. Activating the matching
            // cell keeps the grid's active cell in step with the focused editor.
            this.tb_starttime_edit.SelectAll();
            if (this.grid_course_teams.ActiveRow != null)
                this.grid_course_teams.ActiveRow.Cells["starttime"].Activate();
        }
        private void tb_endtime_edit_Enter(object sender, EventArgs e)
        {
            this.tb_endtime_edit.SelectAll();
            if (this.grid_course_teams.ActiveRow != null)
                this.grid_course_teams.ActiveRow.Cells["endtime"].Activate();
        }
        private void grid_course_teams_KeyDown(object sender, KeyEventArgs e)
        {
            // Keys are handled only when the form's active control is the grid itself.
            if (this.ActiveControl == this.grid_course_teams)
            {
                if (e.KeyCode == Keys.Down)
                {
                    // On an empty grid, Down adds the first row and puts the cursor in its no
                    // cell.
                    if (this.grid_course_teams.Rows.Count == 0)
                    {
                        try
                        {
                            addedRow = this.grid_course_teams.DisplayLayout.Bands[0].AddNew();
                            this.grid_course_teams.ActiveRow.Cells["no"].Activate();
                        }
                        catch { }
                    }
                    else if (this.grid_course_teams.Rows.Count > 0)
                    {
                        try
                        {
                            // With rows present, a row is added only if the template is closed and
                            // the active row is the last visible one. For example, with 5 visible
                            // rows, Down on VisibleIndex 4 adds a row, while Down on VisibleIndex
                            // 3 just moves down.
                            if (!this.row_edit_temp_course_teams.IsShown && this.grid_course_teams.DisplayLayout.ActiveRow.VisibleIndex == this.grid_course_teams.DisplayLayout.Rows.VisibleRowCount - 1)
                            {
                                // adaptive Jump!
                                if (!this.grid_course_teams.ActiveRow.IsAddRow)
                                {
                                    addedRow = this.grid_course_teams.DisplayLayout.Bands[0].AddNew();
                                    // The new row is last in Rows, so it is activated and selected
                                    // and its no cell activated. Handled stops the grid from also
                                    // acting on the Down key.
                                    this.grid_course_teams.Rows[this.grid_course_teams.Rows.Count - 1].Activate();
                                    this.grid_course_teams.Rows[this.grid_course_teams.Rows.Count - 1].Selected = true;
                                    this.grid_course_teams.ActiveRow.Cells["no"].Activate();
                                    this.grid_course_teams.PerformAction(UltraGridAction.ExitEditMode);
                                    e.Handled = true;
                                }
                            }
                        }
                        catch { }
                    }
                }
                else if (e.KeyCode == Keys.Delete && this.grid_course_teams.ActiveRow != null && this.grid_course_teams.ActiveRow.Index != -1)
                {
                }
                else if (e.KeyCode == Keys.Enter || e.KeyCode == Keys.Enter)
                {
                    // Leaving edit mode hands the typed cell value to the row.
                    if (this.grid_course_teams.ActiveRow != null)
                    {
                        this.grid_course_teams.PerformAction(UltraGridAction.ExitEditMode);
                    }
                }
            }
        }
    }
}
