/*
 * Mediator for the achievement panel. OnInit takes the shared achievement data, requests it again
 * when the task list does not hold exactly eight entries, builds three reward preview icons and
 * asynchronously spawns eight task rows. OnOpen binds the 3D model display and subscribes to the
 * update and level-up events. Both events lead to UpdateData, which refreshes the rows, stats,
 * level labels, progress bar and next-level reward preview. OnClose removes those listeners and
 * stops the pending level-up effect timer. UpdateData fills row i from data.taskList[i], so it
 * depends on the rows and tasks lining up one to one.
 */
using CEvent;
using ZMG;

public class AchievementFaceMdt : UI.MediatorBase<AchievementFaceView>
{
    public override PanelVO uiData
    {
        get { return PanelData.GetPanelVO(PanelID.AchievementFace); }
    }

    /// <summary>
    /// Shared achievement state, taken from GameDataMgr in OnInit and read by every refresh and
    /// click handler.
    /// </summary>
    private AchievementData data;
    /// <summary>
    /// Task rows, added only when the async prefab load in OnInit completes. Until then the list is
    /// empty and UpdateData fills no rows.
    /// </summary>
    private System.Collections.Generic.List<AchievementItem> itemList;
    /// <summary>
    /// Reward preview slots showing the rewards of the next level, one per reward id/count pair in
    /// the bonus config.
    /// </summary>
    private InstanceIconItem icon01;
    private InstanceIconItem icon02;
    private InstanceIconItem icon03;

    /// <summary>
    /// Handle of the delayed call that hides the level-up effects, kept so OnClose can stop it.
    /// </summary>
    private uint delayID;

    /// <summary>
    /// 面板关闭后的逻辑处理
    /// </summary>
    public override void OnClose()
    {
        BehaviourUtil.StopCoroutine(delayID);
        view.yuxi3D_fbx.UnBind();
        // Removes the same two handlers that OnOpen adds, so a closed panel takes no further
        // refreshes.
        ZEventCenter.RemoveEventListener("EV_ACHIEVEMENT_UPDATA", UpdateData);
        ZEventCenter.RemoveEventListener("EV_ACHIEVEMENT_UPLV", Uplv);
    }

    /// <summary>
    /// 初始化界面内逻辑处理
    /// </summary>
    public override void OnOpen()
    {
        // The display slot is bound before the model is attached. LoadModelFinish then sets its
        // shader, transform and idle animation.
        view.yuxi3D_fbx.Bind(UIModelDisplayType.Type_Achievement);
        UIModelDisplayMgr.Instance.AttachObject(UIModelDisplayType.Type_Achievement, 31415928,LoadModelFinish,false);
        // Refreshes at once only if rows already exist and data was present at init. On the first
        // open the load callback in OnInit does the refresh instead.
        if(itemList.Count>0&&isHaveData)
            UpdateData(null);

        ZEventCenter.AddEventListener("EV_ACHIEVEMENT_UPDATA", UpdateData);
        ZEventCenter.AddEventListener("EV_ACHIEVEMENT_UPLV", Uplv);
    }

    public override void OnDestroy()
    {
        data = null;
        UI.ItemBase.ClearItemBase<AchievementItem>(itemList);
        itemList.Clear();
        icon01.OnDestroy();
        icon02.OnDestroy();
        icon03.OnDestroy();
        icon01 = null;
        icon02 = null;
        icon03 = null;
    }

