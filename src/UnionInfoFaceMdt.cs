/*
 * Shows details for one union. SetData stores the union id and rank. OnOpen wires the close click
 * and requests the details for that id, and the "TOP_UNION_INFO" reply fills the labels. The
 * listener is added in OnInit and removed in OnDestroy, so it lasts as long as the mediator. The
 * rank comes from SetData, not from the reply.
 */
using CEvent;
using UnityEngine;
using UI;
using DRARIRO;

public class UnionInfoFaceMdt : MediatorBase<UnionInfoFaceView> {
    public override PanelVO uiData {
        get { return PanelData.GetPanelVO(PanelID.TopUnionInfo); }
    }

    TopData.FightingPower.RankInfo[] rankList;//排行榜具体内容
    uint unionId;
    uint rank;

    public override void OnDestroy() {
        ZEventCenter.RemoveEventListener("TOP_UNION_INFO", UpdateData);
    }

    public override void OnClose() {
    }

    public override void OnInit() {
        ZEventCenter.AddEventListener("TOP_UNION_INFO", UpdateData);
    }

    /// <summary>
    /// ev.arg must be a TopData.UnionInfo. Members are shown against the level's cap, for example
    /// "12/30".
    /// </summary>
    public void UpdateData(ZEvent ev) {
        TopData.UnionInfo unionInfo = (TopData.UnionInfo)ev.arg;
        view.icon_sp.spriteName = unionInfo.banner;
        view.UnionName_txt.text = unionInfo.unionName;
        view.DeaconName_txt.text = JSUtil.FormatUIString(151, unionInfo.masterName);
        view.Info_txt.text = unionInfo.announcement;
        view.Rank_txt.text = rank.ToString();
        JSCUnionUpgradeCfg unionUpgradeCfg = CfgMgr.Instance.GetUnionUpgradeCfg((int)unionInfo.unionLv);
        view.Peopson_txt.text = unionInfo.unionNum + "/" + unionUpgradeCfg.maxMember;
    }

    public override void OnOpen() {
        UIEventListener.Get(view.Sprite_Bace_sp.gameObject).onClick = OnClick_Close;
        MsgTop.Instance.Req12255(unionId);
    }

    public override int needPanelNum
    {
        get { return 8; }
    }

    /// <summary>
    /// Both values must be boxed uint; unboxing an int as uint throws InvalidCastException. Omitted
    /// values keep their previous ones.
    /// </summary>
    public override void SetData(params object[] datas) {
        if (datas != null) {
            if (datas.Length > 0) {
                unionId = (uint)datas[0];
                if (datas.Length > 1) {
                    rank = (uint)datas[1];
                }
            }
        }
    }

    private void OnClick_Close(GameObject go) {
        ALDAREX.FaceCenter.CloseUnionInfoFace();
    }
}
