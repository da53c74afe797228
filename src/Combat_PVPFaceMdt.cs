/*
 * Runs the PVP combat HUD: it shows both sides' names, power, unit panels and help items, a fight
 * timer, and buttons for pause, game speed and attack effect. OnOpen registers listeners for the
 * REFRESH_FIGHTUI and SETTING_GAME_SPEED events, applies the saved game speed as a time scale and
 * calls SetData, which picks the id lists from replay or live opponent data and builds the panels.
 * Each REFRESH_FIGHTUI event moves one side's panel to its replacement entity, drops the old id
 * from that side's list and rebuilds the help row. ZUpdate then runs every frame until OnClose
 * undoes the registrations made in OnOpen.
 */
using System.Collections.Generic;
using UnityEngine;
using CEvent;
using UI;
using ZMG;

public class Combat_PVPFaceMdt : MediatorBase<Combat_PVPFaceView>, IZUpdate
{
    /// <summary>
    /// Gathers the opponent's id, name, power and unit ids in SetData from whichever source matches
    /// the fight type; only name, power and heroList are read after that.
    /// </summary>
    class otherPlayerUnit
    {
        public uint id;
        public string name;
        public uint power;
        /// <summary>
        /// Starts empty so the robot branches can Add to it; the other branches replace it with a
        /// fetched list.
        /// </summary>
        public List<int> heroList = new List<int>();
    }
    public override PanelVO uiData { get { return PanelData.GetPanelVO(PanelID.Combat_PVPFace); } }

    /// <summary>
    /// Number of leading entities shown as large panels; list entries at or beyond this index
    /// become help items. OnInit raises it to 5 in fifth-hero fights.
    /// </summary>
    int showFightCount = 4;
    /// <summary>
    /// Keyed by CombatEntity id, so a refresh event can find the panel of the unit that left and
    /// re-key it to its replacement.
    /// </summary>
    Dictionary<int, SuperItem> superItems_hero = new Dictionary<int, SuperItem>();
    Dictionary<int, SuperItem> superItems_monster = new Dictionary<int, SuperItem>();

    List<GameObject> helpItems_hero = new List<GameObject>();
    List<GameObject> helpItems_monster = new List<GameObject>();
    /// <summary>
    /// Unit id lists for each side, filled by SetData; ResetData removes ids as units leave, which
    /// moves later entries to lower indices.
    /// </summary>
    public List<int> heroList = new List<int>();
    public List<int> monsterList = new List<int>();

    /// <summary>
    /// Large panels are stacked downward 227 units apart; help items run sideways 50 apart,
    /// mirrored for side B.
    /// </summary>
    float superItemSpace = 227;
    float helpItemSpace = 50;
    /// <summary>
    /// Templates taken from the view's AssetGOList in OnInit and cloned by PartyData and
    /// ResetDeployHelpItem.
    /// </summary>
    GameObject superItemObj;
    GameObject helpItemObj;

    /// <summary>
    /// Colour tween on the timer label, which ZUpdate switches on once ten or fewer remain.
    /// </summary>
    TweenColor _timeTween;

    public override void OnDestroy()
    {
        base.OnDestroy();

        // Each SuperItem gets its own OnDestroy before the dictionaries are emptied; the help item
        // lists are only cleared.
        foreach (var s in superItems_hero.Values)
        {
            s.OnDestroy();
        }
        superItems_hero.Clear();

        foreach (var s in superItems_monster.Values)
        {
            s.OnDestroy();
        }
        superItems_monster.Clear();
        helpItems_hero?.Clear();
        helpItems_monster?.Clear();

        superItemObj = null;
        helpItemObj = null;
        _timeTween = null;
    }

    public override void OnClose()
    {
        ZEventCenter.RemoveEventListener("REFRESH_FIGHTUI", RefreshShowData);
        ZEventCenter.RemoveEventListener("SETTING_GAME_SPEED", SettingGameSpeed);
        AllUpdate.RemoveUpdate(this);
        // Removed by the same "GAMESPEED" key it was added under in OnOpen.
        ZMG.TimeMgr.DelTimeScale(ALDAREX.LevelMgr.GameSpeed, "GAMESPEED");
        // Stops the delayed call from OnOpen in case the panel closes before it opens the chat
        // face.
        BehaviourUtil.StopCoroutine(delayID);
        ALDAREX.FaceCenter.CloseChatSmallFace();
    }
    uint delayID = 0;

