/*
 * Drives an arena panel that shows the local player's rank, score, power and remaining challenges
 * beside a row of opponent slots, each with a loaded 3D hero model. OnOpen registers event
 * listeners and the per-frame update, then fills the view through SetView; OnClose must undo the
 * same registrations and stop any pending delayed calls. Data comes from the shared
 * arenaInterServiceData and quickSweepData objects, and each event handler simply re-reads them. A
 * quick-sweep reply plays staggered per-slot result animations through DelayCall before opening
 * the rewards face, and asynchronous model loads are tracked so OnDestroy can drop their
 * callbacks.
 */
using System.Collections.Generic;
using UnityEngine;
using Ixlarel.Asset;
using JS;
using ZMG;
using CEvent;
using UI;

/// <summary>
/// Mediator for the panel; as an IZUpdate, ZUpdate runs every frame between AddUpdate in OnOpen and
/// RemoveUpdate in OnClose.
/// </summary>
public class ArenaInterServiceFaceMdt : MediatorBase<ArenaInterServiceFaceView>, IZUpdate
{
    public override int needPanelNum
    {
        get
        {
            return 3;
        }
    }
    /// <summary>
    /// Pending model loads started by CreateModel, kept so OnDestroy can clear their completion
    /// callbacks.
    /// </summary>
    List<Ixlarel.Asset.ABLoadOperation.AssetOperation> assetOperationList = new List<Ixlarel.Asset.ABLoadOperation.AssetOperation>();

