/*
 * Drives one row of a holiday activity task list. OnAwake resolves each child node by its path in
 * the prefab, wraps the icon slots and wires the three clickable nodes. Init then takes an
 * ActivityTaskUnit and refreshes the icons, labels, discount badge and button from it, in that
 * order. Exchange rows show a result icon with one or two input icons, and other rows show up to
 * five reward icons. Clicks write the row's unit and choices into the shared activityData before
 * opening another face, so Init must have run before any click.
 */
using UI;
using UnityEngine;

public class HolidayActivityTaskItem : ItemBase
{
    /// <summary>
    /// Prefab path for this row; OnAwake's Find paths follow the node layout inside it, and a path
    /// that is not found makes Find return null so the chained gameObject or GetComponent call
    /// throws.
    /// </summary>
    public const string NAME = "UI/HuoDongUI/HolidayActivityTaskItem.prefab";

    /// <summary>
    /// Node handles filled in OnAwake; HideInInspector keeps these public fields out of the Unity
    /// inspector.
    /// </summary>
    [HideInInspector] public GameObject PublicInfo_go;
    [HideInInspector] public GameObject Icon01_go;
    [HideInInspector] public UILabel Iconnum01_txt;
    [HideInInspector] public GameObject Icon02_go;
    [HideInInspector] public UILabel Iconnum02_txt;
    [HideInInspector] public GameObject Icon03_go;
    [HideInInspector] public UILabel Iconnum03_txt;
    [HideInInspector] public GameObject Icon04_go;
    [HideInInspector] public UILabel Iconnum04_txt;
    [HideInInspector] public GameObject Icon05_go;
    [HideInInspector] public UILabel Iconnum05_txt;
    [HideInInspector] public GameObject privateInfo_go;
    [HideInInspector] public GameObject Exchange_go;
    [HideInInspector] public GameObject ExchangeIcon01_go;
    [HideInInspector] public GameObject IconArrow01_go;
    [HideInInspector] public GameObject ExchangeIcon02_go;
    [HideInInspector] public GameObject IconArrow02_go;
    [HideInInspector] public GameObject ExchangeIconResult_go;
    [HideInInspector] public UISprite Function_sp;
    [HideInInspector] public UILabel Function_txt;
    [HideInInspector] public UILabel progress_txt;
    [HideInInspector] public UILabel context_txt;
    [HideInInspector] public UILabel num_txt;
    [HideInInspector] public UILabel name_txt;
    [HideInInspector] public UISprite haveFunction_sp;
    [HideInInspector] public GameObject discount_go;
    [HideInInspector] public UILabel discount_txt;
    [HideInInspector] public UILabel Label_VIPLV_txt;

    /// <summary>
    /// Wrappers over the five reward slots of the public layout, created in OnAwake and filled
    /// through SetGoodsIcon.
    /// </summary>
    private InstanceIconItem Icon01;
    private InstanceIconItem Icon02;
    private InstanceIconItem Icon03;
    private InstanceIconItem Icon04;
    private InstanceIconItem Icon05;
    /// <summary>
    /// Exchange layout slots: ExchangeIcon01 and ExchangeIcon02 show the inputs from propIDArr[1]
    /// and [2], and ExchangeIconResult shows propIDArr[0].
    /// </summary>
    private InstanceIconItem ExchangeIcon01;
    private InstanceIconItem ExchangeIcon02;
    private InstanceIconItem ExchangeIconResult;

    /// <summary>
    /// Row data set by Init; every update method and click handler reads it, so it is null until
    /// Init runs.
    /// </summary>
    private ActivityTaskUnit unit;

    /// <summary>
    /// Collider on the function button; ShowFunctionButton enables or disables it to turn clicks on
    /// or off without hiding the button.
    /// </summary>
    private BoxCollider functionBox;

