/*
 * Drives the on-screen panel for a multi-round PVP fight in one of three modes: cross-city war,
 * cross-server 5v5 arena, or the default arena data. OnOpen subscribes to combat events and reads
 * the checkpoint config. SetData then builds, for each side, a row of unit items from the arena
 * hero groups, sorted by location and keyed by unit id. RefreshShowData keeps those rows in step
 * as units change, and ZUpdate runs the countdown each frame. A win, a loss or a pause-exit all go
 * through OnGameRound. It records the round in that mode's data, then either reloads the
 * checkpoint for the next round after two seconds or sends the final result to the server.
 */
using System.Collections.Generic;
using CEvent;
using UnityEngine;
using ZMG;
using UI;

/// <summary>
/// Mediator for Combat_AIS_PVPFaceView; because it implements IZUpdate, AllUpdate calls ZUpdate
/// from the AddUpdate in OnOpen until the RemoveUpdate in OnClose.
/// </summary>
public class Combat_AIS_PVPFaceMdt : MediatorBase<Combat_AIS_PVPFaceView>, IZUpdate
{
    /// <summary>
    /// Sorted units below this index get a large SuperItem and the rest get a small HelpItem; with
    /// 4 and six units, indices 0-3 are SuperItems and 4-5 are HelpItems.
    /// </summary>
    private int showFightCount = 4;
    /// <summary>
    /// Party A items keyed by unit id; SetData replaces the whole dictionary, and ResetHeroData
    /// re-keys an entry when its entity changes.
    /// </summary>
    private Dictionary<int, ItemBase> superItems_hero = new Dictionary<int, UI.ItemBase>();
    /// <summary>
    /// Party B counterpart of superItems_hero, filled from monsterUnits and looked up through
    /// NpcMgr.
    /// </summary>
    private Dictionary<int, ItemBase> superItems_monster = new Dictionary<int, UI.ItemBase>();
    /// <summary>
    /// Vertical step between SuperItems, also used as the sideways offset for index 4; index 2 sits
    /// at y = -390.
    /// </summary>
    private float superItemSpace = 195f;
    /// <summary>
    /// Horizontal step between HelpItems, mirrored to negative x for party B; help slot 2 sits at x
    /// = 100 or -100.
    /// </summary>
    private float helpItemSpace = 50f;
    /// <summary>
    /// Gate for the pause button; OnGameRound clears it while a round-result banner is shown, and
    /// OnOpen sets it again.
    /// </summary>
    private bool isCanClick;//是否可以点击 
    /// <summary>
    /// Holds only the newest DelayCall handle, because each new call overwrites it; StopCoroutine
    /// in OnClose and OnGameRound cancels whatever handle is stored at that moment.
    /// </summary>
    private uint delayID;
    /// <summary>
    /// Template cloned by CreateSuperItem, taken from slot 1 of the view's AssetGOList in OnInit.
    /// </summary>
    private GameObject superItemObj;
    /// <summary>
    /// Template cloned by CreateHelpItem, taken from slot 0 of the same AssetGOList.
    /// </summary>
    private GameObject helpItemObj;
    /// <summary>
    /// Colour tween on the time label; ZUpdate turns it on once the remaining time drops to 10 or
    /// less.
    /// </summary>
    private TweenColor _timeTween;

    /// <summary>
    /// Written by SetRoundIsCheatInfo before each RoundEndSaveHurtInfo call; it is true only after
    /// a win where the enemy's summed power is more than four times ours.
    /// </summary>
    private bool isCheat;  //是否作弊
    /// <summary>
    /// Comma-separated ids of heroUnits in sorted order, rebuilt at each round end and passed as
    /// our side's string.
    /// </summary>
    private string heroStr;
    private string heroNpcStr;
    /// <summary>
    /// Config read from levelData in OnOpen; supplies Camera_time for the start banner and
    /// attack_effect for the effect toggle.
    /// </summary>
    private JSCCheckpointCfg checkPointCfg;

    /// <summary>
    /// Party A units copied from CSGameDataMgr.arenaInterServiceData in every mode, sorted by
    /// location, and reused at round end for states and power sums.
    /// </summary>
    private List<HeroUnitCsObj> heroUnits = new List<HeroUnitCsObj>();
    private List<HeroUnitCsObj> monsterUnits = new List<HeroUnitCsObj>();

    public override PanelVO uiData
    {
        get
        {
            return PanelData.GetPanelVO(PanelID.CombatUI_AIS_PVPFace);
        }
    }

