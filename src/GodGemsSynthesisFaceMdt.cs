/*
 * Mediator for a gem compose panel: a scrolling three-column grid of bag gems, the selected gem's
 * next-level result in the centre, and its cost items placed on a circle around it. The selection
 * is read from GodEquipData.CurSeleteGemstoneID, and UpdateFace rebuilds the face on open and on
 * each GOD_GEMS_CHANGE event. A compose click sends a request for one gem or for as many as stock
 * covers, clears the selection and locks both buttons; ZUpdate, registered in OnOpen, unlocks them
 * after buttonCD seconds. GOD_GEMS_COMPOSE plays a two-stage delayed effect that ends by redrawing
 * the face.
 */
using System;
using System.Collections.Generic;
using CEvent;
using Ixlarel.Asset;
using UI;
using UnityEngine;
using ZMG;

public class GodGemsSynthesisFaceMdt : MediatorBase<GodGemsSynthesisFaceView>, IZUpdate
{
	public override PanelVO uiData
	{
		get
		{
			return PanelData.GetPanelVO(PanelID.OpenGodGemsSynthesisFace);
		}
	}

	private MUIWrapContent gemstoneWarp;
	/// <summary>
	/// Maps each pooled grid object to its item so that RefreshGemstone can find it.
	/// </summary>
	private Dictionary<GameObject, GodGemsItem> godGemsItemDic = new Dictionary<GameObject, GodGemsItem>();
	private InstanceIconItem mainIcon;
	private InstanceIconItem[] othersIcon;
	private GameObject[] effectIcon;

	private int ID;
	private GemstoneUnit unit;

	/// <summary>
	/// Holds the latest DelayCall handle so that OnClose can stop the pending effect chain.
	/// </summary>
	private uint delayID;
	private bool isButtonCD = false;
	private float CDtime = 0;
	private float buttonCD = 1.2f;

	/// <summary>
	/// extraID is the extra material item, 0 when none; extraTime is 1 or 0 and adds a ring slot
	/// for that material; extraNum is the owned count of the material.
	/// </summary>
	private int extraID;
	private int extraTime;
	private int extraNum;

	/// <summary>
	/// Number of composes the current stock covers; it is sent as the count by one-key compose.
	/// </summary>
	private int composeMinNum;

	public override int needPanelNum { get { return 2; } }

	public override void OnInit()
	{
		gemstoneWarp = view.Wrap_Gemstone_go.GetComponent<MUIWrapContent>();

		AssetMgr.LoadAssetAsync("UI/GodEquipUI/GodGemsItem.prefab", ao =>
		{
			var temp = (GameObject)ao.GetAsset();
			// Twenty-four pooled items are built once the prefab loads asynchronously; the wrap is
			// set up only inside this callback.
			for (int i = 0; i < 24; i++)
			{
				var o = NGUITools.AddChild(view.Wrap_Gemstone_go, temp);
				var g = new GodGemsItem();
				g.SetGemstoneType(GOD_GEMSTONE_TYPE.COMPOSE);
				g.OnAwake(o);
				godGemsItemDic.Add(o, g);
			}
			// Three columns, which matches the /3 and %3 maths in RefreshGemstone and the 0.33
			// factor in UpdateFace.
			gemstoneWarp.LieShu = 3;                        
			gemstoneWarp.onInitializeItem = RefreshGemstone;
			gemstoneWarp.maxIndex = 0;
			gemstoneWarp.enabled = true;
			gemstoneWarp.cullContent = false;
			gemstoneWarp.OnStart();
		});

		mainIcon = new InstanceIconItem(view.MainIcon_go, IconType.Icon_goods);
		// One ring icon per child of IconOthers_go; each child needs a ComposeEffect child for the
		// effect array.
		othersIcon = new InstanceIconItem[view.IconOthers_go.transform.childCount];
		effectIcon = new GameObject[othersIcon.Length];
		for (int i = 0; i < othersIcon.Length; i++)
		{
			othersIcon[i] = new InstanceIconItem(view.IconOthers_go.transform.GetChild(i), IconType.Icon_goods);
			effectIcon[i] = view.IconOthers_go.transform.GetChild(i).Find("ComposeEffect").gameObject;
		}

		UIEventListener.Get(view.Compose_btn.gameObject).onClick = OnClickCompose;
		UIEventListener.Get(view.OneKeyCompose_btn.gameObject).onClick = OnClickOnkeyCompose;
	}


