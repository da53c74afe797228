/*
 * Runs the main formation screen. OnOpen wires the listeners and buttons and requests the info for
 * the formation id; each EmbattleInfo event reaches OnData, which picks the current formation from
 * embattleData, discards any pending pre-upgrade, builds the tab items on first use or refreshes
 * them later, and then calls RefreshShow to redraw the description, bonus text, node items and the
 * reset and submit buttons. While embattleData.CurrentNodeState is nonzero, a previewed upgrade is
 * pending: ZUpdate shows the TrigramNote balance minus the previewed spend, Submit sends
 * PreUpgradeNodeList, and Reset cancels the preview through CanelPreLevelUp. IsFullLevelNode also
 * serves the node popup's prerequisite text.
 */
using System.Collections.Generic;
using UnityEngine;
using UI;
using ZMG;
using Ixlarel.Asset;

/// <summary>
/// EmbattleFace界面--UI逻辑部分
/// </summary>
public class EmbattleFaceMdt : MediatorBase<EmbattleFaceView>, IZUpdate
{
    /// <summary>
    /// 选中的Item特效
    /// </summary>
    public GameObject selectItemObj;

    /// <summary>
    /// 当前阵法坐标
    /// </summary>
    private Vector3 selectPosition = new Vector3(-32, 54, 0);

    /// <summary>
    /// 阵法ID
    /// </summary>
    private int id = 1001;


    /// <summary>
    /// 阵法对象列表
    /// </summary>
    private List<EmbattleItem> allEmbattles = new List<EmbattleItem>();

    /// <summary>
    /// 阵位选择项列表
    /// </summary>
    private List<EmbattleNodeItem> allNodeItems = new List<EmbattleNodeItem>();

    /// <summary>
    /// 阵法数据
    /// </summary>
    EmbattleData embattleData;

    /// <summary>
    /// 当前阵法配置数据
    /// </summary>
    private JSCEmbattleCfg curEmbattleCfg;

    /// <summary>
    /// 当前阵法
    /// </summary>
    private EmbattlePosition curEmbattlePosition;

    /// <summary>
    /// Fetched from GridEmbattle_go in OnData and released in OnDestroy.
    /// </summary>
    UIGrid grid;

    /// <summary>
    /// 面板信息
    /// </summary>
    public override PanelVO uiData
    {
        get { return PanelData.GetPanelVO(PanelID.EmbattleFace); }
    }
    /// <summary>
    /// 页面数据清除
    /// </summary>
    public override void OnDestroy()
    {
        // Releases the tab items built by LoadTabData and the node items built by CreateNode.
        ItemBase.ClearItemBase(allEmbattles);
        ItemBase.ClearItemBase(allNodeItems);
        selectItemObj = null;
        grid = null;
    }

    /// <summary>
    /// 页面关闭
    /// </summary>
    public override void OnClose()
    {
        // Removes the four listeners OnOpen added, then discards any previewed upgrade so the
        // screen is left without a pending preview.
        AllUpdate.RemoveUpdate(this);
        CEvent.ZEventCenter.RemoveEventListener("Embattle_UpLevel", OnEventUpLevel);
        CEvent.ZEventCenter.RemoveEventListener("EmbattleInfo", OnData);
        CEvent.ZEventCenter.RemoveEventListener("EmbattleFloatTextShow", EmbattleFloatTextShow);
        CEvent.ZEventCenter.RemoveEventListener("Embattle_SetLiZi", SetLiZi);

        CanelPreLevelUp();
    }

