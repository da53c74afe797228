/*
 * Drives one row of the money tree exchange list. It shows the reward icon from an exchange
 * config, builds an ActivityExchangeUnit that describes that exchange, and opens the exchange face
 * when the button is pressed. Init loads the config and the money tree activity record, then fills
 * the unit. UpdateExUnit works out the remaining count from the record's exchange tally and
 * refreshes the button, so the owning mediator calls it again when exchange data changes.
 */
using UI;
using UnityEngine;
using ZMG;

public class MoneytreeExchangeItem : ItemBase
{
    public const string NAME = "UI/MoneytreeUI/MoneytreeExchangeItem.prefab";

    [HideInInspector]
    public GameObject Icon_go;
    [HideInInspector]
    public GameObject Button_go;
    [HideInInspector]
    public UILabel Button_txt;

    private UIButton button_btn;
    private BoxCollider box;
    private InstanceIconItem icon;
    private JSCMoneytreeExchangeCfg cfg;

    private int ID;

    private ActivityExchangeUnit exUnit;
    private ActivityUnit acUnit;
    public override void OnAwake(GameObject viewGO)
    {
        base.OnAwake(viewGO);
        Icon_go = mTransform.Find("Icon_go").gameObject;
        Button_go = mTransform.Find("Button_go").gameObject;
        Button_txt = mTransform.Find("Button_go/Button_txt").GetComponent<UILabel>();
        button_btn = Button_go.GetComponent<UIButton>();
        box = Button_go.GetComponent<BoxCollider>();
        icon = new InstanceIconItem(Icon_go, IconType.Icon_goods);
        UIEventListener.Get(Button_go).onClick = OnBuyBtn;
        // The unit is created once per item and reused; Init and UpdateExUnit only overwrite its
        // fields.
        exUnit = new ActivityExchangeUnit(ExchangeType.moneyTree);
    }

    public override void OnDestroy()
    {
        base.OnDestroy();
        Button_txt = null;
        Icon_go = null;
        Button_go = null;
        button_btn = null;
        cfg = null;
        box = null;
        acUnit = null;
        exUnit = null;
        icon = null;
    }
    private void OnBuyBtn(GameObject go)
    {
        if (!ALDAREX.GameDataMgr.activityData.isHaveActivity(ActitityType.Moneytree))
        {
            //在设置数量前显示没有活动的特殊情况
            ZMG.FloatTextMgr.FloatText(FLOAT_TEXT_ID.ID_10, 0, new object[] { JSUtil.FormatUIString(10000) });
            return;
        }
        // Recomputes the limit just before opening so the exchange face gets the latest remaining
        // count.
        UpdateExUnit();
        ALDAREX.FaceCenter.OpenActivityExchangeFace(exUnit);
    }
    /// <summary>
    /// 传入MoneyTreeEx ID
    /// </summary>
    /// <param name="id"></param>
    public void Init(int id)
    {
        ID = id;
        cfg = CfgMgr.Instance.GetMoneytreeExchangeCfg(ID);
        acUnit = ALDAREX.GameDataMgr.activityData.GetActivityUnit(ActitityType.Moneytree);
        icon.SetIconType(() =>
        {
            
            icon.GoodsIcon.Initialize((uint)cfg.itemID);
            icon.GoodsIcon.SetGoodNum((uint)cfg.itemNum);
            icon.GoodsIcon.SetTipsFace(true);
        });
        SetExUnit();
    }

  private   void SetExUnit()
    {
        // acUnit must already be set by Init, because the activity ID and the exchange tally come
        // from it.
        exUnit.activityID = acUnit.activityID;
        exUnit.id = ID;
        exUnit.itemID = cfg.itemID;
        exUnit.itemNum = cfg.itemNum;
        exUnit.needItem01ID = cfg.needItemID;
        exUnit.needItem01Num = cfg.needItemNum;
        exUnit.titleText = 0;
        UpdateExUnit();
    }

    //防止收到消息后复原
    public void UpdateExUnit()
    {
        // An exchangeTimes of -1 is passed through as numLimit -1. Otherwise the limit is what
        // remains, e.g. 5 allowed with 2 already exchanged gives 3.
        if (cfg.exchangeTimes == -1)
        {
            exUnit.numLimit = -1;
        }
        else
        {
            exUnit.numLimit = cfg.exchangeTimes - acUnit.isHaveExchange[exUnit.id];
        }
        SetButton();
    }

    private void SetButton()
    {
        // Any nonzero limit, including -1, keeps the button clickable. Only a count of 0 disables
        // both the button and its collider, so clicks stop reaching OnBuyBtn.
        if (exUnit.numLimit != 0)
        {
            button_btn.enabled = true;
            box.enabled = true;
            button_btn.state = UIButtonColor.State.Normal;
            Button_txt.text = JSUtil.FormatUIString(40850);
        }
        else
        {
            button_btn.enabled = false;
            box.enabled = false;
            button_btn.state = UIButtonColor.State.Disabled;
            Button_txt.text = JSUtil.FormatUIString(40866);
        }
    }
}
