// Stand-in for Unity's UI Slider: a slider.
namespace UnityEngine.UI
{
    public class Slider : Component
    {
        public float value;
    }
}
