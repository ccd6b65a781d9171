// Stand-in for the package and application managers: the installed packages and their apps are
// the lines of packages.txt in the device folder, the running apps those of running.txt. Uninstall
// removes a removable package's lines and reports Started then Completed (Failed when it is not
// removable) on the main loop; the host's `install` command stands for a package installed from
// outside. A launch request for an app marks it running.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;

namespace Tizen.Applications
{
    public class ApplicationInfo
    {
        internal ApplicationInfo(string[] row)
        {
            PackageId = row[0];
            ApplicationId = row[1];
            Label = row.Length > 2 ? row[2] : row[1];
            string icon = row.Length > 3 ? row[3] : "";
            IconPath = icon.Length == 0 || Path.IsPathRooted(icon) ? icon : Path.Combine(DeviceFolder.Path, icon);
            IsNoDisplay = row.Length > 4 && row[4] == "true";
            Removable = row.Length <= 5 || row[5] != "false";
        }

        public string ApplicationId { get; }
        public string PackageId { get; }
        public string Label { get; }
        public string IconPath { get; }
        public bool IsNoDisplay { get; }

        internal bool Removable { get; }

        internal string[] Row() => new[] { PackageId, ApplicationId, Label, IconPath, IsNoDisplay ? "true" : "false", Removable ? "true" : "false" };
    }

    /// <summary>Filters installed apps by package-info properties (the NoDisplay flag).</summary>
    public class ApplicationInfoFilter
    {
        public IDictionary<string, string> Filter { get; } = new Dictionary<string, string>();

        public static class Keys
        {
            public const string NoDisplay = "PACKAGE_INFO_PROP_APP_NODISPLAY";
        }

        /// <summary>
        /// Only the NoDisplay entry is tested, and its value is compared with the app's flag
        /// without regard to case. Any other key put in Filter is ignored here, whereas the
        /// platform filter applies each key it supports.
        /// </summary>
        internal bool Matches(ApplicationInfo app)
        {
            return !Filter.TryGetValue(Keys.NoDisplay, out string value) || string.Equals(value, app.IsNoDisplay.ToString(), StringComparison.OrdinalIgnoreCase);
        }
    }

    public class ApplicationRunningContext
    {
        public ApplicationRunningContext(string applicationId)
        {
            ApplicationId = applicationId;
        }

        public string ApplicationId { get; }

        /// <summary>Ends the running app.</summary>
        public void Terminate() => ApplicationManager.MarkTerminated(ApplicationId);
    }

    public class ApplicationLaunchedEventArgs : EventArgs
    {
    }

    public class ApplicationTerminatedEventArgs : EventArgs
    {
    }

    public static class ApplicationManager
    {
        internal const string PackagesFile = "packages.txt";
        internal const string RunningFile = "running.txt";

        static ApplicationManager()
        {
            HostLoop.OnReset(() =>
            {
                ApplicationLaunched = null;
                ApplicationTerminated = null;
            });
        }

        public static event EventHandler<ApplicationLaunchedEventArgs> ApplicationLaunched;
        public static event EventHandler<ApplicationTerminatedEventArgs> ApplicationTerminated;

        internal static List<ApplicationInfo> Installed() => DeviceFolder.ReadTable(PackagesFile).Where(r => r.Length >= 2).Select(r => new ApplicationInfo(r)).ToList();

        public static Task<IEnumerable<ApplicationInfo>> GetInstalledApplicationsAsync()
        {
            return Task.FromResult<IEnumerable<ApplicationInfo>>(Installed());
        }

        public static Task<IEnumerable<ApplicationInfo>> GetInstalledApplicationsAsync(ApplicationInfoFilter filter)
        {
            return Task.FromResult<IEnumerable<ApplicationInfo>>(Installed().Where(filter.Matches).ToList());
        }

        public static Task<IEnumerable<ApplicationRunningContext>> GetRunningApplicationsAsync()
        {
            return Task.FromResult<IEnumerable<ApplicationRunningContext>>(DeviceFolder.ReadLines(RunningFile).Select(id => new ApplicationRunningContext(id)).ToList());
        }

        public static bool IsRunning(string applicationId) => DeviceFolder.ReadLines(RunningFile).Contains(applicationId);

        internal static void MarkLaunched(string applicationId)
        {
            if (applicationId == null || IsRunning(applicationId) || !Installed().Any(a => a.ApplicationId == applicationId))
            {
                return;
            }
            DeviceFolder.WriteLines(RunningFile, DeviceFolder.ReadLines(RunningFile).Append(applicationId));
            HostLoop.Post(() => ApplicationLaunched?.Invoke(null, new ApplicationLaunchedEventArgs()));
        }