    /// <summary>
    /// 面板打开
    /// </summary>
    public override void OnOpen()
    {
        // Raises the scroll view's panel one depth above the screen's panel so that, under NGUI's
        // depth ordering, its content draws on top.
        view.ItemScrollView_pn.depth = view.panel.depth + 1;
        CEvent.ZEventCenter.AddEventListener("Embattle_UpLevel", OnEventUpLevel);
        CEvent.ZEventCenter.AddEventListener("EmbattleInfo", OnData);
        CEvent.ZEventCenter.AddEventListener("EmbattleFloatTextShow", EmbattleFloatTextShow);
        CEvent.ZEventCenter.AddEventListener("Embattle_SetLiZi", SetLiZi);

        // Assigning onClick replaces any earlier handler, so repeated opens do not stack button
        // callbacks.
        UIEventListener.Get(view.ResetingBtn_sp.gameObject).onClick = OnClick_Reset;
        UIEventListener.Get(view.SubmitBtn_sp.gameObject).onClick = OnClick_Submit;
        UIEventListener.Get(view.AttributeInfoBtn_sp.gameObject).onClick = OnClick_AttributeInfo;

        // Tapping the background box closes the node popup.
        UIEventListener.Get(view.Box_go.gameObject).onClick = (go) =>
        {
            ALDAREX.FaceCenter.CloseEmbattleAttrInfoFace();
        };
        UIEventListener.Get(view.Button_add_btn.gameObject).onClick = (go) =>
        {
            ALDAREX.GameDataMgr.getwayData.AssinGotoData(EPropGetwayType.PGT_Wealth, ItemData.TRIGTAMNOTE);//暂时直接打开道具的获取途径
            ALDAREX.FaceCenter.OpenPropGetwayFace();
        };

        // Requests the info for id (1001 on the first open, later the last formation OnData
        // chose); the screen is drawn when the EmbattleInfo event reaches OnData.
        MsgEmbattle.Instance.ReqEmbattleInfo((uint)id);
        view.UI_quanti_shuxingzengjia_biankuang_da_go.SetActive(false);
        AllUpdate.AddUpdate(this);


        ALDAREX.GameDataMgr.vipData.PastGiftEmbattle();
    }

    /// <summary>
    /// 飘字显示处理,如果一个字符串中有相同飘表中的数据，则用下条字符串显示
    /// </summary>
    /// <param name="ev"></param>
    void EmbattleFloatTextShow(CEvent.ZEvent ev)
    {
        // Each queued string is scheduled 0.15 after the previous one, so three strings float at
        // delays of 0.15, 0.30 and 0.45. Each string is passed as an argument when it is
        // scheduled, so clearing the list right afterwards, which happens even when it is empty,
        // does not affect them.
        if (ALDAREX.GameDataMgr.embattleData.floatStringList.Count != 0)
        {
            for (int i = 0; i < ALDAREX.GameDataMgr.embattleData.floatStringList.Count; i++)
            {
                BehaviourUtil.JSDelayCall(0.15f * (i + 1), PlayAddAttributeFloatFont, ALDAREX.GameDataMgr.embattleData.floatStringList[i]);
            }
        }
        ALDAREX.GameDataMgr.embattleData.floatStringList.Clear();
    }

    /// <summary>
    /// 播放属性加成飘主页播放
    /// </summary>
    /// <param name="str"></param>
    private void PlayAddAttributeFloatFont(string str)
    {
        FloatTextMgr.FloatText(FLOAT_TEXT_ID.SYSTEM_CHANGE, -200, str);
    }

    /// <summary>
    /// 处理通知事件
    /// </summary>
    /// <param name="z"></param>
    void OnEventUpLevel(CEvent.ZEvent z)
    {
        object[] objs = null;
        if (z.args != null)
        {
            objs = z.args;
            if (objs.Length > 0)
            {
                // objs[0] is a formation id; when that formation's position reports IsLock, an
                // effect prefab is spawned under the screen and destroyed after 2 seconds.
                EmbattlePosition pos = ALDAREX.GameDataMgr.embattleData.GetEmbattlePosition((int)objs[0]);
                if (pos.IsLock)
                {
                    GameObject effect = GameObject_Instantiate.Instantiate(AssetMgr.GetLoadedAsset<UnityEngine.GameObject>("UI/EmbattleUI/EmbattleEffect.prefab"));
                    GameObject_Hierarchy.ChangeParent(effect, view.mTransform.gameObject, true);
                    effect.transform.localPosition = Vector3.one;
                    UnityEngine.Object.Destroy(effect, 2f);
                }
            }
        }
    }

