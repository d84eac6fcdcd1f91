// Stand-in for the game's UI framework (ColossalFramework.UI): only the members that the mod
// calls. Components form the engine's transform tree; drawing, sprites and sound are not rebuilt.
using System;
using System.Linq;
using UnityEngine;

namespace ColossalFramework.UI
{
    public delegate void MouseEventHandler(UIComponent component, UIMouseEventParameter eventParam);

    public delegate void PropertyChangedEventHandler<T>(UIComponent component, T value);

    public class UIMouseEventParameter
    {
    }

    public enum UIHorizontalAlignment
    {
        Center
    }

    public enum UIVerticalAlignment
    {
        Middle
    }

    public class UIComponent : MonoBehaviour
    {
        public float width { get; set; }
        public float height { get; set; }
        public Vector3 relativePosition { get; set; }
        public bool isVisible { get; set; }
        public bool canFocus { get; set; }
        public bool isInteractive { get; set; }
        public bool clipChildren { get; set; }
        public bool playAudioEvents { get; set; }

        public event MouseEventHandler eventClick;

        public UIComponent parent
        {
            get { return transform.parent == null ? null : transform.parent.component as UIComponent; }
        }

        /// <summary>
        /// Position and size: (x, y, width, height).
        /// </summary>
        public Vector4 area
        {
            get { return new Vector4(relativePosition.x, relativePosition.y, width, height); }
        }

        public virtual void Start()
        {
        }

        public UIComponent AddUIComponent(Type type)
        {
            UIComponent child = (UIComponent)Activator.CreateInstance(type);
            child.transform.parent = transform;
            return child;
        }

        public T AddUIComponent<T>() where T : UIComponent
        {
            return (T)AddUIComponent(typeof(T));
        }

        /// <summary>
        /// The first descendant with this name, searched depth first.
        /// </summary>
        public T Find<T>(string name) where T : UIComponent
        {
            foreach (UIComponent child in transform.children.Select(t => t.component).OfType<UIComponent>())
            {
                if (child.name == name && child is T) return (T)child;
                T found = child.Find<T>(name);
                if (found != null) return found;
            }
            return null;
        }

        /// <summary>
        /// What a user's click does: raises eventClick.
        /// </summary>
        public void SimulateClick()
        {
            if (eventClick != null) eventClick(this, new UIMouseEventParameter());
        }

        /// <summary>
        /// Invalidate does nothing here, unlike the game, where it marks the component to be
        /// redrawn.
        /// </summary>
        public void Invalidate()
        {
        }
    }

    public class UIPanel : UIComponent
    {
        public string backgroundSprite { get; set; }
    }

    public class UITextComponent : UIComponent
    {
        private UIFont m_font;

        public string text { get; set; }
        public float textScale { get; set; } = 1f;
        public bool autoSize { get; set; }
        public Color32 textColor { get; set; }
        public Color32 disabledTextColor { get; set; }
        public Color32 hoveredTextColor { get; set; }
        public Color32 focusedTextColor { get; set; }
        public Color32 pressedTextColor { get; set; }

        /// <summary>
        /// A component given no font of its own uses the interface's shared font.
        /// </summary>
        public UIFont font
        {
            get { return m_font ?? UIView.defaultFont; }
            set { m_font = value; }
        }
    }

    public class UILabel : UITextComponent
    {
        public UIHorizontalAlignment textAlignment { get; set; }
        public UIVerticalAlignment verticalAlignment { get; set; }
    }

    public class UIButton : UITextComponent
    {
        public string normalBgSprite { get; set; }
        public string disabledBgSprite { get; set; }
        public string hoveredBgSprite { get; set; }
        public string focusedBgSprite { get; set; }
        public string pressedBgSprite { get; set; }
    }

    public class UIDropDown : UITextComponent
    {
        public enum PopupListPosition
        {
            Automatic
        }

        private int m_selectedIndex = -1;

        public string[] items { get; set; }
        public PopupListPosition listPosition { get; set; }

        public event PropertyChangedEventHandler<int> eventSelectedIndexChanged;

        public void AddItem(string item)
        {
            items = (items ?? new string[0]).Concat(new[] { item }).ToArray();
        }

        public int selectedIndex
        {
            get { return m_selectedIndex; }
            set
            {
                m_selectedIndex = value;
                if (eventSelectedIndexChanged != null) eventSelectedIndexChanged(this, value);
            }
        }
    }

    public class UIFont
    {
    }

    public class UIDynamicFont : UIFont
    {
        public int size { get; set; }
        public int baseline { get; set; }
        public int lineHeight { get; set; }
        public Font baseFont { get; set; }
    }

    public class UIView : MonoBehaviour
    {
        /// <summary>
        /// The one font that all interface text uses unless given its own.
        /// </summary>
        public static UIFont defaultFont;

        // Redrawing is not rebuilt.
        public static void RefreshAll(bool force)
        {
        }
    }
}
