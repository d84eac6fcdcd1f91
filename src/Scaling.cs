using ICities;
using UnityEngine;
using ColossalFramework.UI;

/*
    apply text scaling padded to game view UILabels's
*/

namespace CitiesLargeText {
  public class Scaling : LoadingExtensionBase {
    public override void OnLevelLoaded(LoadMode mode) {
      /*
      Called when the level (game, map, scenario etc) is finished loading
      */
      base.OnLevelLoaded(mode);
      
      UIView app = (UIView)GameObject.FindObjectOfType(typeof(UIView));

      if (app == null) return;

      foreach(UILabel ui_label in GameObject.FindObjectsOfType(typeof(UILabel))) { 
        // Labels already at or above the configured scale are left untouched, so the change only
        // ever enlarges text.
        if (ui_label.textScale < ModInfo.m_float_textScale) {
          ui_label.textScale = ModInfo.m_float_textScale;
          // Without this the larger text would be clipped at the label's edges.
          ui_label.clipChildren = false;
          // Forces a redraw so the new scale shows at once.
          ui_label.Invalidate();
        }
      }
    }
  }
}
