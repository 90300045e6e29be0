/*
 * Part of the sales order form, covering the department dropdown's grid layout, the department
 * name shown on each voucher grid row, the setup of a further grid and disposal of the form's
 * components. The department code does nothing unless the department module is licensed. The
 * dropdown shows only a name column, and each voucher row's department_str cell is filled by
 * looking up its department id in _dtDepartments, which must already be loaded by the time rows
 * initialize.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Linq;
using System.Data.SqlClient;
using ToolLib;
using Landaro.Utilities;
using Landaro.BusinessLogic;
using Landaro.Reports;
using Landaro.DAL;
using Landaro.Functions;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinListView;
using Infragistics.Win;

namespace Landaro.Salg
{
    public partial class SalesOrderNew : Form
    {
        #region Functions

        private void cbDepartments_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            if (LicenseUtils.ModDepartments)
            {
                int i = 0;

                this.cbDepartments.DisplayLayout.Override.RowSelectors = DefaultableBoolean.False;
                this.cbDepartments.DisplayLayout.Override.RowSelectorHeaderAppearance.ThemedElementAlpha = Alpha.Transparent;
                this.cbDepartments.DisplayLayout.Override.CellDisplayStyle = CellDisplayStyle.FormattedText;

                // Get the default layout
                UltraGridBand band = e.Layout.Bands[0];

                // Hiding all columns
                for (int l = 0; l <= band.Columns.Count - 1; ++l)
                {
                    band.Columns[l].Hidden = true;
                    // Each column is assigned in turn, so after the loop this holds the band's
                    // last column.
                    GridFilter.@default = band.Columns[l];
                }

                // go for number
                i++;

                band.Columns["name"].Header.Caption = "Afdeling";
                band.Columns["name"].Width = 150;
                band.Columns["name"].Hidden = false;
                band.Columns["name"].Header.VisiblePosition = i;
                band.Columns["name"].SortIndicator = SortIndicator.Descending;
                band.Columns["name"].CellAppearance.TextHAlign = HAlign.Left;
                band.Columns["name"].CellActivation = Activation.Disabled;

                // Single row selection with row-select clicks lets the user pick a whole
                // department row; the name cell itself is disabled against editing.
                e.Layout.Override.SelectTypeRow = SelectType.Single;
                e.Layout.Override.CellClickAction = CellClickAction.RowSelect;
            }
        }

        private void gridBilag_InitializeRow(object sender, InitializeRowEventArgs e)
        {
            if (LicenseUtils.ModDepartments)
            {
                    try
                    {
                        int department_id = 0;
                            // If the cell is missing or its text does not parse, department_id
                            // stays 0 and the display cell is cleared.
                            if ( e.Row.Cells.Exists( "department")) 
                                int.TryParse( e.Row.Cells["department"].Value.ToString(), out department_id);

                            if ( e.Row.Cells.Exists( "department_str"))
                            {
                                    if ( department_id != 0)
                                    {
                                        // For example, a row with department 3 shows the name of
                                        // the first row whose id is 3, or an empty string if no
                                        // row has that id.
                                        DataRow dr = _dtDepartments.AsEnumerable().Where( data_row => data_row.Field<int>("id") == department_id).FirstOrDefault();
                                        e.Row.Cells["department_str"].Value = dr != null ? dr["name"].ToString() : "";
                                    }
                                    else
                                        e.Row.Cells["department_str"].Value = "";
                            }
                        
                    }
                    catch (Exception ex)
                    {
                        // Errors are logged rather than rethrown, so a bad row does not stop the
                        // grid from initializing its other rows; the timestamp has slashes, spaces
                        // and colons replaced or removed.
                        Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "SaleOrderNew.cs gridBilag_InitializeRow (#department_str)", ex, "");
                    }
            }
        }

        private void tbLevDato_line_Validated(object sender, EventArgs e)
        {

        }

        private void ultraGrid1_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            ultragrid.set_grid_override_settings( ultraGrid1, true, true, true, false, null, null);
        }

        #endregion
        #region Constructor / Destructor

        #region Dispose

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if( disposing )
            {
                    if (components != null)
                    {
                        components.Dispose();
                    }
            }
            // The base class is disposed whether or not disposing is true, while components are
            // released only on an explicit dispose.
            base.Dispose (disposing);
        }

        #endregion

        #endregion
    }
}
