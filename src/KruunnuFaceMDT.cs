/*
 * Drives a three-stage tower challenge panel. It draws the current map's three groups with their
 * models, stars and playable slot, plus the star-based reward chest, the summed attribute buffs
 * and the free or paid reset button. OnInit subscribes to six KRUUNU_* events and OnDestroy
 * removes the same six. OnOpen binds the buttons, sends Req12001 and registers ZUpdate until
 * OnClose. SetData caches the event's KruunuInfo, works out the playable slot and binds only that
 * slot's click, while UpdateInfo recomputes the chest tier, buff totals and reset price from
 * shared game data. The button handlers read fields set by those two methods (pageId, kruunuCfg,
 * boxInfo, boxLevel, tower_reset, attrDic), so they need them to have run first.
 */
using System;
using System.Collections.Generic;
using CEvent;
using UnityEngine;
using Ixlarel.Asset;
using static Ixlarel.Asset.ABLoadOperation;

/// <summary>
/// Implements IZUpdate so that AllUpdate calls ZUpdate each frame while the panel is registered.
/// </summary>
public class KruunnuFaceMdt : UI.MediatorBase<KruunuFaceView>, IZUpdate
{
    /// <summary>
    /// 是否打开购买游戏中buff
    /// </summary>
    private bool isOpenBuyBuff = false;
    /// <summary>
    /// Holds every async load started by CreateModel; the list only grows until OnDestroy handles
    /// each entry and empties it.
    /// </summary>
    List<AssetOperation> assetOperationList = new List<AssetOperation>();
    /// <summary>
    /// layer is the stage number of the last clicked group across pages, (pageId - 1) * 3 + slot;
    /// _layer keeps only the slot, 1 to 3, and OnBtn_All sets it back to 1.
    /// </summary>
    private int layer;
    private int _layer = 1;
    /// <summary>
    /// The last KruunuInfo delivered through KRUUNU_SetData; SetData keeps the previous one when an
    /// event carries no argument, and GetGroupDataByID reads it directly.
    /// </summary>
    KruunuInfo kruunuData;
    JSCTowerCfg kruunuCfg;
    /// <summary>
    /// Rebuilt on each SetData; SetView appends one config per call, so the list ends up in group
    /// 1, 2, 3 order.
    /// </summary>
    List<JSCTowerGroupCfg> kruunuGroupCfg;
    private int towerCount = 1;// 当前地图，第几个挑战的
    private int lockLevelData = 1;
    private CheckPointUnit checkPoint;
    private int pageId;
    private int mapStar;
    /// <summary>
    /// Summed attribute bonuses keyed by attribute name, cleared and refilled by UpdateInfo and
    /// passed whole to the attribute panel by OnBtn_More.
    /// </summary>
    Dictionary<string, RuneAddAttribute> attrDic = new Dictionary<string, RuneAddAttribute>();
    private string[] boxInfo;       //每一层的奖励配置信息
    private bool isBoxActive;        //当前层是否已经满足领取条件
    /// <summary>
    /// One-based chest tier: boxFlag + 1 while boxFlag is inside the configured tier list,
    /// otherwise the list's length.
    /// </summary>
    private uint boxLevel;
    /// <summary>
    /// Reset price set by UpdateInfo: 0 while free resets remain, -1 when resets are used up,
    /// otherwise the cost from the tower cost config.
    /// </summary>
    private int tower_reset;
    /// <summary>
    /// Seconds that OpenBox waits, with input masked, before it switches the chest sprite and opens
    /// the rewards face.
    /// </summary>
    private float doTime = 0.2f;

   
    public override PanelVO uiData
    {
        get
        {
            return PanelData.GetPanelVO(PanelID.KruunuFace);
        }
    }

    public override void OnDestroy()
    {
        base.OnDestroy();
        // Only the references are dropped here; the model instances are destroyed in Reset.
        modelObjects.Clear();
        // Unsubscribes the same six event names and handlers that OnInit subscribed.
        ZEventCenter.RemoveEventListener("KRUUNU_UpdateInfo_Buff", UpdateInfo);
        ZEventCenter.RemoveEventListener("KRUUNU_SetData", SetData);
        ZEventCenter.RemoveEventListener("KRUUNU_SweepData", SweepData);
        ZEventCenter.RemoveEventListener("KRUUNU_OpenBox", OpenBox);
        ZEventCenter.RemoveEventListener("KRUUNU_OpenBuyBuff", OpenBuyBuff);
        ZEventCenter.RemoveEventListener("KRUUNU_OpenShuXingJiaCheng", OpenShuXingJiaCheng);
        // Calls ClearOnLoad on each load handle kept by CreateModel, skipping null entries, before
        // the list is emptied.
        for (int i = 0; i < assetOperationList.Count; i++) {
            if (assetOperationList[i] != null)
            {
                assetOperationList[i].ClearOnLoad();
            }
        }
        assetOperationList.Clear();
    }

    public override void OnClose()
    {
        // Stops the ZUpdate calls; OnOpen registers again on the next open, so a parked
        // isOpenBuyBuff request waits until then.
        AllUpdate.RemoveUpdate(this);
    }

