// Stand-in for the application framework: the lifecycle runs on the host loop (OnPreCreate,
// OnCreate, OnAppControlReceived with the launch request made of the program's arguments,
// OnResume; OnTerminate at the end). Launch requests and replies are printed.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace Tizen.Applications
{
    public abstract class Application : IDisposable
    {
        public static Application Current { get; internal set; }

        private DirectoryInfo directoryInfo;

        /// <summary>
        /// Unlike the platform, which uses the installed package's folders, this stub derives the
        /// folders from the assembly name under the output's res/ folder and the device folder.
        /// </summary>
        public DirectoryInfo DirectoryInfo => directoryInfo ??= new DirectoryInfo(GetType().Assembly.GetName().Name);

        public virtual void Exit()
        {
            HostLoop.ExitRequested = true;
        }

        public void Dispose() { }

        /// <summary>Runs the program on the host loop, reading commands from standard input.</summary>
        public virtual void Run(string[] args)
        {
            HostLoop.RunWithInput((CoreApplication)this, args);
        }
    }

    public class DirectoryInfo
    {
        private readonly string name;

        internal DirectoryInfo(string assemblyName)
        {
            name = assemblyName;
        }

        /// <summary>The part's res/ folder in the output, ending in "/".</summary>
        public string Resource => Path.Combine(AppContext.BaseDirectory, "res", name) + "/";

        /// <summary>The app's data folder in the device folder, ending in "/".</summary>
        public string Data
        {
            get
            {
                string dir = Path.Combine(DeviceFolder.Path, "apps", name, "data");
                Directory.CreateDirectory(dir);
                return dir + "/";
            }
        }
    }

    public abstract class CoreApplication : Application
    {
        static CoreApplication()
        {
            HostLoop.OnReset(() => Current = null);
        }

        protected virtual void OnPreCreate() { }

        protected virtual void OnCreate() { }

        protected virtual void OnAppControlReceived(AppControlReceivedEventArgs e) { }

        protected virtual void OnTerminate() { }

        /// <summary>Runs the action on the main loop.</summary>
        public static void Post(Action runner) => HostLoop.Post(runner);

        internal virtual void Boot(string[] args)
        {
            Current = this;
            OnPreCreate();
            OnCreate();
            ReceiveLaunchRequest(HostLoop.ParseRequest(string.Join(" ", args)));
        }

        internal virtual void Terminate()
        {
            OnTerminate();
        }

        internal void ReceiveLaunchRequest(AppControl request)
        {
            OnAppControlReceived(new AppControlReceivedEventArgs(new ReceivedAppControl(request)));
        }
    }

    public class AppControlReceivedEventArgs : EventArgs
    {
        public AppControlReceivedEventArgs(ReceivedAppControl appControl)
        {
            ReceivedAppControl = appControl;
        }

        public ReceivedAppControl ReceivedAppControl { get; }
    }

    public enum AppControlReplyResult
    {
        /// <summary>
        /// Only Succeeded is defined here. The platform enum also has failure and cancellation
        /// results, which this stub never reports.
        /// </summary>
        Succeeded = 0,
    }

    public delegate void AppControlReplyCallback(AppControl launchRequest, AppControl replyRequest, AppControlReplyResult result);

    /// <summary>
    /// Only three operations are defined here, while the platform class has many more.
    /// </summary>
    public static class AppControlOperations
    {
        public const string Default = "http://tizen.org/appcontrol/operation/default";
        public const string MultiShare = "http://tizen.org/appcontrol/operation/multi_share";
        public const string Share = "http://tizen.org/appcontrol/operation/share";
    }

    public class AppControl
    {
        private static (AppControl Request, AppControlReplyCallback Callback) waiting;

        static AppControl()
        {
            HostLoop.OnReset(() => waiting = default);
        }

        public string ApplicationId { get; set; }
        public string Operation { get; set; } = AppControlOperations.Default;
        public string Mime { get; set; }
        public ExtraDataCollection ExtraData { get; } = new ExtraDataCollection();

        internal bool WantsReply { get; set; }

        /// <summary>Sends a launch request: the stand-in prints it.</summary>
        public static void SendLaunchRequest(AppControl launchRequest) => SendLaunchRequest(launchRequest, null);

        /// <summary>
        /// Instead of launching an app as the platform does, this stub records the id as launched
        /// and prints the request. Only the latest request that has a callback is kept, so an
        /// earlier one still waiting for a reply is dropped.
        /// </summary>
        public static void SendLaunchRequest(AppControl launchRequest, AppControlReplyCallback replyCallback)
        {
            if (launchRequest == null)
            {
                throw new ArgumentNullException(nameof(launchRequest));
            }
            if (replyCallback != null)
            {
                waiting = (launchRequest, replyCallback);
            }
            ApplicationManager.MarkLaunched(launchRequest.ApplicationId);
            HostLoop.Print("launch " + launchRequest.Describe() + (replyCallback != null ? " --reply" : ""));
        }

        /// <summary>The host's `reply` command: answers the last request that asked for one.</summary>
        internal static void AnswerLastRequest(AppControl reply)
        {
            var (request, callback) = waiting;
            if (callback == null)
            {
                throw new HostCommandException("no launch request is waiting for a reply");
            }
            waiting = default;
            callback(request, reply, AppControlReplyResult.Succeeded);
        }

        internal string Describe()
        {
            var words = new List<string> { ApplicationId ?? "(any)" };
            if (Operation != null && Operation != AppControlOperations.Default)
            {
                words.Add("operation=" + Operation);
            }
            if (Mime != null)
            {
                words.Add("mime=" + Mime);
            }
            words.AddRange(ExtraData.Items.Select(kv => kv.Key + "=" + (kv.Value is IEnumerable<string> list && !(kv.Value is string) ? string.Join(",", list) : kv.Value)));
            return string.Join(" ", words);
        }

        public class ExtraDataCollection
        {
            internal readonly List<KeyValuePair<string, object>> Items = new List<KeyValuePair<string, object>>();

            public void Add(string key, string value) => Put(key, value);

            public void Add(string key, IEnumerable<string> value) => Put(key, value?.ToList());

            private void Put(string key, object value)
            {
                Items.RemoveAll(kv => kv.Key == key);
                Items.Add(new KeyValuePair<string, object>(key, value));
            }

            public bool TryGet(string key, out string value)
            {
                value = Items.Where(kv => kv.Key == key).Select(kv => kv.Value).FirstOrDefault() as string;
                return value != null;
            }

            public bool TryGet(string key, out IEnumerable<string> value)
            {
                object found = Items.Where(kv => kv.Key == key).Select(kv => kv.Value).FirstOrDefault();
                value = found is string s ? new List<string> { s } : found as IEnumerable<string>;
                return value != null;
            }
        }
    }

    public class ReceivedAppControl : AppControl
    {
        internal ReceivedAppControl(AppControl request)
        {
            ApplicationId = request.ApplicationId;
            Operation = request.Operation;
            Mime = request.Mime;
            IsReplyRequest = request.WantsReply;
            foreach (var item in request.ExtraData.Items)
            {
                ExtraData.Items.Add(item);
            }
        }

        public bool IsReplyRequest { get; }

        /// <summary>Answers the launch request: the stand-in prints the reply.</summary>
        public void ReplyToLaunchRequest(AppControl replyRequest, AppControlReplyResult result)
        {
            if (!IsReplyRequest)
            {
                throw new InvalidOperationException("The launch request did not ask for a reply");
            }
            HostLoop.Print("reply " + result + " " + replyRequest.Describe());
        }
    }
}
