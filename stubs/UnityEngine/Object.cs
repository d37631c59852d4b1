// Stand-in for UnityEngine.Object: Destroy, FindObjectOfType, and a destroyed object comparing equal to null.
using System.Linq;

namespace UnityEngine {
    public class Object {
        public string name;
        internal bool destroyed;

        /// <summary>
        /// A component is ignored here and a GameObject goes at once; Unity destroys either after
        /// the current Update loop.
        /// </summary>
        public static void Destroy(Object obj, float t = 0) {
            if (t > 0) {
                Player.Later(t, () => Destroy(obj));
            } else if (obj is GameObject) {
                ((GameObject)obj).Kill();
            }
        }

        public static T FindObjectOfType<T>() where T : Component {
            return Player.Components().OfType<T>().FirstOrDefault();
        }

        public static bool operator ==(Object a, Object b) {
            bool aNull = (object)a == null || a.destroyed;
            bool bNull = (object)b == null || b.destroyed;
            return aNull || bNull ? aNull && bNull : ReferenceEquals(a, b);
        }

        public static bool operator !=(Object a, Object b) {
            return !(a == b);
        }

        public static implicit operator bool(Object obj) {
            return obj != null;
        }
    }
}
