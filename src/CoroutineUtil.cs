using System.Collections;
using UnityEngine;

public class CoroutineUtil {
    /// <summary>
    /// Waits on real time, so it runs on while the time scale is zero.
    /// </summary>
    public static IEnumerator WaitForRealSeconds(float time) {
        float end = Time.realtimeSinceStartup + time;
        while (Time.realtimeSinceStartup < end) {
            yield return null;
        }
    }
}
