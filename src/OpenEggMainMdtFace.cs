/*
 * Runs the golden-egg screen: one clickable item per egg and per reward-box slot, a hammer count,
 * and a bar of hammers spent against box thresholds. OnInit builds the item views once. OnOpen
 * subscribes UpdatePanel to prop-use and egg events and renders at once; OnClose unsubscribes and
 * resets the items; OnDestroy releases them. An egg click plays an effect, then after a delay
 * sends an open request whose reply fills the shared rewards list and shows it. A box click either
 * requests opening or shows that box's rewards.
 */
using UnityEngine;
using System.Collections.Generic;
using UI;
using ZMG;

/// <summary>
/// OpenEggMainFace
/// </summary>
public class OpenEggMainMdtFace : MediatorBase<OpenEggMainUIPanel>
{
    /// <summary>
    /// Panel descriptor looked up by PanelID for the container.
    /// </summary>
    public override PanelVO uiData { get { return PanelData.GetPanelVO(PanelID.OpenEggMainFace); } }

    #region UI Data

    //金蛋列表
    List<EggItem> eggItemList = new List<EggItem>();
    //宝箱列表
    List<boxItem> boxItemList = new List<boxItem>();

    #endregion


    // Call by container
    public override void OnInit()
    {
        UIEventListener.Get(view.Button_changeType_go).onClick = OnClickChangeTypeBtn;
        UIEventListener.Get(view.Button_buyHammer_go).onClick = OnClickBuyHammerBtn;

        // One EggItem per egg present at init. UpdatePanel later indexes these by position, so it
        // relies on the egg list being no longer than it was here.
        for (int i = 0; i < ALDAREX.GameDataMgr.openEggData.GetEggList().Count; i++)
        {
            GameObject eggItemObj = NGUITools.AddChild(view.Grid_egg_grd.gameObject, view.Obj_eggItem_go);
			EggItem itemEgg = new EggItem();
			itemEgg.OnAwake(eggItemObj);
            eggItemList.Add(itemEgg);
        }

        // Makes the grid lay out the newly added children.
        view.Grid_egg_grd.repositionNow = true;

        // Box items are created per slot object in the view, not per configured box, and each is
        // parented to its own slot.
        for (int i = 0; i < view.Obj_box_list.Count; i++)
        {
            GameObject eggItemObj = NGUITools.AddChild(view.Obj_box_list[i], view.Obj_boxItem_go);
			boxItem itemEgg = new boxItem();
			itemEgg.OnAwake(eggItemObj);
            boxItemList.Add(itemEgg);
        }
    }

    // Call by container
    public override void OnOpen()
    {
        CEvent.ZEventCenter.AddEventListener("USING_PROP", UpdatePanel);
        CEvent.ZEventCenter.AddEventListener("EV_OPENEGG_INFO", UpdatePanel);
        CEvent.ZEventCenter.AddEventListener("EV_OPENEGG_OPENEGG", UpdatePanel);
        CEvent.ZEventCenter.AddEventListener("EV_OPENEGG_OPENBOX", UpdatePanel);
        // Renders once on open; UpdatePanel does not read its event argument, so null works here.
        UpdatePanel(null);
    }

    // Call by container
    public override void OnClose()
    {
        CEvent.ZEventCenter.RemoveEventListener("USING_PROP", UpdatePanel);
        CEvent.ZEventCenter.RemoveEventListener("EV_OPENEGG_INFO", UpdatePanel);
        CEvent.ZEventCenter.RemoveEventListener("EV_OPENEGG_OPENEGG", UpdatePanel);
        CEvent.ZEventCenter.RemoveEventListener("EV_OPENEGG_OPENBOX", UpdatePanel);
        
        // Clear removes each item's pending reply listener. For eggs it also stops delayed calls
        // and resets the effects and the shared animation flag.
        foreach (var itemEgg in eggItemList)
        {
            itemEgg.Clear();
        }
        foreach (var itemBox in boxItemList)
        {
            itemBox.Clear();
        }
    }

    // Call by container
    public override void OnDestroy()
    {
        base.OnDestroy();

        ItemBase.ClearItemBase(eggItemList);
        ItemBase.ClearItemBase(boxItemList);
    }