    /// <summary>
    /// 接口初始化
    /// </summary>
    public override void OnInit()
	{
		ZEventCenter.AddEventListener("KRUUNU_UpdateInfo_Buff", UpdateInfo);
        ZEventCenter.AddEventListener("KRUUNU_SetData", SetData);
        ZEventCenter.AddEventListener("KRUUNU_SweepData", SweepData);
        ZEventCenter.AddEventListener("KRUUNU_OpenBox", OpenBox);
        ZEventCenter.AddEventListener("KRUUNU_OpenBuyBuff", OpenBuyBuff);
        ZEventCenter.AddEventListener("KRUUNU_OpenShuXingJiaCheng", OpenShuXingJiaCheng);

        // Attaches the free-reset notice to the reset button, two depths above it; Notify then
        // gives it the current NotifyKruunu state.
        ALDAREX.NotifyMgr.CreatNotifyPrefabOnBack(view.ResetingBtn_sp.gameObject, view.ResetingBtn_sp.depth + 2, NotifyType.NotifyTip_Kruunu_Free_Reset, new Vector3(143.52f, 27.28f, 0));
        Notify(null);
        // Reset starts the panel with the closed chest sprite, no input mask and no leftover
        // models; both effects stay hidden until SetView places them.
        Reset();
        this.view.EffectGuang_go.SetActive(false);
        this.view.EffectCS_go.SetActive(false);
    }

    /// <summary>
    /// 打开购买游戏中buff界面
    /// </summary>
    /// <param name="ev"></param>
    private void OpenBuyBuff(ZEvent ev)
    {
        // Clears any earlier parked request first, so only the latest event decides whether one is
        // pending.
        isOpenBuyBuff = false;
        // Nothing opens unless sweep buff times remain; if the buff face is already open or still
        // opening, the request is parked in isOpenBuyBuff for ZUpdate instead of opening the face
        // a second time.
        if (ALDAREX.GameDataMgr.kruunuData.kruunuAttrInfo.sweepBuffTimes > 0)
        {
            if (ALDAREX.FaceCenter.kruunnuBuffInfoFaceMdt.isOpen || ALDAREX.FaceCenter.kruunnuBuffInfoFaceMdt.isOpening)
            {
                isOpenBuyBuff = true;
            }
            else
            {
                ALDAREX.FaceCenter.OpenKruunnuBuffInfoFaceMdt(false);
            }
        }
    }

    /// <summary>
    /// 每帧输出
    /// </summary>
    public void ZUpdate()
    {
        // Runs the parked request once the buff face is fully closed and no quick sweep is
        // running, then clears the flag so the face opens once.
        if (isOpenBuyBuff && !ALDAREX.FaceCenter.kruunnuBuffInfoFaceMdt.isOpen && !ALDAREX.FaceCenter.kruunnuBuffInfoFaceMdt.isOpening && !ALDAREX.GameDataMgr.quickSweepData.isQuickSweep)
        {
            ALDAREX.FaceCenter.OpenKruunnuBuffInfoFaceMdt(false);
            isOpenBuyBuff = false;
        }
    }

    private void OpenBox(ZEvent z)
    {
        // fullmask blocks clicks through the doTime delay and stays up until the rewards face
        // calls openFinish.
        view.fullmask_go.SetActive(true);
        BehaviourUtil.DelayCall(doTime, () =>
        {
            // The clicked chest sprite stays until Reset sets it back.
            view.Box_sp.spriteName = "baoxiang dianji";
            Action openFinish = () =>
            {
                view.fullmask_go.SetActive(false);

                // Config 78 picks the follow-up: if its int_value is 1 the hidden box face opens;
                // otherwise, including when the config is missing, Req12001 asks for fresh data.
                JSCAllConfigCfg doubleWeekOpen = CfgMgr.Instance.GetAllConfigCfg(78);    //获取双周斩开关配置内容
                if (doubleWeekOpen != null && doubleWeekOpen.int_value == 1)
                {
                    ALDAREX.FaceCenter.OpenKruunnuHideBoxFaceMdt();
                }
                else
                {
                    MsgKruunu.Instance.Req12001();
                }
            };
            // openFinish is passed as the rewards face's completion callback, so the mask comes
            // off only when that face finishes.
            ALDAREX.FaceCenter.OpenRewardsFace(null, openFinish);
        });
    }

