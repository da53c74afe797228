/*
 * Drives the hall-of-fame challenge panel for one opponent. SetData receives the HeroViewInfo;
 * OnOpen registers per-frame updates and event listeners, then requests the opponent's player
 * data. The reply event, or RefreshData, runs OnPlayerInfo, which places up to four unit models
 * and calls SetUpLevelView to compute the attribute bars, enemy power and difficulty sprite. After
 * a fresh level-up, SetUpLevelView schedules delayed stages that set isStartPlayEffect and
 * isAddEffect, and ZUpdate reads those flags each frame to fly effect objects and grow the bars.
 * The challenge button either packs both sides' skill and attribute data into shared player data
 * and enters a checkpoint, or sends a request.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using Ixlarel.Asset;
using static Ixlarel.Asset.ABLoadOperation;
using CEvent;
using ZMG;


/// <summary>
/// Implements IZUpdate so that AllUpdate calls ZUpdate every frame between OnOpen, which adds it,
/// and OnClose, which removes it.
/// </summary>
public class HallOfFameChallengeFaceMdt : UI.MediatorBase<HallOfFameChallengeFaceView>, IZUpdate
{
    /// <summary>
    /// The opponent being shown. SetData sets it, and OnOpen, the click handlers and every refresh
    /// dereference it. RefreshData replaces its masterInfo in place.
    /// </summary>
    private HeroViewInfo heroInfo;
    /// <summary>
    /// Reward row for the opponent's base id and current level, looked up in OnPlayerInfo. The
    /// challenge click reads its checkpointid and the four reward slots read its items, so both
    /// depend on OnPlayerInfo having run first.
    /// </summary>
    private JSCHallofFameRewardCfg hallOfFameRewardCfg;
    /// <summary>
    /// The four bar targets as fill fractions, computed in SetUpLevelView. ZUpdate grows the bars
    /// toward them, and the challenge click multiplies them by maxRatio/10000 to get battle
    /// attributes.
    /// </summary>
    private float attackAmount;
    private float lifeAmount;
    private float wdefenseAmount;
    private float mdefenseAmount;
    /// <summary>
    /// Copied from hfameBaseCfg.max_ratio. It divides attributes into fill fractions, and
    /// fill*100*maxRatio/10000 turns a fill back into the shown number. Example: maxRatio 20000 and
    /// fill 0.4 display 80.
    /// </summary>
    private float maxRatio;
    /// <summary>
    /// Set by the 2-second delayed stage. While true, ZUpdate grows the bars and the guarded
    /// buttons do nothing. It is cleared when all four bars reach their targets, and reset in
    /// OnOpen and RefreshData.
    /// </summary>
    private bool isAddEffect;
    /// <summary>
    /// True from the nested delay about 1 second after SetUpLevelView until the 2-second stage.
    /// ZUpdate moves the flying effect objects only while it is set, and the guarded buttons are
    /// blocked meanwhile.
    /// </summary>
    private bool isStartPlayEffect;

    public override PanelVO uiData
    {
        get
        {
            return PanelData.GetPanelVO(PanelID.HallOfFameChallengeFace);
        }
    }

    public override void OnDestroy()
    {
		// Only the list of model references is cleared here; the model objects themselves stay
		// parented under the view's model slots.
		modelObjs.Clear();
		
        if(assetOperationList.Count != 0)
        {
            // ClearOnLoad is called on every non-null pending load operation before the list is
            // dropped. Null entries are skipped.
            for (int i = 0; i < assetOperationList.Count; i++)
            {
                if(assetOperationList[i] != null)
                {
                    assetOperationList[i].ClearOnLoad();
                }
            }
            assetOperationList.Clear();
        }
        heroInfo = null;
        // Delay ids are only forgotten here; stopping them is done in OnClose.
        delayIDList.Clear();
    }

    public override void OnClose()
    {
        // Undoes OnOpen: frame updates stop, the panel-state event is sent with false, and both
        // listeners are removed. Then every delayed call still pending is stopped, so no effect
        // stage touches the view after close.
        AllUpdate.RemoveUpdate(this);
        ZEventCenter.DispatchEvent(new ZEvent("HALLOFGAMECHALLENGE_PANEL", false));
        ZEventCenter.RemoveEventListener("GET_OTHEE_PLAYER_DATA", OnPlayerInfo);
        ZEventCenter.RemoveEventListener("HALLOFFAME_14401", RefreshData);
        if (delayIDList.Count > 0)
        {
            for (int i = 0; i < delayIDList.Count; i++)
            {
                BehaviourUtil.StopCoroutine(delayIDList[i]);
            }
            delayIDList.Clear();
        }
    }

    public override int needPanelNum
    {
        get
        {
            return 10;
        }
    }

    public override void OnInit()
    {
        // Pressing a skill icon opens prop tips for the item id that SetSkillIcon stored in its
        // Data, and releasing closes them. An icon whose Data was never set passes 0.
        UIEventListener.Get(view.skill1_sp.gameObject).onPress = (go, state) =>
            {
                OpenTipsFace(go, state, view.skill1_sp.Data != null ? (int)view.skill1_sp.Data : 0, view.skill1_sp.transform.position);
            };

        UIEventListener.Get(view.skill2_sp.gameObject).onPress = (go, state) =>
            {
                OpenTipsFace(go, state, view.skill2_sp.Data != null ? (int)view.skill2_sp.Data : 0, view.skill2_sp.transform.position);
            };

        UIEventListener.Get(view.skill3_sp.gameObject).onPress = (go, state) =>
            {
                OpenTipsFace(go, state, view.skill3_sp.Data != null ? (int)view.skill3_sp.Data : 0, view.skill3_sp.transform.position);
            };

        UIEventListener.Get(view.help_sp.gameObject).onClick = (go) =>
            {
                // The help, info, close and team buttons all ignore clicks while either animation
                // flag is set. That lasts from about 1 second into a level-up sequence until
                // ZUpdate finishes growing the bars.
                if(!isAddEffect && !isStartPlayEffect)
                {
                    ALDAREX.FaceCenter.OpenHelpFace(JSUtil.FormatUIString(50165), JSUtil.FormatUIString(50403));
                }
            };

        UIEventListener.Get(view.benzhen_sp.gameObject).onClick = (go) =>
            {
                if (!isAddEffect && !isStartPlayEffect)
                {
                    ALDAREX.FaceCenter.OpenHallOfFamePropInfoFace();
                }
            };
        
        UIEventListener.Get(view.Button_close_go).onClick = (go) =>
            {
                if (!isAddEffect && !isStartPlayEffect)
                {
                    ALDAREX.FaceCenter.CloseHallOfFameChallengeFace();
                }
            };
        
        UIEventListener.Get(view.SpriteHuawen_go).onClick = (go) =>
        {
            if (!isAddEffect && !isStartPlayEffect)
            {
                ALDAREX.FaceCenter.OpenTeamFace(heroInfo.masterInfo.roleid, false);
            }
        };

        // The challenge button is not guarded by the animation flags, only by defeat and
        // isChallenge. challenge_box stays disabled from OnOpen until OnPlayerInfo has set the
        // reward row and power values that this handler reads.
        UIEventListener.Get(view.challenge_sp.gameObject).onClick = (go) =>
            {
                // 玩家在名人堂已经选择战轮，说明已经挑战过
                if (heroInfo.masterInfo.defeat == 1)
                {
                    // An opponent already marked defeated gets only a floating message, and no
                    // request or fight follows.
                    ZMG.FloatTextMgr.FloatText(FLOAT_TEXT_ID.Applicatin, 0, JSUtil.FormatUIString(50409));
                    return;
                }
                // isChallenge comes from the difficulty check in SetUpLevelView. When powerRatio
                // was above normalThreshold it is false, and the click sends Req14409 with the
                // opponent's grade instead of entering a fight.
                if (isChallenge)
                {
                    // 如果没获取他人玩家数据成功就不让战斗
                    if (ALDAREX.GameDataMgr.playerData.currentOtherPlayer == null)
                    {
                        ZMG.FloatTextMgr.FloatText(FLOAT_TEXT_ID.Applicatin, 0, JSUtil.FormatUIString(50417));
                        return;
                    }

                    // 封装召唤兽数据
                    ALDAREX.GameDataMgr.playerData.currentOtherPlayer.devilSkillData = new DevilSkillData();
                    // Builds three parallel comma-separated strings, one entry per opponent item
                    // in iteminfos order: monster skill id, item level and AI condition, with a
                    // comma after every entry but the last. Example: skill ids 11 and 12 at levels
                    // 3 and 5 give skills "11,12" and skillLvs "3,5".
                    for (int i = 0; i < heroInfo.masterInfo.iteminfos.Length; i++)
                    {
                        JSCHallofFameItemsCfg tempHofItemCfg = CfgMgr.Instance.GetHallofFameItemsCfg((int)heroInfo.masterInfo.iteminfos[i].itemID);
                        ALDAREX.GameDataMgr.playerData.currentOtherPlayer.devilSkillData.skills += tempHofItemCfg.skill_id_monster;
                        ALDAREX.GameDataMgr.playerData.currentOtherPlayer.devilSkillData.skillLvs += heroInfo.masterInfo.iteminfos[i].level;
                        ALDAREX.GameDataMgr.playerData.currentOtherPlayer.devilSkillData.ais += tempHofItemCfg.AiCondition;
                        if(i < heroInfo.masterInfo.iteminfos.Length -1)
                        {
                            ALDAREX.GameDataMgr.playerData.currentOtherPlayer.devilSkillData.skills += ",";
                            ALDAREX.GameDataMgr.playerData.currentOtherPlayer.devilSkillData.skillLvs += ",";
                            ALDAREX.GameDataMgr.playerData.currentOtherPlayer.devilSkillData.ais += ",";
                        }
                    }
                    // 封装玩家属性
                    ALDAREX.GameDataMgr.playerData.currentOtherPlayer.devilSkillData.atkPower = (attackAmount * maxRatio) / 10000;
                    ALDAREX.GameDataMgr.playerData.currentOtherPlayer.devilSkillData.hp = (lifeAmount * maxRatio) / 10000;
                    ALDAREX.GameDataMgr.playerData.currentOtherPlayer.devilSkillData.PD = (wdefenseAmount * maxRatio) / 10000;
                    ALDAREX.GameDataMgr.playerData.currentOtherPlayer.devilSkillData.MD = (mdefenseAmount * maxRatio) / 10000;
                    // 封装我方召唤兽数据
					string tempSkills = "", tempSkillLvs = "";
					// Collects the local player's hero-side skills from fictitiousHeroData.
					// Entries whose skill_id_hero is 0 or less are skipped, as are ids whose text
					// already occurs in tempSkills. A comma is appended whenever n is not the last
					// index of the list.
					for (int n = 0; n < ALDAREX.GameDataMgr.playerData.fictitiousHeroData.Count; n++)
					{
						if(ALDAREX.GameDataMgr.playerData.fictitiousHeroData[n].hfItemCfg.skill_id_hero > 0 && !tempSkills.Contains(ALDAREX.GameDataMgr.playerData.fictitiousHeroData[n].hfItemCfg.skill_id_hero.ToString()))
						{
							tempSkills = tempSkills +ALDAREX.GameDataMgr.playerData.fictitiousHeroData[n].hfItemCfg.skill_id_hero;
							tempSkillLvs = tempSkillLvs + ALDAREX.GameDataMgr.playerData.fictitiousHeroData[n].itemInfo.level;
							if(n < ALDAREX.GameDataMgr.playerData.fictitiousHeroData.Count - 1)
							{
								tempSkills = tempSkills + ",";
								tempSkillLvs = tempSkillLvs + ",";
							}
						}
					}

                    // Each click replaces the player's own DevilSkillData, and only skills and
                    // skillLvs are filled for this side.
                    ALDAREX.GameDataMgr.playerData.devilSkillData = new DevilSkillData();
                    ALDAREX.GameDataMgr.playerData.devilSkillData.skills = tempSkills;
                    ALDAREX.GameDataMgr.playerData.devilSkillData.skillLvs = tempSkillLvs;

                    // The opponent's masterInfo is recorded in hallOfFameData before entering the
                    // checkpoint taken from the reward row for its current level.
                    ALDAREX.GameDataMgr.hallOfFameData.currentFightMasterInfo = heroInfo.masterInfo;
                    ALDAREX.LevelMgr.EnterCheckPoint((uint)hallOfFameRewardCfg.checkpointid, "", COUNTRY.NONE, OFFICE_NAME.NONE, "", 0, 0, "", false, FunctionFightType.FFT_None);
                }
                else
                {
                    MsgHallOfFame.Instance.Req14409(heroInfo.masterInfo.grade);
                }
            };
    }

    public override void SetData(params object[] datas)
    {
        // The HeroViewInfo must be the first argument. With no arguments, heroInfo keeps its
        // previous value, and OnOpen dereferences it immediately.
        if (datas.Length > 0)
        {
            heroInfo = (HeroViewInfo)datas[0];
        }
    }
    /// <summary>
    /// 隐藏全部效果
    /// </summary>
    private void SetHideEffect()
    {
        // Called from OnOpen and RefreshData before the animation flags are reset, so no effect
        // object from an earlier level-up sequence stays visible. It turns off all sixteen effect
        // objects.
        view.attackEffect_go.SetActive(false);
        view.attackEffect_tw_go.SetActive(false);
        view.finishEffect_go.SetActive(false);
        view.levelUpEffect1_go.SetActive(false);
        view.levelUpEffect2_go.SetActive(false);
        view.levelUpEffect3_go.SetActive(false);
        view.levelUpEffect4_go.SetActive(false);
        view.lifeEffect_go.SetActive(false);
        view.lifeEffect_tw_go.SetActive(false);
        view.MdefenseEffect_go.SetActive(false);
        view.MdefenseEffect_tw_go.SetActive(false);
        view.WdefenseEffect_go.SetActive(false);
        view.WdefenseEffect_tw_go.SetActive(false);
        view.skillEffect1_go.SetActive(false);
        view.skillEffect2_go.SetActive(false);
        view.skillEffect3_go.SetActive(false);
    }

    public override void OnOpen()
    {
        // The challenge button stays disabled until OnPlayerInfo runs, because its handler needs
        // hallOfFameRewardCfg and the attribute amounts computed there.
        view.challenge_box.enabled = false;
        AllUpdate.AddUpdate(this);
        ZEventCenter.DispatchEvent(new ZEvent("HALLOFGAMECHALLENGE_PANEL", true));
        // Both listeners are registered before ReqCheckPlayerInfo is sent, so the reply event that
        // builds the view is caught.
        ZEventCenter.AddEventListener("GET_OTHEE_PLAYER_DATA", OnPlayerInfo);
        // 提升战力的时候会刷新名人堂属性数据
        ZEventCenter.AddEventListener("HALLOFFAME_14401", RefreshData);
        SetHideEffect();
        isAddEffect = false;
        isStartPlayEffect = false;
        // The reply event runs OnPlayerInfo, which fills the whole view; nothing else populates it
        // at open.
        MsgHero.Instance.ReqCheckPlayerInfo(heroInfo.masterInfo.roleid);
        // 名人堂奖励相应逻辑
        if (ALDAREX.GameDataMgr.hallOfFameData.isFightWin && ALDAREX.GameDataMgr.hallOfFameData.finishData != null)
        {
            ALDAREX.GameDataMgr.hallOfFameData.isFightWin = false;
            ALDAREX.FaceCenter.OpenHallOfFameRewardFaceMdt();
        }
    }

    private void SetUpLevelView(int heroCount)
    {
        // A defeated opponent greys the challenge button and shows the finish effect only once.
        // isFinishEffect is cleared right after use, and RefreshData sets it again when level has
        // reached max_level.
        if (heroInfo.masterInfo.defeat == 1)
        {
            view.finishEffect_go.SetActive(heroInfo.masterInfo.isFinishEffect);
            heroInfo.masterInfo.isFinishEffect = false;
            JSUtil.SetHui(view.challenge_sp);
        }
        else
        {
            JSUtil.SetNotHui(view.challenge_sp);
        }

        JSCHallofFameNatureCfg tempHofNatureCfg = ALDAREX.GameDataMgr.hallOfFameData.GetHallOfFameNatureCfgByBaseId(heroInfo.hfameBaseCfg.id);
        int level = (int)heroInfo.masterInfo.level;

        maxRatio = heroInfo.hfameBaseCfg.max_ratio;
        // Base nature grows linearly with level. Example: base_nature 1000, levelup_addbase 200,
        // level 3 and maxRatio 10000 give (1000+400)/10000 = 0.14. An attack of 2000 then adds
        // 0.2, so attackAmount is 0.34.
        float nature = (tempHofNatureCfg.base_nature + tempHofNatureCfg.levelup_addbase * (level - 1)) / maxRatio;
        attackAmount = nature + heroInfo.masterInfo.attrInfo.attack / maxRatio;
        lifeAmount = nature + heroInfo.masterInfo.attrInfo.hp / maxRatio;
        wdefenseAmount = nature + heroInfo.masterInfo.attrInfo.phy_def / maxRatio;
        mdefenseAmount = nature + heroInfo.masterInfo.attrInfo.mag_def / maxRatio;

        int itemId1 = 0;
        int itemId2 = 0;
        int itemId3 = 0;
        int level1 = 0;
        int level2 = 0;
        int level3 = 0;
        // Set only when the animated path runs; otherwise the bars jump straight to their targets
        // below.
        bool isUpLevelPlaying = false;
        // upLevel是刚增加的等级的值
        if (heroInfo.masterInfo.upLevel > 0)
        {
			// Animates only when upLevel is below max_level, or equals it while the opponent is
			// undefeated. A defeated opponent at max level takes the static path.
			if(heroInfo.masterInfo.upLevel < heroInfo.masterInfo.baseCfg.max_level || (heroInfo.masterInfo.defeat == 0 && heroInfo.masterInfo.upLevel == heroInfo.masterInfo.baseCfg.max_level))
			{
	            // The starting bars show the previous level: nature uses level-2, and each
	            // attribute subtracts upLevelAttrInfo, so ZUpdate can grow the bars to the
	            // targets. With the example above and an attack gain of 500, the bar starts at
	            // 0.12 + 0.15 = 0.27 and grows to 0.34.
	            nature = (tempHofNatureCfg.base_nature + tempHofNatureCfg.levelup_addbase*(level - 2))/maxRatio;
	            view.attack_sp.fillAmount = nature + (float)(heroInfo.masterInfo.attrInfo.attack - heroInfo.masterInfo.upLevelAttrInfo.attack)/maxRatio;
	            view.life_sp.fillAmount = nature + (float)(heroInfo.masterInfo.attrInfo.hp - heroInfo.masterInfo.upLevelAttrInfo.hp)/maxRatio;
	            view.Wdefense_sp.fillAmount = nature + (float)(heroInfo.masterInfo.attrInfo.phy_def - heroInfo.masterInfo.upLevelAttrInfo.phy_def)/maxRatio;
	            view.Mdefense_sp.fillAmount = nature + (float)(heroInfo.masterInfo.attrInfo.mag_def - heroInfo.masterInfo.upLevelAttrInfo.mag_def)/maxRatio;

	            // One level-up effect is shown per opponent unit, capped at four whatever
	            // heroCount is.
	            if (heroCount > 0)
	            {
	                view.levelUpEffect1_go.SetActive(true);
	            }
	            if (heroCount > 1)
	            {
	                view.levelUpEffect2_go.SetActive(true);
	            }
	            if (heroCount > 2)
	            {
	                view.levelUpEffect3_go.SetActive(true);
	            }
	            if (heroCount > 3)
	            {
	                view.levelUpEffect4_go.SetActive(true);
	            }
	            // Icons first show the cached pre-level-up items. The delayed lambdas capture
	            // these locals, so the 2-second stage overwrites them with iteminfos and calls
	            // SetSkillIcon again.
	            if (heroInfo.masterInfo.cacheItemInfos != null)
	            {
	                if (heroInfo.masterInfo.cacheItemInfos.Length > 0)
	                {
	                    itemId1 = (int)heroInfo.masterInfo.cacheItemInfos[0].itemID;
	                    level1 = (int)heroInfo.masterInfo.cacheItemInfos[0].level;
	                }
	                if (heroInfo.masterInfo.cacheItemInfos.Length > 1)
	                {
	                    itemId2 = (int)heroInfo.masterInfo.cacheItemInfos[1].itemID;
	                    level2 = (int)heroInfo.masterInfo.cacheItemInfos[1].level;
	                }
	                if (heroInfo.masterInfo.cacheItemInfos.Length > 2)
	                {
	                    itemId3 = (int)heroInfo.masterInfo.cacheItemInfos[2].itemID;
	                    level3 = (int)heroInfo.masterInfo.cacheItemInfos[2].level;
	                }
	            }
	            // The timeline counts from this call. At 0.5 s the four flying effects appear at
	            // random spots, and at 1.0 s isStartPlayEffect lets ZUpdate fly them toward the
	            // value labels. At 2 s they hide, bars start growing and icons update; at 3.5 s
	            // the arrival effects turn off. Every id goes into delayIDList so OnClose can stop
	            // them.
	            delayIDList.Add(BehaviourUtil.DelayCall(0.5f, () =>
	                {
	                    view.attackEffect_tw_go.SetActive(true);
	                    view.lifeEffect_tw_go.SetActive(true);
	                    view.MdefenseEffect_tw_go.SetActive(true);
	                    view.WdefenseEffect_tw_go.SetActive(true);
	                    delayIDList.Add(BehaviourUtil.DelayCall(0.5f, () =>
	                        {
	                            isStartPlayEffect = true;
	                        }));
	                    // Each flying effect is briefly reparented to the panel root so the random
	                    // localPosition is in panel space, then returned to its own parent.
	                    // Setting transform.parent keeps the world position, so the effect stays
	                    // at that random spot.
	                    Transform tempPa = view.attackEffect_tw_go.transform.parent;
	                    view.attackEffect_tw_go.transform.parent = view.mTransform;
	                    view.attackEffect_tw_go.transform.localPosition = GetRandomPosition();
	                    view.attackEffect_tw_go.transform.parent = tempPa;
	                    tempPa = view.lifeEffect_tw_go.transform.parent;
	                    view.lifeEffect_tw_go.transform.parent = view.mTransform;
	                    view.lifeEffect_tw_go.transform.localPosition = GetRandomPosition();
	                    view.lifeEffect_tw_go.transform.parent = tempPa;
	                    tempPa = view.MdefenseEffect_tw_go.transform.parent;
	                    view.MdefenseEffect_tw_go.transform.parent = view.mTransform;
	                    view.MdefenseEffect_tw_go.transform.localPosition = GetRandomPosition();
	                    view.MdefenseEffect_tw_go.transform.parent = tempPa;
	                    tempPa = view.WdefenseEffect_tw_go.transform.parent;
	                    view.WdefenseEffect_tw_go.transform.parent = view.mTransform;
	                    view.WdefenseEffect_tw_go.transform.localPosition = GetRandomPosition();
	                    view.WdefenseEffect_tw_go.transform.parent = tempPa;
	                }));
	            delayIDList.Add(BehaviourUtil.DelayCall(2f, () =>
	                {
	                    // This hands off from flight to bar growth. isAddEffect starts ZUpdate's
	                    // fill loop, and the flying objects return to targetPosition for the next
	                    // run.
	                    isAddEffect = true;
	                    view.attackEffect_tw_go.SetActive(false);
	                    view.lifeEffect_tw_go.SetActive(false);
	                    view.MdefenseEffect_tw_go.SetActive(false);
	                    view.WdefenseEffect_tw_go.SetActive(false);
	                    isStartPlayEffect = false;
	                    view.attackEffect_tw_go.transform.localPosition = targetPosition;
	                    view.lifeEffect_tw_go.transform.localPosition = targetPosition;
	                    view.MdefenseEffect_tw_go.transform.localPosition = targetPosition;
	                    view.WdefenseEffect_tw_go.transform.localPosition = targetPosition;
	                    view.attackEffect_go.SetActive(true);
	                    view.lifeEffect_go.SetActive(true);
	                    view.MdefenseEffect_go.SetActive(true);
	                    view.WdefenseEffect_go.SetActive(true);
	                    view.skillEffect1_go.SetActive(true);
	                    view.skillEffect2_go.SetActive(true);
	                    view.skillEffect3_go.SetActive(true);
	                    if (heroInfo.masterInfo.iteminfos != null)
	                    {
	                        if (heroInfo.masterInfo.iteminfos.Length > 0)
	                        {
	                            itemId1 = (int)heroInfo.masterInfo.iteminfos[0].itemID;
	                            level1 = (int)heroInfo.masterInfo.iteminfos[0].level;
	                        }
	                        if (heroInfo.masterInfo.iteminfos.Length > 1)
	                        {
	                            itemId2 = (int)heroInfo.masterInfo.iteminfos[1].itemID;
	                            level2 = (int)heroInfo.masterInfo.iteminfos[1].level;
	                        }
	                        if (heroInfo.masterInfo.iteminfos.Length > 2)
	                        {
	                            level3 = (int)heroInfo.masterInfo.iteminfos[2].level;
	                            itemId3 = (int)heroInfo.masterInfo.iteminfos[2].itemID;
	                        }
	                    }
	                    SetSkillIcon(itemId1, itemId2, itemId3, level1, level2, level3);
	                }));
	            delayIDList.Add(BehaviourUtil.DelayCall(3.5f, () =>
	                {
	                    view.attackEffect_go.SetActive(false);
	                    view.lifeEffect_go.SetActive(false);
	                    view.MdefenseEffect_go.SetActive(false);
	                    view.WdefenseEffect_go.SetActive(false);
	                }));
	            isUpLevelPlaying = true;
			}
        }
		
		// Static path: there was no level-up or the max-level condition failed, so bars and icons
		// show current values directly.
		if (!isUpLevelPlaying)
		{
			// 不满足有增加的条件
			view.attack_sp.fillAmount = attackAmount;
			view.life_sp.fillAmount = lifeAmount;
			view.Wdefense_sp.fillAmount = wdefenseAmount;
			view.Mdefense_sp.fillAmount = mdefenseAmount;
			if (heroInfo.masterInfo.iteminfos != null)
			{
				if (heroInfo.masterInfo.iteminfos.Length > 0)
				{
					itemId1 = (int)heroInfo.masterInfo.iteminfos[0].itemID;
					level1 = (int)heroInfo.masterInfo.iteminfos[0].level;
				}
				if (heroInfo.masterInfo.iteminfos.Length > 1)
				{
					level2 = (int)heroInfo.masterInfo.iteminfos[1].level;
					itemId2 = (int)heroInfo.masterInfo.iteminfos[1].itemID;
				}
				if (heroInfo.masterInfo.iteminfos.Length > 2)
				{
					level3 = (int)heroInfo.masterInfo.iteminfos[2].level;
					itemId3 = (int)heroInfo.masterInfo.iteminfos[2].itemID;
				}
			}
		}

        // The labels show the bar's current fill as a number. On the animated path this is the
        // starting value, and ZUpdate rewrites the labels every frame while the bars grow.
        view.AttckValue_txt.text = JSUtil.FormatUIString(50408, (int)(view.attack_sp.fillAmount * 100 * maxRatio / 10000));
        view.lifeValue_txt.text = JSUtil.FormatUIString(50408, (int)(view.life_sp.fillAmount * 100 * maxRatio / 10000));
        view.WdefenseValue_txt.text = JSUtil.FormatUIString(50408, (int)(view.Wdefense_sp.fillAmount * 100 * maxRatio / 10000));
        view.MdefenseValue_txt.text = JSUtil.FormatUIString(50408, (int)(view.Mdefense_sp.fillAmount * 100 * maxRatio / 10000));

        // Scales the opponent's power by the mean of the four attribute ratios. Example: power
        // 10000, amounts summing to 2.0 and maxRatio 10000 give 10000*2.0*10000/10000/4 = 5000.
        float enemyPower = (ALDAREX.GameDataMgr.playerData.currentOtherPlayer.power 
            * (attackAmount + lifeAmount + wdefenseAmount + mdefenseAmount) * maxRatio / 10000) / 4;
        ALDAREX.GameDataMgr.hallOfFameData.CurrentEnemyPower = (uint)enemyPower;
        // The player's power over enemy power, in units of 1/10000. Example: player power 6000
        // against 5000 gives 12000, which is compared with the two configured thresholds.
        float powerRatio = (ALDAREX.GameDataMgr.playerData.Power / enemyPower) * 10000;
        int hardThreshold = CfgMgr.Instance.GetAllConfigCfg(1075).int_value;
        int normalThreshold = CfgMgr.Instance.GetAllConfigCfg(1076).int_value;
        view.power_txt.text = ((int)enemyPower).ToString();
        EDebug.Log(EString.EFormat("flag:{0}    power:{1}\t{2}", powerRatio, ALDAREX.GameDataMgr.playerData.currentOtherPlayer.power, enemyPower), false);
        // isChallenge and the button text are reset before the comparison, so only a ratio above
        // normalThreshold switches the button to the request path.
        isChallenge = true;
        view.challenge_txt.text = JSUtil.FormatUIString(253);
        UIAtlas tempAta = view.difficulty_sp.atlas;
        view.difficulty_sp.keepAspectRatio = UIWidget.AspectRatioSource.Free;
        if (powerRatio <= hardThreshold)
        {
            view.difficulty_sp.spriteName = "kunan";
        }
        else if (powerRatio > hardThreshold && powerRatio <= normalThreshold)
        {
            view.difficulty_sp.spriteName = "putong";
        }
        else if (powerRatio > normalThreshold)
        {
            view.difficulty_sp.spriteName = "rongyi";
            view.challenge_txt.text = JSUtil.FormatUIString(254);
            isChallenge = false;
        }
        // The chosen sprite's height/width becomes aspectRatio, and the height is 208 times that.
        // Example: a 100-wide, 50-high sprite gives 0.5 and a height of 104.
        UISpriteData sprData = tempAta.GetSprite(view.difficulty_sp.spriteName);
        view.difficulty_sp.aspectRatio = sprData.height / (float)sprData.width;
        view.difficulty_sp.height = (int)(208 * view.difficulty_sp.aspectRatio);
        // On the animated path these are still the cached items; the 2-second stage calls
        // SetSkillIcon again with the current ones.
        SetSkillIcon(itemId1, itemId2, itemId3, level1, level2, level3);
    }

    private Vector3 GetRandomPosition()
    {
        // Returns a panel-space start point with x between -635 and -62, y between -200 and -52,
        // and z 0, used for the four flying effects.
        float x = UnityEngine.Random.Range(-635f, -62f);
        float y = UnityEngine.Random.Range(-200f, -52f);

        Vector3 targetPos = new Vector3(x, y, 0);

        return targetPos;
    }

    private void SetSkillIcon(int itemId1, int itemId2, int itemId3, int level1, int level2, int level3)
    {
        // Fills up to three slots. An id of 0 or less hides its slot; otherwise the slot gets a
        // quality frame from the item config level, a type sprite from the hall-of-fame item
        // config, and the icon. The id is stored in Data for the press-tips handler, and both
        // config lookups are dereferenced.
        JSCItemCfg tempItemCfg = null;
        JSCHallofFameItemsCfg tempHallOfFameCfg = null;
        if (itemId1 > 0)
        {
            view.skill1_sp.gameObject.SetActive(true);
            tempItemCfg = CfgMgr.Instance.GetItemCfg(itemId1);
            tempHallOfFameCfg = CfgMgr.Instance.GetHallofFameItemsCfg(itemId1);
            view.quatily1_sp.spriteName = ALDAREX.GameDataMgr.propData.GetIconQuatily((PROP_QUATILY)tempItemCfg.level);
            view.mrt1_sp.spriteName = tempHallOfFameCfg.type;
            view.skill1_sp.spriteName = tempItemCfg.icon;
            view.skill1_sp.Data = itemId1;
            view.skillLv1_txt.text = JSUtil.FormatUIString(3625, level1);
        }
        else
        {
            view.skill1_sp.gameObject.SetActive(false);
        }
        if (itemId2 > 0)
        {
            view.skill2_sp.gameObject.SetActive(true);
            tempItemCfg = CfgMgr.Instance.GetItemCfg(itemId2);
            tempHallOfFameCfg = CfgMgr.Instance.GetHallofFameItemsCfg(itemId2);
            view.quatily2_sp.spriteName = ALDAREX.GameDataMgr.propData.GetIconQuatily((PROP_QUATILY)tempItemCfg.level);
            view.mrt2_sp.spriteName = tempHallOfFameCfg.type;
            view.skill2_sp.Data = itemId2;
            view.skillLv2_txt.text = JSUtil.FormatUIString(3625, level2);
            view.skill2_sp.spriteName = tempItemCfg.icon;
        }
        else
        {
            view.skill2_sp.gameObject.SetActive(false);
        }
        if (itemId3 > 0)
        {
            view.skill3_sp.gameObject.SetActive(true);
            tempItemCfg = CfgMgr.Instance.GetItemCfg(itemId3);
            tempHallOfFameCfg = CfgMgr.Instance.GetHallofFameItemsCfg(itemId3);
            view.quatily3_sp.spriteName = ALDAREX.GameDataMgr.propData.GetIconQuatily((PROP_QUATILY)tempItemCfg.level);
            view.mrt3_sp.spriteName = tempHallOfFameCfg.type;
            view.skill3_sp.spriteName = tempItemCfg.icon;
            view.skill3_sp.Data = itemId3;
            view.skillLv3_txt.text = JSUtil.FormatUIString(3625,level3);
        }
        else
        {
            view.skill3_sp.gameObject.SetActive(false);
        }
    }

    public void ZUpdate()
    {
        // 动画过程
        if (isStartPlayEffect)
        {
            // Each active flying effect moves, by Slerp with Time.deltaTime*moveSpeed, a fraction
            // of the remaining way to its value label, easing in. At 60 fps and moveSpeed 5 that
            // is about 8 percent per frame.
            if (view.attackEffect_tw_go.activeSelf)
            {
                view.attackEffect_tw_go.transform.localPosition = Vector3.Slerp(view.attackEffect_tw_go.transform.localPosition, view.AttckValue_txt.transform.localPosition, Time.deltaTime * moveSpeed);
            }
            if (view.lifeEffect_tw_go.activeSelf)
            {
                view.lifeEffect_tw_go.transform.localPosition = Vector3.Slerp(view.lifeEffect_tw_go.transform.localPosition, view.lifeValue_txt.transform.localPosition, Time.deltaTime * moveSpeed);
            }
            if (view.WdefenseEffect_tw_go.activeSelf)
            {
                view.WdefenseEffect_tw_go.transform.localPosition = Vector3.Slerp(view.WdefenseEffect_tw_go.transform.localPosition, view.WdefenseValue_txt.transform.localPosition, Time.deltaTime * moveSpeed);
            }
            if (view.MdefenseEffect_tw_go.activeSelf)
            {
                view.MdefenseEffect_tw_go.transform.localPosition = Vector3.Slerp(view.MdefenseEffect_tw_go.transform.localPosition, view.MdefenseValue_txt.transform.localPosition, Time.deltaTime * moveSpeed);
            }
        }
        // Bars grow linearly by speed fill units per second and are clamped to their targets. A
        // bar already at or above its target counts as done at once, so the stage ends when the
        // slowest bar arrives. Example: 0.27 to 0.34 at speed 0.3 takes about 0.23 s.
        if (isAddEffect)
        {
            bool attackDone = false;
            bool lifeDone = false;
            bool wdefenseDone = false;
            bool mdefenseDone = false;

            if (view.attack_sp.fillAmount < attackAmount)
            {
                view.attack_sp.fillAmount += (Time.deltaTime * speed);
            }
            if (view.attack_sp.fillAmount >= attackAmount)
            {
                view.attack_sp.fillAmount = attackAmount;
                attackDone = true;
            }
            if (view.life_sp.fillAmount < lifeAmount)
            {
                view.life_sp.fillAmount += Time.deltaTime * speed;
            }
            if (view.life_sp.fillAmount >= lifeAmount)
            {
                view.life_sp.fillAmount = lifeAmount;
                lifeDone = true;
            }
            if (view.Wdefense_sp.fillAmount < wdefenseAmount)
            {
                view.Wdefense_sp.fillAmount += Time.deltaTime * speed;
            }
            if (view.Wdefense_sp.fillAmount >= wdefenseAmount)
            {
                view.Wdefense_sp.fillAmount = wdefenseAmount;
                wdefenseDone = true;
            }
            if (view.Mdefense_sp.fillAmount < mdefenseAmount)
            {
                view.Mdefense_sp.fillAmount += Time.deltaTime * speed;
            }
            if (view.Mdefense_sp.fillAmount >= mdefenseAmount)
            {
                view.Mdefense_sp.fillAmount = mdefenseAmount;
                mdefenseDone = true;
            }
            view.AttckValue_txt.text = JSUtil.FormatUIString(50408,(int)(view.attack_sp.fillAmount * 100 * maxRatio / 10000));
            view.lifeValue_txt.text = JSUtil.FormatUIString(50408,(int)(view.life_sp.fillAmount * 100 * maxRatio / 10000));
            view.WdefenseValue_txt.text = JSUtil.FormatUIString(50408,(int)(view.Wdefense_sp.fillAmount * 100 * maxRatio / 10000));
            view.MdefenseValue_txt.text = JSUtil.FormatUIString(50408,(int)(view.Mdefense_sp.fillAmount * 100 * maxRatio / 10000));
            // The level-up markers on masterInfo are cleared so the next SetUpLevelView takes the
            // static path. The clear event carries the grade to other listeners.
            if (attackDone && lifeDone && wdefenseDone && mdefenseDone)
            {
                isAddEffect = false;
                heroInfo.masterInfo.cacheItemInfos = null;
                heroInfo.masterInfo.upLevel = 0;
                heroInfo.masterInfo.upLevelAttrInfo = null;
                ZEventCenter.DispatchEvent(new ZEvent("HALLOFGAMECHALLENGE_CLEARLEVELUP", heroInfo.masterInfo.grade));
            }
        }
    }

    // 提升战力的时候会刷新名人堂属性数据
    private void RefreshData(ZEvent ev)
    {
        // Resets effects and animation flags, reloads masterInfo by the current grade, and marks
        // the finish effect when level has reached max_level. It then rebuilds the view through
        // OnPlayerInfo with a null event, which that method never reads.
        SetHideEffect();
        isAddEffect = false;
        isStartPlayEffect = false;
        heroInfo.masterInfo = ALDAREX.GameDataMgr.hallOfFameData.GetMasterInfoByRank((int)heroInfo.masterInfo.grade);
        heroInfo.masterInfo.isFinishEffect = heroInfo.masterInfo.level >= heroInfo.masterInfo.baseCfg.max_level;
        OnPlayerInfo(null);
    }

    private void OnPlayerInfo(ZEvent ev)
    {
        // Builds the view from currentOtherPlayer. It enables the challenge button, looks up the
        // reward row, places models, then runs SetUpLevelView and fills the labels and reward
        // slots.
        view.challenge_box.enabled = true;
        hallOfFameRewardCfg = ALDAREX.GameDataMgr.hallOfFameData.GetHallOfFameRewardCfgByBaseIdAndLevel(heroInfo.hfameBaseCfg.id, (int)heroInfo.masterInfo.level);
        List<string> tempNames = new List<string>();
        // Units come in heroInfoDic's enumeration order. tempNames keeps at most four names of
        // non-null units with location 4 or less, and only models with those names stay visible.
        List<HeroUnit> TempHuList = new List<HeroUnit>(ALDAREX.GameDataMgr.playerData.currentOtherPlayer.heroInfoDic.Values);
		for(int i = 0; i < TempHuList.Count; i++)
		{
			if(TempHuList[i] != null && TempHuList[i].location <= 4 && tempNames.Count < 4)
			{
				tempNames.Add(TempHuList[i].ResourcesName);
			}
		}
        bool isDefeat = heroInfo.masterInfo != null && heroInfo.masterInfo.defeat == 1;

        // When modelObjs holds more than ten models, only the one at index 10 is destroyed and
        // removed.
        if(modelObjs != null && modelObjs.Count > 10)
        {
			GameObject.Destroy(modelObjs[10]);
			modelObjs.RemoveAt(10);
        }

        // The first four units of the list each get a model slot; location is not checked here.
        // CreateModel reuses an existing model of the same name and greys it when the opponent is
        // defeated.
        if (TempHuList.Count > 0)
        {
            CreateModel(TempHuList[0].ResourcesName, 230f, new Vector3(0, 180, 0), view.model1_go, isDefeat);
        }
        if (TempHuList.Count > 1)
        {
            CreateModel(TempHuList[1].ResourcesName, 230f, new Vector3(0, 180, 0), view.model2_go, isDefeat);
        }
        if (TempHuList.Count > 2)
        {
            CreateModel(TempHuList[2].ResourcesName, 230f, new Vector3(0, 180, 0), view.model3_go, isDefeat);
        }
        if (TempHuList.Count > 3)
        {
            CreateModel(TempHuList[3].ResourcesName, 230f, new Vector3(0, 180, 0), view.model4_go, isDefeat);
        }
        // Models are named after their resource in OnLoadComplete, which this visibility match
        // relies on. Models still loading are not in modelObjs yet and are not affected.
        for (int i = 0; i < modelObjs.Count; i++)
        {
            modelObjs[i].SetActive(tempNames.Contains(modelObjs[i].name));
        }
        // The total unit count is passed, and it may exceed four.
        SetUpLevelView(TempHuList.Count);
        view.name_txt.text = heroInfo.masterInfo.name;

        // The count shown is level for a defeated opponent and level-1 otherwise.
        view.pjcs_txt.text = JSUtil.FormatUIString(50406, heroInfo.masterInfo.defeat == 1 ? heroInfo.masterInfo.level : heroInfo.masterInfo.level - 1u);
        int maxTimes = CfgMgr.Instance.GetAllConfigCfg(1074).int_value;
        // Remaining attempts are the configured maximum minus hallOfFameData.times, shown
        // alongside the maximum.
        view.sycs_txt.text = JSUtil.FormatUIString(50407,maxTimes - ALDAREX.GameDataMgr.hallOfFameData.times, maxTimes);

        // Each reward slot is filled in a callback given to SetIconType. The fourth slot uses
        // items4 with a fixed quantity of 1.
        view.item1.SetIconType(() =>
        {
            view.item1.GoodsIcon.Initialize((uint)hallOfFameRewardCfg.item1);
            view.item1.GoodsIcon.SetGoodNum((uint)hallOfFameRewardCfg.item1_Num);
            view.item1.GoodsIcon.SetTipsFace(true);
        });

        view.item2.SetIconType(() =>
        {
            view.item2.GoodsIcon.Initialize((uint)hallOfFameRewardCfg.item2);
            view.item2.GoodsIcon.SetGoodNum((uint)hallOfFameRewardCfg.item2_Num);
            view.item2.GoodsIcon.SetTipsFace(true);
        });

        view.item3.SetIconType(() =>
        {
            view.item3.GoodsIcon.Initialize((uint)hallOfFameRewardCfg.item3);
            view.item3.GoodsIcon.SetGoodNum((uint)hallOfFameRewardCfg.item3_Num);
            view.item3.GoodsIcon.SetTipsFace(true);
        });

        view.item4.SetIconType(() =>
        {
            view.item4.GoodsIcon.Initialize((uint)hallOfFameRewardCfg.items4);
            view.item4.GoodsIcon.SetGoodNum(1);
            view.item4.GoodsIcon.SetTipsFace(true);
        });
    }

    #region 动画处理

    /// <summary>
    /// Ids from BehaviourUtil.DelayCall, kept so OnClose can stop them. The list grows across
    /// refreshes until OnClose or OnDestroy clears it.
    /// </summary>
    private List<uint> delayIDList = new List<uint>();
    // 动画目标位置
    private Vector3 targetPosition = new Vector3(80, 50, 0);
    /// <summary>
    /// Recomputed on every SetUpLevelView; it is false only when powerRatio exceeds
    /// normalThreshold.
    /// </summary>
    private bool isChallenge = true;
    // 提升数值的速度
    private float speed = 0.3f;
    // 属性条移动的速度
    private float moveSpeed = 5f;

    /// <summary>
    /// Loaded unit models. They are reused by name across refreshes, and each one is added by
    /// OnLoadComplete.
    /// </summary>
    private List<GameObject> modelObjs = new List<GameObject>();
	/// <summary>
	/// Pending async loads started by CreateModel; OnDestroy calls ClearOnLoad on each.
	/// </summary>
	private List<AssetOperation> assetOperationList = new List<AssetOperation>();

    private void OpenTipsFace(GameObject go, bool state, int tipsId, Vector3 position)
    {
        // A press stores the tips type, id and world position in shared propData before opening
        // the tips, which reads them; a release closes the tips.
        if (state)
        {
            ALDAREX.GameDataMgr.propData.curtipsType = TIPS_TYPE.TP_Prop;
            ALDAREX.GameDataMgr.propData.curTipsID = tipsId;
            ALDAREX.GameDataMgr.propData.curtipsPos = position;
            ALDAREX.FaceCenter.OpenPropTipsFace();
        }
        else
        {
            ALDAREX.FaceCenter.ClosePropTipsFace();
        }
    }


    /// <summary>
    ///  创建模型
    /// </summary>
    /// <param name="parentObj"></param>
    /// <param name="modelName"></param>
    /// <param name="size"></param>
    /// <param name="rotation"></param>
    public void CreateModel(string modelName, float size, Vector3 rotation, GameObject parentObj, bool isHui = false)
    {
        // A model already loaded under this name is moved under parentObj, reset and reshaded
        // without a new load, and rotation sets world rotation. Otherwise an async load starts. On
        // completion, the local function OnLoadComplete, which captures every parameter,
        // instantiates the model, names it modelName for later lookup, applies the transform and
        // shader, and switches off its particle objects.
        for (int i = 0; i < modelObjs.Count; i++)
        {
            if (modelObjs[i].name == modelName)
            {
                modelObjs[i].transform.parent = parentObj.transform;
                modelObjs[i].transform.localPosition = Vector3.zero;
                modelObjs[i].transform.localScale = new Vector3(size, size, size);
                modelObjs[i].transform.rotation =Quaternion.Euler(rotation);
                JSUtil.ChangeShader(modelObjs[i], new Color(0.5882353f, 0.5882353f, 0.5882353f), isHui, "Custom/HanGuoJueSe", "FenneRoShader/Characters/CharactersTemplateWithNormal");
                return;
            }
        }
        assetOperationList.Add(AssetMgr.LoadAssetAsync(EString.EFormat("CombatUnit/{0}.prefab", modelName), OnLoadComplete));
        void OnLoadComplete(AssetOperation ao)
        {
            GameObject modelObj = GameObject_Instantiate.Instantiate(ao.GetAsset() as GameObject);
            Transform[] arr = modelObj.GetComponentsInChildren<Transform>();
            foreach (Transform child in arr)
            {
                // Every child transform goes to the UI layer, the same as the panel.
                child.gameObject.layer = LayerMask.NameToLayer("UI");
            }
            modelObj.transform.parent = parentObj.transform;
            modelObj.transform.name = modelName;
            modelObj.transform.localScale = new Vector3(size, size, size);
            modelObj.transform.localPosition = Vector3.zero;
            modelObj.transform.rotation = Quaternion.Euler(rotation);
            JSUtil.ChangeShader(modelObj, new Color(0.5882353f, 0.5882353f, 0.5882353f), isHui, "Custom/HanGuoJueSe", "FenneRoShader/Characters/CharactersTemplateWithNormal");
            ParticleSystem[] pars = modelObj.GetComponentsInChildren<ParticleSystem>();
            foreach (ParticleSystem par in pars)
            {
                par.gameObject.SetActive(false);
            }
            modelObjs.Add(modelObj);
        }
    }
    #endregion
}
