/*
 * Event data that carries one string, set once at construction and read back through a read-only
 * property.
 */
using System;

namespace TouchKeyBoard
{
    public class KeyboardEventArgsNumbersAdv : EventArgs
    {
        private readonly string pvtKeyboardKeyPressed;

        public KeyboardEventArgsNumbersAdv(string KeyboardKeyPressed) : base()
        {
            // Stored as given with no check, so a null or empty string reaches handlers unchanged.
            pvtKeyboardKeyPressed = KeyboardKeyPressed;
        }

        public string KeyboardKeyPressed
        {
            get { return pvtKeyboardKeyPressed; }
        }
    }
}
