/*
 * Maps each loadable scene name to the builder that fills it. It also builds the managers object,
 * which Game.Start builds once through Host.Build. The managers carry the ad, sound, achievement
 * and server data components, and the server's popup levels are set here.
 */
using System.Collections.Generic;
using UnityEngine;
using static Kit;

/// <summary>
/// The scenes the code loads, each made by its builder, and the kept managers.
/// </summary>
public static class Scenes
{
	public static void Register()
	{
		Host.Scenes["MENU_BIKEMASTER"] = MenuScene.Build;
		// The builder is wrapped in a lambda to drop the GameController that GameScene.Build
		// returns.
		Host.Scenes["Game_Main"] = () => GameScene.Build();
		Host.Scenes["LevelEditor"] = EditorScene.Build;
		Host.Scenes["TutorialScene"] = RiderScenes.Tutorial;
		Host.Scenes["LEVEL_USERS"] = RiderScenes.UserLevels;
		// This scene loads empty.
		Host.Scenes["Userlevelcomplete"] = () => { };
		Host.Scenes["Loading"] = Loading;
		// Both loading names share one builder.
		Host.Scenes["LoadingScene"] = Loading;
	}

	static void Loading()
	{
		Add<loading>("loading");
	}

	public static void Managers()
	{
		GameObject managers = Obj("Managers");
		managers.AddComponent<DontDestroy>();
		managers.AddComponent<PluginManager>();
		managers.AddComponent<MyAdsManager>().TextMsg_Discount = "Today only: every bike 50% off";
		managers.AddComponent<BtnAct_AdsRelated>();
		managers.AddComponent<AchievementUnlockHandler>();
		Sound(managers.AddComponent<SoundManager>());
		ServerDataHandler server = managers.AddComponent<ServerDataHandler>();
		// The rate popup is listed for levels 2 and 5, and the share popup for levels 3 and 10.
		server.BaseData.RatePopUp.levelNumbers = new List<int> { 2, 5 };
		server.BaseData.SharePopUp.levelNumbers = new List<int> { 3, 10 };
	}

	static void Sound(SoundManager sound)
	{
		sound.bgmSource = Add<AudioSource>("Music", sound.gameObject);
		sound.source1 = Add<AudioSource>("Effects", sound.gameObject);
		sound.source3 = Add<AudioSource>("Voice", sound.gameObject);
		sound.bikeSource = Add<AudioSource>("Engine", sound.gameObject);
		sound.source1Clips = new[] { Clip("level_end"), Clip("crash") };
		sound.source3Clips = new[] { Clip("no_char") };
	}

	static AudioClip Clip(string name)
	{
		// Each clip is 44100 mono samples at 44100 Hz, so it lasts one second.
		return AudioClip.Create(name, 44100, 1, 44100, false);
	}
}
