// Stand-in for the Unity engine's UI, which no registry serves: the text and slider that the
// scripts fill. The other two namespaces exist only so that the scripts' using lines compile.
namespace UnityEngine.UI
{
    public class Text : Component
    {
        public string text = "";
    }

    public class Slider : Component
    {
        public float value;
    }
}

namespace UnityEngine.SceneManagement
{
    class SceneManager
    {
    }
}

namespace UnityEngine.Advertisements
{
    class Advertisement
    {
    }
}
