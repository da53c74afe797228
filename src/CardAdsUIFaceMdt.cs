/*
 * Mediator for a card ad panel. Its only job is to close the panel when the background or the
 * close widget is clicked.
 */
using CEvent;
using DRARIRO;

public class CardAdsUIFaceMdt : UI.MediatorBase<CardAdsUIFaceView>
{
    public override PanelVO uiData
    {
        get { return PanelData.GetPanelVO(PanelID.CardAdsUIFace); }
    }

    public override void OnDestroy()
    {
       
    }


    /// <summary>
    /// 面板关闭后的逻辑处理
    /// </summary>
    public override void OnClose()
    {
    
    }

    /// <summary>
    /// 初始化界面内逻辑处理
    /// </summary>
    public override void OnOpen()
    {
        // onClick is assigned rather than appended, so reopening the panel replaces the handlers
        // instead of stacking them.
        UIEventListener.Get(view.Ads_bg_go.gameObject).onClick = (go) =>
        {
            ALDAREX.FaceCenter.CloseCardAdsUIFace();
        };

        UIEventListener.Get(view.Ads_close_go.gameObject).onClick = (go) =>
        {
            ALDAREX.FaceCenter.CloseCardAdsUIFace();
        };
    }

    /// <summary>
    /// 初始化数据
    /// </summary>
    public override void OnInit()
    {
    }
}
