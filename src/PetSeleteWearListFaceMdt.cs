#region Header
/**
 * 宠物穿戴列表界面：空闲宠物排在列表前面，出战宠物排在列表后面，
 * 点击切换按钮，可以隐藏出战宠物。
 * 
 * 创建时间： 2022.4.21
 */
#endregion

using System.Collections.Generic;
using UnityEngine;
using PetUI;
using UI;
using CEvent;
using ZMG;

/// <summary>
/// Shows a two-column scrolling list of pets to choose one to wear. SetData sorts the supplied list
/// in place, and GetPetList splits it into free pets followed by all others, padding the free group
/// with a null so the other group starts on a new row. A wrap list recycles eight UIItem rows, and
/// UpdatePetItem maps each wrap index to a position in that built list. The toggle button flips
/// isHideWearPet and rebuilds the list without the non-free pets. An item's button sends a wear
/// request and waits for the reply events, which close the panel and float any power gain.
/// </summary>
public class PetSeleteWearListFaceMdt : MediatorBase<PetSeleteWearListView>
{
    #region 成员变量

    /// <summary>
    /// Holds the caller's list by reference, so the sort in SetData also reorders the caller's
    /// list.
    /// </summary>
    private List<PetUnit> petList = new List<PetUnit>();
    private List<UIItem> itemList = new List<UIItem>();
    /// <summary>
    /// When true, GetPetList leaves out every pet whose state is not PS_FREE.
    /// </summary>
    private bool isHideWearPet;
    /// <summary>
    /// Index in the built list where the non-free group starts. It is set as a side effect of each
    /// GetPetList call and is 0 when there are no free pets.
    /// </summary>
    private int firstFightIndex;
    public override PanelVO uiData
    {
        get { return PanelData.GetPanelVO(PanelID.PetSeleteWearListFace); }
    }

    public override int needPanelNum
    {
        get { return 2; }
    }
    #endregion

    #region 接口方法

    /// <summary>
    /// Must run before OnOpen, because UpdatePanel reads petList. The order is higher PetState
    /// value first, then higher Power, then higher cfg.intel, then lower ItemId.
    /// </summary>
    public void SetData(List<PetUnit> petList)
    {
        this.petList = petList;
        this.petList.Sort((PetUnit a, PetUnit b) =>
        {
            // Passing b before a makes each key except ItemId sort in descending order.
            int result = JSUtil.CompareTo((int)b.PetState, (int)a.PetState);
            if (0 == result)
            {
                result = JSUtil.CompareTo(b.Power, a.Power);
            }
            if (0 == result)
            {
                result = JSUtil.CompareTo(b.cfg.intel, a.cfg.intel);
            }
            if (0 == result)
            {
                result = JSUtil.CompareTo(a.ItemId, b.ItemId);
            }
            return result;
        });
    }

    public override void OnInit()
    {
        // The eight rows are the pool the wrap recycles while scrolling. itemList keeps the order
        // they are added here, and UpdatePetItem indexes it with the wrap's itemIndex.
        for (int i = 0; i < 8; i++)
        {
            GameObject go = GameObject_Instantiate.Instantiate(view.PetItem_go);
            go.SetActive(true);
            GameObject_Hierarchy.ChangeParent(go, view.Wrap_list_warp.gameObject, true);

            UIItem item = new UIItem();
            item.OnAwake(go);
            itemList.Add(item);
        }

        UIEventListener.Get(view.Button_Close_go).onClick = OnClickCloseBtn;
        UIEventListener.Get(view.Button_selete_go).onClick = OnClickSeleteBtn;
    }
    public override void OnOpen()
    {
        // The background panel sits above the list panel, and both sit above this mediator's own
        // panel.
        view.Panel_bj_pn.depth = view.panel.depth + 2;
        view.Panel_list_pn.depth = view.panel.depth + 1;
        UpdatePanel();
        // Returns the scroll view to its start after the rows are rebuilt.
        view.scrollView.ResetPosition();
    }
    public override void OnClose() { }
    public override void OnDestroy()
    {
        base.OnDestroy();
        UI.ItemBase.ClearItemBase<UIItem>(itemList);
    }
    #endregion
    #region 逻辑方法

