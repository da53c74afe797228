/*
 * Shows the player's pets and the pet chip configs as two tabs, each a two-column wrap list,
 * refilled from ALDAREX.GameDataMgr.petsData on open and whenever EV_PET_INFO fires. OnInit builds
 * eight pet rows and eight chip rows once. The wrap contents then call UpdatePetItem or
 * UpdateChipItem to map each pooled row to a data index, hiding rows past the end. curTog picks
 * the visible tab: SetData sets it before opening, and the tab buttons change it and refresh. A
 * chip row either requests a compose, taking the new pet's uiid from the next EV_PET_INFO to open
 * the compose face, or opens the get-way face when chips are short.
 */
using CEvent;
using System;
using System.Collections.Generic;
using UI;
using UnityEngine;

/// <summary>
/// 宠物列表界面管理器
/// </summary>
public class PetListFaceMdt : MediatorBase<PetListView>
{
    #region PetItem
    /// <summary>
    /// Pet row that adds a red point and a state sprite to the shared pet row base; petUt, read
    /// below, comes from that base after base.UpdateItem runs.
    /// </summary>
    class PetItem : PetUI.PetItemBase
    {
        NotifyItem redPoint;
        UISprite spriteState;

        public override void OnAwake(GameObject viewGO)
        {
            base.OnAwake(viewGO);
            redPoint = new NotifyItem(mTransform.Find("Obj_offse/Obj_iconPos/Sprite_redPointTip"));
            spriteState = mTransform.Find("Obj_offse/Sprite_state").GetComponent<UISprite>();
        }

        public override void UpdateItem(PetUnit ut)
        {
            base.UpdateItem(ut);
            // The red point shows only for a pet in PS_FIGHTING state that can level up, star up
            // or train up; a pet in any other state never shows it, even when an upgrade is
            // possible.
            redPoint.SetShowState(
                petUt.PetState == PET_STATE.PS_FIGHTING
                && (ALDAREX.GameDataMgr.petsData.CanLvupPet(petUt) || ALDAREX.GameDataMgr.petsData.CanStarupPet(petUt) || ALDAREX.GameDataMgr.petsData.CanTrainupPet(petUt)));
            spriteState.spriteName = PetsData.GetPetState(petUt.PetState);
        }

        /// <summary>
        /// Destroys its own GameObject before base cleanup, then clears the red point and drops the
        /// cached references.
        /// </summary>
        public override void OnDestroy()
        {
            GameObject.Destroy(mTransform.gameObject);
            base.OnDestroy();
            redPoint.Clear();
            redPoint = null;
            spriteState = null;
        }

        protected override void OnClickGotoBtn(GameObject go)
        {
            // Opens the upgrade face on its infor tab for this row's pet, looked up by UiId.
            ALDAREX.FaceCenter.OpenPetUpgrowFace(petUt.UiId, PetUpgrowFaceMdt.PetToggle.infor, 0);
        }
    }
    #endregion
    #region PetChipItem
    /// <summary>
    /// Row for one pet config in the chip tab: the chip count bar, a compose-or-get button, a red
    /// point when enough chips are held, and a background that opens the look-info face.
    /// </summary>
    class PetChipItem : ItemBase
    {
        NotifyItem redPoint;
        InstanceIconItem iconItem;        
        UILabel labelName;
        UILabel labelChipNum;
        UILabel labelBtnname;
        UISprite spriteChipNum;
        GameObject button;

        JSCPetsCfg petCfg;

