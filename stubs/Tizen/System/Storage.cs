// Stand-in for the storage service: one internal storage whose root is the device folder's media/
// folder; each of its standard directories (Images, Music, ...) is a sub-folder of that root.
using System.Collections.Generic;

namespace Tizen.System
{
    public static class StorageManager
    {
        /// <summary>The storages of the device: here only the internal one.</summary>
        public static IEnumerable<Storage> Storages => new[] { new Storage(0, StorageArea.Internal, DeviceFolder.File("media")) };
    }

    public class Storage
    {
        internal Storage(int id, StorageArea type, string root)
        {
            Id = id;
            StorageType = type;
            RootDirectory = root;
        }

        public int Id { get; }

        public StorageArea StorageType { get; }

        public string RootDirectory { get; }

        /// <summary>The directory of the type under the root (it may not exist yet).</summary>
        public string GetAbsolutePath(DirectoryType dirType) => global::System.IO.Path.Combine(RootDirectory, dirType.ToString());
    }

    public enum StorageArea
    {
        Internal,
        External,
        ExtendedInternal,
    }

    public enum DirectoryType
    {
        Images,
        Sounds,
        Videos,
        Camera,
        Downloads,
        Music,
        Documents,
        Others,
    }
}
