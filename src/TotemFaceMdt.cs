/*
 * Drives the totem screen. OnInit clones ten list rows into a wrap grid and wires the buttons. A
 * first open asks the server for totem info, and the "EV_TOTEMINFO" and "EV_TOTEMINFO_PUSH" events
 * rebuild the grid and select its first row. Assigning curTotemItem is the hub: its setter redraws
 * the grow-up red dot, the name, the selection highlight, the attribute and effect texts and the
 * rune wheel from TotemData and the config tables. "EV_TOTEMGROWUP" writes the new level and
 * redraws. A reopen redraws from data already held, without a request.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using UI;
using CEvent;
using ZMG;


/// <summary>
/// Totem face mdt.
/// 图腾界面
/// </summary>
public class TotemFaceMdt : UI.MediatorBase<TotemFaceView> {

    /// <summary>
    /// 当前选中的图腾
    /// </summary>
    private Totem_Item m_curTotemItem;
    /// <summary>
    /// Every assignment runs UpdateShow, even when the same item is assigned again. The refresh
    /// methods read its id and level, so the value assigned must not be null.
    /// </summary>
    public Totem_Item curTotemItem
    {
        get
        {
            return m_curTotemItem;
        }
        set
        {
            m_curTotemItem = value;
            //刷新当前图腾显示
            UpdateShow(value);
        }
    }

    /// <summary>
    /// 图腾对象
    /// </summary>
    private Dictionary<GameObject, TotemItem> totemDic = new Dictionary<GameObject, TotemItem>();
    private const int DRAG_OFFECT = 30;//偏移量

    /// <summary>
    /// UI动效播放开关
    /// </summary>
    private bool isPlay = false;

    /// <summary>
    /// 所有图腾数据
    /// </summary>
    private TotemData data;

    /// <summary>
    /// 图腾列表中创建的对象数量
    /// </summary>
    private const int TotemItemNum = 10;

    //页面文字显示位置（配置的上下限）
    private int rightPage = 1;

    /// <summary>
    /// Gets the need level.
    /// 重写打开界面
    /// 重写界面左侧显示
    /// </summary>
    /// <value>The need level.</value>
    public override int needPanelNum
    {
        get
        {
            return 4;
        }
    }

    /// <summary>
    /// Gets the user interface data.
    /// 读取当前界面配置信息
    /// </summary>
    /// <value>The user interface data.</value>
    public override PanelVO uiData
    {
        get
        {
            return PanelData.GetPanelVO(PanelID.TotemFace);
        }
    }

    /// <summary>
    /// Raises the destroy event.
    /// 释放界面
    /// </summary>
    public override void OnDestroy()
    {
        data = null;
        // OnInit rebuilds this map from the cloned row objects to their TotemItem wrappers.
        totemDic.Clear();
        m_curTotemItem = null;
    }

    /// <summary>
    /// Raises the close event.
    /// 界面关闭
    /// 事件监听移除
    /// </summary>
    public override void OnClose()
    {
        ZEventCenter.RemoveEventListener("EV_TOTEMGROWUP", UpdateGrowUp);
        ZEventCenter.RemoveEventListener("EV_TOTEMINFO", UpdateCurInfo);
        ZEventCenter.RemoveEventListener("EV_TOTEMINFO_PUSH", UpdateCurInfo);
    }

    /// <summary>
    /// Raises the open event.
    /// 界面打开
    /// 事件监听添加
    /// </summary>
    public override void OnOpen()
    {
        // The list, the right panel and the effect text are stacked one, two and three layers
        // above the panel, in that order.
        view.totem_pn.depth = view.depth + 1;
        view.Right_pn.depth = view.depth + 2;
        view.effectTxt_pn.depth = view.depth + 3;

        // The rune-shop red dot is refreshed on both kinds of open.
        NotifyBtnRuneShop();
        // A fresh open only resets the list scroll and sends the request. The grid is filled
        // later, when "EV_TOTEMINFO" arrives and UpdateCurInfo runs.
        if (this.openType == IMediator.OpenType.open)
        {
            view.totem_pn.GetComponent<UIScrollView>().ResetPosition();
            //请求图腾信息
            MsgTotem.Instance.ReqTotemInfo();
        }
        else if(this.openType == IMediator.OpenType.reopen)
        {
            // A reopen rebuilds the grid from cached data. curTotemItem must still be set from an
            // earlier open, because its id is read two lines below.
            UpdateCurInfo(null);

            foreach(KeyValuePair<GameObject,TotemItem> item in totemDic)
            {
                item.Value.UpdateShow();
            }
            NotifyBtnGrowUp(curTotemItem);
            // This rebuilds curTotemItem.runeList from the totem's configured armory ids before
            // the wheel is redrawn.
            UpdateRuneLevel(curTotemItem.id);
            UpdateRuneShow();
        }
        

        // The listeners are added on every open and removed in OnClose, so each open and close
        // pair leaves no listener behind.
        ZEventCenter.AddEventListener("EV_TOTEMINFO", UpdateCurInfo);
        ZEventCenter.AddEventListener("EV_TOTEMINFO_PUSH", UpdateCurInfo);
        ZEventCenter.AddEventListener("EV_TOTEMGROWUP", UpdateGrowUp);
    }

    /// <summary>
    /// Raises the Initialize panel events.
    /// 界面初始化
    /// 数据读取
    /// </summary>
    public override void OnInit()
    {
        // TotemData is cached here. Every refresh method reads attributes, effects and red-dot
        // state through it.
        data = ALDAREX.GameDataMgr.totemData;

        UIEventListener.Get(view.btnLeft_go.gameObject).onClick = OnPressLeft;
        UIEventListener.Get(view.btnRight_go.gameObject).onClick = OnPressRight;
        UIEventListener.Get(view.help_go.gameObject).onClick = OnHelpClick;
        UIEventListener.Get(view.runeShop_go.gameObject).onClick = OnRuneShopClick;

        UIEventListener.Get(view.left_go.gameObject).onClick = OnLeftBtnClick;
        UIEventListener.Get(view.right_go.gameObject).onClick = OnRightBtnClick;

        //将视图初始化为第一页
        view.choice1_go.SetActive(true);
        // The right side starts on page one. rightPage starts at 1 to match.
        view.choice2_go.SetActive(false);

        UIEventListener.Get(view.growUpbtn_go.gameObject).onClick = OnGrowUpClick;

        // All rune slots share one handler, which tells the slots apart by object name.
        for (int i = 0; i < view.runeObjectList.Length; i++)
        {
            UIEventListener.Get(view.runeObjectList[i].gameObject).onClick = OnTurnRuneUIClick;
        }
        //创建对象
        ItemBase.ClearItemBase<TotemItem>(totemDic);

        // The first entry of the view's AssetGOList is the template for the list rows.
        AssetGOList assetList = view.mTransform.GetComponent<AssetGOList>();
        GameObject itemGo = assetList.goList[0];

        int itemNum = TotemItemNum;
       // Only ten rows exist. The wrap grid recycles them through TotemRefreshEquip, so the totem
       // list can be longer than ten.
       for (int i = 0; i < itemNum; i++)
        {
            //这段代码是为了让UIItem支持拖拽拼装件的面板
            itemGo.GetComponent<UIDragScrollView>().scrollView = view.totem_pn.GetComponent<UIScrollView>();
            GameObject totem = NGUITools.AddChild(view.totemGrd.gameObject, itemGo);
            TotemItem totemItem = new TotemItem();
            totemItem.OnAwake(totem);
            // The clone's GameObject is the key that the grid later passes back to
            // TotemRefreshEquip.
            totemDic.Add(totem, totemItem);
        }
    }

    /// <summary>
    /// 刷新当前图腾数据
    /// </summary>
    private void UpdateCurInfo(ZEvent ev)
    {
        // The grid calls TotemRefreshEquip to fill each recycled row with its real index.
        view.totemGrd.onInitializeItem = TotemRefreshEquip;
        // The index range runs from -(count-1) to 0. With 5 totems, minIndex is -4.
        // TotemRefreshEquip takes the absolute value, so the real indices -4..0 map to list
        // entries 4..0.
        view.totemGrd.minIndex = -(Mathf.CeilToInt(ALDAREX.GameDataMgr.totemData.m_TotemList.Count) - 1);
        view.totemGrd.LieShu = 1;
        view.totemGrd.maxIndex = 0;
        view.totemGrd.enabled = true;
        view.totemGrd.cullContent = false;
        // Resetting the grid calls TotemRefreshEquip for the rows. That call can already set
        // curTotemItem when none is selected.
        view.totemGrd.ResetAllItemAndResetPositions();
        // The grid's first child is selected, and the setter then redraws the right side. The
        // lookup needs child 0 to be one of the cloned rows.
        curTotemItem = totemDic[view.totemGrd.transform.GetChild(0).gameObject].totem_item;
        view.totem_pn.GetComponent<UIScrollView>().ResetPosition();
    }
    /// <summary>
    /// 刷新当前图腾的成长度
    /// </summary>
    /// <param name="ev"></param>
    private void UpdateGrowUp(ZEvent ev)
    {
        // args[0] is the totem id and args[1] its new level, both parsed from strings. Only the
        // selected totem's level is written here.
        object[] datas = ev.args;
        if (curTotemItem.id == int.Parse(datas[0].ToString()))
        {
            curTotemItem.level = int.Parse(datas[1].ToString());
        }

        // Every row redraws itself, then the right side is redrawn for the selected totem.
        foreach(KeyValuePair<GameObject, TotemItem> item in totemDic)
        {
            item.Value.UpdateShow();
        }
        UpdateShow(curTotemItem);
        view.totemGrd.ResetAllItem(true);
    }

    //重创
    private void TotemRefreshEquip(GameObject go, int wrapIndex, int realIndex)
    {
        List<Totem_Item> totemList = ALDAREX.GameDataMgr.totemData.m_TotemList;
        TotemItem totemItem = totemDic[go];

        // The grid bounds make realIndex zero or negative, so its absolute value is the list
        // position.
        int index = Mathf.Abs(realIndex);
        // Rows that fall past the end of the list are hidden instead of filled.
        if (index >= totemList.Count)
        {
            go.SetActive(false);
        }
        else
        {
            if (!go.activeSelf)
            {
                go.SetActive(true);
            }
            totemItem.Init(0, totemList[index], null, 0);

            // A row that now shows the highlighted id gets its selection mark back, so the
            // highlight follows the data while rows are recycled.
            if (curTotemItem != null && totemList[index] != null && selectId == totemList[index].id)
            {
                totemItem.UpdateSelectGo(true);
            }
        }


        // If nothing is selected yet, the row just handled becomes the selection. Through the
        // setter, this redraws the whole right side.
        if (curTotemItem == null && totemList.Count > 0)
        {
            curTotemItem = totemItem.totem_item;
        }
    }

    /// <summary>
    /// 刷新数据
    /// </summary>
    private void UpdateShow(Totem_Item item)
    {
        // The red dot and the highlight use the item passed in. The name, texts and wheel read
        // curTotemItem, which the setter has already assigned.
        NotifyBtnGrowUp(item);
        NameJiont();
        SetSelectSp(item);
        UpdateRightLabShow();
        UpdateRuneShow();
    }


    /// <summary>
    /// 刷新右侧文字显示
    /// </summary>
    private void UpdateRightLabShow()
    {
       
        JSCTotemCfg cfg = CfgMgr.Instance.GetTotemCfg(curTotemItem.id);
        //刷新左侧属性显示
        int level = curTotemItem.id * 1000 + curTotemItem.level + 1;
        // The first three strings fill the type, value and increase labels. The extra list below
        // supplies two.
        List<string> totemList = data.UpdateTotemAttr(level);
        view.normalType_txt.text = totemList[0];
        view.normalNum_txt.text = totemList[1];
        view.normalUp_txt.text = totemList[2];

        //刷新右公右侧属性显示
        totemList = data.UpdateExtraAttr(level);
        view.suit_txt.text = totemList[0];               //属性加成
        view.suitNext_txt.text = totemList[1];              //紫色提示

        JianTouUpdate(level);
        //刷新效果属性显示

        //清空上一个item的子对象
        for(int i = view.effectTxt_grd.transform.childCount - 1; i >= 0; i--)
        {
            GameObject item = view.effectTxt_grd.transform.GetChild(i).gameObject;
            GameObject.DestroyImmediate(item);
        }

        //初始化当前reuneItem
        GameObject runeItemGo = view.totemEffect_go.gameObject;
        // Effects span from row id*1000+1 up to the configured max level. effectLv runs parallel
        // to effectList, so the same index describes the same effect.
        List<string> effectList = data.UpdateEffectAttr(curTotemItem.id * 1000 + curTotemItem.level +1, cfg.max_level,curTotemItem.id * 1000 + 1);
        List<int> effectLv = data.UpdateEffectLv(curTotemItem.id * 1000 + curTotemItem.level + 1, cfg.max_level, curTotemItem.id * 1000 + 1);
        for (int i = 0; i < effectList.Count; i++)
        {
            GameObject effectItem = GameObject.Instantiate(runeItemGo);
            // Each clone is named by the level that unlocks its effect.
            effectItem.name = effectLv[i].ToString();
            effectItem.transform.parent = view.effectTxt_grd.transform;

            effectItem.transform.localPosition = new Vector3(-60, 0, 0);
            effectItem.transform.localScale = new Vector3(1, 1, 1);
            // Only clones with a root UILabel and an "effectLevel_txt" child label are filled and
            // activated. Any other clone stays as it was instantiated.
            if (effectItem.transform.GetComponent<UILabel>() != null && effectItem.transform.Find("effectLevel_txt").GetComponent<UILabel>() != null)
            {
                effectItem.transform.Find("effectLevel_txt").GetComponent<UILabel>().text = effectList[i];
                GameObject effectLv_go = effectItem.transform.Find("effectLevel_txt").gameObject;
                if (GameObjectVisitor.FindChild(effectLv_go, "effectLv_go").GetComponent<UISprite>() != null)
                {
                    string txt1 = "";
                    // A reached effect has an unlock level at or below the current level. It shows
                    // UI string 5485 with a Chinese numeral and a white icon. An unreached effect
                    // gets grey text and an icon tinted (0,1,1).
                    if (effectLv[i] <= curTotemItem.level)
                    {
                        //显示字体，图标绿色
                        txt1 = JSUtil.FormatUIString(5485, JSUtil.GetChinasesNum(effectLv[i]));
                        GameObjectVisitor.FindChild(effectLv_go, "effectLv_go").GetComponent<UISprite>().color = new Color(1F, 1F, 1F);
                    }
                    else
                    {
                        //显示字体，图标灰色
                        txt1 = JSUtil.GetGrayTxt(JSUtil.FormatUIString(5485, JSUtil.GetChinasesNum(effectLv[i])));
                        GameObjectVisitor.FindChild(effectLv_go, "effectLv_go").GetComponent<UISprite>().color = new Color(0, 1, 1);
                    }


                    effectItem.transform.GetComponent<UILabel>().text = effectList[i];
                    effectItem.transform.Find("effectLevel_txt").GetComponent<UILabel>().text = txt1;
                    effectItem.gameObject.SetActive(true);
                }
            }
        }

        // The grid is repositioned and the scroll view reset after all clones are added, so the
        // layout covers the new rows.
        view.effectTxt_grd.repositionNow = true;
        view.effectTxt_pn.GetComponent<UIScrollView>().ResetPosition();
    }


    /// <summary>
    /// 底部箭头刷新
    /// </summary>
    /// <param name="id"></param>
    private void JianTouUpdate(int id)
    {
        // Each count is how many arrows to light in its row. The first normalNum entries are shown
        // and the rest hidden; for example, 2 lights entries 0 and 1.
        int normalNum = data.UpdateTotemAttrJianTou(id);
        int extraNum = data.UpdateExtraAttrJianTou(id);

        for (int i = 0; i < view.NormalJianTouList.Length; i++)
        {
            if (i < normalNum)
            {
                view.NormalJianTouList[i].SetActive(true);
            }
            else
            {
                view.NormalJianTouList[i].SetActive(false);
            }
        }
        for(int i = 0;i<view.SuitJianTouList.Length;i++){
            if (i < extraNum)
            {
                view.SuitJianTouList[i].SetActive(true);
            }
            else
            {
                view.SuitJianTouList[i].SetActive(false);
            }
        }
    }

    /// <summary>
    /// This holds the id last highlighted by SetSelectSp. TotemRefreshEquip compares recycled rows
    /// against it.
    /// </summary>
    private int selectId = 0;
    /// <summary>
    /// 控制当前UI是否为选中状态
    /// </summary>
    private void SetSelectSp(Totem_Item item)
    {
        selectId = item.id;
        foreach (KeyValuePair<GameObject, TotemItem> iter in totemDic)
        {
            // Rows that were never filled have a null totem_item and keep their current mark.
            if (iter.Value.totem_item != null)
            {
                if (iter.Value.totem_item.id != item.id)
                {
                    iter.Value.UpdateSelectGo(false);
                }
                else
                {
                    iter.Value.UpdateSelectGo(true);
                }
            }
        }
    }

    /// <summary>
    /// 刷新右侧名字以及等级
    /// </summary>
    private void NameJiont()
    {
        JSCTotemCfg cfg = CfgMgr.Instance.GetTotemCfg(curTotemItem.id);

        // Level 0 shows the bare name. Any higher level appends "+level", so level 3 becomes
        // "name+3". The text is coloured by the totem's quality.
        if (curTotemItem.level == 0)
        {
            
            view.totemName_txt.text = JSUtil.GetColorTxt(cfg.totemname, data.GetColorQuality(curTotemItem.id));
        }
        else
        {
            view.totemName_txt.text = JSUtil.GetColorTxt(cfg.totemname + "+" + curTotemItem.level, data.GetColorQuality(curTotemItem.id));
        }

        view.totemItem_sp.spriteName = cfg.bg_pic;

        for (int i = 0; i < view.effectObjList.Length; i++)
        {
            view.effectObjList[i].SetActive(false);
        }
        // totemquality is 1-based: quality 1 turns on effectObjList[0]. All entries are switched
        // off first, so only that one stays on.
        view.effectObjList[cfg.totemquality - 1].SetActive(true);
        view.totemItem_sp.GetComponent<TweenPosition>().ResetToBeginning();
        view.effectTxt_pn.GetComponent<UIScrollView>().ResetPosition();
    }
    /// <summary>
    /// 更新转盘信息
    /// </summary>
    private void UpdateRuneShow()
    {

        JSCTotemCfg totemCfg = CfgMgr.Instance.GetTotemCfg(curTotemItem.id);

        // GetRunePos supplies one y coordinate per shown slot. Suit counts other than 3 to 6 get
        // an empty array.
        string[] runePost = GetRunePos(totemCfg.totemsuitnum);


        // The view has six rune slots; the first totemsuitnum are shown and need a matching
        // position entry each, and show the rune of the armory id at their position.
        for (int i = 0; i < 6; i++)
        {
            if (i < totemCfg.totemsuitnum)
            {
                view.runeObjectList[i].SetActive(true);
                // The value is parsed with the invariant culture, so a "." decimal in the config
                // parses the same on any device locale.
                view.runeObjectList[i].transform.localPosition = new Vector3(view.runeObjectList[i].transform.localPosition.x, float.Parse(runePost[i], System.Globalization.CultureInfo.InvariantCulture), 0);
                Rune_Item rune = data.GetSlotRune(curTotemItem, i);
                // The rune's armory config links to an item. That item's icon fills the slot, and
                // its level chooses the quality frame.
                JSCTotemArmoryCfg cfg = CfgMgr.Instance.GetTotemArmoryCfg(rune.id);
                view.runeSpList[i].spriteName = CfgMgr.Instance.GetItemCfg(cfg.relate_itemid).icon;
                view.runeLabList[i].text = rune.level.ToString();
                view.runeQualityList[i].spriteName = ALDAREX.GameDataMgr.propData.GetIconQuatily((PROP_QUATILY)CfgMgr.Instance.GetItemCfg(cfg.relate_itemid).level);
                // A slot shows a red dot when TotemData reports that its rune can level up.
                view.runeNotifyList[i].SetActive(data.JudgeRuneLevelUp(rune));
            }
            else
            {
                view.runeObjectList[i].SetActive(false);
            }
        }
    }

    /// <summary>
    /// 读取和当前图腾绑定的符文信息
    /// </summary>
    private void UpdateRuneLevel(int id)
    {
        JSCTotemCfg cfg = CfgMgr.Instance.GetTotemCfg(id);
        // An unknown totem id leaves the existing rune list as it is.
        if(cfg == null)
        {
            return;
        }
        
        curTotemItem.runeList.Clear();
        // armoryid is a comma-separated list of rune ids. Entries that are not numbers are logged
        // and skipped.
        string[] numList = cfg.armoryid.Split(',');
        for (int i = 0; i < numList.Length; i++)
        {
            int runeId = 0;
            if(!int.TryParse(numList[i], out runeId))
            {
                EDebug.Log("图腾系统主界面totem表内读取armoryId读取错误totemId=" + id);
                continue;
            }
            // Each matching rune is copied into a new Rune_Item, so the totem's list holds its own
            // objects. An id with no match adds nothing.
            for (int j = 0; j < ALDAREX.GameDataMgr.totemData.m_runeList.Count; j++)
            {
                if (ALDAREX.GameDataMgr.totemData.m_runeList[j].id == runeId)
                {
                    Rune_Item runeItem = new Rune_Item();
                    runeItem.id = ALDAREX.GameDataMgr.totemData.m_runeList[j].id;
                    runeItem.level = ALDAREX.GameDataMgr.totemData.m_runeList[j].level;
                    curTotemItem.runeList.Add(runeItem);
                }
            }
        }
    }

    /// <summary>
    /// 获取符文转盘坐标
    /// </summary>
    /// <param name="num"></param>
    /// <returns></returns>
    private string[] GetRunePos(int num)
    {
        string[] poslist = new string[0];
        // Config entries 1209 to 1212 hold the semicolon-separated slot heights for 3 to 6 runes.
        switch (num)
        {
            case 3:
                poslist = CfgMgr.Instance.GetAllConfigCfg(1209).string_value.Split(';');
                break;
            case 4:
                poslist = CfgMgr.Instance.GetAllConfigCfg(1210).string_value.Split(';');
                break;
            case 5:
                poslist = CfgMgr.Instance.GetAllConfigCfg(1211).string_value.Split(';');
                break;
            case 6:
                poslist = CfgMgr.Instance.GetAllConfigCfg(1212).string_value.Split(';');
                break;
            default:
                break;
        }
        return poslist;
    }

    /// <summary>
    /// 左箭头按下
    /// 切换到右界面
    /// </summary>
    /// <param name="go"></param>
    private void OnPressLeft(GameObject go)
    {
        // Arrow presses are ignored while a page tween is still running.
        if (isPlay)
        {
            return;
        }
        // The left arrow only acts on page 2, and returns to page 1 through OnRightPress.
        if (rightPage == 1)
        {
            return;
        }
        OnRightPress();
    }
    /// <summary>
    /// 右箭头按下
    /// 切换到左界面
    /// </summary>
    /// <param name="go"></param>
    private void OnPressRight(GameObject go)
    {
        if (isPlay)
        {
            return;
        }
        // The right arrow only acts on page 1, and moves to page 2 through OnLeftPress.
        if (rightPage == 2)
        {
            return;
        }
        OnLeftPress();
    }

    /// <summary>
    /// 右按钮按下
    /// </summary>
    private void OnRightPress()
    {
        // The tween plays in reverse, and the arrows stay locked for 0.32 s.
        isPlay = true;

        view.tween_go.GetComponent<TweenPosition>().PlayReverse();

        BehaviourUtil.DelayCall(0.32f, () =>
        {
            isPlay = false;
        });

        //将视图初始化为第一页
        view.choice1_go.SetActive(true);
        view.choice2_go.SetActive(false);
        rightPage = 1;
    }
    /// <summary>
    /// 左按钮按下
    /// </summary>
    private void OnLeftPress()
    {
        isPlay = true;

        view.tween_go.GetComponent<TweenPosition>().PlayForward();

        // After 0.52 s, the arrows unlock and the effect list's scroll view is reset. Its object
        // is toggled off and on, which runs its components' OnDisable and OnEnable again.
        BehaviourUtil.DelayCall(0.52f, () =>
       {
           isPlay = false;
           view.effectTxt_pn.GetComponent<UIScrollView>().ResetPosition();
           view.effectTxt_pn.gameObject.SetActive(false);
           view.effectTxt_pn.gameObject.SetActive(true);
       });

        //将视图切换为第二页
        view.choice1_go.SetActive(false);
        view.choice2_go.SetActive(true);
        rightPage = 2;
    }

    /// <summary>
    /// 点击转盘中的item
    /// </summary>
    /// <param name="go"></param>
    private void OnTurnRuneUIClick(GameObject go)
    {
        Rune_Item runeItem = new Rune_Item();

        int runeItemIndex;

        // The slot index comes from the object's name. Unknown names fall back to slot 0.
        switch (go.name)
        {
            case "runeItem1_go":
                runeItemIndex = 0;
                break;
            case "runeItem2_go":
                runeItemIndex = 1;
                break;
            case "runeItem3_go":
                runeItemIndex = 2;
                break;
            case "runeItem4_go":
                runeItemIndex = 3;
                break;
            case "runeItem5_go":
                runeItemIndex = 4;
                break;
            case "runeItem6_go":
                runeItemIndex = 5;
                break;
            default:
                runeItemIndex = 0;
                break;
        }

        // The slot's rune is found by its armory id, so a rune the totem does not own opens at
        // level 0.
        if (curTotemItem != null&&curTotemItem.runeList != null&&curTotemItem.runeList.Count>0)
        {
            // The rune level-up face receives the totem, the slot's rune and the slot index.
            // Nothing opens when runeList is null or empty.
            ALDAREX.FaceCenter.OpenRuneLevelUpFace(curTotemItem, data.GetSlotRune(curTotemItem, runeItemIndex), runeItemIndex);
        }
    }

    /// <summary>
    /// 右按钮
    /// </summary>
    /// <param name="go"></param>
    private void OnRightBtnClick(GameObject go)
    {
        if(view.totem_pn.GetComponent<UIScrollView>() == null)
        {
            return;
        }

        // The Down variants of the grid and scroll resets are paired here. The left button uses
        // their plain counterparts.
        view.totemGrd.ResetAllItemDown();
        view.totem_pn.GetComponent<UIScrollView>().ResetPositionDown();
    }
    /// <summary>
    /// 左按钮
    /// </summary>
    /// <param name="go"></param>
    private void OnLeftBtnClick(GameObject go)
    {
        if (view.totem_pn.GetComponent<UIScrollView>() == null)
        {
            return;
        }

        view.totemGrd.ResetAllItem(false);
        view.totem_pn.GetComponent<UIScrollView>().ResetPosition();
    }

    /// <summary>
    /// 点击符文商店详情
    /// </summary>
    /// <param name="go"></param>
    private void OnRuneShopClick(GameObject go)
    {
        ALDAREX.FaceCenter.OpenRuneShopFace();
    }

    /// <summary>
    /// 成长度突破
    /// </summary>
    /// <param name="go"></param>
    private void OnGrowUpClick(GameObject go)
    {
        if (curTotemItem == null)
        {
            return;
        }

        if (curTotemItem == null)
        {
            return;
        }
        JSCTotemCfg cfg = CfgMgr.Instance.GetTotemCfg(curTotemItem.id);

        // At or above max level, a float text is shown and the grow-up face is not opened.
        if (cfg.max_level <= curTotemItem.level)
        {
            ZMG.FloatTextMgr.FloatText(FLOAT_TEXT_ID.OTHER, 0, JSUtil.FormatUIString(300085));
            return;
        }

        int id = curTotemItem.id;
        int level = curTotemItem.level;

        // The id and level are passed in this order. TotemGrowUpFaceMdt.SetData unboxes them in
        // the same order as ints.
        ALDAREX.FaceCenter.OpenTotemGrowUpFace(id, level);
    }

    /// <summary>
    /// 刷新成长按钮上的红点
    /// </summary>
    /// <param name="item"></param>
    private void NotifyBtnGrowUp(Totem_Item item)
    {
        // The red dot follows TotemData's verdict for the given item.
        if (data.CurNotifyTotemShow(item))
        {
            view.GrowUpBtnNotify_go.SetActive(true);
            return;
        }
        view.GrowUpBtnNotify_go.SetActive(false);
    }
    /// <summary>
    /// 刷新符文商店红点
    /// </summary>
    private void NotifyBtnRuneShop()
    {
        if (ALDAREX.GameDataMgr.runeShopData.CurNotifyRuneShop())
        {
            view.NotifyRuneShop_go.SetActive(true);
            return;
        }
        view.NotifyRuneShop_go.SetActive(false);
    }

    /// <summary>
    /// 点击帮助按钮回调
    /// </summary>
    /// <param name="go"></param>
    private void OnHelpClick(GameObject go)
    {
        ALDAREX.FaceCenter.OpenHelpFace(JSUtil.FormatUIString(60279), JSUtil.FormatUIString(300003));
    }

    private void SetButtonState(GameObject go, bool isState)
    {
        // When enabled, the sprite is white. When disabled, the red channel drops to 0 and the
        // collider is turned off, so clicks stop reaching the button.
        go.GetComponent<UISprite>().color = new Color(isState ? 1 : 0, 1, 1);
        go.GetComponent<BoxCollider>().enabled = isState;
    }
}
