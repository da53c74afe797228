/*
 * Drives the exchange panel in four modes, picked by the shared exchange data's Type. Hero-chip
 * mode swaps one owned item for another, with the count set by a slider or the min/max buttons.
 * Copper, tili and jingli modes buy with gold. On open, the purchase modes first ask the server
 * for the remaining purchase count. Each request registers a one-shot event listener just before
 * it is sent, and that handler removes itself and refreshes the matching Update method. OnClose
 * removes every listener, clears the exchange data and cancels pending delayed calls.
 */
using System.Collections.Generic;
using UI;
using UnityEngine;
using ZMG;

//摘要：
//    兑换面板
public class ExchangeUIFaceMdt : MediatorBase<ExchangeUIPanel>
{
    /// <summary>
    /// Icon wrappers for the needed item (left) and the produced item (right); created in OnInit
    /// and released in OnDestroy.
    /// </summary>
    private InstanceIconItem Ins_left_inicon;
    private InstanceIconItem Ins_right_inicon;
    /// <summary>
    /// Ids of pending BehaviourUtil.DelayCall timers from the exchange animation, kept so OnClose
    /// can stop them before they fire on a closed panel.
    /// </summary>
    private List<uint> behaviorIdList = new List<uint>();
    /// <summary>
    /// False while a chip exchange request and its animation are in progress; OnExchangeChip
    /// refuses new requests until UpdateToHeroChip sets it back to true.
    /// </summary>
    private bool isChangeChipPlayFinish = true;
    /// <summary>
    /// Remaining purchases, written only from server responses (times query, copper and tili/jingli
    /// replies); zero or less makes CanExchange fail and shows the unlock view.
    /// </summary>
    private int _surp_times = 0;

    #region ChangeChipNum
    /// <summary>
    /// Adds up the counts reported by ResChangeChip and is reset to 0 in OnClose.
    /// </summary>
    private int changedChipNum = 0;

