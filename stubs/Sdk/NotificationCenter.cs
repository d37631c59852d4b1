// Stand-in for NotificationCenter: a posted name is sent by SendMessage to each live observer of it.
using System.Collections.Generic;
using UnityEngine;

public class NotificationCenter {
    public static NotificationCenter DefaultCenter = new NotificationCenter();
    Dictionary<string, List<Component>> observers = new Dictionary<string, List<Component>>();

    public void AddObserver(Component observer, string name) {
        if (!observers.ContainsKey(name)) observers[name] = new List<Component>();
        observers[name].Add(observer);
    }

    public void PostNotification(Component aSender, string aName) {
        if (!observers.ContainsKey(aName)) {
            return;
        }
        observers[aName].RemoveAll(o => o == null);
        foreach (Component observer in observers[aName].ToArray()) observer.SendMessage(aName);
    }
}
