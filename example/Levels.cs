// The host's part: the levels and prefabs of the engine's scene files, with blank art.
using System.Linq;
using System.Reflection;
using UnityEngine;

public static class Levels
{
	/// <summary>
	/// One shared array holding the clips Dance0 and Dance1. Every character, the preview and
	/// AssetDatas get this same array, so animation index 1 means Dance1 everywhere.
	/// </summary>
	public static AnimationClip[] dances = { new AnimationClip { name = "Dance0" }, new AnimationClip { name = "Dance1" } };

	/// <summary>
	/// Must run before any level loads or any prefab is requested, because Application.LoadLevel
	/// and Resources.Load index these dictionaries and throw for names not registered here. Running
	/// it again only overwrites the same keys.
	/// </summary>
	public static void Register()
	{
		Engine.levels["MainMenu"] = MainMenuLevel;
		Engine.levels["SceneMenu"] = SceneMenuLevel;
		Engine.levels["Show"] = ShowLevel;
		for(int i = 0; i < 2; i++)
		{
			// A copy made on each pass gives each lambda its own index. Capturing i itself would
			// leave every factory seeing 2 once the loop ends.
			int id = i;
			Engine.prefabs["Stage" + id] = () => Stage(id);
			Engine.prefabs["Character" + id] = () => Character(id);
			Engine.prefabs["Butterfly" + id] = () => new GameObject("Butterfly" + id);
		}
		// Products are listed in index order, so buying item 0 concerns character0, as the
		// purchase test's status text shows.
		Unibiller.AllPurchasableItems = new PurchasableItem[] { new PurchasableItem { Id = "character0" }, new PurchasableItem { Id = "character1" } };
	}

	/// <summary>
	/// The new object registers itself in Engine.objects and is parented only when a parent is
	/// given. A null parent therefore yields a root object, which the next LoadLevel destroys along
	/// with its children.
	/// </summary>
	static GameObject Child(string name, GameObject parent)
	{
		GameObject gameObject = new GameObject(name);
		if(parent != null)
			gameObject.transform.parent = parent.transform;
		return gameObject;
	}

	static T Make<T>(string name, GameObject parent = null) where T : Component, new()
	{
		return Child(name, parent).AddComponent<T>();
	}

	static Texture2D Blank(int width, int height)
	{
		return new Texture2D(width, height) { name = "Blank" };
	}

	static GameObject Stage(int id)
	{
		SceneManager scene = Make<SceneManager>("Stage" + id);
		scene.sceneCamera = Make<Camera>("SceneCamera", scene.gameObject).gameObject;
		return scene.gameObject;
	}

	static GameObject Character(int id)
	{
		CharacterManager character = Make<CharacterManager>("Character" + id);
		GameObject root = character.gameObject;
		root.AddComponent<Animation>();
		character.animDataHolder = root.AddComponent<AnimationDataHolder>();
		character.animDataHolder.animationClips = dances;
		character.face = Make<Renderer>("Face", root).gameObject;
		character.cameraParent = Make<Camera>("CameraParent", root).gameObject;
		character.cameraTarget = Child("CameraTarget", root);
		// The target sits two units above the root, so with the root at the origin it is at (0, 2,
		// 0). That is the position the show test expects of the speech bubble.
		character.cameraTarget.transform.localPosition = new Vector3(0, 2, 0);
		character.shadow = Make<Renderer>("Shadow", root).gameObject;
		return root;
	}

	// In every level.
	static AssetDatas Common(SceneMenuNGUI sceneMenuNGUI)
	{
		// The name arrays match the prefab keys registered above, so a stored index 0 or 1
		// resolves to Stage0/Stage1 or Character0/Character1. The main menu and show levels pass
		// null for the SceneMenuNGUI because they build none.
		AssetDatas assets = Make<AssetDatas>("AssetDatas");
		assets.scenePrefabsNames = new string[] { "Stage0", "Stage1" };
		assets.characterNames = new string[] { "Character0", "Character1" };
		assets.animationClips = dances;
		GDAdsManager adsManager = Make<GDAdsManager>("GDAdsManager");
		adsManager.sceneMenuNGUI = sceneMenuNGUI;
		adsManager.assetDatas = assets;
		adsManager.audioSource = adsManager.gameObject.AddComponent<AudioSource>();
		adsManager.musicSlider = Make<UISlider>("MusicSlider");
		adsManager.soundSlider = Make<UISlider>("SoundSlider");
		adsManager.songProgressBar = Make<UISlider>("SongProgressBar");
		adsManager.purchaseScript = Make<PurchaseScript>("PurchaseScript");
		Make<ShowDatas>("ShowDatas");
		return assets;
	}

