/*
 * Defines the event data for a keyboard key press, carrying the pressed key as a string that is
 * fixed once the object is built.
 */
#region

using System;

#endregion

namespace TouchKeyBoard
{
    /// <summary>
    /// Summary description for KeyboardEventArgs.
    /// </summary>
    /// 
    public class KeyboardEventArgsBig : System.EventArgs
    {
        #region EventParameters

        private readonly string pvtKeyboardKeyPressed;

        #endregion

        #region Public Interface

        #region Public constructors etc.

        /// <summary>
        /// The string is stored exactly as passed, with no check, so null or empty values come
        /// through unchanged.
        /// </summary>
        public KeyboardEventArgsBig(string KeyboardKeyPressed)
        {
            pvtKeyboardKeyPressed = KeyboardKeyPressed;
        }

        #endregion

        public string KeyboardKeyPressed
        {
            get { return pvtKeyboardKeyPressed; }
        }

        #endregion
    }
}
