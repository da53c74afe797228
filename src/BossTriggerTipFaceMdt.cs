/*
 * Mediator for a tip panel that offers to take the player to the friend boss panel. It plays a
 * sound when opened and closes itself after either button is pressed.
 */
using UnityEngine;
using ZMG;
using UI;

public class BossTriggerTipFaceMdt : MediatorBase<BossTriggerTipUIPanel>
{
	public override PanelVO uiData
	{
		get
		{
			return PanelData.GetPanelVO(PanelID.BossTriggerTipFace);
		}
	}

	public override void OnInit()
	{
		UIEventListener.Get(view.Button_close_go).onClick = OnBtnClosePanel;
		UIEventListener.Get(view.Button_goto_go).onClick = OnBtnGotoBossFace;
	}

	public override void OnOpen()
	{
		SoundMgr.PlaySound(257);
	}

	public override void OnClose()
	{
	}

	public override void OnDestroy()
	{
		base.OnDestroy();
	}

	#region 点击事件

	void OnBtnClosePanel(GameObject go)
	{
		ALDAREX.FaceCenter.CloseBossTriggerTipFace();
	}

	void OnBtnGotoBossFace(GameObject go)
	{
		// In the home checkpoint's scene the boss panel opens at once. Elsewhere the level is
		// exited with the boss panel set as the exit target.
		if(SceneMgr.curSceneName == CfgMgr.Instance.GetCheckpointCfg((int)CHECKID.CHECKID_MYHOUSE).sceneName)
			ALDAREX.FaceCenter.OpenFriendBossFace();
		else{
			ALDAREX.GameDataMgr.levelData.ExitToPanelID = PanelID.FriendBossFace;
			ALDAREX.LevelMgr.ExitCheckPoint(false);
		}
		ALDAREX.FaceCenter.CloseBossTriggerTipFace();
	}

	#endregion
}
