using UnityEngine;
using System;
using System.Collections.Generic;
using UI;
using ZMG;

/// <summary>
/// One opponent row with team icons and buttons for challenge, quick challenge, info and lineup. It
/// polls every frame to keep the player's own row in step with their current team.
/// </summary>
public class OpponentItem : ItemBase,IZUpdate
{
    /// <summary>
    /// Both arrays wrap the same four slots, each with a different icon type, so only one of each
    /// pair should be visible at a time.
    /// </summary>
    InstanceIconItem[] heroIcons;
    InstanceIconItem[] npcIcons;

    public Transform CheckInfobtn;
    public UIButton Challengebtn;
    public UIButton Challengebtn1;
    public UIButton KSChallengebtn;
    public UIButton zhenrongBtn;
    UILabel RankingNum;
    UILabel LvNum;
    UILabel Name;
    UILabel FightingNum;
    UISprite bg_left;
    UISprite bg_right;
    public OtherPlayer playerInfo;
    List<Fighting> fightings = new List<Fighting>();
    int myRank;
    bool isMine = false;
    /// <summary>
    /// Tracks the pending request: 0 means none, 1 means a challenge, and 2 means viewing info.
    /// </summary>
    uint state = 0;
    uint energy = 0;

    /// <summary>
    /// Set once ZUpdate has redrawn the player's own icons, and cleared when the lineup screen is
    /// opened so the next change redraws them again.
    /// </summary>
    bool isDoing = false;

    public override void OnAwake(GameObject viewGO)
    {
        base.OnAwake(viewGO);
        heroIcons = new InstanceIconItem[4];
        heroIcons[0] = new InstanceIconItem(mTransform.Find("Icons/Icon1"), IconType.Icon_hero);
        heroIcons[1] = new InstanceIconItem(mTransform.Find("Icons/Icon2"), IconType.Icon_hero);
        heroIcons[2] = new InstanceIconItem(mTransform.Find("Icons/Icon3"), IconType.Icon_hero);
        heroIcons[3] = new InstanceIconItem(mTransform.Find("Icons/Icon4"), IconType.Icon_hero);

        npcIcons = new InstanceIconItem[4];
        npcIcons[0] = new InstanceIconItem(mTransform.Find("Icons/Icon1"), IconType.Icon_npc);
        npcIcons[1] = new InstanceIconItem(mTransform.Find("Icons/Icon2"), IconType.Icon_npc);
        npcIcons[2] = new InstanceIconItem(mTransform.Find("Icons/Icon3"), IconType.Icon_npc);
        npcIcons[3] = new InstanceIconItem(mTransform.Find("Icons/Icon4"), IconType.Icon_npc);
        CheckInfobtn = mTransform.Find("CheckInfobtn");
        Challengebtn = mTransform.Find("Challengebtn").GetComponent<UIButton>();
        Challengebtn1 = mTransform.Find("Challengebtn1").GetComponent<UIButton>();
        KSChallengebtn = mTransform.Find("KSChallengebtn").GetComponent<UIButton>();
        zhenrongBtn = mTransform.Find("ZhenRongInfobtn").GetComponent<UIButton>();

        RankingNum = mTransform.Find("RankingNum").GetComponent<UILabel>();
        LvNum = mTransform.Find("LvNum").GetComponent<UILabel>();
        Name = mTransform.Find("Name").GetComponent<UILabel>();
        FightingNum = mTransform.Find("powerLable/powervalue").GetComponent<UILabel>();
        bg_left = mTransform.Find("BG/left_bg").GetComponent<UISprite>();
        bg_right = mTransform.Find("BG/right_bg").GetComponent<UISprite>();



        UIEventListener.Get(CheckInfobtn.gameObject).onClick = OnCheckInfo;
        // All three challenge buttons register with the extra argument 223.
        UIEventListener.Get(Challengebtn.gameObject, 223).onClick = OnClick_Challenge;
        UIEventListener.Get(Challengebtn1.gameObject, 223).onClick = OnClick_Challenge;
        UIEventListener.Get(zhenrongBtn.gameObject).onClick = OnZhenRong;
        UIEventListener.Get(KSChallengebtn.gameObject, 223).onClick = OnClick_KSChallenge;

        // Registered here and removed in OnDestroy; ZUpdate runs until then.
        AllUpdate.AddUpdate(this);

        RegisterNotifyEvent();
    }

