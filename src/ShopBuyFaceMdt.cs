/*
 * Runs a purchase dialog for one shop good. It works out how many units the player may buy and can
 * afford, lets them pick a quantity, shows the total cost, and sends the buy request. SetData
 * stores the good, its item config and the optional shop data; OnInit wires the buttons, and
 * OnOpen resets the quantity to 1 and calls SetView. SetView recomputes maxNum, through SetMaxNum
 * for tiered VIP prices or GetMaxCount for flat prices, along with the limit text, the buy button
 * and the price labels, and every quantity step calls it again. Held ±10 and ±100 buttons repeat
 * through ZUpdate while the panel is registered with AllUpdate, between OnOpen and OnClose.
 */
using UI;
using UnityEngine;
using ZMG;

public class ShopBuyFaceMdt : MediatorBase<ShopBuyFaceView>, IZUpdate
{
    #region PROPERTIES
    public override PanelVO uiData
    {
        get { return PanelData.GetPanelVO(PanelID.ShopBuyFace); }
    }

    public override int needPanelNum { get { return 3; } }
    #endregion

    #region FIELDS
    /// <summary>
    /// Largest quantity the player may buy and can afford. SetView zeroes it before recomputing
    /// because SetMaxNum only adds to it.
    /// </summary>
    int maxNum;
    GoodInfo info;
    JSCItemCfg itemCfg;
    ShopResponseData shopData;
    /// <summary>
    /// Hold-to-repeat state: one flag per stepping button. tenPress and hundredPress are timers
    /// shared by the add and cut buttons of the same step size.
    /// </summary>
    bool isAddTenPress;
    bool isCutTenPress;
    bool isAddHundredPress;
    bool isCutHundredPress;
    float tenPress;
    float hundredPress;
    JSCShoppingCfg shopCfg;
    UIButton Button_Buy;
    JSCGoodsVipCfg goodVipCfg;
    /// <summary>
    /// Currently selected quantity. OnOpen resets it to 1, and the step methods keep it at 1 or
    /// more.
    /// </summary>
    int willbuyNum = 1;
    /// <summary>
    /// Purchases already made against the VIP limit, derived in SetView. Tier lookups use i + this
    /// value as the absolute purchase index.
    /// </summary>
    int 当前购买次数;
    /// <summary>
    /// Running totals for the first and second currency, filled by SetView (flat price) or
    /// accumulated by SetMaxNum.
    /// </summary>
    int 商品1的价格;
    int 商品2的价格;
    /// <summary>
    /// Owned amounts of the two cost items, refreshed at the start of SetView and SetMaxNum.
    /// </summary>
    int propNum01;
    int propNum02;
    #endregion

    #region 重写父类接口

    /// <summary>
    /// data[0] must be a GoodInfo. data[1] and data[2] are optional and are set to null when
    /// absent, so values from an earlier opening are dropped. A null array leaves every field as it
    /// was. OnBuyBtn reads shopData for goods whose type is neither 104 nor 8.
    /// </summary>
    public override void SetData(params object[] data)
    {
        if (data != null)
        {
            info = (GoodInfo)data[0];
            itemCfg = CfgMgr.Instance.GetItemCfg(info.config.shopItemID);
            if (data.Length > 1)
            {
                shopData = (ShopResponseData)data[1];
            }
            else
            {
                shopData = null;
            }
            if (data.Length > 2)
            {
                shopCfg = (JSCShoppingCfg)data[2];
            }
            else
            {
                shopCfg = null;
            }
        }
    }

