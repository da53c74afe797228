/*
 * Fills three labels with the current checkpoint's star objective texts; OnAwake has to find the
 * labels before SetData is called.
 */
using UnityEngine;
using UI;

public class ShowMissionItem : PanelBase
{

	#region UIConfig
	[HideInInspector]
	public UILabel ShowMission1_txt;// Label    
	[HideInInspector]
	public UILabel ShowMission2_txt;// Label    
	[HideInInspector]
	public UILabel ShowMission3_txt;// Label    
	[HideInInspector]
	public UISprite ShowBG_sp;// Sprite    Panel  
	#endregion

	public override void OnAwake(GameObject viewGO)
	{
		base.OnAwake(viewGO);
		ShowMission1_txt = mTransform.Find("ShowMission1_txt").GetComponent<UILabel>();
		ShowMission2_txt = mTransform.Find("ShowMission2_txt").GetComponent<UILabel>();
		ShowMission3_txt = mTransform.Find("ShowMission3_txt").GetComponent<UILabel>();
		ShowBG_sp = mTransform.Find("ShowBG_sp").GetComponent<UISprite>();
	}

	public void SetData()
	{
		// These are the plain gradetext fields, not the lose variants with a type prefix that
		// MainMissionItem parses, and no formatting is applied.
		ShowMission1_txt.text = ALDAREX.LevelMgr.checkPointCfg.gradetext1;
		ShowMission2_txt.text = ALDAREX.LevelMgr.checkPointCfg.gradetext2;
		ShowMission3_txt.text = ALDAREX.LevelMgr.checkPointCfg.gradetext3;
	}

	public override void OnDestroy()
	{
		base.OnDestroy();

		#region UIConfig
		ShowMission1_txt = null;
		ShowMission2_txt = null;
		ShowMission3_txt = null;
		ShowBG_sp = null;
		#endregion
	}
}