    public override void OnAwake(GameObject viewGO)
    {
        base.OnAwake(viewGO);
        PublicInfo_go = mTransform.Find("PublicInfo_go").gameObject;
        Icon01_go = mTransform.Find("PublicInfo_go/Icon01_go").gameObject;
        Iconnum01_txt = mTransform.Find("PublicInfo_go/Icon01_go/Iconnum01_txt").GetComponent<UILabel>();
        Icon02_go = mTransform.Find("PublicInfo_go/Icon02_go").gameObject;
        Iconnum02_txt = mTransform.Find("PublicInfo_go/Icon02_go/Iconnum02_txt").GetComponent<UILabel>();
        Icon03_go = mTransform.Find("PublicInfo_go/Icon03_go").gameObject;
        Iconnum03_txt = mTransform.Find("PublicInfo_go/Icon03_go/Iconnum03_txt").GetComponent<UILabel>();
        Icon04_go = mTransform.Find("PublicInfo_go/Icon04_go").gameObject;
        Iconnum04_txt = mTransform.Find("PublicInfo_go/Icon04_go/Iconnum04_txt").GetComponent<UILabel>();
        Icon05_go = mTransform.Find("PublicInfo_go/Icon05_go").gameObject;
        Iconnum05_txt = mTransform.Find("PublicInfo_go/Icon05_go/Iconnum05_txt").GetComponent<UILabel>();
        privateInfo_go = mTransform.Find("privateInfo_go").gameObject;
        Exchange_go = mTransform.Find("privateInfo_go/Exchange_go").gameObject;
        ExchangeIcon01_go = mTransform.Find("privateInfo_go/Exchange_go/ExchangeIcon01_go").gameObject;
        IconArrow01_go = mTransform.Find("privateInfo_go/Exchange_go/ExchangeIcon01_go/IconArrow01_go").gameObject;
        ExchangeIcon02_go = mTransform.Find("privateInfo_go/Exchange_go/ExchangeIcon02_go").gameObject;
        IconArrow02_go = mTransform.Find("privateInfo_go/Exchange_go/ExchangeIcon02_go/IconArrow02_go").gameObject;
        ExchangeIconResult_go = mTransform.Find("privateInfo_go/Exchange_go/ExchangeIconResult_go").gameObject;
        Function_sp = mTransform.Find("Function_sp").GetComponent<UISprite>();
        Function_txt = mTransform.Find("Function_sp/Function_txt").GetComponent<UILabel>();
        progress_txt = mTransform.Find("progress_txt").GetComponent<UILabel>();
        context_txt = mTransform.Find("context_txt").GetComponent<UILabel>();
        num_txt = mTransform.Find("num_txt").GetComponent<UILabel>();
        name_txt = mTransform.Find("name_txt").GetComponent<UILabel>();
        haveFunction_sp = mTransform.Find("haveFunction_sp").GetComponent<UISprite>();
        discount_go = mTransform.Find("discount_go").gameObject;
        discount_txt = mTransform.Find("discount_go/discount_txt").GetComponent<UILabel>();
        Label_VIPLV_txt = mTransform.Find("Label_VIPLV_txt").GetComponent<UILabel>();
        functionBox = Function_sp.GetComponent<BoxCollider>();

        // Every slot, including both exchange inputs and the result, is typed as a goods icon.
        Icon01 = new InstanceIconItem(Icon01_go, IconType.Icon_goods);
        Icon02 = new InstanceIconItem(Icon02_go, IconType.Icon_goods);
        Icon03 = new InstanceIconItem(Icon03_go, IconType.Icon_goods);
        Icon04 = new InstanceIconItem(Icon04_go, IconType.Icon_goods);
        Icon05 = new InstanceIconItem(Icon05_go, IconType.Icon_goods);
        ExchangeIcon01 = new InstanceIconItem(ExchangeIcon01_go, IconType.Icon_goods);
        ExchangeIcon02 = new InstanceIconItem(ExchangeIcon02_go, IconType.Icon_goods);
        ExchangeIconResult = new InstanceIconItem(ExchangeIconResult_go, IconType.Icon_goods);

        // Only the function button and the two arrows react to clicks, and the arrows stay hidden
        // unless UpdateIcon finds more than one candidate id.
        UIEventListener.Get(Function_sp.gameObject).onClick = OnFunctionClick;
        UIEventListener.Get(IconArrow01_go).onClick = IconArrow01Click;
        UIEventListener.Get(IconArrow02_go).onClick = IconArrow02Click;
    }

