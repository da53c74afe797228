/*
 * Keeps UI panel mediators registered by PanelID and drives their opening, closing, layer depths,
 * back navigation and shared masks. Open handles one panel at a time and queues the rest in
 * waitOpenList. A successful open returns as OPENED_NEW, which OnOpenNew uses to record the id in
 * openList and start the next queued panel. Closing a loaded panel is passed to the mediator;
 * CLOSE_TWEEN_END then reaches PlayTweenLaster, which hides or destroys the panel and raises
 * CLOSE_PANEL, handled by CloseType. Scene loading closes panels and resets layers, then reopens
 * the panels bound to the new scene.
 */
namespace UI
{
    using System.Collections.Generic;
    using CEvent;
    using ZMG;
    using UnityEngine;

    /// <summary>
    /// 窗体管理器
    /// </summary>
    public class UIMgr
    {
        public IMediator top { get; private set; }
        //打开界面通知
        public const string LOAD_SCENE_PANEL_OK = "LOAD_SCENE_PANEL_OK";
        /// <summary>
        /// Open(PanelID, OpenType) dispatches this after the mediator opens successfully, and
        /// OnOpenNew handles it. ON_OPENED_NEW is the outward notice that OnOpenNew then sends with
        /// the same PanelVO.
        /// </summary>
        public const string OPENED_NEW = "UIMgr_OPENED_NEW";
        public const string ON_OPENED_NEW = "UIMgr_ON_OPENED_NEW";
        //关闭界面通知
        public const string CLOSE_PANEL = "UIMgr_CLOSE_PANEL";
        public const string CLOSE_TWEEN_START = "CLOSE_TWEEN_START";
        /// <summary>
        /// Handled by PlayTweenLaster, which casts the event argument to a PanelID.
        /// </summary>
        public const string CLOSE_TWEEN_END = "CLOSE_TWEEN_END";

        //等待打开队列
        private List<PanelID> waitOpenList = new List<PanelID>();

        //是否在打开界面中
        private bool opening;

        //层级管理
        private Dictionary<int, LayerInfo> layerInfoList;

        //已注册的UI
        private Dictionary<PanelID, IMediator> registedList;

        //场景和相应打开界面列表
        private Dictionary<string, List<IMediator>> sceneOpenList;

        //下个场景打开UI列表
        private List<PanelVO> nextSceneList;

        //已关闭的UI
        private List<PanelID> closeList;

        //打开顺序
        private List<PanelID> openList;

        //回退顺序
        private List<PanelID> reList;

        //3D摄相机
        private Camera mainCamera;

        //顶层UI管理
        private TopUIMgr topUIMgr;

        //当前界面顶层
        public PanelID topPanelID = PanelID.None;
        /// <summary>
        /// Set only within Open(PanelID, OpenType), from just before the mediator opens until after
        /// OPENED_NEW has been dispatched, so code that runs inside that span sees true.
        /// </summary>
        public bool isCanOpenGuide = false;
        /// <summary>
        /// Ids of the panels that were given a full mask, newest first, because AddFullMask inserts
        /// at index 0. CloseType pops entries from the front to hand the mask back to a panel that
        /// is still open.
        /// </summary>
        private List<PanelID> fullMaskList = new List<PanelID>();

        /// <summary>
        /// 初始化UI
        /// </summary>
        public UIMgr()
        {
            // Open(PanelVO) consults topUIMgr before anything else, and it is told about each
            // actual open and close.
            topUIMgr = new TopUIMgr();

            layerInfoList = new Dictionary<int, LayerInfo>();
            // Layers 1 to 10 get base depths 100, 2000, 3000 and so on up to 10000; layer 1 is
            // special-cased instead of getting 1*1000. Every later layerInfoList[layerID] lookup
            // assumes a layerID from 1 to 10, and any other value throws KeyNotFoundException.
            for (int i = 1; i <= 10; i++)
            {
                layerInfoList.Add(i, new LayerInfo(i == 1 ? 100 : (i) * 1000));
                // A LayerInfo's depth stays 0 until Reset copies its base depth into it.
                layerInfoList[i].Reset();
            }

            registedList = new Dictionary<PanelID, IMediator>();

            closeList = new List<PanelID>();
            openList = new List<PanelID>();
            reList = new List<PanelID>();

            waitOpenList = new List<PanelID>();

            nextSceneList = new List<PanelVO>();
            sceneOpenList = new Dictionary<string, List<IMediator>>();

            // The manager listens to its own OPENED_NEW, CLOSE_TWEEN_END and CLOSE_PANEL events,
            // so opening and closing are finished in these handlers rather than inside Open and
            // Close. No listener is removed anywhere in this class.
            ZEventCenter.AddEventListener(SceneMgr.SCENE_START_LOAD, OnLoadSceneStart);
            ZEventCenter.AddEventListener(SceneMgr.SCENE_LOAD_OK, OnLoadSceneOK);
            ZEventCenter.AddEventListener(OPENED_NEW, OnOpenNew);
            ZEventCenter.AddEventListener(CLOSE_TWEEN_END, PlayTweenLaster);
            ZEventCenter.AddEventListener(CLOSE_PANEL, CloseType);
        }

