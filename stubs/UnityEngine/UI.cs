// Stand-in for the Unity engine's UI components (UnityEngine.UI) and the EventSystems namespace.
// Nothing is drawn: each component only holds the values the scripts set and read.
namespace UnityEngine.UI
{
    public class Text : Component
    {
        public string text = string.Empty;
        public Color color = new Color(1f, 1f, 1f);
    }

    public class Image : Component
    {
        public Sprite sprite;
    }

    public class Slider : Component
    {
        float current;
        float min;
        float max = 1f;

        /// <summary>Kept within minValue..maxValue.</summary>
        public float value { get { return current; } set { current = System.Math.Max(min, System.Math.Min(max, value)); } }
        public float minValue { get { return min; } set { min = value; this.value = current; } }
        public float maxValue { get { return max; } set { max = value; this.value = current; } }
    }

    public class Toggle : Component
    {
        public bool isOn;
    }

    public class InputField : Component
    {
        public string text = string.Empty;
    }
}

namespace UnityEngine.EventSystems
{
    public class EventSystem : Component { }
}