        internal static void MarkTerminated(string applicationId)
        {
            if (!IsRunning(applicationId))
            {
                return;
            }
            DeviceFolder.WriteLines(RunningFile, DeviceFolder.ReadLines(RunningFile).Where(id => id != applicationId));
            HostLoop.Post(() => ApplicationTerminated?.Invoke(null, new ApplicationTerminatedEventArgs()));
        }
    }

    public enum PackageEventState
    {
        Started = 0,
        Completed,
        Failed,
    }

    public enum PackageEventType
    {
        Install = 0,
        Uninstall,
    }

    public class PackageManagerEventArgs : EventArgs
    {
        public string PackageId { get; internal set; }
        public PackageEventState State { get; internal set; }
    }

    public class Package
    {
        private readonly List<ApplicationInfo> apps;

        internal Package(List<ApplicationInfo> apps)
        {
            this.apps = apps;
        }

        public bool IsRemovable => apps.All(a => a.Removable);

        public IEnumerable<ApplicationInfo> GetApplications() => apps.ToList();
    }

    public static class PackageManager
    {
        static PackageManager()
        {
            HostLoop.OnReset(() =>
            {
                InstallProgressChanged = null;
                UninstallProgressChanged = null;
            });
        }

        [global::System.Runtime.CompilerServices.ModuleInitializer]
        internal static void RegisterCommands()
        {
            HostLoop.AddCommand("install", "install <packageId> <appId> <label> [nodisplay]   (a package installed from outside)", text =>
            {
                string[] words = text.Split(' ', StringSplitOptions.RemoveEmptyEntries);
                if (words.Length < 3)
                {
                    throw new HostCommandException("install <packageId> <appId> <label> [nodisplay]");
                }
                bool noDisplay = words.Length > 3 && words[words.Length - 1] == "nodisplay";
                string label = string.Join(" ", words.Skip(2).Take(words.Length - (noDisplay ? 3 : 2)));
                Install(words[0], words[1], label, noDisplay);
            });
        }

        public static event EventHandler<PackageManagerEventArgs> InstallProgressChanged;
        public static event EventHandler<PackageManagerEventArgs> UninstallProgressChanged;

        public static Package GetPackage(string packageId)
        {
            var apps = ApplicationManager.Installed().Where(a => a.PackageId == packageId).ToList();
            if (apps.Count == 0)
            {
                throw new ArgumentException("No such package: " + packageId);
            }
            return new Package(apps);
        }

        /// <summary>Uninstalls a package; false when the request cannot be made.</summary>
        public static bool Uninstall(string packageId)
        {
            var apps = ApplicationManager.Installed();
            var mine = apps.Where(a => a.PackageId == packageId).ToList();
            if (mine.Count == 0)
            {
                return false;
            }
            Report(packageId, PackageEventType.Uninstall, PackageEventState.Started);
            if (mine.Any(a => !a.Removable))
            {
                Report(packageId, PackageEventType.Uninstall, PackageEventState.Failed);
                return true;
            }
            DeviceFolder.WriteTable(ApplicationManager.PackagesFile, apps.Where(a => a.PackageId != packageId).Select(a => a.Row()));
            foreach (var app in mine)
            {
                ApplicationManager.MarkTerminated(app.ApplicationId);
            }
            Report(packageId, PackageEventType.Uninstall, PackageEventState.Completed);
            return true;
        }

        internal static void Install(string packageId, string appId, string label, bool noDisplay)
        {
            Report(packageId, PackageEventType.Install, PackageEventState.Started);
            var rows = ApplicationManager.Installed().Where(a => a.ApplicationId != appId).Select(a => a.Row()).ToList();
            rows.Add(new[] { packageId, appId, label, "", noDisplay ? "true" : "false", "true" });
            DeviceFolder.WriteTable(ApplicationManager.PackagesFile, rows);
            Report(packageId, PackageEventType.Install, PackageEventState.Completed);
        }

        private static void Report(string packageId, PackageEventType type, PackageEventState state)
        {
            var e = new PackageManagerEventArgs { PackageId = packageId, State = state };
            HostLoop.Post(() => (type == PackageEventType.Install ? InstallProgressChanged : UninstallProgressChanged)?.Invoke(null, e));
        }
    }
}
