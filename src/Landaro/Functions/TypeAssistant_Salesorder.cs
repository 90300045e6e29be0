using GemBox.Spreadsheet;
using GemBox.Spreadsheet.Drawing;
using GlobalCacheAll;
using System;
using System.Windows.Forms;

namespace Landaro.Functions
{
    /// <summary>
    /// Assistan for search field in salesorder form.
    /// </summary>
    public class TypeAssistant_Salesorder
    {

        #region Değişkenler

        /// <summary>
        /// Timer.
        /// </summary>
        private System.Threading.Timer waitingTimer;

        #endregion

        #region (Açıklamalar var)

        #region Özellikler

        /// <summary>
        /// Gets or sets the waiting milli seconds.
        /// </summary>
        public int WaitingMilliSeconds { get; set; }
        #endregion
        #endregion

        #region Eventlar

        /// <summary>
        /// Occurs when [idled].
        /// </summary>
        public event EventHandler Idled = delegate { };

        #endregion

        #region Constructor Destructor
        /// <summary>
        /// Initializes a new instance of the <see cref="TypeAssistant_Salesorder"/> class.
        /// </summary>
        /// <param name="waitingMilliSeconds">The waiting milli seconds.</param>
        public TypeAssistant_Salesorder(int waitingMilliSeconds = 200)
        {
            WaitingMilliSeconds = waitingMilliSeconds;
            // Created without a due time, the timer stays idle until the first keystroke. Its
            // callback runs on a thread-pool thread, so Idled handlers must marshal back to the
            // form before touching controls. Idled starts with an empty delegate, so it is never
            // null here.
            waitingTimer = new System.Threading.Timer(p => Idled(this, EventArgs.Empty));
        }
        #endregion

        #region Eventlar

        /// <summary>
        /// Handles the TextChanged event of the control.
        /// </summary>
        public void TextChanged()
        {
            // A period of -1 makes the timer fire once, and each call restarts the countdown. With
            // 200 ms and keys at 0, 150 and 300 ms, Idled fires once at 500 ms.
            waitingTimer.Change(WaitingMilliSeconds, -1);
        }

        #endregion
    }
}
