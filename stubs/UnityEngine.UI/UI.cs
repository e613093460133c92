// Stand-in for the Unity engine's UI: only the members the scripts call.
using UnityEngine;

namespace UnityEngine.UI
{
    public class Image : MonoBehaviour
    {
        public float fillAmount { get; set; }
    }

    public class Text : MonoBehaviour
    {
        public string text { get; set; }
    }
}
