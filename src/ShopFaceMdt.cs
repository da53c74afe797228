/*
 * Runs a multi-shop panel: it builds a vertical strip of shop tabs from the shopping configs, asks
 * the server for the selected shop's goods, and draws them in a two-per-row scroll grid with the
 * matching currency balance and refresh countdown. The data path is SetTab, then RefreshListData,
 * which shows one of three panels and sends the request, then the "EV_SHOP_ITEMS" event reaching
 * ReFreshShop, which filters and stores the response in shopData, then RefreshData, which draws
 * whichever panel RefreshListData left active. Player and prop events redraw only the balances and
 * timer, and purchase events patch the cached goods in place. ZUpdate drives the countdown text
 * and rebuilds the tabs when the mystery shop's time runs out. OnOpen registers the listeners and
 * the update hook, OnClose removes them, and OnDestroy destroys the created tab and row objects.
 */
using CEvent;
using Ixlarel.Asset;
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UI;
using ZMG;

/// <summary>
/// Implements IZUpdate so that AllUpdate calls ZUpdate while the panel is registered, which is
/// between OnOpen and OnClose.
/// </summary>
public class ShopFaceMdt : MediatorBase<ShopFaceView>, IZUpdate {
    #region 属性
    /// <summary>
    /// 当前商店Id
    /// </summary>
    private int currId = 1;
    /// <summary>
    /// Config of the selected tab, set by SetTab or OnBtn_Tab; RefreshData copies its id back into
    /// currId only once a response has been drawn.
    /// </summary>
    private JSCShoppingCfg currShopCfg;
    /// <summary>
    /// Row prefab fetched in OnOpen; SetScrollViewData clones it once for every row of two goods.
    /// </summary>
    private GameObject itemObj;
    /// <summary>
    /// Row controllers for the current grid, each holding up to two goods; they are cleared before
    /// every rebuild and on destroy.
    /// </summary>
    private List< ShopItems> shopItems = new List<ShopItems>();
    public override PanelVO uiData {
        get {
            return PanelData.GetPanelVO(PanelID.ShopFace);
        }
    }
    public override int needPanelNum {
        get {
            return 7;
        }
    }
    /// <summary>
    /// Last goods response from the server, with the goods filtered by level and day in
    /// ReFreshShop; it stays null until the first response arrives, which is what the null guards
    /// check.
    /// </summary>
    private ShopResponseData shopData;
    /// <summary>
    /// ZUpdate subtracts the server time from this value, so it holds the server time at which the
    /// list refreshes, not a duration; a value of zero or less hides both timers and the refresh
    /// button.
    /// </summary>
    public int refreshTimeLeft;
    /// <summary>
    /// Set in OnOpen and cleared after the first salary request, so the salary request is sent at
    /// most once each time the panel opens.
    /// </summary>
    private bool IsFirstReqSalary = false;
    /// <summary>
    /// Handle of the delayed auto-shop check started in OnOpen; OnClose stops it so that it cannot
    /// fire after the panel has closed.
    /// </summary>
    private uint delayID;
    /// <summary>
    /// True when SetTab included the mystery shop tab because its time had not yet run out; ZUpdate
    /// uses it to notice that expiry.
    /// </summary>
    private bool IsStery;
    private SpringPanel springPanel;
    /// <summary>
    /// Scratch value reused by ZUpdate for two different time differences.
    /// </summary>
    private float timer;
    /// <summary>
    /// Limits tab clicks to one per second; OnBtn_Tab clears it and a one-second delayed call sets
    /// it back.
    /// </summary>
    private bool CanRefresh = true;
    /// <summary>
    /// Tab sprites cloned from the Mystery_sp template; each sprite's Data holds its
    /// JSCShoppingCfg, which OnBtn_Tab reads back.
    /// </summary>
    private List<UISprite> itemObjs = new List<UISprite>();
    /// <summary>
    /// Cached lookup of the GrabInServerShopping activity, used only for the countdown of shop id
    /// 11.
    /// </summary>
    private ActivityUnit activityUnit;
    #endregion
    #region 继承
    /// <summary>
    /// The first argument is the shop id to open; if IsOpen rejects that shop, the panel falls back
    /// to shop 1.
    /// </summary>
    public override void SetData(params object[] data) {
        if (data != null && data.Length > 0) {
            currId = ((int)data[0]);
            JSCShoppingCfg shoppingCfg = CfgMgr.Instance.GetShoppingCfg(currId);
            if (!ALDAREX.GameDataMgr.shopData.IsOpen(shoppingCfg, true))
                currId = 1;
        }
    }
    /// <summary>
    /// 初始化
    /// </summary>
    public override void OnInit() {
        // The four quality buttons filter goods by item_type 3, 4, 5 and 6 respectively.
        UIEventListener.Get(view.item3_sp.gameObject).onClick = SelectPinZhi_lan;
        UIEventListener.Get(view.item4_sp.gameObject).onClick = SelectPinZhi_zi;
        UIEventListener.Get(view.item5_sp.gameObject).onClick = SelectPinZhi_cheng;
        UIEventListener.Get(view.item6_sp.gameObject).onClick = SelectPinZhi_hong;
        UIEventListener.Get(view.refresh_btn_go).onClick = OnReqNewList;
        // All three content panels start hidden until RefreshListData picks one for the shop type.
        view.Exploit_go.SetActive(false);
        view.Other_go.SetActive(false);
        view.Mystery_sp.gameObject.SetActive(false);
    }
    /// <summary>
    /// 打开
    /// </summary>
    public override void OnOpen() {
        IsFirstReqSalary = true;
        // Each of these listeners is removed in OnClose; the last two both route to
        // RefreshData(ZEvent).
        ZEventCenter.AddEventListener("EV_SHOP_ITEMS", ReFreshShop);
        ZEventCenter.AddEventListener("EV_SHOP_BUYED_ITEMS", RefreshBuyed);
        ZEventCenter.AddEventListener("USING_PROP", RefreshData);
        ZEventCenter.AddEventListener("EV_PLAYER_INFO", RefreshData);
        // Sub-panel depths are relative to the view's depth so they draw above it, with the
        // loyalty panel on top at +3.
        view.Panel_exploit_pn.depth = view.depth + 1;
        view.Panel_other_pn.depth = view.depth + 1;
        view.Select_pn.depth = view.depth + 2;
        view.ScrollView_pn.depth = view.depth + 1;
        view.Other_bg_pn.depth = view.depth + 2;
        view.Panel_Loyalty_pn.depth = view.depth + 3;
        AllUpdate.AddUpdate(this);
        itemObj = AssetMgr.GetLoadedAsset<GameObject>("UI/ShopUI/ShopItem.prefab");
        // After 0.1 s, opens the auto-shop face if the player holds any auto-shop props.
        delayID = BehaviourUtil.DelayCall(0.1f, ()=> {
            if (ALDAREX.GameDataMgr.propData.GetAutoShopProp().Count > 0) {
                ALDAREX.FaceCenter.OpenAutoShopFace();
            }
        });
        // Builds the tabs and sends the first goods request for currId.
        SetTab(currId);
    }