    public override void OnInit()
    {
        UIEventListener.Get(view.Button_close_go).onClick = (GameObject go) =>
        {
            ALDAREX.FaceCenter.CloseBuyShopFace();
        };
        // ±1 buttons step on click, while ±10 and ±100 use onPress so they can repeat while held
        // (see ZUpdate).
        UIEventListener.Get(view.Button_Addone_go).onClick = AddOne;
        UIEventListener.Get(view.Button_Addten_go).onPress = AddTenPress;
        UIEventListener.Get(view.Button_AddHundred_go).onPress = AddHundredPress;
        UIEventListener.Get(view.Button_Cutone_go).onClick = CutOne;
        UIEventListener.Get(view.Button_Cutten_go).onPress = CutTenPress;
        UIEventListener.Get(view.Button_CutHundred_go).onPress = CutHundredPress;
        UIEventListener.Get(view.Button_Buy_go).onClick = OnBuyBtn;
        UIEventListener.Get(view.Button_Cancel_go).onClick = (GameObject go) =>
        {
            ALDAREX.FaceCenter.CloseBuyShopFace();
        };

        // Cached so SetView can switch the buy button between enabled and disabled.
        Button_Buy = view.Button_Buy_go.GetComponent<UIButton>();
        return;
    }

    public override void OnOpen()
    {
        // Only the ten-step press state is reset here; the hundred-step flags and timer keep their
        // last values.
        isAddTenPress = false;
        isCutTenPress = false;
        tenPress = 0f;
        // Paired with RemoveUpdate in OnClose; ZUpdate runs only while registered.
        AllUpdate.AddUpdate(this);
        var panel = view.mTransform.GetComponent<UIPanel>();
	    // Set before SetView, which prices and displays willbuyNum units.
	    willbuyNum = 1;
        SetView();
        return;
    }

    /// <summary>
    /// Walks purchase indices under tiered VIP pricing, adding prices into 商品1的价格/商品2的价格 and
    /// affordable units into maxNum, so SetView must zero these first. The loop runs max(leftTimes,
    /// 1) times, so when leftTimes is 0 or less only the first index is looked up. A null tier
    /// config skips that index without counting it.
    /// </summary>
    private void SetMaxNum()
    {
        propNum01 = (int)ALDAREX.GameDataMgr.propData.GetPropUnitCount((uint)info.config.costItemID_1);
        propNum02 = (int)ALDAREX.GameDataMgr.propData.GetPropUnitCount((uint)info.config.costItemID_2);
        for (int i = 1; i <= Mathf.Max(info.leftTimes, 1); i++)
        {
            JSCGoodsVipPiceCfg blf = ALDAREX.GameDataMgr.shopData.GetGoodsVipCfgListByGoodIdAndCount((int)info.goodID, i + 当前购买次数);
            if (blf != null)
            {
                // A tier with maxNum > 0 covers purchase indices up to maxNum at one price; the
                // units left in it are maxNum - i - 当前购买次数 + 1. Example: with 2 already bought, i
                // = 1 and maxNum 5 give 3 units (indices 3 to 5).
                if (blf.maxNum > 0)
                {
                    int jiage1 = 商品1的价格;
                    int jiage2 = 商品2的价格;
                    jiage1 += blf.curPrice_1 * (blf.maxNum - i - 当前购买次数 + 1);
                    jiage2 += blf.curPrice_2 * (blf.maxNum - i - 当前购买次数 + 1);
                    // If the whole tier is affordable, take all of it and move i to the tier's
                    // last unit so the loop's i++ reaches the next tier. In the example above i
                    // becomes 3, then 4, and the next lookup uses index 6.
                    if (isEnough(info.config.costItemID_1, jiage1, propNum01) && isEnough(info.config.costItemID_2, jiage2, propNum02))
                    {
                        商品1的价格 = jiage1;
                        商品2的价格 = jiage2;
                        maxNum += (blf.maxNum - i - 当前购买次数 + 1);
                        i = i + (blf.maxNum - i - 当前购买次数);
                    }
                    else
                    {
                        // Otherwise, buy as many units of this tier as the remaining funds allow,
                        // then stop. Example: 100 owned, 40 spent, price 25 gives (100 - 40) / 25
                        // = 2 units. A cost item ID of 0 is skipped; with both in use the smaller
                        // count wins, unless the first count is 0 or less, in which case the
                        // second alone decides.
                        int jiage3 = 0;
                        if (info.config.costItemID_1 > 0)
                        {
                            jiage3 = (propNum01 - 商品1的价格) / blf.curPrice_1;
                        }
                        if (info.config.costItemID_2 > 0)
                        {
                            if (jiage3 > 0)
                            {
                                jiage3 = Mathf.Min((propNum02 - 商品2的价格) / blf.curPrice_2, jiage3);
                            }
                            else
                            {
                                jiage3 = (propNum02 - 商品2的价格) / blf.curPrice_2;
                            }
                        } 
                        商品1的价格 += blf.curPrice_1 * jiage3;
                        商品2的价格 += blf.curPrice_2 * jiage3;
                        maxNum += jiage3;
                        break;
                    }
                }
                else
                {
                    // A tier with maxNum of 0 or less prices one unit at a time: add it, then stop
                    // at the first unit that cannot be paid for.
                    商品1的价格 += blf.curPrice_1;
                    商品2的价格 += blf.curPrice_2;
                    if (!isEnough(info.config.costItemID_1, 商品1的价格, propNum01) || !isEnough(info.config.costItemID_2, 商品2的价格, propNum02))
                    {
                        break;
                    }
                    else
                    {
                        maxNum++;
                    }
                }
            }
        }
    }

