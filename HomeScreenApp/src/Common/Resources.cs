/*
 * Holds the tag that the Log calls elsewhere write under.
 */
namespace HomeScreenApp.Common
{
    class Resources
    {
        public const string LogTag = "HOMESCREEN";
    }
}
