/*
 * Debounces input: each TextChanged call restarts a one-shot countdown, so Idled fires on a
 * thread-pool thread only once WaitingMilliSeconds pass without another call.
 */
using System;
using System.Collections.Concurrent;
using System.Threading;

namespace Landaro.Functions
{
    public class TypeAssistant
    {
        private Timer waitingTimer;
        public int WaitingMilliSeconds { get; set; }
        public event EventHandler Idled = delegate { };

        public TypeAssistant(int waitingMilliSeconds = 600)
        {
            WaitingMilliSeconds = waitingMilliSeconds;
            // Built without a due time, the timer stays stopped until TextChanged first arms it.
            waitingTimer = new Timer(p =>
            {
                Idled(this, EventArgs.Empty);
            });
        }

        public void TextChanged()
        {
            //إعادة ضبط مؤقت
            waitingTimer.Change(WaitingMilliSeconds, Timeout.Infinite);
        }

        public void Dispose()
        {
            waitingTimer.Dispose();
        }
    }
}