    /// <summary>
    /// An item ID of 0 marks an unused cost slot, which always passes; otherwise the owned count
    /// must cover the price.
    /// </summary>
    private bool isEnough(int itemID, int price, int count)
    {
        return itemID == 0 || count >= price;
    }

    /// <summary>
    /// Rebuilds limits, texts, the buy button and prices from info and willbuyNum; runs on open and
    /// after every quantity step.
    /// </summary>
    void SetView()
    {
        propNum01 = (int)ALDAREX.GameDataMgr.propData.GetPropUnitCount((uint)info.config.costItemID_1);
        propNum02 = (int)ALDAREX.GameDataMgr.propData.GetPropUnitCount((uint)info.config.costItemID_2);
        // Under a VIP limit, the config for the player's VIP level supplies goods_time, the total
        // purchases allowed.
        if (info.config.isUseVipLimit == 1)
        {
            goodVipCfg = ALDAREX.GameDataMgr.shopData.GetGoodsVipCfgByLevelAndGoodId((int)ALDAREX.GameDataMgr.playerData.VipLevel, (int)info.goodID);
        }
        else
        {
            goodVipCfg = null;
            当前购买次数 = 0;
        }

        // leftTimes below 0 counts no purchases; otherwise purchases made = goods_time -
        // leftTimes, so 10 allowed with 7 left gives 3.
        if (info.leftTimes < 0)
        {
            当前购买次数 = 0;
        }
        else if (goodVipCfg != null)
        {
            当前购买次数 = goodVipCfg.goods_time - info.leftTimes;
        }
        // Must start at zero because SetMaxNum accumulates into these fields.
        maxNum = 0;
        商品1的价格 = 0;
        商品2的价格 = 0;
        if (info.config.isUseVipPrice == 1)
        {
            SetMaxNum();
        }
        else
        {
            // Flat pricing: maxNum is the smaller of leftTimes (when limited) and how many units
            // each used currency buys. Example: costNum 1, leftTimes 5, price 30 and 250 owned
            // give min(5, 8) = 5.
            商品1的价格 = info.config.curPrice_1;
            商品2的价格 = info.config.curPrice_2;
            if (info.config.costNum == 1)
            {
                if (info.leftTimes == -1)
                {
                    maxNum = GetMaxCount(info.config.costItemID_1, 商品1的价格);
                }
                else
                {
                    if (商品1的价格 <= 0)
                    {
                        maxNum = info.leftTimes;
                    }
                    else
                    {
                        maxNum = Mathf.Min(info.leftTimes, GetMaxCount(info.config.costItemID_1, 商品1的价格));
                    }
                }
            }
            else
            {
                if (info.leftTimes == -1)
                {
                    maxNum = Mathf.Min(GetMaxCount(info.config.costItemID_1, 商品1的价格), GetMaxCount(info.config.costItemID_2, 商品2的价格));
                }
                else
                {
                    // A price of 0 or less sets no bound, so that currency is ignored by
                    // substituting leftTimes.
                    maxNum = Mathf.Min(info.leftTimes,
                        Mathf.Min(商品1的价格 <= 0 ? info.leftTimes : GetMaxCount(info.config.costItemID_1, 商品1的价格),
                                        商品2的价格 <= 0 ? info.leftTimes : GetMaxCount(info.config.costItemID_2, 商品2的价格)));
                }
            }
        }

        //商品名
        view.Icon.SetIconType((uint)itemCfg.id, (UI_Icon icon) =>
        {
            // Runs once the icon is set up. The count badge shows shopItemNum only when the icon
            // is for this good's own shop item, otherwise 0.
            uint showICON = 0;
            if (info.config.shopItemID == icon.UID)
            {
                showICON = (uint)info.config.shopItemNum;
            }
            view.Icon.GoodsIcon.SetGoodNum(showICON);
            view.Icon.GoodsIcon.SetTipsFace(true);
        }
        );
        view.name_txt.text = itemCfg.name;
        // had_txt shows how many of the good's item the player already owns, or 0 when no unit
        // exists.
        var item = ALDAREX.GameDataMgr.propData.GetPropUnit((uint)itemCfg.id);
        view.had_txt.text = item != null ? item.num.ToString() : "0";


        //商品限购次数
        string txt = string.Empty;
        // Not purchasable: with no times left, show the sold-out text; otherwise show the first
        // configured requirement, in the order role level, VIP level, climb star, force level,
        // arena rank, arena level, in green when met.
        if (info.canShop == 0)
        {
            if (info.leftTimes == 0)
            {
                txt = JSUtil.GetRedTxt(JSUtil.FormatUIString(7025));
            }
            else
            {
                if (info.config.shopRoleLevel > 0)
                {
                    if (ALDAREX.GameDataMgr.playerData.Level >= info.config.shopRoleLevel)
                    {
                        txt = JSUtil.GetGreenTxt(JSUtil.FormatUIString(7022, info.config.shopRoleLevel));
                    }
                    else
                    {
                        txt = JSUtil.GetRedTxt(JSUtil.FormatUIString(7022, info.config.shopRoleLevel));
                    }
                }
                else if (info.config.shopVipLevel > 0)
                {
                    if (ALDAREX.GameDataMgr.playerData.VipLevel >= info.config.shopVipLevel)
                    {
                        txt = JSUtil.GetGreenTxt(JSUtil.FormatUIString(7028, info.config.shopVipLevel));
                    }
                    else
                    {
                        txt = JSUtil.GetRedTxt(JSUtil.FormatUIString(7028, info.config.shopVipLevel));
                    }
                }
                else if (info.config.shopClimbStar > 0)
                {
                    if (ALDAREX.GameDataMgr.kruunuData.kruunuAttrInfo.star >= info.config.shopClimbStar)
                    {
                        txt = JSUtil.GetGreenTxt(JSUtil.FormatUIString(7020, info.config.shopClimbStar));
                    }
                    else
                    {
                        txt = JSUtil.GetRedTxt(JSUtil.FormatUIString(7020, info.config.shopClimbStar));
                    }
                }
                else if (info.config.shopForceLevel > 0)
                {
                    // This branch runs only when canShop is 0, so the canShop == 1 checks here and
                    // in the next two branches select the red text.
                    if (info.canShop == 1)
                    {
                        txt = JSUtil.GetGreenTxt(JSUtil.FormatUIString(7021, info.config.shopForceLevel));
                    }
                    else
                    {
                        txt = JSUtil.GetRedTxt(JSUtil.FormatUIString(7021, info.config.shopForceLevel));
                    }
                }
                else if (info.config.shopArenaRank > 0)
                {
                    if (info.canShop == 1)
                    {
                        txt = JSUtil.GetGreenTxt(JSUtil.FormatUIString(7019, info.config.shopArenaRank));
                    }
                    else
                    {
                        txt = JSUtil.GetRedTxt(JSUtil.FormatUIString(7019, info.config.shopArenaRank));
                    }
                }
                else if (info.config.shopArenaLevel > 0)
                {
                    if (info.canShop == 1)
                    {
                        txt = JSUtil.GetGreenTxt(JSUtil.FormatUIString(7032, CfgMgr.Instance.GetCrosspvpRankCfg(info.config.shopArenaLevel).rankname));
                    }
                    else
                    {
                        txt = JSUtil.GetRedTxt(JSUtil.FormatUIString(7032, CfgMgr.Instance.GetCrosspvpRankCfg(info.config.shopArenaLevel).rankname));
                    }
                }

            }
        }
        else
        {
            // Purchasable: -1 and positive values get green text, with positive ones inserting the
            // remaining count. 0 and any other negative value get the red 7025 text.
            if (info.leftTimes == -1)
            {
                txt = JSUtil.GetGreenTxt(JSUtil.FormatUIString(7024));
            }
            else if (info.leftTimes > 0)
            {
                txt = JSUtil.GetGreenTxt(JSUtil.FormatUIString(7023, info.leftTimes));
            }
            else
            {
                txt = JSUtil.GetRedTxt(JSUtil.FormatUIString(7025));
            }
        }
        view.tips_txt.text = txt;

        // The click handler is rebound here because the other branch clears it, and SetView runs
        // again on the same panel.
        if (info.canShop == 1)
        {
            if (maxNum <= 0 || info.leftTimes == 0)
            {
                Button_Buy.state = UIButtonColor.State.Disabled;
                Button_Buy.isEnabled = false;
            }
            else
            {
                Button_Buy.state = UIButtonColor.State.Normal;
                Button_Buy.isEnabled = true;
            }
            UIEventListener.Get(view.Button_Buy_go).onClick = OnBuyBtn;
        }
        else
        {
            Button_Buy.state = UIButtonColor.State.Disabled;
            Button_Buy.isEnabled = false;
            UIEventListener.Get(view.Button_Buy_go).onClick = null;
        }
        // isNumber == 1 shows the quantity stepper with the current selection; any other value
        // shows the single-purchase layout.
        if (info.config.isNumber == 1)
        {
            view.most_go.SetActive(true);
            view.one_go.SetActive(false);
            view.Label_center_txt.text = willbuyNum.ToString();
        }
        else
        {
            view.most_go.SetActive(false);
            view.one_go.SetActive(true);
        }

        // These are the cost of willbuyNum units, not of maxNum.
        int money_c1 = 0;
        int money_c2 = 0;
        //价格
        if (info.config.isUseVipPrice != 1)
        {
            // Flat price times quantity. The second currency is charged only when costNum is above
            // 1.
            money_c1 = info.config.curPrice_1 * willbuyNum;
            if (info.config.costNum > 1)
            {
                money_c2 = info.config.curPrice_2 * willbuyNum;
            }
        }
        else
        {
            // Tiered price: the same tier walk as SetMaxNum, capped at willbuyNum. count is the
            // last selected unit inside the tier, and i jumps to it. Example: 2 bought, tier
            // maxNum 5, willbuyNum 4 give count = min(3, 4) = 3, so three units are charged, and i
            // becomes 3, then 4 for the next tier.
            for (int i = 1; i <= willbuyNum; i++)
            {
                JSCGoodsVipPiceCfg blf = ALDAREX.GameDataMgr.shopData.GetGoodsVipCfgListByGoodIdAndCount((int)info.goodID, i + 当前购买次数);
                if (blf != null)
                {
                    if (blf.maxNum > 0)
                    {
                        int count = Mathf.Min(blf.maxNum - 当前购买次数, willbuyNum);
                        money_c1 += blf.curPrice_1 * (count - i + 1);
                        money_c2 += blf.curPrice_2 * (count - i + 1);
                        i = i + (count - i );
                    }
                    else
                    {
                        money_c1 += blf.curPrice_1;
                        money_c2 += blf.curPrice_2;
                    }
                }
            }
        }
        // The first currency icon hides when the cost is zero and the 7033 text replaces the
        // amount; a cost the player cannot cover shows in red.
        view.moneyType1_sp.gameObject.SetActive(money_c1 > 0);
        if (money_c1 == 0)
        {
            view.Type1_txt.text = JSUtil.GetGreenTxt(JSUtil.FormatUIString(7033));
        }
        else
        {
            view.Type1_txt.text = isEnough(info.config.costItemID_1, money_c1, propNum01) ? money_c1.ToString() : JSUtil.GetRedTxt(money_c1.ToString());
        }
        // With no times left, this text replaces whatever price text was set above.
        if (info.leftTimes == 0)
        {
            view.Type1_txt.text = JSUtil.GetGreenTxt(JSUtil.FormatUIString(200078));
        }
        view.moneyType1_sp.spriteName = CfgMgr.Instance.GetItemCfg(info.config.costItemID_1).largeIcon;
        // The second currency row appears only for goods priced in two currencies.
        view.Type2_txt.gameObject.SetActive(info.config.costNum > 1);
        view.moneyType2_sp.gameObject.SetActive(info.config.costNum > 1);
        if (info.config.costNum > 1)
        {
            view.moneyType2_sp.spriteName = CfgMgr.Instance.GetItemCfg(info.config.costItemID_2).largeIcon;
            view.Type2_txt.text = isEnough(info.config.costItemID_2, money_c2, propNum02) ? money_c2.ToString() : JSUtil.GetRedTxt(money_c2.ToString());
        }
    }