        public override void OnAwake(GameObject viewGO)
        {
            base.OnAwake(viewGO);
            redPoint = new NotifyItem(mTransform.Find("Obj_offse/Obj_iconPos/Sprite_redPointTip"));
            iconItem = new InstanceIconItem(mTransform.Find("Obj_offse/Obj_iconPos"), IconType.Icon_pet);
            labelName = mTransform.Find("Obj_offse/Label_name").GetComponent<UILabel>();
            labelChipNum = mTransform.Find("Obj_offse/Sprite_numBg/Label_num").GetComponent<UILabel>();
            labelBtnname = mTransform.Find("Obj_offse/Button_operation/Label").GetComponent<UILabel>();
            spriteChipNum = mTransform.Find("Obj_offse/Sprite_numBg/Sprite_num_foreground").GetComponent<UISprite>();
            button = mTransform.Find("Obj_offse/Button_operation").gameObject;
            UIEventListener.Get(button).onClick = OnClickBtn;
            UIEventListener.Get(mTransform.Find("Obj_offse/SpriteBG").gameObject).onClick = OnClickLookBtn;
        }

        public void UpdateItem(JSCPetsCfg cfg)
        {
            petCfg = cfg;
            // The icon request is skipped only when an icon already exists and is still loading,
            // so a recycled row is not asked twice for an in-flight load.
            if (iconItem.PetIcon == null || iconItem.IsIconLoading == false)
            {
                iconItem.SetIconType((uint)petCfg.id, (UI_Icon icon) =>
                {
                    UI_Icon_pet petIcon = icon as UI_Icon_pet;
                });
            }
            PetsData.SetPetName(labelName, petCfg.name, petCfg.quatily, cfg.train_level);
            PropUnit pt = ALDAREX.GameDataMgr.propData.GetPropUnitInCfg((uint)petCfg.compose_chipId);
            // Shows held/needed, e.g. 3 held of 10 needed gives "3/10" and a 0.3 fill; the 1f
            // factor forces float division so the bar is not cut to 0.
            labelChipNum.text = EString.EFormat("{0}/{1}", pt.num, petCfg.compose_chip_num);
            spriteChipNum.fillAmount = 1f * pt.num / petCfg.compose_chip_num;
            // isCompose is recomputed on every UpdateItem and is what OnClickBtn branches on; the
            // same test lights the red point.
            isCompose = pt.num >= petCfg.compose_chip_num;
            labelBtnname.text =isCompose ? JSUtil.FormatUIString(5304): JSUtil.FormatUIString(5303);
            redPoint.SetShowState(isCompose);
        }

        public override void OnDestroy()
        {
            // Removes the one-shot compose listener in case the row is destroyed while a compose
            // reply is still pending.
            ZEventCenter.RemoveEventListener("EV_PET_INFO", ResCompose);
            GameObject.Destroy(mTransform.gameObject);
            base.OnDestroy();
            redPoint.Clear();
            redPoint = null;
            iconItem.Clear();
            iconItem = null;
            labelName = null;
            labelChipNum = null;
            labelBtnname = null;
            spriteChipNum = null;
            button = null;
        }

        bool isCompose = false;//是否可以合成
        void OnClickLookBtn(GameObject go)
        {
            ALDAREX.FaceCenter.OpenPetLookInfoFace(petCfg, 0);
        }

        void OnClickBtn(GameObject go)
        {
            // The listener is added before the request is sent so the EV_PET_INFO reply is caught;
            // ResCompose removes it again on the first event.
            if (isCompose)
            {
                ZEventCenter.AddEventListener("EV_PET_INFO", ResCompose);
                MsgPet.Instance.ReqComposePet((uint)petCfg.id);
            }
            else
            {
                // Not enough chips: stores the chip prop id and the needed count for the get-way
                // face before opening it.
                ALDAREX.GameDataMgr.getwayData.AssinGotoData(EPropGetwayType.PGT_Prop, (uint)petCfg.compose_chipId, (uint)petCfg.compose_chip_num);
                ALDAREX.FaceCenter.OpenPropGetwayFace();
            }
        }

        void ResCompose(ZEvent ev)
        {
            ZEventCenter.RemoveEventListener("EV_PET_INFO", ResCompose);
            // Expects the event argument to be the new pet's uiid string, which petsData resolves
            // to the unit passed to the compose face; the same event also refreshes the list
            // through UpdatePanel.
            string petUiid = (string)ev.arg;
            ALDAREX.FaceCenter.OpenPetComposeFace(ALDAREX.GameDataMgr.petsData.GetPetUnit(petUiid));
        }
    }