    public override PanelVO uiData
    {
        get
        {
            return PanelData.GetPanelVO(PanelID.ArenaInterServiceFace);
        }
    }
    /// <summary>
    /// IDs returned by BehaviourUtil.DelayCall for the sweep animations and the rewards popup, all
    /// stopped in OnClose so none fires on a closed panel.
    /// </summary>
    List<uint> allDelayID = new List<uint>();
    /// <summary>
    /// Real time at which the change-button cooldown ends, set to click time plus 6 seconds;
    /// OnClose does not reset it, so a running cooldown is still honoured on reopening.
    /// </summary>
    private float mTime;
    /// <summary>
    /// Whether the change button accepts a click; cleared on click and set again by ZUpdate or
    /// OnOpen once the cooldown is nearly over.
    /// </summary>
    private bool CanChange = true;
    public override void OnInit()
    {
        // The background is anchored to this panel's object, and six buttons are moved under a new
        // shared parent so one bottom-right anchor positions them together.
        Transform bg = view.mTransform.Find("BG/bg");
        JSUtil.SetAnchor(bg.GetComponent<UIWidget>(), 540, -540, -2, 2, this.go, 2);
        GameObject btnParent = new GameObject("btnParent");
        btnParent.transform.parent = view.mTransform;
        btnParent.transform.localPosition = Vector3.zero;
        btnParent.transform.localScale = Vector3.one;
        view.shopBtn_sp.transform.parent = btnParent.transform;
        view.EmbattleBtn_sp.transform.parent = btnParent.transform;
        view.PromotionInfoBtn_sp.transform.parent = btnParent.transform;
        view.TopBtn_sp.transform.parent = btnParent.transform;
        view.BattleInfo_sp.transform.parent = btnParent.transform;
        view.ScoreInfo_sp.transform.parent = btnParent.transform;
        JSUtil.AddUIAnchorByPixel(btnParent, UIAnchor.Side.BottomRight, Vector2.zero, this.go, -1);

        // These two handlers are assigned once here, while the other buttons are reassigned on
        // every OnOpen.
        UIEventListener.Get(view.QuickSweepBtn_sp.gameObject).onClick = OnClickQuickSweep;
        UIEventListener.Get(view.addTimes_go).onClick = OnBuyChallengeTimes;
    }
    public override void OnDestroy()
    {
        // ClearOnLoad is called on each stored load so a load finishing after destruction does not
        // run CreateModel's callback; null entries are skipped.
        if (assetOperationList.Count != 0)
        {
            for (int i = 0; i < assetOperationList.Count; i++)
            {
                if (assetOperationList[i] != null)
                {
                    assetOperationList[i].ClearOnLoad();
                }
            }
            assetOperationList.Clear();
        }
    }
    public override void OnClose()
    {
        // Every listener added in OnOpen is removed here with the same handler; an unmatched pair
        // would leave a handler writing to this view after close.
        for (int i = 0; i < allDelayID.Count; i++)
        {
            BehaviourUtil.StopCoroutine(allDelayID[i]);
        }
        allDelayID.Clear();
        ZEventCenter.RemoveEventListener("PVP_ARENAINTERSERVICE_15003", SetViewOtherPlayerData);
        ZEventCenter.RemoveEventListener("PVP_ARENAINTERSERVICE_15009", UpdatePowerView);
        ZEventCenter.RemoveEventListener("PVP_ARENAINTERSERVICE_15015", OnOpenArenaInterServiceRankInfoFace);
        ZEventCenter.RemoveEventListener("QS_ARENA_UPDATE", ResUpdateSweep);
        ZEventCenter.RemoveEventListener("QS_ARENA_UPDATE_15001", SetView);
        ZEventCenter.RemoveEventListener("QS_ARENA_UPDATE_15003", SetView);
        ZEventCenter.RemoveEventListener("QS_ARENA_UPDATE_15021", UpdateChallenge);
        ZEventCenter.RemoveEventListener("QS_ARENA_UPDATE_BUTTON", UpdateButtonState);
        AllUpdate.RemoveUpdate(this);

    }
    public override void OnOpen()
    {
        ZEventCenter.AddEventListener("PVP_ARENAINTERSERVICE_15003", SetViewOtherPlayerData);
        ZEventCenter.AddEventListener("PVP_ARENAINTERSERVICE_15009", UpdatePowerView);
        ZEventCenter.AddEventListener("PVP_ARENAINTERSERVICE_15015", OnOpenArenaInterServiceRankInfoFace);
        ZEventCenter.AddEventListener("QS_ARENA_UPDATE", ResUpdateSweep);
        ZEventCenter.AddEventListener("QS_ARENA_UPDATE_15001", SetView);
        ZEventCenter.AddEventListener("QS_ARENA_UPDATE_15003", SetView);
        ZEventCenter.AddEventListener("QS_ARENA_UPDATE_15021", UpdateChallenge);
        ZEventCenter.AddEventListener("QS_ARENA_UPDATE_BUTTON", UpdateButtonState);
        AllUpdate.AddUpdate(this);



        // Handlers are set by assignment, so reopening the panel replaces them instead of stacking
        // duplicates.
        UIEventListener.Get(view.shopBtn_sp.gameObject).onClick = (go) =>
        {
            ALDAREX.FaceCenter.OpenShopFace(3);
        };
        UIEventListener.Get(view.EmbattleBtn_sp.gameObject).onClick = (go) =>
        {
            ALDAREX.FaceCenter.OpenArenaInterServiceEmbattleFace();
        };
        UIEventListener.Get(view.PromotionInfoBtn_sp.gameObject).onClick = (go) =>
        {
            ALDAREX.FaceCenter.OpenArenaInterServiceHelpInfoFaceMdt();
        };
        UIEventListener.Get(view.rankicon_sp.gameObject).onClick = (go) =>
        {
            ALDAREX.FaceCenter.OpenArenaInterServicePromotionInfoFace();
        };
        UIEventListener.Get(view.TopBtn_sp.gameObject).onClick = (go) =>
        {
            // Sends the local player's arena level; the listener for the 15015 event passes that
            // event's arguments to the rank info face.
            MsgArenaInterService.Instance.Req15015((int)ALDAREX.GameDataMgr.arenaInterServiceData.ourPlayerData.arenaLv);
        };

        UIEventListener.Get(view.ChangeBtn_sp.gameObject).onClick = (go) =>
        {
            // Starts the 6-second cooldown and sends Req15003; further clicks are ignored until
            // CanChange is set again.
            if (CanChange)
            {
                CanChange = false;
                mTime = Time.realtimeSinceStartup + 6;
                MsgArenaInterService.Instance.Req15003();
            }
        };

        UIEventListener.Get(view.BattleInfo_sp.gameObject).onClick = (go) =>
        {
            ALDAREX.FaceCenter.OpenArenaInterServiceBattleInfoPnlFace();
        };

        UIEventListener.Get(view.ScoreInfo_sp.gameObject).onClick = (go) =>
        {
            ALDAREX.FaceCenter.OpenJiFenRewardFace(ALDAREX.GameDataMgr.arenaInterServiceData.integral, true);
        };
        ALDAREX.NotifyMgr.CreatNotifyPrefabOnBack(view.ScoreInfo_sp.gameObject, view.ScoreInfo_sp.depth + 2, NotifyType.NotityTip_Arena_Inter_Service_Jifen, new Vector3(50, 50, 0));
        ALDAREX.NotifyMgr.CreatNotifyPrefabOnBack(view.BattleInfo_sp.gameObject, view.BattleInfo_sp.depth + 2, NotifyType.NotityTip_Arena_Inter_Service_BattleLog, new Vector3(50, 50, 0));

        ALDAREX.NotifyMgr.Notify(NotifyType.NotityTip_Arena_Inter_Service_Jifen, ALDAREX.GameDataMgr.arenaInterServiceData.NotifyTip_Integral());

        // Each slot's handler finds its slot by comparing the clicked object instead of capturing
        // the loop index, then opens the fighting face with the player data SetPlayerView last
        // stored in that slot.
        for (int i = 0; i < view.servicePlayerInfoViews.Length; i++)
        {
            UIEventListener.Get(view.servicePlayerInfoViews[i].item_go).onClick = (go) =>
            {
                for (int slot = 0; slot < view.servicePlayerInfoViews.Length; slot++)
                {
                    if (view.servicePlayerInfoViews[slot].item_go == go)
                    {
                        ALDAREX.FaceCenter.OpenArenaInterServiceFightingFace(view.servicePlayerInfoViews[slot].aisPlayerData);
                    }
                }
            };
        }

        // Fills the view at once from cached data instead of waiting for an event.
        SetView(null);
        UpdatePowerView(null);
        // If the panel reopens with one second or less of cooldown left, the button is enabled
        // immediately; otherwise ZUpdate keeps counting down.
        if (mTime - Time.realtimeSinceStartup <= 1) 
        { 
            CanChange = true;
        }
    }
    private void UpdatePowerView(ZEvent ev)
    {
        view.mineServicePlayerInfoView.power_txt.text = ALDAREX.GameDataMgr.arenaInterServiceData.ourPlayerData.power.ToString();
    }
    private void OnOpenArenaInterServiceRankInfoFace(ZEvent ev)
    {
        ALDAREX.FaceCenter.OpenArenaInterServiceRankInfoFace(ev.args);
    }
    public void ZUpdate()
    {
        if (CanChange)
        {
            JSUtil.SetNotHui(view.ChangeBtn_sp);
            view.change_txt.text = JSUtil.FormatUIString(50507);
        }
        else
        {
            JSUtil.SetHui(view.ChangeBtn_sp);
            // The button re-enables when one second or less remains, so the label's countdown ends
            // at 1S. Example: a click at 100.0 sets mTime to 106.0; at 102.5 the label shows 3S
            // from the truncated 3.5, and at 105.2 the remaining 0.8 re-enables the button.
            if (mTime - Time.realtimeSinceStartup <= 1)
            {
                CanChange = true;
            }
            else
            {
                view.change_txt.text = JSUtil.FormatUIString("{0}S", (int)(mTime - Time.realtimeSinceStartup));
            }
        }
        // Remaining seconds are the close time minus the server time, formatted by
        // FormatStrTime_CH_day and placed after a line break and two tabs.
        view.time_txt.text = JSUtil.FormatUIString(50557, "\n\t\t" + JSUtil.FormatStrTime_CH_day((int)(ALDAREX.GameDataMgr.arenaInterServiceData.closeArenaInterServiceTime - TimeMgr.serverTime)));
    }
    /// <summary>
    /// 我方信息
    /// </summary>
    private void SetView(ZEvent ev)
    {
        view.rankicon_sp.spriteName = GetArenaLvIcon((int)ALDAREX.GameDataMgr.arenaInterServiceData.ourPlayerData.arenaLv);
        view.myscore_txt.text = JSUtil.FormatUIString(50501, ALDAREX.GameDataMgr.arenaInterServiceData.ourPlayerData.score);
        // When canLvUp is true an extra UI string is appended to the rank before the whole value
        // is coloured green.
        string value = ALDAREX.GameDataMgr.arenaInterServiceData.ourPlayerData.rank.ToString() + (ALDAREX.GameDataMgr.arenaInterServiceData.canLvUp ? JSUtil.FormatUIString(50530) : "");
        view.myrank_txt.text = JSUtil.FormatUIString(50502, JSUtil.GetGreenTxt(value));

        SetPlayerView(view.mineServicePlayerInfoView, ALDAREX.GameDataMgr.arenaInterServiceData.ourPlayerData);
        // Quick sweep is re-enabled on every refresh, both the initial fill and the 15001 and
        // 15003 events, before the challenge count and opponent slots are redrawn.
        SetButtonState(view.QuickSweepBtn_sp.gameObject, true);
        UpdateChallenge(null);
        SetViewOtherPlayerData(null);
    }

