/*
 * Lets the player place a face image for one scene. It loads the scene's saved face and moves or
 * rotates the face quad with the mouse. On finish it stores the image as a base64 PNG under that
 * scene and rebuilds SceneMenu's character preview.
 */
using UnityEngine;

public class FaceCustomizing : MonoBehaviour {

	public InputManager inputManager;
	public CharacterPreview characterPreview;
	public ImageConverter imageConverter;
	public SceneMenu sceneMenu;
	
	public int editedSceneID;

	public Texture2D faceImage;
	public GameObject faceObject;
	public RenderTexture renderTexture;
	public Material depthMaterial;
	public GameObject borderObject;
	
	public bool useGUI;
	
	public int selectedFace;
	
	private int i;
	
	private Vector3 lastMousePosition;
	
	void Start () 
	{
		faceImage = ShowDatas.LoadSceneFace(editedSceneID);
		ResetImage();
	}
	
	void Update()
	{
		FaceObjectDragging();
	}
	
	/// <summary>
	/// Restores the starting layout: faceImage shown unrotated at the parent's origin. GDAdsManager
	/// calls this after loading a picked image.
	/// </summary>
	public void ResetImage()
	{
		faceObject.renderer.material.mainTexture = faceImage;
		faceObject.transform.localPosition = Vector3.zero;
		faceObject.transform.eulerAngles = Vector3.zero;
	}
	
	public void RotateImage(int angle)
	{
		faceObject.transform.Rotate(new Vector3(0, 0, angle));
	}
	
	
	
	void FaceObjectDragging()
	{
		// inputDragging is still false on the first frame of a press, so that frame only records
		// the start position and the quad does not jump; on later frames a 50 pixel move shifts it
		// 0.5 units.
		if(Input.GetMouseButton(0))
		{
			// 100 screen pixels to a unit
			if(inputManager.inputDragging)
				faceObject.transform.position += (Input.mousePosition - lastMousePosition) * 0.01f;
			lastMousePosition = Input.mousePosition;
		}
		inputManager.inputDragging = Input.GetMouseButton(0);
	}
	
	public void Back()
	{
		ShowDatas.OpenSceneEditor(true);
	}
	
	public void Close()
	{
		gameObject.SetActive(false);
		// Rebuilds the preview with SceneMenu's current choices, so the newly saved face appears
		// on the character.
		sceneMenu.RefreshCharacterPreview(sceneMenu.chosenCharacter, sceneMenu.chosenAnimation);
	}
	
	public void FinishFace()
	{
		SaveTexture(faceImage);
		Close();
	}
	
	void SaveTexture(Texture2D texture)
	{
		ShowDatas.SaveSceneFace(editedSceneID, System.Convert.ToBase64String(texture.EncodeToPNG()));
	}
	
	public void TakePictureFromGallery()
	{
		GDAndroidManager.Instance.SelectImageFromGallery();
	}
	
	public void TakePictureFromCamera()
	{
		GDAndroidManager.Instance.TakePictureFromCamera();
	}
}