    private uint _changeChipNum = 0;
    /// <summary>
    /// Every assignment clamps the count, redraws the "count/max" label and enables the exchange
    /// button only for a non-zero count. With max 12, setting 15 stores 12 and setting 0 stores 1.
    /// </summary>
    private uint ChangeChipNum
    {
        get { return _changeChipNum; }
        set
        {
            if (ExchangeMaxNum > 0)
            {
                // The float overload of Clamp is used, so a uint that wrapped on decrement (0 - 1
                // = 4294967295) is also pulled back into range.
                _changeChipNum = (uint)Mathf.Clamp(value, 1, ExchangeMaxNum);
            }
            else
            {
                // With nothing exchangeable the range is [0, max] with max ≤ 0, so the result is 0
                // and the button is disabled.
                _changeChipNum = (uint)Mathf.Clamp(value, 0, ExchangeMaxNum);
            }

            view.Label_num_txt.text = EString.EFormat("{0}/{1}", _changeChipNum, ExchangeMaxNum);
            //按钮的显示关闭
            SetButtonState(view.Button_change_go, _changeChipNum != 0);
        }
    }
    /// <summary>
    /// Recomputed from config and inventory on each read: the owned count of the needed item,
    /// capped by MaxPropNum unless that is -1. Example: cap 5 with 12 owned gives 5; cap -1 with 12
    /// owned gives 12.
    /// </summary>
    private int ExchangeMaxNum
    {
        get
        {
            JSCExchangeCfg mExchangeCfg = CfgMgr.Instance.GetExchangeCfg(ALDAREX.GameDataMgr.exchangeData.ExchangeID);

            PropUnit itemCfg = ALDAREX.GameDataMgr.propData.GetPropUnitInCfg((uint)mExchangeCfg.needItemID_1);
            int maxNum = 0;
            if (ALDAREX.GameDataMgr.exchangeData.MaxPropNum == -1)
                maxNum = (int)itemCfg.num;
            else
            {
                maxNum = (int)Mathf.Min(ALDAREX.GameDataMgr.exchangeData.MaxPropNum, itemCfg.num);
                // A negative cap other than -1 would make Min negative, so the result is floored
                // at 0.
                maxNum = Mathf.Max(maxNum, 0);
            }
            return maxNum;
        }
    }
    //摘要：
    //    是否可以兑换
    private bool CanExchange()
    {
        // Only the server-reported remaining count decides this; VIP level and gold are checked
        // elsewhere.
        if (_surp_times <= 0)
            return false;

        return true;
    }
    //摘要：
    //    消耗的金块数
    private int CostPrice()
    {
        int data = 0;
        // Prices are tiered by purchase index, so this looks up the next purchase (bought + 1),
        // kept within 1..100. Example: 10 allowed and 7 left gives 3 bought, so the price of the
        // 4th purchase is used.
        int time = Mathf.Clamp(BuyCount() + 1, 1, 100);
        JSCGoodsVipPiceCfg mShopAdv = ALDAREX.GameDataMgr.shopData.GetGoodsVipCfgListByGoodIdAndCount(ALDAREX.GameDataMgr.exchangeData.ExchangeID, time);
        data = mShopAdv.curPrice_1;

        return data;
    }
    //摘要：
    //    最大能购买的次数
    //返回值:
    //    Int32
    private int BuyMaxCount()
    {
        int data = 0;
        // The purchase cap comes from the goods-VIP config for the player's current VIP level and
        // this exchange ID.
        JSCGoodsVipCfg mShopAdv = ALDAREX.GameDataMgr.shopData.GetGoodsVipCfgByLevelAndGoodId((int)ALDAREX.GameDataMgr.playerData.VipLevel, ALDAREX.GameDataMgr.exchangeData.ExchangeID);
        data = mShopAdv.goods_time;

        return data;
    }
    //摘要：
    //    已购买的个数
    private int BuyCount()
    {
        // Derived, not stored: cap minus remaining. A cap of 10 with 10 left gives 0 bought.
        return BuyMaxCount() - _surp_times;
    }

    //摘要：
    //    获得能购买物品个数（占用背包）
    private int BuyItemNum()
    {
        int data = 0;
        // Amount granted per purchase, read from the goods config's shopItemNum.
        data = CfgMgr.Instance.GetGoodsCfg(ALDAREX.GameDataMgr.exchangeData.ExchangeID).shopItemNum;

        return data;
    }
    //摘要：
    //    设置按钮显示状态
    //参数:
    //  go:
    //    按钮对象
    //  state:
    //    显示状态
    private void SetButtonState(GameObject go, bool state)
    {
        // Disabling the collider stops clicks, and the sprite tint drops its red channel while
        // disabled.
        go.transform.GetComponent<BoxCollider>().enabled = state;
        go.transform.GetComponent<UISprite>().color = new Color(state ? 1 : 0, 1, 1);
    }
    //摘要：
    //    设置面板显示状态
    //参数:
    //  isUnLock:
    //    是否未解锁
    private void SetPanelActiveState(bool isUnLock)
    {
        // Passing true shows only the unlock view. Passing false hides it and shows only the
        // sub-panel that matches the current exchange Type.
        view.Obj_unlock_go.SetActive(isUnLock);
        view.Obj_to_chip_go.SetActive(!isUnLock && ALDAREX.GameDataMgr.exchangeData.Type == ExchangeUIData.EXCHANG_TYPE.ET_TO_HERO_CHIP);
        view.Obj_to_copper_go.SetActive(!isUnLock && ALDAREX.GameDataMgr.exchangeData.Type == ExchangeUIData.EXCHANG_TYPE.ET_TO_COPPER);
        view.Obj_to_tili_jingli_go.SetActive(!isUnLock && (ALDAREX.GameDataMgr.exchangeData.Type == ExchangeUIData.EXCHANG_TYPE.ET_TO_JINGLI
                                                        || ALDAREX.GameDataMgr.exchangeData.Type == ExchangeUIData.EXCHANG_TYPE.ET_TO_TILI));
    }
    #endregion

