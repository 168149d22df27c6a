// Stand-in for Unity's UnityEngine.UI and TextMesh Pro: a button that can be locked, and a text.
namespace UnityEngine.UI
{
    public class Button : Component
    {
        public bool interactable = true;
    }
}

namespace TMPro
{
    public class TextMeshProUGUI : UnityEngine.Component
    {
        public string text = "";
    }
}
