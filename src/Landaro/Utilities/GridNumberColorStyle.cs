/*
 * Names the ways a grid colours its numbers, as 0 to 13; aliases share a value and can't be told
 * apart at run time.
 */
namespace Landaro.Utilities
{
    /// <summary>
    /// How a grid colours its numbers.
    /// </summary>
    public enum GridNumberColorStyle
    {
        NegativeRed = 0,
        /// <summary>
        /// NegativeRed, OnlyMinusInRed and AllNegativeRed are all 0, so a switch may name only one.
        /// </summary>
        OnlyMinusInRed = NegativeRed,
        CellFormatFullColor = 1,
        NegativeReadOnlyPositiveEditable = 2,
        None = 3,
        OnlyColorOnPositiveAndNegativeNumbers = 4,
        AllNegativeRed = NegativeRed,
        Indefinite = 5,
        Positive_Negative = OnlyColorOnPositiveAndNegativeNumbers,
        RowString = 6,
        ColorZeroValues = 7,
        RedNumberInBrackets = 8,
        Row = RowString,
        Both = OnlyColorOnPositiveAndNegativeNumbers,
        ColorBasedOnText = 9,
        NoColor = None,
        AlternatingRow = 10,
        NumberPositiveRed = 11,
        SortedValues = 12,
        Black = 13,
    }
}
