/*
 * Drives the handbook panel. A recycled toggle strip selects a category, and a grid of paired unit
 * cells shows that category's units. A detail area shows the selected unit, with current and
 * next-level attributes looked up in the card level-up config by matching pinzhi and level.
 * Selection lives in the shared handBookData, so HandBookItem clicks, toggles and the
 * server-driven events registered in OnOpen all re-read it and refresh the same views. After a
 * level-up, the experience bar can animate over ten ZUpdate ticks. HandBookItem is one unit cell:
 * it tints its sprites by state, marks itself when it is the selected unit, and raises
 * EV_CLICK_UPDATE when clicked.
 */
using System.Collections.Generic;
using UnityEngine;
using CEvent;
using ZMG;

public class HandBookFaceMdt : UI.MediatorBase<HandBookFaceView>, IZUpdate
{

    /// <summary>
    /// Set by SetData together with the shared data's current toggle.
    /// </summary>
    public static HandBookToggle FaceToggle;
    UIToggle _curToggle;
    HandBookData data;
    List<int> ToggleList;
    ActivityUnit curActivityUnit;
    GameObject itemObj;
    /// <summary>
    /// Replaced in OnInit by the data's maximum text count; this is both the number of text items
    /// created and the scroll view size.
    /// </summary>
    int MAX_CREATE_TEXT = 1;
    /// <summary>
    /// beforenum and beforeneednum hold the unit's count and requirement captured just before a
    /// level-up request. PlayLevelUpAnimation animates from them.
    /// </summary>
    int beforenum;
    int beforeneednum;
    bool isPlayAnm;
    float beforefill;
    float nowfill;
    int havenum;
    int neednum;
    float activenum;
    int ZupCount;
    /// <summary>
    /// True only while handling a level-up event, so the bar animates then and is set directly
    /// otherwise.
    /// </summary>
    bool levelEff;
    MScrollView scroll;
    /// <summary>
    /// Maps each recycled toggle GameObject to its item so RefreshToggleItem can look it up from
    /// the object the wrap content passes.
    /// </summary>
    Dictionary<GameObject, HandBookToggleItem> handbookToggleItemDic = new Dictionary<GameObject, HandBookToggleItem>();
    List<HandBookItems> handBookItems = new List<HandBookItems>();
    List<HandBookTextem> AllTextList = new List<HandBookTextem>();
    public override PanelVO uiData
    {
        get
        {
            return PanelData.GetPanelVO(PanelID.HandBookFace);
        }
    }

    public void SetData(int type)
    {
        FaceToggle = (HandBookToggle)type;
        ALDAREX.GameDataMgr.handBookData.curSeleteToggle = (HandBookToggle)type;
    }
    public override int needPanelNum
    {
        get { return 6; }
    }
    public override void OnDestroy()
    {
        data = null;
        itemObj = null;
        UI.ItemBase.ClearItemBase(AllTextList);
        UI.ItemBase.ClearItemBase(handbookToggleItemDic);
        UI.ItemBase.ClearItemBase(handBookItems);
        handBookItems.Clear();
        scroll = null;
    }
    public override void OnInit()
    {
        // Handbook data is initialised first because the text count, toggle list and type list
        // read below depend on it.
        ALDAREX.GameDataMgr.handBookData.InitData();

        JSUtil.SetAnchor(view.NationalMap_go.GetComponent<UIWidget>(), 540, -540, -2, 2, go);
        scroll = view.Button_mscroll_go.GetComponent<MScrollView>();
        // Must be set before InitItem, whose load callback creates this many text items.
        MAX_CREATE_TEXT = ALDAREX.GameDataMgr.handBookData.GetTextMaxNum();
        scroll.Size = MAX_CREATE_TEXT;

        data = ALDAREX.GameDataMgr.handBookData;
        ToggleList = ALDAREX.GameDataMgr.handBookData.ToggleCount;
        data.curSeleteList = ALDAREX.GameDataMgr.handBookData.GetHBTypeList((int)data.curSeleteToggle);

        InitItem();
        UIEventListener.Get(view.Btn_use_go.gameObject).onClick = OnClickLevelUp;
        UIEventListener.Get(view.down_get_txt.gameObject).onClick = OnClickGetHB;
        UIEventListener.Get(view.Button_help_go).onClick = OnClickHelpBtn;
        UIEventListener.Get(view.Button_left_go).onClick = OnClickLeftBtn;
        UIEventListener.Get(view.Button_right_go).onClick = OnClickRightBtn;
    }

