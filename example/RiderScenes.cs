/*
 * Builds the rider used by the editor, tutorial and user-level scenes: a body with trigger and
 * motorcycle components, an object tagged Finish, and throttle and brake controls at the lower
 * right and lower left. Tutorial and UserLevels each add their own objects around it.
 */
using UnityEngine;
using static Kit;

/// <summary>
/// The old editor's ride scenes: TutorialScene and LEVEL_USERS, and the rider they share with LevelEditor.
/// </summary>
public static class RiderScenes
{
	public static void Rider()
	{
		GameObject body = Obj("Body");
		body.AddComponent<BodyTriggerCs>();
		body.AddComponent<Motorcycle_Controller>();
		Obj("LevelComplete_End").tag = "Finish";
		GameObject controls = Obj("Controls");
		Gui("Throttle", controls, 0.9f, 0.1f);
		Gui("Brake", controls, 0.1f, 0.1f);
	}

	public static void Tutorial()
	{
		Add<TutorialCheck>("TutorialCheck");
		Rider();
		// These are placed at y 1.5 and -0.5, outside the 0 to 1 range the controls use.
		Gui("tutorcompleteimage", null, 0.5f, 1.5f);
		GUITexture yes = Gui("createlvlyes", null, 0.5f, -0.5f);
		// This centres a 200 by 80 pixel box on the button's position.
		yes.pixelInset = new Rect(-100, -40, 200, 80);
		// The colour's alpha is zero.
		Gui("createAlpha", null, 0.5f, 0.5f).color = new Color(0, 0, 0, 0);
	}

	public static void UserLevels()
	{
		Rider();
		Crashsetup setup = Add<Crashsetup>("Crashsetup");
		setup.NewlevelCompletesetup = Obj("UserLevelComplete", setup.gameObject, false);
		GameObject cam = Obj("Main Camera");
		cam.transform.position = new Vector3(5, 2, -10);
		cam.AddComponent<Camera>();
		cam.AddComponent<SmoothFollowCs>();
	}
}