    /// <summary>
    /// Cached in OnOpen; ResetDeployHelpItem reads IsExtryHero from it, so it must be set before
    /// SetData runs.
    /// </summary>
    JSCCheckpointCfg checkPointCfg;
    public override void OnOpen()
    {
        ZEventCenter.AddEventListener("REFRESH_FIGHTUI", RefreshShowData);
        ZEventCenter.AddEventListener("SETTING_GAME_SPEED", SettingGameSpeed);
        ZMG.TimeMgr.AddTimeScale(ALDAREX.LevelMgr.GameSpeed, "GAMESPEED");

        view.gameSpeed_sp.spriteName = "x" + ALDAREX.LevelMgr.PaserGameSpeed(ALDAREX.LevelMgr.GameSpeed).ToString();

        view.StartFight_go.gameObject.SetActive(false);

        CheckPointUnit checkPointUnit = ALDAREX.GameDataMgr.levelData.GetCheckPointUnit();
        checkPointCfg = checkPointUnit.cfg;
        // Visibility is read from LevelMgr's checkpoint config, not the cached checkPointCfg.
        view.gameSpeed_sp.gameObject.SetActive(ALDAREX.LevelMgr.checkPointCfg.isSpeedup == 1);

        // Initial state comes from the checkpoint's attack_effect flag, and the sprite uses the
        // same mapping as OnOffEffectClick.
        IsPlayPuGongEffect = checkPointCfg.attack_effect == 1;
        view.OnOffEffect_sp.spriteName = IsPlayPuGongEffect ? "texiaogb" : "texiaokq";

        // The start-fight object appears, with a sound, only after the checkpoint's Camera_time
        // delay.
        BehaviourUtil.DelayCall(checkPointCfg.Camera_time, () =>
        {
            SoundMgr.PlaySound(252);
            view.StartFight_go.gameObject.SetActive(true); });

        // Looked up before AddUpdate, since ZUpdate reads _timeTween.enabled from its first frame.
        _timeTween = view.time_txt.GetComponent<TweenColor>();
        SetData();
        AllUpdate.AddUpdate(this);

        delayID = BehaviourUtil.DelayCall(0.1f, () => { ALDAREX.FaceCenter.OpenChatSmallFace(ChatSmallPanelType.PVP); });
    }

    void OnPauseButtonClick(GameObject go)
    {
        // The exit dialog is offered only while time is running; its first action does nothing and
        // the second leaves the replay.
        if (Time.timeScale > 0)
        {
            ALDAREX.FaceCenter.OpenDialogFace(JSUtil.FormatUIString(50178), DialogType.View_ExitREC, new System.Action[] {
                    new System.Action(()=> { }),
                    new System.Action(()=> {
                        ReplayMgr.Instance.ExitREC();
                    })
                });
        }
    }