    /// <summary>
    /// Clamps willbuyNum + 1 to maxNum, or to 1 when nothing is affordable, and also to leftTimes
    /// when that is positive. With leftTimes -1 the outer Max changes nothing; with 0 it keeps the
    /// result at least 1.
    /// </summary>
    void AddOne(GameObject go)
    {
        if (info.leftTimes <= 0)
        {
            willbuyNum = Mathf.Max(Mathf.Min(willbuyNum + 1, maxNum <= 0 ? 1 : maxNum), info.leftTimes == 0 ? 1 : info.leftTimes);
        }
        else
        {
            willbuyNum = Mathf.Min(Mathf.Min(willbuyNum + 1, maxNum <= 0 ? 1 : maxNum), info.leftTimes == 0 ? 1 : info.leftTimes);
        }
        SetView();
    }

    /// <summary>
    /// Same clamping as AddOne with a step of 10. Example: 5 selected, maxNum 12 and leftTimes 8
    /// give min(min(15, 12), 8) = 8.
    /// </summary>
    void AddTen(GameObject go)
    {
        if (info.leftTimes <= 0)
        {
            willbuyNum = Mathf.Max(Mathf.Min(willbuyNum + 10, maxNum <= 0 ? 1 : maxNum), info.leftTimes == 0 ? 1 : info.leftTimes);
        }
        else
        {
            willbuyNum = Mathf.Min(Mathf.Min(willbuyNum + 10, maxNum <= 0 ? 1 : maxNum), info.leftTimes == 0 ? 1 : info.leftTimes);
        }
        SetView();
    }

