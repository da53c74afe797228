/*
 * Mediates the rob-mode combat HUD. SetData stores the hero units, both sides' names and power,
 * and the hero id list. OnOpen's SetViewData and PartyData turn these into labels, SuperItem slots
 * for heroes at fight locations and, if the checkpoint allows extra heroes, HelpItem icons for the
 * rest. OnInit anchors widgets and takes both item prefabs from the view. While open, the mediator
 * receives ZUpdate for game speed and countdown, and listens for refresh, speed and pause events.
 * OnClose undoes these registrations and the time scale that OnOpen pushed.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using CEvent;
using ZMG;
using Ixlarel.Asset;
using UI;

public class Combat_RobFaceMdt : MediatorBase<Combat_RobFaceView>, IZUpdate
{

    /// <summary>
    /// Highest location that gets a SuperItem slot; reset to 4 on each open.
    /// </summary>
    int showFightCount = 4;
    public List<int> heroList = new List<int> ();
    uint delayID = 0;
    float helpItemSpace = 50;
    /// <summary>
    /// Last Time.timeScale seen by ZUpdate; the speed sprite changes only when the scale differs
    /// from this value.
    /// </summary>
    float gameSpeed = 1;

    /// <summary>
    /// Keyed by hero id. ResetHeroData can add the entity id as a second key that points to the
    /// same SuperItem.
    /// </summary>
    Dictionary<int, SuperItem> superItemDict = new Dictionary<int, SuperItem>();
    Dictionary<int, HelpItem> helpItemDict = new Dictionary<int, HelpItem>();
    TweenColor _timeTween;
    GameObject helpItemObj;
    GameObject superItemObj; 
    List<HeroUnit> heroUnitList = new List<HeroUnit> ();
    JSCCheckpointCfg checkPointCfg;
    string playName;

    string playPower;
    string otherName;
    string otherPower;

    public override PanelVO uiData
    {
        get
        {
            return PanelData.GetPanelVO(PanelID.Combat_RobFace);
        }
    }

    public override void OnDestroy()
    {
        base.OnDestroy();
        _timeTween = null;
        helpItemObj = null;
        superItemObj = null;
        superItemDict.Clear();
        helpItemDict.Clear();
    }

    public override void OnClose()
    {
        superItemDict.Clear();
        helpItemDict.Clear();

        AllUpdate.RemoveUpdate(this);
        ZEventCenter.RemoveEventListener("REFRESH_FIGHTUI", RefreshShowData);
        ZEventCenter.RemoveEventListener("SETTING_GAME_SPEED", SettingGameSpeed);
        ZEventCenter.RemoveEventListener("GAME_PAUSE", OnPauseBack);
        // Paired with the AddTimeScale call in OnOpen under the same GAMESPEED key.
        TimeMgr.DelTimeScale(ALDAREX.LevelMgr.GameSpeed, "GAMESPEED");
        // Cancels the delayed chat-face open if the panel closes within 0.1 seconds of opening.
        BehaviourUtil.StopCoroutine(delayID);
        ALDAREX.FaceCenter.CloseChatSmallFace();
    }
    public override void OnOpen()
    {
        TimeMgr.AddTimeScale(ALDAREX.LevelMgr.GameSpeed, "GAMESPEED");
        // The sprite name is x followed by the number PaserGameSpeed returns for the current time
        // scale.
        view.gameSpeed_sp.spriteName = "x"+ALDAREX.LevelMgr.PaserGameSpeed (Time.timeScale).ToString ();
        ZEventCenter.AddEventListener("REFRESH_FIGHTUI", RefreshShowData);
        ZEventCenter.AddEventListener("SETTING_GAME_SPEED", SettingGameSpeed);
        ZEventCenter.AddEventListener("GAME_PAUSE", OnPauseBack);

        // Pauses only while time is running, so a click during a pause adds no second zero scale.
        // OnPauseBack removes the zero scale.
        UIEventListener.Get(view.PauseBtn_sp.gameObject).onClick = (GameObject go) =>
        {
            if (Time.timeScale > 0)
            {
                TimeMgr.AddTimeScale(0, "GAMESPEED");
                ALDAREX.FaceCenter.OpenCombatPauseeFace();
            }
        };

        CheckPointUnit unit = ALDAREX.GameDataMgr.levelData.GetCheckPointUnit();
        checkPointCfg = unit.cfg;
        // StartFight_go, hidden in OnInit, appears after the checkpoint's Camera_time delay.
        BehaviourUtil.DelayCall(checkPointCfg.Camera_time, () =>
        {
            view.StartFight_go.gameObject.SetActive(true);
        });

        _timeTween = view.time_txt.GetComponent<TweenColor>();
        showFightCount = 4;
        // Must be zeroed before SetViewData, because PartyData counts slots into it and
        // ResetHeroData uses it to skip those indexes.
        superItemCount = 0;
        SetViewData();
        AllUpdate.AddUpdate(this);

        delayID = BehaviourUtil.DelayCall(0.1f, () =>
        {
            ALDAREX.FaceCenter.OpenChatSmallFace(ChatSmallPanelType.CommonLevel);
        });

    }

    void OnPauseBack(ZEvent ev)
    {
        TimeMgr.DelTimeScale(0, "GAMESPEED");
    }

    void SettingGameSpeed(ZEvent e)
    {
        // The argument is a bool. True enables the speed button's collider and calls SetNotHui;
        // false disables clicks and calls SetHui.
        bool isOpen = (bool)e.arg;
        view.gameSpeed_sp.GetComponent<BoxCollider>().enabled = isOpen;
        if (isOpen)
        {
            view.gameSpeed_sp.SetNotHui();
        }
        else
        {
            view.gameSpeed_sp.SetHui();
        }
    }

    public override void SetData(params object[] datas)
    {
        // Expected order: hero unit list, own name, own power, other name, other power. The last
        // four are kept as strings.
        heroUnitList = ((List<HeroUnit>)datas[0]);
        playName = datas[1].ToString();
        playPower = datas[2].ToString();
        otherName = datas[3].ToString();
        otherPower = datas[4].ToString();
        // Rebuilt in unit order, so index i matches heroUnitList index i until ResetHeroData
        // removes ids.
        heroList = new List<int>();
        for (int i = 0; i < heroUnitList.Count; i++)
        {
            heroList.Add((int)heroUnitList[i].id);
        }

    }

    public void SetViewData ()
    {
        view.PartyA_Name_txt.text = playName;
        view.PartyA_Zhanli_txt.text = playPower;

        view.PartyB_Name_txt.text = otherName;
        view.PartyB_Zhanli_txt.text = otherPower;
        PartyData();
    }

    void RefreshShowData(ZEvent zv)
    {
        var args = zv.args; 
        // The arguments are an id, an optional CombatEntity and an is-enemy flag; enemy refreshes
        // are ignored.
        bool isEnemy = (bool)args[2];
        if (!isEnemy)
        {
            ResetHeroData((int)args[0], args[1] != null ? (CombatEntity)args[1] : null);
        }
    }


    void ResetHeroData(int id, CombatEntity entity = null)
    {
        // When an entity arrives, its id becomes a second key for the hero's existing slot, so
        // later lookups by entity id reach the same SuperItem.
        if (entity != null && !superItemDict.ContainsKey(entity.id))
        {
            superItemDict.Add(entity.id, superItemDict[id]);
        }

        // ResetData also removes id from heroList, so the help icons below are rebuilt from the
        // shortened list.
        ResetData(heroList, id, entity, superItemDict.ContainsKey(id) ? superItemDict[id] : null);

        if (!checkPointCfg.IsExtryHero)
        {
            return;
        }

        // All help icons are destroyed and rebuilt from the current heroList, so their positions
        // and depths follow the new indexes.
        foreach (var item in helpItemDict)
        {
            if (item.Value != null)
            {
                item.Value.OnDestroy();
            }
        }
        helpItemDict.Clear();
 
        for (int i = 0; i < heroList.Count; i++)
        {
            HeroUnit unit = GetHeroUnit(heroList[i]);
            // Only heroes outside the fight locations, at indexes past the SuperItem slots, get
            // help icons.
            if (unit.location > showFightCount && i >= superItemCount)
            {
                if (heroList[i] < 0)
                {
                    continue;
                }
                GameObject go = GameObject_Instantiate.Instantiate(helpItemObj);
                GameObject_Hierarchy.ChangeParent(go, view.HelpSupers_A_go, true);
                // Example: with showFightCount 4 and spacing 50, index 5 sits at x -50 with scale
                // 0.7, and index 6 at x -100 with scale 0.6.
                float helpItemsLocalX = (helpItemSpace) * (i - showFightCount);
                go.transform.localPosition = new Vector3(-helpItemsLocalX, 0, 0);
                HelpItem tempItem = new HelpItem();
                tempItem.OnAwake(go);
                // Depth is heroUnitList.Count - i, so earlier entries get higher panel depths than
                // later ones.
                tempItem.SetData(heroList[i], heroUnitList.Count - i, 0.8f - (i - showFightCount) * 0.1f);
                helpItemDict.Add(heroList[i], tempItem);
            }
        }
    }

    /// <summary>
    /// Searches the list in order and returns null when no unit has this id.
    /// </summary>
    HeroUnit GetHeroUnit(int heroId)
    {
        for (int i = 0; i < heroUnitList.Count; i++)
        {
            if (heroUnitList[i].id == heroId)
            {
                return heroUnitList[i];
            }
        }
        return null;
    }

    private void PartyData()
    { 
        for (int i = 0; i < heroList.Count; i++)
        {
            HeroUnit unit = GetHeroUnit(heroList[i]);
            // Heroes at locations up to showFightCount get a SuperItem; the others get a HelpItem
            // only if the checkpoint allows extra heroes. Ids that are not positive are skipped in
            // both cases.
            if (unit.location <= showFightCount)
            {
                if (heroList[i] > 0)
                {
                    GameObject go = GameObject_Instantiate.Instantiate(superItemObj);
                    GameObject_Hierarchy.ChangeParent(go, view.Skills_go, true);
                    go.transform.localScale = superItemObj.transform.localScale;
                    go.name = unit.name;
                    SuperItem tempItem = new SuperItem();
                    tempItem.OnAwake(go);
                    Action<bool> action = ResetSuperItemData;
                    tempItem.SetData(HeroMgr.instance.GetHero(heroList[i]), true);
                    // Slots run right to left, 180 units apart, by list index: index 0 at x 0,
                    // index 2 at x -360.
                    go.transform.localPosition = new Vector3(i * -180, 0, 0);
                    superItemDict.Add(heroList[i], tempItem);
                    superItemCount += 1;
                }

            }
            else if (checkPointCfg.IsExtryHero)
            {
                if (heroList[i] > 0)
                {
                    GameObject go = GameObject_Instantiate.Instantiate(helpItemObj);
                    GameObject_Hierarchy.ChangeParent(go, view.HelpSupers_A_go, true);
                    float helpItemsLocalX = (helpItemSpace) * (i - showFightCount);
                    go.transform.localPosition = new Vector3(-helpItemsLocalX, 0, 0);
                    HelpItem tempItem = new HelpItem();
                    tempItem.OnAwake(go);
                    tempItem.SetData(heroList[i], heroUnitList.Count - i, 0.8f - (i - showFightCount) * 0.1f);
                    helpItemDict.Add(heroList[i], tempItem);
                }
            }
        }
    }
    int superItemCount = 0;
    void ResetSuperItemData(bool isShow)
    {
 
        foreach (var item in superItemDict)
        {
            // isShow goes to HideMask and IsNullClick on every slot and to HideMask on every help
            // icon.
            item.Value.HideMask(isShow);
            item.Value.IsNullClick(isShow);
        }
        foreach (var item in helpItemDict)
        {
            item.Value.HideMask(isShow);
        }
    }

	void ResetData(List<int> mList, int id, CombatEntity entity, SuperItem superItem)
    {
		// With an entity, the slot takes the entity's data. Without one, an existing slot gets
		// HideMask(false).
		if (entity != null)
		{
			superItem.SetData(entity);
		}
		else if (superItem != null)
		{
			superItem.HideMask(false);
		}

        // Removes the first occurrence of id from the list passed in, which callers here supply as
        // heroList.
        if (mList.Contains(id))
        {
            mList.Remove(id);
        }
    }

    public override void OnInit()
    {
        view.IntoSupers_A_go.AddUIAnchorByPixel(UIAnchor.Side.Left, new Vector2(28, 373), go, 0);
        view.IntoSupers_B_go.AddUIAnchorByPixel(UIAnchor.Side.Right, new Vector2(-192, 373), go, 0);
        view.PauseBtn_sp.gameObject.AddUIAnchorByPixel(UIAnchor.Side.Right, new Vector2(-96, 348.6f), go, 0);
        view.gameSpeed_sp.gameObject.AddUIAnchorByPixel(UIAnchor.Side.Right, new Vector2(-98, 217f), go, 0);
        // goList index 1 is the prefab cloned for SuperItem slots, and index 0 is the one cloned
        // for HelpItem icons.
        superItemObj = view.mTransform.GetComponent<AssetGOList>().goList[1];
        helpItemObj = view.mTransform.GetComponent<AssetGOList>().goList[0];

        UIEventListener.Get(view.time_txt.gameObject).onClick = (GameObject obj) =>
        {
            ALDAREX.LevelMgr.ExitCheckPoint();
        };
        view.StartFight_go.gameObject.SetActive(false);
        UIEventListener.Get(view.gameSpeed_sp.gameObject).onClick = OnGameSpeedClick;
        // The speed button is shown only when the checkpoint's isSpeedup is 1.
        view.gameSpeed_sp.gameObject.SetActive(ALDAREX.LevelMgr.checkPointCfg.isSpeedup == 1);
    }

    public void ZUpdate()
    {
        // Maps the time scale to a sprite by exact comparison: 1 gives x1, 1.2 gives x2 and 1.5
        // gives x3. Any other value keeps the previous sprite.
        if (gameSpeed != Time.timeScale)
        {
            gameSpeed = Time.timeScale;
            if (gameSpeed == 1)
            {
                view.gameSpeed_sp.spriteName = "x1";
            }
            else if (gameSpeed == 1.2f)
            {
                view.gameSpeed_sp.spriteName = "x2";
            }
            else if (gameSpeed == 1.5f)
            {
                view.gameSpeed_sp.spriteName = "x3";
            }
        }

        if (view.time_txt != null)
        {
            view.time_txt.text = JSUtil.GetTime(GameMgr.instance.time);
        }

        // At 10 seconds or less, the timer's colour tween is enabled; nothing here disables it
        // again.
        if (GameMgr.instance.time <= 10 && !_timeTween.enabled)
        {
            _timeTween.enabled = true;
        }

        // When time is up and any monster remains, COMBAT_LOSE is dispatched on each update while
        // both conditions hold.
        if (GameMgr.instance.time <= 0)
        {
            if ((NpcMgr.instance.GetAllMonsters().Count > 0))
            {
                ZEventCenter.DispatchEvent(new ZEvent("COMBAT_LOSE"));
            }
        }
    }

    private void OnGameSpeedClick(GameObject obj)
    {
        // IsOpenGameSpeed receives the parsed current speed and true. Whatever time scale it
        // leaves is then saved to LevelMgr.GameSpeed and shown on the sprite.
        ALDAREX.GameDataMgr.functionData.IsOpenGameSpeed(ALDAREX.LevelMgr.PaserGameSpeed(Time.timeScale), true);
        ALDAREX.LevelMgr.GameSpeed = Time.timeScale;
        view.gameSpeed_sp.spriteName = "x"+ALDAREX.LevelMgr.PaserGameSpeed(Time.timeScale).ToString();
    }
}
