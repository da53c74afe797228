/*
 * Mediator for a two-choice dialog whose texts and actions come from
 * GameDataMgr.commonData.curSelectTypeUnit, read on each open, so that unit must be set before the
 * panel opens. OnInit binds the data and three click handlers. Each side button runs its optional
 * callback and then closes the panel; the close button only closes it.
 */
using UnityEngine;
using UI;

public class CommonSelectTypeFaceMdt : MediatorBase<CommonSelectTypeFaceView>
{
    private CommonData data;
    private CommonSelectTypeUnit curUnit;

    public override PanelVO uiData
    {
        get { return PanelData.GetPanelVO(PanelID.CommonSelectTypeFace); }
    }

    public override void OnClose()
    {
        curUnit = null;
    }

    public override void OnOpen()
    {
        curUnit = data.curSelectTypeUnit;

        // Labels are written only here, so changes to the unit after opening show on the next
        // open.
        view.TypeInfo_txt.text = curUnit.tipsStr;
        view.LeftBtn_txt.text = curUnit.leftBtnStr;
        view.LeftBtnInfo_txt.text = curUnit.leftBtnInfoStr;
        view.LeftBtnInfo02_txt.text = curUnit.leftBtnInfo02Str;
        view.RightBtn_txt.text = curUnit.rightBtnStr;
        view.RightBtnInfo_txt.text = curUnit.rightBtnInfoStr;
        view.RightBtnInfo02_txt.text = curUnit.rightBtnInfo02Str;
    }

    public override void OnInit()
    {
        data = ALDAREX.GameDataMgr.commonData;

        UIEventListener.Get(view.LeftBtn_sp.gameObject).onClick = OnLeftClick;
        UIEventListener.Get(view.RightBtn_sp.gameObject).onClick = OnRightClick;
        UIEventListener.Get(view.CloseBtn_go.gameObject).onClick = OnCloseClick;
    }

    private void OnLeftClick(GameObject go)
    {
        // The callback is optional; the dialog closes after it runs, or at once when there is
        // none.
        if (curUnit.leftBtnClick != null)
        {
            curUnit.leftBtnClick();
        }
        ALDAREX.FaceCenter.CloseCommonSelectTypeFace();
    }

    private void OnRightClick(GameObject go)
    {
        if (curUnit.rightBtnClick != null)
        {
            curUnit.rightBtnClick();
        }
        ALDAREX.FaceCenter.CloseCommonSelectTypeFace();
    }

    private void OnCloseClick(GameObject go)
    {
        ALDAREX.FaceCenter.CloseCommonSelectTypeFace();
    }

    public override void OnDestroy()
    {
        base.OnDestroy();
        data = null;
    }
}
