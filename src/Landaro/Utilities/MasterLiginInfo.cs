/*
 * Returns true when GlobalVar.MasterInfo.MasterStatus is set and false otherwise, reading that
 * shared status at the moment of each call.
 */
using System;
using System.Windows.Forms;
using System.Data.OleDb;

namespace Landaro.Utilities
{
    public class MasterLiginInfo
    {
        public static bool MasterLoginInfoMessage(String _message)
        {
            bool functionReturnValue = false;
            if (GlobalVar.MasterInfo.MasterStatus)
            {
                functionReturnValue = true;
            }
            else
            {
                functionReturnValue = false;
            }

            return functionReturnValue;

        }

    }
}