	static void MainMenuLevel()
	{
		MainMenu menu = Make<MainMenu>("MainMenu");
		menu.sceneCount = 4;
		menu.defaultFace = Blank(8, 8);
		menu.previewManager = Make<PreviewManager>("PreviewManager");
		menu.previewManager.previewRenderTexture = new RenderTexture(256, 256, 24);
		Butterfly butterfly = Make<Butterfly>("Butterfly");
		// Resources.Load returns prefab handles that stay out of Engine.objects; instantiating one
		// runs its Butterfly factory to make a live object.
		butterfly.butterflyObjects = new GameObject[] { (GameObject)Resources.Load("Butterfly0"), (GameObject)Resources.Load("Butterfly1") };
		butterfly.butterflyCount = 3;
		butterfly.maxSpeed = 1;
		butterfly.arrivalRadius = 0.1f;
		TitleTextAnimation title = Make<TitleTextAnimation>("TitleTextAnimation");
		title.text = title.gameObject.AddComponent<GUIText>();
		title.delay = 1;
		title.fade = true;
		Make<ScreenPositioning>("ScreenPositioning");
		Make<ResetPrefs>("ResetPrefs");
		Make<RotateObject>("RotateObject").speed = 90;
		HTLiquidSpriteSheet sheet = Make<HTLiquidSpriteSheet>("HTLiquidSpriteSheet");
		// The sheet works on the _DiffuseTex slot. Its 4 columns by 2 rows give the 8 sprites,
		// each 16x16 of the 64x32 blank.
		sheet.gameObject.AddComponent<Renderer>().material.SetTexture("_DiffuseTex", Blank(64, 32));
		sheet.uvAnimationTileX = 4;
		sheet.uvAnimationTileY = 2;
		sheet.spriteCount = 8;
		sheet.framesPerSecond = 10;
		Common(null);
	}

	static void SceneMenuLevel()
	{
		SceneMenu menu = Make<SceneMenu>("SceneMenu");
		menu.previewTexture = new RenderTexture(256, 256, 24);
		menu.inputManager = Make<InputManager>("InputManager");
		menu.characterPreview = Make<CharacterPreview>("CharacterPreview");
		menu.characterPreview.animDataHolder = menu.characterPreview.gameObject.AddComponent<AnimationDataHolder>();
		menu.characterPreview.animDataHolder.animationClips = dances;
		FaceCustomizing face = Make<FaceCustomizing>("FaceCustomizing");
		face.inputManager = menu.inputManager;
		face.sceneMenu = menu;
		face.faceObject = Make<Renderer>("FaceObject", face.gameObject).gameObject;
		// The face editor starts inactive, so Engine.Awaken skips it and its Awake waits until
		// something activates it.
		face.gameObject.SetActive(false);
		menu.faceCustomization = face;
		SceneMenuNGUI sceneMenuNGUI = Make<SceneMenuNGUI>("SceneMenuNGUI");
		sceneMenuNGUI.sceneMenu = menu;
		menu.assets = Common(sceneMenuNGUI);
	}

	static void ShowLevel()
	{
		ShowManager show = Make<ShowManager>("ShowManager");
		show.sceneClipDuration = 2;
		show.titlePanel = new GameObject("TitlePanel");
		show.creditsScene = new GameObject("CreditsScene");
		// Each public UILabel field of ShowManager gets its own object named after the field,
		// which is how tests find titleText or creditsActor4Text. Names starting with credits go
		// under the credits scene and the rest under the title panel.
		foreach(FieldInfo label in typeof(ShowManager).GetFields())
			if(label.FieldType == typeof(UILabel))
				label.SetValue(show, Make<UILabel>(label.Name, label.Name.StartsWith("credits") ? show.creditsScene : show.titlePanel));
		show.creditsScene.SetActive(false);
		show.endScreenPanel = new GameObject("EndScreenPanel");
		show.backBtn = Make<UIButton>("BackButton", show.endScreenPanel);
		show.promoBtns = new GameObject[4];
		for(int i = 0; i < show.promoBtns.Length; i++)
			show.promoBtns[i] = new GameObject("com.example.promo" + (i + 1));
		show.danceOffPanel = new GameObject("DanceOffPanel");
		MoveObjectScript bubble = Make<MoveObjectScript>("Bubble");
		bubble.moveSpeed = 2;
		bubble.bubbleLabel = Make<UILabel>("BubbleLabel", bubble.gameObject);
		show.messagePanelOnCharacter = bubble.gameObject;
		show.videoShowManager = Make<VideoShowManager>("VideoShowManager");
		// All of these start hidden, which leaves the title panel as the only panel the show test
		// sees at first.
		foreach(GameObject hidden in show.promoBtns.Concat(new GameObject[] { show.endScreenPanel, show.danceOffPanel, bubble.gameObject, show.videoShowManager.gameObject }))
			hidden.SetActive(false);
		Common(null);
	}
}
