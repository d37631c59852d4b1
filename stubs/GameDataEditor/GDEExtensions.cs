// Stand-in for the Game Data Editor runtime's dictionary extension, in the global namespace as its callers use it.
using System.Collections.Generic;

public static class GDEExtensions {
    public static bool TryGetCustom<TKey, TValue, TCustom>(this Dictionary<TKey, TValue> dict, TKey key, out TCustom data) where TCustom : GameDataEditor.IGDEData, new() {
        TValue value;
        data = null;
        if (!dict.TryGetValue(key, out value)) {
            return false;
        }
        data = new TCustom();
        data.Load(key.ToString(), value as Dictionary<string, object>);
        return true;
    }
}
