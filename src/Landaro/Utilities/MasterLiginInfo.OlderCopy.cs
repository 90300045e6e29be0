/*
 * Reports whether master status is on by returning GlobalVar.MasterInfo.MasterStatus; the message
 * argument does not affect the result.
 */
using System.Windows.Forms;
using Landaro.Utilities;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win;

namespace Landaro.Utilities
{
    public class MasterLiginInfo
    {
        public static bool MasterLoginInfoMessage(string _message)
        {
            bool _ok = false;

            if (GlobalVar.MasterInfo.MasterStatus)
            {
                _ok = true;
            }
            else
            {
                _ok = false;
            }

            return _ok;
        }

    }
}
