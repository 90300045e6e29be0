namespace Landaro.Dallelix
{
    /// <summary>
    /// The till field that key input goes to (_fieldFocus). Todo is the item-number field, where
    /// the next line of a sale starts (1, as ClearItem sets it).
    /// </summary>
    public enum FocusToField
    {
        Todo = 1
    }
}
