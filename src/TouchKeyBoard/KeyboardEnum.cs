/*
 * Defines the keyboard language choices for each variant, with every enum grouped under one
 * designer category.
 */
using System.Windows.Forms;
using System.ComponentModel;

namespace TouchKeyBoard
{
	[Category("Keyboard Language"), Description("Language of keyboard to use")]
    public enum LanguageKeyBoard
	{
        DK,
        US
	}

	[Category("Keyboard Language"), Description("Language of keyboard to use")]
    public enum LanguageKeyBoardBig
	{
        DK,
        US,
        /// <summary>
        /// English is an alias of US, so both equal 1 and turning that value into a name may give
        /// either.
        /// </summary>
        English = US
	}

	[Category("Keyboard Language"), Description("Language of keyboard to use")]
    public enum LanguageKeyBoardBigMore
	{
        DK,
        US,
        English = US
	}

	[Category("Keyboard Language"), Description("Language of keyboard to use")]
    public enum LanguageKeyBoardTal
	{
        DK,
        US,
        /// <summary>
        /// Danish shares DK's value 0, which is also the default of any field of this type.
        /// </summary>
        Danish = DK
	}

}
