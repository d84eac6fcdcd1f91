/*
 * Each test works in a freshly rebuilt scene. It then constructs ModInfo alone, calls Launch to
 * construct it and run every Start, or calls Scaling's level-load handler directly. Results are
 * read back through the same scene searches the example uses and through the shared
 * UIView.defaultFont. LocaleManager.instance is static and never reset, so a test that checks the
 * language sets it first.
 */
using System.Linq;
using CitiesLargeText;
using ColossalFramework.Globalization;
using ColossalFramework.UI;
using Example;
using ICities;
using UnityEngine;
using Xunit;
using Object = UnityEngine.Object;

namespace Tests
{
    /// <summary>
    /// Runs the mod the way the example does. The stand-in's scene is static, so every test
    /// starts from a new one and the tests, all in this one class, run one at a time.
    /// </summary>
    public class ModTests
    {
        /// <summary>
        /// FindObjectsOfType returns a copy, so Destroy can empty the list while this loop runs.
        /// BuildScene then replaces UIView.defaultFont, which undoes size and name changes from
        /// earlier tests.
        /// </summary>
        public ModTests()
        {
            foreach (Object obj in Object.FindObjectsOfType<Object>())
                Object.Destroy(obj);
            Program.BuildScene();
        }

        private static UIPanel_daltelin_main_menu Launch()
        {
            new ModInfo();
            Program.StartAll();
            return (UIPanel_daltelin_main_menu)Object.FindObjectOfType(typeof(UIPanel_daltelin_main_menu));
        }

        private static UIButton Button(string text)
        {
            // Single throws when no button, or more than one, carries this text.
            return Object.FindObjectsOfType<UIButton>().Single(b => b.text == text);
        }

        private static UIDynamicFont SharedFont
        {
            get { return (UIDynamicFont)UIView.defaultFont; }
        }

        [Fact]
        public void ConstructingModInfoHangsTheMenuUnderTheNewsFeedWithTheFontsListed()
        {
            new ModInfo();

            UIPanel_daltelin_main_menu menu = Object.FindObjectsOfType<UIPanel_daltelin_main_menu>().Single();
            Assert.Equal("NewsFeedPanel", menu.parent.name);
            // This fails on a machine with no font files in the OS fonts folder.
            Assert.NotEmpty(Font.GetOSInstalledFontNames());
            Assert.Equal(Font.GetOSInstalledFontNames(), Program.FontChooser().items);
            Assert.Equal("字体样式选择：", Program.FontChooser().parent.Find<UILabel>("Label").text);
        }

        [Fact]
        public void StartBuildsTheMenuBelowItsParentInSimplifiedChinese()
        {
            // The language is set to en first, so the zh check below proves that Start switched
            // it.
            LocaleManager.instance.language = "en";

            UIPanel_daltelin_main_menu menu = Launch();

            // With x 0 and y 200, the menu sits at the bottom edge of the 400 by 200 news panel,
            // as wide as that panel, with height 290.
            Assert.Equal(new Vector4(0, 200, 400, 290), menu.area);
            Assert.Equal("示例汉化组", Object.FindObjectsOfType<UILabel>().Single(l => l.parent == menu).text);
            Assert.Equal(new[] { "切换到简体中文", "Switch to English", "放大字体", "缩小字体" },
                Object.FindObjectsOfType<UIButton>().Where(b => b.parent == menu).Select(b => b.text));
            Assert.Equal("zh", LocaleManager.instance.language);
        }

        [Fact]
        public void LanguageButtonsSwitchTheLanguageAndKeepTheFontList()
        {
            Launch();

            Button("Switch to English").SimulateClick();
            Assert.Equal("en", LocaleManager.instance.language);
            Assert.Equal(Font.GetOSInstalledFontNames(), Program.FontChooser().items);

            Button("切换到简体中文").SimulateClick();
            Assert.Equal("zh", LocaleManager.instance.language);
            Assert.Equal(Font.GetOSInstalledFontNames(), Program.FontChooser().items);
        }

