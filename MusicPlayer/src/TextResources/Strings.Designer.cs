namespace MusicPlayer.TextResources
{
    /// <summary>
    /// The app's translated texts (Strings.resx), looked up by their IDS_ keys.
    /// </summary>
    internal class Strings
    {
        private static global::System.Resources.ResourceManager resourceMan;

        /// <summary>
        /// The resource manager of the texts; views find their translatable texts through it.
        /// </summary>
        public static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                {
                    resourceMan = new global::System.Resources.ResourceManager("MusicPlayer.TextResources.Strings", typeof(Strings).Assembly);
                }
                return resourceMan;
            }
        }
    }
}
