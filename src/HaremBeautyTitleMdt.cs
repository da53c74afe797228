/*
 * Drives the harem title screen, where a beauty from a scrolling list can be long-pressed and
 * dragged onto a title slot. OnInit loads the list item prefab asynchronously, builds seven
 * recycled items for the wrap content and wires title clicks; OnOpen stacks panel depths, selects
 * the first beauty, registers for per-frame updates and harem events, and requests title info.
 * ZUpdate counts press time and, after 0.8 seconds on a beauty whose IsHave is set, moves a drag
 * icon with the pointer; releasing the press in OnClickDropBeauty sends a request pairing the
 * beauty and the hovered title. Title clicks branch on each title's TitleOpenState.
 */
using UnityEngine;
using System.Collections.Generic;

using CEvent;
using Ixlarel.Asset;
using UI;
using ZMG;

public class HaremBeautyTitleMdt : MediatorBase<HaremBeautyTitleView>, IZUpdate
{
    public override PanelVO uiData
    {
        get { return PanelData.GetPanelVO(PanelID.OpenHaremTitleMain); }
    }

    /// <summary>
    /// Five, the same count as the sub-panels stacked above the view's depth in OnOpen.
    /// </summary>
    public override int needPanelNum
    {
        get { return 5; }
    }

    HaremData data;
    private uint delayid; //延迟器
    /// <summary>
    /// Maps each recycled list item GameObject to its wrapper, so the wrap callback and press
    /// events can find the wrapper from the object they receive.
    /// </summary>
    private Dictionary<GameObject, HaremBookBeautyItem> goBeautyDic = new Dictionary<GameObject, HaremBookBeautyItem>();
    /// <summary>
    /// The same wrappers in creation order, used when every item's markers must be reset at once.
    /// </summary>
    private List<HaremBookBeautyItem> goBeautyList = new List<HaremBookBeautyItem>();
    /// <summary>
    /// Seconds the current press on a list item has lasted; ZUpdate adds to it while pressed, and
    /// release sets it back to 0, so 0.8 separates a tap from a drag.
    /// </summary>
    private float press = 0;
    /// <summary>
    /// True while the drag icon follows the pointer; set in ZUpdate once the press threshold is
    /// met, cleared on release and on open.
    /// </summary>
    private bool isIconDraging = false;
    /// <summary>
    /// Mirrors the latest press state reported by a list item's listener; ZUpdate only counts time
    /// while it is true.
    /// </summary>
    private bool isAddPress = false;
    private bool isRunOne = false;
    /// <summary>
    /// Last pointer position in world space, already clamped to the drag limits; the release path
    /// reads it to find the target title.
    /// </summary>
    private Vector3 mousePos = Vector3.zero;
    private Camera mCamera;
    /// <summary>
    /// One shared icon item on the drag icon object, reused for whichever beauty is being dragged.
    /// </summary>
    private InstanceIconItem pressIconItem;
    /// <summary>
    /// Last title item found under the pointer during a drag; it is kept after the pointer leaves,
    /// which is why the release path checks WithinTheItem again.
    /// </summary>
    private HaremTitileItem titileItem;