    /// <summary>
    /// 关闭按钮按下
    /// </summary>
    /// <param name="obj"></param>
    void OnClick_Close(GameObject obj)
    {
        ALDAREX.FaceCenter.CloseEmbattleFace();
    }

    /// <summary>
    /// 重置按钮按下
    /// </summary>
    /// <param name="obj"></param>
    void OnClick_Reset(GameObject obj)
    {
        // The node popup is closed before either branch runs.
        ALDAREX.FaceCenter.CloseEmbattleAttrInfoFace();
        //reset
        if (ALDAREX.GameDataMgr.embattleData.CurrentNodeState == 0)
        {
            // With no preview pending, embattleData.Reset runs and the first node with a level
            // above 0 decides what happens. With the GetBaZhenTuBool flag the reset is requested
            // at once; otherwise a confirm dialog shows the cost recost of item recostid, and
            // confirming sends the request only if IsMeetConsumption passes.
            ALDAREX.GameDataMgr.embattleData.Reset();
            for (int i = 0; curEmbattlePosition != null && i < curEmbattlePosition.embattleNodeList.Count; i++)
            {
                if (curEmbattlePosition.embattleNodeList[i].nodeLevel > 0)
                {
                    JSCItemCfg cfg = CfgMgr.Instance.GetItemCfg(curEmbattleCfg.recostid);
                    if (ALDAREX.GameDataMgr.vipData.GetBaZhenTuBool())
                    {
                        MsgEmbattle.Instance.ReqEmbattleReset((uint)curEmbattleCfg.id);
                    }
                    else
                    {
                        // Literal backslash-n sequences in text 131 are turned into real newlines.
                        ALDAREX.FaceCenter.OpenDialogFace(JSUtil.FormatUIString(131, curEmbattleCfg.recost, cfg.name, curEmbattleCfg.name).Replace("\\n", "\n"),
                        DialogType.Cancel_Sure, () =>
                        {
                            if (!ALDAREX.GameDataMgr.playerData.IsMeetConsumption(curEmbattleCfg.recostid, (uint)curEmbattleCfg.recost))
                            {
                                return;
                            }
                            MsgEmbattle.Instance.ReqEmbattleReset((uint)curEmbattleCfg.id);
                        });
                    }
                    // Returns after the first levelled node, so at most one reset request or
                    // dialog results; with no levelled node, or no current position, error text
                    // 215 floats instead.
                    return;
                }
            }
            FloatTextMgr.FloatText(FLOAT_TEXT_ID.ERROR, 0, JSUtil.FormatUIString(215));
        }
        else
        {
            // With a preview pending, the same button cancels it.
            CanelPreLevelUp();
        }
    }
    /// <summary>
    /// 属性查看按钮按下
    /// </summary>
    /// <param name="obj"></param>
    void OnClick_AttributeInfo(GameObject obj)
    {
        // Passes the current config and position, which may be null, to the attribute info screen.
        ALDAREX.FaceCenter.OpenAttributeInfoFace(curEmbattleCfg, curEmbattlePosition);
    }

    public override int needPanelNum
    {
        get { return 10; }
    }