    /// <summary>
    /// 初始化数据
    /// </summary>
    bool isHaveData = true;
    public override void OnInit()
    {
        // Anchors the bottom group to the panel centre with a zero pixel offset.
        JSUtil.AddUIAnchorByPixel(view.mTransform.Find("Obj_Down").gameObject,
            UIAnchor.Side.Center, UnityEngine.Vector2.zero, go, -1);

        data = ALDAREX.GameDataMgr.achievementData;
        // Stores the world position of the panel's progress label in the shared data object.
        data.targetPos = view.ProgressBar_txt.transform.position;
        // Eight tasks are expected, matching the eight rows built below. Any other count marks the
        // data as missing and requests it, so the rows stay blank until an update event arrives.
        if (data.taskList.Count != 8)
        {
            isHaveData = false;
            MsgAchievement.Instance.ReqInfo();
        }


        itemList = new System.Collections.Generic.List<AchievementItem>();
        icon01=new InstanceIconItem(view.UpLvIcon01_go,IconType.Icon_goods);
        icon02 = new InstanceIconItem(view.UpLvIcon02_go, IconType.Icon_goods);
        icon03 = new InstanceIconItem(view.UpLvIcon03_go, IconType.Icon_goods);

        Ixlarel.Asset.AssetMgr.LoadAssetAsync(AchievementItem.NAME, (ao) =>
        {
            var asset = (UnityEngine.GameObject)ao.GetAsset(); 
            // All eight rows are built even without data, so that a later UpdateData has items to
            // fill. isHaveData is read when the callback runs, not when it was queued.
            for (int i = 0; i < 8; i++)
            {
                var go = NGUITools.AddChild(view.Obj_Left_grd.gameObject, asset);
                AchievementItem item = new AchievementItem();
                item.OnAwake(go);
                if (isHaveData)
                    item.Init(data.taskList[i]);
                itemList.Add(item);
            }
            // Tells the grid to lay out the newly added rows.
            view.Obj_Left_grd.repositionNow = true;
            if (isHaveData)
                UpdateData(null);
        });

        UIEventListener.Get(view.Info_sp.gameObject).onClick = OnHelpClick;
        UIEventListener.Get(view.OneKeyReward_sp.gameObject).onClick = OnOneKeyRewardClick;
        UIEventListener.Get(view.UpLv_sp.gameObject).onClick = OnUpLvClick;

        // Attaches notify markers to the upgrade and one-key claim buttons, each at its own
        // offset.
        ALDAREX.NotifyMgr.CreatNotifyPrefabMC(view.UpLv_sp.gameObject, 60, NotifyType.NT_Achievement_up, new UnityEngine.Vector3(110, 30, 0));
        ALDAREX.NotifyMgr.CreatNotifyPrefabMC(view.OneKeyReward_sp.gameObject, 60, NotifyType.NT_Achievement_reward, new UnityEngine.Vector3(110,40, 0));
    }

    void OnHelpClick(UnityEngine.GameObject go)
    {
        ALDAREX.FaceCenter.OpenHelpFace(JSUtil.FormatUIString(40878), JSUtil.FormatUIString(40879));
    }

    void OnOneKeyRewardClick(UnityEngine.GameObject go)
    {
        // The one-key claim sends reward type 0. When data.isReward() is false, a floating error
        // text is shown instead.
        if (data.isReward())
            MsgAchievement.Instance.ReqReward(0);
        else
            FloatTextMgr.FloatText(FLOAT_TEXT_ID.FERROR, 0, JSUtil.FormatUIString(40881));
    }

    void OnUpLvClick(UnityEngine.GameObject go)
    {
        // A level-up request is sent only when data.isUpLv() allows it. Otherwise an error text is
        // floated.
        if (data.isUpLv())
            MsgAchievement.Instance.ReqLvUp();
        else
            FloatTextMgr.FloatText(FLOAT_TEXT_ID.FERROR, 0, JSUtil.FormatUIString(40882));
    }

    void Uplv(ZEvent e)
    {
        view.ui_yuxi_shengji_go.SetActive(true);
        view.ui_yuxi_tisheng_guang_go.SetActive(true);

        // Both level-up effects stay visible for 3 seconds. The handle goes into delayID so that
        // OnClose can stop the call.
        delayID = BehaviourUtil.DelayCall(3f, () => {
            view.ui_yuxi_shengji_go.SetActive(false);
            view.ui_yuxi_tisheng_guang_go.SetActive(false);
        });
        UpdateData(null);
    }

