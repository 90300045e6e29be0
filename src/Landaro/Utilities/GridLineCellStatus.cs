namespace Landaro.Utilities
{
    /// <summary>
    /// How a grid line's cell is shown and whether it can be edited (SetCellColors in the order forms).
    /// </summary>
    public enum GridLineCellStatus
    {
        None = 0,
        Enabled = 1,
        Disabled = 2,
        Hidden = 3,
        ReadOnly = 4,
        ReadOnlyText = 5,
        Disable_style_line = 6,
        EnabledReadonly = 7,
        NotEnabled = 8,
        Enable = Enabled,
        Editable = Enabled,
        Disable = Disabled,
        Disnabled = Disabled,
    }
}
