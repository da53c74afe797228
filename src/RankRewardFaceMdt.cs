/*
 * Shows a ranking reward popup in one of two states passed through SetData. State 0 shows honor
 * and gold from a DayRankInfo; state 1 shows only a gold amount, with the gold icon moved to the
 * horizontal centre. OnInit records the gold icon's position for OnClose to restore. OnOpen plays
 * a sound, shows the reward group after half a second and fills the view.
 */
using System.Collections.Generic;
using UI;
using UnityEngine;
using ZMG;

public class RankRewardFaceMdt : MediatorBase<RankRewardFaceView>
{
    private List<GameObject> items = new List<GameObject>();
    /// <summary>
    /// Kept as passed. SetDataView reads index 0 as an int state and index 1 as its payload, so
    /// SetData must run before OnOpen.
    /// </summary>
    private object[] datas;
    private Vector3 golbPos;

    public override PanelVO uiData
    {
        get
        {
            return PanelData.GetPanelVO(PanelID.RankReward);
        }
    }

    public override void OnDestroy()
    {
        items.Clear();
    }

    public override void OnClose()
    {
        // SetDataView centres the gold icon for state 1; its original position is restored here so
        // that a later state 0 open starts from it.
        view.Icon_golb.mTransform.localPosition = golbPos;
    }

    public override void OnInit()
    {
        JSUtil.SetAnchor(view.BG, 228, -221, -2, 2, go, 2);
        golbPos = view.Icon_golb.mTransform.localPosition;
    }

    public override void OnOpen()
    {
        SoundMgr.PlaySound(241);
        UIEventListener.Get(view.BackBtn_sp.gameObject).onClick += OnClick_Back;

        // Hidden now, and shown again by a call delayed 0.5 seconds.
        view.RankReward_go.SetActive(false);
        BehaviourUtil.DelayCall(0.5f, () =>
        {
            view.RankReward_go.SetActive(true);
        });
        SetDataView();
    }

    public override int needPanelNum { get { return 3; } }

    public override void SetData(params object[] datas)
    {
        this.datas = datas;
    }

    public void SetDataView()
    {
        // Any state other than 0 or 1 turns off both effects and leaves the icons unchanged.
        int state = (int)datas[0];
        view.ui_paimingjiangli_texiao_go.SetActive(state == 0);
        view.ui_zuigaopaimingjiangli_texiao_go.SetActive(state == 1);

        if (state == 0)
        {
            DayRankInfo info = (DayRankInfo)datas[1];
            view.Icon_sw.SetIconType(() =>
            {
                view.Icon_sw.GoodsIcon.Initialize(ItemData.HONOR);
                view.Icon_sw.GoodsIcon.SetName(JSUtil.FormatUIString(17));
                view.Icon_sw.GoodsIcon.SetGoodNum(info.addHonor);
            });
            view.Icon_golb.SetIconType(() =>
            {
                view.Icon_golb.GoodsIcon.Initialize(ItemData.GOLD);
                view.Icon_golb.GoodsIcon.SetName(JSUtil.FormatUIString(18));
                view.Icon_golb.GoodsIcon.SetGoodNum(info.addGold);
            });

        }
        else if (state == 1)
        {
            Vector3 mVector3 = view.Icon_golb.mTransform.localPosition;
            // Only x is zeroed while y and z are kept, e.g. (-120, 40, 0) becomes (0, 40, 0).
            view.Icon_golb.mTransform.localPosition = new Vector3(0.0f, mVector3.y, mVector3.z);
            view.Icon_golb.SetIconType(() =>
            {
                view.Icon_golb.GoodsIcon.Initialize(ItemData.GOLD);
                view.Icon_golb.GoodsIcon.SetName(JSUtil.FormatUIString(18));
                view.Icon_golb.GoodsIcon.SetGoodNum((uint)datas[1]);
            });
        }
    }

    private void OnClick_Back(GameObject go)
    {
        ALDAREX.FaceCenter.CloseRankRewardFace();
    }
}
