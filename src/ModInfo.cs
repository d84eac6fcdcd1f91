using ICities;

using UnityEngine;

namespace CitiesLargeText
{
    /// <summary>
    /// The game shows Name and Description in its add-on list.
    /// </summary>
    public class ModInfo : IUserMod
    {
        /// <summary>
        /// The text scale that Scaling raises smaller labels to.
        /// </summary>
        public static float m_float_textScale = 1.2f;

        public ModInfo()
        {
            // Constructing OptionsModifier here runs its setup on load, so changes apply without
            // enabling the mod.
            new OptionsModifier();
        }
        public string Name
        {
            get { return "示例本地化小组"; }
        }

        public string Description
        {
            get { return "简体中文汉化插件，附带游戏中字体更换功能。无需启用mod，自动生效！"; }
        }
    }
}
