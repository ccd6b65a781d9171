// Stand-in for the device's main loop and its input: instead of a display and a touch screen, the
// host reads one command a line (from standard input, or from a test) and prints the screen as
// text. Time is a virtual clock that only `wait` (and `longpress`) moves, so runs repeat exactly.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using Tizen.Applications;
using Tizen.NUI;
using Tizen.NUI.BaseComponents;

namespace Tizen
{
    public static class HostLoop
    {
        private class Scheduled
        {
            public long Due;
            public long Order;
            public Action Action;
        }

        private static readonly object gate = new object();
        private static readonly Queue<Action> posted = new Queue<Action>();
        private static readonly List<Scheduled> scheduled = new List<Scheduled>();
        private static readonly StringBuilder output = new StringBuilder();
        private static readonly Dictionary<string, (string Usage, Action<string> Run)> extraCommands = new Dictionary<string, (string, Action<string>)>();
        private static readonly List<Action> resets = new List<Action>();
        private static long order;
        private static CoreApplication current;
        private static Thread mainThread;

        /// <summary>Milliseconds on the virtual clock since the start.</summary>
        public static long Now { get; private set; }

        /// <summary>True once the program has ended (Exit, back key, end of input).</summary>
        public static bool Exited { get; private set; }

        internal static bool ExitRequested { get; set; }

        /// <summary>Platform output: goes to standard output and to the text a test reads back.</summary>
        public static void Print(string text)
        {
            lock (gate)
            {
                Console.Out.WriteLine(text);
                output.AppendLine(text);
            }
        }

        /// <summary>Everything printed since the last call.</summary>
        public static string TakeOutput()
        {
            lock (gate)
            {
                string text = output.ToString();
                output.Clear();
                return text;
            }
        }

        /// <summary>Runs the action on the main loop, after the current command.</summary>
        public static void Post(Action action)
        {
            lock (gate)
            {
                posted.Enqueue(action);
            }
        }

        /// <summary>Runs the action when the virtual clock reaches now + delay; Dispose cancels it.</summary>
        public static IDisposable Schedule(long delay, Action action)
        {
            // Unlike a device timer, which fires as real time passes, this due time is counted on
            // the virtual clock, which moves only through Advance, so a scheduled action never
            // runs until a command such as wait or longpress moves the clock; a negative delay
            // counts as zero.
            var item = new Scheduled { Due = Now + Math.Max(0, delay), Order = order++, Action = action };
            lock (gate)
            {
                scheduled.Add(item);
            }
            return new Cancel(() => { lock (gate) { scheduled.Remove(item); } });
        }

        private class Cancel : IDisposable
        {
            private Action action;
            public Cancel(Action action) => this.action = action;
            public void Dispose() { action?.Invoke(); action = null; }
        }

        /// <summary>A command for a platform event that comes from outside the app.</summary>
        public static void AddCommand(string name, string usage, Action<string> run)
        {
            extraCommands[name] = (usage, run);
        }

        /// <summary>Clears a service's static state when a run ends.</summary>
        public static void OnReset(Action reset)
        {
            lock (gate)
            {
                resets.Add(reset);
            }
        }

        /// <summary>Starts the program as the device would, without reading input.</summary>
        public static void Start(CoreApplication application, params string[] args)
        {
            mainThread = Thread.CurrentThread;
            SynchronizationContext.SetSynchronizationContext(new LoopContext());
            current = application;
            Exited = false;
            ExitRequested = false;
            Now = 0;
            application.Boot(args ?? new string[0]);
            RunIdle();
            CheckExit();
        }

        /// <summary>Runs one command line and returns what it printed.</summary>
        public static string Execute(string line)
        {
            TakeOutput();
            if (Exited)
            {
                return "";
            }
            RunIdle();
            try
            {
                Dispatch(line.Trim());
            }
            catch (HostCommandException e)
            {
                Print("error: " + e.Message);
            }
            RunIdle();
            CheckExit();
            return TakeOutput();
        }

        /// <summary>Ends the program (OnPause, OnTerminate) if still running and clears all state.</summary>
        public static void Stop()
        {
            if (current != null && !Exited)
            {
                current.Terminate();
                Exited = true;
            }
            current = null;
            List<Action> all;
            lock (gate)
            {
                posted.Clear();
                scheduled.Clear();
                all = resets.ToList();
            }
            foreach (var reset in all)
            {
                reset();
            }
            DeviceFolder.Reset();
            ids.Clear();
            byId.Clear();
            nextId = 1;
            Now = 0;
        }

        internal static void RunWithInput(CoreApplication application, string[] args)
        {
            Start(application, args);
            TakeOutput();
            string line;
            while (!Exited && (line = Console.In.ReadLine()) != null)
            {
                if (line.Trim() == "quit")
                {
                    break;
                }
                if (line.Trim().Length > 0)
                {
                    Execute(line);
                }
            }
            Stop();
        }