    /// <summary>
    /// 刷新界面信息
    /// </summary>
    public void UpdatePanel(CEvent.ZEvent ev)
    {
        // A config id of 0 for the current egg type leaves nothing to show, so the screen closes
        // itself.
        int eggCtrId = ALDAREX.GameDataMgr.openEggData.GetEggCtrCfgId(ALDAREX.GameDataMgr.openEggData.CurEggTypeIndex);
        if (eggCtrId == 0)
        {
            ALDAREX.FaceCenter.CloseEggMainUIFace();
            return;
        }
        JSCGoldenEggsManageCfg eggCtrCfg = CfgMgr.Instance.GetGoldenEggsManageCfg(eggCtrId);

        view.Label_title_txt.text = eggCtrCfg.titleDes;
        view.Label_eggType_txt.text = eggCtrCfg.themeDes;
        view.Label_hammerNum_txt.text = EString.EFormat("{0}", ALDAREX.GameDataMgr.openEggData.HammerNum);

        //金蛋
        List<EggUnit> eggList = ALDAREX.GameDataMgr.openEggData.GetEggList();
        for (int i = 0; i < eggList.Count; i++)
        {
            eggItemList[i].UpdateItem(eggList[i]);
        }
        //箱子
        List<int> eggBoxList = ALDAREX.GameDataMgr.openEggData.GetEggRewardBoxList();
        // eggBoxList holds hammer-config ids, and boxItemList[i] shows the i-th one, so the list
        // must not be longer than the slot count.
        for (int i = 0; i < eggBoxList.Count; i++)
        {
            boxItemList[i].UpdateItem(eggBoxList[i]);
        }
        //进度条
        float progress = 0f;
        // The bar has one equal segment per box. Reaching box i's hammer threshold fills i+1
        // segments, and progress toward the next threshold adds part of one more. Scanning from
        // the last box finds the highest threshold reached. Example: thresholds 10, 30, 60 with 40
        // spent reaches index 1, giving 2/3 plus (40-30)/(60-30) of 1/3, about 0.78. Reaching the
        // last threshold gives 1.
        for (int i = eggBoxList.Count - 1; i >= 0; i--)
        {
            int needNum = CfgMgr.Instance.GetGoldenEggsHammerCfg(eggBoxList[i]).need_cost_hammer;
            if (ALDAREX.GameDataMgr.openEggData.CostHammerNum >= needNum)
            {
                progress = (1f / eggBoxList.Count) * (i + 1);
                int nextIndex = i + 1;
                if (nextIndex >= eggBoxList.Count)
                {
                    break;
                }
                int endNeedNum = CfgMgr.Instance.GetGoldenEggsHammerCfg(eggBoxList[nextIndex]).need_cost_hammer;
                float percentage = 1f * (ALDAREX.GameDataMgr.openEggData.CostHammerNum - needNum) / (endNeedNum - needNum);
                progress += (1f / eggBoxList.Count) * percentage;
                break;
            }
            else
            {
                // Below the first threshold, the first segment fills in proportion. Example: 5 of
                // 10 with three boxes gives 1/3 * 5 / 10, about 0.17, computed in float from left
                // to right.
                if (i == 0)
                {
                    progress = (1f / eggBoxList.Count) * ALDAREX.GameDataMgr.openEggData.CostHammerNum / needNum;
                }
            }
        }
        view.Sprite_slider_sp.fillAmount = progress;

    }

    /// <summary>
    /// Opens the shop for good 104 with canShop 1 and leftTimes -1; an egg click without enough
    /// hammers does the same.
    /// </summary>
    void OnClickBuyHammerBtn(GameObject go)
    {
        GoodInfo good = new GoodInfo();
        good.goodID = 104;
        good.canShop = 1;
        good.leftTimes = -1;
        ALDAREX.FaceCenter.OpenBuyShopFace(good);
    }

    void OnClickChangeTypeBtn(GameObject go)
    {
        ALDAREX.FaceCenter.OpenEggSeleteRewardsTypeFace();
    }

