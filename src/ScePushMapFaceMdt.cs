/*
 * Runs the push-map panel, where the player picks a run of consecutive SCE stages that starts at
 * the newest one and sends them as a single request. selAllList holds the ids from curMapID up to
 * selMapID; the plus and minus buttons grow or shrink it one id at a time, and holding either
 * button repeats the step from ZUpdate. How far the run may reach is the lower of two limits: one
 * from the player's power against twice each stage's power, the other from the role level each
 * stage needs. Every change recomputes the stamina, time and power needs and re-enables the
 * buttons to match.
 */
using CEvent;
using UnityEngine;
using static Ixlarel.Asset.ABLoadOperation;
using ZMG;
using Ixlarel.Asset;
using System.Collections.Generic;
using System;

public class ScePushMapFaceMdt : UI.MediatorBase<ScePushMapUIPanel>, IZUpdate
{
    /// <summary>
    /// Bounds of the SCE stage ids; MAX_LEVEL_ID is the role level at which the level limit is
    /// lifted.
    /// </summary>
    private const int MIN_MAP_ID = 1001;
    private const int MAX_MAP_ID = 1750;
    private const int MAX_LEVEL_ID = 110;

    private int curMapID;
    private int selMapID;
    private List<uint> selAllList;
    /// <summary>
    /// Total action cost of the selected stages, checked against the player's Tili.
    /// </summary>
    private int allti = 0;

    private bool isAddPress;
    private bool isCutPress;
    /// <summary>
    /// Hold timer for repeating a step; it starts at -0.2, so the first repeat comes 0.5 s after
    /// the press and later ones every 0.3 s.
    /// </summary>
    private float Press = 0;

    public override PanelVO uiData
    {
        get
        {
            return PanelData.GetPanelVO(PanelID.ScePushMapFace);
        }
    }

    public override void OnDestroy()
    {
    }

    public override void OnInit()
    {
        RegisteredClickEvent();
    }

    /// <summary>
    /// Also removes the enter listener, in case no enter event arrived while the panel was open.
    /// </summary>
    public override void OnClose()
    {
        selAllList.Clear();
        ZEventCenter.RemoveEventListener("EV_PUSHMAP_ENTER", EnterPushMap);
        AllUpdate.RemoveUpdate(this);
    }

    /// <summary>
    /// Resets the hold state and creates a fresh selection, which OpenUpdate then seeds with the
    /// first stage.
    /// </summary>
    public override void OnOpen()
    {
        isAddPress = false;
        isCutPress = false;
        Press = 0;
        AllUpdate.AddUpdate(this);
        selAllList = new List<uint>();
        OpenUpdate();
    }

    /// <summary>
    /// Starts the selection at the newest SCE stage. The shown power requirement is twice that
    /// stage's config power, for example config power 500 needs 1000, and the player's power is
    /// shown green when it meets this and red otherwise.
    /// </summary>
    private void OpenUpdate()
    {
        curMapID = ALDAREX.GameDataMgr.levelData.GetNewCheckPointID(FunctionType.SCE);
        CheckPointUnit unitData = ALDAREX.GameDataMgr.levelData.GetCheckPointUnit((uint)curMapID);

        view.Label_fight_txt.text = ALDAREX.GameDataMgr.playerData.Power >= unitData.cfg.power * 2 ? JSUtil.GetGreenTxt(ALDAREX.GameDataMgr.playerData.Power.ToString()) : JSUtil.GetRedTxt(ALDAREX.GameDataMgr.playerData.Power.ToString());
        view.Label_fight_tuijian_txt.text = (unitData.cfg.power * 2).ToString();

        allti = unitData.cfg.action;
        view.Label_costAction_txt.text = allti.ToString();
        view.leftqi_txt.text = unitData.cfg.new_chapter_id.ToString();
        view.rightqi_txt.text = unitData.cfg.new_checkpoint_id.ToString();
        int times = GetCurVipTime();
        view.consume_time_txt.text = JSUtil.GetTime(times);


        view.arrive_level_txt.text = GetMaxMapText();
        // Plus is enabled only when the start stage is within the push limit, a next stage may be
        // added and the power requirement holds; a disabled button is tinted with red 0.
        bool isCanb = curMapID <= CanPushMaxCustoms() && IsCanAdd(curMapID) && ALDAREX.GameDataMgr.playerData.Power >= unitData.cfg.power * 2 ? true : false;
        view.Button_add_go.GetComponent<BoxCollider>().enabled = isCanb;
        view.Button_add_go.GetComponent<UISprite>().color = isCanb ? new Color(1, 1, 1) : new Color(0, 1, 1);

        view.Button_miuns_go.GetComponent<BoxCollider>().enabled = IsCanMinus(curMapID);
        view.Button_miuns_go.GetComponent<UISprite>().color = IsCanMinus(curMapID) ? new Color(1, 1, 1) : new Color(0, 1, 1);
        bool isCantrue = ALDAREX.GameDataMgr.playerData.Power >= unitData.cfg.power * 2 && !(curMapID > CanPushMaxCustoms()) ? true : false;
        view.Button_right_go.GetComponent<BoxCollider>().enabled = isCantrue;
        view.Button_right_go.GetComponent<UISprite>().color = isCantrue ? new Color(1, 1, 1) : new Color(0, 1, 1);

        // Seeds selAllList with the start stage, so the list is not empty while the panel is open;
        // UpdataFace and OnBeginPushMapClick read its last entry.
        selMapID = curMapID;
        selAllList.Add((uint)selMapID);
    }

