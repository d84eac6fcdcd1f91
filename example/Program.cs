// Does the game's part for the mod: builds the panels the mod looks for, constructs ModInfo, runs
// Start, then passes on clicks, font choices and level loads read from standard input.
using System;
using System.Globalization;
using System.Linq;
using CitiesLargeText;
using ColossalFramework.Globalization;
using ColossalFramework.UI;
using ICities;
using UnityEngine;

namespace Example
{
    public static class Program
    {
        /// <summary>
        /// The game's panels and labels that the mod finds, and the font all its text shares.
        /// </summary>
        public static void BuildScene()
        {
            // The tests show that a level load changes no label once this UIView is destroyed.
            new UIView();
            // The size buttons step from these values: one enlarge click gives 17, 18, 18, and two
            // shrink clicks after it give 15, 16, 16.
            UIView.defaultFont = new UIDynamicFont { size = 16, baseline = 17, lineHeight = 17, baseFont = new Font { fontNames = new[] { "OpenSans-Regular" } } };

            // The tests expect the mod's menu at x 0, y 200 and width 400, which matches this
            // panel's height and width.
            UIPanel newsFeed = new UIPanel { name = "NewsFeedPanel", width = 400, height = 200 };
            // The mod's font chooser is later found by the names ShadowsQuality and Label that are
            // used here.
            UIPanel shadows = new UIPanel { name = "Shadows", width = 380, height = 70 };
            UILabel shadowsLabel = shadows.AddUIComponent<UILabel>();
            shadowsLabel.name = "Label";
            shadowsLabel.text = "Shadows";
            shadows.AddUIComponent<UIDropDown>().name = "ShadowsQuality";

            newsFeed.AddUIComponent<UILabel>().text = "News";
            // One label sits below the mod's text scale and one above it, so load raises only the
            // smaller one.
            new UILabel { text = "Population", textScale = 0.8f };
            new UILabel { text = "City name", textScale = 1.5f };
        }

        /// <summary>
        /// What the engine's first frame does: Start once on each UI component.
        /// </summary>
        public static void StartAll()
        {
            // The array is taken before any Start runs, so components created during a Start are
            // not started in this pass.
            foreach (UIComponent component in UnityEngine.Object.FindObjectsOfType<UIComponent>())
                component.Start();
        }

        public static UIDropDown FontChooser()
        {
            // If no menu exists yet, the cast gives null and Find throws, so a ModInfo must be
            // constructed first.
            UIPanel menu = (UIPanel)UnityEngine.Object.FindObjectOfType(typeof(UIPanel_daltelin_main_menu));
            return menu.Find<UIDropDown>("ShadowsQuality");
        }

        public static void Main()
        {
            BuildScene();
            ModInfo mod = new ModInfo();
            Console.WriteLine("Name: " + mod.Name);
            Console.WriteLine("Description: " + mod.Description);
            // ModInfo creates the menu, but the menu's contents come from Start, so StartAll must
            // run before FontChooser.
            StartAll();
            UIDropDown chooser = FontChooser();
            Console.WriteLine("fonts: " + string.Join(", ", chooser.items));
            PrintState();

            string line;
            while ((line = Console.ReadLine()) != null)
            {
                int index;
                // The button is used only after the load and select checks fail, so those words
                // never reach a button.
                UIButton button = UnityEngine.Object.FindObjectsOfType<UIButton>().FirstOrDefault(b => b.text == line);
                // load runs the level-load handler directly. select 2 picks the third font, while
                // select x, or select 9 with three fonts, falls through to the button lookup.
                if (line == "load")
                    new Scaling().OnLevelLoaded(LoadMode.LoadGame);
                else if (line.StartsWith("select ") && int.TryParse(line.Substring(7), out index) && index >= 0 && index < chooser.items.Length)
                    chooser.selectedIndex = index;
                else if (button != null)
                    button.SimulateClick();
                else
                    Console.WriteLine("no such button: " + line);
                PrintState();
            }
        }

        private static void PrintState()
        {
            UIDynamicFont font = (UIDynamicFont)UIView.defaultFont;
            Console.WriteLine("language: " + LocaleManager.instance.language);
            Console.WriteLine("font: size {0}, baseline {1}, lineHeight {2}, names {3}", font.size, font.baseline, font.lineHeight, string.Join(", ", font.baseFont.fontNames));
            foreach (UILabel label in UnityEngine.Object.FindObjectsOfType<UILabel>())
                Console.WriteLine("label {0}: textScale {1}", label.text, label.textScale.ToString(CultureInfo.InvariantCulture));
        }
    }
}
