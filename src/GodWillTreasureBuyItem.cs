/*
 * Renders one purchasable entry of the treasure exchange shop and sends its purchase request.
 * OnAwake finds the widgets, creates the goods icon and builds a struck-through overlay line.
 * UpdateFace stores the pool entry, loads its config row and sets the prices, purchase count,
 * corner tag, icon and the bought or sold-out state. OnBuyClick reuses the entry and config cached
 * by the last UpdateFace and runs a chain of checks; each failing check shows a floating message
 * and stops. Only then does it ask the server to buy the entry's position.
 */
using CEvent;
using UnityEngine;
using UI;
using ZMG;

/// <summary>
/// 神威珍宝兑换道具Item
/// </summary>   
[SharpKit.JavaScript.JsType(SharpKit.JavaScript.JsMode.Clr, "~/Assets/Scripts/JavaScript/SharpKitGeneratedFiles.javascript")]
public class GodWillTreasureBuyItem : ItemBase
{
    public const string NAME = "UI/GodWillTreasureUI/GodWillTreasureBuyItem.prefab";
    //【1,11,2,12,3,13,4,14,5,15,1,16】兑换道具的id，12行就是12行，1行就是1行
    public int id;
    public GameObject Button_buy_go;
    public UILabel Label_buy_txt;
    public UILabel Label_gmcs_txt;
    public UILabel Label_gmcsNumNow_txt;
    public UILabel Label_OPriceNum_txt;
    public UISprite Label_OPriceNum_sp;
    public UILabel Label_DProceNum_txt;
    public UISprite Label_DProce_sp;

    public GameObject BuyIcon_go;

    public UISprite Sprite_yigoumai_sp;
    public UISprite Sprite_shoukong_sp;

    public UISprite Sprite_jiaobiao_sp;
    public UILabel Label_jiaobiao_txt;
    public UILabel Label_xiahuaxian_txt;

    public InstanceIconItem buyIcon;


    JSCActivityLimitHerosCfg cfg;
    RewardPoolInfoUnit rewardPoolInfoUnit;

    /// <summary>
    /// Run of spaces for the struck-through overlay, built once in OnAwake and cleared in
    /// OnDestroy.
    /// </summary>
    string arr;

    #region IItem方法

    public override void OnAwake(GameObject viewGO)
    {
        base.OnAwake(viewGO);
        BuyIcon_go = mTransform.Find("BuyIcon_go").gameObject;
        Button_buy_go = mTransform.Find("Button_buy_go").gameObject;
        Label_buy_txt = mTransform.Find("Button_buy_go/Label_buy_txt").GetComponent<UILabel>();
        Label_gmcs_txt = mTransform.Find("gmcs/Label_gmcs_txt").GetComponent<UILabel>();
        Label_gmcsNumNow_txt = mTransform.Find("gmcs/Label_gmcsNumNow_txt").GetComponent<UILabel>();
        Label_OPriceNum_txt = mTransform.Find("yuanjia/Label_OPriceNum_txt").GetComponent<UILabel>();
        Label_OPriceNum_sp = mTransform.Find("yuanjia/Label_OPriceNum_sp").GetComponent<UISprite>();
        Label_DProceNum_txt = mTransform.Find("xianjia/Label_DProceNum_txt").GetComponent<UILabel>();
        Label_DProce_sp = mTransform.Find("xianjia/Label_DProce_sp").GetComponent<UISprite>();

        Sprite_yigoumai_sp = mTransform.Find("Sprite_yigoumai_sp").GetComponent<UISprite>();
        Sprite_shoukong_sp = mTransform.Find("Sprite_shoukong_sp").GetComponent<UISprite>();

        Sprite_jiaobiao_sp = mTransform.Find("Sprite_jiaobiao_sp").GetComponent<UISprite>();
        Label_jiaobiao_txt = mTransform.Find("Sprite_jiaobiao_sp/Label_jiaobiao_txt").GetComponent<UILabel>();

        Label_xiahuaxian_txt = mTransform.Find("yuanjia/Label_xiahuaxian_txt").GetComponent<UILabel>();
        buyIcon = new InstanceIconItem(BuyIcon_go.gameObject, IconType.Icon_goods);
        UIEventListener.Get(Button_buy_go.gameObject).onClick = OnBuyClick;


        // Adds as many spaces as the current purchase-count label's length plus two, so the struck
        // line is slightly wider than that text; for example, a prefab text "0/5" of length 3
        // gives five spaces. The length is taken at awake time, before UpdateFace writes real
        // counts. arr starts as null, and the first += turns it into a single space.
        for (int i = 0; i < Label_gmcsNumNow_txt.text.Length + 2; ++i)
        {
            arr += " ";
        }
        // In NGUI markup, [i] and [s] mean italic and strikethrough, so the label draws a line
        // across the padded spaces.
        Label_xiahuaxian_txt.text = EString.EFormat("{0}{1}{2}", "[i][s]", arr, "[/s][/i]");

    }

