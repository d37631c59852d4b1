// Stand-in for UnityEngine.Component, with the calls by name that Unity makes to its messages.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine {
    public class Component : Object {
        static Dictionary<string, MethodInfo> methods = new Dictionary<string, MethodInfo>();
        public GameObject gameObject;
        internal bool awake, started;

        public Transform transform {
            get { return gameObject.transform; }
        }

        public T GetComponent<T>() {
            return gameObject.GetComponent<T>();
        }

        public void SendMessage(string methodName) {
            gameObject.SendMessage(methodName);
        }

        internal void Enable() {
            if (!awake) {
                awake = true;
                Call("Awake");
            }
            if (this is Behaviour && ((Behaviour)this).enabled) {
                Call("OnEnable");
            }
        }

        internal void Disable() {
            if (awake && this is Behaviour && ((Behaviour)this).enabled) {
                Call("OnDisable");
            }
        }

        // Calls a method without parameters of any visibility, as Unity calls Start or a SendMessage.
        internal bool Call(string method) {
            string key = GetType().FullName + "." + method;
            MethodInfo info;
            if (!methods.TryGetValue(key, out info)) {
                for (Type t = GetType(); info == null && t != null; t = t.BaseType) {
                    // Only parameterless methods match here; Unity's SendMessage can also pass one
                    // argument to its receiver.
                    info = t.GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly, null, Type.EmptyTypes, null);
                }
                methods[key] = info;
            }
            if (info == null) {
                return false;
            }
            Player.Safe(() => info.Invoke(this, null));
            return true;
        }
    }
}
