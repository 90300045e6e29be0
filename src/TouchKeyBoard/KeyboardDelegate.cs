/*
 * Declares the event-handler delegate types, each pairing a sender with one event-argument type.
 */
using System.Windows.Forms;


namespace TouchKeyBoard
{
	public delegate void KeyboardDelegate(object sender, KeyboardEventArgs e);

	/// <summary>
	/// Same signature as KeyboardDelegate, yet a distinct delegate type that is not interchangeable
	/// with it.
	/// </summary>
	public delegate void KeyboardDelegateAlpha(object sender, KeyboardEventArgs e);

	public delegate void KeyboardDelegateBig(object sender, KeyboardEventArgsBig e);

	public delegate void KeyboardDelegateBigMore(object sender, KeyboardEventArgsBigMore e);

    	public delegate void KeyboardDelegateTal(object sender, KeyboardEventArgsTal e);
}