        /// <summary>
        /// Finds the Transform that a guide step wants clicked. It looks up the mediator for
        /// vo.forceClickPanelID, and the button type then chooses between a path search under the
        /// panel's root object, a search delegated to the mediator, and the fixed back button of
        /// TileFace. It logs an error and returns null when the panel is not registered, the type
        /// is unknown, or nothing is found at the path.
        /// </summary>
        public Transform GetBtnTrByGuideVO(GuideVO vo)
        {
            Transform trans = null;

            IMediator mediator = null;
            if (registedList.ContainsKey((PanelID)vo.forceClickPanelID))
            {
                mediator = registedList[(PanelID)vo.forceClickPanelID];
            }


            switch ((ForceClickBtnType)vo.forceClickBtnType)
            {
                case ForceClickBtnType.none:
                    if (mediator == null)
                    {
                        EDebug.LogError(EString.EFormat("新手引导id{1},请强制点击界面ID{0}是否正确,已完成组id{2}", vo.forceClickPanelID, vo.guideId,
                                                       ALDAREX.GameDataMgr.guideData.GetGuideGroupStr()));
                        return null;
                    }
                    mediator.OnGuideReset();
                    // forceClickBtnPath is a child path relative to the panel's root GameObject.
                    trans = mediator.go.transform.Find(vo.forceClickBtnPath);
                    break;
                case ForceClickBtnType.TaskDailyInTaskUI:
                case ForceClickBtnType.TaskArchieveInTaskUI:
                case ForceClickBtnType.EquipInEquipFace:
                case ForceClickBtnType.EquipChipInEquipFace:
                case ForceClickBtnType.BaoWuInEquipFace:
                case ForceClickBtnType.HeroInTeamSelectUI:
                case ForceClickBtnType.Hero3DInMainUI:
                case ForceClickBtnType.HeroChipInHeroUI:
                case ForceClickBtnType.HeroItemInCombat:
                case ForceClickBtnType.EquipInEquipSelete:
                case ForceClickBtnType.CheckPoint:
                case ForceClickBtnType.HeroSkillInHeroInfoUI:
                case ForceClickBtnType.OtherHeroInArenaUI:
                case ForceClickBtnType.OtherHeroInRob:
                case ForceClickBtnType.FirstHeroInHeroHeroUI:
                case ForceClickBtnType.HeroInTeamUI:
                case ForceClickBtnType.RotFace:
                    if (mediator == null)
                    {
                        EDebug.LogError(EString.EFormat("新手引导id{1},请强制点击界面ID{0}是否正确,已完成组id{2}", vo.forceClickPanelID, vo.guideId, ALDAREX.GameDataMgr.guideData.GetGuideGroupStr()));
                        return null;
                    }
                    mediator.OnGuideReset();
                    // The mediator resolves list-style targets itself from the button type, the
                    // item id and the path.
                    trans = mediator.GetGuideBtnTr(vo.forceClickBtnType, vo.forceClickItemsID, vo.forceClickBtnPath);
                    break;
                case ForceClickBtnType.BackClick:
                    // This branch needs TileFace to be registered; the dictionary indexer throws
                    // otherwise, and no mediator null check applies here.
                    trans = registedList[PanelID.TileFace].Tr.Find("Obj_left_go/Button_back_go");
                    break;

                default:
                    Debug.LogError(EString.EFormat("新手引导id{1},请确认强制点击按钮类型{0}是否正确,已完成组id{2}", vo.forceClickBtnType, vo.guideId, ALDAREX.GameDataMgr.guideData.GetGuideGroupStr()));
                    return null;
            }

            if (trans == null)
            {
                Debug.LogError(EString.EFormat("新手引导id{1},请确认强制点击按钮路径{0}是否正确,已完成组id{2}", vo.forceClickBtnPath, vo.guideId, ALDAREX.GameDataMgr.guideData.GetGuideGroupStr()));
            }
            return trans;
        }

        /// <summary>
        /// 资源加载完成
        /// </summary>
        /// <param name="ev"></param>
        private void OnOpenNew(ZEvent ev)
        {
            // The argument is the PanelVO of the panel that has just opened, and it must be
            // registered because registedList[vo.id] throws otherwise.
            PanelVO vo = (PanelVO)ev.arg;

            var md = registedList[vo.id];
            if (md.uiData.id != PanelID.None)
            {
                GlobalGOMgr.UnLock2DTouchEvent("ONOPENNEWPANEL");
            }

            ZEventCenter.DispatchEvent(new ZEvent(ON_OPENED_NEW, vo)); //分发新面板已打开的事件

            // Both branches record the panel as open and start one waiting panel. Only a plain
            // open whose data has a reID first calls AddReList, which closes the other panels into
            // the back list. AddReList must run before vo.id is added to openList, or it would
            // close the new panel as well.
            switch (md.openType)
            {
                case IMediator.OpenType.open:
                    if (vo.reID != PanelID.None)
                    {
                        AddReList();
                    }
                    openList.Add(vo.id);
                    // Only one queued panel is started per completed open, and its own OPENED_NEW
                    // starts the next, so the queue drains as a chain. If that open is turned away
                    // or fails, no OPENED_NEW follows, and the rest of the queue waits until
                    // another panel finishes opening.
                    if (waitOpenList.Count > 0)
                    {
                        //打开等待队列
                        PanelID key = waitOpenList[0];
                        waitOpenList.Remove(key);
                        Open(registedList[key].uiData);
                    }
                    break;
                case IMediator.OpenType.reopen:
                    openList.Add(vo.id);
                    //打开面板
                    if (waitOpenList.Count > 0)
                    {
                        //打开等待队列
                        PanelID key = waitOpenList[0];
                        waitOpenList.Remove(key);
                        Open(registedList[key].uiData);
                    }
                    break;
            }
        }

