// A stand-in for the Unity engine's UI: texts, images, buttons and sprites, with only what src/ calls.
namespace UnityEngine
{
    // A named placeholder: there is no art.
    public class Sprite : Object
    {
        public Sprite(string name) { this.name = name; }
    }
}

namespace UnityEngine.UI
{
    public class Text : MonoBehaviour
    {
        public string text;
    }

    public class Image : MonoBehaviour
    {
        public Sprite sprite;
    }

    public class Button : MonoBehaviour
    {
        // The Image on the button's object.
        public Image image => GetComponent<Image>();
    }
}
