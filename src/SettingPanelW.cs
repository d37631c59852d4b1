/*
 * Panel widget whose image turns blue two seconds after SetColor is called.
 */
using UnityEngine;
using eeGames.Widget;
using UnityEngine.UI;

public class SettingPanelW : Widget {
    public Image colorImage;
    // Use this for initialization
    protected override void Awake() {
    }

    void OnDestroy() {
        DestroyWidget();
    }

    public void SetColor() {
        // The method is found by name, so this string must match DoChange.
        Invoke("DoChange", 2f);
    }

    public void DoChange() {
        colorImage.color = Color.blue;
    }
}
