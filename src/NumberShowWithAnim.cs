/*
 * Serves as a base for number displays. Enabling starts the overridable DoUpdate coroutine, which
 * does nothing here, disabling stops it, and FreashCoins writes a number straight into numberText.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.UI;

public class NumberShowWithAnim : MonoBehaviour {
    public Text numberText;

    public virtual void OnEnable() {
        StartCoroutine(DoUpdate());
    }

    public virtual void OnDisable() {
        StopAllCoroutines();
    }

    public virtual IEnumerator DoUpdate() {
        yield break;
    }

    public void FreashCoins(int number) {
        numberText.text = "" + number;
    }
}
