/*
 * Defines three dialog button outcomes, numbered 0 to 2 in button order.
 */
using System.Windows.Forms;

namespace GlobalFormLib
{
    #region DialogBox

    public enum DialogBoxResult
    { 
        Button1 = 0,
        Button2 = 1,
        Button3 = 2
    }

    #endregion DialogBox

}
