using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class ImageNumberFont : MonoBehaviour {
    public ImageNumberFontData fontData;

    /// <summary>
    /// Each child image shows one character's sprite; children past the text are hidden.
    /// </summary>
    public void SetText(string text) {
        List<Sprite> sprites = fontData.GetSourceSprite(text);
        for (int i = 0; i < transform.childCount; i++) {
            GameObject child = transform.GetChild(i).gameObject;
            child.SetActive(i < sprites.Count);
            if (i < sprites.Count) {
                child.GetComponent<Image>().sprite = sprites[i];
            }
        }
    }
}
