/*
 * Gives a typed view of one level record: its scene, its star count and a writable unlock flag,
 * each stored under a key spelt like its property.
 */
namespace GameDataEditor {
    public class GDELevelDataData : IGDEData {
        public string belongscene {
            get { return Get<string>("belongscene"); }
        }

        public int nowStars {
            get { return Get<int>("nowStars"); }
        }

        public bool isunlcok {
            get { return Get<bool>("isunlcok"); }
            set { Set("isunlcok", value); }
        }
    }
}
