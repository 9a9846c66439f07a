// Stand-in for Unity's UI components (UnityEngine.UI): only the members the scripts use.
namespace UnityEngine.UI
{
    public class Text : Component
    {
        public string text;
    }

    public class Image : Component
    {
        public float fillAmount;
    }

    public class RawImage : Component
    {
        public Texture2D texture;

        public void SetNativeSize() { }
    }
}