        /// <summary>
        /// Returns false for an unregistered id, and otherwise the mediator's isOpen flag. Within
        /// this class that flag is cleared in PlayTweenLaster and CloseAll, after a close tween
        /// rather than when Close is called.
        /// </summary>
        public bool isOpenFace(PanelID panelID)
        {
            IMediator md = null;
            if (registedList.ContainsKey(panelID))
            {
                md = registedList[panelID];
            }

            if (md == null)
            {
                return false;
            }
            return md.isOpen;
        }

        /// <summary>
        /// Returns false for an unregistered id, and otherwise the isOpening flag. Open(PanelID,
        /// OpenType) sets that flag before calling the mediator, and Close clears it.
        /// </summary>
        public bool isOpeningFace(PanelID panelID)
        {
            IMediator md = null;
            if (registedList.ContainsKey(panelID))
            {
                md = registedList[panelID];
            }

            if (md == null)
            {
                return false;
            }
            return md.isOpening;
            
        }

        /// <summary>
        /// 通知关闭面板
        /// </summary>
        /// <param name="ev"></param>
        private void OnBackHandler(ZEvent ev)
        {
            // Walks openList from the newest panel downwards and closes only the first base or
            // full panel whose isBackClose is set. It closes through Close(PanelVO), so a mediator
            // that refuses with CanClosePanle stays open; panels of other types are passed over.
            for (int index = openList.Count - 1; index >= 0; --index)
            {
                if (HasBaseUI(registedList[openList[index]].uiData.uiType) && registedList[openList[index]].uiData.isBackClose == true)
                {
                    Close(registedList[openList[index]].uiData);
                    return;
                }
            }
        }

        private bool HasBaseUI(PanelVO.UIType uiType)
        {
            return uiType == PanelVO.UIType.TYPE_BASE || uiType == PanelVO.UIType.TYPE_FULL;
        }

        /// <summary>
        /// 场景加载完成，需要刷新UI
        /// </summary>
        /// <param name="ev"></param>
        private void OnLoadSceneOK(ZEvent ev)
        {
            // Camera.main is read again on every scene load, so Show3DCamera acts on the new
            // scene's camera. Before the first load it is null, and Show3DCamera does nothing.
            mainCamera = Camera.main;

            //打开场景需要加载的UI
            OpenSenceList();

            // Scene-bound panels are requested first and the one-shot next-scene list second.
            // LOAD_SCENE_PANEL_OK is sent once both loops have issued their Open calls, which may
            // only have queued some panels.
            OpenNextSceneList();

            ZEventCenter.DispatchEvent(new ZEvent(LOAD_SCENE_PANEL_OK)); //分发场景窗体加载完成事件
        }

        /// <summary>
        /// 打开场景需要加载的面板
        /// </summary>
        private void OpenSenceList()
        {
            // A scene with no entry in sceneOpenList opens nothing here.
            string sceneName = SceneMgr.curSceneName;
            if (sceneOpenList.ContainsKey(sceneName))
            {
                List<IMediator> mediators = sceneOpenList[sceneName];
                for (int i = 0; i < mediators.Count; i++)
                {
                    Open(mediators[i].uiData);
                }
            }
        }

        /// <summary>
        /// 打开下一个场景要加载的面板
        /// </summary>
        public void OpenNextSceneList()
        {
            // Each entry goes through Open(PanelVO), so panels that are already open or are
            // refused by topUIMgr are skipped. The list is cleared afterwards, so each entry is
            // used for one scene load only.
            for (int i = 0; i < nextSceneList.Count; i++)
            {
                Open(nextSceneList[i]);
            }
            nextSceneList.Clear();
        }

        /// <summary>
        /// 场景已进入加载状态
        /// </summary>
        /// <param name="ev"></param>
        private void OnLoadSceneStart(ZEvent ev)
        {
            // Before a new scene loads, destroyUnload panels are closed and destroyed, every layer
            // depth goes back to its base, and the back list and the mask list are emptied. Logout
            // does the same, except that it does not reset the layers.
            CloseAll();
            //重置层级计数
            for (int i = 1; i <= 10; i++)
            {
                layerInfoList[i].Reset();
            }
            reList.Clear();

            fullMaskList.Clear();
        }

        /// <summary>
        /// 清除所有已打开界面
        /// </summary>
        private void CloseAll()
        {
            // topUIMgr is reset before any panel is closed.
            topUIMgr.Reset();

            // Goes backwards because Close can remove the entry from openList when the panel is
            // not loaded yet, and the entries of the panels it closes with it.
            for (int i = openList.Count - 1; i >= 0; i = System.Math.Min(i, openList.Count) - 1)
            {
                var key = openList[i];
                // Only panels whose data sets destroyUnload are closed; all other open panels stay
                // open across the scene change.
                if (registedList[key].uiData.destroyUnload)
                {
                    // Uses closeType 1, isDestroy true and noTween true, so the mediator is asked
                    // to close without its tween, and the panel is marked to be destroyed when its
                    // close finishes.
                    Close(key, 1, true,true);
                }
            }

            // This second pass destroys the GameObjects that destroyUnload panels kept while
            // hidden in closeList. It walks backwards because entries are removed during the loop,
            // and removing an entry leaves the lower indexes unchanged.
            for (int i = closeList.Count - 1; i >= 0; --i)
            {
                var key = closeList[i];
                if (registedList[key].uiData.destroyUnload)
                {
                    if (registedList[key].go != null)
                    {
                        // A panel still marked as playing its close tween is finished here by
                        // clearing isOpen and calling OnClose, the same work PlayTweenLaster does
                        // when a tween ends.
                        if (registedList[key].isPlayCloseTween)
                        {
                            registedList[key].isOpen = false;
                            registedList[key].OnClose();
                            registedList[key].isPlayCloseTween = false;
                        }
                        GameObject.Destroy(registedList[key].go); //销毁窗体
                        registedList[key].OnDestroy();

                        registedList[key].ClearView(); //丢失引用，让GameObject能释放
                    }
                    closeList.Remove(key);
                }
            }
        }


