using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The message dialog. Yes (or OK) sends yesFunction to the target, No sends noFunction; both close it.
/// </summary>
public class InfoWindowsCtrl : MonoBehaviour {
    public Text info;
    public GameObject noButton;
    GameObject target;
    string yesFunction;
    string noFunction;

    public static void AddInfo(GameObject target, string info, string yesFunction = "", bool onlyOk = true, string noFunction = "") {
        InfoWindowsCtrl window = FindObjectOfType<InfoWindowsCtrl>();
        window.target = target;
        window.info.text = info;
        window.yesFunction = yesFunction;
        window.noFunction = noFunction;
        window.noButton.SetActive(!onlyOk);
        window.transform.localScale = Vector3.one;
    }

    public void OnYes() {
        Answer(yesFunction);
    }

    public void OnNo() {
        Answer(noFunction);
    }

    void Answer(string function) {
        // Closed first, so an answer that opens the dialog again keeps it open.
        transform.localScale = Vector3.zero;
        if (function != string.Empty) {
            target.SendMessage(function);
        }
    }
}
