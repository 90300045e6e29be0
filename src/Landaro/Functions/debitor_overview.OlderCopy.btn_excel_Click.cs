/*
 * Exports either the debitor overview grid or the item-line grid to an Excel file behind a small
 * wait form, then offers to open the file. It also reloads the overview list when the grouping
 * checkbox changes. Both export handlers share the _runWaitForm field: each creates a new one,
 * updates its text, and then closes and disposes it before returning.
 */
namespace Landaro.Functions
{
    using System;
    using System.Data;
    using System.Diagnostics;
    using System.Windows.Forms;
    using SplashScreen;
    using ToolLib;

    public partial class Debitor_overview : Form
    {
        private void btn_excel_Click(object sender, EventArgs e)
        {
            this._runWaitForm = new CWaitFormSmall();
            this._runWaitForm.Show();
            this._runWaitForm.Apptext(Application.ProductName, "Version: " + Application.ProductVersion + " ... " + MyAssemblyInfo.Copyright, 100);
            this._runWaitForm.settext1("Eksporter til Excel", 5);
            string path = "";
            // Grid_export.excel fills path through the ref argument, and path is only used when
            // the call returns true.
            if (Landaro.Utilities.Grid_export.excel(this.grid_overview_list, ref path))
            {
                this._runWaitForm.settext1("Eksporter til Excel.. Udført");
                if (Landaro.Utilities.MessageBoxLandaro.Show("Åbne fil i Excel", "Ønsker du at åbne filen i Excel?", MessageBoxButtons.YesNo, MessageBoxIcon.None) == DialogResult.Yes)
                {
                    // Process.Start on a file path opens the file with whatever program the shell
                    // associates with its type.
                    Process.Start(path);
                }
            }
            else
            {
                this._runWaitForm.settext1("Eksport [ 'Fejl' ]", 500);
            }
            // Both the success and failure branches reach this step, so the wait form is closed
            // and disposed either way.
            this._runWaitForm.CloseWaitForm(100);
            this._runWaitForm.Dispose();
        }

        private void btn_to_excel_Click(object sender, EventArgs e)
        {
            this._runWaitForm = new CWaitFormSmall();
            this._runWaitForm.Show();
            this._runWaitForm.Apptext(Application.ProductName, "Version: " + Application.ProductVersion + " ... " + MyAssemblyInfo.Copyright, 100);
            this._runWaitForm.settext1("Eksporter til Excel", 5);
            string path = "";
            // Same flow as btn_excel_Click, but it exports gridVarelinjer.
            if (Landaro.Utilities.Grid_export.excel(this.gridVarelinjer, ref path))
            {
                this._runWaitForm.settext1("Eksporter til Excel.. Udført");
                if (Landaro.Utilities.MessageBoxLandaro.Show("Åbne fil i Excel", "Ønsker du at åbne filen i Excel?", MessageBoxButtons.YesNo, MessageBoxIcon.None) == DialogResult.Yes)
                {
                    Process.Start(path);
                }
            }
            else
            {
                this._runWaitForm.settext1("Eksport [ 'Fejl' ]", 500);
            }
            this._runWaitForm.CloseWaitForm(100);
            this._runWaitForm.Dispose();
        }

        private void cb_group_description_CheckedChanged(object sender, EventArgs e)
        {
            using (Landaro.DAL.db_conn dal = new Landaro.DAL.db_conn())
            {
                DataTable table = new DataTable();
                // The checkbox state is passed as the grouping flag, so the query reruns with the
                // new setting, and its result replaces the empty DataTable created above.
                table = Landaro.DAL.db_salgsbilag_func.get_FAKHVD_overview_list_on_debitor(1, this._showThisBilagType, this.Debitor_no, this.cb_group_description.Checked, dal.da);
                // When the query returns no rows, the grid keeps its previous binding instead of
                // being cleared.
                if (table.Rows.Count > 0)
                {
                    this.grid_overview_list.SetDataBinding(table, "");
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            // components is disposed only when disposing is true, not on a finalizer call.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