    private void UpdatePanel()
    {
        view.Spreti_selete_sp.gameObject.SetActive(isHideWearPet);
        SetPetWrapParam();
    }
    //设置伙伴列表
    private void SetPetWrapParam()
    {
        List<PetUnit> showList = GetPetList();
        view.Wrap_list_warp.onInitializeItem = UpdatePetItem;
        // Rows hold two pets and their indexes run from 0 down to negative numbers. For example, 5
        // entries give ceil(2.5)=3 rows, so minIndex is -2 and the rows are 0, -1 and -2.
        view.Wrap_list_warp.minIndex = -(Mathf.CeilToInt(showList.Count * 0.5f) - 1);
        view.Wrap_list_warp.maxIndex = 0;
        // LieShu is set to 2 to match the two-per-row arithmetic in UpdatePetItem.
        view.Wrap_list_warp.LieShu = 2;
        view.Wrap_list_warp.cullContent = false;
        view.Wrap_list_warp.ResetAllItem(false);
    }
    private void UpdatePetItem(GameObject go, int itemIndex, int realIndex)
    {
        // Rebuilding the list here also refreshes firstFightIndex before it is read below.
        List<PetUnit> showList = GetPetList();
        // The list position is |realIndex|*2 plus the column given by itemIndex parity. For
        // example, realIndex -2 with itemIndex 5 gives 4+1 = 5.
        int curIndex = Mathf.Abs(realIndex * 2) + itemIndex % 2;
        // An odd-sized non-free group leaves the last right-hand slot empty, so that row's object
        // is hidden.
        if (curIndex >= showList.Count)
        {
            go.SetActive(false);
        }
        else
        {
            go.SetActive(true);
            itemList[itemIndex].UpdateItem(showList[curIndex]);
            // A null entry is the padding slot. It stays active after the base update, but no tip
            // state is set on it.
            if (showList[curIndex] != null)
            {
                // The group header tip shows on the first entry of each group, at index 0 and at
                // firstFightIndex. The last argument is true only when at least one free pet
                // exists.
                itemList[itemIndex].SetHeroTypeTipState(showList[curIndex].PetState, curIndex == 0 || curIndex==firstFightIndex,firstFightIndex!=0);
            }
        }
    }
    //获得排序后的已拥有宠物列表
    private List<PetUnit> GetPetList()
    {
        //返回处理后的排序宠物排序
        List<PetUnit> newlist = new List<PetUnit>();
        List<PetUnit> showFreeList = new List<PetUnit>();
        List<PetUnit> showFightingList = new List<PetUnit>();
        for (int i = 0; i < petList.Count; i++)
        {
            if (petList[i].PetState == PET_STATE.PS_FREE)
            {
                showFreeList.Add(petList[i]);
            }
            else
            {
                showFightingList.Add(petList[i]);
            }
        }
        // Pads the free group to an even count so the first non-free pet lands in the left column.
        // For example, 3 free pets plus one null makes the non-free group start at index 4, which
        // is row -2, column 0.
        if (showFreeList.Count % 2 != 0)
        {
            showFreeList.Add(null);
        }
        // This count includes the padding null.
        firstFightIndex = showFreeList.Count;
        newlist.AddRange(showFreeList);
        if (!isHideWearPet)
        {
            newlist.AddRange(showFightingList);
        }
        return newlist;
    }

    #endregion
    #region 按钮事件

    private void OnClickCloseBtn(GameObject go)
    {
        ALDAREX.FaceCenter.ClosePetSeleteWearListFace();
    }
    private void OnClickSeleteBtn(GameObject go)
    {
        isHideWearPet = !isHideWearPet;
        UpdatePanel();
        view.scrollView.ResetPosition();
    }

    #endregion
    #region 内部类
    /// <summary>
    /// Row view that adds a wear button, a group tip and a follow-hero label on top of PetItemBase.
    /// The fields petUt, mTransform and objOffset come from the base class.
    /// </summary>
    private class UIItem : PetUI.PetItemBase
    {
        private UILabel labelWearTip;
        private UILabel labelButtonName;
        private UILabel labelFollowHero;
        private GameObject buttonWear;
        private GameObject objWearTip;

        /// <summary>
        /// Player power recorded just before a wear request, compared against the new value in
        /// ResPlayerInfo.
        /// </summary>
        private int beforPower = 0;

