/*
 * Drives the compose screen for treasures. It lists every composable item as pooled RobBaoWuItem
 * rows, sorted with item_type 6 first, then by higher level, then by higher id. Selecting a row
 * through RefreshRobItems fills the center area with 3 to 6 fragment slots, greys out missing
 * fragments and enables compose only when all are owned. A compose request goes out through
 * MsgProp.ReqExchange. The result comes back as EV_ROB_COMPOSE, which plays an effect, then after
 * a delay shows the reward and rebuilds the list. While a request is pending, isCanBackUp blocks
 * closing; ZUpdate refreshes the protection countdown.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UI;
using ZMG;
using Ixlarel.Asset;
using CEvent;

public class RobFaceMdt : MediatorBase<RobFaceView>, IZUpdate
{
    private TweenRotation tweenR;
    private Vector3[] curPos;
    private TweenPosition[] tweenT;
    /// <summary>
    /// Row pool that only grows to the item count; surplus rows are hidden, not removed.
    /// </summary>
    private List<ItemBase> robBaoWuItems = new List<ItemBase>();

    /// <summary>
    /// currItemCfg is the selected item, set by RefreshRobItems and read by the click, reward and
    /// info handlers.
    /// </summary>
    JSCItemCfg currItemCfg, currChildItemCfg;

    private bool isOneKeyRob;

    /// <summary>
    /// Count sent in the last compose request: 1 for a single compose, or the one-key count.
    /// OpenRewardface compares it with the count received.
    /// </summary>
    private int composeNum = 1;
    /// <summary>
    /// Id of the selected item; 0 means select the first row. RefreshRobItems overwrites it, and an
    /// event argument can set it.
    /// </summary>
    private int itemSelectId;
    /// <summary>
    /// True only when every fragment of the selected item is owned; recomputed on each
    /// RefreshRobItems.
    /// </summary>
    private bool isFull = true; //背包里材料是否全
    /// <summary>
    /// Ids of the selected item's missing fragments; one-key rob sends these.
    /// </summary>
    List<Int32> notIds = new List<int>();

    #region properties

    JSCExchangeCfg exchangeCfg;
    List<JSCItemCfg> itemCfgs; //所有宝物的合成物
    /// <summary>
    /// Closing is refused from the moment a compose request is sent until its result arrives or the
    /// reward delay ends.
    /// </summary>
    public override bool CanClosePanle { get { return isCanBackUp; } }
    private bool isCanBackUp = true; //动画播放完成，否不可点
    /// <summary>
    /// First missing fragment slot of the selected item, or null when none is missing or the item
    /// has no exchange config.
    /// </summary>
    private GameObject guideObject = null;

    public override PanelVO uiData
    {
        get { return PanelData.GetPanelVO(PanelID.RobFace); }
    }

    public override int needPanelNum
    {
        get { return 4; }
    }

    #endregion

    public override void OnInit()
    {
        // These listeners are added here and removed only in OnDestroy, so they fire while the
        // panel is closed; ComposeBack therefore checks isOpen. EV_ROB_LOG_PUSH has two handlers,
        // both removed in OnDestroy.
        ZEventCenter.AddEventListener("EV_ROB_COMPOSE", ComposeBack);
        ZEventCenter.AddEventListener("EV_ROB_LOG_PUSH", InitBaoWu);
        ZEventCenter.AddEventListener("EV_ROB_LOG_PUSH", Notify);
        ZEventCenter.AddEventListener("EV_ROB_LOG_ENTER", Notify);
        ZEventCenter.AddEventListener("EV_ROB_ONEKEY_FINISH", InitBaoWu);
        UIEventListener.Get(view.Button_log_go).onClick = OnClick_RobLogBtn;
        UIEventListener.Get(view.Button_nonWar_go).onClick = OnClick_RobNonWarBtn;
        UIEventListener.Get(view.Button_recover_go).onClick = OpenRecoverUI;
        UIEventListener.Get(view.Sprite_Bace_sp.gameObject).onClick = CloseTipsFace;
        UIEventListener.Get(view.Button_OnekeyRob_go, 223).onClick = OnClick_OnekeyRobBtn;
        ALDAREX.NotifyMgr.CreatNotifyPrefabOnBack(view.Button_log_go, view.Button_log_go.GetComponent<UISprite>().depth + 2,
            NotifyType.NotifyTip_Rob_Log, new Vector3(67.92f, 61.31f));
        // Sets the initial log badge state; Notify ignores its argument.
        Notify(null);
    }

    private void Notify(ZEvent z)
    {
        ALDAREX.NotifyMgr.Notify(NotifyType.NotifyTip_Rob_Log, ALDAREX.GameDataMgr.robData.NotifyTip_Log());
    }

    public override void OnDestroy()
    {
        base.OnDestroy();
        tweenR = null;
        tweenT = null;
        ItemBase.ClearItemBase(robBaoWuItems);
        ZEventCenter.RemoveEventListener("EV_ROB_COMPOSE", ComposeBack);
        ZEventCenter.RemoveEventListener("EV_ROB_ONEKEY_FINISH", InitBaoWu);
        ZEventCenter.RemoveEventListener("EV_ROB_LOG_PUSH", InitBaoWu);
        ZEventCenter.RemoveEventListener("EV_ROB_LOG_PUSH", Notify);
        ZEventCenter.RemoveEventListener("EV_ROB_LOG_ENTER", Notify);
    }

    public override void OnClose()
    {
        // The selection frame may be parented to a pooled row, so it is moved back before the rows
        // are cleared. Pending delayed calls are stopped so they cannot touch the view after
        // close.
        GameObject_Hierarchy.ChangeParent(view.iconBGPit_go, view.scrollView_sv.gameObject, true);
        AllUpdate.RemoveUpdate(this);
        ItemBase.ClearItemBase(robBaoWuItems);
        for (int i = 0; i < callIds.Count; i++)
        {
            BehaviourUtil.StopCoroutine(callIds[i]);
        }
    }

    public override void OnOpen()
    {
        UIDongHua();
        AllUpdate.AddUpdate(this);
        view.RobScrollView_pn.depth = view.depth + 1;
        view.Effect_pn.depth = view.depth + 2;
        view.ItemTip_pn.depth = view.depth + 3;
        view.ItemTip_pn.gameObject.SetActive(false);
        view.UIEffect_go.SetActive(false);
        isCanBackUp = true;
        InitBaoWu(null);
    }

    private void UIDongHua()
    {
        // Each tween is snapped to its start position before being reset and re-enabled, so the
        // slide-in replays from the start on every open.
        view.xia_go.transform.localPosition = view.xia_go.GetComponent<TweenPosition>().from;
        view.xia_go.GetComponent<TweenPosition>().ResetToBeginning();
        view.xia_go.GetComponent<TweenPosition>().enabled = true;
        view.Button_log_go.transform.localPosition = view.Button_log_go.GetComponent<TweenPosition>().from;
        view.Button_log_go.GetComponent<TweenPosition>().ResetToBeginning();
        view.Button_log_go.GetComponent<TweenPosition>().enabled = true;
        view.Button_nonWar_go.transform.localPosition = view.Button_nonWar_go.GetComponent<TweenPosition>().from;
        view.Button_nonWar_go.GetComponent<TweenPosition>().ResetToBeginning();
        view.Button_nonWar_go.GetComponent<TweenPosition>().enabled = true;
    }

    private void InitBaoWu(CEvent.ZEvent e)
    {
        HideEffect();
        // When an event carries an argument, it is the id of the item to select; it must be a
        // boxed int for the cast to succeed.
        if (e != null && e.arg != null)
        {
            itemSelectId = (int)e.arg;
        }
        itemCfgs = ALDAREX.GameDataMgr.robData.GetRobItems();
        // For example, an item_type 6 item at level 3 sorts before a non-6 item at level 5. Two
        // non-6 items at level 5 with ids 100 and 200 sort with 200 first.
        itemCfgs.Sort(delegate(JSCItemCfg left, JSCItemCfg right)
        {
            int result = 0;
            if (left.item_type == 6)
            {
                if (right.item_type == 6)
                {
                    result = 0;
                }
                else
                {
                    result = -1;
                }
            }
            else
            {
                if (right.item_type == 6)
                {
                    result = 1;
                }
            }
            if (result == 0)
            {
                if (left.level > right.level)
                {
                    result = -1;
                }
                else if (left.level < right.level)
                {
                    result = 1;
                }
            }
            if (result == 0)
            {
                if (left.id > right.id)
                {
                    result = -1;
                }
                else if (left.id < right.id)
                {
                    result = 1;
                }
            }
            return result;
        });
        // The selection frame is detached from any row while rows are reassigned; RefreshRobItems
        // reparents it to the selected row.
        view.iconBGPit_go.transform.parent = view.mTransform;
        bool find = false;
        // With more rows than items, the first rows are reused and the rest hidden. Otherwise the
        // missing rows are created first and every row is filled. An equal count takes the second
        // branch and creates nothing.
        if (robBaoWuItems.Count > itemCfgs.Count)
        {
            for (int i = 0; i < robBaoWuItems.Count; i++)
            {
                RobBaoWuItem item = (RobBaoWuItem)robBaoWuItems[i];
                if (i < itemCfgs.Count)
                {
                    item.mTransform.gameObject.SetActive(true);
                    JSCItemCfg cfg = itemCfgs[i];
                    // A row is selected if it is the first row while nothing is selected, or if
                    // its id equals itemSelectId or that item's equip_id. Each selection
                    // overwrites itemSelectId, so later rows are compared with the newly selected
                    // id.
                    if (itemSelectId == 0 && i == 0)
                    {
                        guideObject = RefreshRobItems(cfg, item.mTransform.gameObject);
                        find = true;
                    }
                    else if (itemSelectId != 0)
                    { 
                        if (CfgMgr.Instance.GetItemCfg(itemSelectId).equip_id == itemCfgs[i].id || itemSelectId == itemCfgs[i].id)

                        {
                            guideObject = RefreshRobItems(cfg, item.mTransform.gameObject);
                            find = true;
                        }
                    }
                    item.InitData(cfg);
                    
                }
                else
                {
                    item.mTransform.gameObject.SetActive(false);
                }
            }
        }
        else
        {
            GameObject prefab = AssetMgr.GetLoadedAsset<GameObject>("UI/RobUI/RobBaowuItem.prefab");
            // Creates only the shortfall: 7 items and 4 rows give 3 new rows.
            for (int i = 0, len = (itemCfgs.Count - robBaoWuItems.Count); i < len; i++)
            {
                GameObject itemGo = GameObject_Instantiate.Instantiate(prefab) as GameObject;
                GameObject_Hierarchy.ChangeParent(itemGo, view.GridItem_grd.gameObject, true);
                RobBaoWuItem item = new RobBaoWuItem();
                item.OnAwake(itemGo);
                robBaoWuItems.Add(item);
            }
            for (int i = 0; i < robBaoWuItems.Count; i++)
            {
                RobBaoWuItem item = (RobBaoWuItem)robBaoWuItems[i];
                JSCItemCfg cfg = itemCfgs[i];
                if (itemSelectId == 0 && i == 0)
                {
                    guideObject = RefreshRobItems(cfg, item.mTransform.gameObject);
                    find = true;
                }
                else if (itemSelectId != 0)
                { 
                    if (CfgMgr.Instance.GetItemCfg(itemSelectId).equip_id == itemCfgs[i].id || itemSelectId == itemCfgs[i].id)

                    {
                        guideObject = RefreshRobItems(cfg, item.mTransform.gameObject);
                        find = true;
                    }
                }
                item.InitData(cfg);        
            }
            
        }
        // Falls back to the first row; this expects at least one item, since itemCfgs[0] is read.
        if (!find)
        {
            guideObject = RefreshRobItems(itemCfgs[0], robBaoWuItems[0].mTransform.gameObject);
        }
        view.GridItem_grd.repositionNow = true;
    }

    public override UnityEngine.Transform GetGuideBtnTr(int type, uint itemID, string btnPath)
    {
        // For guide type 17, returns the first missing fragment slot. If none is cached, each row
        // is selected in turn until one has a missing slot, which changes the visible selection.
        if (type == 17)
        {
            if (guideObject == null)
            {
                for (int i = 0; i < itemCfgs.Count; i++)
                {
                    // Relies on InitBaoWu having made at least as many rows as items.
                    guideObject = RefreshRobItems(itemCfgs[i], robBaoWuItems[i].mTransform.gameObject);
                    if (guideObject != null)
                    {
                        break;
                    }
                }
            }

            if (guideObject != null)
            {
                return guideObject.transform;
            }
        }
        return null;
    }

    /// <summary>
    /// Makes itemCfg the center selection on the row go and returns its first missing fragment
    /// slot, or null.
    /// </summary>
    public GameObject RefreshRobItems(JSCItemCfg itemCfg, GameObject go)
    {
        GameObject find = null;
        isFull = true;
        notIds.Clear();
        itemSelectId = itemCfg.id;
        GameObject_Hierarchy.ChangeParent(view.iconBGPit_go, go, true);
        currItemCfg = itemCfg;
        view.Label_centerName_txt.text = itemCfg.name;
        EQUIP_TYPE type = (EQUIP_TYPE)itemCfg.item_type;
        switch (type)
        {
            case EQUIP_TYPE.ET_ROBEXP:
                view.centerType_sp.spriteName = "bwlx_jingyan";
                break;
            case EQUIP_TYPE.ET_LEFT:
                view.centerType_sp.spriteName = "bwlx_jingong";
                break;
            case EQUIP_TYPE.ET_RIGHT:
                view.centerType_sp.spriteName = "bwlx_fangyu";
                break;
        }
        // The item level is cast to a quality to choose the frame sprite.
        view.Cur_Itembg_sp.spriteName = ALDAREX.GameDataMgr.propData.GetIconQuatily((PROP_QUATILY)itemCfg.level);
        view.Item_compose_sp.spriteName = itemCfg.icon;
        UIEventListener.Get(view.Item_compose_sp.gameObject).onClick = OnClickCenter;
        exchangeCfg = ALDAREX.GameDataMgr.robData.GetExchangeCfg(itemCfg.id);
        // Without an exchange config, the name and icon update but fragment slots and compose
        // buttons keep their previous state.
        if (exchangeCfg == null)
        {
            return find;
        }
        int fragmentCount = exchangeCfg.needNum;

        // Only needNum 3 to 6 has a slot layout. The chosen layout's arrays become view.debris and
        // its related arrays, which the loop below indexes.
        switch (fragmentCount)
        {
            case (3):
                view.debris6_parent.SetActive(false);
                view.debris5_parent.SetActive(false);
                view.debris4_parent.SetActive(false);
                view.debris3_parent.SetActive(true);
                view.debris = view.debris3;
                view.debris_bg = view.debris3_bg;
                view.Labnums = view.Labnums3;
                view.LabName = view.LabName3;
                view.debris_effects = view.debris3_effects;
                break;
            case (4):
                view.debris6_parent.SetActive(false);
                view.debris5_parent.SetActive(false);
                view.debris4_parent.SetActive(true);
                view.debris3_parent.SetActive(false);
                view.debris = view.debris4;
                view.debris_bg = view.debris4_bg;
                view.Labnums = view.Labnums4;
                view.LabName = view.LabName4;
                view.debris_effects = view.debris4_effects;
                break;
            case (5):
                view.debris6_parent.SetActive(false);
                view.debris5_parent.SetActive(true);
                view.debris4_parent.SetActive(false);
                view.debris3_parent.SetActive(false);
                view.debris = view.debris5;
                view.debris_bg = view.debris5_bg;
                view.Labnums = view.Labnums5;
                view.LabName = view.LabName5;
                view.debris_effects = view.debris5_effects;
                break;
            case (6):
                view.debris6_parent.SetActive(true);
                view.debris5_parent.SetActive(false);
                view.debris4_parent.SetActive(false);
                view.debris3_parent.SetActive(false);
                view.debris = view.debris6;
                view.debris_bg = view.debris6_bg;
                view.Labnums = view.Labnums6;
                view.LabName = view.LabName6;
                view.debris_effects = view.debris6_effects;
                break;
        }
        int j = 0;
        // Slot i uses needItemID_(i+1): with needNum 4, ids 1 to 4 are read.
        for (int i = 0; i < exchangeCfg.needNum; i++)
        {
            int id = exchangeCfg.needItemID_1;
            if (i == 1)
            {
                id = exchangeCfg.needItemID_2;
            }
            else if (i == 2)
            {
                id = exchangeCfg.needItemID_3;
            }
            else if (i == 3)
            {
                id = exchangeCfg.needItemID_4;
            }
            else if (i == 4)
            {
                id = exchangeCfg.needItemID_5;
            }
            else if (i == 5)
            {
                id = exchangeCfg.needItemID_6;
            }
            PropUnit unit = ALDAREX.GameDataMgr.propData.GetPropUnit((UInt32)id);
            // Slots show the product's icon and quality frame, with the fragment's own name.
            view.debris[i].spriteName = itemCfg.icon;
            view.debris_bg[i].spriteName = ALDAREX.GameDataMgr.propData.GetIconQuatily((PROP_QUATILY)itemCfg.level);
            view.LabName[i].text = CfgMgr.Instance.GetItemCfg(id).name;
            // Owned fragments show their count in normal colour and answer a tap with message
            // 6047. Missing ones are greyed and open the rob screen for that fragment.
            if (unit != null && unit.num > 0)
            {
                j++;
                view.Labnums[i].text = unit.num.ToString();
                JSUtil.SetNotHui(view.debris[i]);
                JSUtil.SetNotHui(view.debris_bg[i]);
                UIEventListener.Get(view.debris[i].gameObject).onClick = OnClickHas;
            }
            else
            {
                isFull = false;
                notIds.Add(id);
                view.Labnums[i].text = "";
                JSUtil.SetHui(view.debris[i]);
                JSUtil.SetHui(view.debris_bg[i]);
                if (find == null)
                {
                    find = view.debris[i].gameObject;
                }
                UIEventListener.Get(view.debris[i].gameObject).onClick = OnClickDebris;
            }
        }
        // Both compose handlers recheck isFull, so a handler still attached shows message 6057
        // instead of sending a request.
        if (!isFull)
        {
            view.Button_Compose_go.GetComponent<UIButton>().enabled = false;
            view.btn_Compose_sp.color = Color.black;
            UIEventListener.Get(view.Button_Compose_go).onClick = null;
            view.Button_OnyKeyCompose_go.GetComponent<UISprite>().color = Color.black;
            UIEventListener.Get(view.Button_Compose_go).onClick = null;
        }
        else
        {
            view.Button_Compose_go.GetComponent<UIButton>().enabled = true;
            view.btn_Compose_sp.color = Color.white;
            UIEventListener.Get(view.Button_Compose_go).onClick = OnClick_ComposeBtn;
            view.Button_OnyKeyCompose_go.GetComponent<UISprite>().color = Color.white;
            UIEventListener.Get(view.Button_OnyKeyCompose_go).onClick = OnClickOneKeyComposeBtn;
        }
        // Shows the compose sprite and label after 0.2 s; the id is kept so OnClose can stop the
        // call.
        callIds.Add(BehaviourUtil.DelayCall(0.2f, () =>
            {
                view.btn_Compose_sp.enabled = true;
                view.Label_Compose_txt.enabled = true;
            }));
        return find;
    }

    private void OnClickCenter(GameObject obj)
    {
        OpenItemInfo();
    }


    public void OnClickDebris(GameObject debrisGo)
    {
        // The slot object's name must be "<prefix>_<n>" with n from 1: "debris_3" maps to
        // needItemID_3. Index 1 or any unmatched index uses needItemID_1, and a non-numeric suffix
        // makes int.Parse throw.
        string[] strs = debrisGo.name.Split('_');
        int debrisIndex = int.Parse(strs[1]);
        JSCExchangeCfg cfg = ALDAREX.GameDataMgr.robData.GetExchangeCfg(currItemCfg.id);
        int id = cfg.needItemID_1;
        if (debrisIndex == 2)
        {
            id = cfg.needItemID_2;
        }
        else if (debrisIndex == 3)
        {
            id = cfg.needItemID_3;
        }
        else if (debrisIndex == 4)
        {
            id = cfg.needItemID_4;
        }
        else if (debrisIndex == 5)
        {
            id = cfg.needItemID_5;
        }
        else if (debrisIndex == 6)
        {
            id = cfg.needItemID_6;
        }
        ALDAREX.FaceCenter.OpenRobOtherFace(id);
    }

    private void OnClickHas(GameObject go)
    {
        FloatTextMgr.FloatText(FLOAT_TEXT_ID.ERROR_MSG, 0, JSUtil.FormatUIString(6047));
    }

    private void OnClick_RobLogBtn(GameObject obj)
    {
        ALDAREX.FaceCenter.OpenRobLogFace();
    }

    private void OnClick_RobNonWarBtn(GameObject obj)
    {
        ALDAREX.FaceCenter.OpenRobNonWarFace();
    }

    private void OnClick_ComposeBtn(GameObject obj)
    {
        if (!isFull)
        {
            FloatTextMgr.FloatText(FLOAT_TEXT_ID.ERROR_MSG, 0, JSUtil.FormatUIString(6057));
            return;
        }
        // A single compose always requests a count of 1, then blocks closing and detaches both
        // compose handlers until the result arrives.
        composeNum = 1;
        if (exchangeCfg != null)
        {
            MsgProp.Instance.ReqExchange((uint)exchangeCfg.id, 1, 1);
        }
        isCanBackUp = false;
        UIEventListener.Get(view.Button_Compose_go).onClick = null;
        UIEventListener.Get(view.Button_OnyKeyCompose_go).onClick = null;
    }

    private void OnClickOneKeyComposeBtn(GameObject obj)
    {
        if (!isFull)
        {
            FloatTextMgr.FloatText(FLOAT_TEXT_ID.ERROR_MSG, 0, JSUtil.FormatUIString(6057));
            return;
        }
        //检查合成开关
        if (!ALDAREX.GameDataMgr.functionData.IsOpenFunction(113))
        {
            return;
        }
        if (exchangeCfg == null)
        {
            return;
        }
        // Count is the smallest owned amount among the listed fragments, capped at 500; ids of 0
        // or less are skipped. Owning 7, 3 and 12 gives 3.
        composeNum = 500;

        if (exchangeCfg.needItemID_1 > 0)
        {
            composeNum = Mathf.Min((int)ALDAREX.GameDataMgr.propData.GetPropUnitCount((UInt32)exchangeCfg.needItemID_1),
                composeNum);
        }

        if (exchangeCfg.needItemID_2 > 0)
        {
            composeNum = Mathf.Min((int)ALDAREX.GameDataMgr.propData.GetPropUnitCount((UInt32)exchangeCfg.needItemID_2),
                composeNum);
        }

        if (exchangeCfg.needItemID_3 > 0)
        {
            composeNum = Mathf.Min((int)ALDAREX.GameDataMgr.propData.GetPropUnitCount((UInt32)exchangeCfg.needItemID_3),
                composeNum);
        }

        if (exchangeCfg.needItemID_4 > 0)
        {
            composeNum = Mathf.Min((int)ALDAREX.GameDataMgr.propData.GetPropUnitCount((UInt32)exchangeCfg.needItemID_4),
                composeNum);
        }

        if (exchangeCfg.needItemID_5 > 0)
        {
            composeNum = Mathf.Min((int)ALDAREX.GameDataMgr.propData.GetPropUnitCount((UInt32)exchangeCfg.needItemID_5),
                composeNum);
        }

        if (exchangeCfg.needItemID_6 > 0)
        {
            composeNum = Mathf.Min((int)ALDAREX.GameDataMgr.propData.GetPropUnitCount((UInt32)exchangeCfg.needItemID_6),
                composeNum);
        }
            
            
        if (exchangeCfg != null)
        {
            MsgProp.Instance.ReqExchange((uint)exchangeCfg.id, (uint)composeNum, 1);
        }
        isCanBackUp = false;
        UIEventListener.Get(view.Button_Compose_go).onClick = null;
        UIEventListener.Get(view.Button_OnyKeyCompose_go).onClick = null;
    }

    private void ComposeBack(ZEvent e)
    {
        // A missing argument counts as failure: closing is unblocked and the list rebuilt.
        // Otherwise the effect plays. Both paths act only while the panel is open.
        if (e.arg == null || e.arg1 == null) //异常
        {
            isCanBackUp = true;
            if (ALDAREX.FaceCenter.robFaceMdt.isOpen)
            {
                InitBaoWu(null);
            }
        }
        else
        {
            if (ALDAREX.FaceCenter.robFaceMdt.isOpen)
            {
                PalyEffect();
            }
        }
    }

    private void OpenRewardface()
    {
        // The reward list gets one entry: the selected item at the received count. Message 40956
        // shows when that count differs from composeNum; otherwise 40957 for type 6 or 40958 for
        // other types. The list is then rebuilt.
        ALDAREX.GameDataMgr.propData.ClearRewardsList();
        PropUnit unit = new PropUnit();
        unit.id = (UInt32)currItemCfg.id;
        unit.num = (UInt32)ALDAREX.GameDataMgr.propData.curPropNum;
        ALDAREX.GameDataMgr.propData.AddRewardsList(unit);
        if (composeNum != ALDAREX.GameDataMgr.propData.curPropNum)
        {
            ALDAREX.GameDataMgr.propData.rewardStr = JSUtil.FormatUIString(40956);
        }
        else if (currItemCfg.type == 6)
        {
            ALDAREX.GameDataMgr.propData.rewardStr = JSUtil.FormatUIString(40957, ALDAREX.GameDataMgr.propData.curPropNum, unit.Name);
        }
        else
        {
            ALDAREX.GameDataMgr.propData.rewardStr = JSUtil.FormatUIString(40958, ALDAREX.GameDataMgr.propData.curPropNum, unit.Name);
        }
        ALDAREX.FaceCenter.OpenRewardsFace();
        InitBaoWu(null);
    }

    private void OpenItemInfo()
    {
        // item_type 6 items show the inline tip panel. Others open the equipment info screen,
        // whose callback rebuilds the list.
        if (currItemCfg.item_type == 6)
        {
            view.ItemTip_pn.gameObject.SetActive(true);
            view.InsIcon.SetIconType(delegate { view.InsIcon.GoodsIcon.Initialize((uint)(currItemCfg.id)); });
            view.Info_txt.text = currItemCfg.descrip;
            view.Lable_name_txt.text = ALDAREX.GameDataMgr.propData.GetNameStr(currItemCfg.name, currItemCfg.level);
        }
        else
        {
            Action fun = () => { InitBaoWu(null); };
            ALDAREX.FaceCenter.OpenEquipInfoFace(false, (uint)currItemCfg.id, fun, false, false, false, NextEquipType.None);
        }
    }

    /// <summary>
    /// 一件换取
    /// </summary>
    /// <param name="obj"></param>
    private void OnClick_OnekeyRobBtn(GameObject obj)
    {
        // isOneKeyRob is set before any check. The rob screen opens only if function 46 is open, a
        // fragment is missing, and energy covers config 30's value times the missing count. For
        // example, a value of 2 with 3 missing needs 6.
        isOneKeyRob = true;
        //检查开关是否开启
        if (!ALDAREX.GameDataMgr.functionData.IsOpenFunction(46))
        {
            return;
        }
        //检查是否有缺失材料
        if (notIds.Count <= 0)
        {
            FloatTextMgr.FloatText(FLOAT_TEXT_ID.ERROR_MSG, 0, JSUtil.FormatUIString(6047));
            return;
        }
        //检查体力值
        if (
            !ALDAREX.GameDataMgr.playerData.IsJingLiFulfil((UInt32) (CfgMgr.Instance.GetAllConfigCfg(30).int_value*
                                                             notIds.Count)))
        {
            return;
        }
        ALDAREX.FaceCenter.OpenRobFinishFace(-1, notIds, false);
    }

    /// <summary>
    /// Turns off the effects of every layout, not only the current one, so none stay lit after a
    /// layout switch.
    /// </summary>
    private void HideEffect()
    {
        for (int i = 0; i < view.debris3_effects.Length; i++)
        {
            view.debris3_effects[i].SetActive(false);
        }

        for (int i = 0; i < view.debris4_effects.Length; i++)
        {
            view.debris4_effects[i].SetActive(false);
        }

        for (int i = 0; i < view.debris5_effects.Length; i++)
        {
            view.debris5_effects[i].SetActive(false);
        }

        for (int i = 0; i < view.debris6_effects.Length; i++)
        {
            view.debris6_effects[i].SetActive(false);
        }
    }

    public void PalyEffect()
    {
        // After 0.4 s closing is unblocked and the reward shown; the effect object is hidden after
        // 2 s. Both delays are recorded for OnClose.
        HideEffect();

        for (int i = 0; i < view.debris_effects.Length; i++)
        {
            view.debris_effects[i].SetActive(true);
        }

        view.UIEffect_go.SetActive(true);
        callIds.Add(BehaviourUtil.DelayCall(0.4f, () =>
        {
            isCanBackUp = true;
            OpenRewardface();
        }));
        SoundMgr.PlaySound(256);
        callIds.Add(BehaviourUtil.DelayCall(2.0f, () =>
        {
            view.UIEffect_go.SetActive(false);
        }));
    }

    private void PositionMoveFinished()
    {
        // Slots are shrunk to zero, then after 1 s restored to full scale at the positions in
        // curPos, and the item info opens.
        int len = view.debris.Length;
        for (int i = 0; i < len; i++)
        {
            view.debris[i].transform.localScale = Vector3.zero;
        }
        callIds.Add(BehaviourUtil.DelayCall(1.0f, () =>
        {
            for (int i = 0, len2 = view.debris.Length; i < len2; i++)
            {
                view.debris[i].transform.localScale = Vector3.one;
                view.debris[i].transform.localPosition = curPos[i];
            }
            isCanBackUp = true;
            OpenItemInfo();
        }));
    }

    private void SetRotation()
    {
    }

    private void RotationMoveFinished()
    {
    }

    public void OpenRecoverUI(GameObject obj)
    {
        // The recovery type is set first so that the recovery screen opens on treasures.
        ALDAREX.GameDataMgr.recoveryData.recoveryType = RecoveryData.RecoveryType.Treasure;
        ALDAREX.FaceCenter.OpenRecoveryFace();
    }

    private void CloseTipsFace(GameObject obj)
    {
        // Tapping the backdrop hides the tip and rebuilds the list.
        view.ItemTip_pn.gameObject.SetActive(false);
        InitBaoWu(null);
    }

    public void ZUpdate()
    {
        // Runs every 8th frame. With no protection time left, the countdown is cleared and message
        // 6021 shown; otherwise 6020 and the remaining time.
        if (Time.frameCount%8 == 0)
        {
            if (ALDAREX.GameDataMgr.robData.GetCurProtectTime() <= 0)
            {
                view.Label_nowar_txt.text = "";
                view.Label_timeTip_txt.text = JSUtil.FormatUIString(6021);
            }
            else
            {
                view.Label_timeTip_txt.text = JSUtil.FormatUIString(6020);
                view.Label_nowar_txt.text = JSUtil.GetTime(ALDAREX.GameDataMgr.robData.GetCurProtectTime());
            }
        }
    }

    /// <summary>
    /// Ids returned by BehaviourUtil.DelayCall, stopped in OnClose.
    /// </summary>
    private List<UInt32> callIds = new List<uint>();
}
