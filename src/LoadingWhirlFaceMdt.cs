
/*
 * Shows a waiting spinner for pending network requests. Unless isDelay was passed, the spinner
 * appears only after two seconds. When the configured retry time passes, it dispatches
 * NETWORK_DISCONNECTED and starts another full interval.
 */
using UI;
using ZMG;
using CEvent;
using UnityEngine;

public class LoadingWhirlFaceMdt : MediatorBase<LoadingWhirlUIPanel>, IZUpdate
{
    public override PanelVO uiData
    {
        get
        {
            return PanelData.GetPanelVO(PanelID.LoadingWhirlFace);
        }
    }

    public override void OnClose()
    {
        view.Sprite_sp.enabled = false;
        AllUpdate.RemoveUpdate(this);
    }

    private float timer;

    bool isDelay = false;
    int timeOutValue = 200;//超时时间
    float recontionTime;//重连时间
    /// <summary>
    /// OnOpen reads isDelay as it was last set here; any missing argument leaves it false.
    /// </summary>
    public override void SetData(params object[] data)
    {
        isDelay = false;
        if (data != null && data.Length > 0)
        {
            isDelay = (bool)data[0];
        }
    }

    public override void OnOpen()
    {
        view.mTransform.localPosition = new Vector3(view.mTransform.localPosition.x, view.mTransform.localPosition.y, -800);

        // While a registration request is in progress, the spinner is shown immediately and this
        // object is not added to the updates, so ZUpdate never runs its delay or timeout.
        if (!ALDAREX.LoadingWhirlMgr.isRegiestRequesting)
        {
            AllUpdate.AddUpdate(this);
        }
        else
        {
            view.Sprite_sp.enabled = true;
        }
        
        // The config value replaces the field's initial 200 on every opening.
        timeOutValue = CfgMgr.Instance.GetAllConfigCfg((int)ALLCFG_INT.RETRY_TIME).int_value;
        timer = Time.realtimeSinceStartup + (isDelay ? 0 : 2);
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
            ZEventCenter.DispatchEvent(new ZEvent(PanelEventID.NETWORK_DISCONNECTED));
            // Schedules the next dispatch one full interval later, so the event repeats while the
            // spinner stays open.
            recontionTime = Time.realtimeSinceStartup + timeOutValue;
        }
    }

    public override void OnInit()
    {
        view.Sprite_sp.enabled = false;
    }
}
