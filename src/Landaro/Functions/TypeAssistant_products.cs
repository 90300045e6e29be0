/*
 * Debounces typing: each TextChanged call restarts a one-shot timer, and Idled is raised on a
 * thread-pool thread once WaitingMilliSeconds pass without another call.
 */
using System;
using System.Threading;

namespace Landaro.Functions
{
    public class TypeAssistant_products
    {
        System.Threading.Timer waitingTimer;
        public event EventHandler Idled = delegate { };

        public int WaitingMilliSeconds { get; set; }

        public TypeAssistant_products(int waitingMilliSeconds = 600)
        {
            WaitingMilliSeconds = waitingMilliSeconds;

            // Created without a due time, so the timer stays idle until the first TextChanged.
            waitingTimer = new Timer(p => Idled(this, EventArgs.Empty));
        }

        public void TextChanged()
        {
            // Each call replaces any pending due time, and the infinite period fires it once.
            waitingTimer.Change(WaitingMilliSeconds, Timeout.Infinite);
        }
    }
}