    /// <summary>
    /// After choosing the id lists and texts, rebuilds both sides' panels from live HeroMgr and
    /// NpcMgr entities, and help items from the id lists starting at showFightCount.
    /// </summary>
    public void SetData()
    {
        // A replay reads both sides from the replay data and shows the pause button. A live fight
        // hides that button and builds the enemy side from camp-fight, office-robot or current-opponent data.
        if (ReplayMgr.Instance.IsPlayREC)//回放
        {
            view.PauseBtn_sp.gameObject.SetActive(true);

            heroList = ReplayMgr.Instance.GetMineHeroIDList();
            monsterList = ReplayMgr.Instance.GetEnemyHeroIDList();

            view.PartyA_Name_txt.text = ReplayMgr.Instance.GetMineName();
            view.PartyA_Zhanli_txt.text = ReplayMgr.Instance.GetMinePower().ToString();
            view.PartyB_Name_txt.text = ReplayMgr.Instance.GetEnemyName();
            view.PartyB_Zhanli_txt.text = ReplayMgr.Instance.GetEnemyPower().ToString();
        }
        else
        {
            otherPlayerUnit CFOtherPlayer = new otherPlayerUnit();

            if (ALDAREX.LevelMgr.functionType == (int)FunctionType.CampFight)//鏖战斗
            {
                CFPlayerUnit CFPlayer = ALDAREX.GameDataMgr.campFightData.GetPlayerUnit(ALDAREX.GameDataMgr.campFightData.CurEnemyPlayerID);
                CFOtherPlayer.id = CFPlayer.id;
                CFOtherPlayer.name = CFPlayer.name;
                CFOtherPlayer.power = CFPlayer.power;
                if (CFPlayer.isRobot)
                {
                    // Robot camp-fight opponents take their unit ids from the robot hero list;
                    // real players use currentOtherPlayer.
                    var heros = CFPlayer.GetRobotHeroList();
                    for (int i = 0; i < heros.Count; i++)
                    {
                        CFOtherPlayer.heroList.Add((int)heros[i].id);
                    }
                }
                else
                {
                    CFOtherPlayer.heroList = ALDAREX.GameDataMgr.playerData.currentOtherPlayer.GetHeroIDList();
                }
            }
            else if (ALDAREX.LevelMgr.functionType == (int)FunctionType.FIGHTFOR && ALDAREX.GameDataMgr.fightforData.seletePlayer.isRealMan == 0)
            {
                // A robot holder of an office is not looked up (no 10033): its name and power come
                // from the office list, its monsters from its robot row.
                FightforPlayerData FFRobot = ALDAREX.GameDataMgr.fightforData.seletePlayer;
                CFOtherPlayer.id = FFRobot.id;
                CFOtherPlayer.name = FFRobot.name;
                CFOtherPlayer.power = FFRobot.power;
                object[] monsters = ALDAREX.GameDataMgr.fightforData.ToCsObj().monsterIdArr;
                for (int i = 0; i < monsters.Length; i++)
                {
                    // Each element must be a boxed int, or the unboxing cast throws
                    // InvalidCastException.
                    CFOtherPlayer.heroList.Add((int)monsters[i]);
                }
            }
            else
            {
                // Covers every other fight type, including offices held by a real player.
                CFOtherPlayer.id = ALDAREX.GameDataMgr.playerData.currentOtherPlayer.roleId;
                CFOtherPlayer.name = ALDAREX.GameDataMgr.playerData.currentOtherPlayer.name;
                CFOtherPlayer.power = ALDAREX.GameDataMgr.playerData.currentOtherPlayer.power;
                CFOtherPlayer.heroList = ALDAREX.GameDataMgr.playerData.currentOtherPlayer.GetHeroIDList();
            }

            view.PauseBtn_sp.gameObject.SetActive(false);
            // Side A always shows the local player's heroes, name and power.
            heroList = ALDAREX.GameDataMgr.playerData.GetHeroIDList();
            monsterList = CFOtherPlayer.heroList;

            view.PartyA_Name_txt.text = ALDAREX.GameDataMgr.playerData.Name;
            view.PartyA_Zhanli_txt.text = ALDAREX.GameDataMgr.playerData.Power.ToString();
            view.PartyB_Name_txt.text = CFOtherPlayer.name;
            view.PartyB_Zhanli_txt.text = CFOtherPlayer.power.ToString();
        }

        // Example: with showFightCount 4 and six ids, entries 4 and 5 become help items at x 0 and
        // 50 on side A, or 0 and -50 on side B.
        superItems_hero = PartyData(HeroMgr.instance.GetAllHero());
        helpItems_hero = ResetDeployHelpItem(heroList, helpItems_hero, true, showFightCount);
        superItems_monster = PartyData(NpcMgr.instance.GetAllMonsters(), false);
        helpItems_monster = ResetDeployHelpItem(monsterList, helpItems_monster, false, showFightCount);
    }
    void SettingGameSpeed(ZEvent e)
    {
        bool b = (bool)e.arg;
        // The same bool enables the button's collider and picks the greyed or normal look.
        view.gameSpeed_sp.GetComponent<BoxCollider>().enabled = (bool)e.arg;
        if (b)
        {
            JSUtil.SetNotHui(view.gameSpeed_sp);
        }
        else
        {
            JSUtil.SetHui(view.gameSpeed_sp);
        }
    }
    /// <summary>
    /// Creates one panel from superItemObj for each of the first showFightCount non-null entities
    /// in list order, parents it under the side's container and fills it from the entity.
    /// </summary>
    Dictionary<int, SuperItem> PartyData(List<CombatEntity> mList, bool isPartyAData = true)
    {
        Dictionary<int, SuperItem> superItems = new Dictionary<int, SuperItem>();
        for (int i = 0; i < mList.Count; i++)
        {
            if (i < showFightCount && mList[i] != null)
            {
                GameObject superItemgo = null;
                SuperItem superItem = new SuperItem();
                if (!superItems.ContainsKey(mList[i].id))
                {
                    superItemgo = GameObject_Instantiate.Instantiate(superItemObj);
                    superItem.OnAwake(superItemgo);
                    superItems.Add(mList[i].id, superItem);
                }
                else
                {
                    superItemgo = superItems[mList[i].id].mTransform.gameObject;
                }
                GameObject_Hierarchy.ChangeParent(superItemgo, isPartyAData ? view.IntoSupers_A_go : view.IntoSupers_B_go, true);
                superItemgo.transform.localScale = superItemObj.transform.localScale;
                // Example: slot i = 2 lands at y = -454.
                superItemgo.transform.localPosition = new Vector3(0, -superItemSpace * i, 0);
                // In fifth-hero fights slot 4 sits beside the first slot instead of below: x = 227
                // on side A, -227 on side B, y = 0.
                if (ALDAREX.CombatJSMgr.isFifthHero && i == 4)
                {
                    if (isPartyAData)
                    {
                        superItemgo.transform.localPosition = new Vector3(superItemSpace, 0, 0);
                    }
                    else
                    {
                        superItemgo.transform.localPosition = new Vector3(-superItemSpace, 0, 0);
                    }
                }
                superItem.SetData(mList[i]);
            }
        }
        return superItems;
    }
    /// <summary>
    /// Destroys the previous help objects and creates one for each positive id at or after index.
    /// Returns null when the checkpoint has no extra heroes; callers store that null, and the next
    /// call replaces it with a new list.
    /// </summary>
    List<GameObject> ResetDeployHelpItem(List<int> mList, List<GameObject> helpItems, bool isPartyAData, int index)
    {
        if (!checkPointCfg.IsExtryHero)
            return null;

        if (helpItems == null)
        {
            helpItems = new List<GameObject>();
        }

        foreach (GameObject item in helpItems)
        {
            MonoBehaviour.Destroy(item);
        }
        helpItems.Clear();

        CFPlayerUnit CFRobot = ALDAREX.GameDataMgr.campFightData.GetPlayerUnit(ALDAREX.GameDataMgr.campFightData.CurEnemyPlayerID);
        // In camp fights this robot hero list is read by the same index i as mList.
        List<CFHeroUnit> heros = CFRobot.GetRobotHeroList();

        for (int i = 0; i < mList.Count; i++)
        {
            if (i >= index && mList[i] > 0)
            {
                GameObject helpItemgo = GameObject_Instantiate.Instantiate(helpItemObj);
                helpItems.Add(helpItemgo);
                GameObject_Hierarchy.ChangeParent(helpItemgo, isPartyAData ? view.HelpSupers_A_go : view.HelpSupers_B_go, true);
                // Example: index 4 and i = 6 give dis = 100, so x = 100 on side A or -100 on side
                // B, with count argument mList.Count - 6 and last argument 0.8 - 0.2 = 0.6.
                float dis = helpItemSpace * (i - index);
                helpItemgo.transform.localPosition = new Vector3(isPartyAData ? dis : -dis, 0, 0);
                HelpItem helpItem = new HelpItem();
                helpItem.OnAwake(helpItemgo);
                if (ALDAREX.LevelMgr.functionType == (int)FunctionType.CampFight)//鏖战斗
                {
                    helpItem.SetCFData(heros[i], mList.Count - i, 0.8f - (i - index) * 0.1f);
                }
                else
                {
                    helpItem.SetData(mList[i], mList.Count - i, 0.8f - (i - index) * 0.1f);
                }
            }
        }
        return helpItems;
    }