	public override void OnOpen()
	{
		AllUpdate.AddUpdate(this);
		SetButtonNormal();
		view.GemstoneBag_pn.depth = view.depth + 1;
		// Clears the selection so that the panel opens with no gem chosen.
		ALDAREX.GameDataMgr.godEquipData.CurSeleteGemstoneID = 0;
		view.ComposeEffectBao_go.SetActive(false);
		UpdateFace(null);
		ZEventCenter.AddEventListener("GOD_GEMS_CHANGE", UpdateFace);
		ZEventCenter.AddEventListener("GOD_GEMS_COMPOSE", PlayEffect);
	}

	private void PlayEffect(ZEvent e)
	{
		for (int i = 0; i < effectIcon.Length; i++)
		{
			effectIcon[i].SetActive(true);
		}
		// Lights the ring effects for 0.4 s, then switches to the burst effect for 0.5 s, then
		// redraws the face. The inner call overwrites delayID, so OnClose stops whichever step is
		// pending.
		delayID = BehaviourUtil.DelayCall(0.4f, () =>
		{
			for (int i = 0; i < effectIcon.Length; i++)
			{
				effectIcon[i].SetActive(false);
			}
			view.ComposeEffectBao_go.SetActive(true);
			delayID = BehaviourUtil.DelayCall(0.5f, () =>
			{
				UpdateFaceEmpty();
			});
		});
	}

	/// <summary>
	/// 合成成功刷新界面为空
	/// </summary>
	private void UpdateFaceEmpty()
	{
		UpdateFace(null);
	}

