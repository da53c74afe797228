/*
 * Fills one result row from a RobData entry: exp and copper, a numbered heading, a line that
 * depends on whether a chip was gained, and at most one goods icon. OnAwake must run before
 * InitData, because InitData writes through the labels and the icon wrapper that OnAwake finds by
 * path. A highlight object appears only when the first listed item's config level maps to orange
 * or red quality.
 */
using System;
using UI;
using UnityEngine;
using ZMG;

public class RobFinishItem : ItemBase
{
	public const string NAME = "UI/RobUI/RobFinishItem.prefab";
	[SerializeField]
	private UILabel Label_finished_txt;
	[SerializeField]
	private UILabel time_txt;
	[SerializeField]
	private UILabel Label_exp_txt;
	[SerializeField]
	private UILabel Label_gold_txt;
	[SerializeField]
	private GameObject Tex_liuguang_go;
	private GameObject Icons;
	private InstanceIconItem InsIcon;
	public override void OnAwake(GameObject viewGO)
	{
		base.OnAwake(viewGO);
		Icons = this.mTransform.Find("Icons").gameObject;
		InsIcon = new InstanceIconItem(this.mTransform.Find("Icons/Icon1"), IconType.Icon_goods);
		Label_finished_txt = this.mTransform.Find("Label_finished_txt").GetComponent<UILabel>();
		time_txt = this.mTransform.Find("time_txt").GetComponent<UILabel>();
		Label_exp_txt = this.mTransform.Find("exp/Label_exp_txt").GetComponent<UILabel>();
		Label_gold_txt = this.mTransform.Find("qianbi/Label_gold_txt").GetComponent<UILabel>();
		Tex_liuguang_go = this.mTransform.Find("Tex_liuguang_go").gameObject;
	}
	public override void OnDestroy()
	{
		UnityEngine.Object.Destroy(this.mTransform.gameObject);
		base.OnDestroy();
		Label_finished_txt = null;
		time_txt = null;
		Label_exp_txt = null;
		Label_gold_txt = null;
		Tex_liuguang_go = null;
		Icons = null;
		InsIcon.Clear();
		InsIcon = null;
	}
	public void InitData(RobData data, int index)
	{
		// A null entry leaves the row unchanged and plays no sound.
		if (data == null)
		{
			return;
		}
		SoundMgr.PlaySound(248);
		Label_exp_txt.text = data.exp.ToString();
		Label_gold_txt.text = data.copper.ToString();
		// The index is formatted into the heading exactly as passed; no offset is applied here.
		time_txt.text = JSUtil.FormatUIString(6034, new object[]
		{
			index
		});
		// With a chip, the text names it by its config name and level; without one, a fixed
		// message with no arguments is used.
		if (data.chip != null)
		{
			JSCItemCfg cfg = CfgMgr.Instance.GetItemCfg((int)data.chip.itemID);
			Label_finished_txt.text = JSUtil.FormatUIString(6033, new object[]
			{
				ALDAREX.GameDataMgr.propData.GetNameStr(cfg.name, cfg.level)
			});
		}
		else
		{
			Label_finished_txt.text = JSUtil.FormatUIString(6031, new object[0]);
		}
		// Only the first element of itemList is shown; a null or empty list shows no icon.
		Icons.SetActive(data.itemList != null && data.itemList.Length > 0);
		if (data.itemList != null && data.itemList.Length > 0)
		{
			JSCItemCfg cfg = CfgMgr.Instance.GetItemCfg((int)data.itemList[0].itemID);
			InsIcon.SetIconType(delegate
			{
				InsIcon.GoodsIcon.Initialize(data.itemList[0].itemID);
				InsIcon.GoodsIcon.SetTipsFace(true);
				InsIcon.GoodsIcon.SetGoodNum(data.itemList[0].itemNum);
				InsIcon.GoodsIcon.SetSuiPain(true);
			});
			// The config level cast to PROP_QUATILY decides the highlight; with no items this
			// branch is skipped, so Tex_liuguang_go keeps whatever state it had.
			PROP_QUATILY quaitily = (PROP_QUATILY)cfg.level;
			if (quaitily == PROP_QUATILY.ORANGE || quaitily == PROP_QUATILY.RED)
			{
				Tex_liuguang_go.SetActive(true);
			}
			else
			{
				Tex_liuguang_go.SetActive(false);
			}
		}
	}
}
