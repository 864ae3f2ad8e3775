// Stand-in for the engine's TextMeshPro components: a text and an input field, each holding a string.
using UnityEngine;

namespace TMPro
{
    public class TMP_Text : Component
    {
        public string text { get; set; } = "";
    }

    public class TMP_InputField : Component
    {
        public string text { get; set; } = "";
    }
}
