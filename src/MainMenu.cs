using UnityEngine;



/// <summary>
/// Entry menu; sceneCount sets how many scene slots are shown.
/// </summary>
public class MainMenu : MonoBehaviour {

	public PreviewManager previewManager;
	
	public int sceneCount;
	
	/// <summary>
	/// Typed as Object, so the inspector accepts any asset here.
	/// </summary>
	public Object faceCostomization;
	
	public int actualScreen;
	public int actualScen;
	
	public Texture2D defaultFace;
	public Texture2D[] defaultFaces;
	
	void Start () 
	{
	}
	
	/// <summary>
	/// Takes the title, the director and exactly four actors, which matches the four actor labels
	/// in ShowManager.
	/// </summary>
	public void SaveSettings(string mTitle, string mDirector, string mActor1, string mActor2, string mActor3, string mActor4)
	{
	}
	public void OpenSceneEditor(int id)
	{
	}
	
	void OpenQuickEditor(int id)
	{
	}
}
