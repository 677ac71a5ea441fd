// Stand-in for TextMesh Pro, written from what src/ and example/ call.
namespace TMPro
{
    public class TextMeshProUGUI : UnityEngine.Component
    {
        public string text;
    }
}
