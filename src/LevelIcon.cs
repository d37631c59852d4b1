/*
 * Shows one level button: the list builder sets level and starCount, then calls SetLock or
 * SetUnLock to pick the locked or numbered look. Clicking an unlocked icon stores the level as
 * current and loads the game scene.
 */
using UnityEngine;
using UnityEngine.UI;

public class LevelIcon : MonoBehaviour {
    public Text levelText;
    public ImageNumberFont levelNumberText;
    public Image lockimage;
    public Image[] stars;
    public Image star;
    public Sprite lightStar;
    public Sprite darkStar;

	public int level;
	public int starCount;
	public bool islock;

    public Text number;
	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	public void SetLock(){
		islock = true;
		lockimage.enabled = true;
		star.gameObject.SetActive(false);
        if (levelText != null)
        {
            levelText.enabled = false;
        }
        if (levelNumberText != null)
        {
            levelNumberText.gameObject.SetActive(false);
        }

		number.text = level + "";

	}

	public void SetUnLock(){
		islock = false;
		lockimage.enabled = false;
		star.gameObject.SetActive(true);
        if (levelText != null)
        {
            levelText.enabled = true;
            levelText.text = "" + level;
        }
        if (levelNumberText != null)
        {
            levelNumberText.gameObject.SetActive(true);
            levelNumberText.SetText("" + level);
        }

        number.text = level + "";
		// Shows only the first starCount stars; with 2 earned and three images, indices 0 and 1
		// show and 2 hides.
		for(int i=0; i<stars.Length; i++){
			if(i < starCount){
				stars[i].gameObject.SetActive(true);
			}else{
				stars[i].gameObject.SetActive(false);
			}
		}
	}

	public void OnClick(){
        MasterAudio.PlaySound("Menu_Click01", 1f, null, 0.0f);
		// Locked icons only play the sound; nowlevel is written before the load so the game scene
		// can read it.
		if(!islock){
			Main.Sington().GetUserData().nowlevel = level;

            Loading.LoadScene("ingame", "Loading");

            GoogleAnalyticsV4.instance.LogEvent("PlayLevel", "Level" + level, "money", 0);


        }
	}
}