    //跳转商店
    public void SetTab(int tab, bool isReq = true) {
        currId = tab;
        IsStery = false;
        List<JSCShoppingCfg> allShopCfgs = new List<JSCShoppingCfg>(CfgMgr.Instance.GetShoppingCfgDic().Values);
        List<JSCShoppingCfg> shoppingCfgs = new List<JSCShoppingCfg>();
        for (int i = 0; i < allShopCfgs.Count; i++) {
            ShoppingType type = ((ShoppingType)allShopCfgs[i].id);
            if (allShopCfgs[i].openType == 1) {
                if (type == ShoppingType.YinChang_shop) {
                    continue;
                } else if (type == ShoppingType.ShenMi_shop) {
                    // The mystery shop's time left in seconds; for example, MysteryLeftTime 1000
                    // with serverTime 900 gives 100, so the tab is listed and IsStery is set.
                    float time = ALDAREX.GameDataMgr.shopData.MysteryLeftTime - (int)TimeMgr.serverTime;
                    if (!(time > 0)) {
                        continue;
                    } else {
                        IsStery = true;
                    }
                }
                shoppingCfgs.Add(allShopCfgs[i]);
            } else if (allShopCfgs[i].openType == 2) {
                if (type == ShoppingType.HeFu_shop && ALDAREX.GameDataMgr.activityData.isHaveActivity(ActitityType.GrabInServerShopping)) {
                    shoppingCfgs.Add(allShopCfgs[i]);
                } else
                    continue;
            }
        }
        // Sort order: open shops before locked ones, then lower openLevel first, then lower id
        // first; for example, an open shop with openLevel 30 comes before a locked shop with
        // openLevel 10.
        shoppingCfgs.Sort((JSCShoppingCfg cfg1, JSCShoppingCfg cfg2) => {
            int status1 = (ALDAREX.GameDataMgr.shopData.IsOpen(cfg1, false)) ? 1 : 0;
            int status2 = (ALDAREX.GameDataMgr.shopData.IsOpen(cfg2, false)) ? 1 : 0;
            if (status1 > status2) {
                return -1;
            } else if (status1 < status2) {
                return 1;
            }

            if (cfg1.openLevel < cfg2.openLevel) {
                return -1;
            } else if (cfg1.openLevel > cfg2.openLevel) {
                return 1;
            }
            if (cfg1.id < cfg2.id) {
                return -1;
            } else if (cfg1.id > cfg2.id) {
                return 1;
            }
            return 0;
        });
        // If no listed config has the requested id, selectIndex stays 0 and the first sorted tab
        // becomes the selection.
        int selectIndex = 0;
        int itemCount = itemObjs.Count;
        //多出来的item
        if (itemCount < shoppingCfgs.Count) {
            for (int i = itemCount; i < shoppingCfgs.Count; i++) {
                GameObject item = GameObject_Instantiate.Instantiate(view.Mystery_sp.gameObject);
                item.SetActive(true);
                GameObject_Hierarchy.ChangeParent(item, view.GridItem_grd.gameObject, true);
                UIEventListener.Get(item, 225).onClick = OnBtn_Tab;
                itemObjs.Add(item.GetComponent<UISprite>());
            }
        }
        //多余的item
        if (itemCount > shoppingCfgs.Count) {
            for (int i = itemCount - 1; i >= shoppingCfgs.Count; i--) {
                UnityEngine.Object.Destroy(itemObjs[i].gameObject);
                itemObjs.RemoveAt(i);
            }
        }
        // Rebinds every tab to its config and icon; locked shops are tinted black.
        for (int i = 0; i < shoppingCfgs.Count; i++) {
            JSCShoppingCfg coinShopAttribute = shoppingCfgs[i];
            UISprite item = itemObjs[i];
            item.Data = coinShopAttribute;
            item.spriteName = shoppingCfgs[i].icon;
            //是否开放
            if (ALDAREX.GameDataMgr.shopData.IsOpen(coinShopAttribute, false)) {
                item.color = Color.white;
            } else {
                item.color = Color.black;
            }
            if (coinShopAttribute.id == tab)
                selectIndex = i;
        }
        // The selected config is taken from the sorted list, so a requested id that is missing or
        // not listed ends up as index 0.
        currShopCfg = shoppingCfgs[selectIndex];
        view.GridItem_grd.repositionNow = true;
        //等待 处理点击那一格的位置  如果再前面居中 移到最前方
        BehaviourUtil.DelayCall(0.1f, () => {
            itemObjs[selectIndex].transform.localPosition = new Vector3(47, itemObjs[selectIndex].transform.localPosition.y, itemObjs[selectIndex].transform.localPosition.z);
            itemObjs[selectIndex].spriteName = currShopCfg.icon + "h";
            EDebug.Log(EString.EFormat("selectIndex:{0}\t{1}\t{2}", selectIndex, shoppingCfgs.Count, (selectIndex + 1.0f) / shoppingCfgs.Count));
            view.scrollView_sv.verticalScrollBar = view.scrollBar_sb;
            view.scrollBar_sb.value = (selectIndex + 1.0f) / shoppingCfgs.Count;

        });
        // ZUpdate passes false so it can rebuild the tabs without requesting goods again.
        if (isReq)
            RefreshListData();
    }
    /// <summary>
    /// 刷新 获取商品列表
    /// </summary>
    private void RefreshListData() {
        JSCGoodsCfg cfg = ALDAREX.GameDataMgr.shopData.GetGoodsCfgByType(currShopCfg.type);
        // Picks the panel for the shop type: GongXun uses the quality-filtered Exploit panel,
        // Loyalty uses its own panel, and the other listed types share the Other panel. A type
        // that is not listed leaves the panels as they were. RefreshData later draws whichever
        // panel is active, so this step has to come before the response.
        switch ((ShoppingType)currShopCfg.type) {
            case ShoppingType.DaoJu_shop:
            case ShoppingType.ShengWang_shop:
            case ShoppingType.MingGe_shop:
            case ShoppingType.ShenMi_shop:
            case ShoppingType.ShiLi_shop:
            case ShoppingType.WangChao_shop:
            case ShoppingType.ChongWu_shop:
            case ShoppingType.ShenBing_shop:
            case ShoppingType.HeFu_shop:
            case ShoppingType.FanRong_shop:
            case ShoppingType.Totem_shop:
            case ShoppingType.Head_shop:
            case ShoppingType.Hallows_shop:
                view.Exploit_go.SetActive(false);
                view.Other_go.SetActive(true);
                view.Loyalty_go.SetActive(false);
                break;
            case ShoppingType.GongXun_shop:
                view.Exploit_go.SetActive(true);
                view.Other_go.SetActive(false);
                view.Loyalty_go.SetActive(false);
                break;
            case ShoppingType.Loyalty_shop:
                view.Exploit_go.SetActive(false);
                view.Other_go.SetActive(false);
                view.Loyalty_go.SetActive(true);
                break;
        }
        // The reply arrives as "EV_SHOP_ITEMS" and is handled by ReFreshShop.
        MsgShop.Instance.ReqShopItemList((uint)currShopCfg.type);
    }
    #region 按钮
    /// <summary>
    /// 按钮 切换商店栏
    /// </summary>
    /// <param name="tab"></param>
    private void OnBtn_Tab(GameObject tab) {
        // The first click starts a one-second lock, and clicks during that time only show text
        // 50124; the lock is taken even when the clicked shop turns out to be locked or already
        // current.
        if (!CanRefresh) {
            FloatTextMgr.FloatText(FLOAT_TEXT_ID.ES_LEVEL_UP, 0, JSUtil.FormatUIString(50124));
            return;
        }
        CanRefresh = false;
        BehaviourUtil.DelayCall(1, () => {
            CanRefresh = true;
        });
        UISprite item = tab.GetComponent<UISprite>();
        JSCShoppingCfg coinShopAttribute = (JSCShoppingCfg)item.Data;

        if (!ALDAREX.GameDataMgr.shopData.IsOpen(coinShopAttribute, true))
            return;
        // currId is synced from currShopCfg in RefreshData, so this compares against the shop that
        // was last drawn.
        if (coinShopAttribute.id == currId) 
            return;
        currShopCfg = coinShopAttribute;
        // Puts every tab back at x 0 with its normal icon, then highlights the clicked tab the
        // same way SetTab does.
        for(int i = 0; i < itemObjs.Count; i++) {
            itemObjs[i].transform.localPosition = new Vector3(0, itemObjs[i].transform.localPosition.y, itemObjs[i].transform.localPosition.z);
            JSCShoppingCfg data = (JSCShoppingCfg)itemObjs[i].Data;
            itemObjs[i].spriteName = data.icon;
        }
        item.transform.localPosition = new Vector3(47, item.transform.localPosition.y, item.transform.localPosition.z);
        item.spriteName = coinShopAttribute.icon + "h";
        RefreshListData();
    }
    /// <summary>
    /// 选择 功勋专属商店 按钮-> 蓝色品质
    /// </summary>
    /// <param name="go"></param>
    private void SelectPinZhi_lan(GameObject go) {
        // Redraws the Exploit grid with only item_type 3 goods and moves the selection marker
        // under this button; the three handlers below differ only in the item_type they pass.
        SetScrollViewLevelData(3, true, go);
    }
    /// <summary>
    /// 选择 功勋专属商店 按钮-> 紫色品质
    /// </summary>
    /// <param name="go"></param>
    private void SelectPinZhi_zi(GameObject go) {
        SetScrollViewLevelData(4, true, go);
    }
    /// <summary>
    /// 选择 功勋专属商店 按钮-> 橙色品质
    /// </summary>
    /// <param name="go"></param>
    private void SelectPinZhi_cheng(GameObject go) {
        SetScrollViewLevelData(5, true, go);
    }
    /// <summary>
    /// 选择 功勋专属商店 按钮-> 红色品质
    /// </summary>
    /// <param name="go"></param>
    private void SelectPinZhi_hong(GameObject go) {
        SetScrollViewLevelData(6, true, go);
    }
    /// <summary>
    /// 按钮 刷新列表
    /// </summary>
    /// <param name="go"></param>
    private void OnReqNewList(GameObject go) {
        // Works out the cost of a manual refresh. Each listed shop type looks up a price entry
        // using its own first argument and the next refresh count, buyNum + 1; Hallows_shop uses
        // the interval lookup instead. Shop types with no case here keep currShopCfg.refreshGold.
        JSCGoodsVipPiceCfg refreshCfg = null;
        // Cleared for HeFu_shop and FanRong_shop; for those shops a missing price entry shows text
        // 7035 and stops, rather than falling back to refreshGold.
        bool isMoney = true;
        switch ((ShoppingType)currShopCfg.type) {
            case ShoppingType.MingGe_shop:
                refreshCfg = ALDAREX.GameDataMgr.shopData.GetGoodsVipCfgListByTypeAndCount(3, (int)shopData.buyNum + 1);
                break;
            case ShoppingType.ShenMi_shop:
                // When GetShenMiCount() returns 1, the mystery shop looks up the current count
                // instead of the next one; for example, buyNum 0 looks up 0 rather than 1.
                if (ALDAREX.GameDataMgr.vipData.GetShenMiCount() == 1) {
                    refreshCfg = ALDAREX.GameDataMgr.shopData.GetGoodsVipCfgListByTypeAndCount(4, (int)shopData.buyNum);
                } else {
                    refreshCfg = ALDAREX.GameDataMgr.shopData.GetGoodsVipCfgListByTypeAndCount(4, (int)shopData.buyNum + 1);
                }
                break;
            case ShoppingType.ShengWang_shop:
                refreshCfg = ALDAREX.GameDataMgr.shopData.GetGoodsVipCfgListByTypeAndCount(7, (int)shopData.buyNum + 1);
                break;
            case ShoppingType.ShiLi_shop:
                refreshCfg = ALDAREX.GameDataMgr.shopData.GetGoodsVipCfgListByTypeAndCount(8, (int)shopData.buyNum + 1);
                break;
            case ShoppingType.WangChao_shop:
                refreshCfg = ALDAREX.GameDataMgr.shopData.GetGoodsVipCfgListByTypeAndCount(9, (int)shopData.buyNum + 1);
                break;
            case ShoppingType.ChongWu_shop:
                refreshCfg = ALDAREX.GameDataMgr.shopData.GetGoodsVipCfgListByTypeAndCount(11, (int)shopData.buyNum + 1);
                break;
            case ShoppingType.ShenBing_shop:
                refreshCfg = ALDAREX.GameDataMgr.shopData.GetGoodsVipCfgListByTypeAndCount(12, (int)shopData.buyNum + 1);
                break;
            case ShoppingType.HeFu_shop:
                isMoney = false;
                refreshCfg = ALDAREX.GameDataMgr.shopData.GetGoodsVipCfgListByTypeAndCount(13, (int)shopData.buyNum + 1);
                break;
            case ShoppingType.FanRong_shop:
                isMoney = false;
                refreshCfg = ALDAREX.GameDataMgr.shopData.GetGoodsVipCfgListByTypeAndCount(15, (int)shopData.buyNum + 1);
                break;
            case ShoppingType.Totem_shop:
                refreshCfg = ALDAREX.GameDataMgr.shopData.GetGoodsVipCfgListByTypeAndCount(14, (int)shopData.buyNum + 1);
                break;
            case ShoppingType.Hallows_shop:
                refreshCfg = ALDAREX.GameDataMgr.shopData.GetGoodsVipCfgListByInterval(16, (int)shopData.buyNum + 1);
                break;
        }
        // Default price, which a found price entry replaces with its curPrice_1.
        int refreshGold = currShopCfg.refreshGold;
        if (refreshCfg != null) {
            refreshGold = refreshCfg.curPrice_1;
        } else {
            if (!isMoney) {
                FloatTextMgr.FloatText(FLOAT_TEXT_ID.ES_LEVEL_UP, 0, JSUtil.FormatUIString(7035));
                return;
            }
        }
        // Stops here when IsGoldFulfil reports that the player cannot pay refreshGold.
        if (!ALDAREX.GameDataMgr.playerData.IsGoldFulfil((uint)refreshGold))
            return;
        // For type 5 with a timer running, a ShenMi count of 1 and no refreshes yet, a
        // confirmation with text 500031 is shown instead of the priced confirmation.
        if (refreshTimeLeft > 0 && ALDAREX.GameDataMgr.vipData.GetShenMiCount() == 1 && shopData.buyNum == 0 && 5 == currShopCfg.type) {
            ALDAREX.FaceCenter.OpenDialogFace(JSUtil.FormatUIString(500031), DialogType.Cancel_Sure, new Action[] { () => { MsgShop.Instance.ReqShopNewItemList((uint)currShopCfg.type); } });
            return;
        }
        // While a timer is running, the player must confirm the price (text 7027); otherwise the
        // new list is requested at once.
        if (refreshTimeLeft > 0) {
            ALDAREX.FaceCenter.OpenDialogFace(JSUtil.FormatUIString(7027, refreshGold), DialogType.Cancel_Sure, new Action[] { () => { MsgShop.Instance.ReqShopNewItemList((uint)currShopCfg.type); } });
        } else {
            MsgShop.Instance.ReqShopNewItemList((uint)currShopCfg.type);
        }
    }

