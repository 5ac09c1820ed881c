// Stand-in for TextMesh Pro (TMPro): the text component that src/ writes to.
using UnityEngine;

namespace TMPro
{
    public class TextMeshProUGUI : Behaviour
    {
        public string text = "";
    }
}
