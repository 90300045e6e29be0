/*
 * Copies Infragistics UltraGrid contents into DataTables in several ways, checks and sets a single
 * cell value, and finds open forms. Each export reads band 0's columns, leaving out chaptered ones
 * that stand for child bands, and then copies the grid's rows. The exports differ in which rows
 * and columns they keep, whether values are typed or display text, and whether errors are logged
 * or thrown.
 */
namespace Landaro.Utilities
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Linq;
    using System.Windows.Forms;
    using Infragistics.Win;
    using Infragistics.Win.UltraWinGrid;

    public class grid_tools
    {
        /// <summary>
        /// Sets the column's filter up (see GridFilter) and returns the band's filter of it.
        /// </summary>
        public static ColumnFilter GridFilter(UltraGridColumn _column)
        {
            // The class is named in full because inside grid_tools the bare name GridFilter refers
            // to this method.
            Landaro.Utilities.GridFilter.filter_trim(_column);
            return _column.Band.ColumnFilters[_column];
        }

        public grid_tools()
        {

        }

        /// <summary>
        /// Sets UltraGridCell value (checks if value is different first)
        /// </summary>
        /// <param name="_cell">The UltraGridCell</param>
        /// <param name="_value">Value to change to</param>
        /// <param name="_value_type">Type the value must convert to</param>
        public static void set_cell_value(UltraGridCell _cell, string _value, Type _value_type)
        {
            try
            {
                string _cell_value = "";
                if(_cell.Value != null)
                    _cell_value = _cell.Value.ToString();

                // Values are compared as text, so a cell holding the number 5 and the value "5"
                // count as equal and nothing is written; a null cell reads as empty text.
                if(_cell_value != _value)
                {
                    if(_value != null)
                    {
                        // The converted result is not used: the call only checks that the text
                        // converts to _value_type. A failure throws into the catch, which logs the
                        // column, value and type and leaves the cell unchanged. On success the
                        // cell receives the string itself.
                        Convert.ChangeType(_value, _value_type);
                        _cell.Value = _value;
                    }
                    else
                    {
                        _cell.SetValue(null, false, false);
                    }
                }
            }
            catch(Exception ex)
            {
                Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "grids.cs set_cell_value (#_cell)", ex, "kolonne: " + _cell.Column.Key + " _value: " + _value + " _value_type: " + _value_type);
            }
        }

        /// <summary>
        /// This is the same open-form lookup by exact runtime type as form_tools.IsFormAlreadyOpen.
        /// </summary>
        public static Form IsFormAlreadyOpen(Form FormType)
        {
            FormCollection OpenForms = Application.OpenForms;
            foreach(Form OpenForm in OpenForms)
            {
                if(OpenForm.GetType() == FormType.GetType())
                    return OpenForm;
            }
            return null;
        }

        public static DataTable GridToDataTable(UltraGrid _thisGrid)
        {
            DataTable table = new DataTable();

            try
            {
                var band = _thisGrid.DisplayLayout.Bands[0];

                foreach(var col in band.Columns)
                {
                    if(!col.IsChaptered)
                        table.Columns.Add(col.Key, col.DataType);
                }

                // Values are added by position, so they must line up with the columns above. A row
                // that does not fit makes Rows.Add throw; the catch logs it and the rows copied so
                // far are returned. Filtered-out rows are included.
                foreach(var row in _thisGrid.Rows)
                {
                    List<Object> rowObject = new List<object>(row.Cells.Count);
                    foreach(var col in row.Cells)
                    {
                        if(col.IsDataCell)
                        {
                            // Cells showing System.Data.RelatedView stand for a related child
                            // view, not a value, and are left out.
                            if(col.Text.ToString().Trim() != "System.Data.RelatedView")
                                rowObject.Add(col.Value);
                        }
                    }

                    table.Rows.Add(rowObject.ToArray());
                }
            }
            catch(Exception ex)
            {
                Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "grid_tools.cs GridToDataTable (#GridToDataTable)", ex, "");
            }

            return table;
        }

        /// <summary>
        /// The grid's rows as shown (sorted, filtered-out rows left out), every column as the
        /// cell's display text.
        /// </summary>
        public static DataTable GridToDataTable_AllColumnString(UltraGrid _thisGrid)
        {
            DataTable table = new DataTable();
            var band = _thisGrid.DisplayLayout.Bands[0];

            foreach(var col in band.Columns)
            {
                if(!col.IsChaptered)
                    table.Columns.Add(col.Key, typeof(string));
            }

            // GetFilteredInNonGroupByRows gives the data rows that pass the filter, including
            // those inside group-by rows; cells are read by column key, so hidden columns are
            // exported too.
            foreach(var row in _thisGrid.Rows.GetFilteredInNonGroupByRows())
            {
                DataRow newRow = table.NewRow();
                foreach(DataColumn col in table.Columns)
                    newRow[col.ColumnName] = row.Cells[col.ColumnName].Text;
                table.Rows.Add(newRow);
            }

            return table;
        }

        /// <summary>
        /// Unlike the one-argument overload, this has no try/catch, so a mismatch between cells and
        /// columns throws to the caller; chaptered cells are dropped by their column rather than by
        /// their text.
        /// </summary>
        public static DataTable GridToDataTable(UltraGrid _thisGrid, bool _onlyVisibleRows)
        {
            var band = _thisGrid.DisplayLayout.Bands[0];

            DataTable table = new DataTable();

            foreach(var col in band.Columns)
            {
                if(!col.IsChaptered)
                    table.Columns.Add(col.Key, col.DataType);
            }

            foreach(var row in _thisGrid.Rows)
            {
                if(_onlyVisibleRows)
                {
                    // Rows hidden by the grid's column filters are skipped.
                    if(!row.IsFilteredOut)
                    {
                        List<Object> rowObject = new List<object>(row.Cells.Count);
                        foreach(var col in row.Cells)
                        {
                            if(col.IsDataCell && !col.Column.IsChaptered)
                                rowObject.Add(col.Value);
                        }

                        table.Rows.Add(rowObject.ToArray());
                    }
                }
                else if(!_onlyVisibleRows)
                {
                    List<Object> rowObject = new List<object>(row.Cells.Count);
                    foreach(var col in row.Cells)
                    {
                        if(col.IsDataCell && !col.Column.IsChaptered)
                            rowObject.Add(col.Value);
                    }

                    table.Rows.Add(rowObject.ToArray());
                }
            }

            return table;
        }

        public static DataTable GridVisibleToDataTable(UltraGrid _thisGrid)
        {
            List<string> columnNames = new List<string>();

            // Starting from any column of the band, VisibleRelation.First and Next walk the
            // visible columns in display order, so hidden columns are left out and the table
            // follows the on-screen order; a band with no columns makes Columns[0] throw.
            var visColumn = _thisGrid.DisplayLayout.Bands[0].Columns[0];
            visColumn = visColumn.GetRelatedVisibleColumn(VisibleRelation.First);

            DataTable table = new DataTable();

            while(visColumn != null)
            {
                if(!visColumn.IsChaptered)
                {
                    table.Columns.Add(visColumn.Key, visColumn.DataType);
                    columnNames.Add(visColumn.Key);
                }

                visColumn = visColumn.GetRelatedVisibleColumn(VisibleRelation.Next);
            }

            foreach(var row in _thisGrid.Rows)
            {
                if(!row.IsFilteredOut)
                {
                    List<Object> rowObject = new List<object>(row.Cells.Count);

                    // For each kept column, every cell of the row is scanned for the matching key;
                    // keys are unique within a band, so each column adds one value and the row
                    // lines up with the table's columns.
                    foreach(var colName in columnNames)
                    {
                        foreach(var cell in row.Cells)
                        {
                            if(cell.Column.Key == colName)
                            {
                                rowObject.Add(cell.Value);
                            }
                        }
                    }

                    table.Rows.Add(rowObject.ToArray());
                }
            }

            return table;
        }
    }



}
