/*
 * Shows the selected god-equipment unit's attributes before and after awakening plus its awaken
 * description, and replays a slide-in tween on each open; clicking the background closes it.
 */
using CEvent;
using UnityEngine;

public class GodEquipAwakenInfoMdt : UI.MediatorBase<GodEquipAwakenInfoFaceView>
{
    public GodEquipUnit godEquipUnit;

    public override PanelVO uiData
    {
        get { return PanelData.GetPanelVO(PanelID.GodEquipAwakenInfoFace); }
    }

    public override void OnInit()
    {
        // Anchors the background widget before the close handler is attached to the background
        // object.
        JSUtil.SetAnchor(view.mTransform.Find("bg_go/BG (1)").GetComponent<UIWidget>(), 416, -374, -2, 2, go, 2);
        UIEventListener.Get(view.bg_go).onClick = OnCloseClick;
    }

    void OnCloseClick(GameObject go)
    {
        ALDAREX.FaceCenter.CloseGodEquipAwakenInfoFace();
    }

    public override void OnDestroy()
    {
    }

    public override void OnClose()
    {
    }

    public override void OnOpen()
    {
        godEquipUnit = ALDAREX.GameDataMgr.godEquipData.GetGodEquipUnit(ALDAREX.GameDataMgr.godEquipData.curGodEquipID);
        // Indexes 0 to 3 of both attribute arrays map to the attack, HP, physical defense and
        // magic defense labels, in that order.
        view.Before_Atk_txt.text =  EString.EFormat("{0}", godEquipUnit.awakenBeforeAtt[0]);
        view.Before_Hp_txt.text =   EString.EFormat("{0}", godEquipUnit.awakenBeforeAtt[1]);
        view.Before_Phydef_txt.text =   EString.EFormat("{0}", godEquipUnit.awakenBeforeAtt[2]);
        view.Before_magdef_txt.text =   EString.EFormat("{0}", godEquipUnit.awakenBeforeAtt[3]);

        view.Cur_Atk_txt.text = EString.EFormat("{0}", godEquipUnit.awakenCurAtt[0]);
        view.Cur_Hp_txt.text =  EString.EFormat("{0}", godEquipUnit.awakenCurAtt[1]);
        view.Cur_Phydef_txt.text =  EString.EFormat("{0}", godEquipUnit.awakenCurAtt[2]);
        view.Cur_magdef_txt.text = EString.EFormat("{0}", godEquipUnit.awakenCurAtt[3]);

        view.AwakenInfo_txt.text = EString.EFormat("{0}", godEquipUnit.awakenLvDes);

        //播放展开动画
        view.BeforeInfo_go.GetComponent<TweenPosition>().ResetToBeginning();
        view.BeforeInfo_go.GetComponent<TweenPosition>().PlayForward();
    }
}