    /// <summary>
    /// Same clamping as AddOne with a step of 100.
    /// </summary>
    void AddHundred(GameObject go)
    {
        if (info.leftTimes <= 0)
        {
            willbuyNum = Mathf.Max(Mathf.Min(willbuyNum + 100, maxNum <= 0 ? 1 : maxNum), info.leftTimes == 0 ? 1 : info.leftTimes);
        }
        else
        {
            willbuyNum = Mathf.Min(Mathf.Min(willbuyNum + 100, maxNum <= 0 ? 1 : maxNum), info.leftTimes == 0 ? 1 : info.leftTimes);
        }
        SetView();
    }

    /// <summary>
    /// Lowers the selection but never below 1. A leftTimes of 0 or less cannot raise it, and a
    /// positive one caps it; maxNum is not rechecked here.
    /// </summary>
    void CutOne(GameObject go)
    {
        if (info.leftTimes <= 0)
        {
            willbuyNum = Mathf.Max(Mathf.Max(willbuyNum - 1, 1), info.leftTimes);
        }
        else
        {
            willbuyNum = Mathf.Min(Mathf.Max(willbuyNum - 1, 1), info.leftTimes);
        }
        SetView();
    }

    /// <summary>
    /// Same rule as CutOne with a step of 10.
    /// </summary>
    void CutTen(GameObject go)
    {
        if (info.leftTimes <= 0)
        {
            willbuyNum = Mathf.Max(Mathf.Max(willbuyNum - 10, 1), info.leftTimes);
        }
        else
        {
            willbuyNum = Mathf.Min(Mathf.Max(willbuyNum - 10, 1), info.leftTimes);
        }
        SetView();
    }

