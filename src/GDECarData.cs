/*
 * Exposes a car record's unlock flag, read and written under the key isunlcok.
 */
namespace GameDataEditor {
    public class GDECarData : IGDEData {
        public bool isunlcok {
            get { return Get<bool>("isunlcok"); }
            set { Set("isunlcok", value); }
        }
    }
}