    /// <summary>
    /// Destroys every item of both sides and drops the cached references; RemoveAISPVPBuff undoes
    /// the AddAISPVPBuff made in OnInit.
    /// </summary>
    public override void OnDestroy()
    {
        base.OnDestroy();

        foreach (KeyValuePair<int, ItemBase> ss in superItems_hero)
        {
            ss.Value.OnDestroy();
        }
        superItems_hero.Clear();

        foreach (KeyValuePair<int, ItemBase> ss in superItems_monster)
        {
            ss.Value.OnDestroy();
        }
        superItems_monster.Clear();

        heroUnits.Clear();
        monsterUnits.Clear();

        superItemObj = null;
        helpItemObj = null;
        _timeTween = null;

        ALDAREX.CombatJSMgr.RemoveAISPVPBuff();
    }

    /// <summary>
    /// One-time setup: anchors the side containers to the screen edges, picks up the item templates
    /// and binds the button handlers.
    /// </summary>
    public override void OnInit()
    {
        // Reset before the check so that a mediator that is initialised again does not keep a
        // count of 5 from an earlier fight.
        showFightCount = 4;
        if (ALDAREX.CombatJSMgr.isFifthHero)
        {
            showFightCount = 5;
        }

        // Each side's item container and its info container get the same pixel anchor, so the two
        // stay lined up on that edge.
        JSUtil.AddUIAnchorByPixel(view.IntoSupers_A_go, UIAnchor.Side.Left, new Vector2(28, 373), this.go);
        JSUtil.AddUIAnchorByPixel(view.IntoSupers_A_Info_go, UIAnchor.Side.Left, new Vector2(28, 373), this.go);

        JSUtil.AddUIAnchorByPixel(view.IntoSupers_B_go, UIAnchor.Side.Right, new Vector2(-192, 373), this.go);
        JSUtil.AddUIAnchorByPixel(view.IntoSupers_B_Info_go, UIAnchor.Side.Right, new Vector2(-192, 373), this.go);

        superItemObj = view.mTransform.GetComponent<AssetGOList>().goList[1];
        helpItemObj = view.mTransform.GetComponent<AssetGOList>().goList[0];

        // Assigning onClick replaces any earlier delegate, so binding here does not stack
        // handlers.
        UIEventListener.Get(view.PauseBtn_sp.gameObject).onClick = OnPauseButtonClick;
        UIEventListener.Get(view.gameSpeed_sp.gameObject).onClick = OnGameSpeedClick;
        UIEventListener.Get(view.OnOffEffect_sp.gameObject).onClick = OnOffEffectClick;

        ALDAREX.CombatJSMgr.AddAISPVPBuff(1174);
    }

    /// <summary>
    /// Undoes OnOpen: it removes each listener added there, unregisters from AllUpdate and closes
    /// the small chat face.
    /// </summary>
    public override void OnClose()
    {
        BehaviourUtil.StopCoroutine(delayID);

        ZEventCenter.RemoveEventListener("REFRESH_FIGHTUI", RefreshShowData);
        ZEventCenter.RemoveEventListener("SETTING_GAME_SPEED", SettingGameSpeed);
        ZEventCenter.RemoveEventListener("GAMEWIN", OnGameWin);
        ZEventCenter.RemoveEventListener("GAMELOST", OnGameLost);

        ZEventCenter.RemoveEventListener("PVP_ArenaResult_15005", OnArenaResult);

        AllUpdate.RemoveUpdate(this);

        ALDAREX.FaceCenter.CloseChatSmallFace();
    }

