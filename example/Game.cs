/*
 * Drives the game from text commands. Start registers the scene builders, builds the kept managers
 * once, loads the first scene and runs frames until it settles. Run turns one line into a message
 * sent to an object, a trigger enter or leave, a touch drag, an ad display, a timed wait or a
 * printout. After each handled command, Settle runs frames until one passes with no scene change,
 * printing each new scene name. Unknown object names throw ArgumentException, which Program
 * catches and prints.
 */
using System;
using System.Linq;
using UnityEngine;

/// <summary>
/// What Unity does for the game here: makes the kept managers, loads scenes, and turns a player's
/// commands into frames, touches, button presses and collisions.
/// </summary>
public static class Game
{
	static string scene;

	public static void Start(string first)
	{
		// The field is cleared so the first frame after loading counts as a change and prints the
		// first scene.
		scene = null;
		Host.Reset();
		Scenes.Register();
		Host.Build(Scenes.Managers);
		Host.Load(first);
		Settle();
	}

	public static void Run(string line)
	{
		string[] w = line.Split((char[])null, StringSplitOptions.RemoveEmptyEntries);
		if (w.Length == 0)
			return;
		// The key joins the command and its word count, so "tap 3 4" becomes "tap/3". A wrong
		// number of words falls to the usage text and returns without settling.
		switch (w[0] + "/" + w.Length)
		{
			case "press/3":
			case "press/4":
				Press(w[1], w[2], w.Length > 3 ? Arg(w[3]) : null);
				break;
			case "enter/3":
			case "enter/4":
				Host.Enter(Found(w[1]), Other(w));
				break;
			case "leave/3":
			case "leave/4":
				Host.Leave(Found(w[1]), Other(w));
				break;
			case "tap/3":
				// A tap is a drag that starts and ends at the same x.
				Touch(float.Parse(w[1]), float.Parse(w[1]), float.Parse(w[2]));
				break;
			case "drag/4":
				Touch(float.Parse(w[1]), float.Parse(w[2]), float.Parse(w[3]));
				break;
			case "ad/3":
			case "ad/4":
				Ad(int.Parse(w[1]), int.Parse(w[2]), w.Length > 3 && w[3] == "full");
				break;
			case "wait/2":
				// This runs about SECONDS divided by Host.Step frames. Comparing against half a
				// step rounds to the nearest count instead of running an extra frame for a tiny
				// leftover.
				for (float t = float.Parse(w[1]); t > Host.Step / 2; t -= Host.Step)
					Frame();
				break;
			case "show/1":
				Show();
				break;
			case "prefs/1":
				foreach (var pref in Host.Prefs.OrderBy(p => p.Key))
					Console.WriteLine(pref.Key + " = " + pref.Value);
				break;
			default:
				Console.WriteLine("Commands: press OBJECT METHOD [ARG], enter OBJECT OTHER [TAG], leave OBJECT OTHER [TAG], tap X Y, drag X1 X2 Y, ad WIDTH HEIGHT [full], wait SECONDS, show, prefs");
				return;
		}
		Settle();
	}

	static void Settle()
	{
		// Frame returns true only when the loaded scene changed, so this loop stops after the
		// first frame that stays in one scene.
		while (Frame())
		{
		}
	}

	static bool Frame()
	{
		Host.Frame();
		if (scene == Application.loadedLevelName)
			return false;
		scene = Application.loadedLevelName;
		Console.WriteLine("Scene: " + scene);
		return true;
	}

	static object Arg(string word)
	{
		// Words that parse as integers go to SendMessage as int and the rest as string; with no
		// argument, Press passes null.
		return int.TryParse(word, out int number) ? (object)number : word;
	}

	static GameObject Found(string name)
	{
		GameObject go = GameObject.Find(name);
		if (go == null)
			throw new ArgumentException("No active object " + name);
		return go;
	}

	static GameObject Other(string[] w)
	{
		GameObject other = GameObject.Find(w[2]);
		if (other == null)
		{
			other = new GameObject(w[2]);
			// The tag is set only on a newly made object; an existing one keeps its own tag.
			other.tag = w.Length > 3 ? w[3] : "Untagged";
		}
		return other;
	}

	static void Press(string name, string method, object arg)
	{
		GameObject target = Found(name);
		// Purchase-result methods listed in PaidOnly cannot be reached by a command.
		if (PaidOnly(target, method))
			Console.WriteLine("Refused: " + method + " is reached only by a paid purchase");
		else
			target.SendMessage(method, arg);
	}

	static bool PaidOnly(GameObject target, string method)
	{
		return Holds<MyAdsManager>(target, method, "InAppSucces", "InAppPacks_Succes", "UnlockAll_Levels", "UnlockAll_Upgrades", "UnlockAll_UpgradesnLevels", "Add_Coins")
			|| Holds<StoreButtonHandler>(target, method, "UnlockLevels", "UnlockBikes")
			|| Holds<StorePage_BM>(target, method, "unlockalllevels", "CheckForUnlockBikes")
			|| Holds<LevelSelection_BikeMaster>(target, method, "unlockalllevels");
	}

	/// <summary>
	/// This is true only when the target carries a T and the method is one of that component's
	/// listed names; the same name on another component is let through.
	/// </summary>
	static bool Holds<T>(GameObject target, string method, params string[] methods) where T : Component
	{
		return target.GetComponent<T>() != null && methods.Contains(method);
	}

	static void Ad(int width, int height, bool fullScreen)
	{
		MenuAdHandler handler = MenuAdHandler.Instance;
		if (handler == null)
			throw new ArgumentException("No menu ad in this scene");
		// The ad gets a new blank texture of the given size.
		handler.Enable(new Texture2D(width, height), fullScreen);
	}

	static void Touch(float fromX, float toX, float y)
	{
		// The touch presses at fromX, moves in ten equal steps with a frame after each, then
		// releases at toX. For example, "drag 0 100 50" touches x 0, 10, 20 and so on up to 100.
		// The release gets no frame here; Run's Settle supplies it.
		Host.Touch(new Vector3(fromX, y), true);
		Frame();
		for (int i = 1; i <= 10; i++)
		{
			Host.Touch(new Vector3(fromX + (toX - fromX) * i / 10, y), true);
			Frame();
		}
		Host.Touch(new Vector3(toX, y), false);
	}

	static void Show()
	{
		// Printing starts from root objects only. The recursive Show prints children whose own
		// active flag is set, two spaces deeper per level, with any UI Text or TextMesh text after
		// a colon.
		foreach (GameObject go in Host.ActiveObjects().Where(o => o.transform.parent == null))
			Show(go.transform, "");
	}

	static void Show(Transform t, string indent)
	{
		var text = t.GetComponent<UnityEngine.UI.Text>();
		var mesh = t.GetComponent<TextMesh>();
		string shown = text != null ? text.text : mesh != null ? mesh.text : null;
		Console.WriteLine(indent + t.name + (string.IsNullOrEmpty(shown) ? "" : ": " + shown));
		foreach (Transform child in t)
		{
			if (child.gameObject.activeSelf)
				Show(child, indent + "  ");
		}
	}
}
