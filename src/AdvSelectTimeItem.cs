/*
 * Shows one selectable time-period button in the adventure confirm panel and, when clicked,
 * broadcasts its period type as EV_SELECT_ADVTIME. The owner calls OnAwake once and then
 * UpdateTimeItemView, which stores the type and picks the sprite. The click handler sends the
 * stored type, rate-limited by server time.
 */
using CEvent;
using UI;
using UnityEngine;
using ZMG;

public class AdvSelectTimeItem : UI.ItemBase
{
    private UISprite itemBG;

    public PetAdventureData data;
    private int TimeType;


    public override void OnAwake(GameObject viewGO)
    {
        base.OnAwake(viewGO);
        itemBG = mTransform.GetComponent<UISprite>();
        UIEventListener.Get(mTransform.gameObject).onClick = OnClick_SureBtn_go;
    }


    /// <summary>
    /// 刷新时间段，1表示最短时间，2表示中等时间，3表示最长时间
    /// </summary>
    public void UpdateTimeItemView(int TimeType)
    {
        // Kept so that the click handler later dispatches the same type the sprite was chosen for.
        this.TimeType = TimeType;
        string spriteName = "";
        switch (TimeType)
        {
            case 1:
                spriteName = "4";
                break;
            case 2:
                spriteName = "8";
                break;
            case 3:
                spriteName = "11.5";
                break;
            // Only types 1 to 3 have a sprite; any other value only logs an error.
            default:
                EDebug.LogError("请检查是否新增时间段");
                break;
        }

        itemBG.spriteName = spriteName;
    }

    /// <summary>
    /// Click throttle: a click dispatches only when more than limitReqTime has passed since the
    /// last dispatch. For example, last 100.0 and now 100.8 gives 0.8, which is not greater than 1,
    /// so the floating message shows instead.
    /// </summary>
    double lastReqTime = 0;
    double limitReqTime = 1;

    private void OnClick_SureBtn_go(GameObject go)
    {
        if ((ZMG.TimeMgr.serverTime - lastReqTime) > limitReqTime)
        {
            lastReqTime = ZMG.TimeMgr.serverTime;
            ZEventCenter.DispatchEvent(new ZEvent("EV_SELECT_ADVTIME", TimeType));
        }
        else
        {
            FLOAT_TEXT_ID floater = (FLOAT_TEXT_ID) 1;
            ZMG.FloatTextMgr.FloatText(floater, 0, JSUtil.FormatUIString(50124));
        }
    }


    public override void OnDestroy()
    {
        base.OnDestroy();
    }
}
