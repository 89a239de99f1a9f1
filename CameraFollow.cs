/*
 * A component that holds one public flag, activarseButton, which the host and tests read back.
 */
using UnityEngine;

public class CameraFollow : MonoBehaviour {

    public bool activarseButton;
}