        /// <summary>
        /// 强制销毁界面
        /// </summary>
        /// <param name="key"></param>
        public void ForceDestroy(PanelID key)
        {
            // noTween is true, so an open panel skips its close tween and is closed and
            // destroyed at once.
            Close(key, 1, true, true);
            // Close puts a panel that is not yet loaded into closeList, so the id is taken out
            // again here. For an unregistered key, Close returns false and nothing else happens.
            closeList.Remove(key);
            if (registedList.ContainsKey(key))
            {
                // A null go means the panel has no view to destroy, so only the closeList entry is
                // removed.
                if (registedList[key].go != null)
                {
                    GameObject.Destroy(registedList[key].go); //销毁窗体
                    registedList[key].OnDestroy();
                    registedList[key].ClearView(); //丢失引用，让GameObject能释放
                }
                closeList.Remove(key);
            }
        }

        /// <summary>
        /// 登出
        /// </summary>
        public void Logout()
        {
            CloseAll();
            reList.Clear();
            fullMaskList.Clear();
        }

        /// <summary>
        /// 添加下一场景界面
        /// </summary>
        public void AddNextSceneOpen(PanelVO uidata)
        {
            // The same PanelVO can be added twice and is then stored twice. DelNextSceneOpen,
            // called when the panel closes, removes only one copy.
            nextSceneList.Add(uidata);
        }

        /// <summary>
        /// 删除下一场景界面
        /// </summary>
        /// <param name="uidata"></param>
        public void DelNextSceneOpen(PanelVO uidata)
        {
            nextSceneList.Remove(uidata);
        }
        /// <summary>
        /// 场景打开界面
        /// </summary>
        public void RegisterSceneOpen(string sceneName, IMediator mdt)
        {
            // Register keeps the first mediator given for each id, but this mdt is added to the
            // scene list in any case. OpenSenceList passes only its uiData, and Open(PanelVO) then
            // acts through the mediator registered under that id.
            if (!sceneOpenList.ContainsKey(sceneName))
            {
                sceneOpenList.Add(sceneName, new List<IMediator>());
            }
            Register(mdt);
            sceneOpenList[sceneName].Add(mdt);
        }
        /// <summary>
        /// 取消注册场景打开界面
        /// </summary>
        /// <param name="sceneName"></param>
        /// <param name="mdt"></param>
        public void UnRegisterSceneOpen(string sceneName, IMediator mdt)
        {
            // Removes the mediator only from the scene list; its registration stays.
            if (sceneOpenList.ContainsKey(sceneName))
            {
                sceneOpenList[sceneName].Remove(mdt);
            }
        }
        /// <summary>
        /// 注册界面
        /// </summary>
        /// <param name="mdt"></param>
        public void Register(IMediator mdt)
        {
            // A second mediator with an id that is already registered is ignored without notice.
            PanelID key = mdt.uiData.id;
            if (!registedList.ContainsKey(key))
            {
                registedList.Add(key, mdt);
            }
        }

        /// <summary>
        /// 打开界面
        /// </summary>
        /// <param name="uidata"></param>
        public void Open(PanelVO uidata)
        {
            PanelID key;

            // A panel that is already open, or still opening, is ignored without error.
            if (registedList.ContainsKey(uidata.id))
            {
                IMediator mediator = registedList[uidata.id];
                if (mediator.isOpen || mediator.isOpening)
                {
                    return;
                }
            }

            // A panel refused here is neither opened nor queued. A panel that passes and is queued
            // is checked again when OnOpenNew takes it from the queue, because it comes back
            // through this method.
            if (topUIMgr.OpenPanel(uidata) == false)
            {
                return;
            }
            key = uidata.id;

            //等待打开
            if (opening)
            {
                // An id is queued at most once; two Open calls for the same panel during one open
                // leave a single entry.
                if (!waitOpenList.Contains(key))
                {
                    waitOpenList.Add(key);
                }
                return;
            }
            Open(key, IMediator.OpenType.open);
        }

