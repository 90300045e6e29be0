/*
 * Event data that carries one pressed-key string, set once at construction and then read-only.
 */
namespace TouchKeyBoard
{
    using System;

    public class KeyboardEventArgsNumbers : EventArgs
    {
        private readonly string pvtKeyboardKeyPressed;

        public KeyboardEventArgsNumbers(string KeyboardKeyPressed)
        {
            // The string is stored exactly as passed, null included, without any checking.
            pvtKeyboardKeyPressed = KeyboardKeyPressed;
        }

        public string KeyboardKeyPressed => pvtKeyboardKeyPressed;
    }
}