    private void UpdateChallenge(ZEvent ev)
    {
        // Remaining challenges are a base of 5 plus bought times minus used times, shown as 0 when
        // negative. Example: buyTimes 2 and challengeTimes 4 give 3, displayed with the fixed 5.
        int challengesLeft = 5 + (int)ALDAREX.GameDataMgr.arenaInterServiceData.buyTimes - (int)ALDAREX.GameDataMgr.arenaInterServiceData.challengeTimes;
        view.challcetCount_txt.text = JSUtil.FormatUIString(50504, challengesLeft <= 0 ? 0 : challengesLeft, 5);
    }


    private void SetViewOtherPlayerData(ZEvent ev)
    {
        // The sweep button's red channel is set only when IsArenaSweep finds a beatable opponent.
        view.QuickSweepBtn_sp.color = new Color(IsArenaSweep() ? 255 : 0, 255, 255);
        for (int i = 0; i < view.servicePlayerInfoViews.Length; i++)
        {
            // Result markers and explosion effects from an earlier sweep are hidden on each
            // refresh. Slots with no entry in enemyPlayerGroupDatas, or every slot when it is
            // null, are hidden, so slot i shows enemy i, which ArenaSweepAction relies on.
            view.servicePlayerInfoViews[i].succeed_sp.gameObject.SetActive(false);
            view.servicePlayerInfoViews[i].effect_boom_go.SetActive(false);
            if (ALDAREX.GameDataMgr.arenaInterServiceData.enemyPlayerGroupDatas != null && i < ALDAREX.GameDataMgr.arenaInterServiceData.enemyPlayerGroupDatas.Length)
            {
                SetPlayerView(view.servicePlayerInfoViews[i], ALDAREX.GameDataMgr.arenaInterServiceData.enemyPlayerGroupDatas[i]);
            }
            else
            {
                view.servicePlayerInfoViews[i].item_go.SetActive(false);
            }
        }
    }
    void SetPlayerView(ServicePlayerInfoView infoView, AISPlayerData aisPlaserData)
    {
        // Stores the data on the slot for its click handler, clears the server name text, then
        // fills score, name, power, level icon and rank.
        infoView.item_go.SetActive(true);
        infoView.aisPlayerData = aisPlaserData;
        infoView.serverName_txt.text = "";
        infoView.score_txt.text = aisPlaserData.score.ToString();
        infoView.name_txt.text = aisPlaserData.name;
        infoView.power_txt.text = aisPlaserData.power.ToString();
        infoView.icon_sp.spriteName = GetArenaLvIcon((int)aisPlaserData.arenaLv);
        infoView.rank_txt.text = JSUtil.FormatUIString(50506, aisPlaserData.rank);
        JSCHerosCfg herosCfg = CfgMgr.Instance.GetHerosCfg(aisPlaserData.GetCaptainIdFighting());
        // The model comes from the fighting captain's hero config; if none is found the slot keeps
        // any model it already had.
        if (herosCfg != null)
        {
            CreateModel(herosCfg.icon, 120, new Vector3(0, 180, 0), Vector3.zero, infoView.mModel_go, infoView, true);
        }
    }

