using Tizen.Content.MediaContent;

namespace MusicPlayer.Models
{
    /// <summary>
    /// The app's one connection to the media database, made on first use.
    /// </summary>
    internal static class MediaDatabaseProvider
    {
        private static MediaDatabase database;

        public static MediaDatabase Database
        {
            get
            {
                if (database == null)
                {
                    database = new MediaDatabase();
                    database.Connect();
                }
                return database;
            }
        }
    }
}