    #endregion
    #region 事件
    /// <summary>
    /// 购买成功刷新列表
    /// </summary>
    private void RefreshBuyed(ZEvent e) {
        // Copies canShop and leftTimes of the good that was just bought from ShopData.goodInfo
        // into the cached list. For each good it then passes that good to every row's UpdataData,
        // so 10 goods and 5 rows make 50 calls.
        ShopData data = ALDAREX.GameDataMgr.shopData;
        if (data != null && shopData != null) {
            for (int i = 0; i < shopData.goodList.Count; i++) {
                if (shopData.goodList[i].goodID == data.goodInfo.goodID) {
                    shopData.goodList[i].canShop = data.goodInfo.canShop;
                    shopData.goodList[i].leftTimes = data.goodInfo.leftTimes;
                }
                for (int j = 0; j < shopItems.Count; j++) {
                    shopItems[j].UpdataData(shopData.goodList[i], shopData, currShopCfg);
                }
            }
        }
    }
    /// <summary>
    /// 刷新商品列表刷新
    /// </summary>
    private void ReFreshShop(ZEvent e) {
        // arg1, when given, is a bool, and false sends the panel back to shop 1 through SetTab. A
        // null arg keeps the previous shopData.
        bool isScrollView = true;
        if (e.arg1 != null) { isScrollView = (bool)e.arg1; }
        if (isScrollView) {
            if (e.arg != null) {
                shopData = (ShopResponseData)e.arg;
            }
            // Snaps both times to the start of their day on a grid of 86400-second days offset by
            // 18000 s; for example, t = 200000 gives (200000 - 18000) % 86400 = 9200, so t snaps
            // to 190800. days is then a whole count; for example, (190800 - 18000) / 86400 = 2.
            double serverStartTime = TimeMgr.serverStartTime - (TimeMgr.serverStartTime - 18000) % 86400;
            double serverTime = TimeMgr.serverTime - (TimeMgr.serverTime - 18000) % 86400;
            double days = (serverTime - serverStartTime) / 86400;

            uint RoleLv = ALDAREX.GameDataMgr.playerData.Level;

            // Walks backwards so that RemoveAt does not skip the next good. Goods that need a
            // higher role level, or a later server day than days, are dropped from the stored
            // response; for example, itemRoleLevel 30 with role level 25 is removed.
            for (int i = shopData.goodList.Count - 1; i >= 0; i--) {
                if (RoleLv < shopData.goodList[i].config.itemRoleLevel || days < shopData.goodList[i].config.itemStartDays) {
                    JSCGoodsCfg cfg = shopData.goodList[i].config;
                    if (RoleLv < cfg.itemRoleLevel) {
                        EDebug.Log(string.Format("当前角色等级不满足  goodId:{0} lv:{2} roleLv:{1}", cfg.id, RoleLv, cfg.itemRoleLevel));
                    }
                    if (days < cfg.itemStartDays) {
                        EDebug.Log(string.Format("开服天数不满足   goodId:{0} days{4} startTime:{1}, curTime:{2} diffTime:{3}", cfg.id, serverStartTime, serverTime, days, cfg.itemStartDays));
                    }
                    shopData.goodList.RemoveAt(i);
                }
            }
            if (shopData == null)
                return;
            // Full redraw, including the grid.
            RefreshData(true);
        } else {
            SetTab(1);
        }
    }
    /// <summary>
    /// 数据刷新
    /// </summary>
    /// <param name="e"></param>
    private void RefreshData(ZEvent e) {
        if (shopData == null)
            return;
        RefreshData(false);
    }
    /// <summary>
    /// 刷新
    /// </summary>
    /// <param name="isScrollView"></param>
    private void RefreshData(bool isScrollView = true) {
        currId = currShopCfg.id;
        //刷新数据
        if (isScrollView) {
            if (view.Exploit_go.activeSelf) {//功勋商店
                //取蓝色品质物品 刷入
                SetScrollViewLevelData(3, true, view.item3_sp.gameObject);
            } else if (view.Other_go.activeSelf) {//银两 声望 铭刻 神秘 势力 王朝 商店
                // Copies the goods into a new list and sorts them by ascending girdID, so the sort
                // does not reorder shopData.goodList.
                List<GoodInfo> list = new List<GoodInfo>();
                for (int i = 0; i < shopData.goodList.Count; i++) {
                    list.Add(shopData.goodList[i]);
                }
                list.Sort((GoodInfo a, GoodInfo b) => {
                    return a.config.girdID - b.config.girdID;
                });
                SetScrollViewData(list, view.wrap_other_grd, view.Panel_other_pn);
            } else if (view.Loyalty_go.activeSelf) {//忠诚商店
                SetLoyaltyScrollViewLevelData(true);
            }
        }
        //刷新时间 
        refreshTimeLeft = (int)shopData.leftTime;
        if (currShopCfg.id == 5) {
            //神秘商店 的刷新时间永远不变 为固定时间
            refreshTimeLeft = (int)ALDAREX.GameDataMgr.shopData.MysteryLeftTime;
        }
        // Shows both timers and the refresh button only while a refresh time is set.
        view.Exploit_Time_txt.gameObject.SetActive(refreshTimeLeft > 0);
        view.refresh_btn_go.gameObject.SetActive(refreshTimeLeft > 0);
        view.Other_Time_txt.gameObject.SetActive(refreshTimeLeft > 0);

        view.title_txt.text = currShopCfg.name;


        // Balance of the shop's cost item: the prop for costItemID_1, else the prop for
        // costItemID_2 when the first is not held, else 0. MingGe shows it, and GongXun and
        // Loyalty show it as their second currency.
        JSCGoodsCfg cfg = ALDAREX.GameDataMgr.shopData.GetGoodsCfgByType(currShopCfg.type);
        PropUnit propUnit = ALDAREX.GameDataMgr.propData.GetPropUnit((uint)cfg.costItemID_1);
        if (propUnit == null) {
            propUnit = ALDAREX.GameDataMgr.propData.GetPropUnit((uint)cfg.costItemID_2);
        }
        uint balance = 0;
        if (propUnit != null) {
            balance = propUnit.num;
        }
        // Each shop type shows its own currency amount and icon; GongXun and Loyalty fill two
        // currency slots.
        switch ((ShoppingType)currShopCfg.type) {
            case ShoppingType.DaoJu_shop:
                view.zuan_txt.text = JSUtil.FormatIntToString(ALDAREX.GameDataMgr.playerData.Gold);
                view.moneyIcon_sp.spriteName = CfgMgr.Instance.GetItemCfg((int)ItemData.GOLD).largeIcon;
                break;
            case ShoppingType.GongXun_shop:
                view.zuan1_txt.text = JSUtil.FormatIntToString(ALDAREX.GameDataMgr.playerData.Feat);
                view.zuan2_txt.text = JSUtil.FormatIntToString(balance);
                view.moneyIcon1_sp.spriteName = CfgMgr.Instance.GetItemCfg((int)ItemData.EXPLOIT).largeIcon;
                view.moneyIcon2_sp.spriteName = CfgMgr.Instance.GetItemCfg(cfg.costItemID_2).largeIcon;
                break;
            case ShoppingType.ShengWang_shop:
                view.zuan_txt.text = JSUtil.FormatIntToString(ALDAREX.GameDataMgr.playerData.Honor);
                view.moneyIcon_sp.spriteName = CfgMgr.Instance.GetItemCfg((int)ItemData.HONOR).largeIcon;
                break;
            case ShoppingType.MingGe_shop:
                view.zuan_txt.text = JSUtil.FormatIntToString(balance);
                view.moneyIcon_sp.spriteName = CfgMgr.Instance.GetItemCfg(cfg.costItemID_1).largeIcon;
                break;
            case ShoppingType.ShenMi_shop:
                view.zuan_txt.text = JSUtil.FormatIntToString(ALDAREX.GameDataMgr.playerData.Gold);
                view.moneyIcon_sp.spriteName = CfgMgr.Instance.GetItemCfg((int)ItemData.GOLD).largeIcon;
                break;
            case ShoppingType.ShiLi_shop:
                view.zuan_txt.text = JSUtil.FormatIntToString(ALDAREX.GameDataMgr.playerData.Contribute);
                view.moneyIcon_sp.spriteName = CfgMgr.Instance.GetItemCfg((int)ItemData.CONTRIBUTE).largeIcon;
                break;
            case ShoppingType.WangChao_shop:
                // On the first draw after opening, a player whose Office is not 0 triggers one
                // salary request; the amount shown is the current cached Salary.
                if (ALDAREX.GameDataMgr.playerData.Office != 0 && IsFirstReqSalary) {
                    IsFirstReqSalary = false;
                    MsgFightfor.Instance.ReqBalanceSalary();
                }
                view.zuan_txt.text = JSUtil.FormatIntToString(ALDAREX.GameDataMgr.playerData.Salary);
                view.moneyIcon_sp.spriteName = CfgMgr.Instance.GetItemCfg((int)ItemData.SALARY).largeIcon;
                break;
            case ShoppingType.ChongWu_shop:
                view.zuan_txt.text = JSUtil.FormatIntToString(ALDAREX.GameDataMgr.playerData.PetResolve);
                view.moneyIcon_sp.spriteName = CfgMgr.Instance.GetItemCfg((int)ItemData.PETRESOLVE).largeIcon;
                break;
            case ShoppingType.ShenBing_shop:
                view.zuan_txt.text = JSUtil.FormatIntToString(ALDAREX.GameDataMgr.playerData.HeavenElites);
                view.moneyIcon_sp.spriteName = CfgMgr.Instance.GetItemCfg((int)ItemData.GODEQUIPBEST).largeIcon;
                break;
            case ShoppingType.HeFu_shop:
                view.zuan_txt.text = JSUtil.FormatIntToString(ALDAREX.GameDataMgr.playerData.Gold);
                view.moneyIcon_sp.spriteName = CfgMgr.Instance.GetItemCfg((int)ItemData.GOLD).largeIcon;
                break;
            case ShoppingType.FanRong_shop:
                view.zuan_txt.text = JSUtil.FormatIntToString(ALDAREX.GameDataMgr.playerData.Prosperity);
                view.moneyIcon_sp.spriteName = CfgMgr.Instance.GetItemCfg((int)ItemData.PROSPERITY).largeIcon;
                break;
            case ShoppingType.Head_shop:
                view.zuan_txt.text = JSUtil.FormatIntToString(ALDAREX.GameDataMgr.playerData.HeaddEbris);
                view.moneyIcon_sp.spriteName = CfgMgr.Instance.GetItemCfg((int)ItemData.HEADDEBRIS).largeIcon;
                break;
            case ShoppingType.Totem_shop:
                view.zuan_txt.text = JSUtil.FormatIntToString(ALDAREX.GameDataMgr.playerData.TotemEssence);
                view.moneyIcon_sp.spriteName = CfgMgr.Instance.GetItemCfg((int)ItemData.TOTEMESSENCE).largeIcon;
                break;
            case ShoppingType.Hallows_shop:
                view.zuan_txt.text = JSUtil.FormatIntToString(ALDAREX.GameDataMgr.propData.GetPropUnitCount(ItemData.HALLOWSCLIP));
                view.moneyIcon_sp.spriteName = CfgMgr.Instance.GetItemCfg((int)ItemData.HALLOWSCLIP).largeIcon;
                break;
            case ShoppingType.Loyalty_shop:
                view.LoyaltyMoneyOneNum_txt.text = JSUtil.FormatIntToString(ALDAREX.GameDataMgr.playerData.Gold);
                view.LoyaltyMoneyTwoNum_txt.text = JSUtil.FormatIntToString(balance);
                view.LoyaltymoneyOne_sp.spriteName = CfgMgr.Instance.GetItemCfg((int)ItemData.GOLD).largeIcon;
                view.LoyaltymoneyTwo_sp.spriteName = CfgMgr.Instance.GetItemCfg(cfg.costItemID_2).largeIcon;
                break;
        }
    }
    /// <summary>
    /// 设置商品列表
    /// </summary>
    /// <param name="goodInfo"></param>
    /// <param name="grid"></param>
    /// <param name="panel"></param>
    /// <param name="IsRefresh"></param>
    void SetScrollViewData(List<GoodInfo> goodInfo, UIGrid grid, UIPanel panel, bool IsRefresh = false) {
        panel.transform.localPosition = Vector3.zero;
        panel.clipOffset = Vector2.zero;
        // Destroys the previous rows before new ones are cloned.
        ItemBase.ClearItemBase(shopItems);
        int rowCount = goodInfo.Count % 2 == 0 ? goodInfo.Count / 2 : goodInfo.Count / 2 + 1;
        for (int i = 0; i < rowCount; i++) {
            GameObject item = GameObject_Instantiate.Instantiate(itemObj);
            GameObject_Hierarchy.ChangeParent(item, grid.gameObject, true);
            ShopItems shopItem = new ShopItems();
            shopItem.OnAwake(item);
            item.name = (i * 2).ToString();
            shopItem.SetData(goodInfo[i * 2], i * 2 + 1 >= goodInfo.Count ? null : goodInfo[i * 2 + 1], shopData, currShopCfg);
            shopItems.Add(shopItem);
        }
        if (IsRefresh) {
            panel.transform.localPosition = Vector3.zero;
            panel.GetComponent<UIScrollView>().UpdatePosition();
            grid.repositionNow = true;
            panel.clipOffset = Vector2.zero;

            // The SpringPanel is looked up once and kept in the field for later calls.
            if (springPanel == null) {
                springPanel = panel.GetComponent<SpringPanel>();
            }
            if (springPanel != null) {
                springPanel.enabled = true;
                springPanel.target = Vector3.zero;
            }
        } else {
            grid.repositionNow = true;
        }

        JSUtil.SettingScrollView(grid, panel, rowCount);
    }
    /// <summary>
    /// Moves the selection marker under the quality button and toggles it off and on so that its
    /// enable-time behaviour runs again. The marker moves even when shopData is still null. Only
    /// goods whose item_type equals goodTab are kept, sorted by girdID.
    /// </summary>
    private void SetScrollViewLevelData(int goodTab, bool IsRefresh = false, GameObject go = null) {
        if (go != null) {
            //设置选择按钮
            GameObject_Hierarchy.ChangeParent(view.iconPit_go, go, true);
            view.iconPit_go.SetActive(false);
            view.iconPit_go.SetActive(true);
        }
        //根据品质填充数据List
        List<GoodInfo> data = new List<GoodInfo>();
        if (shopData == null)
            return;
        for (int i = 0; i < shopData.goodList.Count; i++) {
            if (shopData.goodList[i].config.item_type == goodTab) {
                data.Add(shopData.goodList[i]);
            }
        }
        data.Sort((GoodInfo a, GoodInfo b) => {
            return a.config.girdID - b.config.girdID;
        });

        view.Panel_exploit_pn.transform.localPosition = Vector3.zero;
        view.Panel_exploit_pn.clipOffset = Vector2.zero;
        SetScrollViewData(data, view.wrap_exploit_grd, view.Panel_exploit_pn, IsRefresh);
    }
    /// <summary>
    /// Shows every good in the response, sorted by girdID, in the loyalty panel.
    /// </summary>
    private void SetLoyaltyScrollViewLevelData(bool IsRefresh = false) {

        if (shopData == null)
            return;
        List<GoodInfo> data = new List<GoodInfo>();
        for (int i = 0; i < shopData.goodList.Count; i++) {
            data.Add(shopData.goodList[i]);
        }
        data.Sort((GoodInfo a, GoodInfo b) => {
            return a.config.girdID - b.config.girdID;
        });

        view.Panel_Loyalty_pn.transform.localPosition = Vector3.zero;
        view.Panel_Loyalty_pn.clipOffset = Vector2.zero;
        SetScrollViewData(data, view.wrap_Loyalty_grd, view.Panel_Loyalty_pn, IsRefresh);
    }
    /// <summary>
    /// First checks whether the mystery shop's time has run out while its tab was listed. If so, it
    /// leaves shop 5 for shop 1, or otherwise rebuilds the tabs without a new request. SetTab
    /// recomputes IsStery, and with the time gone it stays false, so this runs once for each
    /// expiry.
    /// </summary>
    public void ZUpdate() {
        int time = (int)ALDAREX.GameDataMgr.shopData.MysteryLeftTime;
        timer = time - (int)TimeMgr.serverTime;
        if (IsStery && timer <= 0) {
            if (currShopCfg.id == 5) {
                SetTab(1);
            } else {
                SetTab(currId, false);
            }
        }
        // Countdown to refreshTimeLeft. Shop 5 uses text 7031, shop 11 counts down to the
        // activity's end time in days with text 7034, and the other shops use text 7004. Once the
        // time runs out the timer texts are hidden, while the refresh button keeps the state
        // RefreshData last gave it.
        timer = refreshTimeLeft - (int)TimeMgr.serverTime;
        if (timer > 0) {
            if (currShopCfg.id == 5) {
                view.Exploit_Time_txt.text = JSUtil.GetBrownTxt(JSUtil.FormatUIString(7031, JSUtil.GetGreenTxt(JSUtil.FormatStrTime((int)timer))));
                view.Other_Time_txt.text = JSUtil.GetBrownTxt(JSUtil.FormatUIString(7031, JSUtil.GetGreenTxt(JSUtil.FormatStrTime((int)timer))));
            } else if (currShopCfg.id == 11) {
                if (activityUnit == null) {
                    activityUnit = ALDAREX.GameDataMgr.activityData.GetActivityUnit(ActitityType.GrabInServerShopping);
                }
                if (activityUnit != null) {
                    view.Exploit_Time_txt.text = JSUtil.GetBrownTxt(JSUtil.FormatUIString(7034, JSUtil.GetGreenTxt(JSUtil.FormatStrTime_CH_day((int)activityUnit.activityEndTime - (int)TimeMgr.serverTime))));
                    view.Other_Time_txt.text = JSUtil.GetBrownTxt(JSUtil.FormatUIString(7034, JSUtil.GetGreenTxt(JSUtil.FormatStrTime_CH_day((int)activityUnit.activityEndTime - (int)TimeMgr.serverTime))));
                }
            } else {
                view.Exploit_Time_txt.text = JSUtil.GetBrownTxt(JSUtil.FormatUIString(7004)) + JSUtil.GetGreenTxt(JSUtil.GetTime((int)timer));
                view.Other_Time_txt.text = JSUtil.GetBrownTxt(JSUtil.FormatUIString(7004)) + JSUtil.GetGreenTxt(JSUtil.GetTime((int)timer));
            }
        } else {
            view.Exploit_Time_txt.gameObject.SetActive(false);
            view.Other_Time_txt.gameObject.SetActive(false);
        }
    }






    /// <summary>
    /// Undoes the registrations made in OnOpen and stops the delayed auto-shop check.
    /// </summary>
    public override void OnClose() {
        ZEventCenter.RemoveEventListener("EV_SHOP_ITEMS", ReFreshShop);
        ZEventCenter.RemoveEventListener("EV_SHOP_BUYED_ITEMS", RefreshBuyed);
        ZEventCenter.RemoveEventListener("USING_PROP", RefreshData);
        ZEventCenter.RemoveEventListener("EV_PLAYER_INFO", RefreshData);
        AllUpdate.RemoveUpdate(this);
        IsFirstReqSalary = false;
        BehaviourUtil.StopCoroutine(delayID);
    }
    /// <summary>
    /// Destroys the grid rows and the cloned tabs and drops the prefab reference; the pool starts
    /// empty the next time SetTab runs.
    /// </summary>
    public override void OnDestroy() {
        ItemBase.ClearItemBase(shopItems);
        itemObj = null;
        for (int i = 0; i < itemObjs.Count; i++) {
            UnityEngine.Object.Destroy(itemObjs[i].gameObject);
        }
        itemObjs.Clear();
        base.OnDestroy();
        springPanel = null;
    }
    #endregion
    #endregion
}