    string GetArenaLvIcon(int arenalv)
    {
        // Looks up the level config for the given arena level and returns its icon sprite name.
        return ALDAREX.GameDataMgr.arenaInterServiceData.GetCrosspvpRankCfgByType(arenalv).icon;
    }
    void CreateModel(string modelName, float size, Vector3 rotation, Vector3 pos, GameObject parentObj, ServicePlayerInfoView infoView, bool isLock = false)
    {
        // Loaded models are named after modelName, so a slot already showing the same model skips
        // the reload, and a different model is destroyed first.
        if (infoView.modelGo != null)
        {
            if (infoView.modelGo.name == modelName)
            {
                return;
            }
            else
            {
                GameObject.Destroy(infoView.modelGo);
                infoView.modelGo = null;
            }
        }

        // The load operation is stored in assetOperationList; the callback builds the model
        // whenever the asset arrives, possibly after later calls for the same slot.
        assetOperationList.Add(AssetMgr.LoadAssetAsync(EString.EFormat("CombatUnit/{0}.prefab", modelName), ao =>
        {
            GameObject go = GameObject_Instantiate.Instantiate(ao.GetAsset() as GameObject);
            Transform[] tr = go.GetComponentsInChildren<Transform>();
            foreach (Transform g in tr)
            {
                // Every child transform moves to the UI layer so the model renders with the panel.
                g.gameObject.layer = LayerMask.NameToLayer("UI");
            }
            go.transform.parent = parentObj.transform;
            go.name = modelName;
            go.transform.localScale = new Vector3(size, size, size);
            go.transform.localPosition = pos;
            go.transform.rotation = Quaternion.Euler(rotation);

            GameObject.Destroy(go.GetComponent<BoxCollider>());
            // The tint is dark grey by default and lighter grey when isLock is true, as
            // SetPlayerView passes; it is applied through ChangeShader with the two shader names.
            Color color = new Color(60 / 255f, 60 / 255f, 60 / 255f, 255 / 255f);
            if (isLock)
            {
                color = new Color(150 / 255f, 150 / 255f, 150 / 255f, 255 / 255f);
            }
            JSUtil.ChangeShader(go, color, false, "Custom/HanGuoJueSe", "FenneRoShader/Characters/CharactersTemplateWithNormal");
            // If another load for this slot finished in the meantime its model is destroyed, so
            // the last load to complete is the one kept.
            if (infoView.modelGo != null)
            {
                GameObject.Destroy(infoView.modelGo);
            }
            infoView.modelGo = go;

            // Particle systems are deactivated, leaving only the static model in the slot.
            ParticleSystem[] par = go.GetComponentsInChildren<ParticleSystem>();
            foreach (ParticleSystem p in par)
            {
                p.gameObject.SetActive(false);
            }
        }));
    }