    private void OnFunctionClick(GameObject go)
    {
        // The unit is recorded as the selected task on every click, even for states that open
        // nothing.
        ALDAREX.GameDataMgr.activityData.curSeleteTaskUnit = unit;
        // A jump state with jumpID 0 falls through, and since it is not recharge either, the click
        // only records the selection.
        if (unit.buttonState == ActivityButtonState.jump && unit.jumpID != 0)
        {
            ALDAREX.GameDataMgr.faceGotoData.FaceGoto(unit.jumpID, "");
            return;
        }
        if (unit.buttonState == ActivityButtonState.recharge)
        {
            ALDAREX.FaceCenter.OpenVipFace(1, false, 0u);
        }
    }

    private void IconArrow01Click(GameObject go)
    {
        // Both arrows read the config matching the row type, the same one UpdateIcon used to
        // show them.
        if (unit.activityType == ActitityType.YuBiExchange)
        {
            JSCActivityYubiExchangeCfg ycfg = CfgMgr.Instance.GetActivityYubiExchangeCfg(unit.id);
            // needItemID1 is parsed into the list of interchangeable ids for input slot 1, the
            // slot that ExchangeIcon01 shows from propIDArr[1].
            OpenExchangeChoice(JSUtil.GetArticle_Int(ycfg.needItemID1), 1);
            return;
        }
        // Any type other than YuBiExchange reads the item exchange config; HolidayRechange rows
        // keep their arrows hidden, so they do not reach this handler.
        JSCActivityItemExchangeCfg cfg = CfgMgr.Instance.GetActivityItemExchangeCfg(unit.id);
        OpenExchangeChoice(JSUtil.GetArticle_Int(cfg.needItemID1), 1);
    }

    private void IconArrow02Click(GameObject go)
    {
        if (unit.activityType == ActitityType.YuBiExchange)
        {
            JSCActivityYubiExchangeCfg ycfg = CfgMgr.Instance.GetActivityYubiExchangeCfg(unit.id);
            // Same as the first arrow, but for needItemID2 and slot 2.
            OpenExchangeChoice(JSUtil.GetArticle_Int(ycfg.needItemID2), 2);
            return;
        }
        JSCActivityItemExchangeCfg cfg = CfgMgr.Instance.GetActivityItemExchangeCfg(unit.id);
        OpenExchangeChoice(JSUtil.GetArticle_Int(cfg.needItemID2), 2);
    }

    //打开兑换选择
    private void OpenExchangeChoice(int[] exchangeIDs, int index)
    {
        // All four values are written to activityData before OpenActivityExchangeChoiceFace is
        // called, so they are already set when it runs. index is 1 or 2 and picks the propIDArr
        // entry stored as curItemsExchangeID; for example, index 2 stores unit.propIDArr[2], the
        // id shown in ExchangeIcon02.
        ALDAREX.GameDataMgr.activityData.itemsExchangeID = exchangeIDs;
        ALDAREX.GameDataMgr.activityData.itemsExchangeIndex = index;
        ALDAREX.GameDataMgr.activityData.curSeleteTaskUnit = unit;
        ALDAREX.GameDataMgr.activityData.curItemsExchangeID = unit.propIDArr[index];
        ALDAREX.FaceCenter.OpenActivityExchangeChoiceFace();
    }

    /// <summary>
    /// Drops every node reference, then lets each icon wrapper release its own content before
    /// nulling it.
    /// </summary>
    public override void OnDestroy()
    {
        base.OnDestroy();
        PublicInfo_go = null;
        Icon01_go = null;
        Iconnum01_txt = null;
        Icon02_go = null;
        Iconnum02_txt = null;
        Icon03_go = null;
        Iconnum03_txt = null;
        Icon04_go = null;
        Iconnum04_txt = null;
        Icon05_go = null;
        Iconnum05_txt = null;
        privateInfo_go = null;
        Exchange_go = null;
        ExchangeIcon01_go = null;
        IconArrow01_go = null;
        ExchangeIcon02_go = null;
        IconArrow02_go = null;
        ExchangeIconResult_go = null;
        Function_sp = null;
        Function_txt = null;
        progress_txt = null;
        context_txt = null;
        num_txt = null;
        name_txt = null;
        haveFunction_sp = null;
        discount_go = null;
        discount_txt = null;
        Label_VIPLV_txt = null;
        functionBox = null;

        Icon01.OnDestroy();
        Icon01 = null;
        Icon02.OnDestroy();
        Icon02 = null;
        Icon03.OnDestroy();
        Icon03 = null;
        Icon04.OnDestroy();
        Icon04 = null;
        Icon05.OnDestroy();
        Icon05 = null;
        ExchangeIcon01.OnDestroy();
        ExchangeIcon01 = null;
        ExchangeIcon02.OnDestroy();
        ExchangeIcon02 = null;
        ExchangeIconResult.OnDestroy();
        ExchangeIconResult = null;
    }

