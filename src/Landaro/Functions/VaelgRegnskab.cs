/*
 * Shows a dialog where the user picks the active company from a grid and then switches the
 * program's global company state to it. Load fetches the company list from CompanyDAL and, for
 * users with role 2, keeps only companies in their account list plus the current one, then binds
 * the table to the grid. Shown preselects the current company's row, or else the first row. The
 * Vælg button, the Enter key and a row double-click all go through buVaelg_Click, which writes the
 * chosen company's id, name and settings into GlobalVar and sets DialogResult to OK.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;

using Landaro.DAL;
using Landaro.Utilities;

namespace Landaro.Functions
{
    public partial class VaelgRegnskab : Form
    {
        /// <summary>
        /// Replaced by the list from CompanyDAL in Load and filtered in place before it is bound to
        /// the grid.
        /// </summary>
        private DataTable _dtCompanies = new DataTable();

        public VaelgRegnskab()
        {
            InitializeComponent();
        }

        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams createParams = base.CreateParams;
                createParams.ClassStyle |= 0x200;
                return createParams;
            }
        }

        private void VaelgRegnskab_Load(object sender, System.EventArgs e)
        {
            // KeyPreview lets the form's KeyDown handler see keys before the focused grid does,
            // and DialogResult None keeps the dialog open until a choice is made.
            this.KeyPreview = true;
            this.DialogResult = DialogResult.None;
            Landaro.DAL.CompanyDAL companyDAL = new Landaro.DAL.CompanyDAL();
            _dtCompanies = companyDAL.GetCompanyList();

            // For role 2, a row survives only if its id is in the user's accounts list or equals
            // the active id. The loop runs from the last row down because each removal shifts
            // later rows up: going forward from index 2 of 5, removing row 2 would move row 3 into
            // slot 2 and it would be skipped. An id that does not parse is tested as 0.
            if (Landaro.Parameters.current_user.user_role == 2)
            {
                for (int row = _dtCompanies.Rows.Count - 1; row >= 0; row--)
                {
                    int checkCompanyId = 0;
                    Int32.TryParse(_dtCompanies.Rows[row]["id"].ToString(), out checkCompanyId);
                    if ((Landaro.Parameters.current_user.accounts.IndexOf(checkCompanyId) == -1) && (Landaro.Utilities.GlobalVar.ActiveId != checkCompanyId))
                        _dtCompanies.Rows.Remove(_dtCompanies.Rows[row]);
                }
            }

            // Binding the table raises the grid's InitializeLayout, which sets up the columns
            // shown.
            this.gridRegnskaber.SetDataBinding(_dtCompanies, "");
        }

        private void VaelgRegnskab_Shown(object sender, System.EventArgs e)
        {
            // Clearing the selection and the active row first leaves exactly one row chosen once
            // the code below runs.
            this.gridRegnskaber.Selected.Rows.Clear();
            this.gridRegnskaber.ActiveRow = null;

            if (this.gridRegnskaber.Rows.Count > 0)
            {
                // GetActiveRegnskabId returns -1 when the current company is not in the grid, as
                // when the list was filtered, so the first row is chosen instead.
                int row = GetActiveRegnskabId(GlobalVar.ActiveId);
                if (row >= 0)
                {
                    this.gridRegnskaber.Rows[row].Activate();
                    this.gridRegnskaber.Rows[row].Selected = true;
                }
                else
                {
                    this.gridRegnskaber.Rows[0].Activate();
                    this.gridRegnskaber.Rows[0].Selected = true;
                }
            }
            // Focus ends on the grid so Enter and the arrow keys act on its rows right away.
            this.Focus();
            this.gridRegnskaber.Focus();
            this.ActiveControl = this.gridRegnskaber;
        }

        private void VaelgRegnskab_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return || e.KeyCode == Keys.Return)
            {
                if (this.gridRegnskaber.Selected.Rows.Count > 0)
                {
                    this.buVaelg.PerformClick();
                }
            }
        }

        /// <summary>
        /// Scans every grid row and returns the index of the last row whose id cell equals _Id, or
        /// -1. The cell value is cast to int, so a row whose id is not a boxed int throws.
        /// </summary>
        private int GetActiveRegnskabId(int _Id)
        {
            int row = -1;
            foreach (Infragistics.Win.UltraWinGrid.UltraGridRow r in gridRegnskaber.Rows)
            {
                if ((int)r.Cells["id"].Value == _Id)
                {
                    row = r.Index;
                }
            }
            return row;
        }

        private void buVaelg_Click(object sender, System.EventArgs e)
        {
            if (this.gridRegnskaber.ActiveRow != null)
            {
                // Kept so the catch block can put the active id back if the switch fails partway.
                int previousId = GlobalVar.ActiveId;
                try
                {
                    // Global state is reloaded only when another company is picked. Picking the
                    // current one still runs check_account_sum and closes with OK.
                    if ((int)this.gridRegnskaber.ActiveRow.Cells["Id"].Value != GlobalVar.ActiveId)
                    {
                        using (Landaro.DAL.db_conn myConnection = new db_conn())
                        {
                            Landaro.DAL.CompanyDAL companyDAL = new Landaro.DAL.CompanyDAL();
                            string setName = this.gridRegnskaber.ActiveRow.Cells["NAME"].Value.ToString();
                            GlobalVar.ActiveCompanyName = setName;
                            GlobalVar.ActiveId = (int)this.gridRegnskaber.ActiveRow.Cells["Id"].Value;
                            // ActiveId is set before the DBFirminfoFunc calls below, which take it
                            // as an argument, and before GetMedarbejderId and get_account_year
                            // run.
                            Landaro.Parameters.company_settings.settings = GlobalVar.ActiveId;
                            GlobalVar.ActiveColor = Landaro.DAL.DBFirminfoFunc.GetFirmInfoColor(GlobalVar.ActiveId);

                            GlobalVar._CurrentMedarbejderId = GlobalFunctionsFunc.GetMedarbejderId();
                            GlobalVar.ActiveStdMomsKode = Landaro.DAL.DBFirminfoFunc.GetFirmInfoStdMomsKode(GlobalVar.ActiveId);
                            GlobalVar.ActiveStdValuta = Landaro.DAL.DBFirminfoFunc.GetFirmInfoStdValuta(GlobalVar.ActiveId);

                            DataTable objTable = new DataTable();
                            objTable = Landaro.DAL.db_account_year_func.get_account_year(myConnection.da);

                            try
                            {
                                // Only the first account-year row is read. If the table is empty
                                // this throws, and the inner catch shows the message, after which
                                // the dialog still goes on to OK.
                                GlobalVar.FromYear = Convert.ToString(objTable.Rows[0]["StartDate"]);
                                GlobalVar.ToYear = Convert.ToString(objTable.Rows[0]["EndDate"]);
                                GlobalVar.LastActiveFinancialYearId = Convert.ToDateTime(objTable.Rows[0]["StartDate"]).Year;
                            }
                            catch (Exception ex)
                            {
                                System.Windows.Forms.MessageBox.Show("Fejl: " + ex.Message);
                            }
                        }
                    }

                    _temp_code.check_account_sum();
                    this.DialogResult = DialogResult.OK;
                }
                catch
                {
                    // Only ActiveId is restored here. Name, colour, VAT code, currency and other
                    // globals already written before the failure keep their new values.
                    GlobalVar.ActiveId = previousId;
                    System.Windows.Forms.MessageBox.Show("Fejl i det valgte regnskab!\nkontakt din LANDARO administrator", "www.regnskab.example", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            else if (this.gridRegnskaber.ActiveRow == null)
            {
                System.Windows.Forms.MessageBox.Show("Der er ikke valgt et regnskab", "www.regnskab.example", MessageBoxButtons.OK, MessageBoxIcon.Error);
                this.DialogResult = DialogResult.None;
            }
        }

        private void buCancel_Click(object sender, System.EventArgs e)
        {
            // The click handler sets None in place of the Cancel result the button gives, then
            // closes the form.
            this.DialogResult = DialogResult.None;
            this.Close();
        }

        #region grid: gridRegnskaber
        private void gridRegnskaber_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            int cols = 0;

            #region layout grid -> gridRegnskaber
            this.gridRegnskaber.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
            this.gridRegnskaber.DisplayLayout.Override.RowSelectorHeaderAppearance.ThemedElementAlpha = Infragistics.Win.Alpha.Transparent;
            UltraGridBand band = e.Layout.Bands[0];

            // Every column is hidden first so that only Id and NAME, unhidden below, are shown.
            // GridFilter.@default is assigned on each pass and ends holding the band's last
            // column.
            for (int i = 0; i <= band.Columns.Count - 1; i++)
            {
                band.Columns[i].Hidden = true;
                Landaro.Utilities.GridFilter.@default = band.Columns[i];
            }

            // cols gives the visible order: Id at position 1, NAME at position 2.
            cols++;
            band.Columns["Id"].Header.Caption = "Id";
            band.Columns["Id"].Width = 50;
            band.Columns["Id"].Header.VisiblePosition = cols;
            band.Columns["Id"].Hidden = false;
            band.Columns["Id"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Right;

            cols++;
            band.Columns["NAME"].Header.Caption = "Tekst";
            band.Columns["NAME"].Width = 200;
            band.Columns["NAME"].Header.VisiblePosition = cols;
            band.Columns["NAME"].Hidden = false;
            band.Columns["NAME"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
            #endregion

            #region allow
            e.Layout.Override.SelectTypeRow = SelectType.Single;
            // RowSelect replaces the designer's EditAndSelectText, so a click selects the whole
            // row and does not open a cell for editing.
            e.Layout.Override.CellClickAction = CellClickAction.RowSelect;
            #endregion

            Landaro.Functions.ultragrid.set_grid_override_settings(this.gridRegnskaber, true, true, true, false);
        }

        private void gridRegnskaber_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Character 13 is the carriage return sent by the Enter key.
            if (e.KeyChar == (Char)13)
            {
                if (this.gridRegnskaber.Selected.Rows.Count > 0)
                {
                    this.buVaelg.PerformClick();
                }
            }
        }

        /// <summary>
        /// A double-click selects through the same Vælg path as the button, and only when a row is
        /// selected.
        /// </summary>
        private void gridRegnskaber_DoubleClickRow(object sender, DoubleClickRowEventArgs e)
        {
            if (this.gridRegnskaber.Selected.Rows.Count > 0)
            {
                this.buVaelg.PerformClick();
            }
        }
        #endregion
    }
}