    #endregion
    #region 
    /// <summary>
    /// Pools of eight rows each, filled in OnInit and recycled by the wrap contents; the wrap's
    /// itemIndex indexes these lists.
    /// </summary>
    List<PetItem> petItemList = new List<PetItem>();
    List<PetChipItem> chipItemList = new List<PetChipItem>();
    /// <summary>
    /// Maps each tab button to its toggle item, whose toggle value 0 or 1 is compared with curTog.
    /// </summary>
    Dictionary<GameObject, MToggleItem> toggleDic = new Dictionary<GameObject, MToggleItem>();

    public override int needPanelNum { get { return 2; } }
    public override PanelVO uiData { get { return PanelData.GetPanelVO(PanelID.PetsFace); } }

    /// <summary>
    /// Active tab: 0 shows pets and 1 shows chips; any other value leaves both list panels hidden
    /// in UpdatePanel.
    /// </summary>
    int curTog;
    public void SetData(int tog)
    {
        curTog = tog;
    }

    public override void OnInit()
    {
        toggleDic.Add(view.Button_pet_go, new MToggleItem(view.Button_pet_go, null, 0));
        toggleDic.Add(view.Button_chip_go, new MToggleItem(view.Button_chip_go, null, 1));

        UIEventListener.Get(view.Button_pet_go).onClick = OnClickPetTogBtn;
        UIEventListener.Get(view.Button_chip_go).onClick = OnClickChipTogBtn;
        UIEventListener.Get(view.Button_gain_go).onClick = OnClickGainBtn;
        // Red-point prefabs on the tab buttons: the chip tab follows compose notices, the pet tab
        // follows level, star, train and awakening notices.
        ALDAREX.NotifyMgr.CreatNotifyPrefabMC(view.Button_chip_go, 9, NotifyType.NT_Pet_compose, new Vector3( 72, 46, 0 ));
        List<NotifyType> types = new List<NotifyType>();
        types.Add(NotifyType.NT_Pet_upLv);
        types.Add(NotifyType.NT_Pet_upStar);
        types.Add(NotifyType.NT_Pet_upTrian);
        types.Add(NotifyType.NT_Pet_awakening);
        ALDAREX.NotifyMgr.CreatNotifyPrefabMC(view.Button_pet_go, 9, types, new Vector3(72, 46, 0));
        //wrap初始化
        for (int index = 0; index < 8; index++)
        {
            // Each pass clones one pet row and one chip row from their template objects, activates
            // them and parents them under their wrap content.
            GameObject itemPrefab = GameObject_Instantiate.Instantiate(view.PetItem_go);
            itemPrefab.SetActive(true);
            GameObject_Hierarchy.ChangeParent(itemPrefab, view.Wrap_petList_warp.gameObject);
            PetItem item = new PetItem();
            item.OnAwake(itemPrefab);
            petItemList.Add(item);

            GameObject chipPrefab = GameObject_Instantiate.Instantiate(view.PetIChiptem_go);
            chipPrefab.SetActive(true);
            GameObject_Hierarchy.ChangeParent(chipPrefab, view.Wrap_chipList_warp.gameObject);
            PetChipItem chipItem = new PetChipItem();
            chipItem.OnAwake(chipPrefab);
            chipItemList.Add(chipItem);
        }
    }

    public override void OnOpen()
    {
        // Both list panels sit one depth above this face's panel so their rows draw over it.
        view.Panel_chipList_pn.depth = view.panel.depth + 1;
        view.Panel_petList_pn.depth = view.panel.depth + 1;
        // Added here and removed in OnClose, so pet data changes refresh the lists only while the
        // face is open.
        ZEventCenter.AddEventListener("EV_PET_INFO", UpdatePanel);
        // A reopen keeps the wraps where they were; any other open type marks both wraps for a
        // position reset on their first refresh.
        if (openType == OpenType.reopen)
        {
            isRestPosWrapPetItem = false;
            isRestPosWrapChipItem = false;
        }
        else
        {
            isRestPosWrapPetItem = true;
            isRestPosWrapChipItem = true;
        }
        UpdatePanel(null);
        // Only a fresh open also snaps both scroll views back to their start.
        if (openType == OpenType.open)
        {
            view.petScrollView.ResetPosition();
            view.chipScrollView.ResetPosition();
        }
    }