	public override void OnInit() 
    { 
        JSUtil.SetAnchor(view.MainBG_go.GetComponent<UIWidget>(), 540, -540, -260, 260, go, (int)ANCHOR_METHOD.LOWER_RIGHT); 
        JSUtil.AddUIAnchorByPixel(view.Left_go, UIAnchor.Side.Left, new Vector2(960, 0), go); 
        JSUtil.AddUIAnchorByPixel(view.Right_go, UIAnchor.Side.Right, new Vector2(-960, 0), go); 
        data = ALDAREX.GameDataMgr.haremData;
        // The selection stays null until OnOpen picks the first list entry.
        data.beautyUnit = null;
        data.OnInitTitle();
        // The camera is captured once here and used by ZUpdate to turn screen pointer positions
        // into world positions.
        mCamera = UICamera.currentCamera;
        AssetMgr.LoadAssetAsync("UI/HaremUI/HaremBookBeautyItem.prefab", (ao) => 
        {
            // Releases wrappers from an earlier load before seven new ones are added, since this
            // callback can fire again.
            ItemBase.ClearItemBase<HaremBookBeautyItem>(goBeautyDic);
            GameObject res = (GameObject)ao.GetAsset();
            // Seven items are recycled by the wrap content whatever the list length; positions
            // past the end of beautyList are hidden in BeautyWrapUpdata.
            for (int i = 0; i < 7; i++)
            {
                GameObject item = NGUITools.AddChild(view.grid_Beauty_warp.gameObject, res);
                HaremBookBeautyItem temp = new HaremBookBeautyItem();
                temp.OnAwake(item);
                goBeautyDic.Add(item, temp);
                goBeautyList.Add(temp);
                temp.Sprite_BookCover_sp.gameObject.SetActive(false);
                UIEventListener.Get(item).onPress = OnClickDropBeauty;
            }
            view.grid_Beauty_warp.LieShu = 1;
            view.grid_Beauty_warp.onInitializeItem = this.BeautyWrapUpdata;
            view.grid_Beauty_warp.maxIndex = 0;
            // Indices run from 0 down to -(Count-1): with 5 beauties minIndex is -4, and
            // BeautyWrapUpdata takes the absolute realIndex to reach list positions 0 to 4.
            view.grid_Beauty_warp.minIndex = -data.beautyList.Count + 1;
            view.grid_Beauty_warp.enabled = true;
            view.grid_Beauty_warp.cullContent = false;
            // Redraws every item and scrolls back to the start so the first entry is in view.
            view.grid_Beauty_warp.ResetAllItem(false);
            view.panel_Beauty_sv.ResetPosition();
        });
        pressIconItem = new InstanceIconItem(view.DragAndDropIcon_go, IconType.Icon_beauty);
        // Every title's AddBeauty object routes to the same handler, which finds the clicked title
        // by comparing objects.
        for (int i = 0; i < view.titileItemArray.Length; i++)
            UIEventListener.Get(view.titileItemArray[i].AddBeauty.gameObject).onClick = OnClickTitle;
    	UIEventListener.Get(view.Sprite_close_sp.gameObject).onClick = OnClickCloseSingleAtt;
        UIEventListener.Get(view.Sprit_UninstallBeauty_sp.gameObject).onClick = UninstallBeauty;
        UIEventListener.Get(view.Sprite_Introduction_sp.gameObject).onClick = OnStatePoolClick;
    }

	public override void OnOpen() 
    {
        // Depth order from bottom to top: beauty list, background, titles, single-beauty panel,
        // then the drop icon, so the dragged icon draws above the titles it is dropped on.
        view.Panel_Beauty_pn.depth = view.depth + 1; 
        view.Panel_BG_pn.depth = view.depth + 2; 
        view.Panel_Title_pn.depth = view.depth + 3; 
        view.Panel_SingLeBeauty_pn.depth = view.depth + 4; 
        view.Panel_DropIcon_pn.depth = view.depth + 5;
        // Selects the first beauty by default; an empty beautyList would throw here.
        data.beautyUnit = data.beautyList[0];
        view.Panel_SingLeBeauty_pn.gameObject.SetActive(false);
        CloseEffect();
        isIconDraging = false;
        // ZUpdate runs every frame from here until OnClose removes it.
        AllUpdate.AddUpdate(this);
        // Draws at once from the current data; the same method is the handler for
        // HAREM_BOOKCOVERBEAUTY, registered on the next line.
        UpdateMain(null);
        ZEventCenter.AddEventListener("HAREM_BOOKCOVERBEAUTY", UpdateMain);
        ZEventCenter.AddEventListener("HAREM_CLOSESINGLEBEAUTY", EventkCloseSingleAtt);
        ZEventCenter.AddEventListener("HAREM_ATTRIBUTESSPRING", UpdateSingleBeauty);
        MsgHarem.Instance.ReqTitleInfo();
    }

