/*
 * Shows one reward tier. OnAwake finds the children and builds four goods icon slots. UpdataItem
 * shows the tier's recharge requirement, picks the button text by whether the shared total meets
 * it, shows the button or the claimed badge by state and fills the icons whose item id is above 0.
 * A click below the requirement opens the VIP face; otherwise, a tier whose state is 0 sends an
 * exchange request for the activity and the tier's total.
 */
using UnityEngine;
using DRARIRO;
using CEvent;
using Ixlarel.Asset;

public class GiveRechargeItem : UI.ItemBase {
    public const string NAME = "UI/GiveAwayUI/GiveAwaySSSItem.prefab";
    private GameObject PublicInfo_go;
    private GameObject Icon01_go;
    private GameObject Icon02_go;
    private GameObject Icon03_go;
    private GameObject Icon04_go;
    private UISprite Function_sp;
    private UILabel Function_txt;
    private UILabel context_txt;
    private UISprite haveFunction_sp;

    private GiveAwayUnit unit;
    /// <summary>
    /// Shared activity data, read when the row is shown and again on each click.
    /// </summary>
    private GiveAwaySSSData data;

    private InstanceIconItem[] ExtraAwardIcon;

    #region UI组件
    public override void OnAwake(GameObject viewGO) {
        base.OnAwake(viewGO);
        data = ALDAREX.GameDataMgr.giveAwaySSSData;
        PublicInfo_go  = mTransform.Find("PublicInfo_go").gameObject;
        Icon01_go      = mTransform.Find("PublicInfo_go/Icon01_go").gameObject;
        Icon02_go      = mTransform.Find("PublicInfo_go/Icon02_go").gameObject;
        Icon03_go      = mTransform.Find("PublicInfo_go/Icon03_go").gameObject;
        Icon04_go      = mTransform.Find("PublicInfo_go/Icon04_go").gameObject;
        Function_sp    = mTransform.Find("Function_sp").GetComponent<UISprite>();
        Function_txt   = mTransform.Find("Function_sp/Function_txt").GetComponent<UILabel>();
        context_txt    = mTransform.Find("context_txt").GetComponent<UILabel>();
        haveFunction_sp= mTransform.Find("haveFunction_sp").GetComponent<UISprite>();

        // Four slots matched by index to unit.itemId and unit.itemNum, so both arrays need at
        // least four entries.
        ExtraAwardIcon = new InstanceIconItem[4];
        ExtraAwardIcon[0] = new InstanceIconItem(Icon01_go, IconType.Icon_goods);
        ExtraAwardIcon[1] = new InstanceIconItem(Icon02_go, IconType.Icon_goods);
        ExtraAwardIcon[2] = new InstanceIconItem(Icon03_go, IconType.Icon_goods);
        ExtraAwardIcon[3] = new InstanceIconItem(Icon04_go, IconType.Icon_goods);
        UIEventListener.Get(Function_sp.gameObject).onClick = OnClickExchange;
    }
    #endregion
    #region UI赋值
    /// <summary>
    /// 更新
    /// </summary>
    public void UpdataItem(GiveAwayUnit unit) {
        this.unit = unit;
        context_txt.text = JSUtil.FormatUIString(500169, unit.totalRecharge);
        // Example: total 300 against a tier of 500 shows the unfinished text, and a click then
        // opens the VIP face.
        Function_txt.text = (data.totalRecharge >= unit.totalRecharge) ? JSUtil.FormatUIString((int)UITxt.GIVEAWAYSSS_EXCHANGE) : JSUtil.FormatUIString((int)UITxt.GIVEAWAYSSS_UNFINISHED);
        // State 0 shows the button and state 1 the claimed badge; any other value hides both.
        Function_sp.gameObject.SetActive(unit.state == 0);
        haveFunction_sp.gameObject.SetActive(unit.state == 1);
        Icon01_go.SetActive(unit.itemId[0] > 0);
        Icon02_go.SetActive(unit.itemId[1] > 0);
        Icon03_go.SetActive(unit.itemId[2] > 0);
        Icon04_go.SetActive(unit.itemId[3] > 0);
        SetIcon(ExtraAwardIcon[0],unit.itemId[0],unit.itemNum[0]);
        SetIcon(ExtraAwardIcon[1],unit.itemId[1],unit.itemNum[1]);
        SetIcon(ExtraAwardIcon[2],unit.itemId[2],unit.itemNum[2]);
        SetIcon(ExtraAwardIcon[3],unit.itemId[3],unit.itemNum[3]);
    }
    #endregion
    #region 点击事件
    /// <summary>
    /// Reads the unit stored by the last UpdataItem, so the row must be filled before it is
    /// clicked.
    /// </summary>
    public void OnClickExchange(GameObject go) {
        if (data.totalRecharge < unit.totalRecharge) {
            ALDAREX.FaceCenter.OpenVipFace(1, false);
            return;
        }
        // Only state 0 sends, so a claimed tier is not requested again.
        if (data.totalRecharge >= unit.totalRecharge && unit.state == 0) {
            MsgGiveAwaySSS.Instance.ReqExchange(data.activityID,(uint)unit.totalRecharge);
        }
    }
    #endregion
    public void SetIcon(InstanceIconItem icon, int id, int num) {
        // An id of 0 or less leaves the icon as it was; UpdataItem hides its GameObject.
        if (id > 0) {
            icon.SetIconType(() => {
                icon.GoodsIcon.Initialize((uint)id);
                icon.GoodsIcon.SetGoodNum(JSUtil.NumToString((uint)num, 2));
                icon.GoodsIcon.SetTipsFace();
            });
        }
    }

    public override void OnDestroy() {
        base.OnDestroy();
        PublicInfo_go = null;
        Icon01_go = null;
        Icon02_go = null;
        Icon03_go = null;
        Icon04_go = null;
        Function_sp = null;
        Function_txt = null;
        context_txt = null;
        haveFunction_sp = null;
        // Clears each icon slot before the array is dropped.
        for (int i = 0; i < ExtraAwardIcon.Length; ++i) {
            ExtraAwardIcon[i].Clear();
        }
        ExtraAwardIcon = null;

    } 
}
