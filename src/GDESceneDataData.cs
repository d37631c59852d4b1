/*
 * Gives a typed view of one map record: its unlock flag, which is the only writable value, the
 * preview image name, the coin price, whether it unlocks by watching an ad, and the usd and paykey
 * strings. Each property reads the key of its own name.
 */
namespace GameDataEditor {
    public class GDESceneDataData : IGDEData {
        public bool isunlcok {
            get { return Get<bool>("isunlcok"); }
            set { Set("isunlcok", value); }
        }

        public string viewImage {
            get { return Get<string>("viewImage"); }
        }

        public int money {
            get { return Get<int>("money"); }
        }

        public string usd {
            get { return Get<string>("usd"); }
        }

        public bool watchadMap {
            get { return Get<bool>("watchadMap"); }
        }

        public string paykey {
            get { return Get<string>("paykey"); }
        }
    }
}