    public override void OnDestroy()
    {
        base.OnDestroy();
        // The icon wrapper is cleared before its reference is dropped, which relies on OnAwake
        // having created it.
        buyIcon.Clear();
        BuyIcon_go = null;
        Button_buy_go = null;
        Label_buy_txt = null;
        Label_gmcs_txt = null;
        Label_gmcsNumNow_txt = null;
        Label_OPriceNum_txt = null;
        Label_OPriceNum_sp = null;
        Label_DProceNum_txt = null;
        Label_DProce_sp = null;
        buyIcon = null;

        Sprite_yigoumai_sp = null;
        Sprite_shoukong_sp = null;
        Sprite_jiaobiao_sp = null;
        Label_jiaobiao_txt = null;
        Label_xiahuaxian_txt = null;
        cfg = null;
        rewardPoolInfoUnit = null;
        arr = null;
    }
    #endregion
    public void UpdateFace(RewardPoolInfoUnit _rewardPoolInfoUnit)
    {
        rewardPoolInfoUnit = _rewardPoolInfoUnit;
        cfg = CfgMgr.Instance.GetActivityLimitHerosCfg(rewardPoolInfoUnit.id);
        // The original price is wrapped in the same italic and strikethrough markup; the
        // discounted price below is plain text.
        Label_OPriceNum_txt.text = EString.EFormat("[i][s]{0}[/s][/i]", cfg.basic_price);
        Label_DProceNum_txt.text = cfg.price.ToString();
        Label_gmcsNumNow_txt.text = EString.EFormat("{0}/{1}", rewardPoolInfoUnit.curShopTimes, rewardPoolInfoUnit.totalShopTimes);
        Label_jiaobiao_txt.text = cfg.Des;
        // A config row whose itemID is zero or below hides the icon object, but the icon callback
        // below is still registered.
        BuyIcon_go.SetActive(cfg.itemID > 0);
        buyIcon.SetIconType(() =>
        {
            buyIcon.GoodsIcon.Initialize((uint)cfg.itemID);
            buyIcon.GoodsIcon.SetGoodNum(JSUtil.NumToString((uint)cfg.itemNum));
            buyIcon.GoodsIcon.SetGoodSize(48);
            buyIcon.GoodsIcon.SetTipsFace(true);
        });
        // Exactly one of the three branches runs. With isBought 1 and 1 of 3 purchases, the bought
        // mark shows and the button's collider is disabled. With isBought 0 and 1 of 3, both marks
        // hide and the collider is enabled. When the current count equals the total, sold out
        // shows and the collider is off, whatever isBought is.
        if (rewardPoolInfoUnit.isBought == 1 && rewardPoolInfoUnit.totalShopTimes != rewardPoolInfoUnit.curShopTimes)
        {
            Sprite_yigoumai_sp.gameObject.SetActive(true);
            Sprite_shoukong_sp.gameObject.SetActive(false);
            Button_buy_go.gameObject.GetComponent<BoxCollider>().enabled = false;
        }
        if (rewardPoolInfoUnit.isBought != 1 && rewardPoolInfoUnit.totalShopTimes != rewardPoolInfoUnit.curShopTimes)
        {
            Sprite_yigoumai_sp.gameObject.SetActive(false);
            Sprite_shoukong_sp.gameObject.SetActive(false);
            Button_buy_go.gameObject.GetComponent<BoxCollider>().enabled = true;
        }
        if (rewardPoolInfoUnit.totalShopTimes == rewardPoolInfoUnit.curShopTimes)
        {
            Sprite_shoukong_sp.gameObject.SetActive(true);
            Sprite_yigoumai_sp.gameObject.SetActive(false);
            Button_buy_go.gameObject.GetComponent<BoxCollider>().enabled = false;
        }
    }
    public void OnBuyClick(GameObject go)
    {
        // Checks run in a fixed order, and each shows its own UI string and returns: activity
        // countdown, already bought, gold below the config price, then purchase limit reached. The
        // activity unit is looked up by the treasure data's activityID, and a zero in either
        // countdown field blocks the purchase.
        if (ALDAREX.GameDataMgr.activityData.GetActivityUnit((int)ALDAREX.GameDataMgr.godWillTreasureData.activityID).countdown_double_real == 0 || ALDAREX.GameDataMgr.activityData.GetActivityUnit((int)ALDAREX.GameDataMgr.godWillTreasureData.activityID).countdown_double == 0)
        {
            ZMG.FloatTextMgr.FloatText(FLOAT_TEXT_ID.ID_COMMON, 0, JSUtil.FormatUIString(4009));
            return;
        }
        if (rewardPoolInfoUnit.isBought == 1)
        {
            ZMG.FloatTextMgr.FloatText(FLOAT_TEXT_ID.ID_COMMON, 0, JSUtil.FormatUIString(500002));
            return;
        }
        if (ALDAREX.GameDataMgr.playerData.Gold < cfg.price)
        {
            ZMG.FloatTextMgr.FloatText(FLOAT_TEXT_ID.ID_COMMON, 0, JSUtil.FormatUIString(500003));
            return;
        }
        if (rewardPoolInfoUnit.totalShopTimes == rewardPoolInfoUnit.curShopTimes)
        {
            ZMG.FloatTextMgr.FloatText(FLOAT_TEXT_ID.ID_COMMON, 0, JSUtil.FormatUIString(500004));
            return;
        }

        // This request is reached only when every check above passes. It sends the activity id and
        // the entry's position, not its config id.
        MsgGodWillTreasure.Instance.ReqGodWillTreasurePurchaserItems((int)ALDAREX.GameDataMgr.godWillTreasureData.activityID, rewardPoolInfoUnit.position);
    }
}
