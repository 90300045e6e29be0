using System;

namespace TouchKeyBoard
{
    /// <summary>
    /// Carries the string for one pressed key to event handlers; the value is fixed once
    /// constructed.
    /// </summary>
    public class KeyboardEventArgsCashRegister : EventArgs
	{
	    private readonly string pvtKeyboardKeyPressed;
	    /// <summary>
	    /// Stores the key string as given, with no null or empty check.
	    /// </summary>
	    public KeyboardEventArgsCashRegister(string KeyboardKeyPressed)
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
