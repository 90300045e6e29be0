/*
 * Carries a pressed key's text as event data, fixed at construction and exposed read-only.
 */
namespace TouchKeyBoard
{
    using System;

    public class KeyboardEventArgsAlpha : EventArgs
    {
        private readonly string pvtKeyboardKeyPressedAlpha;

        public KeyboardEventArgsAlpha(string KeyboardKeyPressed)
        {
            // Stored unchecked, so null or empty text passes through unchanged.
            this.pvtKeyboardKeyPressedAlpha = KeyboardKeyPressed;
        }

        public string KeyboardKeyPressed
        {
            get
            {
                return this.pvtKeyboardKeyPressedAlpha;
            }
        }
    }
}
