/*
 * Mediator for a reward-contents popup: SetData stores an activity id, and OnOpen picks a
 * small-recharge config matching that id and the current rewardIndex from activityData, then fills
 * one or three reward icons with its item ids and counts. Both close buttons route to the same
 * close call through FaceCenter.
 */
using System.Collections.Generic;
using UnityEngine;

public class JiangLiNeiRongFaceMdt : UI.MediatorBase<JiangLiNeiRongFaceView>
{
    /// <summary>
    /// Stays 0 unless SetData receives a first argument, which must be a boxed int or the cast
    /// throws.
    /// </summary>
    private int activityId = 0;
    # region 实现方法

    public override PanelVO uiData
    {
        get { return PanelData.GetPanelVO(PanelID.JiangLiNeiRongFace); }
    }

    public override int needPanelNum
    {
        get { return 1; }
    }


    public override void OnInit()
    {
        UIEventListener.Get(view.Btn_guanBi_sp.gameObject).onClick = CloseClick;
        UIEventListener.Get(view.Btn_Close_sp.gameObject).onClick = CloseClick;
    }

    private void CloseClick(GameObject go)
    {
        ALDAREX.FaceCenter.CloseJiangLiNeiRongFaceMdt();
    }

    public override void OnDestroy()
    {
    }

    public override void OnClose()
    {
    }

    public override void SetData(params object[] datas)
    {
        if(datas != null && datas.Length>0)
        {
            this.activityId = (int)datas[0];
        }
    }

    public override void OnOpen()
    {
        // The initial 1 is overwritten at once by rewardIndex, which is the count to match.
        int needCount = 1;
        needCount = ALDAREX.GameDataMgr.activityData.rewardIndex;
        // Fallback: the config looked up directly by the count is kept when no entry has both this
        // activityId and this count.
        JSCSmallRechargeCfg cfg = CfgMgr.Instance.GetSmallRechargeCfg(needCount);
        Dictionary<int, JSCSmallRechargeCfg>.Enumerator enumerator = CfgMgr.Instance.GetSmallRechargeCfgDic().GetEnumerator();
        // Scans the small-recharge configs and stops at the first with matching activityID and
        // count; with activityId 5 and rewardIndex 2, the first entry having activityID 5 and
        // count 2 wins.
        while (enumerator.MoveNext())
        {
            if (enumerator.Current.Value.activityID == activityId)
            {
                if (enumerator.Current.Value.count == needCount)
                {
                    cfg = enumerator.Current.Value;
                    break;
                }
            }
        }
        // A config with id 6 shows only the middle icon, filled from Reward1; any other config
        // shows all three icons filled from Reward1 to Reward3 in order.
        if(cfg.id == 6)
        {
            view.InsIcon_1.mTransform.gameObject.SetActive(false);
            view.InsIcon_2.mTransform.gameObject.SetActive(true);
            view.InsIcon_3.mTransform.gameObject.SetActive(false);
            view.InsIcon_2.SetIconType(() =>
            {
                view.shuLiang_2_txt.text = cfg.Reward1_Num + "";
                view.InsIcon_2.GoodsIcon.Initialize((uint)cfg.Reward1_ID);
                view.InsIcon_2.GoodsIcon.SetTipsFace(true);
            });
        }
        else
        {
            view.InsIcon_1.mTransform.gameObject.SetActive(true);
            view.InsIcon_2.mTransform.gameObject.SetActive(true);
            view.InsIcon_3.mTransform.gameObject.SetActive(true);
            view.InsIcon_1.SetIconType(() =>
            {
                view.shuLiang_1_txt.text = cfg.Reward1_Num + "";
                view.InsIcon_1.GoodsIcon.Initialize((uint)cfg.Reward1_ID);
                view.InsIcon_1.GoodsIcon.SetTipsFace(true);
            });
            view.InsIcon_2.SetIconType(() =>
            {
                view.shuLiang_2_txt.text = cfg.Reward2_Num + "";
                view.InsIcon_2.GoodsIcon.Initialize((uint)cfg.Reward2_ID);
                view.InsIcon_2.GoodsIcon.SetTipsFace(true);
            });
            view.InsIcon_3.SetIconType(() =>
            {
                view.shuLiang_3_txt.text = cfg.Reward3_Num + "";
                view.InsIcon_3.GoodsIcon.Initialize((uint)cfg.Reward3_ID);
                view.InsIcon_3.GoodsIcon.SetTipsFace(true);
            });
        }
    }

    #endregion
}
