/*
 * Keeps the client-side state of a layered exploration mode: event types loaded once from config,
 * the fog positions of the current layer, and one ExploreLayerInfo with that layer's counters.
 * Server messages come in through the Init, Update and Res methods, which rewrite fog entries and
 * layer values and may open reward screens or dispatch events. The getters then read that state
 * for display and for fights. InitData has to run before any fog data arrives, because each fog
 * entry looks up its event type in EventTypeDic. InitLayerInfo has to create curLayerInfo before
 * the action and explore setters are used. Reset returns everything to the state before InitData.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using CEvent;
using DRARIRO;

public class ExploreLandData
{
    /// <summary>
    /// Event types keyed by explore_type; filled once by InitData and emptied only by Reset.
    /// </summary>
    public Dictionary<int, ExploreEventUnit> EventTypeDic;
    /// <summary>
    /// True while EventTypeDic still has to be built; InitData clears it and Reset sets it again,
    /// so repeated InitData calls do nothing.
    /// </summary>
    public bool isClearData = true;

    /// <summary>
    /// Fog positions keyed 0-based by their place in the server array; methods that start from a
    /// mapID use mapID - 1 as the key, so map 1 is key 0.
    /// </summary>
    public Dictionary<int, ExploreFogPosUnit> FogPosDic;

    /// <summary>
    /// Counters of the current layer; null until InitLayerInfo and again after Reset. ActionReply
    /// and ChangeMaxAction check it for null, while the other methods that use it expect it to be
    /// set.
    /// </summary>
    public ExploreLayerInfo curLayerInfo;
    public bool isExploreLandFight;
    /// <summary>
    /// Fog position chosen by the player; UpdateOtherPlayerAttr resolves it through
    /// GetCheckPointID, where 0 means the checkpoint of event 999.
    /// </summary>
    public uint CurSelFogPos;
    public uint CurSelType;
    /// <summary>
    /// Set when an event of type 999 finishes; in this class only Reset clears it.
    /// </summary>
    public bool OpenUpFace;
    public bool isPlayEffect;

    public ExploreLandData()
    {
        this.EventTypeDic = new Dictionary<int, ExploreEventUnit>();
        this.FogPosDic = new Dictionary<int, ExploreFogPosUnit>();
    }

    public void InitData()
    {
        // Returning here keeps a second call from adding the same keys again, which Dictionary.Add
        // would reject with an exception.
        if (!this.isClearData)
        {
            return;
        }
        this.isClearData = false;
        Dictionary<int, JSCZCExploreTypeCfg>.Enumerator enumerator = CfgMgr.Instance.GetZCExploreTypeCfgDic().GetEnumerator();
        while (enumerator.MoveNext())
        {
            ExploreEventUnit item = new ExploreEventUnit();
            item.cfg = enumerator.Current.Value;
            item.id = item.cfg.explore_type;
            item.type = item.id;
            // Checkpoint IDs are stored as one ';'-separated string; checkPointIndex (id_num) is
            // how many of them the random pick in InitFogData may draw from.
            item.checkPointArr = JSUtil.GetArticle_Int(item.cfg.checkpoint_id, ';');
            item.checkPointIndex = item.cfg.id_num;
            item.name = item.cfg.map_icon;
            item.showPower = item.cfg.power_show;
            item.readName = item.cfg.name_read;
            item.actionValue = item.cfg.action_use;
            item.exploreValue = item.cfg.explore_get;
            this.EventTypeDic.Add(item.id, item);
        }
        enumerator.Dispose();
    }

    public void InitFogData(Response16851.Map[] fogArr)
    {
        // Whole-layer refresh: old positions are dropped and rebuilt from the array, so the keys
        // run 0..Length-1.
        this.FogPosDic.Clear();
        for (int i = 0; i < fogArr.Length; i++)
        {
            ExploreFogPosUnit item = new ExploreFogPosUnit();
            item.id = (int)fogArr[i].mapID;
            item.type = (int)fogArr[i].type;
            item.isFinished = (int)fogArr[i].isFinished;
            item.state = (int)fogArr[i].state;
            item.thieftime = (int)fogArr[i].leftTime;
            // EventTypeDic[type] throws KeyNotFoundException for a type that InitData did not
            // load. The checkpoint is drawn from the first checkPointIndex entries: integer
            // Random.Range excludes its upper bound, so checkPointIndex 3 gives 1, 2 or 3 and the
            // array is read at 0, 1 or 2. For types with checkPointIndex 0, checkpointID stays 0.
            if (this.EventTypeDic[item.type].checkPointIndex > 0)
            {
                int index = UnityEngine.Random.Range(1, this.EventTypeDic[item.type].checkPointIndex + 1);
                item.checkpointID = this.EventTypeDic[item.type].checkPointArr[index - 1];
            }
            this.FogPosDic.Add(i, item);
        }
    }

    public void InitFogData(Response16863.Map[] fogArr)
    {
        // Same rebuild as the Response16851 overload, used for the reply to a layer reset.
        this.FogPosDic.Clear();
        for (int i = 0; i < fogArr.Length; i++)
        {
            ExploreFogPosUnit item = new ExploreFogPosUnit();
            item.id = (int)fogArr[i].mapID;
            item.type = (int)fogArr[i].type;
            item.isFinished = (int)fogArr[i].isFinished;
            item.state = (int)fogArr[i].state;
            item.thieftime = (int)fogArr[i].leftTime;
            if (this.EventTypeDic[item.type].checkPointIndex > 0)
            {
                int index = UnityEngine.Random.Range(1, this.EventTypeDic[item.type].checkPointIndex + 1);
                item.checkpointID = this.EventTypeDic[item.type].checkPointArr[index - 1];
            }
            this.FogPosDic.Add(i, item);
        }
    }

    public void UpdateFogData(Push16852.Map[] fogArr)
    {
        // Updates positions in place by array index and keeps each checkpointID. Every index must
        // already exist in FogPosDic, so InitFogData has to have run with an array at least as
        // long.
        for (int i = 0; i < fogArr.Length; i++)
        {
            this.FogPosDic[i].id = (int)fogArr[i].mapID;
            this.FogPosDic[i].type = (int)fogArr[i].type;
            this.FogPosDic[i].isFinished = (int)fogArr[i].isFinished;
            this.FogPosDic[i].state = (int)fogArr[i].state;
            this.FogPosDic[i].thieftime = (int)fogArr[i].leftTime;
        }
    }

    public void UpdateOneFogData(Response16853 msg)
    {
        // The key is mapID - 1, which matches InitFogData only when the server array is ordered by
        // mapID starting at 1.
        int id = ((int)msg.mapID) - 1;
        this.FogPosDic[id].id = (int)msg.mapID;
        this.FogPosDic[id].state = (int)msg.state;
        this.FogPosDic[id].type = (int)msg.type;
        this.FogPosDic[id].isFinished = (int)msg.isFinished;
        this.FogPosDic[id].thieftime = (int)msg.leftTime;
        this.ChangeOwnAction((int)msg.action);
        // Unlike UpdateFogData, a single-position update draws a new random checkpoint, using the
        // same range rule as InitFogData.
        if (this.EventTypeDic[(int)msg.type].checkPointIndex > 0)
        {
            int index = UnityEngine.Random.Range(1, this.EventTypeDic[(int)msg.type].checkPointIndex + 1);
            this.FogPosDic[id].checkpointID = this.EventTypeDic[(int)msg.type].checkPointArr[index - 1];
        }
    }

    public void InitLayerInfo(Response16851 msg)
    {
        // Fog is rebuilt only when the message carries positions; an empty array keeps the
        // previous FogPosDic.
        if ((msg != null) && (msg.map.Length > 0))
        {
            this.InitFogData(msg.map);
        }
        // The config row is looked up by realLayer, while curLayer is set from layer, so the two
        // values can differ.
        JSCZCLayerValueCfg cfg = CfgMgr.Instance.GetZCLayerValueCfg((int)msg.realLayer);
        // curLayerInfo must exist before the setters below, since they write into it.
        this.curLayerInfo = new ExploreLayerInfo(cfg);
        this.SetCurLayer((int)msg.layer);
        this.ChangeCurExplore((int)msg.explorePoint);
        this.ChangeOwnAction((int)msg.action);
        // Zero marks both values as not loaded, so the MaxAction and NeedExplore properties fetch
        // them from config on their next read.
        this.curLayerInfo.maxAction = 0;
        this.curLayerInfo.needExplore = 0;
        this.curLayerInfo.todayActionBuyTimes = (int)msg.todayActionBuyTimes;
        this.curLayerInfo.allActionBuyTimes = (int)msg.allActionBuyTimes;
        this.curLayerInfo.lastLayer = (int)msg.lastLayer;
        this.curLayerInfo.startLayer = (int)msg.startLayer;
        this.curLayerInfo.maxLayerOld = (int)msg.maxLayer;
        this.curLayerInfo.weekAward = msg.multipleShow;
        this.curLayerInfo.weekdifficulty = (int)msg.difficultyLv;
        this.curLayerInfo.resetTimes = (int)msg.resetCount;
        // A positive lastLayer opens the gift screen and asks the server for the current layer
        // again.
        if (msg.lastLayer > 0)
        {
            ALDAREX.FaceCenter.OpenExploreLandGiftFace();
            MsgExploreLand.Instance.ReqCurLayerInfo();
        }
    }

    public void EnterEventValue(Response16855 msg)
    {
        this.ChangeCurExplore((int)msg.explorePoint);
        this.ChangeOwnAction((int)msg.action);
    }

    public void ActionReply(Push16854 msg)
    {
        // Action pushes can arrive before InitLayerInfo; without this check ChangeOwnAction would
        // dereference a null layer info.
        if (this.curLayerInfo != null)
        {
            this.ChangeOwnAction((int)msg.action);
            this.curLayerInfo.actionReplyTime = (int)msg.actionTime;
        }
    }

    public void ResEventFinish(Response16857 msg)
    {
        // mapID is 1-based, so map 1 is FogPosDic key 0.
        int index = ((int)msg.mapID) - 1;
		// Type 999 leaves the fog entry unchanged; it is the event that GetCheckPointID maps to
		// fog 0.
		if (msg.type != 999)
		{
			this.FogPosDic[index].id = (int)msg.mapID;
			this.FogPosDic[index].type = (int)msg.type;
			this.FogPosDic[index].isFinished = (int)msg.isFinished;
		}
        this.ChangeCurExplore((int)msg.explorePoint);
        this.ChangeOwnAction((int)msg.action);
        Response16857.ItemList[] itemList = msg.itemList;
        // Types 1 to 12, 15 and 999 report their items as a fight result, stored on LevelMgr and
        // sent with the FightWinData event. Every other type shows its items in the reward screen
        // instead.
        if (((msg.type >= 1) && (msg.type <= 12)) || ((msg.type == 999) || (msg.type == 15)))
        {
            if (msg.itemList != null)
            {
                ResChapterFinishData data = new ResChapterFinishData();
                data.itemList = new List<Items>();
                for (int j = 0; j < itemList.Length; j++)
                {
                    Items item = new Items();
                    item.id = itemList[j].itemID;
                    item.num = itemList[j].itemNum;
                    data.itemList.Add(item);
                }
                ALDAREX.LevelMgr.resFinishData = data;
                ZEventCenter.DispatchEvent(new ZEvent("FightWinData", data));
            }
            // Finishing a 999 event raises OpenUpFace for later readers.
            if (msg.type == 999)
            {
                this.OpenUpFace = true;
            }
        }
        else
        {
            // The shared reward list is cleared first so the screen shows only this event's items.
            ALDAREX.GameDataMgr.propData.ClearRewardsList();
            for (int i = 0; i < itemList.Length; i++)
            {
                PropUnit rewardProp = new PropUnit();
                rewardProp.id = itemList[i].itemID;
                rewardProp.num = itemList[i].itemNum;
                ALDAREX.GameDataMgr.propData.AddRewardsList(rewardProp);
            }
            ALDAREX.FaceCenter.OpenRewardsFace();
        }
    }

    public void ResEventSweep(Response16859 msg)
    {
        // Same 1-based mapping as ResEventFinish. A sweep always updates the fog entry, and any
        // returned items go to the reward screen.
        int index = ((int)msg.mapID) - 1;
        this.FogPosDic[index].id = (int)msg.mapID;
        this.FogPosDic[index].type = (int)msg.type;
        this.FogPosDic[index].isFinished = (int)msg.isFinished;
        this.ChangeCurExplore((int)msg.explorePoint);
        this.ChangeOwnAction((int)msg.action);
        if (msg.itemList != null)
        {
            ResChapterFinishData data = new ResChapterFinishData();
            data.itemList = new List<Items>();
            Response16859.ItemList[] itemList = msg.itemList;
            ALDAREX.GameDataMgr.propData.ClearRewardsList();
            for (int i = 0; i < itemList.Length; i++)
            {
                PropUnit item = new PropUnit();
                item.id = itemList[i].itemID;
                item.num = itemList[i].itemNum;
                ALDAREX.GameDataMgr.propData.AddRewardsList(item);
            }
            ALDAREX.FaceCenter.OpenRewardsFace();
        }
    }

    public void ResBuyAction(Response16861 msg)
    {
        // The action value is read before ChangeOwnAction overwrites it, so actionActive holds the
        // gain: 20 before and 80 in the reply gives 60.
        int curAction = this.curLayerInfo.curAction;
        this.ChangeOwnAction((int)msg.action);
        this.curLayerInfo.todayActionBuyTimes = (int)msg.todayActionBuyTimes;
        this.curLayerInfo.allActionBuyTimes = (int)msg.allActionBuyTimes;
        this.curLayerInfo.actionActive = ((int)msg.action) - curAction;
    }

    public void ResResetCurLayer(Response16863 msg)
    {
        // Reset reply: rebuilds fog from its own map array and refreshes explore points and the
        // reset count, leaving actions untouched.
        if ((msg != null) && (msg.map.Length > 0))
        {
            this.InitFogData(msg.map);
        }
        this.ChangeCurExplore((int)msg.explorePoint);
        this.curLayerInfo.resetTimes = (int)msg.resetCount;
    }

    public void SetCurLayer(int index)
    {
        this.curLayerInfo.curLayer = index;
    }

    public void ChangeCurExplore(int index)
    {
        this.curLayerInfo.curExplore = index;
    }

    public void ChangeOwnAction(int index)
    {
        this.curLayerInfo.curAction = index;
    }

    public void ChangeMaxAction(int index)
    {
        // Does nothing until function 132 is open, or while there is no layer info.
        if (!ALDAREX.GameDataMgr.functionData.IsOpenFunction(132, false))
        {
            return;
        }
        if (this.curLayerInfo == null)
        {
            return;
        }
        // A non-zero maxAction stops the MaxAction property from replacing it with the level-based
        // value.
        this.curLayerInfo.maxAction = CfgMgr.Instance.GetZCActionSpeedCfg(index).action_max;
        ZEventCenter.DispatchEvent(new ZEvent("PT_EA_UPDATE_ACTION"));
    }

    public int GetActionValue(int type)
    {
        // These type getters throw KeyNotFoundException for a type that InitData did not load.
        return this.EventTypeDic[type].actionValue;
    }

    public int GetExploreValue(int type)
    {
        return this.EventTypeDic[type].exploreValue;
    }

    public float GetExploreShowPower(int type)
    {
        return this.EventTypeDic[type].showPower;
    }

    public string GetExploreSpriteName(int type)
    {
        return this.EventTypeDic[type].name;
    }

    public string GetExploreNameRead(int type)
    {
        return this.EventTypeDic[type].readName;
    }

    public string GetLayerActName(int checkpointid, int type = 0)
    {
        // checkpointid is not used; the name comes only from type, and the default type 0 needs
        // key 0 in EventTypeDic.
        return this.EventTypeDic[type].readName;
    }

    public int[] GetMonsterArr(int checkpointid)
    {
		// A position without a checkpoint (0, as InitFogData leaves it for types with
		// checkPointIndex 0) yields no monsters.
		if (checkpointid <= 0)
        {
            return new int[0];
        }

        if (checkpointid == this.EventTypeDic[999].checkPointArr[0])
        {
            // npcArr is a ','-separated list of monster config IDs, parsed into ints.
            return JSUtil.GetArticle_Int(ALDAREX.GameDataMgr.levelData.GetCheckPointUnit((uint)this.EventTypeDic[999].checkPointArr[0]).cfg.npcArr, ',');
        }
        return JSUtil.GetArticle_Int(ALDAREX.GameDataMgr.levelData.GetCheckPointUnit((uint)checkpointid).cfg.npcArr, ',');
    }

    public int[] GetMonsterArr()
    {
        // Unlike the overload above, this returns the IDs of the player's own fighting heroes.
        List<int> monstersList = new List<int>();
        List<HeroUnit> fightList = ALDAREX.GameDataMgr.heroData.GetHeroListFighting();
        for (int j = 0; j < fightList.Count; j++)
        {
            monstersList.Add((int)fightList[j].id);
        }
        return monstersList.ToArray();
    }

    public int GetCheckPointID(int fog)
    {
        // Fog 0 stands for event 999 and uses its first checkpoint; fog n reads FogPosDic key n -
        // 1, so fog 3 reads key 2.
        if (fog == 0)
        {
            return this.EventTypeDic[999].checkPointArr[0];
        }
        return this.FogPosDic[fog - 1].checkpointID;
    }

    public int[] GetItemArr(int type)
    {
        ExploreEventUnit exploreEvent = this.EventTypeDic[type];
        List<int> dropIds = new List<int>();
        // Each of the eight drop slots is taken only when the layer config enables it (drop_if >
        // 0) and the event defines it (drop > 0), in slot order. With drop_if1 = 1, drop1 = 7 and
        // drop_if2 = 0, drop2 = 9, the result is [7].
        if ((this.curLayerInfo.cfg.drop_if1 > 0) && (exploreEvent.cfg.drop1 > 0))
        {
            dropIds.Add(exploreEvent.cfg.drop1);
        }
        if ((this.curLayerInfo.cfg.drop_if2 > 0) && (exploreEvent.cfg.drop2 > 0))
        {
            dropIds.Add(exploreEvent.cfg.drop2);
        }
        if ((this.curLayerInfo.cfg.drop_if3 > 0) && (exploreEvent.cfg.drop3 > 0))
        {
            dropIds.Add(exploreEvent.cfg.drop3);
        }
        if ((this.curLayerInfo.cfg.drop_if4 > 0) && (exploreEvent.cfg.drop4 > 0))
        {
            dropIds.Add(exploreEvent.cfg.drop4);
        }
        if ((this.curLayerInfo.cfg.drop_if5 > 0) && (exploreEvent.cfg.drop5 > 0))
        {
            dropIds.Add(exploreEvent.cfg.drop5);
        }
        if ((this.curLayerInfo.cfg.drop_if6 > 0) && (exploreEvent.cfg.drop6 > 0))
        {
            dropIds.Add(exploreEvent.cfg.drop6);
        }
        if ((this.curLayerInfo.cfg.drop_if7 > 0) && (exploreEvent.cfg.drop7 > 0))
        {
            dropIds.Add(exploreEvent.cfg.drop7);
        }
        if ((this.curLayerInfo.cfg.drop_if8 > 0) && (exploreEvent.cfg.drop8 > 0))
        {
            dropIds.Add(exploreEvent.cfg.drop8);
        }
        return dropIds.ToArray();
    }

    public int GetDailyBugTimes()
    {
        // Both daily counts come from the VIP config row for the player's current VIP level.
        return CfgMgr.Instance.GetZCVipCfg((int)ALDAREX.GameDataMgr.playerData.VipLevel).buy_times;
    }

    public int GetDailyResetTimes()
    {
        return CfgMgr.Instance.GetZCVipCfg((int)ALDAREX.GameDataMgr.playerData.VipLevel).reset_times;
    }

    public bool IsSweepCurLayer()
    {
        // maxLayerOld is the highest layer reported at init, so a lower layer counts as already
        // reached: curLayer 4 with maxLayerOld 6 gives true, and curLayer 6 gives false.
        return (this.curLayerInfo.curLayer < this.curLayerInfo.maxLayerOld);
    }

    public void UpdateOtherPlayerAttr()
    {
        // Builds an opponent view from the local player's own data. Its power comes from the
        // monster-level config of the current layer, and its combat stats come from the monsters
        // of the selected checkpoint. It then signals GET_OTHEE_PLAYER_DATA.
        PlayerData playerData = ALDAREX.GameDataMgr.playerData;
        playerData.currentOtherPlayer = new OtherPlayer();
        playerData.currentOtherPlayer.roleId = playerData.ID;
        playerData.currentOtherPlayer.name = playerData.Name;
        playerData.currentOtherPlayer.icon = playerData.Icon;
        playerData.currentOtherPlayer.head = playerData.Head;
        playerData.currentOtherPlayer.headFrame = playerData.Frame;
        playerData.currentOtherPlayer.lv = playerData.Level;
        playerData.currentOtherPlayer.exp = playerData.Exp;
        playerData.currentOtherPlayer.vipLv = playerData.VipLevel;
        playerData.currentOtherPlayer.unionName = playerData.UnionName;
        playerData.currentOtherPlayer.power = (uint)CfgMgr.Instance.GetZCMonsterLvCfg(this.curLayerInfo.id).power;
        playerData.currentOtherPlayer.uPower = (uint)CfgMgr.Instance.GetZCMonsterLvCfg(this.curLayerInfo.id).power;
        int atrIndex = 0;
        List<PlayerData.FightingPos> tempFightingPos = new List<PlayerData.FightingPos>();
        // The monster list caps how many fighting positions are kept: with 5 filled positions and
        // 3 monsters only the first 3 stay, so monsterArr[i] below always exists.
        int[] monsterArr = this.GetMonsterArr(GetCheckPointID((int)CurSelFogPos));
        for (int idx = 0; idx < playerData.Fighting.Length; idx++)
        {
            if ((playerData.Fighting[idx].heroID > 0) && (atrIndex < monsterArr.Length))
            {
                tempFightingPos.Add(playerData.Fighting[idx]);
                atrIndex++;
            }
        }
        playerData.currentOtherPlayer.fightingArr = tempFightingPos.ToArray();
        for (int i = 0; i < tempFightingPos.Count; i++)
        {
            uint hid = (uint)tempFightingPos[i].heroID;
            HeroUnit unit = new HeroUnit(hid);
            HeroUnit bossData = ALDAREX.GameDataMgr.heroData.GetHeroUnit(hid);
            // Takes the location of the fighting entry that holds this hero; if the hero appears
            // in several entries, the last one wins.
            for (int j = 0; j < playerData.Fighting.Length; j++)
            {
                if (playerData.Fighting[j].heroID == hid)
                {
                    unit.location = playerData.Fighting[j].location;
                }
            }
            // Order matters: info, skills, attributes and hallows are copied from the player's
            // hero first, then bonusesCalculate overwrites the main combat stats with the monster
            // config at the same index.
            AnalysisHeroInfo(unit, bossData);
            AnalysisHeroSkills(unit, bossData.skillList);
            AnalysisHeroAttribute(unit, bossData);
            AnalysisHeroHallows(unit, bossData);
            JSCMonstersCfg monster = CfgMgr.Instance.GetMonstersCfg(monsterArr[i]);
            bonusesCalculate(unit, monster);
            // Dictionary.Add throws if the same hero ID was kept from two positions.
            playerData.currentOtherPlayer.heroInfoDic.Add(hid, unit);
        }
        ZEventCenter.DispatchEvent(new ZEvent("GET_OTHEE_PLAYER_DATA"));
    }

    private void AnalysisHeroInfo(HeroUnit hero, HeroUnit jobj)
    {
        hero.id = jobj.id;
        hero.state = jobj.state;
        hero.lv = jobj.lv;
        hero.exp = jobj.exp;
        hero.starLevel = jobj.starLevel;
        hero.heroAwakeLv = jobj.heroAwakeLv;
        hero.soulLevel = jobj.soulLevel;
        hero.lineup = jobj.lineup;
        hero.quatily = jobj.quatily;
        hero.power = jobj.power;
        hero.wearPetId = jobj.wearPetId;
        hero.godEquipStarLv = jobj.godEquipStarLv;
        hero.wearPet = jobj.wearPet;
        hero.wearEquip = jobj.wearEquip;
        hero.wearEquipList = jobj.wearEquipList;
    }

    private void AnalysisHeroSkills(HeroUnit hero, List<SkillData> jarr)
    {
        if (jarr == null)
        {
            return;
        }
        // Only skills already in hero.skillList are updated, each match taking the source level
        // and state 1; source skills without a match are ignored.
        for (int i = 0; i < jarr.Count; i++)
        {
            for (int j = 0; j < hero.skillList.Count; j++)
            {
                if (hero.skillList[j].id == jarr[i].id)
                {
                    hero.skillList[j].level = jarr[i].level;
                    hero.skillList[j].state = 1;
                }
            }
        }
    }

    private void AnalysisHeroAttribute(HeroUnit hero, HeroUnit jobj)
    {
        hero.attack = jobj.attack;
        hero.phy_def = jobj.phy_def;
        hero.mag_def = jobj.mag_def;
        hero.hp = jobj.hp;
        hero.hitrate = jobj.hitrate;
        hero.dodge = jobj.dodge;
        hero.destroy = jobj.destroy;
        hero.block = jobj.block;
        hero.crit = jobj.crit;
        hero.anticrit = jobj.anticrit;
        // A zero crit_hurt in the source keeps the value the target already had.
        if (jobj.crit_hurt > 0)
        {
            hero.crit_hurt = jobj.crit_hurt;
        }
        hero.damage_reflect = jobj.damage_reflect;
        hero.heal_bonus = jobj.heal_bonus;
        hero.damage_bonus = jobj.damage_bonus;
        hero.damage_reduce = jobj.damage_reduce;
        hero.real_damage = jobj.real_damage;
        hero.firm = jobj.firm;
        hero.pure = jobj.pure;
        hero.stubborn = jobj.stubborn;
        hero.hitrate_per = jobj.hitrate_per;
        hero.dodge_per = jobj.dodge_per;
        hero.destory_per = jobj.destory_per;
        hero.block_per = jobj.block_per;
        hero.crit_per = jobj.crit_per;
        hero.anticrit_per = jobj.anticrit_per;
    }

    private void AnalysisHeroHallows(HeroUnit hero, HeroUnit jarr)
    {
        hero.wearHallows = jarr.wearHallows;
        hero.wearHallowsList = jarr.wearHallowsList;
    }

    public void bonusesCalculate(HeroUnit hero, JSCMonstersCfg cfg)
    {
        // Overwrites the values AnalysisHeroAttribute copied with the monster's; fields not set
        // here, such as crit_hurt and the *_per values, keep the player's.
        hero.attack = (uint)cfg.attack;
        hero.phy_def = (uint)cfg.phy_def;
        hero.mag_def = (uint)cfg.mag_def;
        hero.hp = (uint)cfg.hp;
        hero.hitrate = (uint)cfg.hitrate;
        hero.dodge = (uint)cfg.dodge;
        hero.destroy = (uint)cfg.destory;
        hero.block = (uint)cfg.block;
        hero.crit = (uint)cfg.crit;
        hero.anticrit = (uint)cfg.anticrit;
        // The cast applies before the division, so this is integer division: a config value of
        // 2550 becomes 25.
        hero.damage_bonus = (uint)cfg.damage_bonus / 100;
        hero.damage_reduce = (uint)cfg.damage_reduce / 100;
    }

    public bool IsExploreLandCheckPoint()
    {
        return this.isExploreLandFight;
    }

    public void Reset()
    {
        // EventTypeDic is cleared together with setting isClearData so the next InitData rebuilds
        // it without duplicate-key errors.
        this.curLayerInfo = null;
        this.isExploreLandFight = false;
        this.FogPosDic.Clear();
        this.EventTypeDic.Clear();
        this.OpenUpFace = false;
        this.isPlayEffect = false;
        this.isClearData = true;
    }
}

/// <summary>
/// One explore event type built by InitData from a JSCZCExploreTypeCfg row; id and type both hold
/// explore_type.
/// </summary>
public class ExploreEventUnit
{
    public JSCZCExploreTypeCfg cfg { get; set; }

    public int id { get; set; }

    public int type { get; set; }

    /// <summary>
    /// How many checkpoints the random pick may draw from; taken from id_num.
    /// </summary>
    public int checkPointIndex { get; set; }

    public int[] checkPointArr { get; set; }

    public string name { get; set; }

    public string readName { get; set; }

    public float showPower { get; set; }

    public int actionValue { get; set; }

    public int exploreValue { get; set; }
}

/// <summary>
/// One fog position of the current layer; every field comes from the server except checkpointID,
/// which is drawn locally.
/// </summary>
public class ExploreFogPosUnit
{
    public int id { get; set; }

    public int type { get; set; }

    public int isFinished { get; set; }

    public int state { get; set; }

    public int thieftime { get; set; }

    public int checkpointID { get; set; }
}

/// <summary>
/// Counters of the current layer, created by InitLayerInfo from its layer config and then updated
/// by the server replies.
/// </summary>
public class ExploreLayerInfo
{
    public int id;

    public JSCZCLayerValueCfg cfg;

    public int todayActionBuyTimes;

    public int allActionBuyTimes;

    /// <summary>
    /// Action gained by the last purchase, set by ResBuyAction.
    /// </summary>
    public int actionActive;

    /// <summary>
    /// Highest layer reported at init; IsSweepCurLayer compares curLayer against it.
    /// </summary>
    public int maxLayerOld;

    public int lastLayer;

    public int startLayer;

    public int weekdifficulty;

	public float weekAward;

    public int resetTimes;

    public int actionReplyTime;

    public int curLayer;

    public int Power;

    public int curExplore;

    public int curAction;

    public int maxAction;

    public int needExplore;

    public int actionTimeAtOne
    {
        // Read from config on every access and not cached, unlike MaxAction.
        get
        {
            return CfgMgr.Instance.GetZCActionSpeedCfg((int)ALDAREX.GameDataMgr.playerData.Level).speed;
        }
    }

    public int MaxAction
    {
        get
        {
            // Zero means not loaded, so the value is fetched for the player's level and cached. A
            // config action_max of 0 is fetched again on every read.
            if (this.maxAction == 0)
            {
                this.maxAction = CfgMgr.Instance.GetZCActionSpeedCfg((int)ALDAREX.GameDataMgr.playerData.Level).action_max;
            }
            return this.maxAction;
        }
    }

    public int NeedExplore
    {
        get
        {
            // Cached from the curLayer at the first read; a later curLayer change keeps the old
            // value until needExplore is set back to 0.
            if (this.needExplore == 0)
            {
                this.needExplore = CfgMgr.Instance.GetZCExploreNeedCfg(this.curLayer).explore_need;
            }
            return this.needExplore;
        }
    }

    public ExploreLayerInfo(JSCZCLayerValueCfg _cfg)
    {
        // _cfg must be non-null; id and Power come straight from it.
        this.cfg = _cfg;
        this.id = _cfg.id;
        this.Power = this.cfg.recommend_power;
    }
}
