// Stand-in for the notification service as a listener sees it: the posted notifications are the
// lines of notifications.txt in the device folder (appId, unique number, title, content; an empty
// content is handed on as null, as the platform gives a notification without one). Delete and
// DeleteAll remove lines and report Deleted on the main loop; the host's `notify` command stands for
// an app posting a notification from outside and reports Added.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Tizen.Applications.NotificationEventListener
{
    /// <summary>One posted notification.</summary>
    public class NotificationEventArgs : EventArgs
    {
        internal NotificationEventArgs(string[] row)
        {
            AppID = row[0];
            UniqueNumber = row.Length > 1 && int.TryParse(row[1], out int number) ? number : 0;
            Title = row.Length > 2 ? row[2] : "";
            Content = row.Length > 3 && row[3] != "" ? row[3] : null;
        }

        public string AppID { get; }
        public int UniqueNumber { get; }
        public string Title { get; }
        public string Content { get; }

        internal string[] Row() => new[] { AppID, UniqueNumber.ToString(), Title, Content };
    }

    /// <summary>A notification was deleted.</summary>
    public class NotificationDeleteEventArgs : EventArgs
    {
    }

    public static class NotificationListenerManager
    {
        internal const string NotificationsFile = "notifications.txt";

        static NotificationListenerManager()
        {
            HostLoop.OnReset(() =>
            {
                Added = null;
                Deleted = null;
            });
        }

        [global::System.Runtime.CompilerServices.ModuleInitializer]
        internal static void RegisterCommands()
        {
            HostLoop.AddCommand("notify", "notify <appId> <title> [| <content>]   (an app posts a notification)", text =>
            {
                int cut = text.IndexOf(' ');
                if (cut < 0)
                {
                    throw new HostCommandException("notify <appId> <title> [| <content>]");
                }
                string[] parts = text.Substring(cut + 1).Split('|', 2);
                Post(text.Substring(0, cut), parts[0].Trim(), parts.Length > 1 ? parts[1].Trim() : "");
            });
        }

        public static event EventHandler<NotificationEventArgs> Added;
        public static event EventHandler<NotificationDeleteEventArgs> Deleted;

        private static List<NotificationEventArgs> Read() => DeviceFolder.ReadTable(NotificationsFile).Select(r => new NotificationEventArgs(r)).ToList();

        /// <summary>The notifications posted now, oldest first.</summary>
        public static IList<NotificationEventArgs> GetList() => Read();

        public static void Delete(string appId, int uniqueNumber)
        {
            var all = Read();
            var gone = all.Where(n => n.AppID == appId && n.UniqueNumber == uniqueNumber).ToList();
            if (gone.Count == 0)
            {
                throw new ArgumentException("No such notification: " + appId + " " + uniqueNumber);
            }
            Remove(all, gone);
        }

        public static void DeleteAll()
        {
            Remove(Read(), Read());
        }

        private static void Remove(List<NotificationEventArgs> all, List<NotificationEventArgs> gone)
        {
            DeviceFolder.WriteTable(NotificationsFile, all.Where(n => !gone.Any(g => g.UniqueNumber == n.UniqueNumber)).Select(n => n.Row()));
            foreach (var n in gone)
            {
                HostLoop.Post(() => Deleted?.Invoke(null, new NotificationDeleteEventArgs()));
            }
        }

        internal static void Post(string appId, string title, string content)
        {
            var all = Read();
            int number = all.Select(n => n.UniqueNumber).DefaultIfEmpty(0).Max() + 1;
            var posted = new NotificationEventArgs(new[] { appId, number.ToString(), title, content });
            DeviceFolder.WriteTable(NotificationsFile, all.Select(n => n.Row()).Append(posted.Row()));
            HostLoop.Post(() => Added?.Invoke(null, posted));
        }
    }
}
