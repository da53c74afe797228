/*
 * Drives one day tab of the new-server ranking. SetTogView stores the tab info and the currently
 * selected day, picks a state sprite and colouring from the tab state, and shows the large variant
 * if this tab is the selected day, or the normal variant if not. Clicking uses the stored values.
 * An open, settled or ended tab that is not already selected dispatches a select event carrying
 * its day ID, and a tab in any other state shows a floating hint instead.
 */
using CEvent;
using UnityEngine;
using ZMG;

public class NewServerRankTogItem : UI.ItemBase
{
    public BoxCollider togCollider;

    private UISprite ClickBig_sp;
    private UISprite stateBig_sp;
    private UILabel titleNameBig_txt;
    private UILabel dayBig_txt;

    private UISprite ClickNormal_sp;
    private UISprite stateNormal_sp;
    private UILabel titleNameNormal_txt;
    private UILabel dayNormal_txt;

    private NewServerRankTogInfo togInfo;
    /// <summary>
    /// The selected day is set by the caller and compared with the tab's day, both to pick the
    /// variant shown and to skip re-selecting the current tab.
    /// </summary>
    private int curDayID;

    public override void OnAwake(GameObject go)
    {
        base.OnAwake(go);
        togCollider = mTransform.GetComponent<BoxCollider>();
        ClickBig_sp = mTransform.Find("ClickBig_sp").GetComponent<UISprite>();
        stateBig_sp = mTransform.Find("ClickBig_sp/stateBig_sp").GetComponent<UISprite>();
        titleNameBig_txt = mTransform.Find("ClickBig_sp/titleNameBig_txt").GetComponent<UILabel>();
        dayBig_txt = mTransform.Find("ClickBig_sp/dayBig_txt").GetComponent<UILabel>();
        ClickNormal_sp = mTransform.Find("ClickNormal_sp").GetComponent<UISprite>();
        stateNormal_sp = mTransform.Find("ClickNormal_sp/stateNormal_sp").GetComponent<UISprite>();
        titleNameNormal_txt = mTransform.Find("ClickNormal_sp/titleNameNormal_txt").GetComponent<UILabel>();
        dayNormal_txt = mTransform.Find("ClickNormal_sp/dayNormal_txt").GetComponent<UILabel>();
        UIEventListener.Get(mTransform.gameObject).onClick = (go) => { OnClickTog(go); };
    }

    public override void OnDestroy()
    {
        base.OnDestroy();
        togCollider = null;
        ClickBig_sp = null;
        stateBig_sp = null;
        titleNameBig_txt = null;
        dayBig_txt = null;
        ClickNormal_sp = null;
        stateNormal_sp = null;
        titleNameNormal_txt = null;
        dayNormal_txt = null;
    }

    public void SetTogView(NewServerRankTogInfo togInfo, int curDayID)
    {
        this.togInfo = togInfo;
        this.curDayID = curDayID;
        if (togInfo != null)
        {
            string stateSpriteName = "";
            // Opening and CloseSettled share one sprite; only DontOpen is drawn darkened through
            // SetColor(false).
            switch (togInfo.state)
            {
                case NewServerTogState.DontOpen:
                    stateSpriteName = "biaoqian1";
                    SetColor(false);
                    break;
                case NewServerTogState.Opening:
                case NewServerTogState.CloseSettled:
                    stateSpriteName = "biaoqian3";
                    SetColor(true);
                    break;
                case NewServerTogState.End:
                    stateSpriteName = "biaoqian2";
                    SetColor(true);
                    break;
            }

            // Both variants get the same state sprite, day text and title, so switching between
            // them needs no refill.
            stateBig_sp.spriteName = stateNormal_sp.spriteName = stateSpriteName;
            ClickBig_sp.spriteName = togInfo.bgCfg.buttonPicHold;
            ClickNormal_sp.spriteName = togInfo.bgCfg.buttonPic;
            dayBig_txt.text = dayNormal_txt.text = JSUtil.FormatUIString(200381, togInfo.dayID);
            titleNameBig_txt.text = titleNameNormal_txt.text = togInfo.bgCfg.buttonTitle;
            ClickBig_sp.gameObject.SetActive(togInfo.dayID == curDayID);
            ClickNormal_sp.gameObject.SetActive(togInfo.dayID != curDayID);
        }
        else
        {
            // Without tab info, the tab shows its normal variant darkened, and clicks do nothing
            // because OnClickTog requires togInfo.
            ClickBig_sp.gameObject.SetActive(false);
            ClickNormal_sp.gameObject.SetActive(true);
            SetColor(false);
        }
    }

    void OnClickTog(GameObject go)
    {
        if (togInfo != null)
        {
            if (togInfo.state == NewServerTogState.Opening || togInfo.state == NewServerTogState.CloseSettled ||
                togInfo.state == NewServerTogState.End)
            {
                // For example, with curDayID 2, clicking the tab with dayID 3 dispatches the event
                // with 3, while clicking tab 2 again sends nothing.
                if (curDayID != (int) togInfo.dayID)
                {
                    ZEvent zevent = new ZEvent("EV_NEWSEVERRANKSELECTTOG", (int) togInfo.dayID);
                    ZEventCenter.DispatchEvent(zevent);
                }
            }
            else
            {
                // States outside the three above, such as DontOpen, reach this hint, with the day
                // converted by JSUtil.GetChinasesNum before formatting.
                ZMG.FloatTextMgr.FloatText(FLOAT_TEXT_ID.FT_HINT, 0,
                    JSUtil.FormatUIString(200388, JSUtil.GetChinasesNum((int) togInfo.dayID)));
            }
        }
    }

    /// <summary>
    /// isNormal true turns on the label gradients and tints the four sprites white; false turns the
    /// gradients off and tints all four sprites black.
    /// </summary>
    private void SetColor(bool isNormal)
    {
        dayBig_txt.applyGradient = dayNormal_txt.applyGradient = titleNameBig_txt.applyGradient =
            titleNameNormal_txt.applyGradient = isNormal;
        stateBig_sp.color = stateNormal_sp.color = isNormal ? Color.white : Color.black;
        ClickBig_sp.color = ClickNormal_sp.color = isNormal ? Color.white : Color.black;
    }
}