    public override void OnClose()
    {
        curActivityUnit = null;
        ZEventCenter.RemoveEventListener("EV_CLICK_UPDATE", UpdateOneData);
        ZEventCenter.RemoveEventListener("EV_FACE_UPDATE", UpdateFace);
        ZEventCenter.RemoveEventListener("EV_RED_UPDATE", UpdateRed);
        ZEventCenter.RemoveEventListener("EV_LEVEL_UPDATE", UpdateFaceNotRes);
        ZEventCenter.RemoveEventListener("EV_OPEN_ACTIVE", OpenActiveFace);
        AllUpdate.RemoveUpdate(this);
    }

    /// <summary>
    /// Each open resets the selection to the first toggle and its first unit. This needs a
    /// non-empty toggle list and a non-empty type list.
    /// </summary>
    public override void OnOpen()
    {
        //特效
        view.UI_tujian_nengliangtiaoshengji_go.SetActive(false);

        //层级
        view.Toggle_pn.depth = view.depth + 1;
        // Sub-panels go one depth above the panel so they draw on top of it.
        view.Panel_exploit_pn.depth = view.depth + 1;
        view.text_pn.depth = view.depth + 1;
        view.Button_pn.depth = view.depth + 1;

        // These listeners are paired with the removals in OnClose, so a closed panel receives none
        // of these events.
        ZEventCenter.AddEventListener("EV_CLICK_UPDATE", UpdateOneData);
        ZEventCenter.AddEventListener("EV_FACE_UPDATE", UpdateFace);
        ZEventCenter.AddEventListener("EV_RED_UPDATE", UpdateRed);
        ZEventCenter.AddEventListener("EV_LEVEL_UPDATE", UpdateFaceNotRes);
        ZEventCenter.AddEventListener("EV_OPEN_ACTIVE", OpenActiveFace);
        MsgHandBook.Instance.ReqHandBookFace(0);

        if (data == null)
        {
            data = ALDAREX.GameDataMgr.handBookData;
        }
        ToggleList = ALDAREX.GameDataMgr.handBookData.ToggleCount;
        data.curSeleteToggle = (HandBookToggle)ToggleList[0];
        data.curSeleteList = ALDAREX.GameDataMgr.handBookData.GetHBTypeList((int)data.curSeleteToggle);
        data.curSelHBUnit = data.curSeleteList[0];


        // Wrap indices run from -(Count-1) to 0, and RefreshToggleItem takes the absolute value.
        // For example, 4 toggles give minIndex -3, and realIndex -2 shows ToggleList[2].
        view.Toggle_warp.minIndex = -ToggleList.Count + 1;
        view.Toggle_warp.ResetAllItem(false);
        view.Toggle_pn.GetComponent<UIScrollView>().ResetPosition();
        itemObj = Ixlarel.Asset.AssetMgr.GetLoadedAsset<GameObject>(HandBookItem.NAME);
    }