    /// <summary>
    /// Recomputes every total from selAllList. The cost is the sum of each stage's action. The time
    /// is the per-stage VIP time multiplied by the count, so 3 stages at 60 give 180. The power
    /// requirement and chapter labels come from the last stage.
    /// </summary>
    private void UpdataFace()
    {
        allti = 0;
        for (int i = 0; i < selAllList.Count; i++)
        {
            CheckPointUnit unitData = ALDAREX.GameDataMgr.levelData.GetCheckPointUnit(selAllList[i]);
            allti += unitData.cfg.action;
        }

        int times = GetCurVipTime();

        int power = ALDAREX.GameDataMgr.levelData.GetCheckPointUnit(selAllList[selAllList.Count - 1]).cfg.power * 2;

        JSCCheckpointCfg jscfg = ALDAREX.GameDataMgr.levelData.GetCheckPointUnit(selAllList[selAllList.Count - 1]).cfg;

        view.Label_fight_txt.text = ALDAREX.GameDataMgr.playerData.Power >= power ? JSUtil.GetGreenTxt(ALDAREX.GameDataMgr.playerData.Power.ToString()) : JSUtil.GetRedTxt(ALDAREX.GameDataMgr.playerData.Power.ToString());
        view.Label_fight_tuijian_txt.text = power.ToString();
        view.Label_costAction_txt.text = allti.ToString();
        view.consume_time_txt.text = JSUtil.GetTime(times * selAllList.Count);
        view.rightqi_txt.text = jscfg.new_checkpoint_id.ToString();
        view.leftqi_txt.text = jscfg.new_chapter_id.ToString();
        view.arrive_level_txt.text = GetMaxMapText();
        bool isCana = selMapID <= CanPushMaxCustoms() && IsCanAdd(selMapID) && !(ALDAREX.GameDataMgr.playerData.Power < power) ? true : false;
        // Ends a running hold on plus once adding is no longer allowed, so ZUpdate stops repeating
        // it.
        if (!isCana)
            isAddPress = false;
        view.Button_add_go.GetComponent<BoxCollider>().enabled = isCana;
        view.Button_add_go.GetComponent<UISprite>().color = isCana ? new Color(1, 1, 1) : new Color(0, 1, 1);

        view.Button_miuns_go.GetComponent<BoxCollider>().enabled = IsCanMinus(selMapID);
        view.Button_miuns_go.GetComponent<UISprite>().color = IsCanMinus(selMapID) ? new Color(1, 1, 1) : new Color(0, 1, 1);

        // Start requires the selection to reach at least curMapID, enough power for the last
        // stage, and a last stage within the push limit.
        bool isCantrue = curMapID <= selMapID && ALDAREX.GameDataMgr.playerData.Power >= power && !(selMapID > CanPushMaxCustoms()) ? true : false;
        view.Button_right_go.GetComponent<BoxCollider>().enabled = isCantrue;
        view.Button_right_go.GetComponent<UISprite>().color = isCantrue ? new Color(1, 1, 1) : new Color(0, 1, 1);
    }

