// Stand-in for UnityEngine.PlayerPrefs, kept in memory.
using System.Collections.Generic;

namespace UnityEngine {
    public static class PlayerPrefs {
        static Dictionary<string, object> prefs = new Dictionary<string, object>();

        public static int GetInt(string key, int defaultValue = 0) {
            object value;
            return prefs.TryGetValue(key, out value) ? (int)value : defaultValue;
        }

        public static void SetInt(string key, int value) {
            prefs[key] = value;
        }

        public static float GetFloat(string key) {
            // A missing key throws here, where Unity's GetFloat returns 0.
            return (float)prefs[key];
        }

        public static void SetFloat(string key, float value) {
            prefs[key] = value;
        }

        public static bool HasKey(string key) {
            return prefs.ContainsKey(key);
        }

        public static void DeleteAll() {
            prefs.Clear();
        }
    }
}