    /// <summary>
    /// 数据处理
    /// </summary>
    /// <param name="e"></param>
    void OnData(CEvent.ZEvent e)
    {
        embattleData = ALDAREX.GameDataMgr.embattleData;
        if (embattleData == null) return;
        // A curEmbattleIndex of 0 means no formation is chosen yet: the default index is requested
        // and stored in id, and drawing waits for the next EmbattleInfo event.
        id = embattleData.curEmbattleIndex;
        if (id == 0)
        {
            MsgEmbattle.Instance.ReqEmbattleInfo(ALDAREX.GameDataMgr.embattleData.EmbattleDefaultIndex);
            id = (int)ALDAREX.GameDataMgr.embattleData.EmbattleDefaultIndex;
            return;
        }
        // Any pending preview is discarded before the new data is drawn.
        CanelPreLevelUp();
        curEmbattleCfg = CfgMgr.Instance.GetEmbattleCfg(id);
        curEmbattlePosition = GetEmbattlePositionByID(curEmbattleCfg.id);
        // Tab items are built once from config; later events only update each item's selection and
        // position.
        if (allEmbattles == null || allEmbattles.Count == 0)
        {
            LoadTabData();
        }
        else
        {
            for (int i = 0; i < allEmbattles.Count; i++)
            {
                bool select = curEmbattleCfg.id == allEmbattles[i].embattleCfg.id;
                EmbattlePosition pos = GetEmbattlePositionByID(allEmbattles[i].embattleCfg.id);
                allEmbattles[i].SetData(select, pos, allEmbattles[i].embattleCfg);
            }
        }
        // repositionNow asks the NGUI grid to lay out its children again.
        grid = view.GridEmbattle_go.GetComponent<UIGrid>();
        grid.repositionNow = true;
        RefreshShow(id);
    }

    /// <summary>
    /// 装载阵法TabData
    /// </summary>
    private void LoadTabData()
    {

        Dictionary<int, JSCEmbattleCfg> cfgDic = CfgMgr.Instance.GetEmbattleCfgDic();
        UnityEngine.GameObject itemFab = AssetMgr.GetLoadedAsset<UnityEngine.GameObject>("UI/EmbattleUI/EmbattleItem.prefab");
        // Items follow the dictionary's key order. LoadTabData needs curEmbattleCfg already set,
        // which OnData does just before calling it.
        List<int> cfgIds = new List<int>(cfgDic.Keys);
        for (int i = 0; i < cfgIds.Count; i++)
        {
            JSCEmbattleCfg cfg = cfgDic[cfgIds[i]];
            GameObject itemGo = GameObject_Instantiate.Instantiate(itemFab);
            GameObject_Hierarchy.ChangeParent(itemGo, view.GridEmbattle_go, true);
            EmbattleItem item = new EmbattleItem();
            item.OnAwake(itemGo);
            EmbattlePosition pos = GetEmbattlePositionByID(cfg.id);
            bool select = curEmbattleCfg.id == cfg.id;

            item.SetData(select, pos, cfg);
            allEmbattles.Add(item);
        }
    }

    /// <summary>
    /// 设置全部数据
    /// </summary>
    /// <param name="datas"></param>
    public override void SetData(params object[] datas)
    {

    }

    /// <summary>
    /// 刷新TrigramNote数量显示
    /// </summary>
    public void ZUpdate()
    {
        // With no preview, the label is rewritten only when its text differs from the balance.
        if (ALDAREX.GameDataMgr.embattleData.CurrentNodeState == 0)
        {
            if (view.count_txt.text != ALDAREX.GameDataMgr.playerData.TrigramNote.ToString())
            {
                view.count_txt.text = ALDAREX.GameDataMgr.playerData.TrigramNote.ToString();
            }
        }
        else
        {
            // During a preview, the shown balance subtracts the previewed spend, so 500 - 160
            // shows 340.
            view.count_txt.text = (ALDAREX.GameDataMgr.playerData.TrigramNote - ALDAREX.GameDataMgr.embattleData.TrigramNotePreChange).ToString();
        }
    }