    /// <summary>
    /// Loads both prefabs asynchronously; the text items and toggle items exist only after their
    /// callbacks run.
    /// </summary>
    void InitItem()
    {
        Ixlarel.Asset.AssetMgr.LoadAssetAsync("UI/HandBookUI/HandBookTextem.prefab", (uo) =>
        {
            GameObject objModel = (GameObject)uo.GetAsset();
            for (int i = 0; i < MAX_CREATE_TEXT; i++)
            {
                var newTransform = GameObject_Instantiate.Instantiate(objModel.gameObject);
                GameObject_Hierarchy.ChangeParent(newTransform, view.Obj_move_go, true);
                HandBookTextem compItem = new HandBookTextem();
                compItem.OnAwake(newTransform);
                AllTextList.Add(compItem);
            }
            // The grid repositions after the new children are added, so they are laid out in
            // order.
            view.Obj_move_go.GetComponent<UIGrid>().repositionNow = true;
        });
        view.Obj_move_go.GetComponent<UIGrid>().repositionNow = true;
       
        Ixlarel.Asset.AssetMgr.LoadAssetAsync("UI/HandBookUI/HandBookToggleItem.prefab", (uo) =>
        {
            GameObject objModel = (GameObject)uo.GetAsset();

            // Ten toggle objects are created and recycled by the wrap content for however many
            // toggles the list holds.
            for (int i = 0; i < 10; i++)
            {
                var newTransform = NGUITools.AddChild(view.Toggle_warp.gameObject, objModel.gameObject);
                HandBookToggleItem compItem = new HandBookToggleItem();
                compItem.OnAwake(newTransform);
                handbookToggleItemDic.Add(newTransform, compItem);
                UIEventListener.Get(compItem.mTransform.gameObject).onClick += OnClickToggle;
            }

            // Set here because the wrap content can only fill items once they exist in
            // handbookToggleItemDic.
            view.Toggle_warp.onInitializeItem = RefreshToggleItem;
            view.Toggle_warp.minIndex = -ToggleList.Count + 1;
            view.Toggle_warp.maxIndex = 0;
            view.Toggle_warp.LieShu = 1;
            view.Toggle_warp.enabled = true;
            view.Toggle_warp.cullContent = false;
            view.Toggle_warp.OnStart();
            view.Toggle_warp.ResetAllItem(false);
            view.Toggle_pn.GetComponent<UIScrollView>().ResetPosition();
            // Scrolls to the position of the toggle whose value is 0.
            int index = ToggleList.IndexOf(0);
            view.Toggle_warp.TopByIndex(index, ToggleList.Count, 11, view.Toggle_pn);
        });
}

    /// <summary>
    /// Turns red dots on only. A dot is lit for each toggle whose type has a unit in state 2. A dot
    /// is also lit for each unit whose count reaches need_card for its config row (same pinzhi and
    /// level). Children are matched to types by position: child k stands for type k+1.
    /// </summary>
    void UpdateRed(ZEvent ev)
    {
        List<HandBookUnit> profData = ALDAREX.GameDataMgr.handBookData.GetAllHBList();

        for (int i= 0; i < profData.Count; i++)
        {
            for (int j = 0; j < view.Toggle_warp.transform.childCount; j++)
            {
                if (profData[i].state == 2)
                {
                    if (j+1== profData[i].type)
                    {
                        view.Toggle_warp.transform.GetChild(j).Find("red").gameObject.SetActive(true);
                    }
                }
            }
            Dictionary<int, JSCCardLvupCfg>.Enumerator iter = CfgMgr.Instance.GetCardLvupCfgDic().GetEnumerator();
            while (iter.MoveNext())
            {
                if (iter.Current.Value.pinzhi == profData[i].pinzhi)
                {
                    if (iter.Current.Value.level == profData[i].level)
                    {
                        if (profData[i].havenum >= iter.Current.Value.need_card)
                        {
                            view.Toggle_warp.transform.GetChild(profData[i].type-1).Find("red").gameObject.SetActive(true);

                            // One matching config row is enough, so the search for this unit
                            // stops.
                            break;
                        }
                    }
                }
            }
        }
    }

    /// <summary>
    /// Redraws everything from the shared selection, the same way a toggle click does.
    /// </summary>
    void UpdateFace(ZEvent ev)
    {
        OnClickToggle(null);
    }

    /// <summary>
    /// Level-up response path: plays the effect and refreshes the cells and text items. levelEff is
    /// set before UpdateCardData so the bar can animate.
    /// </summary>
    void UpdateFaceNotRes(ZEvent ev)
    {
        LevelUpEffect();
        SetScrollViewData(data.curSeleteList,view.wrap_exploit_grd, view.Panel_exploit_pn);
        UpdataOneHB();
        levelEff = true;
        UpdateCardData();
    }

    void LevelUpEffect()
    {
        view.UI_tujian_nengliangtiaoshengji_go.SetActive(true);
        view.shengji_changtiaoguang_chang_ps.Play();
        SoundMgr.PlaySound(234);
    }

