/*
 * Adds each frame's scaled time to time, so it stops while the time scale is zero.
 */
using UnityEngine;

public class CarParkGameRule : MonoBehaviour {
    public float time;
    public UserCar userCar;

    void Update() {
        time += Time.deltaTime;
    }
}