    /// <summary>
    /// 刷新当前阵法
    /// </summary>
    public void RefreshShow()
    {
        RefreshShow(id);
    }
    /// <summary>
    /// 刷新选中的技能与阵法数据
    /// </summary>
    /// <param name="id">选中的阵法ID</param>
    public bool RefreshShow(int id)
    {
        // An id without a config falls back to the default formation index, and the rest of the
        // method reads curEmbattleCfg from there on.
        curEmbattleCfg = CfgMgr.Instance.GetEmbattleCfg(id);
        if (curEmbattleCfg == null)
        {
            curEmbattleCfg = CfgMgr.Instance.GetEmbattleCfg((int)ALDAREX.GameDataMgr.embattleData.EmbattleDefaultIndex);
        }
        curEmbattlePosition = GetEmbattlePositionByID(curEmbattleCfg.id);
        view.content_txt.text = curEmbattleCfg.content;
        view.embattleBG1_sp.spriteName = curEmbattleCfg.framecolour;
        view.embattleBG2_sp.spriteName = curEmbattleCfg.framecolour;
        view.embattleBG3_sp.spriteName = curEmbattleCfg.framecolour;
        view.embattleBG4_sp.spriteName = curEmbattleCfg.framecolour;

        // Damage bonus and reduction amounts are divided by 100 with integer division and shown as
        // a percent, so addacount1 1500 gives 15%; other types show the raw number.
        bool add1 = curEmbattleCfg.addtype1.Contains("damage_bonus")
                    || curEmbattleCfg.addtype1.Contains("damage_reduce");

        bool add2 = curEmbattleCfg.addtype2.Contains("damage_bonus")
                    || curEmbattleCfg.addtype2.Contains("damage_reduce");

        string str = JSUtil.GetAttributeName(curEmbattleCfg.addtype1)
            + ":" + (add1 ? (curEmbattleCfg.addacount1 / 100 + "%") : curEmbattleCfg.addacount1.ToString())
            + "    " + JSUtil.GetAttributeName(curEmbattleCfg.addtype2)
            + ":" + (add2 ? (curEmbattleCfg.addacount2 / 100 + "%") : curEmbattleCfg.addacount2.ToString());
        view.addContent_Lable_txt.text = JSUtil.FormatUIString(125, JSUtil.FormatUIString(710 + curEmbattleCfg.countrytype));
        // The text is gray when a position exists with IsLock false, and green otherwise,
        // including when no position was found.
        view.addContent_txt.text = curEmbattlePosition != null && curEmbattlePosition.IsLock == false ? JSUtil.GetGrayTxt(str) : JSUtil.GetGreenTxt(str);

        EmbattleItem tempItem = GetEmbattleItem(curEmbattleCfg.id);
        // Node items are rebuilt from scratch on every refresh, and then the tab highlight moves
        // to id.
        CreateNode();
        RefreshEmbattleItemSelect(id);
        // In state 0 (no preview) the reset button shows text 600037 or 502, depending on the VIP
        // flag, and submit is hidden. Otherwise the button reads 24, acting as cancel in
        // OnClick_Reset, and submit is shown.
        if (ALDAREX.GameDataMgr.embattleData.CurrentNodeState == 0)
        {
            view.ResetingBtn_txt.text = ALDAREX.GameDataMgr.vipData.GetBaZhenTuBool() ? JSUtil.FormatUIString(600037) : JSUtil.FormatUIString(502);
            view.SubmitBtn_sp.gameObject.SetActive(false);
        }
        else
        {
            view.ResetingBtn_txt.text = JSUtil.FormatUIString(24);
            view.SubmitBtn_sp.gameObject.SetActive(true);
        }
        // Always returns false.
        return false;
    }

    /// <summary>
    /// 刷新阵法项选中状态
    /// </summary>
    private void RefreshEmbattleItemSelect(int id)
    {
        for (int i = 0; i < allEmbattles.Count; i++)
        {
            allEmbattles[i].SetSelect(allEmbattles[i].embattleCfg.id == id);
        }
    }

    /// <summary>
    /// 根据阵法ID获取阵法项
    /// </summary>
    /// <param name="id"></param>
    /// <returns></returns>
    private EmbattleItem GetEmbattleItem(int id)
    {
        for (int i = 0; i < allEmbattles.Count; i++)
        {
            if (allEmbattles[i].embattleCfg.id == id)
            {
                return allEmbattles[i];
            }
        }
        return null;
    }

