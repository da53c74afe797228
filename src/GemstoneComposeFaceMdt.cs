/*
 * Drives the gemstone compose panel. It shows a scrolling bag grid of pooled gemstone items and,
 * around a result icon, a ring of ingredient icons for the gemstone held in
 * equipData.CurSeleteGemstoneID. OnInit builds the icons and loads the item prefab asynchronously
 * to fill the wrap grid. OnOpen registers for per-frame updates and for the gemstone change and
 * compose events, then calls UpdateFace, which rereads the selection and redraws everything. A
 * compose click checks counts, sends a request, clears the selection and locks both buttons until
 * ZUpdate has counted buttonCD seconds. The compose event plays a timed effect that ends in
 * another UpdateFace.
 */
using UnityEngine;
using System.Collections.Generic;
using CEvent;
using UI;
using ZMG;

public class GemstoneComposeFaceMdt : MediatorBase<GemstoneComposeFaceView>, IZUpdate {
	
	/// <summary>
	/// Maps each pooled grid GameObject to its GemstoneItem, so RefreshGemstone can find the
	/// wrapper for whichever object the wrap content hands it.
	/// </summary>
	Dictionary<GameObject, GemstoneItem> gemstoneItemDic = new Dictionary<GameObject, GemstoneItem>();
	private MUIWrapContent gemstoneWarp;
	private InstanceIconItem mainIcon;
	/// <summary>
	/// othersIcon and effectIcon are parallel arrays, both sized from IconOthers_go's child count
	/// in OnInit. effectIcon[i] is the "ComposeEffect" child of the same slot as othersIcon[i].
	/// </summary>
	private InstanceIconItem[] othersIcon;
	private GameObject[] effectIcon;
	public override PanelVO uiData {
		get { return PanelData.GetPanelVO(PanelID.GemstoneComposeoFace); }
	}
	
	/// <summary>
	/// Undoes OnOpen: it stops the per-frame updates, cancels the delayed call whose ID is
	/// currently stored and removes both event listeners.
	/// </summary>
	public override void OnClose(){
		AllUpdate.RemoveUpdate (this);
		BehaviourUtil.StopCoroutine(delayID);
		
		ZEventCenter.RemoveEventListener("EQUIP_GEMSTONE_CHANGE",UpdateFace);
		ZEventCenter.RemoveEventListener("EQUIP_GEMSTONE_COMPOSE",PlayEffect);
	}
	
	public override void OnOpen() {
		AllUpdate.AddUpdate (this);

		// Resetting the buttons on every open means a cooldown still running at the last close
		// cannot leave them locked, since ZUpdate stops running after OnClose.
		SetButtonNormal();
		
		// Puts the bag panel one depth above this view so it draws on top.
		view.GemstoneBag_pn.depth = view.depth + 1;
		view.ComposeEffectBao_go.SetActive(false);
		
		// A null event makes UpdateFace pass false to ResetAllItem and also reset the scroll
		// position.
		UpdateFace(null);
		
		ZEventCenter.AddEventListener("EQUIP_GEMSTONE_CHANGE",UpdateFace);
		ZEventCenter.AddEventListener("EQUIP_GEMSTONE_COMPOSE",PlayEffect);
	}
	
	public override void OnDestroy() {
		ItemBase.ClearItemBase<GemstoneItem>(gemstoneItemDic);
		unit = null;
		gemstoneWarp = null;
		
		// mainIcon and othersIcon are created in OnInit, so this teardown expects OnInit to have
		// run.
		mainIcon.OnDestroy();
		mainIcon = null;
		for(int i = 0;i < othersIcon.Length;i++){
			othersIcon[i].OnDestroy();
		}
		othersIcon = null;
		effectIcon = null;
	}
	
