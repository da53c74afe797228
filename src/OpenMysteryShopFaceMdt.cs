/*
 * 神秘商店开启面板逻辑
 */
using UnityEngine;
using ZMG;

public class OpenMysteryShopFaceMdt : UI.MediatorBase<OpenMysteryShopFaceView>, IZUpdate
{
    public override PanelVO uiData
    {
        get
        {
            return PanelData.GetPanelVO(PanelID.OpenMysteryShopFace);
        }
    }

    public override int needPanelNum
    {
        get
        {
            return 1;
        }
    }

    public override void OnInit()
    {
        UIEventListener.Get(view.Button_open_go).onClick = OnGoMystery;
        UIEventListener.Get(view.Button_wait_go).onClick = go =>
        {
            ALDAREX.FaceCenter.CloseMysteryShopFace();
        };
    }

    public override void OnOpen()
    {
        // Registers with AllUpdate on open; OnClose removes the registration, so each open pairs
        // with a close.
        AllUpdate.AddUpdate(this);
    }

    void OnGoMystery(GameObject go)
    {
        // Opens shop 5 only when the player's level reaches that shop's openLevel, then closes
        // this panel. Otherwise a floating message shows the required level.
        if (ALDAREX.GameDataMgr.playerData.Level >= CfgMgr.Instance.GetShoppingCfg(5).openLevel)
        {
            ALDAREX.FaceCenter.OpenShopFace(5);
            ALDAREX.FaceCenter.CloseMysteryShopFace();
        }
        else
        {
            ZMG.FloatTextMgr.FloatText(FLOAT_TEXT_ID.ID, 0, JSUtil.FormatUIString(127, CfgMgr.Instance.GetShoppingCfg(5).openLevel));
        }
    }

    public void ZUpdate()
    {

    }

    public override void OnClose()
    {
        AllUpdate.RemoveUpdate(this);
    }

    public override void OnDestroy()
    {
        base.OnDestroy();
    }
}
