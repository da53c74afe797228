/*
 * Mediator for the gift purchase panel. OnInit runs the setup: it reads the isDuanwu flag, builds
 * five gift slots and six reward slots from the matching prefab set, wires the buy button, and
 * subscribes to the refresh, purchase and selection events. OnOpen resets the selection to the
 * first gift, shows the background, and subscribes to activity-update and recharge events until
 * OnClose. It then asks the server for gift info using the activity id. Refresh redraws the slots,
 * the selected gift's prices, VIP text and reward icons from superGiftData.giftList. Buying sends
 * a recharge request for the selected, not-yet-bought gift.
 */
using UnityEngine;
using System.Collections.Generic;
using Ixlarel.Asset;

public class SuperGiftMdt : UI.MediatorBase<SuperGiftUIPanel>{

	public const string SELECT_ITEM = "SELECT_SuperGift";

	private const int MAX_LENGTH = 6;
	
	public override PanelVO uiData{
		get { 
			return PanelData.GetPanelVO(PanelID.SuperGiftFace);
		}
	}
	
	
	List<SuperGiftItem> itemList = new List<SuperGiftItem>();
	/// <summary>
	/// Position of the selected gift in both itemList and giftList. It is set from the SELECT_ITEM
	/// event argument and reset to 0 on every open.
	/// </summary>
	int index;
	
	List<SuperGiftRewardItem> rewarditemList = new List<SuperGiftRewardItem>();
	
	/// <summary>
	/// Horizontal distance between reward slots. InitView replaces the 190 default with 246 in the
	/// duanwu layout.
	/// </summary>
	int rewarditemWidth = 190;
	
	List<GameObject> bgList = new List<GameObject>();
	
	public override void OnClose()
	{
		CEvent.ZEventCenter.RemoveEventListener("EV_HUODONGGUANLI_UPDATA", OnDelActivity);
        CEvent.ZEventCenter.RemoveEventListener("SURPERGIFT_RECHARGE_REFRESH", this.OnRecharge);
	}
	
	private bool isDuanwu;

	public override void OnOpen()
	{
        // In NGUI, a higher depth draws on top, so the gift list panel renders above the main
        // panel.
        view.Panel_togList_pn.depth = view.panel.depth + 1;
		index = 0;
		RefreshBG();
		uiData.tileNameText = ALDAREX.GameDataMgr.activityData.superGiftData.GetActivityTile();
		CEvent.ZEventCenter.AddEventListener("EV_HUODONGGUANLI_UPDATA", OnDelActivity);
        CEvent.ZEventCenter.AddEventListener("SURPERGIFT_RECHARGE_REFRESH", this.OnRecharge);
        int id = (int)ALDAREX.GameDataMgr.activityData.GetActivityIDByType(ActitityType.CJLB);  //特惠礼包要活动id
		MsgActivity.Instance.ReqSuperGiftInfo(id);
    }

	public override void OnInit(){
		isDuanwu = ALDAREX.GameDataMgr.activityData.superGiftData.IsDuanwu();
		InitView();
		UIEventListener.Get(view.buy_btn.gameObject).onClick += OnClickBuyHandler;

        CEvent.ZEventCenter.AddEventListener("EV_12911", OnRefreshHandler); //  刷新剩余可购次数和价格
		CEvent.ZEventCenter.AddEventListener("EV_12912", OnBuyedHandler);
        CEvent.ZEventCenter.AddEventListener(SELECT_ITEM, this.OnSelectItem);
    }
	
    private void OnDelActivity(CEvent.ZEvent ev)
    {
        // Closes the panel once an activity update shows there is no longer an activity of type
        // CJLB.
        if (!ALDAREX.GameDataMgr.activityData.isHaveActivity(ActitityType.CJLB))
        {
            ALDAREX.FaceCenter.CloseSuperGift();
        }
    }

    void OnBuyedHandler(CEvent.ZEvent ev){
		// Copies the first giftNum item ids and counts of the gift just bought into the reward
		// list, then opens the reward display.
		SuperGiftInfoVO vo = ALDAREX.GameDataMgr.activityData.superGiftData.curBuyedInfo;
		// Clears the reward list first so rewards from an earlier purchase are not shown again.
		ALDAREX.GameDataMgr.propData.ClearRewardsList();
        for (int i = 0; i < vo.giftCfg.giftNum; i++)
        {
			PropUnit unit = new PropUnit();
			unit.id = (uint)vo.itemIDArr[i];
			unit.num = (uint)vo.itemNumArr[i];
            ALDAREX.GameDataMgr.propData.AddRewardsList(unit);
        }
		ALDAREX.FaceCenter.OpenRewardsFace();
		Refresh();
	}
	
