/*
 * Mediator for the harem entry panel: on init it anchors the background, has the shared harem data
 * build its beauty and title lists, and wires the beauty sprite so a click opens the beauty main
 * face; open and close do nothing.
 */
using UnityEngine;


using CEvent;
using UI;


public class HaremMainMdt : MediatorBase<HaremMainView>
{
    public override PanelVO uiData
    {
        get { return PanelData.GetPanelVO(PanelID.OpenHaremFace); }
    }

    HaremData data;

    public override void OnInit()
    {
        JSUtil.SetAnchor(view.MainBG_go.GetComponent<UIWidget>(), 540, -540, -2, 2, go, (int)ANCHOR_METHOD.LOWER_RIGHT);
        data = ALDAREX.GameDataMgr.haremData;
        data.OnInitBeauty();
        data.OnInitTitle();
        UIEventListener.Get(view.Sprite_Beauty_sp.gameObject).onClick = OnClickBeauty;
    }
    public override void OnOpen() 
    {
    }


    private void OnClickBeauty(GameObject go)
    {
        ALDAREX.FaceCenter.OpenHaremBeautyMainFace();
    }

    public override void OnClose() 
    {
    }

    public override void OnDestroy()
    {
        base.OnDestroy();
        data = null;
    }
}