    /// <summary>
    /// With enough Tili for the total cost and a last selected stage within the power limit, the
    /// listener is added before the request, so the EV_PUSHMAP_ENTER event closes the panel.
    /// Without enough Tili, the get-way face opens for ItemData.POWER.
    /// </summary>
    private void OnBeginPushMapClick(GameObject go)
    {
        if (ALDAREX.GameDataMgr.playerData.Tili >= allti)
        {
            uint maxid = selAllList[selAllList.Count - 1];
            if (CompareMap((int)maxid))
            {
                //直接扫荡
                ZEventCenter.AddEventListener("EV_PUSHMAP_ENTER", EnterPushMap);
                MsgPushMap.Instance.ReqEnterPushMap(selAllList);
            }
            else
                FloatTextMgr.FloatText(FLOAT_TEXT_ID.POPUP, 0, JSUtil.FormatUIString(600011));
        }
        else
        {
            ALDAREX.GameDataMgr.getwayData.AssinGotoData(EPropGetwayType.PGT_Wealth, ItemData.POWER);
            ALDAREX.FaceCenter.OpenPropGetwayFace();
        }
    }

    private void OnOpenBuzhenPanel(GameObject go)
    {
        ALDAREX.FaceCenter.OpenTeamSelectFace(0);
    }
    /// <summary>
    /// Removes itself, so one enter event closes the panel only once.
    /// </summary>
    private void EnterPushMap(ZEvent ev)
    {
        ZEventCenter.RemoveEventListener("EV_PUSHMAP_ENTER", EnterPushMap);
        ALDAREX.FaceCenter.CloseScePushMapFace();
    }

    private void RegisteredClickEvent()
    {
        // onPress fires on both press and release, which lets plus and minus run their
        // hold-to-repeat.
        UIEventListener.Get(view.Button_add_go).onPress = OnAddClick;
        UIEventListener.Get(view.Button_miuns_go).onPress = OnMinusClick;
        UIEventListener.Get(view.Button_left_go.gameObject).onClick = OnOpenBuzhenPanel;
        UIEventListener.Get(view.Button_right_go.gameObject).onClick = OnBeginPushMapClick;
    }

    /// <summary>
    /// On press, one step is taken at once and the hold starts; on release, the hold ends and the
    /// timer resets to 0.
    /// </summary>
    private void OnAddClick(GameObject go, bool ispress)
    {
        isAddPress = ispress;
        Press = isAddPress ? -0.2f : 0;
        if (isAddPress)
            OnAddPress(view.Button_add_go);
    }

    private void OnAddPress(GameObject go)
    {
        // The step's cost uses the action of the currently last selected stage, or of MAX_MAP_ID
        // once the selection has reached it.
        int tiaddnum = selMapID < MAX_MAP_ID ? ALDAREX.GameDataMgr.levelData.GetCheckPointUnit((uint)selMapID).cfg.action : ALDAREX.GameDataMgr.levelData.GetCheckPointUnit(MAX_MAP_ID).cfg.action;
        if (ALDAREX.GameDataMgr.playerData.Tili >= allti + tiaddnum)
        {
            // Caps the run at 48 stages: with curMapID 1001, the step is refused once selMapID is
            // 1048.
            if (selMapID - curMapID >= 47)
            {
                FloatTextMgr.FloatText(FLOAT_TEXT_ID.POPUP, 0, JSUtil.FormatUIString(600028));
                return;
            }
            int maxLevelid = GetMaxLevelID();
            // At the role-level limit, a popup shows the level the following stage needs, if that
            // stage exists, and nothing is added.
            if (selMapID >= maxLevelid)
            {
                if (maxLevelid + 1 <= MAX_MAP_ID)
                {
                    int needlv = ALDAREX.GameDataMgr.levelData.GetCheckPointUnit((uint)(maxLevelid + 1)).cfg.new_need_role_level;
                    FloatTextMgr.FloatText(FLOAT_TEXT_ID.POPUP, 0, JSUtil.FormatUIString(20005, needlv));
                }
                return;
            }

            // IsCanAdd also applies the power limit and the MAX_MAP_ID bound; when it fails, the
            // selection stays as it is and only the face refreshes.
            bool isCan = IsCanAdd(selMapID);
            int nextLastid = isCan ? GetNextMapID(selMapID) : selMapID;
            selMapID = nextLastid;
            if (isCan)
                selAllList.Add((uint)nextLastid);
            UpdataFace();
        }
        else
        {
            ALDAREX.GameDataMgr.getwayData.AssinGotoData(EPropGetwayType.PGT_Wealth, ItemData.POWER);
            ALDAREX.FaceCenter.OpenPropGetwayFace();
        }
    }

