using UnityEngine;

public class CtrlChoose : MonoBehaviour {
    // One root a control scheme, indexed by the saved "CtrlType".
    public GameObject[] yess;
}
