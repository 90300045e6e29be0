namespace Landaro.Utilities
{
    /// <summary>
    /// The grid column an auto-complete search was started from; LineSearch picks the list to
    /// search by it.
    /// </summary>
    public enum AutoCompleteColumn
    {
        VareNr = 0,
        Value1 = VareNr,
        LandaroItemNumber = 1,
        LevVareNr = 2,
        fb_financial = 3,
        fb_def = 4,
        KreditorNr = 5,
        Account_no = 6,
        OffsetAccount_no = 7,
        ProductNo = VareNr,
        Product_no = VareNr,
        id = 8,
        ProductNo_GridLines = 9,
    }
}
