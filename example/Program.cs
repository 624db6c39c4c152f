// The host's part, which Unity plays in the real game: it loads a scene as blank placeholder objects
// with the scripts on them, runs the frames, and takes the player's input as typed commands, one a
// line, starting at the menu. It prints what the game logs, shows and opens, and every scene load.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Drives the game without Unity: Scenes and Build make each scene's objects whenever the player
/// loop loads one, and Execute turns each typed command into frames, input, messages or printed
/// state.
/// </summary>
public static class Program
{
	// Each scene's objects: name[=Script+Script][:flags], flags i inactive, c collider off,
	// r renderer off, a alpha 0, h half scale, R tagged "Rubber", p sound playing, I image, T text.
	static readonly Dictionary<string, string> Scenes = new Dictionary<string, string>
	{
		["Main"] = "main=main+exit_script,bgSound=BgSoundScript:p,hart-balloon:h,b2-1,b5,play,b1,b2,b3,b4,b1 (1),b2 (1),b3 (1),b4 (1),"
			+ "balloons,name,Gud,click,close_eyes,rateUs1,moreFun,exit:i",
		["LoadingScene"] = "LoadingScene=LoadingScene,LoadingBar:I,percentageText:T",
		["Scene1"] = "Scene1_main=Scene1_main,r1=Scene1_Drag:R,r2=Scene1_Drag:c,r3=Scene1_Drag:c,r4=Scene1_Drag:c,r5=Scene1_Drag:c,"
			+ "r6=Scene1_Drag:c,r7=Scene1_Drag:c,r9=Scene1_Drag:c,stoper=collider1,banner,On11,Gud,click,Hit3,hand1,material,material2,Off11:c",
		["Scene2"] = "scene2_main=scene2_main,bag1=scene2_Drag,stoper11=collider1,banner,Gud,click,line,hand11:r,leverOn:c",
		["Scene3"] = "scene3_main=scene3_main,banner,On11,Gud,click",
		["Scene4"] = "scene4_main=scene4_main,banner,click,HitNext",
		["Scene5"] = "scene5_main=scene5_main,brush1=Drag+collider1,banner,On11,click,HitNext,standBlue,standRed,standCgreen,standGreen,"
			+ "standBrown,rubing," + string.Join(",", new[] { "b", "cGreen", "B", "R", "G" }.Select(set => Six("shape{0}" + set, ":a", ":ac")))
			+ "," + Six("indicator{0}{0}", "", ":r") + ",Off11:rc,GudGud,GudGud2,GudGud3,GudGud4,GudGud5,GudGud6,ps,stars,a,aw,b,d,f,g,n,o,s,v,Button5",
		["Scene6"] = "scene6_main=scene6_main,banner,On11:c,click,HitNext,standRed,pipeMover,"
			+ Six("shape{0}{0}", "", "") + "," + Six("shape{0}", "", "") + "," + Six("shape{0}R", "", ""),
		["Scene7"] = "scene7_main=scene7_main,banner,hand1,click,HitNext",
		["Scene8"] = "scene8_main=scene8_main,banner,click,HitNext",
		["Scene9"] = "Scene9_Main=Scene9_Main,banner,leverOff,hand1,click,HitNext",
		["Scene10"] = "",
		["Scene11"] = "",
		["Scene12"] = "Scene12_main=Scene12_main,b1=Drag,b2=Drag,b3=Drag,b4=Drag,b11=Drag,b22=Drag:c,b33=Drag:c,b44=Drag:c,collider=collider1,"
			+ "banner,hart-balloon:h,b2-1,b5,bb1,bb2,b333,b444,b1 (1),b2 (1),b3 (1),b4 (1),balloons,hand1:r,hand2:r,hand3,close_eyes,close_eyes1,"
			+ "click,click5,airFill,wall:c,Button12,HitNext",
	};

	/// <summary>
	/// Holds the scripts Build added for the current scene, in entry order. Build clears it, so a
	/// kept object's scripts from an earlier scene drop out and click can no longer reach them.
	/// </summary>
	static readonly List<MonoBehaviour> sceneScripts = new List<MonoBehaviour>();

	/// <summary>
	/// Makes six numbered names in one list, the first with its own flags. Six("shape{0}b", ":a",
	/// ":ac") gives shape1b:a, then shape2b:ac and so on to shape6b:ac; "indicator{0}{0}" gives
	/// indicator11 to indicator66.
	/// </summary>
	static string Six(string format, string firstFlags, string otherFlags) =>
		string.Join(",", Enumerable.Range(1, 6).Select(n => string.Format(format, n) + (n == 1 ? firstFlags : otherFlags)));

	public static void Main()
	{
		PlayerLoop.LoadNow("Main");
		string line;
		// Commands are read only after the menu is built; the loop ends at the end of input or
		// once a command makes the game quit.
		while ((line = Console.ReadLine()) != null)
		{
			Console.WriteLine("> " + line);
			if (!Execute(line)) break;
		}
	}