	void OnRefreshHandler(CEvent.ZEvent ev){
		Refresh();
	}

    private void OnSelectItem(CEvent.ZEvent ev)
    {
        // The argument is read only when an event is passed. A null call just redraws with the
        // current selection.
        if (ev != null)
        {
            index = (int)ev.arg;
        }
        Refresh();
    }

    private void OnRecharge(CEvent.ZEvent ev)
    {
        Refresh();
    }

	void Refresh(){
		
		List<SuperGiftInfoVO> infolist = ALDAREX.GameDataMgr.activityData.superGiftData.giftList;
		// Every slot with a matching gift gets the unselected sprite and its data, and the
		// remaining slots are hidden. For example, 3 gifts and 5 slots hide slots 3 and 4.
		for(int i = 0; i < itemList.Count; i++){
			if(i < infolist.Count){
				itemList[i].bg_sp.spriteName = "CJBXBUTTON";
				itemList[i].Refresh(infolist[i]);
				itemList[i].mTransform.gameObject.SetActive(true);
			}else{
				itemList[i].mTransform.gameObject.SetActive(false);
			}
		}
		
		// Relies on index pointing at a visible slot, because the selected gift's data is taken
		// from that slot.
		itemList[index].bg_sp.spriteName = "CJBXBUTTONXZ";
        SuperGiftInfoVO vo = itemList[index].GiftVo;
		view.xianjia_txt.text = JSUtil.ConvertFormatUIString(30022, new object[]{vo.price});
		view.yuanjia_txt.text = JSUtil.ConvertFormatUIString(30021, new object[]{vo.giftCfg.base_price});
		view.fanli_txt.text = string.Format("{0}%", vo.giftCfg.discount_per);
		// A state of 0 is the unbought case, which shows the buy button. The VIP text then shows
		// the level that BudgetVipLv derives from the gift's goldNum; otherwise it shows the
		// player's current VIP level and the bought marker.
		if (vo.state == 0)
			view.vip_txt.text = "VIP" + ALDAREX.GameDataMgr.vipData.BudgetVipLv(vo.giftCfg.goldNum);
		else
			view.vip_txt.text = "VIP" + ALDAREX.GameDataMgr.playerData.VipLevel;
		view.buy_btn.gameObject.SetActive(vo.state == 0);
		view.buyed_go.SetActive(vo.state != 0);
			
		// The first giftNum reward slots show the gift's item ids and counts, and the rest are
		// hidden, so at most six rewards appear.
		for(int i = 0; i < rewarditemList.Count; i++){
			if(i < vo.giftCfg.giftNum){
				rewarditemList[i].Refresh(vo.itemNumArr[i], vo.itemIDArr[i]);
				rewarditemList[i].mTransform.gameObject.SetActive(true);
			}else{
				rewarditemList[i].mTransform.gameObject.SetActive(false);
			}
		}

		if (!isDuanwu)
		 	view.icons_go.transform.localPosition = new Vector3(-294 + rewarditemWidth / 2f * (6 - vo.giftCfg.giftNum), -82f, 0);
	}
	
	void OnClickBuyHandler(GameObject go)
	{
        List<SuperGiftInfoVO> infolist = ALDAREX.GameDataMgr.activityData.superGiftData.giftList;
		// Sends a recharge request with the selected gift's rechargeID only while that gift's
		// state is 0.
		if (infolist[index].state == 0)
		{
			MsgVip.Instance.ReqRecharge((uint)infolist[index].rechargeID);
		}
	}

    /// <summary>
    /// 刷新背景
    /// </summary>
    void RefreshBG()
    {
        // GetBGIndex selects which of the background objects is active. Any index outside the list
        // hides all of them.
        int tempIndex = ALDAREX.GameDataMgr.activityData.superGiftData.GetBGIndex();
        for (int i = 0; i < bgList.Count; i++)
        {
            bgList[i].SetActive(tempIndex == i);
        }
    }

