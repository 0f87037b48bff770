/*
 * A component type that adds no members to MonoBehaviour.
 */
using UnityEngine;

public class MainMenuNguiScript : MonoBehaviour {
}
