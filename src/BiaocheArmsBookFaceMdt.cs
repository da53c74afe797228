/*
 * Shows a small info panel with three goods icons for fixed item ids. OnInit wraps the three icon
 * objects and wires the close button. Every OnOpen re-initialises the icons through SetIcon, which
 * sets size and tip behaviour inside the icon's deferred callback. OnDestroy clears each wrapper
 * and drops the array.
 */
using UnityEngine;
using Ixlarel.Asset;

/// <summary>
/// 镖车兵书信息介绍界面
/// </summary>
public class BiaocheArmsBookFaceMdt : UI.MediatorBase<BiaocheArmsBookUIPanel>
{
    private InstanceIconItem[] ArmsBookIcon;

    public override PanelVO uiData
    {
        get
        {
            return PanelData.GetPanelVO(PanelID.OpenBiaocheArmsFace);
        }
    }

    //mediator回调
    public override void OnInit()
    {
        // The array length matches the three icon objects the view exposes and the three ids set
        // in UpdataIcon.
        ArmsBookIcon = new InstanceIconItem[3];
        ArmsBookIcon[0] = new InstanceIconItem(view.Icon01_go, IconType.Icon_goods);
        ArmsBookIcon[1] = new InstanceIconItem(view.Icon02_go, IconType.Icon_goods);
        ArmsBookIcon[2] = new InstanceIconItem(view.Icon03_go, IconType.Icon_goods);
        UIEventListener.Get(view.CloseBtn_sp.gameObject).onClick = OnClickClose;
    }

    public override void OnOpen()
    {
        // Icons are refilled on each open, not just once at init.
        UpdataIcon();
    }

    private void UpdataIcon()
    {
        SetIcon(ArmsBookIcon[0], 8000001);
        SetIcon(ArmsBookIcon[1], 8000002);
        SetIcon(ArmsBookIcon[2], 8000003);
    }

    private void SetIcon(InstanceIconItem icon, int id)
    {
        // Non-positive ids leave the icon as it was.
        if (id <= 0) return;
        icon.SetIconType(() =>
        {
            icon.GoodsIcon.Initialize((uint)id);
            icon.GoodsIcon.SetGoodSize(48);
            icon.GoodsIcon.SetTipsFace(true);
        });
    }

    //关闭
    private void OnClickClose(GameObject go)
    {
        ALDAREX.FaceCenter.CloseBiaocheArmsBookFace();
    }

    public override void OnClose()
    {
    }

    public override void OnDestroy()
    {
        base.OnDestroy();
        // Clears each wrapper before dropping the array, so no icon keeps its loaded content.
        for (int i = 0; i < ArmsBookIcon.Length; i++)
        {
            ArmsBookIcon[i].Clear();
        }
        ArmsBookIcon = null;
    }
}
