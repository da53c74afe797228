
/*
 * Shows a spinner while a recharge is pending. The spinner appears two seconds after opening. Once
 * 120 seconds pass, the panel closes itself and opens a middle dialog with a single confirm button
 * and the message from string 30024.
 */
using UI;
using ZMG;
using CEvent;
using UnityEngine;

public class RechargeingWhirlFaceMdt : MediatorBase<LoadingWhirlUIPanel>,IZUpdate
{
    public override PanelVO uiData
    {
        get
        {
            return PanelData.GetPanelVO(PanelID.RechargeingWhirlFace);
        }
    }

    public override void OnClose()
    {
        view.Sprite_sp.enabled = false;
        AllUpdate.RemoveUpdate(this);
    }

    private float timer;
    int timeOutValue = 120;//超时时间
    float recontionTime;//重连时间

    public override void OnOpen()
    {
        view.mTransform.localPosition = new Vector3(view.mTransform.localPosition.x, view.mTransform.localPosition.y, -800);

        AllUpdate.AddUpdate(this);

        timer = Time.realtimeSinceStartup + 2;
        // The timeout is fixed at timeOutValue, 120, and is not read from config.
        recontionTime = Time.realtimeSinceStartup + timeOutValue;
    
    }

    public void ZUpdate()
    {
        if (timer <= Time.realtimeSinceStartup)
        {
            view.Sprite_sp.enabled = true;
        }
        if (recontionTime > 0 && recontionTime <= Time.realtimeSinceStartup)
        {
            // Closing the panel calls OnClose, which removes this object from the updates.
            ALDAREX.FaceCenter.CloseRechargeingWhirl();
            ALDAREX.FaceCenter.OpenDialogFace(JSUtil.FormatUIString(30024), DialogType.Middle_Sure,null,null,false,true);
        }
    }

    public override void OnInit()
    {
        view.Sprite_sp.enabled = false;
    }
}