    private void Notify(ZEvent e)
    {
        // UpdateInfo also calls this, so the notice follows every refresh.
        ALDAREX.NotifyMgr.Notify(NotifyType.NotifyTip_Kruunu_Free_Reset, ALDAREX.GameDataMgr.kruunuData.NotifyKruunu());
    }
    #region 界面打开
    public override void OnOpen()
    {
        // Anchors the full-screen mask to the panel's game object with fixed offsets.
        JSUtil.SetAnchor(view.mTransform.Find("downLable/fullmask").GetComponent<UIWidget>(), 540, -540, -2, -2, go);
        UIDongHua();
        // Cleared marks and star sprites start hidden; SetView turns on only what each group's
        // data earns.
        this.view.dao1_go.SetActive(false);
        this.view.dao2_go.SetActive(false);
        this.view.dao3_go.SetActive(false);
        this.view.star1_1_sp.gameObject.SetActive(false);
        this.view.star1_2_sp.gameObject.SetActive(false);
        this.view.star1_3_sp.gameObject.SetActive(false);
        this.view.star2_1_sp.gameObject.SetActive(false);
        this.view.star2_2_sp.gameObject.SetActive(false);
        this.view.star2_3_sp.gameObject.SetActive(false);
        this.view.star3_1_sp.gameObject.SetActive(false);
        this.view.star3_2_sp.gameObject.SetActive(false);
        this.view.star3_3_sp.gameObject.SetActive(false);

        // Moves the panel to z 800 and keeps its x and y.
        view.mTransform.localPosition = new Vector3(view.mTransform.localPosition.x, view.mTransform.localPosition.y, 800);
        UIEventListener.Get(view.Box_sp.gameObject).onClick = this.OnBtn_Box;
        UIEventListener.Get(view.ShopBtn_sp.gameObject).onClick = this.OnBtn_Shop;
        UIEventListener.Get(view.ResetingBtn_sp.gameObject).onClick = this.OnBtn_Reset;
        UIEventListener.Get(view.AllBtn_sp.gameObject, 223).onClick = this.OnBtn_All;
        UIEventListener.Get(view.moreBtn_sp.gameObject).onClick = this.OnBtn_More;
        // Both chest buttons open the same tier preview; UpdateInfo shows one of them at a time.
        UIEventListener.Get(view.baoxiangOpenBtn_sp.gameObject).onClick = this.OnBtn_OpenBox;
        UIEventListener.Get(view.baoxiangCloseBtn_sp.gameObject).onClick = this.OnBtn_OpenBox;
        // Requests the tower state and registers for per-frame updates; UpdateInfo renders
        // whatever the cached game data already holds in the meantime.
        MsgKruunu.Instance.Req12001();
        AllUpdate.AddUpdate(this);
        UpdateInfo(null);
    }

    /// <summary>
    /// Ui动画
    /// </summary>
    void UIDongHua()
    {
        // Each of the four widgets is placed at its tween's start point, then the tween is rewound
        // and enabled, so the slide-in plays from the start on every open.
        this.view.ShopBtn_sp.transform.localPosition = this.view.ShopBtn_sp.GetComponent<TweenPosition>().from;
        this.view.ShopBtn_sp.GetComponent<TweenPosition>().ResetToBeginning();
        this.view.ShopBtn_sp.GetComponent<TweenPosition>().enabled = true;
        this.view.Box_sp.transform.localPosition = this.view.Box_sp.GetComponent<TweenPosition>().from;
        this.view.Box_sp.GetComponent<TweenPosition>().ResetToBeginning();
        this.view.Box_sp.GetComponent<TweenPosition>().enabled = true;
        this.view.xia_go.transform.localPosition = this.view.xia_go.GetComponent<TweenPosition>().from;
        this.view.xia_go.GetComponent<TweenPosition>().ResetToBeginning();
        this.view.xia_go.GetComponent<TweenPosition>().enabled = true;
        this.view.tiaozhanbg_go.transform.localPosition = this.view.tiaozhanbg_go.GetComponent<TweenPosition>().from;
        this.view.tiaozhanbg_go.GetComponent<TweenPosition>().ResetToBeginning();
        this.view.tiaozhanbg_go.GetComponent<TweenPosition>().enabled = true;
    }
    #endregion

    public override int needPanelNum
    {
        get
        {
            return 10;
        }
    }

    /// <summary>
    /// 打开宝箱
    /// </summary>
    /// <param name="go"></param>
    private void OnBtn_OpenBox(GameObject go)
    {
        // boxInfo and boxLevel come from UpdateInfo. Field 1 of the tier entry is parsed as uint,
        // and the text pairs historyStar with the tier threshold in field 0, for example "12/15".
        ALDAREX.FaceCenter.OpenBoxRewardsFace(uint.Parse(boxInfo[1]), ALDAREX.GameDataMgr.kruunuData.kruunuAttrInfo.historyStar + "/" + boxInfo[0], boxLevel, 0, isBoxActive);
    }
    public void OnBtn_More(GameObject obj)
    {
        // Copies every summed attribute into a new list, not only the two shown in AttrInfo_txt.
        List<RuneAddAttribute> attrData = new List<RuneAddAttribute>(attrDic.Values);
        ALDAREX.FaceCenter.OpenShuXingJiaCheng(attrData, -500);
    }
    /// <summary>
    /// 打开属性加成界面
    /// </summary>
    private void OpenShuXingJiaCheng(ZEvent ev)
    {
        // Waits 0.1 seconds and then opens the attribute panel through OnBtn_More.
        BehaviourUtil.DelayCall(0.1f, () =>
        {
            OnBtn_More(null);
        });
    }

