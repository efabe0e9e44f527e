/*
 * Holds the identifier, name and version that the BepInPlugin attribute registers the plugin
 * under.
 */
namespace NoBackgroundAudio
{
    public static class PluginInfo
    {
        public const string PLUGIN_GUID = "NoBackgroundAudio";
        public const string PLUGIN_NAME = "NoBackgroundAudio";
        public const string PLUGIN_VERSION = "1.0.0";
    }
}