        /// <summary>
        /// 打开界面
        /// </summary>
        /// <param name="key"></param>
        /// <param name="openType"></param>
        private bool Open(PanelID key, IMediator.OpenType openType)
        {
            // The caller gets false and nothing is queued. Open(PanelVO) ignores this return
            // value, so a CombatFace request made during a camera shot is simply dropped.
            if (CameraShotMgr.isCameraShotRunning && key == PanelID.CombatFace)
            {
                //战斗镜头时，禁止打开战斗UI
                return false;
            }

            // The panel must be registered and not already in openList; otherwise the method
            // returns false with no side effects. The id only enters openList in OnOpenNew.
            if (registedList.ContainsKey(key) && openList.IndexOf(key) == -1)
            {
                IMediator mdt = registedList[key];
                // A panel with no GameObject whose asset path does not exist shows the download
                // dialog and fails before any state is changed.
                if (mdt.go == null && !Ixlarel.Asset.AssetMgr.Exists(mdt.uiData.fullPath))
                {
                    //这里表示扩展包不完整，正在下载扩展包中
                    SubAssetMgr.ShowDownassetDialog();
                    EDebug.Log(EString.EFormat("界面：{0} 资源不完整，需要下载扩展包", key));
                    return false;
                }

                // While opening is true, Open(PanelVO) calls made during mdt.Open go to
                // waitOpenList. The flag is cleared again before OPENED_NEW is dispatched.
                opening = true;
                mdt.isOpening = true;
                isCanOpenGuide = true;

                topUIMgr.OpenedPanel(mdt.uiData);

                mdt.openType = openType;

                //移除队列
                closeList.Remove(key);
                //打开层级添加1
                LayerInfo layerInfo = layerInfoList[mdt.uiData.layerID];

                // The mediator opens at the layer's current depth, and the depth then moves up by
                // needPanelNum so the next panel in the layer stacks above it. For example, layer
                // 2 at 2000 with needPanelNum 3 gives this panel 2000 and the next one 2003.
                // CloseType subtracts the same amount.
                bool openSuccess = mdt.Open(layerInfo.depth);
                layerInfo.depth += mdt.needPanelNum;

                // The open count lets LayerInfo.Close reset the depth once the last panel in the
                // layer has closed.
                layerInfo.Open();

                // A show3D of -1 or less leaves the 3D camera alone, 1 enables it, and any other
                // value disables it.
                if (mdt.uiData.show3D > -1)
                {
                    Show3DCamera(mdt.uiData.show3D == 1);
                }

                opening = false;

                if (openSuccess)
                {
                    ZEventCenter.DispatchEvent(new ZEvent(OPENED_NEW, mdt.uiData));//分发界面打开成功事件
                }

                isCanOpenGuide = false;

                if (key == PanelID.MainFace && ALDAREX.GameDataMgr.guideData.isReconnect)
                {
                    ALDAREX.GameDataMgr.guideData.isReconnect = false;
                }

                if (key != PanelID.None)
                {
                    // OPEN_PANEL, with the id as an int, is sent only when the mediator reports
                    // the panel as already loaded. For MainFace it is skipped when isExitLevel or
                    // isMainFaceLock is set, and in that case isExitLevel is cleared.
                    if (mdt.loadStatus == EUILoadStatus.loaded)
                    {
                        if (key == PanelID.MainFace)
                        {
                            if (ALDAREX.GameDataMgr.guideData.isExitLevel || ALDAREX.SubAssetJSMgr.isMainFaceLock)
                            {
                                ALDAREX.GameDataMgr.guideData.isExitLevel = false;
                            }
                            else
                            {
                                ZEventCenter.DispatchEvent(new ZEvent("OPEN_PANEL", (int)key));//分发打开面板事件
                            }
                        }
                        else
                        {
                            ZEventCenter.DispatchEvent(new ZEvent("OPEN_PANEL", (int)key));//分发打开面板事件
                        }
                    }                    
                }

                // topPanelID becomes this key once the open has been attempted, whether or not
                // mdt.Open succeeded.
                topPanelID = key;

                EDebug.Log(EString.EFormat("打开界面Key:{0}", key));

                return true;
            }

            return false;
        }

        /// <summary>
        /// 再显示关闭面板，添加到回退面板队列中
        /// </summary>
        private void AddReList()
        {
            PanelID findkey;
            // i advances only past skipped panels. Any other pass needs Close to take findkey out
            // of openList (an unloaded panel), the mediator's close to set isPlayCloseTween, or
            // PlayTweenLaster to remove the id; otherwise the same entry is visited again.
            for (int i = 0; i < openList.Count;)
            {
                findkey = openList[i];
                if (registedList[findkey].uiData.uiType == PanelVO.UIType.TYPE_MENU
                    || registedList[findkey].uiData.uiType == PanelVO.UIType.TYPE_ERROR
                    || registedList[findkey].uiData.uiType == PanelVO.UIType.TYPE_GUIDE
                    || registedList[findkey].isPlayCloseTween == true)
                {
                    i++;
                    continue;
                }
                // Each panel is closed with closeType 2 and without being destroyed. CloseType
                // reads that type back when CLOSE_PANEL arrives.
                Close(findkey, 2, false);
            }
        }

        /// <summary>
        /// 关闭面板
        /// </summary>
        /// <param name="key"></param>
        public void Close(PanelID key)
        {
            // Uses closeType 1, no destroy, and the normal tween.
            Close(key, 1, false);
        }

