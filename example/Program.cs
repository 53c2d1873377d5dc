// Does the engine's part for the game's scripts: builds each scene's objects with the real scripts from src/,
// wakes them in Unity's order and passes on the user's input. No game logic lives here.
using System;
using System.Collections.Generic;
using System.Linq;
using InitScriptName;
using UnityEngine;
using UnityEngine.UI;

static class Program
{
	/// <summary>
	/// Printed at start-up and again after any input whose first word is not a known command.
	/// </summary>
	const string Usage = "input: open SCENE | click OBJECT | call OBJECT.METHOD | wait SECONDS | press BUTTON | level N";
	/// <summary>
	/// The level the map scene writes into mainscript.currentLevel; it is read only when map is
	/// built, so "level N" must come before "open map" to take effect.
	/// </summary>
	static int level = 1;
	/// <summary>
	/// Name of the loaded scene, spelled as its dictionary key; it stays null until the first load,
	/// which tells Main to load splash first.
	/// </summary>
	static string current;

	/// <summary>
	/// An object carrying OnButtonClick, so that "click NAME" can reach it with OnMouseDown.
	/// </summary>
	static GameObject Button (string name) => new GameObject (name, typeof (OnButtonClick));

	/// <summary>
	/// T is placed first among the component types, so GetComponent&lt;T&gt; finds the T made here
	/// ahead of any extra type.
	/// </summary>
	static T Add<T> (string name, params Type[] more) where T : Component =>
		new GameObject (name, more.Prepend (typeof (T)).ToArray ()).GetComponent<T> ();

	// the scenes, named as the scripts load them; splash is the first
	static readonly Dictionary<string, Action> scenes = new Dictionary<string, Action> (StringComparer.OrdinalIgnoreCase) {
		["splash"] = () => new GameObject ("GameConfig", typeof (GameConfig), typeof (AndroidInApps), typeof (UnityAdsExample), typeof (InitScript)),
		["Menu"] = () => {
			var title = Add<MyiTween> ("Title");
			title.bubble = new GameObject ("bubble");
			title.bubbles = new GameObject ("bubbles");
			title.bubbletitel = new GameObject ("bubbletitel");
			title.shootertitel = new GameObject ("shootertitel");
			// PlayBtn_Menu doubles as the title's playbtn; ScreenTests expects a click on it to
			// ask for Modes, and a click on PlayButton to ask for map.
			title.playbtn = Button ("PlayBtn_Menu");
			Button ("PlayButton");
		},
		["Modes"] = () => {
			var m = Add<ModeLocksCheck> ("ModeLocksCheck");
			m.HelpBt = Button ("Help_btn");
			m.titelmode = new GameObject ("titelmode");
			// Mode1 to Mode6 are buttons; the tuple spreads the six-element array into the six
			// fields in order.
			var modes = Enumerable.Range (1, 6).Select (i => Button ("Mode" + i)).ToArray ();
			(m.mode1, m.mode2, m.mode3, m.mode4, m.mode5, m.mode6) = (modes[0], modes[1], modes[2], modes[3], modes[4], modes[5]);
			var locks = Enumerable.Range (1, 4).Select (i => new GameObject ("lock" + i)).ToArray ();
			(m.lock1, m.lock2, m.lock3, m.lock4) = (locks[0], locks[1], locks[2], locks[3]);
			new GameObject ("HelpPanel", typeof (help));
			Button ("HelpClose");
		},
		["map"] = () => {
			// script.Name[4] is the digit in the type name: Mode3Active gives '3', so that object
			// is named Map3.
			foreach (var script in new[] { typeof (Mode1Active), typeof (Mode2Active), typeof (Mode3Active), typeof (Mode4Active), typeof (Mode5Active), typeof (Mode6Active) })
				new GameObject ("Map" + script.Name[4], script);
			Button ("menu-btn");
			// Fields are set here, before Load sends Awake and Start, so the scripts see them on
			// waking.
			Add<mainscript> ("mainscript").currentLevel = level;
			Add<GamePlay> ("GamePlay").GameStatus = GameState.Tutorial;
			var sound = Add<SoundBase> ("SoundBase", typeof (AudioSource));
			sound.swish = new[] { new AudioClip { name = "swish" } };
			sound.hit = new AudioClip { name = "hit" };
			new GameObject ("SoundParticle", typeof (SoundParticle));
			var tutorial = Add<Tutorial> ("Tutorial", typeof (Text), typeof (Image));
			tutorial.label = tutorial.GetComponent<Text> ();
			tutorial.picture = tutorial.GetComponent<Image> ();
			tutorial.labels = Enumerable.Range (1, 13).Select (i => "tip " + i).ToArray ();
			// Each picture is named after its label plus .png, for example "tip 1.png".
			tutorial.pictures = tutorial.labels.Select (l => new Sprite { name = l + ".png" }).ToArray ();
		},
		// the store that OBMENOInAppManager runs, in place of AndroidInApps; opened first, it starts the game
		["store"] = () => {
			// OBMENOInApps comes first so that Add returns it; the object is still named
			// GameConfig.
			var store = Add<OBMENOInApps> ("GameConfig", typeof (GameConfig), typeof (InitScript), typeof (OBMENOInAppManager));
			store.allSkus = new[] { "com.sweet.bubble.smash.1000coins", "com.sweet.bubble.smash.noads", "com.sweet.bubble.smash.unlocklevelsandmodes" };
			store.key = "YOUR_GOOGLE_PLAY_LICENSE_KEY";
		},
		["samples"] = () => {
			new GameObject ("MoveSample", typeof (MoveSample));
			new GameObject ("RotateSample", typeof (RotateSample));
			new GameObject ("SampleInfo", typeof (SampleInfo));
		},
	};

