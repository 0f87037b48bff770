/*
 * Handles main menu start-up and navigation. It pushes the default faces and scene count into
 * ShowDatas and shows the current scene's preview. It saves the credit texts before loading the
 * Show level and sends the player to a scene's editor.
 */
using UnityEngine;



public class MainMenu : MonoBehaviour {

	public PreviewManager previewManager;
	
	public int sceneCount;
	
	public Object faceCustomization;
	
	public int actualScreen;
	public int actualScene;
	
	public Texture2D defaultFace;
	public Texture2D[] defaultFaces;
	
	void Start () 
	{
		ShowDatas.defaultFace = defaultFace;
		ShowDatas.defaultFaces = defaultFaces;
		// Must run before PrepareFirstRunDatas, which sizes its arrays from the stored scenesCount
		// that this call may raise.
		ShowDatas.UpdateScenesCount(sceneCount);
		ShowDatas.PrepareFirstRunDatas();
		actualScreen = PlayerPrefs.GetInt("lastScreen");
		previewManager.GeneratePreview(actualScene, false);
	}
	
	public void SaveSettings(string mTitle, string mDirector, string mActor1, string mActor2, string mActor3, string mActor4)
	{
		ShowDatas.SaveClipTitle(mTitle);
		ShowDatas.SaveClipDirector(mDirector);
		ShowDatas.SaveClipActor(mActor1, 0);
		ShowDatas.SaveClipActor(mActor2, 1);
		ShowDatas.SaveClipActor(mActor3, 2);
		ShowDatas.SaveClipActor(mActor4, 3);
		// Intro 0 pairs the first actor with the first intro prefix and intro 1 pairs the director
		// with the second; ShowManager joins them for the title.
		ShowDatas.SaveIntroMessageActor(0, mActor1);
		ShowDatas.SaveIntroMessageActor(1, mDirector);
		Application.LoadLevel("Show");
	}
	public void OpenSceneEditor(int id)
	{
		ShowDatas.SetLastScreen(actualScreen);
		// In quick video mode the face is flagged for editing first; the scene editor opens in
		// either case.
		if(ShowDatas.quickVideoMode)
			OpenQuickEditor(id);
		ShowDatas.OpenSceneEditorNew(id);
	}
	
	void OpenQuickEditor(int id)
	{
		ShowDatas.lastQuickEdited = id;
		ShowDatas.SaveQuickVideoEditedFace(id, 1);
	}
}
