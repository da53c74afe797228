/*
 * Mediator for a payment-choice panel. SetData supplies an event name and a title, and OnOpen
 * shows the title. Each of the three buttons closes the panel and dispatches that event with a
 * choice code: 0 for close, 1 for the zfb button, 2 for the wx button.
 */
using UnityEngine;
using UI;

public class PaySelectMdt : MediatorBase<PaySelectUIPanel> {

    private string eventName="";

    private string title = "";

    public override PanelVO uiData
    {
        get { return PanelData.GetPanelVO(PanelID.PayelectFace); }
    }

    public override void OnClose()
    {
    }

    public override void OnOpen()
    {
        view.title_txt.text = title;
    }

    public override void OnInit()
    { 
        UIEventListener.Get(view.closeBtn_sp.gameObject).onClick+=OnCloseHandler;
        UIEventListener.Get(view.wxBtn_sp.gameObject).onClick+=OnWxHandler;
        UIEventListener.Get(view.zfbBtn_sp.gameObject).onClick+=OnZfbHandler;
    }

    private void OnZfbHandler(GameObject go)
    {
        OnSelect(1);
    }

    private void OnWxHandler(GameObject go)
    {
        OnSelect(2);
    }

    private void OnCloseHandler(GameObject go)
    {
        OnSelect(0);
    }

    private void OnSelect(int type)
    {
        // The panel is closed before the event is sent, so listeners run with the panel already
        // closed.
        ALDAREX.UIMgr.Close(uiData);
        CEvent.ZEventCenter.DispatchEvent(new CEvent.ZEvent(eventName, type));
    }

    /// <summary>
    /// Expects at least two entries: datas[0] becomes the dispatched event name and datas[1] the
    /// title. It must run before OnOpen for the title to appear.
    /// </summary>
    public override void SetData(params object[] datas)
    {
        eventName = datas[0].ToString();
        title = datas[1].ToString();
    }
}
