/*
 * One day tile in the check-in grid. UpdataDayItem reads that day's entry and config, turns its
 * CheckState into frame sprite, stamp label, collider, tips flag and red point through SetItem,
 * and then fills the reward icon. A click in NotCheckIn sends a check-in request. A click in
 * CanSupplement fills the shared dialog unit and opens the confirm dialog, whose OK calls
 * ReqCanSupplement; that checks gold before sending the make-up request.
 */
using UnityEngine;
using UI;
using ZMG;

public class DayCheckInItem : ItemBase
{

    #region Unity原生接口
    //签到后不能二次点击，只能点击补签
    public const string NAME = "UI/CheckInGiftGivingUI/DayCheckInItem.prefab";
    UISprite Sprite_Frame_sp;
    GameObject Icon_go;
    UISprite Sprite_label_sp;
    GameObject RedPoint_go;
    BoxCollider boxCollider;
    public override void OnAwake(GameObject viewGO)
    {
        base.OnAwake(viewGO);
        Sprite_Frame_sp = mTransform.GetComponent<UISprite>();
        Icon_go = mTransform.Find("Icon_go").gameObject;
        Sprite_label_sp = mTransform.Find("Sprite_label_sp").GetComponent<UISprite>();
        RedPoint_go = mTransform.Find("RedPoint_go").gameObject;
        boxCollider = mTransform.GetComponent<BoxCollider>();
        icon = new InstanceIconItem(Icon_go.gameObject, IconType.Icon_goods);
        data = ALDAREX.GameDataMgr.checkInGiftGivingData;
        UIEventListener.Get(mTransform.gameObject).onClick = OnClickCheckIn;
    }
    public void UpdataDayItem(int index)
    {
        // index must be valid for daysRewardList; the config is looked up by the entry's id, not
        // by the index.
        id = (int)data.daysRewardList[index].id;
        cfg = CfgMgr.Instance.GetActivityConsumeSignCfg(id);
        checkState = data.daysRewardList[index].checkState;
        // In all four handled states, tips are on exactly when the collider is off. Clickable
        // tiles (NotCheckIn, CanSupplement) therefore pass taps to OnClickCheckIn, while the rest
        // open item tips from the icon.
        switch (checkState)
        {
            case CheckState.Unopened:
            case CheckState.ClaimNotSatisfied:
                SetItem(false, false, "BG_qiandao1", true, false);
                break;
            case CheckState.NotCheckIn:
                SetItem(false, true, "BG_qiandao2", false, true);
                break;
            case CheckState.CheckIn:
                SetItem(true, false, "BG_qiandao1", true, false);
                Sprite_label_sp.spriteName = "yiqian";
                break;
            case CheckState.CanSupplement:
                SetItem(true, true, "BG_qiandao1", false, false);
                Sprite_label_sp.spriteName = "buqian";
                break;
        }
        // Hides the icon when the config id is not positive, though the icon setup below still
        // runs.
        Icon_go.SetActive(cfg.id > 0 ? true : false);
        icon.SetIconType(() =>
        {
            icon.GoodsIcon.Initialize((uint)cfg.rewardItem);
            icon.GoodsIcon.SetGoodNum((uint)(cfg.itemNum));
            icon.GoodsIcon.SetTipsFace(canOnClick);
        });
    }
    public void SetItem(bool labelSp, bool box, string spriteName, bool canOnClick, bool redPoint)
    {
        Sprite_label_sp.gameObject.SetActive(labelSp);
        Sprite_Frame_sp.spriteName = spriteName;
        boxCollider.enabled = box;
        this.canOnClick = canOnClick;
        RedPoint_go.SetActive(redPoint);
    }
    public void OnClickCheckIn(GameObject go)
    {
        switch (checkState)
        {
            case CheckState.NotCheckIn:
                {
                    // The request names the day by the config's signDays and not by the tile's
                    // position.
                    MsgCheckInGiftGiving.Instance.ReqCheckIn((uint)cfg.signDays, data.activityID);
                }
                break;
            case CheckState.CanSupplement:
                {
                    string tips = JSUtil.FormatUIString(500108, data.complementCost);
                    ALDAREX.GameDataMgr.commonData.checkInDialogUnit.btnClick = ReqCanSupplement;
                    // With Default, the dialog puts parms[1] (string 23) on OK and parms[0]
                    // (string 24) on Cancel.
                    ALDAREX.GameDataMgr.commonData.checkInDialogUnit.buttonState = buttonState.Default;
                    ALDAREX.GameDataMgr.commonData.checkInDialogUnit.downTipsStr = tips;
                    ALDAREX.GameDataMgr.commonData.checkInDialogUnit.centerTipsStr = "";
                    ALDAREX.GameDataMgr.commonData.checkInDialogUnit.parms = new string[2] { JSUtil.FormatUIString(24), JSUtil.FormatUIString(23) };
                    // Attached only when the config has a reward; the dialog shows just the first
                    // prop item.
                    if (cfg.rewardItem > 0)
                    {
                        Items propItem = new Items((uint)cfg.rewardItem, (uint)cfg.itemNum);
                        ALDAREX.GameDataMgr.commonData.checkInDialogUnit.propItems.Add(propItem);
                    }
                    ALDAREX.FaceCenter.OpenCheckInGiftDialogFace();
                }
                break;
            default:
                {
                    // Other states have their collider off, so a click landing here means the
                    // state and the collider disagree.
                    EDebug.LogError("状态不对，不能点击" + checkState);
                }
                break;
        }
    }
    public void ReqCanSupplement()
    {
        // Gold is checked here before sending; on a shortage only a toast is shown and nothing is
        // sent.
        if (ALDAREX.GameDataMgr.playerData.Gold >= data.complementCost)
        {
            MsgCheckInGiftGiving.Instance.ReqCanSupplement((uint)cfg.signDays, data.activityID);
        }
        else
        {
            FloatTextMgr.FloatText(FLOAT_TEXT_ID.FTI_NORMAL, 0, JSUtil.FormatUIString(3222));
        }
    }

    public override void OnDestroy()
    {
        base.OnDestroy();
        icon.Clear();
        Sprite_Frame_sp = null;
        Icon_go = null;
        Sprite_label_sp = null;
        RedPoint_go = null;
    }
    #endregion

    #region 参数定义
    int id;
    JSCActivityConsumeSignCfg cfg;
    InstanceIconItem icon;
    CheckState checkState;
    /// <summary>
    /// Starts true so tips work before the first SetItem call.
    /// </summary>
    bool canOnClick = true;
    CheckInGiftGivingData data;
    #endregion
}