    private bool IsCanAdd(int id)
    {
        if (id < MAX_MAP_ID && CompareMap(id))
            return true;
        return false;
    }

    private int GetNextMapID(int id)
    {
        id++;
        return id;
    }

    private void OnMinusClick(GameObject go, bool ispress)
    {
        isCutPress = ispress;
        Press = isCutPress ? -0.2f : 0;
        if (isCutPress)
            OnMinusPress(view.Button_miuns_go);
    }

    /// <summary>
    /// Steps back one id and removes the stage just left: selMapID 1005 becomes 1004, and 1005
    /// leaves the list. The start stage stays, because IsCanMinus requires selMapID to be above
    /// curMapID.
    /// </summary>
    private void OnMinusPress(GameObject go)
    {
        bool isCan = IsCanMinus(selMapID);
        int lastid = isCan ? GetLastMapID(selMapID) : selMapID;
        selMapID = lastid;
        if (isCan)
            selAllList.Remove((uint)(lastid + 1));
        UpdataFace();
    }

    private bool IsCanMinus(int id)
    {
        if (id > curMapID)
            return true;
        return false;
    }

    private int GetLastMapID(int id)
    {
        id--;
        return id;
    }

    /// <summary>
    /// Scans the whole config; the last entry matching the VIP level wins, and 0 is returned when
    /// none matches.
    /// </summary>
    private int GetCurVipTime()
    {
        int curvip = (int)ALDAREX.GameDataMgr.playerData.VipLevel;
        var enu = CfgMgr.Instance.GetZidongtuituCfgDic().GetEnumerator();
        int times = 0;
        while (enu.MoveNext())
        {
            if (enu.Current.Value.vip_level == curvip)
                times = enu.Current.Value.per_pass_time;
        }
        return times;
    }

    /// <summary>
    /// This is the power-based limit. If the player's power covers twice the power of the list's
    /// last entry as returned, before sorting, the limit is MAX_MAP_ID. Otherwise, in id order, it
    /// finds the first stage needing more than the player's power right after one that did not, and
    /// returns the id before it. Doubled powers 100, 200 and 300 on 1001 to 1003 with power 250
    /// give 1002. With no such boundary, the newest stage id minus one is returned.
    /// </summary>
    private int GetCurGuanQiaID()
    {
        int curLevelid = ALDAREX.GameDataMgr.levelData.GetNewCheckPointID(FunctionType.SCE);
        List<JSCCheckpointCfg> allMapList = ALDAREX.GameDataMgr.levelData.GetCheckpointCfgListByBigType((int)FunctionType.SCE);
        if (ALDAREX.GameDataMgr.playerData.Power >= allMapList[allMapList.Count - 1].power * 2)
            return MAX_MAP_ID;
        allMapList.Sort(PushMapSort);

        for (int i = 0; i < allMapList.Count; i++)
        {
            if (i > 0 && allMapList[i].power * 2 > ALDAREX.GameDataMgr.playerData.Power && allMapList[i - 1].power * 2 <= ALDAREX.GameDataMgr.playerData.Power)
            {
                curLevelid = allMapList[i].id;
                break;
            }
        }
        curLevelid -= 1;
        if (curLevelid >= MAX_MAP_ID)
            curLevelid = MAX_MAP_ID;
        return curLevelid;
    }