        /// <summary>Runs posted callbacks and due timers until nothing is left to do.</summary>
        public static void RunIdle()
        {
            for (int guard = 0; guard < 100000; guard++)
            {
                DeviceFolder.Poll();
                Action next = null;
                lock (gate)
                {
                    if (posted.Count > 0)
                    {
                        next = posted.Dequeue();
                    }
                    else
                    {
                        var due = scheduled.Where(s => s.Due <= Now).OrderBy(s => s.Due).ThenBy(s => s.Order).FirstOrDefault();
                        if (due != null)
                        {
                            scheduled.Remove(due);
                            next = due.Action;
                        }
                    }
                }
                if (next == null)
                {
                    return;
                }
                next();
            }
        }

        /// <summary>Moves the virtual clock, running what falls due on the way.</summary>
        public static void Advance(long milliseconds)
        {
            long end = Now + milliseconds;
            RunIdle();
            while (true)
            {
                Scheduled due;
                lock (gate)
                {
                    due = scheduled.Where(s => s.Due <= end).OrderBy(s => s.Due).ThenBy(s => s.Order).FirstOrDefault();
                }
                if (due == null || ExitRequested)
                {
                    break;
                }
                Now = Math.Max(Now, due.Due);
                RunIdle();
            }
            Now = end;
            RunIdle();
        }

        private static void CheckExit()
        {
            if (ExitRequested && !Exited)
            {
                current?.Terminate();
                Exited = true;
            }
        }

        private static void Dispatch(string line)
        {
            string name = line.Split(' ')[0];
            string rest = line.Length > name.Length ? line.Substring(name.Length).Trim() : "";
            switch (name)
            {
                case "screen":
                    Print(Screen());
                    break;
                case "tap":
                    Input.Tap(Find(rest));
                    break;
                case "longpress":
                    Input.LongPress(Find(rest));
                    break;
                case "toggle":
                    Input.Toggle(Find(rest));
                    break;
                case "key":
                    Input.Key(rest);
                    break;
                case "slide":
                    {
                        int cut = rest.LastIndexOf(' ');
                        if (cut < 0)
                        {
                            throw new HostCommandException("slide <#N|text> <value>");
                        }
                        Input.Slide(Find(rest.Substring(0, cut)), float.Parse(rest.Substring(cut + 1), CultureInfo.InvariantCulture));
                        break;
                    }
                case "type":
                    {
                        var (target, text) = SplitTarget(rest);
                        if (text.Length > 1 && text[0] == '"' && text[text.Length - 1] == '"')
                        {
                            text = text.Substring(1, text.Length - 2);
                        }
                        Input.Type(Find(target), text);
                        break;
                    }
                case "appcontrol":
                    current?.ReceiveLaunchRequest(ParseRequest(rest));
                    break;
                case "reply":
                    AppControl.AnswerLastRequest(ParseRequest(rest));
                    break;
                case "wait":
                    Advance(long.Parse(rest, CultureInfo.InvariantCulture));
                    break;
                case "rotate":
                    Window.RotateDisplay(rest);
                    break;
                case "resize":
                    Window.ResizeByUser(rest);
                    break;
                case "theme":
                    ThemeManager.ChangePlatformTheme(rest);
                    break;
                case "help":
                    Print("screen | tap <#N|text> | longpress <#N|text> | toggle <#N|text> | key <KeyName> | slide <#N|text> <value> | type <#N|text> <text> | appcontrol key=value ... | reply key=value ... | wait <ms> | rotate portrait|landscape | resize <width> <height> | theme light|dark | quit");
                    foreach (var c in extraCommands.OrderBy(c => c.Key))
                    {
                        Print(c.Value.Usage);
                    }
                    break;
                default:
                    if (extraCommands.TryGetValue(name, out var command))
                    {
                        command.Run(rest);
                        break;
                    }
                    throw new HostCommandException("unknown command '" + name + "' (help lists them)");
            }
        }

        /// <summary>Splits "target text": a #N or a "quoted text" target, then the rest.</summary>
        private static (string, string) SplitTarget(string rest)
        {
            if (rest.StartsWith("\""))
            {
                int end = rest.IndexOf('"', 1);
                if (end > 0)
                {
                    return (rest.Substring(1, end - 1), rest.Substring(end + 1).TrimStart());
                }
            }
            int cut = rest.IndexOf(' ');
            return cut < 0 ? (rest, "") : (rest.Substring(0, cut), rest.Substring(cut + 1));
        }

