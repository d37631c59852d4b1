// Stand-in for the Game Data Editor runtime's IGDEData, the base of the data classes: a field read or
// written goes to the shared item in DataDictionary, so every later read sees a change.
using System.Collections.Generic;

namespace GameDataEditor {
    public class IGDEData {
        public string Key;
        Dictionary<string, object> item;

        internal void Load(string key, Dictionary<string, object> data) {
            Key = key;
            item = data;
        }

        protected T Get<T>(string field) {
            return (T)item[field];
        }

        protected void Set(string field, object value) {
            item[field] = value;
        }
    }
}