    public override void OnDestroy()
    {
        base.OnDestroy();
        if (heroIcons != null && heroIcons.Length != 0)
        {
            for (int i = 0; i < heroIcons.Length; i++)
            {
                if (heroIcons[i] != null)
                {
                    heroIcons[i].OnDestroy();
                }
            }
        }
        if (npcIcons != null && npcIcons.Length != 0)
        {
            for (int i = 0; i < npcIcons.Length; i++)
            {
                if (npcIcons[i] != null)
                {
                    npcIcons[i].OnDestroy();
                }
            }
        }
        heroIcons = null;
        npcIcons = null;

        CheckInfobtn = null;
        Challengebtn = null;
        Challengebtn1 = null;
        KSChallengebtn = null;
        zhenrongBtn = null;

        RankingNum = null;
        LvNum = null;
        Name = null;
        FightingNum = null;
        bg_left = null;
        bg_right = null;
        playerInfo = null;
        fightings.Clear();
        AllUpdate.RemoveUpdate(this);
    }

    public void SetData(OtherPlayer playerInfo,int myRank,bool isChallenge,uint energy)
    {
        if (playerInfo == null)
            return;
        this.energy = energy;
        this.playerInfo = playerInfo;
        this.myRank = myRank;

        // This is the player's own row, so it is highlighted and shows the lineup button instead
        // of challenge and info.
        isMine = playerInfo.roleId == ALDAREX.GameDataMgr.playerData.ID;

        if (isMine)
        {
            bg_left.spriteName = "duiwuxinxibgme";
            bg_right.spriteName = "duiwuxinxibgme";
            Name.text = JSUtil.GetYellowTxt(playerInfo.name);
            LvNum.text =JSUtil.GetYellowTxt(JSUtil.FormatUIString(7, "" + playerInfo.lv));
        }
        else
        {
            bg_left.spriteName = "duiwuxinxibg";
            bg_right.spriteName = "duiwuxinxibg";
            Name.text = JSUtil.GetGreenTxt(playerInfo.name);
            LvNum.text = JSUtil.GetGreenTxt(JSUtil.FormatUIString(7,"" + playerInfo.lv));
        }

        // Higher-ranked opponents, with a smaller rank number, get a normal challenge. Opponents
        // at or below the player's rank get quick challenge along with Challengebtn1.
        if (isChallenge && !isMine)
        {
            Challengebtn.gameObject.SetActive(playerInfo.rank < myRank);
            KSChallengebtn.gameObject.SetActive(playerInfo.rank >= myRank);
            Challengebtn1.gameObject.SetActive(playerInfo.rank >= myRank);
        }
        else
        {
            Challengebtn.gameObject.SetActive(false);
            KSChallengebtn.gameObject.SetActive(false);
            Challengebtn1.gameObject.SetActive(false);
        }
        
        CheckInfobtn.gameObject.SetActive(!isMine);
        zhenrongBtn.gameObject.SetActive(isMine);

        RankingNum.text = "" + playerInfo.rank;
        FightingNum.text = "" + playerInfo.power;
        // Clearing first is needed because SetFightings appends four new slots on every call.
        fightings.Clear();
        SetFightings();
        for(int i=0; i<heroIcons.Length; i++)
        {
            if (fightings.Count > i && fightings[i].heroID > 0)
            {
                // type 1 opponents are drawn with NPC icons; all others use hero icons.
                if (playerInfo.type == 1)
                {
                    heroIcons[i].Hide();
                    if (npcIcons[i].NpcIcon != null)
                    {
                        npcIcons[i].NpcIcon.mTransform.gameObject.SetActive(true);
                    }
                    // The slot index is passed into the callback as ii instead of captured, so
                    // each callback reads its own slot.
                    npcIcons[i].SetIconType(i, (ii) =>
                   {
                       npcIcons[ii].NpcIcon.Initialize((uint)fightings[ii].heroID);
                       npcIcons[ii].NpcIcon.SetQuatily(fightings[ii].evolveLevel);
                       npcIcons[ii].NpcIcon.SetActiveStars(fightings[ii].star);
                   });
                }
                else
                {
                    if (heroIcons[i].HeroIcon != null)
                    {
                        heroIcons[i].HeroIcon.mTransform.gameObject.SetActive(true);
                    }
                    npcIcons[i].Hide();
                    heroIcons[i].SetIconType(i, (ii) =>
                    {
                        heroIcons[ii].HeroIcon.Initialize((uint)fightings[ii].heroID);
                        heroIcons[ii].HeroIcon.SetQuatily(fightings[ii].evolveLevel);
                        heroIcons[ii].HeroIcon.SetActiveStars(fightings[ii].star, fightings[ii].heroAwakenLv);
                    });
                }
            }
            else
            {
                heroIcons[i].Hide();
                npcIcons[i].Hide();
            }
        }
    }