    /// <summary>
    /// Runs at the start of every round, because OnGameRound reloads the checkpoint between rounds.
    /// It re-subscribes the events, resets the banners and rebuilds both sides through SetData.
    /// </summary>
    public override void OnOpen()
    {
        isCanClick = true;
        ZEventCenter.AddEventListener("REFRESH_FIGHTUI", RefreshShowData);
        ZEventCenter.AddEventListener("SETTING_GAME_SPEED", SettingGameSpeed);
        ZEventCenter.AddEventListener("GAMEWIN", OnGameWin);
        ZEventCenter.AddEventListener("GAMELOST", OnGameLost);
        ZEventCenter.AddEventListener("PVP_ArenaResult_15005", OnArenaResult);
        

        view.gameSpeed_sp.spriteName = "x1";
        view.StartFight_go.gameObject.SetActive(false);

        // The checkpoint config comes from levelData, but the speed button's visibility below
        // reads LevelMgr.checkPointCfg.
        CheckPointUnit unit = ALDAREX.GameDataMgr.levelData.GetCheckPointUnit();
        checkPointCfg = unit.cfg;

        view.gameSpeed_sp.gameObject.SetActive(ALDAREX.LevelMgr.checkPointCfg.isSpeedup == 1);
        // Uses the same sprite choice as OnOffEffectClick, so the icon matches the state it starts
        // in.
        IsPlayPuGongEffect = checkPointCfg.attack_effect == 1;
        view.OnOffEffect_sp.spriteName = IsPlayPuGongEffect ? "texiaogb" : "texiaokq";

        // After Camera_time seconds, a sound plays and the start banner appears; this handle is
        // overwritten at the end of OnOpen.
        delayID = BehaviourUtil.DelayCall(checkPointCfg.Camera_time, () =>
        {
            SoundMgr.PlaySound(252);
            view.StartFight_go.gameObject.SetActive(true);
        });

        view.RoundLose_go.SetActive(false);
        view.RoundWin_go.SetActive(false);

        _timeTween = view.time_txt.GetComponent<TweenColor>();
        SetData();

        // Clears the end guard only after SetData, so OnGameRound can handle this round's result.
        isFightEnd = false;

        AllUpdate.AddUpdate(this);

        // The pause button is hidden in cross-city mode, which makes an exit through
        // OnPauseButtonClick impossible there.
        view.PauseBtn_sp.gameObject.SetActive(!ALDAREX.GameDataMgr.crossCityWarData.isCrossCity);

        // Overwrites delayID, so a later StopCoroutine no longer reaches the start-banner call
        // scheduled above.
        delayID = BehaviourUtil.DelayCall(0.1f, () => { ALDAREX.FaceCenter.OpenChatSmallFace(ChatSmallPanelType.PVP); });
    }

    /// <summary>
    /// State of the effect toggle; it starts from attack_effect and is flipped and broadcast by
    /// OnOffEffectClick.
    /// </summary>
    private bool IsPlayPuGongEffect;
    /// <summary>
    /// Acts only while isCanClick is set and the game is not paused (timeScale &gt; 0); the
    /// dialog's second action ends the whole match as a loss through OnGameRound(false, true), and
    /// its first action does nothing.
    /// </summary>
    private void OnPauseButtonClick(GameObject go)
    {
        if (!isCanClick)
        {
            return;
        }
        if(Time.timeScale > 0)
        {
            ALDAREX.FaceCenter.OpenDialogFace(JSUtil.FormatUIString(50552), DialogType.View_ExitREC, new System.Action[] { () =>
            {
                
            }, () =>
            {
                OnGameRound(false, true);
            } });
        }
    }

