/*
 * Builds the list of asset paths to preload before a checkpoint (map) opens, then hands it over as
 * one JSON string array. AllAssets reads the checkpoint config. When its type is above -1, it runs
 * the hero, NPC, opponent, team-skill and robot collectors, and each of these switches on bigType
 * cast to FunctionType. Every unit collector ends in SkillAssets, which fans out to effect, sound,
 * buff and summon lookups. Summons loop back through NPCSkill into SkillAssets, guarded by the
 * static summonList. OtherAssets then adds fixed paths by checkpoint type and sends the preload
 * panels straight to AssetCollect.AddAssets.
 */
using System.Collections.Generic;
using System;
using UnityEngine;
using UI;
using System.Security.Cryptography;
using ZMG;

namespace JS.Src
{
    /// <summary>
    /// js全部资产收集
    /// </summary>
    public static class JSAssetCollect
    {
        /// <summary>
        /// Summon monster IDs already expanded during the current AllAssets run. SummonAssets
        /// checks it so that a summon whose own skills lead back to it is expanded once instead of
        /// recursing without end. AllAssets clears it at both start and end.
        /// </summary>
        private static List<int> summonList = new List<int>();
        /// <summary>
        /// 所有需要预加载的动态资源
        /// </summary>
        public static void AllAssets(int mapID)
        {
            // Cleared first so summons seen by an earlier run are collected again for this map.
            summonList.Clear();
            List<string> temp = new List<string>();
            JSCCheckpointCfg checkPointCfg = CfgMgr.Instance.GetCheckpointCfg(mapID);
            // Checkpoints with type -1 or below collect no units. OtherAssets still runs for them
            // and treats type -1 on its own.
            if (checkPointCfg.type > -1)
            {
                HeroAssets(temp, checkPointCfg);
                // NpcAseetsCs supplies a JSON string. Only NpcAseets' default branch parses it;
                // the other branches ignore it.
                NpcAseets(temp, Ixlarel.Asset.AssetCollect.NpcAseetsCs(checkPointCfg.mapID), checkPointCfg);
                HeroNpcAseets(temp, checkPointCfg);
                TeamSkillAssets(temp, checkPointCfg);
                MonsterRobotAseets(temp, checkPointCfg);
            }
            OtherAssets(checkPointCfg, temp);
            // The collected paths are copied to an array and serialised, so AddAssetsByJArray
            // receives a JSON array string such as ["CombatUnit/a.prefab","Effect/b.prefab"].
            string[] res = new string[temp.Count];
            for (int i = 0; i < temp.Count; i++)
            {
                res[i] = temp[i];
            }
            string parm = JSON.stringify(res);
            Ixlarel.Asset.AssetCollect.AddAssetsByJArray(parm);
            // Cleared again so the static list holds no summon IDs between runs.
            summonList.Clear();
        }