    /// <summary>
    /// Refreshes each title item from the title unit at the same index and sums the four title
    /// attributes across all titles, e.g. titles with [10,0,5,0] and [20,3,0,1] show 30, 3, 5, 1.
    /// titileItemArray needs at least as many entries as haremTitleUnitList. The list bounds are
    /// recomputed because the beauty count may have changed.
    /// </summary>
    public void UpdateMain(ZEvent e)
    {
        float[] totalAtt = new float[4];
        for (int i = 0; i < data.haremTitleUnitList.Count; i++)
        {
            view.titileItemArray[i].UpdateTitle(data.haremTitleUnitList[i]);
            totalAtt[0] += data.haremTitleUnitList[i].GetTitleAtt()[0];
            totalAtt[1] += data.haremTitleUnitList[i].GetTitleAtt()[1];
            totalAtt[2] += data.haremTitleUnitList[i].GetTitleAtt()[2];
            totalAtt[3] += data.haremTitleUnitList[i].GetTitleAtt()[3];
        }
        view.grid_Beauty_warp.minIndex = -data.beautyList.Count + 1;
        view.grid_Beauty_warp.ResetAllItem(false);
        view.panel_Beauty_sv.ResetPosition();
        view.Label_TotalAtt_txt.text = JSUtil.FormatUIString(500171, totalAtt[0], totalAtt[1], totalAtt[2], totalAtt[3]);
    }

    /// <summary>
    /// Does nothing without a selected title. Otherwise it hides the three loop effects, plays or
    /// stops the click effect according to IsPlayEffect, and shows the name of the beauty whose id
    /// the title holds, along with the title's four attributes.
    /// </summary>
    private void UpdateSingleBeauty(ZEvent e)
    {
        if (data.titleUnit == null)
            return;
        view.ui_hougong_loop01_go.SetActive(false);
        view.ui_hougong_looplv02_go.SetActive(false);
        view.ui_hougong_looplv03_go.SetActive(false);
        if (data.IsPlayEffect)
            view.dianjibig_ps.Play();
        else
        {
            view.dianjibig_ps.Stop();
        }
        view.Label_SingLeName_txt.text = data.ReturnBeautyUnit((uint)data.titleUnit.beautyId).BeautyName;
        view.Label_SingLeTotalAtt_txt.text = JSUtil.FormatUIString(500171, data.titleUnit.GetTitleAtt()[0], data.titleUnit.GetTitleAtt()[1], data.titleUnit.GetTitleAtt()[2], data.titleUnit.GetTitleAtt()[3]);
    }

    private void EventkCloseSingleAtt(ZEvent e)
    {
        view.Panel_SingLeBeauty_pn.gameObject.SetActive(false);
    }

    /// <summary>
    /// With maxIndex 0, realIndex is zero or negative, so its absolute value is the list position,
    /// e.g. realIndex -3 shows beautyList[3]; items past the end are hidden, and reused ones are
    /// reactivated.
    /// </summary>
    private void BeautyWrapUpdata(GameObject go,int wrapIndex,int realIndex)
    {
        HaremBookBeautyItem item = goBeautyDic[go];
        int index = Mathf.Abs(realIndex);
        if (index >= data.beautyList.Count)
        {
            go.SetActive(false);
            return;
        }
        if (!go.activeSelf)
            go.SetActive(true);
        item.UpdataBeautyItem(data.beautyList[index]);
    }

    /// <summary>
    /// Called on every frame of a drag; the icon object is shown only for a non-zero TableId, and
    /// the icon is initialized only when TableId is positive.
    /// </summary>
    private void PressIcon()
    {
        view.DragAndDropIcon_go.SetActive(data.beautyUnit.TableId != 0);
        pressIconItem.SetIconType(() =>{
            if (data.beautyUnit.TableId > 0)
            {
                pressIconItem.BeautyIcon.Initialize(data.beautyUnit.TableId);
                pressIconItem.BeautyIcon.SetSize(120, 150);
                pressIconItem.BeautyIcon.SetTipsFace(false);
                pressIconItem.BeautyIcon.Setquatily(false);
            }
        });
    }

    /// <summary>
    /// Clamps x and y between the world positions of the lower-left and upper-right limit objects,
    /// e.g. limits x -1 to 1 turn a pointer x of 1.4 into 1; z is left as is and zeroed by the
    /// caller.
    /// </summary>
    private Vector3 ResetPos(Vector3 pos)
    {
        if (pos.x < view.DrapLimitDownLeft_go.transform.position.x)
            pos.x = view.DrapLimitDownLeft_go.transform.position.x;
        if (pos.y < view.DrapLimitDownLeft_go.transform.position.y)
            pos.y = view.DrapLimitDownLeft_go.transform.position.y;

        if (pos.x > view.DrapLimitTopRight_go.transform.position.x)
            pos.x = view.DrapLimitTopRight_go.transform.position.x;
        if (pos.y > view.DrapLimitTopRight_go.transform.position.y)
            pos.y = view.DrapLimitTopRight_go.transform.position.y;

        return pos;
    }