    /// <summary>
    /// Builds four slots indexed by location minus one. Entries with heroID 0, or with location 5
    /// or more, are skipped, so an empty team gives four blanks.
    /// </summary>
    public void SetFightings()
    {
        for (int i = 0; i < 4; i++)
        {
            Fighting f = new Fighting();
            f.heroID = 0;
            fightings.Add(f);
        }
        foreach (Fighting f in playerInfo.fightingDic.Values)
        {
            if (f.heroID > 0 && f.location < 5)
            {
                fightings[(int)f.location - 1] = f;
            }
        }
    }

    public void ZUpdate()
    {
        // IsMineNewData returns true for other players' rows, so only the player's own row can
        // enter here, and only once its shown team differs from the live team.
        if (!IsMineNewData()&&!isDoing)
        {
            for (int i = 0; i < heroIcons.Length; i++)
            {
                if (ALDAREX.GameDataMgr.playerData.Fighting.Length > i)
                {
                    if (ALDAREX.GameDataMgr.playerData.Fighting[i].heroID > 0)
                    {
                        if (heroIcons[i].HeroIcon != null)
                        {
                            heroIcons[i].HeroIcon.mTransform.gameObject.SetActive(true);
                        }
                        if (npcIcons[i].NpcIcon != null)
                        {
                            npcIcons[i].NpcIcon.mTransform.gameObject.SetActive(false);
                        }
                        heroIcons[i].SetIconType(i, (ii) =>
                        {
                            heroIcons[ii].HeroIcon.Initialize((uint)ALDAREX.GameDataMgr.playerData.Fighting[ii].heroID);
                            HeroUnit heroUnit = ALDAREX.GameDataMgr.heroData.GetHeroUnit((uint)ALDAREX.GameDataMgr.playerData.Fighting[ii].heroID);
                            // This draws from the local hero data, since the live team may differ
                            // from the server snapshot in fightings.
                            heroIcons[ii].HeroIcon.SetJinhuaLv(heroUnit.quatily);
                            heroIcons[ii].HeroIcon.SetActiveStars((int)heroUnit.starLevel, (int)heroUnit.heroAwakeLv);
                        });
                    }
                    else
                    {
                        if (heroIcons[i].HeroIcon != null)
                        {
                            heroIcons[i].HeroIcon.mTransform.gameObject.SetActive(false);
                        }
                        if (npcIcons[i].NpcIcon != null)
                        {
                            npcIcons[i].NpcIcon.mTransform.gameObject.SetActive(true);
                        }
                    }
                }
            }
            isDoing = true;
        }
    }

    /// <summary>
    /// Returns false only when the player's own row shows a hero that differs from the live team in
    /// the overlapping slots.
    /// </summary>
    bool IsMineNewData()
    {
        if (!isMine)
            return true;
        for (int i = 0; i < Mathf.Min(ALDAREX.GameDataMgr.playerData.Fighting.Length, fightings.Count); i++)
        {
            if (fightings[i].heroID != ALDAREX.GameDataMgr.playerData.Fighting[i].heroID)
            {
                return false;
            }
        }
        return true;
    }