    public void OnBtn_Box(GameObject obj)
    {
        // kruunuCfg and mapStar come from the last SetData.
        ALDAREX.FaceCenter.OpenKruunnuRewardInfoFaceMdt(kruunuCfg, mapStar);
    }
    public void OnBtn_Level1(GameObject obj)
    {
        // Turns slot 1 into a stage number across pages; for example, pageId 2 gives (2 - 1) * 3 +
        // 1 = 4. SetData binds these handlers only for the playable slot.
        layer = ((pageId - 1) * 3) + 1;
        _layer = 1;
        OpenInfo(kruunuCfg.tower_group1, layer);
    }
    public void OnBtn_Level2(GameObject obj)
    {
        layer = ((pageId - 1) * 3) + 2;
        _layer = 2;
        OpenInfo(kruunuCfg.tower_group2, layer);
    }
    public void OnBtn_Level3(GameObject obj)
    {
        layer = ((pageId - 1) * 3) + 3;
        _layer = 3;
        OpenInfo(kruunuCfg.tower_group3, layer);
    }


    public void SweepData(ZEvent ze)
    {
        // Runs after the sweep rewards face and opens the buff face only if sweep buff times
        // remain and no quick sweep is active.
        Action cb = (() =>
        {
            if (ALDAREX.GameDataMgr.kruunuData.kruunuAttrInfo.sweepBuffTimes > 0 && !ALDAREX.GameDataMgr.quickSweepData.isQuickSweep)
            {
                ALDAREX.FaceCenter.OpenKruunnuBuffInfoFaceMdt(false);
            }
        });
        ALDAREX.FaceCenter.OpenKruunnuRewardsFaceMdt(cb);
    }


    /// <param name="layer">难度</param>
    private void OpenInfo(int groupId, int layer)
    {
        // The info face opens only for a group the server listed whose customID is not above zero,
        // the same test SetView uses to build a model instead of showing stars; otherwise the
        // click does nothing.
        GroupData data = GetGroupDataByID(groupId);
        JSCTowerGroupCfg cfg = CfgMgr.Instance.GetTowerGroupCfg(groupId);
        if (data != null && data.customID <= 0)
        {
            ALDAREX.FaceCenter.OpenKruunnuInfoFaceMdt(pageId, groupId, layer, data);
        }
    }

    public void OnBtn_Shop(GameObject obj)
    {
        if (ALDAREX.GameDataMgr.shopData.IsOpen(CfgMgr.Instance.GetShoppingCfg(2), true))
        {
            ALDAREX.FaceCenter.OpenShopFace(2);
        }
    }

    public void OnBtn_Reset(GameObject obj)
    {
        // Dialog 50042 asks for confirmation. On Sure, the gold check runs against tower_reset
        // from UpdateInfo before Req12015 is sent, so a free reset checks 0; UpdateInfo disables
        // the button in the -1 case.
        ALDAREX.FaceCenter.OpenDialogFace(JSUtil.FormatUIString(50042), DialogType.Cancel_Sure, new Action[] { () => {
            if (ALDAREX.GameDataMgr.playerData.IsGoldFulfil((uint)tower_reset))
            {
                MsgKruunu.Instance.Req12015();
            }
        } }, null, false, true, 0, -500);
        
    }

    public void OnBtn_All(GameObject obj)
    {
        // _layer goes back to slot 1 before Req12029 is sent.
        _layer = 1;
        MsgKruunu.Instance.Req12029();
    }

    /// <summary>
    /// Model instances created by CreateModel; Reset destroys them and empties the list.
    /// </summary>
    private List<GameObject> modelObjects = new List<GameObject>();
    /// <summary>
    /// 重置
    /// </summary>
    private void Reset()
    {
        this.view.fullmask_go.SetActive(false);
        this.view.Box_sp.spriteName = "baoxiang changtai";
        // Destroys the models from the previous render so that the rebuild in SetData does not
        // stack new models on old ones.
        for (int i = 0; i < modelObjects.Count; i++)
        {
            if (modelObjects[i] != null)
            {
                GameObject.Destroy(modelObjects[i]);
            }
        }
        modelObjects.Clear();
    }


    /// <summary>
    /// 创建模型
    /// </summary>
    /// <param name="modelName"></param>
    /// <param name="size"></param>
    /// <param name="rotation"></param>
    private void CreateModel(string modelName, float size,Vector3 rotation,GameObject parentObj,bool isLock=false)
    {
        // Loads CombatUnit/<modelName>.prefab; the handle is kept so OnDestroy can reach it.
        assetOperationList.Add(AssetMgr.LoadAssetAsync(EString.EFormat("CombatUnit/{0}.prefab", modelName), (ao =>
        {
            GameObject model = GameObject_Instantiate.Instantiate((GameObject)ao.GetAsset());
            // Every child moves to the UI layer so the model renders with the interface.
            foreach (Transform tr in model.GetComponentsInChildren<Transform>())
            {
                tr.gameObject.layer = LayerMask.NameToLayer("UI");
            }
            model.transform.parent = parentObj.transform;
            model.transform.localScale = new Vector3(size, size, size);
            model.transform.localPosition = Vector3.zero;
            // Sets the world rotation from the Euler angles, not the local rotation.
            model.transform.rotation = Quaternion.Euler(rotation);
            // Registering the model here lets Reset destroy it later.
            modelObjects.Add(model);
            // Models get a dark tint of 60/255 per channel by default; the isLock slot gets
            // 150/255 instead, so the playable group looks brighter.
            Color color= new Color(0.23529412f, 0.23529412f, 0.23529412f, 1f);
            if (isLock)
            {
                color = new Color(150f / 255f, 150f / 255f, 150f / 255f, 1f);
            }
            JSUtil.ChangeShader(model,color, false);
            // Particle children are switched off, so the model shows without its effects.
            ParticleSystem[] particlesCompents = model.GetComponentsInChildren<ParticleSystem>();
            foreach (ParticleSystem particle in particlesCompents)
            {
                particle.gameObject.SetActive(false);
            }
            
        })));
    }

