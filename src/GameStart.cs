using System.Collections;
using CEvent;
using UnityEngine;
using ZMG;

/// <summary>
/// The start component of the first scene: builds every manager, shows the loading screen, and
/// once it is open ends the load of the "Login" scene, so UIMgr opens that scene's screens.
/// </summary>
public class GameStart : MonoBehaviour
{
	IEnumerator Start()
	{
		// The first scene holds the UI root, which CombatInfoMgr looks up while the managers are built.
		Transform uiRoot = GlobalGOMgr.uiparent;
		new JS.Src.JSFlowGameInit().Init();
		ReplayMgr.Instance.Init();
		ALDAREX.FaceCenter.OpenLoadingFace();
		while (!ALDAREX.UIMgr.isOpenFace(PanelID.LoadingFace))
		{
			yield return null;
		}
		yield return OpenLoginScene();
	}

	/// <summary>
	/// Ends the load of the "Login" scene, so UIMgr opens that scene's screens; the start and a
	/// logout (PluginsSdkMgr.OnLogoutSuccess) come back to the login screen this way.
	/// </summary>
	public static IEnumerator OpenLoginScene()
	{
		SceneMgr.curSceneName = "Login";
		ZEventCenter.DispatchEvent(new LoadEvent(SceneMgr.PROGRESS_UPDATE, 100));
		ZEventCenter.DispatchEvent(new ZEvent(SceneMgr.SCENE_LOAD_OK));
		// With no sign-in SDK, the login screen asks for the game's own account once it is open.
		while (!ALDAREX.UIMgr.isOpenFace(PanelID.LoginFace))
		{
			yield return null;
		}
		DRARIRO.PluginsSdkMgr.Instance.OpenUserLogin();
	}
}
