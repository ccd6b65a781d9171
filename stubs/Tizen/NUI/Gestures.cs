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
        public enum StateType
        {
            Clear,
            Started,
            Continuing,
            Finished,
            Cancelled,
            Possible,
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
            public View View { get; set; }
            public LongPressGesture LongPressGesture { get; set; }
        }

        /// <summary>The detector attached to the view or its nearest ancestor that has one.</summary>
        internal static LongPressGestureDetector For(View view, out View attachedTo)
        {
            for (Container c = view; c is View v; c = v.ParentContainer)
            {
                foreach (var weak in all.ToList())
                {
                    if (weak.TryGetTarget(out var detector) && !detector.Disposed && detector.Attached.Contains(v))
                    {
                        attachedTo = v;
                        return detector;
                    }
                }
            }
            attachedTo = null;
            return null;
        }

        internal void Raise(View view, Gesture.StateType state)
        {
            Detected?.Invoke(this, new DetectedEventArgs { View = view, LongPressGesture = new LongPressGesture { State = state } });
        }
    }
}