    /// <summary>
    /// Fills both unit lists and the name, power and round labels from the active mode's data. It
    /// then destroys the old items and builds new ones, so it also serves as a full rebuild.
    /// </summary>
    public void SetData()
    {
        heroUnits.Clear();
        monsterUnits.Clear();

        if (ALDAREX.GameDataMgr.crossCityWarData.isCrossCity)
        {
            // Cross-city mode shows each side's power as the sum over its groups; groups of 1000,
            // 1200 and 800 show 3000.
            uint ourSum = 0;
            uint enemSum = 0;

            for (int i = 0; i < CSGameDataMgr.arenaInterServiceData.ourPlayerData.heroGroups.Length; i++)
            {
                heroUnits.Add(CSGameDataMgr.arenaInterServiceData.ourPlayerData.heroGroups[i]);
                ourSum += CSGameDataMgr.arenaInterServiceData.ourPlayerData.heroGroups[i].power;
            }
            for (int i = 0; i < CSGameDataMgr.arenaInterServiceData.enemyPlayerData.heroGroups.Length; i++)
            {
                monsterUnits.Add(CSGameDataMgr.arenaInterServiceData.enemyPlayerData.heroGroups[i]);
                enemSum += CSGameDataMgr.arenaInterServiceData.enemyPlayerData.heroGroups[i].power;
            }

            view.PartyA_Name_txt.text = ALDAREX.GameDataMgr.crossCityWarData.ourPlayerData.name;
            view.PartyA_Zhanli_txt.text = ourSum.ToString();

            view.PartyB_Name_txt.text = ALDAREX.GameDataMgr.crossCityWarData.enemyPlayerData.name;
            view.PartyB_Zhanli_txt.text = enemSum.ToString();
            view.round_txt.text = JSUtil.FormatUIString(50525, ALDAREX.GameDataMgr.crossCityWarData.CurrentRound);
        }
        else if (ALDAREX.GameDataMgr.crossArena5V5Data.isCrossArena5V5)  //跨服竞技战斗
        {
            view.PartyA_Name_txt.text = ALDAREX.GameDataMgr.crossArena5V5Data.ourPlayerData.name;
            view.PartyA_Zhanli_txt.text = ALDAREX.GameDataMgr.crossArena5V5Data.ourPlayerData.power.ToString();

            view.PartyB_Name_txt.text = ALDAREX.GameDataMgr.crossArena5V5Data.enemyPlayerData.name;
            view.PartyB_Zhanli_txt.text = ALDAREX.GameDataMgr.crossArena5V5Data.enemyPlayerData.power.ToString();
            view.round_txt.text = JSUtil.FormatUIString(50525, ALDAREX.GameDataMgr.crossArena5V5Data.CurrentRound);

            for (int i = 0; i < CSGameDataMgr.arenaInterServiceData.ourPlayerData.heroGroups.Length; i++)
            {
                heroUnits.Add(CSGameDataMgr.arenaInterServiceData.ourPlayerData.heroGroups[i]);
            }
            for (int i = 0; i < CSGameDataMgr.arenaInterServiceData.enemyPlayerData.heroGroups.Length; i++)
            {
                monsterUnits.Add(CSGameDataMgr.arenaInterServiceData.enemyPlayerData.heroGroups[i]);
            }

        }
        else
        {
            view.PartyA_Name_txt.text = ALDAREX.GameDataMgr.arenaInterServiceData.ourPlayerData.name;
            view.PartyA_Zhanli_txt.text = ALDAREX.GameDataMgr.arenaInterServiceData.ourPlayerData.power.ToString();

            view.PartyB_Name_txt.text = ALDAREX.GameDataMgr.arenaInterServiceData.enemyPlayerData.name;
            view.PartyB_Zhanli_txt.text = ALDAREX.GameDataMgr.arenaInterServiceData.enemyPlayerData.power.ToString();
            view.round_txt.text = JSUtil.FormatUIString(50525, ALDAREX.GameDataMgr.arenaInterServiceData.CurrentRound);

            for (int i = 0; i < CSGameDataMgr.arenaInterServiceData.ourPlayerData.heroGroups.Length; i++)
            {
                heroUnits.Add(CSGameDataMgr.arenaInterServiceData.ourPlayerData.heroGroups[i]);
            }
            for (int i = 0; i < CSGameDataMgr.arenaInterServiceData.enemyPlayerData.heroGroups.Length; i++)
            {
                monsterUnits.Add(CSGameDataMgr.arenaInterServiceData.enemyPlayerData.heroGroups[i]);
            }
        }

        // Old items are destroyed but not removed; their dictionaries are replaced a few lines
        // below.
        foreach (KeyValuePair<int, ItemBase> ss in superItems_hero)
        {
            ss.Value.OnDestroy();
        }
        foreach (KeyValuePair<int, ItemBase> ss in superItems_monster)
        {
            ss.Value.OnDestroy();
        }
        // Sorting before PartyData makes each unit's list index its slot position in the row.
        heroUnits.Sort(SortHeroUnit);
        superItems_hero = PartyData(heroUnits, true);
        monsterUnits.Sort(SortHeroUnit);
        superItems_monster = PartyData(monsterUnits, false);
    }

    /// <summary>
    /// Orders units by ascending location and puts null entries after non-null ones; locations 3,
    /// 1, 2 become 1, 2, 3.
    /// </summary>
    int SortHeroUnit(HeroUnitCsObj hu1, HeroUnitCsObj hu2)
    {
        if (hu1 == null && hu2 == null)
            return 0;
        else if (hu1 != null && hu2 == null)
            return -1;
        else if (hu1 == null && hu2 != null)
            return 1;

        if (hu1.location > hu2.location)
            return 1;
        else if (hu1.location < hu2.location)
            return -1;
        else
            return 0;
    }

    /// <summary>
    /// The bool argument is stored in a local that shadows the field, so only the speed button's
    /// collider and grey state change, not the pause gate.
    /// </summary>
    private void SettingGameSpeed(ZEvent e)
    {
        bool isCanClick = (bool)e.arg;
        view.gameSpeed_sp.GetComponent<BoxCollider>().enabled = isCanClick;
        if (isCanClick)
            JSUtil.SetNotHui(view.gameSpeed_sp);
        else
            JSUtil.SetHui(view.gameSpeed_sp);
    }

