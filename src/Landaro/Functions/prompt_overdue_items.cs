/*
 * Dialog that gathers the filters for an overdue-items run: a due date, a from/to debtor range and
 * a from/to debtor-group range. On load both group combos are bound to one debtor-group table, and
 * their layout handlers show only the group number and name. In either debtor box, F5 shows a wait
 * form while active debtors load, then opens a debtor search whose choice fills that box. At form
 * level F6 or Return closes with OK and F7 closes with Cancel. The input controls are public
 * fields.
 */
using System;
using System.Windows.Forms;
using System.Data;
using Landaro.DAL;
using Landaro.Utilities;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinEditors;
using SplashScreen;
using ToolLib;


namespace Landaro.Functions
{
    public partial class prompt_overdue_items : Form
    {
        /// <summary>
        /// Recreated for each search and disposed as soon as loading finishes, so it only refers to
        /// a live form during SearchItem.
        /// </summary>
        public CWaitFormSmall _runWaitForm;
        /// <summary>
        /// Overwritten with the active-debtor table on every F5 search.
        /// </summary>
        private DataTable dt_search = new DataTable();
        public string type = "";

        public prompt_overdue_items()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Both combos get the same DataTable instance, so they list identical groups; they show
        /// "Navn" and use "GruppeNr" as their value. The table stays bound after the connection is
        /// disposed.
        /// </summary>
        private void print_attendance_list_Load(object sender, EventArgs e)
        {
            using (db_conn conn = new db_conn())
            {
                DataTable dt = new DataTable();

                dt = db_debitor_func.get_all_debitor_groups(conn.da);
                cb_group_from.DataSource = dt;
                cb_group_from.DisplayMember = "Navn";
                cb_group_from.ValueMember = "GruppeNr";

                cb_group_to.DataSource = dt;
                cb_group_to.DisplayMember = "Navn";
                cb_group_to.ValueMember = "GruppeNr";
            }
        }

        /// <summary>
        /// KeyPreview is on, so this runs before the focused control's own handler; Return
        /// therefore confirms the dialog even while typing in a text box. F5 is not handled here
        /// and falls through to the debtor boxes.
        /// </summary>
        private void print_attendance_list_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F6 || e.KeyCode == Keys.Return || e.KeyCode == Keys.Return)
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

        /// <summary>
        /// Ten characters is the full length of the dd-MM-yyyy mask, so entering the field selects
        /// the whole date and typing replaces it.
        /// </summary>
        private void cal_date_from_Enter(object sender, EventArgs e)
        {
            cal_date.SelectionStart = 0;
            cal_date.SelectionLength = 10;
        }

        /// <summary>
        /// Hides every column first, then reveals only GruppeNr and Navn at visible positions 1 and
        /// 2. The lookups by name throw if the group table lacks either column.
        /// </summary>
        private void cb_group_from_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            int x = 0;
            cb_group_from.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
            cb_group_from.DisplayLayout.Override.RowSelectorHeaderAppearance.ThemedElementAlpha = Infragistics.Win.Alpha.UseAlphaLevel;

            UltraGridBand band = e.Layout.Bands[0];

            for (int i = 0; i <= band.Columns.Count - 1; i++)
            {
                band.Columns[i].Hidden = true;

                GridFilter.@default = band.Columns[i];
            }

            //nr
            x = x + 1;
            band.Columns["GruppeNr"].Header.Caption = "Nr";
            band.Columns["GruppeNr"].Width = 100;
            band.Columns["GruppeNr"].Header.VisiblePosition = x;
            band.Columns["GruppeNr"].Hidden = false;
            band.Columns["GruppeNr"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;

            //navn
            x = x + 1;
            band.Columns["Navn"].Header.Caption = "Navn";
            band.Columns["Navn"].Width = 150;
            band.Columns["Navn"].Header.VisiblePosition = x;
            band.Columns["Navn"].Hidden = false;
            band.Columns["Navn"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;

            // Only one row can be selected, and a click anywhere in a row selects the row instead
            // of editing a cell.
            e.Layout.Override.SelectTypeRow = SelectType.Single;
            e.Layout.Override.CellClickAction = CellClickAction.RowSelect;
        }

        /// <summary>
        /// Identical to cb_group_from_InitializeLayout; a change to one should be repeated in the
        /// other so both combos look alike.
        /// </summary>
        private void cb_group_to_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            int x = 0;
            cb_group_to.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
            cb_group_to.DisplayLayout.Override.RowSelectorHeaderAppearance.ThemedElementAlpha = Infragistics.Win.Alpha.UseAlphaLevel;

            UltraGridBand band = e.Layout.Bands[0];

            for (int i = 0; i <= band.Columns.Count - 1; i++)
            {
                band.Columns[i].Hidden = true;

                GridFilter.@default = band.Columns[i];
            }

            //nr
            x = x + 1;
            band.Columns["GruppeNr"].Header.Caption = "Nr";
            band.Columns["GruppeNr"].Width = 100;
            band.Columns["GruppeNr"].Header.VisiblePosition = x;
            band.Columns["GruppeNr"].Hidden = false;
            band.Columns["GruppeNr"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;

            //navn
            x = x + 1;
            band.Columns["Navn"].Header.Caption = "Navn";
            band.Columns["Navn"].Width = 150;
            band.Columns["Navn"].Header.VisiblePosition = x;
            band.Columns["Navn"].Hidden = false;
            band.Columns["Navn"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;

            e.Layout.Override.SelectTypeRow = SelectType.Single;
            e.Layout.Override.CellClickAction = CellClickAction.RowSelect;
        }

        #region search

        /// <summary>
        /// F5 in the to-debtor box starts a search whose result goes into this box only.
        /// </summary>
        private void tbx_debkre_to_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F5)
                SearchItem(tbx_debkre_to);
        }

        private void tbx_debkre_from_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F5)
                SearchItem(tbx_debkre_from);
        }

        /// <summary>
        /// Loads active debtors behind a wait form, closes and disposes the wait form, and only
        /// then opens the modal debtor search.
        /// </summary>
        private void SearchItem(UltraTextEditor control)
        {
            _runWaitForm = new CWaitFormSmall();
            _runWaitForm.Show();
            _runWaitForm.Apptext(Application.ProductName, "Version: " + Application.ProductVersion + " ... " + MyAssemblyInfo.Copyright, 100);

            _runWaitForm.settext1("Indlæser.. [ Debitor ]..", 500);
            using (db_conn conn = new db_conn())
            {
                dt_search = db_debitor_func.get_all_debitor(active_status.Active, "", conn.da);
            }
            _runWaitForm.settext1("Indlæser.. Succesfuldt..  [ 'ok' ]", 200);
            _runWaitForm.CloseWaitForm(200);
            _runWaitForm.Dispose();

            //start pop up
            DialogResult DiaRes = DialogResult.None;

            // DiaRes starts as None and is set by the search through the ref parameter.
            string ref_value = F5_search.search_of_debitor("",  ref DiaRes, "Prompt_overdue_item.cs");
            // Any result other than OK clears the box, so cancelling the search also removes a
            // debtor that was typed earlier.
            if (DiaRes == DialogResult.OK)
                control.Text = ref_value;
            else
                control.Text = "";
        }

        #endregion

    }
}