        /// <summary>
        /// NPC资产
        /// </summary>
        public static void NpcAseets(List<string> list, string jarr, JSCCheckpointCfg checkPointCfg)
        {
            // The modes listed first add nothing here. Their units come only from the other
            // collectors that AllAssets calls.
            FunctionType type = (FunctionType)checkPointCfg.bigType;
            switch (type)
            {
                case FunctionType.MAIN:
                case FunctionType.TROItable:
                case FunctionType.TRIAL:
                case FunctionType.ARENA:
                case FunctionType.CAMPFIGHT://对战关卡特殊处理
                case FunctionType.FIGHTFOR:
                case FunctionType.PROVINGGROUNDS:
                case FunctionType.CROSSCITYWAR:
                    break;
                case FunctionType.DEVILREMAINS://心魔
                    // Devil skills come from the local player and then from currentOtherPlayer as
                    // comma-separated IDs. Empty pieces are skipped, so "12,,15," yields skills 12
                    // and 15. A non-numeric piece makes int.Parse throw.
                    string[] strArr = ALDAREX.GameDataMgr.playerData.devilSkillData.skills.Split(',');
                    for (int i = 0; i < strArr.Length; i++)
                    {
                        if (!string.IsNullOrEmpty(strArr[i]))
                        {
                            SkillAssets(int.Parse(strArr[i]), list);
                        } 
                    }
                    strArr = ALDAREX.GameDataMgr.playerData.currentOtherPlayer.devilSkillData.skills.Split(',');
                    for (int i = 0; i < strArr.Length; i++)
                    {
                        if (!string.IsNullOrEmpty(strArr[i]))
                        {
                            SkillAssets(int.Parse(strArr[i]), list);
                        }
                    }
                    break;
                default:
                    // Every mode not listed above parses the JSON into NpcAseetsObj and walks its
                    // monsters, others, guide, guideHero and plot arrays in that order.
                    NpcAseetsObj npcAseetsObj = JSON.parse<NpcAseetsObj>(jarr);
                    //固定怪物ICON资源
                    for (int i = 0; i < npcAseetsObj.monsters.Length; i++)
                    {
                        // Monsters whose config lookup returns null are skipped. The icon is added
                        // only if the list does not already hold it.
                        JSCMonstersCfg monsterCfg = CfgMgr.Instance.GetMonstersCfg(npcAseetsObj.monsters[i]);
                        if (monsterCfg != null)
                        {
                            string icon = EString.EFormat("CombatUnit/{0}.prefab", monsterCfg.icon);
                            if (list.IndexOf(icon) == -1) list.Add(icon);
                            //技能特效集合
                            NPCSkill(monsterCfg.skills, list);
                            //传送门类型时处理怪物技能特效等
                            if (monsterCfg.identity == 2)//identity=2为传送门的怪物
                            {
                                // Portal config is keyed by the monster's own id. enemyArr holds
                                // ';'-separated entries whose first ','-separated field is a
                                // monster ID, so "1001,2;1002,1" adds monsters 1001 and 1002; the
                                // other fields are not read here.
                                JSCPortalCfg portalCfg = CfgMgr.Instance.GetPortalCfg(monsterCfg.id);
                                string[] enemyArrTemp = JSUtil.SplitStr(portalCfg.enemyArr, ';');
                                if (enemyArrTemp == null)
                                    EDebug.LogError("portal配表中enemyArr==" + portalCfg.enemyArr);
                                for (int t = 0, leThan=enemyArrTemp.Length; t < leThan; ++t)
                                {
                                    string[] tmpEnemy = JSUtil.SplitStr(enemyArrTemp[t], ',');
                                    int tempMonsterID = int.Parse(tmpEnemy[0]);//怪物ID
                                    JSCMonstersCfg enemyMonsterCfg = CfgMgr.Instance.GetMonstersCfg(tempMonsterID);//得到单个的怪物信息
                                    string iconTemp = EString.EFormat("CombatUnit/{0}.prefab", enemyMonsterCfg.icon);
                                    if (list.IndexOf(iconTemp) == -1) list.Add(iconTemp);
                                    NPCSkill(enemyMonsterCfg.skills, list);
                                }
                            }
                        }
                    }

                    //其他资源
                    for (int i = 0; i < npcAseetsObj.others.Length; i++)
                    {
                        // Unlike the monsters loop above, the others, guide and plot loops check
                        // neither for a null config nor for a duplicate icon, so the same prefab
                        // path can appear more than once.
                        JSCMonstersCfg monsterCfg = CfgMgr.Instance.GetMonstersCfg(npcAseetsObj.others[i]);
                        list.Add(EString.EFormat("CombatUnit/{0}.prefab", monsterCfg.icon));//怪物ICON
                        NPCSkill(monsterCfg.skills, list);//技能特效集合
                    }

                    for (int i = 0; i < npcAseetsObj.guide.Length; ++i)
                    {
                        JSCMonstersCfg monsterCfg = CfgMgr.Instance.GetMonstersCfg(npcAseetsObj.guide[i]);
                        list.Add(EString.EFormat("CombatUnit/{0}.prefab", monsterCfg.icon));//怪物ICON
                        NPCSkill(monsterCfg.skills, list);//技能特效集合
                    }

                    // guideHero IDs are player heroes, not monsters, so they go through the heroId
                    // overload of HeroAssets, which reads the local hero data.
                    for (int i = 0; i < npcAseetsObj.guideHero.Length; ++i)
                        HeroAssets(list, (uint)npcAseetsObj.guideHero[i]);

                    for (int i = 0; i < npcAseetsObj.plot.Length; ++i)
                    {
                        JSCMonstersCfg monsterCfg = CfgMgr.Instance.GetMonstersCfg(npcAseetsObj.plot[i]);
                        list.Add(EString.EFormat("CombatUnit/{0}.prefab", monsterCfg.icon));//怪物ICON
                        NPCSkill(monsterCfg.skills, list);//技能特效集合
                    }
                    break;
            }
        }

