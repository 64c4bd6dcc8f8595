// Stand-ins for UnityEngine.UI, written for this project. Nothing is drawn:
// the components keep what the scripts set (text, sprites, slider values, interactable flags).
namespace UnityEngine.UI
{
    public class Image : Behaviour
    {
        public Sprite overrideSprite { get; set; }
    }

    public class RawImage : Behaviour
    {
        public Texture texture { get; set; }
    }

    public class Text : Behaviour
    {
        public string text { get; set; } = "";
    }

    public class Selectable : Behaviour
    {
        public bool interactable { get; set; } = true;

        /// <summary>
        /// The Image on the same object, as the engine's default target graphic.
        /// </summary>
        public Image image { get { return GetComponent<Image>(); } }
    }

    public class Button : Selectable
    {
    }

    public class Slider : Selectable
    {
        public float value { get; set; }
    }

    public class GraphicRaycaster : Behaviour
    {
    }
}
