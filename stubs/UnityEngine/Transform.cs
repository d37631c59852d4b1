// Stand-in for UnityEngine.Transform: the hierarchy, scale and position (no rotation).
using System.Collections.Generic;

namespace UnityEngine {
    public class Transform : Component {
        internal List<Transform> children = new List<Transform>();
        Transform parentTransform;
        public Vector3 localScale = Vector3.one;
        public Vector3 localPosition;

        public Transform parent {
            get { return parentTransform; }
            set { SetParent(value); }
        }

        public Vector3 position {
            // Parent scale is ignored here; Unity scales localPosition by each parent's scale, and
            // its SetParent keeps world scale too.
            get { return parent == null ? localPosition : parent.position + localPosition; }
            set { localPosition = parent == null ? value : value - parent.position; }
        }

        public int childCount {
            get { return children.Count; }
        }

        public void SetParent(Transform p) {
            Vector3 world = position;
            if (parentTransform != null) parentTransform.children.Remove(this); else Player.roots.Remove(gameObject);
            parentTransform = p;
            if (p != null) p.children.Add(this); else Player.roots.Add(gameObject);
            position = world;
        }

        public Transform GetChild(int index) {
            return children[index];
        }

        public int GetSiblingIndex() {
            return parent == null ? Player.roots.IndexOf(gameObject) : parent.children.IndexOf(this);
        }
    }
}
