// Stand-in for MasterAudio's PersistentAudioSettings: the saved volumes, in PlayerPrefs (null when unset).
using UnityEngine;

public static class PersistentAudioSettings {
    public static float? MixerVolume {
        get { return Get("MA_mixerVolume"); }
        set { PlayerPrefs.SetFloat("MA_mixerVolume", value.Value); }
    }

    public static float? MusicVolume {
        get { return Get("MA_musicVolume"); }
        set { PlayerPrefs.SetFloat("MA_musicVolume", value.Value); }
    }

    static float? Get(string key) {
        return PlayerPrefs.HasKey(key) ? PlayerPrefs.GetFloat(key) : (float?)null;
    }
}
