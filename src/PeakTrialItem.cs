/*
 * Displays one layer row of the peak trial list. SetData reads a PTMainViewUnit: state 2 switches
 * to the xuanzhong sprite set through SetSprite, and state 1 shows the yiwancheng mark. State 0
 * passes false to each reward icon's SetColor and tints the row through LockIcon(false). Rows
 * whose chapter_id is a multiple of 5 also show teshuUp and teshudown, and up to three reward
 * icons are shown according to reward_num.
 */
using ZMG;
using CEvent;
using UI;
using UnityEngine;

public class PeakTrialItem : ItemBase
{
	public const string NAME = "UI/PeakTrialUI/PeakTrialItem.prefab";

	[SerializeField]
	private UILabel cengshu;

	private UILabel power;

	private UILabel cengshuXuanzhong;

	private UISprite putongBG;

	private UISprite xuanzhongBG;

	private UISprite zhuantouXuanzhong;

	private UISprite xuanzhongQuan;

	private UISprite yiwancheng;

	private UISprite teshuUp;

	private UISprite teshudown;

	private InstanceIconItem[] icons;

	private UISprite[] widgets;

	private int[] depths;

	private JSCTrialrobotCfg trialRobotCfg;

	public override void OnAwake(GameObject viewGO)
	{
		base.OnAwake(viewGO);
		icons = new InstanceIconItem[3];
		cengshu = mTransform.Find("cengshu").GetComponent<UILabel>();
		power = mTransform.Find("power").GetComponent<UILabel>();
		cengshuXuanzhong = mTransform.Find("cengshuXuanzhong").GetComponent<UILabel>();
		putongBG = mTransform.Find("putongBG").GetComponent<UISprite>();
		xuanzhongBG = mTransform.Find("xuanzhongBG").GetComponent<UISprite>();
		zhuantouXuanzhong = mTransform.Find("zhuantouXuanzhong").GetComponent<UISprite>();
		yiwancheng = mTransform.Find("yiwancheng").GetComponent<UISprite>();
		xuanzhongQuan = mTransform.Find("xuanzhongQuan").GetComponent<UISprite>();
		teshuUp = mTransform.Find("teshuUp").GetComponent<UISprite>();
		teshudown = mTransform.Find("teshudown").GetComponent<UISprite>();
		// Passing true includes inactive children, so LockIcon later tints every sprite under the
		// row, hidden ones too.
		widgets = mTransform.GetComponentsInChildren<UISprite>(true);
		icons[0] = new InstanceIconItem(mTransform.Find("Icons/Icon1"), IconType.Icon_goods);
		icons[1] = new InstanceIconItem(mTransform.Find("Icons/Icon2"), IconType.Icon_goods);
		icons[2] = new InstanceIconItem(mTransform.Find("Icons/Icon3"), IconType.Icon_goods);
		if (widgets != null && widgets.Length != 0)
		{
			depths = new int[widgets.Length];
			for (int i = 0; i < widgets.Length; i++)
			{
				depths[i] = widgets[i].depth;
			}
		}
	}

	public void SetData(PTMainViewUnit data)
	{
		SetSprite(data.state != 2);
		cengshu.text = JSUtil.FormatUIString(600100, data.tileName);
		cengshuXuanzhong.text = JSUtil.FormatUIString(600100, data.tileName);
		yiwancheng.gameObject.SetActive(data.state == 1);
		teshuUp.gameObject.SetActive(data.chapterCfg.chapter_id % 5 == 0);
		teshudown.gameObject.SetActive(data.chapterCfg.chapter_id % 5 == 0);
		power.text = JSUtil.FormatUIString(600104, ALDAREX.GameDataMgr.peakTrialData.GetLayerForPower(data.chapterCfg.chapter_id));
		// Shows the first reward_num icons; with reward_num 2, icons 0 and 1 are active and icon 2
		// is hidden. The fill steps below depend only on the reward_item ids, not on reward_num.
		for (int i = 0; i < icons.Length; i++)
		{
			icons[i].mTransform.gameObject.SetActive(data.chapterCfg.reward_num > i);
		}
		// Each icon is configured inside the callback handed to SetIconType. The callback captures
		// data, so it uses this call's unit.
		if (data.chapterCfg.reward_item1 > 0)
		{
			icons[0].SetIconType(delegate
			{
				icons[0].GoodsIcon.Initialize((uint)data.chapterCfg.reward_item1);
				icons[0].GoodsIcon.SetGoodNum((uint)data.chapterCfg.item_num1);
				icons[0].GoodsIcon.SetColor(data.state != 0);
				icons[0].GoodsIcon.SetScale(0.7f);
				icons[0].GoodsIcon.SetTipsFace(true);
			});
		}
		if (data.chapterCfg.reward_item2 > 0)
		{
			icons[1].SetIconType(delegate
			{
				icons[1].GoodsIcon.Initialize((uint)data.chapterCfg.reward_item2);
				icons[1].GoodsIcon.SetGoodNum((uint)data.chapterCfg.item_num2);
				icons[1].GoodsIcon.SetColor(data.state != 0);
				icons[1].GoodsIcon.SetScale(0.7f);
				icons[1].GoodsIcon.SetTipsFace(true);
			});
		}
		if (data.chapterCfg.reward_item3 > 0)
		{
			icons[2].SetIconType(delegate
			{
				icons[2].GoodsIcon.Initialize((uint)data.chapterCfg.reward_item3);
				icons[2].GoodsIcon.SetGoodNum((uint)data.chapterCfg.item_num3);
				icons[2].GoodsIcon.SetColor(data.state != 0);
				icons[2].GoodsIcon.SetScale(0.7f);
				icons[2].GoodsIcon.SetTipsFace(true);
			});
		}
		LockIcon(data.state != 0);
	}

	/// <summary>
	/// true sets every collected sprite to plain white and false sets it to Color(0, 1, 1); SetData
	/// passes true for any state other than 0.
	/// </summary>
	public void LockIcon(bool active)
	{
		for (int i = 0; i < widgets.Length; i++)
		{
			widgets[i].color = (active ? new Color(1f, 1f, 1f) : new Color(0f, 1f, 1f));
		}
	}

	/// <summary>
	/// true shows putongBG and cengshu; false shows xuanzhongBG, xuanzhongQuan, cengshuXuanzhong
	/// and zhuantouXuanzhong instead. SetData passes false only for state 2.
	/// </summary>
	public void SetSprite(bool setActive)
	{
		xuanzhongBG.gameObject.SetActive(!setActive);
		putongBG.gameObject.SetActive(setActive);
		cengshuXuanzhong.gameObject.SetActive(!setActive);
		cengshu.gameObject.SetActive(setActive);
		xuanzhongQuan.gameObject.SetActive(!setActive);
		zhuantouXuanzhong.gameObject.SetActive(!setActive);
	}

	public override void OnDestroy()
	{
		// The three reward icons are destroyed before base.OnDestroy runs and before the array
		// reference is dropped.
		for (int i = 0; i < icons.Length; i++)
		{
			icons[i].OnDestroy();
		}
		base.OnDestroy();
		cengshu = null;
		power = null;
		putongBG = null;
		xuanzhongBG = null;
		icons = null;
	}
}