    public override PanelVO uiData
    {
        get { return PanelData.GetPanelVO(PanelID.ExchangeFace); }
    }

    public override void OnInit()
    {
        Ins_left_inicon = new InstanceIconItem(view.Ins_left_inicon.transform, IconType.Icon_goods);
        Ins_right_inicon = new InstanceIconItem(view.Ins_right_inicon.transform, IconType.Icon_goods);

        // Slider drags flow into ChangeChipNum through OnFinishChange; SetSliderValue detaches and
        // re-adds this delegate when it moves the slider itself.
        view.Slider_chipNum_uis.onChange.Add(new EventDelegate(OnFinishChange));

        // All four close buttons and the cancel button share one handler that asks FaceCenter to
        // close the panel.
        UIEventListener.Get(view.Button_close_chip_go).onClick = OnClose;
        UIEventListener.Get(view.Button_close_vip_go).onClick = OnClose;
        UIEventListener.Get(view.Button_close_copper_go).onClick = OnClose;
        UIEventListener.Get(view.Button_close_tili_jingli_go).onClick = OnClose;

        UIEventListener.Get(view.Button_unlock_go).onClick = OnLookVip;

        UIEventListener.Get(view.Button_min_go).onClick = OnMinChipNum;
        UIEventListener.Get(view.Button_max_go).onClick = OnMaxChipNum;
        UIEventListener.Get(view.Button_change_go).onClick = OnExchangeChip;

        UIEventListener.Get(view.Button_buy_go).onClick = OnBuyTiliAndJingli;
        UIEventListener.Get(view.Button_cancel_go).onClick = OnClose;

        UIEventListener.Get(view.Button_copper_one_go).onClick = OnBuyCopperOne;
        UIEventListener.Get(view.Button_copper_max_go).onClick = OnBuyCopperMax;
    }
    public override void OnOpen()
    {
        // Resets to the mode's sub-panel first, since an earlier visit may have left the unlock
        // view showing.
        SetPanelActiveState(false);

        uint type = 0;

        switch (ALDAREX.GameDataMgr.exchangeData.Type)
        {
            case ExchangeUIData.EXCHANG_TYPE.ET_TO_HERO_CHIP:
                {
                    // Hero-chip mode needs no server round trip; counts come from local inventory.
                    UpdateToHeroChip();
                    break;
                }
            case ExchangeUIData.EXCHANG_TYPE.ET_TO_COPPER:
                {
                    // The goods type from config is sent with the times request.
                    type = (uint)CfgMgr.Instance.GetGoodsCfg(ALDAREX.GameDataMgr.exchangeData.ExchangeID).type;
                    // The event name must match, character for character, the one removed in
                    // ResExchangeTimes and OnClose, including its trailing space.
                    CEvent.ZEventCenter.AddEventListener("EV_SHOP_EXCHANGE_TIMES ", ResExchangeTimes);
                    MsgShop.Instance.ReqShopExchangeTimes((uint)ALDAREX.GameDataMgr.exchangeData.ExchangeID, type);
                    break;
                }
            case ExchangeUIData.EXCHANG_TYPE.ET_TO_TILI:
            case ExchangeUIData.EXCHANG_TYPE.ET_TO_JINGLI:
                {
                    // Same flow as copper; ResExchangeTimes later picks the tili or jingli layout
                    // from Type.
                    type = (uint)CfgMgr.Instance.GetGoodsCfg(ALDAREX.GameDataMgr.exchangeData.ExchangeID).type;
                    CEvent.ZEventCenter.AddEventListener("EV_SHOP_EXCHANGE_TIMES ", ResExchangeTimes);
                    MsgShop.Instance.ReqShopExchangeTimes((uint)ALDAREX.GameDataMgr.exchangeData.ExchangeID, type);
                    break;
                }
        }


    }
    public override void OnClose()
    {
        // Every listener this panel may have added is removed here, whichever mode was open, so
        // none outlive the panel.
        CEvent.ZEventCenter.RemoveEventListener("USING_PROP", PushPropRefresh);
        CEvent.ZEventCenter.RemoveEventListener("EV_SHOP_EXCHANGE_TILI_JINGLI", ResExchangeTiliAndJingli);
        CEvent.ZEventCenter.RemoveEventListener("EV_SHOP_EXCHANGE_COPPER", ResExchangeCopper);
        CEvent.ZEventCenter.RemoveEventListener("EV_SHOP_EXCHANGE_TIMES ", ResExchangeTimes);
        CEvent.ZEventCenter.RemoveEventListener("GOD_EQUIP_EXCHANGE", ResChangeChip);

        // Clears the shared exchange data, so nothing that reads ExchangeID or Type should run
        // after this point.
        ALDAREX.GameDataMgr.exchangeData.Clear();
        // Stops the pending animation steps and the delayed UpdateToHeroChip refresh.
        for (int i = 0; i < behaviorIdList.Count; i++)
        {
            BehaviourUtil.StopCoroutine(behaviorIdList[i]);
        }
        behaviorIdList.Clear();


        // Resets the slider, counters, text labels and cost block so the next open starts blank.
        view.Slider_chipNum_uis.value = 0;
        changedChipNum = 0;
        view.Label_buy_times_txt.text = "";
        view.Label_tili_jingli_tile_txt.text = "";
        view.Label_tip_txt.text = "";
        view.Obj_buyCost_go.SetActive(false);
    }

