// Stand-in for the toolkit's widget framework: instead of waiting for a widget viewer to ask for
// its widgets, the widget application creates each registered widget at the start, the first in
// the application's window and each further one in a window of its own, and runs its lifecycle on
// the host loop (OnCreate, OnResume; OnResize when its window is resized; OnPause, OnTerminate at
// the end). The content info a widget sets is printed instead of being sent to the viewer.
using System;
using System.Collections.Generic;
using Tizen.Applications;

namespace Tizen.NUI
{
    public class NUIWidgetApplication : NUIApplication
    {
        private readonly Dictionary<Type, string> widgetTypes;
        private readonly List<Widget> widgets = new List<Widget>();

        /// <summary>Widget types and the ids they are registered under.</summary>
        public NUIWidgetApplication(Dictionary<Type, string> widgetTypes)
        {
            this.widgetTypes = widgetTypes;
        }

        internal override void Boot(string[] args)
        {
            base.Boot(args);
            foreach (var entry in widgetTypes)
            {
                var window = widgets.Count == 0 ? Window : new Window(entry.Value, null, false);
                var widget = (Widget)Activator.CreateInstance(entry.Key, true);
                widgets.Add(widget);
                widget.Create(entry.Value, window);
            }
        }

        internal override void Terminate()
        {
            foreach (var widget in widgets)
            {
                widget.Destroy();
            }
            base.Terminate();
        }
    }

    public abstract class Widget
    {
        private string id;
        private string contentInfo;

        public enum TerminationType
        {
            Permanent,
        }

        internal void Create(string widgetId, Window window)
        {
            id = widgetId;
            contentInfo = new Bundle().Encode();
            window.Resized += (s, e) => OnResize(window);
            OnCreate(contentInfo, window);
            OnResume();
        }

        internal void Destroy()
        {
            OnPause();
            OnTerminate(contentInfo, TerminationType.Permanent);
        }

        /// <summary>Hands the widget's state to its viewer: the stand-in prints it.</summary>
        public void SetContentInfo(string info)
        {
            contentInfo = info;
            HostLoop.Print("content info " + id + " " + info);
        }

        protected virtual void OnCreate(string contentInfo, Window window) { }

        protected virtual void OnPause() { }

        protected virtual void OnResume() { }

        protected virtual void OnResize(Window window) { }

        protected virtual void OnUpdate(string contentInfo, int force) { }

        protected virtual void OnTerminate(string contentInfo, TerminationType type) { }
    }
}
