/*
 * Shows one system-notice row: UpdataView hides the row or fills its content label, wrapping the
 * notice text in two UI strings, and its time label from the notice timer.
 */
using UnityEngine;
using UI;

//聊天系统Item
public class ChatSystemItem : ItemBase
{
    public UISprite headIcon;
    public UILabel contentTxt;
    public UILabel timeContentTxt;

    public SystemNoticeUnit unit;


    public override void OnAwake(GameObject viewGO)
    {
        base.OnAwake(viewGO);
        headIcon = mTransform.Find("headIcon").GetComponent<UISprite>();
        contentTxt = mTransform.Find("contentTxt").GetComponent<UILabel>();
        timeContentTxt = mTransform.Find("timeContentTxt").GetComponent<UILabel>();
        // The head icon is always hidden; only the two labels are shown.
        headIcon.gameObject.SetActive(false);
    }

    //时间服务器时区的修改
    public void UpdataView(SystemNoticeUnit unit, bool isActive)
    {
        mTransform.gameObject.SetActive(isActive);
        if (!isActive)
        {
            return;
        }

        this.unit = unit;
        contentTxt.text = JSUtil.FormatUIString(400241, JSUtil.FormatUIString(400259), unit.content);
        // Notices of type UnKnowWhat show the raw timer; every other type adds the time zone
        // offset before the cast to uint and the formatting.
        timeContentTxt.text = unit.chatType == ChatType.UnKnowWhat ? JSUtil.FormatTimeYYMMDD((uint)unit.timer) : JSUtil.FormatTimeYYMMDD((uint)(unit.timer + JSUtil.GetTimeZoneOffset()));//type：50001系统消息时间不做修改
    }

    public override void OnDestroy()
    {
        base.OnDestroy();

        headIcon = null;
        contentTxt = null;
        timeContentTxt = null;

        unit = null;
    }

    
}