    #region 金蛋类
    /// <summary>
    /// View for one egg: UpdateItem binds an EggUnit, and a click starts the open effect and then
    /// the request.
    /// </summary>
    private class EggItem : ItemBase
    {
        /// <summary>
        /// Static, so one egg's open animation blocks clicks on every egg until Reste or Clear
        /// resets it.
        /// </summary>
        public static bool IsPlayingAnim;

        public EggUnit data;
        
        UISprite spriteOuterFrame;
        UILabel labelTitle;
        UILabel labelDes;
        UILabel labelCost;
        UILabel labelFree;
        GameObject effect_egg_normal;
        GameObject effect_egg_opened;
        
		// Call by container
        public override void OnAwake(GameObject viewGO)
        {
            base.OnAwake(viewGO);
            mTransform.gameObject.SetActive(true);

            spriteOuterFrame = mTransform.Find("Sprite_outerFram").GetComponent<UISprite>();
            labelTitle = mTransform.Find("Label_rate").GetComponent<UILabel>();
            labelDes = mTransform.Find("Label_rewardNum").GetComponent<UILabel>();
            labelCost = mTransform.Find("Label_costHammer").GetComponent<UILabel>();
            labelFree = mTransform.Find("Label_freeTimes").GetComponent<UILabel>();
            effect_egg_normal = mTransform.Find("ui_effct_egg_normal").gameObject;
            effect_egg_opened = mTransform.Find("ui_effct_egg_opened").gameObject;
            UIEventListener.Get(mTransform.gameObject).onClick = OnClickOpenEggBtn;

            effect_egg_normal.SetActive(true);
            effect_egg_opened.SetActive(false);
        }

        public void UpdateItem(EggUnit eggUt)
        {
            data = eggUt;

            spriteOuterFrame.spriteName = eggUt.cfg.ui_outerFram_name;
            labelTitle.text = JSUtil.FormatUIString(5102, data.cfg.times);
            labelTitle.gradientTop = data.CorTop;
            labelTitle.gradientBottom = data.CorBot;
            labelDes.text = data.cfg.des_eggs;

            // Free opens replace the cost label when this egg's config allows them and the player
            // has some left. Otherwise the hammer cost shows in white if affordable and in red if
            // not.
            if (data.cfg.free_times > 0 && ALDAREX.GameDataMgr.openEggData.FreeOpenEggTimes > 0)
            {
                labelFree.text = JSUtil.FormatUIString(5111, ALDAREX.GameDataMgr.openEggData.FreeOpenEggTimes);
                labelCost.gameObject.SetActive(false);
                labelFree.gameObject.SetActive(true);
                return;
            }

            labelCost.gameObject.SetActive(true);
            labelFree.gameObject.SetActive(false);
            string txt = JSUtil.FormatUIString(5110, data.cfg.need_hanmers);
            bool isEnough = ALDAREX.GameDataMgr.openEggData.HammerNum >= data.cfg.need_hanmers;
            labelCost.text = isEnough ? JSUtil.GetWhiteTxt(txt) : JSUtil.GetRedTxt(txt);
        }

        /// <summary>
        /// Runs as a delayed call after the rewards face opens. The ids in the list have already
        /// fired by then, so they are only cleared, not stopped.
        /// </summary>
        public void Reste()
        {
            IsPlayingAnim = false;
            effect_egg_normal.SetActive(true);
            effect_egg_opened.SetActive(false);
            delayIdList.Clear();
        }

        /// <summary>
        /// Runs when the panel closes. It stops pending delayed calls by id, removes the reply
        /// listener and restores the idle effect, so a reopened panel shows idle eggs.
        /// </summary>
        public void Clear()
        {
            CEvent.ZEventCenter.RemoveEventListener("EV_OPENEGG_OPENEGG", ResOpenEgg);
            IsPlayingAnim = false;
            for (int i = 0; i < delayIdList.Count; i++)
            {
                BehaviourUtil.StopCoroutine(delayIdList[i]);
            }
            delayIdList.Clear();
            effect_egg_normal.SetActive(true);
            effect_egg_opened.SetActive(false);
        }

