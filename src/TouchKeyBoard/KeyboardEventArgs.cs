/*
 * Carries the string for a pressed keyboard key as event data, set once by the constructor and
 * then only readable.
 */
using System;

namespace TouchKeyBoard
{
    public class KeyboardEventArgs : EventArgs
    {
        private readonly string pvtKeyboardKeyPressed;

        public KeyboardEventArgs(string KeyboardKeyPressed) // constructor
        {
            pvtKeyboardKeyPressed = KeyboardKeyPressed;
        }

        /// <summary>
        /// Returns the stored string unchanged, including null if null was passed.
        /// </summary>
        public string KeyboardKeyPressed
        {
            get { return pvtKeyboardKeyPressed; }
        }
    }
}
