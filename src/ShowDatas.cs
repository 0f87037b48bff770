using UnityEngine;

/// <summary>
/// Every field is static, so the show settings stay for the whole app session, across scene loads.
/// </summary>
public class ShowDatas : MonoBehaviour {
	
	//Quick Video generation edit them or not
	public static string quickVideoName;
	/// <summary>
	/// When true, the quick video flow is used instead of editing each scene.
	/// </summary>
	public static bool quickVideoMode = false;
	
	public static int lastQuickEdited;
	
	public static Texture2D defaultFace;
	public static Texture2D[] defaultFaces;
	
	//flags used to generate each scene
	public static bool quickEditFinished = false;
	/// <summary>
	/// One flag for each scene index; the array must be sized before it is used.
	/// </summary>
	public static bool[] editFinished;
	
	public static int mCharacterSelected = 0;
	
	public static bool[] faceSelectionDone;
	public static bool[] quickfaceSelectionDone;
	
	/// <summary>
	/// bubbleMessage, characterLinkedWithMessage, messageAttachSuccess and bubbleCaptionMessage are
	/// parallel arrays and must share one index.
	/// </summary>
	public static string[] bubbleMessage;
	public static int[] characterLinkedWithMessage;
	public static bool[] messageAttachSuccess;
	public static string[] bubbleCaptionMessage;
	
	public static int lastCustomEdited;
	
	/// <summary>
	/// rateCount and shouldDisplayRateMe together decide when the rating prompt is shown.
	/// </summary>
	public static int rateCount;
	public static bool shouldDisplayRateMe;
	
	//old messages
	static string[] oldintroMessages = 
	{ 
		"Introducing ",
		" featuring the amazing talents of ",
		"", 
		"",
		"",
		"",
		"",
		""
	};
	
	//new messages
	static string[] introMessages =
	{ 
		"Introducing ",
		" -  She is directed by ",
		"", 
		"",
		"",  
		"",  
		"",  
		""	
	};
	
	
	
	/// <summary>
	/// chosenSong is an index into the song list.
	/// </summary>
	public static int chosenSong;
	public static bool canPush;
	
	public static void PrepareFirstRunDatas()
	{
		int count = PlayerPrefs.GetInt("scenesCount");
		editFinished = new bool[count];
		faceSelectionDone = new bool[count];
		quickfaceSelectionDone = new bool[count];
		bubbleMessage = new string[count];
		characterLinkedWithMessage = new int[count];
		messageAttachSuccess = new bool[count];
		bubbleCaptionMessage = new string[count];
		for(int i = 0; i < count; i++)
		{
			editFinished[i] = PlayerPrefs.GetInt("edited" + i) == 1;
			faceSelectionDone[i] = PlayerPrefs.HasKey("face" + i);
			bubbleMessage[i] = PlayerPrefs.GetString("text" + i);
		}
		shouldDisplayRateMe = PlayerPrefs.GetInt("rateMe", 1) == 1;
	}
	
	/// <summary>
	/// back defaults to false, so callers that leave it out get the forward path.
	/// </summary>
	public static void OpenSceneEditor(bool back = false)
	{
		if(back)
		{
			PlayerPrefs.SetInt("edited" + lastCustomEdited, 1);
			Application.LoadLevel("MainMenu");
		}
		else
			Application.LoadLevel("SceneMenu");
	}
	
	public static void OpenSceneEditorNew(int id, bool back = false)
	{
		lastCustomEdited = id;
		OpenSceneEditor(back);
	}
	
	//SAVE THE ID OF LAST SCREEN SEEN BY THE USER
	public static void SetLastScreen(int id)
	{
		PlayerPrefs.SetInt("lastScreen", id);
	}
	
	//CHECK IF WE HAVE ADDED MORE SCENES >>  IF THS IS TRUE, WE MIGHT NEED TO UPDATE THE SCENES
	//NUMBER SO THAT THE USER CAN SEE THE NEW SCENES !!!!
	public static void UpdateScenesCount(int count)
	{
		int stored = PlayerPrefs.GetInt("scenesCount");
		for(int i = stored; i < count; i++)
			GenerateScenePrefs(i);
		if(count > stored)
			PlayerPrefs.SetInt("scenesCount", count);
	}
	
	//SET EDITED ID BACK TO FALSE
	public static void GenerateScenePrefs(int id)
	{
		PlayerPrefs.SetInt("edited" + id, 0);
	}
	
	/// <summary>
	/// The face is passed as a string, not as a texture.
	/// </summary>
	public static void SaveSceneFace(int id, string input)
	{
		PlayerPrefs.SetString("face" + id, input);
		faceSelectionDone[id] = true;
	}
	
	//SAVE THE CHARACTER INTO MEMORY
	public static void SaveSceneCharacter(int id, int characterID)
	{
		PlayerPrefs.SetInt("character" + id, characterID);
	}
	
	public static void SaveSceneCharacterColor(int id, string characterColor)
	{
		PlayerPrefs.SetString("characterColor" + id, characterColor);
	}
	
	//SAVE THE ANIMATION INTO MEMORY
	public static void SaveSceneAnimation(int id, int animationID)
	{
		PlayerPrefs.SetInt("animation" + id, animationID);
	}
	
	//SAVE THE SCENE TYPE INTO MEMORY
	public static void SaveSceneType(int id, int type)
	{
		PlayerPrefs.SetInt("type" + id, type);
	}

	//SAVE THE TEXT FOR A SCENE INTO MEMORY
	public static void SaveSceneText(int id, string input)
	{
		PlayerPrefs.SetString("text" + id, input);
		bubbleMessage[id] = input;
	}
	
	//SAVE THE INPUTE TEXT AS TITLE HEADER
	public static void SaveClipTitle(string title)
	{
		PlayerPrefs.SetString("title", title);
	}
	
	//SAVE THE INPUT TEXT AS DIRECTOR BODY
	public static void SaveClipDirector(string director)
	{
		PlayerPrefs.SetString("director", director);
	}
	
	//SAVE THE ACTOR INPUT
	public static void SaveClipActor(string actor, int id)
	{
		PlayerPrefs.SetString("actor" + id, actor);
	}
	
	//SAVE A NUMBER REPRESENTING AN ACTION, THIS IS FOR QUICK VIDEOS, TELLING WE NEED TO EDIT A FACE
	public static void SaveQuickVideoEditedFace(int id, int _val)
	{
		PlayerPrefs.SetInt("quickFace" + id, _val);
	}
	
	//native code shuold comunicate with this function
	public static void SaveUnlockedCharacter(int id, int _val)
	{
		PlayerPrefs.SetInt("unlockedCharacter" + id, _val);
	}
	
	//native code shuold comunicate with this function
	public static void SaveUnlockedAnimation(int id, int _val)
	{
		PlayerPrefs.SetInt("unlockedAnimation" + id, _val);
	}
	
	//native code shuold comunicate with this function
	public static void SaveUnlockedEnvironment(int id, int _val)
	{
		PlayerPrefs.SetInt("unlockedEnvironment" + id, _val);
	}
	
	/// <summary>
	/// The actor is stored by slot id, like SaveClipActor.
	/// </summary>
	public static void SaveIntroMessageActor(int id, string actor)
	{
		PlayerPrefs.SetString("intro" + id, introMessages[id] + actor);
	}
	
	public static Texture2D LoadSceneFace(int id)
	{
		if(!PlayerPrefs.HasKey("face" + id))
			return defaultFace;
		Texture2D face = new Texture2D(2, 2);
		face.LoadImage(System.Convert.FromBase64String(PlayerPrefs.GetString("face" + id)));
		return face;
	}
}
