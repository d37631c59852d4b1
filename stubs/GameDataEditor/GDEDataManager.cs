// Stand-in for the Game Data Editor runtime's GDEDataManager: the JSON data file read into DataDictionary.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.Json;

namespace GameDataEditor {
    public static class GDEDataManager {
        public static Dictionary<string, object> DataDictionary = new Dictionary<string, object>();

        // Reads Resources/<dataFilePath>.json beside the program: each key holds its fields and its _gdeSchema.
        public static bool Init(string dataFilePath) {
            DataDictionary.Clear();
            using (JsonDocument doc = JsonDocument.Parse(File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "Resources", dataFilePath + ".json")))) {
                foreach (JsonProperty item in doc.RootElement.EnumerateObject()) {
                    DataDictionary[item.Name] = item.Value.EnumerateObject().ToDictionary(f => f.Name, f => Value(f.Value));
                }
            }
            return true;
        }

        static object Value(JsonElement value) {
            switch (value.ValueKind) {
                case JsonValueKind.String: return value.GetString();
                // Only strings, whole numbers and booleans load here, and a float or a list
                // throws, though Game Data Editor stores both.
                case JsonValueKind.Number: return value.GetInt32();
                default: return value.GetBoolean();
            }
        }

        public static bool GetAllDataKeysBySchema(string schema, out List<string> dataKeys) {
            dataKeys = DataDictionary.Where(d => Equals(((Dictionary<string, object>)d.Value)["_gdeSchema"], schema)).Select(d => d.Key).ToList();
            return dataKeys.Count > 0;
        }
    }
}