    /// <summary>
    /// Entries that are null or have id &lt;= 0 are skipped, but i still counts them, so the next
    /// item keeps its original slot and leaves a gap. A repeated id makes Dictionary.Add throw.
    /// </summary>
    private Dictionary<int, ItemBase> PartyData(List<HeroUnitCsObj> mList, bool isPartyAData = true)
    {
        Dictionary<int, ItemBase> dic = new Dictionary<int, UI.ItemBase>();
        for (int i = 0; i < mList.Count; i++)
        {
            if (mList[i] != null && mList[i].id > 0)
            {
                if (i < showFightCount)
                {
                    dic.Add((int)mList[i].id, CreateSuperItem(mList[i], isPartyAData, i));
                }
                else
                {
                    dic.Add((int)mList[i].id, CreateHelpItem(mList[i], isPartyAData, i));
                }
            }
        }
        return dic;
    }

    /// <summary>
    /// Places the clone one superItemSpace lower per index. Index 4 is instead put beside the first
    /// item at y 0, at x = 195 for party A or x = -195 for party B. Index 3 sits at y = -585.
    /// </summary>
    private SuperItem CreateSuperItem(HeroUnitCsObj heroUnit, bool isPartyAData, int index)
    {
        GameObject itemObj = GameObject_Instantiate.Instantiate(superItemObj);

        SuperItem mSuperItem = new SuperItem();
        mSuperItem.OnAwake(itemObj);

        GameObject_Hierarchy.ChangeParent(itemObj, isPartyAData ? view.IntoSupers_A_go : view.IntoSupers_B_go, true);
        itemObj.transform.localScale = this.superItemObj.transform.localScale;
        itemObj.transform.localPosition = new Vector3(0, -superItemSpace * (index), 0);

        if (index == 4)
        {
            if (isPartyAData)
            {
                itemObj.transform.localPosition = new Vector3(superItemSpace, 0, 0);
            }
            else
            {
                itemObj.transform.localPosition = new Vector3(-superItemSpace, 0, 0);
            }
        }

        // Party A ids resolve through HeroMgr and party B ids through NpcMgr; the item gets
        // whatever entity that lookup returns.
        CombatEntity entity = null;
        if (isPartyAData)
        {
            entity = HeroMgr.instance.GetHero((int)heroUnit.id);
        }
        else
        {
            entity = NpcMgr.instance.GetNpc((int)heroUnit.id);
        }

        mSuperItem.SetData(entity);

        return mSuperItem;
    }

    /// <summary>
    /// The help slot counts from the first index past showFightCount. With a count of 4 and index
    /// 6, the slot is 2, the offset is 100, and SetData receives -2 and 0.6.
    /// </summary>
    private HelpItem CreateHelpItem(HeroUnitCsObj heroUnit, bool isPartyAData, int index)
    {
        int indexs = index - showFightCount;
        GameObject itemObj = GameObject_Instantiate.Instantiate(helpItemObj);
        GameObject_Hierarchy.ChangeParent(itemObj, isPartyAData ? view.HelpSupers_A_go : view.HelpSupers_B_go, true);
        float offsetx = helpItemSpace * indexs;

        HelpItem mHelpItem = new HelpItem();
        mHelpItem.OnAwake(itemObj);
        mHelpItem.SetData((int)heroUnit.id, -indexs, 0.8f - (indexs) * 0.1f, new Vector3(isPartyAData ? offsetx : -offsetx, 0, 0));

        return mHelpItem;
    }

    /// <summary>
    /// Event args are [id, entity, isOurSide]; isOurSide is negated before use, so true selects
    /// superItems_monster.
    /// </summary>
    private void RefreshShowData(ZEvent zv)
    {
        object[] args = zv.args;
        int id = (int)args[0];
        CombatEntity entity = (CombatEntity)args[1];
        bool isOurSide = (bool)args[2];
        ResetHeroData(id, entity, !isOurSide);
    }