    /// <summary>
    /// Fills the panel from the replacement entity, or hides its mask when there is none, then
    /// removes the first occurrence of the old id from the side's list.
    /// </summary>
    void ResetData(List<int> mList, int id, CombatEntity entity, SuperItem superItem)
    {
        if (entity != null && superItem != null)
        {
            superItem.SetData(entity);
        }
        else if (superItem != null)
        {
            superItem.HideMask();
        }
        if (mList.Contains(id))
        {
            mList.Remove(id);
        }
    }

    void RefreshShowData(ZEvent zv)
    {
        // Argument layout: [0] old unit id, [1] replacement entity or null, [2] true for the
        // monster side, [3] start index of the help row.
        object[] vs = zv.args;
        bool isMonster = (bool)vs[2];
        if (isMonster)
        {
            ResetMonsterData((int)vs[0], (int)vs[3], vs[1] != null ? (CombatEntity)vs[1] : null);
        }
        else
        {
            ResetHeroData((int)vs[0], (int)vs[3], vs[1] != null ? (CombatEntity)vs[1] : null);
        }
    }

    /// <summary>
    /// If the id has no panel, superItem stays null and only the id removal and help row rebuild
    /// happen.
    /// </summary>
    void ResetHeroData(int id, int index, CombatEntity entity = null)
    {
        SuperItem superItem = null;
        if (superItems_hero.ContainsKey(id))
        {
            superItem = superItems_hero[id];
            superItems_hero.Remove(id);
            if (entity != null)
            {
                // Re-keyed under the new entity's id so later events about that entity find the
                // same panel.
                superItems_hero.Add(entity.id, superItem);
            }
        }
        ResetData(heroList, id, entity, superItem);
        helpItems_hero = ResetDeployHelpItem(heroList, helpItems_hero, true, index);
    }