    /// <summary>
    /// This is the role-level limit. At role level MAX_LEVEL_ID or more, it is the highest stage
    /// id. Otherwise the loop keeps the last stage whose new_need_role_level is above the level
    /// while its predecessor's is not, and returns the id before it: needs of 10, 20 and 30 on 1001
    /// to 1003 at level 25 give 1002. Without a match, the newest stage id minus one is used.
    /// </summary>
    private int GetMaxLevelID()
    {
        List<JSCCheckpointCfg> levelList = ALDAREX.GameDataMgr.levelData.GetCheckpointCfgListByBigType((int)FunctionType.SCE);
        levelList.Sort(PushMapSort);
        int curLevelid = ALDAREX.GameDataMgr.levelData.GetNewCheckPointID(FunctionType.SCE);
        uint level = ALDAREX.GameDataMgr.playerData.Level;
        if (level >= MAX_LEVEL_ID)
        {
            curLevelid = levelList[levelList.Count - 1].id;
            return curLevelid;
        }
        for (int i = 0; i < levelList.Count; i++)
        {
            if (i > 0 && level < MAX_LEVEL_ID && level < levelList[i].new_need_role_level && level >= levelList[i - 1].new_need_role_level)
            {
                curLevelid = levelList[i].id;
            }
        }
        curLevelid -= 1;
        return curLevelid;
    }

    /// <summary>
    /// Below MIN_MAP_ID no stage can be pushed, so a popup appears each time this runs and the
    /// label is empty. Otherwise the label shows the chapter and stage of the highest pushable
    /// stage.
    /// </summary>
    private string GetMaxMapText()
    {

        if (CanPushMaxCustoms() < MIN_MAP_ID)
        {
            FloatTextMgr.FloatText(FLOAT_TEXT_ID.POPUP, 0, JSUtil.FormatUIString(600025));
            return "";
        }

        JSCCheckpointCfg unitData = ALDAREX.GameDataMgr.levelData.GetCheckPointUnit((uint)CanPushMaxCustoms()).cfg;
        return JSUtil.FormatUIString(600026, unitData.new_chapter_id, unitData.new_checkpoint_id);
    }
    /// <summary>
    /// The lower of the power limit and the level limit.
    /// </summary>
    private int CanPushMaxCustoms()
    {
        int curQiaid = GetCurGuanQiaID();
        int maxLevelid = GetMaxLevelID();
        int maxid = Mathf.Min(curQiaid, maxLevelid);

        return maxid;
    }

    /// <summary>
    /// Checks only the power limit; OnAddPress applies the level limit separately.
    /// </summary>
    private bool CompareMap(int selID)
    {
        int maxQiaid = GetCurGuanQiaID();
        if (selID <= maxQiaid)
            return true;
        return false;
    }

    /// <summary>
    /// Orders configs by ascending id, so index order matches stage order in the two limit
    /// searches.
    /// </summary>
    private int PushMapSort(JSCCheckpointCfg a, JSCCheckpointCfg b)
    {
        int val = 0;
        val = JSUtil.CompareTo(a.id, b.id);
        return val;
    }

    /// <summary>
    /// Runs every frame while the panel is open. A held button repeats its step whenever Press
    /// reaches 0.3. Holding stops once selMapID reaches MAX_MAP_ID on plus or curMapID on minus,
    /// and plus is checked first.
    /// </summary>
    public void ZUpdate()
    {
        if (isAddPress)
        {
            Press += Time.deltaTime;
            if (Press >= 0.3f)
            {
                OnAddPress(view.Button_add_go);
                Press = 0;
            }

            if (MAX_MAP_ID == selMapID)
            {
                isAddPress = false;
                return;
            }

        }
        else if (isCutPress)
        {
            Press += Time.deltaTime;
            if (Press >= 0.3f)
            {
                OnMinusPress(view.Button_miuns_go);
                Press = 0;
            }

            if (curMapID == selMapID)
            {
                isCutPress = false;
                return;
            }
        }
    }

}
