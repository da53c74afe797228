/*
 * Runs the pet selection panel for adventures. A two-column wrap list of eight reused PetItem
 * cells shows the player's pets, each marked as adventuring or offering an add button. OnInit
 * creates the cells once and listens for EV_ADDADVPETOK; OnOpen reloads the pet list and resets
 * the wrap. Adding an idle pet opens the time-confirm panel for it, and a successful add closes
 * this panel and opens the log panel. The listener is removed only in OnDestroy, so it stays
 * active while the panel is closed.
 */
using System.Collections.Generic;
using CEvent;
using UI;
using UnityEngine;
using ZMG;

public class SelectPetFaceMdt : MediatorBase<SelectPetFaceView>
{
    public override PanelVO uiData
    {
        get { return PanelData.GetPanelVO(PanelID.SelectPetFace); }
    }

    public override int needPanelNum
    {
        get { return 2; }
    }

    public override void OnInit()
    {
        // UpdatePetItem indexes petItemList with the wrap's item index, so cells are created in
        // the same order they are parented under the wrap.
        for (int i = 0; i < 8; i++)
        {
            GameObject item = GameObject_Instantiate.Instantiate(view.PetItem_go);
            item.SetActive(true);
            GameObject_Hierarchy.ChangeParent(item, view.Wrap_petList_warp.gameObject);
            PetItem pItem = new PetItem();
            pItem.OnAwake(item);
            petItemList.Add(pItem);
        }

        ZEventCenter.AddEventListener("EV_ADDADVPETOK", CloseSelectPetUI);
        
        view.Wrap_petList_warp.maxIndex = 0;
        // Two items per row; minIndex is set per opening in ResetPetWrap.
        view.Wrap_petList_warp.LieShu = 2;
        view.Wrap_petList_warp.cullContent = false;
        view.Wrap_petList_warp.onInitializeItem = UpdatePetItem;
    }

    List<PetItem> petItemList = new List<PetItem>();
    List<PetUnit> petList = new List<PetUnit>();

    public override void OnOpen()
    {
        JSUtil.SetAnchor(view.mTransform.Find("Bg/MapBg").GetComponent<UIWidget>(), 540, -540, -2, -2, go);
        ResetPetWrap();
        JSUtil.ResetPanel(view.Panel_petList_pn, view.depth + 1);
    }

    public override void OnClose()
    {
    }

    public override void OnDestroy()
    {
        ZEventCenter.RemoveEventListener("EV_ADDADVPETOK", CloseSelectPetUI);
        ItemBase.ClearItemBase(petItemList);
    }

    /// <summary>
    /// 重置宠物系列
    /// </summary>
    void ResetPetWrap()
    {
        petList = ALDAREX.GameDataMgr.petsData.GetPetList();
        // Row count is ceil(count / 2), with row indices 0 down to -(rows-1). Example: 5 pets give
        // 3 rows and minIndex -2; 0 pets give minIndex 1.
        view.Wrap_petList_warp.minIndex = -(Mathf.CeilToInt(petList.Count * 0.5f) - 1);
        view.Wrap_petList_warp.ResetAllItem();
    }

    /// <summary>
    /// 刷新宠物位置
    /// </summary>
    /// <param name="go"></param>
    /// <param name="itemIndex"></param>
    /// <param name="realIndex"></param>
    void UpdatePetItem(GameObject go, int itemIndex, int realIndex)
    {
        // Pet index is row times two plus column. Example: realIndex -2 and itemIndex 5 give 4 + 1
        // = 5, which is hidden when there are 5 pets.
        int petIndex = (Mathf.Abs(realIndex * 2)) + (itemIndex % 2);

        if (petIndex >= petList.Count)
        {
            go.SetActive(false);
        }
        else
        {
            go.SetActive(true);
            petItemList[itemIndex].UpdateItem(petList[petIndex]);
        }
    }

    /// <summary>
    /// Closes this panel first, then opens the log panel for the scene.
    /// </summary>
    public void CloseSelectPetUI(ZEvent ev)
    {
        ALDAREX.FaceCenter.CloseSelectPet();
        ALDAREX.FaceCenter.OpenPetLogFace();
    }


    /// <summary>
    /// One pet cell: it shows the adventure state and opens the time-confirm panel for an idle pet.
    /// </summary>
    class PetItem : PetUI.PetItemBase
    {
        private NotifyItem redPoint;
        private UISprite spriteState;
        private GameObject AddAdvPet_go;

        public override void OnAwake(GameObject viewGO)
        {
            base.OnAwake(viewGO);
            redPoint = new NotifyItem(mTransform.Find("Obj_offse/Obj_iconPos/Sprite_redPointTip"));
            spriteState = mTransform.Find("Obj_offse/Sprite_state").GetComponent<UISprite>();
            AddAdvPet_go = mTransform.Find("Obj_offse/AddAdvPet_go").gameObject;
            UIEventListener.Get(AddAdvPet_go).onClick = OnClickAddAdvPetBtn;
        }

        public override void UpdateItem(PetUnit ut)
        {
            base.UpdateItem(ut);
            // The red dot shows only for an idle pet, and only when isHaveDontBattleScene passes.
            redPoint.SetShowState(!PetAdventureData.isPetAdving(petUt) && ALDAREX.GameDataMgr.petAdventureData.isHaveDontBattleScene());
            spriteState.gameObject.SetActive(PetAdventureData.isPetAdving(petUt));
            AddAdvPet_go.SetActive(!PetAdventureData.isPetAdving(petUt));
        }

        public override void OnDestroy()
        {
            // The cell GameObject was cloned by the mediator, so the item destroys it itself.
            Object.Destroy(mTransform.gameObject);
            base.OnDestroy();
            redPoint.Clear();
            redPoint = null;
            spriteState = null;
        }

        public void OnClickAddAdvPetBtn(GameObject go)
        {
            // An adventuring pet cannot be added again: a floating message with its name shows
            // instead.
            if (PetAdventureData.isPetAdving(petUt))
            {
                FLOAT_TEXT_ID floater = (FLOAT_TEXT_ID) 1;
                ZMG.FloatTextMgr.FloatText(floater, 0, JSUtil.FormatUIString(200044, PetsData.GetPetName(petUt.Name, petUt.cfg.quatily, 0)));
            }
            else
            {
                ALDAREX.FaceCenter.OpenPetAdvSureFace(petUt);
            }
        }

        /// <summary>
        /// The goto button opens the upgrow panel on its info tab for this pet.
        /// </summary>
        protected override void OnClickGotoBtn(GameObject go)
        {
            ALDAREX.FaceCenter.OpenPetUpgrowFace(petUt.UiId, PetUpgrowFaceMdt.PetToggle.infor);
        }
    }
}