        /// <summary>
        /// 地图相关合体技资源
        /// </summary>
        private static void TeamSkillAssets(List<string> list, JSCCheckpointCfg checkPointCfg)
        {
            // For the listed modes no team skill is collected. Every other mode uses the index
            // that TeamSkillMgr.GetCurSkill returns for this checkpoint id, taken into
            // TeamSkillMgr.skillList.
            FunctionType type = (FunctionType)checkPointCfg.bigType;
            switch (type)
            {
                case FunctionType.MAIN:
                case FunctionType.TROItable:
                case FunctionType.TRIAL:
                case FunctionType.FIGHTFOR:
                case FunctionType.CAMPFIGHT:
                case FunctionType.CROSSCITYWAR:
                    break;
                default:
                    List<TeamSkill> list_TeamSkill = TeamSkillMgr.skillList;
                    int currSkillNum = TeamSkillMgr.GetCurSkill(checkPointCfg.id);
                    // The three ID arrays are read in parallel up to skillIDArr's length. For each
                    // slot the main, end and captain-end skills are expanded, and entries of 0 or
                    // below are dropped inside SkillAssets.
                    for (int i = 0; i < list_TeamSkill[currSkillNum].skillIDArr.Length; i++)
                    {
                        SkillAssets(list_TeamSkill[currSkillNum].skillIDArr[i], list);
                        SkillAssets(list_TeamSkill[currSkillNum].endSkillIDArr[i], list);
                        SkillAssets(list_TeamSkill[currSkillNum].captainEndSkillIDArr[i], list);
                    }
                    break;
            }
        }

        /// <summary>
        /// 比武或个人竞技场战斗对方机器人资源
        /// </summary>
        private static void MonsterRobotAseets(List<string> list, JSCCheckpointCfg checkPointCfg)
        {
            // Only ARENA, CAMPFIGHT and PROVINGGROUNDS add anything here. Every other mode falls
            // through the switch, which has no default.
            FunctionType type = (FunctionType)checkPointCfg.bigType;
            switch (type)
            {
                case FunctionType.ARENA:  //个人切磋
                    if (ALDAREX.GameDataMgr.fightforData.seletePlayer != null && ALDAREX.GameDataMgr.fightforData.seletePlayer.cfg != null)
                    {
                        // The selected opponent's config names exactly four monster slots, and all
                        // four are looked up.
                        int[] monsterIDArr = new int[4];
                        monsterIDArr[0] = ALDAREX.GameDataMgr.fightforData.seletePlayer.cfg.Monster1_ID;
                        monsterIDArr[1] = ALDAREX.GameDataMgr.fightforData.seletePlayer.cfg.Monster2_ID;
                        monsterIDArr[2] = ALDAREX.GameDataMgr.fightforData.seletePlayer.cfg.Monster3_ID;
                        monsterIDArr[3] = ALDAREX.GameDataMgr.fightforData.seletePlayer.cfg.Monster4_ID;

                        if (monsterIDArr != null)
                        {
                            for (int i = 0; i < monsterIDArr.Length; i++)
                            {
                                JSCMonstersCfg monsterCfg = CfgMgr.Instance.GetMonstersCfg(monsterIDArr[i]);
                                string icon = EString.EFormat("CombatUnit/{0}.prefab", monsterCfg.icon);
                                if (list.IndexOf(icon) == -1) list.Add(icon);
                                //技能特效集合
                                NPCSkill(monsterCfg.skills, list);

                            }
                        }
                    }
                    break;
                case FunctionType.CAMPFIGHT:
                    // A camp-fight enemy is handled here only when CurEnemyPlayerID is positive
                    // and the player unit is a robot. Each fighting robot hero's id is used
                    // directly as a monster config id.
                    if (ALDAREX.GameDataMgr.campFightData.CurEnemyPlayerID > 0)
                    {
                        CFPlayerUnit campFightPlayer = ALDAREX.GameDataMgr.campFightData.GetPlayerUnit(ALDAREX.GameDataMgr.campFightData.CurEnemyPlayerID, false);
                        if (campFightPlayer != null && campFightPlayer.isRobot)
                        {
                            List<CFHeroUnit> campFightHeroList = campFightPlayer.GetRobotHeroListByFighting();
                            for (int i = 0; i < campFightHeroList.Count; i++)
                            {
                                JSCMonstersCfg monsterCfg = CfgMgr.Instance.GetMonstersCfg((int)campFightHeroList[i].id);
                                string icon = EString.EFormat("CombatUnit/{0}.prefab", monsterCfg.icon);
                                if (list.IndexOf(icon) == -1) list.Add(icon);
                                //技能特效集合
                                NPCSkill(monsterCfg.skills, list);
                            }
                        }
                    }
                    break;
                case FunctionType.PROVINGGROUNDS:
                    // The trial robot config has four robot slots. Slots with ID 0 or below are
                    // skipped, and each filled slot adds its deduplicated icon and its skills.
                    JSCTrialrobotCfg ProvingGroundCfg = ALDAREX.GameDataMgr.provingGroundsData.trialrobotCfg;
                    if (ProvingGroundCfg != null)
                    {
                        if (ProvingGroundCfg.robot1_id > 0)
                        {
                            JSCMonstersCfg monsterCfg = CfgMgr.Instance.GetMonstersCfg(ProvingGroundCfg.robot1_id);
                            string icon = EString.EFormat("CombatUnit/{0}.prefab", monsterCfg.icon);
                            if (list.IndexOf(icon) == -1) list.Add(icon);
                            //技能特效集合
                            NPCSkill(monsterCfg.skills, list);
                        }
                        if (ProvingGroundCfg.robot2_id > 0)
                        {
                            JSCMonstersCfg monsterCfg = CfgMgr.Instance.GetMonstersCfg(ProvingGroundCfg.robot2_id);
                            string icon = EString.EFormat("CombatUnit/{0}.prefab", monsterCfg.icon);
                            if (list.IndexOf(icon) == -1) list.Add(icon);
                            //技能特效集合
                            NPCSkill(monsterCfg.skills, list);
                        }
                        if (ProvingGroundCfg.robot3_id > 0)
                        {
                            JSCMonstersCfg monsterCfg = CfgMgr.Instance.GetMonstersCfg(ProvingGroundCfg.robot3_id);
                            string icon = EString.EFormat("CombatUnit/{0}.prefab", monsterCfg.icon);
                            if (list.IndexOf(icon) == -1) list.Add(icon);
                            //技能特效集合
                            NPCSkill(monsterCfg.skills, list);
                        }
                        if (ProvingGroundCfg.robot4_id > 0)
                        {
                            JSCMonstersCfg monsterCfg = CfgMgr.Instance.GetMonstersCfg(ProvingGroundCfg.robot4_id);
                            string icon = EString.EFormat("CombatUnit/{0}.prefab", monsterCfg.icon);
                            if (list.IndexOf(icon) == -1) list.Add(icon);
                            //技能特效集合
                            NPCSkill(monsterCfg.skills, list);
                        }
                    }
                    break;
            }

        }