    #region item列表
	void InitView()
	{
        bgList.Add(view.bg0_go);
        bgList.Add(view.bg1_go);
        bgList.Add(view.bg2_go);
        // Called after bgList is filled; bgList is empty until the three adds above, so RefreshBG
        // would show nothing before them.
        RefreshBG();

		rewarditemWidth = isDuanwu ? 246 : 190;
		
		string path4 = isDuanwu ? "UI/SuperGift/duanwuGiftItem.prefab" : SuperGiftItem.path;
		GameObject tempGo1 = AssetMgr.GetLoadedAsset<GameObject>(path4);
		// Exactly five gift slots are made, so Refresh can show at most five gifts.
		for (int i = 0; i < 5; i++)
		{
			GameObject listItemObj = GameObject.Instantiate(tempGo1);
			
			GameObject_Hierarchy.ChangeParent(listItemObj, view.Grid_list_grd.gameObject, true);
			
			SuperGiftItem item = new SuperGiftItem();
			item.OnAwake(listItemObj);

			item.index = i;
			// The icon depends on the slot position (sprites numbered 1–5), not on the gift's
			// data. MakePixelPerfect sizes the sprite to its native size, so the width used below
			// is the sprite's own width.
			item.item_sp.spriteName = "libaotubiao0" + (i + 1);
			item.item_sp.MakePixelPerfect();
			
			if (isDuanwu)
			{
				// The duanwu x offset grows with the sprite width. A width of 244 gives -60, and a
				// width of 349 gives -60 + 105 / 2.625 = -20.
				item.item_sp.transform.localPosition = Vector3.right * (-60f + (item.item_sp.width - 244) / 2.625f);
			}
			itemList.Add(item);
		}
		
		// repositionNow asks the grid to lay out the new children, and ResetPosition returns the
		// list scroll to its start.
		view.Grid_list_grd.repositionNow = true;
		view.Panel_togList_pn.transform.GetComponent<UIScrollView>().ResetPosition();

		tempGo1 = null;
		path4 = isDuanwu ? "UI/SuperGift/duanwuRewardItem.prefab" : SuperGiftRewardItem.path;
		tempGo1 = AssetMgr.GetLoadedAsset<GameObject>(path4);
		for (int i = 0; i < 6; i++)
		{
			GameObject listItemObj = GameObject.Instantiate(tempGo1);
			
			SuperGiftRewardItem item = new SuperGiftRewardItem();
			item.OnAwake(listItemObj);
			// Each reward slot goes under icons_go at x = rewarditemWidth × i, which gives 0, 190,
			// … 950 in the normal layout.
			item.mTransform.parent = view.icons_go.transform;
			item.mTransform.localPosition = new Vector3(rewarditemWidth * i, 0f, 0f);
			item.mTransform.localScale = Vector3.one;
			
			rewarditemList.Add(item);
		}
		
		// The bought marker stays hidden until Refresh shows it for a gift whose state is not 0.
		view.buyed_go.SetActive(false);

		//端午节的调整
		if (isDuanwu)
		{
			// The duanwu layout hides the price and VIP labels, enlarges and recolors the discount
			// label, and fixes the reward row position, which Refresh then leaves alone.
			view.xianjia_txt.gameObject.SetActive(false);
			view.yuanjia_txt.gameObject.SetActive(false);
			view.vip_txt.gameObject.SetActive(false);

			view.fanli_txt.transform.localPosition = new Vector3(127f, -400f);
			view.fanli_txt.spacingX = 4;
			view.fanli_txt.fontSize = 100;
			view.fanli_txt.gradientTop = new Color(253f/255, 253f/255, 250f/255);
			view.fanli_txt.gradientBottom = new Color(255f/255, 222f/255, 119f/255);
			view.icons_go.transform.localPosition = new Vector3(-230f, -86f, 0f);
		}
	}
	#endregion

    /// <summary>
    /// Releases the slot references and removes the listeners that OnInit added. The listeners
    /// added in OnOpen are removed in OnClose.
    /// </summary>
    public override void OnDestroy()
    {
        for (int i = 0; i < itemList.Count;i++ )
        {
            itemList[i].OnDestroy();
        }
        itemList.Clear();

        bgList.Clear();


        for (int i = 0; i < rewarditemList.Count; i++)
        {
            rewarditemList[i].OnDestroy();
        }
        rewarditemList.Clear();

        CEvent.ZEventCenter.RemoveEventListener(SELECT_ITEM, this.OnSelectItem);
        CEvent.ZEventCenter.RemoveEventListener("EV_12911", OnRefreshHandler);
        CEvent.ZEventCenter.RemoveEventListener("EV_12912", OnBuyedHandler);
    }
}
