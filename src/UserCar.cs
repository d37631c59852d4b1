/*
 * Holds only the car's Speed value.
 */
using UnityEngine;

public class UserCar : MonoBehaviour {
    public float Speed;
}
