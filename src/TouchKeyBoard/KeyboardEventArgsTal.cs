/*
 * Event data carrying one pressed key as a string, set once at construction and exposed read-only.
 */
using System;
using System.Windows.Forms;

namespace TouchKeyBoard
{
		public class KeyboardEventArgsTal : EventArgs
	{		
		private readonly string pvtKeyboardKeyPressed;
		public KeyboardEventArgsTal(string KeyboardKeyPressed)
		{
			pvtKeyboardKeyPressed = KeyboardKeyPressed;                 
		}
		public string KeyboardKeyPressed
		{
			get
			{
				return pvtKeyboardKeyPressed;
			}
		}
	}

}