    public override void OnDestroy()
    {
        // Icon wrappers are cleared and nulled before the base teardown.
        this.Ins_left_inicon.Clear();
        this.Ins_left_inicon = null;
        this.Ins_right_inicon.Clear();
        this.Ins_right_inicon = null;

        base.OnDestroy();
    }

    private void OnClose(GameObject go)
    {
        ALDAREX.FaceCenter.CloseExchangeFace();
    }
    private void OnLookVip(GameObject go)
    {
        ALDAREX.FaceCenter.OpenVipFace();
    }

    //---------------------兑换碎片
    private void OnMinChipNum(GameObject go)
    {
        // Steps down by one; the setter keeps the result at least 1 when anything is exchangeable.
        // SetSliderValue then moves the slider to match.
        ChangeChipNum--;
        SetSliderValue();
    }
    private void OnMaxChipNum(GameObject go)
    {
        // Steps up by one; the setter caps it at ExchangeMaxNum.
        ChangeChipNum++;
        SetSliderValue();
    }
    private void OnExchangeChip(GameObject go)
    {
        // Blocks repeat clicks until the previous exchange animation has finished and
        // UpdateToHeroChip has run.
        if (!isChangeChipPlayFinish)
        {
            return;
        }

        if (ChangeChipNum <= 0)
        {
            return;
        }

        // Both listeners are added before the request is sent so the replies cannot be missed.
        // Each handler removes itself when it runs.
        isChangeChipPlayFinish = false;

        CEvent.ZEventCenter.AddEventListener("USING_PROP", PushPropRefresh);
        CEvent.ZEventCenter.AddEventListener("GOD_EQUIP_EXCHANGE", ResChangeChip);
        MsgProp.Instance.ReqExchange((uint)ALDAREX.GameDataMgr.exchangeData.ExchangeID, ChangeChipNum);
    }
    private void OnBuyTiliAndJingli(GameObject go)
    {
        // The gold check covers only the next purchase's tiered price.
        if (!ALDAREX.GameDataMgr.playerData.IsGoldFulfil((uint)CostPrice()))
            return;

        switch (ALDAREX.GameDataMgr.exchangeData.Type)
        {
            case ExchangeUIData.EXCHANG_TYPE.ET_TO_TILI:
                {
                    // Buying is refused when the stat is already at or above its maximum, with a
                    // floating message.
                    if (ALDAREX.GameDataMgr.playerData.Tili >= ALDAREX.GameDataMgr.playerData.MaxEnergy)
                    {
                        ZMG.FloatTextMgr.FloatText(FLOAT_TEXT_ID.CHAT, 0, JSUtil.FormatUIString(3219));
                        return;
                    }
                    break;
                }
            case ExchangeUIData.EXCHANG_TYPE.ET_TO_JINGLI:
                {
                    if (ALDAREX.GameDataMgr.playerData.Jingli >= ALDAREX.GameDataMgr.playerData.MaxVigour)
                    {
                        ZMG.FloatTextMgr.FloatText(FLOAT_TEXT_ID.CHAT, 0, JSUtil.FormatUIString(3220));
                        return;
                    }
                    break;
                }
        }

        // One-shot listener, removed inside ResExchangeTiliAndJingli.
        CEvent.ZEventCenter.AddEventListener("EV_SHOP_EXCHANGE_TILI_JINGLI", ResExchangeTiliAndJingli);
        MsgShop.Instance.ReqShopExchangeTiliAndJingli((uint)ALDAREX.GameDataMgr.exchangeData.ExchangeID);
    }
    private void OnBuyCopperOne(GameObject go)
    {
        // Checks run in order: remaining purchases, gold for one purchase, then whether copper is
        // already at its upper limit.
        if (_surp_times < 1)
        {
            ZMG.FloatTextMgr.FloatText(FLOAT_TEXT_ID.CHAT, 0, JSUtil.FormatUIString(3235));
            return;
        }

        if (!ALDAREX.GameDataMgr.playerData.IsGoldFulfil((uint)CostPrice()))
            return;

        if (ALDAREX.GameDataMgr.playerData.Copper >= ALDAREX.GameDataMgr.playerData.UpCopper)
        {
            ZMG.FloatTextMgr.FloatText(FLOAT_TEXT_ID.CHAT, 0, JSUtil.FormatUIString(3219));
            return;
        }

        CEvent.ZEventCenter.AddEventListener("EV_SHOP_EXCHANGE_COPPER", ResExchangeCopper);
        MsgShop.Instance.ReqShopExchangeCopper((uint)ALDAREX.GameDataMgr.exchangeData.ExchangeID, 1);
        // The sound plays as soon as the request is sent, not when the reply arrives.
        ZMG.SoundMgr.PlaySound(237);
    }
    private void OnBuyCopperMax(GameObject go)
    {
        if (_surp_times < 1)
        {
            ZMG.FloatTextMgr.FloatText(FLOAT_TEXT_ID.CHAT, 0, JSUtil.FormatUIString(3235));
            return;
        }

        // The gold check multiplies the single next-purchase price by all remaining purchases.
        // Example: price 20 with 14 left requires 280 gold.
        if (!ALDAREX.GameDataMgr.playerData.IsGoldFulfil((uint)(CostPrice() * _surp_times)))
        {
            ZMG.FloatTextMgr.FloatText(FLOAT_TEXT_ID.CHAT, 0, JSUtil.FormatUIString(3222));
            return;
        }

        if (ALDAREX.GameDataMgr.playerData.Copper >= ALDAREX.GameDataMgr.playerData.UpCopper)
        {
            ZMG.FloatTextMgr.FloatText(FLOAT_TEXT_ID.CHAT, 0, JSUtil.FormatUIString(3219));
            return;
        }

        CEvent.ZEventCenter.AddEventListener("EV_SHOP_EXCHANGE_COPPER", ResExchangeCopper);
        // At most 10 purchases per request. Example: 14 remaining sends 10, and 3 remaining sends
        // 3.
        uint exchangeTimes = (uint)Mathf.Clamp(_surp_times, 1, 10);
        MsgShop.Instance.ReqShopExchangeCopper((uint)ALDAREX.GameDataMgr.exchangeData.ExchangeID, exchangeTimes);
        ZMG.SoundMgr.PlaySound(237);
    }

