/*
 * Event data that carries one key string, fixed at construction and exposed read-only through the
 * KeyboardKeyPressed property.
 */
using System;
using System.Windows.Forms;

namespace TouchKeyBoard
{
    public class KeyboardEventArgsBigMore : EventArgs
    {
        private readonly string pvtKeyboardKeyPressed;
        public KeyboardEventArgsBigMore(string KeyboardKeyPressed)
        {
            // The value is stored as given, and null or empty strings are accepted.
            pvtKeyboardKeyPressed = KeyboardKeyPressed;
        }

        public string KeyboardKeyPressed
        {
            get { return pvtKeyboardKeyPressed; }
        }
    }
}
