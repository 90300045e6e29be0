using System;
using System.Linq;
using System.Windows.Forms;

namespace Landaro.Utilities
{
    /// <summary>
    /// The values passed in from a form's KeyDown handler: the form name, the key event and the
    /// focused control.
    /// </summary>
    public class shortcuts
    {
        public String name { get; set; }
        public System.Windows.Forms.KeyEventArgs keys_pressed { get; set; }
        public System.Windows.Forms.Control control_in_focus { get; set; }

        //Global shortcuts that should be implementet in as many forms as possible.
        //The funktion is called from the KeyDown event of the forms.keypress property is set to true.
        //So make sure it will not be used in grids.
        public static void run_general_shortcuts(shortcuts sc_values)
        {     
            // Ctrl+M opens the menu only when MasterStatus is true. The form name is stored first
            // so the menu knows which form called it.
            if (GlobalVar.MasterInfo.MasterStatus == true)
            {
                //Opens the main menu.
                if (sc_values.keys_pressed.Control == true && sc_values.keys_pressed.KeyCode == System.Windows.Forms.Keys.M)
                {
                    GlobalCacheAll.GlobalCache.Instance._menuFormName = sc_values.name;
                    MenuFormToolLib.MenuFormTool menu = new MenuFormToolLib.MenuFormTool();
                    menu.ShowDialog();
                }
            }

            // This key combination is answered by sending "u" to the focused control, whatever
            // MasterStatus is.
            if (sc_values.keys_pressed.KeyData == (Keys.RButton | Keys.ShiftKey | Keys.Alt))
                SendKeys.SendWait("{u}");

        }

        #region TabControls, add this to the shortcut class.
        /// <summary>
        /// Walks down nested ActiveControl chains until it reaches a control that is not a
        /// container, so it returns the innermost focused control. It may return null if a
        /// container has no active control.
        /// </summary>
        public static System.Windows.Forms.Control FindFocusedControl(System.Windows.Forms.Control control)
        {
            //http://stackoverflow.com/questions/4700327/getting-control-that-has-focus
            var container = control as System.Windows.Forms.IContainerControl;
            while (container != null)
            {
                control = container.ActiveControl;
                container = control as System.Windows.Forms.IContainerControl;
            }
            return control;
        }
        #endregion

    }
}
