/*
 * Click handlers for the main-menu panel: two set the game's language to Chinese or English and
 * then call update_myUI, and two step a shared font size up or down by one, write it into every
 * dynamic font used by text components in the scene, and refresh all views. The size field is the
 * state the two font handlers share.
 */
using System;
using CitiesLargeText;
using ColossalFramework.Globalization;
using ColossalFramework.Plugins;
using ColossalFramework.UI;
using UnityEngine;

namespace CitiesLargeText
{
    public partial class UIPanel_daltelin_main_menu : UIPanel
    {
        /// <summary>
        /// Starts at 16 and moves by one per font click; it is not read back from the fonts, so it
        /// holds the last size applied.
        /// </summary>
        private int sm_int_font_size = 16;

        private void eventClick_chs(UIComponent component, UIMouseEventParameter eventParam)
        {
            LocaleManager.ForceReload();//强制重新加载语言
            LocaleManager.instance.language = "zh";
            update_myUI();
        }

        private void eventClick_eng(UIComponent component, UIMouseEventParameter eventParam)
        {
            LocaleManager.ForceReload();//强制重新加载语言
            LocaleManager.instance.language = "en";
            update_myUI();
        }

        private void eventClick_font_size_add(UIComponent component, UIMouseEventParameter eventParam)
        {
            // There is no upper limit: from 16, one click gives size 17 with baseline and line
            // height 18.
            sm_int_font_size++;//增大字体

            UITextComponent[] arrComponent = UnityEngine.Object.FindObjectsOfType<UITextComponent>();
            if (arrComponent != null)
            {
                UIDynamicFont dynamicFont;
                foreach (UITextComponent objComponent in arrComponent)
                {
                    dynamicFont = objComponent.font as UIDynamicFont;
                    // Text components whose font is not a UIDynamicFont keep their size.
                    if (dynamicFont == null) continue;
                    dynamicFont.size = sm_int_font_size;
                    dynamicFont.baseline = sm_int_font_size + 1;
                    dynamicFont.lineHeight = sm_int_font_size + 1;
                }
            }
            // Runs once, after all fonts are changed, so the views redraw using the new sizes.
            UIView.RefreshAll(true);//刷新

        }

        private void eventClick_font_size_sub(UIComponent component, UIMouseEventParameter eventParam)
        {
            // The size stops at 1, so repeated clicks never make it zero or negative.
            if (sm_int_font_size > 1) sm_int_font_size--;//缩小字体

            UITextComponent[] arrComponent = UnityEngine.Object.FindObjectsOfType<UITextComponent>();
            if (arrComponent != null)
            {
                UIDynamicFont dynamicFont;
                foreach (UITextComponent objComponent in arrComponent)
                {
                    dynamicFont = objComponent.font as UIDynamicFont;
                    if (dynamicFont == null) continue;
                    // At the floor of 1, fonts get size 1 with baseline and line height 2.
                    dynamicFont.size = sm_int_font_size;
                    dynamicFont.baseline = sm_int_font_size + 1;
                    dynamicFont.lineHeight = sm_int_font_size + 1;
                }
            }
            UIView.RefreshAll(true);//刷新

        }
    }
}
