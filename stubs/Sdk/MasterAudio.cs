// Stand-in for MasterAudio: a played sound is logged; at mixer volume 0 nothing plays.
using UnityEngine;

public static class MasterAudio {
    public static void PlaySound(string sType, float volumePercentage = 1, float? pitch = null, float delaySoundTime = 0, string variationName = null) {
        if (PersistentAudioSettings.MixerVolume != 0) {
            Debug.Log("Sound: " + sType);
        }
    }
}
