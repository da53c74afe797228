/*
 * Shows the current checkpoint's hint text, then hides itself after 2.5 seconds.
 */
using UnityEngine;
using UI;

public class LevelTipItem : PanelBase
{

	#region UIConfig
	[HideInInspector]
	public UILabel tip_txt;// Label  
	#endregion

	public override void OnAwake(GameObject viewGO)
	{
		base.OnAwake(viewGO);
		tip_txt = mTransform.Find("tip_txt").GetComponent<UILabel>();
	}

	public void SetData()
	{
		tip_txt.text = ALDAREX.LevelMgr.checkPointCfg.hintText;
		// Each SetData call schedules its own hide; nothing here reactivates the panel.
		BehaviourUtil.DelayCall(2.5f, () => { mTransform.gameObject.SetActive(false); });
	}

	public override void OnDestroy()
	{
		base.OnDestroy();

		#region UIConfig
		tip_txt = null;
		#endregion
	}
}