    private void OnClickQuickSweep(GameObject go)
    {
        if (IsArenaSweep())
        {
            // The button stays disabled while the check is pending, until the
            // QS_ARENA_UPDATE_BUTTON event or the next SetView enables it.
            SetButtonState(view.QuickSweepBtn_sp.gameObject, false);
            MsgQuickSweep.Instance.ReqCheckArena();
        }
        else
        {
            //您未拥有该快速闯关功能
            ZMG.FloatTextMgr.FloatText(FLOAT_TEXT_ID.ID_TEXT, 0, JSUtil.FormatUIString(600519));
        }
    }

    private void OnBuyChallengeTimes(GameObject go)
    {
        // ChallengeTime is the total allowed, 5 plus bought; buying is refused while 5 or more
        // challenges remain.
        int ChallengeTime = 5 + (int)ALDAREX.GameDataMgr.arenaInterServiceData.buyTimes;
        int a = ChallengeTime - (int)ALDAREX.GameDataMgr.arenaInterServiceData.challengeTimes;
        if (a >=5)
        {
            //次数已满，无需购买
            ZMG.FloatTextMgr.FloatText(FLOAT_TEXT_ID.ID_TEXT, 0, JSUtil.FormatUIString(600522));
            return;
        }
        uint g = 0;
        // Config 1114 holds semicolon-separated count:cost pairs, and the cost kept is from the
        // last pair in listed order whose count is at most ChallengeTime + 1. Example: buyTimes 1
        // gives ChallengeTime 6 and a limit of 7, so "1:10;5:20;10:50" yields 20; if no pair
        // qualifies the cost stays 0.
        string[] all_balance_gold = CfgMgr.Instance.GetAllConfigCfg(1114).string_value.Split(new char[] { ';' });
        foreach (string s in all_balance_gold)
        {
            string[] number_cost = s.Split(new char[] { ':' });
            if (uint.Parse(number_cost[0]) <= ChallengeTime + 1)
            {
                g = uint.Parse(number_cost[1]);
            }
        }

        // The confirm dialog opens only when IsGoldFulfil passes for the cost; its single action
        // sends the buy request through OnBuyChallengeTime.
        if (ALDAREX.GameDataMgr.playerData.IsGoldFulfil(g))
        {
            ALDAREX.FaceCenter.OpenDialogFace(JSUtil.FormatUIString(50554, g), DialogType.None, new System.Action[] { OnBuyChallengeTime }, new string[] { JSUtil.FormatUIString(23), JSUtil.FormatUIString(24) });
        }
    }
    private void OnBuyChallengeTime()
    {
        MsgQuickSweep.Instance.ReqBuyTimes();
    }


