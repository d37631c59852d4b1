/*
 * Gives a typed view of the player's saved record, which Main.GetUserData returns. It holds the
 * coins, the current scene name and the current level, all readable and writable under keys spelt
 * like the properties.
 */
namespace GameDataEditor {
    public class GDEUserDataData : IGDEData {
        public int money {
            get { return Get<int>("money"); }
            set { Set("money", value); }
        }

        public string nowScene {
            get { return Get<string>("nowScene"); }
            set { Set("nowScene", value); }
        }

        public int nowlevel {
            get { return Get<int>("nowlevel"); }
            set { Set("nowlevel", value); }
        }
    }
}