    /// <summary>
    /// If the entity already has a HelpItem, that item is destroyed and the other HelpItems are
    /// moved to new positions. Then the entry under id gets the new entity and is re-keyed to
    /// entity.id; a null entity is set in place and keeps its key.
    /// </summary>
    private void ResetHeroData(int id, CombatEntity entity, bool isPartyAData)
    {
        Dictionary<int, ItemBase> tempSuperItems = isPartyAData ? superItems_hero : superItems_monster;
        if (entity != null && tempSuperItems.ContainsKey(entity.id))
        {
            if (tempSuperItems[entity.id] is HelpItem)
            {
                tempSuperItems[entity.id].OnDestroy();
                tempSuperItems.Remove(entity.id);
            }
            // Here i is the position in the copied Values list, not the original slot; with four
            // SuperItems ahead of it, a HelpItem at i = 4 gets slot 0 and offset 0.
            List<ItemBase> tempSuperItemList = new List<ItemBase>(tempSuperItems.Values);
            for (int i = 0; i < tempSuperItemList.Count; i++)
            {
                if (tempSuperItemList[i] is HelpItem)
                {
                    HelpItem tempHelpItem = (HelpItem)tempSuperItemList[i];
                    int indexs = i - showFightCount;
                    float offsetx = helpItemSpace * (indexs);
                    tempHelpItem.ResetRefresh(-indexs, new Vector3(isPartyAData ? offsetx : -offsetx, 0, 0), 0.8f - (indexs) * 0.1f);
                }
            }
        }

        if (tempSuperItems.ContainsKey(id))
        {
            if (entity != null)
            {
                // The entry is removed and added again because the new entity's id can differ from
                // the old key.
                ItemBase tempItem = tempSuperItems[id];
                tempSuperItems.Remove(id);
                tempItem.SetData(entity);
                tempSuperItems.Add(entity.id, tempItem);
            }
            else
            {
                tempSuperItems[id].SetData(entity);
            }
        }
    }

    /// <summary>
    /// Flips the toggle, swaps the icon and broadcasts UPDATEOnOffEffect with the new value.
    /// </summary>
    private void OnOffEffectClick(GameObject go)
    {
        IsPlayPuGongEffect = !IsPlayPuGongEffect;
        view.OnOffEffect_sp.spriteName = IsPlayPuGongEffect ? "texiaogb" : "texiaokq";
        ZEventCenter.DispatchEvent(new ZEvent("UPDATEOnOffEffect", IsPlayPuGongEffect));
    }

    /// <summary>
    /// Set once the final result is being sent. From then on OnGameRound returns at once, and the
    /// pending next-round call does nothing.
    /// </summary>
    private bool isFightEnd = false;

    private void OnGameWin(ZEvent ev)
    {
        OnGameRound(true);
    }

    private void OnGameLost(ZEvent ev)
    {
        OnGameRound(false);
    }

    /// <summary>
    /// Sums each side's power as uint and joins its ids with commas, so ids 101, 102 and 103 give
    /// "101,102,103".
    /// </summary>
    private void SetRoundIsCheatInfo(bool isWin)
    {
        //设置是否为作弊对战
        heroStr = "";
        heroNpcStr = "";
        uint hPower = 0;
        uint npcPower = 0;
        for (int i = 0; i < heroUnits.Count; i++)
        {
            hPower += heroUnits[i].power;
            if (i < heroUnits.Count - 1)
                heroStr += heroUnits[i].id + ",";
            else
                heroStr += heroUnits[i].id;
        }
        for (int i = 0; i < monsterUnits.Count; i++)
        {
            npcPower += monsterUnits[i].power;
            if (i < monsterUnits.Count - 1)
                heroNpcStr += monsterUnits[i].id + ",";
            else
                heroNpcStr += monsterUnits[i].id;
        }

        if (isWin)
        {
            // Compared as float; with hPower 1000, npcPower 4500 sets the flag and 4000 does not.
            isCheat = npcPower > 4f * hPower;
        }
        else
        {
            isCheat = false;
        }
    }