	private void UpdateFace(ZEvent e)
	{
		// Row count is ceil(count*0.33); 10 gems give ceil(3.3)=4 rows and minIndex -3, and the
		// wrap indexes rows downward from 0.
		gemstoneWarp.minIndex = -(Mathf.CeilToInt(ALDAREX.GameDataMgr.propData.GetGemstoneList().Count * 0.33f) - 1);
		gemstoneWarp.ResetAllItem(e != null);

		//如果是打开界面，把宝石列表（滚动列表）回滚至原位
		if (e == null)
		{
			view.GemstoneBag_pn.GetComponent<UIScrollView>().ResetPosition();
		}
		ID = ALDAREX.GameDataMgr.godEquipData.CurSeleteGemstoneID;
		view.ComposeEffectBao_go.SetActive(false);
		// An ID of 0 means no gem is selected, and every icon is hidden.
		if (ID != 0)
		{
			unit = (GemstoneUnit)ALDAREX.GameDataMgr.propData.GetPropUnitInCfg((uint)ALDAREX.GameDataMgr.godEquipData.CurSeleteGemstoneID);
			mainIcon.mTransform.gameObject.SetActive(true);
			mainIcon.SetIconType(()=>
			{
				mainIcon.GoodsIcon.Initialize((uint)unit.gemCfg.next_level_id);
				mainIcon.GoodsIcon.SetName();
				mainIcon.GoodsIcon.SetTipsFace(true);
			});

			// When an extra material exists, it takes ring slot 0 and the gem copies follow it.
			extraID = unit.gemCfg.extra_items;
			if (extraID > 0)
			{
				extraTime = 1;
				extraNum = (int)ALDAREX.GameDataMgr.propData.GetPropUnitInCfg((uint)extraID).num;
			}
			else
			{
				extraNum = 0;
				extraTime = 0;
			}

			for (int i = 0; i < othersIcon.Length; i++)
			{
				if (i < unit.gemCfg.levelup_cost + extraTime)
				{
					othersIcon[i].mTransform.gameObject.SetActive(true);
					float a = 0;
					// The ring holds levelup_cost + extraTime slots; 4 slots are rotated by pi/4
					// and 6 slots by pi/6, while other counts start at the top.
					if (unit.gemCfg.levelup_cost + extraTime == 4)
					{
						a = (float)(Math.PI / 4);
					}
					else if (unit.gemCfg.levelup_cost + extraTime == 6)
					{
						a = (float)(Math.PI / 6);
					}
					// Slots step clockwise by 2pi/n from the top (pi/2). For n=4 and i=1: -pi/2 +
					// pi/2 + pi/4 = pi/4, so x = y ≈ 191 at radius 270.
					float arc = -i * 1f / (unit.gemCfg.levelup_cost + extraTime) * 2 * (float)(Math.PI) + (float)(Math.PI / 2) + a;

					float x = 270 * Mathf.Cos(arc);
					float y = 270 * Mathf.Sin(arc);
					othersIcon[i].mTransform.localPosition = new Vector3(x, y, 0);
					// Converts the slot angle to degrees and subtracts 90 to rotate its effect.
					effectIcon[i].transform.localRotation = Quaternion.Euler(new Vector3(0, 0, arc / (float)Math.PI * 180 - 90));

					othersIcon[i].SetIconType(i, ii =>
					{
						if (ii == 0 && extraID > 0)
						{
							var _id = (uint)extraID;
							othersIcon[ii].GoodsIcon.Initialize(_id);
							othersIcon[ii].GoodsIcon.SetName();
							// The material slot is lit only when the owned count reaches the
							// required count.
							othersIcon[ii].GoodsIcon.SetColor(extraNum >= unit.gemCfg.extra_items_count);
							othersIcon[ii].GoodsIcon.SetGoodNum(unit.gemCfg.extra_items_count.ToString());
							othersIcon[ii].GoodsIcon.SetTipsFace(true);
						}
						else
						{
							othersIcon[ii].GoodsIcon.Initialize((uint)ID);
							othersIcon[ii].GoodsIcon.SetName();
							// Gem slot ii maps to copy ii - extraTime: with one extra material and
							// 3 gems owned, slots 1 to 3 light up and slot 4 (3 > 3 false) stays
							// dim.
							othersIcon[ii].GoodsIcon.SetColor(unit.num > ii - extraTime);
							othersIcon[ii].GoodsIcon.SetGoodNum("");
							othersIcon[ii].GoodsIcon.SetTipsFace(true);
						}
					});
				}
				else
				{
					othersIcon[i].mTransform.gameObject.SetActive(false);
				}
			}

			// Integer division: 7 gems at cost 3 give 2 composes; with material owned 5 and
			// required 2, the material also allows 2, so the value stays 2.
			composeMinNum = (int)unit.num / unit.gemCfg.levelup_cost;
			if (extraID > 0)
			{
				composeMinNum = Mathf.Min(composeMinNum, extraNum / unit.gemCfg.extra_items_count);
			}
			view.OneKeyCompose_txt.gameObject.SetActive(composeMinNum > 0);
			view.OneKeyCompose_txt.text = JSUtil.FormatUIString(40839, composeMinNum, ALDAREX.GameDataMgr.propData.GetPropUnitInCfg((uint)unit.gemCfg.next_level_id).Name); //单击一键合成{1}级以上宝石{0}颗
		}
		else
		{
			composeMinNum = 0;
			mainIcon.mTransform.gameObject.SetActive(false);
			for (int i = 0; i < othersIcon.Length; i++)
			{
				othersIcon[i].mTransform.gameObject.SetActive(false);
			}
			view.OneKeyCompose_txt.gameObject.SetActive(false);
		}
	}

	private void RefreshGemstone(GameObject go, int wrapIndex, int realIndex)
	{
		List<PropUnit> list = ALDAREX.GameDataMgr.propData.GetGemstoneList();
        //realIndex从0开始
		GodGemsItem _unit = godGemsItemDic[go];

		// realIndex is 0 or negative, so its absolute value is the row, and wrapIndex % 3 is the
		// column: realIndex -2 with wrapIndex 7 gives 6 + 1 = 7.
		int index = Mathf.Abs(realIndex * 3) + wrapIndex % 3;
	    // 保证空格显示
        int maxCount = Mathf.Max((list.Count/3+1)*3, 15);
		// Cells past maxCount are hidden; others are reactivated if a previous pass hid them.
		if (index >= maxCount)
		{
			go.SetActive(false);
			return;
		}
		else if (!go.activeSelf)
		{
			go.SetActive(true);
		}

		if (index < list.Count)
		{
			_unit.Init((int)list[index].id);
		}
		else
		{
			_unit.Init(0);
		}
	}

	private void SetButtonDisabled()
	{
		isButtonCD = true;
		SetButtonDisabled(view.Compose_btn);
		SetButtonDisabled(view.OneKeyCompose_btn);
	}

