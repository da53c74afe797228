/*
 * Mediator for a gem detail popup that either equips a bag gem onto the current god equipment or
 * unequips a socketed gem. OnOpen caches the equipment, the selected gem id, its source type and
 * the target position from the shared GodEquipData, and OnClickFunction later uses those cached
 * values to send the request. The button label and the target slot depend on whether the gem came
 * from the bag or from a socket.
 */
using System.Collections.Generic;
using CEvent;
using UI;
using UnityEngine;
using ZMG;

public class GodGemsInfoMdt : MediatorBase<GodGemsInfoView>
{
	public override PanelVO uiData
	{
		get
		{
			return PanelData.GetPanelVO(PanelID.OpenGodGemsInfoFace);
		}
	}

	private uint id;
	private int equipID;
	private InstanceIconItem InsIcon_inicon;
	private GOD_GEMSTONE_TYPE type;
	private GodEquipUnit godEquipUnit;
	private GemstoneUnit gemstoneUnit;
	private GodEquipData godEquipData;
	private int pos;

	public override void OnInit()
	{
		godEquipData = ALDAREX.GameDataMgr.godEquipData;
		InsIcon_inicon = new InstanceIconItem(view.InsIcon_go.transform, IconType.Icon_goods);
		UIEventListener.Get(view.Sprite_Bace_sp.gameObject).onClick = OnclickClose;
		UIEventListener.Get(view.Function_go.gameObject).onClick = OnClickFunction;
	}

	public override void OnOpen()
	{
		equipID = godEquipData.curGodEquipID;
		godEquipUnit = godEquipData.GetGodEquipUnit(equipID);
		id = (uint)godEquipData.CurSeleteGemstoneID;
		type = godEquipData.CurSeleteGemstoneType;
		// The cast assumes that the config entry for this id is a GemstoneUnit.
		gemstoneUnit = (GemstoneUnit)ALDAREX.GameDataMgr.propData.GetPropUnitInCfg(id);
		// The button is re-enabled and whitened on every open because an earlier open may have
		// locked it in the slot check below.
		view.Function_go.GetComponent<BoxCollider>().enabled = true;
		view.Function_go.GetComponent<UISprite>().color = Color.white;

		InsIcon_inicon.SetIconType(() =>
		{
			InsIcon_inicon.GoodsIcon.Initialize(id);
		});
		view.Info_txt.text = gemstoneUnit.GetGamstoneAttStr();
		// A nonzero curPropNum set by the caller overrides the gem's own count; OnClose sets it
		// back to 0.
		if (ALDAREX.GameDataMgr.propData.curPropNum != 0)
		{
			view.Label_num_txt.text = ALDAREX.GameDataMgr.propData.curPropNum + "";
		}
		else
		{
			view.Label_num_txt.text = gemstoneUnit.num + "";
		}
		JSUtil.SetNameStr(view.Lable_name_txt, gemstoneUnit);
		if (type == GOD_GEMSTONE_TYPE.BAG)
		{
			// The slot is looked up from the current tab and gem type; a result of 0 or less means
			// no slot, which OnClickFunction reports.
			pos = godEquipUnit.ReturnGemTypePos(godEquipData.nowGemsTab, godEquipData.nowGemsIDType);

			view.Function_txt.text = JSUtil.FormatUIString(2002);
		}
		else
		{
			pos = godEquipData.CurSeleteGemstonePos;
			view.Function_txt.text = JSUtil.FormatUIString(2027);
		}
		// Slot nowGemsTab*6 is special (tab 2 gives slot 12): there the button works and stays
		// white only when JudgeCanEquipGem passes, otherwise it turns black and ignores clicks.
		if (pos == godEquipData.nowGemsTab * 6)
		{
			view.Function_go.GetComponent<BoxCollider>().enabled = godEquipData.JudgeCanEquipGem(godEquipUnit);     ////是否解锁
			view.Function_go.GetComponent<UISprite>().color = godEquipData.JudgeCanEquipGem(godEquipUnit) ? Color.white : Color.black;
		}
	}

	public override void OnClose()
	{
		ALDAREX.GameDataMgr.propData.curPropNum = 0;
	}


	/// <summary>
	/// Rebuilt on each click and passed as the list of positions to uninstall.
	/// </summary>
	private List<int> tabToPosList = new List<int>();          //需要穿戴在那个位置

	private void OnClickFunction(GameObject go)
	{
		tabToPosList.Clear();
		if (type == GOD_GEMSTONE_TYPE.BAG)      //背包中的宝石
		{
			if (pos > 0)
			{
                 ZEvent e = new ZEvent("GOD_GEM_BUTTONUPDATE");//向按钮发事件,
                ZEventCenter.DispatchEvent(e);

				tabToPosList.Add(pos);
				MsgGodEquip.Instance.ReqOneGemEquip(godEquipUnit.heroID, (uint)pos, id);   
				OnclickClose(null);
			}
			else
			{
				ZMG.FloatTextMgr.FloatText(FLOAT_TEXT_ID.GM_CMD, 0, JSUtil.FormatUIString(40845));   //没有合适的装备位置
			}
		}                                                                    
		else             //已经装备的宝石
		{
			// When the tab has a special prop, slot nowGemsTab*6 is uninstalled along with the
			// selected slot.
			if (godEquipData.GetSpecialPropId(godEquipUnit, godEquipData.nowGemsTab) > 0)
			{
				tabToPosList.Add(godEquipData.CurSeleteGemstonePos);
				tabToPosList.Add(godEquipData.nowGemsTab * 6);
			}
			else
			{
				tabToPosList.Add(godEquipData.CurSeleteGemstonePos);
			}
            ZEvent e = new ZEvent("GOD_GEM_BUTTONUPDATE");//向按钮发事件
            ZEventCenter.DispatchEvent(e);

			MsgGodEquip.Instance.ReqGemUninstall(godEquipUnit.heroID, tabToPosList);
			OnclickClose(null);
		}
	}

	private void OnclickClose(GameObject go)
	{
		ALDAREX.FaceCenter.CloseGodGemsInfoFace();
	}

	/// <summary>
	/// Drops references only; the click listeners bound in OnInit stay on the view objects.
	/// </summary>
	public override void OnDestroy()
	{
		godEquipData = null;
		InsIcon_inicon = null;
		godEquipUnit = null;
		gemstoneUnit = null;
	}

}