    #region Res
    private void ResChangeChip(CEvent.ZEvent ev)
    {
        CEvent.ZEventCenter.RemoveEventListener("GOD_EQUIP_EXCHANGE", ResChangeChip);
        // arg1 carries the exchanged count reported by the event.
        changedChipNum += (int)ev.arg1;
    }
    private void PushPropRefresh(CEvent.ZEvent ev)
    {
        CEvent.ZEventCenter.RemoveEventListener("USING_PROP", PushPropRefresh);

        // Plays the effects in a fixed sequence: at once, then after 1.0 s and 1.5 s. The
        // hero-chip refresh comes at 2.5 s, after the effects. Each timer id is kept so OnClose
        // can cancel it.
        view.suipian_zhuanhuan1_ps.Play();
        behaviorIdList.Add(BehaviourUtil.DelayCall(1.0f, view.ui_jiantou_ps.Play));
        behaviorIdList.Add(BehaviourUtil.DelayCall(1.5f, view.suipian_zhuanhuan2_ps.Play));

        switch (ALDAREX.GameDataMgr.exchangeData.Type)
        {
            case ExchangeUIData.EXCHANG_TYPE.ET_TO_HERO_CHIP:
                {
                    // This delayed refresh is what re-enables OnExchangeChip, by setting
                    // isChangeChipPlayFinish back to true.
                    behaviorIdList.Add(BehaviourUtil.DelayCall(2.5f, UpdateToHeroChip));
                    break;
                }
        }
    }
    private void ResExchangeTiliAndJingli(CEvent.ZEvent ev)
    {
        CEvent.ZEventCenter.RemoveEventListener("EV_SHOP_EXCHANGE_TILI_JINGLI", ResExchangeTiliAndJingli);

        // arg is a success flag; on failure the listener is still removed but nothing is updated.
        bool data = (bool)ev.arg;
        if (!data)
            return;

        // arg1 is the new remaining count. The message then shows the amount granted per purchase.
        _surp_times = (int)ev.arg1;

        switch (ALDAREX.GameDataMgr.exchangeData.Type)
        {
            case ExchangeUIData.EXCHANG_TYPE.ET_TO_TILI:
                {
                    ZMG.FloatTextMgr.FloatText(FLOAT_TEXT_ID.CHAT, 0, JSUtil.FormatUIString(3230, BuyItemNum()));
                    UpdateToTili();
                    break;
                }
            case ExchangeUIData.EXCHANG_TYPE.ET_TO_JINGLI:
                {
                    ZMG.FloatTextMgr.FloatText(FLOAT_TEXT_ID.CHAT, 0, JSUtil.FormatUIString(3231, BuyItemNum()));
                    UpdateTojingli();
                    break;
                }
        }
    }
    private void ResExchangeCopper(CEvent.ZEvent ev)
    {
        CEvent.ZEventCenter.RemoveEventListener("EV_SHOP_EXCHANGE_COPPER", ResExchangeCopper);

        // A null info object ends the handler with no message and no refresh.
        ExchangeUIData.ECCopperInfo _info = (ExchangeUIData.ECCopperInfo)ev.arg;
        if (_info == null)
            return;

        // Shows the copper result: purchase count, crit count, copper gained and crit multiplier.
        ZMG.FloatTextMgr.FloatText(FLOAT_TEXT_ID.COPPER_CRIT, 0, _info.shopNum, _info.crits, _info.coppers, _info.critMult);

        this._surp_times = _info.leftTimes;
        UpdateToCopper();
    }
    private void ResExchangeTimes(CEvent.ZEvent ev)
    {
        CEvent.ZEventCenter.RemoveEventListener("EV_SHOP_EXCHANGE_TIMES ", ResExchangeTimes);
        // arg holds the remaining purchase count for this exchange.
        _surp_times = (int)ev.arg;

        switch (ALDAREX.GameDataMgr.exchangeData.Type)
        {
            case ExchangeUIData.EXCHANG_TYPE.ET_TO_JINGLI:
                {
                    UpdateTojingli();
                    // The cost block appears only in tili/jingli mode, and OnClose hides it again.
                    view.Obj_buyCost_go.SetActive(true);
                    break;
                }
            case ExchangeUIData.EXCHANG_TYPE.ET_TO_TILI:
                {
                    UpdateToTili();
                    view.Obj_buyCost_go.SetActive(true);
                    break;
                }
            case ExchangeUIData.EXCHANG_TYPE.ET_TO_COPPER:
                {
                    UpdateToCopper();
                    break;
                }
        }
    }
    #endregion