    /// <summary>
    /// 接口赋值
    /// </summary>
    /// <param name="ev"></param>
    public void SetData(ZEvent ev)
    {
        // Reset runs first, so the last render's models are destroyed before SetView loads new
        // ones.
        Reset();
        // An event with no argument re-renders the cached kruunuData.
        if (ev != null && ev.arg != null)
        {
            kruunuData = (KruunuInfo)ev.arg;
        }
        if (kruunuData != null)
        {
            mapStar = (int)kruunuData.mapStar;
            pageId = (int)kruunuData.mapId;
            // Without a tower config for the map, the panel stays as Reset left it.
            kruunuCfg = CfgMgr.Instance.GetTowerCfg(pageId);
            if (kruunuCfg == null)
            {
                return;
            }
            kruunuGroupCfg = new List<JSCTowerGroupCfg>();
            // Label numbers continue across pages: pageId 3 gives lableStart 6 and labels 7, 8 and
            // 9.
            int lableStart = (pageId - 1) * 3;
            // lockLevel ends at the last of the three groups, checked in order, that has a
            // customID above zero and at least one star; 0 if none does.
            int lockLevel = 0;
            GroupData data = GetGroupDataByID(kruunuCfg.tower_group1);
            if (data != null && data.customID > 0 && data.star > 0)
            {
                lockLevel = 1;
            }
            data = GetGroupDataByID(kruunuCfg.tower_group2);
            if (data != null && data.customID > 0 && data.star > 0)
            {
                lockLevel = 2;
            }

            data = GetGroupDataByID(kruunuCfg.tower_group3);
            if (data != null && data.customID > 0 && data.star > 0)
            {
                lockLevel = 3;
            }
            // The increment points at the next slot. If group 1 is cleared with 2 stars and the
            // others are not, lockLevel goes 1 then 2, so only slot 2 is clickable; with all three
            // cleared it becomes 4 and no slot gets a handler.
            lockLevel++;
            // The last argument marks the playable slot; SetView gives it the selection frame, the
            // glow and the lighter model tint.
            SetView(kruunuCfg.tower_group1, view.IconModel1_go, this.view.dao1_go, this.view.yinying1_go, this.view.Select1_go , this.view.lable1_txt, this.view.star1_1_sp, this.view.star1_2_sp, this.view.star1_3_sp, lableStart + 1, lockLevel == 1);
            if (lockLevel == 1)
            {
                // Only the playable slot gets a click handler; the other slots are set to null so
                // a handler from an earlier render does not stay bound.
                UIEventListener.Get(view.Level1_go).onClick = OnBtn_Level1;
            }
            else
            {
                UIEventListener.Get(view.Level1_go).onClick = null;
            }

            SetView(kruunuCfg.tower_group2, view.IconModel2_go, this.view.dao2_go,this.view.yinying2_go, this.view.Select2_go, this.view.lable2_txt, this.view.star2_1_sp, this.view.star2_2_sp, this.view.star2_3_sp, lableStart + 2, lockLevel == 2);
            if (lockLevel == 2)
            {
                UIEventListener.Get(view.Level2_go).onClick = OnBtn_Level2;
            }
            else
            {
                UIEventListener.Get(view.Level2_go).onClick = null;
            }

            SetView(kruunuCfg.tower_group3, view.IconModel3_go, this.view.dao3_go, this.view.yinying3_go, this.view.Select3_go, this.view.lable3_txt, this.view.star3_1_sp, this.view.star3_2_sp, this.view.star3_3_sp, lableStart + 3, lockLevel == 3);
            if (lockLevel == 3)
            {
                UIEventListener.Get(view.Level3_go).onClick = OnBtn_Level3;
            }
            else
            {
                UIEventListener.Get(view.Level3_go).onClick = null;
            }

            // UpdateInfo refreshes the shared texts, chest and buffs after the groups are drawn.
            UpdateInfo(null);

            GroupData checkData = null;
            // With sweep buff times left and no quick sweep, the buff face opens with false.
            // Otherwise, while group 1 is still unplayed, it opens with true only if no buff was
            // bought and no quick sweep runs, and the method returns either way, so the chest
            // request below is skipped at the start of a map.
            if (ALDAREX.GameDataMgr.kruunuData.kruunuAttrInfo.sweepBuffTimes > 0 && !ALDAREX.GameDataMgr.quickSweepData.isQuickSweep)
            {
                ALDAREX.FaceCenter.OpenKruunnuBuffInfoFaceMdt(false);
            }
            else
            {
                checkData = GetGroupDataByID(kruunuCfg.tower_group1);
                if (checkData != null && checkData.customID <= 0)
                {
                    if (kruunuData.isBuyBuff == 0 && !ALDAREX.GameDataMgr.quickSweepData.isQuickSweep)
                    {
                        ALDAREX.FaceCenter.OpenKruunnuBuffInfoFaceMdt(true);
                    }
                    return;
                }
            }

            // Sends Req12017 when group 3 has a customID above zero and isBox is 0.
            checkData = GetGroupDataByID(kruunuCfg.tower_group3);
            if (checkData != null && checkData.customID > 0 && kruunuData.isBox == 0)
            {
                MsgKruunu.Instance.Req12017();
            }
        }
    }