    /// <summary>
    /// Reached from the confirm dialog; re-checks the held count of the unlock item against
    /// GoldUnlockNum, shows a message and stops if it is short, and otherwise requests the open.
    /// Equal counts pass.
    /// </summary>
    private void UnlockTheTitle()
    {
        if (data.openTitleUnit.GoldUnlockNum > ALDAREX.GameDataMgr.propData.GetPropUnitCount((uint)data.openTitleUnit.GoldUnlockID))
        {
            ZMG.FloatTextMgr.FloatText(FLOAT_TEXT_ID.ID_166, 0, JSUtil.FormatUIString(500208));
            return;
        }
        MsgHarem.Instance.ReqOpenTitle((uint)data.openTitleUnit.Id);
    }


    /// <summary>
    /// Hides every loop and click effect and stops their particle systems, so no effect carries
    /// over between openings.
    /// </summary>
    private void CloseEffect()
    {
        view.ui_hougong_loop01_go.SetActive(false);
        view.ui_hougong_looplv03_go.SetActive(false);
        view.ui_hougong_looplv02_go.SetActive(false);
        view.ui_hougong_dianjilv02_go.SetActive(false);
        view.dianjibig_ps.Stop();
        view.loop01_ps.Stop();
        view.rootMaxBig_ps.Stop();
        view.rootBig_ps.Stop();
    }

    /// <summary>
    /// IconSize 1, 2 or 3 picks which loop effect is moved to the clicked object and played, and
    /// turns the other two off; any other size leaves the loops as they are. The click effect plays
    /// at the object in every case.
    /// </summary>
    private void ShouldShowEffect(HaremTitleUnit titleUnit, GameObject go)
    {
        switch (titleUnit.IconSize)
        {
            case 1:
                view.ui_hougong_loop01_go.SetActive(true);
                view.ui_hougong_loop01_go.transform.position = go.transform.position; 
                view.loop01_ps.Play(); 
                view.ui_hougong_looplv02_go.SetActive(false); 
                view.ui_hougong_looplv03_go.SetActive(false); 
                view.rootBig_ps.Stop(); 
                view.rootMaxBig_ps.Stop();
                break;
            case 2:
                view.ui_hougong_looplv02_go.SetActive(true);
                view.ui_hougong_looplv02_go.transform.position = go.transform.position; 
                view.rootBig_ps.Play(); 
                view.ui_hougong_loop01_go.SetActive(false); 
                view.ui_hougong_looplv03_go.SetActive(false); 
                view.loop01_ps.Stop(); 
                view.rootMaxBig_ps.Stop();
                break;
            case 3:
                view.ui_hougong_looplv03_go.SetActive(true);
                view.ui_hougong_looplv03_go.transform.position = go.transform.position;
                view.rootMaxBig_ps.Play();
                view.ui_hougong_loop01_go.SetActive(false);
                view.ui_hougong_looplv02_go.SetActive(false);
                view.loop01_ps.Stop();
                view.rootBig_ps.Stop();
                break;
        }
        view.ui_hougong_dianjilv02_go.SetActive(true);
        view.ui_hougong_dianjilv02_go.transform.position = go.transform.position;
        view.dianjibig_ps.Play();
    }

