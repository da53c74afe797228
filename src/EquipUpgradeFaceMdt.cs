/*
 * Mediates the upgrade panel. OnInit loads the entry prefab asynchronously and builds one
 * EquipToggleItem per equipment unit and per treasure unit. OnOpen then renders the selected unit
 * and subscribes to three events, and OnClose and OnDestroy unsubscribe them. Every refresh goes
 * through UpdateFace, which reads the shared current upgrade id and redraws the panel. Both the
 * entries and the server events write to that id or trigger a redraw.
 */
using UnityEngine;
using System.Collections.Generic;
using UI;
using CEvent;
using Ixlarel.Asset;

public class EquipUpgradeFaceMdt : MediatorBase<EquipUpgradeFaceView>
{

	InstanceIconItem beforIcon;
	InstanceIconItem afterIcon;
	EquipUpgradeData data;
	//面板信息
	EquipUpgradeUnit curUnit;
	//需求器械的数据unit
	EquipUnit beforEquipUnit;
	//事前装备数据
	EquipUnit afterEquipUnit;
	//事后装备数据
	string attInfo;
	List<EquipToggleItem> equipitemList;
	//按下装备按钮
	List<EquipToggleItem> baowuitemList;
	//按下宝物按钮

	//定时器
	uint delayID;
	string equipID;

	/// <summary>
	/// needPanelNum is fixed at 2.
	/// </summary>
	public override PanelVO uiData {get{return PanelData.GetPanelVO(PanelID.EquipUpgradeFace);}}
	
	public override int needPanelNum {get{return 2;} }

	public override void OnClose()
	{
		BehaviourUtil.StopCoroutine(delayID);
		view.UpgradeEffect_go.SetActive(false);
		ZEventCenter.RemoveEventListener("EQUIP_UPGRADE", Upgrade);
		ZEventCenter.RemoveEventListener("PUSH_EQUIP", UpdateFace);
		ZEventCenter.RemoveEventListener("UPDATE_EQUIP", UpdateFace);
	}

	public override void OnOpen()
	{
		view.UpgradeEffect_go.SetActive(false);
		// Draws the toggle panel one depth above this view so the list renders on top of it.
		view.Toggle_pn.depth = view.depth + 1;
		// Runs before the async prefab load may have finished; the entry lists can still be empty
		// then, and the red-point loops simply do nothing.
		UpdateFace(null);
		// Listeners are added on every open and removed in OnClose and OnDestroy.
		ZEventCenter.AddEventListener("EQUIP_UPGRADE", Upgrade);
		ZEventCenter.AddEventListener("PUSH_EQUIP", UpdateFace);
		ZEventCenter.AddEventListener("UPDATE_EQUIP", UpdateFace);
	}
	
	public override void OnDestroy()
	{
		data=null;
		beforIcon.Clear();
		afterIcon.Clear();
		afterIcon=null;
		beforIcon=null;
		ItemBase.ClearItemBase<EquipToggleItem>(equipitemList);
		ItemBase.ClearItemBase<EquipToggleItem>(baowuitemList);
		ZEventCenter.RemoveEventListener("EQUIP_UPGRADE", Upgrade);
		ZEventCenter.RemoveEventListener("PUSH_EQUIP", UpdateFace);
		ZEventCenter.RemoveEventListener("UPDATE_EQUIP", UpdateFace);
	}

