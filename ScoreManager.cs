/*
 * A component that holds one public float, scoreCount, which tests expect to be 100 after a first
 * win.
 */
using UnityEngine;

public class ScoreManager : MonoBehaviour {

    public float scoreCount;
}
