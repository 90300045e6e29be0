/*
 * Holds the settings for one grid column: key, caption, visibility, column chooser exclusion, data
 * type, width, position, alignment, style resource, format and input mask. It only stores values,
 * and the defaults apply until a caller sets them.
 */
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;

namespace Landaro.Utilities;

public class GridColumnSettings
{
    public string Key { get; set; } = "";             // Column.Key = "SomeColumnKey"
    public string HeaderCaption { get; set; } = "";   // Column.Header.Caption = "MyHeaderCaption"
    public bool Hidden { get; set; } = false;         // Column.Hidden = False
    public ExcludeFromColumnChooser ExcludeFromColumnChooser { get; set; } = ExcludeFromColumnChooser.False;
    public System.Type? DataType { get; set; } = null;
    public int Width { get; set; } = 20;              // Column.Width = 120
    public int Position { get; set; } = 0;
    public HAlign HAlign { get; set; } = HAlign.Left;
    public string StyleResourceName { get; set; } = "";
    public string Format { get; set; } = "";
    public string MaskInput { get; set; } = "";
}