    /// <summary>
    /// 设置View
    /// </summary>
    /// <param name="tower_group1"></param>
    /// <param name="parentModel"></param>
    /// <param name="dao"></param>
    /// <param name="lable1_txt"></param>
    /// <param name="star1_1_sp"></param>
    /// <param name="star1_2_sp"></param>
    /// <param name="star1_3_sp"></param>
    /// <param name="level"></param>
    private void SetView(int tower_group1, GameObject parentModel,GameObject dao,GameObject yinying,GameObject Select_go, UILabel lable1_txt, UISprite star1_1_sp, UISprite star1_2_sp, UISprite star1_3_sp, int level, bool isLock = false)
    {
        GroupData data = GetGroupDataByID(tower_group1);
        JSCTowerGroupCfg cfg = CfgMgr.Instance.GetTowerGroupCfg(tower_group1);
        // The label shows stage number level through string 50003 unless the group is cleared with
        // stars, which blanks it.
        lable1_txt.text = JSUtil.FormatUIString(50003, level);
        // Defaults are cleared mark off and shadow on; the branches below change them.
        dao.SetActive(false);
        yinying.SetActive(true);
        if (data != null)
        {
            uint stars = 0;
            // A customID above zero shows the group's stars and, with at least one star, the
            // cleared mark in place of the shadow, selection and label. Otherwise a model is
            // loaded and stars stays 0.
            if (data.customID > 0)
            {
                stars = data.star;
                if (data.star > 0)
                {
                    dao.SetActive(true);
                    yinying.SetActive(false);
                    Select_go.SetActive(false);
                    lable1_txt.text = string.Empty;
                }
            }
            else
            {
                CreateModel(cfg.icon, cfg.size, JSUtil.FormatVector3ByStr(cfg.offsetRob), parentModel,isLock);

                if (isLock)
                {
                    Select_go.SetActive(true);
                    // The one-second CS effect plays once after a win, because IsFightWin is set
                    // to false here and the next render skips it; the glow is moved under the
                    // selection frame on every render of the playable slot.
                    if (ALDAREX.GameDataMgr.kruunuData.IsFightWin)
                    {
                        view.EffectCS_go.transform.parent = Select_go.transform;
                        view.EffectCS_go.transform.localPosition = Vector3.zero;
                        this.view.EffectCS_go.SetActive(true);
                        BehaviourUtil.DelayCall(1, () =>
                        {
                            this.view.EffectCS_go.SetActive(false);
                        });
                  
                        ALDAREX.GameDataMgr.kruunuData.IsFightWin = false;
                    }
                    view.EffectGuang_go.transform.parent = Select_go.transform;
                    view.EffectGuang_go.transform.localPosition = Vector3.zero;
                    this.view.EffectGuang_go.SetActive(true);
                }
                else
                {
                    Select_go.SetActive(false);
                }
                
            }
            // 0 stars hides all three sprites, 1 shows the first, 2 shows the first two, and 3 or
            // more shows all three.
            star1_1_sp.gameObject.SetActive(stars != 0);
            star1_2_sp.gameObject.SetActive(stars > 1);
            star1_3_sp.gameObject.SetActive(stars > 2);
        }
        else
        {
            // When group data is missing, the ID is logged and the star sprites are left
            // unchanged.
            UnityEngine.Debug.LogError("数据错误:" + tower_group1);
        }
        // cfg is appended even when group data is missing, which keeps one entry per slot.
        kruunuGroupCfg.Add(cfg);
    }

    private GroupData GetGroupDataByID(int groupID)
    {
        // A null result means the server sent no entry for this group. Callers in SetData check
        // for it before reading its fields.
        GroupData[] groups = kruunuData.groupDatas;
        // Linear search over the server's group list; the first entry with a matching groupID is
        // returned.
        for (int i = 0; i < groups.Length; i++)
        {
            if (groups[i].groupID == groupID)
            {
                return groups[i];
            }
        }
        UnityEngine.Debug.LogError("服务器和客户端配置不一致！,服务器配置中没有" + groupID + "组ID");
        return null;
    }

