// Stand-in for the toolkit's gesture detectors: the host's `longpress` command raises Detected on
// the detector attached to the pressed view (or the nearest ancestor that has one).
using System;
using System.Collections.Generic;
using System.Linq;
using Tizen.NUI.BaseComponents;

namespace Tizen.NUI
{
    public class Gesture
    {
        /// <summary>
        /// This stub has only three states, unlike NUI, whose Gesture.StateType also has Clear,
        /// Continuing and Possible, so Started is 0 here rather than following Clear.
        /// </summary>
        public enum StateType
        {
            Started,
            Finished,
            Cancelled,
        }

        public StateType State { get; internal set; }
    }

    public class LongPressGesture : Gesture
    {
    }

    public class GestureDetector : BaseHandle
    {
        internal readonly List<View> Attached = new List<View>();

        public void Attach(View view)
        {
            if (!Attached.Contains(view))
            {
                Attached.Add(view);
            }
        }

        public void Detach(View view) => Attached.Remove(view);
    }

    public class LongPressGestureDetector : GestureDetector
    {
        private static readonly List<WeakReference<LongPressGestureDetector>> all = new List<WeakReference<LongPressGestureDetector>>();

        public LongPressGestureDetector()
        {
            all.Add(new WeakReference<LongPressGestureDetector>(this));
        }

        public event EventHandler<DetectedEventArgs> Detected;

        public class DetectedEventArgs : EventArgs
        {
            public LongPressGesture LongPressGesture { get; set; }
        }

        /// <summary>The detector attached to the view or its nearest ancestor that has one.</summary>
        internal static LongPressGestureDetector For(View view)
        {
            for (Container c = view; c is View v; c = v.ParentContainer)
            {
                foreach (var weak in all.ToList())
                {
                    if (weak.TryGetTarget(out var detector) && !detector.Disposed && detector.Attached.Contains(v))
                    {
                        return detector;
                    }
                }
            }
            return null;
        }

        internal void Raise(Gesture.StateType state)
        {
            Detected?.Invoke(this, new DetectedEventArgs { LongPressGesture = new LongPressGesture { State = state } });
        }
    }
}