    public override void OnClose()
    {
        ZEventCenter.RemoveEventListener("EV_PET_INFO", UpdatePanel);
    }

    public override void OnDestroy()
    {
        base.OnDestroy();
        ItemBase.ClearItemBase(petItemList);
        ItemBase.ClearItemBase(chipItemList);
        ItemBase.ClearItemBase(toggleDic);
    }

    /// <summary>
    /// Refreshes only the active tab: updates the tab highlight, rebuilds that tab's wrap, points
    /// the shared drag area at its scroll view, then shows only its panel.
    /// </summary>
    void UpdatePanel(ZEvent ev)
    {
        SetToggleState(curTog);
        switch (curTog)
        {
            case 0:
                SetPetWrapParam();
                view.Drag_dragScroll_drag.scrollView = view.petScrollView;
                break;
            case 1:
                SetChipWrapParam();
                view.Drag_dragScroll_drag.scrollView = view.chipScrollView;
                break;
        }
        view.Panel_petList_pn.gameObject.SetActive(curTog == 0);
        view.Panel_chipList_pn.gameObject.SetActive(curTog == 1);
    }

    bool isRestPosWrapPetItem = false;
    void SetPetWrapParam()
    {
        List<PetUnit> listPet = ALDAREX.GameDataMgr.petsData.GetPetList();
        view.Wrap_petList_warp.onInitializeItem = UpdatePetItem;
        // Rows of two count down from 0: minIndex = 1 - ceil(count / 2). For 5 pets ceil(2.5) = 3
        // gives minIndex -2, so rows 0, -1 and -2.
        view.Wrap_petList_warp.minIndex = -Mathf.CeilToInt(listPet.Count * 0.5f) + 1;
        view.Wrap_petList_warp.maxIndex = 0;
        view.Wrap_petList_warp.LieShu = 2;
        view.Wrap_petList_warp.cullContent = false;
        // The reset flag is passed inverted and cleared right after, so only the first refresh
        // after a non-reopen open gets it; later EV_PET_INFO refreshes pass true.
        view.Wrap_petList_warp.ResetAllItem(!isRestPosWrapPetItem);
        isRestPosWrapPetItem = false;
    }

    bool isRestPosWrapChipItem = false;
    void SetChipWrapParam()
    {
        List<JSCPetsCfg> listPetCfg = ALDAREX.GameDataMgr.petsData.GetPetChipList();
        // The wrap is sized from the filtered list, the same list UpdateChipItem indexes, so row
        // count and row contents agree.
        List<JSCPetsCfg> listPetCfgExtra = ShieldChip(listPetCfg);
        view.Wrap_chipList_warp.onInitializeItem = UpdateChipItem;
        view.Wrap_chipList_warp.minIndex = -Mathf.CeilToInt(listPetCfgExtra.Count * 0.5f) + 1;
        view.Wrap_chipList_warp.maxIndex = 0;
        view.Wrap_chipList_warp.LieShu = 2;
        view.Wrap_chipList_warp.cullContent = false;
        view.Wrap_chipList_warp.ResetAllItem(!isRestPosWrapChipItem);
        isRestPosWrapChipItem = false;
    }

    void UpdatePetItem(GameObject go, int itemIndex, int realIndex)
    {
        List<PetUnit> listPet = ALDAREX.GameDataMgr.petsData.GetPetList();
        // realIndex is the row (0 or below in this wrap's range) and the parity of itemIndex picks
        // the column: realIndex -1 with itemIndex 3 gives 2 + 1 = 3, the fourth pet. With an odd
        // count the last slot is past the end and is hidden.
        int dataInx = Mathf.Abs(realIndex * 2) + itemIndex % 2;
        if (dataInx >= listPet.Count)
        {
            go.SetActive(false);
            return;
        }
        go.SetActive(true);
        petItemList[itemIndex].UpdateItem(listPet[dataInx]);
    }

