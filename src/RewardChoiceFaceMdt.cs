/*
 * Lets the player open several stacked choice boxes at once. OnOpen reads the current prop's prize
 * list into parallel ID and count arrays and builds one RewardChoiceItem per entry. It also sets
 * the selectable count range from 1 to the owned amount, capped at USING_MAX_NUM. The scroll bar,
 * the two shortcut buttons and the "REWAED_CHOICE_UPDATE" event all lead to UpdateFace, which
 * rewrites the count label and each item's displayed total. ZUpdate polls the bar every frame
 * while open; OnSureClick sends the selected count and rewardChoiceIndex through one of two
 * requests chosen by prop type, then closes the face.
 */
using System.Collections.Generic;
using CEvent;
using Ixlarel.Asset;
using UnityEngine;



/// <summary>
/// 奖励道具选择界面
/// </summary>
public class RewardChoiceFaceMdt : UI.MediatorBase<RewardChoiceFaceView>, IZUpdate
{
    List<RewardChoiceItem> RewardChoiceItems = new List<RewardChoiceItem>();

    private const int USING_MAX_NUM = 100;          // 最大使用100个

    public uint[] propIDArr;
    public uint[] propNumArr;

    uint ID;
    /// <summary>
    /// Number of boxes selected to open, kept between 1 and max by ZUpdate and the shortcut
    /// buttons, and multiplied into every displayed reward count.
    /// </summary>
    int CurSeleteNum = 0;
    int max = 0;
    UIScrollBar BarSeleteNum;
    #region override 重写UI面板信息

    public override PanelVO uiData
    {
        get
        {
            return PanelData.GetPanelVO(PanelID.RewardChoiceFace);
        }
    }

    public override int needPanelNum
    {
        get
        {
            return 2;
        }
    }

    public override void OnClose()
    {
        propIDArr = null;
        propNumArr = null;
        RewardChoiceItem.ClearItemBase(RewardChoiceItems);
        this.RewardChoiceItems.Clear();
        AllUpdate.RemoveUpdate(this);
        ZEventCenter.RemoveEventListener("REWAED_CHOICE_UPDATE", new EventFunc<ZEvent>(UpdateFace));
    }

    public override void OnOpen()
    {
        // Places the choice list panel one depth above this face's panel so it draws on top.
        view.Panel_ChoiceReward_pn.depth = view.panel.depth + 1;
        // Reset on each open to 1, the index UpdateFace gives the first entry; OnSureClick sends
        // whatever value it holds at confirm time.
        ALDAREX.GameDataMgr.propData.rewardChoiceIndex = 1;
        AllUpdate.AddUpdate(this);
        PropUnit prop = ALDAREX.GameDataMgr.propData.GetPropUnit((uint)ALDAREX.GameDataMgr.propData.curPropID);
        // Each ';'-separated element of the prize config is one choice; JSUtil.GetArticle_Uint
        // yields its ID at [0] and its per-box count at [1].
        string[] str = prop.config.prize.Split(';');
        propIDArr = new uint[str.Length];
        propNumArr = new uint[str.Length];
        // Owned amount capped at USING_MAX_NUM: 250 owned gives max 100, 3 owned gives 3. The
        // selection starts at this maximum with the bar full.
        this.max = Mathf.Min((int)prop.num, USING_MAX_NUM);
        this.ID = (uint)ALDAREX.GameDataMgr.propData.curPropID;
        this.CurSeleteNum = this.max;
        view.fillBar_sp.fillAmount = 1;
        this.BarSeleteNum.value = 1;
        for (int i = 0; i < str.Length; i++)
        {
            propIDArr[i] = JSUtil.GetArticle_Uint(str[i])[0];
            propNumArr[i] = JSUtil.GetArticle_Uint(str[i])[1];
            GameObject go = GameObject_Instantiate.Instantiate(AssetMgr.GetLoadedAsset<GameObject>("UI/EquipUI/RewardChoiceItem.prefab"));
            GameObject_Hierarchy.ChangeParent(go, view.obj_choiceReward_grd.gameObject, true);
            go.name = EString.EFormat("RewardChoiceItem_{0}", i);
            RewardChoiceItem item = new RewardChoiceItem();
            item.OnAwake(go);
            this.RewardChoiceItems.Add(item);
        }
        view.obj_choiceReward_grd.Reposition();
        // Up to four entries are centred with scrolling off; five or more are pinned to the
        // top-left and the list becomes scrollable.
        if (str.Length > 4)
        {
            view.Panel_ChoiceReward_sv.enabled = true;
            view.Panel_ChoiceReward_sv.contentPivot = UIWidget.Pivot.TopLeft;
            view.Panel_ChoiceReward_sv.ResetPosition();
        }
        else
        {
            view.Panel_ChoiceReward_sv.contentPivot = UIWidget.Pivot.Top;
            view.Panel_ChoiceReward_sv.ResetPosition();
            view.Panel_ChoiceReward_sv.enabled = false;
        }
        // With a single box there is nothing to choose, so the bar is disabled.
        this.BarSeleteNum.enabled = !(max == 1);
        // Must run after the items are built, since it indexes RewardChoiceItems by position in
        // propIDArr.
        UpdateFace(null);
        ZEventCenter.AddEventListener("REWAED_CHOICE_UPDATE", new EventFunc<ZEvent>(UpdateFace));
    }

