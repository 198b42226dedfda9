/*
 * Stand-in for Unity's UI package (UnityEngine.UI): not Unity, only the members the app's scripts
 * call. The parts keep their state (text, sprite, fill, on/off, value) for the host to show.
 */
namespace UnityEngine.UI
{
    public class Selectable : Component
    {
        public bool interactable = true;
    }

    public class Button : Selectable { }

    public class Toggle : Selectable
    {
        public bool isOn;
    }

    public class Scrollbar : Selectable
    {
        public float value;
    }

    public class ScrollRect : Component
    {
        public bool vertical = true;
    }

    public class Text : Component
    {
        public string text = string.Empty;
    }

    public class Image : Component
    {
        public Sprite sprite;
        public Color color = Color.white;
        float fill = 1;

        /// <summary>Kept between 0 and 1, as Unity does.</summary>
        public float fillAmount
        {
            get => fill;
            set => fill = value < 0 ? 0 : value > 1 ? 1 : value;
        }
    }
}