    void OpenActiveFace(ZEvent ev)
    {
        ALDAREX.FaceCenter.OpenHandBookActiveFace();
    }
    /// <summary>
    /// The selection falls back to the first unit of the chosen type, and the detail area and cells
    /// are redrawn from it.
    /// </summary>
    void OnClickToggle(GameObject go)
    {
        data.curSeleteToggle = ALDAREX.GameDataMgr.handBookData.curSeleteToggle;
        data.curSeleteList = ALDAREX.GameDataMgr.handBookData.GetHBTypeList((int)data.curSeleteToggle);
        data.curSelHBUnit = data.curSeleteList[0];
        
        SetScrollViewData(data.curSeleteList, view.wrap_exploit_grd, view.Panel_exploit_pn);
        UpdataOneHB();
        levelEff = false;
        UpdateCardData();
        int index = ALDAREX.GameDataMgr.handBookData.isAllActCurToggle((int)data.curSeleteToggle);
        // The target index is clamped to the last scroll slot; for example, Size 3 and index 5
        // scroll to slot 2.
        scroll.SetTargePosition(index>= scroll.Size ? scroll.Size-1 : index,false);
    }

    /// <summary>
    /// Stops with a tip when the unit's state is 0, or when its count is below need_card for its
    /// current level. Otherwise it records the pre-request count and requirement and sends the
    /// level-up request.
    /// </summary>
    void OnClickLevelUp(GameObject go)
    {
        if (data.curSelHBUnit.state == 0)
        {
            ZMG.FloatTextMgr.FloatText(FLOAT_TEXT_ID.ID_FLOAT_NUM_TIPS, 0, JSUtil.FormatUIString(600058));
            return;
        }

        Dictionary<int, JSCCardLvupCfg>.Enumerator iter = CfgMgr.Instance.GetCardLvupCfgDic().GetEnumerator();
        while (iter.MoveNext())
        {
            if (iter.Current.Value.pinzhi == data.curSelHBUnit.pinzhi)
            {
                if (iter.Current.Value.level == data.curSelHBUnit.level)
                {
                    view.Label_shengjiExp_txt.text = data.curSelHBUnit.havenum + "/" + iter.Current.Value.need_card;
                    if (data.curSelHBUnit.havenum < iter.Current.Value.need_card)
                    {
                        ZMG.FloatTextMgr.FloatText(FLOAT_TEXT_ID.ID_FLOAT_NUM_TIPS, 0, JSUtil.FormatUIString(600059));
                        return;
                    }
                }
            }
        }
        beforenum = data.curSelHBUnit.havenum;
        // A second pass over the same config rows captures the requirement that
        // PlayLevelUpAnimation uses as the starting fill.
        Dictionary<int, JSCCardLvupCfg>.Enumerator iter2 = CfgMgr.Instance.GetCardLvupCfgDic().GetEnumerator();
        while (iter2.MoveNext())
        {
            if (iter2.Current.Value.pinzhi == data.curSelHBUnit.pinzhi)
            {
                if (iter2.Current.Value.level == data.curSelHBUnit.level)
                {
                    beforeneednum = iter2.Current.Value.need_card;
                }
            }
        }
        MsgHandBook.Instance.ReqLevelUp((uint)data.curSelHBUnit.id);
    }

    void OnClickGetHB(GameObject go)
    {
        ALDAREX.GameDataMgr.getwayData.AssinGotoData(EPropGetwayType.PGT_Prop, (uint)data.curSelHBUnit.id, 0);
        ALDAREX.FaceCenter.OpenPropGetwayFace();
        MsgLevel.Instance.ReqMingjiangceEnterCount();
    }
    void OnClickHelpBtn(GameObject go)
    {
        ALDAREX.FaceCenter.OpenHelpFace(JSUtil.FormatUIString(600060), JSUtil.FormatUIString(600061));
    }
    void OnClickLeftBtn(GameObject go)
    {
        scroll.MoveLeft();
    }
    void OnClickRightBtn(GameObject go)
    {
        scroll.MoveRight();
    }
    /// <summary>
    /// A cell click changes only the selected unit, so the cells and detail area are redrawn
    /// without the level-up animation.
    /// </summary>
    void UpdateOneData(ZEvent ev)
    {
        levelEff = false;
        SetScrollViewData(data.curSeleteList, view.wrap_exploit_grd, view.Panel_exploit_pn);
        UpdateCardData();
    }

