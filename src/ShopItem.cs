/*
 * Drives one shop entry: OnAwake looks up child widgets by path and makes the whole entry
 * clickable, SetShopItem fills name, icon, stock, prices, discount badge and free text from a
 * GoodInfo, and OnClickbuy opens the purchase face. Prices come either straight from the goods
 * config or, when VIP limits apply, from a VIP price tier picked by how many times this good has
 * already been bought. The discount value `off` is worked out during the price step and read again
 * by the badge step, so those two steps must stay in order. The config passed to SetShopItem is
 * kept for OnClickbuy's shop-type checks.
 */
using UnityEngine;
using UI;
using ZMG;

public class ShopItem : ItemBase
{
    public const string NAME = "UI/ShopUI/ShopItem.prefab";
	[SerializeField]
	private UISprite bg1;
	[SerializeField]
	private UISprite bg2;
	[SerializeField]
	private UILabel rate_txt;
	[SerializeField]
	private UISprite moneyType_sp;
	[SerializeField]
	private UILabel money_num_txt;
	[SerializeField]
	private UILabel name_txt;
	[SerializeField]
	private UILabel num_txt;
	[SerializeField]
	private UISprite buyed_sp;
	[SerializeField]
	private UISprite moneyType1_sp;
	[SerializeField]
	private UILabel money1_num_txt;
	[SerializeField]
	private UISprite moneyType2_sp;
	[SerializeField]
	private UILabel money2_num_txt;
	[SerializeField]
	private UISprite rate_bg;
	[SerializeField]
    private InstanceIconItem icon;
    [SerializeField]
    private UISprite notPlay;
    private UISprite noPlay;
    private UILabel noplayTxt;
    private UILabel free_txt;
    public GoodInfo data;
    public ShopResponseData shopData;
    /// <summary>
    /// Stored by SetShopItem and read only by OnClickbuy, so a click before any SetShopItem call
    /// has no config to check.
    /// </summary>
    private JSCShoppingCfg shopCfg;

	public override void OnAwake(GameObject viewGO)
	{
		base.OnAwake (viewGO);

		// Child lookups are by fixed hierarchy path; renaming a node in the prefab makes Find
		// return null and the GetComponent call throw.
		bg1 = mTransform.Find("bg").GetComponent<UISprite>();
		bg2 = mTransform.Find("bg/bg (1)").GetComponent<UISprite>();
		rate_txt = mTransform.Find("rate_bg/rate_txt").GetComponent<UILabel>();
		moneyType_sp = mTransform.Find("moneyType_sp").GetComponent<UISprite>();
		money_num_txt = mTransform.Find("moneyType_sp/money_num_txt").GetComponent<UILabel>();
		name_txt = mTransform.Find("name_txt").GetComponent<UILabel>();
		num_txt = mTransform.Find("num_txt").GetComponent<UILabel>();
		buyed_sp = mTransform.Find("buyed_sp").GetComponent<UISprite>();
		moneyType1_sp = mTransform.Find("moneyType1_sp").GetComponent<UISprite>();
		money1_num_txt = mTransform.Find("moneyType1_sp/money1_num_txt").GetComponent<UILabel>();
		moneyType2_sp = mTransform.Find("moneyType2_sp").GetComponent<UISprite>();
		money2_num_txt = mTransform.Find("moneyType2_sp/money2_num_txt").GetComponent<UILabel>();
		rate_bg = mTransform.Find("rate_bg").GetComponent<UISprite>();

		icon = new InstanceIconItem (mTransform.Find ("Icon"), IconType.Icon_goods);

        notPlay = mTransform.Find("notplay").GetComponent<UISprite>();
        noPlay = mTransform.Find("noplay_go").GetComponent<UISprite>();
        noplayTxt = mTransform.Find("noplay_go/noplay_txt").GetComponent<UILabel>();
        free_txt = mTransform.Find("free_txt").GetComponent<UILabel>();
		// The bought marker starts hidden and is not turned back on anywhere in this class.
		buyed_sp.gameObject.SetActive (false);

        // The click handler sits on the entry's root object, so a tap anywhere on the entry tries
        // to buy.
        UIEventListener.Get(mTransform.gameObject).onClick = OnClickbuy;
			
	}

