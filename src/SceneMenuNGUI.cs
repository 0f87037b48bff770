/*
 * Links a UI component to its SceneMenu; the scene menu level sets the link and hands this
 * component to GDAdsManager.
 */
using UnityEngine;

public class SceneMenuNGUI : MonoBehaviour {

	public SceneMenu sceneMenu;
}