    /// <summary>
    /// Fills the detail area for data.curSelHBUnit from its card config and the level-up rows with
    /// the same pinzhi. The row for the current level gives the progress and current attributes.
    /// The row for level+1, used only below the max level, gives the next attributes.
    /// </summary>
    void UpdateCardData()
    {
        JSCCardCfg cardCfg = CfgMgr.Instance.GetCardCfg(data.curSelHBUnit.id);

        string name2 = GetSplitName(cardCfg.name);
        view.up_name_txt.text = JSUtil.FormatUIString(600050, cardCfg.name_nocolor);
        view.center_name_txt.text = name2;

        //刷新等级
        view.center_level_txt.text = JSUtil.FormatUIString(600051, data.curSelHBUnit.level);
        //刷新属性
        Dictionary<int, JSCCardLvupCfg>.Enumerator iter = CfgMgr.Instance.GetCardLvupCfgDic().GetEnumerator();
        while (iter.MoveNext())
        {
            if (iter.Current.Value.pinzhi == data.curSelHBUnit.pinzhi)
            {
                ///当前玩家的卡片等级属性
                if (iter.Current.Value.level == data.curSelHBUnit.level)
                {
                    view.Label_shengjiExp_txt.text = data.curSelHBUnit.havenum + "/" + iter.Current.Value.need_card;
                    view.Slider_hero_exp_sdr.value = data.curSelHBUnit.havenum / (float)iter.Current.Value.need_card;
                    PlayLevelUpAnimation(data.curSelHBUnit.havenum, iter.Current.Value.need_card, levelEff);
                    view.attr_name1_txt.text = JSUtil.FormatUIString(600053, 
                                               JSUtil.GetAttributeName(iter.Current.Value.att_key_1), 
                                               JSUtil.GetAttributeName(iter.Current.Value.att_key_2), 
                                               JSUtil.GetAttributeName(iter.Current.Value.att_key_3),
                                               JSUtil.GetAttributeName(iter.Current.Value.att_key_4));

                    // Attribute values are written only for rows whose att_per_1 is 0.
                    if (iter.Current.Value.att_per_1 == 0)
                    {
                        view.attr_num1_txt.text = JSUtil.FormatUIString(600054,
                            iter.Current.Value.att_value_1, iter.Current.Value.att_value_2,
                            iter.Current.Value.att_value_3, iter.Current.Value.att_value_4);
                    }
                }
            }
            ///获取下个等级属性
            if (iter.Current.Value.pinzhi == data.curSelHBUnit.pinzhi)
            {
                if (iter.Current.Value.level == data.curSelHBUnit.level + 1
                    && data.curSelHBUnit.level< ALDAREX.GameDataMgr.handBookData.GetMaxLv_pinzhi(data.curSelHBUnit.pinzhi)
                    )
                {
                    if (iter.Current.Value.att_per_1 == 0)
                    {
                        view.attr_num2_txt.text = JSUtil.FormatUIString(600054,
                            iter.Current.Value.att_value_1, iter.Current.Value.att_value_2,
                            iter.Current.Value.att_value_3, iter.Current.Value.att_value_4);
                    }
                }
            }
        }
        //刷新下方按钮
        if (data.curSelHBUnit.level >= ALDAREX.GameDataMgr.handBookData.GetMaxLv_pinzhi(data.curSelHBUnit.pinzhi))
        {
            view.Btn_use_txt.text = JSUtil.FormatUIString(2070);
            view.attr_num2_txt.text = JSUtil.FormatUIString(600054, JSUtil.FormatUIString(2070),
                JSUtil.FormatUIString(2070), JSUtil.FormatUIString(2070), JSUtil.FormatUIString(2070));
            view.Btn_use_go.GetComponent<BoxCollider>().enabled = false;
        }
        else
        {
            view.Btn_use_txt.text = JSUtil.FormatUIString(5203);
            view.Btn_use_go.GetComponent<BoxCollider>().enabled = true;
        }
        // A unit in state 0 gets a black button tint; OnClickLevelUp also refuses that state.
        view.Btn_use_go.GetComponent<UISprite>().color = data.curSelHBUnit.state == 0 ? Color.black : Color.white;
        view.down_des_txt.text = cardCfg.des;
    }

