using System;
using System.IO;
using Tizen;
using Tizen.Applications;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace FrontEnd.Tests
{
    /// <summary>
    /// Starts a program in the stand-in host as the device would and drives it with the host's
    /// commands; each test gets a fresh device folder.
    /// </summary>
    public abstract class HostTest : IDisposable
    {
        /// <summary>Writes a file into the device folder before the program starts.</summary>
        protected static void Device(string name, params string[] lines)
        {
            string file = DeviceFolder.File(name);
            Directory.CreateDirectory(Path.GetDirectoryName(file));
            File.WriteAllLines(file, lines);
        }

        protected static string Start(CoreApplication app, params string[] args)
        {
            HostLoop.Start(app, args);
            return HostLoop.TakeOutput();
        }

        /// <summary>Ends the program and starts it again on the same device folder.</summary>
        protected string Restart(CoreApplication app, params string[] args)
        {
            string home = kept = DeviceFolder.Path;
            DeviceFolder.Path = home;
            HostLoop.Stop();
            DeviceFolder.Path = home;
            return Start(app, args);
        }

        private string kept;

        protected static string Do(string command) => HostLoop.Execute(command);

        protected static string Screen() => HostLoop.Execute("screen");

        public void Dispose()
        {
            HostLoop.Stop();
            if (kept != null)
            {
                Directory.Delete(kept, true);
            }
        }
    }
}
