using System.Collections;
using CEvent;
using UnityEngine;
using ZMG;

/// <summary>
/// The start component of the first scene: builds every manager, shows the loading screen, and
/// on the next frame ends the load of the "Login" scene, so UIMgr opens that scene's screens.
/// </summary>
public class GameStart : MonoBehaviour
{
	IEnumerator Start()
	{
		new JS.Src.JSFlowGameInit().Init();
		ALDAREX.FaceCenter.OpenLoadingFace();
		yield return null;
		SceneMgr.curSceneName = "Login";
		ZEventCenter.DispatchEvent(new LoadEvent(SceneMgr.PROGRESS_UPDATE, 100));
		ZEventCenter.DispatchEvent(new ZEvent(SceneMgr.SCENE_LOAD_OK));
	}
}
