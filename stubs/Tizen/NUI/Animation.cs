// Stand-in for the toolkit's animations: instead of the renderer moving a property each frame, a
// playing animation steps its properties on the host loop's virtual clock (the `wait` command moves
// it), linearly from the value each had when it was added to the destination, and raises Finished
// at the end of its duration.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace Tizen.NUI
{
    public class Animation : Animatable
    {
        /// <summary>Milliseconds between two steps.</summary>
        private const int Frame = 16;

        private readonly List<(object Target, PropertyInfo Property, float From, float To)> animators = new List<(object, PropertyInfo, float, float)>();
        private IDisposable pending;
        private long startTime;

        public Animation(int durationMilliSeconds)
        {
            Duration = durationMilliSeconds;
        }

        public int Duration { get; set; }

        public event EventHandler Finished;

        /// <summary>Moves the named numeric property of the target to the destination value.</summary>
        public void AnimateTo(Animatable target, string property, object destinationValue)
        {
            var info = target.GetType().GetProperty(property, BindingFlags.Public | BindingFlags.Instance);
            if (info == null || !info.CanWrite)
            {
                throw new ArgumentException("No animatable property " + property + " on " + target.GetType().Name);
            }
            float from = Convert.ToSingle(info.GetValue(target));
            animators.Add((target, info, from, Convert.ToSingle(destinationValue)));
        }

        public void Play()
        {
            pending?.Dispose();
            startTime = HostLoop.Now;
            pending = HostLoop.Schedule(Math.Min(Frame, Duration), Step);
        }

        public void Stop()
        {
            pending?.Dispose();
            pending = null;
        }

        private void Step()
        {
            pending = null;
            float progress = Duration <= 0 ? 1 : Math.Min(1f, (HostLoop.Now - startTime) / (float)Duration);
            foreach (var (target, property, from, to) in animators)
            {
                if (!(target is BaseHandle handle) || !handle.Disposed)
                {
                    property.SetValue(target, Convert.ChangeType(from + (to - from) * progress, property.PropertyType));
                }
            }
            if (progress < 1)
            {
                pending = HostLoop.Schedule(Math.Min(Frame, startTime + Duration - HostLoop.Now), Step);
                return;
            }
            Finished?.Invoke(this, EventArgs.Empty);
        }

        protected override void Dispose(DisposeTypes type)
        {
            Stop();
            base.Dispose(type);
        }
    }
}