    public override void OnDestroy()
    {
        // Destroys the entry's own GameObject before the base teardown, then nulls cached
        // references so the widgets are not held after the object is gone.
        Object.Destroy(mTransform.gameObject);
		base.OnDestroy();


        data = null;
        shopData = null;

        bg1 = null;
        bg2 = null;
        rate_txt = null;
        moneyType_sp = null;
        money_num_txt = null;
        name_txt = null;
        num_txt = null;
        buyed_sp = null;
        moneyType1_sp = null;
        money1_num_txt = null;
        moneyType2_sp = null;
        money2_num_txt = null;
        rate_bg = null;
        icon = null;

        notPlay = null;
        noPlay = null;
        noplayTxt = null;
		
    }
	///////数据处理的一些东西//////
    public void SetShopItem(GoodInfo data, ShopResponseData shopData, JSCShoppingCfg shopCfg)
	{
        this.shopCfg = shopCfg;
		this.data = data;
		this.shopData = shopData;

		// A good with no resolved config is logged and its entry hidden; nothing below runs, so
		// the previous contents stay on the hidden object.
		if (data.config == null)
        {
            EDebug.LogError(EString.EFormat("ShopItem：商城道具:{0}信息缺失。请检查客户端item、goods、goodsVip、goodsVipPice中goodID：{0} 的道具配置是否完整!", data.goodID));
			mTransform.gameObject.SetActive(false);
			return;
		}

        // The sold-out overlay shows only when exactly zero purchases remain; a negative leftTimes
        // counts as not sold out.
        notPlay.enabled = data.leftTimes == 0;
		// The VIP lock overlay shows while the player's VIP level is below the good's required
		// level, and its text carries that required level.
		noPlay.gameObject.SetActive(ALDAREX.GameDataMgr.playerData.VipLevel < data.config.shopVipLevel);
        noplayTxt.text = JSUtil.FormatUIString(50096, data.config.shopVipLevel);
        
        name_txt.text = data.config.name;

        JSCItemCfg itemCfg = CfgMgr.Instance.GetItemCfg(data.config.shopItemID);
        PropUnit punit =  ALDAREX.GameDataMgr.propData.GetPropUnit((uint)data.config.shopItemID);
        num_txt.text = string.Empty;
        // Item type 7 also shows "owned / needed" counts; the needed count is whichever of the six
        // exchange requirement slots names this item, or 0 if none does.
        if (itemCfg.type == 7)
        {

            JSCExchangeCfg exchangeCfg = ALDAREX.GameDataMgr.robData.GetExchangeCfg(itemCfg.equip_id);
            int needItemNum = 0;

            if (data.config.shopItemID == exchangeCfg.needItemID_1)
            {
                needItemNum = exchangeCfg.needItemNum_1;
            }
            else if (data.config.shopItemID == exchangeCfg.needItemID_2)
            {
                needItemNum = exchangeCfg.needItemNum_2;
            }
            else if (data.config.shopItemID == exchangeCfg.needItemID_3)
            {
                needItemNum = exchangeCfg.needItemNum_3;
            }
            else if (data.config.shopItemID == exchangeCfg.needItemID_4)
            {
                needItemNum = exchangeCfg.needItemNum_4;
            }
            else if (data.config.shopItemID == exchangeCfg.needItemID_5)
            {
                needItemNum = exchangeCfg.needItemNum_5;
            }
            else if (data.config.shopItemID == exchangeCfg.needItemID_6)
            {
                needItemNum = exchangeCfg.needItemNum_6;
            }
            
           // A missing prop unit means the player owns none, so 0 is shown as the owned count.
           num_txt.text = JSUtil.FormatUIString(7005, (punit != null) ? punit.num : 0, needItemNum);

        }


		// The stack count is set inside the icon-ready callback, because the goods icon is only
		// usable once SetIconType has built it.
		icon.SetIconType((uint)data.config.shopItemID, delegate(UI_Icon goodicon)
        {
            icon.GoodsIcon.SetGoodNum((uint)data.config.shopItemNum);
		});

        // 10 stands for "no discount"; it is lowered only on the VIP pricing path below.
        int off = 10;
        money_num_txt.text = string.Empty;
        money1_num_txt.text = string.Empty;
        money2_num_txt.text = string.Empty;

        float curPrice_1 = 0;
        float curPrice_2 = 0;

        int time = 0;
        int originalPrice_1 = 0;

        // On the VIP path, the price is the tier for the next purchase. For example, if goods_time
        // is 5 and leftTimes is 3, then time is 2 and the tier for purchase 3 is used. If there is
        // no VIP row or tier for this level, both prices stay 0 and the good reads as free.
        if (data.config.isUseVipLimit == 1)
        {
            JSCGoodsVipCfg temp = ALDAREX.GameDataMgr.shopData.GetGoodsVipCfgByLevelAndGoodId((int)ALDAREX.GameDataMgr.playerData.VipLevel, (int)data.goodID);
            
            JSCGoodsVipPiceCfg tempPrice = null;
            if (temp != null)
            {
				// A negative leftTimes is treated as zero past purchases, so the first tier is
				// always used.
				if (data.leftTimes < 0) {
					time = 0;
				} else {
					time = temp.goods_time - data.leftTimes;
				}

                tempPrice = ALDAREX.GameDataMgr.shopData.GetGoodsVipCfgListByGoodIdAndCount(temp.goodsID, time + 1);

                if (tempPrice != null)
                {
                    curPrice_1 += tempPrice.curPrice_1;
                    curPrice_2 += tempPrice.curPrice_2;

                    originalPrice_1 = tempPrice.originalPrice_1;
                }
            }

			

        }
        else
        {
            // The second price is only taken when the good costs more than one currency.
            curPrice_1 = data.config.curPrice_1;
            if (data.config.costNum > 1)
            {
                curPrice_2 = data.config.curPrice_2;
            }
        }


        // Single-currency goods use the centred price widget; all other goods hide it and show the
        // two side-by-side widgets.
        if (data.config.costNum == 1)
        {
            money_num_txt.gameObject.SetActive(true);
			moneyType_sp.gameObject.SetActive(true);
            money1_num_txt.gameObject.SetActive(false);
			moneyType1_sp.gameObject.SetActive(false);
            money2_num_txt.gameObject.SetActive(false);
			moneyType2_sp.gameObject.SetActive(false);

            moneyType_sp.spriteName = CfgMgr.Instance.GetItemCfg(data.config.costItemID_1).largeIcon;



            if (data.config.isUseVipLimit == 1)
            {
                
                // The discount is in tenths of the original price. For example, 60 against an
                // original of 100 gives (int)(0.6 * 10) = 6.
                off = (int)(curPrice_1 / originalPrice_1 * 10);
                money_num_txt.text = curPrice_1.ToString();
            }
            else
            {
                money_num_txt.text = data.config.curPrice_1.ToString();
            }
        }
        else
        {
            money_num_txt.gameObject.SetActive(false);
			moneyType_sp.gameObject.SetActive(false);
            money1_num_txt.gameObject.SetActive(true);
			moneyType1_sp.gameObject.SetActive(true);
            money2_num_txt.gameObject.SetActive(true);
			moneyType2_sp.gameObject.SetActive(true);

            moneyType1_sp.spriteName = CfgMgr.Instance.GetItemCfg(data.config.costItemID_1).largeIcon;
            // The config prices are written first; on the VIP path they are then overwritten with
            // the tier prices below.
            money1_num_txt.text = data.config.curPrice_1.ToString();

            // The second currency icon and text are only filled when a second cost item is set;
            // otherwise the second widget stays visible with empty text.
            if (data.config.costItemID_2 > 0)
            {
                moneyType2_sp.spriteName = CfgMgr.Instance.GetItemCfg(data.config.costItemID_2).largeIcon;
                money2_num_txt.text = data.config.curPrice_2.ToString();
            }

            if (data.config.isUseVipLimit == 1)
            {
                off = (int)(curPrice_1 / originalPrice_1 * 10);
                money1_num_txt.text = curPrice_1.ToString();
                money2_num_txt.text = curPrice_2.ToString();
            }
        }

		rate_txt.text = string.Empty;
        free_txt.text = string.Empty;

        // A configured discount below 10 takes priority over the computed one; a configured value
        // of 0 hides both the badge and the single-currency icon.
        if (data.config.off < 10)
        {
            if (data.config.off > 0)
            {
                rate_bg.gameObject.SetActive(true);
                rate_txt.text = JSUtil.FormatUIString(7006, data.config.off);
            }
            else 
			{	
				rate_bg.gameObject.SetActive(false);
				moneyType_sp.gameObject.SetActive(false);
			}

			// When both prices are zero or less, green free text is shown, using a different UI
			// string depending on whether purchases remain.
			if (curPrice_1 <= 0 && curPrice_2 <= 0)
            {
                if (data.leftTimes == 0)
                {
                    free_txt.text = JSUtil.GetGreenTxt(JSUtil.FormatUIString(200078));
                }
                else
                {
                    free_txt.text = JSUtil.GetGreenTxt(JSUtil.FormatUIString(7033));
                }
            }
        }
        else
        {
            // Without a configured discount, the VIP-derived `off` decides the badge; only values
            // from 1 to 9 show it.
            if (off > 0 && off < 10)
            {
                rate_bg.gameObject.SetActive(true);
				rate_txt.text = JSUtil.FormatUIString(7006, off);
            }
            else
            {
				rate_bg.gameObject.SetActive(false);
            }
			if (curPrice_1 <= 0 && curPrice_2 <= 0)
            {
                if (data.leftTimes == 0)
                {
                    free_txt.text = JSUtil.GetGreenTxt(JSUtil.FormatUIString(200078));
                    // A free good that is sold out also hides the single-currency icon.
                    moneyType_sp.gameObject.SetActive(false);
                }
                else
                {
                    free_txt.text = JSUtil.GetGreenTxt(JSUtil.FormatUIString(7033));
                }

            }
            else
            {
                // For paid single-currency goods the icon is switched back on, because an earlier
                // call on this reused entry may have hidden it.
                if (data.config.costNum == 1)
                {
                    moneyType_sp.gameObject.SetActive(true);
                }
            }
        }
      
	}



	/// <summary>
	/// Opens the purchase face unless a gate stops it. Too low a VIP level returns silently. A
	/// merged-server shop (open type 2) whose grab activity is not running shows a tip and switches
	/// the shop face to tab 1 instead.
	/// </summary>
	public void OnClickbuy(GameObject obj)
	{
        if (ALDAREX.GameDataMgr.playerData.VipLevel < data.config.shopVipLevel)
        {
            return;
        }

        if (shopCfg.openType == 2)
        {
            // The shop config id is cast directly to ShoppingType, so config ids and enum values
            // must match.
            ShoppingType buyType = (ShoppingType)shopCfg.id;
            if (buyType == ShoppingType.HeFu_shop)
            { 
                //检查抢购活动是否开启
                if (!ALDAREX.GameDataMgr.activityData.isHaveActivity(ActitityType.GrabInServerShopping))
                {
                    ZMG.FloatTextMgr.FloatText(FLOAT_TEXT_ID.Tips, 0, JSUtil.FormatUIString(3405));
                    ALDAREX.FaceCenter.shopFaceMdt.SetTab(1, true);
                    return;
                }
            }
        }

		ALDAREX.FaceCenter.OpenBuyShopFace(data, shopData, shopCfg);
	}

}