    public void UpdateInfo(ZEvent ev)
    {
        Notify(null);
        // attrDic is rebuilt from scratch on each call, so totals do not carry over between
        // refreshes.
        attrDic.Clear();
        this.view.HightStar_txt.text = JSUtil.FormatUIString(50014, ALDAREX.GameDataMgr.kruunuData.kruunuAttrInfo.historyStar);//历史最高星数
        this.view.PageStar_txt.text = JSUtil.FormatUIString(50015, ALDAREX.GameDataMgr.kruunuData.kruunuAttrInfo.presentStar);//当前挑战章节星数：
        this.view.CountLable_txt.text = JSUtil.FormatUIString(50000, ALDAREX.GameDataMgr.kruunuData.kruunuAttrInfo.star);//塔石数量
        // Config 1095 holds tier entries separated by ';', each split on ','; field 0 is compared
        // with historyStar, and OnBtn_OpenBox passes field 1 on.
        string rewardstring = CfgMgr.Instance.GetAllConfigCfg(1095).string_value;    //不同塔层数的奖励内容及客户端显示
        string[] AllReward = rewardstring.Split(';');    //每层的独立信息
        boxInfo = null;
        // In range, boxFlag picks the current tier: with 3 tiers, boxFlag 1 gives entry 1 and
        // boxLevel 2. Past the end (boxFlag 3), the last entry is used, boxLevel is 3, the open
        // chest button shows and isBoxActive is false.
        if (ALDAREX.GameDataMgr.kruunuData.kruunuAttrInfo.boxFlag < AllReward.Length)
        {
            boxInfo = AllReward[ALDAREX.GameDataMgr.kruunuData.kruunuAttrInfo.boxFlag].Split(',');    //每层的独立信息
            boxLevel = ALDAREX.GameDataMgr.kruunuData.kruunuAttrInfo.boxFlag + 1;    //奖励数需要加1
        }
        if (boxInfo == null)
        {
            boxInfo = AllReward[AllReward.Length - 1].Split(',');    //每层的独立信息
            boxLevel = (uint)AllReward.Length;
            this.view.baoxiangOpenBtn_sp.gameObject.SetActive(true);
            this.view.baoxiangCloseBtn_sp.gameObject.SetActive(false);
            isBoxActive = false;
        }
        else
        {
            this.view.baoxiangOpenBtn_sp.gameObject.SetActive(false);
            this.view.baoxiangCloseBtn_sp.gameObject.SetActive(true);
            // The tier is claimable once historyStar reaches field 0; for example, 15 stars
            // against "12" is active. boxEffect_go follows this flag.
            isBoxActive = ALDAREX.GameDataMgr.kruunuData.kruunuAttrInfo.historyStar >= int.Parse(boxInfo[0]);
        }
        this.view.baoxiang_txt.text = ALDAREX.GameDataMgr.kruunuData.kruunuAttrInfo.historyStar + "/" + boxInfo[0];
        this.view.boxEffect_go.SetActive(isBoxActive);
        string attrStr1 = string.Empty;
        string attrStr2 = string.Empty;
        int count = 0;
        List<AttrBuffData> towerBuffData = ALDAREX.GameDataMgr.kruunuData.kruunuAttrInfo.GetBuffData();    //增加属性组ID
        List<JSCTowerbuffCfg> towerBuffDataSort = new List<JSCTowerbuffCfg>();    //用于展示排序的血增加属性数据
        //按序号排序
        for (int i = 0; i < towerBuffData.Count; i++)
        {
            // Looks up the config for each owned buff, then sorts the configs by sequence so
            // attributes enter attrDic in that order.
            towerBuffDataSort.Add(CfgMgr.Instance.GetTowerbuffCfg((int)towerBuffData[i].buffID));
        }
        towerBuffDataSort.Sort((JSCTowerbuffCfg buff1, JSCTowerbuffCfg buff2) => { return JSUtil.CompareTo(buff1.sequence, buff2.sequence); });

        for (int i = 0; i < towerBuffDataSort.Count; i++)
        {
            JSCTowerbuffCfg cfg = towerBuffDataSort[i];
            if (!string.IsNullOrEmpty(cfg.buff1))
            {
                // The first buff that adds an attribute sets its isPer from value1; later buffs
                // adding to the same key keep that choice.
                if (!attrDic.ContainsKey(cfg.buff1))
                {
                    RuneAddAttribute data = new RuneAddAttribute();
                    data.key = cfg.buff1;
                    data.isPer = cfg.value1 > 0;
                    attrDic.Add(cfg.buff1, data);
                }
                AttrBuffData selectData = null;
                for (int k = 0; k < towerBuffData.Count; k++)
                {
                    if (cfg.id == towerBuffData[k].buffID)
                    {
                        selectData = towerBuffData[k];
                        break;
                    }
                }
                // bonus is value1 times buffCount for a percent attribute, otherwise fixed_value1
                // times buffCount. The percent share is divided by 100 in integer math for each
                // buff before summing: value1 250 with buffCount 3 gives 750 and adds 7.
                int bonus = attrDic[cfg.buff1].isPer ? cfg.value1 * (int)selectData.buffCount : cfg.fixed_value1 * (int)selectData.buffCount;
                attrDic[cfg.buff1].value += attrDic[cfg.buff1].isPer ? bonus / 100 : bonus;

                attrStr1 += JSUtil.GetBrownTxt(JSUtil.GetAttributeName(cfg.buff1)) + " " + (attrDic[cfg.buff1].isPer ? JSUtil.GetGreenTxt("+" + bonus / 100 + "%    ") : JSUtil.GetGreenTxt("+" + bonus + "    "));
            }

            if (!string.IsNullOrEmpty(cfg.buff2))
            {
                if (!attrDic.ContainsKey(cfg.buff2))
                {
                    RuneAddAttribute data = new RuneAddAttribute();
                    data.key = cfg.buff2;
                    data.isPer = cfg.value2 > 0;
                    attrDic.Add(cfg.buff2, data);
                }
                // Follows the same steps as buff1, using value2 and fixed_value2 and finding the
                // owned entry by config id.
                AttrBuffData selectData2 = towerBuffData[i];
                for (int k = 0; k < towerBuffData.Count; k++)
                {
                    if (cfg.id == towerBuffData[k].buffID)
                    {
                        selectData2 = towerBuffData[k];
                        break;
                    }
                }
                int bonus = attrDic[cfg.buff2].isPer ? cfg.value2 * (int)selectData2.buffCount : cfg.fixed_value2 * (int)selectData2.buffCount;
                attrDic[cfg.buff2].value += attrDic[cfg.buff2].isPer ? bonus / 100 : bonus;

                attrStr1 += JSUtil.GetBrownTxt(JSUtil.GetAttributeName(cfg.buff2)) + " " + (attrDic[cfg.buff2].isPer ? JSUtil.GetGreenTxt("+" + bonus / 100 + "%    ") : JSUtil.GetGreenTxt("+" + bonus + "    "));
            }
        }


        // Only the first two entries the dictionary enumerates go into AttrInfo_txt; OnBtn_More
        // shows all of them.
        Dictionary<string, RuneAddAttribute>.Enumerator enumerator = attrDic.GetEnumerator();
        while (enumerator.MoveNext())
        {
            if (count < 2)
            {
                attrStr2 += JSUtil.GetBrownTxt(JSUtil.GetAttributeName(enumerator.Current.Key)) + " " + (enumerator.Current.Value.isPer ? JSUtil.GetGreenTxt("+" + enumerator.Current.Value.value + "%  ") : JSUtil.GetGreenTxt("+" + enumerator.Current.Value.value + "  "));
            }
            count++;
        }

        // Reset pricing uses the player's VIP row. Below tower_free, resets are free and the label
        // shows how many remain. At or above tower_charge, the button is disabled and tower_reset
        // is -1. In between, the cost row at resetCount - tower_free + 1 sets the price;
        // tower_free 2 and resetCount 3 read row 2.
        JSCVipCfg vipCfg = ALDAREX.GameDataMgr.vipData.GetVipUnit(ALDAREX.GameDataMgr.playerData.VipLevel).cfg;
        JSCTowerCostCfg towerCost = CfgMgr.Instance.GetTowerCostCfg((int)(ALDAREX.GameDataMgr.kruunuData.kruunuAttrInfo.resetCount - vipCfg.tower_free) + 1);
        if (ALDAREX.GameDataMgr.kruunuData.kruunuAttrInfo.resetCount < vipCfg.tower_free)
        {
            tower_reset = 0;
            view.globicon_sp.enabled = false;
            view.ResetBtntxt_txt.text = JSUtil.FormatUIString(50001, (int)(vipCfg.tower_free - ALDAREX.GameDataMgr.kruunuData.kruunuAttrInfo.resetCount));
            view.ResetingBtn_sp.GetComponent<UIButton>().isEnabled = true;
            view.ResetingBtn_sp.GetComponent<UIButton>().state = UIButtonColor.State.Normal;
        }
        else if (ALDAREX.GameDataMgr.kruunuData.kruunuAttrInfo.resetCount >= vipCfg.tower_charge)
        {
            tower_reset = -1;
            view.globicon_sp.enabled = false;
            view.ResetBtntxt_txt.text = JSUtil.FormatUIString(50044);
            view.ResetingBtn_sp.GetComponent<UIButton>().isEnabled = false;
            view.ResetingBtn_sp.GetComponent<UIButton>().state = UIButtonColor.State.Disabled;
        }
        else
        {
            view.ResetingBtn_sp.GetComponent<UIButton>().isEnabled = true;
            view.ResetingBtn_sp.GetComponent<UIButton>().state = UIButtonColor.State.Normal;
            view.globicon_sp.enabled = true;
            view.ResetBtntxt_txt.text = JSUtil.FormatUIString(50004, towerCost.tower_reset);
            tower_reset = towerCost.tower_reset;
        }
        // With no attributes at all, the label shows string 50026 in red.
        if (string.IsNullOrEmpty(attrStr2))
        {
            attrStr2 = JSUtil.GetRedTxt(JSUtil.FormatUIString(50026));
        }
        view.AttrInfo_txt.text = attrStr2;

    }
}
