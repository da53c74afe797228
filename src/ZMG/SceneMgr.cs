using UnityEngine.SceneManagement;
using CEvent;

namespace ZMG
{
	/// <summary>
	/// Loads the scene of a checkpoint: SCENE_START_LOAD on the next frame, then the engine's scene
	/// load on the frame after; once the scene has replaced the last one (a frame later), a fight
	/// scene (every checkpoint but the main city's, bigType -1) starts its fight (GameMgr), then its
	/// progress and SCENE_LOAD_OK.
	/// </summary>
	public static class SceneMgr
	{
		public const string SCENE_START_LOAD = "SCENE_START_LOAD";
		public const string SCENE_LOAD_OK = "SCENE_LOAD_OK";
		public const string PROGRESS_UPDATE = "PROGRESS_UPDATE";
		public const string JUMP_STORY = "JUMP_STORY";

		public static JSCCheckpointCfg checkPoint;
		public static string curSceneName = "";
		public static bool isloading;

		/// <summary>
		/// A checkpoint can be entered once no asset that it needs is left to download.
		/// </summary>
		public static bool RequestEnter(uint id)
		{
			return !SubAssetMgr.isNeedDown;
		}

		public static void LoadScene(int id)
		{
			checkPoint = CfgMgr.Instance.GetCheckpointCfg(id);
			isloading = true;
			BehaviourUtil.DelayCall(0f, () =>
			{
				ZEventCenter.DispatchEvent(new ZEvent(SCENE_START_LOAD, id));
				BehaviourUtil.DelayCall(0f, () =>
				{
					SceneManager.LoadScene(checkPoint.sceneName);
					curSceneName = checkPoint.sceneName;
					BehaviourUtil.DelayCall(0f, () =>
					{
						if (checkPoint.bigType != -1)
							GameMgr.StartFight(ALDAREX.GameDataMgr.levelData.GetCheckPointUnit((uint)id));
						ZEventCenter.DispatchEvent(new LoadEvent(PROGRESS_UPDATE, 100));
						isloading = false;
						ZEventCenter.DispatchEvent(new ZEvent(SCENE_LOAD_OK, id));
					});
				});
			});
		}
	}
}
