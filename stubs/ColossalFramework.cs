// Stand-in for the game's ColossalFramework assembly: only the members that the mod calls.
namespace ColossalFramework.Globalization
{
    public class LocaleManager
    {
        public static LocaleManager instance { get; } = new LocaleManager();

        public string language { get; set; }

        // Reloading the game's locale files is not rebuilt.
        public static void ForceReload()
        {
        }
    }
}

// Namespaces that the mod names in its using lines and takes nothing from. An empty namespace
// does not reach another assembly, so each holds one internal placeholder.
namespace ColossalFramework.Plugins { internal class Placeholder { } }
namespace ColossalFramework.Packaging { internal class Placeholder { } }
namespace ColossalFramework.Steamworks { internal class Placeholder { } }
namespace ColossalFramework.IO { internal class Placeholder { } }