	public override void OnInit()
	{
		data = ALDAREX.GameDataMgr.equipUpgradeData;
		beforEquipUnit = new EquipUnit();
		afterEquipUnit = new EquipUnit();
		beforIcon = new InstanceIconItem(view.BeforeIcon_go, IconType.Icon_goods);
		afterIcon = new InstanceIconItem(view.AfterIcon_go, IconType.Icon_goods);
		equipitemList = new List<EquipToggleItem>();
		baowuitemList = new List<EquipToggleItem>();
		// Defaults the selection to the first equipment unit, so equipUpgradeList must hold at
		// least one entry.
		data.curUpgradeID = data.equipUpgradeList[0].id;

		UIEventListener.Get(view.Help_go).onClick = OnClickHelp;
		UIEventListener.Get(view.Shop_go).onClick = OnClickShop;
		UIEventListener.Get(view.Upgrade_go).onClick = OnClickUpgrade;
		UIEventListener.Get(view.Toggle_equip_tog.gameObject).onClick = OnClickEquipToggle;
		UIEventListener.Get(view.Toggle_Baowu_tog.gameObject).onClick = OnClickBaowuToggle;
		
		AssetMgr.LoadAssetAsync("UI/EquipUpgradeUI/EquipToggleItem.prefab",(ao)=>
			{
				GameObject Prefab = (GameObject)ao.GetAsset();
				for(int i = 0;i<data.equipUpgradeList.Count;i++)
				{
					GameObject itemObject = NGUITools.AddChild(view.Equip_grd.gameObject,Prefab);
					EquipToggleItem etitem = new EquipToggleItem();
					etitem.OnAwake(itemObject);
					// Stores each unit's position in its list before Init, because Init uses it to
					// work out that entry's slide distance.
					data.equipUpgradeList[i].index = i;
					etitem.Init(data.equipUpgradeList[i]);
					// The entry registered its own click handler in OnAwake, before this one, so
					// the current upgrade id is already updated when OnClickToggle redraws.
					UIEventListener.Get(etitem.mTransform.gameObject).onClick += OnClickToggle;
					equipitemList.Add(etitem);
				}

				for(int i = 0;i<data.baowuUpgradeList.Count;i++)
				{
					GameObject itemObject = NGUITools.AddChild(view.Baowu_grd.gameObject,Prefab);
					EquipToggleItem etitem = new EquipToggleItem();
					etitem.OnAwake(itemObject);
					data.baowuUpgradeList[i].index = i;
					etitem.Init(data.baowuUpgradeList[i]);
					UIEventListener.Get(etitem.mTransform.gameObject).onClick += OnClickToggle;
					baowuitemList.Add(etitem);
				}
				
				view.Equip_grd.repositionNow = true;
				view.Baowu_grd.repositionNow = true;

				// Puts the treasure header below every equipment row: 110 units of gap plus 85 per
				// row. With the equipment header at y 0 and four rows, it lands at -450.
				view.Toggle_Baowu_tog.transform.localPosition = new Vector3(-810f,view.Toggle_equip_tog.transform.localPosition.y - 110f - 85*data.equipUpgradeList.Count,0);
				// Waits 0.1 s so the grids have repositioned. Then it resets the scroll view and
				// anchors the treasure header to the last equipment entry, which needs at least
				// one equipment entry.
				delayID = BehaviourUtil.DelayCall(0.1f,delegate {
					view.Toggle_pn.GetComponent<UIScrollView>().ResetPosition();	
					view.Toggle_Baowu_tog.GetComponent<UISprite>().SetAnchor(equipitemList[equipitemList.Count-1].mTransform.gameObject,0,-110,0,-88);     
				});
			});
	}
	
	void OnClickToggle(GameObject go)
	{
		UpdateFace(null);
	}

	void OnClickHelp(GameObject go)
	{
		ALDAREX.FaceCenter.OpenEquipInfoFace(false,(uint)curUnit.itemID,null,false,false,false,NextEquipType.NT_hero);
	}

	void OnClickShop(GameObject go)
	{
		ALDAREX.FaceCenter.OpenShopFace(2);
	}
	
	void OnClickUpgrade(GameObject go)
	{
		// The true argument is passed to isCanUgrade here, while the entries' red points pass
		// false.
		if(data.isCanUgrade(curUnit,true))
		{
			MsgEquip.Instance.ReqEquipUpgrade(curUnit.id,equipID);
		}
	}

	/// <summary>
	/// Makes every equipment entry collapse or expand together; each entry tracks its own open
	/// state.
	/// </summary>
	void OnClickEquipToggle(GameObject go)
	{
		for(int i = 0;i<equipitemList.Count;i++)
		{
			equipitemList[i].Play();	
		}
	}

	void OnClickBaowuToggle(GameObject go)
	{
		for(int i = 0;i<baowuitemList.Count;i++)
		{
			baowuitemList[i].Play();	
		}
	}

	void Upgrade(ZEvent e)
	{
		// Turning the effect off and back on restarts it even if it is still playing.
		view.UpgradeEffect_go.SetActive(false);
		view.UpgradeEffect_go.SetActive(true);
		// The event argument is an exchange config id.
		int ExchageID = (int)e.arg;
		// After 1.2 s the shared reward list is cleared and filled with that exchange's single
		// item and amount before the rewards panel opens.
		delayID = BehaviourUtil.DelayCall(1.2f,delegate{
			ALDAREX.GameDataMgr.propData.ClearRewardsList();
			PropUnit unit = new PropUnit();
			JSCExchangeCfg ecfg = CfgMgr.Instance.GetExchangeCfg(ExchageID);
			unit.id=(uint)ecfg.itemID;
			unit.num=(uint)ecfg.itemNum;
			ALDAREX.GameDataMgr.propData.AddRewardsList(unit);
			ALDAREX.FaceCenter.OpenRewardsFace();
		});
		// Redraws right away, so the panel shows the new state while the effect plays.
		UpdateFace(null);
	}

