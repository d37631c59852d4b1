// Stand-in for UnityEngine.GameObject: components, activation with Unity's Awake, OnEnable, OnDisable
// and OnDestroy calls, and SendMessage.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine {
    public class GameObject : Object {
        List<Component> components = new List<Component>();
        public Transform transform;

        public GameObject(string name) {
            this.name = name;
            // Unity's constructor adds a plain Transform; this one adds a RectTransform.
            transform = (Transform)AddComponent(typeof(RectTransform));
            Player.roots.Add(this);
        }

        public bool activeSelf { get; private set; } = true;

        public bool activeInHierarchy {
            get { return activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
        }

        public Component AddComponent(Type componentType) {
            Component component = (Component)Activator.CreateInstance(componentType);
            component.gameObject = this;
            components.Add(component);
            if (transform != null && activeInHierarchy) {
                component.Enable();
            }
            return component;
        }

        public T AddComponent<T>() where T : Component {
            return (T)AddComponent(typeof(T));
        }

        public T GetComponent<T>() {
            return components.OfType<T>().FirstOrDefault();
        }

        public T[] GetComponents<T>() {
            return components.OfType<T>().ToArray();
        }

        public T[] GetComponentsInChildren<T>() {
            return Tree(false).SelectMany(g => g.components.OfType<T>()).ToArray();
        }

        public void SetActive(bool value) {
            bool was = activeInHierarchy;
            activeSelf = value;
            if (was != activeInHierarchy) {
                foreach (Component component in Tree(false).ToList().SelectMany(g => g.components.ToList())) {
                    if (value) component.Enable(); else component.Disable();
                }
            }
        }

        public void SendMessage(string methodName) {
            if (!activeInHierarchy) {
                return;
            }
            bool received = false;
            foreach (Component component in components.ToList()) {
                received |= component.Call(methodName);
            }
            if (!received) {
                Debug.Log("SendMessage " + methodName + " has no receiver!");
            }
        }

        // This object and its descendants; with all false, only those whose own activeSelf is set.
        internal IEnumerable<GameObject> Tree(bool all) {
            yield return this;
            foreach (Transform child in transform.children.ToList()) {
                if (all || child.gameObject.activeSelf) {
                    foreach (GameObject g in child.gameObject.Tree(all)) yield return g;
                }
            }
        }

        internal void Kill() {
            if (destroyed) {
                return;
            }
            SetActive(false);
            foreach (GameObject g in Tree(true).ToList()) {
                foreach (Component component in g.components) {
                    if (component.awake) component.Call("OnDestroy");
                    component.destroyed = true;
                }
                g.activeSelf = false;
                g.destroyed = true;
            }
            transform.SetParent(null);
            Player.roots.Remove(this);
        }
    }
}