    /// <summary>
    /// Stops the pending delayed call before the isFightEnd guard, so even an ignored repeat
    /// cancels it. For a running match it stores the round for both sides, with the enemy getting
    /// !isWin and the id strings swapped, then advances the round.
    /// </summary>
    private void OnGameRound(bool isWin, bool isEnd =false)
    {
        BehaviourUtil.StopCoroutine(delayID);
        if (isFightEnd) return;

        bool isCrossCity = ALDAREX.GameDataMgr.crossCityWarData.isCrossCity;
        bool isCrossArena = ALDAREX.GameDataMgr.crossArena5V5Data.isCrossArena5V5;

        if (isCrossCity)
        {
            for (int i = 0; i < heroUnits.Count; i++)
            {
                //刷新己方英雄数据
                ALDAREX.GameDataMgr.crossCityWarData.ourPlayerData.RefreshHeroState((int)heroUnits[i].id);
            }
            for (int i = 0; i < monsterUnits.Count; i++)
            {
                //刷新敌方英雄数据
                ALDAREX.GameDataMgr.crossCityWarData.enemyPlayerData.RefreshHeroState((int)monsterUnits[i].id);
            }
            SetRoundIsCheatInfo(isWin);
            ALDAREX.GameDataMgr.crossCityWarData.enemyPlayerData.RoundEndSaveHurtInfo(!isWin, isEnd, isCheat, heroNpcStr, heroStr);
            ALDAREX.GameDataMgr.crossCityWarData.ourPlayerData.RoundEndSaveHurtInfo(isWin, isEnd, isCheat, heroStr, heroNpcStr);
            ALDAREX.GameDataMgr.crossCityWarData.RoundNext(isWin);
        }
        else if (isCrossArena)
        {
            for (int i = 0; i < heroUnits.Count; i++)
            {
                //刷新己方英雄数据
                ALDAREX.GameDataMgr.crossArena5V5Data.ourPlayerData.RefreshHeroState((int)heroUnits[i].id);
            }
            for (int i = 0; i < monsterUnits.Count; i++)
            {
                //刷新敌方英雄数据
                ALDAREX.GameDataMgr.crossArena5V5Data.enemyPlayerData.RefreshHeroState((int)monsterUnits[i].id);
            }
            SetRoundIsCheatInfo(isWin);
            ALDAREX.GameDataMgr.crossArena5V5Data.enemyPlayerData.RoundEndSaveHurtInfo(!isWin, isEnd, isCheat, heroNpcStr, heroStr);
            ALDAREX.GameDataMgr.crossArena5V5Data.ourPlayerData.RoundEndSaveHurtInfo(isWin, isEnd, isCheat, heroStr, heroNpcStr);
            ALDAREX.GameDataMgr.crossArena5V5Data.RoundNext();
        }
        else      //竞技
        {
            // In the default arena mode, unit states are refreshed only when the match is ended
            // early, and only for the side that won.
            if (isEnd)
            {
                if(isWin)
                {
                    for (int i = 0; i < heroUnits.Count; i++)
                    {
                        //刷新站场数据 
                        ALDAREX.GameDataMgr.arenaInterServiceData.ourPlayerData.RefreshHeroState((int)heroUnits[i].id);
                    }
                }
                else
                {
                    for (int i = 0; i < monsterUnits.Count; i++)
                    {
                        //刷新站场数据 
                        ALDAREX.GameDataMgr.arenaInterServiceData.enemyPlayerData.RefreshHeroState((int)monsterUnits[i].id);
                    }
                }
            }
            SetRoundIsCheatInfo(isWin);
            ALDAREX.GameDataMgr.arenaInterServiceData.enemyPlayerData.RoundEndSaveHurtInfo(!isWin, isEnd, isCheat, heroNpcStr, heroStr);
            ALDAREX.GameDataMgr.arenaInterServiceData.ourPlayerData.RoundEndSaveHurtInfo(isWin, isEnd, isCheat, heroStr, heroNpcStr);
            ALDAREX.GameDataMgr.arenaInterServiceData.RoundNext();
        }

        // Checked after RoundNext, so it reflects whether the round just recorded finished the
        // match.
        bool isAllOver = false;
        if (isCrossCity)
        {
            isAllOver = ALDAREX.GameDataMgr.crossCityWarData.IsRoundEnd();
        }
        else if (isCrossArena)
        {
            isAllOver = ALDAREX.GameDataMgr.crossArena5V5Data.IsRoundEnd();
        }
        else
        {
            isAllOver = ALDAREX.GameDataMgr.arenaInterServiceData.IsRoundEnd();
        }
        // The match goes on: the pause button is locked, a banner shows, and after 2 s the mode's
        // checkpoint is reloaded unless the fight ended in the meantime.
        if (!isEnd && !isAllOver)
        {
            isCanClick = false;
            if (isWin)
            {
                view.RoundWin_go.SetActive(true);
            }
            else
            {
                view.RoundLose_go.SetActive(true);
            }

            delayID = BehaviourUtil.DelayCall(2f, () =>
            {
                if (isFightEnd) return;
                if (isCrossCity)
                {
                    ALDAREX.LevelMgr.ChangeCheckPoint(ALDAREX.GameDataMgr.crossCityWarData.checkPointId);
                }
                else if (isCrossArena)
                {
                    ALDAREX.LevelMgr.ChangeCheckPoint(ALDAREX.GameDataMgr.crossArena5V5Data.checkPointId);
                }
                else
                {
                    ALDAREX.LevelMgr.ChangeCheckPoint(ALDAREX.GameDataMgr.arenaInterServiceData.checkPointId);
                }
            }); 
            return;
        }

        // Set before the requests below, so any later win or loss event is ignored.
        isFightEnd = true;

        List<HurtRoundInfo>[] hurtRoundInfo = new List<HurtRoundInfo>[2];
        if (isCrossCity)
        {
            // The cross-city outcome is the overall tally: two or more won rounds count as a win,
            // even when the last round was lost.
            isWin = ALDAREX.GameDataMgr.crossCityWarData.winNum >= 2;
            ALDAREX.GameDataMgr.crossCityWarData.RoundEnd();
            string str= ALDAREX.GameDataMgr.crossCityWarData.ourPlayerData.ToHurtRoundInfoString()+"*"+ ALDAREX.GameDataMgr.crossCityWarData.enemyPlayerData.ToHurtRoundInfoString();

            int cityId = ALDAREX.GameDataMgr.crossCityWarData.curCityUnit.cityID;
            MsgCrossCityWar.Instance.ReqCrossCityWarFightEnd(cityId, isWin?1:0);
        }
        else if (isCrossArena)
        {
            ALDAREX.GameDataMgr.crossArena5V5Data.RoundEnd();
            string str = ALDAREX.GameDataMgr.crossArena5V5Data.ourPlayerData.ToHurtRoundInfoString() + "*" + ALDAREX.GameDataMgr.crossArena5V5Data.enemyPlayerData.ToHurtRoundInfoString();

            // The cross-server 5v5 result is sent as 1 for a win and 2 otherwise, while the other
            // two modes send 1 or 0.
            MsgCrossArena5V5.Instance.ReqFigntingEnd((uint)(isWin? 1: 2));
        }
        else  //竞技修改战报
        {
            ALDAREX.GameDataMgr.arenaInterServiceData.RoundEnd();
            string str = ALDAREX.GameDataMgr.arenaInterServiceData.ourPlayerData.ToHurtRoundInfoString() + "*" + ALDAREX.GameDataMgr.arenaInterServiceData.enemyPlayerData.ToHurtRoundInfoString();
            string cheatInfo = ALDAREX.GameDataMgr.arenaInterServiceData.ourPlayerData.GetCheatInfo();
            // Sends the outcome, the enemy's roleId and serviceId, the "our*enemy" hurt string and
            // our side's cheat info; the reply comes back as PVP_ArenaResult_15005 and is handled
            // by OnArenaResult.
            MsgArenaInterService.Instance.Req15005((uint)(isWin ? 1 : 0), ALDAREX.GameDataMgr.arenaInterServiceData.enemyPlayerData.roleId, ALDAREX.GameDataMgr.arenaInterServiceData.enemyPlayerData.serviceId, str, cheatInfo); 
        }
    }

