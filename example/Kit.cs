/*
 * Helpers shared by the scene builders. They create named GameObjects, optionally parented and
 * inactive, and attach components, Text labels, one-pixel sprites, prefabs passed to
 * Host.MakePrefab, and GUI textures.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Small makers for the scene builders: objects, components, texts, blank art and prefabs.
/// </summary>
public static class Kit
{
	public static GameObject Obj(string name, GameObject parent = null, bool active = true)
	{
		var go = new GameObject(name);
		if (parent != null)
			go.transform.parent = parent.transform;
		// The active state is set after parenting. An object under an inactive parent stays hidden
		// even when active is true.
		go.SetActive(active);
		return go;
	}

	public static T Add<T>(string name, GameObject parent = null, bool active = true) where T : Component, new()
	{
		return Obj(name, parent, active).AddComponent<T>();
	}

	public static GameObject[] Objs(GameObject parent, params string[] names)
	{
		// There is one child per name, in name order, so callers can index the result by position.
		var objs = new GameObject[names.Length];
		for (int i = 0; i < names.Length; i++)
			objs[i] = Obj(names[i], parent);
		return objs;
	}

	public static Text Label(string name, GameObject parent, string text = "")
	{
		Text label = Add<Text>(name, parent);
		label.text = text;
		return label;
	}

	public static Text[] Labels(GameObject parent, params string[] names)
	{
		var labels = new Text[names.Length];
		for (int i = 0; i < names.Length; i++)
			labels[i] = Label(names[i], parent);
		return labels;
	}

	public static Sprite Blank(string name)
	{
		// The sprite uses a 1×1 texture named after it, with its pivot at the lower-left corner.
		return Sprite.Create(new Texture2D(1, 1) { name = name }, new Rect(0, 0, 1, 1), Vector2.zero);
	}

	public static Sprite[] Blanks(string name, int count)
	{
		var sprites = new Sprite[count];
		for (int i = 0; i < count; i++)
			sprites[i] = Blank(name + (i + 1));
		return sprites;
	}

	public static GameObject Prefab(string name)
	{
		var go = new GameObject(name);
		Host.MakePrefab(go);
		return go;
	}

	public static GUITexture Gui(string name, GameObject parent, float x, float y)
	{
		GUITexture gui = Add<GUITexture>(name, parent);
		// x and y go straight into the position, which is why the builders give GUI elements
		// coordinates on a 0 to 1 scale.
		gui.transform.position = new Vector3(x, y);
		return gui;
	}
}