    /// <summary>
    /// 装载阵位选择列表
    /// </summary>
    private void CreateNode()
    {
        ItemBase.ClearItemBase(allNodeItems);
        UnityEngine.GameObject itemFab = AssetMgr.GetLoadedAsset<UnityEngine.GameObject>("UI/EmbattleUI/EmbattleNodeItem.prefab");
        string[] strSplit = null;
        // Here frontzf is a comma list of plain node ids parsed with int.Parse; ids without a node
        // config are skipped, and a null frontzf leaves no node items.
        if (curEmbattleCfg.frontzf != null)
        {
            strSplit = curEmbattleCfg.frontzf.Split(',');
            if (strSplit != null && strSplit.Length > 0)
            {
                for (int i = 0; i < strSplit.Length; i++)
                {
                    JSCEmbattleNodeCfg cfg = CfgMgr.Instance.GetEmbattleNodeCfg(int.Parse(strSplit[i]));
                    if (cfg != null)
                    {
                        EmbattleNode node = GetEmbattleNodeItemById(cfg.id);

                        UnityEngine.GameObject itemGo = GameObject_Instantiate.Instantiate(itemFab);
                        GameObject_Hierarchy.ChangeParent(itemGo, view.Nodes_go, true);
                        EmbattleNodeItem item = new EmbattleNodeItem();
                        item.OnAwake(itemGo);
                        // Each item receives the node id and the current formation id.
                        item.SetData(cfg.id, curEmbattleCfg.id);
                        allNodeItems.Add(item);
                    }
                }
            }
        }

    }

    /// <summary>
    /// 重置阵法开启状态
    /// </summary>
    /// <param name="embattleLockList"></param>
    public void ResetUnLockState(List<EmbattleLock> embattleLockList)
    {
        // Only formations that already have a tab item are updated; IsCurItem decides the match,
        // and entries without an item are skipped.
        if (embattleLockList != null && embattleLockList.Count > 0)
        {
            foreach (EmbattleLock el in embattleLockList)
            {
                EmbattleItem item = GetEmbattleItemBye_ID((int)el.embattleID);
                if (item != null)
                {
                    item.UpdateLockState(el);
                }
            }
        }
    }

    /// <summary>
    /// 获取属性
    /// </summary>
    /// <param name="str"></param>
    /// <returns></returns>
    public string GetAttrStr(string str)
    {
        string result = string.Empty;
        if (str != null)
        {
            // Each comma-separated integer becomes JSUtil.GetAttrStrByType text, joined with
            // commas, so "1,2" yields two texts with one comma between; a null argument gives an
            // empty string.
            string[] strArray = str.Split(',');
            for (int i = 0; i < strArray.Length; i++)
            {
                result += JSUtil.GetAttrStrByType(int.Parse(strArray[i]));
                if (i != strArray.Length - 1) result += ",";
            }
        }
        return result;
    }

    /// <summary>
    /// 根据阵法空格ID获取具体空格信息
    /// </summary>
    /// <param name="id"></param>
    /// <returns></returns>
    public EmbattleNode GetEmbattleNodeItemById(int id)
    {
        // Searches only the current formation's nodes; returns null when there is no current
        // position or no match.
        if (curEmbattlePosition == null) return null;
        foreach (EmbattleNode e in curEmbattlePosition.embattleNodeList)
        {
            if (e.embattleNodeID == id)
            {
                return e;
            }
        }
        return null;
    }

