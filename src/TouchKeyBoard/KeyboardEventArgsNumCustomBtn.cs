/*
 * Carries the text of a pressed key from a touch keyboard to its listeners through an EventArgs
 * subclass whose value is set once in the constructor and only read afterwards. Handler delegates
 * for four keyboard kinds and a language enum for each kind are declared alongside it.
 */
using System;

namespace TouchKeyBoard
{
	public class KeyboardEventArgsNumCustomBtn : EventArgs
	{
		// ----- KeyboardKeyPressed - This are the character the user pressed -------
		private readonly string pvtKeyboardKeyPressed;
		/// <summary>
		/// The string is stored as given, with no check for null or empty, and cannot change after
		/// construction.
		/// </summary>
		public KeyboardEventArgsNumCustomBtn(string KeyboardKeyPressed)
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

	// ------- Delegates ------------
	public delegate void KeyboardDelegateCashRegister(object sender, KeyboardEventArgsCashRegister e);
	/// <summary>
	/// Handlers of this type read the key text from e.KeyboardKeyPressed.
	/// </summary>
	public delegate void KeyboardDelegateNumCustomBtn(object sender, KeyboardEventArgsNumCustomBtn e);
	public delegate void KeyboardDelegateNumbers(object sender, KeyboardEventArgsNumbers e);
	public delegate void KeyboardDelegateNumbersAdv(object sender, KeyboardEventArgsNumbersAdv e);

	// ---- This are the languages used on the keyboard -----------------------
	[System.ComponentModel.Category("Keyboard Language"), System.ComponentModel.Description("Language of keyboard to use")]
	public enum LanguageCashRegister
	{
		DK,
		US,
		/// <summary>
		/// Danish is an alias with the same underlying value as DK (0), so the two compare equal.
		/// </summary>
		Danish = DK
	}

	[System.ComponentModel.Category("Keyboard Language"), System.ComponentModel.Description("Language of keyboard to use")]
	public enum LanguageNumCustomBtn
	{
		DK,
		US
	}

	[System.ComponentModel.Category("Keyboard Language"), System.ComponentModel.Description("Language of keyboard to use")]
	public enum LanguageNumbers
	{
		DK,
		US,
		/// <summary>
		/// Danish equals DK (0) and English equals US (1), so either name selects the same
		/// language.
		/// </summary>
		Danish = DK,
		English = US
	}

	[System.ComponentModel.Category("Keyboard Language"), System.ComponentModel.Description("Language of keyboard to use")]
	public enum LanguageNumbersAdv
	{
		DK,
		US
	}
}
