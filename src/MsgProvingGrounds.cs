/*
 * Handles the client side of a multi-stage battle mode's server protocol. Init registers one
 * handler per reply code. Each ReqNNNNN sends a request, and the matching ResNNNNN handler acts
 * only on a zero result code: it writes the reply into ALDAREX.GameDataMgr.provingGroundsData and
 * raises a ZEvent named after the code. Three replies build the shared state in layers: 14031
 * rebuilds the mode info and the current layer, 14035 rebuilds the hero dictionary, and 14037
 * merges live hp and anger into that dictionary and replaces the monster dictionary. Several
 * handlers send further requests, so one reply (12071, 14039, 14047 or 14051) can trigger a new
 * 14031 round trip.
 */
using CEvent;
using System;
using System.Collections.Generic;

    public class MsgProvingGrounds
    {
        /// <summary>
        /// Created on first read of Instance and then reused; the getter does no locking.
        /// </summary>
        protected static MsgProvingGrounds _instance;
        public static MsgProvingGrounds Instance
        {
            get { if (_instance == null) { _instance = new MsgProvingGrounds(); } return _instance; }
        }

        /// <summary>
        /// 初始化
        /// </summary>
        public void Init()
        {
            // The listener key for each handler is the same code string its request is sent with,
            // so Init must run before any request for replies to reach these methods.
            JsClient.instance.AddEventListener("14031", Res14031);
            JsClient.instance.AddEventListener("14033", Res14033);
            JsClient.instance.AddEventListener("14035", Res14035);
            JsClient.instance.AddEventListener("14037", Res14037);
            JsClient.instance.AddEventListener("14039",           Res14039);
            JsClient.instance.AddEventListener("14041", Res14041);
            JsClient.instance.AddEventListener("14043", Res14043);
            JsClient.instance.AddEventListener("14045", Res14045);
            JsClient.instance.AddEventListener("14047", Res14047);
            JsClient.instance.AddEventListener("14049", Res14049);
            JsClient.instance.AddEventListener("14051", Res14051);
            JsClient.instance.AddEventListener("12071", Res12071); //检查神话修罗场商店更新次数
        }

        /// <summary>
        /// 检查神话修罗场商店更新次数
        /// </summary>
        public void Req12071()
        {
            var msg = new Request12071();
            JsClient.instance.Request("12071", msg);
        }

        public void Res12071(ServerMessage serverMsg)
        {
            // A non-zero code leaves the shop count, the cached info and all panels untouched.
            if (serverMsg.code != 0) return;

            var res = (Response12071)serverMsg.msgBody;
            // Only shopTimes changes here; every other field of provingGroundsInfo keeps its
            // current value.
            ALDAREX.GameDataMgr.provingGroundsData.provingGroundsInfo.shopTimes = res.shopTimes;

            // While a quick sweep of this mode is running, only the sweep view is told to refresh,
            // and the full info reload below is skipped.
            if (ALDAREX.GameDataMgr.quickSweepData.isProvingGrounpsSweep)
            {
                ZEventCenter.DispatchEvent(new ZEvent("QS_PROVINGGROUND_UPDATE"));
                return;
            }

            // Passes false so that the reload only updates data and notifies open views, rather
            // than opening the mode's panel.
            Req14031(false);

            ZEventCenter.DispatchEvent(new ZEvent("PROVINGGROUNDS_12071"));
        }


        // 神话修罗场进入
        public bool Req14031(bool isOpen = true)
        {
            // Stored for Res14031, which reads it when the reply arrives. If two requests overlap,
            // the flag from the later call decides for both replies.
            isOpenPanel = isOpen;

            var msg = new Request14031();
            JsClient.instance.Request("14031", msg);
            return true;
        }

        /// <summary>
        /// Shared between Req14031 and Res14031. True means the reply should open the matching
        /// panel; false means it only raises PROVINGGROUNDS_14031.
        /// </summary>
        private bool isOpenPanel;

        public void Res14031(ServerMessage serverMsg)
        {
            if (serverMsg.code == 0)
            {
                // Reset before parsing, so a null body or a missing chapter config leaves layer 0
                // and not-ended rather than values from an earlier reply.
                ALDAREX.GameDataMgr.provingGroundsData.curLayer = 0; // 从0重置层数
                ALDAREX.GameDataMgr.provingGroundsData.isEndChapter = false; // 从false重置结束章节

                var res = (Response14031)serverMsg.msgBody;

                if (res != null)
                {
                    // A fresh info object replaces the old one instead of being updated in place.
                    ALDAREX.GameDataMgr.provingGroundsData.provingGroundsInfo = new ProvingGroundsInfo();

                    ALDAREX.GameDataMgr.provingGroundsData.provingGroundsInfo.battleTimes = res.battleTimes;
                    ALDAREX.GameDataMgr.provingGroundsData.provingGroundsInfo.shopTimes = res.shopTimes;
                    ALDAREX.GameDataMgr.provingGroundsData.provingGroundsInfo.recoverTimes = res.recoverTimes;
                    ALDAREX.GameDataMgr.provingGroundsData.provingGroundsInfo.maxLayer = res.maxLayer;
                    ALDAREX.GameDataMgr.provingGroundsData.provingGroundsInfo.battleState = res.battleState;
                    ALDAREX.GameDataMgr.provingGroundsData.provingGroundsInfo.chapterID = res.chapterID; //挑战到第几章
                    ALDAREX.GameDataMgr.provingGroundsData.provingGroundsInfo.customID = res.customID;
                    ALDAREX.GameDataMgr.provingGroundsData.provingGroundsInfo.boxState = res.boxState;
                    ALDAREX.GameDataMgr.provingGroundsData.provingGroundsInfo.isSweep = res.isSweep; // 是否能扫荡

                    // The chapter config is looked up by the reply's chapterID. Without a config,
                    // curLayer and isEndChapter keep the reset values above.
                    var chapterCfg = CfgMgr.Instance.GetChapterCfg((int)res.chapterID);
                    if (chapterCfg != null)
                    {
                        // pointIdx becomes the 1-based position of the last checkpoint equal to
                        // customID, or stays 0 when customID is not in the list. The match
                        // compares strings, so a checkpoint entry must equal customID.ToString()
                        // exactly.
                        var pointIdx = 0;
                        var checkPoints = chapterCfg.checkPoints.Split(new char[] { ',' });
                        for (int i = 0; i < checkPoints.Length; i++)
                        {
                            if (ALDAREX.GameDataMgr.provingGroundsData.provingGroundsInfo.customID.ToString() == checkPoints[i])
                            {
                                pointIdx = i + 1;
                            }
                        }

                        // Each chapter counts as four layers whatever its checkpoint count.
                        // Example: chapter index 3 with checkPoints "101,102,103,104" and customID
                        // 102 gives pointIdx 2, so curLayer = (3 - 1) * 4 + 2 = 10.
                        ALDAREX.GameDataMgr.provingGroundsData.curLayer = (chapterCfg.index - 1) * 4 + pointIdx;
                        // The mode counts as finished only when all three hold: the chapter has no
                        // next chapter (nextChapterID 0), boxState is 2, and the current
                        // checkpoint is the last one in the list.
                        ALDAREX.GameDataMgr.provingGroundsData.isEndChapter = chapterCfg.nextChapterID == 0 && res.boxState == 2 && pointIdx == checkPoints.Length;
                    }


                    // 是否挂机中
                    if (!ALDAREX.GameDataMgr.quickSweepData.isQuickSweep)
                    {
                        // Panel handling is skipped entirely during a quick sweep. Otherwise
                        // isOpenPanel chooses between showing a panel and only raising the event.
                        if (isOpenPanel)
                        {
                            // battleState 0 shows the overview panel; any other value closes the
                            // overview and shows the fighting panel. A panel that is already open
                            // receives PROVINGGROUNDS_14031 instead of being opened again.
                            if (res.battleState == 0)
                            {
                                if (ALDAREX.FaceCenter.provingGroundsFaceMdt                    != null && ALDAREX.FaceCenter.provingGroundsFaceMdt.isOpen          )
                                    ZEventCenter              .DispatchEvent(new ZEvent("PROVINGGROUNDS_14031")                                 );

                                else ALDAREX.FaceCenter.OpenProvingGroundsFace                 (                                                                );
                            }
                            else
                            {
                                ALDAREX.FaceCenter.CloseProvingGroundsFace                     (                                                                );

                                if (ALDAREX.FaceCenter.provingGroundsFightingFaceMdt            != null && ALDAREX.FaceCenter.provingGroundsFightingFaceMdt.isOpen  )
                                    ZEventCenter              .DispatchEvent(new ZEvent("PROVINGGROUNDS_14031")                                 );

                                else ALDAREX.FaceCenter.OpenProvingGroundsFightingFace         (                                                                );
                            }
                        }
                        else ZEventCenter                     .DispatchEvent(new ZEvent("PROVINGGROUNDS_14031")                                 );
                    }
                }

                // Runs on every successful reply, including one whose body is null.
                ALDAREX.GameDataMgr.quickSweepData.UpdateQSFace();
            }
        }

        public void Req14033()
        {

            var msg = new Request14033();
            JsClient.instance.Request("14033", msg);
        }

        public void Res14033(ServerMessage serverMsg)
        {
            if (serverMsg.code == 0)
            {
                // Only success is reported; the reply body is not read.
                ZEventCenter.DispatchEvent(new ZEvent("PROVINGGROUNDS_14033"));
            }
        }

        // 获取神话修罗场英雄列表
        public void Req14035()
        {
            var msg = new Request14035();
            JsClient.instance.Request("14035", msg);
        }

        public void Res14035(ServerMessage serverMsg)
        {
            if (serverMsg.code == 0)
            {
                var res = (Response14035)serverMsg.msgBody;
                // power is updated even when the hero list is empty.
                ALDAREX.GameDataMgr.provingGroundsData.power = res.power;
                // A null or empty hero list keeps the previous dictionary. A non-empty list clears
                // and rebuilds it, which also discards live values merged earlier by Res14037, so
                // 14035 has to be handled before 14037.
                if (res.heroList != null && res.heroList.Length > 0)
                {
                    ALDAREX.GameDataMgr.provingGroundsData.provingGroundsHeroUnitDic.Clear();
                    for (int i = 0; i < res.heroList.Length; i++)
                    {
                        var heroID = res.heroList[i].heroID;
                        var heroInfo = new HeroUnit(heroID);
                        heroInfo.location = res.heroList[i].location;
                        heroInfo.id = res.heroList[i].heroID;
                        heroInfo.state = (HERO_STATE)res.heroList[i].state;
                        heroInfo.lv = res.heroList[i].lv;
                        heroInfo.exp = res.heroList[i].exp;
                        heroInfo.starLevel = res.heroList[i].starLevel;
                        heroInfo.soulLevel = res.heroList[i].soulLevel;
                        // lineup is taken from the same location value as location, cast to
                        // HERO_LINEUP.
                        heroInfo.lineup = (HERO_LINEUP)res.heroList[i].location;
                        heroInfo.quatily = (HERO_EVOLVE_LEVEL)res.heroList[i].evolveLevel;
                        heroInfo.power = res.heroList[i].power;
                        heroInfo.heroAwakeLv = res.heroList[i].awakeLv;
                        heroInfo.godEquipStarLv = res.heroList[i].heavenStars;
                        heroInfo.attack = res.heroList[i].attInfo.attack;
                        heroInfo.phy_def = res.heroList[i].attInfo.phy_def;
                        heroInfo.mag_def = res.heroList[i].attInfo.mag_def;
                        heroInfo.hp = res.heroList[i].attInfo.hp;
                        heroInfo.hitrate = res.heroList[i].attInfo.hitrate;
                        heroInfo.dodge = res.heroList[i].attInfo.dodge;
                        heroInfo.destroy = res.heroList[i].attInfo.destory;
                        heroInfo.block = res.heroList[i].attInfo.block;
                        heroInfo.crit = res.heroList[i].attInfo.crit;
                        heroInfo.anticrit = res.heroList[i].attInfo.anticrit;

                        // A crit_hurt of zero or below is not copied, so the new HeroUnit keeps
                        // whatever value it already holds.
                        if(res.heroList[i].attInfo.crit_hurt > 0)
                        {
                            heroInfo.crit_hurt = res.heroList[i].attInfo.crit_hurt;
                        }

                        heroInfo.damage_reflect = res.heroList[i].attInfo.damage_reflect;
                        heroInfo.heal_bonus = res.heroList[i].attInfo.heal_bonus;
                        heroInfo.damage_bonus = res.heroList[i].attInfo.damage_bonus;
                        heroInfo.damage_reduce = res.heroList[i].attInfo.damage_reduce;
                        heroInfo.real_damage = res.heroList[i].attInfo.real_damage;
                        heroInfo.firm = res.heroList[i].attInfo.firm;
                        heroInfo.pure = res.heroList[i].attInfo.pure;
                        heroInfo.stubborn = res.heroList[i].attInfo.stubborn;

                        heroInfo.hitrate_per = res.heroList[i].attInfo.hitrate_per;
                        heroInfo.dodge_per = res.heroList[i].attInfo.dodge_per;
                        heroInfo.destory_per = res.heroList[i].attInfo.destory_per;
                        heroInfo.block_per = res.heroList[i].attInfo.block_per;
                        heroInfo.crit_per = res.heroList[i].attInfo.crit_per;
                        heroInfo.anticrit_per = res.heroList[i].attInfo.anticrit_per;

                        // Server skills only update entries already present in heroInfo.skillList,
                        // matched by id. A skill id the hero does not list is ignored, and each
                        // matched skill is set to state 1.
                        if (res.heroList[i].skillList != null && res.heroList[i].skillList.Length > 0)
                        {
                            for (int k = 0; k < res.heroList[i].skillList.Length; k++)
                            {
                                for (int l = 0; l < heroInfo.skillList.Count; l++)
                                {
                                    if (heroInfo.skillList[l].id == res.heroList[i].skillList[k].skillID)
                                    {
                                        heroInfo.skillList[l].level = res.heroList[i].skillList[k].level;
                                        heroInfo.skillList[l].state = 1;
                                    }
                                }
                            }
                        }

                        if (res.heroList[i].equipList != null && res.heroList[i].equipList.Length > 0)
                        {
                            for (int j = 0; j < res.heroList[i].equipList.Length; j++)
                            {
                                var equipAcce = new EquipUnit();
                                equipAcce.id = res.heroList[i].equipList[j].itemID;
                                equipAcce.equipId = res.heroList[i].equipList[j].equipID;
                                equipAcce.heroId = res.heroList[i].equipList[j].heroID;
                                equipAcce.strengthenLv = res.heroList[i].equipList[j].strengthenLevel;
                                equipAcce.refineLv = res.heroList[i].equipList[j].refineLevel;
                                equipAcce.strengthenCurExp = res.heroList[i].equipList[j].strengthenValue;
                                equipAcce.refineCurExp = res.heroList[i].equipList[j].refineValue;
                                equipAcce.state = res.heroList[i].equipList[j].state;

                                // The slot comes from the equip unit's own EquipType.
                                heroInfo.AssinEquipData(equipAcce, equipAcce.EquipType);
                            }
                        }

                        // 圣器数据刷新
                        if (res.heroList[i].hallowsList != null && res.heroList[i].hallowsList.Length > 0)
                        {
                            var hallowsInfo = res.heroList[i].hallowsList;
                            for (int j = 0; j < hallowsInfo.Length; j++)
                            {
                                var hallowsReward = new HallowsRewardUnit();
                                hallowsReward.hallowsID = hallowsInfo[j].hallowsID;
                                hallowsReward.Level = hallowsInfo[j].level;
                                hallowsReward.largeSoulJadeLevel = hallowsInfo[j].largeCritLv; //bless lv
                                hallowsReward.equipToHeroID = hallowsInfo[j].heroID;
                                hallowsReward.boxID = hallowsInfo[j].boxID;
                                hallowsReward.state = hallowsInfo[j].state;

                                // The soul jade types are collected first because GetHallowsType
                                // derives the hallows type from the whole set.
                                var soulJadesType = new List<uint>();
                                if (hallowsInfo[j].soulJade != null && hallowsInfo[j].soulJade.Length > 0)
                                {
                                    for (int k = 0; k < hallowsInfo[j].soulJade.Length; k++)
                                    {
                                        soulJadesType.Add(hallowsInfo[j].soulJade[k].type);
                                    }
                                }
                                hallowsReward.type = ALDAREX.GameDataMgr.hallowsData.GetHallowsType(soulJadesType);
                                var hallowsUnit = new HallowsUnit();
                                hallowsUnit.hallowsRewardUnit = hallowsReward;
                                hallowsUnit.hallowsID = hallowsReward.hallowsID;
                                hallowsUnit.soulJadeUnitList.Clear();
                                // The null check sits in the loop condition, so a hallows without
                                // soul jades ends up with an empty soulJadeUnitList.
                                for (int k = 0; hallowsInfo[j].soulJade != null && k < hallowsInfo[j].soulJade.Length; k++)
                                {
                                    var soulJade = new SoulJadeUnit()
                                    {
                                        type = hallowsInfo[j].soulJade[k].type,
                                        initValue = hallowsInfo[j].soulJade[k].initValue
                                    };
                                    // hallowsData fills in each soul jade's derived fields before
                                    // the jade is added to the unit.
                                    ALDAREX.GameDataMgr.hallowsData.CalSoulJadeOtherInfo(soulJade);
                                    hallowsUnit.soulJadeUnitList.Add(soulJade);
                                }

                                // Runs after the soul jade list is filled, because it receives
                                // both the reward unit and the hallows unit.
                                ALDAREX.GameDataMgr.hallowsData.CalImageNameDes(hallowsReward, hallowsUnit);
                                heroInfo.AssinHallowsData(hallowsUnit, hallowsUnit.hallowsRewardUnit.EquipType);
                            }
                        }

                        // When a hero has no pet info, wearPet is cleared to null rather than left
                        // from the constructor.
                        if (res.heroList[i].petInfo != null)
                        {
                            // The pet unit is built from petID and the pet's item id, then filled
                            // from the rest of petInfo.
                            heroInfo.wearPet = new PetUnit(res.heroList[i].petID, res.heroList[i].petInfo.petItemID);
                            heroInfo.wearPet.Assin(res.heroList[i].petInfo);
                        }
                        else
                            heroInfo.wearPet = null;

                        if (res.heroList[i].secretBookList != null)
                        {
                            for (int j = 0; j < res.heroList[i].secretBookList.Length; j++)
                            {
                                var armsBook = new ArmsBookUnit(res.heroList[i].secretBookList[j].excelID);
                                armsBook.Assin(res.heroList[i].secretBookList[j]);
                                // position is 1-based, so position 1 is stored at index 0 of
                                // armsBookList.
                                heroInfo.armsBookList[(int)res.heroList[i].secretBookList[j].position - 1] = armsBook;
                            }
                        }

                        var provingGroundsHeroRealInfo = new ProvingGroundsHeroRealInfo();
                        provingGroundsHeroRealInfo.heroUnit = heroInfo;
                        provingGroundsHeroRealInfo.heroID = heroID;

                        // Dictionary.Add throws on a repeated key, so each heroID may appear only
                        // once in the list.
                        ALDAREX.GameDataMgr.provingGroundsData.provingGroundsHeroUnitDic.Add((int)heroID, provingGroundsHeroRealInfo);

                    }


                }
                // Raised on every success, even when the hero list was empty.
                ZEventCenter.DispatchEvent(new ZEvent("PROVINGGROUNDS_14035"));
            }
        }




        // 获取真实怪物信息
        public void Req14037()
        {
            var msg = new Request14037();
            JsClient.instance.Request("14037", msg);
        }

        public void Res14037(ServerMessage serverMsg)
        {
            if (serverMsg.code == 0)
            {
                var res = (Response14037)serverMsg.msgBody;
                // The monster dictionary is cleared on every success, so a null monsterList leaves
                // it empty.
                ALDAREX.GameDataMgr.provingGroundsData.provingGroundMonsterDic.Clear();

                if (res.monsterList != null)
                {
                    for (int i = 0; i < res.monsterList.Length; i++)
                    {
                        var monsterInfo = new ProvingGroundsMonsterInfo();
                        monsterInfo.hpPer = res.monsterList[i].hp;
                        monsterInfo.monsterID = res.monsterList[i].monsterID;
                        monsterInfo.angerPer = res.monsterList[i].anger;
                        // state is 0 while hp is above 0 and 1 otherwise; for example, hp 0 gives
                        // state 1.
                        monsterInfo.state = (uint)(res.monsterList[i].hp > 0 ? 0 : 1);

                        // Add throws if a monsterID repeats within one reply.
                        ALDAREX.GameDataMgr.provingGroundsData.provingGroundMonsterDic.Add((int)monsterInfo.monsterID, monsterInfo);
                    }
                }

                if (res.heroRealList != null)
                {
                    for (int i = 0; i < res.heroRealList.Length; i++)
                    {
                        // A hero already loaded by Res14035 gets its live values merged in, and
                        // its HeroUnit also receives the residual hp and anger percentages.
                        if (ALDAREX.GameDataMgr.provingGroundsData.provingGroundsHeroUnitDic.ContainsKey((int)res.heroRealList[i].heroID))
                        {
                            ALDAREX.GameDataMgr.provingGroundsData.provingGroundsHeroUnitDic[(int)res.heroRealList[i].heroID].heroID = res.heroRealList[i].heroID;
                            ALDAREX.GameDataMgr.provingGroundsData.provingGroundsHeroUnitDic[(int)res.heroRealList[i].heroID].loc = res.heroRealList[i].loc;
                            ALDAREX.GameDataMgr.provingGroundsData.provingGroundsHeroUnitDic[(int)res.heroRealList[i].heroID].state = res.heroRealList[i].state;
                            ALDAREX.GameDataMgr.provingGroundsData.provingGroundsHeroUnitDic[(int)res.heroRealList[i].heroID].hpPre = res.heroRealList[i].hp;

                            ALDAREX.GameDataMgr.provingGroundsData.provingGroundsHeroUnitDic[(int)res.heroRealList[i].heroID].heroUnit.residual_hpPer = (int)res.heroRealList[i].hp;
                            ALDAREX.GameDataMgr.provingGroundsData.provingGroundsHeroUnitDic[(int)res.heroRealList[i].heroID].heroUnit.residual_mpPer = (int)res.heroRealList[i].anger;
                            ALDAREX.GameDataMgr.provingGroundsData.provingGroundsHeroUnitDic[(int)res.heroRealList[i].heroID].angerPre = res.heroRealList[i].anger;
                        }
                        else
                        {
                            // A hero not yet in the dictionary gets an entry holding only live
                            // values. Its heroUnit stays unset until Res14035 rebuilds the
                            // dictionary.
                            var provingGroundsHeroRealInfo = new ProvingGroundsHeroRealInfo();
                            provingGroundsHeroRealInfo.heroID = res.heroRealList[i].heroID;
                            provingGroundsHeroRealInfo.loc = res.heroRealList[i].loc;
                            provingGroundsHeroRealInfo.state = res.heroRealList[i].state;
                            provingGroundsHeroRealInfo.hpPre = res.heroRealList[i].hp;
                            provingGroundsHeroRealInfo.angerPre = res.heroRealList[i].anger;

                            ALDAREX.GameDataMgr.provingGroundsData.provingGroundsHeroUnitDic.Add((int)res.heroRealList[i].heroID, provingGroundsHeroRealInfo);
                        }
                    }
                }

                ZEventCenter.DispatchEvent(new ZEvent("PROVINGGROUNDS_14037"));
            }
        }

        // 雷利购买
        public void Req14039(uint type)
        {
            var msg = new Request14039();
            msg.type = type;
            JsClient.instance.Request("14039", msg);
        }

        public void Res14039(ServerMessage serverMsg)
        {
            if (serverMsg.code == 0)
            {
                // serverMsg.self is read back as the Request14039 that produced this reply; that
                // is the source of the purchase type.
                var self = (Request14039)serverMsg.self;
                // After a purchase, the mode info (without opening a panel) and the live hero and
                // monster data are both requested again.
                Req14031(false);
                Req14037();
                // The event argument is true when the purchase type was 0.
                ZEventCenter.DispatchEvent(new ZEvent("PROVINGGROUNDS_14039", self.type == 0));
            }
        }

        // 神话修罗场上阵下阵
        public void Req14041(uint[] heroId, bool isHero = true)
        {
            // The request names one hero, so each id is sent on its own.
            for (int i = 0; i < heroId.Length; i++)
            {
                var msg = new Request14041();
                msg.heroID = heroId[i];
                JsClient.instance.Request("14041", msg);
            }
        }

        public void Res14041(ServerMessage serverMsg)
        {
            if (serverMsg.code == 0)
            {
                var self = (Request14041)serverMsg.self;
                // Once the server accepts the request, the hero it named is set to state 1
                // locally.
                if (ALDAREX.GameDataMgr.provingGroundsData.provingGroundsHeroUnitDic.ContainsKey((int)self.heroID))
                {
                    ALDAREX.GameDataMgr.provingGroundsData.provingGroundsHeroUnitDic[(int)self.heroID].state = 1;
                }

                if (ALDAREX.GameDataMgr.provingGroundsData.provingGroundMonsterDic.ContainsKey((int)self.heroID))
                {
                    ALDAREX.GameDataMgr.provingGroundsData.provingGroundMonsterDic[(int)self.heroID].state = 1;
                }
            }
        }

        // 上传神话修罗场实时数据
        public void Req14043(List<ProvingGroundsHeroRealInfo> heroInfos, List<ProvingGroundsMonsterInfo> monsterInfos)
        {
            // Heroes are sent with their hpPre and angerPre values and monsters with hpPer and
            // angerPer, keeping each list's order.
            var msg = new Request14043();
            msg.heroList = new Request14043.HeroInfo[heroInfos.Count];
            for (int i = 0; i < heroInfos.Count; i++)
            {
                msg.heroList[i] = new Request14043.HeroInfo();
                msg.heroList[i].heroID = heroInfos[i].heroID;
                msg.heroList[i].hp = heroInfos[i].hpPre;
                msg.heroList[i].anger = heroInfos[i].angerPre;
                msg.heroList[i].state = heroInfos[i].state;
            }
            msg.monsterList = new Request14043.MonsterInfo[monsterInfos.Count];
            for (int i = 0; i < monsterInfos.Count; i++)
            {
                msg.monsterList[i] = new Request14043.MonsterInfo();
                msg.monsterList[i].monsterID = monsterInfos[i].monsterID;
                msg.monsterList[i].hp = monsterInfos[i].hpPer;
                msg.monsterList[i].anger = monsterInfos[i].angerPer;
            }
            // Both lists travel in one request. The local cache is only updated in Res14043, from
            // the echoed request, not before sending.
            JsClient.instance.Request("14043", msg);
        }

        public void Res14043(ServerMessage serverMsg)
        {
            if (serverMsg.code == 0)
            {
                var self = (Request14043)serverMsg.self;
                // Uploaded heroes are indexed directly, so every heroID sent must still be a key
                // in the hero dictionary when the reply arrives.
                for (int i = 0; i < self.heroList.Length; i++)
                {
                    ALDAREX.GameDataMgr.provingGroundsData.provingGroundsHeroUnitDic[(int)self.heroList[i].heroID].hpPre = self.heroList[i].hp;
                    ALDAREX.GameDataMgr.provingGroundsData.provingGroundsHeroUnitDic[(int)self.heroList[i].heroID].angerPre = self.heroList[i].anger;
                }
                for (int i = 0; i < self.monsterList.Length; i++)
                {
                    // Monsters are merged by id. A monster not yet cached is added, with its state
                    // derived from hp the same way as in Res14037.
                    if (ALDAREX.GameDataMgr.provingGroundsData.provingGroundMonsterDic.ContainsKey((int)self.monsterList[i].monsterID))
                    {
                        ALDAREX.GameDataMgr.provingGroundsData.provingGroundMonsterDic[(int)self.monsterList[i].monsterID].hpPer = self.monsterList[i].hp;
                        ALDAREX.GameDataMgr.provingGroundsData.provingGroundMonsterDic[(int)self.monsterList[i].monsterID].angerPer = self.monsterList[i].anger;
                    }
                    else
                    {
                        var monsterInfo = new ProvingGroundsMonsterInfo();
                        monsterInfo.monsterID = self.monsterList[i].monsterID;
                        monsterInfo.angerPer = self.monsterList[i].anger;
                        monsterInfo.hpPer = self.monsterList[i].hp;
                        monsterInfo.state = (uint)(self.monsterList[i].hp > 0 ? 0 : 1);

                        ALDAREX.GameDataMgr.provingGroundsData.provingGroundMonsterDic.Add((int)self.monsterList[i].monsterID, monsterInfo);
                    }
                }
            }
        }

        // 神话修罗场修改上下阵
        public void Req14045(List<uint> heroIds, List<uint> locs)
        {
            // heroIds and locs are parallel lists: entry i of each describes one hero, so locs
            // needs at least as many items as heroIds.
            var msg = new Request14045();
            msg.heroList = new Request14045.HeroInfo[heroIds.Count];
            for (int i = 0; i < heroIds.Count; i++)
            {
                msg.heroList[i] = new Request14045.HeroInfo();
                msg.heroList[i].heroID = heroIds[i];
                msg.heroList[i].loc = locs[i];
            }
            JsClient.instance.Request("14045", msg);
        }

        public void Res14045(ServerMessage serverMsg)
        {
            if (serverMsg.code == 0)
            {
                var self = (Request14045)serverMsg.self;

                for (int i = 0; i < self.heroList.Length; i++)
                {
                    // Locations are applied from the echoed request, not from the reply body.
                    ALDAREX.GameDataMgr.provingGroundsData.SetHeroLocation((int)self.heroList[i].heroID, (int)self.heroList[i].loc);
                }
            }
            // Raised whatever the result code, with true only on success, so listeners also hear
            // of failures.
            ZEventCenter.DispatchEvent(new ZEvent("PROVINGGROUNDS_14045", serverMsg.code == 0));
        }


        // 挑战失败提示是否购买挑战
        public void Req14047()
        {
            var msg = new Request14047();
            JsClient.instance.Request("14047", msg);
        }
        public void Res14047(ServerMessage serverMsg)
        {
            if (serverMsg.code == 0)
            {
                var res = (Response14047)serverMsg.msgBody;

                // itemList is read without a null check, so a successful reply is expected to
                // carry it.
                for (int i = 0; i < res.itemList.Length; i++)
                {
                    var prop = new PropUnit();
                    prop.id = res.itemList[i].itemID;
                    prop.num = res.itemList[i].itemNum;

                    // Each item is queued on propData's rewards list before the rewards face
                    // opens.
                    ALDAREX.GameDataMgr.propData.AddRewardsList(prop);
                }

                // The callback calls Req14031 with its default of true, so when OpenRewardsFace
                // invokes it, the mode's panel is opened again.
                Action aciton = () =>
                {
                    Req14031();
                };

                ALDAREX.FaceCenter.OpenRewardsFace(null, aciton);
            }
        }

        // 挑战失败提示是否领取奖励
        public void Req14049()
        {
            var msg = new Request14049();
            JsClient.instance.Request("14049", msg);
        }
        public void Res14049(ServerMessage serverMsg)
        {
            if (serverMsg.code == 0)
            {
                var res = (Response14049)serverMsg.msgBody;
                // These rewards are only passed along in the event, not added to propData. The
                // list is empty when the reply has no items.
                var pListInfo = new List<PropUnit>();
                if (res != null && res.itemList != null && res.itemList.Length > 0)
                {
                    for (int i = 0; i < res.itemList.Length; i++)
                    {
                        var prop = new PropUnit();
                        prop.id = res.itemList[i].itemID;
                        prop.num = res.itemList[i].itemNum;

                        pListInfo.Add(prop);
                    }
                }
                ZEventCenter.DispatchEvent(new ZEvent("PROVINGGROUNDS_14049", pListInfo));
            }
        }


        // 获取扫荡信息
        public void Req14051(uint type = 0)
        {
            var msg = new Request14051();
            // The argument is sent as isNew; callers that omit it send 0.
            msg.isNew = type;
            JsClient.instance.Request("14051", msg);
        }
        public void Res14051(ServerMessage serverMsg)
        {
            if (serverMsg.code == 0)
            {
                // JSBeginSample and JSEndSample bracket this handling as one sample labelled by
                // the string.
                JSUtil.JSBeginSample("Res14051-----");
                var res = (Response14051)serverMsg.msgBody;

                // A missing sweep list becomes an empty array, so readers of
                // provingGroundsSweepArr never meet null.
                if (res.sweepList != null) 
                {
                    ALDAREX.GameDataMgr.provingGroundsData.provingGroundsSweepArr = res.sweepList;
                }
                else
                {
                    ALDAREX.GameDataMgr.provingGroundsData.provingGroundsSweepArr = new Response14051.SweepInfo[0];
                }

                // 更新神话修罗场数据
                Req14031(true);

                ZEventCenter.DispatchEvent(new ZEvent("PROVINGGROUNDS_14051"));
                JSUtil.JSEndSample();

                // During a sweep of this mode, the award summary is computed and sent with
                // QS_PROVINGGROUND_GIVE_UP after the regular event.
                if (ALDAREX.GameDataMgr.quickSweepData.isProvingGrounpsSweep)
                {
                    var info = ALDAREX.GameDataMgr.quickSweepData.ProvingGrounpsSweepAward();
                    ZEventCenter.DispatchEvent(new ZEvent("QS_PROVINGGROUND_GIVE_UP",info));
                }
            }
        }
    }
