// Stand-in for the toolkit's timer: ticks on the host loop's virtual clock (the `wait` command
// moves it); a tick handler that returns false stops the timer.
using System;

namespace Tizen.NUI
{
    /// <summary>
    /// Fire schedules the next tick one Interval ahead only if some handler returned true, no
    /// handler already called Start, and the timer is not disposed.
    /// </summary>
    public class Timer : BaseHandle
    {
        private IDisposable pending;

        public Timer(uint milliSec)
        {
            Interval = milliSec;
        }

        public uint Interval { get; set; }

        public event EventHandlerWithReturnType<object, TickEventArgs, bool> Tick;

        public class TickEventArgs : EventArgs
        {
        }

        public void Start()
        {
            pending?.Dispose();
            pending = HostLoop.Schedule(Interval, Fire);
        }

        public void Stop()
        {
            pending?.Dispose();
            pending = null;
        }

        private void Fire()
        {
            pending = null;
            bool again = false;
            if (Tick != null)
            {
                foreach (EventHandlerWithReturnType<object, TickEventArgs, bool> handler in Tick.GetInvocationList())
                {
                    again |= handler(this, new TickEventArgs());
                }
            }
            if (again && pending == null && !Disposed)
            {
                pending = HostLoop.Schedule(Interval, Fire);
            }
        }

        protected override void Dispose(DisposeTypes type)
        {
            Stop();
            base.Dispose(type);
        }
    }
}