	static void Main (string[] args)
	{
		Console.WriteLine (Usage + "\nscenes: " + string.Join (", ", scenes.Keys));
		// Command-line arguments serve as the input lines; without any, lines come from standard
		// input until it ends.
		foreach (var line in args.Length > 0 ? args : ReadLines ()) {
			Console.WriteLine ("> " + line);
			// Any input before a scene is loaded starts from splash, except open, which loads its
			// own scene.
			if (current == null && !line.StartsWith ("open "))
				Load ("splash");
			// A failing command, such as level with a non-number, is reported, and the loop goes
			// on to the next line.
			try {
				Run (line.Trim ());
			} catch (Exception e) {
				Console.WriteLine (e.GetType ().Name + ": " + e.Message);
			}
			Show ();
		}
	}

	static IEnumerable<string> ReadLines ()
	{
		for (string line; (line = Console.ReadLine ()) != null;)
			yield return line;
	}

	static void Run (string line)
	{
		// Splits at the first space only: "call Title.Start" gives call and Title.Start, and a
		// line with no space leaves arg empty.
		var word = line.Split (' ', 2);
		string arg = word.Length > 1 ? word[1].Trim () : "";
		switch (word[0]) {
		case "open": Load (arg); break;
		case "click": Send (arg, "OnMouseDown"); break;
		// The object name is taken from before the first dot and the method from after the last
		// dot: Title.Start sends Start to Title.
		case "call": Send (arg.Split ('.')[0], arg.Split ('.').Last ()); break;
		// pressed is set for one OnGUI round only, so GUILayout.Button returns true for that text
		// once and not in later rounds.
		case "press": GUILayout.pressed = arg; Gui (); GUILayout.pressed = null; break;
		case "level": level = int.Parse (arg); break;
		case "wait":
			// Time moves in steps of at most one second, with a scene load after each step: wait
			// 2.5 advances 1, then 1, then 0.5; zero or negative waits do nothing.
			for (float left = float.Parse (arg); left > 0; left--) {
				Time.Advance (Math.Min (left, 1));
				LoadAsked ();
			}
			break;
		default: Console.WriteLine ("unknown input: " + line + "\n" + Usage); break;
		}
		// Loads any scene that click, call or press asked for through Application.LoadLevel.
		LoadAsked ();
	}

	static void Send (string name, string method)
	{
		// Matches the exact, case-sensitive name and skips inactive objects; the first match in
		// scene order wins.
		var target = GameObject.scene.FirstOrDefault (o => o.name == name && o.activeSelf);
		if (target == null)
			Console.WriteLine ("no active object " + name);
		else if (!target.SendMessage (method))
			Console.WriteLine (name + " has no " + method);
	}

	static void LoadAsked ()
	{
		// Loops because Awake or Start in a scene may ask for yet another scene.
		while (Application.levelToLoad != null) {
			string name = Application.levelToLoad;
			// Cleared before loading, so a request made during this load counts as a new one.
			Application.levelToLoad = null;
			Load (name);
		}
	}

	// as Unity: drop what is not kept, build the scene, Awake on all new objects, then Start on the active ones
	static void Load (string name)
	{
		if (!scenes.ContainsKey (name)) {
			Console.WriteLine ("unknown scene " + name);
			return;
		}
		// Kept objects stay at the front of the list in their order, and the constructor appends
		// new objects after them, so Skip(kept) below yields exactly this scene's objects.
		GameObject.scene.RemoveAll (o => !o.keptOnLoad);
		int kept = GameObject.scene.Count;
		scenes[name] ();
		current = scenes.Keys.First (k => k.Equals (name, StringComparison.OrdinalIgnoreCase));
		Console.WriteLine ("-- scene " + current + " loaded");
		var made = GameObject.scene.Skip (kept).ToList ();
		// Awake runs on every new object before any Start does, so static Instance fields are set
		// by the time any Start runs.
		made.ForEach (o => o.SendMessage ("Awake"));
		// Only objects still active after Awake get Start, so an object that hides itself in Awake
		// is never started.
		foreach (var o in made)
			if (o.activeSelf)
				o.SendMessage ("Start");
		Gui ();
	}

	static void Gui ()
	{
		// The list is copied with ToList because OnGUI may change the scene while it is being
		// walked.
		foreach (var o in GameObject.scene.Where (o => o.activeSelf).ToList ())
			o.SendMessage ("OnGUI");
	}

	static void Show ()
	{
		Console.WriteLine ("[" + current + "] " + string.Join (", ", GameObject.scene.Where (o => o.activeSelf).Select (Describe)));
	}

	static string Describe (GameObject o)
	{
		var moved = !o.transform.position.Equals (default (Vector3)) ? " at " + o.transform.position : "";
		var turned = !o.transform.eulerAngles.Equals (default (Vector3)) ? " turned " + o.transform.eulerAngles : "";
		// An object with Text shows its text in quotes and, if an Image holds a sprite, that
		// sprite's name.
		var label = o.GetComponent<Text> () is Text text ? " \"" + text.text + "\" " + o.GetComponent<Image> ()?.sprite?.name : "";
		var status = o.GetComponent<GamePlay> () is GamePlay game ? " " + game.GameStatus : "";
		return o.name + moved + turned + label + status;
	}
}
