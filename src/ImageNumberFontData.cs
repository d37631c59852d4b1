/*
 * Draws numbers as images by mapping each character of a string to a sprite. Each group (digits,
 * dot, dollar) pairs a lookup string with a sprite list, and a character's position in the string
 * picks the sprite at the same index in the list. GetSourceSprite(string) walks the text and
 * collects one sprite per recognised character.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class ImageNumberFontData : MonoBehaviour {
    public ImageNumberFontChar[] temp;
    public bool refreshSpriteArray = true;
    public string numberSpriteString = "0123456789";
    public List<Sprite> numberSpriteArray;
    public Vector2 numberSpriteWidthAndHeight;

    public string dotSpriteString = ".";
    public List<Sprite> dotSpriteArray;
    public Vector2 dotSpriteWidthAndHeight;

    public string dollarSpriteString = "$";
    public List<Sprite> dollarSpriteArray;
    public Vector2 dollarSpriteWidthAndHeight;

 
    void Start () {
      
    }


	

    [ContextMenu("SortNumberSprite")]
    public void SortNumberSprite() {
        // Sorting by name keeps lookups right only if the names sort in the same order as
        // numberSpriteString; for example "n10" sorts before "n2".
        numberSpriteArray.Sort(delegate(Sprite a, Sprite b) {
            return (string.Compare(a.name, b.name));
        });
    }


    /// <summary>
    /// Returns null instead of throwing when the index is outside 0 to Count-1, for example index
    /// 10 on a ten-sprite list.
    /// </summary>
    public Sprite GetSourceSprite(List<Sprite> array,int targetCharIndex) {

        if (targetCharIndex < array.Count && targetCharIndex >= 0) {
            return array[targetCharIndex];
        } else {
            return null;
        }

    }

    public List<Sprite> GetSourceSprite(string targetStr) {

        List<Sprite> spriteList = new List<Sprite>();

        for (int i = 0; i < targetStr.Length; i++) {
            // Dot is tried first, then dollar, then digits, so a character in several lookup
            // strings takes the first match. Characters in none are skipped. For example, "$1.5"
            // gives dollar[0], number[1], dot[0], number[5].
            int index = dotSpriteString.IndexOf(targetStr[i]);
            if (index != -1) {
                spriteList.Add(dotSpriteArray[index]);
                continue;
            }

            index = dollarSpriteString.IndexOf(targetStr[i]);
            if (index != -1) {
                spriteList.Add(dollarSpriteArray[index]);
                continue;
            }
            
            index = numberSpriteString.IndexOf(targetStr[i]);
            if (index != -1) {
                spriteList.Add(numberSpriteArray[index]);
                continue;
            }
            
            
            
           


        }


        return spriteList;
	}

  
}