    //设置
    public void Init(ActivityTaskUnit _unit)
    {
        // unit is assigned first because each update below reads it; the four updates touch
        // separate nodes.
        unit = _unit;

        UpdateIcon();
        UpdateLabel();
        UpdateDiscount();
        UpdateButton();
    }

    /// <summary>
    /// Switches the row to the exchange layout, where propIDArr[0] is the result, [1] the first
    /// input and [2] an optional second input, so the array needs at least three entries. For
    /// example, ids {501, 302, 0} show 302 in ExchangeIcon01 and 501 as the result, and hide
    /// ExchangeIcon02.
    /// </summary>
    public void RechangeItem()
    {
        PublicInfo_go.SetActive(false);
        privateInfo_go.SetActive(true);
        ExchangeIcon02_go.SetActive(unit.propIDArr[2] != 0);

        SetGoodsIcon(ExchangeIconResult, 0);
        SetGoodsIcon(ExchangeIcon01, 1);
        if (unit.propIDArr[2] != 0)
        {
            SetGoodsIcon(ExchangeIcon02, 2);
        }
    }

    //设置物品图标
    private void SetGoodsIcon(InstanceIconItem icon, int index)
    {
        // The lambda reads unit and index when it runs, not when it is built. A zero id leaves the
        // icon untouched; otherwise the id is cast to uint and the count at the same index of
        // propNumArr is shown as text.
        icon.SetIconType(() =>
        {
            if (unit.propIDArr[index] == 0)
                return;
            icon.GoodsIcon.Initialize((uint)unit.propIDArr[index]);
            icon.GoodsIcon.SetTipsFace(true);
            icon.GoodsIcon.SetGoodNum(unit.propNumArr[index].ToString());
        });
    }

    private void UpdateIcon()
    {
        // Both arrows start hidden, so only exchange rows whose config lists several ids show
        // them; HolidayRechange never turns them on.
        IconArrow01_go.SetActive(false);
        IconArrow02_go.SetActive(false);

        switch (unit.activityType)
        {
            case ActitityType.HolidayRechange:
                RechangeItem();
                return;
            case ActitityType.ItemsExchange:
            {
                JSCActivityItemExchangeCfg cfg = CfgMgr.Instance.GetActivityItemExchangeCfg(unit.id);
                // An arrow appears only when the parsed id list has more than one entry: a list of
                // three ids shows it, a single id does not.
                IconArrow01_go.SetActive(JSUtil.GetArticle_Int(cfg.needItemID1).Length > 1);
                IconArrow02_go.SetActive(JSUtil.GetArticle_Int(cfg.needItemID2).Length > 1);
                RechangeItem();
                return;
            }
            case ActitityType.YuBiExchange:
            {
                JSCActivityYubiExchangeCfg cfg = CfgMgr.Instance.GetActivityYubiExchangeCfg(unit.id);
                IconArrow01_go.SetActive(JSUtil.GetArticle_Int(cfg.needItemID1).Length > 1);
                IconArrow02_go.SetActive(JSUtil.GetArticle_Int(cfg.needItemID2).Length > 1);
                RechangeItem();
                return;
            }
        }

        // Any other activity type uses the public layout of five slots, reading propIDArr[0]
        // through [4], so the array must hold at least five entries.
        PublicInfo_go.SetActive(true);
        privateInfo_go.SetActive(false);

        GameObject[] iconGos = { Icon01_go, Icon02_go, Icon03_go, Icon04_go, Icon05_go };
        InstanceIconItem[] icons = { Icon01, Icon02, Icon03, Icon04, Icon05 };
        // Visibility is set for every slot first, then only non-zero slots are filled; a zero id
        // hides its slot and leaves its icon as it was.
        for (int i = 0; i < iconGos.Length; i++)
        {
            iconGos[i].SetActive(unit.propIDArr[i] != 0);
        }
        for (int i = 0; i < icons.Length; i++)
        {
            if (unit.propIDArr[i] != 0)
            {
                SetGoodsIcon(icons[i], i);
            }
        }
    }