	public override void OnInit() {
		gemstoneWarp = view.Wrap_Gemstone_go.GetComponent<MUIWrapContent>();
		
		// The wrap content is configured only inside this load callback. Until the prefab arrives,
		// the grid has no items and no onInitializeItem handler.
		Ixlarel.Asset.AssetMgr.LoadAssetAsync("UI/EquipUI/GemstoneItem.prefab", delegate(Ixlarel.Asset.ABLoadOperation.AssetOperation ao) {
			GameObject prefab = (GameObject)ao.GetAsset();
			// Creates 21 (7 × 3) pooled items, which the wrap content recycles however many
			// gemstones exist.
			for (int i = 0; i < 7 * 3; i++) {
				GameObject item = NGUITools.AddChild(view.Wrap_Gemstone_go, prefab);
				GemstoneItem items = new GemstoneItem();
				items.SetGemstoneType(EQUIP_GEMSTONE_TYPE.COMPOSE);
				items.OnAwake(item);
				gemstoneItemDic.Add(item, items);
			}
			// UpdateFace later sets minIndex to zero or below, so with maxIndex 0 the rows extend
			// through negative real indices; RefreshGemstone maps these back with Abs.
			gemstoneWarp.LieShu = 3;
			gemstoneWarp.onInitializeItem = RefreshGemstone;
		    gemstoneWarp.maxIndex = 0;
		    gemstoneWarp.enabled = true;
		    gemstoneWarp.cullContent = false;
		    gemstoneWarp.OnStart();
		});




		mainIcon = new InstanceIconItem(view.MainIcon_go,IconType.Icon_goods);
		othersIcon = new InstanceIconItem[view.IconOthers_go.transform.childCount];
		effectIcon = new GameObject[othersIcon.Length];
		for(int i = 0;i < othersIcon.Length;i++){
			othersIcon[i] = new InstanceIconItem(view.IconOthers_go.transform.GetChild(i),IconType.Icon_goods);
			effectIcon[i] = view.IconOthers_go.transform.GetChild(i).Find("ComposeEffect").gameObject;
		}
		
		UIEventListener.Get(view.Compose_btn.gameObject).onClick = OnClickCompose;
		UIEventListener.Get(view.OneKeyCompose_btn.gameObject).onClick = OnClickOnkeyCompose;
	}
	
	private void OnClickCompose(GameObject go){
		// The checks run in order: a gemstone is selected, levelup_cost of it is held, and, when
		// the config names an extra item, enough of that item is held. Any failure shows an error
		// text and sends nothing.
		if(ID != 0){
			if(unit.num < unit.gemCfg.levelup_cost){
				FloatTextMgr.FloatText(FLOAT_TEXT_ID.ERROR_CODE,0,JSUtil.FormatUIString(40842));
				return;
			}
			if(extraID > 0 && extraNum < unit.gemCfg.extra_items_count){
				FloatTextMgr.FloatText(FLOAT_TEXT_ID.ERROR_CODE,0,JSUtil.FormatUIString(40877));
				return;
			}
			// Requests exactly one compose, then clears the shared selection so the next
			// UpdateFace draws an empty ring, and locks both buttons.
			MsgEquip.Instance.ReqEquipGemstoneCompose((uint)ID,1);
			ALDAREX.GameDataMgr.equipData.CurSeleteGemstoneID = 0;
			SetButtonDisabled();
			
		}else{
			FloatTextMgr.FloatText(FLOAT_TEXT_ID.ERROR_CODE,0,JSUtil.FormatUIString(40841));
		}
	}
	
	/// <summary>
	/// Uses the same checks as OnClickCompose but requests composeMinNum composes. Passing both
	/// checks means that count, computed in UpdateFace, is at least 1.
	/// </summary>
	private void OnClickOnkeyCompose(GameObject go){
		if(ID != 0){
			if(unit.num < unit.gemCfg.levelup_cost){
				FloatTextMgr.FloatText(FLOAT_TEXT_ID.ERROR_CODE,0,JSUtil.FormatUIString(40842));
				return;
			}
			if(extraID > 0 && extraNum < unit.gemCfg.extra_items_count){
				FloatTextMgr.FloatText(FLOAT_TEXT_ID.ERROR_CODE,0,JSUtil.FormatUIString(40877));
				return;
			}
			MsgEquip.Instance.ReqEquipGemstoneCompose((uint)ID,(uint)composeMinNum);
			ALDAREX.GameDataMgr.equipData.CurSeleteGemstoneID = 0;
			SetButtonDisabled();
			
		}else{
			FloatTextMgr.FloatText(FLOAT_TEXT_ID.ERROR_CODE,0,JSUtil.FormatUIString(40841));
		}
	}
	
	/// <summary>
	/// Shows every slot effect for 0.4 s, then hides them and shows the burst. After 0.5 s more it
	/// redraws with a null event. The inner call overwrites delayID so OnClose can stop whichever
	/// stage is pending.
	/// </summary>
	private void PlayEffect(ZEvent e){
		for(int i = 0;i < effectIcon.Length;i++){
			effectIcon[i].SetActive(true);
		}
		
		delayID = BehaviourUtil.DelayCall(0.4f,delegate() {
			for(int i = 0;i < effectIcon.Length;i++){
				effectIcon[i].SetActive(false);
			}
			view.ComposeEffectBao_go.SetActive(true);
			delayID = BehaviourUtil.DelayCall(0.5f,delegate() {
				UpdateFaceEmpty();
			});
		});
	}
	
