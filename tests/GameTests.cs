/*
 * Runs the example levels on the engine and checks PlayerPrefs, ShowDatas, object state and
 * console output. The static constructor registers the levels once, and parallel runs are off
 * because the engine, prefs, Time and Console.Out are static and shared. Load clears prefs unless
 * told not to, loads a level and runs one frame. Type runs lines through Program.Execute, as the
 * host does, and returns what they printed.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class GameTests
{
	static GameTests()
	{
		Levels.Register();
	}

	static void Load(string level, bool clear = true)
	{
		if(clear)
			PlayerPrefs.DeleteAll();
		Application.LoadLevel(level);
		Engine.Frame();
	}

	static GameObject Find(string name) { return Engine.objects.Find(o => o.name == name); }
	static T Get<T>(string name) where T : Component { return Find(name).GetComponent<T>(); }
	static int Int(string key) { return PlayerPrefs.GetInt(key); }

	static string Dancer(GameObject character)
	{
		return character.name + " " + character.animation.clip.name + " " + character.GetComponent<CharacterManager>().face.renderer.material.mainTexture;
	}

	static string Printed(Action action)
	{
		StringWriter output = new StringWriter();
		Console.SetOut(output);
		action();
		return output.ToString();
	}

	static string Type(params string[] lines)
	{
		return Printed(() => Array.ForEach(lines, Program.Execute));
	}

	[Theory]
	[InlineData(typeof(HTLiquidSpriteSheet))]
	[InlineData(typeof(HTLiquidSpriteSheett))]
	public void SpriteSheetShowsTheTileForTheTime(Type type)
	{
		Texture2D sheet = new Texture2D(4, 2);
		// Pixel i gets red value i in row i / 4, so the bottom row holds 0–3 and the top row 4–7.
		// Counting tiles from the top left, tile 5 is column 1 of the bottom row, whose red is 1.
		for(int i = 0; i < 8; i++)
			sheet.SetPixel(i % 4, i / 4, new Color32((byte)i, 0, 0, 0));
		GameObject gameObject = new GameObject("Sheet");
		Material material = gameObject.AddComponent<Renderer>().material;
		material.SetTexture("_DiffuseTex", sheet);
		// AddComponent is reached through reflection so that one test runs against both types, and
		// dynamic then sets their fields by name.
		dynamic player = typeof(GameObject).GetMethod("AddComponent").MakeGenericMethod(type).Invoke(gameObject, null);
		player.uvAnimationTileX = 4;
		player.uvAnimationTileY = 2;
		player.spriteCount = 8;
		player.framesPerSecond = 10;
		Engine.Run(0.5f);
		// frame 5: tile 1 of the second row from the top
		Assert.Equal(1, ((Texture2D)material.GetTexture("_DiffuseTex")).GetPixel(0, 0).r);
	}

	[Fact]
	public void ScenesAreCountedAndTheEditorOpensForOne()
	{
		Load("MainMenu");
		PlayerPrefs.SetInt("edited1", 1);
		PlayerPrefs.SetString("text1", "Hi");
		ShowDatas.UpdateScenesCount(5);
		ShowDatas.UpdateScenesCount(3);
		ShowDatas.PrepareFirstRunDatas();
		// Scene 1 alone was marked edited, so its flag is the only 1 and its text Hi is bubble
		// message 1.
		Assert.Equal("01000 Hi True", string.Concat(ShowDatas.editFinished.Select(edited => edited ? 1 : 0)) + " " + ShowDatas.bubbleMessage[1] + " " + ShowDatas.shouldDisplayRateMe);
		Get<MainMenu>("MainMenu").actualScreen = 3;
		Type("MainMenu.OpenSceneEditor 2");
		Assert.Equal("SceneMenu 2 3 0", Application.loadedLevelName + " " + ShowDatas.lastCustomEdited + " " + Int("lastScreen") + " " + Int("quickFace2"));
		Load("MainMenu");
		ShowDatas.quickVideoMode = true;
		Type("MainMenu.OpenSceneEditor 1");
		ShowDatas.quickVideoMode = false;
		Assert.Equal("1 1", Int("quickFace1") + " " + ShowDatas.lastQuickEdited);
	}

	[Fact]
	public void MainMenuPreviewBuildsTheStoredScene()
	{
		// Prefs are cleared and written before loading, so Load is told not to clear them again.
		PlayerPrefs.DeleteAll();
		ShowDatas.SaveSceneType(0, 1);
		ShowDatas.SaveSceneCharacter(0, 1);
		Load("MainMenu", false);
		Assert.Contains("PreviewManager.actualPreview = Stage1", Type("wait 1", "show PreviewManager"));
		PreviewManager preview = Get<PreviewManager>("PreviewManager");
		SceneManager scene = preview.actualPreview.GetComponent<SceneManager>();
		scene.AddCharacterWithIndex(0, Resources.Load("Character0"), null, null, Vector3.zero, 0);
		Assert.Equal("Character0 Character1 Dance0 Blank 8x8", scene.characterManagers[0].name + " " + Dancer(scene.characterManagers[1].gameObject));
		Assert.Same(preview.previewRenderTexture, scene.sceneCamera.camera.targetTexture);
		preview.GeneratePreview(0, true);
		// The destroyed scene compares equal to null through the engine's == override, and the
		// rebuilt preview starts with no characters.
		Assert.True(scene == null);
		Assert.Empty(preview.actualPreview.GetComponent<SceneManager>().characterManagers);
	}

	[Fact]
	public void SceneEditorChoosesCharacterAndDance()
	{
		Load("MainMenu");
		// '1|1' passes two arguments. Scene 2's prefs then read back as character 1 and animation
		// 1, giving 11, and as 10 after RefreshAnimation 0.
		Type("MainMenu.OpenSceneEditor 2", "wait 0.1", "SceneMenu.RefreshCharacterPreview 1|1");
		CharacterPreview preview = Get<CharacterPreview>("CharacterPreview");
		string chosen = Dancer(preview.character) + " " + Int("character2") + Int("animation2");
		Type("SceneMenu.RefreshAnimation 0");
		Assert.Equal("Character1 Dance1 Blank 8x8 11 Character1 Dance0 Blank 8x8 10", chosen + " " + Dancer(preview.character) + " " + Int("character2") + Int("animation2"));
		Type("SceneMenu.ShowCharacterFace");
		Assert.Equal(2, Get<FaceCustomizing>("FaceCustomizing").editedSceneID);
		Assert.Same(Get<SceneMenu>("SceneMenu").previewTexture, preview.character.GetComponent<CharacterManager>().cameraParent.camera.targetTexture);
	}

	[Fact]
	public void PhonePhotoBecomesTheScenesFace()
	{
		Texture2D photo = new Texture2D(3, 2);
		photo.SetPixel(2, 1, new Color32(9, 8, 7, 6));
		string path = Path.GetTempFileName();
		File.WriteAllBytes(path, photo.EncodeToPNG());
		Load("MainMenu");
		// The gallery request only prints SelectImageFromGallery(), and the phone's reply is typed
		// as recieveImageMsg with the file's path.
		Assert.Contains("SelectImageFromGallery()", Type("MainMenu.OpenSceneEditor 1", "SceneMenu.ShowCharacterFace", "wait 0.1", "FaceCustomizing.TakePictureFromGallery", "GDAdsManager.recieveImageMsg " + path, "wait 0.1", "FaceCustomizing.RotateImage 90"));
		Transform face = Find("FaceObject").transform;
		Assert.Equal(" 3x2 90", face.renderer.material.mainTexture + " " + face.eulerAngles.z);
		Type("FaceCustomizing.ResetImage", "FaceCustomizing.FinishFace");
		Texture2D worn = (Texture2D)Get<CharacterPreview>("CharacterPreview").character.GetComponent<CharacterManager>().face.renderer.material.mainTexture;
		// After ResetImage and FinishFace, the face object is back at the origin, unrotated and
		// hidden, and the character's face keeps the photo's pixel.
		Assert.Equal("(0, 0, 0) (0, 0, 0) False RGBA(9, 8, 7, 6)", face.position + " " + face.eulerAngles + " " + face.gameObject.activeInHierarchy + " " + worn.GetPixel(2, 1));
		Type("FaceCustomizing.Back");
		Assert.Equal("MainMenu 1", Application.loadedLevelName + " " + Int("edited1"));
		File.Delete(path);
	}

	[Fact]
	public void BridgeCallsTheActivityMethodOfTheSameName()
	{
		Assert.Equal("com.unity3d.player.UnityPlayer.currentActivity.ShareGame(t, b)", Printed(() => GDAndroidManager.Instance.ShareGame("t", "b")).Trim());
	}

	static void LoadShow(bool quick)
	{
		// Scenes 0 and 2 are marked edited, scene 2 with stage 1 and the text Hello. SaveSettings
		// gets six '|'-separated values, and one more frame lets the show level start.
		Load("MainMenu");
		ShowDatas.SaveSceneType(2, 1);
		ShowDatas.SaveSceneText(2, "Hello");
		PlayerPrefs.SetInt("edited0", 1);
		PlayerPrefs.SetInt("edited2", 1);
		ShowDatas.quickVideoMode = quick;
		Type("MainMenu.SaveSettings My Show|Dana|Ann|Bo|Cy|Di");
		Engine.Frame();
		ShowDatas.quickVideoMode = false;
	}

	static string Shown()
	{
		// Lists which of these names have an active object, in this fixed order, so a snapshot
		// reads like 'Stage1 Bubble'.
		return string.Join(" ", new string[] { "TitlePanel", "Stage0", "Stage1", "Bubble", "CreditsScene", "EndScreenPanel" }.Where(name => Engine.objects.Exists(o => o.name == name && o.activeInHierarchy)));
	}

	[Fact]
	public void ShowPlaysTitleScenesCreditsAndEndScreen()
	{
		LoadShow(false);
		string seen = Shown();
		// Takes five snapshots two seconds apart, matching sceneClipDuration: Stage0, Stage1 with
		// the bubble, credits, then the end screen twice.
		for(int i = 0; i < 5; i++)
		{
			Engine.Run(2);
			seen += ";" + Shown();
			if(Find("Bubble").activeInHierarchy)
				Assert.Equal("Hello (0, 2, 0)", Get<UILabel>("BubbleLabel").text + " " + Find("Bubble").transform.position);
		}
		Assert.Equal("TitlePanel;Stage0;Stage1 Bubble;CreditsScene;EndScreenPanel;EndScreenPanel", seen);
		Assert.Equal("My Show Introducing Ann -  She is directed by Dana Di", Get<UILabel>("titleText").text + " " + Get<UILabel>("titleDirectorText").text + " " + Get<UILabel>("creditsActor4Text").text);
	}

	[Fact]
	public void QuickModeReplayRatePromptAndBackToMenu()
	{
		LoadShow(true);
		int quick = Engine.objects.Count(o => o.name.StartsWith("Stage"));
		ShowDatas.rateCount = 2;
		// With rateCount at 2, the replay after 13 seconds of show brings up the rate prompt,
		// which shows in the printed output.
		Assert.Contains("CallRateMeNative", Type("wait 13", "ShowManager.ReplayVideo", "wait 0.1"));
		Assert.Equal("4 TitlePanel 2", quick + " " + Shown() + " " + Engine.objects.Count(o => o.name.StartsWith("Stage")));
		Assert.DoesNotContain("CallRateMeNative", Type("GDAdsManager.declineToRateApp x", "wait 9"));
		// The back button disables at once, but the menu loads only after a delay: the level is
		// still Show at 0.4 s and MainMenu by 0.6 s.
		Type("ShowManager.BackToMenuButton", "wait 0.4");
		Assert.Equal("Show False", Application.loadedLevelName + " " + Get<UIButton>("BackButton").isEnabled);
		Type("wait 0.2");
		Assert.Equal("MainMenu", Application.loadedLevelName);
	}

	[Fact]
	public void PhoneMessagesMusicAndPurchases()
	{
		Load("MainMenu");
		Type("GDAdsManager.MusicToggle", "GDAdsManager.SoundToggle");
		Load("MainMenu", false);
		GDAdsManager ads = Get<GDAdsManager>("GDAdsManager");
		string stored = ads.audioSource.mute + " " + ads.musicSlider.value + ads.soundSlider.value;
		Type("GDAdsManager.MusicToggle", "GDAdsManager.recieveAudioMsg /tmp/song.wav", "wait 0.1", "GDAdsManager.AudioConversionProgress 0.5", "GDAdsManager.OnApplicationPause True");
		bool paused = !ads.audioSource.isPlaying;
		Type("GDAdsManager.OnApplicationPause False");
		Assert.Equal("True 00 False 1 file:///tmp/song.wav 0.5 True True", stored + " " + ads.audioSource.mute + " " + Int("music") + " " + ads.audioSource.clip.name + " " + ads.songProgressBar.value + " " + paused + " " + ads.audioSource.isPlaying);
		ShowDatas.lastCustomEdited = 2;
		string printed = Type("GDAdsManager.productPurchased 1", "GDAdsManager.userWatchedEntireVideo 1", "GDAdsManager.loadAnimationSettings 1", "PurchaseScript.PurchaseItem 0");
		object status = typeof(PurchaseScript).GetField("statusMessage", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(Get<PurchaseScript>("PurchaseScript"));
		Assert.Equal("111 0 Failed character0", Int("unlockedCharacter1") + "" + Int("unlockedAnimation1") + Int("animation2") + " " + Int("unlockedCharacter0") + " " + status);
		Assert.Matches("ShowHoldonView.*\n.*HideHoldonView", printed);
		// paying is static; it turns the next purchase into a success and is reset so that other
		// tests still see failures.
		Unibiller.paying = true;
		Type("PurchaseScript.PurchaseItem 0");
		Unibiller.paying = false;
		Assert.Equal(1, Int("unlockedCharacter0"));
	}

	[Fact]
	public void MovingPartsOfTheMainMenu()
	{
		Load("MainMenu");
		GameObject[] flies = Engine.objects.FindAll(o => o.name == "Butterfly0" || o.name == "Butterfly1").ToArray();
		for(int i = 0; i < 64; i++)
		{
			Vector3[] before = flies.Select(fly => fly.transform.position).ToArray();
			Engine.Frame();
			// In every frame each butterfly moves at most maxSpeed 1 times deltaTime 1/32, with a
			// small float tolerance, and stays within the unit sphere.
			Assert.All(flies, fly => Assert.True(Vector3.Distance(before[Array.IndexOf(flies, fly)], fly.transform.position) <= Time.deltaTime + 1e-5f && fly.transform.position.magnitude < 1.001f));
		}
		// 182.8125 is 65 Updates (Load's frame plus 64) at 90 degrees per second, that is 65 * 90
		// / 32. 800x480 is the fixed screen size in the last label.
		Assert.Equal("Butterfly0 Butterfly1 Butterfly0 800x480 182.8125 True", string.Join(" ", flies.Select(fly => fly.name)) + " " + GUI.lastLabel + " " + Find("RotateObject").transform.eulerAngles.z + " " + PlayerPrefs.HasKey("scenesCount"));
		new GameObject("Reset").AddComponent<ResetPrefs>().sliderValue = 1;
		// A ResetPrefs with its slider at 1 wipes the prefs within one frame.
		Engine.Frame();
		Assert.False(PlayerPrefs.HasKey("scenesCount"));
		Load("MainMenu");
		GUIText text = Get<GUIText>("TitleTextAnimation");
		Engine.Run(0.9f);
		string alphas = text.color.a + " ";
		Engine.Run(0.5f);
		alphas += (text.color.a > 0 && text.color.a < 255) + " ";
		Engine.Run(1);
		// The title alpha is still 0 at about 0.9 s, partway at 1.4 s and a full 255 by 2.4 s,
		// after the 1 s delay.
		Assert.Equal("0 True 255", alphas + text.color.a);
	}
}