    /// <summary>
    /// Opens the arena result face with the server reply's args as received.
    /// </summary>
    private void OnArenaResult(ZEvent ev)
    {
        ALDAREX.FaceCenter.OpenArenaResult_AISFace(ev.args);
    }

    /// <summary>
    /// Updates the time label every frame. At 10 or less it turns the colour tween on once. At 0 or
    /// less with monsters still alive it dispatches COMBAT_LOSE, and keeps doing so each frame
    /// while that holds.
    /// </summary>
    public void ZUpdate()
    {
        if (view.time_txt != null)
        {
            view.time_txt.text = JSUtil.GetTime(GameMgr.instance.time);
        }
        if (GameMgr.instance.time <= 10 && !_timeTween.enabled)
        {
            _timeTween.enabled = true;
        }
        if (GameMgr.instance.time <= 0 && NpcMgr.instance.GetAllMonsters().Count > 0)
        {
            ZEventCenter.DispatchEvent(new ZEvent("COMBAT_LOSE"));
        }
    }

    /// <summary>
    /// Only shows a float-text message, chosen by mode; this handler does not change the game
    /// speed.
    /// </summary>
    private void OnGameSpeedClick(GameObject obj)
    {
        if (ALDAREX.GameDataMgr.crossCityWarData.isCrossCity)
        {
            FloatTextMgr.FloatText(FLOAT_TEXT_ID.ERROR_CODE, 0, JSUtil.FormatUIString(42014));
            return;
        }
        else if (ALDAREX.GameDataMgr.crossArena5V5Data.isCrossArena5V5)
        {
            FloatTextMgr.FloatText(FLOAT_TEXT_ID.ERROR_CODE, 0, JSUtil.FormatUIString(43091));
            return;
        }

        FloatTextMgr.FloatText(FLOAT_TEXT_ID.ERROR_CODE, 0, JSUtil.FormatUIString(40942));
    }
}