        [Fact]
        public void SizeButtonsMoveEveryDynamicFontOneStepFromTheLastSizeSet()
        {
            // This font starts at 30, yet one enlarge click leaves it at 17, 18, 18, the same as
            // the shared font stepping from 16, 17, 17. The plain UIFont label is passed over.
            UIDynamicFont own = new UIDynamicFont { size = 30, baseline = 30, lineHeight = 30 };
            new UILabel { font = own };
            new UILabel { font = new UIFont() };
            Launch();

            Button("放大字体").SimulateClick();
            Assert.Equal(new[] { 17, 18, 18 }, new[] { SharedFont.size, SharedFont.baseline, SharedFont.lineHeight });
            Assert.Equal(new[] { 17, 18, 18 }, new[] { own.size, own.baseline, own.lineHeight });

            Button("缩小字体").SimulateClick();
            Button("缩小字体").SimulateClick();
            // From 17, 18, 18, the two shrink clicks take one unit each, ending at 15, 16, 16.
            Assert.Equal(new[] { 15, 16, 16 }, new[] { SharedFont.size, SharedFont.baseline, SharedFont.lineHeight });
        }

        [Fact]
        public void ChoosingAFontSetsItAsEveryDynamicFontsName()
        {
            Launch();
            UIDropDown chooser = Program.FontChooser();

            chooser.selectedIndex = chooser.items.Length - 1;

            Assert.Equal(new[] { chooser.items.Last() }, SharedFont.baseFont.fontNames);
        }

        [Fact]
        public void ChoosingAFontLeavesANonDynamicFontAlone()
        {
            UIFont bitmap = new UIFont();
            UILabel label = new UILabel { font = bitmap };
            Launch();

            Program.FontChooser().selectedIndex = 0;

            // The label keeps the same reference: choosing a font neither replaces this UIFont nor
            // stops the shared font from taking the chosen name.
            Assert.Same(bitmap, label.font);
            Assert.Equal(new[] { Program.FontChooser().items[0] }, SharedFont.baseFont.fontNames);
        }

        [Fact]
        public void UpdatingTheMenuAgainKeepsOneChooserWithOneList()
        {
            UIPanel_daltelin_main_menu menu = Launch();

            menu.update_myUI();

            // A second update must replace the panel under the menu rather than add one, and
            // Single fails if there are two.
            Assert.Single(Object.FindObjectsOfType<UIPanel>(), p => p.parent == menu);
            Assert.Equal(Font.GetOSInstalledFontNames(), Program.FontChooser().items);
        }

        [Fact]
        public void LevelLoadRaisesOnlyLabelsUnderTheScale()
        {
            UILabel small = new UILabel { textScale = 0.8f, clipChildren = true };
            // The label exactly at the scale keeps clipChildren, as does the 1.5 one, which also
            // keeps its scale. Only the 0.8 label is raised, to 1.2, with clipping turned off.
            UILabel atScale = new UILabel { textScale = ModInfo.m_float_textScale, clipChildren = true };
            UILabel large = new UILabel { textScale = 1.5f, clipChildren = true };

            new Scaling().OnLevelLoaded(LoadMode.LoadGame);

            Assert.Equal(1.2f, small.textScale);
            Assert.False(small.clipChildren);
            Assert.True(atScale.clipChildren);
            Assert.Equal(1.5f, large.textScale);
            Assert.True(large.clipChildren);
        }

        [Fact]
        public void LevelLoadChangesNothingWithoutAUIView()
        {
            UILabel small = new UILabel { textScale = 0.8f };
            // This removes the only UIView, the one BuildScene made.
            Object.Destroy(Object.FindObjectOfType(typeof(UIView)));

            new Scaling().OnLevelLoaded(LoadMode.LoadGame);

            Assert.Equal(0.8f, small.textScale);
        }
    }
}
