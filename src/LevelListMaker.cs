using System.Collections.Generic;
using UnityEngine;

public class LevelListMaker : MonoBehaviour {
    /// <summary>
    /// The children are the items: the first count are shown and returned, the rest hidden.
    /// </summary>
    public List<GameObject> MakeList(int count) {
        List<GameObject> list = new List<GameObject>();
        for (int i = 0; i < transform.childCount; i++) {
            GameObject item = transform.GetChild(i).gameObject;
            item.SetActive(i < count);
            if (i < count) {
                list.Add(item);
            }
        }
        return list;
    }
}