    void UpdateData(ZEvent e)
    {
        // The loop is bounded by itemList, so with no rows yet nothing is touched. Otherwise it
        // reads taskList by the same index.
        for (int i = 0; i < itemList.Count; i++)
        {
            itemList[i].Init(data.taskList[i]);
        }
        view.Power_txt.text = EString.EFormat("{0}",data.Power);

        // The stat labels show the config of the next level, NowLv+1, not the current one.
        JSCAchievementCfg cfg = CfgMgr.Instance.GetAchievementCfg(data.NowLv+1);
        view.Label_Atk_txt.text = EString.EFormat("{0}",cfg.attack);
        view.Label_Hp_txt.text = EString.EFormat("{0}", cfg.life);
        view.Label_Pd_txt.text = EString.EFormat("{0}", cfg.phy_def);
        view.Label_Md_txt.text = EString.EFormat("{0}", cfg.magic_def);

        view.CurLv_txt.text = EString.EFormat("Lv{0}", data.NowLv);
        // Below 200 the next level is shown, for example NowLv 57 gives Lv57 and Lv58. At 200 or
        // more the label reads Max.
        if (data.NowLv < 200)
            view.NextLv_txt.text = EString.EFormat("Lv{0}", data.NowLv + 1);
        else
            view.NextLv_txt.text = "Max";

        view.ProgressBar_txt.text = EString.EFormat("{0}/{1}", data.NowExp, data.NowMax);
        // Multiplying by 1f forces float division, so NowExp 30 and NowMax 120 give a fill of
        // 0.25. The upgrade-ready effect is shown once NowExp reaches NowMax.
        view.ProgressBar_sp.fillAmount = 1f * data.NowExp / data.NowMax;
        view.ui_yuxi_keshengji_go.SetActive(data.NowExp >= data.NowMax);

        // Reward preview uses cfg.level (already the next level) capped at 200, so at level 199 or
        // above the level-200 rewards are shown.
        int nextlv = cfg.level;
        nextlv = UnityEngine.Mathf.Min(nextlv, 200);
        JSCAchievementBounsCfg rewardCfg = CfgMgr.Instance.GetAchievementBounsCfg(nextlv);
        // Each icon is filled inside the callback given to SetIconType, using one id/count pair
        // from rewardCfg, with tips enabled.
        icon01.SetIconType(() => {
            icon01.GoodsIcon.Initialize((uint)rewardCfg.reward1_id);
            icon01.GoodsIcon.SetGoodNum((uint)rewardCfg.reward1_nb);
            icon01.GoodsIcon.SetTipsFace(true);
        });
        icon02.SetIconType(() => {
            icon02.GoodsIcon.Initialize((uint)rewardCfg.reward2_id);
            icon02.GoodsIcon.SetGoodNum((uint)rewardCfg.reward2_nb);
            icon02.GoodsIcon.SetTipsFace(true);
        });
        icon03.SetIconType(() => {
            icon03.GoodsIcon.Initialize((uint)rewardCfg.reward3_id);
            icon03.GoodsIcon.SetGoodNum((uint)rewardCfg.reward3_nb);
            icon03.GoodsIcon.SetTipsFace(true);
        });
    }

    void LoadModelFinish()
    {
        // The monster config for the same id passed to AttachObject supplies the model id and the
        // offset vectors used to place it.
        JSCMonstersCfg monstersCfg = CfgMgr.Instance.GetMonstersCfg(31415928);
        UIModelDisplayMgr.Instance.ChangeGaoliangShader(UIModelDisplayType.Type_Achievement, monstersCfg.id, false);
        UIModelDisplayMgr.Instance.SetTransform(JSUtil.GetVector3(monstersCfg.offsetPos), JSUtil.GetVector3(monstersCfg.offsetRob),
            UIModelDisplayType.Type_Achievement, monstersCfg.id, 1f);
        UIModelDisplayMgr.Instance.PlayAniamtion(UIModelDisplayType.Type_Achievement, monstersCfg.id, AnimationRunner.AniType.stand_alone);
    }
}
