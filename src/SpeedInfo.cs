/*
 * Shows speed truncated toward zero, so 12.9 reads 12.
 */
using UnityEngine;
using UnityEngine.UI;

public class SpeedInfo : MonoBehaviour {
    public Text speedText;

    public void SetSpeed(float speed) {
        speedText.text = "" + (int)speed;
    }
}