	/// <summary>
	/// A static constructor runs before Main or Execute is first called, so every scene load, the
	/// first one included, goes through Build.
	/// </summary>
	static Program() => PlayerLoop.SceneBuilder = Build;

	static void Build(string scene)
	{
		// Each build makes a new camera because the old one is dropped with its scene, and drag
		// needs Camera.main to map world points to the screen.
		sceneScripts.Clear();
		new GameObject("Main Camera").AddComponent<Camera>();
		// Empty entries are skipped, so Scene10 and Scene11 get only the camera. For
		// "r2=Scene1_Drag:c", parts is r2=Scene1_Drag and c, names is r2 and Scene1_Drag, and the
		// object's collider is turned off.
		foreach (string entry in Scenes[scene].Split(',', StringSplitOptions.RemoveEmptyEntries))
		{
			string[] parts = entry.Split(':');
			string[] names = parts[0].Split('=');
			string flags = parts.Length > 1 ? parts[1] : "";
			var placeholder = new GameObject(names[0]);
			placeholder.SetActive(!flags.Contains('i'));
			placeholder.AddComponent<SpriteRenderer>().enabled = !flags.Contains('r');
			placeholder.AddComponent<BoxCollider>().enabled = !flags.Contains('c');
			// Every placeholder carries all of these components, so GetComponent for any of them
			// finds one on any scene object.
			placeholder.AddComponent<AudioSource>();
			placeholder.AddComponent<ParticleSystem>();
			placeholder.AddComponent<Button>();
			if (flags.Contains('a')) placeholder.GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0);
			if (flags.Contains('h')) placeholder.transform.localScale = new Vector3(0.5f, 0.5f, 1);
			if (flags.Contains('R')) placeholder.tag = "Rubber";
			if (flags.Contains('p')) placeholder.GetComponent<AudioSource>().Play();
			if (flags.Contains('I')) placeholder.AddComponent<Image>();
			if (flags.Contains('T')) placeholder.AddComponent<Text>();
			// Several scripts are joined with +, as in main+exit_script; each name is looked up as
			// a type in the assembly that holds main.
			foreach (string script in names.Skip(1).SelectMany(s => s.Split('+')))
				sceneScripts.Add((MonoBehaviour)placeholder.AddComponent(typeof(main).Assembly.GetType(script)));
		}
		// A script's public object fields are filled from the scene object of the field's name.
		foreach (MonoBehaviour script in sceneScripts)
			foreach (FieldInfo field in script.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance))
			{
				// Wiring waits until every object exists, so a field may name an object listed
				// after its script. Objects also holds kept objects, which stay ahead of the new
				// ones, so a kept object wins over a new one with the same name.
				GameObject source = PlayerLoop.Objects.FirstOrDefault(o => o.name == field.Name);
				if (source == null) continue;
				// Fields of any other type are left as they are; a component field gets null where
				// the named object lacks that component.
				if (field.FieldType == typeof(GameObject)) field.SetValue(script, source);
				else if (typeof(Component).IsAssignableFrom(field.FieldType))
					field.SetValue(script, source.GetComponent(field.FieldType));
			}
	}

	/// <summary>Carries out one command; false once the game has quit.</summary>
	public static bool Execute(string line)
	{
		// rest is everything after the first word, so a name with spaces stays whole: "show b1
		// (1)" gives rest "b1 (1)".
		string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		string rest = words.Length > 1 ? line.Trim().Substring(words[0].Length + 1).Trim() : "";
		switch (words.Length == 0 ? "" : words[0])
		{
			case "wait":
				// "wait 1.2" runs 36 frames and stops early once a frame asks to quit.
				for (int frame = Frames(rest); frame > 0 && !PlayerLoop.QuitRequested; frame--)
					PlayerLoop.Frame();
				break;
			case "key":
				// Held for one frame, or for that many seconds; it goes down on the first.
				KeyCode key = Enum.Parse<KeyCode>(words[1]);
				// The key is set down and held before the first frame, and the down state is
				// cleared after that frame. So "key Escape 0.3" holds the key for 9 frames, with
				// GetKeyDown true only in the first. Math.Max keeps a short time such as 0.01,
				// which rounds to 0 frames, at one frame.
				Input.heldKeys.Add(key);
				Input.downKeys.Add(key);
				for (int frame = words.Length > 2 ? Math.Max(Frames(words[2]), 1) : 1; frame > 0 && !PlayerLoop.QuitRequested; frame--)
				{
					PlayerLoop.Frame();
					Input.downKeys.Clear();
				}
				Input.heldKeys.Clear();
				break;
			case "click":
				// The first scene script with a public instance method of that name is picked, and
				// SendMessage then calls it on every script of that object. A number is passed
				// boxed as an int, so only a method with one int-compatible parameter matches;
				// without a number, only a parameterless method does.
				MonoBehaviour target = sceneScripts.FirstOrDefault(s => s.GetType().GetMethod(words[1], BindingFlags.Public | BindingFlags.Instance) != null);
				if (target == null) Console.WriteLine("No button calls " + words[1]);
				else target.gameObject.SendMessage(words[1], words.Length > 2 ? int.Parse(words[2]) : null);
				break;
			case "drag":
				// A third number holds the drag at X Y for that many seconds, a frame at least.
				bool timed = words.Length > 4 && words.TakeLast(3).All(w => float.TryParse(w, NumberStyles.Float, CultureInfo.InvariantCulture, out _));
				string[] point = timed ? words[..^1] : words;
				int held = timed ? Math.Max(Frames(words[^1]), 1) : 1;
				GameObject piece = Touchable(string.Join(" ", point.Skip(1).Take(point.Length - 3)));
				if (piece == null) break;
				// The pointer sits on the piece for OnMouseDown and only then moves to X Y; with
				// this camera, world point (0, 0) is screen point (750, 500).
				Input.mousePosition = Camera.main.WorldToScreenPoint(piece.transform.position);
				piece.SendMessage("OnMouseDown");
				Input.mousePosition = Camera.main.WorldToScreenPoint(new Vector3(float.Parse(point[^2], CultureInfo.InvariantCulture), float.Parse(point[^1], CultureInfo.InvariantCulture)));
				for (; held > 0 && !PlayerLoop.QuitRequested; held--)
				{
					// OnMouseDrag is sent before each frame, so every frame of the hold runs after
					// a drag message.
					piece.SendMessage("OnMouseDrag");
					PlayerLoop.Frame();
				}
				piece.SendMessage("OnMouseUp");
				break;
			case "touch":
				// Both objects must be active with their colliders on; the first one gets
				// OnTriggerEnter with the second one's collider.
				GameObject trigger = Touchable(words[1]), other = Touchable(words[2]);
				if (trigger != null && other != null) trigger.SendMessage("OnTriggerEnter", other.GetComponent<Collider>());
				break;
			case "show":
				// Unlike Touchable, show searches Objects, so it finds inactive objects too.
				GameObject shown = PlayerLoop.Objects.FirstOrDefault(o => o.name == rest);
				Console.WriteLine(shown == null ? "No object " + rest : Describe(shown));
				break;
			case "load":
				PlayerLoop.LoadNow(rest);
				break;
			default:
				Console.WriteLine("Commands: wait SECONDS, key Escape [SECONDS], click METHOD [NUMBER], drag NAME X Y [SECONDS], touch A B, show NAME, load SCENE");
				break;
		}
		// False ends the loop in Main; LoadNow clears the flag again.
		return !PlayerLoop.QuitRequested;
	}

	/// <summary>
	/// Converts seconds to frames at thirty a second, rounded: 0.1 gives 3, 1.3 gives 39 and 0.01
	/// gives 0.
	/// </summary>
	static int Frames(string seconds) => (int)Math.Round(float.Parse(seconds, CultureInfo.InvariantCulture) * 30);

	/// <summary>The active object of that name, where its collider is on.</summary>
	static GameObject Touchable(string name)
	{
		// GameObject.Find skips inactive objects, and a missing collider compares as not true, so
		// that case fails too.
		GameObject found = GameObject.Find(name);
		if (found != null && found.GetComponent<Collider>()?.enabled == true) return found;
		Console.WriteLine(name + ": no active object with its collider on");
		return null;
	}

	/// <summary>
	/// Colour channels are printed rounded to 0..255, and alpha is printed as a fraction.
	/// </summary>
	static string Describe(GameObject o)
	{
		Transform t = o.transform;
		SpriteRenderer sprite = o.GetComponent<SpriteRenderer>();
		Color c = sprite.color;
		Image image = o.GetComponent<Image>();
		Text text = o.GetComponent<Text>();
		return string.Create(CultureInfo.InvariantCulture, $"{o.name}: {(o.activeSelf ? "active" : "inactive")} pos {t.position} scale {t.localScale} rot {t.eulerAngles.z:0.###} color ({Math.Round(c.r * 255)}, {Math.Round(c.g * 255)}, {Math.Round(c.b * 255)}) alpha {c.a:0.##} renderer {On(sprite.enabled)} collider {On(o.GetComponent<Collider>().enabled)} tag {o.tag} sound {On(o.GetComponent<AudioSource>().isPlaying)} particles {On(o.GetComponent<ParticleSystem>().isPlaying)} button {On(o.GetComponent<Button>().enabled)}{(image != null ? " fill " + image.fillAmount.ToString("0.###", CultureInfo.InvariantCulture) : "")}{(text != null ? " text " + text.text : "")}");
	}

	static string On(bool value) => value ? "on" : "off";
}
