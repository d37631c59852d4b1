/*
 * Binds two toggles to the persisted audio volumes. Start unchecks a toggle whose stored volume is
 * 0, and OnSound and OnMusic store 1 when checked and 0 when unchecked.
 */
using UnityEngine;
using UnityEngine.UI;
public class SettingSound : MonoBehaviour
{
    
	public Toggle music;
    
	public Toggle sound;
    private void Start()
    {
        if (PersistentAudioSettings.MixerVolume == 0)
            sound.isOn = false;
        if (PersistentAudioSettings.MusicVolume == 0)
            music.isOn = false;
    }
    private void Update(){
    }
    public void OnSound(bool ison)
    {
        if(ison)
        PersistentAudioSettings.MixerVolume = 1;
        else
        PersistentAudioSettings.MixerVolume = 0;
    }
    
    public void OnMusic(bool ison)
    {
        if(ison)
        PersistentAudioSettings.MusicVolume = 1;
        else
        PersistentAudioSettings.MusicVolume = 0;
    }
}
