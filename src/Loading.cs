using UnityEngine;

public class Loading : MonoBehaviour {
    static string nextScene;

    /// <summary>
    /// Loads the loading scene first; its Loading then loads the scene asked for.
    /// </summary>
    public static void LoadScene(string scene, string loadingScene) {
        nextScene = scene;
        Application.LoadLevel(loadingScene);
    }

    void Start() {
        Application.LoadLevel(nextScene);
    }
}
