/*
 * Shows one log entry: the taken item's display name with the robber's name in red, and the
 * formatted time. OnAwake finds both labels by path before InitData writes them.
 */
using System;
using UI;
using UnityEngine;

public class RobLogItem : ItemBase
{
	public const string NAME = "UI/RobUI/RobLogItem.prefab";
	[SerializeField]
	private UILabel itemtips;
	[SerializeField]
	private UILabel itemtimes;
	public override void OnAwake(GameObject viewGO)
	{
		base.OnAwake(viewGO);
		itemtips = this.mTransform.Find("Label_tips_txt").GetComponent<UILabel>();
		itemtimes = this.mTransform.Find("Label_times_txt").GetComponent<UILabel>();
	}
	public override void OnDestroy()
	{
		UnityEngine.Object.Destroy(this.mTransform.gameObject);
		itemtips = null;
		itemtimes = null;
		base.OnDestroy();
	}
	public void InitData(RobData.Log data)
	{
		JSCItemCfg itemCfg = CfgMgr.Instance.GetItemCfg((int)data.itemID);
		// An item id with no config leaves both labels untouched, including the time.
		if (itemCfg == null)
		{
			return;
		}
		itemtips.text = JSUtil.FormatUIString(6030, new object[]
		{
			ALDAREX.GameDataMgr.propData.GetNameStr(itemCfg.name, itemCfg.level),
			JSUtil.GetRedTxt(data.robberName)
		});
		itemtimes.text = JSUtil.FormatStrTime(data.time);
	}
}
