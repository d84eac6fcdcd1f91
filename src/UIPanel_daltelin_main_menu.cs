/*
 * Builds a menu panel under its parent and hooks it into the game's UI for switching language and
 * font. Start sizes the panel from the parent and stacks a caption, two language buttons and two
 * font-size buttons at fixed offsets. Each button is wired to its click handler, and Start
 * finishes by running the Chinese-language handler once. update_myUI clones the game's panel named
 * "Shadows" into this panel and reuses it as a font picker listing the fonts installed on the OS.
 * Choosing a font rewrites the base font names of every dynamic-font text component and refreshes
 * all UI views.
 */
using System;
using ColossalFramework;
using ColossalFramework.UI;
using UnityEngine;

namespace CitiesLargeText
{
    public partial class UIPanel_daltelin_main_menu : UIPanel
    {
        private ColossalFramework.UI.UILabel ui_caption;
        /// <summary>
        /// Keeps the cloned font-picker row between update_myUI calls, so a copy is made only when
        /// none exists or the old one was destroyed.
        /// </summary>
        private ColossalFramework.UI.UIPanel uipanel_font_name_select;
        private ColossalFramework.UI.UIPanel uipanel_font_size_select;

        /// <summary>
        /// Rows are fixed so that they fit the 290-high panel: caption 0–50, language buttons
        /// 60–110 and 120–170, font picker at 180 from update_myUI, and size buttons 250–280.
        /// </summary>
        public override void Start()
        {
            base.Start();
            this.width = this.parent.area.z;
            this.height = 290;
            this.relativePosition = new Vector3(0, this.parent.area.w);
            this.backgroundSprite = "MenuPanel";
            this.isVisible = true;
            this.canFocus = true;
            this.isInteractive = true;

            // AddUIComponent makes the caption a child of this panel, so its parent width used
            // below is this panel's width, already set from the parent.
            ui_caption = AddUIComponent(typeof(ColossalFramework.UI.UILabel)) as ColossalFramework.UI.UILabel;
            ui_caption.autoSize = false;
            ui_caption.textAlignment = UIHorizontalAlignment.Center;
            ui_caption.verticalAlignment = UIVerticalAlignment.Middle;
            ui_caption.text = "示例汉化组";
            ui_caption.textScale = 1.2f;
            ui_caption.relativePosition = new Vector3(0, 0);
            ui_caption.width = ui_caption.parent.width;
            ui_caption.height = 50;

            ColossalFramework.UI.UIButton uibutton_btn_chs = AddUIComponent(typeof(ColossalFramework.UI.UIButton)) as ColossalFramework.UI.UIButton;
            uibutton_btn_chs.autoSize = false;
            uibutton_btn_chs.text = "切换到简体中文";
            uibutton_btn_chs.textScale = 1.2f;
            // The language buttons sit 60 apart, leaving a 10 gap below each 50-high button.
            uibutton_btn_chs.relativePosition = new Vector3(0, 60);
            uibutton_btn_chs.width = this.width;
            uibutton_btn_chs.height = 50;
            uibutton_btn_chs.textColor = new Color32(255, 255, 255, 255);

            uibutton_btn_chs.normalBgSprite = "ButtonMenu";
            uibutton_btn_chs.disabledBgSprite = "ButtonMenuDisabled";
            uibutton_btn_chs.hoveredBgSprite = "ButtonMenuHovered";
            uibutton_btn_chs.focusedBgSprite = "ButtonMenuFocused";
            uibutton_btn_chs.pressedBgSprite = "ButtonMenuPressed";
            uibutton_btn_chs.textColor = new Color32(255, 255, 255, 255);
            uibutton_btn_chs.disabledTextColor = new Color32(7, 7, 7, 255);
            uibutton_btn_chs.hoveredTextColor = new Color32(7, 132, 255, 255);
            uibutton_btn_chs.focusedTextColor = new Color32(255, 255, 255, 255);
            uibutton_btn_chs.pressedTextColor = new Color32(30, 30, 44, 255);
            uibutton_btn_chs.playAudioEvents = true;
            uibutton_btn_chs.eventClick += eventClick_chs;

            ColossalFramework.UI.UIButton uibutton_btn_eng = AddUIComponent(typeof(ColossalFramework.UI.UIButton)) as ColossalFramework.UI.UIButton;
            uibutton_btn_eng.autoSize = false;
            uibutton_btn_eng.text = "Switch to English";
            uibutton_btn_eng.textScale = 1.2f;
            uibutton_btn_eng.relativePosition = new Vector3(0, 60 * 2);
            uibutton_btn_eng.width = this.width;
            uibutton_btn_eng.height = 50;
            uibutton_btn_eng.textColor = new Color32(255, 255, 255, 255);

            uibutton_btn_eng.normalBgSprite = "ButtonMenu";
            uibutton_btn_eng.disabledBgSprite = "ButtonMenuDisabled";
            uibutton_btn_eng.hoveredBgSprite = "ButtonMenuHovered";
            uibutton_btn_eng.focusedBgSprite = "ButtonMenuFocused";
            uibutton_btn_eng.pressedBgSprite = "ButtonMenuPressed";
            uibutton_btn_eng.textColor = new Color32(255, 255, 255, 255);
            uibutton_btn_eng.disabledTextColor = new Color32(7, 7, 7, 255);
            uibutton_btn_eng.hoveredTextColor = new Color32(7, 132, 255, 255);
            uibutton_btn_eng.focusedTextColor = new Color32(255, 255, 255, 255);
            uibutton_btn_eng.pressedTextColor = new Color32(30, 30, 44, 255);
            uibutton_btn_eng.playAudioEvents = true;
            uibutton_btn_eng.eventClick += eventClick_eng;

            ColossalFramework.UI.UIButton uibutton_font_size_add = AddUIComponent(typeof(ColossalFramework.UI.UIButton)) as ColossalFramework.UI.UIButton;
            uibutton_font_size_add.autoSize = false;
            uibutton_font_size_add.text = "放大字体";
            // Both size buttons share the row at y 250 (50 * 5). Each is 30 high, so the row ends
            // at y 280, 10 above the panel's bottom.
            uibutton_font_size_add.relativePosition = new Vector3(10, 50 * 5);
            uibutton_font_size_add.width = this.width / 2 - 20;
            uibutton_font_size_add.height = 30;
            uibutton_font_size_add.textColor = new Color32(255, 255, 255, 255);

            uibutton_font_size_add.normalBgSprite = "ButtonMenu";
            uibutton_font_size_add.disabledBgSprite = "ButtonMenuDisabled";
            uibutton_font_size_add.hoveredBgSprite = "ButtonMenuHovered";
            uibutton_font_size_add.focusedBgSprite = "ButtonMenuFocused";
            uibutton_font_size_add.pressedBgSprite = "ButtonMenuPressed";
            uibutton_font_size_add.textColor = new Color32(255, 255, 255, 255);
            uibutton_font_size_add.disabledTextColor = new Color32(7, 7, 7, 255);
            uibutton_font_size_add.hoveredTextColor = new Color32(7, 132, 255, 255);
            uibutton_font_size_add.focusedTextColor = new Color32(255, 255, 255, 255);
            uibutton_font_size_add.pressedTextColor = new Color32(30, 30, 44, 255);
            uibutton_font_size_add.playAudioEvents = true;
            uibutton_font_size_add.eventClick += eventClick_font_size_add;

            ColossalFramework.UI.UIButton uibutton_font_size_sub = AddUIComponent(typeof(ColossalFramework.UI.UIButton)) as ColossalFramework.UI.UIButton;
            uibutton_font_size_sub.autoSize = false;
            uibutton_font_size_sub.text = "缩小字体";
            // x is 10 + width/2 - 20 + 10, just past the add button's right edge plus a 10 gap.
            // For a panel 400 wide, each button is 180 wide: add covers 10–190, sub covers
            // 200–380, and 20 is left on the right.
            uibutton_font_size_sub.relativePosition = new Vector3(10 + this.width / 2 - 20 + 10, 50 * 5);
            uibutton_font_size_sub.width = this.width / 2 - 20;
            uibutton_font_size_sub.height = 30;
            uibutton_font_size_sub.textColor = new Color32(255, 255, 255, 255);

            uibutton_font_size_sub.normalBgSprite = "ButtonMenu";
            uibutton_font_size_sub.disabledBgSprite = "ButtonMenuDisabled";
            uibutton_font_size_sub.hoveredBgSprite = "ButtonMenuHovered";
            uibutton_font_size_sub.focusedBgSprite = "ButtonMenuFocused";
            uibutton_font_size_sub.pressedBgSprite = "ButtonMenuPressed";
            uibutton_font_size_sub.textColor = new Color32(255, 255, 255, 255);
            uibutton_font_size_sub.disabledTextColor = new Color32(7, 7, 7, 255);
            uibutton_font_size_sub.hoveredTextColor = new Color32(7, 132, 255, 255);
            uibutton_font_size_sub.focusedTextColor = new Color32(255, 255, 255, 255);
            uibutton_font_size_sub.pressedTextColor = new Color32(30, 30, 44, 255);
            uibutton_font_size_sub.playAudioEvents = true;
            uibutton_font_size_sub.eventClick += eventClick_font_size_sub;


            // Runs the Chinese handler directly with null sender and event args, so that handler
            // must not depend on either argument.
            eventClick_chs(null,null);
        }

