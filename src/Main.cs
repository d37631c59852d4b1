/*
 * Shares one access point to the game data. The first Sington call creates it and initialises
 * GDEDataManager from gde_data. The other methods read that data: keys by schema, the userData
 * record, and level records keyed level plus a number.
 */
using System.Collections.Generic;
using GameDataEditor;

public class Main {
    static Main sington;

    public static Main Sington() {
        if (sington == null) {
            sington = new Main();
            GDEDataManager.Init("gde_data");
        }
        return sington;
    }

    public Dictionary<string, object> GetGameDate() {
        return GDEDataManager.DataDictionary;
    }

    public List<string> GetKeysBySchema(string schema) {
        List<string> keys;
        GDEDataManager.GetAllDataKeysBySchema(schema, out keys);
        return keys;
    }

    public GDEUserDataData GetUserData() {
        GDEUserDataData userData;
        GetGameDate().TryGetCustom("userData", out userData);
        return userData;
    }

    /// <summary>
    /// The data of level n, or null when there is no such level.
    /// </summary>
    public GDELevelDataData GetNowLevelData(int n) {
        // For n = 3 this looks up the key level3.
        GDELevelDataData levelData;
        GetGameDate().TryGetCustom("level" + n, out levelData);
        return levelData;
    }
}