    void UpdateChipItem(GameObject go, int itemIndex, int realIndex)
    {
        List<JSCPetsCfg> listPetCfg = ALDAREX.GameDataMgr.petsData.GetPetChipList();
        // The filtered list is rebuilt on every row callback so its indices match the list
        // SetChipWrapParam sized the wrap from.
        List<JSCPetsCfg> listPetCfgExtra = ShieldChip(listPetCfg);
        int dataInx = Mathf.Abs(realIndex * 2) + itemIndex % 2;
        if (dataInx >= listPetCfgExtra.Count)
        {
            go.SetActive(false);
            return;
        }
        go.SetActive(true);
        chipItemList[itemIndex].UpdateItem(listPetCfgExtra[dataInx]);
    }

    /// <summary>
    /// Keeps a chip config unless its intel is 5 or more and none of its chips are held; such a
    /// config stays only if the pet is already owned or a hero listed in with_eage has its
    /// next_ship prop in stock.
    /// </summary>
    List<JSCPetsCfg> ShieldChip(List<JSCPetsCfg> petChipList)
    {
        List<JSCPetsCfg> PetChipList = new List<JSCPetsCfg>();
        for (int i = 0; i < petChipList.Count; i++)
        {
            if (petChipList[i].intel >= 5 && ALDAREX.GameDataMgr.propData.GetPropUnitInCfg((uint)petChipList[i].compose_chipId).num <= 0)//没有碎片
            {
                bool isCanCompose = false;
                // with_eage is a comma list of hero config ids; entries that do not parse as int
                // are skipped, and one held next_ship prop is enough. Example: "12,x,30" checks
                // heroes 12 and 30 only.
                string[] nextShipString = petChipList[i].with_eage.Split(','); ;
                int nextShip;
                for (int j = 0; j < nextShipString.Length; j++)//检测碎片的精华兵是否拥有
                {
                    if (int.TryParse(nextShipString[j], out nextShip))
                    {
                        var cfg = CfgMgr.Instance.GetHerosCfg(nextShip);
                        if (ALDAREX.GameDataMgr.propData.GetPropUnitInCfg((uint)cfg.next_ship).num > 0)
                        {
                            isCanCompose = true;
                        }
                    }
                }
                if (ALDAREX.GameDataMgr.petsData.IsHavaPet(petChipList[i].id))//检测是否已经拥有该宠物
                {
                    isCanCompose = true;
                }
                if (isCanCompose)
                {
                    PetChipList.Add(petChipList[i]);
                }
            }
            else
            {
                PetChipList.Add(petChipList[i]);            
            }
        }
        return PetChipList;
    }

    /// <summary>
    /// Each toggle item is shown as selected when its ToggleValue equals type and as unselected
    /// otherwise.
    /// </summary>
    void SetToggleState(int type)
    {
        var enumerator = toggleDic.GetEnumerator();
        while (enumerator.MoveNext())
        {
            enumerator.Current.Value.UpdateView(enumerator.Current.Value.ToggleValue == type);
        }
    }

    void OnClickPetTogBtn(GameObject go)
    {
        curTog = 0;
        UpdatePanel(null);
        // Switching tabs always scrolls the newly shown list back to its start, unlike EV_PET_INFO
        // refreshes.
        view.petScrollView.ResetPosition();
    }

    void OnClickChipTogBtn(GameObject go)
    {
        curTog = 1;
        UpdatePanel(null);
        view.chipScrollView.ResetPosition();
    }

    void OnClickGainBtn(GameObject go)
    {
        // Opens the card face on its PetGain toggle.
        ALDAREX.FaceCenter.OpenCardFace(CardFaceMdt.CardToggle.PetGain);
    }
    #endregion
}