    #region Update
    private void UpdateToHeroChip()
    {
        // Unlocks OnExchangeChip for the next request.
        isChangeChipPlayFinish = true;

        JSCExchangeCfg iExchangeCfg = CfgMgr.Instance.GetExchangeCfg(ALDAREX.GameDataMgr.exchangeData.ExchangeID);


        // Counts are read inside the callbacks, so each icon shows the owned amount when it
        // finishes setting up.
        Ins_left_inicon.SetIconType((uint)iExchangeCfg.needItemID_1, (UI_Icon icon) =>
        {
            PropUnit propUnit = ALDAREX.GameDataMgr.propData.GetPropUnitInCfg((uint)iExchangeCfg.needItemID_1);
            (icon as UI_Icon_goods).SetGoodNum(propUnit.num);
        });
        Ins_right_inicon.SetIconType((uint)iExchangeCfg.itemID, (UI_Icon icon) =>
        {
            PropUnit propUnit = ALDAREX.GameDataMgr.propData.GetPropUnitInCfg((uint)iExchangeCfg.itemID);
            (icon as UI_Icon_goods).SetGoodNum(propUnit.num);
        });

        // One specific needed-item ID selects a different title and tip text.
        if ((uint)iExchangeCfg.needItemID_1 == 2032000)//兑换水晶
        {
            view.Label_HeroTile_txt.text = JSUtil.FormatUIString(500256);
            view.Label_HeroTip_txt.text = JSUtil.FormatUIString(500257);
        }
        else
        {
            view.Label_HeroTile_txt.text = JSUtil.FormatUIString(818);
            view.Label_HeroTip_txt.text = JSUtil.FormatUIString(913);
        }

        // Assigning through the setter clamps to 1, or to 0 when nothing is exchangeable. It also
        // refreshes the label and button before the slider is synced.
        ChangeChipNum = 1;
        SetSliderValue();
    }
    private void UpdateTojingli()
    {
        // With no purchases left the panel switches to the unlock view instead of filling the
        // labels.
        if (!CanExchange())
        {
            UnLock();
            return;
        }

        view.Label_tili_jingli_tile_txt.text = JSUtil.FormatUIString(3263);
        view.Label_tip_txt.text = JSUtil.FormatUIString(3205);
        // Shows "bought/max", for example "3/10" with 7 left of 10.
        view.Label_buy_times_txt.text = JSUtil.FormatUIString(3207, BuyCount(), BuyMaxCount());
        view.Label_buy_num_txt.text = EString.EFormat("{0}", BuyItemNum());
        view.Label_cost_num_txt.text = EString.EFormat("{0}", CostPrice());

        view.Sprite_icon_sp.spriteName = ALDAREX.GameDataMgr.propData.GetPropUnitInCfg(ItemData.ENERGY).config.largeIcon;
        view.Sprite_icon_cost_sp.spriteName = ALDAREX.GameDataMgr.propData.GetPropUnitInCfg(ItemData.GOLD).config.largeIcon;
    }
    private void UpdateToTili()
    {
        if (!CanExchange())
        {
            UnLock();
            return;
        }

        view.Label_tili_jingli_tile_txt.text = JSUtil.FormatUIString(3262);
        view.Label_tip_txt.text = JSUtil.FormatUIString(3204);
        view.Label_buy_times_txt.text = JSUtil.FormatUIString(3207, BuyCount(), BuyMaxCount());
        view.Label_buy_num_txt.text = EString.EFormat("{0}", BuyItemNum());
        view.Label_cost_num_txt.text = EString.EFormat("{0}", CostPrice());

        // The tili layout uses the POWER item's icon and the jingli layout uses ENERGY's; both
        // cost icons are GOLD.
        view.Sprite_icon_sp.spriteName = ALDAREX.GameDataMgr.propData.GetPropUnitInCfg(ItemData.POWER).config.largeIcon;
        view.Sprite_icon_cost_sp.spriteName = ALDAREX.GameDataMgr.propData.GetPropUnitInCfg(ItemData.GOLD).config.largeIcon;
    }
    private void UpdateToCopper()
    {
        if (!CanExchange())
        {
            UnLock();
            return;
        }

        view.Label_copper_buy_times_txt.text = JSUtil.FormatUIString(3207, BuyCount(), BuyMaxCount());
        view.Label_cost_glob_txt.text = EString.EFormat("{0}", CostPrice());
        // Displayed copper per purchase grows with player level: level 20 shows 10000 + 500 × 20 =
        // 20000.
        view.Label_buy_copper_txt.text = EString.EFormat("{0}", 10000 + 500 * ALDAREX.GameDataMgr.playerData.Level);
    }
    private void UnLock()
    {
        // Hides every mode sub-panel and shows the unlock view. The tip texts below are set per
        // mode, and hero-chip mode sets none.
        this.SetPanelActiveState(true);
        switch (ALDAREX.GameDataMgr.exchangeData.Type)
        {
            case ExchangeUIData.EXCHANG_TYPE.ET_TO_COPPER:
                {
                    view.Label_unlock_tip_txt.text = JSUtil.FormatUIString(3225);
                    view.Label_viptip_txt.text = JSUtil.FormatUIString(3242);
                    break;
                }
            case ExchangeUIData.EXCHANG_TYPE.ET_TO_JINGLI:
                {
                    view.Label_unlock_tip_txt.text = JSUtil.FormatUIString(3224);
                    view.Label_viptip_txt.text = JSUtil.FormatUIString(3241);
                    break;
                }
            case ExchangeUIData.EXCHANG_TYPE.ET_TO_TILI:
                {
                    view.Label_unlock_tip_txt.text = JSUtil.FormatUIString(3223);
                    view.Label_viptip_txt.text = JSUtil.FormatUIString(3240);
                    break;
                }
        }
 
    }

    #endregion

    private void SetSliderValue()
    {
        // The change delegate is removed while the value is set in code, so OnFinishChange does
        // not re-floor ChangeChipNum from the new position.
        view.Slider_chipNum_uis.onChange.Clear();

        // Maps the count to a 0..1 position: 3 of 12 gives 0.25. Zero max or zero count puts the
        // slider at 0.
        if (ExchangeMaxNum <= 0 || ChangeChipNum == 0)
            view.Slider_chipNum_uis.value = 0.0f;
        else
            view.Slider_chipNum_uis.value = 1.0f * ChangeChipNum / ExchangeMaxNum;

        // Re-attaches the delegate so user drags update the count again.
        view.Slider_chipNum_uis.onChange.Add(new EventDelegate(OnFinishChange));
    }
    private void OnFinishChange()
    {
        // Floors the slider position into a count: 0.3 × 12 = 3.6 becomes 3. 0.05 × 12 floors to
        // 0, which the setter raises to 1.
        ChangeChipNum = (uint)Mathf.FloorToInt(view.Slider_chipNum_uis.value * ExchangeMaxNum);
    }
}