    /// <summary>
    /// Same rule as CutOne with a step of 100.
    /// </summary>
    void CutHundred(GameObject go)
    {
        if (info.leftTimes <= 0)
        {
            willbuyNum = Mathf.Max(Mathf.Max(willbuyNum - 100, 1), info.leftTimes);
        }
        else
        {
            willbuyNum = Mathf.Min(Mathf.Max(willbuyNum - 100, 1), info.leftTimes);
        }
        SetView();
    }


    /// <summary>
    /// A press applies one step at once and sets the timer to -0.2, so ZUpdate's first repeat comes
    /// about 0.3 s later (on reaching 0.1), then about every 0.1 s. Release clears the flag and the
    /// timer, which AddTenPress shares.
    /// </summary>
    void CutTenPress(GameObject go, bool ispress)
    {
        isCutTenPress = ispress;
        tenPress = isCutTenPress ? -0.2f : 0f;
        if (isCutTenPress)
        {
            CutTen(view.Button_Cutten_go);
        }
    }

    /// <summary>
    /// Same hold-to-repeat scheme as CutTenPress, sharing hundredPress with AddHundredPress.
    /// </summary>
    void CutHundredPress(GameObject go, bool ispress)
    {
        isCutHundredPress = ispress;
        hundredPress = isCutHundredPress ? -0.2f : 0f;
        if (isCutHundredPress)
        {
            CutHundred(view.Button_CutHundred_go);
        }
    }