        // Call by container
        public override void OnDestroy()
        {
            // Destroys the child object created in OnInit before the base teardown.
            GameObject.Destroy(mTransform.gameObject);
            base.OnDestroy();

            spriteOuterFrame = null;
            labelTitle = null;
            labelDes = null;
            labelCost = null;
            labelFree = null;

            effect_egg_normal = null;
            effect_egg_opened = null;
        }

        // 打开金蛋
        void OnClickOpenEggBtn(GameObject go)
        {
            if (IsPlayingAnim)
            {
                return;
            }

            // Opening needs enough hammers, or free opens left, but free opens apply only to an
            // egg whose config times equals 2.
            if (ALDAREX.GameDataMgr.openEggData.HammerNum >= data.cfg.need_hanmers || (ALDAREX.GameDataMgr.openEggData.FreeOpenEggTimes > 0 && data.cfg.times == 2))
            {
                IsPlayingAnim = true;
                effect_egg_normal.SetActive(false);
                effect_egg_opened.SetActive(true);
                // The request is delayed 0.8 s so the opened effect plays first; the id is kept so
                // Clear can stop it.
                delayIdList.Add(BehaviourUtil.DelayCall(0.8f, ReqOpenEgg));
                return;
            }

            GoodInfo good = new GoodInfo();
            good.goodID = 104;
            good.canShop = 1;
            good.leftTimes = -1;
            ALDAREX.FaceCenter.OpenBuyShopFace(good);

        }

        List<uint> delayIdList = new List<uint>();
        void ReqOpenEgg()
        {
            // The listener is added before sending so the reply is caught; ResOpenEgg removes it.
            CEvent.ZEventCenter.AddEventListener("EV_OPENEGG_OPENEGG", ResOpenEgg);
            uint activityId = ALDAREX.GameDataMgr.activityData.GetActivityIDByType(ActitityType.OpenEgg);

            // Without an active egg activity, no request is sent and a message is shown instead.
            if (activityId != 0)
            {
                MsgOpenEgg.Instance.ReqOpenEgg((uint)data.id, activityId);
            }
            else
            {
                ZMG.FloatTextMgr.FloatText(FLOAT_TEXT_ID.ITEM_NOT_ENOUGH, 0, JSUtil.FormatUIString(5160));
            }
        }

        // 打开金蛋回复 
        void ResOpenEgg(CEvent.ZEvent ev)
        {
            // The panel's own listener on this event refreshes the view. This handler replaces the
            // rewards list with the reply's items and opens the rewards face. Reste runs 0.5 s
            // later to allow clicks again.
            CEvent.ZEventCenter.RemoveEventListener("EV_OPENEGG_OPENEGG", ResOpenEgg);
            ALDAREX.GameDataMgr.propData.ClearRewardsList();
            var retData = (Response12927)ev.arg;
            var itemlist = retData.itemList;
            for (int i = 0; i < itemlist.Length; i++)
            {
                PropUnit item = new PropUnit();
                item.id = itemlist[i].itemID;
                item.num = itemlist[i].itemNum;
                ALDAREX.GameDataMgr.propData.AddRewardsList(item);
            }
            ALDAREX.FaceCenter.OpenRewardsFace();
            delayIdList.Add(BehaviourUtil.DelayCall(0.5f, Reste));
        }
    }

    #endregion

    #region 宝箱类
    /// <summary>
    /// View for one reward box, bound by UpdateItem to a hammer-config id.
    /// </summary>
    private class boxItem : ItemBase
    {
        RewardBoxUnit data;
        JSCGoldenEggsHammerCfg eggBoxCfg;
        UISprite spriteBox;
        UILabel labelActiveTerm;
        GameObject effect_lock;
		// Call by container
        public override void OnAwake(GameObject viewGO)
        {
            base.OnAwake(viewGO);
            mTransform.gameObject.SetActive(true);

            spriteBox = mTransform.Find("obj_offset/Sprite_rewardBox").GetComponent<UISprite>();
            labelActiveTerm = mTransform.Find("Label_term").GetComponent<UILabel>();
            effect_lock = mTransform.Find("ui_effect_lock").gameObject;
            UIEventListener.Get(mTransform.gameObject).onClick = OnClickBoxBtn;
        }

