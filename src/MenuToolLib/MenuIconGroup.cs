/*
 * Lists the menu icon names and sizes that MenuManager joins into resource names, so Save with
 * Medium looks up Save24.ico.
 */
namespace MenuToolLib
{
    public enum MenuIconGroup
    {
        /// <summary>
        /// Values run in order from 0 to 21 and pick the row of MenuManager's 22-row bitmap cache.
        /// </summary>
        Add = 0,
        AllMember,
        Back,
        Calender,
        Cancel,
        Copy,
        CopyR,
        Delete,
        DeleteRed,
        DGU,
        Edit,
        EditR,
        Email,
        EmailMany,
        Excel,
        menMember,
        Printer,
        Refresh,
        Result,
        Save,
        Search,
        womMember
    }
    public enum MenuIconSize
    {
        Small = 16,
        Medium = 24,
        Large = 32
    }
}