    /// <summary>
    /// Same scheme as CutTenPress with the add step; the shared tenPress is overwritten.
    /// </summary>
    void AddTenPress(GameObject go, bool ispress)
    {
        isAddTenPress = ispress;
        tenPress = isAddTenPress ? -0.2f : 0f;
        if (isAddTenPress)
        {
            AddTen(view.Button_Addten_go);
        }
    }

    /// <summary>
    /// Same scheme for the hundred-unit add step.
    /// </summary>
    void AddHundredPress(GameObject go, bool ispress)
    {
        isAddHundredPress = ispress;
        hundredPress = isAddHundredPress ? -0.2f : 0f;
        if (isAddHundredPress)
        {
            AddHundred(view.Button_AddHundred_go);
        }
    }

    void OnBuyBtn(GameObject go)
    {
        // Nothing affordable or allowed: show a message and keep the dialog open.
        if (maxNum <= 0)
        {
            ZMG.FloatTextMgr.FloatText(FLOAT_TEXT_ID.ID_1070, 0, JSUtil.FormatUIString(50041));
            return;
        }
        //购买检查开放条件
        if (shopCfg != null && shopCfg.openType == 2)
        {
            // Shops with openType 2 of kind HeFu_shop need the GrabInServerShopping activity;
            // without it, the shop view switches to tab 1 and this dialog closes.
            var type = (ShoppingType)shopCfg.id;
            if (type == ShoppingType.HeFu_shop)
            {
                if (!ALDAREX.GameDataMgr.activityData.isHaveActivity(ActitityType.GrabInServerShopping))
                {
                    ZMG.FloatTextMgr.FloatText(FLOAT_TEXT_ID.ID_1070, 0, JSUtil.FormatUIString(3405));
                    ALDAREX.FaceCenter.shopFaceMdt.SetTab(1, true);
                    ALDAREX.FaceCenter.CloseBuyShopFace();
                    return;
                }
            }
        }
        ZMG.SoundMgr.PlaySound(240);
        // Type 104 goes through the lucky-draw request and type 8 uses group 0. Other goods need
        // shopData from SetData for its groupID.
        if (info.config.type == 104)
        {
            MsgLuckyDraw.Instance.ReqLcukyDrawBuy((uint)willbuyNum);
        }

        else if (info.config.type == 8)
        {
            MsgShop.Instance.ReqShopItemBuy(0, info.goodID, (uint)willbuyNum);
        }
        else
        {
            MsgShop.Instance.ReqShopItemBuy(shopData.groupID, info.goodID, (uint)willbuyNum);
        }
        // The dialog closes right after the request call.
        ALDAREX.FaceCenter.CloseBuyShopFace();
    }

