/*
 * Wraps one clickable area entry found under a given transform. The constructor caches its
 * widgets, hides the message background and routes clicks on itemGo to OnClickItem. Clicks do
 * nothing while isClick is false.
 */
using UnityEngine;
using ZMG;
using CEvent;

public class GISItem
{
    public GameObject itemGo;
    public UILabel name;
    public UILabel msg;
    public UISprite msgbg;
    public GrabInterServiceData.Area areaInfo;
    public UIButtonScale bScale;
    public bool isClick;

    public GISItem(Transform mTransform)
    {
        itemGo = mTransform.Find("itemGo").gameObject;
        name = mTransform.Find("itemGo/name").GetComponent<UILabel>();
        msg = mTransform.Find("itemGo/msg").GetComponent<UILabel>();
        msgbg = mTransform.Find("itemGo/msgbg").GetComponent<UISprite>();
        msgbg.gameObject.SetActive(false);
        bScale = itemGo.GetComponent<UIButtonScale>();
        UIEventListener.Get(itemGo).onClick = OnClickItem;
    }

    /// <summary>
    /// Refreshes areaInfo from the grabAreaList entry with the same location; the last match wins,
    /// and with no match the stored copy is kept. State 1 opens the area face with that entry, and
    /// any other state shows a message.
    /// </summary>
    void OnClickItem(GameObject go)
    {
        if (isClick)
        {
            for (int i = 0; i < ALDAREX.GameDataMgr.grabInterServiceData.grabAreaList.Count; i++)
            {
                if (ALDAREX.GameDataMgr.grabInterServiceData.grabAreaList[i].location == areaInfo.location)
                {
                    areaInfo = ALDAREX.GameDataMgr.grabInterServiceData.grabAreaList[i];
                }
            }

            if (areaInfo.state == 1u)
            {
                ALDAREX.FaceCenter.OpenGrabInterServiceAreaFaceMdt(new object[] { areaInfo });
            }
            else
            {
                FloatTextMgr.FloatText(FLOAT_TEXT_ID.ID_COMMON_SETTING, 0, JSUtil.FormatUIString(50621));
            }
           
        }
    }
}