        /// <summary>key=value words: a comma list is a list value; --reply asks for a reply.</summary>
        public static AppControl ParseRequest(string text)
        {
            var request = new AppControl();
            foreach (string word in text.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries))
            {
                if (word == "--reply")
                {
                    request.WantsReply = true;
                    continue;
                }
                int eq = word.IndexOf('=');
                if (eq < 0)
                {
                    throw new HostCommandException("expected key=value, got '" + word + "'");
                }
                string key = word.Substring(0, eq);
                string value = word.Substring(eq + 1);
                if (key == "operation")
                {
                    request.Operation = value;
                }
                else if (key == "appid")
                {
                    request.ApplicationId = value;
                }
                else if (value.Contains(","))
                {
                    request.ExtraData.Add(key, value.Split(',').ToList());
                }
                else
                {
                    request.ExtraData.Add(key, value);
                }
            }
            return request;
        }

        // ---- the screen ----

        private static readonly global::System.Runtime.CompilerServices.ConditionalWeakTable<object, object> ids = new global::System.Runtime.CompilerServices.ConditionalWeakTable<object, object>();
        private static readonly Dictionary<int, WeakReference> byId = new Dictionary<int, WeakReference>();
        private static int nextId = 1;

        private static int IdOf(object thing)
        {
            if (!ids.TryGetValue(thing, out object id))
            {
                id = nextId++;
                ids.Add(thing, id);
                byId[(int)id] = new WeakReference(thing);
            }
            return (int)id;
        }

        /// <summary>Every shown window, topmost first, and every shown view in it, one a line.</summary>
        public static string Screen()
        {
            var text = new StringBuilder();
            foreach (var window in Window.Stack().Where(w => w.IsShown))
            {
                text.AppendLine($"#{IdOf(window)} {window.Describe()}");
                foreach (var view in window.GetDefaultLayer().Children.ToList())
                {
                    Print(text, view, 1);
                }
            }
            return text.Length == 0 ? "(no window shown)" : text.ToString().TrimEnd('\n');
        }

        private static void Print(StringBuilder text, View view, int depth)
        {
            if (!view.Visibility || view.Disposed)
            {
                return;
            }
            text.Append(new string(' ', depth * 2)).Append('#').Append(IdOf(view)).Append(' ').AppendLine(view.Describe());
            foreach (var child in view.ShownChildren().ToList())
            {
                Print(text, child, depth + 1);
            }
        }

        /// <summary>The shown views in screen order: topmost window first.</summary>
        internal static IEnumerable<(object Thing, string Text, string Name)> ShownThings()
        {
            foreach (var window in Window.Stack().Where(w => w.IsShown))
            {
                yield return (window, window.Title, window.Title);
                foreach (var view in window.GetDefaultLayer().Children.ToList())
                {
                    foreach (var v in Walk(view))
                    {
                        yield return (v, v.HostText(), v.Name);
                    }
                }
            }
        }

        private static IEnumerable<View> Walk(View view)
        {
            if (!view.Visibility || view.Disposed)
            {
                yield break;
            }
            yield return view;
            foreach (var child in view.ShownChildren().ToList())
            {
                foreach (var v in Walk(child))
                {
                    yield return v;
                }
            }
        }

        /// <summary>A view (or window) by #N, or the first shown one whose text (then name, then
        /// type) is the given text, then the first whose text contains it.</summary>
        public static object Find(string target)
        {
            target = target.Trim();
            if (target.Length > 1 && target[0] == '"' && target[target.Length - 1] == '"')
            {
                target = target.Substring(1, target.Length - 2);
            }
            if (target.StartsWith("#") && int.TryParse(target.Substring(1), out int id))
            {
                if (byId.TryGetValue(id, out var weak) && weak.Target != null && ShownThings().Any(t => t.Thing == weak.Target))
                {
                    return weak.Target;
                }
                throw new HostCommandException("no shown view #" + id);
            }
            var all = ShownThings().ToList();
            var found = all.FirstOrDefault(t => t.Text == target).Thing
                ?? all.FirstOrDefault(t => t.Name == target).Thing
                ?? all.FirstOrDefault(t => t.Thing.GetType().Name == target).Thing
                ?? all.FirstOrDefault(t => t.Text != null && t.Text.Contains(target)).Thing;
            if (found == null)
            {
                throw new HostCommandException("nothing shown matches '" + target + "'");
            }
            return found;
        }

        private class LoopContext : SynchronizationContext
        {
            /// <summary>
            /// Posted callbacks only join HostLoop's queue, which RunIdle drains before and after
            /// each command, so nothing runs between commands the way a continuously running device
            /// main loop would run it.
            /// </summary>
            public override void Post(SendOrPostCallback d, object state) => HostLoop.Post(() => d(state));

            public override void Send(SendOrPostCallback d, object state) => d(state);
        }
    }

    /// <summary>A host command that could not be carried out; the loop prints it and goes on.</summary>
    public class HostCommandException : Exception
    {
        public HostCommandException(string message) : base(message)
        {
        }
    }
}
