// The start: does the engine's part. It builds the room ("Main"), where the game starts, builds
// the flying game ("Bird") when Fight loads it, and reads the player's commands, one a line, each
// followed by a frame:
//   click NAME      press and release on NAME (OnMouseDown, OnMouseUp)
//   drag NAME X Y   drag on NAME with the pointer at X Y (OnMouseDrag)
//   tap X Y         a touch on the GUI at X Y (480×800, from the top left)
//   hit NAME        the flying cat touches NAME (OnCollisionEnter)
//   wait SECONDS    run the game clock, 60 frames a second
//   show            print each live object and the GUI drawn in the last frame
// The scene runs two frames before the first command: what its start builds starts too. NAME must
// have an enabled collider to be touched. At the end of input, or when the game quits,
// PlayerPrefs are written to their file.
using System;
using System.Globalization;
using UnityEngine;

public static class Example
{
	public static void Main (string[] args)
	{
		CultureInfo.DefaultThreadCurrentCulture = CultureInfo.InvariantCulture;
		Start ("Main");
		string line;
		while (!Engine.quit && (line = Console.ReadLine ()) != null) Run (line);
		PlayerPrefs.Save ();
	}

	public static void Start (string scene)
	{
		Engine.build = Build;
		Engine.quit = false;
		PlayerPrefs.Load ();
		Engine.Load (scene);
		Engine.Frame ();
		Engine.Frame ();
	}

	public static void Run (string line)
	{
		string[] w = line.Split (' ', StringSplitOptions.RemoveEmptyEntries);
		if (w.Length == 0) return;
		switch (w[0]) {
		case "show":
			Show ();
			return;
		case "wait":
			for (int i = (int)(float.Parse (w[1]) * 60); i > 0 && !Engine.quit; i--) Engine.Frame ();
			return;
		case "tap":
			GUI.tap = new Vector2 (float.Parse (w[1]), float.Parse (w[2]));
			break;
		case "click":
		case "drag":
		case "hit":
			GameObject target = GameObject.Find (w[1]);
			Collider collider = target == null ? null : target.GetComponent<Collider> ();
			if (collider == null || !collider.enabled) {
				Console.WriteLine ("nothing to " + w[0] + " at " + w[1]);
				return;
			}
			Physics.touched = target;
			if (w[0] == "hit") target.SendMessage ("OnCollisionEnter");
			else if (w[0] == "drag") {
				Input.mousePosition = new Vector3 (float.Parse (w[2]), float.Parse (w[3]), 0);
				target.SendMessage ("OnMouseDrag");
			} else {
				target.SendMessage ("OnMouseDown");
				target.SendMessage ("OnMouseUp");
			}
			break;
		default:
			Console.WriteLine ("commands: click NAME, drag NAME X Y, tap X Y, hit NAME, wait SECONDS, show");
			return;
		}
		Engine.Frame ();
	}

	static void Show ()
	{
		foreach (GameObject o in Engine.objects) {
			string s = o.name + " " + o.transform.position;
			SpriteRenderer sprite = o.GetComponent<SpriteRenderer> ();
			if (sprite != null && sprite.enabled && sprite.sprite != null) s += " sprite " + sprite.sprite.name;
			TextMesh text = o.GetComponent<TextMesh> ();
			if (text != null && text.text != string.Empty) s += " text \"" + text.text.Replace ("\n", " ") + "\"" + (text.color.a > 0 ? "" : " (hidden)");
			Console.WriteLine (s);
		}
		foreach (string d in GUI.drawn) Console.WriteLine ("GUI " + d);
	}

	static T Add<T> (string name) where T : Component, new() => (GameObject.Find (name) ?? new GameObject (name)).AddComponent<T> ();

	static T Button<T> (string name, bool on = true) where T : Component, new()
	{
		Add<BoxCollider> (name).enabled = on;
		return Add<T> (name);
	}