	private void SetButtonDisabled(UIButton button)
	{
		button.enabled = false;
		button.GetComponent<BoxCollider>().enabled = false;
		button.state = UIButtonColor.State.Disabled;
	}

	public void SetButtonNormal(UIButton button)
	{
		button.enabled = true;
		button.GetComponent<BoxCollider>().enabled = true;
		button.state = UIButtonColor.State.Normal;
	}
	private void SetButtonNormal()
	{
		isButtonCD = false;
		CDtime = 0;
		SetButtonNormal(view.Compose_btn);
		SetButtonNormal(view.OneKeyCompose_btn);
	}

	/// <summary>
	/// Sends one compose after the same count and material checks as one-key compose.
	/// </summary>
	private void OnClickCompose(GameObject go)
	{
		if (ID != 0)
		{
			// The checks use the values UpdateFace last cached, so they reflect stock as of the
			// last refresh.
			if (unit.num < unit.gemCfg.levelup_cost)
			{
				ZMG.FloatTextMgr.FloatText(FLOAT_TEXT_ID.GM_CMD, 0, JSUtil.FormatUIString(40842));//合成数量不足
				return;
			}
			if (extraID > 0 && extraNum < unit.gemCfg.extra_items_count)
			{
				ZMG.FloatTextMgr.FloatText(FLOAT_TEXT_ID.GM_CMD, 0, JSUtil.FormatUIString(40877));//材料不足
				return;
			}
			MsgEquip.Instance.ReqEquipGemstoneCompose((uint)ID, 1);
			ALDAREX.GameDataMgr.godEquipData.CurSeleteGemstoneID = 0;
			SetButtonDisabled();
		}
		else
		{
			ZMG.FloatTextMgr.FloatText(FLOAT_TEXT_ID.GM_CMD, 0, JSUtil.FormatUIString(40841));//请先选择宝石
		}
	}

	private void OnClickOnkeyCompose(GameObject go)
	{
		if (ID != 0)
		{
			if (unit.num < unit.gemCfg.levelup_cost)
			{
				ZMG.FloatTextMgr.FloatText(FLOAT_TEXT_ID.GM_CMD, 0, JSUtil.FormatUIString(40842));//合成数量不足
				return;
			}
			if (extraID > 0 && extraNum < unit.gemCfg.extra_items_count)
			{
				ZMG.FloatTextMgr.FloatText(FLOAT_TEXT_ID.GM_CMD, 0, JSUtil.FormatUIString(40877));//材料不足
				return;
			}
			// Requests composeMinNum composes, the number the stock covered at the last refresh.
			MsgEquip.Instance.ReqEquipGemstoneCompose((uint)ID, (uint)composeMinNum);
			ALDAREX.GameDataMgr.godEquipData.CurSeleteGemstoneID = 0;
			SetButtonDisabled();
		}
		else
		{
			ZMG.FloatTextMgr.FloatText(FLOAT_TEXT_ID.GM_CMD, 0, JSUtil.FormatUIString(40841));//请先选择宝石
		}
	}

	public override void OnClose()
	{
		AllUpdate.RemoveUpdate(this);
		// Stops the pending delayed effect so that it does not touch the view after close.
		BehaviourUtil.StopCoroutine(delayID);
		ZEventCenter.RemoveEventListener("GOD_GEMS_CHANGE", UpdateFace);
		ZEventCenter.RemoveEventListener("GOD_GEMS_COMPOSE", PlayEffect);
	}

	public void ZUpdate()
	{
		// Adds each frame's time while the buttons are locked; SetButtonNormal resets the counter
		// and the flag once 1.2 s pass.
		if (isButtonCD)
		{
			CDtime += Time.deltaTime;
			if (CDtime >= buttonCD)
			{
				SetButtonNormal();
			}
		}
	}

	public override void OnDestroy()
	{
		// Frees the pooled grid items and the icon wrappers built in OnInit.
		UI.ItemBase.ClearItemBase(godGemsItemDic);
		unit = null;
		gemstoneWarp = null;
		mainIcon.OnDestroy();
		mainIcon = null;
		for (int i = 0; i < othersIcon.Length; i++)
		{
			othersIcon[i].OnDestroy();
		}
		othersIcon = null;
		effectIcon = null;
	}
}
