/*
 * Pairs a column key with a cell value and a style resource name for one grid row.
 */
using Infragistics.Win.UltraWinGrid;

namespace Landaro.Utilities;

public class GridRowSettings
{
    public string Key { get; set; } = "";             // Column.Key = "SomeColumnKey"
    public string CellValue { get; set; } = "";       // Row.Cells[col.Key].Value = "somevalue"
    public string StyleResourceName { get; set; } = "";
}