        /// <summary>
        /// NPC技能资源
        /// </summary>
        private static void NPCSkill(string skillStr, List<string> list)
        {
            // skillStr is a comma-separated list of skill IDs. Null or empty adds nothing. Each
            // piece goes to int.Parse, so a trailing comma such as "5," throws, unlike the
            // empty-piece skipping in NpcAseets.
            if (!string.IsNullOrEmpty(skillStr))
            {
                string[] skillArr = skillStr.Split(',');
                foreach (string strT in skillArr)
                {
                    SkillAssets(int.Parse(strT), list);
                }
            }
        }

        /// <summary>
        /// 竞技场录像使用的英雄的特殊处理
        /// </summary>
        private static void ReplayHerosAseets(List<string> list)
        {
            // Without replay data nothing is added. Each hero ID from the replay is expanded
            // through HeroAssets(list, uint), which looks heroes up in the local hero data.
            if (ALDAREX.GameDataMgr.arenaData.replayData != null)
            {
                List<int> replayHeros = ALDAREX.GameDataMgr.arenaData.replayData.GetAllHeroId();
                for (int i = 0; i < replayHeros.Count; i++)
                {
                    HeroAssets(list, (uint)replayHeros[i]);
                }
            }
        }

        /// <summary>
        /// 关卡相关战斗双方英雄与NPC资源
        /// </summary>
        private static void HeroNpcAseets(List<string> list, JSCCheckpointCfg checkPoint)
        {
            // isFighting decides whether currentOtherPlayer's units are collected. Modes missing
            // from the switch keep it false and return at once.
            bool isFighting = false;
            FunctionType type = (FunctionType)checkPoint.bigType;
            switch (type)
            {
                case FunctionType.MAIN:
                case FunctionType.TROItable:
                case FunctionType.TRIAL://剧情战斗
                    isFighting = true;
                    break;
                case FunctionType.ARENA:
                    // For arenas, isRealMan 0 means a robot, whose units MonsterRobotAseets
                    // already collects. Without a selected player, the opponent data decides.
                    if(ALDAREX.GameDataMgr.fightforData.seletePlayer != null && ALDAREX.GameDataMgr.fightforData.seletePlayer.isRealMan==0)
                    {
                        isFighting = false;
                    }else
                    {
                        isFighting = true;
                    }
                    break;
                case FunctionType.CAMPFIGHT://对战关卡特殊处理
                case FunctionType.DEVILREMAINS:
                case FunctionType.FIGHTFOR:
                case FunctionType.CROSSCITYWAR:
                    isFighting = true;
                    break;
                case FunctionType.PROVINGGROUNDS:
                    isFighting = false;
                    break;
            }
            if (!isFighting) return;

            // No opponent, or an opponent without heroInfoDic, adds nothing.
            if (ALDAREX.GameDataMgr.playerData.currentOtherPlayer == null)
                return;
            if (ALDAREX.GameDataMgr.playerData.currentOtherPlayer.heroInfoDic == null)
                return;

            // For a player opponent (type 0), j counts filled slots (heroID of 1 or more), and the
            // scan stops once j reaches num: 4, or 5 with isFifthHero. For example, with num 4 and
            // slots [5,0,7,9,3,8], heroes 5, 7, 9 and 3 are collected and the method returns after
            // index 4. Only skills with state 1 are expanded, and only when the hero config lists
            // skills.
            if (ALDAREX.GameDataMgr.playerData.currentOtherPlayer.type == 0)//对方是玩家
            {
                int num = 4;
                if (ALDAREX.CombatJSMgr.isFifthHero)
                {
                    num = 5;
                }
                PlayerData.FightingPos[] playerInfoEve = ALDAREX.GameDataMgr.playerData.currentOtherPlayer.fightingArr;
                for (int i = 0, j = 0; i < playerInfoEve.Length; i++)
                {
                    if (playerInfoEve[i] != null && playerInfoEve[i].heroID >= 1)
                    {
                        j++;
                        HeroUnit heroUnit = ALDAREX.GameDataMgr.playerData.currentOtherPlayer.GetHeroUnit((uint)playerInfoEve[i].heroID);
                        string icon = EString.EFormat("CombatUnit/{0}.prefab", heroUnit.ResourcesName);
                        if (list.IndexOf(icon) == -1) list.Add(icon);
                        if (!string.IsNullOrEmpty(heroUnit.config.skills))
                        {
                            for (int k = 0; k < heroUnit.skillList.Count; k++)
                            {
                                if (heroUnit.skillList[k].state == 1)
                                {
                                    SkillAssets((int)heroUnit.skillList[k].id, list);
                                }
                            }
                        }
                    }
                    // The check runs after every slot, empty ones included, and it returns from
                    // the whole method rather than leaving only the loop.
                    if (j >= num) return;
                }
            }
            else if (ALDAREX.GameDataMgr.playerData.currentOtherPlayer.type == 1)//对方是NPC
            {
                // For an NPC opponent (type 1), null monster entries are skipped. Skills are
                // parsed the same way as in NPCSkill, so an empty piece throws. Any other opponent
                // type adds nothing.
                List<JSCMonstersCfg> monsterCfgs = ALDAREX.GameDataMgr.playerData.currentOtherPlayer.GetMonstersList();
                for (int i = 0; i < monsterCfgs.Count; i++)
                {
                    if (monsterCfgs[i] != null)
                    {
                        string icon = EString.EFormat("CombatUnit/{0}.prefab", monsterCfgs[i].icon);
                        if (list.IndexOf(icon) == -1) list.Add(icon);
                        if (!string.IsNullOrEmpty(monsterCfgs[i].skills))
                        {
                            string[] skillArr = monsterCfgs[i].skills.Split(',');
                            foreach (string strT in skillArr)
                            {
                                SkillAssets(int.Parse(strT), list);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 收集上阵武将资产
        /// </summary>
        private static void HeroAssets(List<string> list, JSCCheckpointCfg checkPointCfg)
        {
            // Replay playback overrides the mode: only the heroes recorded in the replay are
            // collected.
            if (ReplayMgr.Instance.IsPlayREC)
            {
                ReplayHerosAseets(list);
                return;
            }
            FunctionType type = (FunctionType)checkPointCfg.bigType;
            switch (type)
            {
                case FunctionType.MAIN:
                case FunctionType.TROItable:
                case FunctionType.TRIAL:
                case FunctionType.ARENA:
                case FunctionType.CAMPFIGHT:
                case FunctionType.FIGHTFOR:
                case FunctionType.DEVILREMAINS:
                    // j counts only slots with a hero, so the cap applies to filled slots, not to
                    // array positions. With isFifthHero on, the first five slots whose heroID is
                    // above 0 are collected, wherever they sit in Fighting.
                    int num = 4;
                    if (ALDAREX.CombatJSMgr.isFifthHero)//判据是否开启了高级副本 开启后享有5个英雄上阵
                    {
                        num = 5;
                    }
                    for (int i = 0, j = 0; i < ALDAREX.GameDataMgr.playerData.Fighting.Length; i++)
                    {
                        if(j>=num)
                        {
                            break;
                        }
                        if (ALDAREX.GameDataMgr.playerData.Fighting[i].heroID > 0)
                        {
                            j++;
                            HeroAssets(list, (uint)ALDAREX.GameDataMgr.playerData.Fighting[i].heroID);
                        }
                    }
                    break;
                case FunctionType.PROVINGGROUNDS://试炼场
                    //破阵期间的英雄ID需要单独设置布阵
                    List<ProvingGroundsHeroRealInfo> trialHeroIdList = ALDAREX.GameDataMgr.provingGroundsData.GetFightingHeros();
                    for (int i = 0; i < trialHeroIdList.Count; i++)
                    {
                        if (trialHeroIdList[i].heroID > 0)
                        {
                            HeroAssets(list, trialHeroIdList[i].heroID);
                        }
                    }
                    break;
                case FunctionType.CROSSCITYWAR:
                    // Cross-city war covers three data sources, chosen in order: crossCityWarData
                    // when isCrossCity, otherwise crossArena5V5Data when isCrossArena5V5,
                    // otherwise arenaInterServiceData. Each one collects both our side and the
                    // enemy side, skipping null player data and hero ids of 0.
                    if (ALDAREX.GameDataMgr.crossCityWarData.isCrossCity)
                    {
                        if (ALDAREX.GameDataMgr.crossCityWarData.ourPlayerData != null)
                        {
                            HeroUnitCsObj[] heroInfoCsObjs = ALDAREX.GameDataMgr.crossCityWarData.ourPlayerData.GetAISHeroInfosByRoundToCsObj();
                            for (int i = 0; i < heroInfoCsObjs.Length; i++)
                            {
                                if (heroInfoCsObjs[i].id > 0)
                                    HeroAssets(list, heroInfoCsObjs[i].id);
                            }
                        }
                        if (ALDAREX.GameDataMgr.crossCityWarData.enemyPlayerData != null)
                        {
                            HeroUnitCsObj[] heroInfoCsObjs = ALDAREX.GameDataMgr.crossCityWarData.enemyPlayerData.GetAISHeroInfosByRoundToCsObj();
                            for (int i = 0; i < heroInfoCsObjs.Length; i++)
                            {
                                if (heroInfoCsObjs[i].id > 0)
                                    HeroAssets(list, heroInfoCsObjs[i].id);
                            }
                        }
                    }
                    else
                    {
                        if (ALDAREX.GameDataMgr.crossArena5V5Data.isCrossArena5V5)
                        {
                            if (ALDAREX.GameDataMgr.crossArena5V5Data.ourPlayerData != null)
                            {
                                HeroUnitCsObj[] heroInfoCsObjs = ALDAREX.GameDataMgr.crossArena5V5Data.ourPlayerData.GetAISHeroInfosByRoundToCsObj();

                                for (int i = 0; i < heroInfoCsObjs.Length; i++)
                                {
                                    if (heroInfoCsObjs[i].id > 0)
                                        HeroAssets(list, heroInfoCsObjs[i].id);
                                }
                            }
                            if (ALDAREX.GameDataMgr.crossArena5V5Data.enemyPlayerData != null)
                            {
                                HeroUnitCsObj[] heroInfoCsObjs = ALDAREX.GameDataMgr.crossArena5V5Data.enemyPlayerData.GetAISHeroInfosByRoundToCsObj();

                                for (int i = 0; i < heroInfoCsObjs.Length; i++)
                                {
                                    if (heroInfoCsObjs[i].id > 0)
                                        HeroAssets(list, heroInfoCsObjs[i].id);
                                }
                            }
                        }
                        else
                        {

                            if (ALDAREX.GameDataMgr.arenaInterServiceData.ourPlayerData != null)
                            {
                                HeroUnitCsObj[] heroInfoCsObjs = ALDAREX.GameDataMgr.arenaInterServiceData.ourPlayerData.GetAISHeroInfosByRoundToCsObj();
                                for (int i = 0; i < heroInfoCsObjs.Length; i++)
                                {
                                    if (heroInfoCsObjs[i].id > 0)
                                        HeroAssets(list, heroInfoCsObjs[i].id);
                                }
                            }
                            if (ALDAREX.GameDataMgr.arenaInterServiceData.enemyPlayerData != null)
                            {
                                HeroUnitCsObj[] heroInfoCsObjs = ALDAREX.GameDataMgr.arenaInterServiceData.enemyPlayerData.GetAISHeroInfosByRoundToCsObj();
                                for (int i = 0; i < heroInfoCsObjs.Length; i++)
                                {
                                    if (heroInfoCsObjs[i].id > 0)
                                        HeroAssets(list, heroInfoCsObjs[i].id);
                                }
                            }
                        }
                    }
                    break;
                default:
                    // The default branch reads either the peak-trial team or the normal Fighting
                    // array. Both are capped by index (i < 4), not by filled-slot count, so slots
                    // [0,5,0,7,9] yield only heroes 5 and 7.
                    if (ALDAREX.GameDataMgr.peakTrialData.IsPeakTrialCheckPoint())
                    { //试炼
                        PlayerData.FightingPos[] fightingPosArr = ALDAREX.GameDataMgr.peakTrialData.GetFightingTeam();
                        for (int i = 0; i < fightingPosArr.Length && i < 4; i++)
                        {
                            if (fightingPosArr[i].heroID > 0)
                            {
                                HeroAssets(list, (uint)fightingPosArr[i].heroID);
                            }
                        }
                    }
                    else
                    {
                        for (int i = 0; i < ALDAREX.GameDataMgr.playerData.Fighting.Length && i < 4; i++)
                        {
                            if (ALDAREX.GameDataMgr.playerData.Fighting[i].heroID > 0)
                            {
                                HeroAssets(list, (uint)ALDAREX.GameDataMgr.playerData.Fighting[i].heroID);
                            }
                        }
                    }

                    break;
            }
        }

        /// <summary>
        /// 收集此武将的资产
        /// </summary>
        private static void HeroAssets(List<string> list, uint heroId)
        {
            // Gives the hero's ResourcesName prefab, deduplicated, plus every skill whose state is
            // 1. The hero is looked up in the local player's hero data whichever side it fights
            // on.
            HeroUnit hero = ALDAREX.GameDataMgr.heroData.GetHeroUnit(heroId);
            string icon = EString.EFormat("CombatUnit/{0}.prefab", hero.ResourcesName);
            if (list.IndexOf(icon) == -1)
                list.Add(icon);
            for (int i = 0; i < hero.skillList.Count; i++)
            {
                if (hero.skillList[i].state == 1)
                {
                    SkillAssets((int)hero.skillList[i].id, list);
                }
            }
        }

        /// <summary>
        /// 收集技能资产
        /// </summary>
        private static void SkillAssets(int id, List<string> list)
        {
            // IDs of 0 or below are ignored, so callers can pass array entries without filtering
            // them first.
            if (id <= 0) return;
            JSCSkillCfg skillCfg = CfgMgr.Instance.GetSkillCfg(id);

            // effect_sing, effect_skill, sound and buffid are each comma-separated ID lists read
            // with int.Parse, so an empty or non-numeric piece throws and stops the whole
            // collection.
            if (!string.IsNullOrEmpty(skillCfg.effect_sing))
            {
                string[] strArr = skillCfg.effect_sing.Split(',');
                foreach (string strT in strArr)
                {
                    int effect_singID = int.Parse(strT);
                    EffectAssets(effect_singID, list);//吟唱特效
                }
            }


            if (!string.IsNullOrEmpty(skillCfg.effect_skill))
            {
                string[] strArr = skillCfg.effect_skill.Split(',');
                foreach (string strT in strArr)
                {
                    int effect_skillID = int.Parse(strT);
                    EffectAssets(effect_skillID, list);//施法特效
                }
            }


            if (!string.IsNullOrEmpty(skillCfg.sound))
            {
                string[] strArr = skillCfg.sound.Split(',');
                foreach (string strT in strArr)
                {
                    int soundID = int.Parse(strT);
                    SoundAssets(soundID, list);//技能音乐
                }
            }


            if (!string.IsNullOrEmpty(skillCfg.buffid))
            {

                string[] strArr = skillCfg.buffid.Split(',');

                foreach (string strT in strArr)
                {
                    int buffID = int.Parse(strT);
                    BuffAssets(buffID, list);//buff特效
                }
            }

            // Only skills with fun_type 4 expand summonid. Each summon ID goes to SummonAssets,
            // which recurses through NPCSkill back into SkillAssets.
            if (skillCfg.fun_type == 4)//如果技能是召唤类型需要处理
            {
                if (!string.IsNullOrEmpty(skillCfg.summonid))//如果有上阵怪物的话
                {
                    string[] strArr = skillCfg.summonid.Split(',');//上阵的怪物集合
                    foreach (string strT in strArr)
                    {
                        int summonId = int.Parse(strT);
                        SummonAssets(summonId, list);//技能召唤的怪物ID
                    }
                }
            }
        }

        private static void SummonAssets(int summonID, List<string> list)
        {
            // A summon already expanded in this run returns at once, which ends cycles such as a
            // monster whose skill summons itself.
            if(summonList.Contains(summonID))
            {
                return;
            }
            summonList.Add(summonID);
            JSCMonstersCfg monsterCfg = CfgMgr.Instance.GetMonstersCfg(summonID);
            string icon = EString.EFormat("CombatUnit/{0}.prefab", monsterCfg.icon);
            if (list.IndexOf(icon) == -1) list.Add(icon);
            NPCSkill(monsterCfg.skills, list);//技能特效集合
        }



        /// <summary>
        /// 收集buff资产
        /// </summary>
        private static void BuffAssets(int id, List<string> list)
        {
            // A buff contributes only the single effect named by its effid. An effid of 0 or below
            // adds nothing through EffectAssets.
            if (id <= 0) return;
            JSCBuffCfg buffCfg = CfgMgr.Instance.GetBuffCfg(id);
            EffectAssets(buffCfg.effid, list);
        }

        /// <summary>
        /// 收集音乐资产
        /// </summary>
        private static void SoundAssets(int id, List<string> list)
        {
            if (id <= 0) return;
            JSCSoundCfg soundCfg = CfgMgr.Instance.GetSoundCfg(id);
            // Sound paths are appended without a duplicate check, so a sound shared by several
            // skills is listed once for each use.
            list.Add(EString.EFormat("Sound/{0}.mp3", soundCfg.path));
        }

        /// <summary>
        ///收集特效资产 
        /// </summary>
        private static void EffectAssets(int id, List<string> list)
        {
            if (id <= 0) return;
            JSCEffectCfg effectCfg = CfgMgr.Instance.GetEffectCfg(id);
            // Effect paths are appended without a duplicate check, unlike unit icons, so repeated
            // skills repeat their effects in the output.
            list.Add(EString.EFormat("Effect/{0}.prefab", effectCfg.srcname));
        }

        /// <summary>
        ///其它资产
        /// </summary>
        private static void OtherAssets(JSCCheckpointCfg checkPoint, List<string> list)
        {
            // Checkpoints with type above -1 get the fixed combat set. The boss animation trigger
            // is added only when bossAnimationId is positive.
            if (checkPoint.type > -1)//非主界面都要用到战斗相关组件资源
            {
                if (checkPoint.bossAnimationId > 0)
                {
                    list.Add("Misc/BossAnimationTriger.prefab");
                }
                list.Add("Effect/shouji.prefab");
                list.Add("Effect/baoxiang_diaoluojinbi_shouji.prefab");
                list.Add("Effect/baoxiang_diaoluojingyan_shouji.prefab");
                
                
                list.Add("Effect/xiaobing/xiaobing_guanghuan_hong.prefab");//buff主动,被动(红黄绿紫)--选中箭头
                list.Add("Effect/xiaobing/xiaobing_guanghuan_lv.prefab");//buff主动,被动--选中箭头
                list.Add("Effect/xiaobing/xiaobing_guanghuan_huang.prefab");//buff主动        --选中箭头
                list.Add("Effect/xiaobing/xiaobing_guanghuan_zi.prefab");//buff被动        --选中箭头
                
                list.Add("Effect/benpao.prefab");
                list.Add("Effect/xiaobing_siwang.prefab");

                list.Add("Misc/abmisc_3dui/hpbar/FriendHPBar.prefab");//血条
                list.Add("Misc/abmisc_3dui/hpbar/Focus.prefab");
                list.Add("Misc/abmisc_3dui/Progressbar/breakskill.prefab");

                list.Add("Misc/abmisc_3dui/hpbar/HeroHPBar.prefab");//血条
                list.Add("Misc/abmisc_3dui/hpbar/JingyingMonsterHPBar.prefab");//血条
                list.Add("Misc/abmisc_3dui/hpbar/MonsterHPBar.prefab");//血条
                list.Add("Misc/abmisc_3dui/Progressbar/Progressbar.prefab");

                list.Add("Font/NumFonts.prefab");
                list.Add("Font/DamageText.prefab");
                list.Add("Effect/dianji.prefab");
                list.Add("Font/UINumFonts.prefab");
                
                list.Add("UI/GuideUI/Plot_fight_talk.prefab");//剧情字幕	
                
                list.Add("UI/CombatUI/CombatShare/ReinAddAttInfoItem.prefab");
                list.Add("Font/DamageText.prefab");
            }
            else if (checkPoint.type == -1)
            {
                list.Add("UI/Float/Float_equip_streng.prefab");
            }
            GetPanelsAsset(checkPoint.preloadUIID);
        }

        /// <summary>
        /// Panel IDs are comma-separated. TryParse leaves 0 for bad pieces and those are skipped,
        /// so "3,x,12" preloads panels 3 and 12. These paths go straight to AssetCollect.AddAssets,
        /// not into the JSON array built by AllAssets.
        /// </summary>
        public static void GetPanelsAsset(string uiIDs)
        {
            if (!string.IsNullOrEmpty(uiIDs))
            {
                string[] tempUIID = uiIDs.Split(',');
                for (int i = 0; i < tempUIID.Length; i++)
                {
                    int id = 0;
                    int.TryParse(tempUIID[i], out id);
                    if (id > 0)
                        Ixlarel.Asset.AssetCollect.AddAssets(PanelData.GetPanelVO((PanelID)id).fullPath);
                }
            }

        }
    }
}