    /// <summary>
    /// Returns how many units the owned amount of item id pays for at a price of count each,
    /// rounded down by the int cast. Example: 250 owned at 30 each gives 8.
    /// </summary>
    int GetMaxCount(int id, int count)
    {
        // A price of 0 or less sets no bound.
        if (count <= 0)
        {
            return int.MaxValue;
        }
        int maxCount = 0;
        uint ownedCount = ALDAREX.GameDataMgr.propData.GetPropUnitCount((uint)id);
        maxCount = (int)((float)ownedCount / count);
        return maxCount;
    }

    public override void OnClose()
    {
        // Stops ZUpdate; keep it paired with AddUpdate in OnOpen.
        AllUpdate.RemoveUpdate(this);
        return;
    }

    public override void OnDestroy()
    {
        base.OnDestroy();
        // Drops the cached button reference taken in OnInit.
        Button_Buy = null;
    }
    #endregion
    #region FUNCTIONS

    #region 委托事件函数

    /// <summary>
    /// 更新
    /// </summary>
    public void ZUpdate()
    {
        // Only the first held button, in this order, advances each frame. The step methods do not
        // read the GameObject passed to them.
        if (isAddTenPress)
        {
            tenPress += Time.deltaTime;
            if (tenPress >= 0.1f)
            {
                AddTen(view.Button_Addten_go);
                tenPress = 0f;
            }
        }
        else if (isCutTenPress)
        {
            tenPress += Time.deltaTime;
            if (tenPress >= 0.1f)
            {
                CutTen(view.Button_Addten_go);
                tenPress = 0f;
            }
        }
        else if (isAddHundredPress)
        {
            hundredPress += Time.deltaTime;
            if (hundredPress >= 0.1f)
            {
                AddHundred(view.Button_AddHundred_go);
                hundredPress = 0f;
            }
        }
        else if (isCutHundredPress)
        {
            hundredPress += Time.deltaTime;
            if (hundredPress >= 0.1f)
            {
                CutHundred(view.Button_CutHundred_go);
                hundredPress = 0f;
            }
        }
    }

    #endregion

    #endregion
}