    bool IsArenaSweep()
    {
        // Sweep is allowed when our power is at least one opponent's power, and a null list
        // returns false. Example: power 5000 against opponents at 6000 and 4800 returns true at
        // the second.
        bool isSweep = false;
        uint ourPlayerInfoPower = ALDAREX.GameDataMgr.arenaInterServiceData.ourPlayerData.power;
        AISPlayerData[] aisEnemyData = ALDAREX.GameDataMgr.arenaInterServiceData.enemyPlayerGroupDatas;
        if (aisEnemyData == null) { return isSweep; }
        for (int i = 0; i < aisEnemyData.Length; ++i)
        {
            if (ourPlayerInfoPower >= aisEnemyData[i].power)
            {
                isSweep = true;
                break;
            }
        }
        return isSweep;
    }
    private void ResUpdateSweep(ZEvent ev)
    {
        // Each sweep result is matched to an opponent slot by role ID and its animation scheduled
        // 0.5 s apart by result order, with the "i.j" string carrying the result and slot indices.
        Response15019.Target[] arenaArr = ALDAREX.GameDataMgr.quickSweepData.arenaSweepInfo;
        AISPlayerData[] aisEnemyData = ALDAREX.GameDataMgr.arenaInterServiceData.enemyPlayerGroupDatas;
        for (int i = 0; i < arenaArr.Length; ++i)//服务器返回闯关结果
        {
            for (int j = 0; j < aisEnemyData.Length; ++j)//跨服数据
            {
                if (arenaArr[i].roleID == aisEnemyData[j].roleId)
                {
                    allDelayID.Add(BehaviourUtil.DelayCall(0.5f * (i + 1), ArenaSweepAction, i + "." + j));
                }
            }
        }
        // The rewards face opens 0.5 s after the last result's slot. Example: three results
        // animate at 0.5, 1.0 and 1.5 s, and rewards open at 2.0 s.
        allDelayID.Add(BehaviourUtil.DelayCall(0.5f + 0.5f * arenaArr.Length, () =>
        {
            ALDAREX.FaceCenter.OpenRewardsFace();
        }));
    }
    private void UpdateButtonState(ZEvent ev)
    {
        SetButtonState(view.QuickSweepBtn_sp.gameObject, true);
    }
    private void ArenaSweepAction(string numString)
    {
        // Parses the result index and slot index packed by ResUpdateSweep.
        string[] nums = numString.Split(new char[] { '.' });
        int resultIndex = int.Parse(nums[0]);
        int slotIndex = int.Parse(nums[1]);
        Response15019.Target[] arenaArr = ALDAREX.GameDataMgr.quickSweepData.arenaSweepInfo;
        // The explosion shows first; 0.2 s later the marker appears, plays its scale tween and
        // takes the win sprite when isWin is 1, the other sprite for any other value. This nested
        // delay is also tracked for OnClose.
        view.servicePlayerInfoViews[slotIndex].effect_boom_go.SetActive(true);
        allDelayID.Add(BehaviourUtil.DelayCall(0.2f, () =>
        {
            view.servicePlayerInfoViews[slotIndex].succeed_sp.gameObject.SetActive(true);
            JSUtil.PlayTw(view.servicePlayerInfoViews[slotIndex].succeed_sp.GetComponent<TweenScale>());
            if (arenaArr[resultIndex].isWin == 1)
            {
                view.servicePlayerInfoViews[slotIndex].succeed_sp.spriteName = "shengli";
            }
            else
            {
                view.servicePlayerInfoViews[slotIndex].succeed_sp.spriteName = "shibai";
            }
        }));
    }
    /// <summary>
    /// 快速闯竞技场按钮状态
    /// </summary>
    void SetButtonState(GameObject go, bool isState)
    {
        // The red channel and the collider change together, so a disabled button both looks
        // different and ignores clicks.
        go.GetComponent<UISprite>().color = new Color(isState ? 1 : 0, 1, 1);
        go.GetComponent<BoxCollider>().enabled = isState;
    }
}