    public void UpdateFace(ZEvent e)
    {
        view.Label_num_txt.text = EString.EFormat("{0}{1}/{2}", JSUtil.FormatUIString(2084), this.CurSeleteNum, this.max);
        for (int i = 0; i < this.propIDArr.Length; i++)
        {
            // Shows the total for the current selection, e.g. 5 per box with 3 selected shows 15;
            // i + 1 is the 1-based entry index.
            RewardChoiceItems[i].Init(propIDArr[i], propNumArr[i] * (uint)CurSeleteNum,i + 1);
        }
    }
   



    public override void OnDestroy()
    {
        base.OnDestroy();
        BarSeleteNum = null;

        propIDArr = null;
        propNumArr = null;

        RewardChoiceItem.ClearItemBase(RewardChoiceItems);
    }
    #endregion
    #region 系统函数

    public override void OnInit()
    {
        BarSeleteNum = view.Bar_seleteNum_go.GetComponent<UIScrollBar>();
        UIEventListener.Get(view.Button_close_btn.gameObject).onClick = OnBackClick;
        UIEventListener.Get(view.Button_Sure_btn.gameObject).onClick = OnSureClick;
        // Button_min_btn selects a single box and empties the bar; Button_max_btn, wired below,
        // selects max and fills it.
        UIEventListener.Get(view.Button_min_btn.gameObject).onClick = OnMaxClick;
        UIEventListener.Get(view.Button_max_btn.gameObject).onClick = OnMinClick;
    }
    void OnMaxClick(GameObject go)
    {
        this.CurSeleteNum = 1;
        this.BarSeleteNum.value = 0;
        UpdateFace(null);
    }
    void OnMinClick(GameObject go)
    {
        this.CurSeleteNum = max;
        this.BarSeleteNum.value = 1;
        UpdateFace(null);
    }
    void OnSureClick(GameObject go)
    {
        PropUnit prop = ALDAREX.GameDataMgr.propData.GetPropUnit((uint)ALDAREX.GameDataMgr.propData.curPropID);
        object[] so = new object[] { ALDAREX.GameDataMgr.propData.rewardChoiceIndex };
        // Loyalty-soul choice boxes use their own request, and every other type goes through the
        // generic box-use request. Both send the ID captured in OnOpen.
        if (prop.Type == PROP_TYPE.PT_LOYALTYSOUL_CHOICEBOX)
        {
            MsgLoyaltySoul.Instance.ReqLoyaltySoulRewardBox(ID, (uint)CurSeleteNum, so);
        }
        else
        {
            MsgProp.Instance.ReqUsingBox(ID, (uint)CurSeleteNum, so);
        }
        ALDAREX.FaceCenter.CloseRewardChoiceFace();
    }
    void OnBackClick(GameObject go)
    {
        ALDAREX.FaceCenter.CloseRewardChoiceFace();
    }
    public void ZUpdate()
    {
        // Maps bar value 0..1 onto 1..max: with max 10, value 0.35 gives 3 + 1 = 4, and value 1
        // gives 11, clamped to 10.
        int s = (int)(max * BarSeleteNum.value) + 1;
        s = Mathf.Min(s, max);
        // Redraws only when the count changes, while the fill sprite follows the bar every frame.
        if (s != CurSeleteNum)
        {
            CurSeleteNum = s;
            UpdateFace(null);
        }
        view.fillBar_sp.fillAmount = BarSeleteNum.value;
    }
    #endregion
}