        public override void OnAwake(GameObject viewGO)
        {
            base.OnAwake(viewGO);
            // These child paths are looked up under each instantiated PetItem_go.
            buttonWear = mTransform.Find("Obj_offse/Button_operation").gameObject;
            objWearTip = mTransform.Find("Obj_offse/Obj_wear").gameObject;
            labelWearTip = mTransform.Find("Obj_offse/Obj_wear/Label_tip").GetComponent<UILabel>();
            labelButtonName = mTransform.Find("Obj_offse/Button_operation/Label").GetComponent<UILabel>();
            labelFollowHero = mTransform.Find("Obj_offse/Label_followHero").GetComponent<UILabel>();
            UIEventListener.Get(buttonWear).onClick = OnClickWearBtn;
        }
        public override void UpdateItem(PetUnit ut)
        {
            base.UpdateItem(ut);
            // For the padding slot, only the base update runs, so these labels keep whatever text
            // they held before.
            if (ut == null) return;
            if (ut.PetState == PET_STATE.PS_FIGHTING)
            {
                labelButtonName.text = JSUtil.FormatUIString(5311);
            }
            else
            {
                labelButtonName.text = JSUtil.FormatUIString(5310);
            }
            // A nonzero FollowHeroId means the pet follows a hero, whose name is formatted into
            // the label.
            if (ut.FollowHeroId != 0)
            {
                HeroUnit hero = ALDAREX.GameDataMgr.heroData.GetHeroUnit(ut.FollowHeroId);
                labelFollowHero.text = JSUtil.FormatUIString(5316, hero.name);
            }
            else
            {
                labelFollowHero.text = "";
            }
        }
        public override void OnDestroy()
        {
            // Removes the reply listeners in case this row is destroyed before the replies arrive.
            ZEventCenter.RemoveEventListener(PanelEventID.EV_PLAYER_INFO, ResPlayerInfo);
            ZEventCenter.RemoveEventListener(PanelEventID.EV_PET_INFO, ResWear);
            base.OnDestroy();
            buttonWear = null;
            objWearTip = null;
            labelWearTip = null;
            labelButtonName = null;
            labelFollowHero = null;
        }

        public void SetHeroTypeTipState(PET_STATE stat, bool isFirst, bool ishaveFreePet)
        {
            // The tip position is fixed; only its visibility depends on isFirst.
            objWearTip.SetActive(isFirst);
            objWearTip.transform.localPosition = new Vector3(0, 170, 0);
            // Every fighting pet's content is moved down to -150 when free pets exist; otherwise
            // it stays at -80.
            float offSetZ = stat == PET_STATE.PS_FIGHTING && ishaveFreePet ? -150 : -80;
            objOffset.transform.localPosition = new Vector3(0, offSetZ, 0);
            if (stat == PET_STATE.PS_FIGHTING)
            {
                labelWearTip.text = JSUtil.FormatUIString(5314);
            }
            else
            {
                labelWearTip.text = JSUtil.FormatUIString(5313);
            }
        }

        private void OnClickWearBtn(GameObject go)
        {
            // Both listeners are registered before the request so a reply cannot be missed. Each
            // handler removes itself after its first event.
            ZEventCenter.AddEventListener(PanelEventID.EV_PET_INFO, ResWear);
            ZEventCenter.AddEventListener(PanelEventID.EV_PLAYER_INFO, ResPlayerInfo);
            ALDAREX.FaceCenter.SetPetUpgrowFaceParam(petUt.UiId);
            beforPower = (int)ALDAREX.GameDataMgr.playerData.Power;
            MsgPet.Instance.ReqWear(petUt.UiId, ALDAREX.GameDataMgr.heroData.CurSeleteHeroId);
        }
        /// <summary>
        /// The first pet-info event after the request closes the whole list panel.
        /// </summary>
        private void ResWear(ZEvent ev)
        {
            ZEventCenter.RemoveEventListener(PanelEventID.EV_PET_INFO, ResWear);
            ALDAREX.FaceCenter.ClosePetSeleteWearListFace();
        }
        private void ResPlayerInfo(ZEvent ev)
        {
            ZEventCenter.RemoveEventListener(PanelEventID.EV_PLAYER_INFO, ResPlayerInfo);
            // Power is floated only when it rose compared with the snapshot taken on click.
            if (ALDAREX.GameDataMgr.playerData.Power - beforPower > 0)
            {
                FloatTextMgr.FloatText(FLOAT_TEXT_ID.POWER, -390, beforPower, (int)ALDAREX.GameDataMgr.playerData.Power);
            }
        }

    }

    #endregion
}