    void ResetMonsterData(int id, int index, CombatEntity entity = null)
    {
        SuperItem superItem = null;
        if (superItems_monster.ContainsKey(id))
        {
            superItem = superItems_monster[id];
            superItems_monster.Remove(id);
            if (entity != null)
            {
                superItems_monster.Add(entity.id, superItem);
            }
        }
        ResetData(monsterList, id, entity, superItem);
        helpItems_monster = ResetDeployHelpItem(monsterList, helpItems_monster, false, index);
    }

    public override void OnInit()
    {
        if (ALDAREX.CombatJSMgr.isFifthHero)
        {
            // Set here, before OnOpen calls SetData and PartyData, which depend on it.
            showFightCount = 5;
        }
        JSUtil.AddUIAnchorByPixel(view.IntoSupers_A_go, UIAnchor.Side.Left, new Vector2(28f, 373f), go);
        JSUtil.AddUIAnchorByPixel(view.IntoSupers_B_go, UIAnchor.Side.Right, new Vector2(-192f, 373f), go);

        // Slot 1 holds the large panel template and slot 0 the help item template.
        superItemObj = view.mTransform.GetComponent<AssetGOList>().goList[1];
        helpItemObj = view.mTransform.GetComponent<AssetGOList>().goList[0];

        UIEventListener.Get(view.PauseBtn_sp.gameObject).onClick = OnPauseButtonClick;
        UIEventListener.Get(view.gameSpeed_sp.gameObject).onClick = OnGameSpeedClick;
        UIEventListener.Get(view.OnOffEffect_sp.gameObject).onClick = OnOffEffectClick;
    }
    /// <summary>
    /// Set in OnOpen from the checkpoint config, then flipped by the button and broadcast in
    /// UPDATEOnOffEffect.
    /// </summary>
    bool IsPlayPuGongEffect;
    void OnOffEffectClick(GameObject go)
    {
        IsPlayPuGongEffect = !IsPlayPuGongEffect;
        view.OnOffEffect_sp.spriteName = IsPlayPuGongEffect ? "texiaogb" : "texiaokq";
        ZEventCenter.DispatchEvent(new ZEvent("UPDATEOnOffEffect", IsPlayPuGongEffect));
    }

    public void ZUpdate()
    {
        if (view.time_txt != null)
        {
            view.time_txt.text = JSUtil.GetTime(GameMgr.instance.time);
        }
        // Enabled once and never switched off here.
        if (GameMgr.instance.time <= 10 && !_timeTween.enabled)
        {
            _timeTween.enabled = true;
        }
        // Dispatched again on every frame in which time is at or below zero and monsters remain.
        if (GameMgr.instance.time <= 0 && NpcMgr.instance.GetAllMonsters().Count > 0)
        {
            ZEventCenter.DispatchEvent(new ZEvent("COMBAT_LOSE"));
        }
    }

    void OnGameSpeedClick(GameObject obj)
    {
        ALDAREX.GameDataMgr.functionData.IsOpenGameSpeed(ALDAREX.LevelMgr.PaserGameSpeed(Time.timeScale));
        // Time.timeScale is read after IsOpenGameSpeed, so the stored speed, the replay record and
        // the sprite all reflect the scale that call leaves in effect.
        ALDAREX.LevelMgr.GameSpeed = Time.timeScale;
        // 记录
        ReplayMgr.Instance.AddData(ReplayExecuteType.ChangeGameSpeed, new object[1] { Time.timeScale });
        view.gameSpeed_sp.spriteName = "x" + ALDAREX.LevelMgr.PaserGameSpeed(Time.timeScale).ToString();
    }
}
