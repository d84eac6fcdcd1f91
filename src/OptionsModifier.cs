/*
 * Attaches a main-menu panel component as a child of each UI panel named NewsFeedPanel found in
 * the scene when constructed, and calls update_myUI on each new child so it is filled in right
 * away.
 */
using System;
using UnityEngine;
using ColossalFramework;
using ColossalFramework.Plugins;
using ColossalFramework.Globalization;
using ColossalFramework.Packaging;
using ColossalFramework.Steamworks;
using ColossalFramework.UI;
using ColossalFramework.IO;
using ICities;

namespace CitiesLargeText
{
    class OptionsModifier
    {
        public OptionsModifier()
        {
            // UI panels which need to be modified
            UIPanel[] panels = GameObject.FindObjectsOfType<UIPanel>();
            // With no panel array returned, construction ends and nothing is attached.
            if (panels == null)
                return;
            UIPanel_daltelin_main_menu ui;
            foreach (UIPanel panel in panels)
            {
                if (panel.name.Equals("NewsFeedPanel"))
                {
                    ui = panel.AddUIComponent<UIPanel_daltelin_main_menu>();
                    ui.update_myUI();
                }
            }
        }
    }
}