    /// <summary>
    /// 获取指定阵位是否升满级
    /// </summary>
    /// <param name="id">阵位ID</param>
    /// <returns></returns>
    public bool IsFullLevelNode(int id)
    {
        // True only when the node is in the current position with nodeLevel at least its config's
        // addtimes, for example level 10 with addtimes 10; EmbattleAttrInfoFaceMdt uses this to
        // color prerequisites green.
        if (curEmbattlePosition == null) return false;
        JSCEmbattleNodeCfg cfg = CfgMgr.Instance.GetEmbattleNodeCfg(id);
        foreach (EmbattleNode e in curEmbattlePosition.embattleNodeList)
        {
            if (e.embattleNodeID == id && e.nodeLevel >= cfg.addtimes)
            {
                return true;
            }
        }
        return false;
    }
    /// <summary>
    /// 根据ID获取阵法对象
    /// </summary>
    /// <param name="id"></param>
    /// <returns></returns>
    private EmbattleItem GetEmbattleItemBye_ID(int id)
    {
        foreach (EmbattleItem e in allEmbattles)
        {
            if (e.IsCurItem(id))
            {
                return e;
            }
        }
        return null;
    }

    /// <summary>
    /// 根据阵法ID获取所属阵法镶星
    /// </summary>
    /// <param name="id"></param>
    /// <returns></returns>
    private EmbattlePosition GetEmbattlePositionByID(int id)
    {
        // Returns null when no data or list has been stored yet, or when no entry has that id.
        if (embattleData == null || embattleData.embattleList == null) return null;
        foreach (EmbattlePosition e in embattleData.embattleList)
        {
            if (e.embattleID == id)
            {
                return e;
            }
        }
        return null;
    }

    #region 阵法升级逻辑界面处理
    /// <summary>
    /// 重写父类的执行的是Init方法
    /// </summary>
    public override void OnInit()
    {
    }

    /// <summary>
    /// 提交阵法升级
    /// </summary>
    void OnClick_Submit(GameObject go)
    {
        // Sends every previewed node and its level for embattleData.currentEmbattleID, then closes
        // the node popup and hides the border effect.
        List<Request10707.EmbattleNodeIDList> notelist = new List<Request10707.EmbattleNodeIDList>();
        for (int i = 0; i < ALDAREX.GameDataMgr.embattleData.PreUpgradeNodeList.Count; i++)
        {
            notelist.Add(new Request10707.EmbattleNodeIDList()
            {
                embattleNodeID = ALDAREX.GameDataMgr.embattleData.PreUpgradeNodeList[i].embattleNodeID,
                level = (uint)ALDAREX.GameDataMgr.embattleData.PreUpgradeNodeList[i].nodeLevel
            });
        }
        MsgEmbattle.Instance.ReqEmbattleExpend(notelist.ToArray(), (uint)ALDAREX.GameDataMgr.embattleData.currentEmbattleID);
        ALDAREX.FaceCenter.CloseEmbattleAttrInfoFace();
        view.UI_quanti_shuxingzengjia_biankuang_da_go.SetActive(false);
    }

    /// <summary>
    /// 重置阵法升级效果
    /// </summary>
    public void ResetDataView()
    {
        ALDAREX.FaceCenter.CloseEmbattleAttrInfoFace();
        // Turns the node effects off through the Embattle_SetNodeLiZi event, resets embattleData
        // and redraws for currentEmbattleID.
        CEvent.ZEventCenter.DispatchEvent(new CEvent.ZEvent("Embattle_SetNodeLiZi", false));
        ALDAREX.GameDataMgr.embattleData.Reset();
        RefreshShow(ALDAREX.GameDataMgr.embattleData.currentEmbattleID);
    }

    /// <summary>
    /// 取消预升级
    /// </summary>
    public void CanelPreLevelUp()
    {
        view.UI_quanti_shuxingzengjia_biankuang_da_go.SetActive(false);
        // RestoreNodeData runs before ResetDataView, so the redraw there reads whatever it
        // restored.
        ALDAREX.GameDataMgr.embattleData.RestoreNodeData();

        ResetDataView();
    }

    /// <summary>
    /// 设置粒子效果
    /// </summary>
    /// <param name="ev"></param>
    public void SetLiZi(CEvent.ZEvent ev)
    {
        // ev.arg must be a bool; it shows or hides the border effect object.
        view.UI_quanti_shuxingzengjia_biankuang_da_go.SetActive((bool)ev.arg);
    }
    #endregion

}
