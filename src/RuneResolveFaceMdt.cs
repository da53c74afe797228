/*
 * Runs a panel where the player picks runes to resolve and sees how many items the pick is
 * expected to yield. OnInit clones 45 item slots into a wrap grid and maps each one in runeDic to
 * its TotemItem. OnOpen resets the selection, fills the list and registers listeners for resolve
 * results and prop use. A pick is made either by hand through the public UpdatechoiceNum or by
 * quick choice of every quality-1 rune, and both paths keep choiceList, choiceNum and proGetNum in
 * step. OnResolveClick sends choiceList to the server, and the EV_RUNERESOLVE event then clears
 * the selection and shows the rewards.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using ZMG;

public class RuneResolveFaceMdt : UI.MediatorBase<RuneResolveFaceview>
{
    #region Base

    private TotemData data;
    /// <summary>
    /// Only this many slots exist; with 9 per row set in UpdateWrap that is five rows, recycled by
    /// the wrap grid however many runes there are.
    /// </summary>
    private int TotemItemNum = 45;
    /// <summary>
    /// Keyed by the cloned slot GameObject so RuneRefreshEquip can find the TotemItem for whichever
    /// slot the grid hands it.
    /// </summary>
    private Dictionary<GameObject, TotemItem> runeDic = new Dictionary<GameObject, TotemItem>();

    private int choiceNum;              // 点击数量       
    private int proGetNum;              // 预计获得
    private bool showQuality;           // true-按品质   false-自己选
    /// <summary>
    /// Holds one entry per rune id, copied rather than shared with RuneResolveList, so changing num
    /// here leaves the inventory list untouched.
    /// </summary>
    private List<Rune_Item> choiceList = new List<Rune_Item>();     // 选择
    private List<PropUnit> runeList;

    /// <summary>
    /// The quality that quick choice selects; it is also passed to item.Init while quick-choice
    /// mode is on.
    /// </summary>
    private const int QualityLv = 1;
    /// <summary>
    /// Only the most recent delayed call's handle is kept, and OnClose stops that one.
    /// </summary>
    private uint delayID = 0;
    public override PanelVO uiData
    {
        get
        {
            return PanelData.GetPanelVO(PanelID.RuneResolveFace);
        }
    }

    public override int needPanelNum
    {
        get
        {
            return 2;
        }
    }

    #endregion

    #region 结束相关
    public override void OnDestroy()
    {
        base.OnDestroy();
        runeDic.Clear();
        choiceList.Clear();
        runeList.Clear();
        data = null;
    }
    /// <summary>
    /// Removes exactly the two listeners OnOpen adds, so reopening does not stack handlers, and
    /// stops a pending reward popup from opening after close.
    /// </summary>
    public override void OnClose()
    {
        CEvent.ZEventCenter.RemoveEventListener(PanelEventID.EV_RUNERESOLVE, UpdateClear);
        CEvent.ZEventCenter.RemoveEventListener(PanelEventID.USING_PROP, UpdateItem);
        BehaviourUtil.StopCoroutine(delayID);
    }

    #endregion

    #region 初始化

    /// <summary>
    /// UpdateClear is passed null so opening resets the selection without showing rewards; OnOpen
    /// relies on data and the slots that OnInit sets up.
    /// </summary>
    public override void OnOpen()
    {
        view.itemList_pn.depth = view.depth + 1;
        view.rightBtn_txt.text = JSUtil.FormatUIString(60003);
        showQuality = false;
        UpdateClear(null);
        UpdateItem(null);
        data.UpdateResolveList();
        CEvent.ZEventCenter.AddEventListener(PanelEventID.EV_RUNERESOLVE, UpdateClear);
        CEvent.ZEventCenter.AddEventListener(PanelEventID.USING_PROP, UpdateItem);
    }

    public override void OnInit()
    {
        data = ALDAREX.GameDataMgr.totemData;
        runeList = ALDAREX.GameDataMgr.propData.GetTotem_RuneList();

        UI.ItemBase.ClearItemBase(runeDic);
        var lists = view.mTransform.GetComponent<AssetGOList>();
        GameObject itemGo = lists.goList[0];
        for (int i = 0; i < TotemItemNum; i++)
        {
            // Set on the template before each clone so every copy inherits a drag handler pointing
            // at the list's scroll view.
            itemGo.GetComponent<UIDragScrollView>().scrollView = view.itemList_pn.GetComponent<UIScrollView>();
            var tmpGo = NGUITools.AddChild(view.itemList_grd.gameObject, itemGo.gameObject);
            TotemItem runeItem = new TotemItem();
            runeItem.OnAwake(tmpGo);
            runeDic.Add(tmpGo, runeItem);
        }
        UIEventListener.Get(view.choice_go).onClick = OnQuickChoiceClick;
        UIEventListener.Get(view.resolve_go).onClick = OnResolveClick;
        UIEventListener.Get(view.close_go).onClick = OnCloseClick;
    }

    #region 物品更新
    private void UpdateWrap()
    {
        view.itemList_grd.onInitializeItem = RuneRefreshEquip;
        // Rows run from 0 down to a negative minIndex; 20 runes give ceil(20/9) = 3 rows, so
        // minIndex is -2.
        view.itemList_grd.minIndex = -(Mathf.CeilToInt(data.RuneResolveList.Count / 9f) - 1);
        view.itemList_grd.LieShu = 9;
        view.itemList_grd.maxIndex = 0;
        view.itemList_grd.enabled = true;
        view.itemList_grd.cullContent = false;
    }
    private void RuneRefreshEquip(GameObject go, int wrapIndex, int realIndex)
    {
        List<Rune_Item> itemList = ALDAREX.GameDataMgr.totemData.RuneResolveList;
        TotemItem item = runeDic[go];
        // realIndex is zero or negative, so Abs gives the row; realIndex -2 with wrapIndex 13
        // gives 18 + 4 = index 22. Slots past the end of the list are hidden.
        int index = Mathf.Abs(realIndex * 9) + wrapIndex % 9;
        if (index >= itemList.Count)
        {
            go.SetActive(false);
            return;
        }
        if (!go.activeSelf)
            go.SetActive(true);
        if (showQuality)
            item.Init(2, null, itemList[index], QualityLv);
        else
            item.Init(2, null, itemList[index]);
    }
    #endregion

    /// <summary>
    /// Rebuilds the resolve list, reapplies the grid bounds, then redraws every slot and scrolls
    /// back to the top; the redraw is skipped when the panel has no UIScrollView.
    /// </summary>
    private void UpdateItem(CEvent.ZEvent ze)
    {
        data.UpdateResolveList();
        UpdateWrap();
        if (view.itemList_pn.GetComponent<UIScrollView>() == null)
        {
            return;
        }
        view.itemList_grd.ResetAllItem();
        view.itemList_pn.GetComponent<UIScrollView>().ResetPosition();
    }

    /// <summary>
    /// 清理选中状态
    /// </summary>
    private void UpdateClear(CEvent.ZEvent ze)
    {
        choiceList.Clear();
        view.choiceNum_txt.text = "0";
        view.probablyNum_txt.text = "0";
        choiceNum = 0;
        proGetNum = 0;

        view.leftBtn_txt.text = JSUtil.FormatUIString(300066);    //快速选择
        if (showQuality == true)
            showQuality = false;

        // ze is non-null only when the resolve-result event calls this, so internal resets never
        // show rewards.
        if (ze != null)
            RewardShow();       //结算奖励展示界面
    }
    // 播放结算界面
    private void RewardShow()
    {
        // The shared reward list is replaced with this resolve's rewards; a count of 1 opens the
        // single reward face, 10 opens the draw face, and any other count opens nothing.
        ALDAREX.GameDataMgr.propData.ClearRewardsList();
        ALDAREX.GameDataMgr.propData.AddRewardsList(ALDAREX.GameDataMgr.totemData.Resolve_Reward);
        if (ALDAREX.GameDataMgr.totemData.Resolve_Reward.Count == 1)
        {
            delayID = BehaviourUtil.DelayCall(0.1f, 
                () => ALDAREX.FaceCenter.OpenRewardsFace());
        }
        else if (ALDAREX.GameDataMgr.totemData.Resolve_Reward.Count == 10)
        {
            delayID = BehaviourUtil.DelayCall(0.1f,
                () => ALDAREX.FaceCenter.OpenRewardsDrawFace());
        }
    }
    /// <summary>
    /// 选择更新
    /// </summary>
    /// <param name="item"></param>
    /// <param name="changeValue"></param>
    public void UpdatechoiceNum(TotemItem item, int changeValue)
    {
        //若按品质更改为自己选择的状态
        if(showQuality == true)
        {
            // A manual change leaves quick-choice mode but keeps its counts and list, so the hand
            // pick adjusts the quality selection.
            showQuality = false;
            view.leftBtn_txt.text = JSUtil.FormatUIString(300066);      //快速选择
        }    
        // 存储选择组
        choiceNum += changeValue;
        var itemCfg = CfgMgr.Instance.GetTotemArmoryCfg(item.rune_item.id);
        // Example: resolve_itemnum 5 with changeValue -1 lowers the estimate by 5; the counters
        // themselves are not clamped.
        proGetNum += itemCfg.resolve_itemnum * changeValue;
        UpdateChoiceShow();

        //存储选择的物品
        for(int i = 0; i < choiceList.Count; i++)
        {
            if(choiceList[i].id == item.rune_item.id)
            {
                choiceList[i].num += changeValue;
                // Entries that reach zero are dropped so OnResolveClick's empty check reflects
                // what is really chosen.
                if(choiceList[i].num == 0)
                    choiceList.Remove(choiceList[i]);
                return;
            }
        }
        Rune_Item rune = new Rune_Item();
        rune.id = item.rune_item.id;
        rune.level = item.rune_item.level;
        // An id not yet in the list is added with num 1, whatever changeValue is.
        rune.num = 1;
        choiceList.Add(rune);
    }

    // 选择数量 更新界面状态
    private void UpdateChoiceShow()
    {
        // Only the text is floored at zero; negative counts are shown as "0".
        if (proGetNum >= 0)
            view.probablyNum_txt.text = proGetNum.ToString();
        else
            view.probablyNum_txt.text = "0";
        if (choiceNum >= 0)
            view.choiceNum_txt.text = choiceNum.ToString();
        else
            view.choiceNum_txt.text = "0";
    }
    #region 按钮逻辑
    private void OnQuickChoiceClick(GameObject go)
    {
        // The button toggles, so a second press leaves quick-choice mode, clears the selection and
        // redraws the slots.
        if(showQuality == true)
        {
            //清空选择的种类
            showQuality = false;
            view.leftBtn_txt.text = JSUtil.FormatUIString(300066);      //快速选择
            UpdateClear(null);
            UpdateChoiceShow();
            UpdateItem(null);
            return;
        }
        List<Rune_Item> itemList = ALDAREX.GameDataMgr.totemData.RuneResolveList;
        bool haveQuality = false;
        // This first pass only checks that such a rune exists, so when none does the current
        // selection is left unchanged and a notice is shown.
        for(int i = 0; i < itemList.Count; i++)
        {
            var itemCfg = CfgMgr.Instance.GetTotemArmoryCfg(itemList[i].id);
            if(itemCfg.armoryquality == QualityLv)
            {
                haveQuality = true;
                break;
            }
        }
        if(haveQuality == false)
        {
            ZMG.FloatTextMgr.FloatText(FLOAT_TEXT_ID.rally_put, 0 ,JSUtil.FormatUIString(300086));
            return;  // 快速选择 无此品质物品
        }
        showQuality = true;
        view.leftBtn_txt.text = JSUtil.FormatUIString(300067);      //品质重选
        choiceList.Clear();
        // Totals are rebuilt from zero. Example: two quality-1 ids holding 3 and 2 runes with
        // resolve_itemnum 4 give choiceNum 5 and proGetNum 20.
        choiceNum = proGetNum = 0;
        //存储选择 --- 按品质
        for (int i = 0; i < itemList.Count; i++)
        {
            var itemCfg = CfgMgr.Instance.GetTotemArmoryCfg(itemList[i].id);
            if (itemCfg.armoryquality == QualityLv)
            {
                // This adds copies of the list's Rune_Item objects with their full num, so
                // every rune of this quality is picked.
                Rune_Item rune = new Rune_Item();
                rune.id = itemList[i].id;
                rune.level = itemList[i].level;
                rune.num = itemList[i].num;
                choiceList.Add(rune);
                choiceNum += itemList[i].num;
                proGetNum += itemList[i].num * itemCfg.resolve_itemnum;
            }
        }
        UpdateChoiceShow();
        // Redraws the slots so they are initialised with QualityLv now that showQuality is true.
        UpdateItem(null);
    }
    private void OnResolveClick(GameObject go)
    {
        if(choiceList.Count == 0)
        {
            ZMG.FloatTextMgr.FloatText(FLOAT_TEXT_ID.rally_put, 0, JSUtil.FormatUIString(300087));
            return;
        }
        // The first chosen rune of quality 3 or above opens a confirm dialog and returns, so the
        // request is sent only from its callback; otherwise it is sent at once.
        for(int i = 0; i < choiceList.Count; i++)
        {
            var itemCfg = CfgMgr.Instance.GetTotemArmoryCfg(choiceList[i].id);
            //存在 紫色 及以上品质
            if(itemCfg.armoryquality >= 3)  
            {
                ALDAREX.FaceCenter.OpenDialogFace(
                    content:JSUtil.FormatUIString(300077),
                    dialogType:DialogType.None,
                    backCalls: new System.Action[] {
                        () => {
                            // The lambda reads the choiceList field, so it sends the selection as
                            // it stands when the player confirms.
                            MsgTotem.Instance.ReqRuneResolve(choiceList);
                        },
                    },
                    parms: new string[] { JSUtil.FormatUIString(1003), JSUtil.FormatUIString(1004) });
                return;
            }
        }
        MsgTotem.Instance.ReqRuneResolve(choiceList);   //符文分解
    }
    private void OnCloseClick(GameObject go)
    {
        ALDAREX.FaceCenter.CloseRuneResolveFace();
    }
    #endregion

    #endregion
}