	/// <summary>
	/// Parameterless wrapper for the delayed callback. Passing null also resets the scroll
	/// position.
	/// </summary>
	private void UpdateFaceEmpty(){
		UpdateFace(null);
	}
	
	private void UpdateFace(ZEvent e){
		int divN = ALDAREX.GameDataMgr.propData.GetGemstoneList().Count;
		// minIndex is minus (rows − 1), with rows taken as CeilToInt(count * 0.33). For 10
		// gemstones, 3.3 rounds up to 4 rows, giving minIndex −3.
		gemstoneWarp.minIndex = -(Mathf.CeilToInt(divN * 0.33f) - 1);
		
		gemstoneWarp.ResetAllItem(e != default(ZEvent));
		if(e == default(ZEvent)){
			view.GemstoneBag_pn.GetComponent<UIScrollView>().ResetPosition();
		}
		
		// The selection is read from shared equipData, so a change made elsewhere shows on the
		// next call.
		ID = ALDAREX.GameDataMgr.equipData.CurSeleteGemstoneID;
		view.ComposeEffectBao_go.SetActive(false);
		
		if(ID != 0){
			// The cast expects the selected ID to resolve to a GemstoneUnit.
			unit = (GemstoneUnit)ALDAREX.GameDataMgr.propData.GetPropUnitInCfg((uint)ALDAREX.GameDataMgr.equipData.CurSeleteGemstoneID);
			
			mainIcon.mTransform.gameObject.SetActive(true);
			// The main icon shows next_level_id, the gemstone the compose produces.
			mainIcon.SetIconType(delegate() {
				mainIcon.GoodsIcon.Initialize((uint)unit.gemCfg.next_level_id);
				mainIcon.GoodsIcon.SetName();
			});
			
			// extraTime is 1 when the config has an extra item and 0 otherwise. It adds one ring
			// slot, slot 0, for that item.
			extraID = unit.gemCfg.extra_items;
			if(extraID > 0){
				extraTime = 1;
				extraNum = (int)ALDAREX.GameDataMgr.propData.GetPropUnitInCfg((uint)extraID).num;
			}else{
				extraNum = 0;
				extraTime = 0;
			}
			for(int i = 0;i < othersIcon.Length;i++){
				// The ring shows levelup_cost + extraTime slots; the remaining children are
				// hidden.
				if(i < unit.gemCfg.levelup_cost + extraTime){
					othersIcon[i].mTransform.gameObject.SetActive(true);

					float init = 0f;
					// Slots are spaced evenly clockwise from the top (π/2), and init turns 4- and
					// 6-slot rings. With 4 slots, init π/4 gives 135°, 45°, −45° and −135°. With 3
					// slots there is no offset: 90°, −30° and −150°.
					if( unit.gemCfg.levelup_cost + extraTime == 4 ){
						init = Mathf.PI / 4;
					}else if( unit.gemCfg.levelup_cost + extraTime == 6 ){
						init = Mathf.PI / 6;
					}
					float fudu = -i * 1.0f / (unit.gemCfg.levelup_cost + extraTime) * 2 * Mathf.PI + Mathf.PI / 2 + init;
					float radius = 270f;
					float x = radius * Mathf.Cos(fudu);
					float y = radius * Mathf.Sin(fudu);
					othersIcon[i].mTransform.localPosition = new Vector3(x,y,0);
					// Each effect is rotated to its slot angle minus 90°, so the top slot at 90°
					// gets 0°.
					effectIcon[i].transform.localRotation = Quaternion.Euler(new Vector3(0,0,fudu / Mathf.PI * 180 - 90));
					// j is a per-iteration copy of i, handed to the callback as ii.
					int j = i;
					othersIcon[i].SetIconType(j,delegate(int ii) {
						// When an extra item exists, slot 0 shows it with the required count. It
						// is coloured when extraNum reaches extra_items_count.
						if(ii == 0 && extraID > 0){
							uint id = (uint)extraID;
							othersIcon[ii].GoodsIcon.Initialize(id);
							othersIcon[ii].GoodsIcon.SetName();
							othersIcon[ii].GoodsIcon.SetColor(extraNum >= unit.gemCfg.extra_items_count);
							
							othersIcon[ii].GoodsIcon.SetGoodNum(unit.gemCfg.extra_items_count.ToString());
						}else{
							othersIcon[ii].GoodsIcon.Initialize((uint)ID);
							othersIcon[ii].GoodsIcon.SetName();
							// Other slots show the selected gemstone; slot ii is lit when unit.num
							// > ii − extraTime. With extraTime 1, cost 3 and num 2, slots 1 to 3
							// test 2>0, 2>1 and 2>2, so the third is dim.
							othersIcon[ii].GoodsIcon.SetColor((unit.num > ii - extraTime));
							othersIcon[ii].GoodsIcon.SetGoodNum("");
						}
					});

				}else{
					othersIcon[i].mTransform.gameObject.SetActive(false);
				}
			}
			
			// Counts how many composes the stock allows. With num 10 and cost 3 that is 3. With an
			// extra item where extraNum is 5 and the count is 2, it becomes min(3, 2) = 2.
			composeMinNum = (int)unit.num / unit.gemCfg.levelup_cost;
			if(extraID > 0){
				composeMinNum = Mathf.Min(composeMinNum,extraNum / unit.gemCfg.extra_items_count);
			}
			
			// The one-key label appears only when at least one compose is possible.
			view.OneKeyCompose_txt.gameObject.SetActive(composeMinNum > 0);
			view.OneKeyCompose_txt.text = JSUtil.FormatUIString(40839,composeMinNum,ALDAREX.GameDataMgr.propData.GetPropUnitInCfg((uint)unit.gemCfg.next_level_id).Name);
			
			view.AttAdd_txt.gameObject.SetActive(true);
			view.AttAdd_txt.text = EString.EFormat("{0}",unit.GetGamstoneAttAddStr());
			
		}else{
			// With no selection, everything is hidden and composeMinNum becomes 0, so a stale
			// count cannot be reused.
			composeMinNum = 0;
			mainIcon.mTransform.gameObject.SetActive(false);
			for(int i = 0;i < othersIcon.Length;i++){
				othersIcon[i].mTransform.gameObject.SetActive(false);
			}
			view.OneKeyCompose_txt.gameObject.SetActive(false);
			
			view.AttAdd_txt.gameObject.SetActive(false);
		}
	}
	
