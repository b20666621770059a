/*
 * Identity constants passed to the BepInPlugin attribute and the Harmony instance.
 */
namespace ZaldeLin;

public static class PluginInfo
{
    public const string PLUGIN_GUID = "HoarderBugsUseItems";
    public const string PLUGIN_NAME = "HoarderBugsUseItems";
    public const string PLUGIN_VERSION = "1.0.0";
}
