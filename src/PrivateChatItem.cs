/*
 * Shows one entry of a private-chat list: the sender, the time, a short preview of the content,
 * and a head and VIP sprite when the sender is a buddy. OnAwake caches the widgets and creates the
 * head icon, and UpdataView fills them from a ChatUnit and can be called again for another unit.
 * Expression messages, marked by either marker string, show a placeholder and then the
 * expression's bracketed show name when its id resolves.
 */
using System;
using UnityEngine;
using UI;

public class PrivateChatItem : ItemBase
{
    public const string NAME = "UI/LiaoTianUI/PrivateChatItem.prefab";
	[HideInInspector]
    public GameObject Other_go;
	[HideInInspector]
    public UILabel OtherContent_txt;
	[HideInInspector]
    public UILabel OtherTime_txt;
	[HideInInspector]
    public GameObject OtherPlayerHead_go;
	[HideInInspector]
    public UISprite OtherVIP_sp;
	[HideInInspector]
    public GameObject OtherPlayerIcon_go;
	[HideInInspector]
    public UILabel othername_txt;
    public UILabel unKnownPlayer;
    public ChatUnit unit;
    InstanceIconItem playerHead;
    BuddyUnit buddyUnit;

    public override void OnAwake(GameObject viewGO)
    {
        base.OnAwake(viewGO);
		Other_go = mTransform.Find("Other_go").gameObject;
		OtherContent_txt = mTransform.Find("Other_go/OtherContent_txt").GetComponent<UILabel>();
		OtherTime_txt = mTransform.Find("Other_go/OtherTime_txt").GetComponent<UILabel>();
		OtherPlayerHead_go = mTransform.Find("Other_go/OtherPlayerHead_go").gameObject;
		OtherVIP_sp = mTransform.Find("Other_go/OtherPlayerHead_go/OtherVIP_sp").GetComponent<UISprite>();
		OtherPlayerIcon_go = mTransform.Find("Other_go/OtherPlayerHead_go/OtherPlayerIcon_go").gameObject;
		othername_txt = mTransform.Find("Other_go/Othername_txt").GetComponent<UILabel>();
        unKnownPlayer = mTransform.Find("Other_go/OtherPlayerHead_go/UnKnownPlayer").GetComponent<UILabel>();

        playerHead = new InstanceIconItem(OtherPlayerIcon_go, IconType.Icon_player);
    }
    /// <summary>
    /// A null unit is stored and returns early, so the widgets keep their previous values.
    /// </summary>
    public void UpdataView(ChatUnit unit)
    {
        this.unit = unit;
        if (unit == null)
            return;
        // The content label is hidden for empty content.
        OtherContent_txt.gameObject.SetActive(!string.IsNullOrEmpty(unit.chatContent));
        bool isbiaoqin = !string.IsNullOrEmpty(unit.chatContent)
       && (unit.chatContent.Contains("！*y^(%￥&*&%￥#@") || unit.chatContent.Contains("！*Y^(%￥&*&%￥#@"));
        OtherContent_txt.text = isbiaoqin ? JSUtil.FormatUIString(400293) : unit.chatContent;
        // Shortens previews longer than nine characters, so a twelve-character message shows its
        // first nine characters followed by "....".
        if (OtherContent_txt.text.Length > 9)
        {
            OtherContent_txt.text = OtherContent_txt.text.Substring(0, 9) + "....";
        }
        OtherTime_txt.text = JSUtil.FormatTimeYYMMDD((uint)(unit.chatTime + JSUtil.GetTimeZoneOffset()));
        othername_txt.text = unit.fightNation != 0 ? JSUtil.FormatUIString(60236, FightForData.GetCountryName((COUNTRY)unit.fightNation), FightForData.GetOfficeColourName((COUNTRY)unit.fightNation, (OFFICE_NAME)unit.fightOfficeType), unit.sendName) : JSUtil.FormatUIString(60264, unit.sendName);
        // Buddies show their VIP sprite and their own head and frame. Other senders show the
        // unknown label and fixed head values.
        bool isBuddy = ALDAREX.GameDataMgr.buddyData.isRealBuddy(unit.sendID);
        if (isBuddy)
        {
            buddyUnit = ALDAREX.GameDataMgr.buddyData.GetBuddyUnit(unit.sendID);
        }
        OtherVIP_sp.gameObject.SetActive(isBuddy);
        unKnownPlayer.gameObject.SetActive(!isBuddy);
        if (isBuddy)
        {
            OtherVIP_sp.spriteName = JSUtil.FormatUIString(200345, buddyUnit.VipLevel);
            playerHead.SetIconType(() =>
            {
                playerHead.PlayerIcon.InitHeadOrFrame(buddyUnit.head, buddyUnit.headFrame);
            });
        }
        else
        {
            playerHead.SetIconType(() =>
            {
                playerHead.PlayerIcon.InitHeadOrFrame(1101, 0);
            });
        }
        // Stores the sender ID and name as object names, the same naming pattern the chat row uses
        // for its head click.
        Other_go.name = unit.sendID.ToString();
        Other_go.transform.parent.gameObject.name = unit.sendName;
        if (isbiaoqin)
        {
            string[] split = JSUtil.SplitStr(unit.chatContent, new char[] { '@' });
            int bqID;

            // The segment after the first '@' must parse to an id found in the brow config.
            // Otherwise the placeholder stays and an error is logged. The bracketed name is set
            // after the truncation above, so it is never shortened.
            if (split.Length > 1 && int.TryParse(split[1], out bqID) && CfgMgr.Instance.GetBrowCfgDic().ContainsKey(bqID))
            {
                OtherContent_txt.text = "【" + CfgMgr.Instance.GetBrowCfg(bqID).show_name + "】";
            }
            else
            {
                Debug.LogError(EString.EFormat("他人发聊天异常，chat.chatType:{0},chat.sendID:{1},chat.recvID:{2},split[0]:{3},split[1]:{4}。", unit.chatType, unit.sendID, unit.recvID, split.Length > 0 ? split[0] : "", split.Length > 1 ? split[1] : ""));
            }
        }
    }
    public override void OnDestroy()
    {
        base.OnDestroy();
        Other_go = null;
        OtherContent_txt = null;
        OtherTime_txt = null;
        OtherPlayerHead_go = null;
        OtherVIP_sp = null;
        OtherPlayerIcon_go = null;
        othername_txt = null;
        unit = null;
        unKnownPlayer = null;
        playerHead.Clear();
        buddyUnit = null;
    }
}
