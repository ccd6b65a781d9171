// Stand-in for the touch screen and the keys: the host's input commands become the touch, key,
// gesture and slider events the toolkit would raise.
using System;
using System.Collections.Generic;
using System.Linq;
using Tizen.NUI;
using Tizen.NUI.BaseComponents;
using Tizen.NUI.Components;

namespace Tizen
{
    internal static class Input
    {
        private static readonly Dictionary<string, int> keyCodes = new Dictionary<string, int>
        {
            ["XF86AudioRaiseVolume"] = 200,
            ["XF86AudioLowerVolume"] = 201,
        };

        /// <summary>Long enough for any long-press timer to fire.</summary>
        internal const int LongPressTime = 1000;

        public static void Tap(object target)
        {
            if (target is Window window)
            {
                window.RaiseTouch(PointStateType.Down);
                window.RaiseTouch(PointStateType.Up);
                return;
            }
            var view = (View)target;
            Touch(view, PointStateType.Down);
            Touch(view, PointStateType.Up);
        }

        public static void LongPress(object target)
        {
            if (target is Window window)
            {
                window.RaiseTouch(PointStateType.Down);
                HostLoop.Advance(LongPressTime);
                window.RaiseTouch(PointStateType.Up);
                return;
            }
            var view = (View)target;
            Touch(view, PointStateType.Down);
            var detector = LongPressGestureDetector.For(view);
            if (detector != null)
            {
                detector.Raise(Gesture.StateType.Started);
                HostLoop.Advance(LongPressTime);
                detector.Raise(Gesture.StateType.Finished);
                Touch(view, PointStateType.Interrupted);
            }
            else
            {
                HostLoop.Advance(LongPressTime);
                Touch(view, PointStateType.Up);
            }
        }

        public static void Toggle(object target)
        {
            if (!(target is Button button) || !button.IsSelectable)
            {
                throw new HostCommandException("not a switch, check box or selectable button");
            }
            Tap(button);
        }

        public static void Slide(object target, float value)
        {
            if (!(target is Slider slider))
            {
                throw new HostCommandException("not a slider");
            }
            if (!slider.IsEnabled)
            {
                throw new HostCommandException("the slider is disabled");
            }
            slider.HostSlide(value);
        }

        public static void Type(object target, string text)
        {
            if (!(target is TextField field))
            {
                throw new HostCommandException("not a text field");
            }
            field.HostType(text);
        }

        /// <summary>A key goes to the window that grabbed it, else to the topmost shown window;
        /// the back key also reaches the topmost shown view that listens for it.</summary>
        public static void Key(string name)
        {
            if (string.IsNullOrWhiteSpace(name))
            {
                throw new HostCommandException("key <KeyName>");
            }
            keyCodes.TryGetValue(name, out int code);
            Window window = (code != 0 ? Window.GrabbedBy(code) : null) ?? Window.Stack().FirstOrDefault(w => w.IsShown);
            if (window == null)
            {
                return;
            }
            window.RaiseKey(new Key { KeyPressedName = name, State = NUI.Key.StateType.Down });
            if (name == "XF86Back" || name == "Escape")
            {
                var listener = HostLoop.ShownThings().Select(t => t.Thing).OfType<View>().Where(v => v.HasBackHandlers && TopWindowOf(v) == window).LastOrDefault();
                listener?.RaiseBackKey();
            }
            if (!window.Disposed)
            {
                window.RaiseKey(new Key { KeyPressedName = name, State = NUI.Key.StateType.Up });
            }
        }

        private static Window TopWindowOf(View view)
        {
            Container c = view;
            while (c is View v)
            {
                c = v.ParentContainer;
            }
            return (c as Layer)?.Window;
        }

        /// <summary>Sends one touch state up from the view: each view's handlers, then its own
        /// behaviour, until one takes it or a view stops it; untaken, the window gets it.</summary>
        private static void Touch(View target, PointStateType state)
        {
            Container c = target;
            while (c is View view)
            {
                if (view.Disposed)
                {
                    return;
                }
                bool taken = view.RaiseTouch(state);
                taken |= view.OnHostTouch(state);
                if (taken || !view.DispatchParentTouchEvents)
                {
                    return;
                }
                c = view.ParentContainer;
            }
            (c as Layer)?.Window?.RaiseTouch(state);
        }
    }

    /// <summary>Maps the toolkit's resource paths to the program's files.</summary>
    internal static class HostResources
    {
        /// <summary>"*Resource*" becomes the app's resource folder.</summary>
        public static string Resolve(string url)
        {
            if (string.IsNullOrEmpty(url))
            {
                return url;
            }
            if (url.StartsWith("*Resource*"))
            {
                string dir = Tizen.Applications.Application.Current?.DirectoryInfo.Resource ?? "";
                return dir + url.Substring("*Resource*".Length).TrimStart('/');
            }
            return url;
        }

        public static bool Exists(string path)
        {
            if (string.IsNullOrEmpty(path) || path.Contains("://") && !path.StartsWith("file://"))
            {
                return true;
            }
            if (path.StartsWith("file://"))
            {
                path = path.Substring(7);
            }
            return global::System.IO.File.Exists(path) || global::System.IO.Directory.Exists(path);
        }
    }
}