        /// <summary>
        /// 关闭界面
        /// </summary>
        /// <param name="key"></param>
        /// <param name="closeType"></param>
        /// <param name="isDestroy"></param>
        private bool Close(PanelID key, uint closeType = 1u, bool isDestroy = false, bool noTween = false)
        {
            // Returns false for a panel that is not registered or is neither open nor opening. A
            // loaded panel is handed to the mediator's Close, and the rest happens later in
            // PlayTweenLaster. A panel that is not loaded moves at once from openList to
            // closeList.
            if (registedList.ContainsKey(key))
            {
                IMediator mdt = registedList[key];
                if (mdt.isOpen || mdt.isOpening)
                {
                    mdt.isDestroy = isDestroy;
                    mdt.closeType = (IMediator.CloseType)(int)closeType;
                    if (mdt.loadStatus == EUILoadStatus.loaded)
                    {
                        mdt.Close(noTween);

                    }
                    else
                    {
                        closeList.Add(key);
                        openList.Remove(key);
                    }

                    // topPanelID becomes the newest openList entry other than key. For example,
                    // with [A,B,C], closing C gives B and closing B gives C. With only [C] left
                    // while C closes, topPanelID is left as it was.
                    if (openList.Count > 0)
                    {
                        if (openList[openList.Count - 1] != key)
                        {
                            topPanelID = openList[openList.Count - 1];
                        }
                        else if (openList.Count > 1)
                        {
                            topPanelID = openList[openList.Count - 2];
                        }
                    }
                    else
                    {
                        topPanelID = PanelID.None;
                    }

                    // Both paths end with loadStatus set to close and isOpening cleared, after the
                    // mediator's Close has been called.
                    mdt.loadStatus = EUILoadStatus.close;
                    mdt.isOpening = false;
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// 淡出执行完，播放下一个淡出动画（复制播放）
        /// </summary>
        public void PlayTweenLaster(ZEvent e)
        {
            // The argument is a PanelID and must be registered.
            var key = (PanelID)e.arg;
            IMediator mdt = registedList[key];
            mdt.isPlayCloseTween = false;
            var isDd = mdt.isDestroy;
            var cpId = mdt.closeType;
            var go = mdt.go;
            if (mdt.uiData.isLock)
            {
                var lockType = mdt.uiData.lockType;
            }

            // The view is destroyed when the panel data asks for destroy or the close asked for
            // isDestroy. Otherwise it is hidden and kept in closeList, and a later Open takes it
            // back out of that list.
            if (mdt.uiData.destroy || isDd)
            {
                GameObject.Destroy(go); //销毁窗体
                mdt.isOpen = false;
                mdt.OnClose();
                mdt.OnDestroy();
                mdt.ClearView(); //丢失引用，让GameObject能释放
            }
            else
            {
                go.SetActive(false);
                closeList.Add(key);

                mdt.isOpen = false;
                mdt.OnClose();
            }

            // Both branches take the id out of openList before CLOSE_PANEL is raised, so CloseType
            // sees the updated list.
            openList.Remove(key);

            ZEventCenter.DispatchEvent(new ZEvent(CLOSE_PANEL, mdt.uiData)); //分发面板已关闭的事件

            if (mdt.uiData.id != PanelID.None)
            {
                ZEventCenter.DispatchEvent(new ZEvent("GUIDE_ON_CLOSE_PANEL", (int)mdt.uiData.id));
            }
        }

        /// <summary>
        /// 通知关闭回调（关闭的同时打开新界面）
        /// </summary>
        /// <param name="e"></param>
        public void CloseType(ZEvent e)
        {
            // The argument must be the PanelVO of a registered panel; a null or unregistered
            // argument throws on the next two lines.
            PanelVO vo = e.arg as PanelVO;

            PanelID key = vo.id;
            IMediator mdt = registedList[key];

            // A close type of none only notifies topUIMgr. A reopen close pushes the id onto
            // reList. A close type of close gives back the mask, the layer depth and the
            // next-scene entry, and may reopen the back target.
            if (mdt.closeType != IMediator.CloseType.none)
            {
                if (mdt.closeType == IMediator.CloseType.reopen)
                {
                    reList.Add(key);
                }
                else if (mdt.closeType == IMediator.CloseType.close)
                {
                    if (vo.isLock == true)
                    {
                        // Pops fullMaskList from the front until it finds a panel that is still
                        // open, and attaches the mask to that panel with the closing panel's
                        // animationType. The closing panel's own entry is dropped, because
                        // PlayTweenLaster cleared its isOpen before raising CLOSE_PANEL.
                        while (fullMaskList.Count > 0)
                        {
                            PanelID topKey = fullMaskList[0];
                            fullMaskList.RemoveAt(0);
                            if (registedList[topKey].isOpen == true)
                            {
                                AddFullMask(registedList[topKey], vo.animationType);
                                break;
                            }
                        }
                    }
                    // Only a close of type close gives its depth back; a reopen close keeps its
                    // depth counted in the layer.
                    LayerInfo layerInfo = layerInfoList[vo.layerID];
                    layerInfo.depth -= registedList[key].needPanelNum;
                    layerInfo.Close();
                    DelNextSceneOpen(vo);

                    // A panel with a reID sends the back stack to RemoveReList, which may reopen
                    // an earlier panel.
                    if (vo.reID != PanelID.None)
                    {
                        RemoveReList(vo);
                    }
                }
            }

            // topUIMgr is told about every close, whatever its close type.
            topUIMgr.ClosePanel(vo);
        }

        /// <summary>
        /// 关闭界面
        /// </summary>
        /// <param name="uidata"></param>
        public void Close(PanelVO uidata)
        {
            // The panel must be registered. If its mediator reports CanClosePanle false, the
            // mediator's SendCloseEvent runs instead and nothing is closed here; otherwise the
            // panel closes with closeType 3.
            PanelID key = uidata.id;
            IMediator mdt = registedList[key];


            if (!mdt.CanClosePanle)
            {
                mdt.SendCloseEvent();
                return;
            }
            Close(key, 3);
        }

        /// <summary>
        /// 添加全屏填充
        /// </summary>
        /// <param name="mdt"></param>
        /// <param name="uiType"></param>
        public void AddFullFill(IMediator mdt, PanelVO.UIType uiType)
        {
            // Acts only for TYPE_FULL panels, and only when JSUtil.GetPkgvs does not return "0" or
            // the game runs in the editor. It attaches two copies of the FullMask resource under
            // the panel, named leftmask and rightmask, and anchors them through JSUtil.SetAnchor.
            if (uiType == PanelVO.UIType.TYPE_FULL)
            {
                string pkgvs = JSUtil.GetPkgvs();

                if (pkgvs != "0" || Application.isEditor == true)
                {
                    GameObject asset = Ixlarel.Asset.AssetMgr.LoadResource<GameObject>("FullMask");
                    UITexture l_ftMask = InitFillMask(asset, mdt);
                    UITexture r_ightMask = InitFillMask(asset, mdt);
                    l_ftMask.name = "leftmask";
                    r_ightMask.name = "rightmask";
                    JSUtil.SetAnchor(l_ftMask, 540, -540, -2, -960, mdt.go, 4);
                    JSUtil.SetAnchor(r_ightMask, 540, -540, 960, 2, mdt.go, 3);
                }
            }


        }

        /// <summary>
        /// 填充上下区
        /// </summary>
        /// <param name="maskAsset"></param>
        /// <param name="mdt"></param>
        /// <returns></returns>
        private UITexture InitFillMask(GameObject maskAsset, IMediator mdt)
        {
            // Unity destroys the FullMask component on the copy at the end of the frame, which
            // leaves the UITexture to be used as plain fill. Its depth of -120 sits below both
            // full masks, which use -100 and -101.
            GameObject go = GameObject.Instantiate(maskAsset);
            GameObject.Destroy(go.GetComponent("FullMask"));
            go.transform.parent = mdt.go.transform;
            go.transform.localPosition = Vector3.zero;
            go.transform.localScale = Vector3.one;

            UITexture tx = go.GetComponent<UITexture>();
            tx.alpha = 1;
            tx.depth = -120;

            tx.autoResizeBoxCollider = true;
            return tx;
        }

        /// <summary>
        /// Each mask variant is a single shared instance that is moved under whichever panel asked
        /// for it last, so only one panel at a time shows each variant.
        /// </summary>
        private GameObject fullGO;
        private GameObject fullGO_1;

        private UIWidget fullWid;

        /// <summary>
        /// 添加全屏遮罩
        /// </summary>
        /// <param name="mdt"></param>
        /// <param name="animationType"></param>
        /// <returns></returns>
        public GameObject AddFullMask(IMediator mdt, int animationType)
        {
            // animationType 2 uses FullMask_1 at alpha 0.2, type 1 uses FullMask at 0.2, and any
            // other type uses FullMask at alphaBG/255; for example, alphaBG 153 gives 0.6. The
            // variant just attached gets depth -100 and the other gets -101, so the newest one is
            // drawn above.
            if (animationType == 2)
            {
                if (fullGO_1 == null)
                {
                    // The field first holds the loaded prefab and is then replaced by its
                    // instance, so the prefab itself is never reparented.
                    fullGO_1 = Ixlarel.Asset.AssetMgr.LoadResource<GameObject>("FullMask_1");
                    fullGO_1 = GameObject.Instantiate(fullGO_1);
                }
                fullWid = fullGO_1.GetComponent<UIWidget>();
                fullWid.depth = -100;
                fullGO_1.SetActive(true);
                //全屏遮罩列表
                fullMaskList.Insert(0, mdt.uiData.id);
                fullWid.alpha = 0.2f;
                fullGO_1.transform.parent = mdt.go.transform;
                fullGO_1.transform.localPosition = Vector3.zero;
                fullGO_1.transform.localScale = Vector3.one * 2;
                fullWid.enabled = false;
                fullWid.enabled = true;
                if (mdt.uiData.isclickclose)
                {
                    // With isclickclose set, a click on the mask goes to the panel's
                    // OnFullMaskClose; otherwise any earlier handler is cleared, so a click on the
                    // mask does nothing.
                    UIEventListener.Get(fullGO_1).onClick = mdt.OnFullMaskClose;
                }
                else
                {
                    UIEventListener.Get(fullGO_1).onClick = null;
                }
                if (fullGO != null)
                {
                    fullGO.GetComponent<UIWidget>().depth = -101;
                }
                return fullGO_1;
            }
            else
            {
                if (fullGO == null)
                {
                    fullGO = Ixlarel.Asset.AssetMgr.LoadResource<GameObject>("FullMask");
                    fullGO = GameObject.Instantiate(fullGO);
                }
                fullWid = fullGO.GetComponent<UIWidget>();
                fullWid.depth = -100;
                fullGO.SetActive(true);
                float a;
                if (animationType == 1)
                {
                    a = 0.2f;
                }
                else
                {
                    a = mdt.uiData.alphaBG / 255f;
                }

                //全屏遮罩列表
                fullMaskList.Insert(0, mdt.uiData.id);
                fullWid.alpha = a;
                fullGO.transform.parent = mdt.go.transform;
                fullGO.transform.localPosition = Vector3.zero;
                fullGO.transform.localScale = Vector3.one * 2;
                fullWid.enabled = false;
                fullWid.enabled = true;
                if (mdt.uiData.isclickclose)
                {
                    UIEventListener.Get(fullGO).onClick = mdt.OnFullMaskClose;
                }
                else
                {
                    UIEventListener.Get(fullGO).onClick = null;
                }
                if (fullGO_1 != null)
                {
                    fullGO_1.GetComponent<UIWidget>().depth = -101;
                }
                return fullGO;
            }
        }

        private GameObject BoxGo;

        /// <summary>
        /// 添加boxcollider事件触发器
        /// </summary>
        /// <param name="mdt"></param>
        public void AddBoxMask(IMediator mdt)
        {
            // One shared box mask is moved under the calling panel.
            if (BoxGo == null)
            {
                BoxGo = Ixlarel.Asset.AssetMgr.LoadResource<GameObject>("Boxmask");
                BoxGo = GameObject.Instantiate(BoxGo);
            }
            BoxGo.SetActive(true);
            BoxGo.transform.parent = mdt.go.transform;
            BoxGo.transform.localScale = Vector3.one;
            BoxGo.transform.localPosition = Vector3.zero;
            var panel = BoxGo.GetComponent<UIPanel>();

            // It sits 1000 above the layer's current depth; for example, layer 3 at 3005 gives
            // 4005.
            panel.depth = layerInfoList[mdt.uiData.layerID].depth + 1000;
        }


        /// <summary>
        /// 关闭boxcollider事件触发器
        /// </summary>
        public void HideBoxMask()
        {
            if (BoxGo != null)
            {
                BoxGo.SetActive(false);
            }
        }

        /// <summary>
        /// 关闭全屏遮罩
        /// </summary>
        public void HideFullMask()
        {
            // Only the FullMask copy is hidden; the FullMask_1 copy keeps whatever state it has.
            if (fullGO != null)
            {
                fullGO.SetActive(false);
            }
        }

        /// <summary>
        /// 显示/隐藏3D摄相机
        /// </summary>
        /// <param name="isShow"></param>
        private void Show3DCamera(bool isShow)
        {
            // Does nothing until a scene load has set mainCamera.
            if (mainCamera != null)
            {
                mainCamera.enabled = isShow;
            }
        }

        /// <summary>
        /// 移除回退界面
        /// </summary>
        /// <param name="uidata"></param>
        private void RemoveReList(PanelVO uidata)
        {
            // reList is a back stack with the newest entry at the end. If uidata.reID is in it,
            // everything from that id's last occurrence onward is cut and the id is reopened; for
            // example, [A,B,C,B,D] with reID B becomes [A,B,C] and B reopens.
            if (reList.Count < 1)
            {
                return;
            }
            PanelID key;
            int index;
            //如果再显示面板列表里获取最近的界面ID
            if (reList.Contains(uidata.reID))
            {
                key = uidata.reID;
                index = reList.LastIndexOf(key);
                reList.RemoveRange(index, reList.Count - index);
                ReOpen(key);
                return;
            }
            //再显示面板列表里获取最近的界面为null，获取打开的界面
            index = reList.Count - 1;
            key = reList[index];
            if (registedList[key].uiData.reID == PanelID.None)
            {
                if (registedList[key].uiData.isRedisplay)
                {
                    BackTwoPanel(index, key);
                    return;
                }
                reList.RemoveRange(index, reList.Count - index);
                //继续向再显示面板列表查找匹配的面板
                RemoveReList(uidata);
                return;
            }

            reList.RemoveRange(index, reList.Count - index);
            ReOpen(key);
        }

        /// <summary>
        /// 重新打开界面
        /// </summary>
        /// <param name="key"></param>
        private void ReOpen(PanelID key)
        {
            // Goes straight to Open(PanelID, OpenType), so topUIMgr.OpenPanel, the isOpen and
            // isOpening check and the wait queue are all skipped. Only the openList check there
            // prevents a double open.
            Open(key, IMediator.OpenType.reopen);
        }

        /// <summary>
        /// 回退两个面板
        /// </summary>
        /// <param name="index"></param>
        /// <param name="key"></param>
        private void BackTwoPanel(int index, PanelID key)
        {
            // The earlier panel is reopened before key, so key ends up opened last. For example,
            // with [A (redisplay, with reID), B (not redisplay), C (redisplay, no reID)] and index
            // 2: C is removed, B is dropped, A is reopened and removed, then C is reopened, which
            // leaves reList empty.
            reList.RemoveAt(index);
            for (int i = index - 1; i >= 0; i--)
            {
                if (registedList[reList[i]].uiData.isRedisplay)
                {
                    if (registedList[reList[i]].uiData.reID == PanelID.None)
                    {
                        BackTwoPanel(i, reList[i]);
                        break;
                    }
                    else
                    {
                        ReOpen(reList[i]);
                        // Removing at i while counting downwards leaves every lower index valid.
                        reList.RemoveAt(i);
                        break;
                    }
                }
                else
                {
                    reList.RemoveAt(i);
                }
            }
            ReOpen(key);
        }
    }

    /// <summary>
    /// 图层管理
    /// </summary>
    public class LayerInfo
    {
        /// <summary>
        /// The next free depth in this layer. Open(PanelID, OpenType) raises it and CloseType
        /// lowers it by each panel's needPanelNum.
        /// </summary>
        public int depth;
        private int initDepth;
        private int opennum;
        /// <summary>
        /// depth stays 0 until Reset is called; UIMgr calls Reset right after constructing each
        /// layer.
        /// </summary>
        public LayerInfo(int initDepth)
        {
            this.initDepth = initDepth;
        }

        /// <summary>
        /// Decrements the open count, and at zero or below restores the base depth. For example,
        /// with base 2000, two opens of 2 each give depth 2004 and count 2. Closing one leaves 2002
        /// and count 1, and closing the other gives 2000 and count 0, which triggers Reset.
        /// </summary>
        public void Close()
        {
            opennum--;
            if (opennum < 1)
            {
                Reset();
            }
        }

        public void Open()
        {
            opennum++;
        }

        /// <summary>
        /// Reset restores only depth and leaves opennum as it is, so after OnLoadSceneStart the
        /// count still includes panels opened before it.
        /// </summary>
        public void Reset()
        {
            depth = initDepth;
        }
    }
}
