/*
 * One member slot in a team view. SetPlayeView either fills the slot with a player's head icon,
 * name, power and line-state sprite, or, given null, hides the head group and shows the invite
 * button. Clicking the head lets the team leader raise an event that opens an operation list for
 * that member. Clicking the lineup box asks the server for that player's team. Both clicks skip
 * the local player, checked through crossBossData.isMe. The player reference stored by
 * SetPlayeView is what the click handlers read, so they act on the last bound player.
 */
using CEvent;
using UnityEngine;

public class GveTeamPlayerItem : UI.ItemBase
{
    GameObject HeadUIIcon_go;
    GameObject PlayerIcon_go;
    UISprite VIP_sp;
    UISprite PlayerState_sp;
    UILabel NameMark_txt;
    UILabel Name_txt;
    UILabel noLeaderName_txt;
    UILabel PowerDes_txt;
    UILabel PowerNum_txt;
    GameObject Line_go;
    GameObject BoxCollider_go;
    GameObject BoxZhenRong_go;
    GameObject InvationFriend_go;

    public int index = 0;

    InstanceIconItem headIcon;

    GvePlayerData player = null;
    
    public override void OnAwake(GameObject viewGO)
    {
        base.OnAwake(viewGO);

        HeadUIIcon_go = mTransform.Find("HeadUIIcon_go").gameObject;
        PlayerIcon_go = mTransform.Find("HeadUIIcon_go/PlayerIcon_go").gameObject;
        VIP_sp = mTransform.Find("HeadUIIcon_go/VIP_sp").GetComponent<UISprite>();
        PlayerState_sp = mTransform.Find("HeadUIIcon_go/PlayerState_sp").GetComponent<UISprite>();
        NameMark_txt = mTransform.Find("HeadUIIcon_go/NameMark_txt").GetComponent<UILabel>();
        Name_txt = mTransform.Find("HeadUIIcon_go/NameMark_txt/Name_txt").GetComponent<UILabel>();
        noLeaderName_txt = mTransform.Find("HeadUIIcon_go/noLeaderName_txt").GetComponent<UILabel>();
        PowerDes_txt = mTransform.Find("HeadUIIcon_go/PowerDes_txt").GetComponent<UILabel>();
        PowerNum_txt = mTransform.Find("HeadUIIcon_go/PowerDes_txt/PowerNum_txt").GetComponent<UILabel>();
        Line_go = mTransform.Find("Line_go").gameObject;
        BoxCollider_go = mTransform.Find("HeadUIIcon_go/BoxCollider_go").gameObject;
        BoxZhenRong_go = mTransform.Find("HeadUIIcon_go/BoxZhenRong_go").gameObject;
        InvationFriend_go = mTransform.Find("InvationFriend_go").gameObject;

        index = 0;

        // The icon wrapper is created once; the callback passed to SetIconType in SetPlayeView
        // fills in head and frame.
        headIcon = new InstanceIconItem(PlayerIcon_go, IconType.Icon_player);
        UIEventListener.Get(BoxCollider_go.gameObject).onClick = Opreation;
        UIEventListener.Get(BoxZhenRong_go.gameObject).onClick = LookTeam;
        UIEventListener.Get(InvationFriend_go.gameObject).onClick = InvationFriend;
    }

    public override void OnDestroy()
    {
        base.OnDestroy();
        HeadUIIcon_go = null;
        PlayerIcon_go = null;
        VIP_sp = null;
        PlayerState_sp = null;
        NameMark_txt = null;
        Name_txt = null;
        PowerDes_txt = null;
        PowerNum_txt = null;
        Line_go = null;
        BoxCollider_go = null;
        BoxZhenRong_go = null;
        InvationFriend_go = null;

        headIcon.Clear();
        index = 0;
    }

    public void SetPlayeView(GvePlayerData player)
    {
        this.player = player;
        // Null marks an empty slot: the head group is hidden and the invite button is shown.
        // Labels are left as they were, but they sit under the hidden group.
        HeadUIIcon_go.SetActive(player != null);
        InvationFriend_go.SetActive(player == null);
        if (player != null)
        {
            headIcon.SetIconType(() =>
            {
                headIcon.PlayerIcon.InitHeadOrFrame(player.headID, player.headFrameID);
            });

            // The lineup button is hidden on the local player's own slot.
            BoxZhenRong_go.gameObject.SetActive(!ALDAREX.GameDataMgr.crossBossData.isMe(player.roleID));

            // The leader gets the name label with the mark, other members get the plain label;
            // both receive the same text below, so whichever is active shows the name.
            NameMark_txt.gameObject.SetActive(player.isLeaderInTeam);
            noLeaderName_txt.gameObject.SetActive(!player.isLeaderInTeam);

            noLeaderName_txt.text = Name_txt.text = player.roleName;
            PowerNum_txt.text = player.rolePower.ToString();

            SetPlayerState();
        }
    }

    void SetPlayerState()
    {
        // Each listed line state selects a state sprite name; a value not listed leaves the
        // previous sprite and visibility in place.
        switch (player.serverLineState)
        {
            case GveLineState.OffLine:
                {
                    SetButton(true, "lixian");
                    break;
                }
            case GveLineState.Chellenging:
                {
                    SetButton(true, "tiaozhanzhong");
                    break;
                }
            case GveLineState.OnLine:
                {
                    SetButton(true, "zaixian");
                    break;
                }
            case GveLineState.Ready:
                {
                    SetButton(true, "zhunbei");
                    break;
                }
        }
    }

    void SetButton(bool buttonState, string playerStateSpName)
    {
        PlayerState_sp.gameObject.SetActive(buttonState);

        PlayerState_sp.spriteName = playerStateSpName;
    }

    public void LookTeam(GameObject go)
    {
        // An empty slot has no player to look up, and the local player's own slot sends no
        // request.
        if (player == null) return;
        if(!ALDAREX.GameDataMgr.crossBossData.isMe(player.roleID))
        MsgGve.Instance.ReqLookOther(player.roleID);
    }

    /// <summary>
    /// 队长弹出操作列表
    /// </summary>
    public void Opreation(GameObject go)
    {
        // Requires the local player's data to exist, the slot to be filled, the local player to
        // lead the team, and the target not to be the local player. The event carries the
        // GvePlayerData as its argument.
        if (ALDAREX.GameDataMgr.gveData.self != null &&player!=null&& ALDAREX.GameDataMgr.gveData.self.isLeaderInTeam && !ALDAREX.GameDataMgr.crossBossData.isMe(player.roleID))
        {
            ZEventCenter.DispatchEvent(new CEvent.ZEvent("EV_GVEOPENOPREATIONUI", player));
        }
    }

    public void InvationFriend(GameObject go)
    {
        ALDAREX.FaceCenter.OpenGveInvitationFriendFace();
    }
}
