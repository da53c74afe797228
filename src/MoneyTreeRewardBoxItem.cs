/*
 * Drives one money tree reward box. UpdateItem binds a box unit, loads its reward config, places
 * the box and shows progress by state. A click fills the shared curBoxReward record with the box's
 * rewards and button setup, then opens the common box reward face. State 0 shows a darkened box,
 * state 1 highlights it with an effect and lets the button claim it through RewardBox, and any
 * other state shows a fixed UI string.
 */
using UI;
using UnityEngine;

public class MoneyTreeRewardBoxItem : ItemBase
{
    private UISprite RewardBox_sp;
    private GameObject RewardStar_go;
    private UILabel RewardInfo_txt;
    private GameObject UI_yaoqianshu_baoxiang_go;
    private MoneyTreeRewardBoxUnit unit;
    /// <summary>
    /// Public so the mediator can read needItemNum for its star logic; it is null until the first
    /// UpdateItem.
    /// </summary>
    public JSCMoneytreeRewardCfg cfg;

    public override void OnAwake(GameObject viewGO)
    {
        base.OnAwake(viewGO);
        RewardBox_sp = mTransform.Find("RewardBox_sp").GetComponent<UISprite>();
        RewardStar_go = mTransform.Find("RewardStar_go").gameObject;
        RewardInfo_txt = mTransform.Find("RewardInfo_txt").GetComponent<UILabel>();
        UI_yaoqianshu_baoxiang_go = mTransform.Find("UI_yaoqianshu_baoxiang_go").gameObject;
        UIEventListener.Get(RewardBox_sp.gameObject).onClick = OnRewardClick;
    }

    public override void OnDestroy()
    {
        base.OnDestroy();
        RewardBox_sp = null;
        RewardStar_go = null;
        RewardInfo_txt = null;
        unit = null;
        cfg = null;
        UI_yaoqianshu_baoxiang_go = null;
    }

    public void OnRewardClick(GameObject go)
    {
        // Only state 1 assigns btnClick, pointing it at RewardBox. State 0 sets just the label,
        // and other states also clear btnState.
        if (unit.state == 0)
        {
            ALDAREX.GameDataMgr.commonData.curBoxReward.btnStr = JSUtil.FormatUIString(1001);
        }
        else if (unit.state == 1)
        {
            ALDAREX.GameDataMgr.commonData.curBoxReward.btnClick = RewardBox;
            ALDAREX.GameDataMgr.commonData.curBoxReward.btnStr = JSUtil.FormatUIString(27);
        }
        else
        {
            ALDAREX.GameDataMgr.commonData.curBoxReward.btnState = false;
            ALDAREX.GameDataMgr.commonData.curBoxReward.btnStr = JSUtil.FormatUIString(28);
        }
        ALDAREX.GameDataMgr.commonData.curBoxReward.tipsStr = JSUtil.FormatUIString(42046);
        // Each of the three reward slots is added only when its item ID is positive, so empty
        // slots are skipped.
        if (cfg.itemId1 > 0)
        {
            Items item = new Items((uint)cfg.itemId1, (uint)cfg.itemNum1);
            ALDAREX.GameDataMgr.commonData.curBoxReward.propItems.Add(item);
        }
        if (cfg.itemId2 > 0)
        {
            Items item = new Items((uint)cfg.itemId2, (uint)cfg.itemNum2);
            ALDAREX.GameDataMgr.commonData.curBoxReward.propItems.Add(item);
        }
        if (cfg.itemId3 > 0)
        {
            Items item = new Items((uint)cfg.itemId3, (uint)cfg.itemNum3);
            ALDAREX.GameDataMgr.commonData.curBoxReward.propItems.Add(item);
        }
        ALDAREX.FaceCenter.OpenCommonBoxRewardsFace();
    }

    public void RewardBox()
    {
        MsgActivity.Instance.ReqMoneyTreeRewardBox(unit.activityId, unit.id);
    }

    public void UpdateItem(MoneyTreeRewardBoxUnit unit)
    {
        this.unit = unit;
        // The star is reset on every update; the mediator sets it again only on the box it picks.
        RewardStar_go.SetActive(false);
        mTransform.gameObject.SetActive(true);
        RewardBox_sp.color = unit.state == 0 ? Color.black : Color.white;

        cfg = CfgMgr.Instance.GetMoneytreeRewardCfg(unit.id);
        // Progress reads as total over threshold, e.g. 250/300. It is plain in state 0 and wrapped
        // in a green color tag in state 1.
        string str = EString.EFormat("{0}/{1}", ALDAREX.GameDataMgr.activityData.meneyTreeTotalNum, cfg.needItemNum);
        if (unit.state == 0)
        {
            RewardInfo_txt.text = str;
        }
        else if (unit.state == 1)
        {
            RewardInfo_txt.text = EString.EFormat("[00ff00]{0}[-]", str);
        }
        else
        {
            RewardInfo_txt.text = EString.EFormat("[00ff00]{0}[-]", JSUtil.FormatUIString(28));
        }
        mTransform.localPosition = new Vector3(cfg.uiPos_x, cfg.uiPos_y);

        UI_yaoqianshu_baoxiang_go.SetActive(unit.state == 1);

    }
    public void Hide()
    {
        mTransform.gameObject.SetActive(false);
    }
    public void SetStar()
    {
        RewardStar_go.SetActive(true);
    }
}
