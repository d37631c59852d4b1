/*
 * Collects the Car records on Awake. On Start it gives each map button a SceneData key, then posts
 * FreashSceneChoose for listeners to refresh. firstPurchaseReward unlocks the first two cars, so
 * it needs at least two Car records.
 */
using System.Collections.Generic;
using GameDataEditor;
using UnityEngine;

public class Garage : MonoBehaviour {
    public List<GDECarData> cars = new List<GDECarData>();
    public SceneButton[] sceneButtons;

    void Awake() {
        List<string> keys = Main.Sington().GetKeysBySchema("Car");
        for (int i = 0; i < keys.Count; i++) {
            GDECarData car;
            Main.Sington().GetGameDate().TryGetCustom(keys[i], out car);
            cars.Add(car);
        }
    }

    void Start() {
        // The map buttons take the maps in schema key order.
        List<string> keys = Main.Sington().GetKeysBySchema("SceneData");
        // Needs at least as many SceneData keys as there are buttons.
        for (int i = 0; i < sceneButtons.Length; i++) {
            sceneButtons[i].LoadData(keys[i]);
        }
        NotificationCenter.DefaultCenter.PostNotification(this, "FreashSceneChoose");
    }

    public void firstPurchaseReward() {
        cars[0].isunlcok = true;
        cars[1].isunlcok = true;
    }
}
