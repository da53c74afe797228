/*
 * Shows one reward chest on the chest track. Init reads the chest's activity threshold from the
 * chest config, checks whether the player's activity value reaches it, and then calls
 * RefreshPanel. RefreshPanel picks the closed or opened sprite from the reward-box count and
 * switches the glow on or off. Clicking the chest passes its state to the box reward data and
 * opens the rewards screen with a progress string.
 */
using System;
using System.Collections.Generic;
using CEvent;
using UI;
using UnityEngine;

public class BaoXiangItem : ItemBase
{
	public const string NAME = "UI/ShiLiUI/BaoXiangItem.prefab";

	[SerializeField]
	public UISprite Btn_baoXiang_sp;

	[SerializeField]
	public UILabel baoXiang_txt;

	[SerializeField]
	public ParticleSystem baoxiang_ps;

	private REWARD_BOX_STATE state;

	public uint ID;

	public int index;

	public Dictionary<int, JSCUnionJibaiBoxCfg> chapter;

	public int huoYueZhi;

	public override void OnAwake(GameObject viewGO)
	{
		base.OnAwake(viewGO);
		this.Btn_baoXiang_sp = this.mTransform.Find("Btn_baoXiang_sp").GetComponent<UISprite>();
		this.baoXiang_txt = this.mTransform.Find("baoXiang_txt").GetComponent<UILabel>();
		this.baoxiang_ps = this.mTransform.Find("baoxiang_ps/baoxiang_jin_guang").GetComponent<ParticleSystem>();
	}

	public override void OnDestroy()
	{
		// Destroys the item's own GameObject before the base teardown runs, then drops the widget
		// references.
		UnityEngine.Object.Destroy(this.mTransform.gameObject);
		base.OnDestroy();
		this.Btn_baoXiang_sp = null;
		this.baoXiang_txt = null;
		this.baoxiang_ps = null;
	}

	public void Init(uint id, int _index)
	{
		this.ID = id;
		this.index = _index;
		this.chapter = CfgMgr.Instance.GetUnionJibaiBoxCfgDic();
		// The chest index is the key into the config dictionary, so Init throws if no entry has
		// that index.
		this.huoYueZhi = this.chapter[this.index].needActiveValue;
		this.baoXiang_txt.text = string.Concat(this.huoYueZhi);
		// The activity value is widened to long for the comparison with the int threshold; equal
		// values count as reached. A reached chest is RBS_LOCK, as the chest rewards screen takes it.
		this.state = (((long)(ulong)ALDAREX.GameDataMgr.shiLiData.jiBaiXingXi.activeValue >= this.huoYueZhi) ? REWARD_BOX_STATE.RBS_LOCK : REWARD_BOX_STATE.RBS_UNLOCK);
		this.RefreshPanel(null);
	}

	public void RefreshPanel(ZEvent ev)
	{
		RewardBoxUnit rewardBoxUnit = ALDAREX.GameDataMgr.boxRewardData.GetRewardBoxUnit(this.ID);
		// Assigning onClick replaces any earlier handler, so calling RefreshPanel repeatedly does
		// not stack click handlers.
		UIEventListener.Get(this.mTransform.gameObject).onClick = new Action<GameObject>(this.LookBoxReward);
		if (rewardBoxUnit.count <= 0u)
		{
			this.Btn_baoXiang_sp.spriteName = "baoxiangguanbi";
		}
		else
		{
			this.Btn_baoXiang_sp.spriteName = "baoxiangdakai";
		}
		this.Btn_baoXiang_sp.MakePixelPerfect();
		// The glow shows only when the threshold is reached and the count is zero, e.g. activity
		// 60 against a threshold of 50 with a count of 0.
		this.baoxiang_ps.gameObject.SetActive(this.state == REWARD_BOX_STATE.RBS_LOCK && rewardBoxUnit.count == 0u);
		this.Btn_baoXiang_sp.gameObject.transform.localScale = new Vector3(0.8f, 0.8f, 0f);
	}

	private void LookBoxReward(GameObject go)
	{
		// The progress text is the looked-up prefix followed by the activity value and the
		// threshold, e.g. a prefix then 35/60.
		string curProgress = EString.EFormat("{0}{1}/{2}", new object[]
		{
			JSUtil.FormatUIString(2111, new object[0]),
			ALDAREX.GameDataMgr.shiLiData.jiBaiXingXi.activeValue,
			this.huoYueZhi
		});
		ALDAREX.GameDataMgr.boxRewardData.RefreshRewardBoxState(this.ID, this.state);
		ALDAREX.FaceCenter.OpenBoxRewardsFace(this.ID, curProgress, 0u, 0u, false);
	}
}
