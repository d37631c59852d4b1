// Stand-in for UnityEngine.Behaviour.
namespace UnityEngine {
    public class Behaviour : Component {
        public bool enabled = true;
    }
}
