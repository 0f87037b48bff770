using UnityEngine;

/// <summary>
/// Holds the state for editing the face photo of the scene given by editedSceneID.
/// </summary>
public class FaceCustomizing : MonoBehaviour {

	public InputManager inputManager;
	public CharacterPreview characterPreview;
	public ImageConverter imageConverter;
	public SceneMenu sceneMenu;
	
	public int editedSceneID;

	public Texture2D faceImage;
	public GameObject faceObject;
	public RenderTexture renderText;
	public Material depthMaterial;
	public GameObject borderObject;
	
	public bool useGUI;
	
	public int selectedFace;
	
	private int i;
	
	void Start () 
	{

	}
	
	void Update()
	{
	}
	
	public void ResetImage()
	{
	}
	
	/// <summary>
	/// The angle is an int, so only whole-degree turns can be asked for.
	/// </summary>
	public void RotateImage(int angle)
	{
	}
	
	
	
	void FaceObjectDragging()
	{
	}
	
	public void Back()
	{
	}
	
	public void Close()
	{
	}
	
	public void FinishFace()
	{
	}
	
	void SaveTexture(Texture2D texture)
	{
	}
	
	public void TakePictureFromGallery()
	{
	}
	
	public void TakePictureFromCamera()
	{
	}
}
