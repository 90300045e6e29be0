/*
 * Nested enums of the work_order form name search-match modes, search directions and the two
 * cal_line_approach values.
 */
namespace Landaro.Opgaver
{
    using System.Windows.Forms;

    public partial class work_order : Form
    {
        public enum SearchContentEnum
        {
            /// <summary>
            /// Values follow declaration order from zero, so an unset field of this type defaults
            /// to AnyPartOfField.
            /// </summary>
            AnyPartOfField,
            WholeField,
            StartOfField
        }

        public enum SearchDirectionEnum
        {
            Down,
            Up,
            All
        }

        public enum cal_line_approach
        {
            total,
            avance
        }
    }
}
