// Stand-in for UnityEngine.UI.Image: its sprite and colour, nothing to draw.
namespace UnityEngine.UI {
    public class Image : Behaviour {
        public Sprite sprite;
        public Color color = Color.white;

        public void SetNativeSize() {
        }
    }
}
