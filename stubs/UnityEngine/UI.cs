// Stand-in for Unity's UI components, which cannot be had here: only the members that src/Assets calls.
namespace UnityEngine.UI
{
    public class Text : Behaviour
    {
        public string text = string.Empty;
    }

    public class Image : Behaviour
    {
    }
}
