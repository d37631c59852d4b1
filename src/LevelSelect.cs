/*
 * Fills the level-select panel for the user's current scene and shows or hides it by tween; Awake
 * stores the static instance and starts hidden. goLevel gathers the LevelData keys whose
 * belongscene matches nowScene, asks the maker for that many items, and configures a LevelIcon on
 * each.
 */
using UnityEngine;
using System.Collections.Generic;
using DG.Tweening;

public class LevelSelect : MonoBehaviour {
    public LevelListMaker maker;

    public SelectType1 pageSelect;

    public bool isDebugVersion;

    public bool inShow;

    public static LevelSelect instance;

    public void Awake()
    {
       

        instance = this;
        Hide();
    }
    



    public void Show(){
        UITween.ShowTween("levelselectedPanel");
        inShow = true;

    }
    public void Hide(){
        UITween.HideTween("levelselectedPanel");
        inShow = false;

    }

    public void goLevel() {

        List<string> levelArry = new List<string>();
        List<string> keyslist = Main.Sington().GetKeysBySchema("LevelData");

        foreach (string k in keyslist)
        {
            GameDataEditor.GDELevelDataData levelData;

            Main.Sington().GetGameDate().TryGetCustom<string, object, GameDataEditor.GDELevelDataData>(k, out levelData);
            if (levelData.belongscene == Main.Sington().GetUserData().nowScene)
            {
                levelArry.Add(k);
            }
        }
        List<GameObject> makelist = maker.MakeList(levelArry.Count);

        // Indexes levelArry with the same i, so it relies on MakeList returning no more items than
        // requested.
        for (int i = 0; i < makelist.Count; i++)
        {
            GameDataEditor.GDELevelDataData levelData;
            Main.Sington().GetGameDate().TryGetCustom<string, object, GameDataEditor.GDELevelDataData>(levelArry[i], out levelData);

            // Drops the first five characters of the key and parses the rest, so a key such as
            // "Level12" yields 12; a non-numeric remainder throws. Level and starCount are set
            // before SetLock or SetUnLock, which read them.
            makelist[i].GetComponent<LevelIcon>().level = int.Parse(levelData.Key.Remove(0, 5));
            makelist[i].GetComponent<LevelIcon>().starCount = levelData.nowStars;

            if (!levelData.isunlcok && !isDebugVersion)
            {
                makelist[i].GetComponent<LevelIcon>().SetLock();
            }
            else {
                makelist[i].GetComponent<LevelIcon>().SetUnLock();
            }
        }

    }

    public void Back()
    {
        Loading.LoadScene("Garage", "Loading");
    }
}