    void OnZhenRong(GameObject go)
    {
        isDoing = false;
        ALDAREX.FaceCenter.OpenTeamSelectFace(0);
    }

    void OnClick_KSChallenge(GameObject go)
    {
        // Nothing happens when energy is short; the check is left to IsJingLiFulfil.
        if (!ALDAREX.GameDataMgr.playerData.IsJingLiFulfil(energy))
        {
            return;
        }
        ALDAREX.FaceCenter.OpenArenaFinishFace(new object[] { playerInfo, energy });
    }

    void OnClick_Challenge(GameObject go)
    {

        if (!ALDAREX.GameDataMgr.playerData.IsJingLiFulfil(energy))
        {
            return;
        }

        // The loading overlay closes after 1.5 s whether or not the challenge has started, unless
        // the fight's scene change has closed the arena screen by then.
        ALDAREX.FaceCenter.arenaFaceMdt.OpenLoading(true);
        BehaviourUtil.DelayCall(1.5f, () => { if (ALDAREX.FaceCenter.arenaFaceMdt.isOpen) ALDAREX.FaceCenter.arenaFaceMdt.OpenLoading(false); });

        state = 1;
        // type 0 opponents need their full data fetched before the fight, while others can start
        // at once with the cached info.
        if (playerInfo.type == 0)
        {
            GetOtherPlayerData();
        }
        else
        {
            ALDAREX.GameDataMgr.playerData.currentOtherPlayer = playerInfo;
            OnChallenge();
        }
    }

    void OnChallenge()
    {
        ALDAREX.GameDataMgr.arenaData.challengerRank = playerInfo.rank;

        // Only type 0 fights are recorded.
        if (playerInfo.type == 0)
            ReplayMgr.Instance.StartRecording();
        MsgArena.Instance.SetReqArenaFightData(playerInfo.roleId, playerInfo.rank, (uint)myRank);

        // The arena level is chosen at random from every checkpoint of the Arena type.
        uint checkpointID = ALDAREX.GameDataMgr.levelData.GetRandomIdByList(ALDAREX.GameDataMgr.levelData.GetCheckpointCfgListByBigType((int)FunctionType.Arena));
        ALDAREX.LevelMgr.EnterCheckPoint(checkpointID, "", COUNTRY.NONE, OFFICE_NAME.NONE, "", 0, 0, "",false,FunctionFightType.FFT_None);
    }

    void GetOtherPlayerData()
    {
        CEvent.ZEventCenter.AddEventListener("GET_OTHEE_PLAYER_DATA", GetOtherPlayerDataBack);
        MsgHero.Instance.ReqCheckPlayerInfo(playerInfo.roleId);
    }

    void GetOtherPlayerDataBack(CEvent.ZEvent ev)
    {
        CEvent.ZEventCenter.RemoveEventListener("GET_OTHEE_PLAYER_DATA", GetOtherPlayerDataBack);
        // The state set by the click decides whether the response starts a fight or opens the team
        // view; it is then reset.
        if (state == 1)
        {
            OnChallenge();
        }
        else if (state == 2)
        {
            ALDAREX.FaceCenter.OpenTeamFace(playerInfo.roleId, false);
        }
        state = 0;
    }

    void OnCheckInfo(GameObject go)
    {
        // Info cannot be viewed for type 1 opponents, so a float text is shown instead.
        if (playerInfo.type == 1)
        {
            FloatTextMgr.FloatText(FLOAT_TEXT_ID.ExpMoneyAdd, 0, JSUtil.FormatUIString(59001));
            return;
        }
        state = 2;
        GetOtherPlayerData();
    }

    void RegisterNotifyEvent()
    {
        List<NotifyType> notifys = new List<NotifyType>();
        notifys.Add(NotifyType.NT_heroSetTeam);
        // Attaches a team-change notification badge to the lineup button.
        ALDAREX.NotifyMgr.CreatNotifyPrefabMC(zhenrongBtn.gameObject, 40, notifys, new Vector3(100, 26, 0));
    }
}