    /// <summary>
    /// A full bar is drawn directly. Otherwise, when a pre-request requirement was captured and
    /// iseff is set, the animation state is prepared and ZUpdate is registered. For example, 8/10
    /// before and 3/20 after gives beforefill 0.8 and nowfill 0.15.
    /// </summary>
    void PlayLevelUpAnimation(int havenum, int neednum, bool iseff)
    {
        this.havenum = havenum;
        this.neednum = neednum;
        if (havenum >= neednum)
        {
            view.Label_shengjiExp_txt.text = havenum + "/" + neednum;
            view.Slider_hero_exp_sdr.value = havenum / (float)neednum;
            return;
        }

        if (beforeneednum != 0 & iseff == true)
        {
            AllUpdate.AddUpdate(this);
            beforefill = (beforenum / (float)beforeneednum);
            nowfill = (havenum / (float)neednum);
            activenum = beforenum;
            iseff = false;
            isPlayAnm = true;
        }
    }

    /// <summary>
    /// Needs AllTextList to hold MAX_CREATE_TEXT entries, which is true only after the text
    /// prefab's load callback has run.
    /// </summary>
    void UpdataOneHB()
    {
        for (int i = 0; i < MAX_CREATE_TEXT; i++)
        {
            AllTextList[i].Init(i);
        }
    }
    /// <summary>
    /// Joins the lines of a multi-line name; "A\nB" becomes "AB".
    /// </summary>
    string GetSplitName(string name)
    {
        string[] str = name.Split('\n');
        string name2 = "";
        for (int i = 0; i < str.Length; i++)
        {
            name2 += str[i];
        }
        return name2;
    }
    private void RefreshToggleItem(GameObject go, int wrapIndex, int realIndex)
    {
        HandBookToggleItem item = handbookToggleItemDic[go];
        // realIndex is zero or negative (see minIndex), so its absolute value is the toggle
        // position. Objects past the list end are hidden.
        int index = Mathf.Abs(realIndex);

        if (index >= ToggleList.Count)
        {
            go.SetActive(false);
        }
        else
        {
            if (!go.activeSelf)
            {
                go.SetActive(true);
            }
            item.Init(ToggleList[index]);
        }
    }

    /// <summary>
    /// Each grid row shows two units, so the row count is half the unit count rounded up. Rows are
    /// created only when too few exist and are never removed. Rows past the data are hidden.
    /// Example: 5 units give 3 rows holding (0,1), (2,3) and (4,null).
    /// </summary>
    private void SetScrollViewData(List<HandBookUnit> goodInfo, UIGrid grid, UIPanel panel)
    {
        int currentNum = handBookItems.Count % 2 == 0 ? (handBookItems.Count / 2) : (handBookItems.Count / 2 + 1);
        int dataNum = goodInfo.Count % 2 == 0 ? (goodInfo.Count / 2) : (goodInfo.Count / 2 + 1);
        if (currentNum < dataNum)
        {
            for (int i = 0, count = dataNum - currentNum; i < count; i++)
            {
                var newTransform = GameObject_Instantiate.Instantiate(itemObj);
                GameObject_Hierarchy.ChangeParent(newTransform, grid.gameObject, true);
                HandBookItems compItem = new HandBookItems();
                compItem.OnAwake(newTransform);
                newTransform.name = (i * 2).ToString();
                handBookItems.Add(compItem);
            }
        }

        for (int i = 0; i < handBookItems.Count; i++)
        {
            if (i < dataNum)
            {
                handBookItems[i].Hide(true);
                handBookItems[i].SetData(goodInfo[i * 2], i * 2 + 1 >= goodInfo.Count ? null : goodInfo[i * 2 + 1]);
            }
            else
            {
                handBookItems[i].Hide(false);
            }
        }
        grid.repositionNow = true;
    }
   //zUP
    public void ZUpdate()
    {
        if (isPlayAnm == true)
        {
            float count = ((beforefill - nowfill) / 10);
            activenum -= count;
            view.Label_shengjiExp_txt.text = activenum + "/" + neednum;
            view.Slider_hero_exp_sdr.value = activenum / neednum;
            ZupCount += 1;
            if (ZupCount >= 10)
            {
                view.Label_shengjiExp_txt.text = havenum + "/" + neednum;
                view.Slider_hero_exp_sdr.value = nowfill;
                isPlayAnm = false;
                ZupCount = 0;
                AllUpdate.RemoveUpdate(this);
            }
        }
    }
}




