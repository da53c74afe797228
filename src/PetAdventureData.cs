/*
 * Keeps the client-side state of pet exploration scenes. ResetCfgData must run first: it gives
 * AdvPetDic one null slot per configured scene, and the response handlers index that dictionary
 * directly. Each server scene entry, or a single scene passed through Res_AddAdvPet, becomes a
 * PetAdvRewardData whose item and chip drop times are merged into one sorted timeline of props,
 * plus a cached list of random log template IDs. The query methods compare TimeMgr.serverTime with
 * that timeline to list dropped rewards, build timed log lines and find the next drop, and the
 * state checks report idle pets, empty scenes and finished adventures.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using ZMG;
using UnityEngine;

public class PetAdventureData 
{

    //-----------------------------------
    public int 										MaxMapDataNum;//关卡数量-------------
    public int 										OpeningSceneID;//正在开放关卡
    public int 										SoonSceneID;//待开放关卡 
    /// <summary>
    /// Keys are fixed by ResetCfgData. A null value means no adventure is running in that scene.
    /// </summary>
    public Dictionary<int, PetAdvRewardData> 		AdvPetDic = new Dictionary<int, PetAdvRewardData>();//当前探险中的宠物;
    /// <summary>
    /// Subtracted from item drop times while building the sorted timeline, then added back to
    /// itemTimeList.
    /// </summary>
    private int 									sortPriority = 1;				//排序优先级
    /// <summary>
    /// One random log template ID per timeline entry, kept per scene until the adventure's times
    /// change.
    /// </summary>
    private Dictionary<int, List<int>> 				PetLogIDDic = new Dictionary<int, List<int>>();//缓存日志ID,避免后端重复申请日志
    public List<PropUnit> 							previewPropList = new List<PropUnit>();//物资预览
    /// <summary>
    /// Scratch copies of a scene's drop_time and piece_time, overwritten per scene by
    /// Res_PetAdvInfo and NextUpdateTime.
    /// </summary>
    private int smallTime;
    private int bigTime;
    //-----------用-----------
    private PetsData 				petsData;

    private Push16112.SceneList[] 	RedPointList;
    /// <summary>
    /// Offset added to every server start and stop time as it is read.
    /// </summary>
    public int 						subTime = 0;
    public double 					lastReqTime=0;
    public const double 			gapReqTime = 127f;
    public bool 						isMsgBack = false;

    #region//cfg初始化

    public void ResetCfgData()
    {
        // Every key is added again below, so a second call rebuilds the scene table instead of
        // throwing on duplicates.
        OpeningSceneID = 0;
        petsData = ALDAREX.GameDataMgr.petsData;
        MaxMapDataNum = CfgMgr.Instance.GetExploreSceneCfgDic().Count;
        AdvPetDic.Clear();
        // Reads scene configs by IDs 1 to MaxMapDataNum, so it relies on scene IDs running
        // consecutively from 1.
        for (int i = 0; i < MaxMapDataNum; i++)
            AdvPetDic.Add(CfgMgr.Instance.GetExploreSceneCfg(i + 1).id, null);
        previewPropList.Clear();
        var dic = CfgMgr.Instance.GetRewardCfgDic().GetEnumerator();
        while (dic.MoveNext())
        {
            // Gives one preview entry per distinct reward item ID, with count 0, however many
            // reward rows share that item.
            if (previewPropList.Find(pu => pu.id == dic.Current.Value.itemid) == null)
            {
                previewPropList.Add(new PropUnit() { id = (uint)dic.Current.Value.itemid, num = 0 });
            }
        }
    }
    #endregion
    //----------------------------基本数据-------------------------------
    #region
    //通用探险
    public void Res_PetAdvInfo(Response16111.SceneList[] SceneInfoList)
    {
        // Any stored push list is dropped whenever a fresh scene list arrives.
        RedPointList = null;
        if (SceneInfoList != null)
        {
            for (int i = 0; i < SceneInfoList.Length; i++)
            {
                // Both intervals come from the scene's config, not from the response.
                smallTime = CfgMgr.Instance.GetExploreSceneCfg((int)SceneInfoList[i].sceneID).drop_time;
                bigTime = CfgMgr.Instance.GetExploreSceneCfg((int)SceneInfoList[i].sceneID).piece_time;
                PetAdvRewardData AdvData = new PetAdvRewardData();
                AdvData.sceneID = (int)SceneInfoList[i].sceneID;
                AdvData.petUid = SceneInfoList[i].petID;
                AdvData.startTime = (int)SceneInfoList[i].startTime+subTime;
                AdvData.stopTime = (int)SceneInfoList[i].stopTime+subTime;
                AdvData.state = (AdventureState)(int)SceneInfoList[i].state;

                List<PropUnit> itemList = new List<PropUnit>();
                List<int> itemTimeList = new List<int>();
                if (SceneInfoList[i].itemList != null)
                {
                    for (int j = 0; j < SceneInfoList[i].itemList.Length; j++)
                    {
                        PropUnit unit = new PropUnit();
                        unit.id = SceneInfoList[i].itemList[j].itemID;
                        unit.num = SceneInfoList[i].itemList[j].itemNum;
                        itemList.Add(unit);
                        // Item j drops at start + (j+1)*drop_time, minus sortPriority for sorting.
                        // For example, start 1000 and drop_time 60 give 1059, 1119, 1179.
                        itemTimeList.Add(AdvData.startTime - sortPriority + (j + 1) * smallTime);
                    }
                }
                AdvData.itemList = itemList;
                AdvData.itemTimeList = itemTimeList;

                List<PropUnit> petItemList = new List<PropUnit>();
                List<int> chipTimeList = new List<int>();
                if (SceneInfoList[i].petItemList != null)
                {
                    for (int j = 0; j <SceneInfoList[i].petItemList.Length; j++)
                    {
                        // Entries with a zero count are skipped, but j still advances, so a
                        // skipped slot leaves a gap in the chip times.
                        if (SceneInfoList[i].petItemList[j].petItemNum != 0)
                        {
                            PropUnit unit = new PropUnit();
                            unit.id = SceneInfoList[i].petItemList[j].petItemID;
                            unit.num = SceneInfoList[i].petItemList[j].petItemNum;
                            petItemList.Add(unit);
                            chipTimeList.Add(AdvData.startTime + (j + 1) * bigTime);
                        }
                    }
                }
                AdvData.chipList = petItemList;
                AdvData.chipTimeList = chipTimeList;

                //排序
                for (int j = 0; j < AdvData.itemTimeList.Count; j++)
                    AdvData.timeSort.Add(AdvData.itemTimeList[j]);
                for (int j = 0; j < AdvData.chipTimeList.Count; j++)
                    AdvData.timeSort.Add(AdvData.chipTimeList[j]);
                // Item and chip times share one ascending list. Because item times are one second
                // early, an item that falls on the same nominal second as a chip sorts before it.
                AdvData.timeSort.Sort();

                // Maps each sorted time back to its prop. Chip times are checked first, and
                // IndexOf takes the first match, so propSort ends up the same length as timeSort
                // and in the same order.
                for (int j = 0; j < AdvData.timeSort.Count; j++)
                {
                    if (AdvData.chipTimeList.Contains(AdvData.timeSort[j]))
                    {
                        int id = AdvData.chipTimeList.IndexOf(AdvData.timeSort[j]);
                        AdvData.propSort.Add(AdvData.chipList[id]);
                    }
                    else if (AdvData.itemTimeList.Contains(AdvData.timeSort[j]))
                    {
                        int id = AdvData.itemTimeList.IndexOf(AdvData.timeSort[j]);
                        AdvData.propSort.Add(AdvData.itemList[id]);
                    }
                }
                // Restores itemTimeList to the nominal drop times. timeSort keeps the offset
                // values, so an item counts as dropped one second before its itemTimeList time.
                for (int j = 0; j < AdvData.itemTimeList.Count; j++)
                {
                    AdvData.itemTimeList[j] += sortPriority;//排序优先级，宠货有碎片时，先显示碎片日志
                }

                //--直接缓存日志ID
                if (AdvPetDic[AdvData.sceneID] == null || Mathf.Abs(AdvPetDic[AdvData.sceneID].startTime - AdvData.startTime) > 1 ||
                    Mathf.Abs(AdvPetDic[AdvData.sceneID].stopTime - AdvData.stopTime) > 1 || AdvPetDic[AdvData.sceneID].sceneID != AdvData.sceneID)
                {
                    // The config's log_id list is split, and one entry is picked at random for
                    // each timeline slot.
                    string[] strs = JSUtil.SplitStr_commn(CfgMgr.Instance.GetExploreSceneCfg(AdvData.sceneID).log_id);
                    List<int> logList = new List<int>();
                    for (int j = 0; j < AdvData.timeSort.Count; j++)
                    {
                        logList.Add(int.Parse(strs[UnityEngine.Random.Range(0, strs.Length)]));
                    }
                    if (PetLogIDDic.ContainsKey(AdvData.sceneID))
                        PetLogIDDic[AdvData.sceneID] = logList;
                    else
                        PetLogIDDic.Add(AdvData.sceneID, logList);
                }

                AddAdvPet(AdvData.sceneID, AdvData);
            }
        }
        else
        {
            //提示 战报响应异常
            FloatTextMgr.FloatText(FLOAT_TEXT_ID.ERROR_TIP, 0, JSUtil.FormatUIString(200096));
        }
    }
    /// <summary>
    /// Wraps the single-scene response in a one-element scene list so that it goes through the same
    /// processing as a full refresh.
    /// </summary>
    public void Res_AddAdvPet(Response16113 SceneInfo)
    {
        Response16111.SceneList[] temp = new Response16111.SceneList[1];
        temp[0] = new Response16111.SceneList();

        temp[0].sceneID = SceneInfo.sceneID;
        temp[0].petID = SceneInfo.petID;
        temp[0].state = SceneInfo.state;
        temp[0].startTime = SceneInfo.startTime;
        temp[0].stopTime = SceneInfo.stopTime;

        // A null item list becomes an empty array, so the shared handler builds empty item data
        // rather than skipping it.
        var itemLen = (SceneInfo.itemList == null) ? 0 : SceneInfo.itemList.Length;
        Response16111.SceneList.ItemList[] IList = new Response16111.SceneList.ItemList[itemLen];
        for (var i = 0; i < IList.Length; i++)
        {
            IList[i] = new Response16111.SceneList.ItemList();
            IList[i].id = SceneInfo.itemList[i].id;
            IList[i].itemID = SceneInfo.itemList[i].itemID;
            IList[i].itemNum = SceneInfo.itemList[i].itemNum;
        }
        temp[0].itemList = IList;

        var PIlen = (SceneInfo.petItemList == null) ? 0 : SceneInfo.petItemList.Length;
        Response16111.SceneList.PetItemList[] PIlist = new Response16111.SceneList.PetItemList[PIlen];

        for (int i = 0; i < PIlist.Length; i++)
        {
            PIlist[i] = new Response16111.SceneList.PetItemList();
            PIlist[i].id = SceneInfo.petItemList[i].id;
            PIlist[i].petItemID = SceneInfo.petItemList[i].petItemID;
            PIlist[i].petItemNum = SceneInfo.petItemList[i].petItemNum;
        }
        temp[0].petItemList = PIlist;
        // subTime is applied inside this call, as it is for full lists.
        Res_PetAdvInfo(temp);//加入进宠物探险
    }
    #endregion
    //-----------------------------------------------服务端数据处理接口-----------------------------------------------
    #region
    //获得通用日志（string）
    public string GetLog_Str(int sceneId)
    {
        string[] logs = GetLog_Arr(sceneId);
        var _temp = "";
        for (int i = 0; i < logs.Length; i++)
        {
            // Each line ends with a newline, including the last one. An empty log gives "".
            _temp += logs[i] + "\n";
        }
        return _temp;
    }
    //获得通用日志（string[]）
    public string[] GetLog_Arr(int sceneId)
    {
        // Only rewards already dropped get a log line, so the array grows as server time passes.
        var _propList = GetPetRewardProp(sceneId);
        string[] logs = new string[_propList.Count];
        PetAdvRewardData petAdvInMap = AdvPetDic[sceneId];
        if (petAdvInMap != null)
        {
            PetUnit pet = petsData.GetPetUnit(petAdvInMap.petUid);
            // If the pet can no longer be found, a quoted UI text takes the place of its name.
            string name = pet == null ? "\""+JSUtil.FormatUIString(5405)+"\"" : PetsData.GetPetName(pet.Name, pet.cfg.quatily, 0);//宠物已放生捕捉

            // Index i of the dropped props matches index i of timeSort and of the cached log IDs,
            // because the props are a prefix of propSort.
            List<int> tempTimeList = petAdvInMap.timeSort;
            for (int i = 0; i < _propList.Count; i++)
            {
                string returnStr = JSUtil.FormatUIString(PetLogIDDic[sceneId][i],
                                                            GetTodayTime(tempTimeList[i]),
                                                            name,
                                                            CfgMgr.Instance.GetExploreSceneCfg(sceneId).name,
                                                            CfgMgr.Instance.GetItemCfg((int)_propList[i].id).name);
                // Falls back to template 200060 when the cached template formats to an empty
                // string.
                if (string.IsNullOrEmpty(returnStr)) returnStr = JSUtil.FormatUIString(200060, GetTodayTime(tempTimeList[i]),
                                                                                            name,
                                                                                            CfgMgr.Instance.GetExploreSceneCfg(sceneId).name,
                                                                                            CfgMgr.Instance.GetItemCfg((int)_propList[i].id).name);
                logs[i] = returnStr;
            }
        }
        return logs;
    }
    //获得已获得道具
    public List<PropUnit> GetPetRewardProp(int sceneId)
    {
        List<PropUnit> _propList = new List<PropUnit>();
        var petAdvInMap = AdvPetDic[sceneId];
        if (petAdvInMap != null)
        {
            // Counts the leading timeline entries at or before server time. For example, timeSort
            // [1059, 1119, 1179] at serverTime 1130 gives 2.
            int index = 0;
            for (int i = 0; i < petAdvInMap.timeSort.Count; i++)
            {
                if (TimeMgr.serverTime < petAdvInMap.timeSort[i])
                {
                    break;
                }
                index++;
            }
            // Returns that many props from the front of propSort. A scene without an adventure
            // gives an empty list.
            for (int i = 0; i < petAdvInMap.propSort.Count; i++)
            {
                if (i >= index)
                {
                    break;
                }
                _propList.Add(petAdvInMap.propSort[i]);
            }
        }
        return _propList;
    }
    //下一更新时间
    public double NextUpdateTime(int sceneID)
    {
        smallTime = CfgMgr.Instance.GetExploreSceneCfg(sceneID).drop_time;
        bigTime = CfgMgr.Instance.GetExploreSceneCfg(sceneID).piece_time;
        PetAdvRewardData data = GetAdvPetInMap(sceneID);
        if (data != null)
        {
            // Elapsed time divided by drop_time is the number of item drops so far, which is also
            // the index of the next one. For example, start 1000, drop_time 60 and serverTime 1130
            // give index 2, which is itemTimeList[2] = 1180.
            var itemRefTime = (int)(TimeMgr.serverTime - data.startTime) / smallTime;
            var chipRefTime = (int)(TimeMgr.serverTime - data.startTime) / bigTime;
            // Once all drops are past, stopTime is used instead.
            var itemTime = (itemRefTime < data.itemTimeList.Count) ? data.itemTimeList[itemRefTime] : data.stopTime;
            var chipTime = (chipRefTime < data.chipTimeList.Count) ? data.chipTimeList[chipRefTime] : data.stopTime;
            // The earlier of the next item drop and the next chip drop. Returns 0 when the scene
            // has no adventure.
            return (itemTime < chipTime) ? itemTime : chipTime;
        }
        else
            return 0;
    }
    public string GetMapBgName(int sceneID)
    {
        string name = "";
        // Only scenes 1 to 4 have a background name. Any other ID is logged and gets "".
        switch (sceneID)
        {
            case 1: name = "wlg"; break;
            case 2: name = "cbp"; break;
            case 3: name = "cb"; break;
            case 4: name = "xyj"; break;
            default: EDebug.Log(EString.EFormat("新增MapId:{0}", sceneID)); break;
        }
        return name;
    }
    public string GetTodayTime(int iTime)
    {
        // Shifts by 28800 seconds before reducing to the time of day. For example, 3600 becomes
        // 32400, which formats as 09:00:00.
        iTime = iTime + 28800;
        var str = "";
        // A non-positive value after the shift gives "00:00:00".
        if (0 < iTime)
        {
            iTime %= 86400;
            str += (iTime / 3600).ToString().PadLeft(2, '0') + ":";
            iTime %= 3600;
            str += (iTime / 60).ToString().PadLeft(2, '0') + ":";
            iTime %= 60;
            str += iTime.ToString().PadLeft(2, '0');
        }
        else
            return "00:00:00";
        return str;
    }
    #endregion
    //-----------------------------客户端处理接口-------------------
    #region
    public bool isSceneOpening(int sceneId)
    {
        // A scene with no config never opens at normal levels, because its required level is 1000.
        if (ALDAREX.GameDataMgr.playerData.Level >= SceneOpenLv(sceneId)) return true;
        return false;
    }
    public int SceneOpenLv(int sceneId)
    {
        JSCExploreSceneCfg cfg = CfgMgr.Instance.GetExploreSceneCfg(sceneId);
        if (cfg != null)
            return cfg.level;
        return 1000;//待开启
    }
    public PetAdvRewardData GetAdvPetInMap(int sceneId)//拿区域id的宠物
    {
        if (AdvPetDic.ContainsKey(sceneId))
            return AdvPetDic[sceneId];
        return null;
    }
    /// <summary>
    /// Only scenes already registered are updated. An unknown scene ID is ignored.
    /// </summary>
    public void AddAdvPet(int sceneId, PetAdvRewardData advData)
    {
        if (AdvPetDic.ContainsKey(sceneId))
            AdvPetDic[sceneId] = advData;
    }
    public void CompleteAdvPet(int sceneId)
    {
        if (AdvPetDic.ContainsKey(sceneId))
            AdvPetDic[sceneId].state = AdventureState.BattleOK;
    }
    public void RemoveAdvPet(int sceneId)
    {
        // Keeps the key and clears the value, so the scene stays listed as empty.
        if (AdvPetDic.ContainsKey(sceneId))
            AdvPetDic[sceneId] = null;
    }
    public void Push_isHaveBattleOk(Push16112.SceneList[] SceneList)
    {
        RedPointList = SceneList;
    }
    public bool isHaveDontBattlePet()
    {
        // Gathers the pet UIDs of all scenes that hold an adventure, whatever its state.
        List<string> uidList = new List<string>();
        List<PetUnit> allPetList = petsData.GetPetList();
        var dic = AdvPetDic.GetEnumerator();
        while (dic.MoveNext())
          if (dic.Current.Value != null) 
              uidList.Add(dic.Current.Value.petUid);
        for (int i = 0; i < allPetList.Count; i++)
        {
            // Find returns null when the UID is absent, so this is true as soon as one pet is not
            // in any adventure. With no pets the method returns false.
            if (String.IsNullOrEmpty(uidList.Find(uid => uid == allPetList[i].UiId)))
                return true;
        }
        return false;
    }
    public bool isHaveDontBattleScene()
    {
        var dic = AdvPetDic.GetEnumerator();
        while (dic.MoveNext())
        {
            // True when some scene is open by level and has no adventure, or one in the DontBattle
            // state.
            if (isSceneNoPet(dic.Current.Key))
            {
                return true;
            }
        }
        return false;
    }
    public int BattleOKSceneID()
    {
        // Returns the first finished scene in the dictionary's enumeration order, or
        // OpeningSceneID if none is finished.
        var dic = AdvPetDic.GetEnumerator();
        while (dic.MoveNext())
        {
            if (isSceneOkPet(dic.Current.Key))
            {
                return dic.Current.Key;
            }
        }
        return OpeningSceneID;
    }
    public bool isHaveBattleOKScene()
    {
        var dic = AdvPetDic.GetEnumerator();
        while (dic.MoveNext())
        {
            if (isSceneOkPet(dic.Current.Key))
            {
                return true;
            }
        }
        return false;
    }
    public bool isSceneNoPet(int sceneID)
    {
        PetAdvRewardData data = GetAdvPetInMap(sceneID);
        // A scene still locked by level never counts as empty.
        return (data == null || data.state == AdventureState.DontBattle) && isSceneOpening(sceneID);
    }
    public bool isSceneOkPet(int sceneID)
    {
        PetAdvRewardData data = GetAdvPetInMap(sceneID);
        if (data == null || data.state != AdventureState.BattleOK) return false;
        return true;
    }
    public bool isSceneAdvingPet(int sceneID)
    {
        PetAdvRewardData data = GetAdvPetInMap(sceneID);
        if (data == null || data.state != AdventureState.Battle) return false;
        return true;
    }
    /// <summary>
    /// Static, so it reads the shared instance from GameDataMgr rather than this object.
    /// </summary>
    public static bool isPetAdving(PetUnit pu)
    {
        var dic = ALDAREX.GameDataMgr.petAdventureData.AdvPetDic.GetEnumerator();
        while (dic.MoveNext())
        {
            if (dic.Current.Value != null)
            {
                // Answers from the first scene holding this pet: true unless its state is the
                // enum's zero value.
                if (dic.Current.Value.petUid  == pu.UiId) return dic.Current.Value.state != 0;
            }
        }
        return false;
    }
    #endregion
    //-----------------------------客户端处理接口--END-----------------------------
    public void Reset()
    {

    }
    //end
}
