/*
 * Debounces input: each TextChanged call restarts a one-shot timer, so Idled fires once, on a
 * thread-pool thread, after WaitingMilliSeconds pass without another call.
 */
using System;
using System.Windows.Forms;
namespace GlobalFormLib
{
    public class TypeAssistant_3
    {
        System.Threading.Timer waitingTimer;
        public int WaitingMilliSeconds { get; set; }

        /// <summary>
        /// The empty delegate lets Idled be raised without a null check.
        /// </summary>
        public event EventHandler Idled=delegate { };

        public TypeAssistant_3(int waitingMilliSeconds = 200)
        {
            this.WaitingMilliSeconds = waitingMilliSeconds;

            waitingTimer = new System.Threading.Timer((p) =>
            {
                Idled(this, EventArgs.Empty);
            });
        }

        public void TextChanged()
        {
            // An infinite period makes the timer fire once per restart.
            waitingTimer.Change(this.WaitingMilliSeconds, System.Threading.Timeout.Infinite);
        }

    }
}
