using System;
using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class JobTests
{
	static JobTests()
	{
		Levels.Register();
	}

	static void Load(string level, bool clear = true)
	{
		if(clear)
			PlayerPrefs.DeleteAll();
		ShowDatas.quickVideoMode = false;
		Application.LoadLevel(level);
		Engine.Frame();
	}

	static GameObject Find(string name) { return Engine.objects.Find(o => o.name == name); }
	static T Get<T>(string name) where T : Component { return Find(name).GetComponent<T>(); }

	// Runs typed lines as the example does and gives what they printed.
	static string Type(params string[] lines)
	{
		StringWriter output = new StringWriter();
		Console.SetOut(output);
		foreach(string line in lines)
			Program.Execute(line);
		return output.ToString();
	}

	[Theory]
	[InlineData(typeof(HTLiquidSpriteSheet))]
	[InlineData(typeof(HTLiquidSpriteSheett))]
	public void SpriteSheetShowsTheTileForTheTime(Type type)
	{
		Texture2D sheet = new Texture2D(8, 4);
		for(int i = 0; i < 32; i++)
			sheet.SetPixel(i % 8, i / 8, new Color32((byte)(i % 8 / 2), (byte)(i / 16), 0, 255));
		GameObject gameObject = new GameObject("Sheet");
		gameObject.AddComponent<Renderer>().material.SetTexture("_DiffuseTex", sheet);
		dynamic player = typeof(GameObject).GetMethod("AddComponent").MakeGenericMethod(type).Invoke(gameObject, null);
		player.uvAnimationTileX = 4;
		player.uvAnimationTileY = 2;
		player.spriteCount = 8;
		player.framesPerSecond = 10;
		Engine.Frame();
		Color32 first = ((Texture2D)gameObject.renderer.material.GetTexture("_DiffuseTex")).GetPixel(1, 1);
		Engine.Run(0.5f);
		Color32 sixth = ((Texture2D)gameObject.renderer.material.GetTexture("_DiffuseTex")).GetPixel(1, 1);
		Assert.Equal(new byte[] { 0, 1, 1, 0 }, new byte[] { first.r, first.g, sixth.r, sixth.g });
	}

	[Fact]
	public void RotateObjectTurnsAtItsSpeed()
	{
		Load("MainMenu");
		Engine.Run(1);
		Assert.Equal(90 + 90 / 32f, Find("RotateObject").transform.eulerAngles.z, 3);
	}

	[Fact]
	public void ExampleShowsTheMainMenu()
	{
		Load("MainMenu");
		Assert.Contains("PreviewManager.actualPreview = Stage0", Type("wait 1", "show PreviewManager"));
	}

	[Fact]
	public void SettingsAreSavedAndTheShowStarts()
	{
		Load("MainMenu");
		Type("MainMenu.SaveSettings My Show|Dana|Ann|Bo|Cy|Di");
		Assert.Equal("Show", Application.loadedLevelName);
		Assert.Equal("My Show Dana Ann Di", string.Join(" ", PlayerPrefs.GetString("title"), PlayerPrefs.GetString("director"), PlayerPrefs.GetString("actor0"), PlayerPrefs.GetString("actor3")));
		Assert.Equal("Introducing Ann -  She is directed by Dana", PlayerPrefs.GetString("intro0") + PlayerPrefs.GetString("intro1"));
	}

	[Fact]
	public void SceneEditorOpensForTheSceneAndQuickModeAsksForAFace()
	{
		Load("MainMenu");
		Get<MainMenu>("MainMenu").actualScreen = 3;
		Type("MainMenu.OpenSceneEditor 2");
		Assert.Equal("SceneMenu 2 3 False", Application.loadedLevelName + " " + ShowDatas.lastCustomEdited + " " + PlayerPrefs.GetInt("lastScreen") + " " + PlayerPrefs.HasKey("quickFace2"));
		Load("MainMenu");
		ShowDatas.quickVideoMode = true;
		Type("MainMenu.OpenSceneEditor 1");
		Assert.Equal(1, PlayerPrefs.GetInt("quickFace1"));
		Assert.Equal(1, ShowDatas.lastQuickEdited);
	}

	[Fact]
	public void NewScenesAreUneditedAndStoredValuesFillTheArrays()
	{
		PlayerPrefs.DeleteAll();
		ShowDatas.UpdateScenesCount(2);
		PlayerPrefs.SetInt("edited1", 1);
		PlayerPrefs.SetString("text1", "Hi");
		PlayerPrefs.SetString("face0", "");
		ShowDatas.UpdateScenesCount(4);
		ShowDatas.UpdateScenesCount(3);
		ShowDatas.PrepareFirstRunDatas();
		Assert.Equal(new bool[] { false, true, false, false }, ShowDatas.editFinished);
		Assert.Equal(new bool[] { true, false, false, false }, ShowDatas.faceSelectionDone);
		Assert.Equal("Hi", ShowDatas.bubbleMessage[1]);
		Assert.True(ShowDatas.shouldDisplayRateMe);
	}

	[Fact]
	public void ResetPrefsClearsOnlyAboveZero()
	{
		Load("MainMenu");
		PlayerPrefs.SetInt("kept", 1);
		new GameObject("Reset").AddComponent<ResetPrefs>();
		Engine.Frame();
		Assert.True(PlayerPrefs.HasKey("kept"));
		new GameObject("Reset").AddComponent<ResetPrefs>().sliderValue = 1;
		Engine.Frame();
		Assert.False(PlayerPrefs.HasKey("kept"));
	}
}