public class HandBookActiveFaceView : HandBookActiveUIPanel
{

}

public class HandBookFaceView : HandBookUIPanel
{
    /// <summary>
    /// Extra scroll references on top of the base view; both are cleared in OnDestroy.
    /// </summary>
    public UIScrollView HeadIcon_sv;            //UI ScrollView
    public MUIWrapContent HeadIconWarp;         //Grid 
    public override void OnAwake(GameObject viewGO)
    {
        base.OnAwake(viewGO);
    }
    public override void OnDestroy()
    {
        base.OnDestroy();
        HeadIcon_sv = null;
        HeadIconWarp = null;
    }
}

//             infoItem
public class HandBookItem : UI.ItemBase
{
    /// <summary>
    /// PanelMdt loads this prefab path as the template for its grid cells.
    /// </summary>
    public const string NAME = "UI/HandBookUI/HandBookIconItem.prefab";

    [SerializeField]
    private UISprite icon;
    [SerializeField]
    private UILabel name;
    [SerializeField]
    private UISprite bg;
    [SerializeField]
    private UISprite pinzhi;
    [SerializeField]
    private UISprite select;

    UISprite[] widgets;
    int[] depths;
    public HandBookUnit data;

    /// <summary>
    /// Caches every child sprite, including inactive ones, so LockIcon can tint them all. Named
    /// children are located by their fixed names.
    /// </summary>
    public override void OnAwake(GameObject viewGO)
    {
        base.OnAwake(viewGO);
        widgets = mTransform.GetComponentsInChildren<UISprite>(true);
        if(widgets !=null && widgets.Length > 0)
        {
            depths = new int[widgets.Length];
            for(int i = 0; i < widgets.Length; i++)
            {
                depths[i] = widgets[i].depth;
            }
        }
        icon = mTransform.Find("icon").GetComponent<UISprite>();
        name = mTransform.Find("name").GetComponent<UILabel>();
        bg = mTransform.Find("bg").GetComponent<UISprite>();
        pinzhi = mTransform.Find("pinzhi").GetComponent<UISprite>();
        select = mTransform.Find("select").GetComponent<UISprite>();
        UIEventListener.Get(mTransform.gameObject).onClick = OnClickSelect;
    }

    /// <summary>
    /// Destroys the cell's GameObject before releasing the references.
    /// </summary>
    public override void OnDestroy()
    {
        GameObject.Destroy(mTransform.gameObject);
        base.OnDestroy();
        data =null;
        icon = null;
        pinzhi = null;
        select = null;
        name = null;
    }

    /// <summary>
    /// 设置
    /// </summary>
    public void SetShopItem(HandBookUnit data)
    {
        this.data = data;

        JSCCardCfg handbook = CfgMgr.Instance.GetCardCfg(data.id);
        icon.spriteName = handbook.icon;
        pinzhi.spriteName = handbook.pinzhi_pic;
        name.text = handbook.name_nocolor + "+" + data.level; 
        LockIcon(data.state == 1?true:false);
        if(data.state == 2)
        {
            data.state = 1;
            PlayEffect();
        }
        select.gameObject.SetActive(false);
        if (data.id == ALDAREX.GameDataMgr.handBookData.curSelHBUnit.id)
        {
            select.gameObject.SetActive(true);
        }
        
    }

    private void PlayEffect()
    {
        SetShopItem(data);
    }

    /// <summary>
    /// Stores this unit as the shared selection and raises EV_CLICK_UPDATE, which the handbook
    /// mediator handles by redrawing the cells and detail area.
    /// </summary>
    void OnClickSelect(GameObject go)
    {
        ALDAREX.GameDataMgr.handBookData.curSelHBUnit = data;
        select.gameObject.SetActive(true);
        CEvent.ZEventCenter.DispatchEvent(new CEvent.ZEvent("EV_CLICK_UPDATE"));
  
    }
    /// <summary>
    /// true tints every cached sprite white; false tints them (0, 1, 1).
    /// </summary>
    public void LockIcon(bool active)
    {
        for (int i= 0; i < widgets.Length; i++)
        {
            widgets[i].color = active ? new Color(1.0f, 1.0f, 1f) : new Color(0.0f, 1f, 1f);
        }
    }
  
}
