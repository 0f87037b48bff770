/*
 * A component with no members; the show level creates it on an object that it keeps inactive.
 */
using UnityEngine;

public class VideoShowManager : MonoBehaviour {
}