        /// <summary>
        /// Can be called after Start. It looks up the live "Shadows" settings panel on each call
        /// and clones it only when the cached row is missing.
        /// </summary>
        public void update_myUI(){

            ColossalFramework.UI.UIPanel panel_ui_setting_shadow = null;

            ColossalFramework.UI.UIPanel[] panels = GameObject.FindObjectsOfType<ColossalFramework.UI.UIPanel>();

            if (panels == null) return;

            foreach (ColossalFramework.UI.UIPanel panel in panels)
            {
                // Every panel is checked, so if several are named "Shadows" the last one found is
                // the one cloned.
                if (panel.name.Equals("Shadows")) panel_ui_setting_shadow = panel;
            }

            // UnityEngine.Object's equality also treats a destroyed panel as null. A new copy is
            // then made instead of reusing a dead reference.
            if (uipanel_font_name_select == null)
            {
                uipanel_font_name_select = UnityEngine.GameObject.Instantiate<ColossalFramework.UI.UIPanel>(panel_ui_setting_shadow);
            }
            // Reparenting the transform moves the clone under this panel, so its relative position
            // at y 180 falls in the gap between the English button (ends at 170) and the size row
            // (starts at 250).
            uipanel_font_name_select.gameObject.transform.parent = this.transform;
            // Relies on the cloned hierarchy keeping child names "Label" and "ShadowsQuality" from
            // the original shadows setting.
            uipanel_font_name_select.Find<ColossalFramework.UI.UILabel>("Label").text = "字体样式选择：";
            uipanel_font_name_select.relativePosition = new Vector3(10, 180);

            ColossalFramework.UI.UIDropDown dropdown = uipanel_font_name_select.Find<ColossalFramework.UI.UIDropDown>("ShadowsQuality");
            dropdown.listPosition = ColossalFramework.UI.UIDropDown.PopupListPosition.Automatic;
            // The old items are cleared before the OS font names are added in order, so a dropdown
            // index matches the position in OSInstalledFontNames.
            dropdown.items= null;
            string[] OSInstalledFontNames = UnityEngine.Font.GetOSInstalledFontNames();

            for (int k = 0; k < OSInstalledFontNames.Length; k++)
            {
                dropdown.AddItem( OSInstalledFontNames[k]);
            }

            // The selected index is turned back into a name through dropdown.items[value]; for
            // example, picking the third entry uses items[2], the third installed font.
            dropdown.eventSelectedIndexChanged += delegate  (UIComponent component, int value)
            {
                ColossalFramework.UI.UITextComponent[] uitextcomponents = UnityEngine.Object.FindObjectsOfType<ColossalFramework.UI.UITextComponent>();
                ColossalFramework.UI.UIDynamicFont dynamicFont;
                if (uitextcomponents != null)
                {
                    foreach (ColossalFramework.UI.UITextComponent uitc in uitextcomponents)
                    {
                        // Only text components whose font is a UIDynamicFont are changed;
                        // components with any other font type are skipped.
                        dynamicFont = uitc.font as ColossalFramework.UI.UIDynamicFont;
                        if (dynamicFont == null) continue;
                        // A new one-element array replaces the whole list of base font names, so
                        // the chosen font is the only name left and none of the previous names
                        // stay as fallbacks.
                        dynamicFont.baseFont.fontNames = new string[1] { dropdown.items[value] };
                    }
                }

                // Runs after every component has been updated, so all views redraw with the chosen
                // font together.
                ColossalFramework.UI.UIView.RefreshAll(true);

            };


        }

    }
}