	void UpdateFace(ZEvent e)
	{
		curUnit = data.GetEquipUpgradeUnit (data.curUpgradeID);
		// The upgrade needs item needItemID01 and produces item itemID. A type of 2 is passed as a
		// flag to both equipment lookups.
		equipID = data.GetEquipID(curUnit.needItemID01, curUnit.type == 2);
		beforEquipUnit.id = (uint)curUnit.needItemID01;
		afterEquipUnit.id = (uint)curUnit.itemID;
		JSUtil.SetNameStr(view.BeforeAttName_txt,beforEquipUnit);
		JSUtil.SetNameStr(view.AfterAttName_txt,afterEquipUnit);

		beforIcon.SetIconType(()=>{
			beforIcon.GoodsIcon.Initialize((uint)curUnit.needItemID01);
			int t = data.GetEquipNum(curUnit.needItemID01, curUnit.type == 2);
			string c = "";
			// Shows the owned count of the needed item in red when it is zero.
			if(t == 0)
			{
				c = EString.EFormat("[ff0000]{0}[-]",t);
			}
			else
			{
				c = EString.EFormat("{0}",t);
			}
			beforIcon.GoodsIcon.SetGoodNum(c);
		});

		afterIcon.SetIconType(()=>{
			afterIcon.GoodsIcon.Initialize((uint)curUnit.itemID);
		});

		// Builds one coloured "key: value" line per attribute; the result attributes use a green
		// value colour.
		attInfo = "";
		for(int i = 0 ;i<beforEquipUnit.attStrengList.Count;i++)
		{
			attInfo +=EString.EFormat( "[EDDCBBFF]{0}:[-] [FCF4E4FF]{1}[-]\n",beforEquipUnit.attStrengList[i].key,beforEquipUnit.attStrengList[i].value);
		}
		view.BeforeAtt_txt.text = attInfo;

		attInfo = "";
		for(int i = 0 ;i<afterEquipUnit.attStrengList.Count;i++)
		{
			attInfo += EString.EFormat("[EDDCBBFF]{0}:[-] [00ff00]{1}[-]\n",afterEquipUnit.attStrengList[i].key,afterEquipUnit.attStrengList[i].value);
		}
		view.AfterAtt_txt.text = attInfo;

		view.UpgradeInfo_txt.text = curUnit.type == 1 ? JSUtil.FormatUIString(40889):
			JSUtil.FormatUIString(40890);

		PropUnit p01 = ALDAREX.GameDataMgr.propData.GetPropUnitInCfg((uint)curUnit.needItemID02);
		PropUnit p02 = ALDAREX.GameDataMgr.propData.GetPropUnitInCfg((uint)curUnit.needItemID03);

		if(ALDAREX.GameDataMgr.propData.IshavePropByNum((uint)curUnit.needItemID02,curUnit.needItemNum02))
		{
			// Shows owned count / needed count, with the needed count green when enough is owned
			// and red otherwise.
			view.costProp01_txt.text = EString.EFormat("{1}/[00ff00]{0}[-]",curUnit.needItemNum02, p01.num);
		}
		else
		{
			view.costProp01_txt.text = EString.EFormat("{1}/[ff0000]{0}[-]",curUnit.needItemNum02, p01.num);
		}

		// The second cost checks items or money and shows only the needed amount.
		if(ALDAREX.GameDataMgr.propData.IsHavePropOrMoney(curUnit.needItemID03,curUnit.needItemNum03))
		{
			view.costProp02_txt.text = EString.EFormat("[00ff00]{0}[-]",curUnit.needItemNum03);
		}
		else
		{
			view.costProp02_txt.text = EString.EFormat("[ff0000]{0}[-]",curUnit.needItemNum03);
		}
		view.costPropName_txt.text = p01.config.name+":";
		view.costPropIcon01_sp.spriteName = p01.config.largeIcon;
		view.costPropIcon02_sp.spriteName = p02.config.largeIcon;

        // Refreshes each entry's red point and the two header red points so they match the data
        // after any change.
        for(int i = 0; i<equipitemList.Count; i++)
        {
            equipitemList[i].UpdataRedPoint();
        }

        for(int i = 0; i<baowuitemList.Count; i++)
        {
            baowuitemList[i].UpdataRedPoint();
        }

        view.EquipRedPoint_go.SetActive (data.isEquipRedPoint ());
        view.BaowuRedPoint_go.SetActive (data.isBaowuRedPoint ());
	}

}
