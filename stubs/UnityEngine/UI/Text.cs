// Stand-in for UnityEngine.UI.Text: the string it would draw.
namespace UnityEngine.UI {
    public class Text : Behaviour {
        public string text = "";
    }
}
