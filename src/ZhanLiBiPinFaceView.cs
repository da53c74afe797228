/*
 * Adds scroll views, wrap components and a skill icon on top of the inherited ZhanLiBiPin panel.
 * They are bound after the base panel is awakened and released on destroy.
 */
using UnityEngine;

public class ZhanLiBiPinFaceView : ZhanLiBiPinUIPanel
{
    public MUIWrapContent Equipwrap;
    public UIScrollView ZhanLiBiPin_sv;
    public MUIWrapContent PHJLEquipwrap;
    public UIScrollView PaiHangJiangLi_sv;
    public MUIWrapContent DDJLEquipwrap;
    public UIScrollView DaDaoJiangLi_sv;
    public InstanceIconItem jiNengIcon;
    
    public override void OnAwake(GameObject viewGO)
    {
        // Runs first; the grids and Player_inicon read below are inherited members.
        base.OnAwake(viewGO);
        ZhanLiBiPin_sv = mTransform.Find("huoDongPaiMing_go/Obj_HDPM_go/Panel_HDPM_pn").GetComponent<UIScrollView>();
        Equipwrap = Grid_HDPM_go.GetComponent<MUIWrapContent>();
        PaiHangJiangLi_sv = mTransform.Find("huoDongJiangLi_go/Obj_HDJL_go/Panel_HDJL_pn").GetComponent<UIScrollView>();
        PHJLEquipwrap = Grid_HDJL_go.GetComponent<MUIWrapContent>();
        DaDaoJiangLi_sv = mTransform.Find("zhanLiJiangLi_go/Obj_ZLJL_go/Panel_ZLJL_pn").GetComponent<UIScrollView>();
        DDJLEquipwrap = Grid_ZLJL_go.GetComponent<MUIWrapContent>();
        // Wraps the inherited Player_inicon as a skill icon; OnDestroy clears this wrapper before
        // dropping the reference.
        jiNengIcon = new InstanceIconItem(Player_inicon, IconType.Icon_skill);
    }

    public override void OnDestroy()
    {
        base.OnDestroy();
        ZhanLiBiPin_sv = null;
        Equipwrap = null;
        PHJLEquipwrap = null;
        PaiHangJiangLi_sv = null;
        DDJLEquipwrap = null;
        DaDaoJiangLi_sv = null;
        jiNengIcon.Clear();
        jiNengIcon = null;
    }
}
