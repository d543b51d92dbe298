/*
 * Holds game-wide settings as public static fields: PlayerPrefs key names, level-select paging
 * numbers, asset and tag name strings, and shop and magnet counters. Static values last for the
 * whole run and are shared by every scene, so any script can read or change them. Two helpers
 * detach a GameObject from its parent and call a Java method on the Android activity.
 */
using UnityEngine;

public class LocalVariable : MonoBehaviour  {

	/// <summary>
	/// These counters have no reset here, so their values carry over between scenes until the app
	/// restarts.
	/// </summary>
	public static bool						 iMagnet;	
	public static int						 shopLife;
	public static int						 shopMagnet;
	#region -- PREF
	/// <summary>
	/// Changing a key string leaves previously saved PlayerPrefs values unreachable under the new
	/// name.
	/// </summary>
	public static string PREF_SOUND = "prefSound";
	public static string PREF_MUSIC = "prefMusic";
	public static string PREF_LEVEL = "prefLevel";
	public static string PREF_COUNT_GAME_OVER = "prefCountOver";
	public static string PREF_BEST_SCORE = "prefScore";
	public static string PREF_CURRENT_LEVEL = "current_level";
	public static string PREF_MAX_LEVEL = "max_level";
	public static string PREF_COIN = "coin";
	public static string PREF_MAX_COIN = "max_coin";
	public static string PREF_NAME_PLAYER = "name_player";
	public static string SCENE_GAME_PLAYER = "GamePlay";
	public static string PREF_LIFE = "life";
	#endregion
	#region -- MENU SETTING
	/// <summary>
	/// Must equal rows times columns (3 × 5 = 15); the level-select controller divides level
	/// numbers by it to split them into pages.
	/// </summary>
	public static int SELECT_LEVEL_ONE_PAGE 		= 15;
	public static int SELECT_LEVEL_ROW_PAGE 		= 3;
	public static int SELECT_LEVEL_COLUM_PAGE 	= 5;
	public static float SELECT_LEVEL_PADDING_LEFT = -2.4f;
	public static float SELECT_LEVEL_PADDING_TOP = 0.8f;
	public static float SELECT_LEVEL_MARGIN_WIDTH = 1.2f;
	public static float SELECT_LEVEL_MARGIN_HIGHT = -1.2f;
	#endregion
	#region -- ATLAS NAME
	public static string NGA_SUNG_DAN_NO 		= "nga_sungdanno";
	public static string NGA_SUNG_LUC 			= "nga_sungluc";
	public static string NGA_SUNG_PHUN_LUA 		= "nga_sungphunlua";
	public static string NGA_SUNG_TEN_LUA 		= "nga_sungtenlua";
	public static string NGA_SUNG_TIEU_LIEN 	= "nga_sungtieulien";

	public static string RUN_SUNG_DAN_NO 		= "runsung_danno";
	public static string RUN_SUNG_LUC 			= "runsungluc";
	public static string RUN_SUNG_PHUN_LUA 		= "runsung_phunlua";
	public static string RUN_SUNG_TEN_LUA 		= "runsung_tenlua";
	public static string RUN_SUNG_TIEU_LIEN 	= "runsung_tieulien";

	public static string IDLE_SUNG_DAN_NO 		= "dungim_sungdanno";
	public static string IDLE_SUNG_LUC 			= "dungim_sungluc";
	public static string IDLE_SUNG_PHUN_LUA 	= "dungim_sungphunlua";
	public static string IDLE_SUNG_TEN_LUA 		= "dungim_sungtenlua";
	public static string IDLE_SUNG_TIEU_LIEN 	= "dungim_sungtieulien";
	#endregion
	#region -- TAG
	/// <summary>
	/// Each value must match a tag defined in the project's tag settings, or tag checks will not
	/// match.
	/// </summary>
	public static string TAG_PLAYER 	= "Player";
	public static string TAG_BULLET 	= "Bullet";
	public static string TAG_BULLET_ENEMY 	= "EnemyBullet";
	public static string TAG_ENEMY 		= "EnemyTag";
	public static string TAG_ITEM_ENEMY = "ItemEnemyTag";
	public static string TAG_MAIN_CAMERA = "MainCamera";
	#endregion
	public static int 						timeMagnet			= 10;
	public static int 						iSoMang				= 5;
	public static int						limitLife			= 2;
	public static int						limitMagnet			= 2;
	public static void RemoveChild(GameObject _go)
	{
		// Moves the object to the scene root without destroying it; the parent setter keeps its
		// world position.
		_go.transform.parent = null;
	}

	public static void ShowAdmodFull ()
	{
		print ("abc");
		// Gets the current Android activity through UnityPlayer and calls its Java method by name;
		// the using blocks release both Java references, and the call only works in an Android
		// player.
		using(AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
		using(AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity"))
		{
			jo.Call ("showFullAdsNormal");
		}
	}
}