        public void UpdateItem(int boxId)
        {
            eggBoxCfg = CfgMgr.Instance.GetGoldenEggsHammerCfg(boxId);
            // The box state comes from the reward-box data, keyed by the config's special_box_id.
            data = ALDAREX.GameDataMgr.boxRewardData.GetRewardBoxUnit((uint)eggBoxCfg.special_box_id);
            // Locked with a count above 0 shows one sprite, locked with count 0 shows the lock
            // effect, and any other state shows the other sprite. MakePixelPerfect sizes the
            // sprite to its source size.
            if (data.state == REWARD_BOX_STATE.RBS_LOCK)
            {
                if (data.count > 0)
                {
                    effect_lock.SetActive(false);
                    spriteBox.gameObject.SetActive(true);
                    spriteBox.spriteName = "dabaoxiang001kai";
                    spriteBox.MakePixelPerfect();
                }
                else
                {
                    spriteBox.gameObject.SetActive(false);
                    effect_lock.SetActive(true);
                }
            }
            else
            {
                effect_lock.SetActive(false);
                spriteBox.gameObject.SetActive(true);
                spriteBox.spriteName = "dabaoxiang001";
                spriteBox.MakePixelPerfect();
            }
            // The label shows the hammer threshold for this box.
            labelActiveTerm.text = EString.EFormat("{0}", eggBoxCfg.need_cost_hammer);
        }

        /// <summary>
        /// Removes a reply listener left by an open request that was still unanswered when the
        /// panel closed.
        /// </summary>
        public void Clear()
        {
            CEvent.ZEventCenter.RemoveEventListener("EV_OPENEGG_OPENBOX", ResOpenBox);
        }

        // Call by container
        public override void OnDestroy()
        {
            GameObject.Destroy(mTransform.gameObject);
            base.OnDestroy();

            spriteBox = null;
            labelActiveTerm = null;
            eggBoxCfg = null;
            effect_lock = null;
        }

        // 打开宝箱
        void OnClickBoxBtn(GameObject go)
        {
            // A locked box with count 0 sends an open request. Every other case shows the box's
            // rewards with hammers spent over the threshold, for example 25/30.
            if (data.state == REWARD_BOX_STATE.RBS_LOCK && data.count <= 0)
            {
                CEvent.ZEventCenter.AddEventListener("EV_OPENEGG_OPENBOX", ResOpenBox);
                uint activityId = ALDAREX.GameDataMgr.activityData.GetActivityIDByType(ActitityType.OpenEgg);
                if (activityId != 0)
                {
                    MsgOpenEgg.Instance.ReqOpenBox((uint)eggBoxCfg.id, activityId);
                }
                else
                {
                    ZMG.FloatTextMgr.FloatText(FLOAT_TEXT_ID.ITEM_NOT_ENOUGH, 0, JSUtil.FormatUIString(5160));
                }
                return;
            }
            string txt = EString.EFormat("{0}/{1}", ALDAREX.GameDataMgr.openEggData.CostHammerNum, eggBoxCfg.need_cost_hammer);
            ALDAREX.FaceCenter.OpenBoxRewardsFace(data.id, txt);
        }
        // 打开宝箱回复
        void ResOpenBox(CEvent.ZEvent ev)
        {
            // Same flow as the egg reply, using Response12928, but without a delayed reset.
            CEvent.ZEventCenter.RemoveEventListener("EV_OPENEGG_OPENBOX", ResOpenBox);
            ALDAREX.GameDataMgr.propData.ClearRewardsList();
            var retData = (Response12928)ev.arg;
            var itemlist = retData.itemList;
            for (int i = 0; i < itemlist.Length; i++)
            {
                PropUnit item = new PropUnit();
                item.id = itemlist[i].itemID;
                item.num = itemlist[i].itemNum;
                ALDAREX.GameDataMgr.propData.AddRewardsList(item);
            }
            ALDAREX.FaceCenter.OpenRewardsFace();
        }

    }
    #endregion
}