    //设置Label
    private void UpdateLabel()
    {
        context_txt.text = unit.context01;
        num_txt.text = unit.context02;
        name_txt.text = unit.context03;
        progress_txt.text = unit.progressStr;
        Label_VIPLV_txt.text = unit.context04;
    }

    //设置折扣
    private void UpdateDiscount()
    {
        // The badge shows only for a positive discount, but its text is formatted either way.
        discount_go.SetActive(unit.discount > 0f);
        discount_txt.text = JSUtil.FormatUIString(50129, new object[] { unit.discount });
    }

    //设置按钮
    private void ShowFunctionButton(string spriteName, Color color, bool canClick, string text)
    {
        // The button and the done sprite are never shown together: the clickable and disabled
        // states come through here, while the done states in UpdateButton do the reverse.
        Function_sp.gameObject.SetActive(true);
        haveFunction_sp.gameObject.SetActive(false);
        Function_sp.spriteName = spriteName;
        Function_sp.color = color;
        // With the collider off, clicks stop while the button stays visible.
        functionBox.enabled = canClick;
        Function_txt.text = text;
    }

    private bool ShowPicTips()
    {
        // These five types use the picture variants of the done sprites; all other types get the
        // tips variants.
        return unit.activityType == ActitityType.ReturnGifts
            || unit.activityType == ActitityType.CumulativeLogin
            || unit.activityType == ActitityType.EveryDayRecharge
            || unit.activityType == ActitityType.ChallengeGift
            || unit.activityType == ActitityType.PrivilegePackage;
    }

    private void UpdateButton()
    {
        // Each state picks a sprite, tint, clickability and text id; a state with no case leaves
        // the button and done sprite as they were.
        switch (unit.buttonState)
        {
            case ActivityButtonState.jump:
                ShowFunctionButton("tiaozhanhuangbutton", Color.white, true, JSUtil.FormatUIString(15, new object[0]));
                break;
            case ActivityButtonState.exchange:
                ShowFunctionButton("tiaozhanhuangbutton", Color.white, true, JSUtil.FormatUIString(50321, new object[0]));
                break;
            case ActivityButtonState.recharge:
                ShowFunctionButton("tiaozhanhuangbutton", Color.white, true, JSUtil.FormatUIString(50132, new object[0]));
                break;
            case ActivityButtonState.buy:
                // Buy uses tiaozhanbutton for VIPTM rows and tiaozhanhuangbutton for all others.
                ShowFunctionButton(unit.activityType == ActitityType.VIPTM ? "tiaozhanbutton" : "tiaozhanhuangbutton",
                    Color.white, true, JSUtil.FormatUIString(31, new object[0]));
                break;
            case ActivityButtonState.unfinished:
                // Unfinished tasks show a black, unclickable button.
                ShowFunctionButton("tiaozhanbutton", Color.black, false, JSUtil.FormatUIString(50104, new object[0]));
                break;
            case ActivityButtonState.isCanReward:
                // With canRewardNum 0 or 1 the text is the same as for unfinished; with more, the
                // count goes into the format, so 3 gives string 40872 formatted with 3.
                ShowFunctionButton("tiaozhanbutton", Color.white, true,
                    unit.canRewardNum <= 1
                        ? JSUtil.FormatUIString(50104, new object[0])
                        : JSUtil.FormatUIString(40872, new object[] { unit.canRewardNum }));
                break;
            case ActivityButtonState.beenReward:
                Function_sp.gameObject.SetActive(false);
                haveFunction_sp.gameObject.SetActive(true);
                haveFunction_sp.spriteName = ShowPicTips() ? "lingqupic" : "yilingqutips";
                break;
            case ActivityButtonState.beenBuy:
                Function_sp.gameObject.SetActive(false);
                haveFunction_sp.gameObject.SetActive(true);
                haveFunction_sp.spriteName = ShowPicTips() ? "goumaipic" : "yigoumaitips";
                break;
            case ActivityButtonState.unExchange:
                // unExchange reuses the exchange text but is black and unclickable.
                ShowFunctionButton("tiaozhanhuangbutton", Color.black, false, JSUtil.FormatUIString(50321, new object[0]));
                break;
        }
    }
}