	// A renderer with a blank placeholder sprite named after its object.
	static SpriteRenderer Sprite (string name)
	{
		SpriteRenderer renderer = Add<SpriteRenderer> (name);
		renderer.sprite = UnityEngine.Sprite.Create (Resources.Load<Texture2D> (name), new Rect (0, 0, 256, 256), Vector2.zero, 100);
		return renderer;
	}

	static void Texts (params string[] names)
	{
		foreach (string n in names) Add<TextMesh> (n);
	}

	// The objects that the scripts look up by name, with the scripts on them. The controls inside
	// the panel prefabs stand in the scene from the start.
	static void Build (string scene)
	{
		if (scene == "Bird") {
			Add<Camera> ("FrontCamera");
			Add<AdmobScript> ("FrontCamera").enabled = false;
			Add<GameOverMove> ("FrontCamera").enabled = false;
			Add<AdmobScript> ("Admob");
			Add<AudioManager> ("Music");
			Add<AudioSource> ("Music");
			Add<Background> ("MainBackground");
			for (int i = 1; i < 4; i++) new GameObject ("Image00" + i).transform.parent = GameObject.Find ("MainBackground").transform;
			Add<ScreenMatch> ("Screen");
			Button<MainTouchScript> ("Touch");
			Button<StartGUI> ("StartLayout");
			Add<StartScript> ("StartLayout");
			Texts ("PlaneUpGoldFishText", "PlaneUpBuffText", "PlaneUpBuffTimeText", "PlaneUpSpeedText", "GameOverText");
			return;
		}
		Add<Camera> ("Main Camera");
		Add<AudioManager> ("music");
		Add<LoadScript> ("Background");
		Add<BtnMove> ("Background").enabled = false;
		Add<MainShow> ("Background").enabled = false;
		Add<MessageMove> ("Background").enabled = false;
		foreach (string n in new[] { "Btn1", "Btn2", "Btn3", "Fight" }) Button<BtnScript> (n, false);
		foreach (string n in new[] { "Store", "Exit", "StorePet", "StoreAppliance", "ExitDefine" }) Button<BtnScript> (n);
		Sprite ("Fight").enabled = false;
		Button<BtnBelly> ("Btn1Food");
		Button<BtnBelly> ("Btn1Fish");
		Button<BtnPlay> ("Btn2Touch");
		Button<BtnPlay> ("Btn2Stick");
		Button<BtnSell> ("Btn3Sell");
		foreach (string n in new[] { "Btn1Close", "Btn2Close", "Btn3Close", "StoreClose", "ExitClose", "PetStoreClose", "ApplianceStoreClose", "MessageClose", "FightDefine" }) Button<BtnClose> (n);
		for (int i = 1; i < Data.StoreBtnStr.Length; i++) Button<BuyScript> (Data.StoreBtnStr[i]);
		Button<ClearBtn> ("StatusClose");
		Button<StoreBtn> ("InAppStore");
		Add<ExampleWindow> ("InAppStore");
		Button<MessageBtn> ("MessageIcon").enabled = false;
		Texts ("Btn1FoodText", "Btn1FishText", "Btn2TouchText", "Btn2StickText", "Btn3Text", "PetStoreCat1Text", "PetStoreCat4Text", "PetStoreCat7Text",
			"ApplianceAutomaticFoodText", "ApplianceAutomaticPlayText", "ApplianceAutomaticSandText", "FightText", "BellyText", "HappyText",
			"CatValueText", "GameMoneyText", "MessageText", Data.NoMoneyStr[1], Data.NoMoneyStr[2]);
		foreach (string n in new[] { "Btn1NoMoney", "Btn2NoMoney" }) {
			TextMesh text = Add<TextMesh> (n);
			text.text = "黃金魚不足";
			text.color = new Color (0, 0, 0, 0);
		}
		Sprite ("BCatIcon");
		foreach (string n in Data.BarStr) Sprite (n).enabled = false;
	}
}