	/// <summary>
	/// Called by the wrap content for each pooled item it positions. The list index is
	/// |realIndex*3| + wrapIndex % 3; for example, realIndex −2 and wrapIndex 7 give 6 + 1 = 7.
	/// </summary>
	private void RefreshGemstone(GameObject go, int wrapIndex, int realIndex) {
		List<PropUnit> curList = ALDAREX.GameDataMgr.propData.GetGemstoneList();
		GemstoneItem equipPropItem = gemstoneItemDic[go];
		//最终index
		int tempIndex = Mathf.Abs(realIndex * 3) + wrapIndex % 3;
		//最大数量
		int maxIndex = Mathf.Max((curList.Count / 3 + 1) * 3 , 15);
		// The cap is max((count/3 + 1) * 3, 15). Ten gemstones give 12, which rises to 15. Items
		// at or past the cap are hidden, and those between count and the cap are drawn empty with
		// Init(0).
		if (tempIndex >= maxIndex) {
		    go.SetActive(false);
		    return;
		} else {
		    if (!go.activeSelf) {
		    	go.SetActive(true);
		    }
		    if(tempIndex < curList.Count){
				equipPropItem.Init((int)curList[tempIndex].id);
			}else{
				equipPropItem.Init(0);
			}
		}
	}
	
	/// <summary>
	/// SetButtonDisabled sets isButtonCD. ZUpdate then adds frame time to CDtime, and after
	/// buttonCD seconds SetButtonNormal unlocks both buttons and zeroes CDtime.
	/// </summary>
	private float buttonCD = 1.2f;
	private bool isButtonCD;
	private float CDtime = 0.0f;
	/// <summary>
	/// ID is the selection as read by the last UpdateFace, and 0 means none. The click handlers
	/// rely on it and on unit.
	/// </summary>
	private int ID = 0;
	private int extraID;
	private int extraTime;
	private int extraNum;
	private int composeMinNum;
	private GemstoneUnit unit = null;//选中宝石
	private uint delayID;
	
	private void SetButtonDisabled()
    {
        isButtonCD = true;
		SetButtonDisabled(view.Compose_btn);
		SetButtonDisabled(view.OneKeyCompose_btn);
    }
	
	/// <summary>
	/// Disables both the UIButton and its BoxCollider so clicks stop, and sets the disabled visual
	/// state.
	/// </summary>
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

    void SetButtonNormal()
    {
        isButtonCD = false;
        CDtime = 0.0f;
		SetButtonNormal(view.Compose_btn);
		SetButtonNormal(view.OneKeyCompose_btn);
    }
	
	/// <summary>
	/// Runs every frame while registered with AllUpdate, which is from OnOpen until OnClose.
	/// </summary>
	public void ZUpdate () {
        if (isButtonCD)
        {
            CDtime += Time.deltaTime;
            if (CDtime >= buttonCD)
            {
                SetButtonNormal();
            }
        }
    }
}