    #region 拖拽事件
    /// <summary>
    /// On press down the item's beauty becomes the selection and any earlier drop target is
    /// cleared. On release the drag state is always reset and the list scroll view re-enabled,
    /// whether or not a drop happened.
    /// </summary>
    public void OnClickDropBeauty(GameObject go, bool ispress)
    {
        isAddPress = ispress;
        if (isAddPress)
        {
            OnClickBeautyTog(go);
            data.drapTitleUnit = null;
        }
        if (!isAddPress)
        {
            // A drop needs the press to have lasted past the same 0.8 threshold as ZUpdate, a
            // hovered title that still contains the last pointer position, and a beauty with
            // IsHave set; a short tap only selects.
            if (press >= 0.8f && titileItem != null && titileItem.WithinTheItem(mousePos) != null && data.beautyUnit.IsHave)
            {
                data.drapTitleUnit = titileItem.WithinTheItem(mousePos);
                // Dropping a beauty on the title it already occupies shows a message instead of
                // sending a request.
                if (data.drapTitleUnit.OpenState == TitleOpenState.Occupied && data.drapTitleUnit.beautyId == (int)data.beautyUnit.ItemId)
                {
                    ZMG.FloatTextMgr.FloatText(FLOAT_TEXT_ID.ID_166, 0, JSUtil.FormatUIString(500185));
                }
                else
                {
                    data.titleUnit = data.drapTitleUnit;
                    MsgHarem.Instance.ReqBookCoverBeauty(data.beautyUnit.Id, (uint)data.drapTitleUnit.Id);
                    view.ui_hougong_dianjilv02_go.SetActive(true);
                    view.ui_hougong_dianjilv02_go.transform.position = titileItem.mTransform.position;
                    view.dianjibig_ps.Play();
                    // Cleared so that the HAREM_ATTRIBUTESSPRING refresh stops the click effect
                    // rather than restarting it.
                    data.IsPlayEffect = false; 
                }
            }
            press = 0;
            isIconDraging = false;
            view.panel_Beauty_sv.enabled = true;
            view.DragAndDropIcon_go.SetActive(false);
        }
    }

    /// <summary>
    /// Hides the markers and loop effect on all recycled items, then takes the pressed item's unit
    /// as the selection and redraws only that item.
    /// </summary>
    public void OnClickBeautyTog(GameObject go)
    {
        for (int i = 0; i < goBeautyList.Count; i++)
        {
            goBeautyList[i].Sprite_cultivate_sp.gameObject.SetActive(false);
            goBeautyList[i].Sprite_BookCover_sp.gameObject.SetActive(false);
            goBeautyList[i].ui_hougong_loop02_go.SetActive(false);
            goBeautyList[i].loop02_ps.Stop();
        }
        data.beautyUnit = goBeautyDic[go].unit;
        goBeautyDic[go].UpdataBeautyItem(goBeautyDic[go].unit);
    }
    #endregion

    private void OnClickTitle(GameObject go)
    {
        HaremTitleUnit titleUnit = null;
        for (int i = 0; i < view.titileItemArray.Length; i++)
        {
            if (go == view.titileItemArray[i].AddBeauty.gameObject)
            {
                titleUnit = view.titileItemArray[i].unit;
            }
        }

        // TurnedOff selects the title, TurnedOn tries to open it, and Occupied shows the
        // single-beauty panel for it.
        switch (titleUnit.OpenState)
        {
            case TitleOpenState.TurnedOff:
                view.Panel_SingLeBeauty_pn.gameObject.SetActive(false);
                data.titleUnit = titleUnit;
                // Redraws only the item showing the selected beauty, so it reflects the newly
                // selected title.
                for (int i = 0; i < goBeautyList.Count; i++)
                {
                    if (goBeautyList[i].unit == data.beautyUnit)
                        goBeautyList[i].UpdataBeautyItem(goBeautyList[i].unit);
                }
                ShouldShowEffect(titleUnit , go);
                break;
            case TitleOpenState.TurnedOn:
                view.Panel_SingLeBeauty_pn.gameObject.SetActive(false);
                // A title with a non-zero need_id stays closed while the title it names is still
                // TurnedOff, and the message names that title.
                if (titleUnit.cfg.need_id != 0 && data.ReturnHaremTitleUnit((uint)titleUnit.cfg.need_id).OpenState == TitleOpenState.TurnedOff)
                {
                    ZMG.FloatTextMgr.FloatText(FLOAT_TEXT_ID.ID_166, 0, JSUtil.FormatUIString(500183 , data.ReturnHaremTitleUnit((uint)titleUnit.cfg.need_id).Name));
                    return;
                }
                // This is the complement of the check above, so reaching it means the prerequisite
                // is absent or met.
                if (titleUnit.cfg.need_id == 0 ||data.ReturnHaremTitleUnit((uint)titleUnit.cfg.need_id).OpenState != TitleOpenState.TurnedOff)
                {
                    data.openTitleUnit = titleUnit;
                    // A title with no gold cost and no unlock item is opened directly; otherwise a
                    // confirm dialog shows GoldUnlockNum and confirming runs UnlockTheTitle.
                    if (titleUnit.cfg.gold_unlock == 0 && titleUnit.GoldUnlockID == 0)
                    {
                        MsgHarem.Instance.ReqOpenTitle((uint)titleUnit.Id);
                        return;
                    }

                    ALDAREX.FaceCenter.OpenDialogFace(JSUtil.FormatUIString(500184, titleUnit.GoldUnlockNum),
                        DialogType.Cancel_Sure, new System.Action[] { () => {

                        UnlockTheTitle();
                    } }, null, false);
                }
                break;
            case TitleOpenState.Occupied:
                data.titleUnit = titleUnit;
                view.Panel_SingLeBeauty_pn.gameObject.SetActive(true);
                // The single-beauty panel opens with the click effect stopped.
                data.IsPlayEffect = false;
                UpdateSingleBeauty(null);
                break;
        }
    }

