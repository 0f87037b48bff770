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
	/// bubbleMessage, characterLinkedWithMessage, messageAttachSucces and bubbleCaptionMessage are
	/// parallel arrays and must share one index.
	/// </summary>
	public static string[] bubbleMessage;
	public static int[] characterLinkedWithMessage;
	public static bool[] messageAttachSucces;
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
	}
	
	/// <summary>
	/// back defaults to false, so callers that leave it out get the forward path.
	/// </summary>
	public static void OpenSceneEditor(bool back = false)
	{
	}
	
	public static void OpenSceneEditorNew(int id, bool back = false)
	{
	}
	
	//SAVE THE ID OF LAST SCREEN SEEN BY THE USER
	public static void SetLastScreen(int id)
	{
	}
	
	//CHECK IF WE HAVE ADDED MORE SCENES >>  IF THS IS TRUE, WE MIGHT NEED TO UPDATE THE SCENES
	//NUMBER SO THAT THE USER CAN SEE THE NEW SCENES !!!!
	public static void UpdateScenesCount(int count)
	{
	}
	
	//SET EDITED ID BACK TO FALSE
	public static void GenerateScenPrefs(int id)
	{
	}
	
	/// <summary>
	/// The face is passed as a string, not as a texture.
	/// </summary>
	public static void SaveSceneFace(int id, string input)
	{
	}
	
	//SAVE THE CHARACTER INTO MEMORY
	public static void SaveSceneCharacter(int id, int characterID)
	{
	}
	
	public static void SaveSceneCharacterColor(int id, string characterID)
	{
	}
	
	//SAVE THE ANIMATION INTO MEMORY
	public static void SaveSceneAnimation(int id, int animationID)
	{
	}
	
	//SAVE THE SCENE TYPE INTO MEMORY
	public static void SaveSceneType(int id, int type)
	{
	}

	//SAVE THE TEXT FOR A SCENE INTO MEMORY
	public static void SaveSceneText(int id, string input)
	{
	}
	
	//SAVE THE INPUTE TEXT AS TITLE HEADER
	public static void SaveClipTitle(string title)
	{
	}
	
	//SAVE THE INPUT TEXT AS DIRECTOR BODY
	public static void SaveClipDirector(string director)
	{
	}
	
	//SAVE THE ACTOR INPUT
	public static void SaveClipActor(string actor, int id)
	{
	}
	
	//SAVE A NUMBER REPRESENTING AN ACTION, THIS IS FOR QUICK VIDEOS, TELLING WE NEED TO EDIT A FACE
	public static void SaveQuickVideoEditedFace(int id, int _val)
	{
	}
	
	//native code shuold comunicate with this function
	public static void SaveUnlockedCharacter(int id, int _val)
	{
	}
	
	//native code shuold comunicate with this function
	public static void SaveUnlockedAnimation(int id, int _val)
	{
	}
	
	//native code shuold comunicate with this function
	public static void SaveUnlockedEnvironment(int id, int _val)
	{
	}
	
	/// <summary>
	/// The actor is stored by slot id, like SaveClipActor.
	/// </summary>
	public static void SaveIntroMessageActor(int id, string actor)
	{
	}
	
}
