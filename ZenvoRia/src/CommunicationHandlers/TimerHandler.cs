using System;
using System.Threading;

namespace ZenvoRia.CommunicationHandlers
{
    /// <summary>
    /// A timer that raises TimerElapsed after dueTime ms and then every period ms; a period of -1
    /// fires once. Reset stops it until the next Start.
    /// </summary>
    internal class TimerHandler
    {
        private readonly Timer _timer;
        private readonly int _dueTime;
        private readonly int _period;

        internal TimerHandler(int dueTime, int period)
        {
            _dueTime = dueTime;
            _period = period;
            _timer = new Timer(state => TimerElapsed?.Invoke(this, EventArgs.Empty));
        }

        internal event EventHandler TimerElapsed;

        internal void Start()
        {
            _timer.Change(_dueTime, _period);
        }

        internal void Reset()
        {
            _timer.Change(Timeout.Infinite, Timeout.Infinite);
        }
    }
}
