// Stand-in for the storage service: one internal storage whose root is the device folder's media/
// folder; its standard directory (Images) is the sub-folder of that name.
using System.Collections.Generic;

namespace Tizen.System
{
    public static class StorageManager
    {
        /// <summary>The storages of the device: here only the internal one.</summary>
        public static IEnumerable<Storage> Storages => new[] { new Storage(StorageArea.Internal, DeviceFolder.File("media")) };
    }

    public class Storage
    {
        internal Storage(StorageArea type, string root)
        {
            StorageType = type;
            RootDirectory = root;
        }

        public StorageArea StorageType { get; }

        public string RootDirectory { get; }

        /// <summary>The directory of the type under the root (it may not exist yet).</summary>
        public string GetAbsolutePath(DirectoryType dirType) => global::System.IO.Path.Combine(RootDirectory, dirType.ToString());
    }

    public enum StorageArea
    {
        Internal,
    }

    public enum DirectoryType
    {
        Images,
    }
}
