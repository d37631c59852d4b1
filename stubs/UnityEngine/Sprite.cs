// Stand-in for UnityEngine.Sprite: a name, nothing to draw.
namespace UnityEngine {
    public class Sprite : Object {
    }
}