    private void OnClickCloseSingleAtt(GameObject go)
    {
        view.Panel_SingLeBeauty_pn.gameObject.SetActive(false);
    }

    private void UninstallBeauty(GameObject go)
    {
        // Sends the cancel only when the selected title holds a beauty id, passing the Id of the
        // beauty unit found for that id.
        if (data.titleUnit.beautyId > 0)
        {
            MsgHarem.Instance.ReqCancelTitle(data.ReturnBeautyUnit((uint)data.titleUnit.beautyId).Id);
        }
    }

    private void OnStatePoolClick(GameObject go)
    {
        ALDAREX.FaceCenter.OpenHelpFace(JSUtil.FormatUIString(500202), JSUtil.FormatUIString(500203));
    }


    /// <summary>
    /// Clears the selected title, stops per-frame updates and effects, and removes the same three
    /// listeners OnOpen adds, so reopening does not register them twice.
    /// </summary>
    public override void OnClose() 
    {
        data.titleUnit = null;
        AllUpdate.RemoveUpdate(this);
        CloseEffect();
        BehaviourUtil.StopCoroutine(delayid);
        ZEventCenter.RemoveEventListener("HAREM_BOOKCOVERBEAUTY", UpdateMain);
        ZEventCenter.RemoveEventListener("HAREM_CLOSESINGLEBEAUTY", EventkCloseSingleAtt);
        ZEventCenter.RemoveEventListener("HAREM_ATTRIBUTESSPRING", UpdateSingleBeauty);
    }

    public override void OnDestroy()
    {
        base.OnDestroy();
        data = null;
        mCamera = null;
        titileItem = null;
        // Releases the drag icon and every list wrapper created in the load callback.
        pressIconItem.Clear();
        ItemBase.ClearItemBase<HaremBookBeautyItem>(goBeautyDic);
        ItemBase.ClearItemBase<HaremBookBeautyItem>(goBeautyList);
    }


    /// <summary>
    /// While the press lasts, time accumulates; at about 60 frames per second 0.8 seconds is near
    /// 48 frames. From then on each frame rebuilds the drag icon and disables the list's scroll
    /// view so the list does not scroll under the drag.
    /// </summary>
    public void ZUpdate()
    {
        if (isAddPress)
        {
            press += Time.deltaTime;
            if(press>=0.8f && data.beautyUnit.IsHave)
            {
                isIconDraging = true;
                isRunOne = true;
                PressIcon();
                view.panel_Beauty_sv.enabled = false;
            }
        }
        if (isIconDraging)
        {
            // The pointer is converted with the camera captured in OnInit, clamped, and placed at
            // z 0.
            mousePos = mCamera.ScreenToWorldPoint(Input.mousePosition);
            mousePos = ResetPos(mousePos);
            view.DragAndDropIcon_go.transform.position = new Vector3(mousePos.x, mousePos.y, 0);

            // When several titles contain the pointer, the last in the array wins.
            for (int i = 0; i < view.titileItemArray.Length; i++)
            {
                if (view.titileItemArray[i].WithinTheItem(mousePos) != null)
                {
                    titileItem = view.titileItemArray[i];
                }
            }
        }
    }
}
